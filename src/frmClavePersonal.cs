using System;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmClavePersonal : Form
    {
        private string clave = "";

        public frmClavePersonal()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Asks for the personal key; "" when the dialog is cancelled.
        /// </summary>
        public string inicializar(IWin32Window owner)
        {
            ShowDialog(owner);
            return clave;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            clave = txtClave.Text.Trim();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            clave = "";
            Close();
        }
    }
}
