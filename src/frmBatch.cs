/*
 * Runs a branch's batch cycle from a small Windows Forms window, started by the Actualizar button
 * or by the auto-refresh timer. procesar blocks overlapping runs, first invoices pending schedules
 * on the caller's thread, then starts migraDescarga through an asynchronous delegate call.
 * migraDescarga uploads local movements, migrates local remissions, downloads web movements and
 * finally turns client-made invoice schedules into regular ones. Each movement goes by its model
 * code to a migraDescarga helper that reads the entity through one connection and saves it through
 * the other. enProceso, procesoCancelado, the shared documento and the configuracion loaded at
 * form load tie the steps together, and a cancel only takes effect between steps or between
 * movements.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Common.Cache;
using Common.Entities;
using Common.Enums;
using Common.Objetos;
using Common.Response;
using Common.Utils;
using Common.Views;
using Domain;
using Domain.Models;
using Presentation.Properties;
using Timer = System.Windows.Forms.Timer;
using Common.Contpaqi;
using Newtonsoft.Json;
using Common.ValueObjects;
using Common.Contpaqi.Enums;
using Common.FacturacionCommon;
using System.Security.Cryptography.X509Certificates;


namespace Presentation.Formularios
{
    public partial class frmBatch : Form
    {
        /// <summary>
        /// Models are built once per form and reused by every run. movimientoSucursalModelo's
        /// tipoConexion is switched between LOCAL and WEB by migrar and descargar, so each of them
        /// sets it before its own queries.
        /// </summary>
        private readonly MovimientoSucursalModelo movimientoSucursalModelo = new MovimientoSucursalModelo();
        private readonly CFDIComprobanteModelo cFDIComprobanteModelo = new CFDIComprobanteModelo();
        /// <summary>
        /// Field initializers run before the constructor body, so UsuarioLoginCache.sucursalActual
        /// must already be set when this form is created, or construction throws a
        /// NullReferenceException.
        /// </summary>
        private readonly FacturaModelo facturaModelo = new FacturaModelo(UsuarioLoginCache.sistema, UsuarioLoginCache.sucursalActual.idSucursal, null);
        private readonly TicketModelo ticketModelo = new TicketModelo();
        private readonly RemisionModelo remisionModelo = new RemisionModelo();
        /// <summary>
        /// Used only to read the invoice receiver's fiscal data. The migration helpers create their
        /// own ClienteModelo instances, so their connection switches never touch this one.
        /// </summary>
        private readonly ClienteModelo clienteModeloFacturas = new ClienteModelo();
        /// <summary>
        /// Each invoice step writes an entry with a null first argument and text prefixed
        /// "FACTURAS" plus the schedule's consecutivo, so one schedule's progress can be followed
        /// through the log.
        /// </summary>
        private readonly AuditoriaModelo auditoriaModelo = new AuditoriaModelo();
        /// <summary>
        /// Declared in this part of the class rather than the designer list. Its Value bounds every
        /// query: the schedule lists run from it to DateTime.Now, and the movement lists receive it
        /// as a yyMMdd integer.
        /// </summary>
        private DateTimePicker txtFechaInicio;

        /// <summary>
        /// True from the start of procesar until the completion callback of the background run. It
        /// makes a click or timer tick during a run do nothing.
        /// </summary>
        private bool enProceso = false;
        /// <summary>
        /// Set by btnCancelar; read between the steps of migraDescarga and before each movement in
        /// migrar and descargar. The completion callback clears it so the next run starts
        /// uncanceled. The invoice steps never read it.
        /// </summary>
        private bool procesoCancelado = false;
        /// <summary>
        /// Holds the background delegate and its IAsyncResult, and provides modificarControles,
        /// through which every control change in this form goes.
        /// </summary>
        private Delegados delegados = new Delegados();
        /// <summary>
        /// ticket, remision and documento are fields rather than locals: procesarRespuesta reads
        /// documento after procesarProgramacion filled it, and each schedule overwrites all three.
        /// </summary>
        private Ticket ticket = null;
        private Remision remision = null;
        private Documento documento = null;
        /// <summary>
        /// Set by inicializar. procesarProgramacion returns before invoicing while it is null,
        /// which also keeps procesarRespuesta from reading configuracion.tipo on null.
        /// </summary>
        private ConfiguracionContpaqi configuracion = null;
        /// <summary>
        /// Loaded inside the same try as configuracion, so an exception from this load also leaves
        /// configuracion null and blocks invoicing.
        /// </summary>
        private ConfiguracionCorreo configuracionCorreo = null;

        /// <summary>
        /// Only builds the controls; the invoicing configuration loads later, in frmBatch_Load
        /// through inicializar.
        /// </summary>
        public frmBatch()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loads the SDK and mail settings at form load. Any exception leaves configuracion null
        /// and shows an alert, and the invoice steps then leave every schedule for a later cycle.
        /// </summary>
        private void inicializar()
        {
            try
            {
                // The server name and branch id both come from the login cache, so the
                // configuration is per branch.
                configuracion = cFDIComprobanteModelo.obtenerConfiguracionContpaqi(UsuarioLoginCache.sistema, Mensajes.getServerName(UsuarioLoginCache.sucursalActual.idSucursal), UsuarioLoginCache.sucursalActual.idSucursal);
                configuracionCorreo = new ConfiguracionModelo().configuracionCorreo("001");
            }
            catch
            {
                // Any exception from either load lands here; its details are dropped and only the
                // alert below is shown.
                configuracion = null;
            }

            // Also true when the model returned null without throwing, so both failure kinds give
            // the same alert.
            if (configuracion == null)
            {
                Mensajes.alert("No se pudo cargar la configuración del Contpaqi. Favor de validar.", this.Text);
            }
        }

        /// <summary>
        /// Closing raises frmBatch_FormClosing, which lowers Procesos.procesandoBatch.
        /// </summary>
        private void btnCerrar_Click_1(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnMinimizar_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Both mouse-move handlers hand over to moverVentana, so dragging either the control box
        /// panel or the title label moves the form.
        /// </summary>
        private void panelControlBox_MouseMove(object sender, MouseEventArgs e)
        {
            moverVentana();
        }

        private void lblBarraTitulo_MouseMove(object sender, MouseEventArgs e)
        {
            moverVentana();
        }

        /// <summary>
        /// Releases the mouse capture through Utils and then sends a message to this form's own
        /// handle; it runs on every mouse move event it is wired to.
        /// </summary>
        private void moverVentana()
        {
            Utils.ReleaseCapture();
            Utils.SendMessage(Handle, 0x112, 0xf012, 0);
        }

        /// <summary>
        /// Only raises the flag. The current movement, remission migration or invoice being
        /// generated finishes first; the stop happens at the next check in migraDescarga, migrar or
        /// descargar.
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            procesoCancelado = true;
        }

        /// <summary>
        /// inicializar runs once, at load. A failed configuration load is not retried by later runs
        /// of the timer or button.
        /// </summary>
        private void frmBatch_Load(object sender, EventArgs e)
        {
            inicializar();
        }

        /// <summary>
        /// Manual start; it shares procesar with the timer tick, so the enProceso guard covers both
        /// sources.
        /// </summary>
        private void btnActualizar_Click(object sender, EventArgs e)
        {
            procesar();
        }

        /// <summary>
        /// procesarFacturas runs on the caller's thread before the buttons change, so the window
        /// stays busy until every pending schedule has been tried; the rest of the run then goes to
        /// the background through BeginInvoke.
        /// </summary>
        private void procesar()
        {
            // A second request during a run is dropped, not queued; the next chance is the next
            // click or timer tick.
            if (!enProceso)
            {
                // Static flag shared with other parts of the program; raised for the whole run and
                // lowered in the completion callback or when the form closes.
                Procesos.procesandoBatch = true;
                enProceso = true;
                // Both invoicing here and client schedules at the end of migraDescarga require
                // PROCESAR_FACTURAS_PROGRAMADAS in the login cache's active parameters.
                if (UsuarioLoginCache.parametrosActivos.Contains(Parametros.PROCESAR_FACTURAS_PROGRAMADAS))
                {
                    procesarFacturas();
                }
                
                // Buttons switch only after invoicing ends, so Cancelar cannot be pressed while
                // procesarFacturas runs.
                activarDesactivar(btnActualizar, false);
                activarDesactivar(btnCancelar, true);
                // migraDescarga is wrapped in the delegate type and started asynchronously; the
                // returned IAsyncResult is kept in delegados.
                delegados.llamadaActualizacionAutomatica = new Delegados.LlamadaActualizacionAutomatica(migraDescarga);
                delegados.asyncronaActualizacionAutomatica = delegados.llamadaActualizacionAutomatica.BeginInvoke(res =>
                {
                    activarDesactivar(btnActualizar, true);
                    activarDesactivar(btnCancelar, false);
                    muestraOculta(lblMensaje, false);
                    enProceso = false;
                    procesoCancelado = false;
                    Procesos.procesandoBatch = false;
                }, null);
            }
        }

        /// <summary>
        /// Fixed order: upload local changes, migrate remissions, download web changes, then build
        /// schedules from client requests. Each step starts only if Cancelar was not pressed
        /// meanwhile; for example, a cancel during migrar ends its loop and then returns here
        /// before migrarRemisiones.
        /// </summary>
        private void migraDescarga()
        {
            if (procesoCancelado)
            {
                return;
            }

            migrar();

            if (procesoCancelado)
            {
                return;
            }

            migrarRemisiones();

            if (procesoCancelado)
            {
                return;
            }

            descargar();
            
            if (procesoCancelado)
            {
                return;
            }

            // Client schedules come last, after procesarFacturas already ran at the start of
            // procesar, so schedules registered here are first invoiced on the next run.
            if (UsuarioLoginCache.parametrosActivos.Contains(Parametros.PROCESAR_FACTURAS_PROGRAMADAS))
            {
                buscarProgramacionCliente();
            }
        }

        

        /// <summary>
        /// Turns schedules created by clients into regular ones. The query asks for client
        /// schedules of the current branch from txtFechaInicio to now, excluding stamped ones and
        /// those with attempts.
        /// </summary>
        private void buscarProgramacionCliente()
        {
            muestraOculta(lblMensaje, true);
            cambiarMensaje(lblMensaje, "Buscar programación de facturas del cliente");
            ReporteDTO reporteDto = new ReporteDTO
            {
                fechaInicio = txtFechaInicio.Value,
                fechaFin = DateTime.Now,
                excluirTimbradas = true,
                excluirIntentos = true,
                programacionCliente = true,
                sucursal = UsuarioLoginCache.sucursalActual
            };
            IEnumerable<ProgramacionFactura> facturas = cFDIComprobanteModelo.listadoProgramacion(reporteDto);
            CodigoFactura codigoFactura = null;
            // A null or empty list ends the method with nothing changed.
            if (facturas != null && facturas.Count() > 0)
            {
                foreach (ProgramacionFactura factura in facturas)
                {
                    // Stamped schedules and other branches are filtered again here, item by item,
                    // even though the query already asked for these exclusions.
                    if (factura.estatus == EstatusCfdi.TIMBRADO) { continue; }
                    if (factura.idSucursal != UsuarioLoginCache.sucursalActual.idSucursal) { continue; }
                    // The schedule's codigoFacturacion must resolve to a CodigoFactura; its
                    // idElemento links the schedule to the sale. Unknown codes are skipped.
                    codigoFactura = cFDIComprobanteModelo.buscarCodigoFactura(factura.codigoFacturacion);
                    if(codigoFactura == null) { continue; }
                    // A code that already has a stored schedule is skipped, so repeated runs over
                    // the same dates do not register the same code twice.
                    ProgramacionFactura programacionExistente = cFDIComprobanteModelo.buscarProgramacionCodigoFactura(factura.codigoFacturacion);
                    if(programacionExistente != null) { continue; }
                    // The listed object itself is changed before saving: linked sale id, no longer
                    // a client schedule, current user and time as creation data, and enviarCorreo
                    // set to true.
                    factura.idElemento = codigoFactura.idElemento;
                    factura.programacionCliente = false;
                    factura.usuarioCreacion = UsuarioLoginCache.username;
                    factura.fechaCreacion = DateTime.Now;
                    factura.enviarCorreo = true;
                    //PROCESAR.
                    procesarGuardarProgramacion(factura);
                }
            }
        }

        /// <summary>
        /// Two-step save: first the client's record is updated with the idElemento; only when at
        /// least one row changed is the schedule registered. Zero rows updated means nothing is
        /// registered for that item.
        /// </summary>
        private void procesarGuardarProgramacion(ProgramacionFactura programacionFactura)
        {
            int totalActualizados = cFDIComprobanteModelo.actualizarProgramacionFacturaIdElementoCliente(programacionFactura);
            if(totalActualizados <= 0) { return; }
            programacionFactura = cFDIComprobanteModelo.registrarProgramacionFactura(programacionFactura);
            if(programacionFactura.estatus == EstatusCfdi.ERROR) { return; }
        }

        #region Programación Facturas
        /// <summary>
        /// Tries to invoice each pending schedule once per run, on the caller's thread with the
        /// wait cursor shown. Unlike buscarProgramacionCliente, the query has no branch or
        /// client-schedule filter.
        /// </summary>
        private void procesarFacturas()
        {
            Cursor.Current = Cursors.WaitCursor;
            auditoriaModelo.guardar(null, string.Format("FACTURAS - {0}", "Buscando facturas para procesar"));
            ReporteDTO reporteDto = new ReporteDTO
            {
                fechaInicio = txtFechaInicio.Value,
                fechaFin = DateTime.Now,
                excluirTimbradas = true,
                excluirIntentos = true
            };
            // The criteria are logged before the query, so an empty result can be traced back to
            // the dates used.
            auditoriaModelo.guardar(null, string.Format("FACTURAS - fechaInicio={0}, fechaFin={1},excluirTimbradas={2},excluirIntentos={3}", reporteDto.fechaInicio, reporteDto.fechaFin, reporteDto.excluirTimbradas, reporteDto.excluirIntentos));
            IEnumerable<ProgramacionFactura> facturas = cFDIComprobanteModelo.listadoProgramacion(reporteDto);
            // With a null list, ?.Count() gives null and the entry shows an empty total instead of
            // throwing.
            auditoriaModelo.guardar(null, string.Format("FACTURAS - total de facturas = {0}", facturas?.Count()));
            if (facturas != null && facturas.Count() > 0)
            {
                foreach (ProgramacionFactura factura in facturas)
                {
                    // Stamped schedules are skipped here too, so a schedule already marked
                    // TIMBRADO is never sent for a second document even if the query returns it.
                    if (factura.estatus == EstatusCfdi.TIMBRADO) { continue; }
                    auditoriaModelo.guardar(null, string.Format("FACTURAS {0} - procesar estatus = {1}", factura.consecutivo, factura.estatus));
                    procesarProgramacion(factura);
                }
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Rebuilds the sale lines from the ticket or remission and asks the accounting SDK for the
        /// document. It does nothing when no stored schedule matches the element, when the sale is
        /// not found, or when the CONTPAQi setup did not load.
        /// </summary>
        private void procesarProgramacion(ProgramacionFactura programacionFactura)
        {
            // Product lines are rebuilt from scratch for every schedule.
            List<ProductoVenta> productos = new List<ProductoVenta>();
            TipoElemento elemento = programacionFactura.elemento;
            long idElemento = programacionFactura.idElemento;
            int consecutivo = programacionFactura.consecutivo;
            string correo = programacionFactura.correo;

            muestraOculta(lblMensaje, true);
            // consecutivo uses "00000": 42 prints as "00042"; a number with more digits prints
            // whole.
            auditoriaModelo.guardar(null, string.Format("FACTURAS {0} - factura {1} {2} de la fecha {3}", programacionFactura.consecutivo, elemento, consecutivo.ToString("00000"), programacionFactura.fechaElemento.ToShortDateString()));
            cambiarMensaje(lblMensaje, string.Format("Generando factura {0} {1} de la fecha {2}", elemento, consecutivo.ToString("00000"), programacionFactura.fechaElemento.ToShortDateString()));
            // The stored schedule for this element supplies the payment and fiscal settings and is
            // the record procesarRespuesta updates; the listed schedule only supplies the sale's
            // type, ids, consecutivo and mail address.
            ProgramacionFactura programacionExistente = cFDIComprobanteModelo.validarElementoProgramacionFactura(elemento, idElemento);
            if (programacionExistente != null)
            {
                auditoriaModelo.guardar(null, string.Format("FACTURAS {0} - programacionExistente SI", programacionFactura.consecutivo));
                if (elemento == TipoElemento.TICKET)
                {
                    // Ticket key: identificador is fechaElemento rendered as yyMMdd and parsed to
                    // int, after a round trip through ToString and Convert.ToDateTime in the
                    // current culture, plus consecutivo and the current branch. A two-digit year
                    // starting with 0 makes int.Parse yield five digits, e.g. year 05 gives 5MMdd.
                    ticket = new Ticket { identificador = int.Parse(Convert.ToDateTime(programacionFactura.fechaElemento.ToString()).ToString("yyMMdd")), consecutivo = consecutivo, idSucursal = UsuarioLoginCache.sucursalActual.idSucursal };
                    ticket = ticketModelo.buscarTicket(ticket);
                    if (ticket == null) { return; }
                    // Each ticket line becomes a sale line with its internal code, quantity and
                    // price.
                    foreach (ProductoTicket producto in ticket.productosTicket)
                    {
                        productos.Add(new ProductoVenta { codigoInterno = producto.codigoInterno, cantidadVenta = producto.cantidad, precioVenta = producto.precio });
                    }
                }
                else if (elemento == TipoElemento.REMISION)
                {
                    // The remission is looked up by consecutivo with numeroViaje fixed at 1;
                    // neither branch nor date is passed.
                    RemisionDTO remisionDto = new RemisionDTO
                    {
                        consecutivo = consecutivo,
                        numeroViaje = 1
                    };
                    remision = remisionModelo.buscar(remisionDto);
                    if (remision == null) { return; }
                    foreach (ProductoRemision producto in remision.productosRemision)
                    {
                        productos.Add(new ProductoVenta { codigoInterno = producto.codigoInterno, cantidadVenta = producto.cantidad, precioVenta = producto.precio });
                    }
                }
                // The logged line count makes a document built with no products visible in the
                // log.
                auditoriaModelo.guardar(null, string.Format("FACTURAS {0} - productos {1}", programacionFactura.consecutivo, productos.Count()));
                documento = new Documento();
                documento.moneda = programacionExistente.moneda;
                // The exchange rate is always 1, whatever moneda the stored schedule holds.
                documento.tipoCambio = 1;
                documento.metodoPago = programacionExistente.metodoPago;
                documento.formaPago = programacionExistente.formaPago;
                documento.regimenFiscal = programacionExistente.regimenFiscal;
                documento.usoCfdi = programacionExistente.usoCfdi;
                // One payment for "PUE", two for any other payment method string such as "PPD";
                // Equals is an instance call, so a null metodoPago throws here.
                documento.parcialidades = 1;
                if (!programacionExistente.metodoPago.Equals("PUE")) { documento.parcialidades = 2; }
                documento.idSucursal = programacionExistente.idSucursal;
                documento.elemento = programacionExistente.elemento;
                documento.idElemento = programacionExistente.idElemento;
                documento.consecutivoElemento = programacionExistente.consecutivo;
                documento.fechaElemento = programacionExistente.fechaElemento;
                // Creation, modification and stamping user are all the logged-in user.
                documento.usuarioCreacion = UsuarioLoginCache.username;
                documento.usuarioModificacion = UsuarioLoginCache.username;
                documento.usuarioTimbrado = UsuarioLoginCache.username;
                // The receiver's fiscal data is loaded by the stored schedule's idDatosFiscales,
                // not by the sale's customer.
                documento.datosFiscales = clienteModeloFacturas.obtenerDatosFiscales(0, programacionExistente.idDatosFiscales, true, "", false);
                documento.productos = productos;
                // configuracion comes from inicializar. When that load failed it is null: there is no
                // setup to invoice with, and the schedule waits for a later cycle.
                if (configuracion == null) { return; }
                // The SDK company id and receipts path come from configuracion; the same path
                // later prefixes the copied PDF and XML files.
                documento.idEmpresaContpaq = configuracion.idEmpresaContpaq;
                documento.rutaDocumentos = configuracion.SdkRutaComprobantes;
                auditoriaModelo.guardar(null, string.Format("FACTURAS {0} - antes de facturar", programacionFactura.consecutivo));
                // A null response ends this schedule without saving anything to the stored
                // schedule; it will be listed again on a later run unless the query excludes it.
                Respuesta respuesta = facturaModelo.GenerarDocumento(documento);
                auditoriaModelo.guardar(null, string.Format("FACTURAS {0} - despues de facturar", programacionFactura.consecutivo));
                if (respuesta == null) { return; }
                auditoriaModelo.guardar(null, string.Format("FACTURAS {0} - Antes de procesarRespuesta", programacionFactura.consecutivo));
                // The stored schedule is passed on, so that record, not the listed one, receives
                // the outcome.
                procesarRespuesta(respuesta, programacionExistente, elemento, consecutivo, correo);
                auditoriaModelo.guardar(null, string.Format("FACTURAS {0} - Despues de procesarRespuesta", programacionFactura.consecutivo));
            }
        }

        /// <summary>
        /// Maps the SDK response onto the stored schedule and saves it. With Data present,
        /// documento is replaced by the returned document. With Data null and Exito 2, documento
        /// stays the one built in procesarProgramacion. With Data null and any other Exito, the
        /// method returns and nothing is saved.
        /// </summary>
        private void procesarRespuesta(Respuesta respuesta, ProgramacionFactura programacionFactura, TipoElemento tipoElemento, int consecutivo, string correo)
        {
            if (respuesta.Data != null)
            {
                auditoriaModelo.guardar(null, string.Format("FACTURAS {0} - respuesta.Data diferente a null", programacionFactura.consecutivo));
                // In "WS" mode Data arrives as JSON text and is deserialized with Newtonsoft.Json;
                // in other modes it is cast directly, and a Data of another type would throw
                // InvalidCastException.
                if (configuracion.tipo.Equals("WS"))
                {
                    documento = JsonConvert.DeserializeObject<Documento>(respuesta.Data.ToString());
                }
                else
                {
                    documento = (Documento)respuesta.Data;
                }
            }
            else
            {
                auditoriaModelo.guardar(null, string.Format("FACTURAS {0} - respuesta.Data igual a null respuesta.Exito={1}", programacionFactura.consecutivo, respuesta.Exito));
                if (respuesta.Exito != 2) { return; }
            }
            // Status starts as ERROR and only becomes TIMBRADO below; for example Exito 1 with
            // documento.timbrado false is saved as ERROR with the response's message.
            programacionFactura.idDocumentoContpaq = documento.idDocumentoContpaqi;
            programacionFactura.estatus = EstatusCfdi.ERROR;
            // Exito 2 stores a fixed success text; every other value stores respuesta.Mensage.
            programacionFactura.mensaje = respuesta.Exito == 2 ? "Documento generado correctamente" : respuesta.Mensage;
            programacionFactura.usuarioModificacion = UsuarioLoginCache.username;
            programacionFactura.fechaModificacion = DateTime.Now;
            // Both 1 and 2 count as a generated document and lead to the stamping check.
            if (respuesta.Exito == 1 || respuesta.Exito == 2)
            {
                auditoriaModelo.guardar(null, string.Format("FACTURAS {0} - procesar archivos {1}", programacionFactura.consecutivo, respuesta.Mensage));
                if (documento.timbrado)
                {
                    programacionFactura.estatus = EstatusCfdi.TIMBRADO;
                    // Only the SDK (LOCAL) leaves files to move; the web service (WS) keeps its own.
                    if (documento.documentosGenerados && configuracion.tipo.Equals("LOCAL"))
                    {
                        //PROCESAR ARCHIVOS DEL COONPAQ A DIRECTORIO DE RESPOSITORIO
                        auditoriaModelo.guardar(null, string.Format("FACTURAS {0} - antes de mover archivos", programacionFactura.consecutivo));
                        // A failed copy returns before actualizarProgramacionFactura, so the
                        // stored schedule keeps its previous values even though the document
                        // reports stamped.
                        if (!moverArchivosaRepositorio(documento)) { return; }
                        auditoriaModelo.guardar(null, string.Format("FACTURAS {0} - antes de enviar correo", programacionFactura.consecutivo));
                        // consecutivo uses "000000" here: 42 becomes "000042". The file name is
                        // serie then folio, e.g. serie "A" and folio 15 give "A15".
                        enviarCorreo(tipoElemento, consecutivo.ToString("000000"), string.Format("{0}{1}", documento.serie, documento.folio), correo);
                    }
                }
            }
            auditoriaModelo.guardar(null, string.Format("FACTURAS {0} - antes de actualizar programacion", programacionFactura.consecutivo));
            // Reached on every path except the two early returns above, saving status, message,
            // SDK document id and modification data.
            cFDIComprobanteModelo.actualizarProgramacionFactura(programacionFactura);
            auditoriaModelo.guardar(null, string.Format("FACTURAS {0} - despues de actualizar programacion", programacionFactura.consecutivo));
        }

        /// <summary>
        /// Builds the attachment paths by appending nombreArchivo and the extension to
        /// SdkRutaComprobantes, e.g. "A15" gives the folder path plus "A15.xml" and "A15.pdf".
        /// </summary>
        private void enviarCorreo(TipoElemento tipoElemento, string consecutivo, string nombreArchivo, string correo)
        {
            List<string> archivosAdjuntos = new List<string>();
            archivosAdjuntos.Add(string.Format("{0}{1}.xml", configuracion.SdkRutaComprobantes, nombreArchivo));
            archivosAdjuntos.Add(string.Format("{0}{1}.pdf", configuracion.SdkRutaComprobantes, nombreArchivo));
        }

        /// <summary>
        /// Copies the stamped PDF and XML from the company's XML_SDK folder into the receipts
        /// folder. Each copy happens only when the source exists and the target does not, so
        /// existing targets are never overwritten and a missing source is skipped while still
        /// returning true.
        /// </summary>
        private bool moverArchivosaRepositorio(Documento documento)
        {
            string extencion = "pdf";
            // No separator is inserted between folder and name, so SdkRutaComprobantes must end
            // with one; serie "A" and folio 15 give the folder path followed by "A15".
            string archivoDestino = $"{configuracion.SdkRutaComprobantes}{documento.serie}{documento.folio}";
            string archivoOrigen, nombreArchivoPdf;
            try
            {
                archivoOrigen = archivoDestino + "." + extencion;
                // nombreArchivoPdf is the extension-less source path under SdkRutaEmpresa;
                // archivoOrigen is the destination in the receipts folder.
                nombreArchivoPdf = $"{configuracion.SdkRutaEmpresa}\\XML_SDK\\{documento.serie}{documento.folio}";
                // The logged flag is the negation of File.Exists on the destination, so true means
                // the copy was still needed.
                auditoriaModelo.guardar(null, string.Format("FACTURAS {0} - existe pdf {1}", documento.consecutivoElemento, !File.Exists(archivoOrigen)));
                if (File.Exists($"{nombreArchivoPdf}.{extencion}") && !File.Exists(archivoOrigen))
                {
                    File.Copy($"{nombreArchivoPdf}.{extencion}", archivoOrigen);
                    // Access is granted only on files this method just copied, not on targets that
                    // already existed.
                    Utils.GrantAccess(archivoOrigen);
                }

                // The same variables are reused for the XML, with only the extension changed.
                extencion = "xml";
                archivoOrigen = archivoDestino + "." + extencion;
                auditoriaModelo.guardar(null, string.Format("FACTURAS {0} - existe xml {1}", documento.consecutivoElemento, !File.Exists(archivoOrigen)));
                if (File.Exists($"{nombreArchivoPdf}.{extencion}") && !File.Exists(archivoOrigen))
                {
                    File.Copy($"{nombreArchivoPdf}.{extencion}", archivoOrigen);
                    Utils.GrantAccess(archivoOrigen);
                }
                return true;
            }
            catch (Exception)
            {
                // Any I/O or access exception from either copy ends here; the caller only sees
                // false and returns without saving the schedule.
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Hands remission migration to the model with the start date and current branch as one
        /// call, so Cancelar cannot stop it partway.
        /// </summary>
        private void migrarRemisiones()
        {
            muestraOculta(lblMensaje, true);
            cambiarMensaje(lblMensaje, "Migrando remisiones locales");
            movimientoSucursalModelo.registrarRemisionSucursal(txtFechaInicio.Value, UsuarioLoginCache.sucursalActual.idSucursal);
            muestraOculta(lblMensaje, false);
        }

        //ACTUALIZAR UI
        #region Funciones de Actualización UI
        private void cambiarMensaje(Control control, string texto)
        {
            // Every control change goes through delegados.modificarControles with an option naming
            // what to change; these helpers are called both from procesarFacturas on the caller's
            // thread and from the background migraDescarga.
            delegados.modificarControles(OpcionesModificarControles.TEXTO, control, texto, true);
        }
        /// <summary>
        /// ACTIVAR with an empty text; the bool decides enabled or disabled.
        /// </summary>
        private void activarDesactivar(Control control, bool activo)
        {
            delegados.modificarControles(OpcionesModificarControles.ACTIVAR, control, "", activo);
        }

        /// <summary>
        /// MUESTRAOCULTA with an empty text; the bool decides shown or hidden.
        /// </summary>
        private void muestraOculta(Control cotrol, bool visible)
        {
            delegados.modificarControles(OpcionesModificarControles.MUESTRAOCULTA, cotrol, "", visible);
        }
        #endregion

        /// <summary>
        /// Uploads local changes. Lists LOCAL movements in SUBIDA mode from the start date; each
        /// one is labeled, marked DESCARGA and EnProceso, dispatched to its helper when its
        /// parameters allow, then marked Descargado and saved.
        /// </summary>
        private void migrar()
        {
            muestraOculta(lblMensaje, true);
            cambiarMensaje(lblMensaje, "Buscando movimientos para migrar");
            movimientoSucursalModelo.tipoConexion = TipoConexion.LOCAL;
            // The date goes as yyMMdd parsed to int, the same packing used for ticket keys.
            IEnumerable<MovimientoSucursal> movimientos = movimientoSucursalModelo.listaMovimientos(ModoMovimiento.SUBIDA, int.Parse(txtFechaInicio.Value.ToString("yyMMdd")));
            // Count() and the foreach each enumerate the sequence; the total only feeds the
            // progress text.
            int totalMovimientos = movimientos.Count(), consecutivo = 0;
            string nombreItemProcesar = "";
            foreach (MovimientoSucursal movimientoSucursal in movimientos)
            {
                // Cancel ends the loop: movements already handled stay Descargado and the rest are
                // left unchanged.
                if (procesoCancelado) { break; }
                consecutivo++;
                nombreItemProcesar = obtenerElementoProcesar(movimientoSucursal.codigoModelo, movimientoSucursal.idEntidad, movimientoSucursal.descripcion, movimientoSucursal.idSucursalOrigen);
                // Placeholders are out of order on purpose: line one is "Migrando {0} de {1}",
                // line two the creation date {3}, line three the item label {2}, e.g. "Migrando 3
                // de 10 Movimiento(s)" followed by date and "[Cliente:15 - X - Origen:2]".
                cambiarMensaje(lblMensaje, string.Format("Migrando {0} de {1} Movimiento(s)\n{3}\n{2}", consecutivo, totalMovimientos, nombreItemProcesar, movimientoSucursal.fechaCreacion.ToShortDateString()));
                // Mode and EnProceso are set before dispatch, so the helper attaches the movement
                // to the entity already in this state.
                movimientoSucursal.modoMovimiento = ModoMovimiento.DESCARGA;
                movimientoSucursal.fechaModificacion = DateTime.Now;
                movimientoSucursal.estatus = (int)EstatusMoSucursal.EnProceso;
                // Every case needs AFECTAR_INTERNET. PERSONA and DOMICILIO also accept any of the
                // client, provider or employee parameters; SALDO_FAVOR, VALE and
                // MOVIMIENTO_SALDO_FAVOR need nothing more; the rest need their own catalog
                // parameter, with phones, incidents, fiscal data, fiscal colonies and credits
                // under clients, and provider products, promotions, packages and uniforms under
                // products.
                switch (movimientoSucursal.codigoModelo)
                {
                    case (int)CodigoModelo.EMPLEADO:
                        if(UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET) && UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET_EMPLEADOS))
                        {
                            migraDescargaEmpleado(movimientoSucursal, ModoMovimiento.SUBIDA);
                        }
                        break;
                    case (int)CodigoModelo.PERSONA:
                        if (UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET) && (UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET_CLIENTES) || UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET_PROVEEDORES) || UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET_EMPLEADOS)))
                        {
                            migraDescargaPersona(movimientoSucursal, ModoMovimiento.SUBIDA);
                        }
                        break;
                    case (int)CodigoModelo.DOMICILIO:
                        if (UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET) && (UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET_CLIENTES) || UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET_EMPLEADOS) || UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET_PROVEEDORES)))
                        {
                            migraDescargaDomicilio(movimientoSucursal, ModoMovimiento.SUBIDA);
                        }
                        break;
                    case (int)CodigoModelo.COLONIA:
                        if (UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET) && UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET_COLONIAS))
                        {
                            migraDescargaColonia(movimientoSucursal, ModoMovimiento.SUBIDA);
                        }
                        break;
                    case (int)CodigoModelo.USUARIO:
                        if (UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET) && UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET_USUARIOS))
                        {
                            migraDescargaUsuario(movimientoSucursal, ModoMovimiento.SUBIDA);
                        }
                        break;
                    case (int)CodigoModelo.CLIENTE:
                        if (UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET) && UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET_CLIENTES))
                        {
                            migraDescargaCliente(movimientoSucursal, ModoMovimiento.SUBIDA);
                        }
                        break;
                    case (int)CodigoModelo.UBICACION:
                        if (UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET) && UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET_UBICACIONES))
                        {
                            migraDescargaUbicacion(movimientoSucursal, ModoMovimiento.SUBIDA);
                        }
                        break;
                    case (int)CodigoModelo.PROVEEDOR:
                        if (UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET) && UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET_PROVEEDORES))
                        {
                            migraDescargaProveedor(movimientoSucursal, ModoMovimiento.SUBIDA);
                        }
                        break;
                    case (int)CodigoModelo.CAMION:
                        if (UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET) && UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET_CAMIONES))
                        {
                            migraDescargaCamion(movimientoSucursal, ModoMovimiento.SUBIDA);
                        }
                        break;
                    case (int)CodigoModelo.PRODUCTO:
                        if (UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET) && UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET_PRODUCTOS))
                        {
                            migraDescargaProducto(movimientoSucursal, ModoMovimiento.SUBIDA);
                        }
                        break;
                    case (int)CodigoModelo.SALDO_FAVOR:
                        if (UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET))
                        {
                            migraDescargaSaldoFavor(movimientoSucursal, ModoMovimiento.SUBIDA);
                        }
                        break;
                    case (int)CodigoModelo.TELEFONO:
                        if (UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET) && UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET_CLIENTES))
                        {
                            migraDescargaTelefono(movimientoSucursal, ModoMovimiento.SUBIDA);
                        }
                        break;
                    case (int)CodigoModelo.PROVEEDOR_PRODUCTO:
                        if (UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET) && UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET_PRODUCTOS))
                        {
                            migraDescargaProveedorProducto(movimientoSucursal, ModoMovimiento.SUBIDA);
                        }
                        break;
                    case (int)CodigoModelo.VALE:
                        if (UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET))
                        {
                            migraDescargaVale(movimientoSucursal, ModoMovimiento.SUBIDA);
                        }
                        break;
                    case (int)CodigoModelo.PROMOCIONES:
                        if (UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET) && UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET_PRODUCTOS))
                        {
                            migraDescargaPromocion(movimientoSucursal, ModoMovimiento.SUBIDA);
                        }
                        break;
                    case (int)CodigoModelo.INCIDENCIA_CLIENTE:
                        if (UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET) && UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET_CLIENTES))
                        {
                            migraDescargaIncidenciaCliente(movimientoSucursal, ModoMovimiento.SUBIDA);
                        }
                        break;
                    case (int)CodigoModelo.MOVIMIENTO_SALDO_FAVOR:
                        if (UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET))
                        {
                            migraDescargaMovimientoSaldoFavor(movimientoSucursal, ModoMovimiento.SUBIDA);
                        }
                        break;
                    case (int)CodigoModelo.DATOS_FISCALES:
                        if (UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET) && UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET_CLIENTES))
                        {
                            migraDescargaDatosFiscales(movimientoSucursal, ModoMovimiento.SUBIDA);
                        }
                        break;
                    case (int)CodigoModelo.COLONIASFISCALES:
                        if (UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET) && UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET_CLIENTES))
                        {
                            migraDescargaColoniasFiscales(movimientoSucursal, ModoMovimiento.SUBIDA);
                        }
                        break;
                    case (int)CodigoModelo.PAQUETES:
                        if (UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET) && UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET_PRODUCTOS))
                        {
                            migraDescargaPaquetes(movimientoSucursal, ModoMovimiento.SUBIDA);
                        }
                        break;
                    case (int)CodigoModelo.CREDITO:
                        if (UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET) && UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET_CLIENTES))
                        {
                            migraDescargaCreditos(movimientoSucursal, ModoMovimiento.SUBIDA);
                        }
                        break;
                    case (int)CodigoModelo.MOVIMIENTOSCREDITO:
                        if (UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET) && UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET_CLIENTES))
                        {
                            migraDescargaMovimientosCreditos(movimientoSucursal, ModoMovimiento.SUBIDA);
                        }
                        break;
                    case (int)CodigoModelo.MOVIMIENTOSUNIFORMES:
                        if (UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET) && UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET_PRODUCTOS))
                        {
                            migraDescargaMovimientosUniformes(movimientoSucursal, ModoMovimiento.SUBIDA);
                        }
                        break;
                }
                // Marked Descargado and saved in every case: when the helper ran, when a parameter
                // gate skipped it, when the entity was not found, or when the code matched no
                // case.
                movimientoSucursal.estatus = (int)EstatusMoSucursal.Descargado;
                movimientoSucursalModelo.actualizar(movimientoSucursal);
            }
            muestraOculta(lblMensaje, false);
        }

        /// <summary>
        /// Each migraDescarga helper follows one pattern: SUBIDA reads through LOCAL and saves
        /// through WEB, DESCARGA reads through WEB and saves through LOCAL. The same model instance
        /// is reused, so tipoConexion must flip between the read and the save; a missing entity
        /// means nothing is saved.
        /// </summary>
        private void migraDescargaMovimientosUniformes(MovimientoSucursal movimientoSucursal, ModoMovimiento modoMovimiento)
        {
            UniformeModelo uniformeModelo = new UniformeModelo();
            uniformeModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUBIDA ? TipoConexion.LOCAL : TipoConexion.WEB;
            Uniforme uniforme = uniformeModelo.uniformePorId(movimientoSucursal.idEntidad);
            if (uniforme != null)
            {
                uniformeModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUBIDA ? TipoConexion.WEB : TipoConexion.LOCAL;
                // The movement travels with the entity into guardaMigradoDescargado, next to its
                // tipoMovimiento.
                uniforme.movimientoSucursal = movimientoSucursal;
                uniformeModelo.guardaMigradoDescargado(uniforme, movimientoSucursal.tipoMovimiento);
            }
        }

        /// <summary>
        /// Same read-then-save pattern for a credit movement, looked up by the movement's
        /// idEntidad.
        /// </summary>
        private void migraDescargaMovimientosCreditos(MovimientoSucursal movimientoSucursal, ModoMovimiento modoMovimiento)
        {
            CreditoModelo creditoModelo = new CreditoModelo();
            creditoModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUBIDA ? TipoConexion.LOCAL : TipoConexion.WEB;
            MovimientosCredito movimientosCredito = creditoModelo.obtenerMovimientoCreditoPorId(movimientoSucursal.idEntidad);
            if (movimientosCredito != null)
            {
                creditoModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUBIDA ? TipoConexion.WEB : TipoConexion.LOCAL;
                movimientosCredito.movimientoSucursal = movimientoSucursal;
                creditoModelo.guardaMigradoDescargado(movimientosCredito, movimientoSucursal.tipoMovimiento);
            }
        }

        /// <summary>
        /// Builds the progress label. CLIENTE with idEntidad 15, description "X" and origin 2 gives
        /// "[Cliente:15 - X - Origen:2]". Codes without a case, such as CREDITO and
        /// MOVIMIENTOSUNIFORMES, leave tipo empty: "[:15 - X - Origen:2]".
        /// </summary>
        private string obtenerElementoProcesar(int codigoModelo, long idEntidad, string descripcionMovimiento, long idSucursalOrigen)
        {
            string elemento = "";
            string tipo = "";
            switch (codigoModelo)
            {
                case (int)CodigoModelo.EMPLEADO:
                    tipo = "Empleado";
                    break;
                case (int)CodigoModelo.PERSONA:
                    tipo = "Persona";
                    break;
                case (int)CodigoModelo.DOMICILIO:
                    tipo = "Domicilio";
                    break;
                case (int)CodigoModelo.COLONIA:
                    tipo = "Colonia";
                    break;
                case (int)CodigoModelo.USUARIO:
                    tipo = "Usuario";
                    break;
                case (int)CodigoModelo.CLIENTE:
                    tipo = "Cliente";
                    break;
                case (int)CodigoModelo.UBICACION:
                    tipo = "Ubicacion";
                    break;
                case (int)CodigoModelo.PROVEEDOR:
                    tipo = "Proveedor";
                    break;
                case (int)CodigoModelo.CAMION:
                    tipo = "Camion";
                    break;
                case (int)CodigoModelo.PRODUCTO:
                    tipo = "Producto";
                    break;
                case (int)CodigoModelo.SALDO_FAVOR:
                    tipo = "Saldo a Favor";
                    break;
                case (int)CodigoModelo.TELEFONO:
                    tipo = "Telefono de Cliente";
                    break;
                case (int)CodigoModelo.PROVEEDOR_PRODUCTO:
                    tipo = "Proveedor de Producto";
                    break;
                case (int)CodigoModelo.VALE:
                    tipo = "Vales";
                    break;
                case (int)CodigoModelo.PROMOCIONES:
                    tipo = "Promociones";
                    break;
                case (int)CodigoModelo.INCIDENCIA_CLIENTE:
                    tipo = "Incidencia de Cliente";
                    break;
                case (int)CodigoModelo.MOVIMIENTO_SALDO_FAVOR:
                    tipo = "Movimientode Saldo a Favor";
                    break;
                case (int)CodigoModelo.DATOS_FISCALES:
                    tipo = "Datos Fiscales de Cliente";
                    break;
                case (int)CodigoModelo.COLONIASFISCALES:
                    tipo = "Colonia Fiscal";
                    break;
                case (int)CodigoModelo.PAQUETES:
                    tipo = "Paquete";
                    break;
                case (int)CodigoModelo.MOVIMIENTOSCREDITO:
                    tipo = "Créditos";
                    break;
            }
            elemento = string.Format("[{0}:{1} - {2} - Origen:{3}]", tipo, idEntidad, descripcionMovimiento, idSucursalOrigen);
            return elemento;
        }

        /// <summary>
        /// Movements of a balance in favor use guardaMigradoDescargadoMovimientoSaldo, a separate
        /// save from the balance itself below.
        /// </summary>
        private void migraDescargaMovimientoSaldoFavor(MovimientoSucursal movimientoSucursal, ModoMovimiento modoMovimiento)
        {
            SaldoFavorModelo saldoFavorModelo = new SaldoFavorModelo();
            saldoFavorModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUBIDA ? TipoConexion.LOCAL : TipoConexion.WEB;
            MovimientosSaldoFavor movimientosSaldoFavor = saldoFavorModelo.movimientoSaldoFavorPorId(movimientoSucursal.idEntidad);
            if (movimientosSaldoFavor != null)
            {
                saldoFavorModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUBIDA ? TipoConexion.WEB : TipoConexion.LOCAL;
                movimientosSaldoFavor.movimientoSucursal = movimientoSucursal;
                saldoFavorModelo.guardaMigradoDescargadoMovimientoSaldo(movimientosSaldoFavor, movimientoSucursal.tipoMovimiento);
            }
        }

        /// <summary>
        /// The balance itself is saved through guardaMigradoDescargadoSaldoFavor on the same model
        /// type.
        /// </summary>
        private void migraDescargaSaldoFavor(MovimientoSucursal movimientoSucursal, ModoMovimiento modoMovimiento)
        {
            SaldoFavorModelo saldoFavorModelo = new SaldoFavorModelo();
            saldoFavorModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUBIDA ? TipoConexion.LOCAL : TipoConexion.WEB;
            SaldoFavor saldoFavor = saldoFavorModelo.saldoFavorPorId(movimientoSucursal.idEntidad);
            if (saldoFavor != null)
            {
                saldoFavorModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUBIDA ? TipoConexion.WEB : TipoConexion.LOCAL;
                saldoFavor.movimientoSucursal = movimientoSucursal;
                saldoFavorModelo.guardaMigradoDescargadoSaldoFavor(saldoFavor, movimientoSucursal.tipoMovimiento);
            }
        }

        /// <summary>
        /// Client incidents go through a ClienteModelo instance of their own, so its connection
        /// flips never affect clienteModeloFacturas.
        /// </summary>
        private void migraDescargaIncidenciaCliente(MovimientoSucursal movimientoSucursal, ModoMovimiento modoMovimiento)
        {
            ClienteModelo clienteModelo = new ClienteModelo();
            clienteModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUBIDA ? TipoConexion.LOCAL : TipoConexion.WEB;
            IncidenciaCliente incidenciaCliente = clienteModelo.incidenciaClientePorId(movimientoSucursal.idEntidad);
            if (incidenciaCliente != null)
            {
                clienteModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUBIDA ? TipoConexion.WEB : TipoConexion.LOCAL;
                incidenciaCliente.movimientoSucursal = movimientoSucursal;
                clienteModelo.guardaMigradoDescargado(incidenciaCliente, movimientoSucursal.tipoMovimiento);
            }
        }

        private void migraDescargaPromocion(MovimientoSucursal movimientoSucursal, ModoMovimiento modoMovimiento)
        {
            PromocionModelo promocionModelo = new PromocionModelo();
            promocionModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUBIDA ? TipoConexion.LOCAL : TipoConexion.WEB;
            Promocion promocion = promocionModelo.promocionPorId(movimientoSucursal.idEntidad);
            if (promocion != null)
            {
                promocionModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUBIDA ? TipoConexion.WEB : TipoConexion.LOCAL;
                promocion.movimientoSucursal = movimientoSucursal;
                promocionModelo.guardaMigradoDescargado(promocion, movimientoSucursal.tipoMovimiento);
            }
        }

        /// <summary>
        /// Employee: read by id from the source side, then saved with the movement attached.
        /// </summary>
        private void migraDescargaEmpleado(MovimientoSucursal movimientoSucursal, ModoMovimiento modoMovimiento)
        {
            EmpleadoModelo empleadoModelo = new EmpleadoModelo();
            empleadoModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUBIDA ? TipoConexion.LOCAL : TipoConexion.WEB;
            Empleado empleado = empleadoModelo.empleadoPorId(movimientoSucursal.idEntidad);
            if (empleado != null)
            {
                empleadoModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUBIDA ? TipoConexion.WEB : TipoConexion.LOCAL;
                empleado.movimientoSucursal = movimientoSucursal;
                empleadoModelo.guardaMigradoDescargado(empleado, movimientoSucursal.tipoMovimiento);
            }
        }

        /// <summary>
        /// PersonaModelo follows the same flip; migrar only calls this when a client, provider or
        /// employee parameter is active.
        /// </summary>
        private void migraDescargaPersona(MovimientoSucursal movimientoSucursal, ModoMovimiento modoMovimiento)
        {
            PersonaModelo personaModelo = new PersonaModelo();
            personaModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUBIDA ? TipoConexion.LOCAL : TipoConexion.WEB;
            Persona persona = personaModelo.personaPorId(movimientoSucursal.idEntidad);
            if (persona != null)
            {
                personaModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUBIDA ? TipoConexion.WEB : TipoConexion.LOCAL;
                persona.movimientoSucursal = movimientoSucursal;
                personaModelo.guardaMigradoDescargado(persona, movimientoSucursal.tipoMovimiento);
            }
        }

        /// <summary>
        /// Addresses share the PERSONA parameter rule in migrar; here only the read-then-save
        /// pattern applies.
        /// </summary>
        private void migraDescargaDomicilio(MovimientoSucursal movimientoSucursal, ModoMovimiento modoMovimiento)
        {
            DomicilioModelo domicilioModelo = new DomicilioModelo();
            domicilioModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUBIDA ? TipoConexion.LOCAL : TipoConexion.WEB;
            Domicilio domicilio = domicilioModelo.domicilioPorId(movimientoSucursal.idEntidad);
            if (domicilio != null)
            {
                domicilioModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUBIDA ? TipoConexion.WEB : TipoConexion.LOCAL;
                domicilio.movimientoSucursal = movimientoSucursal;
                domicilioModelo.guardaMigradoDescargado(domicilio, movimientoSucursal.tipoMovimiento);
            }
        }

        private void migraDescargaColonia(MovimientoSucursal movimientoSucursal, ModoMovimiento modoMovimiento)
        {
            ColoniaModelo coloniaModelo = new ColoniaModelo();
            coloniaModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUBIDA ? TipoConexion.LOCAL : TipoConexion.WEB;
            Colonia colonia = coloniaModelo.coloniaPorId(movimientoSucursal.idEntidad);
            if (colonia != null)
            {
                coloniaModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUBIDA ? TipoConexion.WEB : TipoConexion.LOCAL;
                colonia.movimientoSucursal = movimientoSucursal;
                coloniaModelo.guardaMigradoDescargado(colonia, movimientoSucursal.tipoMovimiento);
            }
        }

        private void migraDescargaUsuario(MovimientoSucursal movimientoSucursal, ModoMovimiento modoMovimiento)
        {
            UsuarioModelo usuarioModelo = new UsuarioModelo();
            usuarioModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUBIDA ? TipoConexion.LOCAL : TipoConexion.WEB;
            Usuario usuario = usuarioModelo.usuarioPorId(movimientoSucursal.idEntidad);
            if (usuario != null)
            {
                usuarioModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUBIDA ? TipoConexion.WEB : TipoConexion.LOCAL;
                usuario.movimientoSucursal = movimientoSucursal;
                usuarioModelo.guardaMigradoDescargado(usuario, movimientoSucursal.tipoMovimiento);
            }
        }

        private void migraDescargaCliente(MovimientoSucursal movimientoSucursal, ModoMovimiento modoMovimiento)
        {
            ClienteModelo clienteModelo = new ClienteModelo();
            clienteModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUBIDA ? TipoConexion.LOCAL : TipoConexion.WEB;
            Cliente cliente = clienteModelo.clientePorId(movimientoSucursal.idEntidad);
            if (cliente != null)
            {
                clienteModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUBIDA ? TipoConexion.WEB : TipoConexion.LOCAL;
                cliente.movimientoSucursal = movimientoSucursal;
                clienteModelo.guardaMigradoDescargado(cliente, movimientoSucursal.tipoMovimiento);
            }
        }

        private void migraDescargaTelefono(MovimientoSucursal movimientoSucursal, ModoMovimiento modoMovimiento)
        {
            TelefonoModelo telefonoModelo = new TelefonoModelo();
            telefonoModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUBIDA ? TipoConexion.LOCAL : TipoConexion.WEB;
            Telefono telefono = telefonoModelo.telefonoPorId(movimientoSucursal.idEntidad);
            // On BAJA the phone may already be gone at the source, so a stub carrying only
            // idTelefono is saved and the deletion still reaches the target. Any other movement
            // type with a missing phone saves nothing.
            if (telefono == null && movimientoSucursal.tipoMovimiento == TipoMovimiento.BAJA)
            {
                telefono = new Telefono
                {
                    idTelefono = movimientoSucursal.idEntidad
                };
            }
            if (telefono != null)
            {
                telefonoModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUBIDA ? TipoConexion.WEB : TipoConexion.LOCAL;
                telefono.movimientoSucursal = movimientoSucursal;
                telefonoModelo.guardaMigradoDescargado(telefono, movimientoSucursal.tipoMovimiento);
            }
        }

        private void migraDescargaDatosFiscales(MovimientoSucursal movimientoSucursal, ModoMovimiento modoMovimiento)
        {
            ClienteModelo clienteModelo = new ClienteModelo();
            clienteModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUBIDA ? TipoConexion.LOCAL : TipoConexion.WEB;
            // Fiscal data is read through obtenerDatosFiscales with idEntidad as the second
            // argument, the same call shape used for the invoice receiver.
            DatosFiscales datosFiscales = clienteModelo.obtenerDatosFiscales(0, movimientoSucursal.idEntidad, true, "", false);
            if (datosFiscales != null)
            {
                clienteModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUBIDA ? TipoConexion.WEB : TipoConexion.LOCAL;
                datosFiscales.movimientoSucursal = movimientoSucursal;
                clienteModelo.guardaMigradoDescargado(datosFiscales, movimientoSucursal.tipoMovimiento);
            }
        }

        private void migraDescargaColoniasFiscales(MovimientoSucursal movimientoSucursal, ModoMovimiento modoMovimiento)
        {
            CatalogosFacturacionModelo catalogosFacturacionModelo = new CatalogosFacturacionModelo();
            catalogosFacturacionModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUBIDA ? TipoConexion.LOCAL : TipoConexion.WEB;
            CfdiCodigoPostal cfdiCodigoPostal = catalogosFacturacionModelo.codigoPostalPorId(movimientoSucursal.idEntidad);
            if (cfdiCodigoPostal != null)
            {
                catalogosFacturacionModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUBIDA ? TipoConexion.WEB : TipoConexion.LOCAL;
                cfdiCodigoPostal.movimientoSucursal = movimientoSucursal;
                catalogosFacturacionModelo.guardaMigradoDescargado(cfdiCodigoPostal, movimientoSucursal.tipoMovimiento);
            }
        }

        private void migraDescargaPaquetes(MovimientoSucursal movimientoSucursal, ModoMovimiento modoMovimiento)
        {
            PaqueteModelo paqueteModelo = new PaqueteModelo();
            paqueteModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUBIDA ? TipoConexion.LOCAL : TipoConexion.WEB;
            // The package is looked up by id, with null as the second argument and false as the
            // third.
            Paquete paquete = paqueteModelo.buscarPaquetePorIdCodigo(movimientoSucursal.idEntidad, null, false);
            if (paquete != null)
            {
                paqueteModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUBIDA ? TipoConexion.WEB : TipoConexion.LOCAL;
                paquete.movimientoSucursal = movimientoSucursal;
                paqueteModelo.guardaMigradoDescargado(paquete, movimientoSucursal.tipoMovimiento);
            }
        }

        private void migraDescargaCreditos(MovimientoSucursal movimientoSucursal, ModoMovimiento modoMovimiento)
        {
            CreditoModelo creditoModelo = new CreditoModelo();
            creditoModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUBIDA ? TipoConexion.LOCAL : TipoConexion.WEB;
            // The credit is read through buscarSaldoCliente with idEntidad as the third argument
            // and DateTime.MinValue as the date.
            Credito credito = creditoModelo.buscarSaldoCliente(0, DateTime.MinValue, movimientoSucursal.idEntidad, true);
            if (credito != null)
            {
                creditoModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUBIDA ? TipoConexion.WEB : TipoConexion.LOCAL;
                credito.movimientoSucursal = movimientoSucursal;
                creditoModelo.guardaMigradoDescargado(credito, movimientoSucursal.tipoMovimiento);
            }
        }

        private void migraDescargaVale(MovimientoSucursal movimientoSucursal, ModoMovimiento modoMovimiento)
        {
            ValeModelo valeModelo = new ValeModelo();
            valeModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUBIDA ? TipoConexion.LOCAL : TipoConexion.WEB;
            Vale vale = valeModelo.valePorId(movimientoSucursal.idEntidad);
            if (vale != null)
            {
                valeModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUBIDA ? TipoConexion.WEB : TipoConexion.LOCAL;
                vale.movimientoSucursal = movimientoSucursal;
                valeModelo.guardaMigradoDescargado(vale, movimientoSucursal.tipoMovimiento);
            }
        }

        private void migraDescargaProveedor(MovimientoSucursal movimientoSucursal, ModoMovimiento modoMovimiento)
        {
            ProveedorModelo proveedorModelo = new ProveedorModelo();
            proveedorModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUBIDA ? TipoConexion.LOCAL : TipoConexion.WEB;
            Proveedor proveedor = proveedorModelo.proveedorPorId(movimientoSucursal.idEntidad);
            if (proveedor != null)
            {
                proveedorModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUBIDA ? TipoConexion.WEB : TipoConexion.LOCAL;
                proveedor.movimientoSucursal = movimientoSucursal;
                proveedorModelo.guardaMigradoDescargado(proveedor, movimientoSucursal.tipoMovimiento);
            }
        }

        private void migraDescargaProveedorProducto(MovimientoSucursal movimientoSucursal, ModoMovimiento modoMovimiento)
        {
            ProveedorProductoModelo proveedorProductoModelo = new ProveedorProductoModelo();
            proveedorProductoModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUBIDA ? TipoConexion.LOCAL : TipoConexion.WEB;
            ProveedorProducto proveedorProducto = proveedorProductoModelo.proveedorProductoPorId(movimientoSucursal.idEntidad);
            // Same BAJA rule as phones: a stub with only idProveedorProducto lets the deletion
            // reach the target.
            if (proveedorProducto == null && movimientoSucursal.tipoMovimiento == TipoMovimiento.BAJA)
            {
                proveedorProducto = new ProveedorProducto
                {
                    idProveedorProducto = movimientoSucursal.idEntidad
                };
            }
            if (proveedorProducto != null)
            {
                proveedorProductoModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUBIDA ? TipoConexion.WEB : TipoConexion.LOCAL;
                proveedorProducto.movimientoSucursal = movimientoSucursal;
                proveedorProductoModelo.guardaMigradoDescargado(proveedorProducto, movimientoSucursal.tipoMovimiento);
            }
        }

        private void migraDescargaCamion(MovimientoSucursal movimientoSucursal, ModoMovimiento modoMovimiento)
        {
            CamionModelo camionModelo = new CamionModelo();
            camionModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUBIDA ? TipoConexion.LOCAL : TipoConexion.WEB;
            Camion camion = camionModelo.camionPorId(movimientoSucursal.idEntidad);
            if (camion != null)
            {
                camionModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUBIDA ? TipoConexion.WEB : TipoConexion.LOCAL;
                camion.movimientoSucursal = movimientoSucursal;
                camionModelo.guardaMigradoDescargado(camion, movimientoSucursal.tipoMovimiento);
            }
        }

        private void migraDescargaProducto(MovimientoSucursal movimientoSucursal, ModoMovimiento modoMovimiento)
        {
            ProductoModelo productoModelo = new ProductoModelo();
            productoModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUBIDA ? TipoConexion.LOCAL : TipoConexion.WEB;

            // IMAGEN movements never read a product: the image is pushed on SUBIDA or pulled on
            // DESCARGA by id, then a Producto carrying only the movement is saved to record it.
            // tipoConexion stays on the source side for all three calls.
            if (movimientoSucursal.tipoMovimiento == TipoMovimiento.IMAGEN)
            {
                if (modoMovimiento == ModoMovimiento.SUBIDA)
                {
                    productoModelo.subirImagen(movimientoSucursal.idEntidad);
                }
                else
                {
                    productoModelo.bajarImagen(movimientoSucursal.idEntidad);
                }

                productoModelo.guardaMigradoDescargado(new Producto { movimientoSucursal = movimientoSucursal }, movimientoSucursal.tipoMovimiento);
            }
            else
            {
                // Unlike the other helpers, the lookup also takes the origin branch of the
                // movement.
                Producto producto = productoModelo.productoPorId(movimientoSucursal.idEntidad, movimientoSucursal.idSucursalOrigen);
                if (producto != null)
                {
                    // On DESCARGA a branch row for the current branch is built from the downloaded
                    // product's stock, location, status, daily average and classification, so the
                    // local save writes this branch's own values.
                    if (modoMovimiento == ModoMovimiento.DESCARGA) {
                        producto.productoSucursal = new ProductoSucursal
                        {
                            idProducto = producto.idProducto,
                            idSucursal = UsuarioLoginCache.sucursalActual.idSucursal,
                            reorden = producto.reorden,
                            existencia = producto.existencia,
                            ubicacion = producto.ubicacion,
                            estatus = producto.estatus,
                            fechaModificacion = DateTime.Now,
                            promedioVentaDiario = producto.promedioVentaDiario,
                            clasificacion = producto.clasificacion
                        };
                    }
                    productoModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUBIDA ? TipoConexion.WEB : TipoConexion.LOCAL;
                    producto.movimientoSucursal = movimientoSucursal;
                    
                    // productoSucursal is never null here, since it was built above for every
                    // DESCARGA; ALTA marks both objects as coming from the internet update.
                    if(modoMovimiento == ModoMovimiento.DESCARGA && movimientoSucursal.tipoMovimiento == TipoMovimiento.ALTA)
                    {
                        producto.vieneDeActualizacionInternet = true;
                        producto.productoSucursal.vieneDeActualizacionInternet = true;
                    }

                    productoModelo.guardaMigradoDescargado(producto, movimientoSucursal.tipoMovimiento);
                }
            }
        }

        /// <summary>
        /// Locations follow the same read-then-save pattern, flipping between LOCAL and WEB.
        /// </summary>
        private void migraDescargaUbicacion(MovimientoSucursal movimientoSucursal, ModoMovimiento modoMovimiento)
        {
            UbicacionModelo ubicacionModelo = new UbicacionModelo();
            ubicacionModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUBIDA ? TipoConexion.LOCAL : TipoConexion.WEB;
            Ubicacion ubicacion = ubicacionModelo.ubicacionPorId(movimientoSucursal.idEntidad);
            if (ubicacion != null)
            {
                ubicacionModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUBIDA ? TipoConexion.WEB : TipoConexion.LOCAL;
                ubicacion.movimientoSucursal = movimientoSucursal;
                ubicacionModelo.guardaMigradoDescargado(ubicacion, movimientoSucursal.tipoMovimiento);
            }
        }

        /// <summary>
        /// Downloads web changes. Lists WEB movements in DESCARGA mode from the start date, skips
        /// ones already executed locally and dispatches the rest with no parameter gates.
        /// </summary>
        private void descargar()
        {
            muestraOculta(lblMensaje, true);
            cambiarMensaje(lblMensaje, "Buscando movimientos para descargar");
            // The list comes from WEB; the loop then switches the same model to LOCAL for the
            // execution check, and it stays LOCAL after this method.
            movimientoSucursalModelo.tipoConexion = TipoConexion.WEB;
            IEnumerable<MovimientoSucursal> movimientos = movimientoSucursalModelo.listaMovimientos(ModoMovimiento.DESCARGA, int.Parse(txtFechaInicio.Value.ToString("yyMMdd")));
            int totalMovimientos = movimientos.Count(), consecutivo = 0;
            string nombreItemProcesar = "";
            foreach (MovimientoSucursal movimientoSucursal in movimientos)
            {
                // Cancel ends the loop; remaining movements wait for a later run.
                if (procesoCancelado) { break; }
                muestraOculta(lblMensaje, true);
                consecutivo++;
                nombreItemProcesar = obtenerElementoProcesar(movimientoSucursal.codigoModelo, movimientoSucursal.idEntidad, movimientoSucursal.descripcion, movimientoSucursal.idSucursalOrigen);
                cambiarMensaje(lblMensaje, string.Format("Descargando {0} de {1} Movimiento(s)\n{3}\n{2}", consecutivo, totalMovimientos, nombreItemProcesar, movimientoSucursal.fechaCreacion.ToShortDateString()));
                movimientoSucursal.modoMovimiento = ModoMovimiento.DESCARGA;
                movimientoSucursal.fechaModificacion = DateTime.Now;
                // Ejecutado is set only on the in-memory movement; this loop does not save it, and
                // it reaches the target through the entity's movimientoSucursal.
                movimientoSucursal.estatus = (int)EstatusMoSucursal.Ejecutado;
                movimientoSucursalModelo.tipoConexion = TipoConexion.LOCAL;
                // A movement already executed locally is skipped, so rerunning over the same dates
                // does not apply a change twice.
                if(movimientoSucursalModelo.validarEjecucionExistente(movimientoSucursal.idMovimientoSucursal)) { continue; }
                // Unlike migrar, no AFECTAR_INTERNET parameters are checked before dispatch.
                switch (movimientoSucursal.codigoModelo)
                {
                    case (int)CodigoModelo.EMPLEADO:
                        migraDescargaEmpleado(movimientoSucursal, ModoMovimiento.DESCARGA);
                        break;
                    case (int)CodigoModelo.PERSONA:
                        migraDescargaPersona(movimientoSucursal, ModoMovimiento.DESCARGA);
                        break;
                    case (int)CodigoModelo.DOMICILIO:
                        migraDescargaDomicilio(movimientoSucursal, ModoMovimiento.DESCARGA);
                        break;
                    case (int)CodigoModelo.COLONIA:
                        migraDescargaColonia(movimientoSucursal, ModoMovimiento.DESCARGA);
                        break;
                    case (int)CodigoModelo.USUARIO:
                        migraDescargaUsuario(movimientoSucursal, ModoMovimiento.DESCARGA);
                        break;
                    case (int)CodigoModelo.CLIENTE:
                        migraDescargaCliente(movimientoSucursal, ModoMovimiento.DESCARGA);
                        break;
                    case (int)CodigoModelo.PROVEEDOR:
                        migraDescargaProveedor(movimientoSucursal, ModoMovimiento.DESCARGA);
                        break;
                    case (int)CodigoModelo.CAMION:
                        migraDescargaCamion(movimientoSucursal, ModoMovimiento.DESCARGA);
                        break;
                    case (int)CodigoModelo.PRODUCTO:
                        migraDescargaProducto(movimientoSucursal, ModoMovimiento.DESCARGA);
                        break;
                    case (int)CodigoModelo.SALDO_FAVOR:
                        migraDescargaSaldoFavor(movimientoSucursal, ModoMovimiento.DESCARGA);
                        break;
                    case (int)CodigoModelo.TELEFONO:
                        migraDescargaTelefono(movimientoSucursal, ModoMovimiento.DESCARGA);
                        break;
                    case (int)CodigoModelo.PROVEEDOR_PRODUCTO:
                        migraDescargaProveedorProducto(movimientoSucursal, ModoMovimiento.DESCARGA);
                        break;
                    case (int)CodigoModelo.VALE:
                        migraDescargaVale(movimientoSucursal, ModoMovimiento.DESCARGA);
                        break;
                    case (int)CodigoModelo.PROMOCIONES:
                        migraDescargaPromocion(movimientoSucursal, ModoMovimiento.DESCARGA);
                        break;
                    case (int)CodigoModelo.INCIDENCIA_CLIENTE:
                        migraDescargaIncidenciaCliente(movimientoSucursal, ModoMovimiento.DESCARGA);
                        break;
                    case (int)CodigoModelo.MOVIMIENTO_SALDO_FAVOR:
                        migraDescargaMovimientoSaldoFavor(movimientoSucursal, ModoMovimiento.DESCARGA);
                        break;
                    case (int)CodigoModelo.DATOS_FISCALES:
                        migraDescargaDatosFiscales(movimientoSucursal, ModoMovimiento.DESCARGA);
                        break;
                    case (int)CodigoModelo.COLONIASFISCALES:
                        migraDescargaColoniasFiscales(movimientoSucursal, ModoMovimiento.DESCARGA);
                        break;
                    case (int)CodigoModelo.PAQUETES:
                        migraDescargaPaquetes(movimientoSucursal, ModoMovimiento.DESCARGA);
                        break;
                    case (int)CodigoModelo.CREDITO:
                        migraDescargaCreditos(movimientoSucursal, ModoMovimiento.DESCARGA);
                        break;
                    case (int)CodigoModelo.MOVIMIENTOSCREDITO:
                        migraDescargaMovimientosCreditos(movimientoSucursal, ModoMovimiento.DESCARGA);
                        break;
                    case (int)CodigoModelo.MOVIMIENTOSUNIFORMES:
                        migraDescargaMovimientosUniformes(movimientoSucursal, ModoMovimiento.DESCARGA);
                        break;
                }
            }

            muestraOculta(lblMensaje, false);
        }

        /// <summary>
        /// The timer is enabled at design time with an interval of 300000 ms, one run every five
        /// minutes while the form is open; ticks during a run are dropped by the enProceso guard.
        /// </summary>
        private void tmrActualizacionAutomatica_Tick(object sender, EventArgs e)
        {
            procesar();
        }

        /// <summary>
        /// Lowers the shared flag on close; enProceso and any background work are not stopped here.
        /// </summary>
        private void frmBatch_FormClosing(object sender, FormClosingEventArgs e)
        {
            Procesos.procesandoBatch = false;
        }
    }
}
