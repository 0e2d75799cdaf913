using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// An alert to read (titulo and mensaje) or a yes/no question with its heading.
    /// </summary>
    public partial class frmAlerta : Form
    {
        public frmAlerta()
        {
            InitializeComponent();
        }

        public void inicializar(string mensaje, string titulo, IWin32Window owner)
        {
            lblEncabezado.Text = titulo;
            lblMensaje.Text = mensaje;
            btnSi.Visible = false;
            btnNo.Visible = false;
            AcceptButton = btnAceptar;
            CancelButton = btnAceptar;
            ShowDialog(owner);
        }

        /// <summary>
        /// True when the user answers yes; closing the window is a no.
        /// </summary>
        public bool inicializar(string titulo, string encabezado, string pregunta, IWin32Window owner)
        {
            Text = titulo;
            lblEncabezado.Text = encabezado;
            lblMensaje.Text = pregunta;
            btnAceptar.Visible = false;
            CancelButton = btnNo;
            return ShowDialog(owner) == DialogResult.Yes;
        }
    }
}
