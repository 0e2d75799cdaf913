using Common.Entities;
using System;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmAnuncios : Form
    {
        public frmAnuncios()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the announcement or news item to the signed-in user; nothing when there is none.
        /// </summary>
        public void inicializar(string username, Notificacion anuncio, IWin32Window owner)
        {
            if (anuncio == null)
                return;
            lblTipo.Text = $"{anuncio.tipo} - {username}";
            txtMensaje.Text = anuncio.mensaje;
            ShowDialog(owner);
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
