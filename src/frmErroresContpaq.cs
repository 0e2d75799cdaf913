/*
 * Puts each nonblank line of the invoice's messages into the list, titles the window with series
 * and folio, and shows it modally.
 */
using System;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Lists, one a line, the messages CONTPAQi returned for an invoice that was not stamped.
    /// </summary>
    public partial class frmErroresContpaq : Form
    {
        public frmErroresContpaq()
        {
            InitializeComponent();
        }

        public void inicializar(string serie, string folio, string mensajes, IWin32Window owner)
        {
            // Series "A" and folio "15" give "Errores de la factura A15", with no separator
            // between them.
            Text = "Errores de la factura " + serie + folio;
            // Splitting on both characters and dropping empty entries keeps "\r\n" from making
            // blank items: "x\r\n\r\n y" gives "x" and "y".
            foreach (string mensaje in mensajes.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                lstErrores.Items.Add(mensaje.Trim());
            }
            ShowDialog(owner);
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmErroresContpaq_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }
    }
}
