/*
 * Turns what the invoicing form holds (its combos, its element, section and product grids, and the
 * cached user and branch) into Documento objects and sends them either to PostItem when the
 * configuration type is "WS" or to FacturaModelo.GenerarDocumento. A click on Facturar runs
 * procesarFacturacion, which validates, asks for confirmation, disables the form and starts
 * facturarContpaqiNueva through the dFacturas delegate. That method either walks every untimbrado
 * row of dgvSecciones through facturarContpaqiSecciones or hands over to facturarContpaqi. The
 * methods share the form fields documento, tipoElemento, seccionesFactura, idElementoFacturar,
 * consecutivoElementoLibreConsolidado and listaErrores, and some of them overwrite those fields as
 * they go.
 */
using Common;
using Common.Cache;
using Common.Contpaqi;
using Common.Contracts;
using Common.Delegados;
using Common.Entities;
using Common.Response;
using Common.Utils;
using Common.ValueObjects;
using Common.Views;
using Domain.Models;
using Presentation.Operaciones;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmFacturacionContpaqiNueva : Form, IOpenerRegresoProducto, IOpenerFacturas
    {
        // METODOS

        #region "METODOS"

        private void cargarCatalogos(Documento documento)
        {
            // DisplayMember and ValueMember are set before DataSource on each combo, so the items
            // bind with the right text and value as soon as the list is attached.
            cboFormaPago.DisplayMember = "descripcion";
            cboFormaPago.ValueMember = "formaPago";
            cboFormaPago.DataSource = catalogosFacturacionModelo.catalogoFormaPago(false);

            cboMetodoPago.DisplayMember = "descripcion";
            cboMetodoPago.ValueMember = "metodoPago";
            cboMetodoPago.DataSource = catalogosFacturacionModelo.catalogoMetodoPago(false);

            cboMoneda.DisplayMember = "descripcion";
            cboMoneda.ValueMember = "moneda";
            cboMoneda.DataSource = Common.Utils.Listas.catalogoMonedasContpaqi();

            cboRegimenFiscalReceptor.DisplayMember = "descripcion";
            cboRegimenFiscalReceptor.ValueMember = "regimenFiscal";
            cboRegimenFiscalReceptor.DataSource = catalogosFacturacionModelo.catalogoRegimenFiscal(false);

            cboUsoCfdi.DisplayMember = "descripcion";
            cboUsoCfdi.ValueMember = "usoCfdi";
            cboUsoCfdi.DataSource = catalogosFacturacionModelo.catalogoUsoCfdi(false);

            // With no documento the combos keep their default selection; otherwise the saved
            // invoice's values are pushed back into the form.
            if (documento != null)
            {
                cboFormaPago.SelectedValue = documento.formaPago;
                cboMetodoPago.SelectedValue = documento.metodoPago;
                // The moneda combo's values are compared as strings, so the int moneda is
                // converted before it is selected; the currency is then locked for an existing
                // document.
                cboMoneda.SelectedValue = documento.moneda.ToString();
                cboMoneda.Enabled = false;
                txtSerie.Text = documento.serie;
                txtFolio.Text = documento.folio.ToString();

                //Verificar si no es la edicion en la siguiente si
                if (!documento.seccionada && documento.elemento != TipoElemento.LIBRE)
                {
                    // The array fills the section row in grid column order: section id, number,
                    // configured serie, folio, amount, timbrado flag as "1" or "0", and Contpaqi
                    // document id. The "1" is the value facturarContpaqiNueva checks in
                    // colTimbrado to skip rows already stamped.
                    object[] data = { documento.idSeccionFactura, documento.numeroSeccion, configuracion.serie, documento.folio,
                                  documento.monto, documento.timbrado ? "1":"0" , documento.idDocumentoContpaqi };
                    dFacturas.modificarControles(0, dgvSecciones, data, false);
                }

                cboUsoCfdi.SelectedValue = documento.usoCfdi;
                txtObservaciones.Text = documento.observaciones;

                // A timbrado document becomes read only: the payment and fiscal combos are
                // disabled, Facturar and Guardar are hidden, and the Comprobantes and Enviar
                // buttons are offered.
                if (documento.timbrado)
                {
                    cboFormaPago.Enabled = false;
                    cboMetodoPago.Enabled = false;
                    btnComprobantes.Visible = true;
                    btnEnviar.Visible = true;
                    btnFacturar.Visible = false;
                    // Unsubscribing the KeyDown handler stops keyboard edits to the product grid
                    // once the CFDI is stamped.
                    dgvProductos.KeyDown -= dgvProductos_KeyDown;
                    btnGuardarInformacion.Visible = false;

                    cboFormaPago.Enabled = false;
                    cboMetodoPago.Enabled = false;
                    cboRegimenFiscalReceptor.Enabled = false;
                    cboUsoCfdi.Enabled = false;
                    // The comprobantes folder is the configured SDK path joined to serie and
                    // folio, e.g. a path ending in "\" plus "A" and "125" gives "...\A125".
                    string rutaComprobantes = configuracion.SdkRutaComprobantes + txtSerie.Text + txtFolio.Text;
                    if (!documento.documentosGenerados && !Utils.validarArchivosExistentesCFDI(rutaComprobantes))
                    {
                        btnGenerarDocumentos.Visible = true;
                        btnEnviar.Visible = false;
                        btnComprobantes.Visible = false;
                    }

                    // When the comprobante files are missing from that folder, Generar documentos
                    // replaces Enviar and Comprobantes, whatever documentosGenerados holds.
                    if (!Utils.validarArchivosExistentesCFDI(rutaComprobantes))
                    {
                        btnGenerarDocumentos.Visible = true;
                        btnEnviar.Visible = false;
                        btnComprobantes.Visible = false;
                    }
                }
            }
        }

        private void btnFacturar_Click(object sender, EventArgs e)
        {
            procesarFacturacion(false);
        }

        /// <summary>
        /// Builds one non sectioned Documento from the whole form and sends it. It reuses the
        /// documento field when it exists, so values from an earlier load stay unless they are
        /// overwritten below.
        /// </summary>
        private void procesarFacturaSignalR()
        {
            List<string> productosValidar = null;
            if (productosOriginales != null && productosOriginales.Count() > 0)
            {
                productosValidar = new List<string>();
                foreach (ProductoSeccionFactura item in productosOriginales)
                {
                    // Each original product code is wrapped in single quotes, e.g. ABC becomes
                    // 'ABC'.
                    productosValidar.Add("'" + item.codigoInterno + "'");
                }
            }

            if (documento == null)
            {
                documento = new Documento();
            }

            if (productosValidar != null && productosValidar.Count() > 0)
            {
                documento.productosValidar = productosValidar;
            }

            // SelectedValue is read from every combo here, so each combo must have a selection or
            // ToString throws.
            documento.moneda = int.Parse(cboMoneda.SelectedValue.ToString());
            documento.tipoCambio = 1;
            documento.metodoPago = cboMetodoPago.SelectedValue.ToString();
            documento.formaPago = cboFormaPago.SelectedValue.ToString();
            documento.regimenFiscal = cboRegimenFiscalReceptor.SelectedValue.ToString();
            documento.usoCfdi = cboUsoCfdi.SelectedValue.ToString();
            documento.parcialidades = 1;
            documento.observaciones = txtObservaciones.Text.Trim().ToUpper();
            // The amount comes from the txtTotalSecciones text, so text that is not a number makes
            // double.Parse throw before anything is sent.
            documento.monto = double.Parse(txtTotalSecciones.Text.Trim());
            // PUE keeps one installment; any other payment method sets parcialidades to 2.
            if (!documento.metodoPago.Equals("PUE"))
            {
                documento.parcialidades = 2;
            }
            documento.idSucursal = UsuarioLoginCache.sucursalActual.idSucursal;
            documento.sucursalElemento = UsuarioLoginCache.sucursalActual.idSucursal;
            // The element date comes from the loaded remision or ticket. For other element types
            // it is set in the branches below.
            if (tipoElemento == TipoElemento.REMISION)
            {
                documento.fechaElemento = remision.fechaCreacion;
            }
            else
                if (tipoElemento == TipoElemento.VENTA)
                {
                    documento.fechaElemento = ticket.fechaCreacion;
                }

            // A remision that came from a shipment uses the remision's own branch as
            // sucursalElemento rather than the user's current branch.
            if (vieneDeEnvio && tipoElemento == TipoElemento.REMISION)
            {
                documento.sucursalElemento = remision.sucursal.idSucursal;
            }

            // The single element path is taken when exactly one element row exists and the
            // document has a defined element type, or when the invoice is LIBRE. Everything else
            // is treated as a consolidated invoice over several elements.
            if ((dgvElementos.Rows.Count == 1 && documento.elemento != TipoElemento.UNDEFINED)
                || tipoElemento == TipoElemento.LIBRE)
            {
                if (tipoElemento == TipoElemento.LIBRE)
                {
                    documento.elemento = TipoElemento.LIBRE;
                    documento.consecutivoElemento = -1;
                    documento.fechaElemento = DateTime.Now;
                }
                else
                {
                    // The element row columns are read by position: 0 is the id, 1 is a code with
                    // a dash, 2 is the date, 3 is the type name and 5 is the esPrincipal flag.
                    documento.elemento = Utils.ParseEnum<TipoElemento>(dgvElementos.Rows[0].Cells[3].Value.ToString());
                    documento.idElemento = long.Parse(dgvElementos.Rows[0].Cells[0].Value.ToString());
                    // The consecutive is the text after the first dash, e.g. "R-125" gives 125. A
                    // code with no dash throws an index error here.
                    documento.consecutivoElemento = int.Parse(dgvElementos.Rows[0].Cells[1].Value.ToString().Split('-')[1]);
                }
            }
            else
            {
                // idElemento is set to -1 when it was never set, or when a defined element already
                // has a Contpaqi document.
                if (documento.idElemento == 0 || (documento.elemento != TipoElemento.UNDEFINED && documento.idDocumentoContpaqi > 0))
                {
                    documento.idElemento = -1;
                }

                documento.elemento = TipoElemento.UNDEFINED;
                // The form field tipoElemento is also reset to UNDEFINED, so later code in this
                // form sees the invoice as consolidated.
                tipoElemento = TipoElemento.UNDEFINED;
                documento.consecutivoElemento = -1;

                documento.fechaElemento = DateTime.Now;
                // Every element row becomes an ElementoFactura, so the consolidated document
                // carries the full list instead of a single idElemento.
                documento.elementos = new List<ElementoFactura>();
                foreach (DataGridViewRow row in dgvElementos.Rows)
                {
                    documento.elementos.Add(new ElementoFactura()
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
            List<ProductoVenta> productos = new List<ProductoVenta>();
            foreach (DataGridViewRow row in dgvProductos.Rows)
            {
                // Only product rows whose column 13 holds "1" and whose importe is above zero are
                // invoiced. Rows with a zero or negative importe are dropped.
                if (row.Cells[13].Value.ToString().Equals("1"))
                {
                    if (double.Parse(row.Cells["colImporte"].Value.ToString()) > 0)
                    {
                        productos.Add(new ProductoVenta
                        {
                            codigoInterno = row.Cells[1].Value.ToString(),
                            descripcion = row.Cells["colDescripcion"].Value.ToString(),
                            cantidadVenta = double.Parse(row.Cells[2].Value.ToString()),
                            precioVenta = double.Parse(row.Cells[4].Value.ToString())
                        });
                    }
                }
            }
            documento.productos = productos;
            // For an RFC in the generic list, the receiver name and email typed on the form
            // replace those in the fiscal data.
            if (Common.Utils.Listas.rfcGenericos().Contains(datosFiscales.rfc))
            {
                documento.razonSocialGenerica = txtNombreReceptor.Text;
                documento.correoGenerico = txtCorreo.Text.Trim().ToLower();
            }

            if (configuracion.tipo.Equals("WS"))
            {
                PostItem(documento, "generar");
            }
            else
            {
                // In the local mode the model gets the company id and the comprobantes path from
                // the configuration before GenerarDocumento runs.
                using (FacturaModelo facturaModelo = new FacturaModelo(UsuarioLoginCache.sistema,UsuarioLoginCache.sucursalActual.idSucursal,this))
                {
                    documento.idEmpresaContpaq = configuracion.idEmpresaContpaq;
                    documento.rutaDocumentos = configuracion.SdkRutaComprobantes;
                    Respuesta respuesta = facturaModelo.GenerarDocumento(documento);
                    // A null response ends the method with no message. A response with null Data
                    // goes to procesarError.
                    if (respuesta == null) 
                        return;
                    if (respuesta.Data == null)
                    {
                        procesarError("Ocurrió un error desconocido respuestaDocumento == null.", true, true);
                        return;
                    }
                    else
                    {
                        procesarRespuesta(respuesta);
                    }
                }
            }
        }

        /// <summary>
        /// Validates and confirms, then starts the invoicing run off the UI thread. soloGuardar
        /// true asks only to save the information, false asks to generate the CFDI.
        /// </summary>
        private void procesarFacturacion(bool soloGuardar)
        {
            // A LIBRE invoice with a single section has its section products rebuilt from the
            // product grid. Both idSeccionFactura and numeroSeccion take the row count, which is 1
            // here.
            if (tipoElemento == TipoElemento.LIBRE && dgvSecciones.Rows.Count == 1)
            {
                seccionesFactura = new List<SeccionFactura>();
                productosSeccion = new List<ProductoSeccionFactura>();
                double cantidad = 0;
                foreach (DataGridViewRow row in dgvProductos.Rows)
                {
                    cantidad = double.Parse(row.Cells["colCantidad"].Value.ToString());
                    // Product rows with a quantity of 0 are skipped, so they never reach the
                    // section.
                    if (cantidad == 0) continue;

                    productosSeccion.Add(new ProductoSeccionFactura()
                    {
                        idSeccionFactura = dgvSecciones.Rows.Count,
                        numeroSeccion = dgvSecciones.Rows.Count,
                        idProducto = long.Parse(row.Cells["colIdProducto"].Value.ToString()),
                        codigoInterno = row.Cells["colCodigo"].Value.ToString(),
                        cantidad = cantidad,
                        descripcion = row.Cells["colDescripcion"].Value.ToString(),
                        precio = double.Parse(row.Cells["colPrecio"].Value.ToString()),
                        iva = 0,
                        total = double.Parse(row.Cells["colImporte"].Value.ToString()),
                        productoReferencia = long.Parse(row.Cells["colIdProductoReferenciado"].Value.ToString()),
                        cantidadVenta = double.Parse(row.Cells["colCantidadVenta"].Value.ToString()),
                        consecutivoPromocion = 0,
                        idIncidenciaCliente = 0
                    });
                }
                calcularTotalSecciones();
            }
            else
                if (    (tipoElemento == TipoElemento.LIBRE || tipoElemento == TipoElemento.UNDEFINED || dgvElementos.Rows.Count > 1) 
                        && dgvSecciones.Rows.Count > 1) //Recalcular datos
                {
                      btnRefrescar_Click(null,null);
                }

            if (!validaciones())
                return;

            // The payment form check applies only to invoices tied to elements. A mismatch is a
            // warning that the user can override.
            if (tipoElemento != TipoElemento.LIBRE && dgvElementos.Rows.Count > 0)
            {
                if (!validarFormaPago())
                {
                    if (MessageBox.Show("La forma de pago [" + cboFormaPago.Text + "] no se encuentra en las formas de pago del elemento o los elementos.\n\n¿Desea continuar con la generación del comprobante?",
                                    encabezadoEmpresa,
                                    MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        return;
                    }
                }
            }

            if (!soloGuardar)
            {
                if (MessageBox.Show("Confirma que desea generar el cfdi con la información proporcionada.", encabezadoEmpresa, MessageBoxButtons.YesNo) == DialogResult.No)
                    return;

                // The regime comparison only happens when generating. A null datosFiscales skips
                // it.
                if (datosFiscales != null && datosFiscales.regimenFiscal != cboRegimenFiscalReceptor.SelectedValue.ToString())
                {
                    if (MessageBox.Show($"El régimen del cliente '{datosFiscales.regimenFiscal}' es distinto al seleccionado '{cboRegimenFiscalReceptor.SelectedValue}'.\n¿Desea continuar con la generación del CFDI?",
                                        encabezadoEmpresa,
                                        MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        return;
                    }
                }
            }
            else
            {
                if (MessageBox.Show("Confirma que solo desea guardar la información proporcionada.", encabezadoEmpresa, MessageBoxButtons.YesNo) == DialogResult.No)
                    return;
            }

            // startTime is recorded before the work starts; procesarTiempo is called after a
            // failed section.
            startTime = DateTime.Now;
            habilitarDeshabilitar(false);

            dFacturas.modificarControles(1, chkAgregarSeccion, false, "", Color.Transparent, null);
            dFacturas.modificarControles(1, btnAgregarSeccion, false, "", Color.Transparent, null);
            dFacturas.modificarControles(0, btnError, false, "", Color.Transparent, null);

            // BeginInvoke runs facturarContpaqiNueva on a thread pool thread. The callback runs
            // after it returns, enables the form again and hides pbProcesando.
            // facturarContpaqiNueva has no await, so all of its body has run before the callback.
            dFacturas.llamadaProcesarFacturas = facturarContpaqiNueva;
            dFacturas.asyncrona = dFacturas.llamadaProcesarFacturas.BeginInvoke(soloGuardar, param =>
            {
                habilitarDeshabilitar(true);
                dFacturas.modificarControles(0, pbProcesando, false, "", Color.Transparent, dgvSecciones.CurrentRow);
            }, null);
        }

        /// <summary>
        /// Chooses between the sectioned path and facturarContpaqi. On the sectioned path it
        /// prepares all sections and then invoices them row by row, collecting or stopping on
        /// errors.
        /// </summary>
        private async void facturarContpaqiNueva(bool soloGuardar)
        {
            // listaErrores is cleared first, so it holds only the messages from this run.
            listaErrores.Clear();

            // The sectioned path is taken when Seccionar or Agregar sección is checked, when the
            // invoice is LIBRE, or when an UNDEFINED or multi element invoice has more than one
            // section. Only a plain single element invoice goes to facturarContpaqi.
            if (!(!chkSeccionar.Checked && !chkAgregarSeccion.Checked  && tipoElemento != TipoElemento.LIBRE) || ((tipoElemento == TipoElemento.UNDEFINED || dgvElementos.Rows.Count > 1) 
                && dgvSecciones.Rows.Count > 1))
            {
                // For several VENTA or REMISION elements, a new consolidated invoice id is
                // requested unless the current id's digits already start with "85". A returned 0
                // stops the run with an alert.
                if (dgvElementos.Rows.Count > 1 && (tipoElemento == TipoElemento.VENTA || tipoElemento == TipoElemento.REMISION) 
                    && !idElementoFacturar.ToString().StartsWith("85"))
                {
                    idElementoFacturar = cFDIComprobanteModelo.obtenerIdFacturaLibre(true);
                    if (idElementoFacturar == 0)
                    {
                        Mensajes.alert("No se pudo obtener el identificador para la factura consolidada.",encabezadoEmpresa);
                        return;
                    }
                }

                // Every section is stamped with the current user, the time, the element type
                // (UNDEFINED when several elements exist) and the id being invoiced before
                // procesarSecciones runs.
                seccionesFactura.ForEach(x =>
                {
                    x.usuarioCreacion = Common.Cache.UsuarioLoginCache.username;
                    x.fechaCreacion = System.DateTime.Now;
                    x.elemento = dgvElementos.Rows.Count > 1 ? TipoElemento.UNDEFINED : tipoElemento;
                    x.idElemento = idElementoFacturar;
                });

                // A null result from procesarSecciones means the sections could not be saved. In
                // that case no row is invoiced.
                seccionesFactura = cFDIComprobanteModelo.procesarSecciones(seccionesFactura,tipoElemento==TipoElemento.LIBRE);
                if (seccionesFactura != null)
                {
                    foreach (DataGridViewRow seccionFactura in dgvSecciones.Rows)
                    {
                        // Each row is selected as it is processed. Rows already marked timbrado
                        // "1" are skipped, so running again only retries the unstamped sections.
                        seccionFactura.Selected = true;
                        if (seccionFactura.Cells["colTimbrado"].Value.ToString().Equals("1"))
                            continue;

                        SeccionFactura seccionTmp = facturarContpaqiSecciones(seccionFactura, soloGuardar);
                        // A null section or one with exito false counts as a failure. The model's
                        // message replaces the generic one when it exists.
                        if (seccionTmp == null || (seccionTmp != null && !seccionTmp.exito))
                        {
                           
                            string mensaje = string.Format("Ocurrió un error al procesar la sección {0}", seccionFactura.Cells["colNumeroSeccion"].Value);
                            if (seccionTmp != null && !seccionTmp.exito)
                            {
                                mensaje = string.Format("Error al procesar la sección {0}.\n{1}",
                                    seccionFactura.Cells["colNumeroSeccion"].Value,seccionTmp.mensaje);
                            }
                            procesarTiempo();
                            // With Omitir mensajes checked, the failure is recorded and the loop
                            // moves on to the next section. Otherwise the first failure stops the
                            // loop.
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

                    if (listaErrores.Count() > 0)
                    {
                        // Collected errors are shown together in one alert, one per line.
                        Mensajes.alert(string.Join("\n", listaErrores), encabezadoEmpresa);
                    }

                    // validarSeccionesTimbradas runs after the loop whether the sections succeeded
                    // or failed.
                    validarSeccionesTimbradas();
                }
                else
                {
                    Mensajes.alert("Error al realizar el guardado de las secciones.", encabezadoEmpresa);
                }
            }
            else
            {
                facturarContpaqi();
            }
        }

        /// <summary>
        /// Saves one section if it is new, builds its Documento and sends it, then returns the
        /// section with exito and mensaje set. Values carried in
        /// consecutivoElementoLibreConsolidado link this section to the ones sent before it.
        /// </summary>
        private SeccionFactura facturarContpaqiSecciones(DataGridViewRow seccionFila, bool soloGuardar)
        {
            dFacturas.modificarControles(0, pbProcesando, true, "", Color.Transparent, dgvSecciones.CurrentRow);
            dFacturas.modificarControles(0, lblMensaje, false, "", Color.Transparent, dgvSecciones.CurrentRow);
            List<string> productosValidar = null;
            if (productosOriginales != null && productosOriginales.Count() > 0)
            {
                productosValidar = new List<string>();
                foreach (ProductoSeccionFactura item in productosOriginales)
                {
                    productosValidar.Add("'" + item.codigoInterno + "'");
                }
            }

            // The section is looked up by the number in the row's colNumeroSeccion cell. First
            // throws if seccionesFactura has no section with that number.
            SeccionFactura seccionFactura = seccionesFactura.Where(x => x.numeroSeccion == int.Parse(seccionFila.Cells["colNumeroSeccion"].Value.ToString())).First();
            SeccionFactura seccionFacturaActual;
            if (seccionFactura != null)
            {
                // idSeccionFactura 0 marks a section not yet saved. It is saved first, and its new
                // id is written into the grid so a later run will not save it again.
                if (seccionFactura.idSeccionFactura == 0)
                {
                    //PREPARAR GUARDADO PARAMETROS
                    seccionFactura.usuarioCreacion = Common.Cache.UsuarioLoginCache.username;
                    seccionFactura.fechaCreacion = System.DateTime.Now;
                    seccionFactura.elemento = tipoElemento;
                    seccionFactura.idElemento = idElementoFacturar;
                    seccionFactura.esLibre = esLibre;

                    //GUARDAR SECCION FACTURA NUEVA
                    seccionFactura = cFDIComprobanteModelo.guardarSeccionFactura(seccionFactura);
                    // A failed save returns the section that came back from guardarSeccionFactura,
                    // with its exito and mensaje, and nothing is sent.
                    if (!seccionFactura.exito)
                    {
                        seccionFacturaActual = seccionFactura;
                        return seccionFacturaActual;
                    }
                    else
                    {
                        seccionFila.Cells["colIdSeccionFactura"].Value = seccionFactura.idSeccionFactura;
                    }
                }
                else
                {
                    // A saved section whose grid cell still reads "0" gets its id copied into the
                    // grid.
                    if (seccionFila.Cells["colIdSeccionFactura"].Value.ToString().Equals("0"))
                    {
                        seccionFila.Cells["colIdSeccionFactura"].Value = seccionFactura.idSeccionFactura;
                    }
                }
            }
            
            Documento documentoSeccionFactura = new Documento()
            {
                idDocumentoContpaqi = seccionFactura.idDocumentoContpaq,
                idElemento = seccionFactura.idElemento,
                serie = seccionFactura.serie,
                folio = seccionFactura.folio.Trim().Length == 0 ? 0 : int.Parse(seccionFactura.folio),
                elemento = dgvElementos.Rows.Count > 1 ? TipoElemento.UNDEFINED:tipoElemento,
                idSeccionFactura = seccionFactura.idSeccionFactura,
                seccionada = true,
                numeroSeccion = seccionFactura.numeroSeccion
            };
            if (productosValidar != null && productosValidar.Count() > 0)
            {
                documentoSeccionFactura.productosValidar = productosValidar;
            }
            documentoSeccionFactura.soloGuardar = soloGuardar;
            // Combo values are read through obtenerValorCombo here, whereas procesarFacturaSignalR
            // reads SelectedValue directly.
            documentoSeccionFactura.moneda = int.Parse(obtenerValorCombo(cboMoneda));
            documentoSeccionFactura.tipoCambio = 1;
            documentoSeccionFactura.metodoPago = obtenerValorCombo(cboMetodoPago);
            documentoSeccionFactura.formaPago = obtenerValorCombo(cboFormaPago);
            documentoSeccionFactura.regimenFiscal = obtenerValorCombo(cboRegimenFiscalReceptor);
            documentoSeccionFactura.usoCfdi = obtenerValorCombo(cboUsoCfdi);
            documentoSeccionFactura.parcialidades = 1;
            documentoSeccionFactura.observaciones = txtObservaciones.Text.Trim().ToUpper();
            documentoSeccionFactura.monto = double.Parse(seccionFila.Cells["colMonto"].Value.ToString());
            if (!documentoSeccionFactura.metodoPago.Equals("PUE"))
            {
                documentoSeccionFactura.parcialidades = 2;
            }
            documentoSeccionFactura.idSucursal = Common.Cache.UsuarioLoginCache.sucursalActual.idSucursal;
            documentoSeccionFactura.sucursalElemento = Common.Cache.UsuarioLoginCache.sucursalActual.idSucursal;
            // With several elements the form field tipoElemento is set to UNDEFINED. This change
            // lasts for the following sections and for the consecutive check after the response.
            if (dgvElementos.Rows.Count > 1)
            {
                tipoElemento = TipoElemento.UNDEFINED;
            }
            else
            {
                if (tipoElemento == TipoElemento.REMISION)
                {
                    documentoSeccionFactura.fechaElemento = remision.fechaCreacion;
                }
                else
                    if (tipoElemento == TipoElemento.VENTA)
                {
                    documentoSeccionFactura.fechaElemento = ticket.fechaCreacion;
                }

                if (vieneDeEnvio && tipoElemento == TipoElemento.REMISION)
                {
                    documentoSeccionFactura.sucursalElemento = remision.sucursal.idSucursal;
                }
            }
            
            // Same choice as in procesarFacturaSignalR: one defined element or LIBRE goes to the
            // single element branch, and everything else is consolidated.
            if ((dgvElementos.Rows.Count == 1 && documentoSeccionFactura.elemento != TipoElemento.UNDEFINED)
                || tipoElemento == TipoElemento.LIBRE)
            {
                if (tipoElemento == TipoElemento.LIBRE)
                {
                    documentoSeccionFactura.elemento = TipoElemento.LIBRE;
                    // A LIBRE section starts with consecutive 0 and takes the consolidated
                    // consecutive once an earlier section has stored one above 0.
                    documentoSeccionFactura.consecutivoElemento = 0;
                    documentoSeccionFactura.fechaElemento = DateTime.Now;
                    documentoSeccionFactura.fechaModificacion = DateTime.Now;
                    documentoSeccionFactura.usuarioModificacion = Common.Cache.UsuarioLoginCache.username;
                    // seccionada is true here whenever dgvSecciones has a row. razonSocialGenerica
                    // and correoGenerico are cleared, and they are filled again below only for a
                    // generic RFC.
                    documentoSeccionFactura.seccionada = dgvSecciones.Rows.Count > 0;
                    documentoSeccionFactura.seccionadaLibre = true;
                    documentoSeccionFactura.razonSocialGenerica = null;
                    documentoSeccionFactura.correoGenerico = null;

                    if (consecutivoElementoLibreConsolidado > 0)
                    {
                        documentoSeccionFactura.consecutivoElemento = consecutivoElementoLibreConsolidado;
                    }
                }
                else
                {
                    documentoSeccionFactura.elemento = Utils.ParseEnum<TipoElemento>(dgvElementos.Rows[0].Cells[3].Value.ToString());
                    documentoSeccionFactura.idElemento = long.Parse(dgvElementos.Rows[0].Cells[0].Value.ToString());
                    documentoSeccionFactura.consecutivoElemento = int.Parse(dgvElementos.Rows[0].Cells[1].Value.ToString().Split('-')[1]);
                }
            }
            else
            {
                if (documentoSeccionFactura.idElemento == 0 || (documentoSeccionFactura.elemento != TipoElemento.UNDEFINED && documentoSeccionFactura.idDocumentoContpaqi > 0))
                {
                    documentoSeccionFactura.idElemento = -1;
                }

                documentoSeccionFactura.elemento = TipoElemento.UNDEFINED;
                documentoSeccionFactura.consecutivoElemento = -1;
                documentoSeccionFactura.fechaElemento = DateTime.Now;
                
                // Consolidated sections after the first reuse the stored consecutive, so all
                // sections point to the same consolidated element.
                if (consecutivoElementoLibreConsolidado > 0)
                {
                    documentoSeccionFactura.consecutivoElemento = consecutivoElementoLibreConsolidado;
                }

                documentoSeccionFactura.elementos = new List<ElementoFactura>();
                foreach (DataGridViewRow row in dgvElementos.Rows)
                {
                    documentoSeccionFactura.elementos.Add(new ElementoFactura()
                    {
                        idElemento = long.Parse(row.Cells[0].Value.ToString()),
                        fechaElemento = Convert.ToDateTime(row.Cells[2].Value.ToString()),
                        tipoElemento = Utils.ParseEnum<TipoElemento>(row.Cells[3].Value.ToString()),
                        esPrincipal = int.Parse(row.Cells[5].Value.ToString())
                    });
                }
            }
            documentoSeccionFactura.usuarioCreacion = Common.Cache.UsuarioLoginCache.username;
            documentoSeccionFactura.usuarioModificacion = Common.Cache.UsuarioLoginCache.username;
            documentoSeccionFactura.usuarioTimbrado = Common.Cache.UsuarioLoginCache.username;
            documentoSeccionFactura.datosFiscales = datosFiscales;
            documentoSeccionFactura.elementoPagado = true;
            documentoSeccionFactura.elementoCancelado = false;
            documentoSeccionFactura.secciones = null;
            // This assignment decides seccionadaLibre for every section, replacing the true set in
            // the LIBRE branch with the Agregar sección checkbox state.
            documentoSeccionFactura.seccionadaLibre = chkAgregarSeccion.Checked;
            List<ProductoVenta> productos = new List<ProductoVenta>();
            // The products come from the section object, not from the product grid, so each
            // section invoices only its own products.
            foreach (ProductoSeccionFactura row in seccionFactura.productos)
            {
                productos.Add(new ProductoVenta
                {
                    codigoInterno = row.codigoInterno,
                    descripcion = row.descripcion,
                    cantidadVenta = row.cantidad,
                    precioVenta = row.precio
                });
            }
            documentoSeccionFactura.productos = productos;
            if (Common.Utils.Listas.rfcGenericos().Contains(datosFiscales.rfc))
            {
                documentoSeccionFactura.razonSocialGenerica = txtNombreReceptor.Text;
                documentoSeccionFactura.correoGenerico = txtCorreo.Text.Trim().ToLower();
            }
            // In WS mode the document is posted and the section is returned with the exito value
            // it already had.
            if (configuracion.tipo.Equals("WS"))
            {
                PostItem(documentoSeccionFactura, "generar");
            }
            else
            {
                using(FacturaModelo facturaModelo = new FacturaModelo(Common.Cache.UsuarioLoginCache.sistema, Common.Cache.UsuarioLoginCache.sucursalActual.idSucursal,this))
                {
                    documentoSeccionFactura.idEmpresaContpaq = configuracion.idEmpresaContpaq;
                    documentoSeccionFactura.rutaDocumentos = configuracion.SdkRutaComprobantes;
                    Task<Respuesta> tareaDocumentoSeccion = null;
                    // Task.Run followed by Result blocks this worker thread until GenerarDocumento
                    // finishes. An exception from the model comes back wrapped in an
                    // AggregateException.
                    tareaDocumentoSeccion = Task.Run(() => facturaModelo.GenerarDocumento(documentoSeccionFactura));
                    if (tareaDocumentoSeccion == null)
                    {
                        seccionFactura.exito = false;
                        seccionFactura.mensaje = "No se pudo obtener la respuesta";
                        return seccionFactura;
                    }
                    Respuesta respuesta = tareaDocumentoSeccion.Result;
                    if (respuesta == null)
                    {
                        seccionFactura.exito = false;
                        seccionFactura.mensaje = "No se pudo transformar la respuesta de la petición.";
                        return seccionFactura;
                    }
                    else
                    {
                        //Actualizar la variable de consecutivo consolidado.
                        if ((tipoElemento == TipoElemento.LIBRE && documentoSeccionFactura != null && documentoSeccionFactura.consecutivoElemento > 0)
                                || (tipoElemento == TipoElemento.UNDEFINED && dgvElementos.Rows.Count > 1))
                        {
                            consecutivoElementoLibreConsolidado = documentoSeccionFactura.consecutivoElemento;
                        }

                        // procesarRespuestaSeccion turns the response into the section's result
                        // and works with the grid row. An error is shown right away unless Omitir
                        // mensajes is checked, and it includes the serie and folio.
                        seccionFactura = procesarRespuestaSeccion(respuesta, seccionFactura, seccionFila);
                        if (seccionFactura != null && !seccionFactura.exito && !chkOmitirMensajesError.Checked)
                        {
                            Mensajes.alert(seccionFactura.mensaje + "\nDocumento: " + seccionFactura.serie + "-" + seccionFactura.folio, this.Text);
                        }
                    }   
                }
            }

            return seccionFactura;
        }
        #endregion
    }
}
