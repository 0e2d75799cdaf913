/*
 * Modal two-button chooser. Each button stores its report code in reporte and closes the dialog,
 * and inicializar returns that code once ShowDialog returns.
 */
using System;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmSeleccionarReporteCliente : Form
    {
        /// <summary>
        /// Stays -1 unless a button is clicked, so closing with Escape or the close box returns -1.
        /// </summary>
        int reporte = -1;

        public frmSeleccionarReporteCliente()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns 0 for the client's orders, 1 for the client's orders by product and -1 when
        /// closed without choosing.
        /// </summary>
        public int inicializar(IWin32Window owner)
        {
            ShowDialog(owner);
            return reporte;
        }

        private void btnPedidosCliente_Click(object sender, EventArgs e)
        {
            reporte = 0;
            Close();
        }

        private void btnPedidosProducto_Click(object sender, EventArgs e)
        {
            reporte = 1;
            Close();
        }

        private void frmSeleccionarReporteCliente_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }
    }
}
