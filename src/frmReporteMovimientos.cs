/*
 * Queries warehouse movements and shows them in a grid, draws them as a chart, or exports them to
 * Excel, filtered by date range, movement type and reason, or as a kardex for one product. The
 * consult and chart buttons and Enter in either date picker call generar, which validates the
 * filters. generarReporte then builds a ReporteDTO from the controls through datosReporte and
 * passes it to ReporteModelo. The chosen product ids are kept in the Tag of txtCodigoInterno and
 * txtProductoRefrenciado, where "0" means none. Every filter change clears the grid's data source,
 * so export and reversal only ever see results from the current filters. Users with the right
 * permission can tick rows and generate opposite movements; this asks for confirmation and
 * authorization and then runs the query again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Common.Cache;
using Common.Contracts;
using Common.Entities;
using Common.Objetos;
using Common.Utils;
using Common.Views;
using Domain.Models;

namespace Presentation.Formularios
{
    /// <summary>
    /// Implements IOpenerRegresoProducto so that abrirFormulario can hand this form to frmProductos
    /// as its opener; the public buscarProducto overloads are the members that accept a product
    /// code from outside.
    /// </summary>
    public class frmReporteMovimientos : Form, IOpenerRegresoProducto
    {
        /// <summary>
        /// Reason catalog for the type currently selected; cargarMovimientos refills it, and a type
        /// change clears it first.
        /// </summary>
        private IEnumerable<CatalogoMovimientos> listaCatalogoMovimientos;
        
        private Button btnExportar;
        private Button btnConsultar;
        private DateTimePicker txtFechaInicio;
        private Label lblFechaInicio;
        private DateTimePicker txtFechaFin;
        private Label lblFechaFin;
        private Label lblMotivo;
        private ComboBox cboMotivo;
        private Label lblTipo;
        private ComboBox cboTipo;
        private DataGridView dgvMovimientos;
        private ReporteModelo reporteModelo = new ReporteModelo();
        /// <summary>
        /// Replaced on every run, first by the request from datosReporte and then by the model's
        /// answer, which carries the result table.
        /// </summary>
        private ReporteDTO reporteDTO = new ReporteDTO();
        private TextBox txtProducto;
        private Label lblCodigoInterno;
        private TextBox txtCodigoInterno;
        private Label lblProductoReferenciado;
        private TextBox txtProductoRefrenciado;
        private CheckBox chkKardex;
        private CatalogoMovimientosModelo catalogoMovimientosModelo = new CatalogoMovimientosModelo();
        private ProductoModelo productoModelo = new ProductoModelo();
        private Button btnGrafica;
        /// <summary>
        /// Set only by cargarTipos when the active parameter list contains
        /// EVITAR_TODOS_REPORTE_MOVIMIENTOS. cargarMovimientos reads it, so the types must be
        /// loaded before the reasons.
        /// </summary>
        private bool evitarTodos = false;
        private FlowLayoutPanel layoutBotones;
        private Panel panel3;
        private Panel panel4;
        private Panel panel1;
        private Panel panelColumnas;
        private CheckBox chkUsuario;
        private CheckBox chkConsecutivo;
        private CheckBox chkTipo;
        private CheckBox chkFechaSolicitud;
        private Button btnMovimientoContrario;
        private Panel panel8;
        private Label lblNumeroRegistros;
        private IContainer components = null;

        public frmReporteMovimientos()
        {
            InitializeComponent();
        }

        private void btnCerrar_Click_1(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnMinimizar_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void panelControlBox_MouseMove(object sender, MouseEventArgs e)
        {
            moverVentana();
        }

        private void lblBarraTitulo_MouseMove(object sender, MouseEventArgs e)
        {
            moverVentana();
        }
        
        /// <summary>
        /// Runs on each mouse move over the title bar label or the control-box panel: it releases
        /// mouse capture and then sends a fixed message to this form's handle through Utils.
        /// </summary>
        private void moverVentana()
        {
            Utils.ReleaseCapture();
            Utils.SendMessage(this.Handle, 274, 61458, 0);
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Exports the table currently bound to the grid; the product description goes into the
        /// header only in kardex mode.
        /// </summary>
        private void btnExportar_Click(object sender, EventArgs e)
        {

            // The row count is 0 after any filter change, because those handlers set the grid's
            // DataSource to null.
            if (dgvMovimientos.Rows.Count == 0)
            {
                Mensajes.alert("No se tiene información para exportar", this.Text);
                return;
            }

            var producto = chkKardex.Checked ? txtProducto.Text : "";

            Cursor.Current = Cursors.WaitCursor;

            // generarReporte binds a DataTable, so the cast holds. The copy keeps the grid's own
            // table untouched, and it still contains the added Sel column.
            var tabla = ((DataTable)dgvMovimientos.DataSource).Copy();
            // The app-settings branch id is parsed as a long; if it is one of the three listed
            // ids, the first logo is used, otherwise the second.
            var logo = Utils.inList(long.Parse(ConfigurationManager.AppSettings["idSucursal"].ToString()), new long[] { 100010, 100020, 100040 }) ? Properties.Resources.logoCuchillaOficial : Properties.Resources.logoTriunfoOficial;
            // The file name ends with today's date in dd-MM-yyyy format; the subtitle repeats the
            // date range exactly as the pickers display it.
            Utils.exportarExcelKardex(tabla, "reporteMovimientos" + DateTime.Now.ToString("dd-MM-yyyy"), $"Del: {txtFechaInicio.Text} al: {txtFechaFin.Text} generado el día: {DateTime.Now.ToString()}", producto, logo, Properties.Resources.logoPelbevan);

            Cursor.Current = Cursors.Default;
        }

        private void btnConsultar_Click(object sender, EventArgs e)
        {
            generar(false);
        }

        /// <summary>
        /// Shared by the grid and chart paths. Nothing is queried if validation fails, and the wait
        /// cursor is set only after validation passes.
        /// </summary>
        private void generar(bool esGrafica)
        {
            if (!validaciones(esGrafica))
            {
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            // The four column checkboxes are turned back on before rebinding, because every column
            // of a fresh result is visible. A box that was off fires its handler here, which shows
            // the column again and returns the borrowed width to its neighbour in the old grid.
            chkConsecutivo.Checked = true;
            chkFechaSolicitud.Checked = true;
            chkTipo.Checked = true;
            chkUsuario.Checked = true;
            generarReporte(esGrafica);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Clears the grid before calling the model, so an empty result leaves no stale rows. In
        /// grid mode the result is bound to the grid; in chart mode it is handed to frmGrafica and
        /// the grid stays empty.
        /// </summary>
        private void generarReporte(bool esGrafica)
        {
            reporteModelo.tipoConexion = Common.ValueObjects.TipoConexion.local;
            reporteDTO = datosReporte(esGrafica);
            dgvMovimientos.DataSource = null;
            reporteDTO = reporteModelo.reporteMovimientos(reporteDTO);
           
            if (reporteDTO.reporte != null && reporteDTO.reporte.Rows.Count > 0)
            {
                if (!esGrafica)
                {
                    // The editable Sel column is added at ordinal 0. ajustarTamanios sizes the
                    // columns by position and expects Sel at index 0, and
                    // guardarMovimientoContrario reads Cells[0].
                    reporteDTO.reporte.Columns.Add("Sel", typeof(bool));
                    reporteDTO.reporte.Columns["Sel"].SetOrdinal(0);
                    dgvMovimientos.DataSource = reporteDTO.reporte;
                    dgvMovimientos.Columns["Sel"].ReadOnly = false;
                    ajustarTamanios();
                }
                else
                {
                    var forma = new frmGrafica();
                    // A Tag of "0" means no product was chosen, so the chart title says all
                    // products; otherwise it names the product description in brackets.
                    var productoGrafica = $"para {(txtCodigoInterno.Tag.ToString() == "0" ? "todos los Productos" : "el producto [" + txtProducto.Text + "]")}";
                    forma.crearGrafica(reporteDTO, this, $"[{txtFechaInicio.Value.ToShortDateString()}]-[{txtFechaFin.Value.ToShortDateString()}] " + productoGrafica);
                    // The chart form is disposed as soon as crearGrafica returns.
                    forma.Dispose();
                }
            }
            else
            {
                Mensajes.alert("No se encontró Información para mostrar", this.Text);
            }

            // In chart mode the grid was cleared above, so the counter shows 0.
            lblNumeroRegistros.Text = dgvMovimientos.Rows.Count.ToString();
        }

        /// <summary>
        /// Makes only Sel editable, hides the id columns that the reversal still reads from the
        /// cells, then sets widths and numeric formats by column position.
        /// </summary>
        private void ajustarTamanios()
        {
            // The grid must be editable as a whole so that the Sel checkbox cells can be toggled;
            // the loop below locks every other column.
            dgvMovimientos.ReadOnly = false;
            foreach (DataGridViewColumn column in dgvMovimientos.Columns)
            {
                column.ReadOnly = !column.Name.Equals("Sel");
            }

            try
            {
                // Sel is shown only with VEN_REP_MOVI_CONTRA, the same permission that enables the
                // reversal button on load.
                dgvMovimientos.Columns["Sel"].Visible = UsuarioLoginCache.permisos.Contains("VEN_REP_MOVI_CONTRA");
                // Each hidden column is checked by name first, so a result that lacks one of them
                // is skipped without error.
                if (dgvMovimientos.Columns.Contains("idProducto"))
                {
                    dgvMovimientos.Columns["idProducto"].Visible = false;
                }
                if (dgvMovimientos.Columns.Contains("idCatalogoMovimiento"))
                {
                    dgvMovimientos.Columns["idCatalogoMovimiento"].Visible = false;
                }
                if (dgvMovimientos.Columns.Contains("cantidadVenta"))
                {
                    dgvMovimientos.Columns["cantidadVenta"].Visible = false;
                }
                if (dgvMovimientos.Columns.Contains("productoReferenciado"))
                {
                    dgvMovimientos.Columns["productoReferenciado"].Visible = false;
                }
                if (dgvMovimientos.Columns.Contains("identificador"))
                {
                    dgvMovimientos.Columns["identificador"].Visible = false;
                }
                if (dgvMovimientos.Columns.Contains("idAjusteAlmacen"))
                {
                    dgvMovimientos.Columns["idAjusteAlmacen"].Visible = false;
                }
                if (dgvMovimientos.Columns.Contains("idOrigen"))
                {
                    dgvMovimientos.Columns["idOrigen"].Visible = false;
                }
                if (dgvMovimientos.Columns.Contains("origen"))
                {
                    dgvMovimientos.Columns["origen"].Visible = false;
                }
            }
            catch
            {
            }

            // The widths go by index and assume the model returns the columns in the order noted
            // beside each line, with Sel first.
            dgvMovimientos.Columns[0].Width = 30;  //Sel
            dgvMovimientos.Columns[1].Width = 110; //F. SOLICITUD
            dgvMovimientos.Columns[2].Width = 250; //TIPO
            dgvMovimientos.Columns[3].Width = 145; //CONSEC.
            dgvMovimientos.Columns[4].Width = 170; //PRODUCTO
            dgvMovimientos.Columns[5].Width = 250; //DESCRIPCION
            dgvMovimientos.Columns[6].Width = 145; //CLIENTE/PROVEEDOR
            dgvMovimientos.Columns[7].Width = 100; //CANT.
            dgvMovimientos.Columns[8].Width = 100; //COSTO
            dgvMovimientos.Columns[9].Width = 100; //PRCIO
            dgvMovimientos.Columns[10].Width = 250; //MOTIVO
            dgvMovimientos.Columns[11].Width = 100; //Usuario
            dgvMovimientos.Columns[12].Width = 110; //Usuario Final
            
            // N2 shows two decimals with group separators; under a culture that uses comma
            // grouping, 1234.5 is shown as 1,234.50.
            dgvMovimientos.Columns[7].DefaultCellStyle.Format = "N2";
            dgvMovimientos.Columns[8].DefaultCellStyle.Format = "N2";
            dgvMovimientos.Columns[9].DefaultCellStyle.Format = "N2";

            dgvMovimientos.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvMovimientos.Columns[8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvMovimientos.Columns[9].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

        }

        /// <summary>
        /// Builds a fresh request from the current controls. operacion is 0 for the grid, 2 for
        /// kardex and 1 for the chart; the chart value is assigned last, so it wins if kardex is
        /// also checked.
        /// </summary>
        private ReporteDTO datosReporte(bool esGrafica)
        {
            var reporte = new ReporteDTO();
            reporte.sucursal = new Sucursal() { idSucursal = UsuarioLoginCache.sucursalActual.idSucursal };
            // The Tag holds the product id as text, and "0" when no product is selected.
            reporte.idProducto = long.Parse(txtCodigoInterno.Tag.ToString());
            reporte.esKardex = chkKardex.Checked;
            reporte.fechaInicio = txtFechaInicio.Value;
            reporte.fechaFin = txtFechaFin.Value;
            // cargarTipos binds a list of TipoAjuste values, so SelectedItem is an enum value that
            // is sent as its integer.
            reporte.tipo = (int)(Common.ValueObjects.TipoAjuste)cboTipo.SelectedItem;
            // ValueMember is idCatalogoMovimiento, so SelectedValue is the reason id.
            reporte.idCatalogoMovimiento = int.Parse(cboMotivo.SelectedValue.ToString());
            reporte.operacion = 0;

            if (chkKardex.Checked)
            {
                reporte.operacion = 2;
                // A kardex is queried for the referenced product's id, not for the product that
                // was typed.
                reporte.idProducto = long.Parse(txtProductoRefrenciado.Tag.ToString());
            }

            if (esGrafica)
            {
                reporte.operacion = 1;
            }

            return reporte;
        }

        /// <summary>
        /// Collects every missing filter into one message and shows it once; the method returns
        /// false whenever any line was added.
        /// </summary>
        private bool validaciones(bool esGrafica)
        {
            bool flag = true;

            var mensaje = new StringBuilder();

            // In kardex mode the type and reason combos are disabled, so their checks are skipped.
            if ((Common.ValueObjects.TipoAjuste)cboTipo.SelectedItem == Common.ValueObjects.TipoAjuste.NO_APLICA_TIPO_MOVIMIENTO && !chkKardex.Checked)
            {
                mensaje.Append("==>Especificar un Tipo\n");
            }

            if (!esGrafica)
            {
                if (cboMotivo.SelectedValue.ToString().Equals("-1") && !chkKardex.Checked)
                {
                    mensaje.Append("==>El Motivo\n");
                }

                // A kardex needs both the product and its referenced product to have been found,
                // meaning neither Tag is still "0".
                if (chkKardex.Checked && (txtCodigoInterno.Tag.ToString() == "0" || txtProductoRefrenciado.Tag.ToString() == "0"))
                {
                    mensaje.Append("==>Para el cardex es necesario especificar un producto\n");
                }
            }

            // Comparing yyyyMMdd integers looks only at calendar days, so two pickers on the same
            // day with different times compare equal and pass.
            if (int.Parse(txtFechaInicio.Value.ToString("yyyyMMdd")) > int.Parse(txtFechaFin.Value.ToString("yyyyMMdd")))
            {
                mensaje.Append("==>La fecha inicial no puede ser mayor a la fecha final\n");
            }

            if (mensaje.ToString().Trim().Length > 0)
            {
                if (mensaje.ToString().Trim().Length > 0)
                {
                    // The header is inserted at position 0, above the list of missing items.
                    mensaje.Insert(0, "***********Información del Reporte***********\n");
                    mensaje.Append("\n");
                }

                MessageBox.Show("Favor de especificar lo siguiente:\n\n" + mensaje.ToString(), this.Text);
                flag = false;
            }

            return flag;
        }
        
        /// <summary>
        /// A changed start date invalidates the shown results.
        /// </summary>
        private void txtFechaInicio_ValueChanged(object sender, EventArgs e)
        {
            dgvMovimientos.DataSource = null;

        }

        private void txtFechaFin_ValueChanged(object sender, EventArgs e)
        {
            dgvMovimientos.DataSource = null;
        }

        private void cboVentas_SelectedIndexChanged(object sender, EventArgs e)
        {
            dgvMovimientos.DataSource = null;
        }
        
        /// <summary>
        /// A new type has its own reason catalog, so the reason combo is reloaded for it.
        /// </summary>
        private void cboTipo_SelectedIndexChanged(object sender, EventArgs e)
        {
            dgvMovimientos.DataSource = null;
            listaCatalogoMovimientos = null;

            cargarMovimientos((Common.ValueObjects.TipoAjuste)cboTipo.SelectedItem);
        }

        /// <summary>
        /// The catalogs are loaded first so that the combos hold values before any query can run.
        /// </summary>
        private void frmReporteMovimientos_Load(object sender, EventArgs e)
        {
            cargarCatalogos();
            agregarTips();
            btnMovimientoContrario.Enabled = UsuarioLoginCache.permisos.Contains("VEN_REP_MOVI_CONTRA");
        }
        
        private void agregarTips()
        {
            var toolTip1 = new ToolTip();

            toolTip1.SetToolTip(this.btnConsultar, "Consultar información");
            toolTip1.SetToolTip(this.btnGrafica, "Generar gráfica");
            toolTip1.SetToolTip(this.btnExportar, "Exportar a Excel");
            toolTip1.SetToolTip(this.btnMovimientoContrario, "Generar Movimiento Contrario");

        }

        /// <summary>
        /// cargarTipos must run first because it sets evitarTodos. The reasons are then loaded for
        /// the type with value 1.
        /// </summary>
        private void cargarCatalogos()
        {
            cargarTipos();
            cargarMovimientos((Common.ValueObjects.TipoAjuste)1);
        }

        /// <summary>
        /// Lists every TipoAjuste value in ascending numeric order except
        /// NO_APLICA_TIPO_MOVIMIENTO, replacing the design-time items. With the parameter active,
        /// the value -1 is also left out.
        /// </summary>
        private void cargarTipos()
        {
            if (UsuarioLoginCache.parametrosActivos != null && UsuarioLoginCache.parametrosActivos.Contains(Parametros.EVITAR_TODOS_REPORTE_MOVIMIENTOS))
            {
                evitarTodos = true;
                cboTipo.DataSource = Enum.GetValues(typeof(Common.ValueObjects.TipoAjuste)).OfType<Common.ValueObjects.TipoAjuste>().OrderBy(y => (int)y).Where(z => z != Common.ValueObjects.TipoAjuste.NO_APLICA_TIPO_MOVIMIENTO && (int)z != -1).ToList();
            }
            else 
            {
                cboTipo.DataSource = Enum.GetValues(typeof(Common.ValueObjects.TipoAjuste)).OfType<Common.ValueObjects.TipoAjuste>().OrderBy(y => (int)y).Where(z => z != Common.ValueObjects.TipoAjuste.NO_APLICA_TIPO_MOVIMIENTO).ToList();
            }
        }

        /// <summary>
        /// DisplayMember and ValueMember are set before DataSource, so the binding uses them
        /// straight away. ToList fixes the filtered list at this moment.
        /// </summary>
        private void cargarMovimientos(Common.ValueObjects.TipoAjuste tipo)
        {
            listaCatalogoMovimientos = catalogoMovimientosModelo.catalogo(tipo);
            cboMotivo.DisplayMember = "descripcion";
            cboMotivo.ValueMember = "idCatalogoMovimiento";

            if (evitarTodos)
            {
                // With evitarTodos every negative id is dropped; otherwise only id -1 is dropped.
                cboMotivo.DataSource = listaCatalogoMovimientos.Where(x => x.idCatalogoMovimiento > -1).ToList();
            }
            else 
            {
                cboMotivo.DataSource = listaCatalogoMovimientos.Where(x => x.idCatalogoMovimiento != -1).ToList();
            }
        }

        /// <summary>
        /// A kardex ignores type and reason and has no chart, so those controls are locked while it
        /// is checked.
        /// </summary>
        private void chkKardex_CheckedChanged(object sender, EventArgs e)
        {
            cboTipo.Enabled = !chkKardex.Checked;
            cboMotivo.Enabled = !chkKardex.Checked;
            btnGrafica.Enabled = !chkKardex.Checked;
            dgvMovimientos.DataSource = null;
        }

        /// <summary>
        /// The selection is reset before the lookup, so a code that is not found leaves both Tags
        /// at "0".
        /// </summary>
        private void txtCodigoInterno_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                limpiarProducto();

                // Goes through the overload that marks the lookup as coming from a typed code.
                buscarProducto(txtCodigoInterno.Text.Trim(),false);
            }
        }

        /// <summary>
        /// Resets the product selection to its empty state and clears the grid, because any result
        /// depended on the old product.
        /// </summary>
        private void limpiarProducto()
        {
            txtCodigoInterno.Tag = "0";
            txtProductoRefrenciado.Tag = "0";
            txtProducto.Text = "";
            txtProductoRefrenciado.Text = "";
            dgvMovimientos.DataSource = null;
        }

        /// <summary>
        /// KeyPreview is on, so F9 works from any control; it clears the current product and opens
        /// the product search.
        /// </summary>
        private void frmReporteMovimientos_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.F9)
            {
                limpiarProducto();
                obtenerProductos();
            }
        }

        private void obtenerProductos()
        {
            abrirFormulario<frmProductos>(true);
        }

        /// <summary>
        /// Reuses an owned instance of MyForm if one exists, otherwise creates one. For
        /// frmProductos (matched by Name) it shows the return button and registers this form as the
        /// opener. The form is shown modeless, owned by this one.
        /// </summary>
        private void abrirFormulario<MyForm>(bool permiteRegreso) where MyForm : Form, new()
        {
            Form formBuscado = (from frm in OwnedForms.OfType<MyForm>() select frm).FirstOrDefault();
            if (formBuscado == null)
            {
                formBuscado = new MyForm();
            }

            if (permiteRegreso)
            {
                if (formBuscado.Name.Equals("frmProductos"))
                {
                    (formBuscado as frmProductos).btnRegresar.Visible = true;
                    (formBuscado as frmProductos).iOpenerRegresoProducto = this;
                    (formBuscado as frmProductos).vieneDeReporte = true;
                }
            }

            formBuscado.WindowState = FormWindowState.Normal;
            formBuscado.Show(this);
            formBuscado.BringToFront();
        }

        /// <summary>
        /// Always passes vieneDeCodigo as true, which turns on the filter for products in
        /// Listas.productosEnvio.
        /// </summary>
        public void buscarProducto(string codigoInterno,bool vieneDeRegreso)
        {
            buscarProducto(codigoInterno,true,vieneDeRegreso);
        }
        /// <summary>
        /// Looks the code up with productoVenta. A product from a typed code that appears in
        /// Listas.productosEnvio is ignored, so the fields stay cleared.
        /// </summary>
        public void buscarProducto(string codigoInterno, bool vieneDeCodigo,bool vieneDeRegreso)
        {
            var producto = productoModelo.productoVenta(codigoInterno);

            if (producto != null)
            {
                if (vieneDeCodigo && Listas.productosEnvio().Contains(producto.codigoInterno))
                {
                    return;
                }

                // Setting the text can fire TextChanged, which runs limpiarProducto. That is why
                // the Tag and the other fields are filled only after this line.
                txtCodigoInterno.Text = producto.codigoInterno;
                txtCodigoInterno.Tag = producto.idProducto.ToString();
                txtProducto.Text = producto.descripcion;
                // The raw reference id is shown first; if the referenced product is not found, the
                // text stays that way and its Tag stays "0".
                txtProductoRefrenciado.Text = producto.productoReferencia.ToString();

                var productoRef = productoModelo.productoPorId(producto.productoReferencia, UsuarioLoginCache.sucursalActual.idSucursal);

                if (productoRef != null)
                {
                    txtProductoRefrenciado.Text = string.Format("[{0}] - [{1}]", productoRef.codigoInterno, productoRef.descripcion);
                    txtProductoRefrenciado.Tag = productoRef.idProducto.ToString();
                }
            }
        }

        /// <summary>
        /// Any edit to the code drops the previous selection until Enter looks it up again.
        /// </summary>
        private void txtCodigoInterno_TextChanged(object sender, EventArgs e)
        {
            limpiarProducto();
        }

        private void btnGrafica_Click(object sender, EventArgs e)
        {
            generar(true);
        }

        private void txtFechaInicio_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                generar(false);
            }
        }

        private void txtFechaFin_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                generar(false);
            }
        }

        /// <summary>
        /// Hiding a column gives its width to a neighbour, and showing it takes the width back.
        /// With F. SOLICITUD at 110 and DESCRIPCION at 250, unchecking gives 360 and checking again
        /// returns 250.
        /// </summary>
        private void chkFechaSolicitud_CheckedChanged(object sender, EventArgs e)
        {
            if (dgvMovimientos.Columns.Contains("F. SOLICITUD"))
            {
                dgvMovimientos.Columns["F. SOLICITUD"].Visible = chkFechaSolicitud.Checked;
                if (dgvMovimientos.Columns.Contains("DESCRIPCION"))
                {
                    dgvMovimientos.Columns["DESCRIPCION"].Width = !chkFechaSolicitud.Checked ? dgvMovimientos.Columns["DESCRIPCION"].Width + dgvMovimientos.Columns["F. SOLICITUD"].Width : dgvMovimientos.Columns["DESCRIPCION"].Width - dgvMovimientos.Columns["F. SOLICITUD"].Width;
                }
            }
        }

        /// <summary>
        /// The same pattern, with the width shared between Usuario and CLIENTE/PROVEEDOR.
        /// </summary>
        private void chkUsuario_CheckedChanged(object sender, EventArgs e)
        {
            if (dgvMovimientos.Columns.Contains("Usuario"))
            {
                dgvMovimientos.Columns["Usuario"].Visible = chkUsuario.Checked;
                if (dgvMovimientos.Columns.Contains("CLIENTE/PROVEEDOR"))
                {
                    dgvMovimientos.Columns["CLIENTE/PROVEEDOR"].Width = !chkUsuario.Checked ? dgvMovimientos.Columns["CLIENTE/PROVEEDOR"].Width + dgvMovimientos.Columns["Usuario"].Width : dgvMovimientos.Columns["CLIENTE/PROVEEDOR"].Width - dgvMovimientos.Columns["Usuario"].Width;
                }
            }
        }

        /// <summary>
        /// TIPO also lends its width to CLIENTE/PROVEEDOR, so that column can hold both borrowed
        /// widths at once.
        /// </summary>
        private void chkTipo_CheckedChanged(object sender, EventArgs e)
        {
            if (dgvMovimientos.Columns.Contains("TIPO"))
            {
                dgvMovimientos.Columns["TIPO"].Visible = chkTipo.Checked;
                if (dgvMovimientos.Columns.Contains("CLIENTE/PROVEEDOR"))
                {
                    dgvMovimientos.Columns["CLIENTE/PROVEEDOR"].Width = !chkTipo.Checked ? dgvMovimientos.Columns["CLIENTE/PROVEEDOR"].Width + dgvMovimientos.Columns["TIPO"].Width : dgvMovimientos.Columns["CLIENTE/PROVEEDOR"].Width - dgvMovimientos.Columns["TIPO"].Width;
                }
            }
        }

        /// <summary>
        /// CONSEC. lends its width to PRODUCTO.
        /// </summary>
        private void chkConsecutivo_CheckedChanged(object sender, EventArgs e)
        {
            if (dgvMovimientos.Columns.Contains("CONSEC."))
            {
                dgvMovimientos.Columns["CONSEC."].Visible = chkConsecutivo.Checked;
                if (dgvMovimientos.Columns.Contains("PRODUCTO"))
                {
                    dgvMovimientos.Columns["PRODUCTO"].Width = !chkConsecutivo.Checked ? dgvMovimientos.Columns["PRODUCTO"].Width + dgvMovimientos.Columns["CONSEC."].Width : dgvMovimientos.Columns["PRODUCTO"].Width - dgvMovimientos.Columns["CONSEC."].Width;
                }
            }
        }

        /// <summary>
        /// The cursor is restored here because guardarMovimientoContrario sets the wait cursor and
        /// may return from several points.
        /// </summary>
        private void btnMovimientoContrario_Click(object sender, EventArgs e)
        {
            guardarMovimientoContrario();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Builds one reversal request per ticked row from the visible and hidden cells. All rows
        /// must share the same reason id. After confirmation and authorization the batch is saved,
        /// and if the model reports a count above 0 an audit entry is written and the query runs
        /// again.
        /// </summary>
        private void guardarMovimientoContrario()
        {
            // A row is ticked when its Sel cell text is "True". The query is lazy and is evaluated
            // again by each Count() and by the foreach below.
            var seleccionados = dgvMovimientos.Rows.Cast<DataGridViewRow>().Where(x => x.Cells[0].Value.ToString() == "True");

            if (dgvMovimientos.Rows.Count == 0 || seleccionados.Count() == 0)
            {
                Mensajes.alert("Seleccionar al menos un registro", this.Text);
                return;
            }
            
            var datos = new List<MovimientoContrarioDTO>();
            foreach (DataGridViewRow fila in seleccionados)
            {
                datos.Add(new MovimientoContrarioDTO
                {
                    idAjusteAlmacen = int.Parse(fila.Cells["idAjusteAlmacen"].Value.ToString()),
                    descripcion = "MOV. CONTRARIO " + fila.Cells["DESCRIPCION"].Value.ToString(),
                    idProducto = long.Parse(fila.Cells["idProducto"].Value.ToString()),
                    idCatalogoMovimiento = int.Parse(fila.Cells["idCatalogoMovimiento"].Value.ToString()),
                    cantidadVenta = double.Parse(fila.Cells["cantidadVenta"].Value.ToString()),
                    productoReferenciado = long.Parse(fila.Cells["productoReferenciado"].Value.ToString()),
                    identificador = int.Parse(fila.Cells["identificador"].Value.ToString()),
                    cantidad = double.Parse(fila.Cells["CANT."].Value.ToString()),
                    consecutivo = int.Parse(fila.Cells["CONSEC."].Value.ToString()),
                    idSucursal = UsuarioLoginCache.sucursalActual.idSucursal,
                    idOrigen = long.Parse(fila.Cells["idOrigen"].Value.ToString()),
                    origen = (Common.ValueObjects.OrigenAjuste)int.Parse(fila.Cells["origen"].Value.ToString()),
                    tipo = Utils.ParseEnum<Common.ValueObjects.TipoAjuste>(fila.Cells["TIPO"].Value.ToString())
                });
            }

            if (datos.Count() == 0)
            {
                Mensajes.alert("Es requerido al menos un registro", this.Text);
                return;
            }

            // For example, reason ids 5, 5 and 7 give 2 distinct values, and the batch is
            // rejected.
            int tiposDistintos = datos.Select(x => x.idCatalogoMovimiento).Distinct().Count();

            if (tiposDistintos > 1)
            {
                Mensajes.alert("Todos los movimientos seleccionados deben de ser del mismo tipo", this.Text);
                return;
            }

            if (MessageBox.Show("¿Confirma que desea generar los movimientos contrarios de los registros seleccionados?.", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
            {
                return;
            }

            // Requires the VEN_REP_MOVI_CON_AUT permission and a comment; the returned object is
            // also what the audit records.
            var autorizacion = autorizar("VEN_REP_MOVI_CON_AUT",true);

            if (!autorizacion.autorizado)
            {
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            var model = new AjustesAlmacenModelo();

            var exec = model.guardarMovimientosContrarios(datos);

            if (exec > 0)
            {
                // Lists each reversed row as identificador-consecutivo, so rows 12/3 and 12/4 give
                // "MOVIMIENTO CONTRARIO [12-3,12-4]". The query is then run again to show the new
                // state.
                new AuditoriaModelo().guardar(autorizacion, "MOVIMIENTO CONTRARIO [" + string.Join(",", datos.Select(x => $"{x.identificador}-{x.consecutivo}").ToList()) + "]", "");
                generar(false);
            }
        }

        /// <summary>
        /// Delegates to frmConfirmarAccion with this form as owner and passes its result back
        /// unchanged.
        /// </summary>
        private Common.Objetos.CancelacionDTO autorizar(string permisoValidar, bool requiereComentarios)
        {
            var acceso = new frmConfirmarAccion();
            return acceso.confirmarAccion(permisoValidar, requiereComentarios, this, false, false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the filter panels, buttons and grid and wires their events. The design-time combo
        /// items are replaced when the catalogs load. The column checkboxes start checked to match
        /// a freshly bound grid.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle estiloEncabezados = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloFilas = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmReporteMovimientos));
            this.txtFechaInicio = new DateTimePicker();
            this.lblFechaInicio = new Label();
            this.txtFechaFin = new DateTimePicker();
            this.lblFechaFin = new Label();
            this.lblMotivo = new Label();
            this.cboMotivo = new ComboBox();
            this.lblTipo = new Label();
            this.cboTipo = new ComboBox();
            this.dgvMovimientos = new DataGridView();
            this.txtProducto = new TextBox();
            this.lblCodigoInterno = new Label();
            this.txtCodigoInterno = new TextBox();
            this.lblProductoReferenciado = new Label();
            this.txtProductoRefrenciado = new TextBox();
            this.chkKardex = new CheckBox();
            this.btnExportar = new Button();
            this.btnConsultar = new Button();
            this.btnGrafica = new Button();
            this.layoutBotones = new FlowLayoutPanel();
            this.panel3 = new Panel();
            this.panel4 = new Panel();
            this.btnMovimientoContrario = new Button();
            this.panel1 = new Panel();
            this.panelColumnas = new Panel();
            this.chkUsuario = new CheckBox();
            this.chkConsecutivo = new CheckBox();
            this.chkTipo = new CheckBox();
            this.chkFechaSolicitud = new CheckBox();
            this.panel8 = new Panel();
            this.lblNumeroRegistros = new Label();
            ((ISupportInitialize)this.dgvMovimientos).BeginInit();
            this.layoutBotones.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelColumnas.SuspendLayout();
            this.panel8.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtFechaInicio
            // 
            this.txtFechaInicio.CustomFormat = "dd/MM/yyyy";
            this.txtFechaInicio.Font = new Font("Microsoft Sans Serif", 12.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtFechaInicio.Format = DateTimePickerFormat.Custom;
            this.txtFechaInicio.Location = new Point(501, 6);
            this.txtFechaInicio.Name = "txtFechaInicio";
            this.txtFechaInicio.Size = new Size(115, 27);
            this.txtFechaInicio.TabIndex = 2;
            this.txtFechaInicio.ValueChanged += new EventHandler(this.txtFechaInicio_ValueChanged);
            this.txtFechaInicio.KeyDown += new KeyEventHandler(this.txtFechaInicio_KeyDown);
            // 
            // lblFechaInicio
            // 
            this.lblFechaInicio.AutoSize = true;
            this.lblFechaInicio.BackColor = Color.Transparent;
            this.lblFechaInicio.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblFechaInicio.Location = new Point(442, 9);
            this.lblFechaInicio.Name = "lblFechaInicio";
            this.lblFechaInicio.Size = new Size(57, 20);
            this.lblFechaInicio.TabIndex = 57;
            this.lblFechaInicio.Text = "Inicio:";
            // 
            // txtFechaFin
            // 
            this.txtFechaFin.CustomFormat = "dd/MM/yyyy";
            this.txtFechaFin.Font = new Font("Microsoft Sans Serif", 12.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtFechaFin.Format = DateTimePickerFormat.Custom;
            this.txtFechaFin.Location = new Point(664, 6);
            this.txtFechaFin.Name = "txtFechaFin";
            this.txtFechaFin.Size = new Size(115, 27);
            this.txtFechaFin.TabIndex = 3;
            this.txtFechaFin.ValueChanged += new EventHandler(this.txtFechaFin_ValueChanged);
            this.txtFechaFin.KeyDown += new KeyEventHandler(this.txtFechaFin_KeyDown);
            // 
            // lblFechaFin
            // 
            this.lblFechaFin.AutoSize = true;
            this.lblFechaFin.BackColor = Color.Transparent;
            this.lblFechaFin.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblFechaFin.Location = new Point(619, 9);
            this.lblFechaFin.Name = "lblFechaFin";
            this.lblFechaFin.Size = new Size(39, 20);
            this.lblFechaFin.TabIndex = 58;
            this.lblFechaFin.Text = "Fin:";
            // 
            // lblMotivo
            // 
            this.lblMotivo.AutoSize = true;
            this.lblMotivo.BackColor = Color.Transparent;
            this.lblMotivo.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblMotivo.Location = new Point(153, 9);
            this.lblMotivo.Name = "lblMotivo";
            this.lblMotivo.Size = new Size(61, 20);
            this.lblMotivo.TabIndex = 56;
            this.lblMotivo.Text = "Motivo";
            // 
            // cboMotivo
            // 
            this.cboMotivo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboMotivo.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.cboMotivo.FormattingEnabled = true;
            this.cboMotivo.Items.AddRange(new object[] {
            "TODAS",
            "TICKETS",
            "REMISIONES"});
            this.cboMotivo.Location = new Point(220, 6);
            this.cboMotivo.Name = "cboMotivo";
            this.cboMotivo.Size = new Size(218, 28);
            this.cboMotivo.TabIndex = 1;
            this.cboMotivo.SelectedIndexChanged += new EventHandler(this.cboVentas_SelectedIndexChanged);
            // 
            // lblTipo
            // 
            this.lblTipo.AutoSize = true;
            this.lblTipo.BackColor = Color.Transparent;
            this.lblTipo.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTipo.Location = new Point(5, 9);
            this.lblTipo.Name = "lblTipo";
            this.lblTipo.Size = new Size(43, 20);
            this.lblTipo.TabIndex = 54;
            this.lblTipo.Text = "Tipo";
            // 
            // cboTipo
            // 
            this.cboTipo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboTipo.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.cboTipo.FormattingEnabled = true;
            this.cboTipo.Items.AddRange(new object[] {
            "ENTRADA",
            "SALIDA"});
            this.cboTipo.Location = new Point(54, 6);
            this.cboTipo.Name = "cboTipo";
            this.cboTipo.Size = new Size(96, 28);
            this.cboTipo.TabIndex = 0;
            this.cboTipo.SelectedIndexChanged += new EventHandler(this.cboTipo_SelectedIndexChanged);
            // 
            // dgvMovimientos
            // 
            this.dgvMovimientos.AllowUserToAddRows = false;
            this.dgvMovimientos.AllowUserToDeleteRows = false;
            this.dgvMovimientos.AllowUserToResizeColumns = false;
            this.dgvMovimientos.AllowUserToResizeRows = false;
            this.dgvMovimientos.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.dgvMovimientos.BackgroundColor = Color.Silver;
            this.dgvMovimientos.BorderStyle = BorderStyle.None;
            this.dgvMovimientos.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.dgvMovimientos.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            estiloEncabezados.Alignment = DataGridViewContentAlignment.MiddleCenter;
            estiloEncabezados.BackColor = SystemColors.HotTrack;
            estiloEncabezados.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            estiloEncabezados.ForeColor = Color.White;
            estiloEncabezados.SelectionBackColor = SystemColors.Highlight;
            estiloEncabezados.SelectionForeColor = SystemColors.HighlightText;
            estiloEncabezados.WrapMode = DataGridViewTriState.True;
            this.dgvMovimientos.ColumnHeadersDefaultCellStyle = estiloEncabezados;
            this.dgvMovimientos.ColumnHeadersHeight = 35;
            this.dgvMovimientos.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvMovimientos.EnableHeadersVisualStyles = false;
            this.dgvMovimientos.Location = new Point(9, 90);
            this.dgvMovimientos.Name = "dgvMovimientos";
            this.dgvMovimientos.ReadOnly = true;
            this.dgvMovimientos.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.dgvMovimientos.RowHeadersVisible = false;
            this.dgvMovimientos.RowHeadersWidth = 51;
            estiloFilas.BackColor = Color.Silver;
            estiloFilas.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            estiloFilas.ForeColor = Color.Black;
            estiloFilas.SelectionBackColor = Color.CadetBlue;
            estiloFilas.SelectionForeColor = Color.White;
            this.dgvMovimientos.RowsDefaultCellStyle = estiloFilas;
            this.dgvMovimientos.RowTemplate.Height = 24;
            this.dgvMovimientos.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvMovimientos.Size = new Size(1358, 585);
            this.dgvMovimientos.TabIndex = 63;
            this.dgvMovimientos.TabStop = false;
            // 
            // txtProducto
            // 
            this.txtProducto.BackColor = SystemColors.Control;
            this.txtProducto.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold);
            this.txtProducto.Location = new Point(155, 8);
            this.txtProducto.MaxLength = 80;
            this.txtProducto.Name = "txtProducto";
            this.txtProducto.ReadOnly = true;
            this.txtProducto.Size = new Size(467, 23);
            this.txtProducto.TabIndex = 72;
            this.txtProducto.TabStop = false;
            // 
            // lblCodigoInterno
            // 
            this.lblCodigoInterno.AutoSize = true;
            this.lblCodigoInterno.BackColor = Color.Transparent;
            this.lblCodigoInterno.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold);
            this.lblCodigoInterno.Location = new Point(5, 11);
            this.lblCodigoInterno.Name = "lblCodigoInterno";
            this.lblCodigoInterno.Size = new Size(58, 17);
            this.lblCodigoInterno.TabIndex = 75;
            this.lblCodigoInterno.Tag = "0";
            this.lblCodigoInterno.Text = "Código";
            // 
            // txtCodigoInterno
            // 
            this.txtCodigoInterno.BackColor = SystemColors.Control;
            this.txtCodigoInterno.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold);
            this.txtCodigoInterno.Location = new Point(64, 8);
            this.txtCodigoInterno.MaxLength = 80;
            this.txtCodigoInterno.Name = "txtCodigoInterno";
            this.txtCodigoInterno.Size = new Size(86, 23);
            this.txtCodigoInterno.TabIndex = 5;
            this.txtCodigoInterno.Tag = "0";
            this.txtCodigoInterno.TextChanged += new EventHandler(this.txtCodigoInterno_TextChanged);
            this.txtCodigoInterno.KeyDown += new KeyEventHandler(this.txtCodigoInterno_KeyDown);
            // 
            // lblProductoReferenciado
            // 
            this.lblProductoReferenciado.AutoSize = true;
            this.lblProductoReferenciado.BackColor = Color.Transparent;
            this.lblProductoReferenciado.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold);
            this.lblProductoReferenciado.Location = new Point(626, 11);
            this.lblProductoReferenciado.Name = "lblProductoReferenciado";
            this.lblProductoReferenciado.Size = new Size(38, 17);
            this.lblProductoReferenciado.TabIndex = 77;
            this.lblProductoReferenciado.Tag = "0";
            this.lblProductoReferenciado.Text = "Ref.";
            // 
            // txtProductoRefrenciado
            // 
            this.txtProductoRefrenciado.BackColor = SystemColors.Control;
            this.txtProductoRefrenciado.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold);
            this.txtProductoRefrenciado.Location = new Point(664, 8);
            this.txtProductoRefrenciado.MaxLength = 80;
            this.txtProductoRefrenciado.Name = "txtProductoRefrenciado";
            this.txtProductoRefrenciado.ReadOnly = true;
            this.txtProductoRefrenciado.Size = new Size(423, 23);
            this.txtProductoRefrenciado.TabIndex = 76;
            this.txtProductoRefrenciado.TabStop = false;
            this.txtProductoRefrenciado.Tag = "0";
            // 
            // chkKardex
            // 
            this.chkKardex.AutoSize = true;
            this.chkKardex.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.chkKardex.Location = new Point(4, 6);
            this.chkKardex.Name = "chkKardex";
            this.chkKardex.Size = new Size(95, 28);
            this.chkKardex.TabIndex = 4;
            this.chkKardex.Text = "Kardex";
            this.chkKardex.UseVisualStyleBackColor = true;
            this.chkKardex.CheckedChanged += new EventHandler(this.chkKardex_CheckedChanged);
            // 
            // btnExportar
            // 
            this.btnExportar.Cursor = Cursors.Hand;
            this.btnExportar.Font = new Font("Arial Black", 10F, FontStyle.Bold);
            this.btnExportar.Image = ((Image)(resources.GetObject("btnExportar.Image")));
            this.btnExportar.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnExportar.Location = new Point(998, 3);
            this.btnExportar.Name = "btnExportar";
            this.btnExportar.Size = new Size(41, 39);
            this.btnExportar.TabIndex = 8;
            this.btnExportar.TextAlign = ContentAlignment.MiddleLeft;
            this.btnExportar.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnExportar.UseVisualStyleBackColor = true;
            this.btnExportar.Click += new EventHandler(this.btnExportar_Click);
            // 
            // btnConsultar
            // 
            this.btnConsultar.Cursor = Cursors.Hand;
            this.btnConsultar.Font = new Font("Arial Black", 10F, FontStyle.Bold);
            this.btnConsultar.Image = ((Image)(resources.GetObject("btnConsultar.Image")));
            this.btnConsultar.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnConsultar.Location = new Point(904, 3);
            this.btnConsultar.Name = "btnConsultar";
            this.btnConsultar.Size = new Size(41, 39);
            this.btnConsultar.TabIndex = 6;
            this.btnConsultar.TextAlign = ContentAlignment.MiddleLeft;
            this.btnConsultar.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnConsultar.UseVisualStyleBackColor = true;
            this.btnConsultar.Click += new EventHandler(this.btnConsultar_Click);
            // 
            // btnGrafica
            // 
            this.btnGrafica.Cursor = Cursors.Hand;
            this.btnGrafica.Font = new Font("Arial Black", 10F, FontStyle.Bold);
            this.btnGrafica.Image = ((Image)(resources.GetObject("btnGrafica.Image")));
            this.btnGrafica.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnGrafica.Location = new Point(951, 3);
            this.btnGrafica.Name = "btnGrafica";
            this.btnGrafica.Size = new Size(41, 39);
            this.btnGrafica.TabIndex = 7;
            this.btnGrafica.TextAlign = ContentAlignment.MiddleLeft;
            this.btnGrafica.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnGrafica.UseVisualStyleBackColor = true;
            this.btnGrafica.Click += new EventHandler(this.btnGrafica_Click);
            // 
            // layoutBotones
            // 
            this.layoutBotones.Controls.Add(this.panel3);
            this.layoutBotones.Controls.Add(this.panel4);
            this.layoutBotones.Controls.Add(this.btnConsultar);
            this.layoutBotones.Controls.Add(this.btnGrafica);
            this.layoutBotones.Controls.Add(this.btnExportar);
            this.layoutBotones.Controls.Add(this.btnMovimientoContrario);
            this.layoutBotones.Controls.Add(this.panelColumnas);
            this.layoutBotones.Controls.Add(this.panel1);
            this.layoutBotones.Controls.Add(this.panel8);
            this.layoutBotones.Dock = DockStyle.Top;
            this.layoutBotones.Location = new Point(0, 0);
            this.layoutBotones.Name = "layoutBotones";
            this.layoutBotones.Size = new Size(1379, 87);
            this.layoutBotones.TabIndex = 78;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lblTipo);
            this.panel3.Controls.Add(this.cboTipo);
            this.panel3.Controls.Add(this.lblMotivo);
            this.panel3.Controls.Add(this.cboMotivo);
            this.panel3.Controls.Add(this.lblFechaInicio);
            this.panel3.Controls.Add(this.txtFechaInicio);
            this.panel3.Controls.Add(this.lblFechaFin);
            this.panel3.Controls.Add(this.txtFechaFin);
            this.panel3.Location = new Point(3, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(785, 39);
            this.panel3.TabIndex = 77;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.chkKardex);
            this.panel4.Location = new Point(794, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(104, 39);
            this.panel4.TabIndex = 79;
            // 
            // btnMovimientoContrario
            // 
            this.btnMovimientoContrario.Cursor = Cursors.Hand;
            this.btnMovimientoContrario.Font = new Font("Arial Black", 10F, FontStyle.Bold);
            this.btnMovimientoContrario.Image = ((Image)(resources.GetObject("btnMovimientoContrario.Image")));
            this.btnMovimientoContrario.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnMovimientoContrario.Location = new Point(1045, 3);
            this.btnMovimientoContrario.Name = "btnMovimientoContrario";
            this.btnMovimientoContrario.Size = new Size(41, 39);
            this.btnMovimientoContrario.TabIndex = 81;
            this.btnMovimientoContrario.TextAlign = ContentAlignment.MiddleLeft;
            this.btnMovimientoContrario.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnMovimientoContrario.UseVisualStyleBackColor = true;
            this.btnMovimientoContrario.Click += new EventHandler(this.btnMovimientoContrario_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblCodigoInterno);
            this.panel1.Controls.Add(this.txtProductoRefrenciado);
            this.panel1.Controls.Add(this.lblProductoReferenciado);
            this.panel1.Controls.Add(this.txtCodigoInterno);
            this.panel1.Controls.Add(this.txtProducto);
            this.panel1.Location = new Point(3, 48);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1129, 38);
            this.panel1.TabIndex = 80;
            // 
            // panelColumnas
            // 
            this.panelColumnas.Controls.Add(this.chkUsuario);
            this.panelColumnas.Controls.Add(this.chkConsecutivo);
            this.panelColumnas.Controls.Add(this.chkTipo);
            this.panelColumnas.Controls.Add(this.chkFechaSolicitud);
            this.panelColumnas.Location = new Point(1092, 3);
            this.panelColumnas.Name = "panelColumnas";
            this.panelColumnas.Size = new Size(239, 39);
            this.panelColumnas.TabIndex = 79;
            // 
            // chkUsuario
            // 
            this.chkUsuario.AutoSize = true;
            this.chkUsuario.Checked = true;
            this.chkUsuario.CheckState = CheckState.Checked;
            this.chkUsuario.Location = new Point(88, 2);
            this.chkUsuario.Name = "chkUsuario";
            this.chkUsuario.Size = new Size(62, 17);
            this.chkUsuario.TabIndex = 4;
            this.chkUsuario.Text = "Usuario";
            this.chkUsuario.UseVisualStyleBackColor = true;
            this.chkUsuario.CheckedChanged += new EventHandler(this.chkUsuario_CheckedChanged);
            // 
            // chkConsecutivo
            // 
            this.chkConsecutivo.AutoSize = true;
            this.chkConsecutivo.Checked = true;
            this.chkConsecutivo.CheckState = CheckState.Checked;
            this.chkConsecutivo.Location = new Point(88, 20);
            this.chkConsecutivo.Name = "chkConsecutivo";
            this.chkConsecutivo.Size = new Size(85, 17);
            this.chkConsecutivo.TabIndex = 2;
            this.chkConsecutivo.Text = "Consecutivo";
            this.chkConsecutivo.UseVisualStyleBackColor = true;
            this.chkConsecutivo.CheckedChanged += new EventHandler(this.chkConsecutivo_CheckedChanged);
            // 
            // chkTipo
            // 
            this.chkTipo.AutoSize = true;
            this.chkTipo.Checked = true;
            this.chkTipo.CheckState = CheckState.Checked;
            this.chkTipo.Location = new Point(2, 20);
            this.chkTipo.Name = "chkTipo";
            this.chkTipo.Size = new Size(47, 17);
            this.chkTipo.TabIndex = 1;
            this.chkTipo.Text = "Tipo";
            this.chkTipo.UseVisualStyleBackColor = true;
            this.chkTipo.CheckedChanged += new EventHandler(this.chkTipo_CheckedChanged);
            // 
            // chkFechaSolicitud
            // 
            this.chkFechaSolicitud.AutoSize = true;
            this.chkFechaSolicitud.Checked = true;
            this.chkFechaSolicitud.CheckState = CheckState.Checked;
            this.chkFechaSolicitud.Location = new Point(2, 2);
            this.chkFechaSolicitud.Name = "chkFechaSolicitud";
            this.chkFechaSolicitud.Size = new Size(78, 17);
            this.chkFechaSolicitud.TabIndex = 0;
            this.chkFechaSolicitud.Text = "F. Solicitud";
            this.chkFechaSolicitud.UseVisualStyleBackColor = true;
            this.chkFechaSolicitud.CheckedChanged += new EventHandler(this.chkFechaSolicitud_CheckedChanged);
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.lblNumeroRegistros);
            this.panel8.Location = new Point(1138, 48);
            this.panel8.Name = "panel8";
            this.panel8.Size = new Size(193, 38);
            this.panel8.TabIndex = 158;
            // 
            // lblNumeroRegistros
            // 
            this.lblNumeroRegistros.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Right)));
            this.lblNumeroRegistros.BorderStyle = BorderStyle.FixedSingle;
            this.lblNumeroRegistros.Font = new Font("Microsoft Sans Serif", 18F);
            this.lblNumeroRegistros.Location = new Point(104, 5);
            this.lblNumeroRegistros.Name = "lblNumeroRegistros";
            this.lblNumeroRegistros.Size = new Size(86, 28);
            this.lblNumeroRegistros.TabIndex = 106;
            this.lblNumeroRegistros.Text = "0";
            this.lblNumeroRegistros.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // frmReporteMovimientos
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1379, 687);
            this.Controls.Add(this.layoutBotones);
            this.Controls.Add(this.dgvMovimientos);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmReporteMovimientos";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Reporte de Movimientos de Almacen";
            this.Load += new EventHandler(this.frmReporteMovimientos_Load);
            this.KeyDown += new KeyEventHandler(this.frmReporteMovimientos_KeyDown);
            ((ISupportInitialize)this.dgvMovimientos).EndInit();
            this.layoutBotones.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelColumnas.ResumeLayout(false);
            this.panelColumnas.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
