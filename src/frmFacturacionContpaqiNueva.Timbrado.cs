/*
 * Builds a CONTPAQi invoice document from the form's grids and combo boxes, sends it for
 * generation, and turns the reply back into form state. facturarContpaqi fills the shared
 * documento field. When configuracion.tipo is "WS" it posts the document through PostItem;
 * otherwise it runs FacturaModelo.GenerarDocumento on a background task and waits for the result.
 * Either way the Respuesta reaches procesarRespuesta, or procesarRespuestaSeccion for a single
 * section row. These replace documento with the returned one, persist ids, folio and messages
 * through cFDIComprobanteModelo, and lock or enable controls through dFacturas.modificarControles.
 * Failures go to procesarError, and procesarTiempo reports the time elapsed since the startTime
 * field.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common.Cache;
using Common.Contracts;
using Common.Cross;
using Common.Entities;
using Common.Response;
using Common.Utils;
using Common.ValueObjects;
using Domain.Models;
using Newtonsoft.Json;
using RestSharp;
using WinSCP;
using Microsoft.AspNetCore.SignalR.Client;
using System.Text.Json;
using Common.Contpaqi;
using Common.Views;
using Common.Configuration;

namespace Presentation.Formularios
{
    public partial class frmFacturacionContpaqiNueva : Form, IOpenerRegresoProducto, IOpenerFacturas
    {
        /// <summary>
        /// Applies one generation result to one section and returns the same seccionFactura
        /// instance. exito is reset to false first, so the early return for null Data and every
        /// failure path report failure. Otherwise the Contpaqi id, folio and stamp flag are copied
        /// into the section, sent to seccionFila and persisted before Exito is checked, so a failed
        /// attempt still keeps the id Contpaqi assigned.
        /// </summary>
        Common.Entities.SeccionFactura procesarRespuestaSeccion(Respuesta respuesta, Common.Entities.SeccionFactura seccionFactura, DataGridViewRow seccionFila)
        {
            // The progress indicator is handled against dgvSecciones.CurrentRow, not seccionFila,
            // unlike the other calls in this method.
            this.dFacturas.modificarControles(0, pbProcesando, false, "", Color.Transparent, this.dgvSecciones.CurrentRow);
            seccionFactura.exito = false;
            if (respuesta.Data != null)
            {
                // In "WS" mode Data holds JSON text that must be deserialized; in any other mode
                // Data must already be a Documento, or the cast below throws InvalidCastException.
                if (this.configuracion.tipo.Equals("WS"))
                {
                    this.documento = JsonConvert.DeserializeObject<Common.Contpaqi.Documento>(respuesta.Data.ToString());
                }
                else
                {
                    this.documento = (Common.Contpaqi.Documento)respuesta.Data;
                }
            }
            else
            {
                seccionFactura.mensaje = string.Format("Error al procesar la solicitud, Data null.\nError:{0}", respuesta.Mensage);
                // The failure is persisted under the section's serie and folio; int.Parse throws
                // FormatException if seccionFactura.folio is empty or not numeric.
                this.cFDIComprobanteModelo.actualizarMensajeDocumentoContpaqi(new Common.Contpaqi.Documento
                {
                    idDocumentoContpaqi = seccionFactura.idDocumentoContpaq,
                    serie = seccionFactura.serie,
                    folio = int.Parse(seccionFactura.folio),
                    mensaje = seccionFactura.mensaje
                });
                return seccionFactura;
            }
            seccionFactura.idDocumentoContpaq = this.documento.idDocumentoContpaqi;
            seccionFactura.folio = this.documento.folio.ToString();
            seccionFactura.timbrado = this.documento.timbrado ? 1 : 0;
            // The first argument selects the operation modificarControles performs; here code 5
            // carries the Contpaqi id and code 6 carries the stamp flag as "1" or "0", both
            // against seccionFila.
            this.dFacturas.modificarControles(5, txtFolio, true, this.documento.idDocumentoContpaqi.ToString(), Color.Transparent, seccionFila);
            this.dFacturas.modificarControles(6, txtFolio, true, "" + seccionFactura.timbrado, Color.Transparent, seccionFila);
            this.cFDIComprobanteModelo.actualizarDatosSeccionFactura(seccionFactura);
            // Only Exito == 1 counts as success; any other value goes to the error branch.
            if (respuesta.Exito == 1)
            {
                this.procesarTiempo();
                seccionFactura.exito = true;
                this.dFacturas.modificarControles(2, txtSerie, true, this.documento.serie, Color.Transparent, seccionFila);
                this.dFacturas.modificarControles(2, txtFolio, true, "" + this.documento.folio, Color.Transparent, seccionFila);
                this.dFacturas.modificarControles(4, txtFolio, true, "" + this.documento.folio, Color.Transparent, seccionFila);
                this.dFacturas.modificarControles(0, this.btnDatosFiscales, false, "", Color.Transparent, seccionFila);
                // Once stamped, the payment form, payment method, regime and CFDI use combos are
                // locked twice: directly through Enabled and again through modificarControles.
                if (this.documento.timbrado)
                {
                    seccionFactura.timbrado = 1;
                    this.dFacturas.modificarControles(1, this.cboFormaPago, false, "", Color.Transparent, seccionFila);
                    this.dFacturas.modificarControles(1, this.cboMetodoPago, false, "", Color.Transparent, seccionFila);
                    this.dFacturas.modificarControles(0, this.btnComprobantes, true, "", Color.Transparent, seccionFila);
                    this.dFacturas.modificarControles(0, this.btnEnviar, true, "", Color.Transparent, seccionFila);
                    this.dFacturas.modificarControles(0, this.btnFacturar, false, "", Color.Transparent, seccionFila);

                    this.cboFormaPago.Enabled = false;
                    this.dFacturas.modificarControles(1, this.cboFormaPago, false, "", Color.Transparent, seccionFila);
                    this.cboMetodoPago.Enabled = false;
                    this.dFacturas.modificarControles(1, this.cboMetodoPago, false, "", Color.Transparent, seccionFila);
                    this.cboRegimenFiscalReceptor.Enabled = false;
                    this.dFacturas.modificarControles(1, this.cboRegimenFiscalReceptor, false, "", Color.Transparent, seccionFila);
                    this.cboUsoCfdi.Enabled = false;
                    this.dFacturas.modificarControles(1, this.cboUsoCfdi, false, "", Color.Transparent, seccionFila);
                    // documentosGenerados decides whether the generate-documents button stays
                    // available; if files already exist and the mode is "LOCAL", the PDF and XML
                    // are copied into the repository.
                    if (this.documento.documentosGenerados)
                    {
                        this.dFacturas.modificarControles(0, this.btnGenerarDocumentos, false, "", Color.Transparent, seccionFila);
                        if (this.configuracion.tipo.Equals("LOCAL"))
                        {
                            this.moverArchivosaRepositorio();
                        }
                    }
                    else
                    {
                        // Without generated files, the receipts and send buttons are turned off
                        // again after being enabled above, leaving only document generation
                        // available.
                        this.dFacturas.modificarControles(0, this.btnGenerarDocumentos, true, "", Color.Transparent, seccionFila);
                        this.dFacturas.modificarControles(0, this.btnComprobantes, false, "", Color.Transparent, seccionFila);
                        this.dFacturas.modificarControles(0, this.btnEnviar, false, "", Color.Transparent, seccionFila);
                    }
                }
            }
            else
            {
                if (respuesta.Data != null)
                {
                    if (this.documento != null)
                    {
                        this.dFacturas.modificarControles(2, this.txtSerie, false, this.documento.serie, Color.Transparent, seccionFila);
                        this.dFacturas.modificarControles(2, this.txtFolio, false, "" + this.documento.folio, Color.Transparent, seccionFila);
                        this.dFacturas.modificarControles(4, this.txtFolio, true, "" + this.documento.folio, Color.Transparent, seccionFila);
                    }
                }
                // The response message overwrites documento.mensaje and is persisted before any
                // dialog appears.
                this.documento.mensaje = respuesta.Mensage;
                this.cFDIComprobanteModelo.actualizarMensajeDocumentoContpaqi(this.documento);
                // A popup is shown only when a PROCESO_CONTPAQI run has exactly one section row.
                // For example, with three sections cerrar is false: each failure records its
                // message and enables btnError, but no dialog interrupts the loop.
                bool cerrar = this.tipoElemento == TipoElemento.PROCESO_CONTPAQI && this.dgvSecciones.Rows.Count == 1;
                if (cerrar)
                {
                    this.procesarTiempo();
                }
                seccionFactura.mensaje = string.Format("Error al procesar la solicitud, favor de validar.\nError:{0}", respuesta.Mensage);
                // For a save-only document, the raw Contpaqi message replaces the formatted one
                // and is always shown.
                if (this.documento.soloGuardar)
                {
                    seccionFactura.mensaje = respuesta.Mensage;
                    this.procesarError(seccionFactura.mensaje, true, false);
                }
                else
                {
                    this.procesarError(seccionFactura.mensaje, cerrar, false);
                }
            }
            return seccionFactura;
        }
        /// <summary>
        /// Builds a readable duration from only the Minutes and Seconds parts of the span and
        /// leaves a trailing space. For example, 75.4 s gives "1 Minutos y 15 Segundos ", exactly
        /// 60 s gives "1 Minutos ", and 0.437 s takes the else branch and gives "0.44 Segundos "
        /// with the current culture's decimal separator.
        /// </summary>
        private string calcularTiempo(DateTime startTime, DateTime endTime)
        {
            StringBuilder aux = new StringBuilder();
            TimeSpan ts = endTime.Subtract(startTime);

            if (ts.TotalSeconds >= 1)
            {
                int seconds = ts.Seconds;
                int minutes = ts.Minutes;
                if (minutes > 0)
                {
                    aux.Append(string.Format("{0} Minutos ", minutes));
                    if (seconds > 0)
                    {
                        aux.Append("y ");
                    }
                }
                if (seconds > 0)
                {
                    aux.Append(string.Format("{0} Segundos ", seconds));
                }
            }
            else
            {
                aux.Append(string.Format("{0} Segundos ", Math.Round(ts.TotalSeconds, 2)));
            }
            return aux.ToString();
        }
        /// <summary>
        /// Returns true when dgvElementos is empty. Otherwise it collects each element id wrapped
        /// in single quotes, for example 15 becomes "'15'", and returns the model's verdict for
        /// those elements and the selected payment form. The combo value is read through
        /// obtenerValorCombo, so this can run off the UI thread.
        /// </summary>
        private bool validarFormaPago()
        {
            bool valido = true;
            if (this.dgvElementos.Rows.Count > 0)
            {
                List<string> elementos = new List<string>();
                foreach (DataGridViewRow fila in this.dgvElementos.Rows)
                {
                    elementos.Add(string.Format("'{0}'", fila.Cells["colIdElemento"].Value));
                }
                if (elementos.Count() > 0)
                {
                    bool existen = this.cFDIComprobanteModelo.validarFormaPago(elementos, this.obtenerValorCombo(this.cboFormaPago));
                    return existen;
                }
            }
            return valido;
        }
        /// <summary>
        /// Collects every failed rule into one message, so the user sees all problems in a single
        /// box, and returns false only if any text was collected. double.Parse on txtTotal and
        /// txtTotalSecciones throws FormatException on non-numeric text in the current culture.
        /// </summary>
        private bool validaciones()
        {
            bool valido = true;
            StringBuilder mensaje = new StringBuilder();
            if (double.Parse(this.txtTotal.Text.Trim()) <= 0)
            {
                mensaje.Append("=>El total debe de ser mayor a cero.\n");
            }
            // A PROCESO_CONTPAQI document needs no ticket or remission rows; every other kind
            // needs at least one.
            if (this.tipoElemento != TipoElemento.PROCESO_CONTPAQI)
            {
                if (this.dgvElementos.Rows.Count == 0)
                {
                    mensaje.Append("=>Favor de especificar al menos un Ticket o Remisión.\n");
                }
            }
            if (this.dgvProductos.Rows.Count == 0)
            {
                mensaje.Append("=>Favor de especificar al menos un Producto.\n");
            }
            if (this.datosFiscales == null)
            {
                mensaje.Append("=>No se han especificado datos fiscales.\n");
            }
            if (this.cboMetodoPago.SelectedValue == null || this.cboMetodoPago.SelectedValue.ToString().Trim().Length == 0)
            {
                mensaje.Append("=>El metodo de pago.\n");
            }
            if (this.cboRegimenFiscalReceptor.SelectedValue == null || this.cboRegimenFiscalReceptor.SelectedValue.ToString().Trim().Length == 0)
            {
                mensaje.Append("=>El régimen fiscal del receptor.\n");
            }
            if (this.cboUsoCfdi.SelectedValue == null || this.cboUsoCfdi.SelectedValue.ToString().Trim().Length == 0)
            {
                mensaje.Append("=>El uso del CFDI.\n");
            }
            if (this.datosFiscales != null)
            {
                if (Listas.rfcGenericos().Contains(this.datosFiscales.rfc))
                {
                    if (this.txtNombreReceptor.Text.Trim().Length == 0)
                    {
                        mensaje.Append("=>Favor de especificar una razón social para el RFC genérico.\n");
                        this.txtNombreReceptor.Focus();
                    }
                    if (this.txtCorreo.Text.Trim().Length > 0)
                    {
                        this.txtCorreo.Text = this.txtCorreo.Text.Trim().ToLower();
                        string[] correos = this.txtCorreo.Text.Split(';');
                        foreach (string correo in correos)
                        {
                            if (correo.Trim().Length > 0)
                            {
                                if (!Utils.IsMailValid(correo))
                                {
                                    mensaje.Append("=>El correo " + correo + " no es válido.\n");
                                }
                            }
                        }
                    }
                }
            }
            // && binds tighter than ||, so this reads as (chkSeccionar checked and panelSecciones
            // enabled) or chkAgregarSeccion checked. btnRefrescar_Click is then invoked with null
            // sender and args, so that handler must not depend on them.
            if (this.chkSeccionar.Checked && this.panelSecciones.Enabled || this.chkAgregarSeccion.Checked)
            {
                this.btnRefrescar_Click(null, null);
                if ((this.chkSeccionar.Checked || this.chkAgregarSeccion.Checked) && this.dgvSecciones.Rows.Count == 1)
                {
                    mensaje.Append("=>Se debe de tener mas de una sección.\n");
                }
                // The amounts are compared with exact double equality, so totals that differ only
                // by a rounding residue are reported as different.
                if (double.Parse(this.txtTotalSecciones.Text.Trim()) != double.Parse(this.txtTotal.Text.Trim()))
                {
                    mensaje.Append("=>El monto seccionado es distinto al Monto total.\n");
                }
            }
            else if (!this.chkSeccionar.Checked)
            {
                // Even without sectioning, the section total must equal the invoice total exactly.
                if (double.Parse(this.txtTotalSecciones.Text.Trim()) != double.Parse(this.txtTotal.Text.Trim()))
                {
                    mensaje.Append("=>El monto total de las secciones es distinto al Monto total.\n");
                }
            }
            if (mensaje.ToString().Trim().Length > 0)
            {
                MessageBox.Show("Favor de especificar/validar lo siguiente:\n\n" + mensaje.ToString(), this.encabezadoEmpresa);
                valido = false;
            }
            return valido;
        }
        /// <summary>
        /// Passes code 1 with the same flag for every invoicing control, so one call locks or
        /// unlocks the whole form; all calls target the current section row.
        /// </summary>
        private void habilitarDeshabilitar(bool habilita)
        {
            this.dFacturas.modificarControles(1, this.btnFacturar, habilita, "", Color.Transparent, this.dgvSecciones.CurrentRow);
            this.dFacturas.modificarControles(1, this.btnDatosFiscales, habilita, "", Color.Transparent, this.dgvSecciones.CurrentRow);
            this.dFacturas.modificarControles(1, this.btnGenerarDocumentos, habilita, "", Color.Transparent, this.dgvSecciones.CurrentRow);
            this.dFacturas.modificarControles(1, this.btnProgramar, habilita, "", Color.Transparent, this.dgvSecciones.CurrentRow);
            this.dFacturas.modificarControles(1, this.cboElemento, habilita, "", Color.Transparent, this.dgvSecciones.CurrentRow);
            this.dFacturas.modificarControles(1, this.txtConsecutivoElemento, habilita, "", Color.Transparent, this.dgvSecciones.CurrentRow);
            this.dFacturas.modificarControles(1, this.txtFechaElemento, habilita, "", Color.Transparent, this.dgvSecciones.CurrentRow);
            this.dFacturas.modificarControles(1, this.panelComprobante, habilita, "", Color.Transparent, this.dgvSecciones.CurrentRow);
            this.dFacturas.modificarControles(1, this.panelReceptor, habilita, "", Color.Transparent, this.dgvSecciones.CurrentRow);
            this.dFacturas.modificarControles(1, this.dgvElementos, habilita, "", Color.Transparent, this.dgvSecciones.CurrentRow);
            this.dFacturas.modificarControles(1, this.chkOmitirMensajesError, habilita, "", Color.Transparent, this.dgvSecciones.CurrentRow);
            this.dFacturas.modificarControles(1, this.btnRefrescar, habilita, "", Color.Transparent, this.dgvSecciones.CurrentRow);
        }
        /// <summary>
        /// Reads SelectedValue through Invoke, so the read happens on the UI thread even when
        /// called from a background task; returns null when nothing is selected.
        /// </summary>
        private string obtenerValorCombo(ComboBox combo)
        {
            string value = this.Invoke(new Func<string>(() =>
                    combo.SelectedValue?.ToString())) as string;

            return value;
        }
        /// <summary>
        /// Fills documento from the form and sends it. An existing documento is reused rather than
        /// recreated, so ids from an earlier attempt, such as idDocumentoContpaqi and idElemento,
        /// carry into a retry.
        /// </summary>
        private void facturarContpaqi()
        {
            dFacturas.modificarControles(0, pbProcesando, true, "", Color.Transparent, this.dgvSecciones.CurrentRow);
            dFacturas.modificarControles(0, lblMensaje, false, "", Color.Transparent, this.dgvSecciones.CurrentRow);

            // Original product codes are quoted the same way as element ids, for example "'ABC1'";
            // productosValidar stays unset when there are no originals.
            List<string> productosValidar = null;
            if (productosOriginales != null && productosOriginales.Count() > 0)
            {
                productosValidar = new List<string>();
                foreach (ProductoSeccionFactura producto in productosOriginales)
                {
                    productosValidar.Add("'" + producto.codigoInterno + "'");
                }
            }
            if (documento == null) 
            {
                documento = new Common.Contpaqi.Documento();
            }
            if (productosValidar != null && productosValidar.Count() > 0)
            {
                documento.productosValidar = productosValidar;
            }
            // int.Parse throws if no currency is selected, because obtenerValorCombo then returns
            // null.
            documento.moneda = int.Parse(this.obtenerValorCombo(cboMoneda));
            documento.tipoCambio = 1;
            documento.metodoPago = this.obtenerValorCombo(cboMetodoPago);
            documento.formaPago = this.obtenerValorCombo(cboFormaPago);
            documento.regimenFiscal = this.obtenerValorCombo(cboRegimenFiscalReceptor);
            documento.usoCfdi = this.obtenerValorCombo(cboUsoCfdi);
            documento.parcialidades = 1;
            documento.observaciones = txtObservaciones.Text.Trim().ToUpper();
            documento.monto = double.Parse(txtTotalSecciones.Text.Trim());
            // Any method other than "PUE" switches to two installments; a null method throws here,
            // which validaciones guards against by requiring a selection.
            if (!documento.metodoPago.Equals("PUE"))
            {
                documento.parcialidades = 2;
            }
            // The element's branch defaults to the current one and changes to the remission's own
            // branch only for a remission that arrived from a shipment.
            documento.idSucursal = UsuarioLoginCache.sucursalActual.idSucursal;
            documento.sucursalElemento = UsuarioLoginCache.sucursalActual.idSucursal;
            if (this.tipoElemento == TipoElemento.Remision)
            {
                documento.fechaElemento = remision.fechaCreacion;
            }
            else if (this.tipoElemento == TipoElemento.Venta)
            {
                documento.fechaElemento = ticket.fechaCreacion;
            }
            if (this.vieneDeEnvio)
            {
                if (this.tipoElemento == TipoElemento.Remision)
                {
                    documento.sucursalElemento = remision.sucursal.idSucursal;
                }
            }
            // The single-element path applies when exactly one row exists and the document isn't
            // already MULTIPLE, or for any PROCESO_CONTPAQI run; everything else is treated as
            // multiple.
            if ((dgvElementos.Rows.Count == 1 && documento.elemento != TipoElemento.MULTIPLE) || tipoElemento == TipoElemento.PROCESO_CONTPAQI)
            {
                if (tipoElemento == TipoElemento.PROCESO_CONTPAQI)
                {
                    documento.elemento = TipoElemento.PROCESO_CONTPAQI;
                    documento.consecutivoElemento = -1;
                    documento.fechaElemento = DateTime.Now;
                }
                else
                {
                    documento.elemento = Utils.ParseEnum<TipoElemento>(this.dgvElementos.Rows[0].Cells[3].Value.ToString());
                    documento.idElemento = long.Parse(dgvElementos.Rows[0].Cells[0].Value.ToString());
                    // The consecutive number is the text after the first '-' in column 1; for
                    // example "R-1045" gives 1045, and text without a dash throws
                    // IndexOutOfRangeException.
                    documento.consecutivoElemento = Int32.Parse(this.dgvElementos.Rows[0].Cells[1].Value.ToString().Split('-')[1]);
                }
            }
            else 
            {
                // Reads as idElemento == 0 or (not MULTIPLE and already sent to Contpaqi). For
                // example, a retry of a sale document with id 57 that now has two rows gets
                // idElemento -1, while an existing MULTIPLE with idElemento 12 keeps 12.
                if (documento.idElemento == 0 || documento.elemento != TipoElemento.MULTIPLE && documento.idDocumentoContpaqi > 0)
                {
                    documento.idElemento = -1;
                }
                documento.elemento = TipoElemento.MULTIPLE;
                // The form's own tipoElemento also becomes MULTIPLE, so later runs on this form
                // skip the remission and sale date assignments above.
                tipoElemento = TipoElemento.MULTIPLE;
                documento.consecutivoElemento = -1;
                documento.fechaElemento = DateTime.Now;
                documento.elementos = new List<Common.Entities.ElementoFactura>();
                foreach (DataGridViewRow row in this.dgvElementos.Rows)
                {
                    documento.elementos.Add(new Common.Entities.ElementoFactura
                    {
                        idElemento = long.Parse(row.Cells[0].Value.ToString()),
                        fechaElemento = Convert.ToDateTime(row.Cells[2].Value.ToString()),
                        tipoElemento = Utils.ParseEnum<TipoElemento>(row.Cells[3].Value.ToString()),
                        esPrincipal = int.Parse(row.Cells[5].Value.ToString())
                    });
                }
            }
            documento.usuarioCreacion = UsuarioLoginCache.username;
            documento.usuarioModificacion = UsuarioLoginCache.username;
            documento.usuarioTimbrado = UsuarioLoginCache.username;
            documento.datosFiscales = datosFiscales;
            documento.elementoPagado = true;
            documento.elementoCancelado = false;
            // This path always sends one unsectioned document numbered as section 1.
            documento.secciones = null;
            documento.seccionada = false;
            documento.numeroSeccion = 1;
            List<Common.Views.ProductoVenta> productosVenta = new List<Common.Views.ProductoVenta>();
            foreach (DataGridViewRow row in this.dgvProductos.Rows)
            {
                // Only rows flagged "1" in column 13 with a positive importe are sent; a null cell
                // value throws NullReferenceException.
                if (row.Cells[13].Value.ToString().Equals("1"))
                {
                    double importe = double.Parse(row.Cells["colImporte"].Value.ToString());
                    if (importe > 0)
                    {
                        Common.Views.ProductoVenta productoVenta = new Common.Views.ProductoVenta
                        {
                            codigoInterno = row.Cells[1].Value.ToString(),
                            descripcion = row.Cells["colDescripcion"].Value.ToString(),
                            cantidadVenta = double.Parse(row.Cells[2].Value.ToString()),
                            precioVenta = double.Parse(row.Cells[4].Value.ToString())
                        };
                        productosVenta.Add(productoVenta);
                    }
                }
            }
            documento.productos = productosVenta;
            // datosFiscales must be set here, or reading rfc throws; a generic RFC also carries
            // the typed name and lowercased e-mail.
            if (Listas.rfcGenericos().Contains(datosFiscales.rfc))
            {
                documento.razonSocialGenerica = this.txtNombreReceptor.Text;
                documento.correoGenerico = this.txtCorreo.Text.Trim().ToLower();
            }
            // In "WS" mode the post is synchronous and PostItem itself hands the reply to
            // procesarRespuesta.
            if (configuracion.tipo.Equals("WS"))
            {
                this.PostItem(documento, "generar");
            }
            else 
            {
                // The model is disposed when the using block ends, which happens only after the
                // task result has been read.
                using (FacturaModelo facturaModelo = new FacturaModelo(UsuarioLoginCache.sistema, UsuarioLoginCache.sucursalActual.idSucursal, this))
                {
                    this.documento.idEmpresaContpaq = this.configuracion.idEmpresaContpaq;
                    this.documento.rutaDocumentos = this.configuracion.SdkRutaComprobantes;
                    Task<Respuesta> respuestaDocumento = null;
                    // With chkSeccionar checked no task is created and the method returns before
                    // any response handling.
                    if (!chkSeccionar.Checked)
                    {
                        respuestaDocumento = Task.Run(() =>
                        {
                            return facturaModelo.GenerarDocumento(this.documento);
                        });
                    }
                    if (respuestaDocumento == null) 
                    {
                        return;
                    }
                    // Result blocks the calling thread until GenerarDocumento finishes, and
                    // rethrows a failure as an AggregateException.
                    Respuesta respuesta = respuestaDocumento.Result;
                    if (respuesta != null)
                    {
                        this.procesarRespuesta(respuesta);
                    }
                    else
                    {
                        this.procesarError("Ocurrió un error desconocido respuestaDocumento == null.", true, true);
                    }
                }
            }
        }
        /// <summary>
        /// Stores the message on documento, so documento must not be null. With guardar true the
        /// message is also persisted, and btnError is enabled in every case. With mostrar true a
        /// dialog is shown, marshalled through Invoke when called off the UI thread.
        /// </summary>
        private void procesarError(string mensaje, bool mostrar, bool guardar) 
        {
            this.documento.mensaje = mensaje;
            if (guardar)
            {
                this.cFDIComprobanteModelo.actualizarMensajeDocumentoContpaqi(this.documento);
            }
            this.dFacturas.modificarControles(0, this.btnError, true, "", Color.Transparent, null);
            if (mostrar)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        MessageBox.Show(this, this.documento.mensaje, this.encabezadoEmpresa);
                    }));
                }
                else Mensajes.alert(this.documento.mensaje, this.encabezadoEmpresa, this);
            }
        }
        /// <summary>
        /// Handles the result for the whole, unsectioned invoice. Unlike procesarRespuestaSeccion,
        /// it shows the success message, writes folio and stamp into the first section row, and
        /// persists section data only when the returned document has an idSeccionFactura above
        /// zero.
        /// </summary>
        private void procesarRespuesta(Respuesta respuesta)
        {
            this.dFacturas.modificarControles(0, this.pbProcesando, false, "", Color.Transparent, this.dgvSecciones.CurrentRow);
            if (respuesta.Data != null)
            {
                if (configuracion.tipo.Equals("WS"))
                {
                    this.documento = JsonConvert.DeserializeObject<Common.Contpaqi.Documento>(respuesta.Data.ToString());
                }
                else
                {
                    this.documento = (Common.Contpaqi.Documento)respuesta.Data;
                }
            }
            else
            {
                // With null Data, documento keeps its previous contents, and the error is both
                // shown and persisted.
                this.procesarTiempo();
                this.procesarError(string.Format("Error al procesar la solicitud, Data null.\nError:{0}", respuesta.Mensage), true, true);
                return;
            }
            if (respuesta.Exito == 1)
            {
                this.procesarTiempo();
                Mensajes.alert(respuesta.Mensage, this.encabezadoEmpresa);
                this.dFacturas.modificarControles(2, this.txtSerie, true, this.documento.serie, Color.Transparent, this.dgvSecciones.CurrentRow);
                this.dFacturas.modificarControles(2, this.txtFolio, true, "" + this.documento.folio, Color.Transparent, this.dgvSecciones.CurrentRow);
                // The document's section row keeps its folio and stamp, as procesarRespuestaSeccion stores them.
                if (this.documento.idSeccionFactura > 0)
                {
                    this.cFDIComprobanteModelo.actualizarDatosSeccionFactura(new Common.Entities.SeccionFactura { idSeccionFactura = this.documento.idSeccionFactura,
                        idDocumentoContpaq = this.documento.idDocumentoContpaqi, folio = this.documento.folio.ToString(), timbrado = this.documento.timbrado ? 1 : 0 });
                }
                if (this.chkSeccionar.Checked)
                {
                }
                else
                {
                    // The first section row is used rather than CurrentRow; Rows[0] throws if
                    // dgvSecciones has no rows.
                    this.dFacturas.modificarControles(4, this.txtFolio, true, "" + this.documento.folio, Color.Transparent, this.dgvSecciones.Rows[0]);
                    this.dFacturas.modificarControles(6, this.txtFolio, true, this.documento.timbrado ? "1" : "0", Color.Transparent, this.dgvSecciones.Rows[0]);
                }
                this.dFacturas.modificarControles(0, this.btnDatosFiscales, false, "", Color.Transparent, this.dgvSecciones.CurrentRow);
                if (this.documento.timbrado)
                {
                    this.dFacturas.modificarControles(1, this.cboFormaPago, false, "", Color.Transparent, this.dgvSecciones.CurrentRow);
                    this.dFacturas.modificarControles(1, this.cboMetodoPago, false, "", Color.Transparent, this.dgvSecciones.CurrentRow);
                    this.dFacturas.modificarControles(0, this.btnComprobantes, true, "", Color.Transparent, this.dgvSecciones.CurrentRow);
                    this.dFacturas.modificarControles(0, this.btnEnviar, true, "", Color.Transparent, this.dgvSecciones.CurrentRow);
                    this.dFacturas.modificarControles(0, this.btnFacturar, false, "", Color.Transparent, this.dgvSecciones.CurrentRow);

                    this.cboFormaPago.Enabled = false;
                    this.dFacturas.modificarControles(1, this.cboFormaPago, false, "", Color.Transparent, this.dgvSecciones.CurrentRow);
                    this.cboMetodoPago.Enabled = false;
                    this.dFacturas.modificarControles(1, this.cboMetodoPago, false, "", Color.Transparent, this.dgvSecciones.CurrentRow);
                    this.cboRegimenFiscalReceptor.Enabled = false;
                    this.dFacturas.modificarControles(1, this.cboRegimenFiscalReceptor, false, "", Color.Transparent, this.dgvSecciones.CurrentRow);
                    this.cboUsoCfdi.Enabled = false;
                    this.dFacturas.modificarControles(1, this.cboUsoCfdi, false, "", Color.Transparent, this.dgvSecciones.CurrentRow);
                    if (this.documento.documentosGenerados)
                    {
                        this.dFacturas.modificarControles(0, this.btnGenerarDocumentos, false, "", Color.Transparent, this.dgvSecciones.CurrentRow);
                        if (this.configuracion.tipo.Equals("LOCAL"))
                        {
                            this.moverArchivosaRepositorio();
                        }
                    }
                    else
                    {
                        this.dFacturas.modificarControles(0, this.btnGenerarDocumentos, true, "", Color.Transparent, this.dgvSecciones.CurrentRow);
                        this.dFacturas.modificarControles(0, this.btnComprobantes, false, "", Color.Transparent, this.dgvSecciones.CurrentRow);
                        this.dFacturas.modificarControles(0, this.btnEnviar, false, "", Color.Transparent, this.dgvSecciones.CurrentRow);
                    }
                }
            }
            else
            {
                if (respuesta.Data != null)
                {
                    if (this.documento != null)
                    {
                        this.dFacturas.modificarControles(2, txtSerie, false, this.documento.serie, Color.Transparent, this.dgvSecciones.CurrentRow);
                        this.dFacturas.modificarControles(2, txtFolio, false, "" + this.documento.folio, Color.Transparent, this.dgvSecciones.CurrentRow);
                        if (this.chkSeccionar.Checked)
                        {

                        }
                        else
                        {
                            this.dFacturas.modificarControles(4, this.txtFolio, true, "" + this.documento.folio, Color.Transparent, this.dgvSecciones.Rows[0]);
                        }
                    }
                }
                // The response message is persisted here, so procesarError is called with guardar
                // false to avoid saving it a second time.
                this.documento.mensaje = respuesta.Mensage;
                this.cFDIComprobanteModelo.actualizarMensajeDocumentoContpaqi(this.documento);
                this.procesarTiempo();
                this.procesarError(string.Format("Error al procesar la solicitud, favor de validar.\nError:{0}", respuesta.Mensage), true, false);
            }
        }
        /// <summary>
        /// Shows lblMensaje in green with the elapsed time since startTime, via three
        /// modificarControles calls with codes 0, 3 and 2.
        /// </summary>
        private void procesarTiempo()
        {
            this.dFacturas.modificarControles(0, this.lblMensaje, true, "", Color.Transparent, this.dgvSecciones.CurrentRow);
            this.dFacturas.modificarControles(3, this.lblMensaje, true, "", Color.MediumSeaGreen, this.dgvSecciones.CurrentRow);
            this.dFacturas.modificarControles(2, this.lblMensaje, true, "Proceso terminado en " + this.calcularTiempo(startTime, DateTime.Now), Color.MediumSeaGreen, this.dgvSecciones.CurrentRow);
        }
        /// <summary>
        /// Copies the stamped PDF and then the XML from the company's XML_SDK folder into the
        /// receipts path. The destination is SdkRutaComprobantes concatenated with serie and folio
        /// and no separator added. With "C:\Comprobantes\", serie "A" and folio "120", the PDF goes
        /// to "C:\Comprobantes\A120.pdf". A missing source file is skipped without notice.
        /// </summary>
        private void moverArchivosaRepositorio()
        {
            string formato = "pdf";
            string rutaDestino = this.configuracion.SdkRutaComprobantes + txtSerie.Text + txtFolio.Text;
            try
            {
                string rutaArchivo = rutaDestino + "." + formato;
                string rutaOrigen = Path.Combine(this.configuracion.SdkRutaEmpresa, "XML_SDK", txtSerie.Text + txtFolio.Text);
                if (File.Exists(rutaOrigen + ".pdf"))
                {
                    // File.Copy without overwrite throws IOException if the destination already
                    // exists; the catch then reports the format that failed, and the XML step is
                    // skipped after a PDF failure.
                    File.Copy(rutaOrigen + ".pdf", rutaArchivo);
                    Utils.GrantAccess(rutaArchivo);
                }
                formato = "xml";
                rutaArchivo = rutaDestino + "." + formato;
                if (File.Exists(rutaOrigen + ".xml"))
                {
                    File.Copy(rutaOrigen + ".xml", rutaArchivo);
                    Utils.GrantAccess(rutaArchivo);
                }
            }
            catch (Exception ex)
            {
                Mensajes.alert("Ocurrió un error al copiar el formato " + formato + " al repositorio de comprobantes \n" + ex.ToString(), this.encabezadoEmpresa);
            }
        }
        /// <summary>
        /// Serializes the document to JSON and posts it synchronously to
        /// /factura/{action}/{sistema}/{idSucursal} under configuracion.url. Only a 200 OK with
        /// content reaches procesarRespuesta; a non-OK status or null content shows an alert, and
        /// documento is left as it was.
        /// </summary>
        private void PostItem(Common.Contpaqi.Documento documento, string action)
        {
            String jsonRequest = "";
            jsonRequest = JsonConvert.SerializeObject(documento);
            var client = new RestClient(configuracion.url);
            var request = new RestRequest(string.Format("/factura/{0}/{1}/{2}", action, configuracion.sistema, UsuarioLoginCache.sucursalActual.idSucursal), Method.Post);
            request.AddHeader("content-type", "application/json");
            // The JSON string is sent as the raw request body, paired with the content-type header
            // above.
            request.AddParameter("application/json", jsonRequest, ParameterType.RequestBody);
            RestResponse response = client.Execute(request);
            if (response.Content != null)
            {
                var statusCode = response.StatusCode;
                if (statusCode != System.Net.HttpStatusCode.OK)
                {
                    Mensajes.alert("No se pudo procesar la solicitud.\nURL: " + this.configuracion.url + string.Format(" - {0}", response.StatusCode), this.encabezadoEmpresa);
                    return;
                }
                else
                {
                    Respuesta respuesta = JsonConvert.DeserializeObject<Respuesta>(response.Content);
                    this.procesarRespuesta(respuesta);
                }
            }
            else
            {
                Mensajes.alert("Contenido nulo - Error al procesar la solicitud, favor de validar.\nURL: " + this.configuracion.url, this.encabezadoEmpresa);
            }
        }
        private void btnEnviar_Click(object sender, EventArgs e)
        {
            this.enviarCorreo();
        }
    }
}
