/*
 * Shows, for one area, each user's sales or express orders against their goal as a line chart,
 * plus a doughnut of combined progress toward the summed goal. Loading fills the area list through
 * ReporteModelo. An area change, the refresh button or Enter in the date box runs cargarGrafica,
 * which fills the shared reporteDTO field from the controls in datosReporte, asks the model for
 * rows and draws both charts. The checkbox switches between a monthly range with currency labels
 * and a Monday-to-Sunday week with plain counts. Clicking a point on the line chart opens
 * frmReporteVentas for the user under it, with the same date range.
 */
#region NAMESPACES
using Common.Cache;
using Common.Catalogs;
using Common.Entities;
using Common.Objetos;
using Common.ValueObjects;
using Common.Utilerias;
using Domain.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Linq;
#endregion NAMESPACES

namespace Presentation.Formularios
{
    /// <summary>
    /// The form owns two charts: chart1, docked to fill, gets one point per report row per series,
    /// and chartAvance, anchored top right over it, gets a single doughnut of totals. Both are
    /// emptied and rebuilt on every cargarGrafica call, so the designer's placeholder areas and
    /// series only show until the first call.
    /// </summary>
    public class frmReporteMetas : Form
    {
        #region FIELDS
        private FlowLayoutPanel layoutBotones;
        private Panel panel4;
        private Label lblFechaBase;
        private DateTimePicker txtFechaInicio;
        private Chart chart1;
        private Label lblArea;
        private ComboBox cboAreas;
        private Button btnRefrescar;
        private Chart chartAvance;
        /// <summary>
        /// Selects weekly express mode; datosReporte and cargarReporte read it at call time rather
        /// than on change.
        /// </summary>
        private CheckBox chkExpress;
        /// <summary>
        /// Used both for the area list and for the report query, and kept for the form's lifetime.
        /// </summary>
        private ReporteModelo reporteModelo = new ReporteModelo();
        /// <summary>
        /// Holds the request and result of the last query: datosReporte writes the filters into it,
        /// reporteMetas returns the object that replaces it, and cargarGrafica reads its rows and
        /// dates. It can become null after a query, which is why cargarGrafica falls back to a new
        /// instance.
        /// </summary>
        private ReporteDTO reporteDTO = new ReporteDTO();
        private IContainer components = null;
        #endregion

        public frmReporteMetas()
        {
            // Builds the controls and wires the events; no data is loaded until the Load event.
            InitializeComponent();
        }

        private void frmReporteMetas_Load(object sender, EventArgs e)
        {
            cargarAreas();
        }

        # region FUNCIONES

        //cargar comboBox con las areas que el usuario tenga permiso
        private void cargarAreas()
        {

            // Both members are set before DataSource so the combo shows descriptions and
            // SelectedValue yields the id that datosReporte parses as a long.
            cboAreas.ValueMember = "idCatalogoGenerico";
            cboAreas.DisplayMember = "descripcion";

            // When the user's permission list contains this code, the query is narrowed by the
            // logged-in user name; otherwise an empty string is passed.
            string atiende = UsuarioLoginCache.permisos.Contains("VEN_REP_MET_AREA") ? UsuarioLoginCache.username : "";

            List<CatalogoGenerico> listaAreas = reporteModelo.reporteAreasMetas(atiende, TipoRelacion.Rep_Ven);

            // Binding a non-empty list selects its first item, which raises SelectedIndexChanged
            // and so draws the charts for that area.
            cboAreas.DataSource = listaAreas;

            // With a null or empty list the toolbar, including the date box and refresh button, is
            // disabled and both charts hidden, so nothing reaches datosReporte, which needs a
            // selected area to parse.
            layoutBotones.Enabled = listaAreas != null && listaAreas.Count() > 0;
            chart1.Visible = listaAreas != null && listaAreas.Count() > 0;
            chartAvance.Visible = listaAreas != null && listaAreas.Count() > 0;
        }


        //carga la grafica
        private void cargarGrafica()
        {
            // The wait cursor is set back to default at the end whether or not rows came back.
            Cursor.Current = Cursors.WaitCursor;

            // Everything built by the previous draw, including the designer placeholders on the
            // first call, is removed so series and areas never pile up; chart1's legends are
            // cleared later, only in the branches that add one.
            chart1.Series.Clear();
            chart1.ChartAreas.Clear();
            chart1.Titles.Clear();
            chartAvance.Series.Clear();
            chartAvance.ChartAreas.Clear();
            chartAvance.Legends.Clear();
            chartAvance.Titles.Clear();

            // The field is reused between calls; if the last query returned null a fresh DTO is
            // filled instead.
            reporteDTO = datosReporte(reporteDTO ?? new ReporteDTO());
            // The model's answer replaces the field; with no rows both charts stay empty after the
            // clearing above.
            reporteDTO = reporteModelo.reporteMetas(reporteDTO);

            if (reporteDTO != null && reporteDTO.reporte != null && reporteDTO.reporte.Rows.Count > 0)
            {

                // Construir gráfica
                if (reporteDTO.esExpress)
                {
                    // Configurar área de gráfica
                    var chartArea = new ChartArea("Principal");
                    chart1.ChartAreas.Add(chartArea);
                    // In express mode fechaInicio and fechaFin hold the Monday and Sunday of the
                    // picked week, as set in datosReporte.
                    chart1.Titles.Add(new Title($"Pedidos Express por usuario del {reporteDTO.fechaInicio:dd/MM/yyyy} al {reporteDTO.fechaFin:dd/MM/yyyy}")
                    {
                        Font = new Font("Arial", 12, FontStyle.Bold)
                    });

                    #region Serie Ventas

                    // Express values are counts, so unlike the monthly series no currency
                    // LabelFormat is set.
                    var serieVentas = new Series("Pedidos Express")
                    {
                        ChartType = SeriesChartType.Line,
                        BorderWidth = 6,
                        Color = Color.SteelBlue,
                        MarkerStyle = MarkerStyle.Circle,
                        MarkerSize = 15,
                        IsValueShownAsLabel = true,
                        LabelForeColor = Color.Black,
                        Font = new Font("Arial", 11, FontStyle.Bold),
                    };

                    #endregion

                    #region Serie Metas

                    var serieMetas = new Series("Meta Semanal")
                    {
                        ChartType = SeriesChartType.Line,
                        BorderWidth = 6,
                        Color = Color.Red,
                        MarkerStyle = MarkerStyle.Circle,
                        MarkerSize = 15,
                        IsValueShownAsLabel = true,
                        LabelForeColor = Color.Red,
                        Font = new Font("Arial", 11, FontStyle.Bold),
                    };

                    #endregion

                    // Llenar las series
                    foreach (DataRow row in reporteDTO.reporte.Rows)
                    {
                        // The X value is the bare user name; a string X passed to AddXY becomes
                        // the point's axis label, which chart1_MouseDown reads back.
                        string usuario = $"{row["usuarioCreacion"]}";
                        double ventas = Convert.ToDouble(row["total"]);
                        double meta = Convert.ToDouble(row["meta"]);

                        serieVentas.Points.AddXY(usuario, ventas);
                        serieMetas.Points.AddXY(usuario, meta);
                    }

                    // Agregar series al gráfico
                    serieVentas.Legend = "Default";
                    // Each series is tied by name to the Default legend created below.
                    chart1.Series.Add(serieVentas);

                    serieMetas.Legend = "Default";
                    chart1.Series.Add(serieMetas);

                    // Configurar la leyenda correctamente después de agregar las series
                    chart1.Legends.Clear();
                    // The name must match the Legend property given to each series above, since
                    // the collection was just cleared and this is the only legend left.
                    chart1.Legends.Add(new Legend("Default")
                    {
                        Alignment = StringAlignment.Far,
                        Docking = Docking.Right,
                        Font = new Font("Arial", 12, FontStyle.Bold)
                    });
                }
                else
                {
                    // Configurar área de gráfica
                    var chartArea = new ChartArea("Principal");
                    // Currency format follows the current culture, matching the LabelFormat of the
                    // three monthly series.
                    chartArea.AxisY.LabelStyle.Format = "C";
                    chart1.ChartAreas.Add(chartArea);
                    chart1.Titles.Add(new Title($"Ventas mensuales por usuario del {reporteDTO.fechaInicio:dd/MM/yyyy} al {reporteDTO.fechaFin:dd/MM/yyyy}")
                    {
                        Font = new Font("Arial", 12, FontStyle.Bold)
                    });

                    #region Serie Ventas

                    var serieVentas = new Series("Venta Real Mensual")
                    {
                        ChartType = SeriesChartType.Line,
                        BorderWidth = 6,
                        Color = Color.SteelBlue,
                        MarkerStyle = MarkerStyle.Circle,
                        MarkerSize = 15,
                        IsValueShownAsLabel = true,
                        LabelForeColor = Color.Black,
                        Font = new Font("Arial", 11, FontStyle.Bold),
                        LabelFormat = "C"
                    };

                    #endregion

                    #region Serie Metas

                    var serieMetas = new Series("Meta Mensual")
                    {
                        ChartType = SeriesChartType.Line,
                        BorderWidth = 6,
                        Color = Color.Red,
                        MarkerStyle = MarkerStyle.Circle,
                        MarkerSize = 15,
                        IsValueShownAsLabel = true,
                        LabelForeColor = Color.Red,
                        Font = new Font("Arial", 11, FontStyle.Bold),
                        LabelFormat = "C"
                    };

                    #endregion

                    #region Serie Promedio Diario

                    // Plots the average per unit counted in the row's cuantos column, on the same
                    // currency axis as sales and goal.
                    var seriePromedio = new Series("Venta Promedio")
                    {
                        ChartType = SeriesChartType.Line,
                        BorderWidth = 6,
                        Color = Color.Orange,
                        MarkerStyle = MarkerStyle.Circle,
                        MarkerSize = 15,
                        IsValueShownAsLabel = true,
                        LabelForeColor = Color.Red,
                        Font = new Font("Arial", 11, FontStyle.Bold),
                        LabelFormat = "C"
                    };

                    #endregion

                    // Llenar las series
                    foreach (DataRow row in reporteDTO.reporte.Rows)
                    {
                        // The count is appended to the label, so a user X with cuantos 3 shows as
                        // X-[3]; cargarReporte splits on the hyphen to get the name back.
                        string usuario = $"{row["usuarioCreacion"]}-[{row["cuantos"]}]";
                        double ventas = Convert.ToDouble(row["total"]);
                        double meta = Convert.ToDouble(row["meta"]);
                        // The average is total divided by cuantos, rounded to two decimals: total
                        // 9000 and cuantos 4 give 2250.
                        double promedio = Math.Round(Convert.ToDouble(row["total"]) / Convert.ToDouble(row["cuantos"]), 2);

                        serieVentas.Points.AddXY(usuario, ventas);
                        serieMetas.Points.AddXY(usuario, meta);
                        seriePromedio.Points.AddXY(usuario, promedio);
                    }

                    // Agregar series al gráfico
                    serieVentas.Legend = "Default";
                    chart1.Series.Add(serieVentas);

                    serieMetas.Legend = "Default";
                    chart1.Series.Add(serieMetas);

                    seriePromedio.Legend = "Default";
                    chart1.Series.Add(seriePromedio);

                    // Configurar la leyenda correctamente después de agregar las series
                    chart1.Legends.Clear();
                    chart1.Legends.Add(new Legend("Default")
                    {
                        Alignment = StringAlignment.Far,
                        Docking = Docking.Right,
                        Font = new Font("Arial", 12, FontStyle.Bold)
                    });
                }

                // Runs only when rows exist, so the doughnut and the line chart always come from
                // the same table.
                graficaAvance(reporteDTO.reporte, reporteDTO.esExpress);
            }

            Cursor.Current = Cursors.Default;
        }

        private void graficaAvance(DataTable dt, bool esExpress)
        {
            // Both branches sum total and meta over every row; the monthly one formats the goal
            // and slices as currency, the express one shows plain numbers.
            if (!esExpress)
            {
                //Gráfica avance
                decimal totalVentas = 0;
                decimal totalMeta = 0;

                foreach (DataRow row in dt.Rows)
                {
                    totalVentas += Convert.ToDecimal(row["total"]);
                    totalMeta += Convert.ToDecimal(row["meta"]);
                }

                // Calcular avance y faltantes
                double porcentajeAvance = totalMeta > 0 ? (double)(totalVentas / totalMeta) * 100 : 0;
                decimal faltante = totalMeta - totalVentas;
                // Going over the goal makes the difference negative; clamping to zero drops the
                // gray slice below, so 120,000 against 100,000 shows a full blue ring titled
                // 120.00%.
                if (faltante < 0) faltante = 0;

                // Configurar área del chart
                var chartArea = new ChartArea("Circular");
                chartAvance.ChartAreas.Add(chartArea);
                // N2 gives the percentage two decimals and C2 prints the goal as currency with two
                // decimals.
                chartAvance.Titles.Add(new Title($"Avance: {porcentajeAvance:N2}% de la meta {totalMeta:C2}")
                {
                    Font = new Font("Arial", 12, FontStyle.Bold)
                });
                chartAvance.Legends.Add(new Legend("Default")
                {
                    Alignment = StringAlignment.Center,
                    Docking = Docking.Bottom
                });

                // Crear serie para avance
                var serieAvance = new Series("Avance")
                {
                    ChartType = SeriesChartType.Doughnut,
                    IsValueShownAsLabel = true,
                    LabelFormat = "#,##0",
                    Font = new Font("Arial", 9, FontStyle.Bold),
                    Legend = "Default"
                };

                // Agregar puntos: ventas y faltante
                int ventasIndex = serieAvance.Points.AddXY("Ventas", (double)totalVentas);
                // AddXY returns the new point's index, used to color and label that single point.
                serieAvance.Points[ventasIndex].Color = Color.SteelBlue;
                // A per-point Label replaces the value text the series would show, so the amount
                // is formatted here with C instead of by LabelFormat.
                serieAvance.Points[ventasIndex].Label = $"Ventas\n{totalVentas:C}";

                // Only a positive remainder gets a slice.
                if (faltante > 0)
                {
                    int faltanteIndex = serieAvance.Points.AddXY("Faltante", (double)faltante);
                    serieAvance.Points[faltanteIndex].Color = Color.LightGray;
                    serieAvance.Points[faltanteIndex].Label = $"Faltante\n{faltante:C}";
                }

                // Configurar propiedades de la dona
                serieAvance["DoughnutRadius"] = "60"; // Radio vacío del centro (en porcentaje)
                serieAvance["PieStartAngle"] = "270"; // Iniciar desde arriba
                serieAvance["PieLabelStyle"] = "Inside";

                // Añadir serie al chart
                chartAvance.Series.Add(serieAvance);
            }
            else
            {
                //Gráfica avance
                decimal totalVentas = 0;
                decimal totalMeta = 0;

                foreach (DataRow row in dt.Rows)
                {

                    totalVentas += Convert.ToDecimal(row["total"]);
                    totalMeta += Convert.ToDecimal(row["meta"]);
                }

                // Calcular avance y faltantes
                double porcentajeAvance = totalMeta > 0 ? (double)(totalVentas / totalMeta) * 100 : 0;
                // Same clamping as the monthly branch: more express orders than the weekly goal
                // leaves only the blue slice.
                decimal faltante = totalMeta - totalVentas;

                if (faltante < 0) faltante = 0;

                // Configurar área del chart
                var chartArea = new ChartArea("Circular");
                chartAvance.ChartAreas.Add(chartArea);
                // The goal is printed without a currency format because it is a count.
                chartAvance.Titles.Add(new Title($"Avance: {porcentajeAvance:N2}% de la meta {totalMeta}")
                {
                    Font = new Font("Arial", 12, FontStyle.Bold)
                });
                chartAvance.Legends.Add(new Legend("Default")
                {
                    Alignment = StringAlignment.Center,
                    Docking = Docking.Bottom
                });

                // Crear serie para avance
                var serieAvance = new Series("Avance")
                {
                    ChartType = SeriesChartType.Doughnut,
                    IsValueShownAsLabel = true,
                    Font = new Font("Arial", 9, FontStyle.Bold),
                    Legend = "Default"
                };

                // Agregar puntos: ventas y faltante
                int ventasIndex = serieAvance.Points.AddXY("Ventas", (double)totalVentas);
                serieAvance.Points[ventasIndex].Color = Color.SteelBlue;
                // Plain count in the label, since this series has no LabelFormat.
                serieAvance.Points[ventasIndex].Label = $"Express {totalVentas}";

                if (faltante > 0)
                {
                    int faltanteIndex = serieAvance.Points.AddXY("Faltantes", (double)faltante);
                    serieAvance.Points[faltanteIndex].Color = Color.LightGray;
                    serieAvance.Points[faltanteIndex].Label = $"Faltantes {faltante}";
                }

                // Configurar propiedades de la dona
                serieAvance["DoughnutRadius"] = "60"; // Radio vacío del centro (en porcentaje)
                serieAvance["PieStartAngle"] = "270"; // Iniciar desde arriba
                serieAvance["PieLabelStyle"] = "Inside";

                // Añadir serie al chart
                chartAvance.Series.Add(serieAvance);
            }

        }

        //establece los valores del DTO a enviar para generar la consulta
        private ReporteDTO datosReporte(ReporteDTO reporteDTO)
        {
            //fecha DTO
            DateTime fecha = txtFechaInicio.Value;

            // The monthly range runs from day 1 to the last day: first of the month plus one month
            // minus one day gives 28 or 29 for February and 31 for a 31-day month, both at
            // midnight.
            reporteDTO.fechaInicio = new DateTime(fecha.Year, fecha.Month, 1);
            reporteDTO.fechaFin = new DateTime(fecha.Year, fecha.Month, 1).AddMonths(1).AddDays(-1);

            //elemento DTO
            reporteDTO.idElemento = long.Parse(cboAreas.SelectedValue.ToString());

            // esExpress travels to the model with the dates, so both the query and the branch
            // chosen in cargarGrafica follow the checkbox as it was at the time of the call.
            reporteDTO.esExpress = chkExpress.Checked;

            // Configurar rango de la semana si está en modo Express
            if (chkExpress.Checked)
            {
                // Days back to Monday, kept in 0..6 by adding 7 before the modulo: Wednesday (3)
                // gives 2, Monday gives 0, Sunday (0) gives 6, so a Sunday belongs to the week
                // that began six days earlier.
                int diasDesdeMartes = ((int)fecha.DayOfWeek - (int)DayOfWeek.Monday + 7) % 7;
                // Date strips the picker's time of day; the week ends six days later, on Sunday.
                reporteDTO.fechaInicio = fecha.AddDays(-diasDesdeMartes).Date;
                reporteDTO.fechaFin = fecha.AddDays(-diasDesdeMartes).Date.AddDays(6);
            }

            // The same instance passed in is returned, now filled.
            return reporteDTO;
        }

        #endregion FUNCIONES

        #region EVENTOS

        /// <summary>
        /// Area changes, the refresh button and Enter in the date box are the only redraw triggers;
        /// changing the date or the checkbox alone leaves the charts as they are.
        /// </summary>
        private void cboAreas_SelectedIndexChanged(object sender, EventArgs e)
        {
            cargarGrafica();
        }

        private void btnRefrescar_Click(object sender, EventArgs e)
        {
            cargarGrafica();
        }

        private void txtFechaInicio_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData must equal Enter exactly, so Enter pressed with a modifier key is ignored.
            if (e.KeyData == Keys.Enter)
            {
                cargarGrafica();
            }
        }

        private void chart1_MouseDown(object sender, MouseEventArgs e)
        {
            // HitTest maps the mouse position to the chart element under it, and only data points
            // pass the check below.
            var hitResult = chart1.HitTest(e.X, e.Y);

            // Verificar si el clic fue sobre un punto de datos
            if (hitResult.ChartElementType == ChartElementType.DataPoint &&
                hitResult.Series != null && hitResult.PointIndex >= 0)
            {
                // Obtener el punto de datos seleccionado
                var series = hitResult.Series;
                // Every series gets the same X label per row, so the user name is found whichever
                // line was clicked.
                var dataPoint = series.Points[hitResult.PointIndex];

                // Obtener el nombre del usuario del eje X
                string nombreUsuario = dataPoint.AxisLabel;

                // Cargar reporte asociado
                cargarReporte(nombreUsuario);
            }
        }

        private void cargarReporte(string nombreUsuario)
        {
            // A new local DTO, separate from the reporteDTO field, so opening the detail leaves
            // the data behind the charts untouched.
            ReporteDTO reporteDTO = new ReporteDTO();
            var fecha = txtFechaInicio.Value;

            reporteDTO.sucursal = new Sucursal() { idSucursal = UsuarioLoginCache.sucursalActual.idSucursal };
            reporteDTO.elemento = new CatalogoElementoReporte { idDocumento = 2 }; //ventas
            // The date range repeats datosReporte's monthly and weekly rules and has to stay in
            // step with it for the detail to match the chart.
            reporteDTO.fechaInicio = new DateTime(fecha.Year, fecha.Month, 1);
            reporteDTO.fechaFin = new DateTime(fecha.Year, fecha.Month, 1).AddMonths(1).AddDays(-1);
            // Only the text before the first hyphen is kept, dropping the -[n] suffix of monthly
            // labels; express labels have no suffix.
            reporteDTO.atiende = nombreUsuario.Split('-')[0];
            reporteDTO.consecutivo = 0;
            reporteDTO.esExpress = chkExpress.Checked;

            // Configurar rango de la semana si está en modo Express
            if (chkExpress.Checked)
            {
                int diasDesdeMartes = ((int)fecha.DayOfWeek - (int)DayOfWeek.Monday + 7) % 7;
                reporteDTO.fechaInicio = fecha.AddDays(-diasDesdeMartes).Date;
                reporteDTO.fechaFin = fecha.AddDays(-diasDesdeMartes).Date.AddDays(6);
            }

            var frm = new frmReporteVentas();
            frm.inicializar(reporteDTO, this);
        }

        #endregion EVENTOS

        #region Codigo generado por el Diseñador de Windows Forms

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed parts are released only on an explicit Dispose, not from a finalizer, and
            // only when the container exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Form disposes its child controls, including both charts.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmReporteMetas));
            ChartArea chartArea1 = new ChartArea();
            Legend legend1 = new Legend();
            Series series1 = new Series();
            ChartArea chartArea2 = new ChartArea();
            Legend legend2 = new Legend();
            Series series2 = new Series();
            layoutBotones = new FlowLayoutPanel();
            panel4 = new Panel();
            chkExpress = new CheckBox();
            lblArea = new Label();
            cboAreas = new ComboBox();
            lblFechaBase = new Label();
            txtFechaInicio = new DateTimePicker();
            btnRefrescar = new Button();
            chart1 = new Chart();
            chartAvance = new Chart();
            layoutBotones.SuspendLayout();
            panel4.SuspendLayout();
            ((ISupportInitialize)chart1).BeginInit();
            ((ISupportInitialize)chartAvance).BeginInit();
            SuspendLayout();
            // 
            // layoutBotones
            // 
            layoutBotones.Controls.Add(panel4);
            layoutBotones.Controls.Add(btnRefrescar);
            layoutBotones.Dock = DockStyle.Top;
            layoutBotones.Location = new Point(0, 0);
            layoutBotones.Name = "layoutBotones";
            layoutBotones.Size = new Size(1263, 45);
            layoutBotones.TabIndex = 0;
            layoutBotones.TabStop = true;
            // 
            // panel4
            // 
            panel4.Controls.Add(chkExpress);
            panel4.Controls.Add(lblArea);
            panel4.Controls.Add(cboAreas);
            panel4.Controls.Add(lblFechaBase);
            panel4.Controls.Add(txtFechaInicio);
            panel4.Location = new Point(3, 3);
            panel4.Name = "panel4";
            panel4.Size = new Size(631, 39);
            panel4.TabIndex = 136;
            // 
            // chkExpress
            // 
            chkExpress.AutoSize = true;
            chkExpress.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            chkExpress.Location = new Point(441, 7);
            chkExpress.Name = "chkExpress";
            chkExpress.Size = new Size(156, 24);
            chkExpress.TabIndex = 129;
            chkExpress.Text = "Gráfica Express";
            chkExpress.UseVisualStyleBackColor = true;
            // 
            // lblArea
            // 
            lblArea.AutoSize = true;
            lblArea.BackColor = Color.Transparent;
            lblArea.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            lblArea.Location = new Point(228, 9);
            lblArea.Name = "lblArea";
            lblArea.Size = new Size(47, 20);
            lblArea.TabIndex = 128;
            lblArea.Text = "Área";
            // 
            // cboAreas
            // 
            cboAreas.DropDownStyle = ComboBoxStyle.DropDownList;
            cboAreas.Font = new Font("Microsoft Sans Serif", 10F);
            cboAreas.FormattingEnabled = true;
            cboAreas.Location = new Point(281, 7);
            cboAreas.Name = "cboAreas";
            cboAreas.Size = new Size(136, 24);
            cboAreas.TabIndex = 127;
            cboAreas.TabStop = false;
            cboAreas.SelectedIndexChanged += cboAreas_SelectedIndexChanged;
            // 
            // lblFechaBase
            // 
            lblFechaBase.AutoSize = true;
            lblFechaBase.BackColor = Color.Transparent;
            lblFechaBase.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblFechaBase.Location = new Point(6, 9);
            lblFechaBase.Name = "lblFechaBase";
            lblFechaBase.Size = new Size(105, 20);
            lblFechaBase.TabIndex = 125;
            lblFechaBase.Text = "Fecha Base";
            // 
            // txtFechaInicio
            // 
            txtFechaInicio.Font = new Font("Microsoft Sans Serif", 11F);
            txtFechaInicio.Format = DateTimePickerFormat.Short;
            txtFechaInicio.Location = new Point(117, 7);
            txtFechaInicio.Name = "txtFechaInicio";
            txtFechaInicio.Size = new Size(98, 24);
            txtFechaInicio.TabIndex = 126;
            txtFechaInicio.TabStop = false;
            txtFechaInicio.KeyDown += txtFechaInicio_KeyDown;
            // 
            // btnRefrescar
            // 
            btnRefrescar.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            btnRefrescar.Cursor = Cursors.Hand;
            btnRefrescar.Font = new Font("Arial Black", 10F, FontStyle.Bold);
            btnRefrescar.Image = (Image)resources.GetObject("btnRefrescar.Image");
            btnRefrescar.Location = new Point(640, 3);
            btnRefrescar.Name = "btnRefrescar";
            btnRefrescar.Size = new Size(43, 39);
            btnRefrescar.TabIndex = 137;
            btnRefrescar.TabStop = false;
            btnRefrescar.TextAlign = ContentAlignment.MiddleLeft;
            btnRefrescar.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnRefrescar.UseVisualStyleBackColor = true;
            btnRefrescar.Click += btnRefrescar_Click;
            // 
            // chart1
            // 
            chartArea1.Name = "ChartArea1";
            chart1.ChartAreas.Add(chartArea1);
            chart1.Dock = DockStyle.Fill;
            legend1.Alignment = StringAlignment.Far;
            legend1.Name = "Legend1";
            chart1.Legends.Add(legend1);
            chart1.Location = new Point(0, 45);
            chart1.Name = "chart1";
            series1.ChartArea = "ChartArea1";
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            chart1.Series.Add(series1);
            chart1.Size = new Size(1263, 727);
            chart1.TabIndex = 1;
            chart1.Text = "chart1";
            chart1.MouseDown += chart1_MouseDown;
            // 
            // chartAvance
            // 
            chartAvance.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            chartArea2.Name = "ChartArea1";
            chartAvance.ChartAreas.Add(chartArea2);
            legend2.Alignment = StringAlignment.Center;
            legend2.Docking = Docking.Bottom;
            legend2.Name = "Legend1";
            chartAvance.Legends.Add(legend2);
            chartAvance.Location = new Point(966, 120);
            chartAvance.Name = "chartAvance";
            series2.ChartArea = "ChartArea1";
            series2.Legend = "Legend1";
            series2.Name = "Series1";
            chartAvance.Series.Add(series2);
            chartAvance.Size = new Size(290, 348);
            chartAvance.TabIndex = 2;
            chartAvance.Text = "chart2";
            // 
            // frmReporteMetas
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1263, 772);
            Controls.Add(chartAvance);
            Controls.Add(chart1);
            Controls.Add(layoutBotones);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "frmReporteMetas";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Reporte de metas";
            WindowState = FormWindowState.Maximized;
            Load += frmReporteMetas_Load;
            layoutBotones.ResumeLayout(false);
            panel4.ResumeLayout(false);
            panel4.PerformLayout();
            ((ISupportInitialize)chart1).EndInit();
            ((ISupportInitialize)chartAvance).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
