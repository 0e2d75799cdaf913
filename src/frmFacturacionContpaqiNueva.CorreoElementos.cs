/*
 * Lets the user add tickets and remissions to an invoice, send or regenerate its documents, and
 * keep the totals and sections in step. Pressing Enter in txtConsecutivoElemento checks the
 * section state, then buscarElemento sends the search to buscarTicket or buscarRemision. Each of
 * those checks for duplicates, an already stamped folio, payment and payment date before
 * cargarConceptos loads the products. calcularTotales sums the product grid into txtTotal and
 * copies the total into the section grid. Sending goes through a REST call when configuracion.tipo
 * is "WS", and otherwise by mail using the cached comprobantesRemision list, which
 * btnComprobantes_Click also fills and reuses.
 */
using RestSharp;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Domain.Models;
using Common.ValueObjects;
using Common.Entities;
using Common.Objetos;
using Common.Response;
using Common.Cache;
using Newtonsoft.Json;
using Common.Contpaqi;
using Presentation.Clases;
using Common.Contracts;
using Presentation.ContpaqiOperaciones;
using Presentation.Formularios.Modales;
using Presentation.Clases.Modelo;
using Presentation.Formularios.Telecomunicaciones;
using Common.Utils;
using static Common.Delegados.DBackgroundWorkerAsyncArgumentMessage;
using static Common.Delegados.DFacturas;
using Common.Objetos.Contpaqi;
using Common.Objetos.Telecomunicaciones;
using Common.Objetos.Facturacion;
using Common.Mensaging;

namespace Presentation.Formularios
{
    public partial class frmFacturacionContpaqiNueva : Form, IOpenerRegresoProducto, IOpenerFacturas
    {
        #region Envio
        /// <summary>
        /// Sends a GET request built from the system, the series and folio joined with no
        /// separator, the client id and the current branch id. For example, series "A" and folio
        /// "15" give the segment "A15". It returns nothing and only reports the outcome to the
        /// user.
        /// </summary>
        private void PostItem()
        {
            var clientREst = new RestClient(configuracion.url);
            var request = new RestRequest(String.Format("/factura/enviar/{0}/{1}{2}/{3}/{4}", configuracion.sistema, txtSerie.Text, txtFolio.Text, datosFiscales.idCliente, UsuarioLoginCache.sucursalActual.idSucursal), Method.Get);
            // Execute is synchronous, so the UI thread waits here until the server answers or the
            // request fails.
            RestResponse response = clientREst.Execute(request);
            // Content is checked before the status, so a response with no body gets the "Contenido
            // nulo" alert whatever its status code.
            if (response.Content != null)
            {
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    Respuesta respAuxiliar = JsonConvert.DeserializeObject<Respuesta>(response.Content);
                    // Exito equal to CONSTANTE_UNO counts as success; any other value shows the
                    // server's Mensage text.
                    if (respAuxiliar.Exito == Constantes.CONSTANTE_UNO)
                    {
                        // The message names the address in txtCorreo; the request itself carries
                        // no address.
                        Mensajes.alert("Archivo(s) enviado(s) correctamente a " + txtCorreo.Text.ToString(), "Envío de Documentos");
                    }
                    else
                    {
                        Mensajes.alert("Los documento no se pudieron enviar. Favor de validar: " + respAuxiliar.Mensage, encabezadoEmpresa);
                    }
                }
                else
                {
                    Mensajes.alert("No se pudo procesar la solicitud.\nURL: " + configuracion.url + $" - {response.StatusCode}", encabezadoEmpresa);
                }
            }
            else
            {
                Mensajes.alert("Contenido nulo - Error al procesar la solicitud, favor de validar.\nURL: " + configuracion.url, encabezadoEmpresa);
            }
        }
        /// <summary>
        /// Checks the mail configuration and the address, chooses the recipients, builds the
        /// subject, then sends by the REST service or by mail with files taken from
        /// comprobantesRemision.
        /// </summary>
        private void enviarCorreo()
        {
            // The configuration check runs first, so even the "WS" path is refused while
            // configuracionCorreo is null.
            if (configuracionCorreo == null)
            {
                Mensajes.alert("No se ha cargado la configuración del correo favor de validar el codigo '001'.", encabezadoEmpresa);
            }
            else if (txtCorreo.Text.Trim().Length == 0)
            {
                Mensajes.alert("Favor de especificar un correo válido para el cliente.", encabezadoEmpresa);
            }
            else
            {
                var correoEmisor = txtCorreo.Text.Trim();

                // When the multi-mail parameter is active, a dialog lists the addresses of the
                // fiscal data and replaces the single txtCorreo address.
                if (UsuarioLoginCache.parametrosActivos != null && UsuarioLoginCache.parametrosActivos.Contains(Parametros.MULTICORREOS_ENVIO_FACTURAS))
                {
                    frmCorreoDatosFiscales frmCorreoDatosFiscales = new frmCorreoDatosFiscales();
                    var correos = frmCorreoDatosFiscales.inicializar(datosFiscales.idDatosFiscales, this);
                    // A cancelled or empty selection stops the whole send, and nothing is sent.
                    if (correos == null || (correos != null && correos.Count() == Constantes.CONSTANTE_CERO))
                    {
                        Mensajes.alert("No se seleccionaron correos para enviar los formatos.", Text);
                        return;
                    }
                    // For example, two selected addresses "a@x" and "b@y" become "a@x;b@y".
                    correoEmisor = string.Join(";", correos);
                }
                else
                {
                    // Without the multi-mail parameter the user must confirm the single address,
                    // and answering No ends the send.
                    if (MessageBox.Show("¿Confirma que desea enviar los comprobantes al correo [" + txtCorreo.Text.Trim() + "]?.", encabezadoEmpresa, MessageBoxButtons.YesNo).Equals(DialogResult.No))
                    {
                        return;
                    }
                }

                var foliosMensaje = new List<string>();
                // Each row must hold a value in colFolioElemento, or ToString throws on the null
                // cell.
                foreach (DataGridViewRow item in dgvElementos.Rows)
                {
                    foliosMensaje.Add(item.Cells["colFolioElemento"].Value.ToString());
                }

                // One folio gives the singular subject. Two folios "R1" and "R2" give
                // "Comprobantes de los elementos R1,R2". An empty grid leaves the singular text
                // with nothing after it.
                var asunto = $"Comprobantes del elemento {foliosMensaje.FirstOrDefault()}";
                if (foliosMensaje.Count() > Constantes.CONSTANTE_UNO)
                {
                    asunto = $"Comprobantes de los elementos {string.Join(",", foliosMensaje)}";
                }
                else
                {
                    // Only with at most one element does a free invoice use its own subject,
                    // padding documento.consecutivoElemento to six digits, so 42 becomes "000042".
                    // This needs documento to be set.
                    if (tipoElemento == TipoElemento.FacturaLibre)
                    {
                        asunto = $"Comprobantes del elemento libre {documento.consecutivoElemento.ToString("000000")}";
                    }
                }

                // The "WS" path calls PostItem, which builds its own URL and does not take the
                // subject or recipients computed above.
                if (configuracion.tipo.Equals("WS"))
                {
                    // The wait cursor covers the blocking REST call and is reset once it returns.
                    Cursor.Current = Cursors.WaitCursor;
                    PostItem();
                    Cursor.Current = Cursors.Default;
                }
                else
                {
                    // The list is loaded only when null, so a list already held, for example from
                    // btnComprobantes_Click, is used as it is.
                    if (comprobantesRemision == null)
                    {
                        if (tipoElemento != TipoElemento.FacturaLibre)
                        {
                            // Consolidated and free invoices look up by documento.idElemento, a
                            // remission by remision.idRemision, and every other type by
                            // ticket.idTicket, so the matching field must be set.
                            if (tipoElemento == TipoElemento.Consolidado)
                            {
                                comprobantesRemision = cFDIComprobanteModelo.comprobanteElemento(documento.idElemento, tipoElemento);

                            }
                            else
                            {
                                comprobantesRemision = cFDIComprobanteModelo.comprobanteElemento(tipoElemento == TipoElemento.Remision ? remision.idRemision : ticket.idTicket, tipoElemento);
                            }
                        }
                        else
                        {
                            comprobantesRemision = cFDIComprobanteModelo.comprobanteElemento(documento.idElemento, tipoElemento);
                        }
                    }
                    if (comprobantesRemision != null && comprobantesRemision.Count() > 0)
                    {
                        List<string> archivosEnviar = new List<string>();
                        string fechaArchivo = "";
                        string serieArchivo = "";
                        // Each entry is split at "#", and the part after it is placed before the
                        // part before it. So "X#Y" yields "YX.xml" and "YX.pdf". Entries without
                        // "#" add no files.
                        foreach (string id in comprobantesRemision)
                        {
                            if (id.Contains("#"))
                            {
                                fechaArchivo = id.Split('#')[0];
                                serieArchivo = id.Split('#')[1];
                                archivosEnviar.Add(serieArchivo + fechaArchivo + ".xml");
                                archivosEnviar.Add(serieArchivo + fechaArchivo + ".pdf");
                            }
                        }
                        // Always passes ElementoMail.Consolidado whatever tipoElemento is. If no
                        // entry held "#", the list passed is empty.
                        Utils.enviarCorreo(asunto, ElementoMail.Consolidado, correoEmisor, archivosEnviar, configuracionCorreo, true, true, true, txtNombreReceptor.Text.ToString());
                    }
                    else
                    {
                        Mensajes.alert("No se encontraron archivos para enviar.", encabezadoEmpresa);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Works out the consecutive number to show, may switch the form to consolidated mode, then
        /// opens the document list dialog with the cached or freshly loaded comprobantes.
        /// </summary>
        private void btnComprobantes_Click(object sender, EventArgs e)
        {
            int identificador = Constantes.CONSTANTE_CERO;
            // A free invoice uses consecutivoElementoLibreConsolidado. A consolidated one uses
            // documento.consecutivoElemento only when documento exists and otherwise stays 0.
            // Remissions and tickets use their own consecutivo.
            if (tipoElemento == TipoElemento.FacturaLibre)
            {
                identificador = consecutivoElementoLibreConsolidado;
            }
            else if (tipoElemento == TipoElemento.Consolidado)
            {
                if (documento != null)
                {
                    identificador = documento.consecutivoElemento;
                }
            }
            else
            {
                identificador = tipoElemento == TipoElemento.Remision ? remision.consecutivo : ticket.consecutivo;
            }
            string encabezadoCorreo = "";
            // With more than one element row, this changes the form's tipoElemento and
            // idElementoFacturar fields themselves. Later calls such as enviarCorreo and
            // calcularTotales then see Consolidado, and documento must be set here.
            if (dgvElementos.Rows.Count > 1)
            {//Si es más de un elemento se ponen los comprobantes de TipoElemento.Consolidado
                tipoElemento = TipoElemento.Consolidado;
                idElementoFacturar = documento.idElemento;
                identificador = documento.consecutivoElemento;
                var foliosMensaje = new List<string>();
                foreach (DataGridViewRow item in dgvElementos.Rows)
                {
                    foliosMensaje.Add(item.Cells["colFolioElemento"].Value.ToString());
                }

                encabezadoCorreo = $"Comprobantes del elemento {foliosMensaje.FirstOrDefault()}";
                if (foliosMensaje.Count() > Constantes.CONSTANTE_UNO)
                {
                    encabezadoCorreo = $"Comprobantes de los elementos {string.Join(",", foliosMensaje)}";
                }
            }
            // A list already held is reused unchanged, whatever tipoElemento is now.
            if (comprobantesRemision == null)
            {
                comprobantesRemision = cFDIComprobanteModelo.comprobanteElemento(idElementoFacturar, tipoElemento);
            }
            if (comprobantesRemision != null && comprobantesRemision.Count() > 0)
            {
                frmDocumentosRemisionContpaqi frmDocumentosRemisionContpaqi = new frmDocumentosRemisionContpaqi();
                // Passes the series and folio joined, and the client id from documento, or the
                // type's default value when documento is null.
                frmDocumentosRemisionContpaqi.inicializar(identificador, comprobantesRemision, txtCorreo.Text.Trim(), configuracion, txtSerie.Text + txtFolio.Text, documento != null ? documento.datosFiscales.idCliente : default, tipoElemento, this, datosFiscales.idDatosFiscales, encabezadoCorreo);
            }
            else
            {
                Mensajes.alert("No se encontraron archivos para enviar.", encabezadoEmpresa);
            }
        }

        /// <summary>
        /// After confirmation it disables the form, shows the progress bar and runs generarFormatos
        /// on a pool thread through the delegate's BeginInvoke. The completion callback restores
        /// the controls.
        /// </summary>
        private void btnGenerarDocumentos_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Confirma que desea generar los formatos PDF y XML para la remision.", encabezadoEmpresa, MessageBoxButtons.YesNo).Equals(DialogResult.No))
            {
                return;
            }
            startTime = DateTime.Now;
            habilitarDeshabilitar(false);
            dFacturas.modificarControles(Constantes.CONSTANTE_CERO, pbProcesando, true, "", Color.Transparent, dgvSecciones.CurrentRow);
            dFacturas.modificarControles(Constantes.CONSTANTE_CERO, pbProcesando, true, "", Color.Transparent, dgvSecciones.CurrentRow);
            dFacturas.llamadaProcesarFacturas = new Common.Delegados.DFacturas.LlamadaProcesarFacturas(generarFormatos);
            dFacturas.asyncrona = dFacturas.llamadaProcesarFacturas.BeginInvoke(false, (res) =>
            {
                // The callback runs on a pool thread, so the form's BeginInvoke moves the clean-up
                // back onto the UI thread before touching any control.
                BeginInvoke(new Action(() =>
                {
                    try
                    {
                        // EndInvoke rethrows any exception raised in generarFormatos, so it
                        // reaches the user as an alert. The controls are re-enabled whether it
                        // failed or not.
                        dFacturas.llamadaProcesarFacturas.EndInvoke(res);
                    }
                    catch (Exception ex)
                    {
                        Mensajes.alert(ex.Message, encabezadoEmpresa);
                    }
                    habilitarDeshabilitar(true);
                    dFacturas.modificarControles(Constantes.CONSTANTE_CERO, pbProcesando, false, "", Color.Transparent, dgvSecciones.CurrentRow);
                }));
            }, null);
        }


        /// <summary>
        /// Runs off the UI thread, so the text boxes are read through Invoke. It creates documento
        /// when missing so that series and folio can be stored on it.
        /// </summary>
        private void generarFormatos(bool soloGuardar)
        {
            if (documento == null)
            {
                documento = new Documento();
            }
            documento.serie = (string)Invoke(new Func<string>(() => txtSerie.Text));
            // int.Parse throws on an empty or non-numeric folio, and the exception comes back
            // through EndInvoke in the button's callback.
            documento.folio = int.Parse((string)Invoke(new Func<string>(() => txtFolio.Text)));
            //Siempre enviar a generar los documentos
            if (configuracion.tipo.Equals("WS"))
            {
                // The "WS" path uses the two-argument PostItem with the "generarformatos" action
                // instead of the local model.
                PostItem(documento, "generarformatos");
            }
            else
            {
                // The model is disposed by the using block. A null answer ends the method quietly,
                // and any other answer goes to procesarRespuesta, still on the background thread.
                using (FacturaModelo facturaModelo = new FacturaModelo(UsuarioLoginCache.sistema, UsuarioLoginCache.sucursalActual.idSucursal, this))
                {
                    var respuestaOperacion = facturaModelo.GenerarFormatos(documento, true);
                    if (respuestaOperacion == null)
                    {
                        return;
                    }
                    procesarRespuesta(respuestaOperacion);
                }
            }
        }

        /// <summary>
        /// Opens the fiscal data catalog and passes the second element of its result before the
        /// first, with true, to cargarDatosFiscales.
        /// </summary>
        private void btnDatosFiscales_Click(object sender, EventArgs e)
        {
            frmCatalogoDatosFiscales frmCatalogoDatosFiscales = new frmCatalogoDatosFiscales();
            var inicializar = frmCatalogoDatosFiscales.inicializar(this);
            cargarDatosFiscales(inicializar.Item2, inicializar.Item1, true);
        }

        /// <summary>
        /// The form cannot close while pbProcesando is visible, which is while generation runs. The
        /// opener is re-enabled only when the close goes ahead.
        /// </summary>
        private void frmFacturacionContpaqi_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (pbProcesando.Visible)
            {
                e.Cancel = true;
            }

            if (!e.Cancel && iOpenerFacturas != null)
            {
                iOpenerFacturas.modificarControl(true);
            }
        }

        /// <summary>
        /// The date picker is enabled only for tickets, because a ticket is looked up by date plus
        /// consecutive number.
        /// </summary>
        private void cboElemento_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtFechaElemento.Enabled = false;
            if (((TipoElemento)cboElemento.SelectedItem).Equals(TipoElemento.Ticket))
            {
                txtFechaElemento.Enabled = true;
            }
        }

        /// <summary>
        /// Enter handles the lookup only when the text parses as an int, which is stored in
        /// validacionConsecutivo, and other text is ignored silently. Adding is refused while
        /// "Seccionar" is checked, with more than one section, or when the single section is
        /// stamped ("1").
        /// </summary>
        private void txtConsecutivoElemento_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                if (int.TryParse(txtConsecutivoElemento.Text.Trim(), out validacionConsecutivo))
                {
                    if (chkSeccionar.Checked)
                    {
                        Mensajes.alert("No se pueden agregar elementos.\nFavor de desactivar la opción \"Seccionar\".", encabezadoEmpresa);
                        return;
                    }
                    if (dgvSecciones.Rows.Count > Constantes.CONSTANTE_UNO)
                    {
                        Mensajes.alert("No se pueden agregar elementos al tener mas de una sección.", encabezadoEmpresa);
                        return;
                    }
                    if (dgvSecciones.Rows.Count == Constantes.CONSTANTE_UNO && dgvSecciones.Rows[Constantes.CONSTANTE_CERO].Cells["colTimbrado"].Value.ToString().Equals("1"))
                    {
                        Mensajes.alert("El documento ya esta timbrado, no se pueden agregar mas elementos.", encabezadoEmpresa);
                        return;
                    }
                    // The date is formatted as six digits, two each for year, month and day, then
                    // parsed as an int used as the ticket identifier. It also runs as a search
                    // (buscando true) for a non-principal element.
                    buscarElemento(((TipoElemento)cboElemento.SelectedItem), int.Parse(txtFechaElemento.Value.ToString("yyMMdd")), int.Parse(txtConsecutivoElemento.Text), Constantes.CONSTANTE_CERO, true, false);
                }
            }
        }

        /// <summary>
        /// Routes to the ticket or remission search. A free invoice follows the type chosen in
        /// cboElementoFacturar, and the esLibre field lets the ticket search skip its duplicate
        /// check. Any other combination searches nothing, but the panel logic below still runs.
        /// </summary>
        private void buscarElemento(TipoElemento tipoElemento, int identificador, int consecutivo, long idElemento = 0, bool buscando = false, bool esPrincipal = true)
        {
            if (tipoElemento.Equals(TipoElemento.Ticket) || (cboElementoFacturar.SelectedValue != null && ((TipoElemento)cboElementoFacturar.SelectedValue).Equals(TipoElemento.Ticket) && tipoElemento.Equals(TipoElemento.FacturaLibre)))
            {
                buscarTicket(identificador, consecutivo, idElemento, buscando, esPrincipal, esLibre);//Se manda la bandera si esta agregando un libre para saltarse la validación de si ya esta agregado un elemento.
            }
            else if (tipoElemento.Equals(TipoElemento.Remision) || (cboElementoFacturar.SelectedValue != null && ((TipoElemento)cboElementoFacturar.SelectedValue).Equals(TipoElemento.Remision) && tipoElemento.Equals(TipoElemento.FacturaLibre)))
            {
                buscarRemision(consecutivo, idElemento, buscando, esPrincipal, esLibre);
            }
            // The section panel stays disabled unless the total is at least 2000 and
            // validarProcesamiento returns false. txtTotal holds "N" formatted text, which
            // double.Parse reads back in the same culture.
            panelSecciones.Enabled = false;
            if (double.Parse(txtTotal.Text.ToString()) >= 2000)
            {
                if (validarProcesamiento())
                {
                    panelSecciones.Enabled = false;
                }
                else
                {
                    panelSecciones.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Sums column 6 of every product row. For example, 1000 and 234.5 give 1234.5, shown as
        /// "1,234.50" under an en-US culture.
        /// </summary>
        private void calcularTotales(bool vieneDeRefrescar = false)
        {
            double monto = Constantes.CONSTANTE_CERO;
            foreach (DataGridViewRow row in dgvProductos.Rows)
            {
                monto = monto + double.Parse(row.Cells[6].Value.ToString());
            }
            txtTotal.Text = monto.ToString("N");
            // For a free invoice not coming from a refresh, the total goes to the current section
            // row if its folio is empty. Otherwise it goes to the first row, if that folio is
            // empty or it is the only row and not stamped. The first case stores a number and the
            // second the formatted text.
            if (tipoElemento.Equals(TipoElemento.FacturaLibre) && !vieneDeRefrescar)
            {//Se factura un libre
                if (dgvSecciones.CurrentRow != null && dgvSecciones.CurrentRow.Cells["colFolio"].Value.ToString().Trim().Length == 0)
                {
                    dgvSecciones.CurrentRow.Cells["colMonto"].Value = double.Parse(txtTotal.Text.ToString());
                }
                else if ((dgvSecciones.Rows.Count > Constantes.CONSTANTE_CERO && dgvSecciones.Rows[Constantes.CONSTANTE_CERO].Cells["colFolio"].Value.ToString().Trim().Length == Constantes.CONSTANTE_CERO) ||
                             (dgvSecciones.Rows.Count == Constantes.CONSTANTE_UNO && dgvSecciones.Rows[Constantes.CONSTANTE_CERO].Cells["colFolio"].Value.ToString().Trim().Length > Constantes.CONSTANTE_CERO
                             && dgvSecciones.Rows[Constantes.CONSTANTE_CERO].Cells["colTimbrado"].Value.ToString().Equals("0")))
                {
                    dgvSecciones.Rows[Constantes.CONSTANTE_CERO].Cells["colMonto"].Value = txtTotal.Text.ToString();
                }
            }
            else if (!tipoElemento.Equals(TipoElemento.FacturaLibre) && dgvSecciones.Rows.Count == Constantes.CONSTANTE_UNO)
            {
                if (dgvSecciones.CurrentRow != null && dgvSecciones.CurrentRow.Cells["colFolio"].Value.ToString().Trim().Length == Constantes.CONSTANTE_CERO &&
                        dgvSecciones.Rows[Constantes.CONSTANTE_CERO].Cells["colTimbrado"].Value.ToString().Equals("0"))
                {
                    dgvSecciones.CurrentRow.Cells["colMonto"].Value = double.Parse(txtTotal.Text.ToString());
                    calcularTotalSecciones();
                }
            }
        }

        private void txtConsecutivoElemento_KeyPress(object sender, KeyPressEventArgs e)
        {
            Utils.soloNumeros(sender, e);
        }

        /// <summary>
        /// The checks run in order: duplicate in the grid (skipped when adding a free invoice),
        /// stamped in another folio (only when searching), unpaid, and payment date (unless
        /// documento is stamped). Only then are its concepts loaded and the input cleared.
        /// </summary>
        private void buscarTicket(int identificador, int consecutivo, long idTicket, bool buscando = false, bool esPrincipal = true, bool agregandoLibre = false)
        {
            ticket = new Ticket()
            {
                identificador = identificador,
                consecutivo = consecutivo,
                idSucursal = UsuarioLoginCache.sucursalActual.idSucursal,
                idTicket = idTicket
            };
            // The ticket field is replaced by the search result, so it becomes null when nothing
            // matches.
            ticket = ticketModelo.buscarTicket(ticket);
            if (ticket != null)
            {
                if (!agregandoLibre)
                {
                    if (validarElementoAgregado(ticket.idTicket))
                    {
                        Mensajes.alert("El ticket especificado ya ha sido agregado.", encabezadoEmpresa);
                        return;
                    }
                }
                if (buscando)
                {
                    elementoFacturaDTO = cFDIComprobanteModelo.validarElementoExistenteTimbrado(ticket.idTicket, TipoElemento.Ticket);
                    if (elementoFacturaDTO != null)
                    {
                        Mensajes.alert($"El ticket especificado ya ha sido procesado en el folio {elementoFacturaDTO.folio}.", encabezadoEmpresa);
                        return;
                    }
                }
                if (!ticket.pagado)
                {
                    Mensajes.alert("El ticket debe de estar pagado para agregarse.", encabezadoEmpresa);
                    return;
                }
                else if (documento == null || (documento != null && !documento.timbrado))//No es procesar los seccionados
                {
                    if (!validaFechaPago(ticket.pagado, ticket.fechaCreacion))
                    {
                        return;
                    }
                }
                cargarConceptos(ticket, esPrincipal, agregandoLibre);
                txtConsecutivoElemento.Text = "";
                txtConsecutivoElemento.Focus();
            }
            else
            {
                Mensajes.alert("El ticket para la fecha especificada no se encontró, favor de validar.", encabezadoEmpresa);
                txtConsecutivoElemento.Focus();
            }
        }

        /// <summary>
        /// Scans column 0 of the element grid and stops at the first id equal to idElemento.
        /// </summary>
        private bool validarElementoAgregado(long idElemento)
        {
            Boolean existe = false;
            foreach (DataGridViewRow row in dgvElementos.Rows)
            {
                if (long.Parse(row.Cells[0].Value.ToString()) == idElemento)
                {
                    existe = true;
                    break;
                }
            }
            return existe;
        }

        /// <summary>
        /// Follows the same order of checks as buscarTicket, but the duplicate check always
        /// applies. agregandoLibre only reaches cargarConceptos here.
        /// </summary>
        private void buscarRemision(int consecutivo, long idElemento = 0, bool buscando = false, bool esPrincipal = true, bool agregandoLibre = false)
        {
            remisionModelo = new RemisionModelo();
            remisionDTO = new RemisionDTO();
            remisionDTO.consecutivo = consecutivo;
            remisionDTO.idRemision = idElemento;
            // The remision field is replaced by the result and becomes null when no remission
            // matches.
            remision = remisionModelo.buscar(remisionDTO);
            if (remision != null)
            {
                if (validarElementoAgregado(remision.idRemision))
                {
                    Mensajes.alert("La remisión especificada ya ha sido agregada.", encabezadoEmpresa);
                    return;
                }
                if (buscando)
                {
                    elementoFacturaDTO = cFDIComprobanteModelo.validarElementoExistenteTimbrado(remision.idRemision, TipoElemento.Remision);
                    if (elementoFacturaDTO != null)
                    {
                        Mensajes.alert($"La remisión especificada ya ha sido procesada en el folio {elementoFacturaDTO.folio}.", encabezadoEmpresa);
                        return;
                    }
                }
                if (!remision.pagado)
                {
                    Mensajes.alert("La remisión debe de estar pagada para agregarse.", encabezadoEmpresa);
                    return;
                }
                else if (documento == null || (documento != null && !documento.timbrado))//No es procesar los seccionados
                {
                    if (!validaFechaPago(remision.pagado, remision.fechaCreacion))
                    {
                        return;
                    }
                }
                cargarConceptos(remision, esPrincipal, agregandoLibre);
                txtConsecutivoElemento.Text = "";
                txtConsecutivoElemento.Focus();
            }
            else
            {
                Mensajes.alert("La remisión especificada no se encontró, favor de validar.", encabezadoEmpresa);
                txtConsecutivoElemento.Focus();
            }
        }

        /// <summary>
        /// A click in column 7 opens the payment form for that row's element, and a click anywhere
        /// else highlights its products.
        /// </summary>
        private void dgvElementos_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvElementos.Rows.Count > Constantes.CONSTANTE_CERO && dgvElementos.CurrentRow != null && e.ColumnIndex == 7)
            {
                Cursor.Current = Cursors.WaitCursor;
                var idElemento = long.Parse(dgvElementos.CurrentRow.Cells["colIdElemento"].Value.ToString());
                var tipoElemento = Utils.ParseEnum<TipoElemento>(dgvElementos.CurrentRow.Cells["coltipoElemento"].Value.ToString());
                // Rows with an id of 0 or less open nothing.
                if (idElemento > Constantes.CONSTANTE_CERO)
                {
                    frmPagar frmPagar = new frmPagar();
                    switch (tipoElemento)
                    {
                        case TipoElemento.Remision:
                            Remision remiAux = new Remision() { idRemision = idElemento };
                            // When the form was opened from a shipment, that shipment's remission
                            // is paid instead of one built from the id alone.
                            if (vieneDeEnvio && envio != null)
                            {
                                remiAux = envio.remision;
                            }
                            // The remision field takes whatever frmPagar returns.
                            remision = frmPagar.pagar(remiAux, envio, this);
                            break;
                        case TipoElemento.Ticket:
                            bool bandera = frmPagar.pagar(new Ticket() { idTicket = idElemento }, this);
                            break;
                    }
                }
                Cursor.Current = Cursors.Default;
            }
            else
            {
                procesarFilaProductosElementos();
            }
        }

        /// <summary>
        /// Only with more than one element, it resets columns 1 and 2 of every product and paints
        /// Peru those whose column 14 matches the selected element's id in column 0.
        /// </summary>
        private void procesarFilaProductosElementos()
        {
            Cursor.Current = Cursors.WaitCursor;
            if (dgvElementos.Rows.Count > Constantes.CONSTANTE_UNO && dgvElementos.CurrentRow != null)
            {
                dgvProductos.ClearSelection();
                String idRemisionTicket = dgvElementos.CurrentRow.Cells[Constantes.CONSTANTE_CERO].Value.ToString();
                foreach (DataGridViewRow row in dgvProductos.Rows)
                {
                    row.Cells[1].Style.BackColor = dataGridViewCellStyleDefault.BackColor;
                    row.Cells[2].Style.BackColor = dataGridViewCellStyleDefault.BackColor;
                    if (idRemisionTicket.Equals(row.Cells[14].Value.ToString()))
                    {
                        row.Cells[1].Style.BackColor = Color.Peru;
                        row.Cells[2].Style.BackColor = Color.Peru;
                    }
                }
            }
            Cursor.Current = Cursors.Default;
        }

        private void dgvProductos_Leave(object sender, EventArgs e)
        {
            dgvProductos.ClearSelection();
        }

        /// <summary>
        /// Only non-principal elements, marked "0" in colEsPrincipal, can be removed with Delete.
        /// </summary>
        private void dgvElementos_KeyDown(object sender, KeyEventArgs e)
        {
            if (dgvElementos.CurrentRow != null)
            {
                if (e.KeyData == Keys.Delete && dgvElementos.CurrentRow.Cells["colEsPrincipal"].Value.ToString().Equals("0"))
                {
                    eliminarFila(dgvElementos.CurrentRow);
                }
            }
        }

        /// <summary>
        /// Uses the same section guards as adding, then removes the element, its products and their
        /// originals before recalculating the totals.
        /// </summary>
        private void eliminarFila(DataGridViewRow currentRow)
        {
            if (dgvSecciones.Rows.Count > Constantes.CONSTANTE_UNO)
            {
                Mensajes.alert("No se pueden eliminar elementos al tener mas de una sección.", encabezadoEmpresa);
                return;
            }
            if (dgvSecciones.Rows.Count == Constantes.CONSTANTE_UNO && dgvSecciones.Rows[Constantes.CONSTANTE_CERO].Cells["colTimbrado"].Value.ToString().Equals("1"))
            {
                Mensajes.alert("El documento ya esta timbrado, no se pueden eliminar los elementos.", encabezadoEmpresa);
                return;
            }
            List<DataGridViewRow> filasProductos = new List<DataGridViewRow>();
            // The matching rows are gathered first and removed afterwards, because removing rows
            // from dgvProductos.Rows while enumerating it would break the loop.
            foreach (DataGridViewRow row in dgvProductos.Rows)
            {
                if (currentRow.Cells[0].Value.ToString().Equals(row.Cells[14].Value.ToString()))
                {
                    filasProductos.Add(row);
                }
            }
            foreach (DataGridViewRow item in filasProductos)
            {
                dgvProductos.Rows.Remove(item);
            }
            dgvElementos.Rows.Remove(currentRow);
            if (filasProductos.Count() > Constantes.CONSTANTE_CERO)
            {
                // Originals are purged only when some product row matched. The id is still read
                // from the detached row.
                productosOriginales.RemoveAll(x => x.idRemisionTicket == long.Parse(currentRow.Cells[0].Value.ToString()));
            }
            calcularTotales();
            panelSecciones.Enabled = false;
            // At 2000 or more, the section panel opens only when at most one element remains.
            if (double.Parse(txtTotal.Text.ToString()) >= 2000)
            {
                panelSecciones.Enabled = dgvElementos.Rows.Count <= Constantes.CONSTANTE_UNO;
            }
        }

        /// <summary>
        /// Validates and asks for confirmation, then runs programarContpaqi synchronously with the
        /// form disabled and the wait cursor shown.
        /// </summary>
        private void btnProgramar_Click(object sender, EventArgs e)
        {
            if (!validaciones())
            {
                return;
            }
            if (MessageBox.Show("Confirma que desea programar el cfdi con la información proporcionada.", encabezadoEmpresa, MessageBoxButtons.YesNo).Equals(DialogResult.No))
            {
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            habilitarDeshabilitar(false);
            programarContpaqi();
            habilitarDeshabilitar(true);
            Cursor.Current = Cursors.Default;
        }


        private void programarContpaqi()
        {
        }

        private void btnCalcularSecciones_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Rebuilds seccionesFactura from every section row and attaches the products whose
        /// numeroSeccion matches. For example, rows of 1500 and 700.25 show "2,200.25" in
        /// txtTotalSecciones, and the label shows the row count.
        /// </summary>
        private void calcularTotalSecciones()
        {
            seccionesFactura.Clear();
            double totalSecciones = Constantes.CONSTANTE_CERO;
            foreach (DataGridViewRow fila in dgvSecciones.Rows)
            {
                // "$" is stripped from the amount before adding it to the sum.
                totalSecciones = totalSecciones + double.Parse(fila.Cells["colMonto"].Value.ToString().Replace("$", "").Trim());
                seccionesFactura.Add(new SeccionFactura()
                {
                    idSeccionFactura = long.Parse(fila.Cells["colIdSeccionFactura"].Value.ToString()),
                    numeroSeccion = int.Parse(fila.Cells["colNumeroSeccion"].Value.ToString()),
                    serie = fila.Cells["colSerie"].Value.ToString(),
                    folio = fila.Cells["colFolio"].Value.ToString(),
                    monto = double.Parse(fila.Cells["colMonto"].Value.ToString()),
                    timbrado = int.Parse(fila.Cells["colTimbrado"].Value.ToString()),
                    idDocumentoContpaq = long.Parse(fila.Cells["colIdDocumentoContpaq"].Value.ToString()),
                    productos = productosSeccion.Where(x => x.numeroSeccion == int.Parse(fila.Cells["colNumeroSeccion"].Value.ToString())).ToList()
                });
            }
            txtTotalSecciones.Text = totalSecciones.ToString("N2");
            lblNumeroSecciones.Text = dgvSecciones.Rows.Count.ToString();
        }


        /// <summary>
        /// Clears the sections and their product assignments, then lets calcularSeccionar split the
        /// total with a per-section cap. For example, 5000 in txtMontoSeccionar gives a cap of
        /// 4999.
        /// </summary>
        private void seccionarCfdis()
        {
            double total = double.Parse(txtTotal.Text.Trim());
            double cantidadMaximaProductos = (double.Parse(txtMontoSeccionar.Text.Trim()) - 1);//-1 por el anticipo de $1
            dgvSecciones.Rows.Clear();
            productosSeccion.Clear();
            calcularSeccionar(total, cantidadMaximaProductos);
            // Refresh and the error-message option become available only when the split produced
            // more than one section.
            btnRefrescar.Enabled = dgvSecciones.Rows.Count > 1;
            chkOmitirMensajesError.Enabled = dgvSecciones.Rows.Count > 1;
        }
    }
}
