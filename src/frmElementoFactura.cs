/*
 * Modal grid that shows a caller-supplied DataTable as it is, titled with the invoice's serie and
 * folio, and closed with Escape.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// The remisiones and tickets that one invoice covers (CFDIComprobanteModelo.consultaElementosFactura).
    /// </summary>
    public partial class frmElementoFactura : Form
    {
        public frmElementoFactura()
        {
            InitializeComponent();
        }

        public void inicializar(DataTable elementos, string serieFolio, IWin32Window owner)
        {
            Text = "Elementos de la factura " + serieFolio;
            // Columns come from the table itself: the designer defines none and
            // AutoGenerateColumns keeps its default of true.
            dgvElementos.DataSource = elementos;
            ShowDialog(owner);
        }

        private void frmElementoFactura_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }
    }
}
