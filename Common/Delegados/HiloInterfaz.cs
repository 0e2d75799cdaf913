using System;
using System.Windows.Forms;

namespace Common.Delegados
{
    // Los trabajos de fondo (BeginInvoke) cambian controles solo en el hilo que los creó.
    internal static class HiloInterfaz
    {
        internal static void ejecutar(Control control, Action accion)
        {
            if (control != null && control.InvokeRequired)
                control.Invoke(accion);
            else
                accion();
        }
    }
}
