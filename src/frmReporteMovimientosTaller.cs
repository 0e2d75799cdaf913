/*
 * Builds a workshop movement report for the current branch from a type, a motive, a date range, an
 * optional Kardex mode and an optional product whose id is kept in txtCodigoInterno.Tag ("0"
 * meaning none). datosReporte packs these into a ReporteDTO,
 * ReporteModelo.reporteMovimientosTaller runs it, and the returned DataTable is either bound to
 * the grid or handed to a chart form. Every filter change clears the grid, so what is shown always
 * matches the current filters. A product is picked by typing a code and pressing Enter, or by
 * pressing F9 to open the products form, which calls back through buscarProducto. Rows whose first
 * cell is True can be turned into contrary movements after confirmation and authorization, and the
 * report is then regenerated.
 */
using Common;
using Common.Cache;
using Common.Contracts;
using Common.Entities;
using Common.ExtentionMethods;
using Common.Objetos;
using Common.Utils;
using Common.ValueObjects;
using Common.Views;
using Domain.Models;
using Presentation.Properties;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using static Common.Utils.Utils;

namespace Presentation.Formularios
{
    public partial class frmReporteMovimientosTaller : Form, IOpenerRegresoProducto
    {
        ReporteModelo reporteModelo = new ReporteModelo();
        /// <summary>
        /// Holds the request and then the response of the last query; generarReporte replaces it on
        /// every run.
        /// </summary>
        ReporteDTO reporteDTO = new ReporteDTO();
        CatalogoMovimientosModelo catalogoMovimientosModelo = new CatalogoMovimientosModelo();
        /// <summary>
        /// Reloaded by cargarMovimientos on every type change; it supplies the motive list for
        /// cboMotivo.
        /// </summary>
        IEnumerable<CatalogoMovimientos> listaCatalogoMovimientos = null;
        ProductoModelo productoModelo = new ProductoModelo();
        /// <summary>
        /// Set only by cargarTipos when the branch parameter is active. With it set,
        /// cargarMovimientos drops every negative motive id; without it, only -1 is dropped, so a
        /// motive with id -2 would stay listed.
        /// </summary>
        bool evitarTodos = false;
        public frmReporteMovimientosTaller()
        {
            InitializeComponent();
        }

        private void btnCerrar_Click_1(object sender, EventArgs e)
        {
            Close();
        }

        private void btnMinimizar_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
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
        /// Releases the mouse capture and then sends a fixed message to this form's handle through
        /// Utils; it runs on each mouse move over the title controls.
        /// </summary>
        private void moverVentana()
        {
            Utils.ReleaseCapture();
            Utils.SendMessage(Handle, 0x112, 0xf012, 0);
        }
        
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnExportar_Click(object sender, EventArgs e)
        {
            // The grid does not allow user-added rows, so zero rows means nothing is bound or the
            // query returned nothing.
            if (dgvMovimientos.Rows.Count == 0)
            {
                Mensajes.alert("No se tiene información para exportar", Text);
            }
            else
            {
                // The product description is printed in the export header only in Kardex mode;
                // otherwise it is an empty string.
                string productoKardex = chkKardex.Checked ? txtProducto.Text:"";
                Cursor.Current = Cursors.WaitCursor;
                // Copies the bound table so the export works on its own data and the grid's table
                // stays untouched; the cast holds because generarReporte binds a DataTable.
                DataTable dtExportarKardex = ((DataTable)dgvMovimientos.DataSource).Copy();
                // The logo depends on the idSucursal app setting; long.Parse throws if that
                // setting is missing or not numeric.
                Bitmap logoEmpresa = Utils.inList<long>(long.Parse(ConfigurationManager.AppSettings["idSucursal"].ToString()), 100010, 100020, 100040) ? Resources.logoCuchillaOficial : Resources.logoTriunfoOficial;
                exportarExcelKardex(dtExportarKardex, "reporteMovimientosTaller" + DateTime.Now.ToString("dd-MM-yyyy"), string.Format("Del: {0} al: {1} generado el día: {2}", txtFechaInicio.Text, txtFechaFin.Text, DateTime.Now.ToString()), productoKardex, logoEmpresa, Resources.logoSdlc);
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnConsultar_Click(object sender, EventArgs e)
        {
            generar(false);
        }

        /// <summary>
        /// Shared by the Consultar button, Enter in either date picker and the chart path.
        /// Validation runs first and a failure shows its message and stops here.
        /// </summary>
        private void generar(bool esGrafica)
        {
            if (!validaciones(esGrafica))
            {
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            // The four column checkboxes are reset before the new data is bound; any handler this
            // fires adjusts the old columns, and the fresh columns then start visible with the
            // widths set by ajustarTamanios.
            chkConsecutivo.Checked = true;
            chkFechaSolicitud.Checked = true;
            chkTipo.Checked = true;
            chkUsuario.Checked = true;
            generarReporte(esGrafica);
            Cursor.Current = Cursors.Default;
        }

        private void generarReporte(bool esGrafica)
        {
            reporteModelo.tipoConexion = TipoConexion.LOCAL;
            reporteDTO = datosReporte(esGrafica);
            // Clearing first means that an empty result, or the chart path, leaves the grid empty
            // rather than showing the previous report.
            dgvMovimientos.DataSource = null;
            reporteDTO = reporteModelo.reporteMovimientosTaller(reporteDTO);
            if (reporteDTO != null && reporteDTO.reporte != null && reporteDTO.reporte.Rows.Count > 0)
            {
                if(!esGrafica)
                {
                    // Sel is added and moved to position 0 before binding, so it becomes grid
                    // column 0 and every fixed index in ajustarTamanios counts from it.
                    reporteDTO.reporte.Columns.Add("Sel", typeof(bool));
                    reporteDTO.reporte.Columns["Sel"].SetOrdinal(0);
                    dgvMovimientos.DataSource = reporteDTO.reporte;
                    dgvMovimientos.Columns["Sel"].ReadOnly = true;
                    ajustarTamanios();
                }else
                {
                    frmGrafica grafica = new frmGrafica();
                    // Tag "0" means no product is selected, so the chart title says it covers
                    // every product.
                    string para = "para " + (txtCodigoInterno.Tag.ToString() == "0" ? "todos los Productos" : "el producto [" + txtProducto.Text + "]");
                    grafica.crearGrafica(reporteDTO, this, string.Format("[{0}]-[{1}] ", txtFechaInicio.Value.ToShortDateString(), txtFechaFin.Value.ToShortDateString()) + para);
                    grafica.Dispose();
                }
            }else
            {
                Mensajes.alert("No se encontró Información para mostrar", Text);
            }
            // In the chart path the grid was cleared above, so the counter shows 0.
            lblNumeroRegistros.Text = dgvMovimientos.Rows.Count.ToString();
        }

        /// <summary>
        /// Makes only Sel editable, hides the internal id columns that are present, then sets
        /// widths by position. The positional part needs at least 13 grid columns, or the indexer
        /// throws. Hidden columns keep their index, so some of these widths land on hidden columns.
        /// </summary>
        private void ajustarTamanios()
        {
            dgvMovimientos.ReadOnly = false;
            foreach (DataGridViewColumn column in dgvMovimientos.Columns)
            {
                column.ReadOnly = !column.Name.Equals("Sel");
            }
            try
            {
                dgvMovimientos.Columns["Sel"].Visible = false;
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
                if (dgvMovimientos.Columns.Contains("idRefaccion"))
                {
                    dgvMovimientos.Columns["idRefaccion"].Visible = false;
                }
                if (dgvMovimientos.Columns.Contains("identificador"))
                {
                    dgvMovimientos.Columns["identificador"].Visible = false;
                }
                if (dgvMovimientos.Columns.Contains("idAjusteTaller"))
                {
                    dgvMovimientos.Columns["idAjusteTaller"].Visible = false;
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
            catch { }
            
            dgvMovimientos.Columns[0].Width = 30;
            dgvMovimientos.Columns[1].Width = 110;
            dgvMovimientos.Columns[2].Width = 250;
            dgvMovimientos.Columns[3].Width = 145;
            dgvMovimientos.Columns[4].Width = 170;
            dgvMovimientos.Columns[5].Width = 250;
            dgvMovimientos.Columns[6].Width = 145;
            dgvMovimientos.Columns[7].Width = 100;
            dgvMovimientos.Columns[8].Width = 100;
            dgvMovimientos.Columns[9].Width = 100;
            dgvMovimientos.Columns[10].Width = 250;
            dgvMovimientos.Columns[11].Width = 100;
            dgvMovimientos.Columns[12].Width = 110;
            // Columns 7 to 9 show numbers with two decimals, right aligned; 1234.5 appears as
            // 1,234.50 under a culture that uses comma grouping.
            dgvMovimientos.Columns[7].DefaultCellStyle.Format = "N2";
            dgvMovimientos.Columns[8].DefaultCellStyle.Format = "N2";
            dgvMovimientos.Columns[9].DefaultCellStyle.Format = "N2";
            dgvMovimientos.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvMovimientos.Columns[8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvMovimientos.Columns[9].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        /// <summary>
        /// Builds a new request from the current controls without touching the form's reporteDTO
        /// field. The product id comes from Tag, and the motive id comes from SelectedValue, which
        /// holds idCatalogoMovimiento because of the ValueMember set in cargarMovimientos.
        /// </summary>
        private ReporteDTO datosReporte(bool esGrafica)
        {
            ReporteDTO reporteDTO = new ReporteDTO();
            reporteDTO.sucursal = new Sucursal()
            {
                idSucursal = UsuarioLoginCache.sucursalActual.idSucursal
            };
            reporteDTO.idProducto = long.Parse(txtCodigoInterno.Tag.ToString());
            reporteDTO.esKardex = chkKardex.Checked;
            reporteDTO.fechaInicio = txtFechaInicio.Value;
            reporteDTO.fechaFin = txtFechaFin.Value;
            // The type combo is bound to TipoAjuste values, so the selected item casts straight to
            // the enum and then to its integer value.
            reporteDTO.tipo = (int)((TipoAjuste)cboTipo.SelectedItem);
            reporteDTO.idCatalogoMovimiento = int.Parse(cboMotivo.SelectedValue.ToString());
            reporteDTO.operacion = 3;
            return reporteDTO;
        }

        /// <summary>
        /// Collects every problem into one message instead of stopping at the first. The type check
        /// applies only outside Kardex mode. The motive and Kardex-product checks apply only to the
        /// grid report, not the chart.
        /// </summary>
        private bool validaciones(bool esGrafica)
        {
            bool ok = true;
            StringBuilder error = new StringBuilder();
            
            if((TipoAjuste)cboTipo.SelectedItem == TipoAjuste.NINGUNO && !chkKardex.Checked)
            {
                error.Append("==>Especificar un Tipo\n");
            }
            if(!esGrafica)
            {
                if (cboMotivo.SelectedValue.ToString().Equals("-1") && !chkKardex.Checked)
                {
                    error.Append("==>El Motivo\n");
                }
                if (chkKardex.Checked && txtCodigoInterno.Tag.ToString() == "0")
                {
                    error.Append("==>Para el cardex es necesario especificar un producto\n");
                }
            }
            // Dates are compared as yyyyMMdd integers, so time of day is ignored. A start at 10:00
            // and an end at 08:00 on the same day give equal numbers and pass.
            if (int.Parse(txtFechaInicio.Value.ToString("yyyyMMdd")) > int.Parse(txtFechaFin.Value.ToString("yyyyMMdd")))
            {
                error.Append("==>La fecha inicial no puede ser mayor a la fecha final\n");
            }
            if (error.ToString().Trim().Length > 0)
            {
                if (error.ToString().Trim().Length > 0)
                {
                    // The header is put in front of the collected lines so a single MessageBox
                    // shows all of them.
                    error.Insert(0, "***********Información del Reporte***********\n");
                    error.Append("\n");
                }
                MessageBox.Show("Favor de especificar lo siguiente:\n\n" + error.ToString(), Text);
                ok = false;
            }
            return ok;
        }

        /// <summary>
        /// Each filter change clears the grid so a stale result can't be exported or acted on.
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
        /// A new type means a new motive catalog, so the motive list is reloaded for the selected
        /// type.
        /// </summary>
        private void cboTipo_SelectedIndexChanged(object sender, EventArgs e)
        {
            dgvMovimientos.DataSource = null;
            listaCatalogoMovimientos = null;
            cargarMovimientos((TipoAjuste)cboTipo.SelectedItem);
        }

        private void frmReporteMovimientos_Load(object sender, EventArgs e)
        {
            cargarCatalogos();
            agregarTips();
        }

        private void agregarTips()
        {
            ToolTip tips = new ToolTip();
            tips.SetToolTip(btnConsultar, "Consultar información");
            tips.SetToolTip(btnExportar, "Exportar a Excel");
        }

        /// <summary>
        /// cargarTipos must run before cargarMovimientos because it sets evitarTodos, which filters
        /// the motive list.
        /// </summary>
        private void cargarCatalogos()
        {
            cargarTipos();
            cargarMovimientos(TipoAjuste.ENTRADA);
        }

        private void cargarTipos()
        {
            if (UsuarioLoginCache.parametrosActivos != null && UsuarioLoginCache.parametrosActivos.Contains(Parametros.EVITAR_TODOS_REPORTE_MOVIMIENTOS))
            {
                evitarTodos = true;
                cboTipo.DataSource = Enum.GetValues(typeof(TipoAjuste)).OfType<TipoAjuste>().OrderBy(x => x).Where(x => x != TipoAjuste.NINGUNO && x != TipoAjuste.TODOS).ToList();
            }
            else
            {
                cboTipo.DataSource = Enum.GetValues(typeof(TipoAjuste)).OfType<TipoAjuste>().OrderBy(x => x).Where(x => x != TipoAjuste.NINGUNO).ToList();
            }
        }

        private void cargarMovimientos(TipoAjuste tipo)
        {
            listaCatalogoMovimientos = catalogoMovimientosModelo.catalogo(tipo);
            // DisplayMember and ValueMember are set before DataSource so the binding uses them
            // from the start.
            cboMotivo.DisplayMember = "descripcion";
            cboMotivo.ValueMember = "idCatalogoMovimiento";
            if(evitarTodos)
            {
                cboMotivo.DataSource = listaCatalogoMovimientos.Where(x => x.idCatalogoMovimiento > -1).ToList();
            }else
            {
                cboMotivo.DataSource = listaCatalogoMovimientos.Where(x => x.idCatalogoMovimiento != -1).ToList();
            }
        }

        /// <summary>
        /// Kardex mode disables type and motive because validaciones skips their checks in that
        /// mode; datosReporte still reads their values.
        /// </summary>
        private void chkKardex_CheckedChanged(object sender, EventArgs e)
        {
            cboTipo.Enabled = !chkKardex.Checked;
            cboMotivo.Enabled = !chkKardex.Checked;
            dgvMovimientos.DataSource = null;
        }

        private void txtCodigoInterno_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                // Clears the previous selection first, so a code that isn't found leaves Tag at
                // "0" and the product box empty.
                limpiarProducto();
                buscarProducto(txtCodigoInterno.Text.Trim(), false);
            }
        }

        private void limpiarProducto()
        {
            txtCodigoInterno.Tag = "0";
            txtProducto.Text = "";
            dgvMovimientos.DataSource = null;
        }

        private void frmReporteMovimientos_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so F9 reaches this handler whatever control has focus.
            if (e.KeyData.Equals(Keys.F9))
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
        /// Reuses an already-owned instance of the form type if there is one; Show(this) makes each
        /// new instance owned, so the next call finds it in OwnedForms. For the products form, it
        /// shows the return button and registers this form as the opener that receives the chosen
        /// code through buscarProducto.
        /// </summary>
        private void abrirFormulario<MyForm>(bool permiteRegreso) where MyForm : Form, new()
        {
            Form formulario = OwnedForms.OfType<MyForm>().FirstOrDefault();
            if (formulario == null)
            {
                formulario = new MyForm();
            }
            if (permiteRegreso)
            {
                if (formulario.Name.Equals("frmProductos"))
                {
                    ((formulario as frmProductos)).btnRegresar.Visible = true;
                    ((formulario as frmProductos)).iOpenerRegresoProducto = this;
                    ((formulario as frmProductos)).vieneDeReporte = true;
                }
            }
            formulario.WindowState = FormWindowState.Normal;
            formulario.Show(this);
            formulario.BringToFront();
        }

        /// <summary>
        /// Called through IOpenerRegresoProducto and by the Enter handler; both reach the
        /// three-argument version with vieneDeCodigo true.
        /// </summary>
        public void buscarProducto(string codigoInterno, bool vieneDeRegreso)
        {
            buscarProducto(codigoInterno, true, vieneDeRegreso);
        }

        public void buscarProducto(string codigoInterno, bool vieneDeCodigo, bool vieneDeRegreso)
        {
            // If no product is found, the cleared state set by the caller stays as it is.
            ProductoVenta producto = productoModelo.productoVenta(codigoInterno);

            if (producto != null)
            {
                // With vieneDeCodigo set, a code that appears in Listas.productosEnvio is not
                // selected.
                if (vieneDeCodigo && Listas.productosEnvio().Contains(producto.codigoInterno))
                {
                    return;
                }
                // Text is set before Tag because changing the text fires TextChanged, which resets
                // Tag to "0"; in the reverse order the new id would be wiped out.
                txtCodigoInterno.Text = producto.codigoInterno;
                txtCodigoInterno.Tag = producto.idProducto.ToString();
                txtProducto.Text = producto.descripcion;
                Producto productoRef = productoModelo.productoPorId(producto.productoReferencia, UsuarioLoginCache.sucursalActual.idSucursal);
                if (productoRef != null)
                {

                }
            }
        }

        /// <summary>
        /// Any edit to the code drops the selected id, so the report never uses an id that no
        /// longer matches the typed code.
        /// </summary>
        private void txtCodigoInterno_TextChanged(object sender, EventArgs e)
        {
            limpiarProducto();
        }

        private void btnGrafica_Click(object sender, EventArgs e)
        {
            // The chart path skips the motive and Kardex-product checks in validaciones.
            generar(true);
        }

        private void txtFechaInicio_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                generar(false);
            }
        }

        private void txtFechaFin_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                generar(false);
            }
        }

        /// <summary>
        /// When the column is hidden, its width goes to DESCRIPCION; when it is shown again, the
        /// width is taken back. With DESCRIPCION at 250 and F. SOLICITUD at 145, unchecking gives
        /// 395 and checking again gives 250, because a hidden column keeps its Width.
        /// </summary>
        private void chkFechaSolicitud_CheckedChanged(object sender, EventArgs e)
        {
            if(dgvMovimientos.Columns.Contains("F. SOLICITUD"))
            {
                dgvMovimientos.Columns["F. SOLICITUD"].Visible = chkFechaSolicitud.Checked;
                if(dgvMovimientos.Columns.Contains("DESCRIPCION"))
                {
                   dgvMovimientos.Columns["DESCRIPCION"].Width = chkFechaSolicitud.Checked ? (dgvMovimientos.Columns["DESCRIPCION"].Width - dgvMovimientos.Columns["F. SOLICITUD"].Width):(dgvMovimientos.Columns["DESCRIPCION"].Width + dgvMovimientos.Columns["F. SOLICITUD"].Width);
                }
            }
        }

        /// <summary>
        /// Usuario and TIPO both pass their width to CLIENTE/PROVEEDOR, so each toggle changes that
        /// column by the width of the column being toggled.
        /// </summary>
        private void chkUsuario_CheckedChanged(object sender, EventArgs e)
        {
            if (dgvMovimientos.Columns.Contains("Usuario"))
            {
                dgvMovimientos.Columns["Usuario"].Visible = chkUsuario.Checked;
                if (dgvMovimientos.Columns.Contains("CLIENTE/PROVEEDOR"))
                {
                    dgvMovimientos.Columns["CLIENTE/PROVEEDOR"].Width = chkUsuario.Checked ? (dgvMovimientos.Columns["CLIENTE/PROVEEDOR"].Width - dgvMovimientos.Columns["Usuario"].Width) : (dgvMovimientos.Columns["CLIENTE/PROVEEDOR"].Width + dgvMovimientos.Columns["Usuario"].Width);
                }
            }
        }

        private void chkTipo_CheckedChanged(object sender, EventArgs e)
        {
            if (dgvMovimientos.Columns.Contains("TIPO"))
            {
                dgvMovimientos.Columns["TIPO"].Visible = chkTipo.Checked;
                if (dgvMovimientos.Columns.Contains("CLIENTE/PROVEEDOR"))
                {
                    dgvMovimientos.Columns["CLIENTE/PROVEEDOR"].Width = chkTipo.Checked ? (dgvMovimientos.Columns["CLIENTE/PROVEEDOR"].Width - dgvMovimientos.Columns["TIPO"].Width):(dgvMovimientos.Columns["CLIENTE/PROVEEDOR"].Width + dgvMovimientos.Columns["TIPO"].Width);
                }
            }
        }

        /// <summary>
        /// CONSEC. passes its width to PRODUCTO in the same way as the other column toggles.
        /// </summary>
        private void chkConsecutivo_CheckedChanged(object sender, EventArgs e)
        {
            if (dgvMovimientos.Columns.Contains("CONSEC."))
            {
                dgvMovimientos.Columns["CONSEC."].Visible = chkConsecutivo.Checked;
                if (dgvMovimientos.Columns.Contains("PRODUCTO"))
                {
                    dgvMovimientos.Columns["PRODUCTO"].Width = chkConsecutivo.Checked ? (dgvMovimientos.Columns["PRODUCTO"].Width - dgvMovimientos.Columns["CONSEC."].Width):(dgvMovimientos.Columns["PRODUCTO"].Width + dgvMovimientos.Columns["CONSEC."].Width);
                }
            }
        }

        private void btnMovimientoContrario_Click(object sender, EventArgs e)
        {
            guardarMovimientoContrario();
            // The cursor is reset here because guardarMovimientoContrario can return early after
            // setting the wait cursor.
            Cursor.Current = Cursors.Default;
        }

        private void guardarMovimientoContrario()
        {
            // Selected rows are those whose first cell, Sel, converts to the string "True".
            var checkFilas = from DataGridViewRow fila in dgvMovimientos.Rows where fila.Cells[0].Value.ToString() == "True" select fila;
            if(dgvMovimientos.Rows.Count == 0 || checkFilas.Count() == 0)
            {
                Mensajes.alert("Seleccionar al menos un registro", Text);
            }else
            {
                List<MovimientoContrarioDTO> listaMovimientosContrario = new List<MovimientoContrarioDTO>();
                foreach(DataGridViewRow fila in checkFilas)
                {
                    // Each selected row is turned into a contrary-movement DTO by reading cells by
                    // column name, so those columns must be in the bound table even when hidden. A
                    // value that doesn't parse throws.
                    listaMovimientosContrario.Add(new MovimientoContrarioDTO()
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
                        origen = (OrigenAjuste)int.Parse(fila.Cells["origen"].Value.ToString()),
                        tipo = ParseEnum<TipoAjuste>(fila.Cells["TIPO"].Value.ToString())
                    });
                }
                if(listaMovimientosContrario.Count() == 0)
                {
                    Mensajes.alert("Es requerido al menos un registro", Text);
                }else
                {
                    // Counts the distinct motive ids among the selected rows; two rows with
                    // motives 5 and 7 give 2, and the batch is rejected.
                    int movimientoRepetido = listaMovimientosContrario.Select(x => x.idCatalogoMovimiento).Distinct().Count();
                    if(movimientoRepetido > 1)
                    {
                        Mensajes.alert("Todos los movimientos seleccionados deben de ser del mismo tipo", Text);
                    }else
                    {
                        if (MessageBox.Show("¿Confirma que desea generar los movimientos contrarios de los registros seleccionados?.", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                        {
                            return;
                        }
                        // Authorization happens only after the user confirms, and it requires
                        // comments; if it is denied, nothing is saved.
                        CancelacionDTO autorizacion = autorizar("VEN_REP_MOVI_CON_AUT", true);
                        if (!autorizacion.autorizado)
                        {
                            return;
                        }
                        Cursor.Current = Cursors.WaitCursor;
                        AjustesAlmacenModelo ajustesAlmacenModelo = new AjustesAlmacenModelo();
                        // A generated id greater than 0 is treated as success. Only then is an
                        // audit entry written, for example "MOVIMIENTO CONTRARIO [12-1,12-2]"
                        // built from identificador-consecutivo pairs, and the report is rebuilt to
                        // show the new movements.
                        int idGenerado = ajustesAlmacenModelo.guardarMovimientosContrarios(listaMovimientosContrario);
                        if(idGenerado > 0)
                        {
                            AuditoriaModelo auditoriaModelo = new AuditoriaModelo();
                            auditoriaModelo.guardar(autorizacion, "MOVIMIENTO CONTRARIO [" + string.Join(",", listaMovimientosContrario.Select(x => string.Format("{0}-{1}", x.identificador, x.consecutivo)).ToList()) + "]", "");
                            generar(false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Delegates to the confirmation form, which checks the given permission; the caller relies
        /// on the returned DTO's autorizado flag and passes the whole DTO to the audit log.
        /// </summary>
        private CancelacionDTO autorizar(string permisoValidar, bool requiereComentarios)
        {
            frmConfirmarAccion frmConfirmarAccion = new frmConfirmarAccion();
            return frmConfirmarAccion.confirmarAccion(permisoValidar, requiereComentarios, this, false, false);
        }
    }
}
