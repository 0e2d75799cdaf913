/*
 * Drives invoice stamping for this form through a SignalR hub and an HTTP endpoint. On load it
 * sets the initial buttons from the sections grid. It then opens two connections to the same
 * facturahub URL: one receives stamping and document-generation results, the other receives client
 * connection confirmations. After the confirmation hub has started, it posts a connection
 * announcement, and Facturar stays disabled until the server confirms this form's client name.
 * Results are matched to the form's controlFactura by codigoFacturacion; they update the grid rows
 * and the comprobante model, write the returned PDF and XML files, and switch which action buttons
 * are visible.
 */
using Common.Cache;
using Common.Response;
using Common.Utils;
using Common.Validations;
using Common.ValueObjects;
using Domain.Models;
using Microsoft.AspNetCore.SignalR.Client;
using Presentation.Reportes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Windows.Forms;
using static Common.DI.DIContenedor;
using static Common.Utils.Listas;
using static Common.Utils.Utils;

namespace Presentation.Formularios
{
    public partial class frmFacturacionContpaqiSignalR : Form, Common.Contracts.IOpenerRegresoProducto, Common.Contracts.IOpenerFacturas
    {
        /// <summary>
        /// Order matters here: buttons are set from the grid first, then both hubs are opened, and
        /// the announcement is sent last.
        /// </summary>
        private async void frmFacturacion_Load(object sender, EventArgs e)
        {
            agregarTips(); //Se agregan los tips

            dgvSecciones.ClearSelection();

            // For an element that is already an invoice, has been sent to invoicing or is an
            // elaborated invoice, the save-only button is hidden.
            if (Utils.inList<TipoElemento>(tipoElemento, TipoElemento.FACTURA, TipoElemento.ENVIADO_FACTURACION, TipoElemento.FACTURA_ELABORADA))
            {
                btnGuardarInformacion.Visible = false;
            }

            // Se procesarán las secciones conforme el LlamdoSP nos regrese
            // para hacer visibles los botones de Enviar, Comprobantes y Generar Factura
            procesarSecciones();

            // conexionProcesoControl is async void and is not awaited, so it returns at its
            // StartAsync and the result hub connects alongside the client hub below; its failure
            // handler can disable Facturar on its own.
            conexionProcesoControl();

            // Awaited so that the confirmation handler is registered and the hub has started
            // before the announcement is posted. If StartAsync fails, the exception is caught
            // inside and the announcement is still posted.
            await conexionClienteSignalR();

            // The announcement is posted once the client hub is connected. Facturar is enabled only
            // when the server echoes back this form's nombreCliente through
            // ConfirmacionConexionClienteSignalR.
            conexionClienteSignalRDTO.proceso = ProcesoControlFactura.CONEXION_CLIENTE;
            mandarClienteSignalR(conexionClienteSignalRDTO);
        }

        /// <summary>
        /// Disables Facturar and builds the client hub connection with automatic reconnect. It
        /// registers the confirmation handler and then starts the connection. A start failure is
        /// only reported in lblMensaje, which leaves Facturar disabled.
        /// </summary>
        private async System.Threading.Tasks.Task conexionClienteSignalR()
        {
            btnFacturar.Enabled = false;

            _conexionClienteSignalR = new HubConnectionBuilder()
                            .WithUrl($"{Utils.urlHubs}facturahub")
                            .WithAutomaticReconnect()
                            .Build();

            // SignalR client callbacks run off the UI thread, so control updates are marshalled
            // onto the form's thread with BeginInvoke.
            _conexionClienteSignalR.On<Common.Objetos.ConexionClienteSignalRDTO>("ConfirmacionConexionClienteSignalR", (respuesta) =>
            {
                // Once the form is disposed, its controls are not touched and a message box is
                // shown instead.
                if (this.IsDisposed)
                    MessageBox.Show("El control ya no está disponible");
                else
                {
                    this.BeginInvoke((Action)(() =>
                    {
                        // The hub sends every client's confirmation to all clients; another
                        // client's confirmation leaves this form connected once its own has come.
                        if (respuesta.nombreCliente == conexionClienteSignalRDTO.nombreCliente)
                        {
                            btnFacturar.Enabled = true;

                            procesarMensajes(lblConexion, "Conectado", true, Color.MediumSeaGreen);

                            hayConexion = true;
                        }
                        else if (!hayConexion)
                        {
                            btnFacturar.Enabled = false;

                            procesarMensajes(lblConexion, "No Conectado", true, Color.IndianRed);

                            hayConexion = false;
                        }
                    }));
                }
            });

            try
            {
                await _conexionClienteSignalR.StartAsync();
            }
            catch (Exception)
            {
                procesarMensajes(lblMensaje, "El cliente no se pudo conectar al servidor", true, Color.IndianRed);
            }
        }

        /// <summary>
        /// Posts the DTO as UTF-8 JSON to Factura/ConexionClienteSignalR through the shared
        /// ApiClient. A non-success status or a thrown exception marks the form disconnected and
        /// disables Facturar. A success does not enable Facturar; that waits for the hub
        /// confirmation. Because this is async void, the caller does not wait for it.
        /// </summary>
        private async void mandarClienteSignalR(Common.Objetos.ConexionClienteSignalRDTO conexionClienteSignalRDTO)
        {
            try
            {
                var json = System.Text.Json.JsonSerializer.Serialize(conexionClienteSignalRDTO);
                var content = new StringContent(json, Encoding.UTF8, "application/json");

                var response = await ApiClient.Instance.PostAsync($"Factura/ConexionClienteSignalR", content);

                if (response.IsSuccessStatusCode)
                {
                    var resultado = await response.Content.ReadAsStringAsync();
                }
                else
                {
                    var errorBody = await response.Content.ReadAsStringAsync();

                    procesarMensajes(lblMensaje, "El cliente no se pudo conectar", true, Color.IndianRed);

                    btnFacturar.Enabled = false;
                    hayConexion = false;
                }
            }
            catch (Exception)
            {
                procesarMensajes(lblMensaje, "Error de conexión, el cliente no se pudo conectar", true, Color.IndianRed);

                btnFacturar.Enabled = false;
                hayConexion = false;
            }
        }

        /// <summary>
        /// Status helper used for both lblConexion and lblMensaje: it shows the control and sets
        /// its colour and text in one call.
        /// </summary>
        private void procesarMensajes(Control control, string textoControl, bool visibleActivo, Color color)
        {
            control.Visible = visibleActivo;
            control.BackColor = color;
            control.Text = textoControl;
        }

        /// <summary>
        /// Builds a second connection to the same facturahub URL, this one for stamping and
        /// document-generation results, and starts it.
        /// </summary>
        private async void conexionProcesoControl()
        {
            _conexion = new HubConnectionBuilder()
                            .WithUrl($"{Utils.urlHubs}facturahub")
                            .WithAutomaticReconnect()
                            .Build();

            _conexion.On<Respuesta>("RespuestaControlFactura", (respuesta) =>
            {
                if (this.IsDisposed)
                    MessageBox.Show("El control ya no está disponible");
                else
                {
                    this.BeginInvoke((Action)(() =>
                    {
                        procesarResultado(respuesta);

                        // Facturar is re-enabled after every response, including responses that
                        // procesarResultado ignores because they belong to another invoice.
                        btnFacturar.Enabled = true;
                    }));
                }
            });

            try
            {
                await _conexion.StartAsync();
            }
            catch (Exception)
            {
                // A failed start disables Facturar and clears hayConexion; a later confirmation on
                // the client hub can still enable it again.
                procesarMensajes(lblMensaje, "Error al conectar", true, Color.IndianRed);

                btnFacturar.Enabled = false;
                hayConexion = false;
            }
        }

        /// <summary>
        /// Deserializes the response's Data into a ControlFactura and branches on its proceso.
        /// SELLADO_FACTURA updates the grid rows and the model, then saves the files.
        /// GENERAR_DOCUMENTOS only saves the files and updates the model. Any other proceso value
        /// leaves the form unchanged.
        /// </summary>
        private void procesarResultado(Respuesta respuesta)
        {
            // Data goes through ToString before deserializing, so its string form must be
            // ControlFactura JSON; a null Data throws here.
            Common.Entities.ControlFactura respuestaJSON = System.Text.Json.JsonSerializer.Deserialize<Common.Entities.ControlFactura>(respuesta.Data.ToString());

            // Both hubs broadcast on the same "facturahub" endpoint, so a response is applied only
            // when its codigoFacturacion matches this form's controlFactura. Responses for other
            // invoices are ignored, also while this form has no controlFactura yet.
            if (respuestaJSON != null && controlFactura != null && respuestaJSON.codigoFacturacion == controlFactura.codigoFacturacion)
            {
                List<Common.Entities.SeccionFactura> listaSecciones = respuestaJSON.secciones;

                if (respuestaJSON.proceso == ProcesoControlFactura.SELLADO_FACTURA)
                {
                    foreach (DataGridViewRow fila in dgvSecciones.Rows)
                    {
                        // Each grid row takes the first section with the same section number,
                        // serie and folio. A colNumeroSeccion cell that is not an integer makes
                        // int.Parse throw.
                        Common.Entities.SeccionFactura seccion = respuestaJSON.secciones.Where(x => x.numeroSeccion == int.Parse(fila.Cells["colNumeroSeccion"].Value.ToString()) && x.serie == fila.Cells["colSerie"].Value.ToString() && x.folio == fila.Cells["colFolio"].Value.ToString()).FirstOrDefault();

                        if (seccion != null)
                        {
                            // A section with an empty or whitespace-only message leaves its row
                            // unchanged and is not passed to actualizarResultado.
                            if (seccion.mensaje != null && seccion.mensaje.Trim().Length > 0)
                            {
                                fila.Cells["colResultado"].Value = seccion.exito ? "OK" : "ERR";
                                fila.Cells["colMensajes"].Value = seccion.mensaje;
                                fila.Cells["colTimbrado"].Value = seccion.timbrado.ToString();

                                // The logged-in user is recorded as both the modifier and the
                                // stamper of the section's document before the model is updated.
                                seccion.documento.usuarioModificacion = UsuarioLoginCache.username;
                                seccion.documento.usuarioTimbrado = UsuarioLoginCache.username;

                                // A timbrado of 1 colours the result, timbrado, serie and folio
                                // cells green. Any other value colours only the result cell red,
                                // so a row with exito true but timbrado 0 shows OK on red.
                                if (seccion.timbrado == 1)
                                {
                                    fila.Cells["colResultado"].Style.BackColor = Color.SeaGreen;
                                    fila.Cells["colTimbrado"].Style.BackColor = Color.SeaGreen;
                                    fila.Cells["colSerie"].Style.BackColor = Color.SeaGreen;
                                    fila.Cells["colFolio"].Style.BackColor = Color.SeaGreen;
                                }
                                else
                                {
                                    fila.Cells["colResultado"].Style.BackColor = Color.IndianRed;
                                }

                                cFDIComprobanteModelo.actualizarResultado(seccion);
                            }
                        }
                    }

                    //Una vez actualizado todo se pone invisible el picture box
                    pbProcesando.Visible = false;

                    if (respuesta.Exito == 1)
                    {
                        Mensajes.alert(respuesta.Mensage, this.Text);

                        // Files are written only after the success alert. If any section's file
                        // fails to decode or write, the buttons are left as they were.
                        bool reslutado = procesarComprobantes(listaSecciones);

                        if (reslutado)
                        {
                            btnEnviar.Visible = true;
                            btnComprobantes.Visible = true;
                            btnGenerarDocumentos.Visible = false;
                            btnFacturar.Visible = false;
                            btnGuardarInformacion.Visible = false;
                        }
                    }
                    else
                    {
                        // With a single section, the server message is shown directly; with
                        // several, the user is sent to the per-row messages in the grid.
                        if (dgvSecciones.Rows.Count == 1)
                        {
                            Mensajes.alert(respuesta.Mensage, this.Text);
                        }
                        else
                        {
                            Mensajes.alert("Favor de validar los errores en la parte de las secciones.", this.Text);
                        }
                    }
                }
                else if (respuestaJSON.proceso == ProcesoControlFactura.GENERAR_DOCUMENTOS)
                {
                    //Una vez actualizado todo se pone invisible el picture box
                    pbProcesando.Visible = false;

                    if (respuesta.Exito == 1)
                    {
                        Mensajes.alert(respuesta.Mensage, this.Text);

                        bool reslutado = procesarComprobantes(listaSecciones);

                        if (reslutado)
                        {
                            btnEnviar.Visible = true;
                            btnComprobantes.Visible = true;
                            btnGenerarDocumentos.Visible = false;
                            btnFacturar.Visible = false;
                            btnGuardarInformacion.Visible = false;

                            // Unlike the stamping branch, every section is passed to the model
                            // here, and only after all files were saved.
                            foreach (Common.Entities.SeccionFactura seccion in listaSecciones)
                            {
                                cFDIComprobanteModelo.actualizarResultado(seccion);
                            }
                        }
                    }
                    else
                    {
                        Mensajes.alert("No se pudieron generar los Comprobantes.", this.Text);
                    }
                }
            }
        }

        /// <summary>
        /// Writes each successful section's PDF and XML into SdkRutaComprobantes, named serie plus
        /// folio plus the extension. For example, serie A and folio 15 give A15.pdf and A15.xml.
        /// The path is a plain concatenation, so the configured folder must end with a separator.
        /// Here resultado marks a failure: one failed section makes the return value false, while
        /// the later sections are still written.
        /// </summary>
        private bool procesarComprobantes(List<Common.Entities.SeccionFactura> secciones)
        {
            bool resultado = false;

            foreach (Common.Entities.SeccionFactura seccion in secciones)
            {
                try
                {
                    // The non-short-circuit & reads documento even when exito is false, so a null
                    // documento throws and counts as a failure.
                    if (seccion.exito & seccion.documento.documentosGenerados)
                    {
                        if (seccion.PdfBase64 != null && seccion.PdfBase64.Trim().Length > 0)
                        {
                            byte[] pdfBytes = Convert.FromBase64String(seccion.PdfBase64); //Pasamos a bytes el archivo en base 64 
                            System.IO.File.WriteAllBytes(configuracion.SdkRutaComprobantes + seccion.serie + seccion.folio + ".pdf", pdfBytes); //Guardamos el archivo
                        }

                        if (seccion.XmlBase64 != null && seccion.XmlBase64.Trim().Length > 0)
                        {
                            byte[] xmlBytes = Convert.FromBase64String(seccion.XmlBase64); //Pasamos a bytes el archivo en base 64 
                            System.IO.File.WriteAllBytes(configuracion.SdkRutaComprobantes + seccion.serie + seccion.folio + ".xml", xmlBytes); //Guardamos el archivo
                        }
                    }
                }
                catch
                {
                    resultado = true;
                }
            }

            if (resultado)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Sets the initial buttons from the grid. Facturar shows when any row's colTimbrado is not
        /// "1", and an empty grid hides it. With a loaded controlFactura, Generar Documentos
        /// appears when some section lacks documents and every row is stamped; when all sections
        /// have documents, Enviar and Comprobantes show.
        /// </summary>
        private void procesarSecciones()
        {
            bool resultado = false;

            foreach (DataGridViewRow fila in dgvSecciones.Rows)
            {
                if (!fila.Cells["colTimbrado"].Value.ToString().Equals("1"))
                {
                    resultado = true;
                    break;
                }
            }

            btnFacturar.Visible = resultado;

            if (controlFactura != null) //Si es un retraso
            {
                //Si es asi nos importa que se hayan timbrado y que se tengan generados los documentos
                if (controlFactura.secciones.Any(x => x.documento.documentosGenerados == false))
                {
                    if (resultado == false) //Si ya se timbraron mostramos el boton de Generar Documentos
                    {
                        btnGenerarDocumentos.Visible = true;
                    }
                }
                else
                {
                    btnEnviar.Visible = true;
                    btnComprobantes.Visible = true;
                }
            }
        }

        private void agregarTips()
        {
            ToolTip tips = new ToolTip();

            tips.SetToolTip(btnEnviar, "Enviar por correo");
            tips.SetToolTip(btnRefrescar, "Cargar productos iniciales");
            tips.SetToolTip(btnAgregarSeccion, "Agregar sección");
            tips.SetToolTip(chkAgregarSeccion, "Agregar secciones");
            tips.SetToolTip(btnGuardarInformacion, "Solo guardar la información");
            tips.SetToolTip(btnError, "Ver Errores");
            tips.SetToolTip(btnDatosFiscales, "Seleccionar datos fiscales");
            tips.SetToolTip(btnComprobantes, "Ver archivos");
            tips.SetToolTip(btnGenerarDocumentos, "Generar Comprobantes");
            tips.SetToolTip(btnFacturar, "Generar Factura");
            tips.SetToolTip(btnProgramar, "Programar Facturación");
        }

        /// <summary>
        /// Función que carga los catálogos en la combobox
        /// </summary>
        /// <param name="documento"></param>
        private void cargarCatalogos(Common.Contpaqi.Documento documento = null)
        {
            // With no document, the combos are bound to their catalog sources. With a document,
            // only the selections are set, so the unbound call must run first for SelectedValue to
            // find matching items.
            if (documento == null)
            {
                //Carga combobox de formas de pago
                cboFormaPago.DisplayMember = "descripcion";
                cboFormaPago.ValueMember = "formaPago";
                cboFormaPago.DataSource = catalogosFacturacionModelo.catalogoFormaPago(false);

                //Carga combobox de metodos de pago
                cboMetodoPago.DisplayMember = "descripcion";
                cboMetodoPago.ValueMember = "metodoPago";
                cboMetodoPago.DataSource = catalogosFacturacionModelo.catalogoMetodoPago(false);

                cboMoneda.DisplayMember = "descripcion";
                cboMoneda.ValueMember = "moneda";
                cboMoneda.DataSource = catalogoMonedasContpaqi();

                cboRegimenFiscalReceptor.DisplayMember = "descripcion";
                cboRegimenFiscalReceptor.ValueMember = "regimenFiscal";
                cboRegimenFiscalReceptor.DataSource = catalogosFacturacionModelo.catalogoRegimenFiscal(false);

                cboUsoCfdi.DisplayMember = "descripcion";
                cboUsoCfdi.ValueMember = "usoCfdi";
                cboUsoCfdi.DataSource = catalogosFacturacionModelo.catalogoUsoCfdi(false);
            }
            else
            {
                cboFormaPago.SelectedValue = documento.formaPago;
                cboMetodoPago.SelectedValue = documento.metodoPago;
                // Moneda is selected by its string form and is locked once a document is loaded.
                cboMoneda.SelectedValue = documento.moneda.ToString();
                cboMoneda.Enabled = false;

                txtSerie.Text = documento.serie;
                txtFolio.Text = documento.folio.ToString();

                // A document that is not sectioned and is not REMISION_POLIZA gets a single row
                // written at index 0, using configuracion.serie. Its timbrado is stored as "1" or
                // "0", the same text procesarSecciones compares against.
                if (!documento.seccionada && documento.elemento != TipoElemento.REMISION_POLIZA)
                {
                    object[] factura = { documento.idSeccionFactura, documento.numeroSeccion, configuracion.serie, documento.folio, documento.monto, documento.timbrado ? "1" : "0", documento.idDocumentoContpaqi };
                    dFacturas.modificarControles(0, dgvSecciones, factura, false);
                }

                cboUsoCfdi.SelectedValue = documento.usoCfdi;
                txtObservaciones.Text = documento.observaciones;

                // The fiscal data is looked up again by its id, and the receptor fields are filled
                // only when a record comes back.
                datosFiscales = clienteModelo.obtenerDatosFiscales(0L, documento.datosFiscales.idDatosFiscales, true, "", false);

                if (datosFiscales != null)
                {
                    cargarDatosReceptor(datosFiscales);
                }
            }
        }

        /// <summary>
        /// Starts stamping through procesarFacturaSignalR with SELLADO_FACTURA; procesarResultado
        /// handles the SELLADO_FACTURA responses when RespuestaControlFactura delivers them.
        /// </summary>
        private void btnFacturar_Click(object sender, EventArgs e)
        {
            procesarFacturaSignalR(false, ProcesoControlFactura.SELLADO_FACTURA);
        }
    }
}
