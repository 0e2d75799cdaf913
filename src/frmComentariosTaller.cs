using System;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmComentariosTaller : Form
    {
        int aceptado = 0;

        public frmComentariosTaller()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Edits a workshop comment. Item1 is 1 when the user accepted and Item2 is the text.
        /// </summary>
        public Tuple<int, string> inicializar(string tituloSufijo, string comentario, IWin32Window owner)
        {
            Text += tituloSufijo;
            txtComentarios.Text = comentario;
            ShowDialog(owner);
            return Tuple.Create(aceptado, txtComentarios.Text.Trim());
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            aceptado = 1;
            Close();
        }

        private void frmComentariosTaller_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }
    }
}
