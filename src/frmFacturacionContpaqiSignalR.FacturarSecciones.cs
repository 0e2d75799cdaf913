/*
 * Turns one row of the sections grid into a Contpaqi invoice document, submits it, and writes the
 * outcome back to the database, the grid row and the form controls. facturarContpaqiSecciones
 * finds the section for the row and saves it first if it has no id yet. It then fills a Documento
 * from the section's products, the form's combo boxes and the elements grid. In "WS" mode it posts
 * the document; otherwise it runs FacturaModelo.GenerarDocumento and passes the response to
 * procesarRespuestaSeccion. Several form fields carry over from one section call to the next:
 * tipoElemento, documento and consecutivoElementoLibreConsolidado. validaciones and
 * validarFormaPago check the form before invoicing, and obtenerValorCombo reads combo values
 * through Invoke so worker code can call it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using Presentation.Reportes.Consultas;
using Presentation.Reportes.Ventas;
using Common.Contpaqi;
using Domain.Models;
using Common.Cache;
using Presentation.Formularios.facturas;
using Common.Contracts;
using Common.Connection;
using Newtonsoft.Json;
using Presentation.Formularios.facturaciones;
using Common.Views;
using Domain.Utils;
using Common.Utils;
using Common.ValueObjects;
using Presentation.GeneradorDocumentos.Controles;
using Presentation.Controles.Forms;
using Common.Delegados;
using Common.Entities;
using Common.Response;

namespace Presentation.Formularios
{
    public partial class frmFacturacionContpaqiSignalR : Form, IOpenerRegresoProducto, IOpenerFacturas
    {
        /// <summary>
        /// Returns the section with exito and mensaje describing the outcome. In "WS" mode the
        /// section comes back right after posting, with no response handled here. Precondition:
        /// seccionesFactura must hold a section whose numeroSeccion matches the row's
        /// colNumeroSeccion, or First throws InvalidOperationException.
        /// </summary>
        SeccionFactura facturarContpaqiSecciones(DataGridViewRow seccionFila, bool soloGuardar)
        {
            // pbProcesando is passed true here and false at the top of procesarRespuestaSeccion,
            // so the indicator brackets the whole generation.
            this.dFacturas.modificarControles(0, pbProcesando, true, "", Color.Transparent, dgvSecciones.CurrentRow);
            this.dFacturas.modificarControles(0, lblMensaje, false, "", Color.Transparent, dgvSecciones.CurrentRow);

            // Each original product code is wrapped in single quotes, so ABC becomes 'ABC'. The
            // list stays null when there are no original products, and then productosValidar is
            // left unset on the document.
            List<string> codigosValidar = null;
            if (productosOriginales != null && productosOriginales.Count() > 0)
            {
                codigosValidar = new List<string>();
                foreach (ProductoSeccionFactura producto in productosOriginales)
                {
                    codigosValidar.Add("'" + producto.codigoInterno + "'");
                }
            }

            SeccionFactura seccionFactura = (seccionesFactura.Where(x => x.numeroSeccion == int.Parse(seccionFila.Cells["colNumeroSeccion"].Value.ToString()))).First();

            if (seccionFactura != null)
            {
                // An idSeccionFactura of 0 means the section is not stored yet. It gets the
                // creation user, date, element type, element id and esLibre flag, and is replaced
                // by the object that guardarSeccionFactura returns. A failed save returns at once,
                // so no document is built for it.
                if (seccionFactura.idSeccionFactura == 0)
                {
                    seccionFactura.usuarioCreacion = UsuarioLoginCache.username;
                    seccionFactura.fechaCreacion = DateTime.Now;
                    seccionFactura.elemento = tipoElemento;
                    seccionFactura.idElemento = idElementoFacturar;
                    seccionFactura.esLibre = esLibre;

                    seccionFactura = cFDIComprobanteModelo.guardarSeccionFactura(seccionFactura);

                    if (!seccionFactura.exito)
                    {
                        return seccionFactura;
                    }

                    // The new database id is written back into the grid row so later passes see
                    // the section as already saved.
                    seccionFila.Cells["colIdSeccionFactura"].Value = seccionFactura.idSeccionFactura;
                }
                else
                {
                    // The section is already saved but the row still shows "0", so the row is
                    // brought in line with the stored id.
                    if (seccionFila.Cells["colIdSeccionFactura"].Value.ToString().Equals("0"))
                    {
                        seccionFila.Cells["colIdSeccionFactura"].Value = seccionFactura.idSeccionFactura;
                    }
                }
            }



            // A blank folio becomes 0; for example "  " gives 0 and "125" gives 125, while any
            // other non-numeric text throws. The element type starts as CONSOLIDADO whenever the
            // elements grid has more than one row.
            Documento documento = new Documento
            {
                idDocumentoContpaqi = seccionFactura.idDocumentoContpaq,
                idElemento = seccionFactura.idElemento,
                serie = seccionFactura.serie,
                folio = seccionFactura.folio.Trim().Length == 0 ? 0 : int.Parse(seccionFactura.folio),
                elemento = this.dgvElementos.Rows.Count > 1 ? TipoElemento.CONSOLIDADO : tipoElemento,
                idSeccionFactura = seccionFactura.idSeccionFactura,
                seccionada = true,
                numeroSeccion = seccionFactura.numeroSeccion,

            };

            if (codigosValidar != null && codigosValidar.Count() > 0)
            {
                documento.productosValidar = codigosValidar;
            }

            // obtenerValorCombo returns null when the combo has no selection, so int.Parse on the
            // currency throws ArgumentNullException in that case.
            documento.soloGuardar = soloGuardar;
            documento.moneda = int.Parse(obtenerValorCombo(cboMoneda));
            documento.tipoCambio = 1;
            documento.metodoPago = obtenerValorCombo(cboMetodoPago);
            documento.formaPago = obtenerValorCombo(cboFormaPago);
            documento.regimenFiscal = obtenerValorCombo(cboRegimenFiscalReceptor);
            documento.usoCfdi = obtenerValorCombo(cboUsoCfdi);
            documento.parcialidades = 1;
            documento.observaciones = this.txtObservaciones.Text.Trim().ToUpper();
            documento.monto = double.Parse(seccionFila.Cells["colMonto"].Value.ToString());


            // Any payment method other than "PUE" sets two installments. A null method from an
            // empty combo throws NullReferenceException here.
            if (!documento.metodoPago.Equals("PUE"))
            {
                documento.parcialidades = 2;
            }

            documento.idSucursal = UsuarioLoginCache.sucursalActual.idSucursal;
            documento.sucursalElemento = UsuarioLoginCache.sucursalActual.idSucursal;

            // This assigns the form field tipoElemento, not only the document, so later sections
            // and the response handling also see CONSOLIDADO. For a single element, the element
            // date comes from the loaded remision or ticket, and a remision that came from a
            // shipment uses its own branch.
            if (dgvElementos.Rows.Count > 1)
            {
                tipoElemento = TipoElemento.CONSOLIDADO;
            }
            else
            {
                if (tipoElemento == TipoElemento.REMISION)
                {
                    documento.fechaElemento = remision.fechaCreacion;
                }
                else if (tipoElemento == TipoElemento.TICKET)
                {
                    documento.fechaElemento = ticket.fechaCreacion;
                }

                if (vieneDeEnvio && tipoElemento == TipoElemento.REMISION)
                {
                    documento.sucursalElemento = remision.sucursal.idSucursal;
                }
            }

            // This takes the single-element path when exactly one non-consolidated row exists, or
            // whenever the type is LIBRE. Everything else is built as a consolidated document.
            if ((dgvElementos.Rows.Count == 1 && documento.elemento != TipoElemento.CONSOLIDADO) || tipoElemento == TipoElemento.LIBRE)
            {
                if (tipoElemento == TipoElemento.LIBRE)
                {
                    documento.elemento = TipoElemento.LIBRE;
                    documento.consecutivoElemento = 0;
                    documento.fechaElemento = DateTime.Now;
                    documento.fechaModificacion = DateTime.Now;
                    documento.usuarioModificacion = UsuarioLoginCache.username;

                    // seccionada is true when any section rows exist. The final seccionadaLibre
                    // value comes from chkAgregarSeccion further down, not from this assignment.
                    documento.seccionada = dgvSecciones.Rows.Count > 0;
                    documento.seccionadaLibre = true;
                    documento.razonSocialGenerica = null;
                    documento.correoGenerico = null;


                    // Once an earlier section has received a consecutive number, later LIBRE
                    // sections reuse it so they all share one element consecutive.
                    if (consecutivoElementoLibreConsolidado > 0)
                    {
                        documento.consecutivoElemento = consecutivoElementoLibreConsolidado;
                    }
                }
                else
                {
                    // The element is read from the first grid row: cell 3 is the type, cell 0 the
                    // id, and cell 1 holds text such as "T-42", whose part after the hyphen gives
                    // 42. A value with no hyphen throws IndexOutOfRangeException.
                    documento.elemento = Common.Utils.Utils.ParseEnum<TipoElemento>(dgvElementos.Rows[0].Cells[3].Value.ToString());
                    documento.idElemento = long.Parse(dgvElementos.Rows[0].Cells[0].Value.ToString());
                    documento.consecutivoElemento = int.Parse(dgvElementos.Rows[0].Cells[1].Value.ToString().Split('-')[1]);
                }
            }
            else
            {
                // The element id is set to -1 when there is none, or when a non-consolidated
                // document already has a Contpaqi id.
                if (documento.idElemento == 0 || (documento.elemento != TipoElemento.CONSOLIDADO && documento.idDocumentoContpaqi > 0))
                {
                    documento.idElemento = -1;
                }

                documento.elemento = TipoElemento.CONSOLIDADO;
                documento.consecutivoElemento = -1;
                documento.fechaElemento = DateTime.Now;

                if (consecutivoElementoLibreConsolidado > 0)
                {
                    documento.consecutivoElemento = consecutivoElementoLibreConsolidado;
                }

                documento.elementos = new List<ElementoFactura>();
                // Each grid row adds an element built from cell 0 (id), cell 2 (date), cell 3
                // (type) and cell 5 (esPrincipal, parsed as int).
                foreach (DataGridViewRow row in this.dgvElementos.Rows)
                {
                    documento.elementos.Add(new ElementoFactura
                    {
                        idElemento = long.Parse(row.Cells[0].Value.ToString()),
                        fechaElemento = Convert.ToDateTime(row.Cells[2].Value.ToString()),
                        tipoElemento = Common.Utils.Utils.ParseEnum<TipoElemento>(row.Cells[3].Value.ToString()),
                        esPrincipal = int.Parse(row.Cells[5].Value.ToString())
                    });
                }
            }

            // The same user is recorded for creation, modification and stamping. The element is
            // always sent as paid and not cancelled, and secciones is cleared because each section
            // goes out as its own document.
            documento.usuarioCreacion = UsuarioLoginCache.username;
            documento.usuarioModificacion = UsuarioLoginCache.username;
            documento.usuarioTimbrado = UsuarioLoginCache.username;
            documento.datosFiscales = datosFiscales;
            documento.elementoPagado = true;
            documento.elementoCancelado = false;
            documento.secciones = null;
            documento.seccionadaLibre = chkAgregarSeccion.Checked;

            // Only the section's own products are sent: cantidad maps to cantidadVenta and precio
            // maps to precioVenta.
            List<ProductoVenta> productos = new List<ProductoVenta>();
            foreach (ProductoSeccionFactura producto in seccionFactura.productos)
            {
                productos.Add(new ProductoVenta
                {
                    codigoInterno = producto.codigoInterno,
                    descripcion = producto.descripcion,
                    cantidadVenta = producto.cantidad,
                    precioVenta = producto.precio,
                });

            }

            documento.productos = productos;

            // For a generic RFC, the receptor name and the lower-cased email come from the form.
            // Otherwise the generic fields keep the null set in the LIBRE branch, or stay unset.
            if (Listas.rfcGenericos().Contains(datosFiscales.rfc))
            {
                documento.razonSocialGenerica = txtNombreReceptor.Text;
                documento.correoGenerico = txtCorreo.Text.Trim().ToLower();
            }

            if (configuracion.tipo.Equals("WS"))
            {
                this.PostItem(documento, "generar");
            }
            else
            {
                // FacturaModelo receives the system, the current branch and this form. It is
                // disposed when the using block ends, after the response has been handled.
                using (var facturaModelo = new FacturaModelo(UsuarioLoginCache.sistema, UsuarioLoginCache.sucursalActual.idSucursal, this))
                {
                    documento.idEmpresaContpaq = configuracion.idEmpresaContpaq;
                    documento.rutaDocumentos = configuracion.SdkRutaComprobantes;
                    Task<Respuesta> respuestaTask = null;

                    respuestaTask = Task.Run(() => facturaModelo.GenerarDocumento(documento));

                    if (respuestaTask == null)
                    {
                        seccionFactura.exito = false;
                        seccionFactura.mensaje = "No se pudo obtener la respuesta";
                        return seccionFactura;
                    }

                    // Result blocks the calling thread until GenerarDocumento finishes. Any
                    // exception it throws surfaces here wrapped in an AggregateException.
                    Respuesta respuesta = respuestaTask.Result;
                    if (respuesta == null)
                    {
                        seccionFactura.exito = false;
                        seccionFactura.mensaje = "No se pudo transformar la respuesta de la petición.";
                        return seccionFactura;
                    }

                    // && binds tighter than ||, so this reads as (LIBRE with a consecutive above
                    // 0) or (CONSOLIDADO with more than one element row). For example, a first
                    // LIBRE section that comes back with consecutive 57 stores 57, and the next
                    // section sends 57.
                    if (tipoElemento == TipoElemento.LIBRE && documento != null && documento.consecutivoElemento > 0 || tipoElemento == TipoElemento.CONSOLIDADO && this.dgvElementos.Rows.Count > 1)
                    {
                        consecutivoElementoLibreConsolidado = documento.consecutivoElemento;
                    }

                    seccionFactura = procesarRespuestaSeccion(respuesta, seccionFactura, seccionFila);

                    // On failure an alert shows the message plus serie-folio, for example "A-125",
                    // unless chkOmitirMensajesError is checked.
                    if (seccionFactura != null && !seccionFactura.exito && !this.chkOmitirMensajesError.Checked)
                    {
                        Mensajes.alert(seccionFactura.mensaje + "\nDocumento: " + seccionFactura.serie + "-" + seccionFactura.folio, this.Text);
                    }
                }
            }


            return seccionFactura;
        }

        /// <summary>
        /// exito is cleared first, so only a response with Exito == 1 marks the section as
        /// successful. The document that is read is stored in the form field documento, which
        /// outlives this call.
        /// </summary>
        SeccionFactura procesarRespuestaSeccion(Respuesta respuesta, SeccionFactura seccionFactura, DataGridViewRow seccionFila)
        {
            this.dFacturas.modificarControles(0, pbProcesando, false, "", Color.Transparent, dgvSecciones.CurrentRow);

            seccionFactura.exito = false;
            // In "WS" mode Data is JSON text to deserialize; otherwise Data must already be a
            // Documento, or the cast throws InvalidCastException.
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
                // With no data there is no document to read. A blank stored folio becomes 0;
                // any other non-numeric folio makes int.Parse throw before the message is saved.
                seccionFactura.mensaje = string.Format("Error al procesar la solicitud, Data null.\nError:{0}", respuesta.Mensage);
                cFDIComprobanteModelo.actualizarMensajeDocumentoContpaqi(new Documento
                {
                    idDocumentoContpaqi = seccionFactura.idDocumentoContpaq,
                    serie = seccionFactura.serie,
                    folio = seccionFactura.folio.Trim().Length == 0 ? 0 : int.Parse(seccionFactura.folio),
                    mensaje = seccionFactura.mensaje,
                });
                // Returns with exito false and the form field documento left as it was.
                return seccionFactura;
            }

            // The Contpaqi id, folio and stamped flag (1 or 0) are copied back and saved with
            // actualizarDatosSeccionFactura whether or not the response reports success. This
            // keeps a generated but unstamped document linked to its section.
            seccionFactura.idDocumentoContpaq = documento.idDocumentoContpaqi;
            seccionFactura.folio = documento.folio.ToString();
            seccionFactura.timbrado = documento.timbrado == true ? 1 : 0;

            this.dFacturas.modificarControles(5, txtFolio, true, documento.idDocumentoContpaqi.ToString(), Color.Transparent, seccionFila);
            this.dFacturas.modificarControles(6, txtFolio, true, seccionFactura.timbrado.ToString(), Color.Transparent, seccionFila);
            cFDIComprobanteModelo.actualizarDatosSeccionFactura(seccionFactura);

            // Only Exito == 1 counts as success; any other value goes to the error branch below.
            if (respuesta.Exito == 1)
            {
                procesarTiempo();
                seccionFactura.exito = true;

                this.dFacturas.modificarControles(2, txtSerie, true, documento.serie, Color.Transparent, seccionFila);
                this.dFacturas.modificarControles(2, txtFolio, true, documento.folio.ToString(), Color.Transparent, seccionFila);
                this.dFacturas.modificarControles(4, txtFolio, true, documento.folio.ToString(), Color.Transparent, seccionFila);


                this.dFacturas.modificarControles(0, btnDatosFiscales, false, "", Color.Transparent, seccionFila);

                // A stamped document freezes payment method, payment form, tax regime and CFDI
                // use. Each combo is disabled directly and also through modificarControles, and
                // the invoice button is turned off.
                if (documento.timbrado)
                {
                    seccionFactura.timbrado = 1;

                    this.dFacturas.modificarControles(1, cboFormaPago, false, "", Color.Transparent, seccionFila);
                    this.dFacturas.modificarControles(1, cboMetodoPago, false, "", Color.Transparent, seccionFila);
                    this.dFacturas.modificarControles(0, btnComprobantes, true, "", Color.Transparent, seccionFila);
                    this.dFacturas.modificarControles(0, btnEnviar, true, "", Color.Transparent, seccionFila);
                    this.dFacturas.modificarControles(0, btnFacturar, false, "", Color.Transparent, seccionFila);

                    cboFormaPago.Enabled = false;
                    this.dFacturas.modificarControles(1, cboFormaPago, false, "", Color.Transparent, seccionFila);
                    cboMetodoPago.Enabled = false;
                    this.dFacturas.modificarControles(1, cboMetodoPago, false, "", Color.Transparent, seccionFila);
                    cboRegimenFiscalReceptor.Enabled = false;
                    this.dFacturas.modificarControles(1, cboRegimenFiscalReceptor, false, "", Color.Transparent, seccionFila);
                    cboUsoCfdi.Enabled = false;
                    this.dFacturas.modificarControles(1, cboUsoCfdi, false, "", Color.Transparent, seccionFila);

                    // If the files were already generated, the generate button is turned off, and
                    // in "LOCAL" mode the files are moved. Otherwise generation is offered again
                    // and the receipt and send buttons stay off until files exist.
                    if (documento.documentosGenerados)
                    {
                        this.dFacturas.modificarControles(0, btnGenerarDocumentos, false, "", Color.Transparent, seccionFila);

                        if (configuracion.tipo.Equals("LOCAL"))
                        {
                            moverArchivosaRepositorio();
                        }

                    }
                    else
                    {
                        this.dFacturas.modificarControles(0, btnGenerarDocumentos, true, "", Color.Transparent, seccionFila);
                        this.dFacturas.modificarControles(0, btnComprobantes, false, "", Color.Transparent, seccionFila);
                        this.dFacturas.modificarControles(0, btnEnviar, false, "", Color.Transparent, seccionFila);
                    }

                }
            }
            else
            {
                // On failure, serie and folio are still shown when the response carried a
                // document.
                if (respuesta.Data != null)
                {
                    if (documento != null)
                    {
                        this.dFacturas.modificarControles(2, txtSerie, false, documento.serie, Color.Transparent, seccionFila);
                        this.dFacturas.modificarControles(2, txtFolio, false, documento.folio.ToString(), Color.Transparent, seccionFila);
                        this.dFacturas.modificarControles(4, txtFolio, true, documento.folio.ToString(), Color.Transparent, seccionFila);
                    }
                }

                // The Data-null case already returned, so documento here is the one just read from
                // the response, and the error text is saved against it.
                documento.mensaje = respuesta.Mensage;
                cFDIComprobanteModelo.actualizarMensajeDocumentoContpaqi(documento);

                // The flag is true only for a LIBRE invoice with exactly one section row; it is
                // passed to procesarError. A save-only request always passes true and shows the
                // raw response message.
                bool puedeTimbrar = tipoElemento == TipoElemento.LIBRE && dgvSecciones.Rows.Count == 1;
                if (puedeTimbrar)
                {
                    procesarTiempo();
                }

                seccionFactura.mensaje = string.Format("Error al procesar la solicitud, favor de validar.\nError:{0}", respuesta.Mensage);
                if (documento.soloGuardar)
                {
                    seccionFactura.mensaje = respuesta.Mensage;

                    procesarError(seccionFactura.mensaje, true, false);
                }
                else
                {
                    procesarError(seccionFactura.mensaje, puedeTimbrar, false);
                }
            }



            return seccionFactura;

        }

        /// <summary>
        /// Returns a Spanish text with a trailing space. From one second up it uses the Minutes and
        /// Seconds parts, so 75.4 s gives "1 Minutos y 15 Segundos " and 60 s gives "1 Minutos ".
        /// Hours are dropped: 3661 s gives "1 Minutos y 1 Segundos ". Below one second the total is
        /// rounded to two decimals, so 0.456 s gives "0.46 Segundos " in the current culture's
        /// format.
        /// </summary>
        string calcularTiempo(DateTime startTime, DateTime endTime)
        {
            StringBuilder tiempo = new StringBuilder();

            TimeSpan timeDiff = endTime - startTime;

            if (timeDiff.TotalSeconds >= 1)
            {
                int segundos = timeDiff.Seconds;
                int minutos = timeDiff.Minutes;

                if (minutos > 0)
                {
                    tiempo.Append(string.Format("{0} Minutos ", minutos));

                    if (segundos > 0)
                    {
                        tiempo.Append("y ");
                    }
                }

                if (segundos > 0)
                {
                    tiempo.Append(string.Format("{0} Segundos ", segundos));
                }
            }
            else
            {
                tiempo.Append(string.Format("{0} Segundos ", Math.Round(timeDiff.TotalSeconds, 2)));
            }

            return tiempo.ToString();
        }

        /// <summary>
        /// Sends every colIdElemento value, quoted like '15', with the selected payment form to
        /// validarFormaPago and returns its verdict. An empty elements grid returns true without
        /// asking.
        /// </summary>
        bool validarFormaPago()
        {
            bool flag = true;

            if (this.dgvElementos.Rows.Count > 0)
            {
                List<string> codigos = new List<string>();
                foreach (DataGridViewRow info in this.dgvElementos.Rows)
                {
                    codigos.Add(string.Format("'{0}'", info.Cells["colIdElemento"].Value));
                }

                if (codigos.Count() > 0)
                {
                    bool continuar = this.cFDIComprobanteModelo.validarFormaPago(codigos, this.obtenerValorCombo(this.cboFormaPago));
                    return continuar;
                }
            }

            return flag;
        }

        /// <summary>
        /// Collects every failed check into one message and shows a single MessageBox, returning
        /// false if any check failed. txtTotal and txtTotalSecciones must hold numbers or
        /// double.Parse throws.
        /// </summary>
        bool validaciones()
        {
            bool flag = true;

            StringBuilder validacion = new StringBuilder();

            if (double.Parse(this.txtTotal.Text.Trim()) <= 0)
            {
                validacion.Append("=>El total debe de ser mayor a cero.\n");
            }

            if (tipoElemento != TipoElemento.LIBRE && this.dgvElementos.Rows.Count == 0)
            {
                validacion.Append("=>Favor de especificar al menos un Ticket o Remisión.\n");
            }

            if (this.dgvProductos.Rows.Count == 0)
            {
                validacion.Append("=>Favor de especificar al menos un Producto.\n");
            }

            if (datosFiscales == null)
            {
                validacion.Append("=>No se han especificado datos fiscales.\n");
            }

            if (this.cboMetodoPago.SelectedValue == null || this.cboMetodoPago.SelectedValue.ToString().Trim().Length == 0)
            {
                validacion.Append("=>El metodo de pago.\n");
            }

            if (this.cboRegimenFiscalReceptor.SelectedValue == null || this.cboRegimenFiscalReceptor.SelectedValue.ToString().Trim().Length == 0)
            {
                validacion.Append("=>El régimen fiscal del receptor.\n");
            }

            if (this.cboUsoCfdi.SelectedValue == null || this.cboUsoCfdi.SelectedValue.ToString().Trim().Length == 0)
            {
                validacion.Append("=>El uso del CFDI.\n");
            }

            // For a generic RFC a receptor name is required and gets focus. Emails are lower-cased
            // and written back to the box, split on ';', blank entries are skipped and each
            // remaining one is checked.
            if (datosFiscales != null && Listas.rfcGenericos().Contains(datosFiscales.rfc))
            {
                if (this.txtNombreReceptor.Text.Trim().Length == 0)
                {
                    validacion.Append("=>Favor de especificar una razón social para el RFC genérico.\n");
                    this.txtNombreReceptor.Focus();
                }

                if (txtCorreo.Text.Trim().Length > 0)
                {
                    txtCorreo.Text = txtCorreo.Text.Trim().ToLower();
                    string[] correos = txtCorreo.Text.Split(';');

                    foreach (string c in correos)
                    {
                        if (c.Trim().Length > 0)
                        {
                            if (!Common.Utils.Utils.IsMailValid(c))
                            {
                                validacion.Append("=>El correo " + c + " no es válido." + "\n");
                            }
                        }
                    }
                }



            }

            // Read as (chkSeccionar with an enabled panel) or chkAgregarSeccion. The refresh
            // handler runs first so the sections grid and its total are current before they are
            // compared.
            if (this.chkSeccionar.Checked && this.panelSecciones.Enabled || chkAgregarSeccion.Checked)
            {
                btnRefrescar_Click(null, null);

                // Exactly one section row is rejected; an empty sections grid does not trigger
                // this message.
                if ((this.chkSeccionar.Checked || this.chkAgregarSeccion.Checked) && this.dgvSecciones.Rows.Count == 1)
                {
                    validacion.Append("=>Se debe de tener mas de una sección.\n");
                }

                // The totals are compared with exact double equality, so 100.00 against 99.999 is
                // reported as different.
                if (!(double.Parse(this.txtTotalSecciones.Text.Trim()) == double.Parse(this.txtTotal.Text.Trim())))
                {
                    validacion.Append("=>El monto seccionado es distinto al Monto total.\n");
                }
            }
            else
            {
                // The else branch checks totals only when chkSeccionar is unchecked. A checked
                // chkSeccionar with a disabled panel skips the total comparison.
                if (!this.chkSeccionar.Checked)
                {
                    if (!(double.Parse(this.txtTotalSecciones.Text.Trim()) == double.Parse(this.txtTotal.Text.Trim())))
                    {
                        validacion.Append("=>El monto total de las secciones es distinto al Monto total.\n");
                    }
                }
            }



            if (validacion.ToString().Trim().Length > 0)
            {
                MessageBox.Show("Favor de especificar/validar lo siguiente:" + "\n\n" + validacion.ToString(), this.encabezadoEmpresa);
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Applies the same flag, in mode 1, to the invoice, fiscal data, generate and schedule
        /// buttons, the element fields, both panels, the elements grid, the error-mute box and the
        /// refresh button.
        /// </summary>
        void habilitarDeshabilitar(bool habilita)
        {
            this.dFacturas.modificarControles(1, btnFacturar, habilita, "", Color.Transparent, dgvSecciones.CurrentRow);
            this.dFacturas.modificarControles(1, btnDatosFiscales, habilita, "", Color.Transparent, dgvSecciones.CurrentRow);
            this.dFacturas.modificarControles(1, btnGenerarDocumentos, habilita, "", Color.Transparent, dgvSecciones.CurrentRow);
            this.dFacturas.modificarControles(1, btnProgramar, habilita, "", Color.Transparent, dgvSecciones.CurrentRow);
            this.dFacturas.modificarControles(1, cboElemento, habilita, "", Color.Transparent, dgvSecciones.CurrentRow);
            this.dFacturas.modificarControles(1, txtConsecutivoElemento, habilita, "", Color.Transparent, dgvSecciones.CurrentRow);
            this.dFacturas.modificarControles(1, txtFechaElemento, habilita, "", Color.Transparent, dgvSecciones.CurrentRow);
            this.dFacturas.modificarControles(1, panelComprobante, habilita, "", Color.Transparent, dgvSecciones.CurrentRow);
            this.dFacturas.modificarControles(1, panelReceptor, habilita, "", Color.Transparent, dgvSecciones.CurrentRow);
            this.dFacturas.modificarControles(1, dgvElementos, habilita, "", Color.Transparent, dgvSecciones.CurrentRow);
            this.dFacturas.modificarControles(1, chkOmitirMensajesError, habilita, "", Color.Transparent, dgvSecciones.CurrentRow);
            this.dFacturas.modificarControles(1, btnRefrescar, habilita, "", Color.Transparent, dgvSecciones.CurrentRow);
        }
        /// <summary>
        /// Invoke runs the read on the UI thread, so worker code can call this; the caller blocks
        /// until it returns. It returns null when the combo has no selected value.
        /// </summary>
        private string obtenerValorCombo(ComboBox combo)
        {
            var result = this.Invoke(new Func<string>(() => combo.SelectedValue?.ToString()));
            string valor = result as string;
            return valor;
        }
    }
}
