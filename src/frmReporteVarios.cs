/*
 * Runs the "Reportes Varios" window, which has three groups: dated reports exported to Excel,
 * charts by period and element, and a general export. The four report buttons call generar with a
 * number from 0 to 3; it checks the date order and then calls generarReporte, which builds a
 * ReporteDTO from the first date pickers and the cached branch, calls the matching ReporteModelo
 * query and exports the resulting table. btnConsultar reuses datosReporte, adds an operation code
 * and hands the rows to frmGrafica. The shared reporteModelo and reporteDTO fields are reused by
 * these handlers, and the Load handler must fill the combo boxes before btnConsultar casts their
 * SelectedValue.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Presentation.Formularios;
using Common.Utils;
using Common.Cache;
using Common.Objetos;
using Domain.Models;
using System.ComponentModel.DataAnnotations;
using Common.ValueObjects;

namespace Presentation.Formularios {
    public partial class frmReporteVarios : Form {

        /// <summary>
        /// Shared query object; its tipoConexion is set to SIMPLE before each report or chart
        /// query.
        /// </summary>
        ReporteModelo reporteModelo = new ReporteModelo();
        /// <summary>
        /// Overwritten on every report and chart run; generarGeneral uses its own local DTO
        /// instead.
        /// </summary>
        ReporteDTO reporteDTO = new ReporteDTO();

        public frmReporteVarios() {
            InitializeComponent();
        }

        private void btnCerrar_Click_1(object sender, EventArgs e) {
            this.Close();
        }

        private void btnMinimizar_Click(object sender, EventArgs e) {
            this.WindowState = FormWindowState.Minimized;
        }

        private void panelControlBox_MouseMove(object sender, MouseEventArgs e) {
            moverVentana();
        }

        private void lblBarraTitulo_MouseMove(object sender, MouseEventArgs e) {
            moverVentana();
        }

        /// <summary>
        /// Releases mouse capture and sends WM_SYSCOMMAND so Windows drags the form as if by its
        /// title bar.
        /// </summary>
        private void moverVentana() {
            Utils.ReleaseCapture();
            Utils.SendMessage(this.Handle, 0x112, 0xf012, 0);
        }



        private void btnFormasPago_Click(object sender, EventArgs e) {
            generar(0);
        }

        /// <summary>
        /// When validaciones fails it has already shown its message, so nothing is queried.
        /// </summary>
        private void generar(int tipoReporte) {
            if (!validaciones()) {
                return;
            }
            generarReporte(tipoReporte);
        }

        /// <summary>
        /// Codes: 0 gives FormasPago, 1 SeguimientoEnvios, 2 SeguimientoPedidosChofer, 3
        /// reporteFrentes; the name chosen here also becomes the export file and sheet name.
        /// </summary>
        private void generarReporte(int tipoReporte) {
            string nombreReporte = "";
            reporteModelo.tipoConexion = TipoConexion.SIMPLE;
            reporteDTO = datosReporte();

            if (tipoReporte == 0) {
                nombreReporte = "FormasPago";
                reporteDTO = reporteModelo.reporteFormasPago(reporteDTO);
            }

            if (tipoReporte == 1) {
                nombreReporte = "SeguimientoEnvios";
                reporteDTO = reporteModelo.reporteSeguimientoEnvio(reporteDTO);
            }
            if (tipoReporte == 2) {
                nombreReporte = "SeguimientoPedidosChofer";
                reporteDTO = reporteModelo.reportePedidosChofer(reporteDTO);
            }
            if (tipoReporte == 3) {
                nombreReporte = "reporteFrentes";
                reporteDTO = reporteModelo.reporteFrentes(reporteDTO);
            }
            // A null or empty result shows an alert and exports nothing.
            if (reporteDTO.reporte != null && reporteDTO.reporte.Rows.Count > 0) {
                if (tipoReporte == 2) {
                    DataSet ds = new DataSet();
                    DataView dv = new DataView(reporteDTO.reporte);
                    DataTable dtChofer = dv.ToTable(true, new string[] { "chofer" });
                    DataView dvTemp = new DataView();
                    DataTable dt = new DataTable();
                    foreach (DataRow dr in dtChofer.Rows) {
                        dvTemp = reporteDTO.reporte.DefaultView;
                        // Single quotes are doubled so a name containing an apostrophe stays a
                        // valid RowFilter literal.
                        dvTemp.RowFilter = string.Format("chofer='{0}'", dr["chofer"].ToString().Replace("'", "''"));
                        dt = dvTemp.ToTable();
                        dt.TableName = dr["chofer"].ToString();
                        ds.Tables.Add(dt);
                    }
                    reporteDTO.reporte.TableName = "Todos";
                    // The per-chofer tables are copies made by ToTable, so the original table can
                    // still join this DataSet.
                    ds.Tables.Add(reporteDTO.reporte);
                    Utils.exportarExcelEntregas(ds, "entregasChofer", "Entregas por Chofer");
                } else {
                    // Format places the report name before the current date, giving a file name
                    // like "FormasPago_[dd-MM-yyyy]".
                    Utils.exportarTablaExcel(reporteDTO.reporte, string.Format("{1}_[{0:dd-MM-yyyy}]",
                                                                        System.DateTime.Now,
                                                                        nombreReporte
                                                       ), nombreReporte);
                }
                reporteDTO.reporte.Dispose();
            } else {
                Mensajes.alert("No se encontró Información para exportar", this.Text);
            }
        }

        /// <summary>
        /// Reads only the first group's pickers, so the chart button also sends those dates.
        /// </summary>
        private ReporteDTO datosReporte() {
            ReporteDTO reporteDTO = new ReporteDTO();
            reporteDTO.fechaInicio = txtFechaInicio.Value;
            reporteDTO.fechaFin = txtFechaFin.Value;
            reporteDTO.sucursal = UsuarioLoginCache.sucursalActual;
            return reporteDTO;
        }

        private void btnSeguimientoEnvios_Click(object sender, EventArgs e) {

            generar(1);

        }

        private void btnPedidosChofer_Click(object sender, EventArgs e) {
            generar(2);

        }

        private void btnSalir_Click(object sender, EventArgs e) {
            this.Close();
        }

        /// <summary>
        /// cboElemento is limited to PEDIDO and FRENTE, and cboElementoReporte to four values, each
        /// ordered by numeric value; generarGeneral later compares the combo Text with these enum
        /// names.
        /// </summary>
        private void frmReporteVarios_Load(object sender, EventArgs e) {
            cboElemento.DataSource = Enum.GetValues(typeof(Elemento));
            cboElemento.DataSource = Enum.GetValues(typeof(Elemento)).Cast<Elemento>().Distinct()
                                    .OrderBy(x => (int)x)
                                    .Where(x => x == Elemento.PEDIDO || x == Elemento.FRENTE)                                    
                                    .ToList();

            cboPeriodo.DataSource = Enum.GetValues(typeof(PeriodoGrafica));
            cboElementoReporte.DataSource = Enum.GetValues(typeof(Elemento)).Cast<Elemento>().Distinct()
                                    .OrderBy(x => (int)x)
                                    .Where(x => x == Elemento.TODOS || x == Elemento.FRENTE || x == Elemento.TRASPASO || x == Elemento.PEDIDOS_FRENTES)                                    
                                    .ToList();
        }

        #region metodos privados
        /// <summary>
        /// Dates are compared as yyyyMMdd integers so the time of day is ignored; a start later on
        /// the same day as the end still passes.
        /// </summary>
        private bool validaciones() {
            bool valido = true;
            StringBuilder obligatorios = new StringBuilder();

            if (int.Parse(txtFechaInicio.Value.ToString("yyyyMMdd"))
                > int.Parse(txtFechaFin.Value.ToString("yyyyMMdd"))) {
                obligatorios.Append("==>La fecha inicial no puede ser mayor a la fecha final\n");
            }

            // The header and the message box appear only when at least one rule added a line.
            if (obligatorios.ToString().Trim().Length > 0) {
                if (obligatorios.ToString().Trim().Length > 0) {
                    obligatorios.Insert(0, "***********Información del Reporte***********\n");
                    obligatorios.Append("\n");
                }
                MessageBox.Show("Favor de especificar lo siguiente:\n\n" + obligatorios.ToString(), this.Text);
                valido = false;

            }

            return valido;
        }
        #endregion            

        /// <summary>
        /// Maps period and element to an operation code: PEDIDO gives 0, 1 or 2 for seven days,
        /// four weeks or six months, and FRENTE gives 3, 4 or 5; for example ULTIMAS_CUATRO with
        /// FRENTE sends 4. A period outside the three cases leaves -1.
        /// </summary>
        private void btnConsultar_Click(object sender, EventArgs e) {

            int operacion = -1;
            String tituloGrafica = "";
            reporteModelo.tipoConexion = TipoConexion.SIMPLE;
            reporteDTO = datosReporte();

            switch ((PeriodoGrafica)cboPeriodo.SelectedValue) {
                case PeriodoGrafica.ULTIMOS_SIETE:
                    operacion = (Elemento)cboElemento.SelectedValue == Elemento.PEDIDO ? 0 : 3;
                    tituloGrafica = "Grafica de los ultimos siete días "+((Elemento)cboElemento.SelectedValue).ToString();
                    break;
                case PeriodoGrafica.ULTIMAS_CUATRO:
                    operacion = (Elemento)cboElemento.SelectedValue == Elemento.PEDIDO ? 1 : 4;
                    tituloGrafica = "Grafica de las ultimas cuatro semanas " + ((Elemento)cboElemento.SelectedValue).ToString();
                    break;
                case PeriodoGrafica.ULTIMOS_SEIS:
                    operacion = (Elemento)cboElemento.SelectedValue == Elemento.PEDIDO ? 2 : 5;
                    tituloGrafica = "Grafica de los ultimos seis meses " + ((Elemento)cboElemento.SelectedValue).ToString();
                    break;
            }
            reporteDTO.operacion = operacion;

            reporteDTO = reporteModelo.reporteGraficas(reporteDTO);
            if (reporteDTO.reporte.Rows.Count > 0) {
                // The chart form receives this form, the title and the rows, and is disposed once
                // crearGrafica returns.
                frmGrafica frmGraficar = new frmGrafica();
                frmGraficar.crearGrafica(this, tituloGrafica, reporteDTO.reporte);
                frmGraficar.Dispose();
            } else {
                Mensajes.alert("No se encontró Información para generar la Gráfica", this.Text);
            }

            reporteDTO.reporte.Dispose();
        }

        private void btnFrentes_Click(object sender, EventArgs e) {
            generar(3);
        }

        /// <summary>
        /// The wait cursor is shown only while the general export runs synchronously.
        /// </summary>
        private void btnInformaciónGeneral_Click(object sender, EventArgs e) {
            Cursor.Current = Cursors.WaitCursor;
            generarGeneral(); 
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Uses the third group's own pickers; at most one of esTraspaso, esFrentes and esTodos
        /// becomes true, and PEDIDOS_FRENTES leaves all three false.
        /// </summary>
        private void generarGeneral() {
            ReporteDTO reporteDTO = new ReporteDTO();
            reporteDTO.fechaInicio = fechaInicioGeneral.Value;
            reporteDTO.fechaFin = fechaFinGeneral.Value;
            reporteDTO.sucursal = UsuarioLoginCache.sucursalActual;
            reporteDTO.esTraspaso = (cboElementoReporte.Text == "TRASPASO")? true: false;
            reporteDTO.esFrentes = (cboElementoReporte.Text == "FRENTE") ? true : false;
            reporteDTO.usuariosPermisos = null;
            reporteDTO.vieneDeReporte = true;
            reporteDTO.textoReporte = "TODOS";
            reporteDTO.frentesRecibidos = true;
            reporteDTO.esTodos = (cboElementoReporte.Text == "TODOS") ? true : false;

            DataTable dt = this.reporteModelo.informacionPendientesEntregados(reporteDTO);
            
            if (dt != null && dt.Rows.Count > 0) {
                // The primary key is cleared first because ADO.NET refuses to remove a column that
                // belongs to it.
                dt.PrimaryKey = null;
                Utils.eliminarColumnaDatatable(dt, new string[] { "idElemento", "idSucursalOrigen" });
                // File and sheet names get the selected element appended, such as
                // "InformacionGeneralFRENTE"; an empty result exports nothing and shows no
                // message.
                Utils.exportarTablaExcel(dt, "InformacionGeneral" + cboElementoReporte.Text, "informacionGeneral" + cboElementoReporte.Text,
                                        new string[] {
                                        "procesoCargando",
                                        "cargandoRuta",
                                        "rutaEntregado",
                                        "tTotal",
                                        "kmInicial",
                                        "kmFinal",
                                        "peso"
                                        });
            }
        }

    }
}
