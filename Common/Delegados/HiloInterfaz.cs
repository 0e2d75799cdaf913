using System;
using System.Windows.Forms;

namespace Common.Delegados
{
    // Los trabajos de fondo (BeginInvoke) cambian controles solo en el hilo que los creó.
    // Se decide por la forma del control: un control oculto aún no tiene ventana y no sabe su hilo.
    internal static class HiloInterfaz
    {
        internal static void ejecutar(Control control, Action accion)
        {
            Control hilo = control?.FindForm() ?? control;
            if (hilo != null && hilo.InvokeRequired)
                hilo.Invoke(accion);
            else
                accion();
        }
    }
}
