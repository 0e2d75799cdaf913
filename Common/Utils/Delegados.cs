/*
 * Holds a parameterless delegate type, a field for it and an IAsyncResult slot for the automatic
 * update. It also offers a helper that changes one property of a control inside
 * HiloInterfaz.ejecutar.
 */
using System;
using System.Windows.Forms;
using Common.Delegados;
using Common.ValueObjects;

namespace Common.Utils
{
    // Actualización automática (frmBatch) en segundo plano y los cambios de pantalla que hace.
    public class Delegados
    {
        public delegate void LlamadaActualizacionAutomatica();

        public LlamadaActualizacionAutomatica llamadaActualizacionAutomatica;
        public IAsyncResult asyncronaActualizacionAutomatica;

        public void modificarControles(OpcionesModificarControles opcion, Control control, string texto, bool valor)
        {
            HiloInterfaz.ejecutar(control, () =>
            {
                // texto is read only for TEXTO, and valor only for ACTIVAR and MUESTRAOCULTA; any
                // other option leaves the control unchanged.
                switch (opcion)
                {
                    case OpcionesModificarControles.TEXTO: control.Text = texto; break;
                    case OpcionesModificarControles.ACTIVAR: control.Enabled = valor; break;
                    case OpcionesModificarControles.MUESTRAOCULTA: control.Visible = valor; break;
                }
            });
        }
    }
}
