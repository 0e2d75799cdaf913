using System;
using System.Drawing;
using System.Windows.Forms;

namespace Common.Delegados
{
    // Procesos de actualización en segundo plano (cargas masivas, tableros).
    public class DActualizaciones
    {
        public delegate void LlamadaActualizaciones();

        public LlamadaActualizaciones llamadaActualizaciones;
        public IAsyncResult asyncrona;

        // opcion: 0 texto, color y visibilidad de una etiqueta; 1 habilita (valor) el control.
        public void modificarControles(int opcion, Control control, string texto, bool valor = true, Color color = default)
        {
            HiloInterfaz.ejecutar(control, () =>
            {
                if (opcion == 0)
                {
                    control.Text = texto;
                    if (color != Color.Empty)
                        control.ForeColor = color;
                    control.Visible = valor;
                }
                else if (opcion == 1)
                    control.Enabled = valor;
            });
        }

        // opcion: 0 limpia la lista, 1 agrega los renglones, 2 ajusta el ancho de la columna a su contenido.
        public void modificarControles(int opcion, ListView lista, ListViewItem[] items, int columna = -1)
        {
            HiloInterfaz.ejecutar(lista, () =>
            {
                switch (opcion)
                {
                    case 0: lista.Items.Clear(); break;
                    case 1: lista.Items.AddRange(items); break;
                    case 2: lista.AutoResizeColumn(columna, ColumnHeaderAutoResizeStyle.ColumnContent); break;
                }
            });
        }
    }
}
