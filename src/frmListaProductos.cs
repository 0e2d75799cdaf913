/*
 * Code-behind for a form that turns product data into Excel exports. On load it fills two
 * drop-downs, one with classification periods and one with storage locations, and each button then
 * runs one report. Handlers start from the ReporteDTO that datosReporte builds for the current
 * branch, add the selected location or period, and ask the shared ReporteModelo or a
 * CalendarioClasificacionModelo for a DataTable. A table with rows goes to one of the
 * Common.Utils.Utils export helpers, and an empty result shows an alert instead. The period-driven
 * reports refuse to run while the period combo holds the value -1.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Common.Cache;
using Domain.Models;
using Common.Utils;
using Common.Objetos;
using System.Linq;
using Common.Entities;
using Common.ValueObjects;
using Task = System.Threading.Tasks.Task;

namespace Presentation.Formularios
{
    public partial class frmListaProductos : Form
    {
        private Button btnListaProductos;
        private Button btnMaximosMinimos;
        private Button btnCalculadorCompras;
        private GroupBox gbClasificacion;
        private ComboBox cboProcesos;
        private Label label2;
        private Button btnProductosAyB;
        private GroupBox groupBox1;
        private Label lblUbicacion;
        private ComboBox cboUbicacion;
        private Button btnProductosRefrenciados;
        private Button btnValorInventario;
        private Button btnCatalogoParaContpaq;
        private Button btnHistorialInventario;
        /// <summary>
        /// One instance shared by every handler, so a tipoConexion assigned in one click is still
        /// set on later clicks.
        /// </summary>
        private ReporteModelo reporteModelo = new ReporteModelo();

        public frmListaProductos()
        {
            // This must run first, because it creates every control and attaches the Load and
            // Click handlers that the rest of the class depends on.
            InitializeComponent();
        }
      

        private void btnListaProductos_Click(object sender, EventArgs e)
        {
            reporteModelo.tipoConexion = TipoConexion.Local;
            ReporteDTO reporteDTO = datosReporte();
            // Choosing the "TODAS" entry sends -1 here, since cargarUbicaciones gives that label
            // to the location whose id is -1.
            reporteDTO.idUbicacion = long.Parse(cboUbicacion.SelectedValue.ToString());
            reporteDTO = reporteModelo.reporteProductos(reporteDTO);
            if (reporteDTO.reporte != null && reporteDTO.reporte.Rows.Count > 0)
            {
                // The file name carries the current day as day-month-year, and the table is
                // disposed only after a non-empty export.
                Common.Utils.Utils.exportarTablaExcel(reporteDTO.reporte, string.Format("ListadoProductos_[{0:dd-MM-yyyy}]", DateTime.Now), "Lista de Productos");
                reporteDTO.reporte.Dispose();
            }
            else {
                Mensajes.alert("No se encontró Información para exportar", this.Text);
            }
            
        }

        /// <summary>
        /// Builds a DTO whose Sucursal carries only the current branch id from the login cache;
        /// each caller then adds its own location, period or dates.
        /// </summary>
        private ReporteDTO datosReporte() {
            ReporteDTO reporteDTO = new ReporteDTO();
            reporteDTO.sucursal = new Sucursal()
            {
                idSucursal = UsuarioLoginCache.sucursalActual.idSucursal
            };
            return reporteDTO;
        }

        private void frmListaProductos_Load(object sender, EventArgs e)
        {
            // Both combos are filled on Load, before any button can be clicked, because the
            // handlers read their SelectedValue directly.
            buscarEjecuciones();
            cargarUbicaciones();
        }

        private void buscarEjecuciones()
        {
            CalendarioClasificacionModelo model = new CalendarioClasificacionModelo();
            IEnumerable<CalendarioClasificacion> lstCalendario = model.listaEjecuciones();
            // The list always starts with its "SELECCIONAR" entry (-1), so with no period the combo
            // shows only that entry and the buttons ask for a period.
            if (lstCalendario != null && lstCalendario.Count() > 0)
            {
                // DisplayMember and ValueMember are set before DataSource, so the combo binds once
                // with the intended display text and id.
                cboProcesos.DisplayMember = "textoClasificacion";
                cboProcesos.ValueMember = "idCalendarioClasificacion";
                cboProcesos.DataSource = lstCalendario;
            }
        }

        private void btnProductosAyB_Click(object sender, EventArgs e)
        {
            // SelectedValue holds idCalendarioClasificacion as bound in buscarEjecuciones, and a
            // value of -1 stops the handler before any query runs.
            if (int.Parse(cboProcesos.SelectedValue.ToString()) == -1)
            {
                Mensajes.alert("Favor de seleccionar un periodo para obtener el listado de productos A y B", this.Text);
            }
            else {
                reporteModelo.tipoConexion = TipoConexion.Local;
                ReporteDTO reporteDTO = datosReporte();
                // The same parsed period id is used to select which classification run feeds the A
                // and B report.
                reporteDTO.idCalendarioClasificacion = int.Parse(cboProcesos.SelectedValue.ToString());
                reporteDTO = reporteModelo.reporteProductoAyB(reporteDTO);
                if (reporteDTO.reporte.Rows.Count > 0) {
                    // These names go to the export as its fourth argument, next to the full table
                    // returned by reporteProductoAyB.
                    string[] removerColumnas = { "cantidadVendida", "porcentaje", "porcentajeAcumulado" };
                    Common.Utils.Utils.exportarTablaExcel(reporteDTO.reporte, string.Format("ProductosAyB_[{0:dd-MM-yyyy}]", DateTime.Now), "Lista de Productos", removerColumnas);
                }
                else {
                    Mensajes.alert("No se encontró Información para exportar", this.Text);
                }
                // Disposal happens on both branches here, after the export or after the alert.
                reporteDTO.reporte.Dispose();
            }
        }

        private void btnMaximosMinimos_Click(object sender, EventArgs e)
        {
            if (int.Parse(cboProcesos.SelectedValue.ToString()) == -1)
            {
                Mensajes.alert("Favor de seleccionar un periodo para obtener el listado de productos A y B", this.Text);
            }
            else
            {
                reporteModelo.tipoConexion = TipoConexion.Local;
                ReporteDTO reporteDTO = datosReporte();
                reporteDTO.idCalendarioClasificacion = int.Parse(cboProcesos.SelectedValue.ToString());
                reporteDTO = reporteModelo.reporteMaximosMinimos(reporteDTO);
                if (reporteDTO.reporte.Rows.Count > 0)
                {
                    string[] removerColumnas;
                    // These names are passed exactly as written, and "% " keeps its trailing space
                    // as part of the name.
                    removerColumnas = new string[] { "RESTRICCION DE COMPRA", "VENTAS EN UNIDADES DE LOS ULTIMOS 6 MESES", "% ", "PROM VENTA DIARIA (U.C.)", "DIAS DE ENTREGA DEL PROVEEDOR", "DIAS DE SEGURIDAD", "CICLO DE REVISION", "INVENTARIO MINIMO", "INVENTARIO MAXIMO" };
                    Common.Utils.Utils.exportarTablaExcel(reporteDTO.reporte, string.Format("ProductosMaxMin_[{0:dd-MM-yyyy}]", DateTime.Now), "Lista de Productos", removerColumnas);
                }
                else
                {
                    Mensajes.alert("No se encontró Información para exportar", this.Text);
                }
                reporteDTO.reporte.Dispose();
            }
        }

        private void btnCalculadorCompras_Click(object sender, EventArgs e)
        {
            if (int.Parse(cboProcesos.SelectedValue.ToString()) == -1)
            {
                Mensajes.alert("Favor de seleccionar un periodo para obtener el Calculador de Compras", this.Text);
            }
            else
            {
                // The calculator is generated synchronously on the UI thread, so the wait cursor
                // stays up until the export returns.
                Cursor.Current = Cursors.WaitCursor;
                generarCalculador();
                Cursor.Current = Cursors.Default;
            }
        }

        private void generarCalculador()
        {
            CalendarioClasificacion calendarioClasificacion = new CalendarioClasificacion();
            // The request object carries the period, the CalculadorCompra option and the branch
            // id, and obtenerCalculadorCompras uses it to build the calculator table.
            calendarioClasificacion.idCalendarioClasificacion = int.Parse(cboProcesos.SelectedValue.ToString());
            calendarioClasificacion.opcion = OpcionesReporte.CalculadorCompra;
            calendarioClasificacion.idSucursal = UsuarioLoginCache.sucursalActual.idSucursal;
            DataTable dtbl = new CalendarioClasificacionModelo().obtenerCalculadorCompras(calendarioClasificacion);
            if (dtbl != null && dtbl.Rows.Count > 0)
            {
                // The supplier purchase table is fetched for today's date only after the
                // calculator table has rows, and both tables go into the same export.
                DataTable dti = new CalendarioClasificacionModelo().proveedorCompras(new CalendarioCompras() { fechaCompra = DateTime.Now });
                Common.Utils.Utils.exportarExcelCalculador(dtbl, string.Format("CalculadorCompras_[{0:dd-MM-yyyy}]", DateTime.Now), "Lista de Productos",dti);
            }
            else
            {
                Mensajes.alert("No se encontró Información para exportar", this.Text);
            }
        }

        private void cargarUbicaciones()
        {
            UbicacionModelo ubicacionModelo = new UbicacionModelo();
            IEnumerable<Ubicacion> listaUbicaciones = ubicacionModelo.catalogo(true);
            // The location with id -1 is relabelled "TODAS" before binding, so that entry stands
            // for every location while its value stays -1.
            Ubicacion todas = listaUbicaciones.Where(x => x.idUbicacion ==  -1).FirstOrDefault();
            todas.textMostrar = "TODAS";
            cboUbicacion.DisplayMember = "textMostrar";
            cboUbicacion.ValueMember = "idUbicacion";
            cboUbicacion.DataSource = listaUbicaciones;
        }

        private void btnProductosRefrenciados_Click(object sender, EventArgs e)
        {
            reporteModelo.tipoConexion = TipoConexion.Local;
            ReporteDTO reporteDTO = datosReporte();
            // This report gets the whole current Sucursal object from the cache, not the id-only
            // one that datosReporte builds.
            reporteDTO.sucursal = UsuarioLoginCache.sucursalActual;
            DataSet ds = new DataSet();
            // The DTO returned here is reused as the input for the second query, and each
            // non-empty result becomes one table of the DataSet.
            reporteDTO = reporteModelo.reporteReferenciados(reporteDTO);
            if (reporteDTO.reporte.Rows.Count > 0) {
                ds.Tables.Add(reporteDTO.reporte);                
            }
            reporteDTO = reporteModelo.reporteReferenciadosMal(reporteDTO);
            if (reporteDTO.reporte.Rows.Count > 0)
            {
                // Table names in a DataSet must differ, so the second result is renamed before it
                // is added alongside the first.
                reporteDTO.reporte.TableName = "referenciados";
                ds.Tables.Add(reporteDTO.reporte);
            }
            // The export runs when at least one of the two queries returned rows; when both are
            // empty, the alert is shown.
            if (ds.Tables.Count == 0) {
                Mensajes.alert("No se encontró Información para exportar", this.Text);
            }
            else {
                Common.Utils.Utils.exportarExcelEntregas(ds, string.Format("ListadoProductosReferenciados_[{0:dd-MM-yyyy}]", DateTime.Now), "Lista de Productos Referenciados");
                reporteDTO.reporte.Dispose();
            }
        }

        private void btnValorInventario_Click(object sender, EventArgs e)
        {
            reporteModelo.tipoConexion = TipoConexion.Local;
            ReporteDTO reporteDTO = datosReporte();
            // This uses the same location rule as the product list, where -1 from the "TODAS"
            // entry goes straight to the query.
            reporteDTO.idUbicacion = long.Parse(cboUbicacion.SelectedValue.ToString());
            reporteDTO = reporteModelo.reporteValorInventario(reporteDTO);
            if (reporteDTO.reporte.Rows.Count > 0)
            {
                Common.Utils.Utils.exportarTablaExcel(reporteDTO.reporte, string.Format("ValorInventario_[{0:dd-MM-yyyy}]", DateTime.Now), "Lista de Productos");
            }
            else
            {
                Mensajes.alert("No se encontró Información para exportar", this.Text);
            }
            reporteDTO.reporte.Dispose();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnCatalogoParaContpaq_Click(object sender, EventArgs e)
        {
            // The Contpaqi catalog call takes no DTO, so neither the branch nor the selected
            // location is passed to it.
            ReporteDTO reporteDTO = reporteModelo.reporteCatalogoContpaq();
            if (reporteDTO.reporte.Rows.Count > 0)
            {
                Common.Utils.Utils.exportarTablaExcel(reporteDTO.reporte, string.Format("CATALOGO_PARA_CONTPAQ_[{0:dd-MM-yyyy}]", DateTime.Now), "Catalogo de Productos");
            }
            else
            {
                Mensajes.alert("No se encontró Información para exportar", this.Text);
            }
            reporteDTO.reporte.Dispose();
        }

        private void btnActualizarProductos_Click(object sender, EventArgs e)
        {
            reporteModelo.tipoConexion = TipoConexion.Local;
            ReporteDTO reporteDTO = datosReporte();
            reporteDTO.idUbicacion = long.Parse(cboUbicacion.SelectedValue.ToString());
            reporteDTO = reporteModelo.reporteProductosActualizarPrecios(reporteDTO);
            if (reporteDTO.reporte != null && reporteDTO.reporte.Rows.Count > 0)
            {
                reporteDTO.reporte.PrimaryKey = null;
                Common.Utils.Utils.actualizarPrecioProductos(reporteDTO.reporte, string.Format("ActualizarPreciosProductos_[{0:dd-MM-yyyy}]", DateTime.Now),"actualizarPrecios");
                reporteDTO.reporte.Dispose();
            }
            else
            {
                Mensajes.alert("No se encontró Información para exportar", this.Text);
            }
        }
        private void btnHistorialInventario_Click(object sender, EventArgs e)
        {
            ReporteDTO reporteDTO = datosReporte();
            // The start and end dates are both set to the current moment, so the history request
            // covers a single point in time.
            reporteDTO.fechaInicio = DateTime.Now;
            reporteDTO.fechaFin = DateTime.Now;
            // Only the table returned by the model is kept, assigned onto the DTO that was built
            // for the request.
            reporteDTO.reporte = reporteModelo.reporteHistorialInventario(reporteDTO);
            if (reporteDTO.reporte != null && reporteDTO.reporte.Rows.Count > 0)
            {
                // The single-element array hands the name "cantidad" to the export in the same
                // position the other reports use for their column lists.
                Common.Utils.Utils.exportarTablaExcel(reporteDTO.reporte, string.Format("HISTORIAL_INVENTARIO[{0:dd-MM-yyyy}]", DateTime.Now), "Historial Inventario Productos",new String[] { "cantidad" });
            }
        }
    }
}
