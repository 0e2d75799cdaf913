using System.Windows.Forms;

namespace Common.Contracts
{
    // Pantalla de tickets: frmPrincipal le avisa el inicio y el cierre de sesión.
    public interface IOpener
    {
        void activarControlesInicioSesion(TextBox txtCodigo, Label lblMensaje);
        void limpiarControlesCerrarSesion();
    }
}
