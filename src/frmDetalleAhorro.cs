/*
 * Modal read-only viewer for a saving's detail text: inicializar fills the box with the caller's
 * text, then blocks in ShowDialog until Escape or the close button ends it.
 */
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmDetalleAhorro : Form
    {
        public frmDetalleAhorro()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the detail text of a saving.
        /// </summary>
        public void inicializar(string detalles, IWin32Window owner)
        {
            txtDetalles.Text = detalles;
            // Places the caret before the first character of the text.
            txtDetalles.SelectionStart = 0;
            ShowDialog(owner);
        }

        private void frmDetalleAhorro_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }
    }
}
