/*
 * Builds an invoicing request from the element, section and product grids, then either sends it to
 * the web API or processes it section by section through Contpaq. procesarFacturaSignalR validates
 * and confirms with the user, fills the form-level controlFactura, seccionesFactura and
 * productosSeccion, and saves them through cFDIComprobanteModelo. Unless it is only saving, it
 * hands off to facturarControlFactura, which posts the whole control as JSON. procesarFacturacion
 * runs the same checks, then starts facturarContpaqiNueva through a delegate's BeginInvoke. That
 * method stamps each pending section, or falls back to facturarContpaqi. While work is pending,
 * btnFacturar is disabled and pbProcesando is shown, and each early exit restores both.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;
using Common.Cache;
using Common.Contpaqi;
using Common.Contracts;
using Common.Delegados;
using Common.Entities;
using Common.Utils;
using Common.Utils.Archivos;
using Common.ValueObjects;
using Presentation.Clases;
using Presentation.Clases.Cache;
using Presentation.Formularios.Devolucion;
using Utils = Common.Utils.Utils;

namespace Presentation.Formularios
{
    public partial class frmFacturacionContpaqiSignalR : Form, IOpenerRegresoProducto, IOpenerFacturas
    {
        private void procesarFacturaSignalR(bool soloGuardar, ProcesoControlFactura proceso)
        {
            if (!validaciones())
            {
                return;
            }

            // The payment-form check runs only for a specific element type with at least one
            // element row. Answering No aborts, and Yes continues with the chosen form.
            if (tipoElemento != TipoElemento.TODOS)
            {
                if (dgvElementos.Rows.Count > 0)
                {
                    if (!validarFormaPago())
                    {
                        DialogResult d = MessageBox.Show("La forma de pago [" + cboFormaPago.Text + "] no se encuentra en las formas de pago del elemento o los elementos.\n\n¿Desea continuar con la generación del comprobante?",
                                        encabezadoEmpresa, MessageBoxButtons.YesNo);
                        if (d == DialogResult.No)
                        {
                            return;
                        }
                    }
                }
            }

            if (!soloGuardar)
            {
                // Generating a CFDI needs an explicit Yes. After that the receptor regime is
                // compared with the client's stored regime, and a mismatch asks again.
                DialogResult d = MessageBox.Show("Confirma que desea generar el cfdi con la información proporcionada.", encabezadoEmpresa, MessageBoxButtons.YesNo);
                if (d != DialogResult.Yes)
                    return;

                //Valida si el régimen fiscal es igual en el receptor
                if (datosFiscales != null)
                {
                    if (datosFiscales.regimenFiscal != cboRegimenFiscalReceptor.SelectedValue.ToString())
                    {
                        d = MessageBox.Show(String.Format("El régimen del cliente '{0}' es distinto al seleccionado '{1}'.\n¿Desea continuar con la generación del CFDI?", datosFiscales.regimenFiscal, cboRegimenFiscalReceptor.SelectedValue), encabezadoEmpresa, MessageBoxButtons.YesNo);
                        if (d == DialogResult.No)
                            return;
                    }
                }
            }
            else
            {
                // Save-only mode has its own confirmation and skips the regime comparison.
                DialogResult d = MessageBox.Show("Confirma que solo desea guardar la información proporcionada.", encabezadoEmpresa, MessageBoxButtons.YesNo);
                if (d != DialogResult.Yes)
                    return;
            }

            btnFacturar.Enabled = false;
            pbProcesando.Visible = true;

            List<string> codigos = null;
            // Each original product code is wrapped in single quotes, so ABC becomes 'ABC'. When
            // there are no original products, codigos stays null and that null is what gets
            // validated.
            if (productosOriginales != null && productosOriginales.Count() > 0)
            {
                codigos = new List<string>();
                foreach (ProductoSeccionFactura p in productosOriginales)
                {
                    codigos.Add(String.Format("'{0}'", p.codigoInterno));
                }
            }

            string validaProductos = cFDIComprobanteModelo.validarProductosFactura(codigos);
            // Any non-blank text from validarProductosFactura counts as a list of problems. The
            // text is shown with \n turned into \r\n and processing stops.
            if (validaProductos.Trim().Length > 0)
            {
                frmMensajeGenerico mensaje = new frmMensajeGenerico();
                mensaje.inicializar(validaProductos.Replace("\n", "\r\n"), this);
                btnFacturar.Enabled = true;
                pbProcesando.Visible = false;
                return;
            }

            //Verifica que se encuentre alguna sección pendiente por facturar
            bool encontroSeccionFacturar = false;
            // The run is worth doing only if at least one section row has a colTimbrado value
            // other than "1", meaning it is not yet stamped.
            foreach (DataGridViewRow fila in dgvSecciones.Rows)
            {
                if (!fila.Cells["colTimbrado"].Value.ToString().Equals("1"))
                {
                    encontroSeccionFacturar = true;
                    break;
                }
            }
            if (!encontroSeccionFacturar)
            {
                Mensajes.alert("No hay secciones pendientes por facturar.", this.Text);
                btnFacturar.Enabled = true;
                pbProcesando.Visible = false;
                return;
            }

            // controlFactura is created only on the first run and reused afterwards. Its GUID
            // codigoFacturacion (36-character "D" format), creation user and date, and soloGuardar
            // flag are therefore kept from that first call. Later calls only refresh the fields
            // set below.
            if (controlFactura == null)
            {
                controlFactura = new ControlFactura();
                controlFactura.tipoElemento = tipoElemento;
                // With two or more element rows the control is no longer tied to one element type
                // and becomes NINGUNO.
                if (dgvElementos.Rows.Count > 1)
                {
                    controlFactura.tipoElemento = TipoElemento.NINGUNO;
                }

                controlFactura.usuarioCreacion = UsuarioLoginCache.username;
                controlFactura.fechaCreacion = DateTime.Now;
                controlFactura.soloGuardar = soloGuardar;
                controlFactura.codigoFacturacion = Guid.NewGuid().ToString("D");
            }

            controlFactura.proceso = ProcesoControlFactura.NINGUNO;
            controlFactura.omitirMensajes = chkOmitirMensajesError.Checked;
            controlFactura.idSucursalDestinoProceso = UsuarioLoginCache.sucursalActual.idSucursal;

            // The element list is rebuilt from the grid on every call, so rows removed from
            // dgvElementos drop out of the request.
            controlFactura.elementos = new List<ControlFacturaElemento>();
            foreach (DataGridViewRow fila in dgvElementos.Rows)
            {
                controlFactura.elementos.Add(new ControlFacturaElemento()
                {
                    idControlFacturaElemento = int.Parse(fila.Cells["colIdControlFacturaElemento"].Value.ToString()),
                    idControlFactura = long.Parse(fila.Cells["colIdControlFacturaElemento"].Value.ToString()),
                    idElemento = long.Parse(fila.Cells["colIdElemento"].Value.ToString()),
                    folio = fila.Cells["colFolioElemento"].Value.ToString(),
                    fechaElemento = Convert.ToDateTime(fila.Cells["colFechaElemento"].Value.ToString()),
                    tipoElemento = Common.Utils.Utils.ParseEnum<TipoElemento>(fila.Cells["coltipoElemento"].Value.ToString()),
                    codigoFacturacion = fila.Cells["colCodigoFacturacion"].Value.ToString(),
                    esPrincipal = int.Parse(fila.Cells["colEsPrincipal"].Value.ToString()),
                    monto = double.Parse(fila.Cells["colMontoElemento"].Value.ToString())
                });
            }

            // Only unstamped rows become sections. Their result and message cells are cleared
            // first so output from an earlier attempt does not linger.
            seccionesFactura = new List<SeccionFactura>();
            foreach (DataGridViewRow fila in dgvSecciones.Rows)
            {
                if (!fila.Cells["colTimbrado"].Value.ToString().Equals("1"))
                {
                    fila.Cells["colResultado"].Value = "";
                    fila.Cells["colMensajes"].Value = "";

                    seccionesFactura.Add(new SeccionFactura()
                    {
                        idSeccionFactura = long.Parse(fila.Cells["colIdSeccionFactura"].Value.ToString()),
                        elemento = controlFactura.tipoElemento,
                        numeroSeccion = int.Parse(fila.Cells["colNumeroSeccion"].Value.ToString()),
                        serie = fila.Cells["colSerie"].Value.ToString(),
                        folio = fila.Cells["colFolio"].Value.ToString(),
                        monto = double.Parse(fila.Cells["colMonto"].Value.ToString()),
                        timbrado = int.Parse(fila.Cells["colTimbrado"].Value.ToString()),
                        idDocumentoContpaq = long.Parse(fila.Cells["colIdDocumentoContpaq"].Value.ToString()),
                        idElemento = long.Parse(fila.Cells["colIdElementoSeccion"].Value.ToString()),
                        usuarioCreacion = UsuarioLoginCache.username
                    });
                }
            }

            controlFactura.secciones = seccionesFactura;

            // When sectioning is checked, the productosSeccion list the form already holds is used
            // unchanged. Otherwise it is rebuilt here from dgvProductos.
            if (!chkSeccionar.Checked)
            {
                productosSeccion = new List<ProductoSeccionFactura>();
                double cantidad = 0;

                foreach (DataGridViewRow fila in dgvProductos.Rows)
                {
                    cantidad = double.Parse(fila.Cells["colCantidad"].Value.ToString());
                    // Rows with zero quantity or zero price are left out of the invoice.
                    if (cantidad == 0 || (double.Parse(fila.Cells["colPrecio"].Value.ToString()) == 0)) { continue; }

                    productosSeccion.Add(new ProductoSeccionFactura()
                    {
                        idSeccionFactura = 0,
                        numeroSeccion = int.Parse(fila.Cells["colNumeroSeccionFactura"].Value.ToString()),
                        idProducto = long.Parse(fila.Cells["colIdProducto"].Value.ToString()),
                        codigoInterno = fila.Cells["colCodigo"].Value.ToString(),
                        cantidad = cantidad,
                        descripcion = fila.Cells["colDescripcion"].Value.ToString(),
                        precio = double.Parse(fila.Cells["colPrecio"].Value.ToString()),
                        iva = 0,
                        total = double.Parse(fila.Cells["colImporte"].Value.ToString()),
                        productoReferencia = long.Parse(fila.Cells["colIdProductoReferenciado"].Value.ToString()),
                        cantidadVenta = double.Parse(fila.Cells["colCantidadVenta"].Value.ToString()),
                        consecutivoPromocion = 0,
                        idIncidenciaCliente = 0,
                        idRemisionTicket = long.Parse(fila.Cells["idElemento"].Value.ToString())
                    });
                }
            }

            // Products are assigned to sections by section number. For example, sections 1 and 2
            // with products numbered 1, 1 and 2 get two products and one product.
            seccionesFactura.ForEach(x => x.productos = productosSeccion.Where(p => p.numeroSeccion.Equals(x.numeroSeccion)).ToList());

            // With no products at all, nothing is saved. The UI is restored and the method ends.
            if (productosSeccion.Count() > 0)
            {
                documentosFacturar = new List<Documento>();

                long idSeccionFactura = 0;
                long idDocumentoContpaq = 0;
                // Each pending section gets its own Documento. Concept, series, company and output
                // path come from configuracion, and the payment and CFDI options come from the
                // combo boxes.
                foreach (SeccionFactura s in controlFactura.secciones)
                {
                    idSeccionFactura = s.idSeccionFactura;
                    idDocumentoContpaq = s.idDocumentoContpaq;
                    // A folio that is not numeric leaves iFolio at 0.
                    int.TryParse(s.folio, out int iFolio);
                    int consecutivoElemento = 0;
                    if (!esLibre)
                    {
                        // For non-free invoices, the number after the hyphen in the first
                        // element's folio becomes the consecutive. "A-57" gives 57, so that folio
                        // must contain a hyphen followed by an integer.
                        consecutivoElemento = int.Parse(dgvElementos.Rows[0].Cells["colFolioElemento"].Value.ToString().Split('-')[1]);
                    }

                    Documento d = new Documento()
                    {
                        idDocumentoContpaqi = idDocumentoContpaq,
                        codigoConcepto = configuracion.codigoConcepto,
                        serie = configuracion.serie,
                        folio = iFolio,
                        moneda = int.Parse(cboMoneda.SelectedValue.ToString()),
                        tipoCambio = 1,
                        metodoPago = cboMetodoPago.SelectedValue.ToString(),
                        formaPago = cboFormaPago.SelectedValue.ToString(),
                        usoCfdi = cboUsoCfdi.SelectedValue.ToString(),
                        regimenFiscal = cboRegimenFiscalReceptor.SelectedValue.ToString(),
                        parcialidades = 1,
                        idSucursal = UsuarioLoginCache.sucursalActual.idSucursal,
                        idElemento = 0,
                        elemento = controlFactura.tipoElemento,
                        fechaCreacion = DateTime.Now,
                        usuarioCreacion = UsuarioLoginCache.username,
                        fechaModificacion = DateTime.Now,
                        usuarioModificacion = UsuarioLoginCache.username,
                        idEmpresaContpaq = configuracion.idEmpresaContpaq,
                        rutaDocumentos = configuracion.SdkRutaComprobantes,
                        datosFiscales = datosFiscales,
                        consecutivoElemento = consecutivoElemento,
                        elementoPagado = true,
                        elementoCancelado = false,
                        observaciones = txtObservaciones.Text.Trim().ToUpper(),
                        seccionada = true,
                        numeroSeccion = s.numeroSeccion,
                        idSeccionFactura = idSeccionFactura,
                        secciones = null,
                        monto = s.monto,
                        sucursalElemento = UsuarioLoginCache.sucursalActual.idSucursal,
                        fechaElemento = DateTime.Now,
                        seccionadaLibre = false,
                        nuevoProceso = true
                    };

                    // Any payment method other than PUE is sent with two installments. PUE keeps
                    // one.
                    if (!d.metodoPago.Equals("PUE"))
                    {
                        d.parcialidades = 2;
                    }

                    s.documento = d;
                }
            }
            else
            {
                Mensajes.alert("No se tienen productos para procesar.", this.Text);
                btnFacturar.Enabled = true;
                pbProcesando.Visible = false;
                return;
            }

            //Guarda los documentos y secciones correspondientes
            controlFactura = cFDIComprobanteModelo.guardarDocumentoFactura(controlFactura);
            // The saved control comes back from guardarDocumentoFactura. A null or empty section
            // list is treated as a failed save.
            if (controlFactura.secciones == null || (controlFactura.secciones != null && controlFactura.secciones.Count() == 0))
            {
                Mensajes.alert("No se pudo guardar el documento.", this.Text);
                btnFacturar.Enabled = true;
                pbProcesando.Visible = false;
                return;
            }

            //Actualiza la información que maneja el grid con la que ya tiene guardada
            foreach (DataGridViewRow fila in dgvSecciones.Rows)
            {
                // Grid rows are matched to saved sections by section number and series. Rows
                // without a match keep their previous ids.
                var seccion = controlFactura.secciones.Where(x => x.numeroSeccion.Equals(int.Parse(fila.Cells["colNumeroSeccion"].Value.ToString())) && x.serie.Equals(fila.Cells["colSerie"].Value.ToString()))
                                                      .FirstOrDefault();
                if (seccion != null)
                {
                    fila.Cells["colIdSeccionFactura"].Value = seccion.idSeccionFactura.ToString();
                    fila.Cells["colFolio"].Value = seccion.folio.ToString();
                    fila.Cells["colIdDocumentoContpaq"].Value = seccion.idDocumentoContpaq;
                }
            }

            //Valida que las secciones tengan la información necesaria para realizar el proceso
            bool puedeFacturar = true;
            foreach (DataGridViewRow fila in dgvSecciones.Rows)
            {
                long id = 0;
                // All three ids must parse as long on every row. The first row that fails blocks
                // the whole run.
                if (!long.TryParse(fila.Cells["colIdSeccionFactura"].Value.ToString(), out id) || !long.TryParse(fila.Cells["colFolio"].Value.ToString(), out id) || !long.TryParse(fila.Cells["colIdDocumentoContpaq"].Value.ToString(), out id))
                {
                    puedeFacturar = false;
                    break;
                }
            }


            if (puedeFacturar)
            {
                // Save-only mode ends here with a confirmation and the UI unlocked.
                if (soloGuardar)
                {
                    Mensajes.alert("Información Guardada correctamente.", this.Text);
                    btnFacturar.Enabled = true;
                    pbProcesando.Visible = false;
                }
                else
                {
                    // facturarControlFactura always returns null. The request goes on
                    // asynchronously, and the UI stays locked unless that request fails.
                    ControlFactura resultado = facturarControlFactura(controlFactura);
                }
            }
            else
            {
                Mensajes.alert("Información de las secciones incompleta.", this.Text);
                btnFacturar.Enabled = true;
                pbProcesando.Visible = false;
                return;
            }

        }

        /// <summary>
        /// Starts the fire-and-forget send and returns at its first await. The caller gets no
        /// result from it.
        /// </summary>
        private ControlFactura facturarControlFactura(ControlFactura controlFactura)
        {
            enviarProcesoControlFactura(controlFactura);
            return null;
        }

        /// <summary>
        /// Being async void, errors cannot reach the caller, so every failure is handled in the
        /// catch below. On a successful status the response body is read, but the button and
        /// progress bar are not touched here.
        /// </summary>
        async void enviarProcesoControlFactura(ControlFactura controlFactura)
        {
            // The current configuracion is attached so it is serialized into the request together
            // with the sections and documents.
            controlFactura.configuracion = configuracion;

            try
            {
                string json = System.Text.Json.JsonSerializer.Serialize(controlFactura);
                var content = new StringContent(json, System.Text.Encoding.UTF8, "application/json");

                // The POST goes to a path relative to the shared ApiClient instance.
                var response = await ApiClient.Instance.PostAsync("Factura/ProcesarControlFactura", content);

                if (response.IsSuccessStatusCode)
                {
                    var resultado = await response.Content.ReadAsStringAsync();
                }
                else
                {
                    // A non-success status only alerts and unlocks the UI. The connection is still
                    // considered up.
                    var errorBody = await response.Content.ReadAsStringAsync();
                    Mensajes.alert("Error al enviar la solicitud de generación.", this.Text);
                    btnFacturar.Enabled = true;
                    pbProcesando.Visible = false;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a network failure, marks the connection as lost. The
                // label turns red, reads "No Conectado", and hayConexion is cleared.
                MessageBox.Show("Error de conexión: " + ex.Message);
                btnFacturar.Enabled = true;
                pbProcesando.Visible = false;
                procesarMensajes(lblConexion, "No Conectado", true, Color.IndianRed);
                hayConexion = false;
            }
        }

        //Procesar la generación de comprobantes y timbres con Contpaq
        //Se procesa asíncronamente, de esta manera se controlan que secciones se 
        //timbran correctamente y guardan información correspondiente
        private void procesarFacturacion(bool soloGuardar)
        {
            if (tipoElemento == TipoElemento.TODOS && dgvSecciones.Rows.Count == 1)
            {
                seccionesFactura = new List<SeccionFactura>();
                productosSeccion = new List<ProductoSeccionFactura>();
                double cantidad = 0;
                foreach (DataGridViewRow fila in dgvProductos.Rows)
                {
                    cantidad = double.Parse(fila.Cells["colCantidad"].Value.ToString());
                    if (cantidad == 0) { continue; }

                    productosSeccion.Add(new ProductoSeccionFactura()
                    {
                        idSeccionFactura = dgvSecciones.Rows.Count,
                        numeroSeccion = dgvSecciones.Rows.Count,
                        idProducto = long.Parse(fila.Cells["colIdProducto"].Value.ToString()),
                        codigoInterno = fila.Cells["colCodigo"].Value.ToString(),
                        cantidad = cantidad,
                        descripcion = fila.Cells["colDescripcion"].Value.ToString(),
                        precio = double.Parse(fila.Cells["colPrecio"].Value.ToString()),
                        iva = 0,
                        total = double.Parse(fila.Cells["colImporte"].Value.ToString()),
                        productoReferencia = long.Parse(fila.Cells["colIdProductoReferenciado"].Value.ToString()),
                        cantidadVenta = double.Parse(fila.Cells["colCantidadVenta"].Value.ToString()),
                        consecutivoPromocion = 0,
                        idIncidenciaCliente = 0
                    });
                }
                calcularTotalSecciones();
            }
            else
            {
                // With several sections, the refresh handler is called directly to reload the
                // grids before validating.
                if ((tipoElemento == TipoElemento.TODOS || tipoElemento == TipoElemento.NINGUNO || dgvElementos.Rows.Count > 1) && dgvSecciones.Rows.Count > 1)
                {
                    btnRefrescar_Click(null, null);
                }
            }

            if (!validaciones())
            {
                return;
            }

            if (tipoElemento != TipoElemento.TODOS)
            {
                if (dgvElementos.Rows.Count > 0)
                {
                    if (!validarFormaPago())
                    {
                        DialogResult d = MessageBox.Show("La forma de pago [" + cboFormaPago.Text + "] no se encuentra en las formas de pago del elemento o los elementos.\n\n¿Desea continuar con la generación del comprobante?",
                                      encabezadoEmpresa, MessageBoxButtons.YesNo);
                        if (d == DialogResult.No)
                        {
                            return;
                        }
                    }
                }
            }

            if (!soloGuardar)
            {
                DialogResult d = MessageBox.Show("Confirma que desea generar el cfdi con la información proporcionada.", encabezadoEmpresa, MessageBoxButtons.YesNo);
                if (d != DialogResult.Yes)
                    return;

                //Valida si el régimen fiscal es igual en el receptor
                if (datosFiscales != null)
                {
                    if (datosFiscales.regimenFiscal != cboRegimenFiscalReceptor.SelectedValue.ToString())
                    {
                        d = MessageBox.Show(String.Format("El régimen del cliente '{0}' es distinto al seleccionado '{1}'.\n¿Desea continuar con la generación del CFDI?", datosFiscales.regimenFiscal, cboRegimenFiscalReceptor.SelectedValue), encabezadoEmpresa, MessageBoxButtons.YesNo);
                        if (d == DialogResult.No)
                            return;
                    }
                }
            }
            else
            {
                DialogResult d = MessageBox.Show("Confirma que solo desea guardar la información proporcionada.", encabezadoEmpresa, MessageBoxButtons.YesNo);
                if (d != DialogResult.Yes)
                    return;
            }

            // The start time is recorded and the form is disabled before the background call
            // begins. The section buttons and error button are changed through dFacturas.
            startTime = DateTime.Now;
            habilitarDeshabilitar(false);

            dFacturas.modificarControles(1, chkAgregarSeccion, false, "", Color.Transparent);
            dFacturas.modificarControles(1, btnAgregarSeccion, false, "", Color.Transparent);
            dFacturas.modificarControles(0, btnError, false, "", Color.Transparent);

            dFacturas.llamadaProcesarFacturas = new DFacturas.LlamadaProcesarFacturas(facturarContpaqiNueva);

            // BeginInvoke runs facturarContpaqiNueva through the delegate. The callback runs when
            // the delegate returns and re-enables the form.
            dFacturas.asyncrona = dFacturas.llamadaProcesarFacturas.BeginInvoke(soloGuardar, new AsyncCallback(
                delegate (IAsyncResult res)
                {
                    habilitarDeshabilitar(true);

                    //Se requiere actualizar el control manejado por este delegado
                    dFacturas.modificarControles(0, pbProcesando, false, "", Color.Transparent, dgvSecciones.CurrentRow);
                }), null);
        }

        /// <summary>
        /// Previous errors are cleared so that each run reports only its own failures.
        /// </summary>
        private async void facturarContpaqiNueva(bool soloGuardar)
        {
            listaErrores.Clear();

            if (!(!chkSeccionar.Checked && !chkAgregarSeccion.Checked && tipoElemento != TipoElemento.TODOS) || ((tipoElemento == TipoElemento.TODOS || tipoElemento == TipoElemento.NINGUNO) || dgvElementos.Rows.Count > 1) && dgvSecciones.Rows.Count > 1)
            {
                // Several remisions or tickets get a new consolidated id unless idElementoFacturar
                // already starts with "85". A returned 0 stops the run.
                if (dgvElementos.Rows.Count > 1 && (tipoElemento == TipoElemento.REMISION || tipoElemento == TipoElemento.TICKET) && !idElementoFacturar.ToString().StartsWith("85"))
                {
                    idElementoFacturar = cFDIComprobanteModelo.obtenerIdFacturaLibre(true);
                    if (idElementoFacturar == 0)
                    {
                        Mensajes.alert("No se pudo obtener el identificador para la factura consolidada.", encabezadoEmpresa);
                        return;
                    }
                }

                // Every section is stamped with the user, current time and consolidated id. The
                // element type becomes NINGUNO when more than one element row exists.
                seccionesFactura.ForEach(x =>
                {
                    x.usuarioCreacion = UsuarioLoginCache.username;
                    x.fechaCreacion = DateTime.Now;
                    x.elemento = dgvElementos.Rows.Count > 1 ? TipoElemento.NINGUNO : tipoElemento;
                    x.idElemento = idElementoFacturar;
                });
                // procesarSecciones returns null on failure. In that case nothing is stamped and
                // only the save error is shown.
                seccionesFactura = cFDIComprobanteModelo.procesarSecciones(seccionesFactura, tipoElemento == TipoElemento.TODOS);
                if (seccionesFactura != null)
                {
                    foreach (DataGridViewRow fila in dgvSecciones.Rows)
                    {
                        // Each row is selected as it is processed, and rows already stamped are
                        // skipped.
                        fila.Selected = true;

                        if (fila.Cells["colTimbrado"].Value.ToString().Equals("1"))
                        {
                            continue;
                        }

                        SeccionFactura seccionTmp = facturarContpaqiSecciones(fila, soloGuardar);
                        // A null result and a result with exito false both count as failures. Only
                        // the second carries a detail message from the section.
                        if (seccionTmp == null || (seccionTmp != null && !seccionTmp.exito))
                        {
                            string mensaje = String.Format("Ocurrió un error al procesar la sección {0}", fila.Cells["colNumeroSeccion"].Value);
                            if (seccionTmp != null && !seccionTmp.exito)
                            {
                                mensaje = String.Format("Error al procesar la sección {0}.\n{1}", fila.Cells["colNumeroSeccion"].Value, seccionTmp.mensaje);
                            }

                            procesarTiempo();

                            //Procesa si deber abortar el proceso o se omiten los errores
                            if (chkOmitirMensajesError.Checked)
                            {
                                listaErrores.Add(mensaje);
                            }
                            else
                            {
                                break;
                            }
                        }
                    }

                    // All collected errors are shown together in one alert, one per line.
                    if (listaErrores.Count() > 0)
                    {
                        Mensajes.alert(String.Join("\n", listaErrores), encabezadoEmpresa);
                    }

                    // The stamped state is checked after the loop whether it finished or stopped
                    // early.
                    validarSeccionesTimbradas();
                }
                else
                {
                    Mensajes.alert("Error al realizar el guardado de las secciones.", encabezadoEmpresa);
                }
            }
            else
            {
                // The single-document path handles cases without sectioning.
                facturarContpaqi();
            }
        }

    }
}
