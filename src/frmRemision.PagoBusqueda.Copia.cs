/*
 * Drives the remision form's shipment, payment, search and display steps. A search starts from
 * Enter in the consecutivo or cotización box, passes through nueva, then buscarRemision and the
 * model search, and ends in cargarInformacionRemision and poblarInformacionRemision.
 * poblarInformacionRemision fills the product grid and sets each button from permissions, status,
 * payment, vouchers and shipment checks. btnPagar_Click runs gates in order, each of which can
 * stop the payment, before handing the remision to frmPagar. All these steps share the fields
 * remision, envio, numeroViaje, vieneDeEnvio and the buscando and limpiandoDatos flags.
 */
using Common.Cache;
using Common.Comun;
using Common.Contracts;
using Common.Entities;
using Common.Entities.Integración;
using Common.Exceptions;
using Common.Interfaces;
using Common.Objetos;
using Common.Objetos.FormulasPagos;
using Common.Utils;
using Common.Utils.Impresion;
using Common.ValueObjects;
using Common.ValueObjects.NegociosIntegrados;
using Domain.Models;
using Presentation.FoliosFacturas;
using Presentation.Formularios.Facturacion;
using Presentation.Formularios.MonederoElectronico;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmRemision : Form, IOpenerRegreso, IOpenerRegresoProducto, IOpenerImagenes, IOpenerFacturas
    {
        /// <summary>
        /// If validarEnvioExistente(true) reports a shipment, the existing one is opened in
        /// frmEnvios from envioDTO. Otherwise a new shipment is started, but only for a saved
        /// remision (idRemision &gt; 0). The result of frmEnvios.inicializar decides what follows:
        /// a positive value reloads the flow, -6 alerts and searches again, and any other value
        /// does nothing.
        /// </summary>
        private void enviar()
        {
            // One frmEnvios instance serves both branches: it either loads the existing shipment
            // or initializes a new one.
            frmEnvios envios = new frmEnvios();
            var validarEnvio = validarEnvioExistente(true);
            // Confirmar si cuenta con un envío
            if (validarEnvio.Item1)
            {
                envios.cargarEnvio(envioDTO, this);
            }
            else
            {
                if (remision != null && remision.idRemision > 0)
                {
                    List<ProductoEnvio> productosViaje = null;
                    if (cboNumeroViajes.Items.Count > 1)
                    {
                        if (cboNumeroViajes.SelectedValue != null && int.Parse(cboNumeroViajes.SelectedValue.ToString()) > 0)
                        {
                            productosViaje = remision.flujo.productosViaje;
                        }
                    }

                    // Proposes the full quantity of every product line as the amount to ship
                    // before the shipment form opens.
                    remision.productosRemision.ToList().ForEach(x => x.cantidadEnviar = x.cantidad);
                    Common.Entities.Envio envio = new Common.Entities.Envio
                    {
                        remision = remision,
                    };
                    // Trip 1 is the default when nothing is selected in the trips combo. A
                    // selected value that is not numeric makes int.Parse throw a FormatException.
                    int numeroViaje = 1;
                    if (cboNumeroViajes.SelectedValue != null)
                    {
                        numeroViaje = int.Parse(cboNumeroViajes.SelectedValue.ToString());
                    }
                    long res = envios.inicializar(envio, this, numeroViaje);
                    if (res > 0)
                    {
                        // This is the form field numeroViaje, not the local selection passed to
                        // inicializar. A field value of 0 becomes 1, so the flow reload always
                        // asks for a real trip.
                        if (this.numeroViaje == 0)
                            this.numeroViaje = 1;
                        remision.flujo = remisionModelo.obtenerFlujoRemision(remision.idRemision, this.numeroViaje, false);
                        cargarFlujo(Common.ValueObjects.FlujoPedido.POR_ENVIAR);
                    }
                    else if (res == -6)
                    {
                        Mensajes.alert("No se encontraron todos los datos del cliente.\nFavor de intentar nuevamente.", Text);
                        // buscarNew resets the trip to 0 and reloads the remision from the
                        // consecutivo box, so the form shows fresh data after the failed attempt.
                        buscarNew();
                    }
                }
            }
        }

        /// <summary>
        /// Runs a chain of gates, and each one returns early: device type, the print requirement,
        /// red folios and pending cancellation requests. It then checks for a shipment front, which
        /// can block the payment, switch to view-only payments or ask the user to confirm. After
        /// frmPagar returns, the form only updates if the status really moved into a paid state.
        /// </summary>
        private void btnPagar_Click(object sender, EventArgs e)
        {
            bool frenteCobroFamiliar = false;
            bool verPagosFactura = false;
            DataTable pagos = new DataTable();
            Mensajes.mostrarOcultarMensaje(false, lblMensaje, "", Color.DarkRed);
            // Only OFICINA_SISED and SUCURSAL_HIBRIDA devices may collect an unpaid remision still
            // in SINCOBRO. Other devices get through only when the status is something else.
            if (UsuarioLoginCache.tipoEquipo.tipoEquipo.idTipo != (int)Elemento.OFICINA_SISED &&
                UsuarioLoginCache.tipoEquipo.tipoEquipo.idTipo != (int)Elemento.SUCURSAL_HIBRIDA  && !remision.pagado)
            {
                if (remision.estatus == Common.ValueObjects.EstatusVentas.SINCOBRO)
                {
                    Mensajes.alert("El equipo no está configurado para realizar pagos. Favor de validar.", "Pago de Remisiones");
                    return;
                }
            }

            // A remision must be printed before payment, except when it was opened from a shipment
            // or is a PlanApartado.
            if (!vieneDeEnvio && remision.flujo.estatus == Common.ValueObjects.FlujoPedido.NO_IMPRESO && remision.tipo.idTipo != (int)TipoRemision.PlanApartado)
            {
                Mensajes.alert("Es necesario imprimir la remisión para poder pagarla.", this.Text);
                return;
            }
            // The red-folio block applies only while its parameter is active. It is skipped when
            // the status label already contains "PAGADO", and procesarFoliosRojos(true) returning
            // false cancels the payment.
            if (UsuarioLoginCache.parametrosActivos.Contains(Parametros.BLOQUEAR_PAGO_FOLIO_ROJO) && !vieneDeEnvio &&
                remision.flujo.estatus != Common.ValueObjects.FlujoPedido.NO_IMPRESO && !remision.pagado)
            {
                if (!lblEstatus.Text.Contains("PAGADO") && !procesarFoliosRojos(true))
                {
                    return;
                }
            }
            // The cancellation-request lookup runs only for printed remisions still in SINCOBRO.
            // Any pending request blocks the payment.
            if (!vieneDeEnvio && remision.flujo.estatus != Common.ValueObjects.FlujoPedido.NO_IMPRESO && remision.estatus == Common.ValueObjects.EstatusVentas.SINCOBRO)
            {
                SolicitudCancelacion solicitud = notificacionModelo.obtenerSolicitudCancelacion(Common.ValueObjects.Elemento.REMISION, remision.idRemision);
                if (solicitud != null)
                {
                    Mensajes.alert("La remisión no se puede pagar ya que tiene una solicitud de Cancelación.\nFavor de validar.", Text);
                    return;
                }
            }
            bool esCobroFamiliar = false;
            // Times the shipment check. For example, a check taking 1.5 seconds appends
            // "Validacion envio Segundos: 1.5" to listaTiempos.
            tiempoInicial = DateTime.Now;
            // As this code reads the tuple: Item1 means a shipment front exists, and Item2 means
            // it was already paid elsewhere. Item3 is its status text and Item4 the branch id to
            // notify. Item5 is a branch id as text, where "0" counts as visible from any branch.
            var validarEnvio = validarEnvioExistente(false, vieneDeEnvio ? envio.tipo : Common.ValueObjects.TipoEnvio.NINGUNO, esCobroFamiliar);
            listaTiempos.Add(String.Format("Validacion envio Segundos: {0}",
                    Utils.CalculateTimeDifference(tiempoInicial, DateTime.Now).TotalSeconds));
            if (validarEnvio.Item1)
            {
                if (validarEnvio.Item2)
                {
                    // Only the wording of the alert depends on this. It says "Origen" when the
                    // paying branch is the remision's own branch, otherwise "Destino".
                    string tipo = "Destino";
                    bool esVisible = false;
                    if (validarEnvio.Item5 == remision.sucursal.idSucursal.ToString())
                        tipo = "Origen";

                    // When the current branch matches Item5 (for example branch 12 and "12") or
                    // Item5 is "0", no alert is shown and normal payment continues. Any other
                    // branch is alerted and can only view the payments stored in the cloud.
                    if (UsuarioLoginCache.sucursalActual.idSucursal.ToString() == validarEnvio.Item5 || validarEnvio.Item5 == "0")
                        esVisible = true;


                    if (!esVisible)
                    {
                        Mensajes.alert("El pedido contiene un Frente con estatus [" + validarEnvio.Item3 + "] y ya fué pagado en la sucursal " + tipo + ".", Text);
                        PagoModelo pagoModelo = new PagoModelo { tipoConexion = Common.ValueObjects.TipoConexion.Nube };
                        pagos = pagoModelo.pagosElemento(remision.idRemision);
                        if (pagos != null && pagos.Rows.Count > 0)
                        {
                            verPagosFactura = true;
                        }
                        else
                        {
                            // If the other branch has no recorded payments, there is nothing to
                            // show and the click ends here.
                            return;
                        }
                    }
                }
                else
                {
                    // For a front that has not been paid yet, only the remision's own branch is
                    // asked to confirm. Other branches continue without a prompt and without the
                    // later notification.
                    if (remision.sucursal.idSucursal == UsuarioLoginCache.sucursalActual.idSucursal)
                    {
                        if (MessageBox.Show("El pedido contiene un Frente con estatus [" + validarEnvio.Item3 + "]. ¿Desea continuar con el pago?",
                                            Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                        {
                            return;
                        }
                        else
                        {
                            // Answering Yes marks the payment so that, once it succeeds, the
                            // branch in Item4 is notified.
                            frenteCobroFamiliar = true;
                        }
                    }
                }
            }
            frmPagar pagarRemision = new frmPagar();
            if (verPagosFactura)
            {
                pagarRemision.verPagos(remision, pagos, this);
            }
            else
            {
                // The status before paying is kept so the code can detect whether frmPagar
                // actually completed a payment.
                EstatusVentas estatus = remision.estatus;
                FlujoPedido estatusFlujoEnvio = Common.ValueObjects.FlujoPedido.NINGUNO;
                // For home deliveries, the shipment's flow status is captured here and written
                // back after pagar. Any change pagar makes to envio.estatus is therefore undone.
                if (envio != null && envio.tipo == Common.ValueObjects.TipoEnvio.ENTREG_DOM)
                    estatusFlujoEnvio = envio.estatus;

               // The remision returned by pagar replaces the field. Every check below reads the
               // returned object.
               remision = pagarRemision.pagar(remision, envio, this);

                if (envio != null && envio.tipo == Common.ValueObjects.TipoEnvio.ENTREG_DOM)
                    envio.estatus = estatusFlujoEnvio;
                // Only a change into C_SUCURSAL or PAGADAFAC counts as a payment. For example,
                // SINCOBRO to C_SUCURSAL updates the form, while PAGADAFAC to PAGADAFAC does
                // nothing.
                if (remision.estatus != estatus && (remision.estatus == EstatusVentas.C_SUCURSAL || remision.estatus == EstatusVentas.PAGADAFAC))
                {
                    // The payment date, user and branch are filled in locally from the session,
                    // not reloaded from the model.
                    remision.fechaPago = DateTime.Now;
                    remision.usuarioPago = UsuarioLoginCache.username;
                    remision.sucursalPago = UsuarioLoginCache.sucursalActual;
                    Utils.pintarEstatus(remision.estatus, lblEstatus, remision.impreso, false, "", null);
                    btnPagar.Visible = UsuarioLoginCache.permisos.Contains("VEN_REM_PAGAR");
                    // From here on the same button opens the payments view instead of charging
                    // again.
                    btnPagar.Text = "&Ver Pagos";
                    btnCfdi.Visible = UsuarioLoginCache.permisos.Contains("VEN_REM_CFDI");
                    btnCfdi.Enabled = btnCfdi.Visible;
                    // A remision that is paid and invoiced can no longer be cancelled or have a
                    // cancellation requested from this form.
                    if (remision.estatus == EstatusVentas.PAGADAFAC)
                    {
                        btnCancelar.Visible = false;
                        btnSolicitudCancelacion.Visible = false;
                    }
                    // The notification is sent only when a shipment front exists and the user
                    // confirmed the payment at the prompt above.
                    if (validarEnvio.Item1 && frenteCobroFamiliar)
                    {
                        Common.Entities.Notificacion notificacion = new Common.Entities.Notificacion();
                        notificacion.tipo = Common.ValueObjects.TipoNotificacion.INFORMATIVO;
                        // The consecutivo is padded to six digits, so 1234 appears as "001234".
                        notificacion.mensaje = "Se ha realizado un " + remision.estatus.ToString() + " del frente " + remision.consecutivo.ToString("000000") + " en la sucursal " + UsuarioLoginCache.sucursalActual.descripcion;
                        notificacion.sucursalOrigen = UsuarioLoginCache.sucursalActual;
                        // The destination branch is built from the id in Item4 alone.
                        notificacion.sucursalDestino = new Common.Entities.Sucursal { idSucursal = validarEnvio.Item4 };
                        notificacion.estatus = EstatusNotificacion.NUEVO;
                        notificacion.comentarioEstatus = "";
                        notificacion.usuarioCreacion = UsuarioLoginCache.username;
                        notificacion.fechaCreacion = DateTime.Now;
                        notificacion.fechaModificacion = DateTime.Now;
                        notificacion.usuarioModificacion = "";
                        notificacion.inicioVigencia = DateTime.Now;
                        notificacion.finVigencia = DateTime.Now;
                        notificacion.remision = remision;
                        // The notification is stored through the cloud connection, so the other
                        // branch can read it.
                        new NotificacionModelo { tipoConexion = Common.ValueObjects.TipoConexion.Nube }.guardar(notificacion);
                    }
                }
            }
        }
        private void btnPdf_Click(object sender, EventArgs e)
        {
            // The zero-amounts checkbox is passed through to imprimir as its second argument.
            imprimir(true, chkMontosCeros.Checked, true);
        }
        private void btnCotizar_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // The current remision is saved as a quote with SINPAGO status, with the wait cursor
            // shown during the save.
            guardar(AccionesRemision.COTIZAR, Common.ValueObjects.EstatusVentas.SINPAGO);
            Cursor.Current = Cursors.Default;
        }
        private void txtCotizacion_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key filtering is delegated to Utils.soloNumeros, the same handler used by the
            // consecutivo box.
            Utils.soloNumeros(sender, e);
        }
        private void txtConsecutivo_KeyPress(object sender, KeyPressEventArgs e)
        {
            Utils.soloNumeros(sender, e);
        }
        /// <summary>
        /// Pressing Enter searches by quote number, unless the form was opened from an acquisition.
        /// TryParse also stores the number in validacionConsecutivo, which later names the tab.
        /// </summary>
        private void txtCotizacion_KeyDown(object sender, KeyEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (e.KeyData == Keys.Enter && !vieneDeAdquisicion)
            {
                if (!int.TryParse(txtCotizacion.Text.Trim(), out validacionConsecutivo))
                {
                    Mensajes.alert("Favor de proporcionar un numero de Cotización válido.", Text);
                    return;
                }
                // Negative numbers parse but are ignored. nueva gets the quote number and clears
                // the form, and its last argument is true when the grid has rows but no remision
                // is loaded.
                if (txtCotizacion.Text.Trim().Length > 0 && int.Parse(txtCotizacion.Text.Trim()) >= 0)
                {
                    bool limpiar = nueva(txtCotizacion.Text.Trim(), "", false, true, dgvProductos.Rows.Count > 0 && remision == null);
                    // A value of 0 still goes through nueva, but it never triggers a search. A
                    // false result from nueva stops the search too.
                    if (int.Parse(txtCotizacion.Text.Trim()) == 0 || !limpiar)
                        return;
                    buscarRemision(AccionesRemision.BUSQUEDAXNUMEROCOTIZACION);
                }


            }
            Cursor.Current = Cursors.Default;
        }
        private void txtConsecutivo_KeyDown(object sender, KeyEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (e.KeyData == Keys.Enter && !vieneDeAdquisicion)
            {
                // Enter in the consecutivo box starts a fresh search, always from the first trip.
                buscarNew();
            }
            Cursor.Current = Cursors.Default;
        }

        private void buscarNew()
        {
            // Setting the trip to 0 makes cargarInformacionRemision normalize it to trip 1 for the
            // new search.
            numeroViaje = 0;
            busquedaRemision();
        }
        private void busquedaRemision()
        {
            // Mirrors the quote search for the consecutivo box. A non-numeric value alerts and
            // stops, and 0 only clears the form.
            if (!int.TryParse(txtConsecutivo.Text.Trim(), out validacionConsecutivo))
            {
                Mensajes.alert("Favor de proporcionar un numero de Remisión válido.", Text);
                return;
            }
            if (txtConsecutivo.Text.Trim().Length > 0 && int.Parse(txtConsecutivo.Text.Trim()) >= 0)
            {

                bool limpiar = nueva("", txtConsecutivo.Text.Trim(), false, true, dgvProductos.Rows.Count > 0 && remision == null);
                if (int.Parse(txtConsecutivo.Text.Trim()) == 0 || !limpiar)
                    return;
                buscarRemision(AccionesRemision.BUSQUEDAXCONSECUTIVO);
            }
        }
        /// <summary>
        /// limpiandoDatos stays true while the search and loading run. A new model and DTO are
        /// created on each call, and only the field matching the action is filled in the DTO.
        /// </summary>
        private void buscarRemision(AccionesRemision accionesRemision)
        {
            limpiandoDatos = true;
            remisionModelo = new RemisionModelo();
            remisionDTO = new RemisionDTO();
            if (accionesRemision == AccionesRemision.BUSQUEDAXCONSECUTIVO)
            {
                if (!int.TryParse(txtConsecutivo.Text.Trim(), out validacionConsecutivo))
                {
                    Mensajes.alert("Favor de proporcionar un numero de Remisión válido.", Text);
                    return;
                }
                remisionDTO.consecutivo = int.Parse(txtConsecutivo.Text.Trim());
                // The trip number is sent only for searches by consecutivo. Quote searches carry
                // no trip.
                remisionDTO.numeroViaje = numeroViaje;
            }
            else
            if (accionesRemision == AccionesRemision.BUSQUEDAXNUMEROCOTIZACION)
            {
                if (!int.TryParse(txtCotizacion.Text.Trim(), out validacionConsecutivo))
                {
                    Mensajes.alert("Favor de proporcionar un numero de Cotización válido.", Text);
                    return;
                }
                remisionDTO.numeroCotizacion = int.Parse(txtCotizacion.Text.Trim());
            }
            // The field is overwritten even when the search finds nothing. In that case the grid
            // keeps its rows and remision becomes null.
            remision = remisionModelo.buscar(remisionDTO);
            if (remision != null)
            {
                // The grid is cleared first because poblarInformacionRemision only appends rows.
                dgvProductos.Rows.Clear();
                cargarInformacionRemision(remision, accionesRemision);
            }
            limpiandoDatos = false;
        }
        /// <summary>
        /// Opens an already loaded remision read-only, through the cloud connection, with the
        /// branch name added to the title. Catalogs are loaded before the data so the combo values
        /// can be selected. ShowDialog blocks until the user closes the form.
        /// </summary>
        public void inicializarRemisionLectura(Common.Entities.Remision remision, string sucursalRemision, IWin32Window owner)
        {
            this.remision = remision;
            soloLectura = true;
            remisionModelo = new RemisionModelo { tipoConexion = Common.ValueObjects.TipoConexion.Nube };
            Text = Text + " - [SUCURSAL " + sucursalRemision + "]";
            AccionesRemision accionRemision = AccionesRemision.BUSQUEDAXNUMEROCOTIZACION;
            cargarCatalogos();
            // The search action is chosen from the data: a consecutivo above 0 means a remision,
            // otherwise it is treated as a quote.
            if (remision.consecutivo > 0)
            {
                accionRemision = AccionesRemision.BUSQUEDAXCONSECUTIVO;
            }
            cargarInformacionRemision(remision, accionRemision);
            ShowDialog(owner);
        }
        private void cargarInformacionRemision(Common.Entities.Remision remision, AccionesRemision accionesRemision)
        {
            // A trip of 0 becomes 1 and is copied onto the flow. The flow then always carries the
            // trip the form is showing.
            if (remision.flujo != null)
            {
                if (numeroViaje == 0)
                    numeroViaje = 1;
                remision.flujo.numeroViaje = numeroViaje;
            }

            poblarInformacionRemision(remision);
            // Only when the form is hosted as a tab is the tab renamed, using the number last
            // parsed into validacionConsecutivo.
            if (verBotonCerrar)
            {
                iOpenerPrincipalRemision.setTabName(Tag.ToString(), accionesRemision, validacionConsecutivo.ToString());
            }
        }
        /// <summary>
        /// The label is first reset to the plain style. Only when aplicarBorde is set does it get a
        /// single border and a RosyBrown background.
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
        /// Same pattern as cambiarFechaCreacion, but the highlight color is Tan.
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
        /// <summary>
        /// Fills the form from the remision and sets every button. Later blocks override earlier
        /// ones, so the order of the blocks matters. buscando stays true until the grid and
        /// controls are filled.
        /// </summary>
        private void poblarInformacionRemision(Common.Entities.Remision remision)
        {
            buscando = true;
            if (vieneDeEnvio)
                this.remision = remision;
            dgvProductos.ReadOnly = true;
            cboTipoRemision.SelectedValue = remision.tipo.idTipo;
            if (remision.tipo.descripcion == null)
            {
                // A missing type description is taken from the combo text right after the type id
                // has been selected.
                remision.tipo.descripcion = cboTipoRemision.Text;
            }
            txtFechaEntrega.Value = remision.fechaEntrega;
            cambiarFechaCreacion(true, remision.fechaCreacion.ToString());
            cambiarUsuarioCreacion(true, this.remision.usuarioCreacion);
            // A zero quote number or consecutivo is shown as an empty box rather than "0".
            txtCotizacion.Text = remision.numeroCotizacion == 0 ? "" : remision.numeroCotizacion.ToString();
            txtConsecutivo.Text = remision.consecutivo == 0 ? "" : remision.consecutivo.ToString();
            procesarClavePersonal(true, remision.atiende);
            btnImprimir.Visible = UsuarioLoginCache.permisos.Contains("VEN_REM_IMPRIMIR");
            // Reprinting with zero amounts needs the permission, a real consecutivo and a form not
            // opened from a shipment.
            btnImprimeCeros.Visible = (UsuarioLoginCache.permisos.Contains("VEN_REM_IMPRIMIR_CER") && remision.consecutivo > 0) && !vieneDeEnvio;
            btnImpresionAlternativa.Enabled = (UsuarioLoginCache.permisos.Contains("VEN_REM_IMPRIMIR") && UsuarioLoginCache.permisos.Contains("VEN_REM_IMPR_ALTER"));
            btnImpresionAlternativa.Visible = btnImpresionAlternativa.Enabled;
            btnComentarios.Visible = UsuarioLoginCache.permisos.Contains("VEN_REM_COMENTARIOS");
            btnEncuestaEntrega.Visible = (UsuarioLoginCache.permisos.Contains("VEN_REM_ENC_ENTRE") && remision.consecutivo > 0);
            btnEncuestaPostVenta.Visible = (UsuarioLoginCache.permisos.Contains("VEN_REM_ENC_POSTV") && remision.consecutivo > 0);
            btnEncuestaServicio.Visible = (UsuarioLoginCache.permisos.Contains("VEN_REM_ENC_SERV") && remision.consecutivo > 0);
            btnPdf.Visible = UsuarioLoginCache.permisos.Contains("VEN_REM_PDF");
            // The flag is reset on every load. It is set only when a shipment front was paid
            // elsewhere and this remision is still unpaid.
            frenteEnvioCobroPagado = false;
            var validarEnvio = validarEnvioExistente(false, vieneDeEnvio ? envio.tipo : Common.ValueObjects.TipoEnvio.NINGUNO);
            if (validarEnvio.Item1 && validarEnvio.Item2 && !remision.pagado)
            {
                frenteEnvioCobroPagado = validarEnvio.Item2;
                string nombreSucursalCobroFamiliar = "";
                long sucursalCobroFamiliar = 0;
                // A value of "0" or text that is not a number leaves the id at 0. In that case no
                // branch lookup happens and the status shows no branch name.
                long.TryParse(validarEnvio.Item5.Trim(), out sucursalCobroFamiliar);
                if (sucursalCobroFamiliar > 0)
                {
                    nombreSucursalCobroFamiliar = (new SucursalModelo().sucursalPorId(sucursalCobroFamiliar)).descripcion;
                }
                Utils.pintarEstatus(remision.estatus, lblEstatus, remision.impreso, true, nombreSucursalCobroFamiliar, btnPagar);
            }
            else
            {
                Utils.pintarEstatus(remision.estatus, lblEstatus, remision.impreso, false, "", null);
            }
            // The red-folio check uses the shipment element for home deliveries and the remision
            // element otherwise.
            Elemento tipoElemento = Elemento.REMISION;
            if (envio != null && envio.tipo == TipoEnvio.ENTREG_DOM)
                tipoElemento = Elemento.ENVIO;
            btnFolioRojo.Visible = UsuarioLoginCache.parametrosActivos.Contains(Parametros.FOLIO_ROJO_REMISIONES)
                                   && folioRojoModelo.validarFolioRojo(this.remision.idRemision, tipoElemento) > 0;

            txtComentarios.Text = remision.comentarios;
            // When opened from a shipment, the parameter and shipping amounts are formatted with
            // "N" (1500 becomes "1,500.00" in en-US). The Sunday or holiday rate replaces the
            // normal one when esDomingoFestivo is set.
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

            btnCopiar.Visible = (!vieneDeEnvio && remision.idRemision > 0);
            // A consecutivo above 0 marks an issued remision, and its actions follow the user's
            // permissions. The else branch below handles quotes.
            if (remision.consecutivo > 0)
            {
                btnEnviar.Visible = UsuarioLoginCache.permisos.Contains("VEN_REM_ENVIAR");
                btnPagar.Visible = UsuarioLoginCache.permisos.Contains("VEN_REM_PAGAR");
                btnCancelar.Visible = UsuarioLoginCache.permisos.Contains("VEN_REM_CANCELAR");
                btnSolicitudCancelacion.Visible = UsuarioLoginCache.permisos.Contains("VEN_REM_SOL_CANC");
                btnCotizar.Visible = false;
                btnGenerarRemision.Visible = false;
                btnCfdi.Visible = false;
                btnNumeroViajes.Visible = UsuarioLoginCache.permisos.Contains("VEN_REM_VIAJES");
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
                    // A remision without a flow gets one registered first, so cargarFlujo always
                    // receives a status when registration succeeds.
                    if (remision.flujo == null)
                    {
                        remision.flujo = remisionModelo.registrarFlujo(remision, false);
                    }
                    if (remision.flujo != null)
                    {
                        cargarFlujo(remision.flujo.estatus);
                    }
                    btnCambiarDatos.Visible = false;
                    // Customer data can be changed only on an unprinted remision still in
                    // SINCOBRO, and only with the permission.
                    if (remision.estatus == Common.ValueObjects.EstatusVentas.SINCOBRO)
                    {
                        btnCambiarDatos.Visible = (!remision.impreso && UsuarioLoginCache.permisos.Contains("VEN_REM_MODIF_DATOS"));
                    }
                }
            }
            else
            {
                // A quote can be turned into a remision or modified, but it cannot be paid,
                // cancelled, shipped or printed in the alternative format.
                btnGenerarRemision.Visible = UsuarioLoginCache.permisos.Contains("VEN_REM_GEN_REM");
                btnCotizar.Text = "Act. &Cotización";
                btnCotizar.Visible = false;
                btnModificar.Visible = UsuarioLoginCache.permisos.Contains("VEN_REM_COTIZA");
                btnPagar.Visible = false;
                btnCancelar.Visible = false;
                btnSolicitudCancelacion.Visible = false;
                btnEnviar.Visible = false;
                btnImpresionAlternativa.Enabled = false;
                btnImpresionAlternativa.Visible = btnImpresionAlternativa.Enabled;
                if (this.remision != null && this.remision.cliente != null && this.remision.cliente.tieneIncidencia)
                {
                    btnIncidencias.Visible = true;
                }

                if (this.remision != null && this.remision.cliente != null && this.remision.cliente.saldoFavor != 0)
                {
                    btnSaldoFavor.Visible = true;
                }

            }
            // A cancelled remision loses every action button. The paid block below can still show
            // Ver Pagos again afterwards.
            if (remision.estatus == Common.ValueObjects.EstatusVentas.CANCELADO)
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
            // A paid remision, or one in C_SUCURSAL, switches Pagar to viewing payments and offers
            // CFDI when permitted.
            if (remision.pagado || remision.estatus == Common.ValueObjects.EstatusVentas.C_SUCURSAL)
            {
                btnPagar.Visible = UsuarioLoginCache.permisos.Contains("VEN_REM_PAGAR");
                btnPagar.Text = "&Ver Pagos";
                btnCancelar.Visible = false;
                btnSolicitudCancelacion.Visible = false;
                btnCfdi.Visible = UsuarioLoginCache.permisos.Contains("VEN_REM_CFDI");
                btnCfdi.Enabled = btnCfdi.Visible;
            }
            // For a paid, non-cancelled remision, cancellation depends on a separate permission.
            if (this.remision != null && this.remision.pagado && this.remision.estatus != EstatusVentas.CANCELADO)
            {
                btnCancelar.Visible = UsuarioLoginCache.permisos.Contains("VEN_REM_CANC_PAGADA");
            }
            // When the shipment front was paid elsewhere, the CFDI button depends only on the CFDI
            // permission and overrides the earlier settings.
            if (validarEnvio.Item1 && validarEnvio.Item2)
            {
                bool visible = (validarEnvio.Item2 && UsuarioLoginCache.permisos.Contains("VEN_REM_CFDI"));
                btnCfdi.Visible = visible;
                btnCfdi.Enabled = visible;
            }
            // When opened from a shipment, the embedded address is used. Otherwise it is reloaded
            // by id, and a null result skips loading the grid and shows an error.
            var domicilio = remision.domicilio;
            if (!vieneDeEnvio)
            {
                domicilio = domicilioModelo.domicilioPorId(remision.domicilio.idDomicilio);
            }
            if (domicilio != null)
            {
                remision.domicilio = domicilio;
                regresarCliente(remision.cliente, domicilio);
                if (remision.idRemision > 0)
                {
                    txtRecibe.Text = remision.recibe;
                    txtRecibe.ReadOnly = true;
                }
                if (remision.productosRemision != null && remision.productosRemision.Count() > 0)
                {
                    foreach (var item in remision.productosRemision)
                    {
                        if (Common.Utils.Listas.productosEnvio().Contains(item.codigoInterno))
                        {
                            contieneEnvio = true;
                        }
                        // The column order must match the grid layout. Column 6 holds the line
                        // total and column 13 the discount, which calcularTotales sums below, and
                        // the "a" in column 14 marks promoted lines.
                        dgvProductos.Rows.Add(item.idProducto, item.codigoInterno, item.cantidad, item.descripcion, item.precio.ToString("N"), item.iva,
                                              item.total.ToString("N"), item.productoReferencia, item.cantidadVenta, item.tmpPrecioVenta.ToString("N"), item.total.ToString("N"),
                                              item.consecutivoPromocion, item.idIncidenciaCliente, item.descuento.ToString("N"), item.consecutivoPromocion > 0 ? "a" : "",
                                              item.consecutivoPromocion, "0", item.idProductoPromocion.ToString(), item.precioCompra, item.peso.ToString("N"), (item.cantidad * item.peso).ToString("N"));

                        // Atypical lines are highlighted in gold across the whole row.
                        if (item.atipica)
                        {
                            dgvProductos.Rows[dgvProductos.Rows.Count - 1].DefaultCellStyle.BackColor = Color.Gold;
                        }

                        // Cell 14 displays its text in large, centered Webdings, with a green
                        // background when the line belongs to a promotion.
                        dgvProductos.Rows[dgvProductos.Rows.Count - 1].Cells[14].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        dgvProductos.Rows[dgvProductos.Rows.Count - 1].Cells[14].Style.Font = new Font("Webdings", 25);
                        if (item.consecutivoPromocion > 0)
                        {
                            dgvProductos.Rows[dgvProductos.Rows.Count - 1].Cells[14].Style.BackColor = Color.MediumSeaGreen;
                        }

                    }
                    // Subtotal, VAT, total, discount and weight are recalculated from the grid, so
                    // they reflect the rows just added.
                    Utils.calcularTotales(dgvProductos, 6, txtIva, txtSubtotal, txtTotal, txtDescuento, 13, lblPeso);

                    // validarEnvios runs only when no line uses a shipping product code from
                    // Listas.productosEnvio().
                    if (!contieneEnvio)
                        validarEnvios();
                    dgvProductos.ClearSelection();
                }
                else
                    Mensajes.alert("No se encontraron productos para el Pedido", Text);
                // The zone label is filled only when the colonia has a zone, and the zone name is
                // shown in upper case.
                if (domicilio.colonia.zona != null)
                {
                    lblZona.Text = domicilio.colonia.zona.zona.ToUpper();
                }
            }
            else
                Common.Cache.Mensajes.alert("Error al buscar el Domicilio del pedido/cotización", "Remisiones");
            // Opened from a shipment, the form cannot start a new search, pay, cancel or export to
            // PDF. Printing stays available only while the shipment is NO_IMPRESO or IMPRESO.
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
                if (envioDTO.estatus != Common.ValueObjects.FlujoPedido.NO_IMPRESO && envioDTO.estatus != Common.ValueObjects.FlujoPedido.IMPRESO)
                {
                    btnImprimir.Visible = false;
                    btnImprimeCeros.Visible = false;
                    btnImpresionAlternativa.Enabled = false;
                    btnImpresionAlternativa.Visible = btnImpresionAlternativa.Enabled;
                }
                if (envio != null && remision != null)
                {
                    // For a paid and invoiced remision, Pagar is shown only when the cloud holds
                    // payments for it, and it then serves to view them.
                    if (remision.estatus == EstatusVentas.PAGADAFAC)
                    {
                        DataTable pagosEnvio = new PagoModelo { tipoConexion = Common.ValueObjects.TipoConexion.Nube }.pagosElemento(envio.remision.idRemision);
                        btnPagar.Visible = pagosEnvio != null && pagosEnvio.Rows.Count > 0;
                    }
                }
            }
            // The stored flags are copied into the checkboxes, and every header control is locked
            // because a loaded record is not edited here.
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

            // When a voucher covers exactly the total of a note that is not cancelled and not opened
            // from a shipment, the cancellation buttons follow the user's permissions.
            if (this.remision != null && this.remision.consecutivo > 0 && this.remision.pagado)
            {
                Vale vale = valeModelo.validarValeExistente(this.remision.idRemision, OrigenMovimientoFinanciero.REMISION);
                if (vale != null && this.remision.total == vale.montoVale && this.remision.estatus != EstatusVentas.CANCELADO && !vieneDeEnvio)
                {
                    btnCancelar.Visible = UsuarioLoginCache.permisos.Contains("VEN_REM_CANCELAR");
                    btnSolicitudCancelacion.Visible = UsuarioLoginCache.permisos.Contains("VEN_REM_SOL_CANC");
                }

                // The voucher panel is shown for any voucher found, whether or not it covers the
                // full total.
                if (vale != null)
                {
                    panelVale.Visible = true;
                }
            }

            // The flag is cleared before loading comments. Comments are loaded only when the form
            // was opened neither from a shipment nor from budgets.
            buscando = false;
            if (this.remision != null && !vieneDeEnvio)
            {
                if (!vieneDePresupuestos)
                {
                    cargarComentarios();
                }
            }
        }
        private void dgvProductos_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Keeps the value the cell had before editing in its Tag, where it stays readable
            // after the edit changes Value.
            dgvProductos.CurrentCell.Tag = dgvProductos.CurrentCell.Value;
        }
    }
}
