/*
 * Windows Forms screen that records, reprints and cancels product returns against a ticket, a
 * remision, a frente shipment or loose catalogue products. Choosing the element type and pressing
 * Enter on its consecutive runs a search that fills the shared devolucion entity and the grid,
 * whose DEVOLVER column (index 3) the user edits. Guardar checks input, payment and authorization,
 * copies rows with a positive quantity into the entity, checks earlier returns, saves and prints.
 * A folio plus return date loads a saved return read-only for reprint or cancellation, with
 * buscando set so the change handlers don't clear it.
 */
using Common.Entities;
using Common.Objetos;
using Common.Cache;
using Common.Utils;
using Common.Views;
using Domain.Models;
using Presentation.Informes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Common.ValueObjects;
using Common.Contracts;

namespace Presentation.Formularios
{
    public class frmDevolucion : Form, IOpenerRegresoProducto
    {
        /// <summary>
        /// The return being built or shown; null until a ticket, remision or frente search
        /// succeeds, a saved folio is loaded, or PRODUCTO_EXTERNO is chosen or gets its first
        /// product. guardar, validaciones, imprimir and cancelar all read it, and limpiar sets it
        /// back to null.
        /// </summary>
        private Common.Entities.Devolucion devolucion = null;

        private DevolucionModelo devolucionModelo = new DevolucionModelo();

        private ProductoModelo productoModelo = new ProductoModelo();

        /// <summary>
        /// Holds whatever DevolucionModelo last returned: the save result (its consecutivo and
        /// folio feed the reference text), the lookup key in buscarDevolucion, or the cancellation
        /// result.
        /// </summary>
        private DevolucionDTO devolucionDTO = null;

        /// <summary>
        /// Ticket found by buscarTicket; elementoPagado re-reads its status by idTicket and
        /// idSucursal, and guardar copies its fechaCreacion as the element date.
        /// </summary>
        private Common.Entities.Ticket ticket = null;

        private TicketModelo ticketModelo = new TicketModelo();

        /// <summary>
        /// Remision found by buscarRemision, or the one carried by a frente shipment with its
        /// product list replaced by the shipment's products.
        /// </summary>
        private Remision remision = null;
        private RemisionModelo remisionModelo = new RemisionModelo();
        /// <summary>
        /// Search key for buscarRemision; only consecutivo is filled.
        /// </summary>
        private RemisionDTO remisionDTO;

        /// <summary>
        /// Writes audit entries for unpaid-element overrides, saved returns and cancellations,
        /// passing the authorization result where there is one.
        /// </summary>
        private AuditoriaModelo auditoriaModelo = new AuditoriaModelo();

        /// <summary>
        /// True only while a folio lookup runs; it keeps txtConsecutivoElemento_TextChanged from
        /// calling limpiar and keeps cboElemento_SelectedIndexChanged from replacing devolucion
        /// with a blank PRODUCTO_EXTERNO entity while the loaded return's element and consecutive
        /// are copied into the controls.
        /// </summary>
        private bool buscando = false;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Columns by index, as the code reads them: 0 idProducto, 1 code, 2 quantity sold or
        /// available, 3 quantity to return, 4 description, 5 price, 6 IVA, 7 importe, 8 referenced
        /// product, 9 sale quantity. Reordering columns shifts every hard-coded index in this
        /// class.
        /// </summary>
        private DataGridView dgvProductos;
        /// <summary>
        /// Total to return; its text is parsed back with double.Parse into devolucion.monto after
        /// each recalculation, so it must stay in a number format the current culture accepts.
        /// </summary>
        private TextBox txtTotal;
        /// <summary>
        /// Its selected ElementoDevolucion decides which search runs, which inputs are enabled and
        /// whether F9 opens the product picker.
        /// </summary>
        private ComboBox cboElemento;
        private Label lblElemento;
        /// <summary>
        /// Consecutive of the ticket, remision or frente to return against; Enter searches, and any
        /// edit outside a folio lookup clears the loaded data.
        /// </summary>
        private TextBox txtConsecutivoElemento;
        private Label lblConsecutivoElemento;
        private Label lblFechaElemento;
        /// <summary>
        /// Date key (as yyMMdd) for ticket searches; remision and frente loads fill it with the
        /// document's creation date.
        /// </summary>
        private DateTimePicker txtFechaElemento;
        private TextBox txtAtendio;
        private Label lblCelular;
        private Label lblConsecutivo;
        /// <summary>
        /// Folio of the return itself; Enter loads a saved return, and a successful save writes the
        /// new consecutivo here.
        /// </summary>
        private TextBox txtConsecutivo;
        private FlowLayoutPanel layoutBotones;
        private Button btnNueva;
        private Button btnGuardar;
        private Button btnImprimir;
        private Label lblTotalDevolver;
        private Label lblTotalElemento;
        private TextBox txtTotalElemento;
        /// <summary>
        /// Date of the saved return; together with txtConsecutivo it forms the lookup key in
        /// buscarDevolucion.
        /// </summary>
        private DateTimePicker txtFechaDevolucion;
        private Label lblFechaDevolucion;
        private TextBox txtMotivo;
        private Label lblMotivoDevolucion;
        private DataGridViewTextBoxColumn colIdProducto;
        private DataGridViewTextBoxColumn colCodigo;
        private DataGridViewTextBoxColumn colCantidad;
        /// <summary>
        /// The DEVOLVER column at index 3; it is the only visible column not marked read-only, so
        /// it is what CellBeginEdit and CellEndEdit act on.
        /// </summary>
        private DataGridViewTextBoxColumn colCantidadEnviar;
        private DataGridViewTextBoxColumn colDescripcion;
        private DataGridViewTextBoxColumn colPrecio;
        private DataGridViewTextBoxColumn colIva;
        private DataGridViewTextBoxColumn colImporte;
        private DataGridViewTextBoxColumn colIdProductoReferenciado;
        private DataGridViewTextBoxColumn colCantidadVenta;
        private Label label2;
        /// <summary>
        /// Origin branch, bound to idSucursal; enabled only for FRENTE, where its value is part of
        /// the shipment lookup and is saved as sucursalOrigen.
        /// </summary>
        private ComboBox cboSucursal;
        private Button btnCancelar;
        /// <summary>
        /// Banner that buscarDevolucion and cancelar show with the text Cancelada; limpiar hides
        /// it.
        /// </summary>
        private Label lblMensaje;
        /// <summary>
        /// Read-only reference made of the branch abbreviation, a three-digit consecutivo and a
        /// three-digit folio: consecutivo 7 and folio 12 give the abbreviation followed by
        /// -007-012.
        /// </summary>
        private TextBox txtReferencia;
        private Label lblReferencia;

        /// <summary>
        /// Only builds the controls; the element list and branches are loaded in
        /// frmDevolucion_Load.
        /// </summary>
        public frmDevolucion()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the grid from devolucion.productosDevolucion in column order, makes rows whose
        /// code is in Listas.productosEnvio read-only so their return quantity can't be edited,
        /// then recalculates the total from column 7 and stores it in devolucion.monto. Requires
        /// devolucion to be set.
        /// </summary>
        private void poblarProductos()
        {
            foreach (Common.Entities.ProductoDevolucion producto in devolucion.productosDevolucion)
            {
                this.dgvProductos.Rows.Add(new object[] { producto.idProducto, producto.codigoInterno, producto.cantidad, producto.cantidadDevolver,
                                              producto.descripcion, producto.precio.ToString("N"), producto.iva, producto.total.ToString("N"), producto.productoReferencia, producto.cantidadVenta });
                if (Listas.productosEnvio().Contains(producto.codigoInterno))
                {
                    this.dgvProductos.Rows[this.dgvProductos.Rows.Count - 1].ReadOnly = true;
                }
            }

            Utils.calcularTotales(this.dgvProductos, 7, null, null, this.txtTotal, null, -1, null);
            devolucion.monto = double.Parse(this.txtTotal.Text);
        }

        /// <summary>
        /// Stores the cell's value before editing in its Tag so CellEndEdit can restore it when the
        /// new entry is rejected.
        /// </summary>
        private void dgvProductos_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            this.dgvProductos.CurrentCell.Tag = this.dgvProductos.CurrentCell.Value;
        }

        /// <summary>
        /// Keeps the edited return quantity between 0 and the row's quantity in column 2. With
        /// quantity 5: typing 7 sets 5, typing -2 or text such as abc restores the old value,
        /// typing 0 or 3 is kept. Except for text, the row is passed to Utils.cambiarImporte with
        /// columns 3, 5, 6 and 7; in every numeric or text case the grand total and
        /// devolucion.monto are refreshed afterwards.
        /// </summary>
        private void dgvProductos_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Object valor = this.dgvProductos.CurrentCell.Value;
            double cantidad = double.Parse(dgvProductos.CurrentRow.Cells[2].Value.ToString());
            if (valor != null)
            {
                double result = 0;
                bool esNumero = Double.TryParse(valor.ToString().Trim(), out result);
                if (esNumero && (result > cantidad))
                {
                    this.dgvProductos.CurrentCell.Value = cantidad;
                    Utils.cambiarImporte(this.dgvProductos.CurrentRow, 3, 5, 6, 7, false, null, null);
                }
                else if (esNumero && result < 0)
                {
                    this.dgvProductos.CurrentCell.Value = dgvProductos.CurrentCell.Tag;
                    Utils.cambiarImporte(dgvProductos.CurrentRow, 3, 5, 6, 7, false, null, null);
                }
                else if (esNumero && result == 0)
                {
                    Utils.cambiarImporte(dgvProductos.CurrentRow, 3, 5, 6, 7, false, null, null);
                }
                else if (!esNumero && result == 0)
                {
                    // TryParse leaves result at 0 on failure, so every non-numeric entry lands
                    // here and the previous value comes back.
                    this.dgvProductos.CurrentCell.Value = dgvProductos.CurrentCell.Tag;
                }
                else
                {
                    Utils.cambiarImporte(dgvProductos.CurrentRow, 3, 5, 6, 7, false, null, null);
                }
                Utils.calcularTotales(this.dgvProductos, 7, null, null, this.txtTotal, null, -1, null);
                devolucion.monto = double.Parse(this.txtTotal.Text);
            }
            else
            {
                // An emptied cell also gets its previous value back, without touching the totals.
                this.dgvProductos.CurrentCell.Value = dgvProductos.CurrentCell.Tag;
            }
        }

        /// <summary>
        /// KeyPreview is on, so these keys work whichever control has focus: Escape closes the
        /// form, and F9 opens the product picker only while PRODUCTO_EXTERNO is selected.
        /// </summary>
        private void frmDevolucion_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
            if ((ElementoDevolucion)this.cboElemento.SelectedValue == ElementoDevolucion.PRODUCTO_EXTERNO && e.KeyData == Keys.F9)
            {
                obtenerProductos();
            }
        }

        private void obtenerProductos()
        {
            abrirFormulario<frmProductos>(true);
        }

        /// <summary>
        /// Reuses an already open owned form of the given type or creates one. For frmProductos
        /// with permiteRegreso, it shows the picker's return button and quantity field and
        /// registers this form as its IOpenerRegresoProducto, the hook through which picked
        /// products come back. Show(this) makes this form the owner, which is what lets OwnedForms
        /// find it on the next call.
        /// </summary>
        private void abrirFormulario<MyForm>(bool permiteRegreso) where MyForm : Form, new()
        {
            Form frmPrincipal = this.OwnedForms.OfType<MyForm>().FirstOrDefault();
            if (frmPrincipal == null)
            {
                frmPrincipal = new MyForm();
            }

            if (permiteRegreso)
            {
                // The match is on the form's Name string, so it only holds while frmProductos
                // keeps that Name.
                if (frmPrincipal.Name.Equals("frmProductos"))
                {
                    ((frmProductos)(Object)frmPrincipal).btnRegresar.Visible = true;
                    ((frmProductos)(Object)frmPrincipal).lblCantidad.Visible = true;
                    ((frmProductos)(Object)frmPrincipal).txtCantidad.Visible = true;
                    ((frmProductos)(Object)frmPrincipal).iOpenerRegresoProducto = this;
                }
            }
            // Restores a minimized window and brings it forward, whether it was just created or
            // reused.
            frmPrincipal.WindowState = FormWindowState.Normal;
            frmPrincipal.Show(this);
            frmPrincipal.BringToFront();
        }

        /// <summary>
        /// Full reset, including the element type (back to NONE) and its consecutive.
        /// </summary>
        private void btnNueva_Click(object sender, EventArgs e)
        {
            limpiar(true);
        }

        /// <summary>
        /// Runs only on an explicit Yes; then requires Atendió and Motivo text, and for an unpaid
        /// element asks once more before guardar does the actual work.
        /// </summary>
        private void btnGuardar_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = MessageBox.Show("Confirma que desea generar la Devolución de los productos seleccionados.", this.Text, MessageBoxButtons.YesNoCancel);
            if (dialogResult != DialogResult.Yes)
            {
                return;
            }
            if (this.txtAtendio.Text.Trim().Length == 0)
            {
                Mensajes.alert("Favor de especificar la persona que atendió.", "Devoluciones");
                this.txtAtendio.Focus();
            }
            else if (this.txtMotivo.Text.Trim().Length == 0)
            {
                Mensajes.alert("Favor de especificar el motivo de la devolución.", "Devoluciones");
                this.txtMotivo.Focus();
            }
            else
            {
                //Verificar si el elemento está pagado
                if (!elementoPagado())
                {
                    dialogResult = MessageBox.Show("El elemento no está pagado.\n¿Desea continuar?", this.Text, MessageBoxButtons.YesNoCancel);
                    if (dialogResult != DialogResult.Yes)
                    {
                        return;
                    }
                    else
                    {
                        // Records that the user chose to continue with an unpaid element; no
                        // authorization result exists yet, so null is passed.
                        this.auditoriaModelo.guardar(null, "Devolucion:elementoNoPagado", "");
                    }
                }
                
                Cursor.Current = Cursors.WaitCursor;
                guardar();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Only tickets are checked, with a fresh status read from TicketModelo; remisions, frentes
        /// and external products always count as paid here, and the remision payment rule is
        /// applied in cargarInformacion instead.
        /// </summary>
        private bool elementoPagado()
        {
            if (devolucion.elemento == ElementoDevolucion.TICKET)
            {
                EstatusVentas estatus = this.ticketModelo.obtenerEstatusTicket(ticket.idTicket, ticket.idSucursal);
                if (estatus != EstatusVentas.PAGADO)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Saves the return in this order: VEN_DEVO_AUTORIZA authorization, entity header from the
        /// form and login cache, product lines from the grid, over-return check in validaciones,
        /// DevolucionModelo.guardar, then lock the form, show the reference, audit and print the
        /// first copy. Stopping after authorization leaves the header filled but nothing saved.
        /// </summary>
        private void guardar()
        {
            CancelacionDTO cancelacionCancelacionDTO = autorizar("VEN_DEVO_AUTORIZA", false);
            if (!cancelacionCancelacionDTO.autorizado)
            {
                return;
            }
            bool existenProductos = false;
            devolucion.fechaCreacion = DateTime.Now;
            devolucion.usuarioCreacion = UsuarioLoginCache.username;
            // monto is read from the total box again so the saved amount matches the lines shown.
            devolucion.monto = double.Parse(this.txtTotal.Text);
            devolucion.sucursal = UsuarioLoginCache.sucursalActual;
            devolucion.atiende = this.txtAtendio.Text.Trim();
            // Only a new return (id 0) starts as POR_COBRAR; a loaded one keeps its financial
            // status.
            if (devolucion.idDevolucion == 0)
            {
                devolucion.estatusFinanciero = EstatusMovimientoFinanciero.POR_COBRAR;
            }
            // External products have no source document, so their consecutive and date stay as set
            // when the entity was created (0 and the current time).
            if(devolucion.elemento != ElementoDevolucion.PRODUCTO_EXTERNO)
            {
                // The box still holds the searched number because the searches call
                // limpiar(false), which keeps it.
                devolucion.consecutivoElemento = int.Parse(this.txtConsecutivoElemento.Text);
                devolucion.fechaElemento = this.txtFechaElemento.Value;

                //Si el elemento es Ticket la fecha del elemento es la misma que la fecha de creación
                if (devolucion.elemento == ElementoDevolucion.TICKET)
                {
                    devolucion.fechaElemento = ticket.fechaCreacion;
                }
            }
            // Motivo is stored trimmed and upper-cased, the same form buscarDevolucion shows
            // again.
            devolucion.motivo = this.txtMotivo.Text.Trim().ToUpper();

            // Only FRENTE records a real origin branch; every other element stores -1, which
            // buscarDevolucion ignores because it selects a branch only for ids above 0.
            long idSucursalOrigen = devolucion.elemento == ElementoDevolucion.FRENTE ? long.Parse(this.cboSucursal.SelectedValue.ToString()) : -1;
            devolucion.sucursalOrigen = new Sucursal() { idSucursal = idSucursalOrigen };
            IList<ProductoDevolucion> productos = new List<ProductoDevolucion>();
            // Only rows with a positive return quantity become lines. subtotal is importe minus
            // IVA and total works out to importe: importe 116 with IVA 16 gives subtotal 100 and
            // total 116. Prices and importes are parsed back from their N-formatted text.
            foreach (DataGridViewRow row in dgvProductos.Rows)
            {
                double cantidadDevolver = double.Parse(row.Cells[3].Value.ToString());
                if (cantidadDevolver > 0)
                {
                    existenProductos = true;
                    productos.Add(new ProductoDevolucion() { idProducto = long.Parse(row.Cells[0].Value.ToString()),
                            codigoInterno = row.Cells[1].Value.ToString(),
                            cantidad = double.Parse(row.Cells[2].Value.ToString()),
                            cantidadDevolver = cantidadDevolver,
                            descripcion = row.Cells[4].Value.ToString(),
                            precio = double.Parse(row.Cells[5].Value.ToString()),
                            iva = double.Parse(row.Cells[6].Value.ToString()),
                            importe = double.Parse(row.Cells[7].Value.ToString()),
                            subtotal = double.Parse(row.Cells[7].Value.ToString()) - double.Parse(row.Cells[6].Value.ToString()),
                            descuento = 0,
                            total = double.Parse(row.Cells[6].Value.ToString()) + (double.Parse(row.Cells[7].Value.ToString()) - double.Parse(row.Cells[6].Value.ToString())) - 0,
                            productoReferencia = long.Parse(row.Cells[8].Value.ToString()),
                            cantidadVenta = double.Parse(row.Cells[9].Value.ToString())
                    });
                }
            }
            // Stops before validaciones and the save when every return quantity is 0.
            if (!existenProductos)
            {
                Mensajes.alert("No se han seleccionado productos para devolver, favor de validar.", "Devoluciones");
                return;
            }
            devolucion.productosDevolucion = productos;

            // Runs after productosDevolucion is replaced, because validaciones sums the new lines.
            if (!validaciones())
            {
                return;
            }

            // A null result means nothing was saved and the form stays editable.
            this.devolucionDTO = this.devolucionModelo.guardar(devolucion);
            if (this.devolucionDTO != null)
            {
                this.txtConsecutivo.Text = this.devolucionDTO.consecutivo.ToString();
                
                // Locking the grid and disabling Guardar stops a second save of the same lines
                // from this screen.
                this.dgvProductos.ReadOnly = true;
                btnGuardar.Enabled = false;
                this.txtAtendio.Enabled = false;
                // Built from the save result's numbers, the same way buscarDevolucion builds it
                // for a loaded return.
                txtReferencia.Text = devolucion.sucursal.abreviatura + "-" + devolucionDTO.consecutivo.ToString("000") + "-" + devolucionDTO.folio.ToString("000");

                this.auditoriaModelo.guardar(cancelacionCancelacionDTO, "Devolucion:" + devolucion.consecutivo + ", Identificador:" + devolucion.identificador, "");
                     
                // First print, so numeroImpresion is 0.
                imprimir(false);
            }
        }

        /// <summary>
        /// For a ticket, remision or frente with an id, asks DevolucionModelo how much of each
        /// product was already returned for that element and lists every product where earlier
        /// returns plus this one exceed what was sold. Quantities are summed over all lines with
        /// the same idProducto: sold 6+4, earlier 3, now 8 gives 11 above 10, so it is listed.
        /// Returns false after showing the list; external products skip the check.
        /// </summary>
        private bool validaciones()
        {
            bool ok = true;

            StringBuilder resultado = new StringBuilder();
            //Comparar si la cantidad vendida es mayor a la cantidad a devolver (si os mayor mostrar error).
            if ((ElementoDevolucion)this.cboElemento.SelectedValue != ElementoDevolucion.PRODUCTO_EXTERNO &&
                devolucion.idElemento > 0)
            {
                DataTable datos = this.devolucionModelo.cantidadDevueltaProducto((ElementoDevolucion)this.cboElemento.SelectedValue, devolucion.idElemento);
                if (datos != null && datos.Rows.Count > 0)
                {
                    long idProductoDevuelto = 0;
                    double cantidadDevueltaProducto = 0;
                    double totalCantidadVendida = 0;
                    double totalCantidadDevolver = 0;
                    string descripcion = "";

                    foreach (DataRow row in datos.Rows)
                    {
                        idProductoDevuelto = long.Parse(row["idProducto"].ToString());
                        cantidadDevueltaProducto = double.Parse(row["cantidadDevueltaProducto"].ToString());
                        IEnumerable<ProductoDevolucion> productoDevolucion = this.devolucion.productosDevolucion.Where(x => x.idProducto == idProductoDevuelto);
                        if (productoDevolucion != null && productoDevolucion.Count() > 0)
                        {
                            totalCantidadDevolver = productoDevolucion.Sum(x => x.cantidadDevolver);
                            totalCantidadVendida = productoDevolucion.Sum(x => x.cantidad);
                            descripcion = productoDevolucion.First().descripcion;
                            if (cantidadDevueltaProducto + totalCantidadDevolver > totalCantidadVendida)
                            {
                                resultado.Append(descripcion + ", [vendida:" + totalCantidadVendida + ", devuelta:" + cantidadDevueltaProducto + ", devolver:" + totalCantidadDevolver + "]\n");
                            }
                        }
                    }
                }
            }

            if (resultado.ToString().Trim().Length > 0)
            {
                MessageBox.Show("Los siguientes productos exceden la cantidad disponible para devolución:\n\n" + resultado.ToString(), this.Text);
                ok = false;
            }

            return ok;
        }

        /// <summary>
        /// Prints on the printer configured as impresoraTicket in the login cache, setting
        /// numeroImpresion to 1 for a reprint and 0 for the first copy; with no such printer it
        /// only warns.
        /// </summary>
        private void imprimir(bool esReimpresion)
        {
            int numeroImpresion = esReimpresion ? 1 : 0;
            ConfiguracionImpresoras impresora = UsuarioLoginCache.impresoras.Where(i => i.elementoImpresion.Equals("impresoraTicket")).FirstOrDefault();
            if (impresora != null)
            {
                devolucion.numeroImpresion = numeroImpresion;
                ImpresionTicket.impresionDevolucion(impresora, devolucion);
            }
            else
            {
                Mensajes.alert("No se ha configurado una impresora para tickets/devoluciones, favor de validar.", "Devoluciones");
            }
        }

        /// <summary>
        /// Every reprint needs a fresh VEN_DEVO_REIMPRIME authorization, even though
        /// buscarDevolucion enables the button only for users holding that permission.
        /// </summary>
        private void btnImprimir_Click(object sender, EventArgs e)
        {
            CancelacionDTO cancelacionCancelacionDTO = autorizar("VEN_DEVO_REIMPRIME", false);
            if (!cancelacionCancelacionDTO.autorizado)
            {
                return;
            }

            imprimir(true);
        }

        /// <summary>
        /// Shows frmConfirmarAccion for the given permission, optionally requiring a comment, and
        /// returns its CancelacionDTO; callers go on only when autorizado is true and pass the
        /// result on to auditing and cancellation.
        /// </summary>
        private CancelacionDTO autorizar(string permisoValidar, bool requiereComentarios)
        {
            frmConfirmarAccion accion = new frmConfirmarAccion();
            return accion.confirmarAccion(permisoValidar, requiereComentarios, this, false, false);
        }

        /// <summary>
        /// Names are set up before binding; binding the enum list selects its first value, which
        /// runs cboElemento_SelectedIndexChanged and sets the initial enabled state of the inputs.
        /// Distinct drops enum members that share a value.
        /// </summary>
        private void frmDevolucion_Load(object sender, EventArgs e)
        {
            Utils.mostrarNombresEnum(cboElemento);
            this.cboElemento.DataSource = Enum.GetValues(typeof(ElementoDevolucion)).Cast<ElementoDevolucion>().Distinct().ToList();

            cargarSucursales();
        }

        /// <summary>
        /// DisplayMember and ValueMember are set before binding so SelectedValue yields idSucursal,
        /// which guardar and buscarFrente parse as long.
        /// </summary>
        private void cargarSucursales()
        {
            SucursalModelo sucursalModelo = new SucursalModelo();
            IEnumerable<Sucursal> sucursales = sucursalModelo.catalogo(true);
            this.cboSucursal.DisplayMember = "descripcion";
            this.cboSucursal.ValueMember = "idSucursal";
            this.cboSucursal.DataSource = sucursales;

        }

        /// <summary>
        /// Keystrokes go through Utils.soloNumeros; every search int.Parses this text.
        /// </summary>
        private void txtConsecutivoElemento_KeyPress(object sender, KeyPressEventArgs e)
        {
            Utils.soloNumeros(sender, e);
        }

        private void txtConsecutivoElemento_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyData == Keys.Return)
            {
                Cursor.Current = Cursors.WaitCursor;
                buscar();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Dispatches on the element type; NONE and PRODUCTO_EXTERNO have no document to search, so
        /// Enter does nothing for them.
        /// </summary>
        private void buscar()
        {
            if((ElementoDevolucion)this.cboElemento.SelectedValue == ElementoDevolucion.TICKET)
            {
                buscarTicket();
            }
            else if((ElementoDevolucion)this.cboElemento.SelectedValue == ElementoDevolucion.REMISION)
            {
                buscarRemision();
            }
            else if ((ElementoDevolucion)this.cboElemento.SelectedValue == ElementoDevolucion.FRENTE)
            {
                buscarFrente();
            }
        }

        /// <summary>
        /// Looks up a shipment over the local connection by consecutive, with this branch as
        /// destination and the chosen branch as origin. A found, non-cancelled shipment locks the
        /// branch combo and is loaded as a remision whose products are the shipment's products.
        /// </summary>
        private void buscarFrente()
        {
            if (this.txtConsecutivoElemento.Text.Trim().Length == 0)
            {
                return;
            }
            // Clears earlier data but keeps the typed consecutive and the element type.
            limpiar(false);

            EnvioModelo envioModelo = new EnvioModelo(TipoConexion.LOCAL);
            Envio envio = envioModelo.obtenerEnvioPorConsecutivo(new EnvioDTO() { consecutivo = int.Parse(this.txtConsecutivoElemento.Text.Trim())
                                                                                    , idSucursalDestino = UsuarioLoginCache.sucursalActual.idSucursal
                                                                                    , idSucursalOrigen = long.Parse(this.cboSucursal.SelectedValue.ToString())});

            if (envio == null)
            {
                Mensajes.alert("El frente especificado no se encontró.", "Devoluciones");
            }
            else if (envio.estatus == FlujoPedido.CANCELADO)
            {
                Mensajes.alert("El frente especificado está con estatus CANCELADO.", "Devoluciones");
            }
            else
            {
                // Locked so the origin can't change under a loaded shipment; limpiar enables it
                // again for FRENTE.
                this.cboSucursal.Enabled = false;
                this.remision = envio.remision;
                // The grid and later returned-quantity checks therefore work on what was shipped,
                // not on the remision's own lines.
                this.remision.productosRemision = envio.productosEnvio;
                this.cargarInformacion(this.remision, ElementoDevolucion.FRENTE);
            }
        }

        //Búsqueda para consulta de una remisión
        private void buscarRemision()
        {
            if (this.txtConsecutivoElemento.Text.Trim().Length == 0)
            {
                return;
            }
            this.limpiar(false);

            // A fresh model and key per search; only the consecutive is used, which is why the
            // date picker stays disabled for remisions.
            this.remisionModelo = new RemisionModelo();
            this.remisionDTO = new RemisionDTO();
            this.remisionDTO.consecutivo = int.Parse(this.txtConsecutivoElemento.Text.Trim());
            this.remision = this.remisionModelo.buscar(this.remisionDTO);

            // cargarInformacion handles a null result with its own message.
            cargarInformacion(remision, ElementoDevolucion.REMISION);
        }

        /// <summary>
        /// Fills the grid first, then blocks save and print for a cancelled remision, or for an
        /// unpaid one while the DEVOLUCIONES_SOLO_PAGADOS parameter is active; the rows stay
        /// visible either way. The not-found and status messages also cover frentes.
        /// </summary>
        private void cargarInformacion(Remision remision, ElementoDevolucion elemento)
        {
            if (remision != null)
            {
                this.poblarInformacionRemision(remision, elemento);

                if (remision.estatus == EstatusVentas.CANCELADO)
                {
                    Mensajes.alert("La remisión especificada se encuentra CANCELADA, no se puede proceder", "Devoluciones");
                    this.btnGuardar.Enabled = false;
                    this.btnImprimir.Enabled = false;
                    return;
                }
                if (remision.estatus != EstatusVentas.PAGADO && UsuarioLoginCache.parametrosActivos.Contains(Parametros.DEVOLUCIONES_SOLO_PAGADOS))
                {
                    Mensajes.alert("La remisión debe de estar pagada, no se puede proceder", "Devoluciones");
                    btnGuardar.Enabled = false;
                    btnImprimir.Enabled = false;
                }
            }
            else
            {
                Mensajes.alert("La remisión especificada no se encontró", "Devoluciones");
            }
        }

        /// <summary>
        /// Creates a new devolucion pointing at the remision and fills the grid with return
        /// quantity 0 and importe 0.00 per line. A remision needs its domicile to load, a frente
        /// does not; with no products the save button stays disabled because habilitarEncontrado is
        /// skipped.
        /// </summary>
        private void poblarInformacionRemision(Remision remision, ElementoDevolucion elemento)
        {
            DomicilioModelo domicilioModelo = new DomicilioModelo();
            Domicilio domicilio = domicilioModelo.domicilioPorId(remision.domicilio.idDomicilio);
            if (domicilio != null || elemento == ElementoDevolucion.FRENTE)
            {
                devolucion = new Common.Entities.Devolucion();
                devolucion.consecutivoElemento = remision.consecutivo;
                devolucion.idElemento = remision.idRemision;
                devolucion.elemento = elemento;
                this.txtFechaElemento.Value = remision.fechaCreacion;
                if (remision.productosRemision.Count() > 0)
                {
                    foreach (Common.Entities.ProductoRemision p in remision.productosRemision)
                    {
                        this.dgvProductos.Rows.Add(new object[] { p.idProducto, p.codigoInterno, p.cantidad, "0", p.descripcion,
                                                          p.precio.ToString("N"), p.iva, "0.00", p.productoReferencia, p.cantidadVenta });
                    }
                    this.habilitarEncontrado(remision.total);
                }
            }
            else
            {
                Mensajes.alert("Error al buscar el Domicilio de la Remisión", "Devoluciones");
            }
        }

        /// <summary>
        /// Shows the element's total for comparison and enables the inputs needed to save; callers
        /// switch Guardar back off afterwards when a status rule forbids the return.
        /// </summary>
        private void habilitarEncontrado(double total)
        {
            this.txtTotalElemento.Text = total.ToString("N2");
            this.btnGuardar.Enabled = true;
            this.btnNueva.Enabled = true;
            this.txtAtendio.Enabled = true;
            this.lblTotalElemento.Visible = true;
            this.txtTotalElemento.Visible = true;
            this.txtMotivo.Enabled = true;
        }

        private void txtConsecutivo_KeyPress(object sender, KeyPressEventArgs e)
        {
            Utils.soloNumeros(sender, e);
        }

        /// <summary>
        /// Enter with a non-empty folio loads that return; the flag is dropped right after, so
        /// later edits clear the form again.
        /// </summary>
        private void txtConsecutivo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return && txtConsecutivo.Text.Trim().Length > 0)
            {
                buscando = true;
                buscarDevolucion(int.Parse(txtConsecutivo.Text));
                buscando = false;
            }
        }

        /// <summary>
        /// Looks up a saved return by consecutive and the return-date picker as a six-digit yyMMdd
        /// number, then shows it read-only. The combo is set first because its change handler
        /// clears the grid and text boxes; everything else is filled after it. Reprint depends on
        /// the cached VEN_DEVO_REIMPRIME permission, cancel only on PENDIENTE status plus
        /// VEN_DEVO_CANCELAR; any other status is shown as Cancelada.
        /// </summary>
        private void buscarDevolucion(int consecutivo)
        {
            limpiar(false);
            devolucionDTO = new DevolucionDTO();
            devolucionDTO.consecutivo = consecutivo;
            devolucionDTO.identificador = int.Parse(this.txtFechaDevolucion.Value.ToString("yyMMdd"));
            devolucion = devolucionModelo.buscar(devolucionDTO);

            if (devolucion != null)
            {
                cboElemento.SelectedItem = devolucion.elemento;
                txtConsecutivoElemento.Text = devolucion.consecutivoElemento.ToString();
                txtFechaElemento.Value = devolucion.fechaElemento;
                txtAtendio.Text = devolucion.atiende;
                txtConsecutivo.Text = devolucion.consecutivo.ToString();
                txtMotivo.Text = devolucion.motivo.ToUpper();
                txtReferencia.Text = devolucion.sucursal.abreviatura + "-" + devolucion.consecutivo.ToString("000") + "-" + devolucion.folio.ToString("000");

                if (devolucion.productosDevolucion != null)
                {
                    foreach (ProductoDevolucion p in devolucion.productosDevolucion)
                    {
                        this.dgvProductos.Rows.Add(new object[] { p.idProducto, p.codigoInterno, p.cantidad, p.cantidadDevolver,
                                                                  p.descripcion, p.precio.ToString("N"), p.iva.ToString("N"), p.importe.ToString("N"), p.productoReferencia, p.cantidadVenta });
                    }

                }
                this.lblTotalElemento.Visible = false;
                this.txtTotalElemento.Visible = false;
                txtTotal.Text = devolucion.monto.ToString("N2");
                this.btnImprimir.Enabled = UsuarioLoginCache.permisos.Contains("VEN_DEVO_REIMPRIME");
                this.dgvProductos.ReadOnly = true;

                if (devolucion.sucursalOrigen.idSucursal > 0)
                {
                    this.cboSucursal.SelectedValue = devolucion.sucursalOrigen.idSucursal;
                }

                if (devolucion.estatus == EstatusVentas.PENDIENTE)
                {
                    this.btnCancelar.Visible = UsuarioLoginCache.permisos.Contains("VEN_DEVO_CANCELAR");
                }
                else
                {
                    this.btnImprimir.Enabled = false;
                    Mensajes.mostrarOcultarMensaje(true, this.lblMensaje, "Cancelada", System.Drawing.Color.DarkRed);
                }
                // A return without lines is still shown, only with a warning.
                if (devolucion.productosDevolucion == null)
                {
                    Mensajes.alert("No se encontraron productos para la devolución.", "Devoluciones");
                }
            }
            else
            {
                Mensajes.alert("El número de devolución no se encontró, favor de validar.", "Devoluciones");
            }
        }

        /// <summary>
        /// Resets the entity references, buttons, totals and text fields. From Nueva it also
        /// returns the element to NONE and empties the consecutive; searches pass false so the
        /// typed consecutive and element survive. The branch combo stays enabled only for FRENTE.
        /// Emptying the consecutive re-enters txtConsecutivoElemento_TextChanged, which calls this
        /// again with false.
        /// </summary>
        private void limpiar(bool vieneDeBotonNuevo)
        {
            Mensajes.mostrarOcultarMensaje(false, this.lblMensaje, "", System.Drawing.Color.DarkRed);
            ticket = null;
            devolucion = null;
            remision = null;
            dgvProductos.ReadOnly = false;
            btnGuardar.Enabled = false;
            btnCancelar.Visible = false;
            btnImprimir.Enabled = false;
            if (vieneDeBotonNuevo)
            {
                this.cboElemento.SelectedItem = ElementoDevolucion.NONE;
                this.txtConsecutivoElemento.Text = "";
            }
            txtAtendio.Text = "";
            this.txtConsecutivo.Text = "";
            this.txtMotivo.Text = "";
            this.dgvProductos.Rows.Clear();
            this.txtTotalElemento.Text = "0.00";
            this.txtTotal.Text = "0.00";
            this.btnImprimir.Enabled = false;
            this.txtAtendio.Enabled = false;
            this.txtMotivo.Enabled = false;
            this.cboSucursal.Enabled = ElementoDevolucion.FRENTE.Equals(this.cboElemento.SelectedValue);
            this.txtReferencia.Text = "";
            this.lblTotalElemento.Visible = false;
            this.txtTotalElemento.Visible = false;
        }

        /// <summary>
        /// Looks up a ticket by the element date (yyMMdd), consecutive and current branch. The save
        /// inputs are enabled before the status checks so a cancelled ticket, or an unpaid one
        /// while DEVOLUCIONES_SOLO_PAGADOS is active, can switch Guardar back off; an unpaid ticket
        /// without that parameter still loads and is warned about again in btnGuardar_Click.
        /// </summary>
        private void buscarTicket()
        {
            if (this.txtConsecutivoElemento.Text.Trim().Length == 0)
            {
                return;
            }
            limpiar(false);
            ticket = new Common.Entities.Ticket();
            ticket.identificador = int.Parse(this.txtFechaElemento.Value.ToString("yyMMdd"));
            ticket.consecutivo = int.Parse(this.txtConsecutivoElemento.Text);
            ticket.idSucursal = UsuarioLoginCache.sucursalActual.idSucursal;
            // The search result replaces the key object; null means no ticket for that date and
            // consecutive in this branch.
            ticket = ticketModelo.buscarTicket(ticket);
            if (ticket != null)
            {
                devolucion = new Common.Entities.Devolucion();
                devolucion.consecutivoElemento = ticket.consecutivo;
                devolucion.idElemento = ticket.idTicket;
                devolucion.elemento = ElementoDevolucion.TICKET;
                foreach (ProductoTicket p in ticket.productosTicket)
                {
                    this.dgvProductos.Rows.Add(new object[] { p.idProducto, p.codigoInterno, p.cantidad, "0", p.descripcion,
                                                          p.precio.ToString("N"), p.iva.ToString("N"), "0.00", p.productoReferencia, p.cantidadVenta });
                }
                this.habilitarEncontrado(ticket.monto);
                if (ticket.estatus == EstatusVentas.CANCELADO)
                {
                    Mensajes.alert("El ticket especificado se encuentra CANCELADO, no se puede proceder", "Devoluciones");
                    this.btnGuardar.Enabled = false;
                    this.btnImprimir.Enabled = false;
                }
                else if (ticket.estatus != EstatusVentas.PAGADO && UsuarioLoginCache.parametrosActivos.Contains(Parametros.DEVOLUCIONES_SOLO_PAGADOS))
                {
                    Mensajes.alert("El ticket debe de estar pagado, no se puede proceder", "Devoluciones");
                    btnGuardar.Enabled = false;
                    btnImprimir.Enabled = false;
                }
            }
            else
            {
                Mensajes.alert("El ticket para la fecha especificada no se encontró, favor de validar.", "Devoluciones");
                this.txtConsecutivoElemento.Focus();
            }
        }

        /// <summary>
        /// Clears the grid and totals and enables inputs per type: NONE allows only the folio
        /// lookup, TICKET needs the date, REMISION and FRENTE use only the consecutive, and FRENTE
        /// alone enables the branch combo. PRODUCTO_EXTERNO leaves the inputs as they were and,
        /// outside a folio lookup, starts a blank return with consecutive 0 and the current time,
        /// since its rows come from the product picker.
        /// </summary>
        private void cboElemento_SelectedIndexChanged(object sender, EventArgs e)
        {
            ElementoDevolucion elemento = ((ElementoDevolucion)this.cboElemento.SelectedValue);
            this.dgvProductos.Rows.Clear();
            this.cboSucursal.Enabled = (elemento == ElementoDevolucion.FRENTE);
            if (elemento == ElementoDevolucion.NONE)
            {
                this.txtConsecutivoElemento.Enabled = false;
                this.txtFechaElemento.Enabled = false;
                this.txtAtendio.Enabled = false;
                this.txtConsecutivo.Enabled = true;
                this.txtConsecutivoElemento.Text = "";
            }
            else
            {
                if (elemento == ElementoDevolucion.TICKET)
                {
                    this.txtConsecutivoElemento.Enabled = true;
                    this.txtFechaElemento.Enabled = true;
                    this.txtConsecutivo.Enabled = true;
                }
                if (elemento == ElementoDevolucion.REMISION || elemento == ElementoDevolucion.FRENTE)
                {
                    this.txtConsecutivoElemento.Enabled = true;
                    this.txtFechaElemento.Enabled = false;
                    this.txtConsecutivo.Enabled = true;
                }
                this.txtConsecutivoElemento.Focus();
            }

            if (elemento == ElementoDevolucion.PRODUCTO_EXTERNO && !buscando)
            {
                devolucion = new Common.Entities.Devolucion();
                devolucion.elemento = (ElementoDevolucion)this.cboElemento.SelectedItem;
                devolucion.consecutivoElemento = 0;
                devolucion.fechaElemento = DateTime.Now;
            }
            this.txtConsecutivo.Text = "";
            this.txtAtendio.Text = "";
            this.txtConsecutivo.Text = "";
            this.txtTotalElemento.Text = "0.00";
            this.txtTotal.Text = "0.00";
        }

        private void txtAtendio_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                // Pressing Enter in the attendant field runs the same steps as the Guardar
                // button, and only while that button is enabled.
                this.btnGuardar.PerformClick();
            }
        }

        /// <summary>
        /// Any edit of the consecutive outside a folio lookup discards the loaded element and its
        /// rows, so a new search is needed before saving.
        /// </summary>
        private void txtConsecutivoElemento_TextChanged(object sender, EventArgs e)
        {
            if (!buscando)
            {
                limpiar(false);
            }
        }

        /// <summary>
        /// Public overload reachable by the product picker through the IOpenerRegresoProducto
        /// reference that abrirFormulario gives it; it fixes vieneDeCodigo to true.
        /// </summary>
        public void buscarProducto(string codigoInterno, bool vieneDeRegreso)
        {
            buscarProducto(codigoInterno, true, vieneDeRegreso);

        }
        /// <summary>
        /// Adds one line for external returns: the product's quantity fills both the quantity and
        /// return columns, and importe is price times quantity (25.50 times 2 gives 51.00). The
        /// first line enables saving, a single-unit product not coming from the return path opens
        /// the grid for editing, and the total is refreshed into devolucion.monto, creating the
        /// external return first when none exists. An unknown code adds nothing.
        /// </summary>
        private void buscarProducto(string codigoInterno, bool vieneDeCodigo, bool vieneDeRegreso)
        {
            ProductoVenta producto = productoModelo.productoVenta(codigoInterno);
            if (producto != null)
            {
                this.dgvProductos.Rows.Add(new object[] { producto.idProducto, producto.codigoInterno, producto.cantidad, producto.cantidad,
                                                      producto.descripcion, producto.precioVenta.ToString("N"), producto.iva, (producto.precioVenta * producto.cantidad).ToString("N"), producto.productoReferencia, producto.cantidadVenta });

                dgvProductos.Rows[dgvProductos.Rows.Count - 1].Cells[2].Selected = true;
                if (dgvProductos.Rows.Count == 1)
                {
                    this.btnGuardar.Enabled = true;
                    this.txtAtendio.Enabled = true;
                    this.txtMotivo.Enabled = true;
                }
                if (producto.cantidad == 1 && !vieneDeRegreso)
                {
                    dgvProductos.BeginEdit(true);
                }
                Utils.calcularTotales(this.dgvProductos, 7, null, null, this.txtTotal, null, -1, null);

                if ((ElementoDevolucion)cboElemento.SelectedValue == ElementoDevolucion.PRODUCTO_EXTERNO && devolucion == null)
                {
                    devolucion = new Common.Entities.Devolucion();
                    devolucion.elemento = (ElementoDevolucion)this.cboElemento.SelectedItem;
                    devolucion.consecutivoElemento = 0;
                    devolucion.fechaElemento = DateTime.Now;
                }
                devolucion.monto = double.Parse(this.txtTotal.Text);
            }
        }

        /// <summary>
        /// With an empty grid, forces a layout pass when the form first appears.
        /// </summary>
        private void frmDevolucion_Shown(object sender, EventArgs e)
        {
            if (dgvProductos.Rows.Count == 0)
                dgvProductos.PerformLayout();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            cancelar();
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Needs a loaded return and a VEN_DEVO_CAN_AUTO authorization with a comment, whose motivo
        /// and usuario become the cancellation data. Success is judged by the status
        /// DevolucionModelo.cancelar returns, not by the local entity, which is set to CANCELADO
        /// before the call; on success the form shows the Cancelada banner and writes an audit
        /// entry.
        /// </summary>
        private void cancelar()
        {
            if (devolucion != null)
            {
                CancelacionDTO cancelacionDTO = autorizar("VEN_DEVO_CAN_AUTO", true);

                if (!cancelacionDTO.autorizado)
                {
                    return;
                }

                devolucion.estatus = EstatusVentas.CANCELADO;
                devolucion.motivoCancelacion = cancelacionDTO.motivo;
                devolucion.usuarioCancelacion = cancelacionDTO.usuario;
                devolucion.fechaCancelacion = DateTime.Now;

                devolucionDTO = devolucionModelo.cancelar(devolucion);
                if (devolucionDTO != null && devolucionDTO.estatus == EstatusVentas.CANCELADO)
                {
                    Mensajes.alert("Cancelación de devolución realizada correctamente.", this.Text);
                    this.btnCancelar.Visible = false;
                    this.btnImprimir.Enabled = false;
                    Mensajes.mostrarOcultarMensaje(true, this.lblMensaje, "Cancelada", System.Drawing.Color.DarkRed);

                    this.auditoriaModelo.guardar(cancelacionDTO, "Cancelación de Devolucion:" + devolucion.consecutivo + ", Identificador:" + devolucion.identificador, "");
                }
                else
                {
                    Mensajes.alert("No se pudo realizar la cancelacion.\nFavor de validar", this.Text);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls and wires every event handler this class relies on; the
        /// column order in Columns.AddRange fixes the indexes 0 to 9 used throughout, and
        /// KeyPreview lets frmDevolucion_KeyDown see keys first.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle estiloEncabezado = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloFilas = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloCantidad = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloDevolver = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloPrecio = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloIva = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloImporte = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDevolucion));
            this.dgvProductos = new DataGridView();
            this.colIdProducto = new DataGridViewTextBoxColumn();
            this.colCodigo = new DataGridViewTextBoxColumn();
            this.colCantidad = new DataGridViewTextBoxColumn();
            this.colCantidadEnviar = new DataGridViewTextBoxColumn();
            this.colDescripcion = new DataGridViewTextBoxColumn();
            this.colPrecio = new DataGridViewTextBoxColumn();
            this.colIva = new DataGridViewTextBoxColumn();
            this.colImporte = new DataGridViewTextBoxColumn();
            this.colIdProductoReferenciado = new DataGridViewTextBoxColumn();
            this.colCantidadVenta = new DataGridViewTextBoxColumn();
            this.txtTotal = new TextBox();
            this.cboElemento = new ComboBox();
            this.lblElemento = new Label();
            this.txtConsecutivoElemento = new TextBox();
            this.lblConsecutivoElemento = new Label();
            this.lblFechaElemento = new Label();
            this.txtFechaElemento = new DateTimePicker();
            this.txtAtendio = new TextBox();
            this.lblCelular = new Label();
            this.lblConsecutivo = new Label();
            this.txtConsecutivo = new TextBox();
            this.layoutBotones = new FlowLayoutPanel();
            this.btnNueva = new Button();
            this.btnGuardar = new Button();
            this.btnImprimir = new Button();
            this.btnCancelar = new Button();
            this.lblMensaje = new Label();
            this.lblTotalDevolver = new Label();
            this.lblTotalElemento = new Label();
            this.txtTotalElemento = new TextBox();
            this.txtFechaDevolucion = new DateTimePicker();
            this.lblFechaDevolucion = new Label();
            this.txtMotivo = new TextBox();
            this.lblMotivoDevolucion = new Label();
            this.label2 = new Label();
            this.cboSucursal = new ComboBox();
            this.txtReferencia = new TextBox();
            this.lblReferencia = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductos)).BeginInit();
            this.layoutBotones.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvProductos
            // 
            this.dgvProductos.AllowUserToAddRows = false;
            this.dgvProductos.AllowUserToDeleteRows = false;
            this.dgvProductos.AllowUserToResizeColumns = false;
            this.dgvProductos.AllowUserToResizeRows = false;
            this.dgvProductos.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvProductos.BackgroundColor = System.Drawing.Color.Silver;
            this.dgvProductos.BorderStyle = BorderStyle.None;
            this.dgvProductos.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.dgvProductos.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            estiloEncabezado.Alignment = DataGridViewContentAlignment.MiddleCenter;
            estiloEncabezado.BackColor = System.Drawing.SystemColors.HotTrack;
            estiloEncabezado.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            estiloEncabezado.ForeColor = System.Drawing.Color.White;
            estiloEncabezado.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            estiloEncabezado.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            estiloEncabezado.WrapMode = DataGridViewTriState.True;
            this.dgvProductos.ColumnHeadersDefaultCellStyle = estiloEncabezado;
            this.dgvProductos.ColumnHeadersHeight = 35;
            this.dgvProductos.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvProductos.Columns.AddRange(new DataGridViewColumn[] {
            this.colIdProducto,
            this.colCodigo,
            this.colCantidad,
            this.colCantidadEnviar,
            this.colDescripcion,
            this.colPrecio,
            this.colIva,
            this.colImporte,
            this.colIdProductoReferenciado,
            this.colCantidadVenta});
            this.dgvProductos.EnableHeadersVisualStyles = false;
            this.dgvProductos.Location = new System.Drawing.Point(12, 127);
            this.dgvProductos.MultiSelect = false;
            this.dgvProductos.Name = "dgvProductos";
            this.dgvProductos.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.dgvProductos.RowHeadersVisible = false;
            estiloFilas.BackColor = System.Drawing.Color.Silver;
            estiloFilas.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            estiloFilas.ForeColor = System.Drawing.Color.Black;
            estiloFilas.SelectionBackColor = System.Drawing.Color.CadetBlue;
            estiloFilas.SelectionForeColor = System.Drawing.Color.White;
            this.dgvProductos.RowsDefaultCellStyle = estiloFilas;
            this.dgvProductos.RowTemplate.Height = 24;
            this.dgvProductos.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvProductos.Size = new System.Drawing.Size(972, 391);
            this.dgvProductos.TabIndex = 56;
            this.dgvProductos.TabStop = false;
            this.dgvProductos.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.dgvProductos_CellBeginEdit);
            this.dgvProductos.CellEndEdit += new DataGridViewCellEventHandler(this.dgvProductos_CellEndEdit);
            // 
            // colIdProducto
            // 
            this.colIdProducto.HeaderText = "idProducto";
            this.colIdProducto.Name = "colIdProducto";
            this.colIdProducto.ReadOnly = true;
            this.colIdProducto.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colIdProducto.Visible = false;
            // 
            // colCodigo
            // 
            this.colCodigo.HeaderText = "CODIGO";
            this.colCodigo.Name = "colCodigo";
            this.colCodigo.ReadOnly = true;
            this.colCodigo.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colCodigo.Width = 120;
            // 
            // colCantidad
            // 
            estiloCantidad.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.colCantidad.DefaultCellStyle = estiloCantidad;
            this.colCantidad.HeaderText = "CANTIDAD";
            this.colCantidad.Name = "colCantidad";
            this.colCantidad.ReadOnly = true;
            this.colCantidad.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colCantidad.Width = 90;
            // 
            // colCantidadEnviar
            // 
            estiloDevolver.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.colCantidadEnviar.DefaultCellStyle = estiloDevolver;
            this.colCantidadEnviar.HeaderText = "DEVOLVER";
            this.colCantidadEnviar.Name = "colCantidadEnviar";
            this.colCantidadEnviar.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colCantidadEnviar.Width = 90;
            // 
            // colDescripcion
            // 
            this.colDescripcion.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colDescripcion.HeaderText = "DESCRIPCIÓN";
            this.colDescripcion.Name = "colDescripcion";
            this.colDescripcion.ReadOnly = true;
            this.colDescripcion.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colPrecio
            // 
            estiloPrecio.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.colPrecio.DefaultCellStyle = estiloPrecio;
            this.colPrecio.HeaderText = "PRECIO";
            this.colPrecio.Name = "colPrecio";
            this.colPrecio.ReadOnly = true;
            this.colPrecio.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colIva
            // 
            estiloIva.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.colIva.DefaultCellStyle = estiloIva;
            this.colIva.HeaderText = "IVA";
            this.colIva.Name = "colIva";
            this.colIva.ReadOnly = true;
            this.colIva.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colIva.Visible = false;
            // 
            // colImporte
            // 
            estiloImporte.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.colImporte.DefaultCellStyle = estiloImporte;
            this.colImporte.HeaderText = "IMPORTE";
            this.colImporte.Name = "colImporte";
            this.colImporte.ReadOnly = true;
            this.colImporte.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colIdProductoReferenciado
            // 
            this.colIdProductoReferenciado.HeaderText = "REFERENCIADO";
            this.colIdProductoReferenciado.Name = "colIdProductoReferenciado";
            this.colIdProductoReferenciado.Visible = false;
            // 
            // colCantidadVenta
            // 
            this.colCantidadVenta.HeaderText = "CANTIDAD_VENTA";
            this.colCantidadVenta.Name = "colCantidadVenta";
            this.colCantidadVenta.Visible = false;
            // 
            // txtTotal
            // 
            this.txtTotal.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.txtTotal.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.txtTotal.BorderStyle = BorderStyle.FixedSingle;
            this.txtTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotal.Location = new System.Drawing.Point(781, 524);
            this.txtTotal.MaxLength = 5;
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.ReadOnly = true;
            this.txtTotal.Size = new System.Drawing.Size(203, 40);
            this.txtTotal.TabIndex = 102;
            this.txtTotal.TabStop = false;
            this.txtTotal.Text = "0.00";
            this.txtTotal.TextAlign = HorizontalAlignment.Right;
            // 
            // cboElemento
            // 
            this.cboElemento.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboElemento.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboElemento.FormattingEnabled = true;
            this.cboElemento.Location = new System.Drawing.Point(12, 66);
            this.cboElemento.Name = "cboElemento";
            this.cboElemento.Size = new System.Drawing.Size(94, 24);
            this.cboElemento.TabIndex = 0;
            this.cboElemento.SelectedIndexChanged += new EventHandler(this.cboElemento_SelectedIndexChanged);
            // 
            // lblElemento
            // 
            this.lblElemento.AutoSize = true;
            this.lblElemento.BackColor = System.Drawing.Color.Transparent;
            this.lblElemento.Location = new System.Drawing.Point(9, 50);
            this.lblElemento.Name = "lblElemento";
            this.lblElemento.Size = new System.Drawing.Size(51, 13);
            this.lblElemento.TabIndex = 104;
            this.lblElemento.Text = "Elemento";
            // 
            // txtConsecutivoElemento
            // 
            this.txtConsecutivoElemento.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.txtConsecutivoElemento.Enabled = false;
            this.txtConsecutivoElemento.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtConsecutivoElemento.Location = new System.Drawing.Point(316, 66);
            this.txtConsecutivoElemento.MaxLength = 10;
            this.txtConsecutivoElemento.Name = "txtConsecutivoElemento";
            this.txtConsecutivoElemento.Size = new System.Drawing.Size(87, 24);
            this.txtConsecutivoElemento.TabIndex = 2;
            this.txtConsecutivoElemento.TextChanged += new EventHandler(this.txtConsecutivoElemento_TextChanged);
            this.txtConsecutivoElemento.KeyDown += new KeyEventHandler(this.txtConsecutivoElemento_KeyDown);
            this.txtConsecutivoElemento.KeyPress += new KeyPressEventHandler(this.txtConsecutivoElemento_KeyPress);
            // 
            // lblConsecutivoElemento
            // 
            this.lblConsecutivoElemento.AutoSize = true;
            this.lblConsecutivoElemento.BackColor = System.Drawing.Color.Transparent;
            this.lblConsecutivoElemento.Location = new System.Drawing.Point(313, 50);
            this.lblConsecutivoElemento.Name = "lblConsecutivoElemento";
            this.lblConsecutivoElemento.Size = new System.Drawing.Size(66, 13);
            this.lblConsecutivoElemento.TabIndex = 106;
            this.lblConsecutivoElemento.Text = "Consecutivo";
            // 
            // lblFechaElemento
            // 
            this.lblFechaElemento.AutoSize = true;
            this.lblFechaElemento.BackColor = System.Drawing.Color.Transparent;
            this.lblFechaElemento.Location = new System.Drawing.Point(406, 50);
            this.lblFechaElemento.Name = "lblFechaElemento";
            this.lblFechaElemento.Size = new System.Drawing.Size(83, 13);
            this.lblFechaElemento.TabIndex = 114;
            this.lblFechaElemento.Text = "Fecha elemento";
            // 
            // txtFechaElemento
            // 
            this.txtFechaElemento.Enabled = false;
            this.txtFechaElemento.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.txtFechaElemento.Format = DateTimePickerFormat.Short;
            this.txtFechaElemento.Location = new System.Drawing.Point(409, 66);
            this.txtFechaElemento.Name = "txtFechaElemento";
            this.txtFechaElemento.Size = new System.Drawing.Size(123, 24);
            this.txtFechaElemento.TabIndex = 3;
            // 
            // txtAtendio
            // 
            this.txtAtendio.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.txtAtendio.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtAtendio.Location = new System.Drawing.Point(692, 66);
            this.txtAtendio.MaxLength = 12;
            this.txtAtendio.Name = "txtAtendio";
            this.txtAtendio.Size = new System.Drawing.Size(112, 24);
            this.txtAtendio.TabIndex = 4;
            this.txtAtendio.KeyDown += new KeyEventHandler(this.txtAtendio_KeyDown);
            // 
            // lblCelular
            // 
            this.lblCelular.AutoSize = true;
            this.lblCelular.BackColor = System.Drawing.Color.Transparent;
            this.lblCelular.Location = new System.Drawing.Point(689, 50);
            this.lblCelular.Name = "lblCelular";
            this.lblCelular.Size = new System.Drawing.Size(43, 13);
            this.lblCelular.TabIndex = 118;
            this.lblCelular.Text = "Atendió";
            // 
            // lblConsecutivo
            // 
            this.lblConsecutivo.AutoSize = true;
            this.lblConsecutivo.BackColor = System.Drawing.Color.Transparent;
            this.lblConsecutivo.Location = new System.Drawing.Point(910, 50);
            this.lblConsecutivo.Name = "lblConsecutivo";
            this.lblConsecutivo.Size = new System.Drawing.Size(29, 13);
            this.lblConsecutivo.TabIndex = 121;
            this.lblConsecutivo.Text = "Folio";
            // 
            // txtConsecutivo
            // 
            this.txtConsecutivo.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.txtConsecutivo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtConsecutivo.Location = new System.Drawing.Point(913, 66);
            this.txtConsecutivo.MaxLength = 12;
            this.txtConsecutivo.Name = "txtConsecutivo";
            this.txtConsecutivo.Size = new System.Drawing.Size(71, 24);
            this.txtConsecutivo.TabIndex = 6;
            this.txtConsecutivo.KeyDown += new KeyEventHandler(this.txtConsecutivo_KeyDown);
            this.txtConsecutivo.KeyPress += new KeyPressEventHandler(this.txtConsecutivo_KeyPress);
            // 
            // layoutBotones
            // 
            this.layoutBotones.Controls.Add(this.btnNueva);
            this.layoutBotones.Controls.Add(this.btnGuardar);
            this.layoutBotones.Controls.Add(this.btnImprimir);
            this.layoutBotones.Controls.Add(this.btnCancelar);
            this.layoutBotones.Controls.Add(this.lblMensaje);
            this.layoutBotones.Dock = DockStyle.Top;
            this.layoutBotones.Location = new System.Drawing.Point(0, 0);
            this.layoutBotones.Name = "layoutBotones";
            this.layoutBotones.Size = new System.Drawing.Size(996, 45);
            this.layoutBotones.TabIndex = 123;
            // 
            // btnNueva
            // 
            this.btnNueva.Cursor = Cursors.Hand;
            this.btnNueva.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnNueva.Image = ((System.Drawing.Image)(resources.GetObject("btnNueva.Image")));
            this.btnNueva.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNueva.Location = new System.Drawing.Point(3, 3);
            this.btnNueva.Name = "btnNueva";
            this.btnNueva.Size = new System.Drawing.Size(99, 39);
            this.btnNueva.TabIndex = 7;
            this.btnNueva.TabStop = false;
            this.btnNueva.Text = "&Nueva";
            this.btnNueva.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNueva.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnNueva.UseVisualStyleBackColor = true;
            this.btnNueva.Click += new EventHandler(this.btnNueva_Click);
            // 
            // btnGuardar
            // 
            this.btnGuardar.Cursor = Cursors.Hand;
            this.btnGuardar.Enabled = false;
            this.btnGuardar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnGuardar.Image = ((System.Drawing.Image)(resources.GetObject("btnGuardar.Image")));
            this.btnGuardar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGuardar.Location = new System.Drawing.Point(108, 3);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(109, 39);
            this.btnGuardar.TabIndex = 8;
            this.btnGuardar.TabStop = false;
            this.btnGuardar.Text = "&Guardar";
            this.btnGuardar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGuardar.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnGuardar.UseVisualStyleBackColor = true;
            this.btnGuardar.Click += new EventHandler(this.btnGuardar_Click);
            // 
            // btnImprimir
            // 
            this.btnImprimir.Cursor = Cursors.Hand;
            this.btnImprimir.Enabled = false;
            this.btnImprimir.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnImprimir.Image = ((System.Drawing.Image)(resources.GetObject("btnImprimir.Image")));
            this.btnImprimir.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImprimir.Location = new System.Drawing.Point(223, 3);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new System.Drawing.Size(119, 39);
            this.btnImprimir.TabIndex = 9;
            this.btnImprimir.TabStop = false;
            this.btnImprimir.Text = "&Imprimir";
            this.btnImprimir.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImprimir.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnImprimir.UseVisualStyleBackColor = true;
            this.btnImprimir.Click += new EventHandler(this.btnImprimir_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Cursor = Cursors.Hand;
            this.btnCancelar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnCancelar.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelar.Image")));
            this.btnCancelar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancelar.Location = new System.Drawing.Point(348, 3);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(119, 39);
            this.btnCancelar.TabIndex = 10;
            this.btnCancelar.TabStop = false;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancelar.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Visible = false;
            this.btnCancelar.Click += new EventHandler(this.btnCancelar_Click);
            // 
            // lblMensaje
            // 
            this.lblMensaje.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblMensaje.BackColor = System.Drawing.Color.DarkRed;
            this.lblMensaje.Font = new System.Drawing.Font("Arial Black", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMensaje.ForeColor = System.Drawing.Color.White;
            this.lblMensaje.Location = new System.Drawing.Point(473, 0);
            this.lblMensaje.Name = "lblMensaje";
            this.lblMensaje.Size = new System.Drawing.Size(316, 42);
            this.lblMensaje.TabIndex = 100;
            this.lblMensaje.Text = "MENSAJES";
            this.lblMensaje.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMensaje.Visible = false;
            // 
            // lblTotalDevolver
            // 
            this.lblTotalDevolver.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalDevolver.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalDevolver.Location = new System.Drawing.Point(648, 537);
            this.lblTotalDevolver.Name = "lblTotalDevolver";
            this.lblTotalDevolver.Size = new System.Drawing.Size(127, 20);
            this.lblTotalDevolver.TabIndex = 124;
            this.lblTotalDevolver.Text = "Total Devolver";
            this.lblTotalDevolver.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTotalElemento
            // 
            this.lblTotalElemento.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalElemento.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalElemento.Location = new System.Drawing.Point(255, 537);
            this.lblTotalElemento.Name = "lblTotalElemento";
            this.lblTotalElemento.Size = new System.Drawing.Size(139, 20);
            this.lblTotalElemento.TabIndex = 126;
            this.lblTotalElemento.Text = "Total Elemento";
            this.lblTotalElemento.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTotalElemento.Visible = false;
            // 
            // txtTotalElemento
            // 
            this.txtTotalElemento.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.txtTotalElemento.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.txtTotalElemento.BorderStyle = BorderStyle.FixedSingle;
            this.txtTotalElemento.Font = new System.Drawing.Font("Microsoft Sans Serif", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotalElemento.Location = new System.Drawing.Point(400, 524);
            this.txtTotalElemento.MaxLength = 5;
            this.txtTotalElemento.Name = "txtTotalElemento";
            this.txtTotalElemento.ReadOnly = true;
            this.txtTotalElemento.Size = new System.Drawing.Size(203, 40);
            this.txtTotalElemento.TabIndex = 125;
            this.txtTotalElemento.TabStop = false;
            this.txtTotalElemento.Text = "0.00";
            this.txtTotalElemento.TextAlign = HorizontalAlignment.Right;
            this.txtTotalElemento.Visible = false;
            // 
            // txtFechaDevolucion
            // 
            this.txtFechaDevolucion.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.txtFechaDevolucion.Format = DateTimePickerFormat.Short;
            this.txtFechaDevolucion.Location = new System.Drawing.Point(815, 66);
            this.txtFechaDevolucion.Name = "txtFechaDevolucion";
            this.txtFechaDevolucion.Size = new System.Drawing.Size(92, 24);
            this.txtFechaDevolucion.TabIndex = 5;
            // 
            // lblFechaDevolucion
            // 
            this.lblFechaDevolucion.AutoSize = true;
            this.lblFechaDevolucion.BackColor = System.Drawing.Color.Transparent;
            this.lblFechaDevolucion.Location = new System.Drawing.Point(812, 50);
            this.lblFechaDevolucion.Name = "lblFechaDevolucion";
            this.lblFechaDevolucion.Size = new System.Drawing.Size(94, 13);
            this.lblFechaDevolucion.TabIndex = 128;
            this.lblFechaDevolucion.Text = "Fecha Devolucion";
            // 
            // txtMotivo
            // 
            this.txtMotivo.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.txtMotivo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtMotivo.Location = new System.Drawing.Point(113, 97);
            this.txtMotivo.MaxLength = 150;
            this.txtMotivo.Name = "txtMotivo";
            this.txtMotivo.Size = new System.Drawing.Size(871, 24);
            this.txtMotivo.TabIndex = 7;
            // 
            // lblMotivoDevolucion
            // 
            this.lblMotivoDevolucion.AutoSize = true;
            this.lblMotivoDevolucion.BackColor = System.Drawing.Color.Transparent;
            this.lblMotivoDevolucion.Location = new System.Drawing.Point(9, 104);
            this.lblMotivoDevolucion.Name = "lblMotivoDevolucion";
            this.lblMotivoDevolucion.Size = new System.Drawing.Size(96, 13);
            this.lblMotivoDevolucion.TabIndex = 130;
            this.lblMotivoDevolucion.Text = "Motivo Devolución";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label2.Location = new System.Drawing.Point(110, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 13);
            this.label2.TabIndex = 132;
            this.label2.Text = "S. Origen";
            // 
            // cboSucursal
            // 
            this.cboSucursal.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboSucursal.Enabled = false;
            this.cboSucursal.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboSucursal.FormattingEnabled = true;
            this.cboSucursal.Location = new System.Drawing.Point(113, 66);
            this.cboSucursal.Name = "cboSucursal";
            this.cboSucursal.Size = new System.Drawing.Size(194, 24);
            this.cboSucursal.TabIndex = 1;
            // 
            // txtReferencia
            // 
            this.txtReferencia.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.txtReferencia.BorderStyle = BorderStyle.FixedSingle;
            this.txtReferencia.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtReferencia.Location = new System.Drawing.Point(556, 66);
            this.txtReferencia.MaxLength = 12;
            this.txtReferencia.Name = "txtReferencia";
            this.txtReferencia.ReadOnly = true;
            this.txtReferencia.Size = new System.Drawing.Size(112, 24);
            this.txtReferencia.TabIndex = 133;
            this.txtReferencia.TabStop = false;
            // 
            // lblReferencia
            // 
            this.lblReferencia.AutoSize = true;
            this.lblReferencia.BackColor = System.Drawing.Color.Transparent;
            this.lblReferencia.Location = new System.Drawing.Point(553, 50);
            this.lblReferencia.Name = "lblReferencia";
            this.lblReferencia.Size = new System.Drawing.Size(59, 13);
            this.lblReferencia.TabIndex = 134;
            this.lblReferencia.Text = "Referencia";
            // 
            // frmDevolucion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(996, 570);
            this.Controls.Add(this.txtReferencia);
            this.Controls.Add(this.lblReferencia);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cboSucursal);
            this.Controls.Add(this.txtMotivo);
            this.Controls.Add(this.lblMotivoDevolucion);
            this.Controls.Add(this.lblFechaDevolucion);
            this.Controls.Add(this.txtFechaDevolucion);
            this.Controls.Add(this.lblTotalElemento);
            this.Controls.Add(this.txtTotalElemento);
            this.Controls.Add(this.lblTotalDevolver);
            this.Controls.Add(this.layoutBotones);
            this.Controls.Add(this.txtConsecutivo);
            this.Controls.Add(this.lblConsecutivo);
            this.Controls.Add(this.txtAtendio);
            this.Controls.Add(this.lblCelular);
            this.Controls.Add(this.lblFechaElemento);
            this.Controls.Add(this.txtFechaElemento);
            this.Controls.Add(this.txtConsecutivoElemento);
            this.Controls.Add(this.lblConsecutivoElemento);
            this.Controls.Add(this.cboElemento);
            this.Controls.Add(this.lblElemento);
            this.Controls.Add(this.txtTotal);
            this.Controls.Add(this.dgvProductos);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDevolucion";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Devoluciones";
            this.Load += new EventHandler(this.frmDevolucion_Load);
            this.Shown += new EventHandler(this.frmDevolucion_Shown);
            this.KeyDown += new KeyEventHandler(this.frmDevolucion_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductos)).EndInit();
            this.layoutBotones.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
