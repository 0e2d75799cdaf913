namespace Common.Utils
{
    public static class Constantes
    {
        public const int CONSTANTE_CERO = 0;
        public const int CONSTANTE_UNO = 1;

        // Arrastre de una ventana sin borde: SendMessage(Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0).
        public const int WM_SYSCOMMAND = 0x112;
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x2;

        // Valor de la opción "Seleccione" de los combos.
        public const string ID_CHOOSEN_INT = "0";
        public const string MARCA_MENSAJE = "==> ";
        public const string SALTO_LINEA = "\n";

        // Perfiles de permisos (Listas.permisosUsuario).
        public const string TIPO_PERMISO_DEFAULT = "DEFAULT";
        public const string TIPO_PERMISO_USUARIO = "USUARIO";
        public const string TIPO_PERMISO_ENCARGADO_BEREL = "ENCARGADO BEREL";

        public const string ERR_USUARIO_CON_PERMISOS = "El usuario ya cuenta con permisos asignados, ¿desea reemplazarlos con los del perfil seleccionado?";
    }
}
