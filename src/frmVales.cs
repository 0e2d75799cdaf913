/*
 * Creates, looks up, changes the status of, prints and rehabilitates vales, each tied to an origin
 * that is a ticket, a remisión, a shipment from another branch (SUCURSAL) or nothing (LIBRE). For
 * a new vale, the user picks an origin and types its folio; pressing Enter runs a search that
 * fills the origin amount, stores the origin id in txtConsecutivoElemento.Tag and copies its
 * products into productosValeTmp. btnGuardar then runs validaciones and guardar, which saves
 * through ValeModelo. The vale field is shared state: null means a new vale, and a loaded instance
 * means an existing one. An existing vale is opened by typing its folio and pressing Enter, or
 * through inicializar, which searches once the form is shown.
 */
using Common;
using Common.Cache;
using Common.Entities;
using Common.Objetos;
using Common.Utils;
using Common.ValueObjects;
using Domain.Models;
using Presentation.Informes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;


namespace Presentation.Formularios
{
    public partial class frmVales : Form
    {
        /// <summary>
        /// Null while the form holds a new vale. buscarVale replaces it with the stored vale, and
        /// guardar creates it on the first save. validaciones and btnRehabilitar_Click read idVale
        /// and estatus from it.
        /// </summary>
        private Vale vale;
        private ValeModelo valeModelo = new ValeModelo();
        private Ticket ticket = null;
        private TicketModelo ticketModelo = new TicketModelo();
        private Remision remision = null;
        private RemisionModelo remisionModelo = new RemisionModelo();
        /// <summary>
        /// Products that guardar saves. They come from the product picker or from a loaded vale,
        /// and limpiar clears them.
        /// </summary>
        private List<ProductoVale> productosVale = null;
        /// <summary>
        /// Products copied from the ticket or remisión that was found. They are the starting list
        /// handed to the product picker.
        /// </summary>
        private List<ProductoVale> productosValeTmp = null;
        private RemisionDTO remisionDTO;
        /// <summary>
        /// Set only by inicializar. It makes Load keep the identificador that was passed in, and
        /// makes Shown run the lookup.
        /// </summary>
        private bool vieneDeReporte = false;
        ToolTip tip = new ToolTip();
        private AuditoriaModelo auditoriaModelo = new AuditoriaModelo();

        public frmVales()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Nothing is saved unless every check in validaciones passes; the wait cursor covers only
        /// the save itself.
        /// </summary>
        private void btnGuardar_Click(object sender, EventArgs e)
        {
            if (!validaciones())
            {
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            guardar();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Opens an existing vale as a modal dialog over owner. The folio boxes are filled before
        /// ShowDialog, so frmVales_Shown can run buscarVale with them. ShowDialog blocks until the
        /// form closes, and the extra KeyDown handler lets Escape close it.
        /// </summary>
        public void inicializar(Vale vale, IWin32Window owner)
        {
            vieneDeReporte = true;
            txtIdentificador.Text = vale.identificador;
            txtConsecutivo.Text = vale.consecutivo.ToString();
            MinimizeBox = false;
            KeyDown += FrmVales_KeyDown;
            ShowDialog(owner);
        }

        private void FrmVales_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }

        /// <summary>
        /// The first block runs only when vale is null. That makes creation date, user, branch,
        /// identificador (the branch abbreviation) and origin fixed at first save; later saves do
        /// not change them. For a SUCURSAL origin it also stores the branch picked in cboSucursal.
        /// </summary>
        private void guardar()
        {
            if (vale == null)
            {
                vale = new Vale();
                vale.fechaCreacion = DateTime.Now;
                vale.usuarioCreacion = UsuarioLoginCache.username;
                vale.sucursal = UsuarioLoginCache.sucursalActual;
                vale.identificador = vale.sucursal.abreviatura;
                vale.origen = (OrigenMovimientoFinanciero)cboOrigen.SelectedItem;
                if (vale.origen == OrigenMovimientoFinanciero.SUCURSAL)
                {
                    vale.idSucursalOrigen = long.Parse(cboSucursal.SelectedValue.ToString());
                }
            }

            // These fields are refreshed from the form on every save, whether the vale is new or
            // existing.
            vale.productosVale = productosVale;
            vale.fechaModificacion = DateTime.Now;
            vale.autoriza = txtAutoriza.Text.Trim();
            vale.estatus = (EstatusMovimientoFinanciero)cboEstatus.SelectedItem;
            vale.fechaOrigen = txtFechaOrigen.Value;

            // Any origin other than LIBRE needs the typed folio and the origin id that a
            // successful search left in the Tag.
            if (vale.origen != OrigenMovimientoFinanciero.LIBRE)
            {
                vale.consecutivoOrigen = int.Parse(txtConsecutivoElemento.Text.Trim());
                vale.idOrigen = long.Parse(txtConsecutivoElemento.Tag.ToString());
            }
            
            vale.montoVale = double.Parse(txtMontoVale.Text.Trim());
            vale.concepto = txtConcepto.Text.Trim();
            vale.comentarioEstatus = txtComentarioEstatus.Text.Trim();

            // After the status leaves EMITIDO, the current branch is recorded as the branch where
            // the status changed.
            if (vale.estatus != EstatusMovimientoFinanciero.EMITIDO)
            {
                vale.sucursalEstatus = new Sucursal() { idSucursal = UsuarioLoginCache.sucursalActual.idSucursal };
            }

            // A new vale has idVale 0, which gives a "Registro de Vale" movement; an existing one
            // gives an update movement.
            vale.movimientoSucursal = movimientoSucursalInicializar(vale.idVale, vale.CODIGO_MODELO, "Vale");

            // The second argument is false here; btnRehabilitar_Click passes true. Only a result
            // above zero counts as a save, and only then is the form locked.
            long resultado = valeModelo.guardar(vale, false);

            if (resultado > 0)
            {
                txtConsecutivo.Text = vale.consecutivo.ToString();
                btnGuardar.Enabled = false;
                btnImprimir.Enabled = true;
                bloquearDesbloquear(false);

                // A vale saved as EMITIDO prints right away without the button flag. A vale moved
                // to APLICADO shows today as its status date.
                if (vale.estatus == EstatusMovimientoFinanciero.EMITIDO)
                {
                    imprimir(false);
                }
                else if (vale.estatus == EstatusMovimientoFinanciero.APLICADO)
                {
                    txtFechaEstatus.Text = DateTime.Now.ToShortDateString();
                }
            }
        }

        /// <summary>
        /// Builds the branch-movement record sent with a save. codigoModelo must be numeric,
        /// because int.Parse throws otherwise. Example: idEntidad 0 with "Vale" gives the
        /// description "Registro de Vale" and the default tipoMovimiento. idEntidad 42 gives
        /// Actualizar and "Modificación de Vale".
        /// </summary>
        private MovimientoSucursal movimientoSucursalInicializar(long idEntidad, string codigoModelo, string descripcion)
        {
            MovimientoSucursal movimientoSucursal = new MovimientoSucursal();
            movimientoSucursal.modoMovimiento = ModoMovimiento.WebService;
            movimientoSucursal.fechaModificacion = DateTime.Now;
            movimientoSucursal.usuarioModificacion = UsuarioLoginCache.username;
            movimientoSucursal.usuarioCreacion = UsuarioLoginCache.username;
            movimientoSucursal.fechaCreacion = DateTime.Now;
            movimientoSucursal.descripcion = "Registro de " + descripcion;
            movimientoSucursal.codigoModelo = int.Parse(codigoModelo);
            movimientoSucursal.idEntidad = idEntidad;
            movimientoSucursal.idSucursalOrigen = UsuarioLoginCache.sucursalActual.idSucursal;

            if (idEntidad > 0)
            {
                movimientoSucursal.tipoMovimiento = TipoMovimiento.Actualizar;
                movimientoSucursal.descripcion = "Modificación de " + descripcion;
            }

            return movimientoSucursal;
        }

        /// <summary>
        /// true unlocks the data-entry fields and false locks them. The concept and status-comment
        /// boxes use ReadOnly rather than Enabled. Neither cboEstatus nor the origin panels are
        /// touched here.
        /// </summary>
        private void bloquearDesbloquear(bool activo)
        {
            txtAutoriza.Enabled = activo;
            txtConsecutivoElemento.Enabled = activo;
            txtFechaOrigen.Enabled = activo;
            txtMontoVale.Enabled = activo;
            txtConcepto.ReadOnly = !activo;
            cboOrigen.Enabled = activo;
            txtComentarioEstatus.ReadOnly = !activo;
        }
        #region VALIDACIONES
        /// <summary>
        /// Gathers every missing item into one message rather than stopping at the first. It
        /// returns false when any item was found.
        /// </summary>
        private bool validaciones()
        {
            bool esValido = true;
            StringBuilder errores = new StringBuilder();

            OrigenMovimientoFinanciero origenMovimientoFinanciero = (OrigenMovimientoFinanciero)cboOrigen.SelectedItem;

            // A vale already stored can only be saved again after its status is changed away from
            // EMITIDO.
            if (vale != null && vale.idVale > 0 && (EstatusMovimientoFinanciero)cboEstatus.SelectedItem == EstatusMovimientoFinanciero.EMITIDO)
            {
                errores.Append("==>Un estatus distinto a EMITIDO.\n");
            }

            if (txtAutoriza.Text.Trim().Length == 0)
            {
                errores.Append("==>La persona que autoriza.\n");
            }

            if (origenMovimientoFinanciero != OrigenMovimientoFinanciero.LIBRE)
            {
                // A Tag of "0" means no origin search has succeeded since the last reset; limpiar
                // and the designer both start it at "0".
                if (long.Parse(txtConsecutivoElemento.Tag.ToString()) == 0)
                {
                    errores.Append("==>No se tiene un origen válido.\n");
                }

                // The cap applies only to new vales. Example: origin 500.00 and vale 600.00
                // produce this error, while 500.00 against 500.00 passes.
                if (double.Parse(txtMontoVale.Text.Trim()) > double.Parse(txtMontoOrigen.Text.Trim()) && vale == null)
                {
                    errores.Append("==>El monto del vale no puede ser mayor al monto del Origen.\n");
                }

                if (origenMovimientoFinanciero == OrigenMovimientoFinanciero.SUCURSAL)
                {
                    // A SelectedValue of "-1" is treated as no origin branch chosen.
                    if (cboSucursal.SelectedValue.ToString().Equals("-1"))
                    {
                        errores.Append("==>La sucursal Origen.\n");
                    }
                }
            }

            // Applies to every origin, LIBRE included, so a zero or negative amount never passes.
            if (double.Parse(txtMontoVale.Text) <= 0)
            {
                errores.Append("==>Un Monto distinto a Cero.\n");
            }

            if (txtConcepto.Text.Trim().Length == 0)
            {
                errores.Append("==>El Concepto para el Vale.\n");
            }

            // Changing the status of a stored vale needs a comment that explains it.
            if (vale != null && vale.idVale > 0 && txtComentarioEstatus.Text.Trim().Length == 0)
            {
                errores.Append("==>El comentario del estatus.\n");
            }

            if (errores.ToString().Trim().Length > 0)
            {
                MessageBox.Show("Favor de especificar lo siguiente:\n\n" + errores.ToString(), this.Text);
                esValido = false;
            }

            return esValido;
        }

        #endregion

        /// <summary>
        /// Resets to a blank vale for the user's current branch and puts the cursor on the first
        /// entry field.
        /// </summary>
        private void btnNueva_Click(object sender, EventArgs e)
        {
            limpiar(false);
            txtAutoriza.Focus();
        }

        /// <summary>
        /// Resets the form to a new, unsaved vale. When buscar is true, the folio boxes keep their
        /// text so buscarVale can use it right after. Tag goes back to "0", both product lists are
        /// cleared and the banner is hidden.
        /// </summary>
        private void limpiar(bool buscar)
        {
            vale = null;
            ticket = null;
            remision = null;
            txtFechaVale.Text = DateTime.Now.ToShortDateString();
            txtAutoriza.Text = "";
            // New vales always start as EMITIDO, and the user cannot pick another status until a
            // stored vale is loaded.
            cboEstatus.SelectedItem = EstatusMovimientoFinanciero.EMITIDO;
            cboEstatus.Enabled = false;
            txtFechaEstatus.Text = "";
            
            if (!buscar)
            {
                txtIdentificador.Text = UsuarioLoginCache.sucursalActual.abreviatura;
                txtConsecutivo.Text = "";
            }

            txtFechaOrigen.Value = DateTime.Now;
            txtConsecutivoElemento.Text = "";
            txtConsecutivoElemento.Tag = "0";
            txtMontoOrigen.Text = "0.00";
            txtMontoVale.Text = "0.00";
            txtConcepto.Text = "";
            txtComentarioEstatus.Text = "";
            btnImprimir.Enabled = false;
            btnAgregarProductos.Enabled = false;
            // bloquearDesbloquear(true) also makes the status comment writable, so the next line
            // locks it again. Only buscarVale reopens the comment, and only for an EMITIDO vale.
            bloquearDesbloquear(true);
            txtComentarioEstatus.ReadOnly = true;
            productosVale = null;
            productosValeTmp = null;
            btnRehabilitar.Visible = false;
            Mensajes.mostrarOcultarMensaje(false, lblEstatus, "", Color.DarkRed);
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            imprimir(true);
        }

        /// <summary>
        /// Uses the first configured printer whose elementoImpresion is "impresoraVales".
        /// vieneDeBoton is true from the button and false for the automatic print after saving.
        /// </summary>
        private void imprimir(bool vieneDeBoton)
        {
            ConfiguracionImpresoras impresoraConfigurada = UsuarioLoginCache.impresoras.Where(i => i.elementoImpresion.Equals("impresoraVales")).FirstOrDefault();

            if (impresoraConfigurada != null)
            {
                ImpresionTicket.impresionVale(impresoraConfigurada, vale, vieneDeBoton);
            }
            else
            {
                Mensajes.alert("No se ha configurado una impresora para los vales, favor de validar.", this.Text);
            }
        }

        /// <summary>
        /// Keystroke filtering is done by the shared Utils helpers.
        /// </summary>
        private void txtConsecutivo_KeyPress(object sender, KeyPressEventArgs e)
        {
            Utils.soloNumeros(txtConsecutivo, e);
        }

        private void txtMontoVale_KeyPress(object sender, KeyPressEventArgs e)
        {
            Utils.soloNumerosDecimal(txtMontoVale, e);
        }

        /// <summary>
        /// Text that is not a valid number resets to "0.00". Valid text is rewritten with the "N"
        /// format; for example, 1234.5 becomes 1,234.50 under a culture using comma groups. Only a
        /// LIBRE origin enables saving here, because other origins enable it through their search.
        /// </summary>
        private void txtMontoVale_Leave(object sender, EventArgs e)
        {
            Double montoConvertido = 0;

            if (!Double.TryParse(txtMontoVale.Text.Trim(), out montoConvertido))
            {
                txtMontoVale.Text = "0.00";
                return;
            }

            txtMontoVale.Text = Double.Parse(txtMontoVale.Text).ToString("N");

            if (montoConvertido > 0 && (OrigenMovimientoFinanciero)cboOrigen.SelectedValue == OrigenMovimientoFinanciero.LIBRE)
            {
                btnGuardar.Enabled = true;
            }
        }

        private void txtConsecutivoElemento_KeyPress(object sender, KeyPressEventArgs e)
        {
            Utils.soloNumeros(txtConsecutivo.Text, e);
        }

        /// <summary>
        /// The combos are loaded before EMITIDO is selected, so the value exists in the status
        /// list. A form opened through inicializar keeps the identificador already placed in its
        /// box.
        /// </summary>
        private void frmVales_Load(object sender, EventArgs e)
        {
            cargarCombos();
            cboEstatus.SelectedItem = EstatusMovimientoFinanciero.EMITIDO;
            txtFechaVale.Text = DateTime.Now.ToShortDateString();

            if (!vieneDeReporte)
            {
                txtIdentificador.Text = UsuarioLoginCache.sucursalActual.abreviatura;
            }
            
            agregarTips();
        }

        /// <summary>
        /// Adds hover text to the image-only toolbar buttons.
        /// </summary>
        private void agregarTips()
        {
            tip.SetToolTip(btnNueva, "Nuevo Vale");
            tip.SetToolTip(btnGuardar, "Guardar");
            tip.SetToolTip(btnImprimir, "Imprimir");
            tip.SetToolTip(btnRehabilitar, "Rehabilitar");
        }

        /// <summary>
        /// NINGUNO and CUENTA are never offered, and LIBRE is offered only with the VEN_VALE_LIBRE
        /// permission. Assigning the list selects its first item, which runs
        /// cboOrigen_SelectedValueChanged and sets up the panels.
        /// </summary>
        private void cargarCombos()
        {         
            if (UsuarioLoginCache.permisos.Contains("VEN_VALE_LIBRE"))
            {
                cboOrigen.DataSource = Enum.GetValues(typeof(OrigenMovimientoFinanciero))
                                        .OfType<OrigenMovimientoFinanciero>().Where(x => x != OrigenMovimientoFinanciero.NINGUNO && x != OrigenMovimientoFinanciero.CUENTA).ToList();
            }
            else
            {
                cboOrigen.DataSource = Enum.GetValues(typeof(OrigenMovimientoFinanciero))
                                        .OfType<OrigenMovimientoFinanciero>().Where(x => x != OrigenMovimientoFinanciero.NINGUNO && x != OrigenMovimientoFinanciero.CUENTA && x != OrigenMovimientoFinanciero.LIBRE).ToList();
            }        

            // Every status value is listed, but the combo stays disabled until an EMITIDO vale is
            // loaded.
            cboEstatus.DataSource = Enum.GetValues(typeof(EstatusMovimientoFinanciero)).OfType<EstatusMovimientoFinanciero>().ToList();

            cargarSucursales();
        }

        /// <summary>
        /// The current branch is left out of the list, since the origin branch of a shipment is
        /// another branch.
        /// </summary>
        private void cargarSucursales()
        {
            SucursalModelo sucursalModelo = new SucursalModelo();
            IEnumerable<Sucursal> sucursales = sucursalModelo.catalogo(true);

            cboSucursal.DisplayMember = "descripcion";
            cboSucursal.ValueMember = "idSucursal";
            cboSucursal.DataSource = sucursales.Where(x => x.idSucursal != UsuarioLoginCache.sucursalActual.idSucursal).ToList();
        }

        /// <summary>
        /// Any key, not only Enter, hides the banner and clears the amounts and concept, so earlier
        /// search results do not stay shown while the folio is edited. Enter runs the search.
        /// </summary>
        private void txtConsecutivoElemento_KeyDown(object sender, KeyEventArgs e)
        {
            Mensajes.mostrarOcultarMensaje(false, lblEstatus, "", Color.DarkRed);
            txtMontoOrigen.Text = "0.00";
            txtMontoVale.Text = "0.00"; 
            txtConcepto.Text = "";

            if (e.KeyData == Keys.Return)
            {
                Cursor.Current = Cursors.WaitCursor;
                buscarConsecutivoOrigen();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// The folio must parse to a nonzero integer before any lookup. REMISION and SUCURSAL share
        /// buscarRemision, and every other origin gets an alert.
        /// </summary>
        private void buscarConsecutivoOrigen()
        {
            if (!validarBusqueda())
            {
                return;            
            }

            OrigenMovimientoFinanciero origenFiltro = (OrigenMovimientoFinanciero)cboOrigen.SelectedValue;
            switch (origenFiltro)
            {
                case OrigenMovimientoFinanciero.TICKET:
                    buscarTicket();
                    break;
                case OrigenMovimientoFinanciero.REMISION:
                case OrigenMovimientoFinanciero.SUCURSAL:
                    buscarRemision();
                    break;
                default:
                    Mensajes.alert("El origen " + cboOrigen.Text + " no permite la busqueda de Folios.", this.Text);
                    break;
            }
        }

        /// <summary>
        /// A ticket is found by its date as a six-digit yyMMdd integer, its consecutive number and
        /// the current branch. When no ticket matches, the banner says so and focus returns to the
        /// folio.
        /// </summary>
        private void buscarTicket()
        {
            ticket = new Ticket();
            ticket.identificador = int.Parse(txtFechaOrigen.Value.ToString("yyMMdd"));
            ticket.consecutivo = int.Parse(txtConsecutivoElemento.Text);
            ticket.idSucursal = UsuarioLoginCache.sucursalActual.idSucursal;
            ticket = ticketModelo.buscarTicket(ticket);

            // Saving is enabled first, and then each failed check disables it again. All checks
            // run, so several alerts can appear one after another. The products button follows the
            // final state of btnGuardar.
            if (ticket != null)
            {
                txtMontoOrigen.Text = ticket.monto.ToString("N");
                txtConsecutivoElemento.Tag = ticket.idTicket.ToString();
                btnGuardar.Enabled = true;

                if (validarValeExistente(ticket.idTicket))
                {
                    Mensajes.alert("El ticket especificado ya cuenta con un vale. No se puede proceder, favor de validar.", this.Text);
                    btnGuardar.Enabled = false;
                }

                if (ticket.estatus == EstatusVentas.CANCELADO)
                {
                    Mensajes.alert("El ticket especificado se encuentra CANCELADO, no se puede proceder", this.Text);
                    btnGuardar.Enabled = false;
                }

                if (!ticket.pagado)
                {
                    Mensajes.alert("El ticket debe de estar pagado, no se puede proceder", this.Text);
                    btnGuardar.Enabled = false;
                }

                btnAgregarProductos.Enabled = (btnGuardar.Enabled == true) ? true : false;
                // Products are copied even when saving is blocked, which keeps the picker's
                // starting list equal to the latest ticket found.
                productosValeTmp = new List<ProductoVale>();
                foreach (ProductoTicket pt in ticket.productosTicket)
                {
                    productosValeTmp.Add(new ProductoVale()
                    {
                        idProducto = pt.idProducto,
                        cantidad = pt.cantidad,
                        precio = pt.precio,
                        importe = pt.importe,
                        codigoInterno = pt.codigoInterno,
                        descripcion = pt.descripcion,
                        productoReferencia = pt.productoReferencia,
                        cantidadVenta = pt.cantidadVenta
                    });
                }                
            }
            else
            {
                Mensajes.mostrarOcultarMensaje(true, lblEstatus, "El ticket para la fecha especificada no se encontró", Color.DarkRed);
                txtConsecutivoElemento.Focus();
            }
        }

        private bool validarValeExistente(long idOrigen)
        {
            return valeModelo.validarValeExistente(idOrigen);
        }

        /// <summary>
        /// remision is cleared first, so a failed or aborted search never leaves the previous one
        /// in place. REMISION looks up by folio alone. SUCURSAL looks up the shipment by folio, the
        /// current branch as destination and the chosen origin branch, then takes the remisión it
        /// carries.
        /// </summary>
        private void buscarRemision()
        {
            remision = null;

            if ((OrigenMovimientoFinanciero)cboOrigen.SelectedValue == OrigenMovimientoFinanciero.REMISION)
            {
                RemisionDTO remisionBuscar = new RemisionDTO();

                remisionBuscar.consecutivo = int.Parse(txtConsecutivoElemento.Text);
                remision = new RemisionModelo().buscar(remisionBuscar);
            }
            else if ((OrigenMovimientoFinanciero)cboOrigen.SelectedValue == OrigenMovimientoFinanciero.SUCURSAL)
            {
                if (cboSucursal.SelectedValue !=null && cboSucursal.SelectedValue.ToString().Equals("-1"))
                {
                    Mensajes.alert("Favor de seleccionar la sucursal origen del Frente.", "Generación de vales");
                    return;
                }

                EnvioModelo envioModelo = new EnvioModelo(TipoConexion.LOCAL);
                Envio envio = envioModelo.obtenerEnvioPorConsecutivo(new EnvioDTO { consecutivo = int.Parse(txtConsecutivoElemento.Text.Trim()), idSucursalDestino = UsuarioLoginCache.sucursalActual.idSucursal, idSucursalOrigen = long.Parse(cboSucursal.SelectedValue.ToString()) });

                if (envio == null)
                {
                    Mensajes.mostrarOcultarMensaje(true, lblEstatus, "El frente especificado no se encontró", Color.DarkRed);
                    return;
                }

                // A cancelled shipment stops the search before any amount or Tag is set.
                if (envio.estatus == FlujoPedido.CANCELADO)
                {
                    Mensajes.alert("El frente especificado está con estatus CANCELADO.", "Generación de vales");
                    return;
                }

                remision = envio.remision;

            }
          
            if (remision != null)
            {
                txtMontoOrigen.Text = remision.total.ToString("N");
                txtConsecutivoElemento.Tag = remision.idRemision.ToString();
                btnGuardar.Enabled = true;

                if (validarValeExistente(remision.idRemision))
                {
                    Mensajes.alert("La remisión especificada ya cuenta con un vale. No se puede proceder, favor de validar.", this.Text);
                    btnGuardar.Enabled = false;
                }

                if (remision.estatus == EstatusVentas.CANCELADO)
                {
                    Mensajes.alert("La remisión especificada se encuentra CANCELADA, no se puede proceder", this.Text);
                    btnGuardar.Enabled = false;
                }

                // The payment check uses the remisión's own branch. When that check succeeds and
                // reports a paying branch, the second banner call names that branch in place of
                // the plain message.
                InformacionPagoDTO pago = validarPago(remision.idRemision, remision.sucursal.idSucursal);
                
                if (!pago.pagado)
                {
                    Mensajes.mostrarOcultarMensaje(true, lblEstatus, "La remisión debe de estar pagada", Color.DarkRed);
                    btnGuardar.Enabled = false;
                }
                else
                {
                    Mensajes.mostrarOcultarMensaje(true, lblEstatus, "Remisión pagada", Color.SeaGreen);

                    if (pago.sucursalPago != null && pago.sucursalPago.Trim().Length>0)
                    {
                        Mensajes.mostrarOcultarMensaje(true, lblEstatus, "Remisión pagada en la sucursal de [" + pago.sucursalPago + "]", Color.SeaGreen);
                    }
                }

                btnAgregarProductos.Enabled = (btnGuardar.Enabled == true) ? true : false;
                productosValeTmp = new List<ProductoVale>();
                foreach (ProductoRemision pr in remision.productosRemision)
                {
                    productosValeTmp.Add(new ProductoVale()
                    {
                        idProducto = pr.idProducto,
                        cantidad = pr.cantidad,
                        precio = pr.precio,
                        importe = pr.importe,
                        codigoInterno = pr.codigoInterno,
                        descripcion = pr.descripcion,
                        productoReferencia = pr.productoReferencia,
                        cantidadVenta = pr.cantidadVenta
                    });
                }
            }
            else
            {
                Mensajes.mostrarOcultarMensaje(true, lblEstatus, "La remisión no se encontró", Color.DarkRed);
                txtConsecutivoElemento.Focus();
            }
        }

        /// <summary>
        /// First asks the shared remisionModelo. If that gives no paid result, it asks again
        /// through a new model set to the LOCAL connection. When neither reports paid, it returns a
        /// new object with pagado false, so callers never get null.
        /// </summary>
        private InformacionPagoDTO validarPago(long idRemision, long idSucursal)
        {
            InformacionPagoDTO informacionPago = remisionModelo.obtenerInformacionPago(idRemision, idSucursal);

            if (informacionPago != null && informacionPago.pagado)
            {
                return informacionPago;
            }
            else
            {
                RemisionModelo remisionModelo = new RemisionModelo();
                remisionModelo.tipoConexion = TipoConexion.LOCAL;
                informacionPago = remisionModelo.obtenerInformacionPago(idRemision, idSucursal);

                if (informacionPago != null && informacionPago.pagado)
                {
                    return informacionPago;
                }
                else
                {
                    return new InformacionPagoDTO() { pagado = false };
                }
            }
        }

        /// <summary>
        /// The folio fails when it is empty, not numeric, out of int range or zero. Example: "0012"
        /// passes as 12, and "abc" fails.
        /// </summary>
        private bool validarBusqueda()
        {
            bool esValido = true;
            int consecutivoBuscar = 0;

            bool esFormatoConsecutivo = int.TryParse(txtConsecutivoElemento.Text.Trim(), out consecutivoBuscar);

            StringBuilder errores = new StringBuilder("");

            if (!esFormatoConsecutivo || consecutivoBuscar == 0 || !esFormatoConsecutivo)
            {
                errores.Append("==>Un Folio válido o mayor a cero\n");
            }

            if (errores.ToString().Trim().Length > 0)
            {
                MessageBox.Show("Favor de especificar lo siguiente:\n\n" + errores.ToString(), this.Text);
                esValido = false;
            }
            return esValido;
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Enter on a non-empty folio resets the form while keeping both folio boxes, then loads
        /// the vale.
        /// </summary>
        private void txtConsecutivo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                if (txtConsecutivo.Text.Trim().Length == 0)
                {
                    return;
                }

                limpiar(true);
                buscarVale();
            }
        }

        /// <summary>
        /// The lookup key is the consecutive number, the current branch and the identificador in
        /// upper case. When nothing matches, vale stays null, so the next save creates a new vale.
        /// </summary>
        private void buscarVale()
        {
            vale = new Vale();
            vale.consecutivo = int.Parse(txtConsecutivo.Text.Trim());
            vale.sucursal = UsuarioLoginCache.sucursalActual;
            vale.identificador = txtIdentificador.Text.ToUpper();
            vale = valeModelo.buscar(vale);

            if (vale != null)
            {
                bloquearDesbloquear(false);
                txtAutoriza.Text = vale.autoriza;
                cboEstatus.SelectedItem = vale.estatus;

                // A vale past EMITIDO is view-only: no save, no print and no status change. Its
                // modification date is shown as the status date.
                if (vale.estatus != EstatusMovimientoFinanciero.EMITIDO)
                {
                    txtFechaEstatus.Text = vale.fechaModificacion.ToShortDateString();
                    btnImprimir.Enabled = false;
                    cboEstatus.Enabled = false;
                    btnGuardar.Enabled = false;
                }
                else if (vale.estatus == EstatusMovimientoFinanciero.EMITIDO)
                {
                    cboEstatus.Enabled = true;
                    btnGuardar.Enabled = true;
                    txtComentarioEstatus.ReadOnly = false;
                    btnImprimir.Enabled = true;
                }

                txtFechaVale.Text = vale.fechaCreacion.ToShortDateString();
                txtConsecutivo.Text = vale.consecutivo.ToString();
                // Setting the origin raises cboOrigen_SelectedValueChanged. That handler
                // re-enables the folio box and the panels and disables the products button, so the
                // steps below lock them again and restore products.
                cboOrigen.SelectedItem = vale.origen;
                txtFechaOrigen.Value = vale.fechaOrigen;
                txtConsecutivoElemento.Text = vale.consecutivoOrigen.ToString();
                txtMontoVale.Text = vale.montoVale.ToString("N");
                txtConcepto.Text = vale.concepto;
                txtComentarioEstatus.Text = vale.comentarioEstatus;
                txtConsecutivoElemento.Tag = vale.idOrigen.ToString();
                cboSucursal.SelectedValue = vale.idSucursalOrigen;
                if (vale.productosVale != null && vale.productosVale.Count()>0)
                {
                    btnAgregarProductos.Enabled = true;
                    productosVale = vale.productosVale.ToList();
                }

                panelSucursalFrente.Enabled = false;
                txtConsecutivoElemento.Enabled = false;

                // Rehabilitation is offered only for CANCELADO or APLICADO vales and only to users
                // holding VEN_VAL_REHABILITAR.
                if (vale.estatus == EstatusMovimientoFinanciero.CANCELADO || vale.estatus == EstatusMovimientoFinanciero.APLICADO)
                {
                    btnRehabilitar.Visible = UsuarioLoginCache.permisos.Contains("VEN_VAL_REHABILITAR");
                }

                if (vale.origen == OrigenMovimientoFinanciero.REMISION)
                {
                    // Branch id 0 is passed here, unlike buscarRemision, which passes the
                    // remisión's own branch.
                    InformacionPagoDTO pago = validarPago(vale.idOrigen, 0);

                    if (pago.pagado)
                    {
                        Mensajes.mostrarOcultarMensaje(true, lblEstatus, "Remisión pagada", Color.SeaGreen);
                        if (pago.sucursalPago != null && pago.sucursalPago.Trim().Length > 0)
                        {
                            Mensajes.mostrarOcultarMensaje(true, lblEstatus, "Remisión pagada en la sucursal de [" + pago.sucursalPago + "]", Color.SeaGreen);
                        }
                    }
                }
            }
            else
            {
                Mensajes.mostrarOcultarMensaje(true, lblEstatus, "El número de vale no se encontró", Color.DarkRed);
            }
        }

        private void frmVales_KeyDown(object sender, KeyEventArgs e)
        {
            OrigenMovimientoFinanciero origenVale = (OrigenMovimientoFinanciero)cboOrigen.SelectedItem;

            if (origenVale == OrigenMovimientoFinanciero.LIBRE)
            {
            }
        }

        /// <summary>
        /// The picker starts from the origin's products and its result replaces productosVale. The
        /// vale amount becomes the sum of importe, or "0.00" when the picker returns null. Example:
        /// importes 100 and 50.5 give "150.50".
        /// </summary>
        private void btnAgregarProductos_Click(object sender, EventArgs e)
        {
            frmMercanciaAdquisicion frmMercanciaAdquisicion = new frmMercanciaAdquisicion();
            productosVale = frmMercanciaAdquisicion.agregarProductos(productosValeTmp, (OrigenMovimientoFinanciero)cboOrigen.SelectedItem, this);
            txtMontoVale.Text = "0.00";

            if (productosVale != null)
            {
                txtMontoVale.Text = productosVale.Sum(x => x.importe).ToString("N2");
            }
        }

        /// <summary>
        /// Every change hides the banner, zeroes the origin amount and disables both panels first.
        /// LIBRE has no folio to search and goes straight to the picker. SUCURSAL and TICKET each
        /// show their own panel, and both panels share one screen position. REMISION leaves both
        /// panels disabled.
        /// </summary>
        private void cboOrigen_SelectedValueChanged(object sender, EventArgs e)
        {
            Mensajes.mostrarOcultarMensaje(false, lblEstatus, "", Color.DarkRed);
            btnAgregarProductos.Enabled = false;
            txtMontoOrigen.Text = "0.00";

            panelSucursalFrente.Enabled = false;
            panelFechaTicket.Enabled = false;
            txtConsecutivoElemento.Enabled = true;
            if ((OrigenMovimientoFinanciero)cboOrigen.SelectedItem == OrigenMovimientoFinanciero.LIBRE)
            {
                btnAgregarProductos.Enabled = true;
                txtConsecutivoElemento.Enabled = false;
            }
            else if ((OrigenMovimientoFinanciero)cboOrigen.SelectedItem == OrigenMovimientoFinanciero.SUCURSAL)
            {
                panelSucursalFrente.Visible = true;
                panelSucursalFrente.Enabled = true;
                panelFechaTicket.Visible = false;
            }
            else if ((OrigenMovimientoFinanciero)cboOrigen.SelectedItem == OrigenMovimientoFinanciero.TICKET)
            {
                panelSucursalFrente.Visible = false;
                panelFechaTicket.Visible = true;
                panelFechaTicket.Enabled = true;
            }
        }

        /// <summary>
        /// Upper case here matches the upper-case identificador that buscarVale searches with.
        /// </summary>
        private void txtIdentificador_Leave(object sender, EventArgs e)
        {
            txtIdentificador.Text = txtIdentificador.Text.ToUpper();
        }

        /// <summary>
        /// Load has already filled the combos, so the lookup started by inicializar can select
        /// values in them.
        /// </summary>
        private void frmVales_Shown(object sender, EventArgs e)
        {
            if (vieneDeReporte)
            {
                limpiar(true);
                buscarVale();
            }
        }

        /// <summary>
        /// Only a loaded vale in CANCELADO or APLICADO can be rehabilitated, and only after a Yes
        /// answer and an authorization that asks for comments. A successful save returns the vale
        /// to EMITIDO with an empty status comment, writes an audit entry and reloads the vale from
        /// storage.
        /// </summary>
        private void btnRehabilitar_Click(object sender, EventArgs e)
        {
            if (vale != null && (vale.estatus == EstatusMovimientoFinanciero.CANCELADO || vale.estatus == EstatusMovimientoFinanciero.APLICADO))
            {
                if (MessageBox.Show("¿Confirma que desea rehabilitar el vale " + vale.consecutivo.ToString("00000") + "?.",
                    "Confirmación de pedidos", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                {
                    return;
                }

                CancelacionDTO resultado = autorizar("VEN_VAL_REHABILITAR", true);

                if (resultado.autorizado)
                {
                    vale.estatus = EstatusMovimientoFinanciero.EMITIDO;
                    vale.comentarioEstatus = "";
                    // idVale is above zero here, so the movement is an update described as
                    // "Modificación de Vale - Rehabilitado".
                    vale.movimientoSucursal = movimientoSucursalInicializar(vale.idVale, vale.CODIGO_MODELO, "Vale - Rehabilitado");
                    vale.sucursalEstatus = UsuarioLoginCache.sucursalActual;

                    long id = valeModelo.guardar(vale, true);
                    if (id > 0)
                    {
                        auditoriaModelo.guardar(resultado, string.Format("Rehabilitación de Vale [{0}]", vale.consecutivo), "");
                        Mensajes.alert("Rehabilitación correcta.", this.Text);
                        limpiar(true);
                        buscarVale();
                    }                    
                }
            }
        }

        /// <summary>
        /// Runs the confirmation dialog for the given permission and returns its result; callers
        /// act only when autorizado is true.
        /// </summary>
        private CancelacionDTO autorizar(string permisoValidar, bool requiereComentarios, bool requiereUsuarioSolicita = false)
        {
            frmConfirmarAccion frmConfirmarAccion = new frmConfirmarAccion();
            CancelacionDTO resultado = frmConfirmarAccion.confirmarAccion(permisoValidar, requiereComentarios, this, requiereUsuarioSolicita, false);

            return resultado;
        }

        /// <summary>
        /// Changing the ticket date hides any earlier search message, since that message refers to
        /// the old date.
        /// </summary>
        private void txtFechaOrigen_ValueChanged(object sender, EventArgs e)
        {
            Mensajes.mostrarOcultarMensaje(false, lblEstatus, "", Color.DarkRed);
        }
    }
}
