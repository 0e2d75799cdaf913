/*
 * Builds a CFDI invoice document from this form's combos, grids and the cached login session, and
 * sends it either as JSON to a web service over REST or to a local FacturaModelo, depending on
 * configuracion.tipo. Both paths end in procesarRespuesta, which replaces the shared documento
 * field with the returned one and uses procesarTiempo and procesarError to update buttons, combos,
 * serie/folio and messages. Generated XML/PDF files are copied into the receipts folder, checked
 * and then emailed or shown per section. When the form closes, the SignalR hub connections are
 * stopped and a closed status is sent. Most methods read and write the same form fields:
 * documento, tipoElemento, configuracion and controlFactura.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.Net;
using System.IO;

using Common.Cache;
using Common.Entities;
using Common.Extensions;
using Common.Utils;

using Domain.Models;
using Newtonsoft.Json;

using Common.FactutracionVentaMostrador;
using Presentation.Reportes;
using System.Text.Json;
using Common.Views;
using Common.Domain;
using Microsoft.AspNetCore.SignalR;
using Microsoft.AspNetCore.SignalR.Client;
using RestSharp;
using Common.ValueObjects;
using Common.Extensions.DTOs;
using Common.Response;
using Common.Contpaqi;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;
using Common.Contracts;
using Common.Objetos;
using Domain.Helpers;

namespace Presentation.Formularios
{
    public partial class frmFacturacionContpaqiSignalR : Form, IOpenerRegresoProducto, IOpenerFacturas
    {

        /// <summary>
        /// Fills the shared documento from the UI and submits it. Parse calls on combo values,
        /// totals and grid cells throw if a value is empty or malformed. In local mode the call
        /// blocks until the model returns.
        /// </summary>
        private void facturarContpaqi()
        {
            // Shows the progress bar and hides the status label until procesarRespuesta and
            // procesarTiempo reverse this.
            dFacturas.modificarControles(ESTIMULO.MOSTRAR, pbProcesando, true, "===", Color.Transparent, dgvSecciones.CurrentRow);
            dFacturas.modificarControles(ESTIMULO.MOSTRAR, lblMensaje, false, "---", Color.Transparent, dgvSecciones.CurrentRow);

            // Each allowed product code is wrapped in single quotes, e.g. ABC becomes 'ABC'. The
            // list stays null when productosOriginales is null or empty, and
            // documento.productosValidar then keeps its earlier value.
            List<string> productosPermitidos = null;

            if (productosOriginales != null && productosOriginales.Count() > 0)
            {
                productosPermitidos = new List<string>();
                foreach (var producto in productosOriginales)
                {
                    productosPermitidos.Add($"'{producto.codigoInterno}'");
                }
            }

            // An existing documento is reused, so values such as idElemento and
            // idDocumentoContpaqi from an earlier attempt carry into this one.
            if (documento == null)
            {
                documento = new Documento();
            }

            if (productosPermitidos != null && productosPermitidos.Count() > 0)
            {
                documento.productosValidar = productosPermitidos;
            }

            // int.Parse throws if the currency combo's value is not numeric.
            documento.moneda = int.Parse(obtenerValorCombo(cboMoneda));
            documento.tipoCambio = 1;
            documento.metodoPago = obtenerValorCombo(cboMetodoPago);
            documento.formaPago = obtenerValorCombo(cboFormaPago);
            documento.regimenFiscal = obtenerValorCombo(cboRegimenFiscalReceptor);
            documento.usoCfdi = obtenerValorCombo(cboUsoCfdi);
            documento.parcialidades = 1;
            documento.observaciones = txtObservaciones.Text.Trim().ToUpper();
            // The total is parsed with the current culture, and empty text throws a
            // FormatException.
            documento.monto = double.Parse(txtTotalSecciones.Text.Trim());

            // The comparison is case-sensitive: any payment method other than exactly "PUE" sets
            // parcialidades to 2.
            if (!documento.metodoPago.Equals("PUE"))
            {
                documento.parcialidades = 2;
            }

            // sucursalElemento defaults to the current branch and is replaced only for remissions
            // that come from a shipment.
            documento.idSucursal = UsuarioLoginCache.sucursalActual.idSucursal;
            documento.sucursalElemento = UsuarioLoginCache.sucursalActual.idSucursal;

            // Only remissions and tickets take their creation date here. Other types get a date in
            // the branch below.
            if (tipoElemento == TipoElemento.REMISION)
            {
                documento.fechaElemento = remision.fechaCreacion;
            }
            else if (tipoElemento == TipoElemento.TICKET)
            {
                documento.fechaElemento = ticket.fechaCreacion;
            }

            if (vieneDeEnvio)
            {
                if (tipoElemento == TipoElemento.REMISION)
                {
                    documento.sucursalElemento = remision.sucursal.idSucursal;
                }
            }

            // && binds tighter than ||, so this reads (one row AND not prefacturación) OR libre.
            // For example, two ticket rows fail the first part and the document becomes a
            // prefacturación in the else branch.
            if (dgvElementos.Rows.Count == 1 && documento.elemento != TipoElemento.PREFACTURACION || tipoElemento == TipoElemento.LIBRE)
            {
                if (tipoElemento == TipoElemento.LIBRE)
                {
                    documento.elemento = TipoElemento.LIBRE;
                    documento.consecutivoElemento = -1;
                    documento.fechaElemento = DateTime.Now;
                }
                else
                {
                    // Grid columns: 0 holds the id, 1 holds a dash-separated folio and 3 holds the
                    // type name. For "A-125" the consecutivo is 125. A folio without a dash makes
                    // Split('-')[1] throw.
                    documento.elemento = Utils.ParseEnum<TipoElemento>(dgvElementos.Rows[0].Cells[3].Value.ToString());
                    documento.idElemento = long.Parse(dgvElementos.Rows[0].Cells[0].Value.ToString());
                    documento.consecutivoElemento = int.Parse(dgvElementos.Rows[0].Cells[1].Value.ToString().Split('-')[1]);
                }
            }
            else
            {
                // idElemento is reset to -1 when it was never set, or when the previous document
                // was not a prefacturación and already has a Contpaqi id. The single & evaluates
                // both operands.
                if (documento.idElemento == 0 || (documento.elemento != TipoElemento.PREFACTURACION & documento.idDocumentoContpaqi > 0))
                {
                    documento.idElemento = -1;
                }
                documento.elemento = TipoElemento.PREFACTURACION;
                // The form-level tipoElemento is also switched, so procesarArchivos and
                // enviarCorreo later treat the sale as a prefacturación.
                tipoElemento = TipoElemento.PREFACTURACION;
                documento.consecutivoElemento = -1;
                documento.fechaElemento = DateTime.Now;
                documento.elementos = new List<ElementoFactura>();

                // One ElementoFactura is added per grid row. Column 5 must parse as an int and
                // column 2 as a date.
                foreach (DataGridViewRow fila in dgvElementos.Rows)
                {
                    documento.elementos.Add(new ElementoFactura()
                    {
                        idElemento = long.Parse(fila.Cells[0].Value.ToString()),
                        fechaElemento = Convert.ToDateTime(fila.Cells[2].Value.ToString()),
                        tipoElemento = Utils.ParseEnum<TipoElemento>(fila.Cells[3].Value.ToString()),
                        esPrincipal = int.Parse(fila.Cells[5].Value.ToString())
                    });
                }
            }

            // The same logged-in user is recorded as creator, modifier and stamper, and the
            // element is marked as paid, not cancelled and a single section numbered 1.
            documento.usuarioCreacion = UsuarioLoginCache.username;
            documento.usuarioModificacion = UsuarioLoginCache.username;
            documento.usuarioTimbrado = UsuarioLoginCache.username;
            documento.datosFiscales = datosFiscales;
            documento.elementoPagado = true;
            documento.elementoCancelado = false;
            documento.secciones = null;
            documento.seccionada = false;
            documento.numeroSeccion = 1;

            var productos = new List<ProductoVenta>();
            // A product row is included only when column 13 is "1" and its amount is above zero. A
            // row with amount 0 is dropped even when it is flagged. A null cell value throws on
            // ToString.
            foreach (DataGridViewRow fila in dgvProductos.Rows)
            {
                if (fila.Cells[13].Value.ToString().Equals("1") && double.Parse(fila.Cells["colImporte"].Value.ToString()) > 0)
                {
                    productos.Add(new ProductoVenta() { codigoInterno = fila.Cells[1].Value.ToString(), descripcion = fila.Cells["colDescripcion"].Value.ToString(), cantidadVenta = double.Parse(fila.Cells[2].Value.ToString()), precioVenta = double.Parse(fila.Cells[4].Value.ToString()) });
                }
            }

            documento.productos = productos;

            // For generic RFCs, the receptor name and a lower-cased email come from the text boxes
            // instead of the fiscal data.
            if (Listas.rfcGenericos().Contains(datosFiscales.rfc))
            {
                documento.razonSocialGenerica = txtNombreReceptor.Text;
                documento.correoGenerico = txtCorreo.Text.Trim().ToLower();
            }

            // In web-service mode the document goes to the "generar" endpoint, and PostItem hands
            // the reply to procesarRespuesta.
            if (configuracion.tipo.Equals(TiposConfiguracion.WS.ToString()))
            {
                this.PostItem(documento, "generar");
                return;
            }
            else
            {
                // The model is disposed only after procesarRespuesta has run inside the using
                // block.
                using (var facturaModelo = new FacturaModelo(UsuarioLoginCache.sistema, UsuarioLoginCache.sucursalActual.idSucursal, this))
                {
                    documento.idEmpresaContpaq = configuracion.idEmpresaContpaq;
                    documento.rutaDocumentos = configuracion.SdkRutaComprobantes;
                    Task<Respuesta> respuestaDocumento = null;
                    if(chkSeccionar.Checked)
                    {
                    }
                    else
                    {
                        // The work runs on the thread pool, but .Result below blocks the UI thread
                        // until it finishes. A model exception surfaces as an AggregateException.
                        respuestaDocumento = Task.Run(() => facturaModelo.GenerarDocumento(documento));

                    }

                    if (respuestaDocumento == null)
                    {
                        return;
                    }
                    var respuestaDocto = respuestaDocumento.Result;
                    if (respuestaDocto == null)
                    {
                        // The message is both shown and saved against the document.
                        procesarError("Ocurrió un error desconocido respuestaDocumento == null.", true, true);
                        return;
                    }

                    procesarRespuesta(respuestaDocto);
                }

            }
        }

        /// <summary>
        /// Stores the message on documento, optionally saves it through cFDIComprobanteModelo,
        /// shows the error button and optionally displays the message. documento must not be null.
        /// From a non-UI thread it marshals a MessageBox through Invoke; otherwise it uses
        /// Mensajes.alert.
        /// </summary>
        void procesarError(string mensaje, bool mostrar, bool guardar)
        {
            documento.mensaje = mensaje;
            if(guardar)
            {
                cFDIComprobanteModelo.actualizarMensajeDocumentoContpaqi(documento);
            }
            dFacturas.modificarControles(ESTIMULO.MOSTRAR, btnError, true, "===", Color.Transparent);
            if (mostrar)
            {

                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        MessageBox.Show(this, documento.mensaje, encabezadoEmpresa);
                    }));
                    return;
                }

                Mensajes.alert(documento.mensaje, encabezadoEmpresa, this);
            }
        }

        /// <summary>
        /// Handles both web-service and local replies. Data becomes the new shared documento, then
        /// Exito decides between the success UI and the error path.
        /// </summary>
        private void procesarRespuesta(Respuesta respuesta)
        {
            // The progress bar is hidden first, whatever the outcome.
            dFacturas.modificarControles(ESTIMULO.MOSTRAR, pbProcesando, false, "===", Color.Transparent, dgvSecciones.CurrentRow);
            if (respuesta.Data != null)
            {
                // The web service returns Data as JSON text that has to be deserialized. The local
                // model returns a Documento object, and a different type would throw
                // InvalidCastException.
                if (configuracion.tipo.Equals(TiposConfiguracion.WS.ToString()))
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
                // With no Data there is no document to show, so the elapsed time is shown and the
                // error is saved (guardar true).
                procesarTiempo();
                procesarError(string.Format("Error al procesar la solicitud, Data null.\nError:{0}", respuesta.Mensage), true, true);
                return;
            }

            // Only Exito == 1 counts as success. Any other value takes the error branch.
            if (respuesta.Exito == 1)
            {
                procesarTiempo();
                Mensajes.alert(respuesta.Mensage, encabezadoEmpresa);
                // Serie and folio come from the returned document, and the first section row gets
                // the folio.
                dFacturas.modificarControles(ESTIMULO.TEXTO, txtSerie, true, documento.serie, Color.Transparent, dgvSecciones.CurrentRow);
                dFacturas.modificarControles(ESTIMULO.TEXTO, txtFolio, true, documento.folio.ToString(), Color.Transparent, dgvSecciones.CurrentRow);

                if (chkSeccionar.Checked)
                {
                }
                else
                {
                    dFacturas.modificarControles(ESTIMULO.FILA, txtFolio, true, documento.folio.ToString(), Color.Transparent, dgvSecciones.Rows[0]);
                }

                dFacturas.modificarControles(ESTIMULO.MOSTRAR, btnDatosFiscales, false, "===", Color.Transparent, dgvSecciones.CurrentRow);
                // After stamping, the payment and CFDI combos are locked through both Enabled and
                // modificarControles, file and email buttons appear and Facturar is hidden.
                if (documento.timbrado)
                {
                    dFacturas.modificarControles(ESTIMULO.DESHABILITAR, cboFormaPago, false, "===", Color.Transparent, dgvSecciones.CurrentRow);
                    dFacturas.modificarControles(ESTIMULO.DESHABILITAR, cboMetodoPago, false, "===", Color.Transparent, dgvSecciones.CurrentRow);
                    dFacturas.modificarControles(ESTIMULO.MOSTRAR, btnComprobantes, true, "===", Color.Transparent, dgvSecciones.CurrentRow);
                    dFacturas.modificarControles(ESTIMULO.MOSTRAR, btnEnviar, true, "===", Color.Transparent, dgvSecciones.CurrentRow);
                    dFacturas.modificarControles(ESTIMULO.MOSTRAR, btnFacturar, false, "===", Color.Transparent, dgvSecciones.CurrentRow);
                    cboFormaPago.Enabled = false;
                    dFacturas.modificarControles(ESTIMULO.DESHABILITAR, cboFormaPago, false, "===", Color.Transparent, dgvSecciones.CurrentRow);
                    cboMetodoPago.Enabled = false;
                    dFacturas.modificarControles(ESTIMULO.DESHABILITAR, cboMetodoPago, false, "===", Color.Transparent, dgvSecciones.CurrentRow);

                    cboRegimenFiscalReceptor.Enabled = false;
                    dFacturas.modificarControles(ESTIMULO.DESHABILITAR, cboRegimenFiscalReceptor, false, "===", Color.Transparent, dgvSecciones.CurrentRow);
                    cboUsoCfdi.Enabled = false;
                    dFacturas.modificarControles(ESTIMULO.DESHABILITAR, cboUsoCfdi, false, "===", Color.Transparent, dgvSecciones.CurrentRow);

                    // When the formats already exist, the generate button is hidden and, in LOCAL
                    // mode, the files are copied to the receipts folder. Otherwise only the
                    // generate button is offered, because there are no files to view or send yet.
                    if (documento.documentosGenerados)
                    {
                        dFacturas.modificarControles(ESTIMULO.MOSTRAR, btnGenerarDocumentos, false, "===", Color.Transparent, dgvSecciones.CurrentRow);
                        if(configuracion.tipo.Equals(TiposConfiguracion.LOCAL.ToString()))
                        {
                            moverArchivosaRepositorio();
                        }
                    }
                    else
                    {
                        dFacturas.modificarControles(ESTIMULO.MOSTRAR, btnGenerarDocumentos, true, "===", Color.Transparent, dgvSecciones.CurrentRow);
                        dFacturas.modificarControles(ESTIMULO.MOSTRAR, btnComprobantes, false, "===", Color.Transparent, dgvSecciones.CurrentRow);
                        dFacturas.modificarControles(ESTIMULO.MOSTRAR, btnEnviar, false, "===", Color.Transparent, dgvSecciones.CurrentRow);
                    }
                }
            }
            else
            {
                // On failure with Data, serie and folio are still shown, but with the flag false.
                if (respuesta.Data != null)
                {
                    if (documento != null)
                    {
                        dFacturas.modificarControles(ESTIMULO.TEXTO, txtSerie, false, documento.serie, Color.Transparent, dgvSecciones.CurrentRow);
                        dFacturas.modificarControles(ESTIMULO.TEXTO, txtFolio, false, documento.folio.ToString(), Color.Transparent, dgvSecciones.CurrentRow);

                        if (chkSeccionar.Checked)
                        {
                        }
                        else
                        {
                            dFacturas.modificarControles(ESTIMULO.FILA, txtFolio, true, documento.folio.ToString(), Color.Transparent, dgvSecciones.Rows[0]);
                        }
                    }
                }

                // The message is saved here, so procesarError is called with guardar false to
                // avoid saving it twice.
                documento.mensaje = respuesta.Mensage;
                cFDIComprobanteModelo.actualizarMensajeDocumentoContpaqi(documento);
                procesarTiempo();
                procesarError(string.Format("Error al procesar la solicitud, favor de validar.\nError:{0}", respuesta.Mensage), true, false);
            }
        }

        /// <summary>
        /// Shows the status label in green with the time elapsed since startTime.
        /// </summary>
        private void procesarTiempo()
        {
            dFacturas.modificarControles(ESTIMULO.MOSTRAR, lblMensaje, true, "---", Color.Transparent, dgvSecciones.CurrentRow);
            dFacturas.modificarControles(ESTIMULO.COLOR, lblMensaje, true, "---", Color.MediumSeaGreen, dgvSecciones.CurrentRow);
            dFacturas.modificarControles(ESTIMULO.TEXTO, lblMensaje, true, "Proceso terminado en " + calcularTiempo(startTime, DateTime.Now), Color.MediumSeaGreen, dgvSecciones.CurrentRow);
        }

        /// <summary>
        /// Copies &lt;serie&gt;&lt;folio&gt;.pdf and .xml from the company's XML_SDK folder into
        /// SdkRutaComprobantes. For serie A and folio 15 the sources are XML_SDK\A15.pdf/.xml and
        /// the targets are SdkRutaComprobantes + "A15.pdf"/".xml". The target is plain string
        /// concatenation, so the folder setting must end with a separator.
        /// </summary>
        private void moverArchivosaRepositorio()
        {
            string ext = "pdf";
            string nombreDoc = configuracion.SdkRutaComprobantes + txtSerie.Text + txtFolio.Text;
            try
            {
                // file_xml holds the target path for whichever extension is being copied, first
                // pdf and then xml.
                string file_xml = nombreDoc + "." + ext;
                string file = Path.Combine(configuracion.SdkRutaEmpresa, "XML_SDK", txtSerie.Text + txtFolio.Text);

                if (File.Exists(file + ".pdf"))
                {
                    // File.Copy without overwrite throws if the target exists. The catch then
                    // reports the current ext, and a failure on the pdf skips the xml copy.
                    File.Copy(file + ".pdf", file_xml);

                    Utils.GrantAccess(file_xml);
                }

                ext = "xml";
                file_xml = nombreDoc + "." + ext;
                if (File.Exists(file + ".xml"))
                {
                    File.Copy(file + ".xml", file_xml);

                    Utils.GrantAccess(file_xml);
                }

            }
            catch (Exception ex)
            {
                Mensajes.alert("Ocurrió un error al copiar el formato " + ext + " al repositorio de comprobantes \n" + ex.ToString(), encabezadoEmpresa);
            }
        }

        /// <summary>
        /// Serializes the document with Newtonsoft and POSTs it synchronously to
        /// /factura/{action}/{sistema}/{idSucursal} on configuracion.url. pbProcesando is hidden
        /// only through procesarRespuesta, which runs only for a 200 reply with content.
        /// </summary>
        private void PostItem(Documento documento, string action)
        {
            string data = "";
            data = JsonConvert.SerializeObject(documento);

            RestClient client = new RestClient(configuracion.url);
            RestRequest request = new RestRequest($"/factura/{action}/{configuracion.sistema}/{UsuarioLoginCache.sucursalActual.idSucursal}", Method.Post);
            request.AddHeader("content-type", "application/json");
            request.AddParameter("application/json", data, ParameterType.RequestBody);

            RestResponse response = client.Execute(request);

            if (response.Content != null)
            {
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    Mensajes.alert("No se pudo procesar la solicitud.\nURL: " + configuracion.url + string.Format(" - {0}", response.StatusCode), this.encabezadoEmpresa);
                    return;
                }
                // The body is expected to be a Respuesta whose Data is itself JSON;
                // procesarRespuesta deserializes that Data into a Documento in WS mode.
                Respuesta respuesta = JsonConvert.DeserializeObject<Respuesta>(response.Content);
                procesarRespuesta(respuesta);
            }
            else
            {
                Mensajes.alert("Contenido nulo - Error al procesar la solicitud, favor de validar.\nURL: " + configuracion.url, this.encabezadoEmpresa);
            }
        }

        private void btnEnviar_Click(object sender, EventArgs e)
        {
            procesarArchivos(true);
        }

        /// <summary>
        /// Gathers the XML and PDF paths for every section row, stops if any file is missing, and
        /// then either emails them or opens the documents form.
        /// </summary>
        private void procesarArchivos(bool enviarCorreo)
        {
            string correo = txtCorreo.Text.Trim();
            List<string> comprobantesRemision = new List<string>();
            List<string> foliosElementos = new List<string>();

            string folios;
            string asunto;

            foreach (DataGridViewRow fila in this.dgvSecciones.Rows)
            {
                // Each section row becomes a '#'-joined string: serie+folio, receipts folder,
                // serie, folio, "Sección n", monto. With serie A, folio 15 and folder R this gives
                // "A15#R#A#15#Sección 1#<monto>". The viewer form gets the full string; the code
                // below uses only the first two fields.
                comprobantesRemision.Add(fila.Cells["colSerie"].Value.ToString() + fila.Cells["colFolio"].Value.ToString() + "#" + configuracion.SdkRutaComprobantes + "#" + fila.Cells["colSerie"].Value.ToString() + "#" + fila.Cells["colFolio"].Value.ToString() + "#Sección " + fila.Cells["colNumeroSeccion"].Value.ToString() + "#" + fila.Cells["colMonto"].Value.ToString());
            }

            if (tipoElemento == TipoElemento.LIBRE)
            {
                // Libre folios come from the control-factura sections, padded to six digits, so
                // consecutivo 42 becomes "000042".
                foliosElementos.AddRange(controlFactura.secciones.Select(x => x.documento.consecutivoElemento.ToString("000000")));
            }
            else
            {
                foreach (DataGridViewRow fila in this.dgvElementos.Rows)
                {
                    foliosElementos.Add(fila.Cells["colFolioElemento"].Value.ToString());
                }
            }


            // With several folios they are comma-joined and the subject uses the plural wording.
            // One folio is used as is, and no folios give null.
            folios = foliosElementos.Count() > 1 ? string.Join(",", foliosElementos) : foliosElementos.FirstOrDefault();
            asunto = string.Format("Comprobantes del elemento {0}", foliosElementos.FirstOrDefault());

            if (foliosElementos.Count() > 1)
            {
                asunto = string.Format("Comprobantes de los elementos {0}", folios);
            }

            if (enviarCorreo)
            {
                // When multiple-recipient sending is enabled, a dialog picks the addresses and
                // they are joined with ';'. A null or empty selection aborts. Otherwise the user
                // confirms the single address, and No aborts.
                if (UsuarioLoginCache.parametrosActivos != null && UsuarioLoginCache.parametrosActivos.Contains(Parametros.MULTICORREOS_ENVIO_FACTURAS))
                {
                    var frmCorreoDatosFiscales = new frmCorreoDatosFiscales();
                    var correosDatosFiscales = frmCorreoDatosFiscales.inicializar(datosFiscales.idDatosFiscales, this);

                    if (correosDatosFiscales == null || (correosDatosFiscales != null && correosDatosFiscales.Count() == 0))
                    {
                        Mensajes.alert("No se seleccionaron correos para enviar los formatos.", this.Text);
                        return;
                    }

                    correo = string.Join(";", correosDatosFiscales);
                }
                else
                {
                    if (MessageBox.Show("¿Confirma que desea enviar los comprobantes al correo [" + txtCorreo.Text.Trim() + "]?.", encabezadoEmpresa, MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        return;
                    }
                }
            }

            if (comprobantesRemision.Count() > 0)
            {
                List<string> pathArchivos = new List<string>();
                string archivo = "";
                string nombreArchivo = "";
                // Each entry yields two paths, folder + serie+folio + extension, e.g. "R" + "A15"
                // + ".xml" and ".pdf". Entries without '#' are skipped.
                foreach (string comprobante in comprobantesRemision)
                {
                    if (comprobante.Contains("#"))
                    {
                        archivo = comprobante.Split('#')[0];
                        nombreArchivo = comprobante.Split('#')[1];
                        pathArchivos.Add(nombreArchivo + archivo + ".xml");
                        pathArchivos.Add(nombreArchivo + archivo + ".pdf");
                    }
                }

                var archivosInexistentes = new List<string>();

                // Every path is checked, and the full list of missing files is shown before
                // stopping, for both emailing and viewing.
                foreach ( var x in pathArchivos  )
                {
                    if (!File.Exists(x))
                    {
                        archivosInexistentes.Add(x + "\n");
                    }
                }

                if ( archivosInexistentes.Count() > 0)
                {
                    Mensajes.alert("Archivos no existentes:\n" + string.Join("", archivosInexistentes),this.Text);
                    return;
                }
                

                if (enviarCorreo)
                {
                    Utils.enviarCorreo(asunto, ElementoMail.COBRO_ELEMENTO, correo, pathArchivos, configuracionCorreo, true, true, true, txtNombreReceptor.Text);
                }
                else
                {
                    var frmDocumentosRemisionContpaqi = new frmDocumentosRemisionContpaqi();
                    // The customer id comes from the first control-factura section, so at least
                    // one section must exist.
                    frmDocumentosRemisionContpaqi.inicializar(folios, comprobantesRemision, txtCorreo.Text.Trim(), configuracion, txtSerie.Text + txtFolio.Text, controlFactura.secciones.FirstOrDefault().documento.datosFiscales.idCliente, tipoElemento, this, datosFiscales.idDatosFiscales, asunto);
                }
            }
        }

        /// <summary>
        /// Asks the web service to send the email itself with a GET to
        /// /factura/enviar/{sistema}/{serie}{folio}/{idCliente}/{idSucursal}. It reads
        /// remision.cliente, so a remission must be loaded. The success text names txtCorreo even
        /// when several recipients were chosen.
        /// </summary>
        private void PostItem()
        {

            RestClient client = new RestClient(configuracion.url);
            RestRequest request = new RestRequest($"/factura/enviar/{configuracion.sistema}/{txtSerie.Text}{txtFolio.Text}/{remision.cliente.idCliente}/{UsuarioLoginCache.sucursalActual.idSucursal}", Method.Get);

            RestResponse response = client.Execute(request);

            if (response.Content != null)
            {
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    Mensajes.alert("No se pudo procesar la solicitud.\nURL: " + configuracion.url + string.Format(" - {0}", response.StatusCode), this.encabezadoEmpresa);
                    return;
                }
                var respuesta = JsonConvert.DeserializeObject<Respuesta>(response.Content);
                if (respuesta.Exito == 1)
                {
                    Mensajes.alert("Archivo(s) enviado(s) correctamente a " + txtCorreo.Text, "Envío de Documentos");
                }
                else
                {
                    Mensajes.alert("Los documento no se pudieron enviar. Favor de validar: " + respuesta.Mensage, this.encabezadoEmpresa);

                }
            }
            else
            {
                Mensajes.alert("Contenido nulo - Error al procesar la solicitud, favor de validar.\nURL: " + configuracion.url, this.encabezadoEmpresa);
            }
        }

        /// <summary>
        /// Validates the mail settings and address, picks recipients in the same way as
        /// procesarArchivos, and builds the subject. It then delegates to the web service or sends
        /// the receipt files found for the element.
        /// </summary>
        private void enviarCorreo()
        {
            if (configuracionCorreo == null)
            {
                Mensajes.alert("No se ha cargado la configuración del correo favor de validar el codigo '001'.", this.encabezadoEmpresa);
                return;
            }
            if (txtCorreo.Text.Trim().Length == 0)
            {
                Mensajes.alert("Favor de especificar un correo válido para el cliente.", this.encabezadoEmpresa);
                return;
            }

            string correo = txtCorreo.Text.Trim();

            if (UsuarioLoginCache.parametrosActivos != null && UsuarioLoginCache.parametrosActivos.Contains(Parametros.MULTICORREOS_ENVIO_FACTURAS))
            {
                var frmCorreoDatosFiscales = new frmCorreoDatosFiscales();
                var correosDatosFiscales = frmCorreoDatosFiscales.inicializar(datosFiscales.idDatosFiscales, this);

                if (correosDatosFiscales == null || (correosDatosFiscales != null && correosDatosFiscales.Count() == 0))
                {
                    Mensajes.alert("No se seleccionaron correos para enviar los formatos.", this.Text);
                    return;
                }

                correo = string.Join(";", correosDatosFiscales);
            }
            else
            {
                if (MessageBox.Show("¿Confirma que desea enviar los comprobantes al correo [" + txtCorreo.Text.Trim() + "]?.", encabezadoEmpresa, MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
            }

            List<string> foliosElementos = new List<string>();
            foreach (DataGridViewRow fila in this.dgvElementos.Rows)
            {
                foliosElementos.Add(fila.Cells["colFolioElemento"].Value.ToString());
            }

            string asunto = string.Format("Comprobantes del elemento {0}", foliosElementos.FirstOrDefault());

            if (foliosElementos.Count() > 1)
            {
                asunto = string.Format("Comprobantes de los elementos {0}", string.Join(",", foliosElementos));
            }
            else
            {
                // A libre element with at most one grid row takes its subject from documento's
                // consecutivo, padded to six digits.
                if (tipoElemento == TipoElemento.LIBRE)
                {
                    asunto = string.Format("Comprobantes del elemento libre {0}", documento.consecutivoElemento.ToString("000000"));
                }
            }

            if (configuracion.tipo.Equals(TiposConfiguracion.WS.ToString()))
            {
                // The wait cursor covers the synchronous request and is restored afterwards.
                Cursor.Current = Cursors.WaitCursor;
                this.PostItem();
                Cursor.Current = Cursors.Default;
            }
            else
            {
                // comprobantesRemision is a form field here and is looked up only while null, so
                // later sends reuse the first result.
                if (comprobantesRemision == null)
                {
                    if (tipoElemento != TipoElemento.LIBRE)
                    {
                        // Prefacturación and libre use documento.idElemento. Remissions use
                        // remision.idRemision, and every other type uses ticket.idTicket.
                        if (tipoElemento == TipoElemento.PREFACTURACION)
                        {
                            comprobantesRemision = cFDIComprobanteModelo.comprobanteElemento(documento.idElemento, tipoElemento);
                        }
                        else
                        {
                            comprobantesRemision = cFDIComprobanteModelo.comprobanteElemento(tipoElemento == TipoElemento.REMISION ? remision.idRemision : ticket.idTicket, tipoElemento);
                        }
                    }
                    else
                    {
                        comprobantesRemision = cFDIComprobanteModelo.comprobanteElemento(documento.idElemento, tipoElemento);
                    }
                }

                if (comprobantesRemision != null && comprobantesRemision.Count() > 0)
                {
                    List<string> pathArchivos = new List<string>();
                    string archivo = "";
                    string nombreArchivo = "";
                    // Same '#' parsing as in procesarArchivos, but the files are passed to
                    // Utils.enviarCorreo without an existence check.
                    foreach (string comprobante in comprobantesRemision)
                    {
                        if (comprobante.Contains("#"))
                        {
                            archivo = comprobante.Split('#')[0];
                            nombreArchivo = comprobante.Split('#')[1];
                            pathArchivos.Add(nombreArchivo + archivo + ".xml");
                            pathArchivos.Add(nombreArchivo + archivo + ".pdf");
                        }
                    }
                    Utils.enviarCorreo(asunto, ElementoMail.COBRO_ELEMENTO, correo, pathArchivos, configuracionCorreo, true, true, true, txtNombreReceptor.Text);
                }
                else
                {
                    Mensajes.alert("No se encontraron archivos para enviar.", this.encabezadoEmpresa);
                }
            }
        }

        private void btnComprobantes_Click(object sender, EventArgs e)
        {
            procesarArchivos(false);
        }

        /// <summary>
        /// After confirmation, marks the control factura for reprinting and reruns
        /// facturarControlFactura, which is expected to produce the PDF and XML again. Without a
        /// controlFactura nothing is done.
        /// </summary>
        private void btnGenerarDocumentos_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Confirma que desea generar los formatos PDF y XML para la remision.", encabezadoEmpresa,MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }

            if (controlFactura == null)
            {
                Mensajes.alert("No se tiene Control Factura para procesar", this.Text);
                return;
            }
            pbProcesando.Visible = true;
            controlFactura.proceso = ProcesoControlFactura.REIMPRIMIR;
            facturarControlFactura(controlFactura);
        }

        /// <summary>
        /// Sets serie and folio from the text boxes on the shared document; int.Parse throws on an
        /// empty folio. It then asks the web service ("generarformatos") or the local model to
        /// build the formats, and both replies go through procesarRespuesta.
        /// </summary>
        private void generarFormatos(bool soloGuardar)
        {
            if (documento == null)
            {
                documento = new Documento();
            }

            documento.serie = txtSerie.Text;
            documento.folio = int.Parse(txtFolio.Text);

            if (configuracion.tipo.Equals(TiposConfiguracion.WS.ToString()))
            {
                this.PostItem(documento, "generarformatos");
            }
            else
            {
                using (var factura = new FacturaModelo(UsuarioLoginCache.sistema, UsuarioLoginCache.sucursalActual.idSucursal, this))
                {
                    var respuestaGenerarArchivos = factura.GenerarFormatos(documento, true);

                    if (respuestaGenerarArchivos == null)
                    {
                        return;
                    }
                    procesarRespuesta(respuestaGenerarArchivos);
                }
            }
        }

        /// <summary>
        /// The catalog dialog returns a tuple of ids, and the chosen customer and fiscal data are
        /// reloaded into the form.
        /// </summary>
        private void btnDatosFiscales_Click(object sender, EventArgs e)
        {
            frmCatalogoDatosFiscales frmCatalogoDatosFiscales = new frmCatalogoDatosFiscales();
            (long idDatosFiscales, long idCliente, bool tieneDatosFiscales) ventana = frmCatalogoDatosFiscales.inicializar(this);
            cargarDatosFiscales(ventana.idCliente, ventana.idDatosFiscales, true);
        }

        /// <summary>
        /// Each hub connection gets the same treatment: the handler is unregistered, the connection
        /// is stopped and disposed, errors are ignored and the field is cleared in finally. Because
        /// the handler is async void, the form finishes closing at the first incomplete await, and
        /// setting e.Cancel after that has no effect.
        /// </summary>
        private async void frmFacturacionContpaqi_FormClosing(object sender, FormClosingEventArgs e)
        {
            if(_conexion != null)
            {
                try
                {
                    //quitar nombre de metodo a escuchar.
                    _conexion.Remove("RespuestaControlFactura");
                    await _conexion.StopAsync();
                    await _conexion.DisposeAsync();
                }
                catch (Exception ex)
                {

                }
                finally
                {
                    _conexion = null;
                }
            }

            if (_conexionClienteSignalR != null)
            {
                try
                {
                    //quitar nombre de metodo a escuchar.
                    _conexionClienteSignalR.Remove("ConfirmacionConexionClienteSignalR");
                    await _conexionClienteSignalR.StopAsync();
                    await _conexionClienteSignalR.DisposeAsync();
                }
                catch (Exception ex)
                {

                }
                finally
                {
                    _conexionClienteSignalR = null;
                }
            }

            //intentar mandar solicitud de fin de proceso no controlado
            try
            {
                // Tells the other side that the process ended with status CERRADO. This is
                // attempted after both connections are cleared, and any failure is ignored.
                conexionClienteSignalRDTO.proceso = ProcesoControlFactura.CERRADO;
                mandarClienteSignalR(conexionClienteSignalRDTO);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Only tickets allow editing the element date. The cast throws if the selected item is not
        /// a TipoElemento.
        /// </summary>
        private void cboElemento_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtFechaElemento.Enabled = false;
            if ((TipoElemento)cboElemento.SelectedItem == TipoElemento.TICKET)
            {
                txtFechaElemento.Enabled = true;
            }
        }
    }
}
