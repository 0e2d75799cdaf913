// Stand-in for System.Windows.Forms.DataVisualization.Charting (Mono's copy can't add areas or series):
// a control that draws its series plainly with GDI+ (columns, lines, doughnut), finds the point under
// the mouse and saves itself as an image.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// The library's ChartImageFormat also has Gif, Tiff and the Emf formats, which are missing
    /// from this stub.
    /// </summary>
    public enum ChartImageFormat { Png, Jpeg, Bmp }

    /// <summary>
    /// The library's ChartElementType also names titles, axes, gridlines, legend items and more,
    /// but this stub's HitTest only ever gives Nothing or DataPoint.
    /// </summary>
    public enum ChartElementType { Nothing, DataPoint }

    public class HitTestResult
    {
        public ChartElementType ChartElementType { get; internal set; }

        /// <summary>The DataPoint found, or null.</summary>
        public object Object { get; internal set; }

        public Series Series { get; internal set; }

        public int PointIndex { get; internal set; } = -1;
    }

    /// <summary>
    /// In the library, Series, ChartAreas and Legends are SeriesCollection, ChartAreaCollection and
    /// LegendCollection, each with Add(string name). Here they are plain
    /// ChartNamedElementCollection instances with no Add by name.
    /// </summary>
    public class Chart : Control, ISupportInitialize
    {
        private static readonly Color[] paleta = { Color.SteelBlue, Color.DarkOrange, Color.SeaGreen, Color.IndianRed, Color.SlateGray, Color.Goldenrod, Color.MediumPurple, Color.Teal };

        /// <summary>Where each drawn point lies, from the last drawing, to find the point under the mouse.</summary>
        private List<(GraphicsPath zona, Series serie, int indice)> zonas;
        private readonly ToolTip ayuda = new ToolTip();

        public Chart()
        {
            ChartAreas = new ChartNamedElementCollection<ChartArea>(this);
            Series = new ChartNamedElementCollection<Series>(this);
            Legends = new ChartNamedElementCollection<Legend>(this);
            Titles = new TitleCollection(this);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.White;
        }

        public ChartNamedElementCollection<ChartArea> ChartAreas { get; }

        public ChartNamedElementCollection<Series> Series { get; }

        public ChartNamedElementCollection<Legend> Legends { get; }

        public TitleCollection Titles { get; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>
        /// Only drawn data points are found here. A hit on a title, legend or axis gives Nothing,
        /// where the library reports that element.
        /// </summary>
        public HitTestResult HitTest(int x, int y)
        {
            if (zonas == null)
            {
                using (var imagen = new Bitmap(Math.Max(1, Width), Math.Max(1, Height)))
                using (var g = Graphics.FromImage(imagen))
                    dibujar(g);
            }
            var zona = zonas.LastOrDefault(z => z.zona.IsVisible(x, y));
            if (zona.serie == null)
                return new HitTestResult { ChartElementType = ChartElementType.Nothing };
            return new HitTestResult { ChartElementType = ChartElementType.DataPoint, Object = zona.serie.Points[zona.indice], Series = zona.serie, PointIndex = zona.indice };
        }

        public void SaveImage(string imageFileName, ChartImageFormat format)
        {
            using (var imagen = new Bitmap(Math.Max(1, Width), Math.Max(1, Height)))
            {
                using (var g = Graphics.FromImage(imagen))
                    dibujar(g);
                imagen.Save(imageFileName, format == ChartImageFormat.Jpeg ? ImageFormat.Jpeg : format == ChartImageFormat.Bmp ? ImageFormat.Bmp : ImageFormat.Png);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            dibujar(e.Graphics);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            var resultado = HitTest(e.X, e.Y);
            // Only #AXISLABEL and #VALY are replaced, with no format suffix, and only the series'
            // ToolTip is read. The library also expands keywords such as #VALX, #PERCENT and
            // #SERIESNAME, and uses a point's own ToolTip first.
            string texto = resultado.Series == null ? "" : resultado.Series.ToolTip
                .Replace("#AXISLABEL", ((DataPoint)resultado.Object).AxisLabel)
                .Replace("#VALY", ((DataPoint)resultado.Object).YValues[0].ToString());
            if (ayuda.GetToolTip(this) != texto)
                ayuda.SetToolTip(this, texto);
        }

        private void dibujar(Graphics g)
        {
            zonas = new List<(GraphicsPath, Series, int)>();
            g.Clear(BackColor);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            RectangleF resto = new RectangleF(4, 4, Width - 8, Height - 8);
            using (var centrado = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                foreach (Title titulo in Titles)
                {
                    Font fuente = titulo.Font ?? Font;
                    float alto = g.MeasureString(titulo.Text, fuente, (int)resto.Width).Height;
                    g.DrawString(titulo.Text, fuente, Brushes.Black, new RectangleF(resto.X, resto.Y, resto.Width, alto), centrado);
                    resto.Y += alto + 4;
                    resto.Height -= alto + 4;
                }
                resto = dibujarLeyenda(g, resto);
                var series = Series.Where(s => s.Points.Count > 0).ToList();
                if (ChartAreas.Count == 0 || series.Count == 0 || resto.Width < 20 || resto.Height < 20)
                    return;
                // Only the first chart area is drawn. When any doughnut series exists, only the
                // first doughnut series is drawn. Every type other than Column and Doughnut is
                // drawn as a line with optional circle markers, where the library draws each area
                // and chart type as its own.
                if (series.Any(s => s.ChartType == SeriesChartType.Doughnut))
                    dibujarDona(g, resto, series.First(s => s.ChartType == SeriesChartType.Doughnut), centrado);
                else
                    dibujarEjes(g, resto, ChartAreas[0], series, centrado);
            }
        }

        private Color color(Series serie, DataPoint punto, int indice)
        {
            if (!punto.Color.IsEmpty)
                return punto.Color;
            if (serie.ChartType == SeriesChartType.Doughnut)
                return paleta[indice % paleta.Length];
            return serie.Color.IsEmpty ? paleta[Series.IndexOf(serie) % paleta.Length] : serie.Color;
        }

        private static string etiqueta(Series serie, DataPoint punto)
        {
            if (punto.Label.Length > 0)
                return punto.Label;
            return serie.IsValueShownAsLabel ? punto.YValues[0].ToString(serie.LabelFormat) : "";
        }

        /// <summary>Draws the first enabled legend at its side and gives back the room left.</summary>
        private RectangleF dibujarLeyenda(Graphics g, RectangleF resto)
        {
            // Only the first enabled legend is drawn, docked right or bottom. The library draws
            // every enabled legend and can also dock one at the top or left.
            Legend leyenda = Legends.FirstOrDefault(l => l.Enabled);
            if (leyenda == null)
                return resto;
            var entradas = new List<(string texto, Color color)>();
            foreach (Series serie in Series.Where(s => s.IsVisibleInLegend && (Legends.FirstOrDefault(l => l.Name == s.Legend) ?? Legends[0]) == leyenda))
            {
                if (serie.ChartType == SeriesChartType.Doughnut)
                    entradas.AddRange(serie.Points.Select((p, i) => (p.AxisLabel, color(serie, p, i))));
                else
                    entradas.Add((serie.Name, color(serie, new DataPoint(), 0)));
            }
            if (entradas.Count == 0)
                return resto;
            Font fuente = leyenda.Font ?? Font;
            float alto = fuente.GetHeight(g) + 4;
            var anchos = entradas.Select(e => alto + g.MeasureString(e.texto, fuente).Width + 8).ToList();
            bool abajo = leyenda.Docking == Docking.Bottom;
            float total = abajo ? anchos.Sum() : alto * entradas.Count;
            float espacio = abajo ? resto.Width : resto.Height;
            float inicio = leyenda.Alignment == StringAlignment.Near ? 0 : leyenda.Alignment == StringAlignment.Center ? (espacio - total) / 2 : espacio - total;
            float x = abajo ? resto.X + Math.Max(0, inicio) : resto.Right - anchos.Max();
            float y = abajo ? resto.Bottom - alto : resto.Y + Math.Max(0, inicio);
            for (int i = 0; i < entradas.Count; i++)
            {
                using (var pincel = new SolidBrush(entradas[i].color))
                    g.FillRectangle(pincel, x, y + 3, alto - 6, alto - 6);
                g.DrawString(entradas[i].texto, fuente, Brushes.Black, x + alto, y + 2);
                if (abajo)
                    x += anchos[i];
                else
                    y += alto;
            }
            return abajo ? new RectangleF(resto.X, resto.Y, resto.Width, resto.Height - alto - 4) : new RectangleF(resto.X, resto.Y, resto.Width - anchos.Max() - 4, resto.Height);
        }

        private void dibujarEjes(Graphics g, RectangleF resto, ChartArea area, List<Series> series, StringFormat centrado)
        {
            int categorias = series.Max(s => s.Points.Count);
            var valores = series.SelectMany(s => s.Points.Select(p => p.YValues[0])).Where(v => !double.IsNaN(v)).DefaultIfEmpty(0).ToList();
            double minimo = Math.Min(0, valores.Min()), maximo = Math.Max(valores.Max(), minimo + 1);
            double paso = Math.Pow(10, Math.Floor(Math.Log10((maximo - minimo) / 5)));
            paso *= (maximo - minimo) / paso > 25 ? 5 : (maximo - minimo) / paso > 10 ? 2 : 1;
            minimo = Math.Floor(minimo / paso) * paso;
            maximo = Math.Ceiling(maximo / paso) * paso;
            float altoTexto = Font.GetHeight(g);
            var marcas = new List<double>();
            for (double v = minimo; v <= maximo + paso / 2; v += paso)
                marcas.Add(v);
            var derecha = new StringFormat { Alignment = StringAlignment.Far };
            float anchoMarcas = marcas.Max(v => g.MeasureString(v.ToString(area.AxisY.LabelStyle.Format), Font).Width);
            float izquierda = anchoMarcas + 6 + (area.AxisY.Title.Length > 0 ? altoTexto + 4 : 0);
            float abajo = altoTexto + 6 + (area.AxisX.Title.Length > 0 ? altoTexto + 4 : 0);
            var plano = new RectangleF(resto.X + izquierda, resto.Y + altoTexto, resto.Width - izquierda - 8, resto.Height - abajo - altoTexto);
            if (plano.Width < 10 || plano.Height < 10)
                return;
            Func<double, float> posicionY = v => plano.Bottom - (float)((v - minimo) / (maximo - minimo)) * plano.Height;
            foreach (double v in marcas)
            {
                g.DrawLine(Pens.Gainsboro, plano.Left, posicionY(v), plano.Right, posicionY(v));
                g.DrawString(v.ToString(area.AxisY.LabelStyle.Format), Font, Brushes.Black, new RectangleF(plano.Left - anchoMarcas - 6, posicionY(v) - altoTexto / 2, anchoMarcas + 2, altoTexto), derecha);
            }
            g.DrawLine(Pens.Black, plano.Left, plano.Top, plano.Left, plano.Bottom);
            g.DrawLine(Pens.Black, plano.Left, posicionY(0), plano.Right, posicionY(0));
            float celda = plano.Width / categorias;
            int salto = area.AxisX.Interval >= 1 ? (int)area.AxisX.Interval : 1;
            while (area.AxisX.Interval < 1 && Enumerable.Range(0, categorias).Any(i => g.MeasureString(nombreCategoria(series, i), Font).Width > celda * salto))
                salto++;
            for (int i = 0; i < categorias; i += salto)
                g.DrawString(nombreCategoria(series, i), Font, Brushes.Black, new RectangleF(plano.Left + i * celda - celda * (salto - 1) / 2, plano.Bottom + 3, celda * salto, altoTexto + 2), centrado);
            if (area.AxisX.Title.Length > 0)
                g.DrawString(area.AxisX.Title, Font, Brushes.Black, new RectangleF(plano.Left, resto.Bottom - altoTexto - 2, plano.Width, altoTexto + 2), centrado);
            if (area.AxisY.Title.Length > 0)
            {
                var estado = g.Save();
                g.TranslateTransform(resto.X + altoTexto / 2, plano.Top + plano.Height / 2);
                g.RotateTransform(-90);
                g.DrawString(area.AxisY.Title, Font, Brushes.Black, 0, 0, centrado);
                g.Restore(estado);
            }
            var columnas = series.Where(s => s.ChartType == SeriesChartType.Column).ToList();
            foreach (Series serie in series)
            {
                Font fuente = serie.Font ?? Font;
                int columna = columnas.IndexOf(serie);
                PointF? anterior = null;
                for (int i = 0; i < serie.Points.Count; i++)
                {
                    DataPoint punto = serie.Points[i];
                    // Un valor NaN es un punto vacío: no se dibuja.
                    if (double.IsNaN(punto.YValues[0]))
                        continue;
                    float y = posicionY(punto.YValues[0]);
                    var zona = new GraphicsPath();
                    RectangleF caja;
                    using (var pincel = new SolidBrush(color(serie, punto, i)))
                    {
                        if (columna >= 0)
                        {
                            float grupo = celda * (float)(double.TryParse(serie["PointWidth"], out double ancho) ? ancho : 0.8);
                            float barra = float.TryParse(serie["PixelPointWidth"], out float pixeles) ? Math.Min(pixeles, celda / columnas.Count) : grupo / columnas.Count;
                            caja = new RectangleF(plano.Left + i * celda + (celda - barra * columnas.Count) / 2 + columna * barra, Math.Min(y, posicionY(0)), barra, Math.Abs(posicionY(0) - y));
                            g.FillRectangle(pincel, caja);
                        }
                        else
                        {
                            var centro = new PointF(plano.Left + i * celda + celda / 2, y);
                            using (var pluma = new Pen(serie.Color.IsEmpty ? pincel.Color : serie.Color, serie.BorderWidth))
                                if (anterior.HasValue)
                                    g.DrawLine(pluma, anterior.Value, centro);
                            anterior = centro;
                            float radio = Math.Max(serie.MarkerSize, 6) / 2f;
                            caja = new RectangleF(centro.X - radio, centro.Y - radio, radio * 2, radio * 2);
                            if (serie.MarkerStyle == MarkerStyle.Circle)
                                g.FillEllipse(pincel, caja);
                        }
                    }
                    zona.AddRectangle(caja);
                    zonas.Add((zona, serie, i));
                    string texto = etiqueta(serie, punto);
                    if (texto.Length > 0)
                    {
                        SizeF medida = g.MeasureString(texto, fuente);
                        using (var pincel = new SolidBrush(serie.LabelForeColor))
                            g.DrawString(texto, fuente, pincel, caja.X + caja.Width / 2 - medida.Width / 2, Math.Max(plano.Top - altoTexto, caja.Top - medida.Height));
                    }
                }
            }
        }

        private static string nombreCategoria(List<Series> series, int indice)
        {
            return series.Where(s => s.Points.Count > indice).Select(s => s.Points[indice].AxisLabel).FirstOrDefault() ?? "";
        }

        private void dibujarDona(Graphics g, RectangleF resto, Series serie, StringFormat centrado)
        {
            float lado = Math.Min(resto.Width, resto.Height) - 8;
            var circulo = new RectangleF(resto.X + (resto.Width - lado) / 2, resto.Y + (resto.Height - lado) / 2, lado, lado);
            float hueco = (float)(double.TryParse(serie["DoughnutRadius"], out double radio) ? radio : 60) / 100f;
            var interior = RectangleF.Inflate(circulo, -lado * (1 - hueco) / 2, -lado * (1 - hueco) / 2);
            double total = serie.Points.Sum(p => Math.Abs(p.YValues[0]));
            float angulo = float.TryParse(serie["PieStartAngle"], out float inicio) ? inicio : 0;
            Font fuente = serie.Font ?? Font;
            for (int i = 0; i < serie.Points.Count && total > 0; i++)
            {
                DataPoint punto = serie.Points[i];
                float barrido = (float)(360 * Math.Abs(punto.YValues[0]) / total);
                var zona = new GraphicsPath();
                zona.AddArc(circulo, angulo, barrido);
                zona.AddArc(interior, angulo + barrido, -barrido);
                zona.CloseFigure();
                using (var pincel = new SolidBrush(color(serie, punto, i)))
                    g.FillPath(pincel, zona);
                g.DrawPath(Pens.White, zona);
                zonas.Add((zona, serie, i));
                string texto = etiqueta(serie, punto);
                if (texto.Length > 0)
                {
                    double medio = (angulo + barrido / 2) * Math.PI / 180;
                    float distancia = lado * (1 + hueco) / 4;
                    var centro = new PointF(circulo.X + lado / 2 + distancia * (float)Math.Cos(medio), circulo.Y + lado / 2 + distancia * (float)Math.Sin(medio));
                    using (var pincel = new SolidBrush(serie.LabelForeColor))
                        g.DrawString(texto, fuente, pincel, centro.X, centro.Y, centrado);
                }
                angulo += barrido;
            }
        }
    }
}
