namespace Common.Resources
{
    // Mensajes de ventana que frmPrincipal atiende en WndProc (redimensionar desde la esquina).
    public static class Constantes
    {
        public const int WM_NCHITTEST = 0x84;
        public const int HTBOTTOMRIGHT = 17;
    }
}
