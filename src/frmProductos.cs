/*
 * Shows the product catalog in a grid that the user can filter, edit in place, and use to pick a
 * product for the form that opened it. On load, the full catalog is fetched once into
 * catalogoProductos, and the user's permissions decide which buttons work and which grid columns
 * show or can be edited. Typing in txtFiltro rebuilds the grid's DataSource from that cached list,
 * so edits and new products only show up after cargarProductos reloads it. Cell edits are checked
 * against the value saved when editing began, then saved through ProductoModelo together with a
 * MovimientoSucursal and an audit entry. When btnRegresar is visible, Enter and txtCantidad send
 * "quantity x code" strings back through iOpenerRegresoProducto.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common.Catalogs;
using Domain.Models;
using Common.Utils;
using Common.ValueObjects;
using Common.Entities;
using Common.Cache;
using Newtonsoft.Json;
using RestSharp;
using Common.Contpaqi;
using Common.FacturacionCommon;
using Common.Response;
using Common.Contracts;
using Common.Objetos;
using System.Data;

namespace Presentation.Formularios
{
    public partial class frmProductos : Form, IOpenerImagenes
    {
        /// <summary>
        /// Receives the chosen product through buscarProducto; regresar and txtCantidad_KeyDown use
        /// it without a null check, so the opener must set it before picking is possible.
        /// </summary>
        public IOpenerRegresoProducto iOpenerRegresoProducto { get; set; }

        /// <summary>
        /// Full catalog from the last cargarProductos call; every filter and the promotions
        /// checkbox start from this list, never from the rows the grid is currently showing.
        /// </summary>
        IEnumerable<CatalogoProducto> catalogoProductos;
        /// <summary>
        /// Row index saved by btnEditar_Click so the grid can scroll back to it after the reload;
        /// -1 means there is no row to restore.
        /// </summary>
        int indexSeleccionado = -1;
        ProductoModelo productoModelo = new ProductoModelo();
        AuditoriaModelo auditoriaModelo = new AuditoriaModelo();
        /// <summary>
        /// When true, pressing Enter in txtCantidad closes the form after one pick, whether or not
        /// the quantity was valid.
        /// </summary>
        public bool vieneDeAjustesAlmacen = false;
                
        /// <summary>
        /// Window location saved by WndProc when message 0xA1 arrives, and put back on the next
        /// 0xA0 message.
        /// </summary>
        Point diffPoint;
        IEnumerable<CatalogoProducto> tmpList = new List<CatalogoProducto>();

        /// <summary>
        /// When true, pressing Enter in the grid returns the current row right away, without asking
        /// for a quantity.
        /// </summary>
        public bool vieneDeReporte = false;

        bool mouseDown = false;
        /// <summary>
        /// Set while filtrarCatalogo swaps the DataSource, so that the SelectionChanged events this
        /// triggers skip the pending-deliveries query for each intermediate row.
        /// </summary>
        bool filtrando = false;

        public frmProductos()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loads the data first and applies permissions afterwards, so the column flags are set on
        /// a grid that is already bound. Grid columns by index are: 4 purchase price, 5 sale price,
        /// 8 zone, 11 modification date; the other columns are looked up by name.
        /// </summary>
        private void frmClientes_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            cargarProductos();
            Cursor.Current = Cursors.Default;            
            btnNuevo.Enabled = UsuarioLoginCache.permisos.Contains("VEN_PROD_NUEVO");
            btnEditar.Enabled = UsuarioLoginCache.permisos.Contains("VEN_PROD_EDITAR");
            btnProveedores.Enabled = UsuarioLoginCache.permisos.Contains("VEN_PROD_PROVEEDOR");
            btnEnviarContpaq.Enabled = UsuarioLoginCache.permisos.Contains("VEN_PROD_CONTPAQI");
            // Sale price, purchase price and date are editable only with VEN_PROD_EDITAR_GRID; the
            // date column is also hidden without it.
            dgvProductos.Columns[5].ReadOnly = !UsuarioLoginCache.permisos.Contains("VEN_PROD_EDITAR_GRID");
            dgvProductos.Columns[4].ReadOnly = !UsuarioLoginCache.permisos.Contains("VEN_PROD_EDITAR_GRID");
            dgvProductos.Columns[4].Visible = UsuarioLoginCache.permisos.Contains("VEN_PROD_V_PRE_COMPR");
            dgvProductos.Columns[11].ReadOnly = !UsuarioLoginCache.permisos.Contains("VEN_PROD_EDITAR_GRID");
            dgvProductos.Columns[11].Visible = UsuarioLoginCache.permisos.Contains("VEN_PROD_EDITAR_GRID");
            dgvProductos.Columns[8].Visible = UsuarioLoginCache.permisos.Contains("VEN_PROD_ZONA");
            dgvProductos.Columns["colExistencia"].Visible = UsuarioLoginCache.permisos.Contains("VEN_PROD_VER_EXISTEN");
            dgvProductos.Columns["colTienePromo"].Visible = UsuarioLoginCache.parametrosActivos.Contains(Parametros.VER_PROMOS_PRODUCTOS);
            dgvProductos.Columns["colComentarios"].Visible = UsuarioLoginCache.permisos.Contains("VEN_PROD_VER_COMENTA");
            dgvProductos.Columns["colPrecioVenta"].Visible = !UsuarioLoginCache.permisos.Contains("VEN_PROD_OCUL_PRECIO");
            btnActualizarPrecios.Visible = UsuarioLoginCache.permisos.Contains("VEN_PROD_EDITAR_ARCH");
            dgvProductos.Columns["colPeso"].Visible = UsuarioLoginCache.permisos.Contains("VEN_PROD_VER_PESO");
            dgvProductos.Columns["colPeso"].ReadOnly = !UsuarioLoginCache.permisos.Contains("VEN_PROD_EDITAR_PESO");
            // A new ToolTip is built on each call and is not kept in a field.
            agregarTips();
        }

        private void agregarTips()
        {
            ToolTip toolTip = new ToolTip();
            toolTip.SetToolTip(btnNuevo, "Nuevo Producto");
            toolTip.SetToolTip(btnEditar, "Editar Producto");
            toolTip.SetToolTip(btnRegresar, "Regresar Producto");
            toolTip.SetToolTip(btnProveedores, "Proveedores Producto");
            toolTip.SetToolTip(btnEnviarContpaq, "Enviar Producto a Contpaq");
            toolTip.SetToolTip(btnActualizarPrecios, "Actualizar precios de productos");
        }

        /// <summary>
        /// AutoGenerateColumns is turned off so the grid keeps only the designer columns, bound
        /// through their DataPropertyName, rather than adding one column per property.
        /// </summary>
        private void cargarProductos()
        {
            dgvProductos.AutoGenerateColumns = false;
            catalogoProductos = productoModelo.catalogo(false);            
            dgvProductos.DataSource = catalogoProductos;
            
            // Counts the full catalog before filtering; filtrarCatalogo updates the label again
            // when it runs.
            lblNumeroRegistros.Text = dgvProductos.Rows.Count.ToString();
            
            // Applies the current filter text again so that a reload keeps what the user is
            // looking at.
            if (txtFiltro.Text.Trim().Length > 0)
            {
                filtrarCatalogo(txtFiltro.Text.Trim().ToUpper());
            }
        }

        private void btnCerrar_Click_1(object sender, EventArgs e)
        {
            Close();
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

        private void moverVentana()
        {
            Utils.ReleaseCapture();
            Utils.SendMessage(this.Handle, 0x112, 0xF012, 0);
        }

        private void btnNuevo_Click(object sender, EventArgs e)
        {
            lblMensaje.Visible = false;
            registrarActualizarProducto(0, "");
        }

        /// <summary>
        /// Opens the add/edit form with id 0 and an empty name for a new product, or with the row's
        /// id and description for an edit. The grid is reloaded only when inicializar returns true.
        /// </summary>
        private void registrarActualizarProducto(long idProducto, string nombreProducto)
        {
            frmAgregarEditarProducto frm = new frmAgregarEditarProducto();
            bool exito = frm.inicializar(idProducto, nombreProducto, this);

            if (exito)
            {
                Cursor.Current = Cursors.WaitCursor;
                cargarProductos();
                Cursor.Current = Cursors.Default;

                if (txtFiltro.Text.Trim().Length > 0)
                {
                    filtrarCatalogo(txtFiltro.Text.ToUpper());
                }

                // Checks the range because the reloaded grid can have fewer rows than before. For
                // example, with the saved index 37 and 40 rows, it scrolls to row 37 and selects
                // column 1; column 0 is hidden and cannot be the current cell.
                if (indexSeleccionado >= 0 && dgvProductos.Rows.Count > 0 && indexSeleccionado < dgvProductos.Rows.Count)
                {                    
                    dgvProductos.FirstDisplayedScrollingRowIndex = indexSeleccionado;
                    dgvProductos.CurrentCell = dgvProductos[1, indexSeleccionado];
                }
            }
            // Always reset, so a later btnNuevo_Click does not scroll to the row of an earlier
            // edit.
            indexSeleccionado = -1;
        }

        private void btnEditar_Click(object sender, EventArgs e)
        {
            lblMensaje.Visible = false;
            if (dgvProductos.CurrentRow == null)
            {
                Mensajes.alert("Favor de seleccionar un producto", this.Text);
            }
            else
            {
                indexSeleccionado = dgvProductos.CurrentRow.Index;
                // Cells[0] is the hidden idProducto and Cells[2] is the product description.
                registrarActualizarProducto(long.Parse(dgvProductos.CurrentRow.Cells[0].Value.ToString()), dgvProductos.CurrentRow.Cells[2].Value.ToString());
            }            
        }

        private void txtFiltro_TextChanged(object sender, EventArgs e)
        {
            filtrarCatalogo(txtFiltro.Text.Trim().ToUpper());
        }

        /// <summary>
        /// Callers pass text that is already upper-case. With "%" in the text, each part separated
        /// by "%" or a space must appear somewhere in codigoInterno+descripcion, and all parts must
        /// match: "TOR%3/8" becomes the parts "TOR" and "3/8", kept only when both are present.
        /// Without "%", only descriptions that start with the text are kept. When chkPromociones is
        /// checked, only rows with tienePromo "SI" are kept.
        /// </summary>
        private void filtrarCatalogo(string tmpFiltro)
        {
            filtrando = true;
            try
            {
                if (tmpFiltro.Contains("%"))
                {
                    tmpFiltro = tmpFiltro.Replace("%", " ");
                    string[] arrSentences = tmpFiltro.Split(' ');
                    tmpList = catalogoProductos;
                    foreach (string likeVal in arrSentences)
                    {
                        if (likeVal.Trim().Length > 0)
                        {
                            if (chkPromociones.Checked)
                            {
                                tmpList = tmpList.Where(i => (i.codigoInterno.ToUpper() + i.descripcion.ToUpper()).Contains(likeVal.Trim()) && i.tienePromo.Equals("SI")).ToArray();
                            }
                            else
                            {
                                tmpList = tmpList.Where(i => (i.codigoInterno.ToUpper() + i.descripcion.ToUpper()).Contains(likeVal.Trim())).ToArray();
                            }
                        }
                    }
                    dgvProductos.DataSource = tmpList;
                }
                else
                {
                    if (chkPromociones.Checked)
                    {
                        dgvProductos.DataSource = catalogoProductos.Where(i => i.descripcion.ToUpper().StartsWith(tmpFiltro) && i.tienePromo.Equals("SI")).ToArray();
                    }
                    else
                    {
                        dgvProductos.DataSource = catalogoProductos.Where(i => i.descripcion.ToUpper().StartsWith(tmpFiltro)).ToArray();
                    }
                }
            }
            catch
            {
            }
            lblNumeroRegistros.Text = dgvProductos.Rows.Count.ToString();
            filtrando = false;
        }

        /// <summary>
        /// Saves the value from before the edit in the cell's Tag. CellEndEdit compares against it
        /// and restores it, and DataError restores it too, so this must run before any edit.
        /// </summary>
        private void dgvProductos_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            dgvProductos.CurrentCell.Tag = dgvProductos.CurrentCell.Value;
        }

        /// <summary>
        /// Checks the edited cell by column: 11 is the date, 13 is the weight, and any other column
        /// is a price (4 or 5). Invalid input, or input equal to the saved Tag, puts the original
        /// value back or skips the save.
        /// </summary>
        private void dgvProductos_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            object currentCell = dgvProductos.CurrentCell.Value;
            bool guardar = true;
            DateTime tmpFecha = DateTime.MinValue;
            bool fechaEditada = false;
            bool pesoEditado = false;
            if (currentCell != null)
            {
                if (dgvProductos.CurrentCell.ColumnIndex == 11) //Fecha
                {
                    // A date counts as unchanged when the Tag's text equals the parsed date's
                    // short-date string, so typing the same date in a different format does not
                    // trigger a save.
                    if (!DateTime.TryParse(currentCell.ToString().Trim(), out tmpFecha) || dgvProductos.CurrentCell.Tag.ToString().Equals(tmpFecha.ToShortDateString()))
                    {
                        dgvProductos.CurrentCell.Value = dgvProductos.CurrentCell.Tag;                        
                        guardar = false;
                    }
                    else
                    {
                        fechaEditada = true;
                    }
                }
                else if (dgvProductos.CurrentCell.ColumnIndex == 13)//Peso
                {
                    double tmpPeso = 0;
                    bool exitoPeso = double.TryParse(currentCell.ToString().Trim(), out tmpPeso);
                    if (!exitoPeso)
                    {
                        dgvProductos.CurrentCell.Value = dgvProductos.CurrentCell.Tag;
                        guardar = false;
                    }
                    else
                    {
                        if (double.Parse(currentCell.ToString()) == double.Parse(dgvProductos.CurrentCell.Tag.ToString()))
                        {
                            guardar = false;
                        }
                        else
                        {
                            guardar = true;
                            pesoEditado = true;
                        }
                    }
                }
                else//Precio
                {
                    double tmpPrecio = 0;
                    // A price of zero counts as invalid, the same as text that cannot be parsed.
                    if (!double.TryParse(currentCell.ToString().Trim(), out tmpPrecio) || tmpPrecio == 0)
                    {
                        dgvProductos.CurrentCell.Value = dgvProductos.CurrentCell.Tag;
                        guardar = false;
                    }
                    if (double.Parse(currentCell.ToString()) == double.Parse(dgvProductos.CurrentCell.Tag.ToString()))
                    {
                        guardar = false;
                    }
                }
            }
            else
            {
                dgvProductos.CurrentCell.Value = dgvProductos.CurrentCell.Tag;
                guardar = false;
            }

            if (guardar)
            {
                // The save date is the current time, except when the date itself was edited; then
                // it comes from the edited cell.
                tmpFecha = DateTime.Now;
                if (fechaEditada)
                {
                    tmpFecha = Convert.ToDateTime(dgvProductos.CurrentRow.Cells["colFechaModificacion"].Value.ToString().Trim());
                }                

                // A weight edit saves only the weight from Cells[13]. Price and date edits both go
                // through actualizarPrecioProducto with the row's current sale price (Cells[5]),
                // purchase price (Cells[4]) and the date chosen above.
                if (pesoEditado)
                {
                    MovimientoSucursal movimientoPe = movimientoSucursalInicializar(long.Parse(dgvProductos.CurrentRow.Cells[0].Value.ToString()),
                        "20", "Actualizacion de peso del producto", TipoMovimiento.PESO_PRODUCTO_ACTUALIZADO);
                    productoModelo.actualizarPesoProducto(long.Parse(dgvProductos.CurrentRow.Cells[0].Value.ToString()),
                        double.Parse(dgvProductos.CurrentRow.Cells[13].Value.ToString()), movimientoPe);                    
                }
                else
                {
                    MovimientoSucursal movimientoPV = movimientoSucursalInicializar(long.Parse(dgvProductos.CurrentRow.Cells[0].Value.ToString()),
                        "20", "Actualizacion de precio de venta", TipoMovimiento.PRECIO_PRODUCTO_ACTUALIZADO);
                    productoModelo.actualizarPrecioProducto(long.Parse(dgvProductos.CurrentRow.Cells[0].Value.ToString()),
                        double.Parse(dgvProductos.CurrentRow.Cells[5].Value.ToString()), double.Parse(dgvProductos.CurrentRow.Cells[4].Value.ToString()),
                        movimientoPV, tmpFecha);
                }

                // Unless the date was edited by hand, the row's date cell is updated to today in
                // dd/MM/yyyy.
                if (dgvProductos.CurrentCell.ColumnIndex != 11)//Fecha
                {
                    dgvProductos.CurrentRow.Cells["colFechaModificacion"].Value = tmpFecha.ToString("dd/MM/yyyy");
                }

                // The audit text uses the product code from Cells[1], the old value from the Tag
                // and the new value from the cell.
                auditoriaModelo.guardar(null, "Modificación de precio del producto " + dgvProductos.CurrentRow.Cells[1].Value.ToString() +
                    ", Valor anterior:" + dgvProductos.CurrentCell.Tag.ToString() + ", Valor nuevo: " + dgvProductos.CurrentCell.Value.ToString() + ".", "");
            }
        }             

        /// <summary>
        /// The grid reuses one editing control for every cell, so the digit filter is removed
        /// first. Otherwise it would keep being added and stay on for columns other than 4.
        /// </summary>
        private void dgvProductos_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            e.Control.KeyPress -= new KeyPressEventHandler(Utils.soloNumerosDecimal);
            if (dgvProductos.CurrentCell.ColumnIndex == 4 ) //Precio
            {
                TextBox txt = e.Control as TextBox;
                if (txt != null)
                {
                    txt.KeyPress += new KeyPressEventHandler(Utils.soloNumerosDecimal);
                }
            }
        }

        /// <summary>
        /// Enter is marked as handled so the grid does not move to the next row. In picking mode
        /// (btnRegresar visible), focus goes to txtCantidad, which starts at 1.
        /// </summary>
        private void dgvProductos_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (btnRegresar.Visible)
                {
                    txtCantidad.Text = "1";
                    txtCantidad.Focus();
                }
                e.Handled = true;
                if (vieneDeReporte)
                {
                    regresar();
                }                
            }

            if (e.KeyCode == Keys.F2)
            {
                txtFiltro.Focus();
            }            
        }

        /// <summary>
        /// Because KeyPreview is true, the form sees these keys before the focused control does.
        /// Any key hides the "OK" label left by a successful send.
        /// </summary>
        private void frmProductos_KeyDown(object sender, KeyEventArgs e)
        {
            lblMensaje.Visible = false;
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }

            if (e.KeyCode == Keys.F2)
            {
                txtFiltro.Focus();
            }
            
            if (e.Modifiers == Keys.Alt && e.KeyCode == Keys.I)
            {
                verImagenes();
            }
        }

        private void txtFiltro_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Down)
            {
                dgvProductos.Focus();
            }
        }

        private void btnRegresar_Click(object sender, EventArgs e)
        {
            regresar();            
        }

        /// <summary>
        /// Sends "quantity x code" to the opener, for example "3xABC-10" for quantity 3 and code
        /// ABC-10, with false as the second argument, and then closes the form.
        /// </summary>
        private void regresar()
        {
            iOpenerRegresoProducto.buscarProducto(txtCantidad.Text +"x"+ dgvProductos.CurrentRow.Cells[1].Value.ToString(), false);
            Close();
        }

        /// <summary>
        /// Both the creation and modification fields get the current time and the logged-in user.
        /// codigoModelo is parsed to int, so it must be numeric text.
        /// </summary>
        private MovimientoSucursal movimientoSucursalInicializar(long idEntidad, string codigoModelo, string descripcion, TipoMovimiento tipoMovimiento)
        {
            MovimientoSucursal movimiento = new MovimientoSucursal();
            movimiento.tipoMovimiento = tipoMovimiento;
            movimiento.modoMovimiento = ModoMovimiento.GENERAL;
            movimiento.fechaModificacion = DateTime.Now;
            movimiento.usuarioModificacion = UsuarioLoginCache.username;
            movimiento.usuarioCreacion = UsuarioLoginCache.username;
            movimiento.fechaCreacion = DateTime.Now;
            movimiento.descripcion = descripcion;
            movimiento.codigoModelo = int.Parse(codigoModelo);
            movimiento.idEntidad = idEntidad;
            movimiento.idSucursalOrigen = UsuarioLoginCache.sucursalActual.idSucursal;
            return movimiento;
        }

        /// <summary>
        /// Puts back the value saved in CellBeginEdit when the grid cannot store the edited value.
        /// Handling this event also stops the grid from showing its default error dialog.
        /// </summary>
        private void dgvProductos_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            dgvProductos.CurrentCell.Value = dgvProductos.CurrentCell.Tag;
            e.Cancel = false;
        }

        /// <summary>
        /// In picking mode, a valid quantity above zero sends the current row. A package row
        /// (Cells[10] equal to "1") is sent as "PAQ-" plus the code and closes the form. Any other
        /// row is sent as "quantity x code" and the form stays open for more picks. Either way, the
        /// quantity is reset to 1.
        /// </summary>
        private void txtCantidad_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                if (btnRegresar.Visible)
                {
                    double cantidad = 0;
                    if (double.TryParse(txtCantidad.Text.Trim(), out cantidad) && cantidad > 0)
                    {
                        if (dgvProductos.CurrentRow.Cells[10].Value.ToString().Equals("1"))
                        {
                            iOpenerRegresoProducto.buscarProducto("PAQ-" + dgvProductos.CurrentRow.Cells[1].Value.ToString(), true);
                            Close();
                        }
                        else
                        {
                            iOpenerRegresoProducto.buscarProducto(txtCantidad.Text + "x" + dgvProductos.CurrentRow.Cells[1].Value.ToString(), true);
                        }
                        txtCantidad.Text = "1";
                    }

                    // Applies to any Enter in picking mode, so an invalid quantity also closes the
                    // form in this mode.
                    if (vieneDeAjustesAlmacen)
                    {
                        Close();
                    }
                    dgvProductos.Focus();
                }
            }
        }

        private void txtCantidad_KeyPress(object sender, KeyPressEventArgs e)
        {
            Utils.soloNumerosDecimal(sender,e);
        }

        /// <summary>
        /// Text that is not a number, or that is zero, becomes "1". For example, "abc" and "0" both
        /// become "1"; negative values are left as they are.
        /// </summary>
        private void txtCantidad_Leave(object sender, EventArgs e)
        {
            double tmpCantidadConvertida = 0;
            bool tryParse = double.TryParse(txtCantidad.Text.Trim(), out tmpCantidadConvertida);

            if (!tryParse || (tryParse && tmpCantidadConvertida == 0))
            {
                txtCantidad.Text = "1";
            }
        }

        /// <summary>
        /// Reacts to the clicked column but reads the data from CurrentRow. Column 6 (stock) or 2
        /// (description) opens the images, column 9 with "SI" opens the promotions, and column 12
        /// opens the comments, whose returned text is written back into the cell.
        /// </summary>
        private void dgvProductos_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (dgvProductos.CurrentRow != null && (e.ColumnIndex == 6 || e.ColumnIndex == 2))
            {
                verImagenes();
            }

            if (dgvProductos.CurrentRow != null && e.ColumnIndex == 9 
                && dgvProductos.CurrentRow.Cells[9].Value.ToString().Equals("SI"))
            {
                frmSeleccionarPromocion frm = new frmSeleccionarPromocion();
                frm.inicializar(long.Parse(dgvProductos.CurrentRow.Cells[0].Value.ToString()),
                    dgvProductos.CurrentRow.Cells[2].Value.ToString(), true, 0, this);
            }

            if (dgvProductos.CurrentRow != null && e.ColumnIndex == 12)
            {
                frmComentarioProducto frm = new frmComentarioProducto();                
                string comentarios = frm.inicializar(long.Parse(dgvProductos.CurrentRow.Cells[0].Value.ToString()), this);
                dgvProductos.CurrentRow.Cells["colComentarios"].Value = comentarios;
            }
        }

        /// <summary>
        /// Gives the image form the grid's row count and current index, and sets this form as its
        /// IOpenerImagenes, so it can step through rows with seleccionarRegistroGrid.
        /// </summary>
        private void verImagenes()
        {
            if (dgvProductos.SelectedRows.Count > 0)
            {
                frmImagenProducto frmImagenProducto = new frmImagenProducto();
                frmImagenProducto.iOpenerImagenes = this;
                frmImagenProducto.inicializar(true, long.Parse(dgvProductos.CurrentRow.Cells[0].Value.ToString()),
                    "", "", "", dgvProductos.Rows.Count, dgvProductos.CurrentRow.Index, this);
            }
        }

        private void btnProveedores_Click(object sender, EventArgs e)
        {
            lblMensaje.Visible = false;
            if (dgvProductos.CurrentRow == null)
            {
                Mensajes.alert("Favor de seleccionar un producto", this.Text);
                return;
            }

            frmProveedorProducto frm = new frmProveedorProducto();
            frm.inicializar(long.Parse(dgvProductos.CurrentRow.Cells[0].Value.ToString()), dgvProductos.CurrentRow.Cells[2].Value.ToString(), this);
        }

        private void btnEnviarContpaq_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            lblMensaje.Visible = false;
            enviarProductoContpaqi();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Steps in order: a row must be selected; the sending configuration is loaded for this
        /// system, machine and branch; the product is loaded by id; its unit name is filled in from
        /// the unit catalog; frmProductoContpaqi checks the product. Each failure shows an alert
        /// and stops; a null from ValidarAltaProducto means the user cancelled. The product is then
        /// sent to the web service when configuracion.tipo is "WS", or saved through FacturaModelo
        /// otherwise.
        /// </summary>
        private void enviarProductoContpaqi()
        {
            Producto producto;

            if (dgvProductos.CurrentRow == null)
            {
                Mensajes.alert("Favor de seleccionar un producto", this.Text);
                return;
            }

            ConfiguracionContpaqi configuracion;
            try
            {
                CFDIComprobanteModelo modelo = new CFDIComprobanteModelo();
                configuracion = modelo.obtenerConfiguracionContpaqi(UsuarioLoginCache.sistema, Environment.MachineName, UsuarioLoginCache.sucursalActual.idSucursal);
            }
            catch(Exception ex)
            {
                Mensajes.alert("No se pudo cargar la configuración del Contpaqi. Favor de validar. "+ex.Message, this.Text);
                return;
            }

            if (configuracion == null)
            {
                Mensajes.alert("No se pudo cargar la configuración del Contpaqi. Favor de validar.", this.Text);
                return;
            }

            producto = productoModelo.productoPorId(long.Parse(dgvProductos.CurrentRow.Cells[0].Value.ToString()), UsuarioLoginCache.sucursalActual.idSucursal);
            if (producto == null)
            {
                Mensajes.alert("No se pudo obtener la informacion del producto. Favor de validar.", this.Text);
                return;
            }

            CatalogosFacturacionModelo modeloFact = new CatalogosFacturacionModelo();
            CfdiUnidad unidad = modeloFact.catalogoUnidad(true).Where(x => x.idUnidad == producto.unidad.idUnidad).FirstOrDefault();
            if (unidad == null)
            {
                Mensajes.alert("No se pudo obtener la unidad del producto. Favor de validar.", this.Text);
                return;
            }

            producto.unidad.unidad = unidad.unidad;
            frmProductoContpaqi frm = new frmProductoContpaqi();
            producto = frm.ValidarAltaProducto(producto, this);
            if (producto == null)
            {
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            if(configuracion.tipo.Equals("WS"))
            {
                enviarProductoContpaqiWS(producto, configuracion);
            }
            else
            {
                using (FacturaModelo modeloF = new FacturaModelo(UsuarioLoginCache.sistema, UsuarioLoginCache.sucursalActual.idSucursal, null))
                {
                    Respuesta respuesta = modeloF.GuardarProducto(producto);
                    if (respuesta == null)
                    {
                        // This early return leaves the wait cursor on; btnEnviarContpaq_Click sets
                        // it back after the call.
                        return;
                    }
                    procesarRespuesta(respuesta);
                }
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Exito 0 shows the returned message. Any other value shows the "OK" label, which stays
        /// until the next key press or button action hides it.
        /// </summary>
        private void procesarRespuesta(Respuesta respuesta)
        {
            if (respuesta.Exito == 0)
            {
                Mensajes.alert($"No se pudo guardar la información del producto en Contpaqi.\n Favor de validar.\nError:{respuesta.Mensage}", this.Text);
            }
            else
            {
                lblMensaje.Visible = true;
            }
        }

        /// <summary>
        /// POSTs the product as JSON to configuracion.url plus
        /// "/facturaproducto/guardar/{sistema}/{idSucursal}". The system in the path comes from the
        /// configuration, not from UsuarioLoginCache. A status other than OK, or an empty body,
        /// ends in an alert; otherwise the body is read as a Respuesta.
        /// </summary>
        private void enviarProductoContpaqiWS(Producto producto, ConfiguracionContpaqi configuracion)
        {    
            string productoSerializado = JsonConvert.SerializeObject(producto);
            var client = new RestClient(configuracion.url);
            var request = new RestRequest($"/facturaproducto/guardar/{configuracion.sistema}/{UsuarioLoginCache.sucursalActual.idSucursal}", Method.Post);
            request.AddHeader("content-type", "application/json");
            request.AddParameter("application/json", productoSerializado, ParameterType.RequestBody);
            var response = client.Execute(request);

            if (response.Content != null)
            {
                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    Mensajes.alert("No se pudo procesar la solicitud.\nURL: " + configuracion.url + $" - {response.StatusCode}", this.Text);
                    return;
                }

                Respuesta tmpRespuesta = JsonConvert.DeserializeObject<Respuesta>(response.Content);
                procesarRespuesta(tmpRespuesta);
            }
            else
            {
                Mensajes.alert("Contenido nulo - Error al procesar la solicitud, favor de validar.\nURL: " + configuracion.url, this.Text);
            }
        }

        /// <summary>
        /// Exposed for frmImagenProducto through IOpenerImagenes; Utils moves the grid selection
        /// and returns a value from it.
        /// </summary>
        public long seleccionarRegistroGrid(bool esDerecha, Control adelante, Control atras)
        {
            return Utils.seleccionarRegistroGrid(dgvProductos, esDerecha, adelante, atras);
        }

        /// <summary>
        /// Active only when the EVITAR_MOVIMIENTO_VENTANA parameter and the VEN_PRI_MOVI permission
        /// are both present. Message 0xA1 saves the location once, and the next 0xA0 moves the
        /// window back to it, so moves between the two are undone. The base handler always runs.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (UsuarioLoginCache.parametrosActivos.Contains(Parametros.EVITAR_MOVIMIENTO_VENTANA) &&
                UsuarioLoginCache.permisos.Contains("VEN_PRI_MOVI"))
            {
                if (m.Msg == 0xA0)
                {
                    if (mouseDown)
                    {
                        mouseDown = false;
                        this.Location = diffPoint;
                    }
                }
                else if (m.Msg == 0xA1)
                {
                    if (mouseDown == false)
                    {
                        mouseDown = true;
                        diffPoint = this.Location;
                    }
                }
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Clearing txtFiltro fires TextChanged and an empty filter first; the DataSource set here
        /// then replaces that result.
        /// </summary>
        private void chkPromociones_CheckedChanged(object sender, EventArgs e)
        {
            txtFiltro.Text = "";
            if (chkPromociones.Checked)
            {
                dgvProductos.DataSource = catalogoProductos.Where(i => i.tienePromo.ToUpper().StartsWith("SI")).ToArray();
            }
            else
            {
                dgvProductos.DataSource = catalogoProductos;                
            }
            lblNumeroRegistros.Text = dgvProductos.Rows.Count.ToString();
        }

        private void btnActualizarPrecios_Click(object sender, EventArgs e)
        {
            frmActualizarPrecios frm = new frmActualizarPrecios();
            frm.inicializar(this);            
        }

        private void btnRefrescar_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            cargarProductos();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Column 5 (sale price) is always drawn green and bold; column 9 (promo) is drawn green
        /// only for "SI".
        /// </summary>
        private void dgvProductos_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == 5)
            {
                e.CellStyle.BackColor = Color.MediumSeaGreen;
                e.CellStyle.Font = new Font("Arial", 9.75f, FontStyle.Bold);
            }

            if(e.ColumnIndex == 9 && e.Value.ToString().Equals("SI"))
            {
                e.CellStyle.BackColor = Color.MediumSeaGreen;         
            }
        }

        /// <summary>
        /// The pending label is reset every time because string.Format replaces its "{0}"
        /// placeholder; without the reset, later rows would have no placeholder left to fill.
        /// </summary>
        private void dgvProductos_SelectionChanged(object sender, EventArgs e)
        {
            lblPendientes.Tag = null;
            lblPendientes.Visible = false;
            lblPendientes.Text = "{0}\r\nPendientes";

            if (dgvProductos.CurrentRow != null)
            {
                dgvProductos.CurrentRow.Cells["colPrecioVenta"].Style.SelectionBackColor = Color.SeaGreen;

                lblPromocion.Visible = false;
                lblPromocion.Tag = null;

                if (dgvProductos.CurrentRow.Cells["colTienePromo"].Value.ToString().Equals("SI"))
                {
                    dgvProductos.CurrentRow.Cells["colTienePromo"].Style.SelectionBackColor = Color.SeaGreen;
                    lblPromocion.Visible = true;
                    lblPromocion.Tag = null;
                }

                if (UsuarioLoginCache.permisos.Contains("VEN_PROD_PENDIENTES") && !filtrando)
                {
                    // One query for each selection change, skipped while filtrando is set. For
                    // example, deliveries of 2 and 3.5 show "5.5" above "Pendientes", and the list
                    // is stored in the Tag for the double-click.
                    List<EntregaPendiente> entregas = productoModelo.entregasPendientes(long.Parse(dgvProductos.CurrentRow.Cells["colIdProducto"].Value.ToString()));
                    if (entregas != null && entregas.Count() > 0)
                    {
                        lblPendientes.Text = string.Format(lblPendientes.Text, entregas.Sum(x => x.cantidad).ToString());
                        lblPendientes.Visible = true;
                        lblPendientes.Tag = entregas;
                    }
                }
            }
        }

        private void lblPromocion_Click(object sender, EventArgs e)
        {
            if (dgvProductos.CurrentRow != null
                && dgvProductos.CurrentRow.Cells[9].Value.ToString().Equals("SI"))
            {
                frmSeleccionarPromocion frm = new frmSeleccionarPromocion();
                frm.inicializar(long.Parse(dgvProductos.CurrentRow.Cells[0].Value.ToString()),
                    dgvProductos.CurrentRow.Cells[2].Value.ToString(), true, 0, this);
            }
        }

        private void lblPendientes_DoubleClick(object sender, EventArgs e)
        {
            // The Tag is set only when the current row had pending deliveries, so a double-click
            // on a row without any does nothing.
            if(lblPendientes.Tag != null)
            {
                frmEntregaPendiente frm = new frmEntregaPendiente();
                frm.inicializar((List<EntregaPendiente>)lblPendientes.Tag, dgvProductos.CurrentRow.Cells["colDescripcion"].Value.ToString() , this);
            }
        }
    }
}
