using System;
using System.Windows.Forms;

namespace Common.Delegados
{
    // Los trabajos de fondo (BeginInvoke) cambian controles solo en el hilo que los creó.
    // Se decide por la ventana de primer nivel del control: un control oculto, o una forma incrustada en una pestaña
    // que aún no se muestra, no tiene ventana todavía y no sabe su hilo.
    internal static class HiloInterfaz
    {
        internal static void ejecutar(Control control, Action accion)
        {
            Control hilo = control?.TopLevelControl ?? control;
            if (hilo != null && hilo.InvokeRequired)
                hilo.Invoke(accion);
            else
                accion();
        }
    }
}
