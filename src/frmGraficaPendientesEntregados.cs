/*
 * Draws two column charts of delivered, pending and cancelled counts over a date range, and opens
 * a detail form when a bar is clicked. generarGrafica() reads the date pickers, the branch combo
 * and the received/sent radio into a ReporteDTO. It asks ReporteModelo for tables keyed "LOCALES"
 * and "FRENTES", and its overload turns their rows into per-date or per-abbreviation-and-date
 * totals for generarGraficoRemisiones and generarGraficoFrentes. Each bar's category label is
 * built from the delivery date text, and ProcesarClicEnBarra parses that label and the series name
 * back into a ReporteDTO for the detail query. The MNU_VENT_ESTAD_USUAR permission limits queries
 * to the logged-in username, swaps the transfer series for a cancelled series and pins the view to
 * the local chart.
 */
using Common.Cache;
using Common.Entities.Ventas;
using Common.Objetos;
using Domain.Models;
using Domain.Token;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace Presentation.Formularios
{
    public partial class frmGraficaPendientesEntregados : Form
    {
        /// <summary>
        /// One instance serves both the chart query in generarGrafica and the drill-down query in
        /// ProcesarClicEnBarra.
        /// </summary>
        ReporteModelo reporteModelo = new ReporteModelo();
        /// <summary>
        /// Branch of the last draw: the combo's selected item, or, when that cast fails, a Sucursal
        /// holding only the parsed id. ProcesarClicEnBarra uses it for drill-down and falls back to
        /// the login branch while it is still null.
        /// </summary>
        Common.Entities.Sucursal sucursalGraficada;

        public frmGraficaPendientesEntregados()
        {
            InitializeComponent();
        }
        #region
        /// <summary>
        /// One row of the LOCALES table. tipo 0 marks a pedido row and any other value a traspaso
        /// row, which is how generarGraficoRemisiones splits the counts. abreviatura is never set
        /// for these rows.
        /// </summary>
        private class InformacionPedidos
        {
            public string elemento { get; set; }
            public string fechaEntrega { get; set; }
            public string estatus { get; set; }
            public int cuantos { get; set; }
            public Color color { get; set; }
            public int tipo { get; set; }
            public string abreviatura { get; set; }
        }
        /// <summary>
        /// Per-bar totals. FRENTES gets one per delivery date and abbreviation. For LOCALES,
        /// generarGraficoRemisiones builds one per date, sets elemento to "REMISIONES" and stores
        /// pedido counts in the cuantosPedidosFrentes fields. tieneInformacion becomes true only
        /// once a source row has been read, so empty groups can be skipped.
        /// </summary>
        private class InformacionPedidosTraspasosFrentes
        {
            public string abreviatura { get; set; }
            public string elemento { get; set; }
            public string fechaEntrega { get; set; }
            public int cuantosPedidosFrentesEntregados { get; set; }
            public int cuantosPedidosFrentesPendientes { get; set; }
            public int cuantosPedidosFrentesCancelados { get; set; }
            public int cuantosTraspasosEntregados { get; set; }
            public int cuantosTraspasosPendientes { get; set; }
            public int cuantosTraspasosCancelados { get; set; }
            public bool tieneInformacion { get; set; }

        }

        #endregion
        #region EVENTOS
        private void btnGraficar_Click(object sender, EventArgs e)
        {
            generarGrafica();
        }
        #endregion
        #region METODOS
        /// <summary>
        /// Builds the query from the controls, fetches both tables and redraws. long.Parse on
        /// cboSucursal.SelectedValue throws if the combo has no selection, so cargarSucursales must
        /// run first. graficaLocal is true only when the chosen branch id equals the login branch
        /// id.
        /// </summary>
        private void generarGrafica()
        {
            bool rFrentesRecibidosRec = this.rFrentesRecibidos.Checked;

            ReporteDTO reporteDTO = new ReporteDTO()
            {
                fechaInicio = dtFechaInicio.Value,
                fechaFin = dtFechaFin.Value,
                sucursal = new Common.Entities.Sucursal { idSucursal = long.Parse(cboSucursal.SelectedValue.ToString()) },
                usuariosPermisos = new List<string>(),
                frentesRecibidos = rFrentesRecibidosRec,
                graficaLocal = long.Parse(cboSucursal.SelectedValue.ToString()) == Common.Cache.UsuarioLoginCache.sucursalActual.idSucursal
            };
            // as returns null when the selected item is not a Sucursal; the id-only Sucursal from
            // the DTO is kept instead.
            sucursalGraficada = (cboSucursal.SelectedItem as Common.Entities.Sucursal) ?? reporteDTO.sucursal;

            // With this permission the report is restricted to the current user, whose name is
            // stored already wrapped in single quotes. A non-empty list also makes the overload's
            // soloUsuario argument true.
            if (Common.Cache.UsuarioLoginCache.permisos.Contains("MNU_VENT_ESTAD_USUAR"))
            {
                reporteDTO.usuariosPermisos.Add("'" + Common.Cache.UsuarioLoginCache.username + "'");
            }

            Cursor.Current = Cursors.WaitCursor;

            Dictionary<string, DataTable> dictionaryDataTable = reporteModelo.graficaPedidosLocalesFrentes(reporteDTO);

            // Series and titles are cleared before the emptiness check, so a null or empty result
            // leaves both charts blank instead of showing the previous draw.
            graficaFrentes.Series.Clear();
            graficaLocales.Series.Clear();
            graficaLocales.Titles.Clear();
            graficaFrentes.Titles.Clear();

            if (dictionaryDataTable != null && dictionaryDataTable.Count() > 0)
            {
                generarGrafica(dictionaryDataTable, (reporteDTO.usuariosPermisos.Count() > 0));
            }

            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Turns the raw tables into chart rows. LOCALES rows map one to one. FRENTES rows are
        /// grouped by distinct fechaEntrega, then by distinct abreviatura within that date, giving
        /// one InformacionPedidosTraspasosFrentes per pair. Keys other than these two are ignored.
        /// </summary>
        private void generarGrafica(Dictionary<string, DataTable> informacion, bool soloUsuario)
        {
            List<InformacionPedidos> lstInformacionDistinct = new List<InformacionPedidos>();
            List<InformacionPedidosTraspasosFrentes> lstInformacionDistinctFrentes = new List<InformacionPedidosTraspasosFrentes>();

            #region PREPROCESAR INFORMACION
            foreach (var key in informacion)
            {
                if (key.Key == "LOCALES")
                {
                    foreach (DataRow dr in key.Value.Rows)
                    {
                        // int.Parse on each cell's text throws on an empty or non-numeric value,
                        // such as a DBNull cell.
                        lstInformacionDistinct.Add(new InformacionPedidos
                        {
                            elemento = key.Key,
                            fechaEntrega = dr["fechaEntrega"].ToString(),
                            cuantos = int.Parse(dr["cuantos"].ToString()),
                            estatus = dr["estatus"].ToString(),
                            color = dr["estatus"].ToString().Equals("ENTREGADOS") ? Color.Green : Color.Red,
                            tipo = int.Parse(dr["tipo"].ToString())
                        });
                    }
                }
                else if (key.Key == "FRENTES")
                {
                    DataTable dt_frentes = new DataTable("tablaGrafica");
                    dt_frentes.Columns.Add("fechaEntrega", typeof(string));
                    dt_frentes.Columns.Add("abreviatura", typeof(string));
                    dt_frentes.Columns.Add("cuantosEntregados", typeof(string));
                    dt_frentes.Columns.Add("cuantosPendientes", typeof(string));

                    DataTable dt = key.Value;

                    DataView dv_tb = new DataView(key.Value);

                    // ToTable(true, ...) keeps one row per distinct fechaEntrega; these rows drive
                    // the outer grouping loop.
                    DataTable filtered = dv_tb.ToTable(true, new string[] { "fechaEntrega" });

                    DataView dv_sc = new DataView();

                    foreach (DataRow dr in filtered.Rows)
                    {
                        // Reuses the source table's DefaultView and overwrites its RowFilter on
                        // each pass, then ToTable snapshots only the rows for this date.
                        dv_sc = dt.DefaultView;
                        dv_sc.RowFilter = string.Format("fechaEntrega='{0}'", dr["fechaEntrega"].ToString());

                        var result = dv_sc.ToTable().Copy();

                        // Distinct abbreviations present on this date; each becomes one pair of
                        // bars.
                        var _abreviaturas = new DataView(result).ToTable(true, new string[] { "abreviatura" });

                        foreach (DataRow abreviaRow in _abreviaturas.Rows)
                        {
                            dv_sc = result.DefaultView;
                            dv_sc.RowFilter = string.Format("abreviatura='{0}'", abreviaRow["abreviatura"].ToString());

                            var resultfiltered = dv_sc.ToTable().Copy();

                            InformacionPedidosTraspasosFrentes dr_row = new InformacionPedidosTraspasosFrentes();

                            // Within one date and abbreviation, an ENTREGADOS row sets the
                            // delivered count and a PENDIENTES row sets the pending count. Any
                            // other status only marks the group as having data. Values are
                            // assigned, not added, so if two rows share a status the later one
                            // wins.
                            foreach (DataRow DataFrentes in resultfiltered.Rows)
                            {

                                dr_row.tieneInformacion = true;
                                dr_row.abreviatura = $"{DataFrentes["abreviatura"]}";
                                dr_row.fechaEntrega = $"{DataFrentes["fechaEntrega"]}";

                                if (DataFrentes["estatus"].ToString().Equals("ENTREGADOS"))
                                {
                                    dr_row.cuantosPedidosFrentesEntregados = int.Parse(DataFrentes["cuantos"].ToString());

                                }
                                else if (DataFrentes["estatus"].ToString().Equals("PENDIENTES"))
                                {
                                    dr_row.cuantosPedidosFrentesPendientes = int.Parse(DataFrentes["cuantos"].ToString());
                                }
                            }

                            // A group is kept only if its filtered table had at least one row.
                            if (dr_row.tieneInformacion == true)
                            {
                                lstInformacionDistinctFrentes.Add(dr_row);
                            }
                        }

                    }
                }
            }

            // Compares the pickers' displayed texts rather than their values. With the Short
            // format, two values on the same calendar day get the single-day title.
            var tituloGraficas = $"del día {dtFechaInicio.Text}";

            if (!dtFechaInicio.Text.Equals(dtFechaFin.Text))
            {
                tituloGraficas = $"del día {dtFechaInicio.Text} al {dtFechaFin.Text}";
            }

            // The Where keeps only LOCALES entries, which every entry added above already is.
            generarGraficoRemisiones(graficaLocales, lstInformacionDistinct.Where(x => x.elemento == "LOCALES").ToList(), $"Información de Pedidos locales y Trapasos {tituloGraficas}");

            generarGraficoFrentes(graficaFrentes, lstInformacionDistinctFrentes, $"Información de Frentes {tituloGraficas}");
            #endregion

        }
        /// <summary>
        /// Draws the FRENTES chart with a green F-E column and an IndianRed F-P column for each
        /// date-abbreviation pair, in list order. The title total adds delivered and pending across
        /// all pairs, e.g. pairs (4,2) and (1,0) give Total: 7.
        /// </summary>
        void generarGraficoFrentes(Chart grafica, List<InformacionPedidosTraspasosFrentes> listaInformacion, string titulo)
        {
            // The designer adds no Legend to either chart, so the first draw creates one docked at
            // the bottom and later draws only reconfigure it.
            if (grafica.Legends.Count > 0)
            {
                grafica.Legends[0].Enabled = true;
                grafica.Legends[0].Docking = Docking.Bottom;
                grafica.Legends[0].Alignment = StringAlignment.Center;
            }
            else
            {
                Legend legend = new Legend();
                legend.Docking = Docking.Bottom;
                grafica.Legends.Add(legend);
            }

            grafica.Series.Clear();
            grafica.ChartAreas[0].AxisY.Title = "Número Frentes";
            // Interval 1 shows a label under every category instead of letting the chart skip
            // some; the "0" format keeps the count axis free of decimals.
            grafica.ChartAreas[0].AxisX.Interval = 1;
            grafica.ChartAreas[0].AxisY.LabelStyle.Format = "0";

            grafica.Titles.Clear();
            grafica.Titles.Add(string.Format("{0} - [Total: {1}]", titulo, listaInformacion.Sum(x => x.cuantosPedidosFrentesEntregados + x.cuantosPedidosFrentesPendientes)));
            grafica.Titles[0].Font = new Font("Arial", 10, FontStyle.Bold);

            // The series name is the key for the Points lookups below. ProcesarClicEnBarra reads
            // it back, and "-P" in the name marks pending.
            Series seriesEntregados = new Series("F-E");
            seriesEntregados.ChartType = SeriesChartType.Column;
            seriesEntregados.Color = Color.Green;

            grafica.Series.Add(seriesEntregados);

            grafica.Series["F-E"].Points.Clear();

            Series seriesPendientes = new Series("F-P");
            seriesPendientes.ChartType = SeriesChartType.Column;
            seriesPendientes.Color = Color.IndianRed;

            grafica.Series.Add(seriesPendientes);

            grafica.Series["F-P"].Points.Clear();

            foreach (InformacionPedidosTraspasosFrentes ipt in listaInformacion)
            {
                if(ipt.tieneInformacion== false)
                {
                    continue;
                }


                DataPoint puntoEntregados = new DataPoint();
                // A string X value becomes the point's AxisLabel, which the click handler passes
                // on as text. The label is abreviatura, a hyphen, and characters 3 to 10 of
                // fechaEntrega. Substring(2,8) throws if fechaEntrega is shorter than ten
                // characters.
                puntoEntregados.SetValueXY(ipt.abreviatura + "-" + ipt.fechaEntrega.Substring(2,8), ipt.cuantosPedidosFrentesEntregados);
                puntoEntregados.Color = Color.Green;
                puntoEntregados.Label = ipt.cuantosPedidosFrentesEntregados.ToString();
                grafica.Series["F-E"].Points.Add(puntoEntregados);


          
                // The pending point uses the same label, so both columns of a pair share one
                // category on the X axis.
                DataPoint puntoPendientes = new DataPoint();
                puntoPendientes.SetValueXY(ipt.abreviatura + "-" + ipt.fechaEntrega.Substring(2, 8), ipt.cuantosPedidosFrentesPendientes);
                puntoPendientes.Color = Color.IndianRed;
                puntoPendientes.Label = ipt.cuantosPedidosFrentesPendientes.ToString();
                grafica.Series["F-P"].Points.Add(puntoPendientes);
            }
        }

        /// <summary>
        /// Draws the LOCALES chart. The title total sums every cuantos value, including cancelled
        /// and traspaso rows even when those series are not drawn. Rows are merged into one entry
        /// per distinct fechaEntrega, and each date gets R-E and R-P columns plus either T-E and
        /// T-P or R-C.
        /// </summary>
        void generarGraficoRemisiones(Chart grafica, List<InformacionPedidos> listaInformacion, string titulo)
        {
            if (grafica.Legends.Count > 0)
            {
                grafica.Legends[0].Enabled = true;
                grafica.Legends[0].Docking = Docking.Bottom;
                grafica.Legends[0].Alignment = StringAlignment.Center;
            }
            else
            {
                Legend legend = new Legend();
                legend.Docking = Docking.Bottom;
                grafica.Legends.Add(legend);
            }

            grafica.Series.Clear();
            grafica.ChartAreas[0].AxisY.Title = "Número Pedidos/Traspasos";
            grafica.ChartAreas[0].AxisX.Interval = 1;
            grafica.ChartAreas[0].AxisY.LabelStyle.Format = "0";

            grafica.Titles.Clear();
            grafica.Titles.Add(string.Format("{0} - [Total: {1}]", titulo, listaInformacion.Sum(x => x.cuantos)));
            grafica.Titles[0].Font = new Font("Arial", 10, FontStyle.Bold);

            Series seriesEntregados = new Series("R-E");
            seriesEntregados.ChartType = SeriesChartType.Column;
            seriesEntregados.Color = Color.Green;

            grafica.Series.Add(seriesEntregados);

            grafica.Series["R-E"].Points.Clear();

            Series seriesPendientes = new Series("R-P");
            seriesPendientes.ChartType = SeriesChartType.Column;
            seriesPendientes.Color = Color.DarkOrange;

            grafica.Series.Add(seriesPendientes);

            grafica.Series["R-P"].Points.Clear();

            // Without the per-user permission the chart gets transfer series; with it, they are
            // replaced by a cancelled-orders series. The same check is repeated when adding
            // points, so series and points stay in step.
            if (!UsuarioLoginCache.permisos.Contains("MNU_VENT_ESTAD_USUAR"))
            {
                Series seriesTraspasosEntregados = new Series("T-E");
                seriesTraspasosEntregados.ChartType = SeriesChartType.Column;
                seriesTraspasosEntregados.Color = Color.CadetBlue;

                grafica.Series.Add(seriesTraspasosEntregados);

                grafica.Series["T-E"].Points.Clear();

                Series seriesTraspasosPendientes = new Series("T-P");
                seriesTraspasosPendientes.ChartType = SeriesChartType.Column;
                seriesTraspasosPendientes.Color = Color.IndianRed;

                grafica.Series.Add(seriesTraspasosPendientes);

                grafica.Series["T-P"].Points.Clear();
            }
            else
            {
                Series seriesPedidosCancelados = new Series("R-C");
                seriesPedidosCancelados.ChartType = SeriesChartType.Column;
                seriesPedidosCancelados.Color = Color.IndianRed;

                grafica.Series.Add(seriesPedidosCancelados);

                grafica.Series["R-C"].Points.Clear();
            }

            InformacionPedidosTraspasosFrentes row = null;
            List<InformacionPedidosTraspasosFrentes> rows = new List<InformacionPedidosTraspasosFrentes>();

            // Dates keep the order in which they first appear. Within a date, tipo 0 fills the
            // pedido counts and any other tipo the traspaso counts, by status. Example: ENTREGADOS
            // tipo 0 cuantos 5 and PENDIENTES tipo 1 cuantos 3 give R-E 5, T-P 3 and zero for the
            // rest.
            foreach (string fecha in listaInformacion.Select(x => x.fechaEntrega).Distinct())
            {
                row = new InformacionPedidosTraspasosFrentes();
                row.elemento = "REMISIONES";
                row.fechaEntrega = fecha;
                foreach (InformacionPedidos ip in listaInformacion.Where(x => x.fechaEntrega == fecha))
                {
                    if (ip.estatus == "ENTREGADOS")
                    {
                        if (ip.tipo == 0)
                        {
                            row.cuantosPedidosFrentesEntregados = ip.cuantos;
                        }
                        else
                        {
                            row.cuantosTraspasosEntregados = ip.cuantos;
                        }
                    }

                    if (ip.estatus == "PENDIENTES")
                    {
                        if (ip.tipo == 0)
                        {
                            row.cuantosPedidosFrentesPendientes = ip.cuantos;
                        }
                        else
                        {
                            row.cuantosTraspasosPendientes = ip.cuantos;
                        }
                    }

                    if (ip.estatus == "CANCELADOS")
                    {
                        if (ip.tipo == 0)
                        {
                            row.cuantosPedidosFrentesCancelados = ip.cuantos;
                        }
                        else
                        {
                            row.cuantosTraspasosCancelados = ip.cuantos;
                        }
                    }
                }
                rows.Add(row);
            }

            foreach (InformacionPedidosTraspasosFrentes ipt in rows)
            {
                DataPoint puntoEntregados = new DataPoint();
                // The label is fechaEntrega without its first two characters; ProcesarClicEnBarra
                // prefixes "20" to rebuild a date from it.
                puntoEntregados.SetValueXY(ipt.fechaEntrega.Substring(2,8), ipt.cuantosPedidosFrentesEntregados);
                puntoEntregados.Color = Color.Green;
                puntoEntregados.Label = ipt.cuantosPedidosFrentesEntregados.ToString();
                grafica.Series["R-E"].Points.Add(puntoEntregados);

                DataPoint puntoPendientes = new DataPoint();
                puntoPendientes.SetValueXY(ipt.fechaEntrega.Substring(2, 8), ipt.cuantosPedidosFrentesPendientes);
                puntoPendientes.Color = Color.DarkOrange;
                puntoPendientes.Label = ipt.cuantosPedidosFrentesPendientes.ToString();
                grafica.Series["R-P"].Points.Add(puntoPendientes);

                if (!UsuarioLoginCache.permisos.Contains("MNU_VENT_ESTAD_USUAR"))
                {

                    DataPoint puntoTraspasoEntregado = new DataPoint();
                    puntoTraspasoEntregado.SetValueXY(ipt.fechaEntrega.Substring(2, 8), ipt.cuantosTraspasosEntregados);
                    puntoTraspasoEntregado.Color = Color.CadetBlue;
                    puntoTraspasoEntregado.Label = ipt.cuantosTraspasosEntregados.ToString();
                    grafica.Series["T-E"].Points.Add(puntoTraspasoEntregado);

                    DataPoint puntoTraspasoPendiente = new DataPoint();
                    puntoTraspasoPendiente.SetValueXY(ipt.fechaEntrega.Substring(2, 8), ipt.cuantosTraspasosPendientes);
                    puntoTraspasoPendiente.Color = Color.IndianRed;
                    puntoTraspasoPendiente.Label = ipt.cuantosTraspasosPendientes.ToString();
                    grafica.Series["T-P"].Points.Add(puntoTraspasoPendiente);
                }
                else
                {
                    DataPoint puntoCancelados = new DataPoint();
                    puntoCancelados.SetValueXY(ipt.fechaEntrega.Substring(2, 8), ipt.cuantosPedidosFrentesCancelados);
                    puntoCancelados.Color = Color.IndianRed;
                    puntoCancelados.Label = ipt.cuantosPedidosFrentesCancelados.ToString();
                    grafica.Series["R-C"].Points.Add(puntoCancelados);
                }
            }
        }
        #endregion

        /// <summary>
        /// Order matters: the combo must be filled before generarGrafica parses its selection. The
        /// click handlers are attached here, once for the form's life.
        /// </summary>
        private void frmGraficaPendientesEntregados_Load(object sender, EventArgs e)
        {
            cargarSucursales();
            generarGrafica();
            graficaLocales.MouseClick += Grafica_MouseClick;
            graficaFrentes.MouseClick += Grafica_MouseClick;

            // Checking rLocales raises rLocales_CheckedChanged, which gives the local chart the
            // full width; disabling panel1 then stops the user from switching views.
            if (Common.Cache.UsuarioLoginCache.permisos.Contains("MNU_VENT_ESTAD_USUAR"))
            {
                rLocales.Checked = true;
                panel1.Enabled = false;
            }
        }

        /// <summary>
        /// DisplayMember and ValueMember are set before DataSource so the binding uses them at
        /// once, then the selection defaults to the login branch. The designer hides the combo and
        /// its label, and nothing here makes them visible.
        /// </summary>
        private void cargarSucursales()
        {
            SucursalModelo sucursalModelo = new SucursalModelo();

            IEnumerable<Common.Entities.Sucursal> lstSucursal = sucursalModelo.catalogo(true);

            cboSucursal.DisplayMember = "descripcion";
            cboSucursal.ValueMember = "idSucursal";
            cboSucursal.DataSource = lstSucursal;
            cboSucursal.SelectedValue = Common.Cache.UsuarioLoginCache.sucursalActual.idSucursal;
        }
        /// <summary>
        /// Only clicks that land on a data point are handled. The point's AxisLabel is passed as
        /// estatus: a date fragment on the local chart, and abbreviation-hyphen-date on the frentes
        /// chart.
        /// </summary>
        private void Grafica_MouseClick(object sender, MouseEventArgs e)
        {
            Chart chart = sender as Chart;
            if (chart == null) return;

            HitTestResult htr = chart.HitTest(e.X, e.Y);

            if (htr != null && htr.ChartElementType == ChartElementType.DataPoint)
            {
                var dataPoint = htr.Series.Points[htr.PointIndex];
                string nombreGrafica = chart.Name;
                string estatus = dataPoint.AxisLabel;
                int cantidad = Convert.ToInt32(dataPoint.YValues[0]);
                string nombreSerie = htr.Series.Name;

                ProcesarClicEnBarra(nombreGrafica, estatus, cantidad, nombreSerie);
            }
        }

        /// <summary>
        /// Rebuilds a ReporteDTO from a clicked bar and opens frmInformacionGraficas only when the
        /// detail query returns rows. The chart is identified by its control name.
        /// </summary>
        private void ProcesarClicEnBarra(string nombreGrafica, string estatus, int cantidad, string nombreSerie)
        {
            if (nombreGrafica == "graficaLocales")
            {
                List<string> lstUsuarios = new List<string>();
                if (UsuarioLoginCache.permisos.Contains("MNU_VENT_ESTAD_USUAR"))
                {
                    lstUsuarios = new List<string>() { "'" + UsuarioLoginCache.username + "'" };
                }

                // Series names map as follows: R-E and T-E to ENTREGADOS, R-P and T-P to
                // PENDIENTES, R-C to CANCELADOS. For R-C, esEntregados stays true, because only
                // "-P" clears it, while esCancelados is also set.
                string estatusPedido = "ENTREGADOS";

                if (nombreSerie.Contains("-P"))
                {
                    estatusPedido = "PENDIENTES";
                }

                if (nombreSerie.Contains("-C"))
                {
                    estatusPedido = "CANCELADOS";
                }

                // The label lacks the date's first two characters, so "20" is prefixed before
                // Convert.ToDateTime; text that does not parse throws FormatException. Only
                // fechaInicio is set from the bar.
                ReporteDTO reporteDTO = new ReporteDTO()
                {
                    fechaInicio = Convert.ToDateTime($"20{estatus}"),
                    sucursal = sucursalGraficada ?? UsuarioLoginCache.sucursalActual,
                    esEntregados = nombreSerie.Contains("-P") ? false : true,
                    esTraspaso = nombreSerie.Contains("T-") ? true : false,
                    esCancelados = nombreSerie.Contains("-C") ? true : false,
                    usuariosPermisos = lstUsuarios,
                    textoReporte = estatusPedido
                };

                DataTable dt = reporteModelo.informacionPendientesEntregados(reporteDTO);

                if (dt != null && dt.Rows.Count > 0)
                {
                    new frmInformacionGraficas().inicializar(dt, reporteDTO, this);
                }
            }

            if (nombreGrafica == "graficaFrentes")
            {
                // The first two label letters select idSucursalOrigen: MA gives 100010, HU 100020,
                // TR 100030 and SC 100040. Any other prefix keeps the 100010 default; for example,
                // a label starting "TR-" gives 100030.
                long idSucursalOrigen = Convert.ToInt64(100010);

                if (estatus.Contains("MA-")) { idSucursalOrigen = Convert.ToInt64(100010); }
                else if (estatus.Contains("HU-")) { idSucursalOrigen = Convert.ToInt64(100020); }
                else if (estatus.Contains("TR-")) { idSucursalOrigen = Convert.ToInt64(100030); }
                else if (estatus.Contains("SC-")) { idSucursalOrigen = Convert.ToInt64(100040); }

                // Substring(3, 8) skips the two-letter abbreviation and hyphen to take the eight
                // date characters the chart kept. frentesRecibidos is read from the radio now,
                // which matches the data on screen because changing that radio redraws the chart.
                ReporteDTO reporteDTO = new ReporteDTO()
                {
                    fechaInicio = Convert.ToDateTime($"20{estatus.Substring(3, 8)}"),
                    sucursal = sucursalGraficada ?? UsuarioLoginCache.sucursalActual,
                    esEntregados = nombreSerie.Contains("-P") ? false : true,
                    esFrentes = true,
                    idSucursalOrigen = idSucursalOrigen,
                    frentesRecibidos = this.rFrentesRecibidos.Checked,
                };

                DataTable dt = reporteModelo.informacionPendientesEntregados(reporteDTO);

                if (dt != null && dt.Rows.Count > 0)
                {
                    new frmInformacionGraficas().inicializar(dt, reporteDTO, this);
                }
            }
        }

        /// <summary>
        /// CheckedChanged also fires when a button is cleared, so each of these handlers acts only
        /// when its own button becomes checked. Here both columns get 50 percent.
        /// </summary>
        private void rAmbos_CheckedChanged(object sender, EventArgs e)
        {
            if (rAmbos.Checked)
            {
                this.panelGraficas.ColumnStyles[0].SizeType = SizeType.Percent;
                this.panelGraficas.ColumnStyles[0].Width = 50;
                this.panelGraficas.ColumnStyles[1].SizeType = SizeType.Percent;
                this.panelGraficas.ColumnStyles[1].Width = 50;
            }
        }

        /// <summary>
        /// A width of 0 percent collapses the frentes column, leaving the whole table to the local
        /// chart.
        /// </summary>
        private void rLocales_CheckedChanged(object sender, EventArgs e)
        {
            if (rLocales.Checked)
            {
                this.panelGraficas.ColumnStyles[0].SizeType = SizeType.Percent;
                this.panelGraficas.ColumnStyles[0].Width = 100;
                this.panelGraficas.ColumnStyles[1].SizeType = SizeType.Percent;
                this.panelGraficas.ColumnStyles[1].Width = 0;
            }
        }

        /// <summary>
        /// Mirror of rLocales_CheckedChanged: the local column is collapsed to 0 percent.
        /// </summary>
        private void rFrentes_CheckedChanged(object sender, EventArgs e)
        {
            if (rFrentes.Checked)
            {
                this.panelGraficas.ColumnStyles[1].SizeType = SizeType.Percent;
                this.panelGraficas.ColumnStyles[1].Width = 100;
                this.panelGraficas.ColumnStyles[0].SizeType = SizeType.Percent;
                this.panelGraficas.ColumnStyles[0].Width = 0;
            }
        }

        /// <summary>
        /// Shared by both date pickers: pressing Enter redraws with the current range.
        /// </summary>
        private void dtFechaInicio_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                generarGrafica();
            }
        }

        /// <summary>
        /// Wired to both rFrentesEnviados and rFrentesRecibidos. Switching between them raises it
        /// for the button being cleared and for the one being set, and each call redraws both
        /// charts.
        /// </summary>
        private void rFrentesEnviados_CheckedChanged(object sender, EventArgs e)
        {
            generarGrafica();
        }
    }
}
