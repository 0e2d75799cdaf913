using System;
using System.Drawing;
using System.Windows.Forms;
using Common.ValueObjects;

namespace Common.Delegados
{
    // Facturación en segundo plano: timbrado y generación de formatos, y los cambios de pantalla que hacen.
    public class DFacturas
    {
        public delegate void LlamadaProcesarFacturas(bool soloGuardar);

        public LlamadaProcesarFacturas llamadaProcesarFacturas;
        public IAsyncResult asyncrona;

        // opcion: 0 visible, 1 habilitado, 2 texto, 3 color, 4 folio de la sección, 5 id del documento CONTPAQi,
        // 6 marca de timbrado, 7 estatus (texto y color). Fila de sección: id, número, serie, folio, monto, timbrado, id documento.
        public void modificarControles(int opcion, Control control, bool valor, string texto = "", Color color = default, DataGridViewRow fila = null)
        {
            HiloInterfaz.ejecutar(control, () =>
            {
                switch (opcion)
                {
                    case 0: control.Visible = valor; break;
                    case 1: control.Enabled = valor; break;
                    case 2: control.Text = texto; break;
                    case 3: control.BackColor = color; control.Visible = valor; break;
                    case 4: if (fila != null) fila.Cells[3].Value = texto; break;
                    case 5: if (fila != null) fila.Cells[6].Value = texto; break;
                    case 6: if (fila != null) fila.Cells[5].Value = texto; break;
                    case 7: control.Text = texto; control.BackColor = color; control.Visible = valor; break;
                }
            });
        }

        // opcion: 0 agrega una fila con los valores, 1 bloquea (valor) la edición de la tabla.
        public void modificarControles(int opcion, DataGridView dgv, object[] valores, bool valor = false)
        {
            HiloInterfaz.ejecutar(dgv, () =>
            {
                if (opcion == 0)
                    dgv.Rows.Add(valores);
                else if (opcion == 1)
                    dgv.ReadOnly = valor;
            });
        }
    }
}
