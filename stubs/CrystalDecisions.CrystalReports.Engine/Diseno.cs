// Stand-in for Crystal Reports (not served here): how a report lays its DataSet on pages. Every table is
// printed in order: a table of one row as a block of "column: value" pairs, any other as a grid. When the
// report names a page column, each of its values starts a new page holding that value's rows, under the
// tables without that column; otherwise the tables just flow from page to page. Sizes are in 1/100 inch.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;

namespace CrystalDecisions.CrystalReports.Engine
{
    internal sealed class Diseno
    {
        private const float linea = 15, margenDiseno = 30, altoTitulo = 28;
        private const int puntosPorPulgada = 150;
        private static readonly Font fuente = new Font(FontFamily.GenericSansSerif, 11f, GraphicsUnit.World);
        private static readonly Font negrita = new Font(FontFamily.GenericSansSerif, 11f, FontStyle.Bold, GraphicsUnit.World);
        private static readonly Font fuenteTitulo = new Font(FontFamily.GenericSansSerif, 17f, FontStyle.Bold, GraphicsUnit.World);

        internal readonly List<List<(DataTable tabla, List<DataRow> filas, bool ficha)>> paginas = new List<List<(DataTable, List<DataRow>, bool)>>();
        internal readonly SizeF papel;
        private readonly RectangleF area;
        private readonly string titulo;

        internal Diseno(ReportDocument reporte, PaperSize papel)
        {
            titulo = reporte.titulo;
            this.papel = new SizeF(papel.Width, papel.Height);
            var margenes = reporte.PrintOptions.margenes;
            area = RectangleF.FromLTRB(margenes.left / 14.4f + margenDiseno, margenes.top / 14.4f + margenDiseno,
                papel.Width - margenes.right / 14.4f - margenDiseno, papel.Height - margenes.bottom / 14.4f - margenDiseno);
            paginar(reporte.datos, reporte.columnaPagina);
        }

        /// <summary>
        /// The layout comes from the DataSet alone, with no report design, unlike Crystal Reports,
        /// where the report file's sections, fields and formulas decide what is printed and where.
        /// </summary>
        private void paginar(DataSet datos, string columna)
        {
            float alto = area.Height - altoTitulo - 2 * linea;
            var tablas = datos.Tables.Cast<DataTable>().ToList();
            var agrupadas = tablas.Where(t => columna != null && t.Columns.Contains(columna)).ToList();
            var fijas = tablas.Except(agrupadas).ToList();
            var grupos = agrupadas.SelectMany(t => t.Rows.Cast<DataRow>().Select(f => f[columna])).Distinct().ToList();
            if (grupos.Count == 0)
                grupos.Add(DBNull.Value);
            foreach (object grupo in grupos)
            {
                var pagina = new List<(DataTable, List<DataRow>, bool)>();
                paginas.Add(pagina);
                float usado = 0;
                foreach (DataTable tabla in fijas.Concat(agrupadas))
                {
                    var filas = tabla.Rows.Cast<DataRow>().Where(f => !agrupadas.Contains(tabla) || Equals(f[columna], grupo)).ToList();
                    if (tabla.Rows.Count == 1 && !agrupadas.Contains(tabla))
                    {
                        float altoFicha = ((tabla.Columns.Count + 2) / 3 + 1) * linea;
                        if (usado + altoFicha > alto && pagina.Count > 0)
                        {
                            pagina = new List<(DataTable, List<DataRow>, bool)>();
                            paginas.Add(pagina);
                            usado = 0;
                        }
                        pagina.Add((tabla, filas, true));
                        usado += altoFicha;
                        continue;
                    }
                    for (int inicio = 0; ;)
                    {
                        int caben = (int)((alto - usado) / linea) - 2;
                        if (caben < 1 && pagina.Count > 0)
                        {
                            pagina = new List<(DataTable, List<DataRow>, bool)>();
                            paginas.Add(pagina);
                            usado = 0;
                            continue;
                        }
                        var parte = filas.Skip(inicio).Take(Math.Max(1, caben)).ToList();
                        pagina.Add((tabla, parte, false));
                        usado += (parte.Count + 2) * linea;
                        inicio += parte.Count;
                        if (inicio >= filas.Count)
                            break;
                        pagina = new List<(DataTable, List<DataRow>, bool)>();
                        paginas.Add(pagina);
                        usado = 0;
                    }
                }
            }
        }

        private static string texto(object valor)
        {
            switch (valor)
            {
                case DateTime fecha:
                    return fecha.ToString(fecha.TimeOfDay == TimeSpan.Zero ? "dd/MM/yyyy" : "dd/MM/yyyy HH:mm");
                case double _:
                case decimal _:
                case float _:
                    return ((IFormattable)valor).ToString("N2", null);
                case byte[] _:
                    return "";
                default:
                    return Convert.ToString(valor);
            }
        }

        /// <summary>
        /// Page number indice (from 0) as an image of the whole sheet at 150 dpi. Printers get the image too:
        /// Mono's printing to CUPS leaves out text drawn on the printer's own Graphics.
        /// </summary>
        internal Bitmap imagen(int indice)
        {
            var imagen = new Bitmap((int)(papel.Width * puntosPorPulgada / 100), (int)(papel.Height * puntosPorPulgada / 100));
            imagen.SetResolution(puntosPorPulgada, puntosPorPulgada);
            using (var g = Graphics.FromImage(imagen))
            {
                g.Clear(Color.White);
                g.ScaleTransform(puntosPorPulgada / 100f, puntosPorPulgada / 100f);
                dibujar(g, indice);
            }
            return imagen;
        }

        private void dibujar(Graphics g, int indice)
        {
            using (var celda = new StringFormat(StringFormatFlags.NoWrap) { Trimming = StringTrimming.EllipsisCharacter })
            using (var numero = new StringFormat(StringFormatFlags.NoWrap) { Trimming = StringTrimming.EllipsisCharacter, Alignment = StringAlignment.Far })
            using (var centro = new StringFormat { Alignment = StringAlignment.Center })
            {
                g.DrawString(titulo, fuenteTitulo, Brushes.Black, new RectangleF(area.Left, area.Top, area.Width, altoTitulo), centro);
                float y = area.Top + altoTitulo;
                foreach (var (tabla, filas, ficha) in paginas[indice])
                {
                    if (ficha)
                    {
                        float ancho = area.Width / 3;
                        for (int c = 0; c < tabla.Columns.Count; c++)
                        {
                            var caja = new RectangleF(area.Left + c % 3 * ancho, y + c / 3 * linea, ancho - 6, linea);
                            g.DrawString(tabla.Columns[c].ColumnName + ": " + texto(filas[0][c]), fuente, Brushes.Black, caja, celda);
                        }
                        y += ((tabla.Columns.Count + 2) / 3 + 1) * linea;
                        continue;
                    }
                    var pesos = tabla.Columns.Cast<DataColumn>().Select(c => (float)Math.Min(40, Math.Max(c.ColumnName.Length, tabla.Rows.Cast<DataRow>().Select(f => texto(f[c]).Length).DefaultIfEmpty(0).Max())) + 2).ToList();
                    float escala = area.Width / pesos.Sum();
                    float x = area.Left;
                    for (int c = 0; c < pesos.Count; c++)
                    {
                        bool columnaNumerica = typeof(IFormattable).IsAssignableFrom(tabla.Columns[c].DataType) && tabla.Columns[c].DataType != typeof(DateTime);
                        g.DrawString(tabla.Columns[c].ColumnName, negrita, Brushes.Black, new RectangleF(x, y, pesos[c] * escala - 4, linea), columnaNumerica ? numero : celda);
                        x += pesos[c] * escala;
                    }
                    g.DrawLine(Pens.Black, area.Left, y + linea, area.Right, y + linea);
                    y += linea + 2;
                    foreach (DataRow fila in filas)
                    {
                        x = area.Left;
                        for (int c = 0; c < pesos.Count; c++)
                        {
                            bool esNumero = fila[c] is IFormattable && !(fila[c] is DateTime);
                            g.DrawString(texto(fila[c]), fuente, Brushes.Black, new RectangleF(x, y, pesos[c] * escala - 4, linea), esNumero ? numero : celda);
                            x += pesos[c] * escala;
                        }
                        y += linea;
                    }
                    y += linea;
                }
                g.DrawString("Página " + (indice + 1) + " de " + paginas.Count, fuente, Brushes.Black, new RectangleF(area.Left, area.Bottom - linea, area.Width, linea), numero);
            }
        }
    }
}
