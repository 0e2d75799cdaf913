using System;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Shows a long message (the stamping messages of an invoice section) in a read-only box.
    /// </summary>
    public partial class frmMensajeGenerico : Form
    {
        public frmMensajeGenerico()
        {
            InitializeComponent();
        }

        public void inicializar(string mensaje, IWin32Window owner)
        {
            txtMensaje.Text = mensaje;
            txtMensaje.Select(0, 0);
            ShowDialog(owner);
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmMensajeGenerico_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }
    }
}
