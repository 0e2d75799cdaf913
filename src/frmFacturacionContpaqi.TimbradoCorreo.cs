/*
 * Builds a Contpaqi invoice document from the form, sends it, reads the response back into the
 * form, and mails the stamped files. The invoice goes to a REST service when configuracion.tipo is
 * "WS"; otherwise a FacturaModelo creates it on a worker thread. procesarRespuesta (for the
 * current section row) and procesarRespuestaSeccion (for a given row) replace the shared documento
 * field with the returned document and lock or unlock row controls through
 * dFacturas.modificarControles. Other helpers validate totals before saving, show the time elapsed
 * since the startTime field, copy generated PDF and XML files in LOCAL mode, and send the files by
 * web service or local mail.
 */
using Common;
using Common.Cache;
using Common.Contpaqi;
using Common.Contracts;
using Common.Datasets;
using Common.Entities;
using Common.Forms;
using Common.Printer;
using Common.Report;
using Common.Response;
using Common.Sucursales;
using Common.Utils;
using Common.ValueObjects;
using Common.Views;
using CrystalDecisions.CrystalReports.Engine;
using Domain.Models;
using Newtonsoft.Json;
using Presentation.Clases;
using Presentation.Controls;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Font = System.Drawing.Font;

namespace Presentation.Formularios
{
    public partial class frmFacturacionContpaqi : Form, IOpenerRegresoProducto
    {
        /// <summary>
        /// Reads one section's response into seccionFactura and returns that same object, with
        /// exito and mensaje set for the caller. It shows no alert itself. The Contpaqi id and the
        /// stamp flag are written to seccionFila through codes 5 and 6 and saved before success is
        /// checked. Controls are then locked or unlocked depending on success, stamping and whether
        /// the documents were generated.
        /// </summary>
        private SeccionFactura procesarRespuestaSeccion(Respuesta respuesta, SeccionFactura seccionFactura, DataGridViewRow seccionFila)
        {
            // Starts as a failure, so the early return on missing data and the error branch both
            // report exito false.
            seccionFactura.exito = false;
            if (respuesta.Data != null)
            {
                // In WS mode, Data is turned into text and parsed by Json.NET into a Documento. In
                // other modes it is cast directly, which throws InvalidCastException if it holds
                // anything else.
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
                // With no document nothing is written to the grid or saved; only the message goes
                // back to the caller.
                seccionFactura.mensaje = string.Format("Error al procesar la solicitud, Data null.\nError:{0}", respuesta.Mensage);
                return seccionFactura;
            }

            // These values are copied even when Exito is not 1, so a failed attempt still records
            // the Contpaqi id, folio and stamp flag for the section.
            seccionFactura.idDocumentoContpaq = documento.idDocumentoContpaqi;
            seccionFactura.folio = documento.folio.ToString();
            // SeccionFactura stores the stamp as an int, so the bool becomes 1 or 0; the value is
            // then written into the row as text.
            seccionFactura.timbrado = documento.timbrado ? 1 : 0;

            dFacturas.modificarControles(5, txtFolio, true, documento.idDocumentoContpaqi.ToString(), Color.Transparent, seccionFila);
            dFacturas.modificarControles(6, txtFolio, true, seccionFactura.timbrado.ToString(), Color.Transparent, seccionFila);
            // Saves the section data before branching, so the saved state matches the row whether
            // or not the response succeeded.
            cFDIComprobanteModelo.actualizarDatosSeccionFactura(seccionFactura);

            // Only Exito equal to 1 counts as success; every other value takes the error branch.
            if (respuesta.Exito == 1)
            {
                // procesarTiempo writes the elapsed time on dgvSecciones.CurrentRow, not on
                // seccionFila. The two rows can differ when sections are processed one by one.
                procesarTiempo();
                seccionFactura.exito = true;
                dFacturas.modificarControles(2, txtSerie, true, documento.serie, Color.Transparent, seccionFila);
                dFacturas.modificarControles(2, txtFolio, true, documento.folio.ToString(), Color.Transparent, seccionFila);
                dFacturas.modificarControles(4, txtFolio, true, documento.folio.ToString(), Color.Transparent, seccionFila);
                dFacturas.modificarControles(0, btnDatosFiscales, false, "", Color.Transparent, seccionFila);

                // A stamped document locks the payment and receptor combos, so its fiscal data can
                // no longer be changed from this row.
                if (documento.timbrado)
                {
                    seccionFactura.timbrado = 1;
                    dFacturas.modificarControles(1, cboFormaPago, false, "", Color.Transparent, seccionFila);
                    dFacturas.modificarControles(1, cboMetodoPago, false, "", Color.Transparent, seccionFila);
                    dFacturas.modificarControles(0, btnComprobantes, true, "", Color.Transparent, seccionFila);
                    dFacturas.modificarControles(0, btnEnviar, true, "", Color.Transparent, seccionFila);
                    dFacturas.modificarControles(0, btnFacturar, false, "", Color.Transparent, seccionFila);

                    cboFormaPago.Enabled = false;
                    dFacturas.modificarControles(1, cboFormaPago, false, "", Color.Transparent, seccionFila);
                    cboMetodoPago.Enabled = false;
                    dFacturas.modificarControles(1, cboMetodoPago, false, "", Color.Transparent, seccionFila);
                    cboRegimenFiscalReceptor.Enabled = false;
                    dFacturas.modificarControles(1, cboRegimenFiscalReceptor, false, "", Color.Transparent, seccionFila);
                    cboUsoCfdi.Enabled = false;
                    dFacturas.modificarControles(1, cboUsoCfdi, false, "", Color.Transparent, seccionFila);

                    // If the PDF and XML already exist, generation is turned off and, in LOCAL
                    // mode, the files are copied. Otherwise generation stays available while the
                    // send and view buttons are turned off until the files exist.
                    if (documento.documentosGenerados)
                    {
                        dFacturas.modificarControles(0, btnGenerarDocumentos, false, "", Color.Transparent, seccionFila);
                        if (configuracion.tipo.Equals("LOCAL"))
                        {
                            // The copy builds its file names from txtSerie and txtFolio as they
                            // stand, so those controls must hold this document's serie and folio.
                            moverArchivosaRepositorio();
                        }
                    }
                    else
                    {
                        dFacturas.modificarControles(0, btnGenerarDocumentos, true, "", Color.Transparent, seccionFila);
                        dFacturas.modificarControles(0, btnComprobantes, false, "", Color.Transparent, seccionFila);
                        dFacturas.modificarControles(0, btnEnviar, false, "", Color.Transparent, seccionFila);
                    }
                }
            }
            else
            {
                // On failure the serie and folio are passed with the enabled flag false, while the
                // folio is still written through code 4.
                if (respuesta.Data != null)
                {
                    if (documento != null)
                    {
                        dFacturas.modificarControles(2, txtSerie, false, documento.serie, Color.Transparent, seccionFila);
                        dFacturas.modificarControles(2, txtFolio, false, documento.folio.ToString(), Color.Transparent, seccionFila);
                        dFacturas.modificarControles(4, txtFolio, true, documento.folio.ToString(), Color.Transparent, seccionFila);
                    }
                }
                // The error text is stored on the document, saved through
                // actualizarMensajeDocumentoContpaqi, and also wrapped into seccionFactura.mensaje
                // for the caller.
                documento.mensaje = respuesta.Mensage;
                cFDIComprobanteModelo.actualizarMensajeDocumentoContpaqi(documento);
                seccionFactura.mensaje = string.Format("Error al procesar la solicitud, favor de validar.\nError:{0}", respuesta.Mensage);

            }
            return seccionFactura;
        }

        /// <summary>
        /// Builds text only from the Minutes and Seconds parts of the span, so hours and
        /// milliseconds are dropped. Examples: 125 s gives "2 Minutos y 5 Segundos ", 60 s gives "1
        /// Minutos ", and 1 h 0 min 3 s gives "3 Segundos ". Under one second, or a negative span,
        /// gives an empty string. A trailing space is kept.
        /// </summary>
        private string calcularTiempo(DateTime startTime, DateTime endTime)
        {
            StringBuilder sb = new StringBuilder();
            TimeSpan result = endTime - startTime;
            int seconds = result.Seconds;
            int minutes = result.Minutes;
            if (minutes > 0)
            {
                sb.Append(string.Format("{0} Minutos ", minutes));
                if (seconds > 0)
                {
                    sb.Append("y ");
                }
            }
            if (seconds > 0)
            {
                sb.Append(string.Format("{0} Segundos ", seconds));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Valida los datos antes de guardar el ticket
        /// </summary>
        /// <returns></returns>
        private bool validaciones()
        {
            // Every failed check adds a line to valFinal, so the user sees all problems in one
            // message box. ret becomes false only when at least one line was added.
            bool ret = true;
            StringBuilder valFinal = new StringBuilder();

            // double.Parse uses the current culture and throws FormatException if the total text
            // is not numeric.
            if (double.Parse(txtTotal.Text.Trim()) <= 0)
            {
                valFinal.Append("=>El total debe de ser mayor a cero.\n");
            }


            // A free invoice (TipoElemento.Factura) needs no ticket or remission rows; every other
            // type needs at least one.
            if (tipoElemento != TipoElemento.Factura && dgvElementos.Rows.Count == 0) { valFinal.Append("=>Favor de especificar al menos un Ticket o Remisión.\n"); }
            if (dgvProductos.Rows.Count == 0) { valFinal.Append("=>Favor de especificar al menos un Producto.\n"); }
            if (datosFiscales == null) { valFinal.Append("=>No se han especificado datos fiscales.\n"); }

            if (datosFiscales != null && Listas.rfcGenericos().Contains(datosFiscales.rfc))
            {
                if (txtNombreReceptor.Text.Trim().Length == 0)
                {
                    valFinal.Append("=>Favor de especificar una razón social para el RFC genérico.\n");
                    txtNombreReceptor.Focus();
                }

                if (txtCorreo.Text.Trim().Length > 0)
                {
                    txtCorreo.Text = txtCorreo.Text.Trim().ToLower();
                    string[] mails = txtCorreo.Text.Split(';');
                    foreach (var item in mails)
                    {
                        if (item.Trim().Length > 0)
                        {
                            if (!Utils.IsMailValid(item))
                                valFinal.Append("=>El correo " + item + " no es válido.\n");
                        }
                    }
                }
            }
            // The refresh handler runs before the section count and totals are read. Exactly one
            // section row fails the check; an empty grid does not trigger that message. The totals
            // must be exactly equal as doubles.
            if ((chkSeccionar.Checked && panelSecciones.Enabled) || chkAgregarSeccion.Checked)
            {
                btnRefrescar_Click(null, null);
                if ((chkSeccionar.Checked || chkAgregarSeccion.Checked) && dgvSecciones.Rows.Count == 1)
                {
                    valFinal.Append("=>Se debe de tener mas de una sección.\n");
                }
                if (double.Parse(txtTotalSecciones.Text.Trim()) != double.Parse(txtTotal.Text.Trim()))
                {
                    valFinal.Append("=>El monto seccionado es distinto al Monto total.\n");
                }
            }
            else if (!chkSeccionar.Checked)
            {
                if (double.Parse(txtTotalSecciones.Text.Trim()) != double.Parse(txtTotal.Text.Trim()))
                {
                    valFinal.Append("=>El monto total de las secciones es distinto al Monto total.\n");
                }
            }

            if (valFinal.ToString().Trim().Length > 0)
            {
                MessageBox.Show("Favor de especificar lo siguiente:\n\n" + valFinal.ToString(), Text);
                ret = false;
            }


            return ret;
        }


        /// <summary>
        /// Applies code 1 with the same flag to each listed control for dgvSecciones.CurrentRow, so
        /// a single call locks or unlocks the whole editing area.
        /// </summary>
        private void habilitarDeshabilitar(bool habilita)
        {
            
            dFacturas.modificarControles(1, btnFacturar, habilita, "", Color.Transparent, dgvSecciones.CurrentRow);
            dFacturas.modificarControles(1, btnDatosFiscales, habilita, "", Color.Transparent, dgvSecciones.CurrentRow);
            dFacturas.modificarControles(1, btnGenerarDocumentos, habilita, "", Color.Transparent, dgvSecciones.CurrentRow);
            dFacturas.modificarControles(1, btnProgramar, habilita, "", Color.Transparent, dgvSecciones.CurrentRow);
            dFacturas.modificarControles(1, cboElemento, habilita, "", Color.Transparent, dgvSecciones.CurrentRow);
            dFacturas.modificarControles(1, txtConsecutivoElemento, habilita, "", Color.Transparent, dgvSecciones.CurrentRow);
            dFacturas.modificarControles(1, txtFechaElemento, habilita, "", Color.Transparent, dgvSecciones.CurrentRow);
            dFacturas.modificarControles(1, panelComprobante, habilita, "", Color.Transparent, dgvSecciones.CurrentRow);
            dFacturas.modificarControles(1, panelReceptor, habilita, "", Color.Transparent, dgvSecciones.CurrentRow);
            dFacturas.modificarControles(1, dgvElementos, habilita, "", Color.Transparent, dgvSecciones.CurrentRow);
            dFacturas.modificarControles(1, chkOmitirMensajesError, habilita, "", Color.Transparent, dgvSecciones.CurrentRow);
            dFacturas.modificarControles(1, btnRefrescar, habilita, "", Color.Transparent, dgvSecciones.CurrentRow);
        }
        /// <summary>
        /// Reads SelectedValue through Invoke, so the method can be called from a worker thread. It
        /// returns null when nothing is selected.
        /// </summary>
        private string obtenerValorCombo(ComboBox combo)
        {
            
                string idmoneda = this.Invoke(new Func<string>(() =>
                {
                    return combo.SelectedValue?.ToString();
                })) as string;
                return idmoneda;
        }
        /// <summary>
        /// Builds a single, unsectioned document from the form and sends it. The documento field is
        /// reused, so values from an earlier response, such as idDocumentoContpaqi, carry into a
        /// retry. The progress bar is shown first.
        /// </summary>
        private void facturarContpaqi()
        {
            dFacturas.modificarControles(0, pbProcesando, true, "", Color.Transparent, dgvSecciones.CurrentRow);
            dFacturas.modificarControles(0, lblMensaje, false, "", Color.Transparent, dgvSecciones.CurrentRow);

            if (documento == null)
            {
                documento = new Documento();
            }
            // int.Parse throws if no currency is selected, because obtenerValorCombo then returns
            // null.
            documento.moneda = int.Parse(obtenerValorCombo(cboMoneda));
            documento.tipoCambio = 1;
            documento.metodoPago = obtenerValorCombo(cboMetodoPago);
            documento.formaPago = obtenerValorCombo(cboFormaPago);
            documento.regimenFiscal = obtenerValorCombo(cboRegimenFiscalReceptor);
            documento.usoCfdi = obtenerValorCombo(cboUsoCfdi);
            documento.parcialidades = 1;
            documento.observaciones = txtObservaciones.Text.Trim().ToUpper();
            documento.monto = double.Parse(txtTotalSecciones.Text.Trim());

            // Any payment method other than "PUE" sets two parcialidades. A null method makes
            // Equals throw NullReferenceException.
            if (!documento.metodoPago.Equals("PUE"))
            {
                documento.parcialidades = 2;
            }

            // The element's branch defaults to the current branch. For a remission that comes from
            // an envío, the remission's own branch is used instead.
            documento.idSucursal = UsuarioLoginCache.sucursalActual.idSucursal;
            documento.sucursalElemento = UsuarioLoginCache.sucursalActual.idSucursal;
            if (tipoElemento == TipoElemento.Remision)
            {
                documento.fechaElemento = remision.fechaCreacion;
            }
            else if (tipoElemento == TipoElemento.Ticket)
            {
                documento.fechaElemento = ticket.fechaCreacion;
            }

            if (vieneDeEnvio && tipoElemento == TipoElemento.Remision)
            {
                documento.sucursalElemento = remision.sucursal.idSucursal;
            }

            // Single-element case: one row and a document not already marked as multi-element
            // (-1), or a free invoice. Row 0 supplies the type name in cell 3, the id in cell 0,
            // and the consecutive after '-' in cell 1. For example, "R-125" gives 125; a folio
            // without '-' throws IndexOutOfRangeException.
            if ((dgvElementos.Rows.Count == 1 && (int)documento.elemento != -1) || tipoElemento == TipoElemento.Factura)
            {
                if (tipoElemento == TipoElemento.Factura)
                {
                    documento.elemento = TipoElemento.Factura;
                    documento.consecutivoElemento = -1;
                    documento.fechaElemento = DateTime.Now;
                }
                else
                {
                    documento.elemento = Utils.ParseEnum<TipoElemento>(dgvElementos.Rows[0].Cells[3].Value.ToString());
                    documento.idElemento = long.Parse(dgvElementos.Rows[0].Cells[0].Value.ToString());
                    documento.consecutivoElemento = int.Parse(dgvElementos.Rows[0].Cells[1].Value.ToString().Split('-')[1]);
                }
            }
            else
            {
                // Multi-element case: idElemento becomes -1 when it is unset, or when a
                // single-element document already created in Contpaqi (idDocumentoContpaqi > 0)
                // now covers several rows. Elemento -1 marks the document as multi-element.
                if (documento.idElemento == 0 || ((int)documento.elemento != -1 && documento.idDocumentoContpaqi > 0))
                {
                    documento.idElemento = -1;
                }
                documento.elemento = (TipoElemento)(-1);
                documento.consecutivoElemento = -1;
                documento.fechaElemento = DateTime.Now;
                // The list is rebuilt on each call, so repeated attempts do not add the rows
                // twice. Cell 5 of each row gives esPrincipal.
                documento.elementos = new List<ElementoFactura>();
                foreach (DataGridViewRow rp in dgvElementos.Rows)
                {
                    documento.elementos.Add(new ElementoFactura()
                    {
                        idElemento = long.Parse(rp.Cells[0].Value.ToString()),
                        fechaElemento = Convert.ToDateTime(rp.Cells[2].Value.ToString()),
                        tipoElemento = Utils.ParseEnum<TipoElemento>(rp.Cells[3].Value.ToString()),
                        esPrincipal = int.Parse(rp.Cells[5].Value.ToString())
                    });
                }
            }
            documento.usuarioCreacion = UsuarioLoginCache.username;
            documento.usuarioModificacion = UsuarioLoginCache.username;
            documento.usuarioTimbrado = UsuarioLoginCache.username;
            documento.datosFiscales = datosFiscales;
            documento.elementoPagado = true;
            documento.elementoCancelado = false;
            // This path always sends the document as one unsectioned part, numbered 1.
            documento.secciones = null;
            documento.seccionada = false;
            documento.numeroSeccion = 1;

            // Only product rows with cell 13 equal to "1" and a positive colImporte are sent,
            // using quantity from cell 2 and price from cell 4. A row flagged "0", or one with
            // importe 0, is skipped.
            List<ProductoVenta> proVenta = new List<ProductoVenta>();
            foreach (DataGridViewRow p in dgvProductos.Rows)
            {
                if (p.Cells[13].Value.ToString().Equals("1") && double.Parse(p.Cells["colImporte"].Value.ToString()) > 0)
                {
                    proVenta.Add(new ProductoVenta()
                    {
                        codigoInterno = p.Cells[1].Value.ToString(),
                        cantidadVenta = double.Parse(p.Cells[2].Value.ToString()),
                        precioVenta = double.Parse(p.Cells[4].Value.ToString())
                    });
                }
            }
            documento.productos = proVenta;

            // datosFiscales is read without a null check here; validaciones rejects a null value.
            if (Listas.rfcGenericos().Contains(datosFiscales.rfc))
            {
                documento.razonSocialGenerica = txtNombreReceptor.Text;
                documento.correoGenerico = txtCorreo.Text.Trim().ToLower();
            }
            // The WS path blocks the caller until the POST returns and its response is processed.
            // The local path runs GenerarDocumento on the thread pool, but .Result still blocks
            // until it ends. When chkSeccionar is checked, nothing is sent on the local path. A
            // null response returns without any message.
            if (configuracion.tipo.Equals("WS"))
            {
                PostItem(documento, "generar");
            }
            else
            {
                FacturaModelo facturaModelo = new FacturaModelo(UsuarioLoginCache.sistema, UsuarioLoginCache.sucursalActual.idSucursal, null);
                documento.idEmpresaContpaq = configuracion.idEmpresaContpaq;
                documento.rutaDocumentos = configuracion.SdkRutaComprobantes;
                if (!chkSeccionar.Checked)
                {
                    Task<Respuesta> generarDocumento = Task.Run(() => facturaModelo.GenerarDocumento(documento));
                    Respuesta respuesta = generarDocumento.Result;
                    if (respuesta == null) { return; }
                    procesarRespuesta(respuesta);
                }
            }
        }
        /// <summary>
        /// Like procesarRespuestaSeccion, but it works on dgvSecciones.CurrentRow and reports
        /// through alerts instead of a return value. It writes to row 0 only when the invoice is
        /// not sectioned. It does not write the Contpaqi id to the row.
        /// </summary>
        private void procesarRespuesta(Respuesta respuesta)
        {
            if (respuesta.Data != null)
            {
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
                // With no data the previous documento is kept; only the time and the error are
                // shown.
                procesarTiempo();
                Mensajes.alert(string.Format("Error al procesar la solicitud, Data null.\nError:{0}", respuesta.Mensage), Text);
                return;
            }

            // On success the serie and folio go to the current row, and the folio and stamp mark
            // also go to the first section row when the invoice is not sectioned.
            if (respuesta.Exito == 1)
            {
                procesarTiempo();
                Mensajes.alert(respuesta.Mensage, Text);

                dFacturas.modificarControles(2, txtSerie, true, documento.serie, Color.Transparent, dgvSecciones.CurrentRow);
                dFacturas.modificarControles(2, txtFolio, true, documento.folio.ToString(), Color.Transparent, dgvSecciones.CurrentRow);
                if (!chkSeccionar.Checked)
                {
                    dFacturas.modificarControles(4, txtFolio, true, documento.folio.ToString(), Color.Transparent, dgvSecciones.Rows[0]);
                    dFacturas.modificarControles(6, txtFolio, true, documento.timbrado ? "1" : "0", Color.Transparent, dgvSecciones.Rows[0]);
                }
                dFacturas.modificarControles(0, btnDatosFiscales, false, "", Color.Transparent, dgvSecciones.CurrentRow);

                // Same locking rules as for a section: a stamped document freezes its payment and
                // receptor data, and generated files decide the state of the generate, view and
                // send buttons.
                if (documento.timbrado)
                {
                    dFacturas.modificarControles(1, cboFormaPago, false, "", Color.Transparent, dgvSecciones.CurrentRow);
                    dFacturas.modificarControles(1, cboMetodoPago, false, "", Color.Transparent, dgvSecciones.CurrentRow);
                    dFacturas.modificarControles(0, btnComprobantes, true, "", Color.Transparent, dgvSecciones.CurrentRow);
                    dFacturas.modificarControles(0, btnEnviar, true, "", Color.Transparent, dgvSecciones.CurrentRow);
                    dFacturas.modificarControles(0, btnFacturar, false, "", Color.Transparent, dgvSecciones.CurrentRow);

                    cboFormaPago.Enabled = false;
                    dFacturas.modificarControles(1, cboFormaPago, false, "", Color.Transparent, dgvSecciones.CurrentRow);
                    cboMetodoPago.Enabled = false;
                    dFacturas.modificarControles(1, cboMetodoPago, false, "", Color.Transparent, dgvSecciones.CurrentRow);
                    cboRegimenFiscalReceptor.Enabled = false;
                    dFacturas.modificarControles(1, cboRegimenFiscalReceptor, false, "", Color.Transparent, dgvSecciones.CurrentRow);
                    cboUsoCfdi.Enabled = false;
                    dFacturas.modificarControles(1, cboUsoCfdi, false, "", Color.Transparent, dgvSecciones.CurrentRow);

                    if (documento.documentosGenerados)
                    {
                        dFacturas.modificarControles(0, btnGenerarDocumentos, false, "", Color.Transparent, dgvSecciones.CurrentRow);
                        if (configuracion.tipo.Equals("LOCAL"))
                        {
                            moverArchivosaRepositorio();
                        }
                    }
                    else
                    {
                        dFacturas.modificarControles(0, btnGenerarDocumentos, true, "", Color.Transparent, dgvSecciones.CurrentRow);
                        dFacturas.modificarControles(0, btnComprobantes, false, "", Color.Transparent, dgvSecciones.CurrentRow);
                        dFacturas.modificarControles(0, btnEnviar, false, "", Color.Transparent, dgvSecciones.CurrentRow);
                    }
                }
            }
            else
            {
                // On failure the serie and folio are passed with the enabled flag false. Row 0
                // gets the folio only when the invoice is not sectioned.
                if (respuesta.Data != null)
                {
                    if (documento != null)
                    {
                        dFacturas.modificarControles(2, txtSerie, false, documento.serie, Color.Transparent, dgvSecciones.CurrentRow);
                        dFacturas.modificarControles(2, txtFolio, false, documento.folio.ToString(), Color.Transparent, dgvSecciones.CurrentRow);
                        if (!chkSeccionar.Checked)
                        {
                            dFacturas.modificarControles(4, txtFolio, true, documento.folio.ToString(), Color.Transparent, dgvSecciones.Rows[0]);
                        }
                    }
                }
                // The error is stored on the document and saved before the time and the alert are
                // shown.
                documento.mensaje = respuesta.Mensage;
                cFDIComprobanteModelo.actualizarMensajeDocumentoContpaqi(documento);
                procesarTiempo();
                Mensajes.alert(string.Format("Error al procesar la solicitud, favor de validar.\nError:{0}", respuesta.Mensage), Text);

            }
        }
        /// <summary>
        /// Writes to lblMensaje through codes 0, 3 and 2 for the current row. The time is measured
        /// from the startTime field, for example "Proceso terminado en 1 Minutos y 5 Segundos ".
        /// </summary>
        private void procesarTiempo()
        {
            dFacturas.modificarControles(0, lblMensaje, true, "", Color.Transparent, dgvSecciones.CurrentRow);
            dFacturas.modificarControles(3, lblMensaje, true, "", Color.MediumSeaGreen, dgvSecciones.CurrentRow);
            dFacturas.modificarControles(2, lblMensaje, true, "Proceso terminado en " + calcularTiempo(startTime, DateTime.Now), Color.MediumSeaGreen, dgvSecciones.CurrentRow);
        }
        /// <summary>
        /// Copies &lt;SdkRutaEmpresa&gt;\XML_SDK\&lt;serie&gt;&lt;folio&gt;.pdf and .xml to
        /// SdkRutaComprobantes + serie + folio. The destination is joined by plain concatenation,
        /// so SdkRutaComprobantes needs a trailing separator. Serie "A" and folio "15" give
        /// "A15.pdf". A missing source file is skipped silently.
        /// </summary>
        private void moverArchivosaRepositorio()
        {
            string extension = "pdf";
            string rutaArchivos = configuracion.SdkRutaComprobantes + txtSerie.Text + txtFolio.Text;
            try
            {
                string archivoDestino = rutaArchivos + "." + extension;
                string archivoFuente = Path.Combine(configuracion.SdkRutaEmpresa, "XML_SDK", txtSerie.Text + txtFolio.Text);
                //Copiamos el archivo PDF
                if (File.Exists(archivoFuente + ".pdf"))
                {
                    // File.Copy without overwrite throws IOException if the destination already
                    // exists. The catch then reports it, and the XML copy is not attempted.
                    File.Copy(archivoFuente + ".pdf", archivoDestino);
                    Utils.GrantAccess(archivoDestino);
                }
                // extension is set before the XML step, so the catch message names whichever
                // format was being copied when it failed.
                extension = "xml";
                //Copiamos el archivo Xml
                archivoDestino = rutaArchivos + "." + extension;
                if (File.Exists(archivoFuente + ".xml"))
                {
                    File.Copy(archivoFuente + ".xml", archivoDestino);
                    Utils.GrantAccess(archivoDestino);
                }
            }
            catch (Exception oError)
            {
                Mensajes.alert("Ocurrió un error al copiar el formato " + extension + " al repositorio de comprobantes \n" + oError.ToString(), Text);
            }
        }
        /// <summary>
        /// Serializes the whole document and POSTs it to /factura/{action}/{sistema}/{idSucursal};
        /// action "generar" gives "/factura/generar/&lt;sistema&gt;/&lt;id&gt;". Only a 200
        /// response with content is parsed and passed to procesarRespuesta, which replaces the
        /// documento field. Any other status, or null content, only shows an alert.
        /// </summary>
        private void PostItem(Documento documento, string action)
        {
            string json = "";
            json = JsonConvert.SerializeObject(documento);
            var client = new RestClient(configuracion.url);
            var request = new RestRequest($"/factura/{action}/{configuracion.sistema}/{UsuarioLoginCache.sucursalActual.idSucursal}", Method.Post);
            request.AddHeader("content-type", "application/json");
            request.AddParameter("application/json", json, ParameterType.RequestBody);

            RestResponse response = client.Execute(request);
            if (response.Content != null)
            {
                var ok = HttpStatusCode.OK;
                if (response.StatusCode != ok)
                {
                    Mensajes.alert("No se pudo procesar la solicitud.\nURL: " + configuracion.url + string.Format(" - {0}", response.StatusCode), Text);
                }
                else
                {

                    // JsonConvert throws if the body is not valid JSON.
                    Respuesta respuesta = JsonConvert.DeserializeObject<Respuesta>(response.Content);
                    procesarRespuesta(respuesta);
                }
            }
            else
            {
                Mensajes.alert("Contenido nulo - Error al procesar la solicitud, favor de validar.\nURL: " + configuracion.url, Text);
            }
        }
        private void btnEnviar_Click(object sender, EventArgs e)
        {
            enviarCorreo();
        }
        /// <summary>
        /// Asks the service to send the files with a GET; the mail address is not part of the
        /// route. The success alert shows txtCorreo's text. A non-200 status or null content is
        /// reported the same way as in the POST.
        /// </summary>
        private void PostItem()
        {
            var client = new RestClient(configuracion.url);
            // The send route uses serie plus folio as one segment and the customer id from the
            // datos fiscales, which a free invoice or a ticket has too.
            var request = new RestRequest($"/factura/enviar/{configuracion.sistema}/{txtSerie.Text}{txtFolio.Text}/{datosFiscales.idCliente}/{UsuarioLoginCache.sucursalActual.idSucursal}", Method.Get);

            RestResponse response = client.Execute(request);
            if (response.Content != null)
            {
                var ok = HttpStatusCode.OK;
                if (response.StatusCode != ok)
                {
                    Mensajes.alert("No se pudo procesar la solicitud.\nURL: " + configuracion.url + string.Format(" - {0}", response.StatusCode), Text);
                }
                else
                {

                    Respuesta respuesta = JsonConvert.DeserializeObject<Respuesta>(response.Content);
                    if (respuesta.Exito == 1)
                    {
                        Mensajes.alert("Archivo(s) enviado(s) correctamente a " + txtCorreo.Text, "Envío de Documentos");
                    }
                    else
                    {
                        Mensajes.alert("Los documento no se pudieron enviar. Favor de validar: " + respuesta.Mensage, Text);
                    }
                }
            }
            else
            {
                Mensajes.alert("Contenido nulo - Error al procesar la solicitud, favor de validar.\nURL: " + configuracion.url, Text);
            }
        }
        //Envia los documentos por correo
        private void enviarCorreo()
        {
            // This check comes before the WS or local branch, so a mail configuration is required
            // even when the service does the sending.
            if (configuracionCorreo == null)
            {
                Mensajes.alert("No se ha cargado la configuración del correo favor de validar el codigo '001'.", Text);
                return;
            }

            // Only an empty field is rejected here; validaciones checks mail format only for
            // generic RFCs.
            if (txtCorreo.Text.Trim().Length == 0)
            {
                Mensajes.alert("Favor de especificar un correo válido para el cliente.", Text);
            }
            else
            {
                if (MessageBox.Show("¿Confirma que desea enviar los comprobantes al correo [" + txtCorreo.Text.Trim() + "]?.", Text, MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
                // The subject uses colFolioElemento from each element row. One row gives
                // "Comprobantes del elemento R-10"; several are joined by commas without spaces.
                // With no rows, the folio part is empty.
                List<string> folios = new List<string>();
                foreach (DataGridViewRow r in dgvElementos.Rows)
                {
                    folios.Add(r.Cells["colFolioElemento"].Value.ToString());
                }
                string titulo = $"Comprobantes del elemento {folios.FirstOrDefault()}";
                if (folios.Count() > 1)
                {
                    titulo = $"Comprobantes de los elementos {string.Join(",", folios)}";
                }
                if (configuracion.tipo.Equals("WS"))
                {
                    // The wait cursor covers the blocking request, because PostItem runs on the UI
                    // thread.
                    Cursor.Current = Cursors.WaitCursor;
                    PostItem();
                    Cursor.Current = Cursors.Default;
                }
                else
                {
                    // The comprobante list is loaded once, from the remission id for remissions
                    // and the ticket id otherwise, and is reused on later sends.
                    if (comprobantesRemision == null)
                    {
                        var remisionId = tipoElemento == TipoElemento.Remision ? remision.idRemision : ticket.idTicket;
                        comprobantesRemision = cFDIComprobanteModelo.comprobanteElemento(remisionId, tipoElemento);
                    }
                    if (comprobantesRemision != null && comprobantesRemision.Count() > 0)
                    {
                        List<string> listadoDoctos = new List<string>();
                        string serie = "";
                        string folio = "";
                        foreach (var doc in comprobantesRemision)
                        {
                            // Each entry is split on '#'. The file names are built as second part
                            // plus first part: "A#15" gives "15A.xml" and "15A.pdf". Entries
                            // without '#' are skipped.
                            if (doc.Contains("#"))
                            {
                                serie = doc.Split('#')[0];
                                folio = doc.Split('#')[1];
                                listadoDoctos.Add(folio + serie + ".xml");
                                listadoDoctos.Add(folio + serie + ".pdf");
                            }
                        }
                        Utils.enviarCorreo(titulo, ElementoMail.FacturaContpaqi, txtCorreo.Text.Trim(), listadoDoctos,
                            configuracionCorreo, true, true, true, txtNombreReceptor.Text, "");
                    }
                    else
                    {
                        // Shown when the list is null or empty, and nothing is sent.
                        Mensajes.alert("No se encontraron archivos para enviar.", Text);
                    }
                }
            }
        }
    }
}
