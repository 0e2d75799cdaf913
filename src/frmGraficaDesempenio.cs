/*
 * Shows a sales chart in one of two modes, chosen by the chkTipoReporte check box: sales amounts
 * per user split into cancelled and current, or order counts per sales channel. A redraw goes
 * through btnGrafica_Click. It rebuilds the series for the current mode with ConfigurarGrafico and
 * asks reporteModelo for a DataTable. It then folds the rows into one record per user-and-date
 * pair or per date/channel key, and hands that list to CargarDatosDesempenio or CargarDatosCanal,
 * which add the points. The loaders look series up by name, so ConfigurarGrafico must have run
 * first in the same mode. Changes to the date pickers, the check box or either combo box trigger a
 * redraw or a refresh of the user list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Common.Objetos;
using Domain.Models;

namespace Presentation.Formularios
{
    /// <summary>
    /// Form with a filter bar (two date pickers, a mode check box and a user or channel combo box)
    /// above one chart. The filters live only in the controls, and every redraw reads them again
    /// from there.
    /// </summary>
    public class frmGraficaDesempenio : Form
    {

        private Button btnGrafica;
        private Chart chart1;
        private FlowLayoutPanel layoutBotones;
        private Label lblFin;
        private DateTimePicker txtFechaFin;
        private Label lblInicio;
        private DateTimePicker txtFechaInicio;
        private Panel panelCanal;
        private Label lblUsuario;
        /// <summary>
        /// Bound to the list returned by obtenerUsuarios. Its Text is the only user placed in
        /// usuariosPermisos for the per-user report.
        /// </summary>
        private ComboBox cboUsuario;
        private Panel panel2;
        private Label lblCanal;
        private ComboBox cboCanal;
        private Panel panelUsuario;
        /// <summary>
        /// Mode switch read by nearly every method. Unchecked charts amounts per user; checked
        /// charts order counts per channel.
        /// </summary>
        private CheckBox chkTipoReporte;
        /// <summary>
        /// Single data-access object for the form. reporteDesempenio, graficaCanales and
        /// obtenerUsuariosDesempenio are all called through it.
        /// </summary>
        private ReporteModelo reporteModelo = new ReporteModelo();
        /// <summary>
        /// Stays null unless components are added to it; Dispose only disposes it when it is set.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// One display record per user-and-date pair. Nombre and Fecha carry the current and
        /// cancelled order counts in brackets. The two amounts are currency text that
        /// CargarDatosDesempenio parses back into numbers.
        /// </summary>
        public class PersonaDesempeno
        {
            public string Nombre { get; set; }
            public string Fecha { get; set; }
            public string RegistrosCancelados { get; set; }
            public string RegistrosVigentes { get; set; }
        }

        public class CanalVentaDatos
        {
            public string fecha { get; set; }
            public int cuantosTelefono { get; set; }
            public int cuantosWatsapp { get; set; }
            public int cuantosMostrador { get; set; }
            public int cuantosConstrurama { get; set; }
            public double totalTelefono { get; set; }
            public double totalWatsapp { get; set; }
            public double totalMostrador { get; set; }
            public double totalConstrurama { get; set; }
            public double total { get; set; }
        }

        /// <summary>
        /// One report row as read by generarGrafica. Rows with estatus 0 feed the cancelled sums
        /// and rows with estatus 1 the current sums; any other value counts toward neither.
        /// </summary>
        public class UsuarioDesempenio
        {
            public string usuarioCreacion { get; set; }
            public string fecha { get; set; }
            public int estatus { get; set; }
            public double total { get; set; }
            /// <summary>
            /// Declared double but filled with int.Parse; generarGrafica casts its sums back to
            /// int.
            /// </summary>
            public double cuantos { get; set; }
        }

        /// <summary>
        /// One report row for the channel chart. In RESUMEN mode fecha holds the channel name, so
        /// the same grouping code groups by channel instead of by date.
        /// </summary>
        public class CanalVentaGrafica
        {
            public string fecha { get; set; }
            public string canal { get; set; }
            public int cuantos { get; set; }
            public int canalConsecutivo { get; set; }
            public double total { get; set; }
        }


        /// <summary>
        /// Order matters here. InitializeComponent creates chart1 and its chart area.
        /// ConfigurarGrafico then builds the user-mode series, since chkTipoReporte starts
        /// unchecked. ConfigurarInteractividad looks up "Ventas Canceladas" by name, and the
        /// series-name indexer throws if that series does not exist yet.
        /// </summary>
        public frmGraficaDesempenio()
        {
            InitializeComponent();
            ConfigurarGrafico();
            ConfigurarInteractividad();
        }

        private void btnGrafica_Click(object sender, EventArgs e)
        {
            // Must come before the loaders. It removes the old series and their points and creates
            // the series names CargarDatosDesempenio or CargarDatosCanal look up.
            ConfigurarGrafico();
            ReporteDTO reporteDTO = new ReporteDTO()
            {
                fechaInicio = txtFechaInicio.Value,
                fechaFin = txtFechaFin.Value,
                usuariosPermisos = new List<string>() { chkTipoReporte.Checked ? cboCanal.Text : cboUsuario.Text },
                esPorCanal = chkTipoReporte.Checked
            };
            if (chkTipoReporte.Checked)
            {
                generarGraficaCanales(reporteDTO);
            }
            else
            {
                generarGrafica(reporteDTO);
            }
        }

        /// <summary>
        /// When the model returns null, no table or no rows, no points are added. The chart then
        /// keeps the empty series just rebuilt by btnGrafica_Click.
        /// </summary>
        private void generarGraficaCanales(ReporteDTO reporteDTO)
        {

            List<CanalVentaGrafica> datosGrafica = new List<CanalVentaGrafica>();
            List<CanalVentaDatos> canalDatosVentas = new List<CanalVentaDatos>();
            reporteDTO = reporteModelo.graficaCanales(reporteDTO);
            if (reporteDTO != null && reporteDTO.reporte != null && reporteDTO.reporte.Rows.Count > 0)
            {
                DataView dv = new DataView(reporteDTO.reporte);
                // Distinct values of the grouping column: channel names in RESUMEN mode, dates
                // otherwise. Each distinct value becomes one CanalVentaDatos.
                DataTable newTable = dv.ToTable(true, cboCanal.Text.Equals("RESUMEN") ? "canal" : "fecha");
                // Copies every row into typed objects. int.Parse and double.Parse use the current
                // culture and throw FormatException on text that is not a number; nothing in this
                // method catches it.
                foreach (DataRow row in reporteDTO.reporte.Rows)
                {
                    datosGrafica.Add(new CanalVentaGrafica()
                    {
                        fecha = cboCanal.Text.Equals("RESUMEN") ? row["canal"].ToString() : row["fecha"].ToString(),
                        canal = row["canal"].ToString(),
                        cuantos = int.Parse(row["cuantos"].ToString()),
                        canalConsecutivo = int.Parse(row["canalConsecutivo"].ToString()),
                        total = double.Parse(row["total"].ToString())
                    });
                }
                if (datosGrafica.Count() > 0)
                {
                    string fecha = "";
                    int telefono = 0;
                    int whatsapp = 0;
                    int mostrador = 0;
                    int construrama = 0;
                    double totalTelefono = 0.0;
                    double totalWatsapp = 0.0;
                    double totalMostrador = 0.0;
                    double totalConstrurama = 0.0;
                    double total = 0.0;
                    foreach (DataRow fila in newTable.Rows)
                    {
                        fecha = cboCanal.Text.Equals("RESUMEN") ? fila["canal"].ToString() : fila["fecha"].ToString();
                        whatsapp = datosGrafica.Where(x => x.canal == "WHATSAPP" && x.fecha == fecha).Sum(x => x.cuantos);
                        telefono = datosGrafica.Where(x => x.canal == "TELEFONO" && x.fecha == fecha).Sum(x => x.cuantos);
                        mostrador = datosGrafica.Where(x => x.canal == "MOSTRADOR" && x.fecha == fecha).Sum(x => x.cuantos);
                        construrama = datosGrafica.Where(x => x.canal == "CONSTRURAMA" && x.fecha == fecha).Sum(x => x.cuantos);
                        if (cboCanal.Text.Equals("RESUMEN"))
                        {
                            total = datosGrafica.Where(x => x.canal == fila["canal"].ToString() && x.fecha == fecha).Sum(x => x.total);
                        }
                        else
                        {
                            totalWatsapp = datosGrafica.Where(x => x.canal == "WHATSAPP" && x.fecha == fecha).Sum(x => x.total);
                            totalTelefono = datosGrafica.Where(x => x.canal == "TELEFONO" && x.fecha == fecha).Sum(x => x.total);
                            totalMostrador = datosGrafica.Where(x => x.canal == "MOSTRADOR" && x.fecha == fecha).Sum(x => x.total);
                            totalConstrurama = datosGrafica.Where(x => x.canal == "CONSTRURAMA" && x.fecha == fecha).Sum(x => x.total);
                        }
                        // fecha is later compared with Equals in CargarDatosCanal, so it is stored
                        // as an empty string rather than null.
                        canalDatosVentas.Add(new CanalVentaDatos
                        {
                            fecha = fecha ?? "",
                            cuantosTelefono = telefono,
                            cuantosWatsapp = whatsapp,
                            cuantosMostrador = mostrador,
                            cuantosConstrurama = construrama,
                            totalWatsapp = totalWatsapp,
                            totalTelefono = totalTelefono,
                            totalMostrador = totalMostrador,
                            totalConstrurama = totalConstrurama,
                            total = total
                        });
                    }
                    CargarDatosCanal(canalDatosVentas);
                }
            }
        }

        /// <summary>
        /// Follows the same shape as the channel path: no points when the model returns nothing,
        /// otherwise rows grouped by distinct usuarioCreacion and fecha pairs. It is also called
        /// from cboUsuario_SelectedIndexChanged without ConfigurarGrafico. Its loader needs the
        /// "Ventas Canceladas" and "Ventas Vigentes" series from the user-mode setup.
        /// </summary>
        private void generarGrafica(ReporteDTO reporteDTO)
        {
            List<UsuarioDesempenio> datosGrafica = new List<UsuarioDesempenio>();
            List<PersonaDesempeno> datosUsuarios = new List<PersonaDesempeno>();
            reporteDTO = reporteModelo.reporteDesempenio(reporteDTO);
            if (reporteDTO != null && reporteDTO.reporte != null && reporteDTO.reporte.Rows.Count > 0)
            {
                DataView dv = new DataView(reporteDTO.reporte);
                // Distinct (user, date) pairs; each pair becomes one pair of bars.
                DataTable newTable = dv.ToTable(true, "usuarioCreacion", "fecha");
                foreach (DataRow row in reporteDTO.reporte.Rows)
                {
                    datosGrafica.Add(new UsuarioDesempenio()
                    {
                        usuarioCreacion = row["usuarioCreacion"].ToString(),
                        fecha = row["fecha"].ToString(),
                        estatus = int.Parse(row["estatus"].ToString()),
                        total = double.Parse(row["total"].ToString()),
                        cuantos = int.Parse(row["cuantos"].ToString())
                    });
                }
                if (datosGrafica.Count() > 0)
                {
                    string nombre = "";
                    string fecha = "";
                    double cancelados = 0.0;
                    double vigentes = 0.0;
                    int cuantosPedidosCancelados = 0;
                    int cuantosPedidosVigentes = 0;
                    // Example: pair (U, F) with one row of estatus 1, cuantos 5, total 900 and one
                    // of estatus 0, cuantos 2, total 150. This gives Nombre "U [5 - 2]", Fecha "F
                    // [5 - 2]", a cancelled amount of 150 and a current amount of 900 as currency
                    // text. The first bracket number is the current count and the second the
                    // cancelled one.
                    foreach (DataRow fila in newTable.Rows)
                    {
                        nombre = fila["usuarioCreacion"].ToString();
                        fecha = fila["fecha"].ToString();
                        cancelados = datosGrafica.Where(x => x.usuarioCreacion == nombre && x.fecha == fecha && x.estatus == 0).Sum(x => x.total);
                        vigentes = datosGrafica.Where(x => x.usuarioCreacion == nombre && x.fecha == fecha && x.estatus == 1).Sum(x => x.total);
                        cuantosPedidosCancelados = (int)datosGrafica.Where(x => x.usuarioCreacion == nombre && x.fecha == fecha && x.estatus == 0).Sum(x => x.cuantos);
                        cuantosPedidosVigentes = (int)datosGrafica.Where(x => x.usuarioCreacion == nombre && x.fecha == fecha && x.estatus == 1).Sum(x => x.cuantos);
                        datosUsuarios.Add(new PersonaDesempeno()
                        {
                            Nombre = string.Format("{0} [{1} - {2}]", nombre, cuantosPedidosVigentes, cuantosPedidosCancelados),
                            Fecha = string.Format("{0} [{1} - {2}]", fecha, cuantosPedidosVigentes, cuantosPedidosCancelados),
                            RegistrosCancelados = cancelados.ToString("C2"),
                            RegistrosVigentes = vigentes.ToString("C2")
                        });
                    }
                    CargarDatosDesempenio(datosUsuarios);
                }
            }
        }

        private void ConfigurarGrafico()
        {
            chart1.Series.Clear();
            if (chkTipoReporte.Checked)
            {
                // Configurar área de gráfica
                chart1.ChartAreas[0].AxisX.Title = cboCanal.Text.Equals("RESUMEN") ? "Canal" : "Fecha";
                chart1.ChartAreas[0].AxisY.Title = "Número pedidos";
                // Interval 1 labels every X category, so each date or channel name appears under
                // its bars.
                chart1.ChartAreas[0].AxisX.Interval = 1;
                // "0" shows whole order counts on the Y axis; the user mode below uses "C" for
                // currency instead.
                chart1.ChartAreas[0].AxisY.LabelStyle.Format = "0";

                // Configurar títulos
                chart1.Titles.Clear();
                // Uses the pickers' Text, which is their short-format display. The user-mode title
                // instead formats Value as dd/MM/yyyy.
                chart1.Titles.Add("Ventas por canal - Rango " + txtFechaInicio.Text + " - " + txtFechaFin.Text);
                chart1.Titles[0].Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);

                // In RESUMEN mode the single series holds one bar per channel, and
                // CargarDatosCanal colours each point separately. Its legend entry is hidden,
                // since one series name would not describe four colours.
                if (cboCanal.Text.Equals("RESUMEN"))
                {
                    Series seriesRegistrosCancelados = new Series("canal");
                    seriesRegistrosCancelados.ChartType = SeriesChartType.Column;
                    seriesRegistrosCancelados.Color = System.Drawing.Color.FromArgb(0, 100, 0);
                    chart1.Series.Add(seriesRegistrosCancelados);
                    chart1.Series[0].IsVisibleInLegend = false;
                }
                else
                {
                    // 2. Series TELEFONO
                    Series seriesRegistrosVigentes = new Series("Teléfono");
                    seriesRegistrosVigentes.ChartType = SeriesChartType.Column;
                    seriesRegistrosVigentes.Color = System.Drawing.Color.FromArgb(0, 100, 0);
                    // 3. Series WHATSAPP
                    Series seriesWhatsapp = new Series("Watsapp");
                    seriesWhatsapp.ChartType = SeriesChartType.Column;
                    seriesWhatsapp.Color = System.Drawing.Color.FromArgb(128, 128, 0);
                    // 4. Series MOSTRADOR
                    Series seriesMostrador = new Series("Mostrador");
                    seriesMostrador.ChartType = SeriesChartType.Column;
                    seriesMostrador.Color = System.Drawing.Color.FromArgb(95, 158, 160); // Color CadetBlue
                    // 5. Series CONSTRURAMA
                    Series seriesConstrurama = new Series("Construrama");
                    seriesConstrurama.ChartType = SeriesChartType.Column;
                    seriesConstrurama.Color = System.Drawing.Color.FromArgb(100, 149, 237);
                    // The add order fixes the Series[0] to Series[3] indices used just below:
                    // teléfono is at index 0 and mostrador at index 2.
                    chart1.Series.Add(seriesRegistrosVigentes);
                    chart1.Series.Add(seriesWhatsapp);
                    chart1.Series.Add(seriesMostrador);
                    chart1.Series.Add(seriesConstrurama);

                    // Estilos adicionales
                    chart1.ChartAreas[0].AxisX.IsMarginVisible = false;
                    chart1.Series[0].IsValueShownAsLabel = true;
                    chart1.Series[1].IsValueShownAsLabel = true;
                    chart1.Series[2].IsValueShownAsLabel = true;
                    chart1.Series[3].IsValueShownAsLabel = true;
                }
                chart1.Series[0].Font = new System.Drawing.Font("Arial", 10F);
            }
            else
            {
                // Configurar área de gráfica
                chart1.ChartAreas[0].AxisX.Title = "Fecha";
                chart1.ChartAreas[0].AxisY.Title = "Monto Ventas";
                chart1.ChartAreas[0].AxisX.Interval = 1;
                chart1.ChartAreas[0].AxisY.LabelStyle.Format = "C";

                // Configurar títulos
                chart1.Titles.Clear();
                // SelectedItem is formatted with ToString, so the title shows the bound user
                // string, or nothing when no item is selected.
                chart1.Titles.Add(string.Format("Ventas por usuario {0} - Rango {1} - {2}", cboUsuario.SelectedItem, txtFechaInicio.Value.ToString("dd/MM/yyyy"), txtFechaFin.Value.ToString("dd/MM/yyyy")));
                chart1.Titles[0].Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);

                // Series para Cancelados
                Series seriesRegistrosCancelados = new Series("Ventas Canceladas");
                seriesRegistrosCancelados.ChartType = SeriesChartType.Column;
                seriesRegistrosCancelados.Color = System.Drawing.Color.FromArgb(255, 128, 128);

                // Series para Vigentes
                Series seriesRegistrosVigentes = new Series("Ventas Vigentes");
                seriesRegistrosVigentes.ChartType = SeriesChartType.Column;
                seriesRegistrosVigentes.Color = System.Drawing.Color.FromArgb(128, 255, 128);
                chart1.Series.Add(seriesRegistrosCancelados);
                chart1.Series.Add(seriesRegistrosVigentes);


                // Estilos adicionales
                chart1.ChartAreas[0].AxisX.IsMarginVisible = false;
                // Repeats the colours set at creation. CargarDatosDesempenio then gives each point
                // its own Red or Green.
                chart1.Series["Ventas Canceladas"].Color = System.Drawing.Color.FromArgb(255, 128, 128);
                chart1.Series["Ventas Vigentes"].Color = System.Drawing.Color.FromArgb(128, 255, 128);
                chart1.Series["Ventas Canceladas"].IsValueShownAsLabel = true;
                chart1.Series["Ventas Vigentes"].IsValueShownAsLabel = true;
                chart1.Series["Ventas Canceladas"].Font = new System.Drawing.Font("Arial", 10F);
            }
        }


        /// <summary>
        /// Needs the two user-mode series; the name indexer throws if ConfigurarGrafico last ran in
        /// channel mode. It adds two points per record that share the Fecha string as X label, so
        /// the cancelled and current bars of one user-date pair sit side by side.
        /// </summary>
        private void CargarDatosDesempenio(List<PersonaDesempeno> usuarios)
        {
            chart1.Series["Ventas Canceladas"].Points.Clear();
            chart1.Series["Ventas Vigentes"].Points.Clear();

            for (int i = 0; i < usuarios.Count; i++)
            {
                DataPoint pointCancelados = new DataPoint();
                // Turns the "C2" text from generarGrafica back into a number. The same text is
                // reused as the label, so the bar shows exactly the rounded amount.
                pointCancelados.SetValueXY(usuarios[i].Fecha, double.Parse(usuarios[i].RegistrosCancelados, NumberStyles.Currency, CultureInfo.CurrentCulture));
                pointCancelados.Color = System.Drawing.Color.Red;
                pointCancelados.Label = usuarios[i].RegistrosCancelados.ToString();
                chart1.Series["Ventas Canceladas"].Points.Add(pointCancelados);

                DataPoint pointVigentes = new DataPoint();
                pointVigentes.SetValueXY(usuarios[i].Fecha, double.Parse(usuarios[i].RegistrosVigentes, NumberStyles.Currency, CultureInfo.CurrentCulture));
                pointVigentes.Color = System.Drawing.Color.Green;
                pointVigentes.Label = usuarios[i].RegistrosVigentes.ToString();
                chart1.Series["Ventas Vigentes"].Points.Add(pointVigentes);
            }
            chart1.Series["Ventas Canceladas"]["PointWidth"] = "0.5"; 
            chart1.Series["Ventas Vigentes"]["PointWidth"] = "0.5";

            // ✅ Configurar ancho de barras en PÍXELES exactos
            chart1.Series["Ventas Canceladas"]["PixelPointWidth"] = "40"; // 40 píxeles de ancho
            chart1.Series["Ventas Vigentes"]["PixelPointWidth"] = "40";   // 40 píxeles de ancho
        }

        private void CargarDatosCanal(List<CanalVentaDatos> canales)
        {
            // Limpiar datos anteriores
            try
            {
                // Only one of the two series sets exists at a time, and the name indexer throws
                // for a missing series. Each clear is wrapped so the absent set is skipped.
                chart1.Series["Teléfono"].Points.Clear();
                chart1.Series["Watsapp"].Points.Clear();
                chart1.Series["Mostrador"].Points.Clear();
                chart1.Series["Construrama"].Points.Clear();
            }
            catch (Exception ex)
            {   }

            try
            {
                chart1.Series["canal"].Points.Clear();
            }catch (Exception ex)
            {   }
            // Cargar nuevos datos
            for (int i = 0; i < canales.Count; i++)
            {
                // In RESUMEN mode each record is one channel, and the channel name picks which
                // count field is charted. Records with any other name add no bar. Example: a
                // record with fecha "MOSTRADOR", cuantosMostrador 12 and total 3450 gives a bar of
                // height 12 labelled "12 - [$3,450.00]" under a dollar culture.
                if (cboCanal.Text.Equals("RESUMEN"))
                {
                    if (canales[i].fecha.Equals("TELEFONO"))
                    {
                        DataPoint datos = new DataPoint();
                        datos.SetValueXY(canales[i].fecha, canales[i].cuantosTelefono);
                        datos.Color = System.Drawing.Color.FromArgb(0, 100, 0);
                        datos.Label = string.Format("{0} - [{1}]", canales[i].cuantosTelefono, canales[i].total.ToString("C"));
                        chart1.Series["canal"].Points.Add(datos);
                    }
                    else if (canales[i].fecha.Equals("WHATSAPP"))
                    {
                        DataPoint datos = new DataPoint();
                        datos.SetValueXY(canales[i].fecha, canales[i].cuantosWatsapp);
                        datos.Color = System.Drawing.Color.FromArgb(128, 128, 0);
                        datos.Label = string.Format("{0} - [{1}]", canales[i].cuantosWatsapp, canales[i].total.ToString("C"));
                        chart1.Series["canal"].Points.Add(datos);
                    }
                    else if (canales[i].fecha.Equals("MOSTRADOR"))
                    {
                        DataPoint datos = new DataPoint();
                        datos.SetValueXY(canales[i].fecha, canales[i].cuantosMostrador);
                        datos.Color = System.Drawing.Color.FromArgb(95, 158, 160);
                        datos.Label = string.Format("{0} - [{1}]", canales[i].cuantosMostrador, canales[i].total.ToString("C"));
                        chart1.Series["canal"].Points.Add(datos);
                    }
                    else if (canales[i].fecha.Equals("CONSTRURAMA"))
                    {
                        DataPoint datos = new DataPoint();
                        datos.SetValueXY(canales[i].fecha, canales[i].cuantosConstrurama);
                        datos.Color = System.Drawing.Color.FromArgb(100, 149, 237);
                        datos.Label = string.Format("{0} - [{1}]", canales[i].cuantosConstrurama, canales[i].total.ToString("C"));
                        chart1.Series["canal"].Points.Add(datos);
                    }
                }
                else
                {
                    DataPoint dataTelefono = new DataPoint();
                    dataTelefono.SetValueXY(canales[i].fecha, canales[i].cuantosTelefono);
                    dataTelefono.Color = System.Drawing.Color.FromArgb(0, 100, 0);
                    dataTelefono.Label = string.Format("{0} - [{1}]", canales[i].cuantosTelefono, canales[i].totalTelefono.ToString("C"));
                    chart1.Series["Teléfono"].Points.Add(dataTelefono);

                    DataPoint dataWatsapp = new DataPoint();
                    dataWatsapp.SetValueXY(canales[i].fecha, canales[i].cuantosWatsapp);
                    dataWatsapp.Color = System.Drawing.Color.FromArgb(128, 128, 0);
                    dataWatsapp.Label = string.Format("{0} - [{1}]", canales[i].cuantosWatsapp, canales[i].totalWatsapp.ToString("C"));
                    chart1.Series["Watsapp"].Points.Add(dataWatsapp);

                    DataPoint dataMostrador = new DataPoint();
                    dataMostrador.SetValueXY(canales[i].fecha, canales[i].cuantosMostrador);
                    dataMostrador.Color = System.Drawing.Color.FromArgb(95, 158, 160);
                    dataMostrador.Label = string.Format("{0} - [{1}]", canales[i].cuantosMostrador, canales[i].totalMostrador.ToString("C"));
                    chart1.Series["Mostrador"].Points.Add(dataMostrador);

                    DataPoint dataConstrurama = new DataPoint();
                    dataConstrurama.SetValueXY(canales[i].fecha, canales[i].cuantosConstrurama);
                    dataConstrurama.Color = System.Drawing.Color.FromArgb(100, 149, 237);
                    dataConstrurama.Label = string.Format("{0} - [{1}]", canales[i].cuantosConstrurama, canales[i].totalConstrurama.ToString("C"));
                    chart1.Series["Construrama"].Points.Add(dataConstrurama);
                }
            }

            // Widths are set only on the set that was just filled, since the other set's names
            // don't exist in this mode.
            if (cboCanal.Text.Equals("RESUMEN"))
            {
                chart1.Series["canal"]["PointWidth"] = "0.5";
                chart1.Series["canal"]["PixelPointWidth"] = "40";
            }
            else
            {
                chart1.Series["Teléfono"]["PointWidth"] = "0.5";
                chart1.Series["Watsapp"]["PointWidth"] = "0.5";
                chart1.Series["Mostrador"]["PointWidth"] = "0.5";
                chart1.Series["Construrama"]["PointWidth"] = "0.5";

                // ✅ Configurar ancho de barras en PÍXELES exactos
                chart1.Series["Teléfono"]["PixelPointWidth"] = "40"; // 40 píxeles de ancho
                chart1.Series["Watsapp"]["PixelPointWidth"] = "40";   // 40 píxeles de ancho
                chart1.Series["Mostrador"]["PixelPointWidth"] = "40"; // 40 píxeles de ancho
                chart1.Series["Construrama"]["PixelPointWidth"] = "40";   // 40 píxeles de ancho
            }
        }


        /// <summary>
        /// Tooltips and label colours set here belong to the series present at call time. Series
        /// created by later ConfigurarGrafico calls do not carry them. #AXISLABEL and #VALY are
        /// chart keywords, replaced for each point by its X label and Y value.
        /// </summary>
        private void ConfigurarInteractividad()
        {
            // ✅ Mostrar tooltips al pasar mouse
            foreach (Series series in chart1.Series)
            {
                series.ToolTip = "Usuario: #AXISLABEL\nValor: #VALY";
            }

            // Mostrar leyendas
            if (chart1.Legends.Count > 0)
            {
                chart1.Legends[0].Enabled = true;
                chart1.Legends[0].Docking = Docking.Bottom;
                chart1.Legends[0].Alignment = System.Drawing.StringAlignment.Center;
            }
            else
            {
                Legend legend = new Legend();
                legend.Docking = Docking.Bottom;
                chart1.Legends.Add(legend);
            }

            // Habilitar etiquetas en las barras
            chart1.Series["Ventas Canceladas"].IsValueShownAsLabel = true;
            chart1.Series["Ventas Vigentes"].IsValueShownAsLabel = true;
            chart1.Series["Ventas Canceladas"].LabelForeColor = System.Drawing.Color.Black;
            chart1.Series["Ventas Vigentes"].LabelForeColor = System.Drawing.Color.Black;
        }

        // ✅ Menú contextual para exportar
        private void ConfigurarMenuContextual()
        {
            // Builds a menu of three items plus a separator. Assigning it to
            // chart1.ContextMenuStrip is what makes it open on a right click. Each item's handler
            // is a lambda that calls a method of this form.
            ContextMenuStrip menuContextual = new ContextMenuStrip();

            ToolStripMenuItem exportarImagen = new ToolStripMenuItem("Exportar a Imagen");
            exportarImagen.Click += (sender, e) => ExportarGraficoAImagen();

            ToolStripMenuItem verDatos = new ToolStripMenuItem("Ver Datos Completos");
            verDatos.Click += (sender, e) => MostrarDatosCompletos();

            menuContextual.Items.Add(exportarImagen);
            menuContextual.Items.Add(verDatos);
            menuContextual.Items.Add(new ToolStripSeparator());

            ToolStripMenuItem opciones = new ToolStripMenuItem("Configurar Gráfico");
            opciones.Click += (sender, e) => ConfigurarOpcionesGrafico();

            menuContextual.Items.Add(opciones);

            chart1.ContextMenuStrip = menuContextual;
        }

        // ✅ Exportar gráfico como imagen
        private void ExportarGraficoAImagen()
        {
            SaveFileDialog guardarDialog = new SaveFileDialog();
            guardarDialog.Filter = "PNG Image|*.png|JPEG Image|*.jpg|BMP Image|*.bmp";
            guardarDialog.Title = "Guardar Gráfico como Imagen";
            // The default name ends in a yyyyMMdd_HHmmss timestamp, so repeated exports get
            // distinct names.
            guardarDialog.FileName = "Grafico_Desempeno_" + DateTime.Now.ToString("yyyyMMdd_HHmmss");

            if (guardarDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The extension is lowercased so ".PNG" or ".Jpg" match the cases. Any other
                    // extension, or none, is still written as PNG under the chosen name.
                    string extension = System.IO.Path.GetExtension(guardarDialog.FileName).ToLower();

                    switch (extension)
                    {
                        case ".png":
                            chart1.SaveImage(guardarDialog.FileName, ChartImageFormat.Png);
                            break;
                        case ".jpg":
                        case ".jpeg":
                            chart1.SaveImage(guardarDialog.FileName, ChartImageFormat.Jpeg);
                            break;
                        case ".bmp":
                            chart1.SaveImage(guardarDialog.FileName, ChartImageFormat.Bmp);
                            break;
                        default:
                            chart1.SaveImage(guardarDialog.FileName, ChartImageFormat.Png);
                            break;
                    }

                    MessageBox.Show("Gráfico exportado exitosamente a:\n" + guardarDialog.FileName,
                                  "Éxito", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    // Any exception thrown while saving is shown in a message box, and the form
                    // keeps running.
                    MessageBox.Show("Error al exportar: " + ex.Message, "Error",
                                  MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        // ✅ Métodos para interactividad
        private void ResaltarBarra(Series serie, int indice)
        {
            // Restaurar colores originales
            foreach (Series s in chart1.Series)
            {
                // Resets colours only for points in series with those two exact names; points of
                // any other series keep their current colour.
                foreach (DataPoint point in s.Points)
                {
                    if (s.Name == "Registros Cancelados") point.Color = System.Drawing.Color.IndianRed;
                    else if (s.Name == "Registros Vigentes") point.Color = System.Drawing.Color.MediumSeaGreen;
                }
            }

            // Resaltar la barra seleccionada
            System.Drawing.Color colorOriginal = serie.Points[indice].Color;
            // The saved colour is read after the reset loop, and the tick handler puts it back.
            // Alpha 255 makes the gold fully opaque.
            serie.Points[indice].Color = System.Drawing.Color.FromArgb(255, System.Drawing.Color.Gold);

            // Restaurar después de 2 segundos
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            // A Windows Forms timer ticks on the UI thread, so the handler may change point
            // colours directly. It stops and disposes itself on its first tick, so this is a
            // one-shot restore after 2000 ms.
            timer.Interval = 2000;
            timer.Tick += (s, args) => {
                serie.Points[indice].Color = colorOriginal;
                timer.Stop();
                timer.Dispose();
            };
            timer.Start();
        }

        private void MostrarDatosCompletos()
        {
            string datos = "Datos Completos:\n\n";

            // Walks the points of one series by index and reads the same index from the other
            // series. Both series must therefore hold the same number of points in the same order.
            // Y values are truncated to int.
            for (int i = 0; i < chart1.Series["Registros Cancelados"].Points.Count; i++)
            {
                string usuario = chart1.Series["Registros Cancelados"].Points[i].AxisLabel;
                int cancelados = (int)chart1.Series["Registros Cancelados"].Points[i].YValues[0];
                int vigentes = (int)chart1.Series["Registros Vigentes"].Points[i].YValues[0];

                datos += $"{usuario}:\n";
                datos += $"  Cancelados: {cancelados}\n";
                datos += $"  Vigentes: {vigentes}\n";
                datos += $"  Total: {cancelados + vigentes}\n";
                // Example: 3 cancelled and 9 current give a Total of 12 and 9 * 100.0 / 12 =
                // 75.0%.
                datos += $"  % Éxito: {(vigentes * 100.0 / (cancelados + vigentes)):F1}%\n\n";
            }

            MessageBox.Show(datos, "Datos Completos del Gráfico", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void ConfigurarOpcionesGrafico()
        {
            // Crear formulario simple para opciones
            Form opcionesForm = new Form();
            opcionesForm.Text = "Configurar Gráfico";
            opcionesForm.Size = new System.Drawing.Size(300, 200);

            CheckBox chkMostrarValores = new CheckBox();
            chkMostrarValores.Text = "Mostrar valores en barras";
            chkMostrarValores.Checked = true;
            chkMostrarValores.Location = new System.Drawing.Point(20, 20);
            chkMostrarValores.CheckedChanged += (s, e) => {
                chart1.Series["Registros Cancelados"].IsValueShownAsLabel = chkMostrarValores.Checked;
                chart1.Series["Registros Vigentes"].IsValueShownAsLabel = chkMostrarValores.Checked;
            };

            opcionesForm.Controls.Add(chkMostrarValores);
            opcionesForm.ShowDialog();
        }

        private void txtFechaFin_ValueChanged(object sender, EventArgs e)
        {
            // Changing the end date reloads the user list in user mode, or redraws the channel
            // chart in channel mode.
            obtenerUsuarios();
        }

        private void txtFechaInicio_ValueChanged(object sender, EventArgs e)
        {
            // Same as for the end date: a new start date changes both the user list and the
            // channel data.
            obtenerUsuarios();
        }

        /// <summary>
        /// In user mode only the combo list is refreshed here, and a null or empty result leaves
        /// the previous list and selection in place. Binding a new list can change the selected
        /// index and so raise cboUsuario_SelectedIndexChanged, which redraws.
        /// </summary>
        private void obtenerUsuarios()
        {
            if (chkTipoReporte.Checked)
            {
                btnGrafica_Click(null,null);
            }
            else
            {
                List<string> usuariosPermisos = reporteModelo.obtenerUsuariosDesempenio(new ReporteDTO()
                {
                    fechaInicio = txtFechaInicio.Value,
                    fechaFin = txtFechaFin.Value
                });
                if (usuariosPermisos != null && usuariosPermisos.Count() > 0)
                {
                    cboUsuario.DataSource = usuariosPermisos;
                }
            }
        }

        /// <summary>
        /// Loads the user list first, then the channel list. Binding cboCanal can raise
        /// cboCanal_SelectedIndexChanged, which runs a full redraw in the active mode.
        /// </summary>
        private void frmGraficaDesempenio_Load(object sender, EventArgs e)
        {
            obtenerUsuarios();

            cboCanal.DataSource = new List<string>() { "TODOS", "RESUMEN" };
        }

        /// <summary>
        /// Redraws the user chart without calling ConfigurarGrafico. It relies on the user-mode
        /// series already existing, and the chart title keeps its earlier text.
        /// </summary>
        private void cboUsuario_SelectedIndexChanged(object sender, EventArgs e)
        {
            ReporteDTO reporteDTO = new ReporteDTO()
            {
                fechaInicio = txtFechaInicio.Value,
                fechaFin = txtFechaFin.Value,
                usuariosPermisos = new List<string>() { cboUsuario.Text },
                esPorCanal = chkTipoReporte.Checked
            };
            generarGrafica(reporteDTO);
        }

        /// <summary>
        /// Shows exactly one of the two selector panels, then redraws so the series, title and data
        /// follow the new mode.
        /// </summary>
        private void chkTipoReporte_CheckedChanged(object sender, EventArgs e)
        {
            panelUsuario.Visible = chkTipoReporte.Checked ? false : true;
            panelCanal.Visible = chkTipoReporte.Checked ? true : false;
            btnGrafica_Click(null, null);
        }

        private void cboCanal_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnGrafica_Click(null,null);
        }

        /// <summary>
        /// Releases the components container when disposing, then lets the base Form release its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out every control and wires the event handlers used above. panelCanal
        /// starts hidden to match the unchecked chkTipoReporte. chart1 gets one chart area, legend1
        /// and a default "Series1", which the first ConfigurarGrafico call clears.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGraficaDesempenio));
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.btnGrafica = new System.Windows.Forms.Button();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.layoutBotones = new System.Windows.Forms.FlowLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.chkTipoReporte = new System.Windows.Forms.CheckBox();
            this.lblFin = new System.Windows.Forms.Label();
            this.lblInicio = new System.Windows.Forms.Label();
            this.txtFechaFin = new System.Windows.Forms.DateTimePicker();
            this.txtFechaInicio = new System.Windows.Forms.DateTimePicker();
            this.panelUsuario = new System.Windows.Forms.Panel();
            this.lblUsuario = new System.Windows.Forms.Label();
            this.cboUsuario = new System.Windows.Forms.ComboBox();
            this.panelCanal = new System.Windows.Forms.Panel();
            this.lblCanal = new System.Windows.Forms.Label();
            this.cboCanal = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            this.layoutBotones.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelUsuario.SuspendLayout();
            this.panelCanal.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnGrafica
            // 
            this.btnGrafica.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGrafica.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnGrafica.Image = ((System.Drawing.Image)(resources.GetObject("btnGrafica.Image")));
            this.btnGrafica.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGrafica.Location = new System.Drawing.Point(866, 3);
            this.btnGrafica.Name = "btnGrafica";
            this.btnGrafica.Size = new System.Drawing.Size(36, 39);
            this.btnGrafica.TabIndex = 31;
            this.btnGrafica.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGrafica.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnGrafica.UseVisualStyleBackColor = true;
            this.btnGrafica.Click += new System.EventHandler(this.btnGrafica_Click);
            // 
            // chart1
            // 
            this.chart1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            chartArea1.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            this.chart1.Legends.Add(legend1);
            this.chart1.Location = new System.Drawing.Point(8, 60);
            this.chart1.Name = "chart1";
            series1.ChartArea = "ChartArea1";
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            this.chart1.Series.Add(series1);
            this.chart1.Size = new System.Drawing.Size(1099, 506);
            this.chart1.TabIndex = 32;
            this.chart1.Text = "chart1";
            // 
            // layoutBotones
            // 
            this.layoutBotones.Controls.Add(this.panel2);
            this.layoutBotones.Controls.Add(this.panelUsuario);
            this.layoutBotones.Controls.Add(this.panelCanal);
            this.layoutBotones.Controls.Add(this.btnGrafica);
            this.layoutBotones.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutBotones.Location = new System.Drawing.Point(0, 0);
            this.layoutBotones.Name = "layoutBotones";
            this.layoutBotones.Size = new System.Drawing.Size(1114, 45);
            this.layoutBotones.TabIndex = 33;
            this.layoutBotones.TabStop = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.chkTipoReporte);
            this.panel2.Controls.Add(this.lblFin);
            this.panel2.Controls.Add(this.lblInicio);
            this.panel2.Controls.Add(this.txtFechaFin);
            this.panel2.Controls.Add(this.txtFechaInicio);
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(419, 38);
            this.panel2.TabIndex = 154;
            // 
            // chkTipoReporte
            // 
            this.chkTipoReporte.AutoSize = true;
            this.chkTipoReporte.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkTipoReporte.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.chkTipoReporte.Location = new System.Drawing.Point(312, 8);
            this.chkTipoReporte.Name = "chkTipoReporte";
            this.chkTipoReporte.Size = new System.Drawing.Size(87, 21);
            this.chkTipoReporte.TabIndex = 129;
            this.chkTipoReporte.TabStop = false;
            this.chkTipoReporte.Text = "Por canal";
            this.chkTipoReporte.UseVisualStyleBackColor = true;
            this.chkTipoReporte.CheckedChanged += new System.EventHandler(this.chkTipoReporte_CheckedChanged);
            // 
            // lblFin
            // 
            this.lblFin.AutoSize = true;
            this.lblFin.BackColor = System.Drawing.Color.Transparent;
            this.lblFin.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFin.Location = new System.Drawing.Point(167, 8);
            this.lblFin.Name = "lblFin";
            this.lblFin.Size = new System.Drawing.Size(34, 20);
            this.lblFin.TabIndex = 127;
            this.lblFin.Text = "Fin";
            // 
            // lblInicio
            // 
            this.lblInicio.AutoSize = true;
            this.lblInicio.BackColor = System.Drawing.Color.Transparent;
            this.lblInicio.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInicio.Location = new System.Drawing.Point(6, 8);
            this.lblInicio.Name = "lblInicio";
            this.lblInicio.Size = new System.Drawing.Size(52, 20);
            this.lblInicio.TabIndex = 125;
            this.lblInicio.Text = "Inicio";
            // 
            // txtFechaFin
            // 
            this.txtFechaFin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.txtFechaFin.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.txtFechaFin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtFechaFin.Location = new System.Drawing.Point(207, 6);
            this.txtFechaFin.Name = "txtFechaFin";
            this.txtFechaFin.Size = new System.Drawing.Size(98, 24);
            this.txtFechaFin.TabIndex = 128;
            this.txtFechaFin.TabStop = false;
            this.txtFechaFin.ValueChanged += new System.EventHandler(this.txtFechaFin_ValueChanged);
            // 
            // txtFechaInicio
            // 
            this.txtFechaInicio.Cursor = System.Windows.Forms.Cursors.Hand;
            this.txtFechaInicio.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.txtFechaInicio.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtFechaInicio.Location = new System.Drawing.Point(63, 6);
            this.txtFechaInicio.Name = "txtFechaInicio";
            this.txtFechaInicio.Size = new System.Drawing.Size(98, 24);
            this.txtFechaInicio.TabIndex = 126;
            this.txtFechaInicio.TabStop = false;
            this.txtFechaInicio.ValueChanged += new System.EventHandler(this.txtFechaInicio_ValueChanged);
            // 
            // panelUsuario
            // 
            this.panelUsuario.Controls.Add(this.lblUsuario);
            this.panelUsuario.Controls.Add(this.cboUsuario);
            this.panelUsuario.Location = new System.Drawing.Point(428, 3);
            this.panelUsuario.Name = "panelUsuario";
            this.panelUsuario.Size = new System.Drawing.Size(213, 38);
            this.panelUsuario.TabIndex = 155;
            // 
            // lblUsuario
            // 
            this.lblUsuario.AutoSize = true;
            this.lblUsuario.BackColor = System.Drawing.Color.Transparent;
            this.lblUsuario.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lblUsuario.Location = new System.Drawing.Point(7, 11);
            this.lblUsuario.Name = "lblUsuario";
            this.lblUsuario.Size = new System.Drawing.Size(57, 15);
            this.lblUsuario.TabIndex = 126;
            this.lblUsuario.Text = "Usuario";
            // 
            // cboUsuario
            // 
            this.cboUsuario.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUsuario.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboUsuario.FormattingEnabled = true;
            this.cboUsuario.Location = new System.Drawing.Point(70, 6);
            this.cboUsuario.Name = "cboUsuario";
            this.cboUsuario.Size = new System.Drawing.Size(136, 24);
            this.cboUsuario.TabIndex = 125;
            this.cboUsuario.TabStop = false;
            this.cboUsuario.SelectedIndexChanged += new System.EventHandler(this.cboUsuario_SelectedIndexChanged);
            // 
            // panelCanal
            // 
            this.panelCanal.Controls.Add(this.lblCanal);
            this.panelCanal.Controls.Add(this.cboCanal);
            this.panelCanal.Location = new System.Drawing.Point(647, 3);
            this.panelCanal.Name = "panelCanal";
            this.panelCanal.Size = new System.Drawing.Size(213, 38);
            this.panelCanal.TabIndex = 153;
            this.panelCanal.Visible = false;
            // 
            // lblCanal
            // 
            this.lblCanal.AutoSize = true;
            this.lblCanal.BackColor = System.Drawing.Color.Transparent;
            this.lblCanal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lblCanal.Location = new System.Drawing.Point(7, 12);
            this.lblCanal.Name = "lblCanal";
            this.lblCanal.Size = new System.Drawing.Size(44, 15);
            this.lblCanal.TabIndex = 128;
            this.lblCanal.Text = "Canal";
            // 
            // cboCanal
            // 
            this.cboCanal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCanal.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboCanal.FormattingEnabled = true;
            this.cboCanal.Location = new System.Drawing.Point(57, 7);
            this.cboCanal.Name = "cboCanal";
            this.cboCanal.Size = new System.Drawing.Size(150, 24);
            this.cboCanal.TabIndex = 127;
            this.cboCanal.TabStop = false;
            this.cboCanal.SelectedIndexChanged += new System.EventHandler(this.cboCanal_SelectedIndexChanged);
            // 
            // frmGraficaDesempenio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1114, 578);
            this.Controls.Add(this.layoutBotones);
            this.Controls.Add(this.chart1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmGraficaDesempenio";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Productividad";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmGraficaDesempenio_Load);
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.layoutBotones.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panelUsuario.ResumeLayout(false);
            this.panelUsuario.PerformLayout();
            this.panelCanal.ResumeLayout(false);
            this.panelCanal.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
