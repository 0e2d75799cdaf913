using System.Drawing;
using System.Windows.Forms;

namespace Common.Cache
{
    // Mensajes de la interfaz: avisos modales, etiqueta de estatus y textos del título.
    public static class Mensajes
    {
        public const string BARRA_TITULO = "Ventas";
        public const string SESION_NO_INICIADA = "Sesión no iniciada";
        // Filas de cada grupo impreso de viajes (frmNumeroViajes).
        public const int numeroFilasPorPagina = 10;

        public static void alert(string mensaje, string titulo)
        {
            MessageBox.Show(mensaje, titulo, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void alert(string mensaje, string titulo, IWin32Window owner)
        {
            MessageBox.Show(owner, mensaje, titulo, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void mostrarOcultarMensaje(bool mostrar, Label lbl, string mensaje = "", Color color = default)
        {
            lbl.Text = mensaje;
            if (color != Color.Empty)
                lbl.BackColor = color;
            lbl.Visible = mostrar;
        }

        // El servidor de CONTPAQi de la sucursal es este equipo.
        public static string getServerName(long idSucursal)
        {
            return global::System.Environment.MachineName;
        }
    }
}
