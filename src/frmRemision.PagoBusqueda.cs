/*
 * Sends a remission to shipping, takes or shows its payments, looks it up by remission or quote
 * number, and fills the form's controls from the loaded Remision. A lookup starts with Enter in a
 * number box and runs through nueva, then buscarRemision, which queries remisionModelo.buscar,
 * then cargarInformacionRemision and poblarInformacionRemision. inicializarRemisionLectura enters
 * the same fill path with a remission passed in and then shows the form modally. The methods share
 * the form fields remision, envio, envioDTO, numeroViaje and validacionConsecutivo and the
 * vieneDeEnvio flag; buscarRemision and poblarInformacionRemision also raise limpiandoDatos and
 * buscando while they work. btnPagar_Click runs a chain of guard checks, hands the payment to
 * frmPagar, and refreshes the buttons only when the status actually changes.
 */
#region Directives

using Common.Cache;
using Common.Contracts;
using Common.Controles;
using Common.DTOs;
using Common.Entities;
using Common.Objetos;
using Common.Utils;
using Common.ValueObjects;
using CrystalDecisions.CrystalReports.Engine;
using Domain.Models;
using Presentation.Properties;
using Presentation.RPTView;
using Presentation.Util;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;

#endregion

namespace Presentation.Formularios
{
    public partial class frmRemision : Form, IOpenerRegreso, IOpenerRegresoProducto, IOpenerImagenes, IOpenerFacturas
    {
        #region Metodos

        /// <summary>
        /// Opens the shipping form, either on an existing shipment or to register a new one for the
        /// loaded remission. Item1 of validarEnvioExistente(true) decides which.
        /// </summary>
        private void enviar()
        {
            var frmEnvio = new frmEnvios();

            var envioDTO = validarEnvioExistente(true);

            if (envioDTO.Item1)
            {
                // Passes the form field this.envioDTO, not the local tuple of the same name
                // returned just above.
                frmEnvio.cargarEnvio(this.envioDTO, this);
            }
            else
            {
                // Only a saved remission (idRemision above zero) can be registered for shipping;
                // with none loaded the method does nothing.
                if (this.remision != null && this.remision.idRemision > 0)
                {
                    List<ProductoEnvio> listaProdEnvios = null;
                    if (cboNumeroViajes.Items.Count > 1 && cboNumeroViajes.SelectedValue != null && int.Parse(cboNumeroViajes.SelectedValue.ToString()) > 0)
                    {
                        listaProdEnvios = remision.flujo.productosViaje;
                    }
                    // Sets cantidadEnviar to cantidad on each product line, so the shipment form
                    // starts with the full quantity of every line.
                    remision.productosRemision.ToList().ForEach(x => x.cantidadEnviar = x.cantidad);

                    Envio envio = new Envio { remision = remision };

                    // The trip number defaults to 1 when the combo has no selection; int.Parse
                    // throws if the selected value is not numeric.
                    var numViaje = 1;

                    if (cboNumeroViajes.SelectedValue != null)
                    {
                        numViaje = int.Parse(cboNumeroViajes.SelectedValue.ToString());
                    }

                    // inicializar returns a long: a positive value means the shipment was created,
                    // -6 gets its own message below, and any other non-positive value ends the
                    // method without a message.
                    long exitoAlta = frmEnvio.inicializar(envio, this, numViaje);

                    if (exitoAlta > 0)
                    {
                        // A numeroViaje of 0 means no trip was chosen yet. It is forced to 1
                        // before the flow is reloaded, so obtenerFlujoRemision always receives a
                        // real trip number.
                        if (this.numeroViaje == 0) this.numeroViaje = 1;
                        this.remision.flujo = this.remisionModelo.obtenerFlujoRemision(this.remision.idRemision, numeroViaje, false);
                        this.cargarFlujo(FlujoPedido.ENVIADO);
                    }
                    else
                    {
                        if (exitoAlta == -6)
                        {
                            Mensajes.alert("No se encontraron todos los datos del cliente.\nFavor de intentar nuevamente.", Text);
                            // buscarNew reloads the remission from txtConsecutivo and resets
                            // numeroViaje to 0, so the form shows the data as stored.
                            buscarNew();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each guard below returns early. The first checks the device type, the next the print
        /// status, then red folios when that parameter is active, and last a pending cancellation
        /// request. Only then is the front shipment checked, and the payment or payment view is
        /// opened.
        /// </summary>
        private void btnPagar_Click(object sender, EventArgs e)
        {
            var pagoFrenteOtraSucursal = false;
            var dtPagosActuales = new DataTable();
            var pagoFrente = false;

            Mensajes.mostrarOcultarMensaje(false, lblMensaje, "", Color.DarkRed);

            // A device whose type is neither ENVIO nor ENVIO_JEFE is blocked only for an unpaid
            // remission in CREADO status. Paid remissions and other statuses pass, so their
            // payments can still be viewed.
            if (UsuarioLoginCache.tipoEquipo.tipoEquipo.idTipo != (int)TipoEquipo.ENVIO && UsuarioLoginCache.tipoEquipo.tipoEquipo.idTipo != (int)TipoEquipo.ENVIO_JEFE 
                && !remision.pagado && (remision.estatus == EstatusVentas.CREADO))
            {
                Mensajes.alert("El equipo no está configurado para realizar pagos. Favor de validar.", "Pago de Remisiones");
                return;
            }

            // While the flow is still GENERADO the remission has not been printed, and it must be
            // printed before payment. ENVIO type remissions, and a form opened from a shipment,
            // skip this rule.
            if (!vieneDeEnvio && remision.flujo.estatus == FlujoPedido.GENERADO && remision.tipo.idTipo != TipoRemision.ENVIO)
            {
                Mensajes.alert("Es necesario imprimir la remisión para poder pagarla.", Text);
                return;
            }

            // With BLOQUEAR_PAGO_FOLIO_ROJO active, procesarFoliosRojos(true) must return true
            // before an unpaid, already printed remission can be paid. A status label that already
            // reads PAGADO skips the check.
            if (UsuarioLoginCache.parametrosActivos.Contains(Parametros.BLOQUEAR_PAGO_FOLIO_ROJO))
            {
                if (!vieneDeEnvio && remision.flujo.estatus != FlujoPedido.GENERADO && !remision.pagado)
                {
                    if (!lblEstatus.Text.Contains("PAGADO"))
                    {
                        if (!procesarFoliosRojos(true))
                        {
                            return;
                        }
                    }
                }
            }

            if (!vieneDeEnvio && remision.flujo.estatus != FlujoPedido.GENERADO && remision.estatus == EstatusVentas.CREADO)
            {
                // Any non-null cancellation request for this remission blocks the payment.
                var soliciCancel = notificacionModelo.obtenerSolicitudCancelacion(Elemento.REMISION, remision.idRemision);
                if (soliciCancel != null)
                {
                    Mensajes.alert("La remisión no se puede pagar ya que tiene una solicitud de Cancelación.\nFavor de validar.", Text);
                    return;
                }
            }

            // tiempoInicial and listaTiempos record how many seconds the shipment validation
            // takes.
            tiempoInicial = DateTime.Now;

            (bool, bool, string, long, string) validarEnvio = validarEnvioExistente(false, vieneDeEnvio ? envio.tipo : TipoEnvio.NINGUNO);
            listaTiempos.Add(string.Format("Validacion envio Segundos: {0}", Utils.CalculateTimeDifference(tiempoInicial, DateTime.Now).TotalSeconds));

            // Item1 true means the remission has a front shipment. Item3 is its status text for
            // the messages, Item4 is used as a branch id, and Item5 is a branch id kept as a
            // string.
            if (validarEnvio.Item1)
            {
                // Item2 true is the case the messages describe as a front that was already paid.
                if (validarEnvio.Item2)
                {
                    var sucursalOrigen = "Destino";
                    bool esSucursalTienda = false;

                    // The message names the paying branch "Origen" when Item5 matches the
                    // remission's own branch, and "Destino" otherwise.
                    if (validarEnvio.Item5 == remision.sucursal.idSucursal.ToString())
                    {
                        sucursalOrigen = "Origen";
                    }

                    // When Item5 is the current branch or "0", payment goes on through the normal
                    // path below.
                    if(UsuarioLoginCache.sucursalActual.idSucursal.ToString() == validarEnvio.Item5 || validarEnvio.Item5 == "0")
                    {
                        esSucursalTienda = true;
                    }

                    // From any other branch the user is warned and the existing payments are
                    // fetched. If there are any, the form opens them in view mode; with none, the
                    // method ends.
                    if (!esSucursalTienda)
                    {
                        Mensajes.alert("El pedido contiene un Frente con estatus [" + validarEnvio.Item3 + "] y ya fué pagado en la sucursal " + sucursalOrigen + ".", Text);

                        PagoModelo pagoModelo = new PagoModelo { tipoConexion = Common.ValueObjects.TipoConexion.URL };
                        dtPagosActuales = pagoModelo.pagosElemento(remision.idRemision);

                        if (dtPagosActuales != null && dtPagosActuales.Rows.Count > 0)
                        {
                            pagoFrenteOtraSucursal = true;
                        }
                        else
                        {
                            return;
                        }
                    }
                }
                else
                {
                    // For a front that is not yet paid, only the remission's own branch must
                    // confirm. Other branches go straight to the normal payment with pagoFrente
                    // left false, so no notification is sent later.
                    if (remision.sucursal.idSucursal == UsuarioLoginCache.sucursalActual.idSucursal)
                    {
                        if (MessageBox.Show("El pedido contiene un Frente con estatus [" + validarEnvio.Item3 + "]. ¿Desea continuar con el pago?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                        {
                            return;
                        }
                        else
                        {
                            pagoFrente = true;
                        }
                    }
                }
            }

            var frmPagar = new frmPagar();
           
            // verPagos receives the payments already fetched above instead of starting a new
            // payment.
            if (pagoFrenteOtraSucursal)
            {
                frmPagar.verPagos(remision, dtPagosActuales, this);
            }
            else
            {
                // The status is saved before pagar so a change made by the payment dialog can be
                // detected afterwards.
                var estatusPedido = remision.estatus;
                var envioTipoValida = FlujoPedido.NINGUNO;

                // For home delivery the shipment status is captured here and written back after
                // pagar returns, so envio keeps its pre-payment status.
                if (envio != null && envio.tipo == TipoEnvio.DOMICILIO)
                {
                    envioTipoValida = envio.estatus;
                }

                // pagar returns the remission that replaces the form's field, and all checks below
                // use that returned object.
                remision = frmPagar.pagar(remision, envio, this);

                if (envio != null && envio.tipo == TipoEnvio.DOMICILIO)
                {
                    envio.estatus = envioTipoValida;
                }

                // Only a change into PAGADO or COBRADO refreshes the form. For example, CREADO to
                // PAGADO updates it, but PAGADO to PAGADO (nothing paid) leaves it unchanged.
                if (remision.estatus != estatusPedido && (remision.estatus == EstatusVentas.PAGADO || remision.estatus == EstatusVentas.COBRADO))
                {
                    // Stamps the payment date, user and branch on the in-memory remission from the
                    // session cache, so the form shows them without a new lookup.
                    remision.fechaPago = DateTime.Now;
                    remision.usuarioPago = UsuarioLoginCache.username;

                    remision.sucursalPago = UsuarioLoginCache.sucursalActual;

                    Utils.pintarEstatus(remision.estatus, lblEstatus, remision.impreso);

                    btnPagar.Visible = UsuarioLoginCache.permisos.Contains(Permisos.VEN_REM_PAGAR);
                    // The button switches to viewing payments, the same mode
                    // poblarInformacionRemision sets for paid remissions.
                    btnPagar.Text = "&Ver Pagos";
                    btnCfdi.Visible = UsuarioLoginCache.permisos.Contains(Permisos.VEN_REM_CFDI);
                    btnCfdi.Enabled = btnCfdi.Visible;
                    // A COBRADO remission cannot be cancelled from here, so both cancellation
                    // buttons are hidden.
                    if (remision.estatus == EstatusVentas.COBRADO)
                    {
                        btnCancelar.Visible = false;
                        btnSolicitudCancelacion.Visible = false;
                    }

                    // A notification is sent only when a front exists and the user confirmed the
                    // payment at the remission's own branch.
                    if (validarEnvio.Item1 && pagoFrente)
                    {
                        Notificacion notificacion = new Notificacion();

                        notificacion.tipo = TipoNotificacion.PAGO;
                        notificacion.mensaje = "Se ha realizado un " + remision.estatus.ToString() + " del frente " + remision.consecutivo.ToString("000000") + " en la sucursal " + UsuarioLoginCache.sucursalActual.descripcion;
                        notificacion.sucursalOrigen = UsuarioLoginCache.sucursalActual;
                        // The destination branch comes from Item4 of the validation tuple; only
                        // its id is set.
                        notificacion.sucursalDestino = new Sucursal { idSucursal = validarEnvio.Item4 };
                        notificacion.estatus = Common.ValueObjects.EstatusNotificacion.PENDIENTE;
                        notificacion.comentarioEstatus = "";
                        notificacion.usuarioCreacion = UsuarioLoginCache.username;
                        notificacion.fechaCreacion = DateTime.Now;
                        notificacion.fechaModificacion = DateTime.Now;
                        notificacion.usuarioModificacion = "";
                        notificacion.inicioVigencia = DateTime.Now;
                        // The validity window starts and ends at the same moment.
                        notificacion.finVigencia = DateTime.Now;
                        notificacion.remision = remision;

                        var modeloNotificacion = new NotificacionModelo { tipoConexion = Common.ValueObjects.TipoConexion.URL };
                        modeloNotificacion.guardar(notificacion);
                    }
                }
            }
        }

        private void btnPdf_Click(object sender, EventArgs e)
        {
            // Passes the state of the zero-amounts checkbox as the second argument of imprimir.
            imprimir(true, chkMontosCeros.Checked, true, false);
        }

        private void btnCotizar_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // The wait cursor is shown while guardar saves the data as a quote with COTIZACION
            // status.
            guardar(AccionesRemision.Cotizar, EstatusVentas.COTIZACION);
            Cursor.Current = Cursors.Default;
        }

        private void txtCotizacion_KeyPress(object sender, KeyPressEventArgs e)
        {
            // soloNumeros filters the key press so only digits reach the quote box.
            Utils.soloNumeros(sender, e);
        }

        private void txtConsecutivo_KeyPress(object sender, KeyPressEventArgs e)
        {
            Utils.soloNumeros(sender, e);
        }

        private void txtCotizacion_KeyDown(object sender, KeyEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Acts only on Enter, and not when the form was opened from an acquisition.
            if (e.KeyData == Keys.Enter && !vieneDeAdquisicion)
            {
                // TryParse also stores the number in validacionConsecutivo, which
                // cargarInformacionRemision later uses as the tab name.
                if (!int.TryParse(txtCotizacion.Text.Trim(), out validacionConsecutivo))
                {
                    Mensajes.alert("Favor de proporcionar un numero de Cotización válido.", Text);
                    return;
                }

                // The non-negative check rejects input such as "-5", which TryParse accepts.
                if (txtCotizacion.Text.Trim().Length > 0 && int.Parse(txtCotizacion.Text.Trim()) >= 0)
                {
                    // The last argument to nueva is true when the grid has rows but no remission
                    // is loaded, meaning unsaved captured data. If nueva returns false, the search
                    // is abandoned.
                    bool busNueva = nueva(txtCotizacion.Text.Trim(), "", false, true, dgvProductos.Rows.Count > 0 && remision == null);

                    // Zero parses as valid but means no quote, so no search runs.
                    if (int.Parse(txtCotizacion.Text.Trim()) == 0 || busNueva == false)
                    {
                        return;
                    }

                    buscarRemision(AccionesRemision.BuscarXCotizacion);
                }
            }
            Cursor.Current = Cursors.Default;
        }

        private void txtConsecutivo_KeyDown(object sender, KeyEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (e.KeyData == Keys.Enter && !vieneDeAdquisicion)
            {
                // Delegates to buscarNew so typing a number always starts without a trip selected.
                buscarNew();
            }
            Cursor.Current = Cursors.Default;
        }

        private void buscarNew()
        {
            // Resetting numeroViaje to 0 means the search is not tied to the trip of the remission
            // shown before. cargarInformacionRemision turns 0 into 1 when a flow exists.
            numeroViaje = 0;
            busquedaRemision();
        }

        /// <summary>
        /// Follows the same validate, confirm and search sequence as txtCotizacion_KeyDown, but for
        /// the remission number.
        /// </summary>
        private void busquedaRemision()
        {
            if (!int.TryParse(txtConsecutivo.Text.Trim(), out validacionConsecutivo))
            {
                Mensajes.alert("Favor de proporcionar un numero de Remisión válido.", Text);
                return;
            }

            // Negative numbers are rejected here and zero is rejected after nueva, as in the quote
            // search.
            if (txtConsecutivo.Text.Trim().Length > 0 && int.Parse(txtConsecutivo.Text.Trim()) >= 0)
            {
                bool busNueva = nueva("", txtConsecutivo.Text.Trim(), false, true, dgvProductos.Rows.Count > 0 && remision == null);

                if (int.Parse(txtConsecutivo.Text.Trim()) == 0 || busNueva == false)
                {
                    return;
                }

                buscarRemision(AccionesRemision.Buscar);
            }
        }

        private void buscarRemision(AccionesRemision accionesRemision)
        {
            // limpiandoDatos stays true while the search and the fill run, and is set back to
            // false at the end.
            limpiandoDatos = true;
            // A new model and DTO are created for each search, so criteria from an earlier search
            // do not carry over.
            remisionModelo = new RemisionModelo();
            remisionDTO = new RemisionDTO();
            if (accionesRemision == AccionesRemision.Buscar)
            {
                if (!int.TryParse(txtConsecutivo.Text.Trim(), out validacionConsecutivo))
                {
                    Mensajes.alert("Favor de proporcionar un numero de Remisión válido.", Text);
                    return;
                }
                remisionDTO.consecutivo = int.Parse(txtConsecutivo.Text.Trim());
                // A search by remission number also carries the current trip; a search by quote
                // number sends only the quote.
                remisionDTO.numeroViaje = numeroViaje;
            }
            else if (accionesRemision == AccionesRemision.BuscarXCotizacion)
            {
                if (!int.TryParse(txtCotizacion.Text.Trim(), out validacionConsecutivo))
                {
                    Mensajes.alert("Favor de proporcionar un numero de Cotización válido.", Text);
                    return;
                }
                remisionDTO.numeroCotizacion = int.Parse(txtCotizacion.Text.Trim());
            }
            // A null result leaves the grid and controls as they were, but the remision field
            // becomes null.
            remision = remisionModelo.buscar(remisionDTO);
            if (remision != null)
            {
                // The grid is cleared first because poblarInformacionRemision appends product rows
                // rather than replacing them.
                dgvProductos.Rows.Clear();
                cargarInformacionRemision(remision, accionesRemision);
            }
            limpiandoDatos = false;
        }

        /// <summary>
        /// Shows a remission from the given branch in read-only mode, using a URL connection and
        /// adding the branch to the title.
        /// </summary>
        public void inicializarRemisionLectura(Remision remision, string sucursalRemision, IWin32Window owner)
        {
            this.remision = remision;
            soloLectura = true;
            remisionModelo = new RemisionModelo { tipoConexion = Common.ValueObjects.TipoConexion.URL };
            Text = Text + " - [SUCURSAL " + sucursalRemision + "]";

            var accionesRemision = AccionesRemision.BuscarXCotizacion;

            // Catalogs are loaded before the data, so the combos contain the values
            // poblarInformacionRemision selects.
            cargarCatalogos();
            // A remission with a consecutive number is treated as a remission search; without one
            // it is treated as a quote.
            if (remision.consecutivo > 0)
            {
                accionesRemision = AccionesRemision.Buscar;
            }

            cargarInformacionRemision(remision, accionesRemision);
            // ShowDialog blocks until the user closes the form.
            this.ShowDialog(owner);
        }

        private void cargarInformacionRemision(Remision remision, AccionesRemision accionesRemision)
        {
            // When a flow exists, the form's trip number (0 becomes 1) is copied into it before
            // the controls are filled.
            if (remision.flujo != null)
            {
                if (this.numeroViaje == 0) this.numeroViaje = 1;
                remision.flujo.numeroViaje = this.numeroViaje;
            }
            poblarInformacionRemision(remision);
            
            // Renames the owning tab with validacionConsecutivo, the number last parsed by a
            // lookup handler.
            if (verBotonCerrar)
            {
                iOpenerPrincipalRemision.setTabName(Tag.ToString(), accionesRemision, validacionConsecutivo.ToString());
            }
        }

        /// <summary>
        /// The style is reset first, so passing false removes a highlight left by an earlier
        /// remission.
        /// </summary>
        private void cambiarFechaCreacion(bool aplicarBorde, string texto)
        {
            lblFechaCreacion.Text = texto;
            lblFechaCreacion.BorderStyle = BorderStyle.None;
            lblFechaCreacion.BackColor = SystemColors.Control;
            if (aplicarBorde)
            {
                lblFechaCreacion.Text = texto;
                lblFechaCreacion.BorderStyle = BorderStyle.FixedSingle;
                lblFechaCreacion.BackColor = Color.RosyBrown;
            }
        }

        /// <summary>
        /// Same reset-then-highlight pattern as cambiarFechaCreacion, using a tan background.
        /// </summary>
        private void cambiarUsuarioCreacion(bool aplicarBorde, string texto)
        {
            lblUsuarioCreacion.Text = texto;
            lblUsuarioCreacion.BorderStyle = BorderStyle.None;
            lblUsuarioCreacion.BackColor = SystemColors.Control;
            if (aplicarBorde)
            {
                lblUsuarioCreacion.Text = texto;
                lblUsuarioCreacion.BorderStyle = BorderStyle.FixedSingle;
                lblUsuarioCreacion.BackColor = Color.Tan;
            }
        }

        private void poblarInformacionRemision(Remision remision)
        {
            // buscando stays true until near the end, while the controls are being set.
            buscando = true;
            if (vieneDeEnvio)
            {
                // se ocupará para guardar cambios en el envío
                this.remision = remision;
            }

            dgvProductos.ReadOnly = true;
            cboTipoRemision.SelectedValue = remision.tipo.idTipo;
            // A type with no description takes the text the combo shows after its value is
            // selected.
            if (remision.tipo.descripcion == null)
            {
                remision.tipo.descripcion = cboTipoRemision.Text;
            }
            txtFechaEntrega.Value = remision.fechaEntrega;
            cambiarFechaCreacion(true, remision.fechaCreacion.ToString());
            // Reads the user from this.remision. In the buscarRemision and
            // inicializarRemisionLectura paths this is the same object as the parameter.
            cambiarUsuarioCreacion(true, this.remision.usuarioCreacion);

            // A number of zero is shown as an empty box.
            txtCotizacion.Text = remision.numeroCotizacion == 0 ? "" : remision.numeroCotizacion.ToString();
            txtConsecutivo.Text = remision.consecutivo == 0 ? "" : remision.consecutivo.ToString();
            procesarClavePersonal(true, remision.atiende);

            btnImprimir.Visible = UsuarioLoginCache.permisos.Contains(Permisos.VEN_REM_IMPRIMIR);
            // Printing with zeros is offered only for issued remissions that were not opened from
            // a shipment.
            btnImprimeCeros.Visible = UsuarioLoginCache.permisos.Contains(Permisos.VEN_REM_IMPRIMIR_CER) && remision.consecutivo > 0 && !vieneDeEnvio;
            btnImpresionAlternativa.Enabled = UsuarioLoginCache.permisos.Contains(Permisos.VEN_REM_IMPRIMIR) && UsuarioLoginCache.permisos.Contains(Permisos.VEN_REM_IMPR_ALTER);
            btnImpresionAlternativa.Visible = btnImpresionAlternativa.Enabled;
            btnComentarios.Visible = UsuarioLoginCache.permisos.Contains(Permisos.VEN_REM_COMENTARIOS);
            btnEncuestaEntrega.Visible = UsuarioLoginCache.permisos.Contains(Permisos.VEN_REM_ENC_ENTRE) && remision.consecutivo > 0;
            btnEncuestaPostVenta.Visible = UsuarioLoginCache.permisos.Contains(Permisos.VEN_REM_ENC_POSTV) && remision.consecutivo > 0;
            btnEncuestaServicio.Visible = UsuarioLoginCache.permisos.Contains(Permisos.VEN_REM_ENC_SERV) && remision.consecutivo > 0;
            btnPdf.Visible = UsuarioLoginCache.permisos.Contains(Permisos.VEN_REM_PDF);
            // Reset before each fill so a value from the previous remission does not carry over.
            frenteEnvioCobroPagado = false;

            var validarEnvio = validarEnvioExistente(false, vieneDeEnvio ? envio.tipo : TipoEnvio.NINGUNO);
            // A paid front on an unpaid remission paints the status with the name of the paying
            // branch, and the btnPagar button is passed to pintarEstatus.
            if (validarEnvio.Item1 && validarEnvio.Item2 && !remision.pagado)
            {
                frenteEnvioCobroPagado = validarEnvio.Item2;
                var sucursalPago = "";

                // If Item5 is "0" or not numeric, the branch name stays empty.
                if (long.TryParse(validarEnvio.Item5.Trim(), out var idSucursalPago) && idSucursalPago > 0)
                {
                    sucursalPago = new SucursalModelo().sucursalPorId(idSucursalPago).descripcion;
                }

                Utils.pintarEstatus(remision.estatus, lblEstatus, remision.impreso, true, sucursalPago, btnPagar);
            }
            else
            {
                Utils.pintarEstatus(remision.estatus, lblEstatus, remision.impreso);
            }

            var tipoElemento = Elemento.REMISION;

            // For home delivery, red folios are looked up as ENVIOS rather than REMISION.
            if (envio != null && envio.tipo == TipoEnvio.DOMICILIO)
            {
                tipoElemento = Elemento.ENVIOS;
            }

            // The red folio button needs the FOLIO_ROJO_REMISIONES parameter and a count above
            // zero from folioRojoModelo.
            btnFolioRojo.Visible = UsuarioLoginCache.parametrosActivos.Contains(Parametros.FOLIO_ROJO_REMISIONES) && folioRojoModelo.validarFolioRojo(this.remision.idRemision, tipoElemento) > 0;

            txtComentarios.Text = remision.comentarios;

            // From a shipment, the shipping cost uses the Sunday or holiday rate when
            // esDomingoFestivo is set.
            if (vieneDeEnvio)
            {
                txtParametro.Text = remision.parametro.ToString("N");
                if (esDomingoFestivo)
                {
                    txtEnvio.Text = remision.envioDomingo.ToString("N");
                }
                else
                {
                    txtEnvio.Text = remision.envio.ToString("N");
                }
            }

            btnCopiar.Visible = !vieneDeEnvio && remision.idRemision > 0;

            // A consecutive number above zero means an issued remission; otherwise the data is
            // still a quote, handled in the else branch.
            if (remision.consecutivo > 0)
            {
                btnEnviar.Visible = UsuarioLoginCache.permisos.Contains(Permisos.VEN_REM_ENVIAR);
                btnPagar.Visible = UsuarioLoginCache.permisos.Contains(Permisos.VEN_REM_PAGAR);
                btnCancelar.Visible = UsuarioLoginCache.permisos.Contains(Permisos.VEN_REM_CANCELAR);
                btnSolicitudCancelacion.Visible = UsuarioLoginCache.permisos.Contains(Permisos.VEN_REM_SOL_CANC);
                btnCotizar.Visible = false;
                btnGenerarRemision.Visible = false;
                btnCfdi.Visible = false;
               
                btnNumeroViajes.Visible = UsuarioLoginCache.permisos.Contains(Permisos.VEN_REM_VIAJES);
                btnGenerarRemision.Visible = false;
                btnCotizar.Text = "Gen. &Cotización";
                btnModificar.Visible = false;
                txtAtiende.Enabled = false;
                if (vieneDeEnvio)
                {
                    imgEstatus.Visible = false;
                    txtComentarios.ReadOnly = true;
                }
                else
                {
                    // A remission without a flow gets one registered before the flow panel is
                    // drawn.
                    if (remision.flujo == null)
                    {
                        remision.flujo = remisionModelo.registrarFlujo(remision);
                    }
                    if (remision.flujo != null)
                    {
                        cargarFlujo(remision.flujo.estatus);
                    }
                    btnCambiarDatos.Visible = false;
                    if (remision.estatus == EstatusVentas.CREADO)
                    {
                        // Only unprinted remissions in CREADO status can have their data changed.
                        btnCambiarDatos.Visible = remision.impreso ? false : UsuarioLoginCache.permisos.Contains(Permisos.VEN_REM_MODIF_DATOS);
                    }
                }
            }
            else
            {
                btnGenerarRemision.Visible = UsuarioLoginCache.permisos.Contains(Permisos.VEN_REM_GEN_REM);
                btnCotizar.Text = "Act. &Cotización";
                btnCotizar.Visible = false;
                btnModificar.Visible = UsuarioLoginCache.permisos.Contains(Permisos.VEN_REM_COTIZA);
                btnPagar.Visible = false;
                btnCancelar.Visible = false;
                btnSolicitudCancelacion.Visible = false;
                btnEnviar.Visible = false;
                btnImpresionAlternativa.Enabled = false;
                btnImpresionAlternativa.Visible = btnImpresionAlternativa.Enabled;
                // For quotes, the incidents and credit-balance buttons appear when the customer
                // has an incident or a non-zero balance.
                if (this.remision != null && this.remision.cliente != null && this.remision.cliente.tieneIncidencia)
                {
                    btnIncidencias.Visible = true;
                }
                if (this.remision != null && this.remision.cliente != null && this.remision.cliente.saldoFavor != 0)
                {
                    btnSaldoFavor.Visible = true;
                }
            }

            // The blocks below run in order and later ones can show buttons again. For example, a
            // cancelled remission with pagado true gets btnPagar back as "Ver Pagos" in the next
            // block.
            if (remision.estatus == EstatusVentas.CANCELADO)
            {
                btnCancelar.Visible = false;
                btnSolicitudCancelacion.Visible = false;
                btnImprimir.Visible = false;
                btnImprimeCeros.Visible = false;
                btnImpresionAlternativa.Enabled = false;
                btnImpresionAlternativa.Visible = btnImpresionAlternativa.Enabled;
                btnEnviar.Visible = false;
                btnPagar.Visible = false;
                btnPdf.Visible = false;
                btnCfdi.Visible = false;
                btnNumeroViajes.Visible = false;
            }

            if (remision.pagado == true || remision.estatus == EstatusVentas.PAGADO)
            {
                btnPagar.Visible = UsuarioLoginCache.permisos.Contains(Permisos.VEN_REM_PAGAR);
                btnPagar.Text = "&Ver Pagos";
                btnCancelar.Visible = false;
                btnSolicitudCancelacion.Visible = false;
                btnCfdi.Visible = UsuarioLoginCache.permisos.Contains(Permisos.VEN_REM_CFDI);
                btnCfdi.Enabled = btnCfdi.Visible;
            }

            // A paid, non-cancelled remission can be cancelled only with the VEN_REM_CANC_PAGADA
            // permission.
            if (this.remision != null && this.remision.pagado == true && this.remision.estatus != EstatusVentas.CANCELADO)
            {
                btnCancelar.Visible = UsuarioLoginCache.permisos.Contains(Permisos.VEN_REM_CANC_PAGADA);
            }

            // A paid front enables invoicing for users who hold the CFDI permission.
            if (validarEnvio.Item1 && validarEnvio.Item2)
            {
                var facturaHabilitada = validarEnvio.Item2 && UsuarioLoginCache.permisos.Contains(Permisos.VEN_REM_CFDI);
                btnCfdi.Visible = facturaHabilitada;
                btnCfdi.Enabled = facturaHabilitada;
            }

            // From a shipment the remission's own address is used; otherwise it is reloaded by id,
            // which requires remision.domicilio to be non-null.
            var domicilioEncontrado = remision.domicilio;
            if (!vieneDeEnvio)
            {
                domicilioEncontrado = domicilioModelo.domicilioPorId(remision.domicilio.idDomicilio);
            }
            if (domicilioEncontrado != null)
            {
                remision.domicilio = domicilioEncontrado;
                regresarCliente(remision.cliente, domicilioEncontrado, false);

                if (remision.idRemision > 0)
                {
                    // Saved remissions show who receives the goods and lock that box.
                    txtRecibe.Text = remision.recibe;
                    txtRecibe.ReadOnly = true;
                }

                if (remision.productosRemision != null && remision.productosRemision.Count() > 0)
                {
                    foreach (ProductoRemision productoR in remision.productosRemision)
                    {
                        // contieneEnvio turns true when any line's code is in the shipping-product
                        // list.
                        if (Listas.productosEnvio().Contains(productoR.codigoInterno))
                        {
                            contieneEnvio = true;
                        }

                        // The values must follow the grid's column order. Column 6 holds the
                        // total, 13 the discount, 14 the promotion marker, and 20 the line weight;
                        // for example, quantity 3 at weight 2.5 gives 7.50.
                        dgvProductos.Rows.Add(
                            productoR.idProducto
                            , productoR.codigoInterno
                            , productoR.cantidad
                            , productoR.descripcion
                            , productoR.precio.ToString("N")
                            , productoR.iva
                            , productoR.total.ToString("N")
                            , productoR.productoReferencia
                            , productoR.cantidadVenta
                            , productoR.tmpPrecioVenta.ToString("N")
                            , productoR.total.ToString("N")
                            , productoR.consecutivoPromocion
                            , productoR.idIncidenciaCliente
                            , productoR.descuento.ToString("N")
                            , productoR.consecutivoPromocion > 0 ? "a" : ""
                            , productoR.consecutivoPromocion
                            , "0"
                            , productoR.idProductoPromocion.ToString()
                            , productoR.precioCompra
                            , productoR.peso.ToString("N")
                            , (productoR.cantidad * productoR.peso).ToString("N")
                            
                            );
                        // Lines flagged atipica get a gold background.
                        if (productoR.atipica)
                        {
                            dgvProductos.Rows[dgvProductos.Rows.Count - 1].DefaultCellStyle.BackColor = Color.Gold;
                        }
                        // Column 14 holds a marker character drawn in the Webdings font; it is set
                        // only for promotion lines, which are also shaded green.
                        dgvProductos.Rows[dgvProductos.Rows.Count - 1].Cells[14].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        dgvProductos.Rows[dgvProductos.Rows.Count - 1].Cells[14].Style.Font = new Font("Webdings", 25);
                        if (productoR.consecutivoPromocion > 0)
                        {
                            dgvProductos.Rows[dgvProductos.Rows.Count - 1].Cells[14].Style.BackColor = Color.MediumSeaGreen;
                        }
                    }
                    // Totals are computed from the total column 6 and the discount column 13, and
                    // the weight is shown in lblPeso.
                    Utils.calcularTotales(dgvProductos, 6, txtIva, txtSubtotal, txtTotal, txtDescuento, 13, lblPeso);
                    // validarEnvios runs only when no line is a shipping product.
                    if (!contieneEnvio)
                    {
                        validarEnvios();
                    }
                    dgvProductos.ClearSelection();
                }
                else
                {
                    Mensajes.alert("No se encontraron productos para el Pedido", Text);
                }
                // The zone label is filled only when the address's colonia has a zone.
                if (domicilioEncontrado.colonia.zona != null)
                {
                    lblZona.Text = domicilioEncontrado.colonia.zona.zona.ToUpper();
                }
            }
            else
            {
                Mensajes.alert("Error al buscar el Domicilio del pedido/cotización", "Remisiones");
            }
            // Opened from a shipment, the form is locked against searches, payments, cancellation
            // and PDF export.
            if (vieneDeEnvio)
            {
                btnNueva.Enabled = false;
                btnGenerarRemision.Visible = false;
                btnCotizar.Visible = false;
                btnGenerarRemision.Visible = false;
                btnEnviar.Visible = false;
                btnPagar.Visible = false;
                btnCancelar.Visible = false;
                btnSolicitudCancelacion.Visible = false;
                txtConsecutivo.Enabled = false;
                txtCotizacion.Enabled = false;
                txtAtiende.Enabled = false;
                btnPdf.Visible = false;
                // Printing stays available only while the shipment is GENERADO or COBRO.
                if (envioDTO.estatus != FlujoPedido.GENERADO && envioDTO.estatus != FlujoPedido.COBRO)
                {
                    btnImprimir.Visible = false;
                    btnImprimeCeros.Visible = false;
                    btnImpresionAlternativa.Enabled = false;
                    btnImpresionAlternativa.Visible = btnImpresionAlternativa.Enabled;
                }
                // For a COBRADO remission, the payment button appears only if payments are
                // recorded, so they can be viewed.
                if (envio != null && this.remision != null && this.remision.estatus == EstatusVentas.COBRADO)
                {
                    PagoModelo pagoModelo = new PagoModelo { tipoConexion = Common.ValueObjects.TipoConexion.URL };
                    DataTable dt = pagoModelo.pagosElemento(envio.remision.idRemision);
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        btnPagar.Visible = true;
                    }
                    else
                    {
                        btnPagar.Visible = false;
                    }
                }
            }

            // The option flags are copied from the remission and then disabled, so a loaded
            // remission cannot change them here.
            chkEnvioCredito.Checked = remision.envioCredito;
            chkEnvioExpress.Checked = remision.envioExpress;
            chkTransferencia.Checked = remision.esTransferencia;
            chkEquipoDeSeguridad.Checked = remision.equipoDeSeguridad;
            chkMejoravit.Checked = remision.mejoravit;
            chkMontosCeros.Checked = remision.montosCeros;

            cboTipoRemision.Enabled = false;
            cboCanal.Enabled = false;
            txtFechaEntrega.Enabled = false;
            chkEnvioCredito.Enabled = false;
            chkEnvioExpress.Enabled = false;
            chkTransferencia.Enabled = false;
            chkEquipoDeSeguridad.Enabled = false;
            chkMejoravit.Enabled = false;
            chkMontosCeros.Enabled = false;

            btnCotizar.Visible = false;
            cboCanal.SelectedItem = remision.canal;
            // For a paid remission with a vale for the same amount as its total, the cancellation
            // buttons are shown again, unless the remission is cancelled or the form came from a
            // shipment. Any vale also shows panelVale.
            if (this.remision != null && this.remision.consecutivo > 0 && this.remision.pagado)
            {
                Vale vale = valeModelo.validarValeExistente(this.remision.idRemision, OrigenMovimientoFinanciero.REMISION);
                if (vale != null && this.remision.total == vale.montoVale && this.remision.estatus != EstatusVentas.CANCELADO && !vieneDeEnvio)
                {
                    btnCancelar.Visible = UsuarioLoginCache.permisos.Contains(Permisos.VEN_REM_CANCELAR);
                    btnSolicitudCancelacion.Visible = UsuarioLoginCache.permisos.Contains(Permisos.VEN_REM_SOL_CANC);
                }
                if (vale != null)
                {
                    panelVale.Visible = true;
                }
            }
            // buscando is cleared before the comments are loaded.
            buscando = false;
            if (this.remision != null && !vieneDeEnvio)
            {
                if (!vieneDePresupuestos)
                {
                    cargarComentarios();
                }
            }
        }

        #endregion Metodos

        #region mio

        private void dgvProductos_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // The cell's value before editing is kept in its Tag, so the previous value can still
            // be read after the edit.
            dgvProductos.CurrentCell.Tag = dgvProductos.CurrentCell.Value;
        }
        #endregion
    }
}
