/*
 * Builds a logistics chart of orders per user and date inside a Windows Forms chart. The form load
 * and any date change call obtenerUsuarios, which refills both filter combos; their selection
 * changes, or the button, call generarGrafica. generarGrafica rebuilds the two column series
 * through ConfigurarGrafico, asks reporteModelo for rows, and groups them by distinct user and
 * date pair. For each pair it sums action 0 into the orange "Pedidos Cargados" series and action 1
 * into the green "Pedidos Entregados" series, then plots them in CargarDatosEjemplo. The remaining
 * helpers cover highlighting, export, a data summary and label toggling on the chart.
 */
using Common.Cache;
using Common.Objetos;
using Common.ValueObjects;
using Domain.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace Presentation.Formularios
{
    public partial class frmGraficaLogistica : Form
    {
        /// <summary>
        /// One model instance serves both the user-list query and the chart query for the form's
        /// whole lifetime.
        /// </summary>
        private ReporteModelo reporteModelo = new ReporteModelo();
        
        public frmGraficaLogistica() 
        { 
            InitializeComponent(); 
            // ConfigurarGrafico must run before ConfigurarInteractividad, because the latter looks
            // up series by the names "Pedidos Cargados" and "Pedidos Entregados", and indexing a
            // missing name would throw.
            ConfigurarGrafico(); 
            ConfigurarInteractividad();
        }

        private void btnGrafica_Click(object sender, EventArgs e)
        {
            // The wait cursor covers the query and redraw. It is reset only after generarGrafica
            // returns normally.
            Cursor = Cursors.WaitCursor;
            generarGrafica();
            Cursor = Cursors.Default;
        }

        private void generarGrafica()
        {
            // Rebuilding the series first clears any earlier points, so when the query returns no
            // rows the chart is left empty rather than showing stale bars.
            ConfigurarGrafico();
            // The cast of SelectedItem assumes cboInformacion already holds an InformacionGrafica
            // value, which obtenerUsuarios supplies. The user filter is sent as a one-element list
            // holding the combo text.
            ReporteDTO filtros = new ReporteDTO
            {
                fechaInicio = txtFechaInicio.Value,
                fechaFin = txtFechaFin.Value,
                usuariosPermisos = new List<string> { cboUsuario.Text },
                informacionGrafica = (InformacionGrafica)cboInformacion.SelectedItem,
                sucursal = UsuarioLoginCache.sucursalActual
            };

            List<UsuarioDesempenio> pedidos = new List<UsuarioDesempenio>();
            List<PersonaDesempeno> lstDatos = new List<PersonaDesempeno>();

            ReporteDTO respuesta = reporteModelo.graficaLogistica(filtros);

            if (respuesta != null && respuesta.reporte != null && respuesta.reporte.Rows.Count > 0)
            {
                DataView view = new DataView(respuesta.reporte);
                // ToTable(true, ...) keeps one row per distinct usuario and fecha pair. This
                // drives the output: one chart entry per pair, however many action rows it has.
                DataTable dtUsuariosFecha = view.ToTable(true, "usuario", "fecha");

                foreach (DataRow row in respuesta.reporte.Rows)
                {
                    // A non-integer value in "accion" or "cuantos" makes int.Parse throw. Fecha
                    // stays as text, so later matching is by exact string equality.
                    pedidos.Add(new UsuarioDesempenio
                    {
                        usuarioCreacion = row["usuario"].ToString(),
                        fecha = row["fecha"].ToString(),
                        estatus = int.Parse(row["accion"].ToString()),
                        total = int.Parse(row["cuantos"].ToString())
                    });
                }

                if (pedidos.Count() > 0)
                {
                    string usuario = "";
                    string fecha = "";
                    int regCancelados = 0;
                    int regVigentes = 0;

                    foreach (DataRow dr in dtUsuariosFecha.Rows)
                    {
                        usuario = dr["usuario"].ToString();
                        fecha = dr["fecha"].ToString();
                        // Example: rows (ana, d1, 0, 3), (ana, d1, 1, 2) and (ana, d1, 0, 1) give
                        // regCancelados = 4 and regVigentes = 2. Action values other than 0 or 1
                        // are counted in neither sum. The double sum is truncated to int.
                        regCancelados = (int)pedidos.Where(x => x.usuarioCreacion == usuario && x.fecha == fecha && x.estatus == 0).Sum(x => x.total);
                        regVigentes = (int)pedidos.Where(x => x.usuarioCreacion == usuario && x.fecha == fecha && x.estatus == 1).Sum(x => x.total);

                        lstDatos.Add(new PersonaDesempeno
                        {
                            Nombre = usuario,
                            Fecha = cboUsuario.Text.Equals("TODOS") ? usuario : fecha,
                            RegistrosCancelados = regCancelados,
                            RegistrosVigentes = regVigentes
                        });
                    }

                    // The cancelled and vigente counts land in the "Pedidos Cargados" and "Pedidos
                    // Entregados" series respectively.
                    CargarDatosEjemplo(lstDatos);
                }
            }
        }

        /// <summary>
        /// One parsed report row: user, date text, action code (0 or 1 as summed in generarGrafica)
        /// and count.
        /// </summary>
        public class UsuarioDesempenio
        {
            public string usuarioCreacion { get; set; }

            public string fecha { get; set; }

            public int estatus { get; set; }

            public double total { get; set; }
        }

        /// <summary>
        /// One X-axis entry. Despite its name, Fecha holds whichever label the axis uses, either a
        /// date or a user.
        /// </summary>
        public class PersonaDesempeno
        {
            public string Nombre { get; set; }
            public string Fecha { get; set; }
            public int RegistrosCancelados { get; set; }
            public int RegistrosVigentes { get; set; }
        }

        /// <summary>
        /// Recreates both series from scratch on each call, so settings applied to the previous
        /// series objects do not carry over. Series[0] is "Pedidos Cargados" because it is added
        /// first.
        /// </summary>
        private void ConfigurarGrafico()
        {
            chart1.Series.Clear();

            chart1.ChartAreas[0].AxisX.Title = cboUsuario.Text.Equals("TODOS") ? "Usuario" : "Fecha";
            chart1.ChartAreas[0].AxisY.Title = "Numero de Pedidos";
            chart1.ChartAreas[0].AxisX.Interval = 1;

            string mas = "";
            if(!cboUsuario.Text.Equals("TODOS"))
            {
                mas = " usuario " + cboUsuario.Text;
            }
            
            chart1.Titles.Clear();
            // The title uses the pickers' displayed Short-format text, not their DateTime values.
            chart1.Titles.Add("Seguimiento Logística del " + txtFechaInicio.Text + " al " + txtFechaFin.Text + mas);
            chart1.Titles[0].Font = new Font("Arial", 14, FontStyle.Bold);

            Series serieCancelados = new Series("Pedidos Cargados");
            serieCancelados.ChartType = SeriesChartType.Column;
            serieCancelados.Color = Color.DarkOrange;

            Series serieVigentes = new Series("Pedidos Entregados");
            serieVigentes.ChartType = SeriesChartType.Column;
            serieVigentes.Color = Color.Green;

            chart1.Series.Add(serieCancelados);
            chart1.Series.Add(serieVigentes);

            chart1.ChartAreas[0].AxisX.IsMarginVisible = false;
            chart1.Series[0].Color = Color.DarkOrange;
            chart1.Series[1].Color = Color.Green;
            chart1.Series[0].IsValueShownAsLabel = true;
            chart1.Series[1].IsValueShownAsLabel = true;
            chart1.Series[0].Font = new Font("Arial", 10);
        }

        /// <summary>
        /// The caller must have run ConfigurarGrafico, since points are added to the series by
        /// name. Both series get one point per list entry in the same order, so bars pair up by
        /// index.
        /// </summary>
        private void CargarDatosEjemplo(List<PersonaDesempeno> usuarios)
        {
            chart1.Series["Pedidos Cargados"].Points.Clear();

            chart1.Series["Pedidos Entregados"].Points.Clear();
            
            for (int i = 0; i < usuarios.Count; i++)
            {
                // Agregar pedidos cargados
                DataPoint pCancelados = new DataPoint();
                // A string X value makes the chart use it as the axis label, plotting points in
                // list order instead of by numeric position.
                pCancelados.SetValueXY(usuarios[i].Fecha, usuarios[i].RegistrosCancelados);
                pCancelados.Color = Color.DarkOrange;
                pCancelados.Label = usuarios[i].RegistrosCancelados.ToString();
                chart1.Series["Pedidos Cargados"].Points.Add(pCancelados);

                // Agregar pedidos entregados
                DataPoint pVigentes = new DataPoint();
                pVigentes.SetValueXY(usuarios[i].Fecha, usuarios[i].RegistrosVigentes);
                pVigentes.Color = Color.Green;
                pVigentes.Label = usuarios[i].RegistrosVigentes.ToString();
                chart1.Series["Pedidos Entregados"].Points.Add(pVigentes);
            }

            // Configurar ancho máximo para las barras
            chart1.Series["Pedidos Cargados"]["PointWidth"] = "0.3";
            chart1.Series["Pedidos Entregados"]["PointWidth"] = "0.3";
            // A fixed pixel width of 80 is set alongside the 0.3 relative width for both series.
            chart1.Series["Pedidos Cargados"]["PixelPointWidth"] = "80";
            chart1.Series["Pedidos Entregados"]["PixelPointWidth"] = "80";
        }

        private void ConfigurarInteractividad()
        {
            // Habilitar tooltips para todas las series
            foreach (Series serie in chart1.Series)
            {
                // #AXISLABEL and #VALY are chart keywords replaced per point with its X label and
                // Y value. The same text is shown for each series.
                serie.ToolTip = "Usuario: #AXISLABEL\nValor: #VALY";
            }

            // Configurar leyenda interactiva
            if (chart1.Legends.Count > 0)
            {
                // The existing legend is kept and docked below the plot, centered. A legend is
                // created only when the chart has none.
                chart1.Legends[0].Enabled = true;
                chart1.Legends[0].Docking = Docking.Bottom;
                chart1.Legends[0].Alignment = StringAlignment.Center;
            }
            else
            {
                // Crear leyenda si no existe
                Legend legend = new Legend();
                legend.Docking = Docking.Bottom;
                chart1.Legends.Add(legend);
            }

            // Configurar etiquetas de valores en las barras
            chart1.Series["Pedidos Cargados"].IsValueShownAsLabel = true;
            chart1.Series["Pedidos Entregados"].IsValueShownAsLabel = true;
            // White labels are set for both series on top of the value labels.
            chart1.Series["Pedidos Cargados"].LabelForeColor = Color.White;
            chart1.Series["Pedidos Entregados"].LabelForeColor = Color.White;
        }

        private void chart1_MouseClick(object sender, MouseEventArgs e)
        {
            // Interceptar clics en el gráfico
            try
            {
                // HitTest reports which chart element lies under the click. Only a DataPoint,
                // meaning a bar, gets the hand cursor and the highlight call; any other element or
                // an exception resets the cursor.
                var hitTestResult = chart1.HitTest(e.X, e.Y);

                if (hitTestResult != null && hitTestResult.Object is DataPoint)
                {
                    // Cambiar cursor cuando se hace clic en una barra
                    chart1.Cursor = Cursors.Hand;

                    ResaltarBarraTemporal(hitTestResult.Series, hitTestResult.PointIndex);
                }
                else
                {
                    chart1.Cursor = Cursors.Default;
                }
            }
            catch
            {
                chart1.Cursor = Cursors.Default;
            }
        }

        private void ResaltarBarraTemporal(Series serie, int indice)
        {

        }

        private void ConfigurarMenuContextual()
        {
            // Builds a three-item menu, export, full data and options, with a separator before
            // options, and attaches it as the chart's right-click menu.
            ContextMenuStrip contextMenu = new ContextMenuStrip();

            ToolStripMenuItem itemExportar = new ToolStripMenuItem("Exportar a Imagen");
            itemExportar.Click += (sender, e) => ExportarGraficoAImagen();
            contextMenu.Items.Add(itemExportar);

            ToolStripMenuItem itemDatosCompletos = new ToolStripMenuItem("Ver Datos Completos");
            itemDatosCompletos.Click += (sender, e) => MostrarDatosCompletos();
            contextMenu.Items.Add(itemDatosCompletos);

            contextMenu.Items.Add(new ToolStripSeparator());

            ToolStripMenuItem itemConfigurar = new ToolStripMenuItem("Configurar Gráfico");
            itemConfigurar.Click += (sender, e) => ConfigurarOpcionesGrafico();
            contextMenu.Items.Add(itemConfigurar);

            chart1.ContextMenuStrip = contextMenu;
        }

        private void ExportarGraficoAImagen()
        {
            SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.Filter = "PNG Image|*.png|JPEG Image|*.jpg|BMP Image|*.bmp";
            saveDialog.Title = "Guardar Gráfico como Imagen";
            // The suggested name carries a yyyyMMdd_HHmmss timestamp, so repeated exports get
            // distinct default names.
            saveDialog.FileName = "Grafico_Desempeno_" + DateTime.Now.ToString("yyyyMMdd_HHmmss");

            if (saveDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The extension is lowercased before matching, so ".PNG" and ".png" both pick
                    // PNG. Any unrecognized extension is also saved as PNG.
                    string extension = Path.GetExtension(saveDialog.FileName).ToLower();

                    switch (extension)
                    {
                        case ".png":
                            chart1.SaveImage(saveDialog.FileName, ChartImageFormat.Png);
                            break;
                        case ".jpg":
                        case ".jpeg":
                            chart1.SaveImage(saveDialog.FileName, ChartImageFormat.Jpeg);
                            break;
                        case ".bmp":
                            chart1.SaveImage(saveDialog.FileName, ChartImageFormat.Bmp);
                            break;
                        default:
                            chart1.SaveImage(saveDialog.FileName, ChartImageFormat.Png);
                            break;
                    }

                    MessageBox.Show($"Gráfico exportado exitosamente a:\n{saveDialog.FileName}",
                        "Éxito", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    // Save failures are reported in a message box instead of propagating to the
                    // caller.
                    MessageBox.Show($"Error al exportar: {ex.Message}", "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void ResaltarBarra(Series serie, int indice)
        {
            // Restaurar colores originales de todas las barras
            foreach (Series s in chart1.Series)
            {
                foreach (DataPoint p in s.Points)
                {
                    // Points in series with other names keep their current color.
                    if (s.Name == "Registros Cancelados")
                        p.Color = Color.IndianRed;
                    else if (s.Name == "Registros Vigentes")
                        p.Color = Color.MediumSeaGreen;
                }
            }

            // Resaltar la barra seleccionada en amarillo
            Color colorOriginal = serie.Points[indice].Color;
            // The previous color is captured before the gold highlight so the timer can put it
            // back.
            serie.Points[indice].Color = Color.FromArgb(255, Color.Gold);

            // Restaurar después de 2 segundos
            Timer timer = new Timer();
            // The Windows Forms timer ticks on the UI thread, so it may change the point color
            // directly. It stops and disposes itself on its first tick, so the restore runs once,
            // 2000 ms later.
            timer.Interval = 2000;
            timer.Tick += (s, args) =>
            {
                serie.Points[indice].Color = colorOriginal;
                timer.Stop();
                timer.Dispose();
            };
            timer.Start();
        }

        private void MostrarDatosCompletos()
        {
            string mensaje = "Datos Completos:\n\n";

            // Walks both series by the same index, so it relies on them having equal point counts
            // in matching order.
            for (int i = 0; i < chart1.Series["Registros Cancelados"].Points.Count; i++)
            {
                string mes = chart1.Series["Registros Cancelados"].Points[i].AxisLabel;
                int cancelados = (int)chart1.Series["Registros Cancelados"].Points[i].YValues[0];
                int vigentes = (int)chart1.Series["Registros Vigentes"].Points[i].YValues[0];

                mensaje += $"{mes}:\n";
                mensaje += $"  Cancelados: {cancelados}\n";
                mensaje += $"  Vigentes: {vigentes}\n";
                mensaje += $"  Total: {cancelados + vigentes}\n";
                // Example: cancelados 1 and vigentes 3 give a total of 4 and "% Éxito: 75.0%".
                mensaje += $"  % Éxito: {(vigentes * 100.0 / (cancelados + vigentes)):F1}%\n\n";
            }

            MessageBox.Show(mensaje, "Datos Completos del Gráfico",
                MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void ConfigurarOpcionesGrafico()
        {
            Form formConfig = new Form();
            formConfig.Text = "Configurar Gráfico";
            formConfig.Size = new Size(300, 200);

            CheckBox chkMostrarValores = new CheckBox();
            chkMostrarValores.Text = "Mostrar valores en barras";
            chkMostrarValores.Checked = true;
            chkMostrarValores.Location = new Point(20, 20);
            // The handler changes the chart live while the modal window is open. The box starts
            // checked regardless of the series' current label state.
            chkMostrarValores.CheckedChanged += (s, e) =>
            {
                chart1.Series["Registros Cancelados"].IsValueShownAsLabel = chkMostrarValores.Checked;
                chart1.Series["Registros Vigentes"].IsValueShownAsLabel = chkMostrarValores.Checked;
            };

            formConfig.Controls.Add(chkMostrarValores);
            formConfig.ShowDialog();
        }

        private void txtFechaFin_ValueChanged(object sender, EventArgs e)
        {
            // Each date change reloads the combos, which can in turn redraw the chart through
            // their selection-change handlers.
            obtenerUsuarios();
        }

        private void txtFechaInicio_ValueChanged(object sender, EventArgs e)
        {
            obtenerUsuarios();
        }

        private void obtenerUsuarios()
        {
            // LLENAR COMBO
            cboInformacion.DataSource = Enum.GetValues(typeof(InformacionGrafica)).OfType<InformacionGrafica>().ToList();

            List<string> usuarios = reporteModelo.obtenerUsuariosLogistica(new ReporteDTO
            {
                fechaInicio = txtFechaInicio.Value,
                fechaFin =  txtFechaFin.Value,
            });
            
            // The user list is replaced only when the query returns names. A null or empty result
            // leaves the previous list and selection in place.
            if(usuarios != null && usuarios.Count() > 0)
            {
                cboUsuario.DataSource = usuarios;
            }
        }

        private void frmGraficaDesempenio_Load(object sender, EventArgs e)
        {
            // Loading the combos here supplies the selection that generarGrafica reads for the
            // first chart.
            obtenerUsuarios();
        }

        private void cboUsuario_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any change of user redraws right away with the current dates and information type.
            generarGrafica();
        }

        private void panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        private void cboInformacion_SelectedIndexChanged(object sender, EventArgs e)
        {
            generarGrafica();
        }
    }
}
