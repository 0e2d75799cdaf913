/*
 * Shows the promotions that PromocionModelo.catalogo returns for the code typed in txtCodigo, with
 * a count label. The list refreshes when the form is built, on the search button and on Enter, and
 * Escape closes the form.
 */
using Domain.Models;
using System;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmPromociones : Form
    {
        private PromocionModelo promocionModelo = new PromocionModelo();

        public frmPromociones()
        {
            InitializeComponent();
            // Runs the search once the controls exist, so the grid is already filled when the form
            // first appears.
            btnBuscar_Click(this, EventArgs.Empty);
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            dgvDatos.DataSource = promocionModelo.catalogo(txtCodigo.Text);
            lblDescripcion.Text = $"{dgvDatos.Rows.Count} promociones activas";
        }

        private void txtCodigo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btnBuscar_Click(sender, e);
                // SuppressKeyPress stops the Enter key from reaching the text box once the search
                // has run.
                e.SuppressKeyPress = true;
            }
        }

        private void frmPromociones_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
                Close();
        }
    }
}
