using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Common.Delegados
{
    // Carga en segundo plano de las remisiones y traspasos de las sucursales.
    public class DRemisionesSucursal
    {
        public const int ENABLED = 0;
        public const int VISIBLE = 1;
        public const int TEXTLABEL = 3;
        public const int LABELCOUNTER = 4;

        public delegate void LlamadaBuscarRemisionesSucursal();

        public LlamadaBuscarRemisionesSucursal llamadaBuscarRemisionesSucursal;
        public IAsyncResult asyncrona;

        // ENABLED y VISIBLE alternan el estado del control (antes y después de la carga), TEXTLABEL escribe la
        // etiqueta y LABELCOUNTER vuelve a ligar la tabla a la lista.
        public void modificarControles<T>(int opcion, Control control, object imagen, Label label, string texto, DataGridView dgv, IEnumerable<T> lista)
        {
            HiloInterfaz.ejecutar(control ?? dgv, () =>
            {
                switch (opcion)
                {
                    case ENABLED: control.Enabled = !control.Enabled; break;
                    case VISIBLE: control.Visible = !control.Visible; break;
                    case TEXTLABEL: label.Text = texto; break;
                    case LABELCOUNTER: dgv.DataSource = lista == null ? null : lista.ToList(); break;
                }
            });
        }
    }
}
