/*
 * Modal dialog that asks for one value and returns it as text: a folder or file name, or a
 * progress percentage, depending on which inicializar overload opens it. Both overloads block in
 * ShowDialog and then return resultado, which btnAceptar_Click sets only after validation.
 */
using System;
using System.Windows.Forms;
using Common.Cache;
using Common.Utils;

namespace Presentation.Formularios
{
    public partial class frmNombreCarpetaArchivo : Form
    {
        /// <summary>
        /// Stays "" unless the value is accepted, so closing with Escape or the title bar returns
        /// "".
        /// </summary>
        string resultado = "";
        /// <summary>
        /// Set only by the percentage overload before the dialog is shown, so it selects validation
        /// and key handling for the whole session.
        /// </summary>
        bool esPorcentaje = false;

        public frmNombreCarpetaArchivo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Asks for the name of a folder or file, starting from the current one. Returns "" when
        /// the dialog is closed without accepting.
        /// </summary>
        public string inicializar(string nombreActual, IWin32Window owner)
        {
            txtNombre.Text = nombreActual;
            ShowDialog(owner);
            return resultado;
        }

        /// <summary>
        /// Asks for the progress percentage of a file (0 to 100). Returns "" when cancelled.
        /// </summary>
        public string inicializar(double porcentaje, IWin32Window owner)
        {
            esPorcentaje = true;
            Text = "Porcentaje de avance";
            lblNombre.Text = "Avance (%):";
            // "N" writes two decimals in the current culture, e.g. 45.5 becomes "45.50", which
            // TryParse reads back in the same culture.
            txtNombre.Text = porcentaje.ToString("N");
            ShowDialog(owner);
            return resultado;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            string texto = txtNombre.Text.Trim();
            if (texto.Length == 0)
            {
                Mensajes.alert("Favor de especificar un valor.", Text);
                return;
            }
            // For example "120" parses but exceeds 100 and is rejected; on success the trimmed
            // string, not the parsed number, is returned.
            if (esPorcentaje && (!double.TryParse(texto, out double porcentaje) || porcentaje < 0 || porcentaje > 100))
            {
                Mensajes.alert("Favor de especificar un porcentaje entre 0 y 100.", Text);
                return;
            }
            resultado = texto;
            Close();
        }

        private void txtNombre_KeyPress(object sender, KeyPressEventArgs e)
        {
            // In percentage mode each key goes to Utils.soloNumerosDecimal instead, so Enter there
            // does not accept.
            if (esPorcentaje)
            {
                Utils.soloNumerosDecimal(sender, e);
            }
            else if (e.KeyChar == (char)Keys.Enter)
            {
                btnAceptar_Click(sender, e);
            }
        }

        private void frmNombreCarpetaArchivo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }
    }
}
