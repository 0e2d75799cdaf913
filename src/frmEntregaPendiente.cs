/*
 * Shows a product description and a read-only list of pending deliveries in a modal dialog that
 * Escape closes.
 */
using Common.Entities;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmEntregaPendiente : Form
    {
        public frmEntregaPendiente()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lists the remisiones that still have to deliver the product, with their quantities.
        /// </summary>
        public void inicializar(List<EntregaPendiente> entregas, string descripcion, IWin32Window owner)
        {
            lblProducto.Text = descripcion;
            // Set before binding so the grid shows only its two columns, filled through their
            // consecutivo and cantidad property names.
            dgvEntregas.AutoGenerateColumns = false;
            dgvEntregas.DataSource = entregas;
            ShowDialog(owner);
        }

        private void frmEntregaPendiente_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData includes modifier keys, so only a plain Escape closes.
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }
    }
}
