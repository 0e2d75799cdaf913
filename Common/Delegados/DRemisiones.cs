using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Common.Delegados
{
    // Búsqueda de notificaciones y solicitudes de cancelación de la pantalla principal.
    public class DRemisiones
    {
        public delegate void LlamadaBuscarRemisiones();

        public LlamadaBuscarRemisiones llamadaBuscarRemisiones;
        public IAsyncResult asyncrona;

        // opcion: 1 muestra la alerta, 3 cambia la imagen del botón de pendientes, 5 muestra u oculta el progreso,
        // 6 agrega los botones de filtro al panel, 7 limpia el panel.
        public void modificarControles(int opcion, Control picAlerta, ButtonBase btnMisPendientes, Image imagen, Control panelProgreso,
            bool visible, Label lblFiltrosProgreso, string filtrosAplicados, List<Button> listBtnFiltros = null)
        {
            Control control = picAlerta ?? btnMisPendientes ?? panelProgreso;
            HiloInterfaz.ejecutar(control, () =>
            {
                switch (opcion)
                {
                    case 1: picAlerta.Visible = true; break;
                    case 3: btnMisPendientes.Image = imagen; break;
                    case 5: panelProgreso.Visible = visible; break;
                    case 6: panelProgreso.Controls.AddRange(listBtnFiltros.ToArray()); break;
                    case 7: panelProgreso.Controls.Clear(); break;
                }
            });
        }
    }
}
