/*
 * Shows a report of orders filtered by date range, order type, fill method, status, order number
 * and provider or branch, with purchase and sale price totals and an Excel export. On load the
 * combos are filled from enums and the branch catalog. generar checks the dates, then
 * generarReporte builds a ReporteDTO from the controls through datosReporte, sends it to
 * ReporteModelo.reporteOrdenes, binds the returned table and sizes its columns for the order or
 * product layout. Changing any filter empties the grid, so export only works on a fresh query. F12
 * opens the provider picker, passing this form as its opener, and buscarProveedor fills the
 * provider field.
 */
using Common.Cache;
using Common.Contracts;
using Common.Entities;
using Common.Objetos;
using Common.Utils;
using Common.ValueObjects;
using Domain.Models;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using static Common.Utils.Utils;

namespace Presentation.Formularios
{
    public partial class frmReporteOrdenes : Form, IOpenerRegresoProveedor
    {
        /// <summary>
        /// Full branch catalog; the branch combo shows this list without the user's current branch.
        /// </summary>
        private IEnumerable<Sucursal> listaSucursales = new List<Sucursal>();
        private SucursalModelo sucursalModelo = new SucursalModelo();
        private ProveedorModelo proveedorModelo = new ProveedorModelo();
        private ReporteModelo reporteModelo = new ReporteModelo();
        /// <summary>
        /// Holds the last request and its result table; btnExportar exports reporteDTO.reporte, so
        /// it must match what the grid shows.
        /// </summary>
        private ReporteDTO reporteDTO = new ReporteDTO();

        /// <summary>
        /// Provider last loaded by buscarProveedor.
        /// </summary>
        private Proveedor proveedor = null;
        /// <summary>
        /// Rebuilt from the filter controls on every datosReporte call.
        /// </summary>
        private Orden orden = null;
        /// <summary>
        /// Only generar sets this, and export reads it to choose the titled, bordered layout
        /// (products) or the plain one (orders).
        /// </summary>
        bool esProductos = false;
        public frmReporteOrdenes()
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
        /// Método para mover la ventana del formulario al posisionarse en la barra de titulo flotante
        /// </summary>
        private void moverVentana()
        {
            // Releasing the mouse capture and sending the 0x112 system command with 0xF012 lets
            // Windows drag the window while the button is held.
            Utils.ReleaseCapture();
            Utils.SendMessage(this.Handle, 0x112, 0xF012, 0);
        }
        private void btnSalir_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnExportar_Click(object sender, EventArgs e)
        {
            // Filter changes set DataSource to null, so a grid that no longer matches the filters
            // has zero rows and is not exported.
            if (dgvOrdenes.Rows.Count == 0)
                Mensajes.alert("No se tiene información para exportar", this.Text);
            else
            {
                Cursor.Current = Cursors.WaitCursor;
                // The file name carries today's date as dd-MM-yyyy inside brackets.
                if (esProductos)
                    Utils.exportarTablaExcelTituloBordes(reporteDTO.reporte, string.Format($"ReporteOrdenes_[{DateTime.Now:dd-MM-yyyy}]"), "Lista Ordenes", "Listado de entrega de Arenas");
                else
                    Utils.exportarTablaExcel(reporteDTO.reporte, string.Format($"ReporteOrdenes_[{DateTime.Now:dd-MM-yyyy}]"), "Lista Ordenes");

                Cursor.Current = Cursors.Default;
            }
        }

        private void btnConsultar_Click(object sender, EventArgs e)
        {
            generar(false);
        }

        private void generar(bool porProducto)
        {
            // Set before validation, so a failed validation still changes the export layout even
            // though nothing is queried.
            esProductos = porProducto;
            if (!validaciones())
                return;

            Cursor.Current = Cursors.WaitCursor;
            //generar reporte
            generarReporte(porProducto);
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Builds the request, clears the grid and resets both totals to "0.00" before querying, so
        /// an empty result leaves zeros and no rows rather than stale data.
        /// </summary>
        private void generarReporte(bool porProducto)
        {
            // Establece la conexión solo con el servidor
            reporteModelo.tipoConexion = Common.ValueObjects.TipoConexion.SoloServidor;
            //obtiene los datos para generar el reporte
            reporteDTO = datosReporte(porProducto);
            //Limpia cuadrículas
            dgvOrdenes.DataSource = null;
            // Reset here so the totals never show figures from an earlier query.
            txtTotalPrecioCompra.Text = "0.00";
            txtTotalPrecioVenta.Text = "0.00";
            //genera el reporte segun la operación del reporteDTO
            reporteDTO = reporteModelo.reporteOrdenes(reporteDTO);
            // Si vienen datos
            if (reporteDTO.reporte != null && reporteDTO.reporte.Rows.Count > 0)
            {
                // Column indexes used by ajustarTamanios and the formatting handlers come from the
                // table's column order.
                dgvOrdenes.DataSource = reporteDTO.reporte;
                // Must run after binding, because the columns only exist once the DataSource is
                // set.
                ajustarTamanios(porProducto);
                //Suma de totales
                txtTotalPrecioCompra.Text = Convert.ToDouble(reporteDTO.reporte.Compute($"SUM(TotalPrecioCompra)", string.Empty)).ToString("N");
                // Compute needs TotalPrecioCompra and TotalPrecioVenta columns in the result; "N"
                // prints separators and two decimals, e.g. 1234.5 becomes "1,234.50" in an en-US
                // culture.
                txtTotalPrecioVenta.Text = Convert.ToDouble(reporteDTO.reporte.Compute($"SUM(TotalPrecioVenta)", string.Empty)).ToString("N");
                // Binding selects the first row; clearing it leaves no row highlighted.
                dgvOrdenes.ClearSelection();
            }
            // Si no vienen datos
            else
            {
                Mensajes.alert("No se encontró Información para mostrar con la informacion proporcionada.", this.Text);
            }

        }
        /// <summary>
        /// The local reporteDTO hides the field; the caller stores the returned object in the
        /// field.
        /// </summary>
        private ReporteDTO datosReporte(bool porProducto)
        {
            int consecutivo = 0;
            ReporteDTO reporteDTO = new ReporteDTO();
            // The requesting branch always comes from the logged-in session, not from the branch
            // combo.
            reporteDTO.sucursal = new Sucursal { idSucursal = UsuarioLoginCache.sucursalActual.idSucursal };
            orden = new Orden();
            // The Tag holds "0" when no provider has been chosen and the provider id after
            // buscarProveedor.
            orden.proveedor = new Proveedor { idProveedor = long.Parse(txtProveedor.Tag.ToString()) };
            // Both provider and branch are always sent, whichever one the current order type
            // shows.
            orden.sucursal = new Sucursal { idSucursal = Convert.ToInt64(cboSucursal.SelectedValue) };
            // An empty or non-numeric order number leaves consecutivo at 0.
            int.TryParse(txtConsecutivo.Text.Trim(), out consecutivo);
            orden.consecutivo = consecutivo;
            //Objetos en Combobox
            orden.tipoOrden = (TipoOrden)cboTipo.SelectedValue;
            // These casts need the combos bound to enum lists, which cargarCatalogos does on load.
            orden.metodoSurtido = (MetodoSurtido)cboMetodoSurtido.SelectedValue;
            orden.estatus = (EstatusOrden)cboEstatus.SelectedValue;
            //rangos de fecha
            reporteDTO.fechaInicio = txtFechaInicio.Value;
            reporteDTO.fechaFin = txtFechaFin.Value;
            reporteDTO.orden = orden;
            reporteDTO.verProductos = porProducto;
            return reporteDTO;
        }

        /// <summary>
        /// Sets widths by fixed index, so the product result must have at least 7 columns and the
        /// order result at least 12, or Columns[i] throws.
        /// </summary>
        private void ajustarTamanios(bool porProducto)
        {
            if (porProducto)
            {
                dgvOrdenes.Columns[0].Width = 90; //Fecha        
                dgvOrdenes.Columns[0].DefaultCellStyle.Format = "dd/MM/yyyy";

                dgvOrdenes.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill; //Descripcion Producto        

                dgvOrdenes.Columns[2].Width = 80; //Orden        
                // "00000" pads the order number, e.g. 42 shows as "00042".
                dgvOrdenes.Columns[2].DefaultCellStyle.Format = "00000";

                dgvOrdenes.Columns[3].Width = 80; //Estatus

                dgvOrdenes.Columns[4].Width = 110; //TOTAL C. PROMEDIO
                dgvOrdenes.Columns[5].Width = 110; //TOTAL V. PROMEDIO

                dgvOrdenes.Columns[6].Width = 350; //Proveedor
            }
            else
            {
                dgvOrdenes.Columns[0].Width = 80; //Orden        
                dgvOrdenes.Columns[0].DefaultCellStyle.Format = "00000";
                dgvOrdenes.Columns[1].Width = 100; //Fecha        
                dgvOrdenes.Columns[2].Width = 250; //Proveedor
                dgvOrdenes.Columns[3].Width = 250; //Sucursal
                dgvOrdenes.Columns[4].Width = 145; //Tipo        
                dgvOrdenes.Columns[5].Width = 120; //Metodo de surtido        
                dgvOrdenes.Columns[6].Width = 145; //Usuario que crea        
                dgvOrdenes.Columns[7].Width = 145; //Usuario que autoriza        

                dgvOrdenes.Columns[8].Width = 100; //Estatus   

                dgvOrdenes.Columns[9].Width = 200; //PRODUCTO            
                dgvOrdenes.Columns[10].Width = 130; //PRECIO C.            
                // "C2" shows the price as currency with two decimals in the current culture.
                dgvOrdenes.Columns[10].DefaultCellStyle.Format = "C2";
                dgvOrdenes.Columns[10].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvOrdenes.Columns[11].Width = 130; //PRECIO V.            
                dgvOrdenes.Columns[11].DefaultCellStyle.Format = "C2";
                dgvOrdenes.Columns[11].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            }
            // tipoOrden stays in the data but is hidden; abrirOrden still reads it from the row.
            if (dgvOrdenes.Columns.Contains("tipoOrden"))
            {
                dgvOrdenes.Columns["tipoOrden"].Visible = false;
            }
        }
        private bool validaciones()
        {
            bool esValido = true;
            StringBuilder error = new StringBuilder();

            // Comparing dates as yyyyMMdd integers ignores the time of day; a start on day 15 and
            // an end on day 1 of the same month give a start number ending in 15 against one
            // ending in 01, so the check fails.
            if (int.Parse(txtFechaInicio.Value.ToString("yyyyMMdd")) > int.Parse(txtFechaFin.Value.ToString("yyyyMMdd")))
            {
                error.Append("==>La fecha inicial no puede ser mayor a la fecha final\n");
            }

            //muestra las validaciones obtenidas
            if (error.ToString().Trim().Length > 0)
            {
                if (error.ToString().Trim().Length > 0)
                {
                    // A header line is put in front of the collected errors before they are shown.
                    error.Insert(0, "***********Información del Reporte***********\n");
                    error.Append("\n");
                }
                MessageBox.Show("Favor de especificar o validar lo siguiente:\n\n" + error.ToString(), this.Text);
                esValido = false;
            }
            return esValido;
        }
        #region Events
        /// <summary>
        /// Besides clearing the grid, switches the provider/branch field to match the chosen order
        /// type.
        /// </summary>
        private void cboTipo_SelectedIndexChanged(object sender, EventArgs e)
        {
            dgvOrdenes.DataSource = null;
            cargarProveedores((TipoOrden)cboTipo.SelectedValue);
        }

        /// <summary>
        /// Each filter handler below empties the grid so results never stay on screen for filters
        /// that no longer match.
        /// </summary>
        private void cboMetodoSurtido_SelectedIndexChanged(object sender, EventArgs e)
        {
            dgvOrdenes.DataSource = null;
        }

        private void cboProveedor_SelectedIndexChanged(object sender, EventArgs e)
        {
            dgvOrdenes.DataSource = null;
        }

        private void txtFechaInicio_ValueChanged(object sender, EventArgs e)
        {
            dgvOrdenes.DataSource = null;
        }

        private void txtFechaFin_ValueChanged(object sender, EventArgs e)
        {
            dgvOrdenes.DataSource = null;
        }

        private void cboEstatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            dgvOrdenes.DataSource = null;
        }

        private void txtOrden_TextChanged(object sender, EventArgs e)
        {
            dgvOrdenes.DataSource = null;
        }
        /// <summary>
        /// Filling the combos here gives datosReporte the bound values its enum casts need.
        /// </summary>
        private void frmReporteOrdenes_Load(object sender, EventArgs e)
        {
            cargarCatalogos();
        }
        #endregion
        #region Cargar Combobox Catálogos
        private void cargarCatalogos()
        {
            cargarTipos();
            cargarMetodosSurtido();
            cargarSucursales();
            cargarEstatus();
        }

        private void cargarEstatus()
        {
            // Items are the enum values in numeric order; SelectedValue is the enum itself.
            cboEstatus.DataSource = Enum.GetValues(typeof(Common.ValueObjects.EstatusOrden))
                              .OfType<Common.ValueObjects.EstatusOrden>()
                              .OrderBy(x => (int)x)
                              .ToList();
        }

        private void cargarTipos()
        {
            cboTipo.DataSource = Enum.GetValues(typeof(Common.ValueObjects.TipoOrden))
                               .OfType<Common.ValueObjects.TipoOrden>()
                               .OrderBy(x => (int)x)
                               .ToList();
        }
        private void cargarMetodosSurtido()
        {
            // The value 0 of MetodoSurtido is left out of the list.
            cboMetodoSurtido.DataSource
                = Enum.GetValues(typeof(Common.ValueObjects.MetodoSurtido))
                              .OfType<Common.ValueObjects.MetodoSurtido>()
                              .OrderBy(x => (int)x)
                              .Where(x => (int)x != 0)
                              .ToList();
        }
        /// <summary>
        /// Compra shows the provider text field (filled through F12), Donacion shows the branch
        /// combo, and any other type disables both and shows a combined label.
        /// </summary>
        private void cargarProveedores(TipoOrden tipoOrden)
        {

            cboSucursal.Enabled = true;
            txtProveedor.Enabled = true;
            if (tipoOrden == TipoOrden.Compra || tipoOrden == TipoOrden.Donacion)
            {
                // Clears any earlier provider so an old id is not sent with the new type.
                txtProveedor.Text = "";
                txtProveedor.Tag = "0";
                if (tipoOrden == TipoOrden.Compra)
                {
                    lblProveedorSucursal.Text = "Proveedor";
                    txtProveedor.Visible = true;
                    cboSucursal.Visible = false;
                }
                else
                {
                    lblProveedorSucursal.Text = "Sucursal";
                    txtProveedor.Visible = false;
                    cboSucursal.Visible = true;
                }
            }
            else
            {
                lblProveedorSucursal.Text = "Proveedor/Sucursal";
                cboSucursal.Enabled = false;
                txtProveedor.Enabled = false;
            }
        }

        private void cargarSucursales()
        {
            listaSucursales = sucursalModelo.catalogo(true);
            cboSucursal.DisplayMember = "descripcion";
            cboSucursal.ValueMember = "idSucursal";
            // Keeps every branch except the one the user is logged into.
            cboSucursal.DataSource = listaSucursales.Where(i => !(new long[] { UsuarioLoginCache.sucursalActual.idSucursal }).Contains(i.idSucursal)).ToList();
        }

        #endregion

        private void dgvMovimientos_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void frmReporteOrdenes_KeyDown(object sender, KeyEventArgs e)
        {
            // The F12 provider picker is only offered for Compra orders.
            if (((TipoOrden)cboTipo.SelectedValue) == TipoOrden.Compra)
            {
                if (e.KeyData == Keys.F12)
                {
                    // The grid and provider are cleared before the picker opens, so a closed
                    // picker leaves no provider selected.
                    dgvOrdenes.DataSource = null;
                    txtProveedor.Text = "";
                    txtProveedor.Tag = "0";
                    abrirFormulario<frmProveedores>(permiteRegreso: true);
                }
            }
        }
        /// <summary>
        /// Reuses an open form of the same type owned by this one instead of opening a second copy;
        /// Show(this) makes it owned, which is how OwnedForms finds it next time.
        /// </summary>
        private void abrirFormulario<MyForm>(bool permiteRegreso) where MyForm : Form, new()
        {
            Form formulario = OwnedForms.OfType<MyForm>().FirstOrDefault();
            if (formulario == null)
                formulario = new MyForm();

            if (permiteRegreso)
            {
                // Only the provider picker gets a Back button and a reference to this form, so it
                // can return a chosen provider.
                if (formulario.Name.Equals("frmProveedores"))
                {
                    (formulario as frmProveedores).btnRegresar.Visible = true;
                    (formulario as frmProveedores).iOpenerRegresoProveedor = this;
                }
            }

            formulario.WindowState = FormWindowState.Normal;
            formulario.Show(this);
            formulario.BringToFront();
        }

        /// <summary>
        /// Sets the visible full name and, in the Tag, the id that datosReporte parses; if no
        /// provider is found, the field keeps its current contents.
        /// </summary>
        public void buscarProveedor(long idProveedor)
        {
            proveedor = proveedorModelo.proveedorPorId(idProveedor);
            if (proveedor != null)
            {
                txtProveedor.Text = $"{proveedor.persona.nombre} {proveedor.persona.apellidoPaterno} {proveedor.persona.apellidoMaterno}";
                txtProveedor.Tag = proveedor.idProveedor.ToString();
            }
        }

        private void txtConsecutivo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Keeps the order number field numeric, so TryParse in datosReporte only meets empty
            // or digit text.
            Common.Utils.Utils.soloNumeros(txtConsecutivo, e);
        }

        private void txtConsecutivo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                // Calls generarReporte directly, which skips date validation and leaves
                // esProductos unchanged.
                generarReporte(false);
            }
        }

        private void txtFechaInicio_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                // Enter in either date picker runs the full validated order query.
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

        private void dgvOrdenes_Leave(object sender, EventArgs e)
        {
            dgvOrdenes.ClearSelection();
        }

        private void frmReporteOrdenes_Shown(object sender, EventArgs e)
        {
            if (dgvOrdenes.Rows.Count == 0)
                dgvOrdenes.PerformLayout();
        }

        /// <summary>
        /// Paints cells in column index 5 red when their text is "Cancelada".
        /// </summary>
        private void dgvOrdenes_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == 5)
            {
                if (e.Value.ToString().Equals("Cancelada"))
                {
                    e.CellStyle.BackColor = Color.IndianRed;
                }
            }
        }

        private void dgvOrdenes_SelectionChanged(object sender, EventArgs e)
        {
            if (dgvOrdenes.CurrentRow != null)
            {
                // Gives the selected "Cancelada" cell the same red while selected, since the
                // selection color would otherwise replace it.
                if (dgvOrdenes.CurrentRow.Cells[5].Value.ToString().Equals("Cancelada"))
                {
                    dgvOrdenes.CurrentRow.Cells[5].Style.SelectionBackColor = Color.IndianRed;
                }
            }
        }
        private void btnConsultarProductos_Click(object sender, EventArgs e)
        {
            generar(true);
        }
        /// <summary>
        /// Only empties the grid.
        /// </summary>
        private void reporteProductos()
        {
            dgvOrdenes.DataSource = null;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            reporteProductos();
        }

        private void dgvOrdenes_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            abrirOrden();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Opens the order under the current row in frmOrden using the row's hidden tipoOrden and
        /// its Orden columns.
        /// </summary>
        private void abrirOrden()
        {
            DataGridViewRow row = dgvOrdenes.CurrentRow;

            if (row != null)
            {
                int tipoOrden;
                // A value that does not parse leaves tipoOrden at 0, which passes the check below;
                // only negative values are rejected.
                int.TryParse(row.Cells["tipoOrden"].Value.ToString(), out tipoOrden);
                if (!(tipoOrden < 0))
                {
                    // vieneDeBuscar and the order number tell frmOrden which existing order to
                    // load.
                    frmOrden frm = new frmOrden()
                    {
                        consecutivo = int.Parse(row.Cells["Orden"].Value.ToString()),
                        vieneDeBuscar = true,
                        tipoOrden = (TipoOrden)tipoOrden
                    };
                    frm.Show(this);
                }
                else
                    Mensajes.alert("Tipo de órden no válida.", this.Text);
            }
        }
    }

}
