/*
 * Builds and issues CFDI invoices through CONTPAQi or a web service from a Windows Forms screen,
 * for a remision, a ticket or a free invoice. The cargarConceptos overloads fill the element,
 * product and section grids and keep productosOriginales as a typed copy of the loaded lines. The
 * load handler and cargarCatalogos bind the catalog combos and restore any saved Documento,
 * locking fields once it is stamped. btnFacturar_Click calls procesarFacturacion, which validates,
 * asks for confirmation and runs facturarContpaqiNueva on a background delegate. That method saves
 * the sections and then builds and submits one Documento per unstamped section row through
 * facturarContpaqiSecciones.
 */
using CrystalDecisions.Shared;
using Common.Entities;
using Common.Enum;
using Common.Response;
using Common.Utils;
using Common.ValueObjects;
using Domain.Models;
using Domain.Procesos;
using Presentation.Reportes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common.Cache;
using Common.Contpaqi;
using Common.Contracts;
using Common.Venta;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;
using Common.AppSettings;
using Common.custom;
using Common.Delegados;
using Common.Facturacion40;
using Common.Venta.ViewModels;
using Common.Xml;
using static Common.Delegados.DFacturas;

namespace Presentation.Formularios
{
    public partial class frmFacturacionContpaqi : Form, IOpenerRegresoProducto
    {
        private void validarExistenciaComprobantes()
        {
            // Looks up the comprobantes tied to the current element, using the remision id for
            // remisiones and the ticket id for any other element type.
            comprobantesRemision = cFDIComprobanteModelo.comprobanteElemento(tipoElemento == TipoElemento.remision ? remision.idRemision : ticket.idTicket, tipoElemento);
            // When at least one comprobante exists, the element counts as already invoiced:
            // Facturar is hidden and only viewing and mailing stay available.
            if (comprobantesRemision != null && comprobantesRemision.Count() > 0)
            {
                btnFacturar.Visible = false;
                btnComprobantes.Visible = true;
                btnEnviar.Visible = true;
                //obtener informacion del cfditmp si existe
                comprobanteTmp = cFDIComprobanteModelo.obtenerComprobante(tipoElemento == TipoElemento.remision ? remision.idRemision : ticket.idTicket, EstatusCfdi.cancelado);
                if (comprobanteTmp != null)
                {                    
                    // Each value is set and then its combo is disabled, so the user cannot change
                    // data taken from the earlier comprobante.
                    cboFormaPago.SelectedValue = comprobanteTmp.FormaPago;
                    cboFormaPago.Enabled = false;
                    cboMetodoPago.SelectedValue = comprobanteTmp.MetodoPago;
                    cboMetodoPago.Enabled = false;
                    cboMoneda.Text = comprobanteTmp.Moneda;
                    cboMoneda.Enabled = false;
                    txtSerie.Text = comprobanteTmp.Serie;
                    txtFolio.Text = comprobanteTmp.Folio;
                    cboUsoCfdi.SelectedValue = comprobanteTmp.Receptor.UsoCFDI;
                    cboUsoCfdi.Enabled = false;
                    cboRegimenFiscalReceptor.SelectedValue = comprobanteTmp.Receptor.RegimenFiscalReceptor;
                    cboRegimenFiscalReceptor.Enabled = false;                    
                }
            }
        }

        /// <summary>
        /// Adds one remision to the element grid and its products to the product grid; esPrincipal
        /// marks the first element loaded, and later calls append further remisiones to the same
        /// grids.
        /// </summary>
        private void cargarConceptos(Common.Entities.Remision remision, bool esPrincipal)
        {
            if (esPrincipal)
            {
                // Only the principal element resets productosOriginales, so secondary elements add
                // their lines to the principal's list instead of replacing it.
                productosOriginales.Clear();
            }

            string considerar = "1";// NO TIENE PRECIO EN 0 (REGALO)
            
            // A remision with no codigoFactura shows an empty billing code instead of failing.
            string codigoFacturacion = remision.codigoFactura == null ? "" : remision.codigoFactura.codigoFacturacion;
            // Element row columns are id, display folio, date, type, billing code, principal flag
            // "1"/"0" and total; facturarContpaqiSecciones reads columns 0, 1, 2, 3 and 5 back by
            // index. Example: consecutivo 42 gives "R-00042".
            dgvElementos.Rows.Add(new object[] { remision.idRemision, "R-" + remision.consecutivo.ToString("00000"), remision.fechaCreacion.ToShortDateString(), TipoElemento.remision, codigoFacturacion, esPrincipal ? "1": "0", remision.total });

            foreach (ProductoRemision productoRemision in remision.productosRemision)
            {
                // The flag is reset for every product so a zero-price line does not mark the lines
                // after it.
                considerar = "1";
                if (productoRemision.precio == 0)
                {
                    considerar = "0";
                }
                // Price and total are each written twice as "N" strings (group separators, two
                // decimals in the current culture), and the last cell stores the owning remision
                // id so lines can be traced back after several elements are merged.
                dgvProductos.Rows.Add(new object[] { productoRemision.idProducto, productoRemision.codigoInterno, productoRemision.cantidad, productoRemision.descripcion,
                    productoRemision.precio.ToString("N"), productoRemision.iva, productoRemision.total.ToString("N"), productoRemision.productoReferencia,productoRemision.cantidadVenta,
                    productoRemision.precio.ToString("N"),productoRemision.total.ToString("N"), productoRemision.consecutivoPromocion, productoRemision.idIncidenciaCliente,considerar, remision.idRemision});

                // The same line is kept with numeric values in productosOriginales, including the
                // considerar flag, so the loaded products can be restored without parsing
                // formatted grid text.
                productosOriginales.Add(new ProductoSeccionFactura()
                {
                    idProducto = productoRemision.idProducto,
                    codigoInterno = productoRemision.codigoInterno,
                    cantidad = productoRemision.cantidad,
                    descripcion = productoRemision.descripcion,
                    precio = productoRemision.precio,
                    iva = productoRemision.iva,
                    total = productoRemision.total,
                    productoReferencia = productoRemision.productoReferencia,
                    cantidadVenta = productoRemision.cantidadVenta,
                    consecutivoPromocion = productoRemision.consecutivoPromocion,
                    idIncidenciaCliente = productoRemision.idIncidenciaCliente,
                    considerar = considerar,
                    idRemisionTicket = remision.idRemision
                });

                // Zero-price lines are painted IndianRed and the notice label is shown; the text
                // is the same for any number of such lines.
                if (considerar.Equals("0")){
                    dgvProductos.Rows[dgvProductos.Rows.Count - 1].DefaultCellStyle.BackColor = Color.IndianRed;
                    Mensajes.mostrarOcultarMensaje(true, lblMensaje, "Los productos marcados no serán considerados en la generación del CFDI.", Color.IndianRed);
                }
            }
            // Totals are recalculated after every element so txtTotal covers all products loaded
            // so far.
            calcularTotales();
            
            // The single section's amount follows the grid total only when there is exactly one
            // section row and either no saved document or one that is neither sectioned nor
            // stamped; a saved split or stamped amount is left alone.
            if ((documento != null && !documento.seccionada && !documento.timbrado && dgvSecciones.Rows.Count == 1) || (documento == null && dgvSecciones.Rows.Count == 1))
            {
                // txtTotal holds the "N"-formatted total, so double.Parse relies on the current
                // culture reading back its own group separators.
                dgvSecciones.Rows[0].Cells["colMonto"].Value = double.Parse(txtTotal.Text);
                calcularTotalSecciones();
            }
            lblNumeroProductos.Text = dgvProductos.Rows.Count.ToString();
        }

        /// <summary>
        /// Ticket counterpart of the remision overload: the same grid layout and flag rules, with
        /// the "T-" prefix, the ticket's monto as total and 0 as incidence id.
        /// </summary>
        private void cargarConceptos(Ticket ticket, bool esPrincipal)
        {
            if (esPrincipal)
            {
                productosOriginales.Clear();
            }

            string considerar = "1";// NO TIENE PRECIO EN 0 (REGALO)

            // Example: consecutivo 7 is shown as "T-00007"; its numeric part is read back later by
            // splitting on '-'.
            dgvElementos.Rows.Add(new object[] { ticket.idTicket, "T-" + ticket.consecutivo.ToString("00000"), ticket.fechaCreacion.ToShortDateString(), TipoElemento.ticket, ticket.codigoFactura.codigoFacturacion, esPrincipal ? "1" : "0", ticket.monto });

            foreach (ProductoTicket productoTicket in ticket.productosTicket)
            {
                considerar = "1";
                if (productoTicket.precio == 0)
                {
                    considerar = "0";
                }
                dgvProductos.Rows.Add(new object[] { productoTicket.idProducto, productoTicket.codigoInterno, productoTicket.cantidad, productoTicket.descripcion,
                    productoTicket.precio.ToString("N"), productoTicket.iva, productoTicket.total.ToString("N"), productoTicket.productoReferencia,productoTicket.cantidadVenta,
                    productoTicket.precio.ToString("N"),productoTicket.total.ToString("N"), productoTicket.consecutivoPromocion,0,considerar, ticket.idTicket});

                // Ticket lines are stored in productosOriginales with idIncidenciaCliente fixed at
                // 0, as tickets carry no client incidence.
                productosOriginales.Add(new ProductoSeccionFactura
                {
                    idProducto = productoTicket.idProducto,
                    codigoInterno = productoTicket.codigoInterno,
                    cantidad = productoTicket.cantidad,
                    descripcion = productoTicket.descripcion,
                    precio = productoTicket.precio,
                    iva = productoTicket.iva,
                    total = productoTicket.total,
                    productoReferencia = productoTicket.productoReferencia,
                    cantidadVenta = productoTicket.cantidadVenta,
                    consecutivoPromocion = productoTicket.consecutivoPromocion,
                    idIncidenciaCliente = 0,
                    considerar = considerar,
                    idRemisionTicket = productoTicket.idTicket
                });

                if (considerar.Equals("0"))
                {
                    dgvProductos.Rows[dgvProductos.Rows.Count - 1].DefaultCellStyle.BackColor = Color.IndianRed;
                    Mensajes.mostrarOcultarMensaje(true, lblMensaje, "Los productos marcados no serán considerados en la generación del CFDI.", Color.IndianRed);
                }
            }
            // As with remisiones, totals and the single-section amount are refreshed after each
            // ticket is added.
            calcularTotales();
            if ((documento != null && !documento.seccionada && !documento.timbrado && dgvSecciones.Rows.Count == 1) ||(documento == null && dgvSecciones.Rows.Count == 1))
            {
                dgvSecciones.Rows[0].Cells["colMonto"].Value = double.Parse(txtTotal.Text);
                calcularTotalSecciones();
            }
            lblNumeroProductos.Text = dgvProductos.Rows.Count.ToString();
        }

        /// <summary>
        /// Fills the receptor panel from the selected fiscal data and decides which receptor fields
        /// can be edited.
        /// </summary>
        private void cargarDatosReceptor(DatosFiscales datosFiscales)
        {
            txtRfcReceptor.Text = datosFiscales.rfc;
            txtNombreReceptor.Text = datosFiscales.nombreRazonSocial;
            // The address is one line, e.g. calle "Juárez", number "10", colonia "Centro", CP
            // "64000" gives "Juárez No.10, Centro, C.P.64000," followed by municipality, state and
            // country descriptions.
            this.txtDireccion.Text = string.Format("{0} No.{1}, {2}, C.P.{3}, {4}, {5}, {6}", datosFiscales.calle,
                datosFiscales.numeroExterior, datosFiscales.colonia, datosFiscales.codigoPostal, datosFiscales.municipio.descripcion, datosFiscales.estado.descripcion, datosFiscales.pais.descripcion);
            txtDomicilioFiscalReceptor.Text = datosFiscales.codigoPostal;
            StringBuilder correos = new StringBuilder(datosFiscales.correo);
            if (datosFiscales.correo2 != null && datosFiscales.correo2.Trim().Length > 0)
            {
                correos.Append(";" + datosFiscales.correo2);
            }
            if (datosFiscales.correo3 != null && datosFiscales.correo3.Trim().Length > 0)
            {
                correos.Append(";" + datosFiscales.correo3);
            }
            txtCorreo.Text = correos.ToString();
            cboRegimenFiscalReceptor.SelectedValue = datosFiscales.regimenFiscal;
            cboUsoCfdi.SelectedValue = datosFiscales.usoCfdi;

            //si ya esta guardada la informacion del comprobante contpaqi entonces mostramos lo guardado
            if (documento != null)
            {
                // A saved document's regime and CFDI use take precedence over the values from the
                // fiscal data set just above.
                cboRegimenFiscalReceptor.SelectedValue = documento.regimenFiscal;
                cboUsoCfdi.SelectedValue = documento.usoCfdi;
            }

            // By default the name and mail come from the fiscal record and are read-only with a
            // greyed background.
            txtNombreReceptor.ReadOnly = true;
            txtCorreo.ReadOnly = true;
            txtNombreReceptor.BackColor = SystemColors.ControlLight;
            txtCorreo.BackColor = SystemColors.ControlLight;
            // For a generic RFC the name and mail must be typed per invoice, so they are unlocked
            // and highlighted; the name stays locked once the document is stamped.
            if (Listas.rfcGenericos().Contains(datosFiscales.rfc))
            {
                txtNombreReceptor.BackColor = SystemColors.ActiveCaption;
                txtCorreo.BackColor = SystemColors.ActiveCaption;
                txtCorreo.ReadOnly = false;
                if (documento == null || (documento != null && !documento.timbrado)){
                    txtNombreReceptor.ReadOnly = false;
                }
                //si tiene el documento es porque ya estan guardados los cambios en la tabla
                if(documento != null)
                {
                    // A saved document already holds the generic name and mail, so these replace
                    // the fiscal record values; the mail is lowercased as it is when saved.
                    txtNombreReceptor.Text = documento.razonSocialGenerica;
                    txtCorreo.Text = documento.correoGenerico.ToLower();
                    if (documento.timbrado)
                    {
                        // A stamped document also locks the choice of fiscal data.
                        cboDatosFiscales.Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Shows tooltips and the permission-gated checkbox for every element type; all other setup
        /// here runs only for free invoices.
        /// </summary>
        private void frmFacturacion_Load(object sender, EventArgs e)
        {
            agregarTips();
            dgvSecciones.AutoGenerateColumns = false;

            // The option to collect section errors instead of stopping at the first one is shown
            // only to users holding the VEN_CFDI_OMITIR_MSJ permission.
            chkOmitirMensajesError.Visible = UsuarioLoginCache.permisos.Contains("VEN_CFDI_OMITIR_MSJ");

            if (esLibre)
            {
                // Free invoices load the configuration first because the section row below uses
                // configuracion.serie.
                cargarConfiguracion();
                datosConfiguracion();
                // Free invoices are not split by the user, so the section, parameter and
                // add-section controls are disabled.
                panelSecciones.Enabled = false;
                panelParametro.Enabled = false;
                chkAgregarSeccion.Enabled = false;
                chkOmitirMensajesError.Enabled = false;

                cargarCombo();
                tipoElemento = TipoElemento.libre;
                cboElemento.SelectedItem = TipoElemento.libre;

                if (documento == null || (documento != null && !documento.timbrado))
                {
                    // KeyPreview lets the form receive key presses before the focused control, so
                    // the shortcut handler works anywhere; it and product entry are enabled only
                    // while the invoice is new or unstamped.
                    KeyPreview = true;
                    KeyDown += FrmFacturacionContpaqi_KeyDown;
                    btnDatosFiscales.Visible = true;
                    txtCodigo.Enabled = true;
                }
                else
                {
                    // A stamped free invoice shows its saved amount instead of a computed one.
                    txtTotal.Text = documento.monto.ToString("N");
                }

                //agregar seccion si se permite del documento
                if (documento == null)
                {
                    // A new free invoice gets its own element id, as on the other invoicing
                    // screens, so its documents are told apart from other free invoices'.
                    if (idElementoFacturar == 0)
                    {
                        idElementoFacturar = cFDIComprobanteModelo.obtenerIdFacturaLibre(true);
                    }
                    // A new free invoice starts with one empty section: id 0 (not yet saved),
                    // number 1 when the grid is empty, the configured series, no folio, amount
                    // "0.00", not stamped and no CONTPAQi document id.
                    dgvSecciones.Rows.Add(new object[]{
                        0,
                        dgvSecciones.Rows.Count + 1,
                        configuracion.serie,
                        "",
                        "0.00",
                        0,
                        0
                    });
                }

                // Catalogs are bound before the totals so a saved document's values can be
                // selected in the combos.
                cargarCatalogos(documento);
                calcularTotales();
                calcularTotalSecciones();
            }
        }

        private void agregarTips()
        {
            // The ToolTip is created per call, so calling this again attaches another instance to
            // the same controls.
            ToolTip tooltip = new ToolTip();
            tooltip.SetToolTip(btnEnviar, "Enviar por correo");
            tooltip.SetToolTip(btnRefrescar, "Cargar productos iniciales");
            tooltip.SetToolTip(btnAgregarSeccion, "Agregar sección");
            tooltip.SetToolTip(chkAgregarSeccion, "Agregar secciones");
        }

        private void cargarCatalogos(Documento documento)
        {
            // DisplayMember and ValueMember are set before DataSource so each binding uses the
            // right properties from the start.
            cboFormaPago.DisplayMember = "descripcion";
            cboFormaPago.ValueMember = "formaPago";
            cboFormaPago.DataSource = catalogosFacturacionModelo.catalogoFormaPago();
            cboMetodoPago.DisplayMember = "descripcion";
            cboMetodoPago.ValueMember = "metodoPago";
            cboMetodoPago.DataSource = catalogosFacturacionModelo.catalogoMetodoPago();
            cboMoneda.DisplayMember = "descripcion";
            cboMoneda.ValueMember = "moneda";
            // Currencies come from a fixed list rather than the billing catalog model.
            cboMoneda.DataSource = Listas.catalogoMonedasContpaqi();
            cboRegimenFiscalReceptor.DisplayMember = "descripcion";
            cboRegimenFiscalReceptor.ValueMember = "regimenFiscal";
            cboRegimenFiscalReceptor.DataSource = catalogosFacturacionModelo.catalogoRegimenFiscal();
            cboUsoCfdi.DisplayMember = "descripcion";
            cboUsoCfdi.ValueMember = "usoCfdi";
            cboUsoCfdi.DataSource = catalogosFacturacionModelo.catalogoUsoCfdi();
            // With a saved document, its payment, currency, series, folio, use and notes are
            // restored, and the currency is locked.
            if(documento != null)
            {
                cboFormaPago.SelectedValue = documento.formaPago;
                cboMetodoPago.SelectedValue = documento.metodoPago;
                cboMoneda.SelectedValue = documento.moneda.ToString();
                cboMoneda.Enabled = false;
                txtSerie.Text = documento.serie;
                txtFolio.Text = documento.folio.ToString();
                // A document that is not sectioned and not free gets a single section row rebuilt
                // from its own fields, in the same column order as the free invoice's row.
                if (!documento.seccionada && documento.elemento != TipoElemento.libre)
                {
                    dgvSecciones.Rows.Add(new object[]{
                        documento.idSeccionFactura,
                        documento.numeroSeccion,
                        configuracion.serie,
                        documento.folio,
                        documento.monto,
                        documento.timbrado ? "1" : "0",
                        documento.idDocumentoContpaqi
                    });
                }
                cboUsoCfdi.SelectedValue = documento.usoCfdi;
                txtObservaciones.Text = documento.observaciones;

                // Once stamped, payment fields and receptor values are locked and only viewing or
                // mailing the comprobantes is offered.
                if (documento.timbrado)
                {
                    cboFormaPago.Enabled = false;
                    cboMetodoPago.Enabled = false;
                    btnComprobantes.Visible = true;
                    btnEnviar.Visible = true;
                    btnFacturar.Visible = false;
                    cboFormaPago.Enabled = false;
                    cboMetodoPago.Enabled = false;
                    cboRegimenFiscalReceptor.Enabled = false;
                    cboUsoCfdi.Enabled = false;                    
                    
                    // Files are looked up by the SDK folder plus series and folio, e.g. series
                    // "A", folio "15" gives a path ending in "A15".
                    string rutaArchivos = configuracion.SdkRutaComprobantes + txtSerie.Text + txtFolio.Text;
                    //verificar si los documentos existen para poder enviarlos por correo
                    if (!documento.documentosGenerados && !Utils.validarArchivosExistentesCFDI(rutaArchivos))
                    {
                        btnGenerarDocumentos.Visible = true;
                        btnComprobantes.Visible = false;
                        btnEnviar.Visible = false;
                    }
                    if (!Utils.validarArchivosExistentesCFDI(rutaArchivos))
                    {
                        btnGenerarDocumentos.Visible = true;
                        btnComprobantes.Visible = false;
                        btnEnviar.Visible = false;
                    }
                }
            }
        }

        #region boton facturar
       
        /// <summary>
        /// Starts invoicing with soloGuardar false, so the documents are generated and not only
        /// saved.
        /// </summary>
        private void btnFacturar_Click(object sender, EventArgs e)
        {
            procesarFacturacion(false);
        }

        /// <summary>
        /// Valida la generacion por secciones creando un objeto de tipo ProductoSeccionFactura
        /// para el guardado de cada seccion.
        /// Una vez creados todos los elementos se llama al metodo procesarSecciones para guardar 
        /// los registros segun sea de acuerdo a los parametros configurados.
        /// </summary>
        private void procesarFacturacion(bool soloGuardar)
        {
            // For free invoices the section and product lists are rebuilt from the product grid on
            // each attempt, so edits made before pressing the button are included.
            if (tipoElemento == TipoElemento.libre)
            {
                seccionesFactura = new List<SeccionFactura>();
                productosSeccion = new List<ProductoSeccionFactura>();
                double cantidadProducto = 0;
                foreach (DataGridViewRow productoRow in dgvProductos.Rows)
                {
                    // Lines with quantity 0 are left out of the section; the cell must hold a
                    // number or parsing throws.
                    cantidadProducto = double.Parse(productoRow.Cells["colCantidad"].Value.ToString());

                    if (cantidadProducto == 0)
                    {

                    }
                    else
                        productosSeccion.Add(new ProductoSeccionFactura
                        {
                            idSeccionFactura = dgvSecciones.Rows.Count,
                            numeroSeccion = dgvSecciones.Rows.Count,
                            idProducto = long.Parse(productoRow.Cells["colIdProducto"].Value.ToString()),
                            codigoInterno = productoRow.Cells["colCodigo"].Value.ToString(),
                            cantidad = cantidadProducto,
                            descripcion = productoRow.Cells["colDescripcion"].Value.ToString(),
                            precio = double.Parse(productoRow.Cells["colPrecio"].Value.ToString()),
                            iva = 0,
                            total = double.Parse(productoRow.Cells["colImporte"].Value.ToString()),
                            productoReferencia = long.Parse(productoRow.Cells["colIdProductoReferenciado"].Value.ToString()),
                            cantidadVenta = double.Parse(productoRow.Cells["colCantidadVenta"].Value.ToString()),
                            consecutivoPromocion = 0,
                            idIncidenciaCliente = 0
                        });
                }
                // Section totals are recalculated after the product list is rebuilt.
                calcularTotalSecciones();
               
            }
            // Validation and the user's confirmation both run before any control is disabled, so
            // cancelling leaves the form untouched.
            if (!validaciones())
            {
                return;
            }

            if (MessageBox.Show("Confirma que desea generar el cfdi con la información proporcionada.", this.Text, MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }

            // Start time kept so procesarTiempo can report how long the run took.
            startTime = DateTime.Now;
            
            // Controls are disabled for the whole background run and re-enabled in the callback
            // whether it succeeds or fails.
            habilitarDeshabilitar(false);
            dFacturas.modificarControles(1, chkAgregarSeccion, false);
            dFacturas.modificarControles(1, btnAgregarSeccion, false);

            // BeginInvoke on the delegate runs facturarContpaqiNueva on a thread-pool thread; its
            // completion callback also runs off the UI thread.
            dFacturas.llamadaProcesarFacturas = new DFacturas.LlamadaProcesarFacturas(facturarContpaqiNueva);
            dFacturas.asyncrona = dFacturas.llamadaProcesarFacturas.BeginInvoke(soloGuardar, x => {
                try
                {
                    // EndInvoke rethrows any exception from facturarContpaqiNueva, so background
                    // failures such as a missing section reach this alert.
                    dFacturas.llamadaProcesarFacturas.EndInvoke(x);
                }
                catch (Exception ex)
                {
                    Mensajes.alert(ex.Message, this.Text);
                }
                habilitarDeshabilitar(true);
                // Hides the progress bar after the run, passing the current section row.
                dFacturas.modificarControles(0, pbProcesando, false, "", Color.Transparent, dgvSecciones.CurrentRow);
            }, null);
        }

        private void facturarContpaqiNueva(bool soloGuardar)
        {
            // Errors from a previous run are cleared so only this run's failures are reported.
            listaErrores.Clear();
            // Split invoices and free invoices go through the section flow; a plain remision or
            // ticket is handled by facturarContpaqi as a single document.
            if (chkSeccionar.Checked || chkAgregarSeccion.Checked || tipoElemento == TipoElemento.libre)
            {

                // Every section is stamped with the user, time, element type and element id before
                // saving so the saved rows link back to the element being invoiced.
                seccionesFactura.ForEach(x => {
                    x.usuarioCreacion = UsuarioLoginCache.username;
                    x.fechaCreacion = DateTime.Now;
                    x.elemento = tipoElemento;
                    x.idElemento = idElementoFacturar;
                });
                //guardar todas las secciones
                seccionesFactura = cFDIComprobanteModelo.procesarSecciones(seccionesFactura, tipoElemento == TipoElemento.libre);
                if (seccionesFactura != null)
                {
                    //una vez guardadas procesar el guardado de las facturas usando dgvSecciones una por una
                    //se marca la fila actual para facilitar los procesos
                    foreach (DataGridViewRow filaSeccion in dgvSecciones.Rows)
                    {
                        Invoke((MethodInvoker)(() => filaSeccion.Selected = true));
                        // Rows already stamped are skipped, so running again after a partial
                        // failure only processes the pending sections.
                        if (filaSeccion.Cells["colTimbrado"].Value.ToString().Equals("1"))
                        {
                            continue;
                        }

                        SeccionFactura seccion = facturarContpaqiSecciones(filaSeccion);
                        if (seccion == null || (seccion != null && !seccion.exito))
                        {
                            // A generic message is used when no section comes back; a failed
                            // section adds its own message.
                            string mensaje = $"Ocurrió un error al procesar la sección {filaSeccion.Cells["colNumeroSeccion"].Value}";
                            if(seccion != null && !seccion.exito)
                            {
                                mensaje = $"Error al procesar la sección {filaSeccion.Cells["colNumeroSeccion"].Value}.\n{seccion.mensaje}";
                            }
                            procesarTiempo();
                            // With the omit option checked, errors are collected and every
                            // remaining section is still tried; otherwise the first failure is
                            // shown and the loop stops.
                            if (chkOmitirMensajesError.Checked)
                            {
                                listaErrores.Add(mensaje);
                            }
                            else
                            {
                                Mensajes.alert(mensaje, this.Text);
                                break;
                            }
                        }
                    }
                    if(listaErrores.Count() > 0)
                    {
                        // Collected errors are shown in one alert, one per line.
                        Mensajes.alert(string.Join("\n", listaErrores), this.Text);
                    }
                    // Runs after all sections are attempted, whether or not some failed.
                    validarSeccionesTimbradas();
                   
                }
                else
                {
                    Mensajes.alert("Error al realizar el guardado de las secciones.", this.Text);
                }

            }
            else
            {
                facturarContpaqi();
            }
        }

        /// <summary>
        /// Para todas las facturas generadas se varía el sistema a procesar (contpaqi o ws) se realiza el llamado
        /// BLOQUE
        /// SE HACE EL LLAMADO DE TODOS LOS MÉTODOS QUE SE REQUIERAN HACER EN CONTPAQI (CREAR DOCUMENTO EN CONTPAQI Y TIMBRAR)
        /// BLOQUE
        /// </summary>
        /// <param name="seccionFila"></param>
        private SeccionFactura facturarContpaqiSecciones(DataGridViewRow seccionFila)
        {
            // Shows the progress bar and hides any earlier notice before processing this section.
            this.dFacturas.modificarControles(0, this.pbProcesando, true, "", System.Drawing.Color.Transparent, this.dgvSecciones.CurrentRow);
            this.dFacturas.modificarControles(0, this.lblMensaje, false, "", System.Drawing.Color.Transparent, this.dgvSecciones.CurrentRow);
            //buscar la sección en la lista de secciones de acuerdo a la fila que se va a procesar
            SeccionFactura seccion = seccionesFactura.Where(x => x.numeroSeccion == int.Parse(seccionFila.Cells["colNumeroSeccion"].Value.ToString())).First();
            if (seccion != null)
            {
                // A section with id 0 has not been stored yet, so it is saved alone here; a failed
                // save is returned at once and nothing is submitted.
                if (seccion.idSeccionFactura == 0)
                {
                    seccion.usuarioCreacion = UsuarioLoginCache.username;
                    seccion.fechaCreacion = DateTime.Now;
                    seccion.elemento = tipoElemento;
                    seccion.idElemento = idElementoFacturar;
                    seccion.esLibre = esLibre;
                    //guardar la seccion                    
                    seccion = cFDIComprobanteModelo.guardarSeccionFactura(seccion);
                    if (!seccion.exito)
                    {
                        return seccion;
                    }
                    // The new id is written back to the grid on the UI thread so a later run
                    // treats the section as saved.
                    Invoke((MethodInvoker)(() => seccionFila.Cells["colIdSeccionFactura"].Value = seccion.idSeccionFactura));
                }
            }

            //Armar la información del documento de contpaqi
            Documento documentoSeccionFactura = new Documento
            {
                idDocumentoContpaqi = seccion.idDocumentoContpaq,
                idElemento = seccion.idElemento,
                serie = seccion.serie,
                folio = seccion.folio.Trim().Length == 0 ? 0 : int.Parse(seccion.folio),
                elemento = tipoElemento,
                idSeccionFactura = seccion.idSeccionFactura,
                seccionada = true,
                numeroSeccion = seccion.numeroSeccion,
            };
            // The currency combo value is parsed as an integer code; the exchange rate is fixed at
            // 1.
            documentoSeccionFactura.moneda = int.Parse(obtenerValorCombo(cboMoneda));
            documentoSeccionFactura.tipoCambio = 1;
            documentoSeccionFactura.metodoPago = obtenerValorCombo(cboMetodoPago);
            documentoSeccionFactura.formaPago = obtenerValorCombo(cboFormaPago);
            documentoSeccionFactura.regimenFiscal = obtenerValorCombo(cboRegimenFiscalReceptor);
            documentoSeccionFactura.usoCfdi = obtenerValorCombo(cboUsoCfdi);
            documentoSeccionFactura.parcialidades = 1;
            documentoSeccionFactura.observaciones = txtObservaciones.Text.Trim().ToUpper();
            documentoSeccionFactura.monto = double.Parse(seccionFila.Cells["colMonto"].Value.ToString());
            // Any payment method other than "PUE" is sent with 2 parcialidades instead of 1.
            if (!documentoSeccionFactura.metodoPago.Equals("PUE"))
            {
                documentoSeccionFactura.parcialidades = 2;
            }
            // Both branch fields start as the user's current branch; a remision reached from a
            // shipment takes its own branch instead.
            documentoSeccionFactura.idSucursal = UsuarioLoginCache.sucursalActual.idSucursal;
            documentoSeccionFactura.sucursalElemento = UsuarioLoginCache.sucursalActual.idSucursal;
            if (tipoElemento == TipoElemento.remision){
                documentoSeccionFactura.fechaElemento = remision.fechaCreacion;
            }
            else if (tipoElemento == TipoElemento.ticket){
                documentoSeccionFactura.fechaElemento = ticket.fechaCreacion;
            }

            if (vieneDeEnvio && tipoElemento == TipoElemento.remision)
            {
                documentoSeccionFactura.sucursalElemento = remision.sucursal.idSucursal;
            }
            //si solo se cargó un elemento y no tiene ningun agregado, si tiene entonces se manda un -1
            if (dgvElementos.Rows.Count == 1 && ((int)documentoSeccionFactura.elemento != -1) || tipoElemento == TipoElemento.libre){
                if (tipoElemento == TipoElemento.libre){
                    documentoSeccionFactura.elemento = TipoElemento.libre;
                    // Free invoices have no source element, so the element consecutive is 0 and
                    // the current time is used as the element date.
                    documentoSeccionFactura.consecutivoElemento = 0;
                    documentoSeccionFactura.fechaElemento = DateTime.Now;
                    documentoSeccionFactura.fechaModificacion = DateTime.Now;
                    documentoSeccionFactura.usuarioModificacion = UsuarioLoginCache.username;
                    documentoSeccionFactura.seccionada = false;
                    documentoSeccionFactura.razonSocialGenerica = null;
                    documentoSeccionFactura.correoGenerico = null;
                }
                else{
                    // The single element is read back from its grid row: type from column 3, id
                    // from column 0, and the consecutive from the display folio, e.g. "R-00042"
                    // split on '-' gives 42.
                    documentoSeccionFactura.elemento = Utils.ParseEnum<TipoElemento>(dgvElementos.Rows[0].Cells[3].Value.ToString());
                    documentoSeccionFactura.idElemento = long.Parse(dgvElementos.Rows[0].Cells[0].Value.ToString());
                    documentoSeccionFactura.consecutivoElemento = int.Parse(dgvElementos.Rows[0].Cells[1].Value.ToString().Split('-')[1]);
                }
            }            
            else{
                //si no existe el elemento se agrega id = -1 para que la consulta de los elementos pagados lo tome  
                if (documentoSeccionFactura.idElemento == 0 || ((int)documentoSeccionFactura.elemento != -1 && documentoSeccionFactura.idDocumentoContpaqi > 0)){
                    documentoSeccionFactura.idElemento = -1;
                }
                // Several elements are recorded as element type -1 with consecutive -1, and each
                // grid row is listed in elementos with its id, date, type and principal flag.
                documentoSeccionFactura.elemento = (TipoElemento)(-1);
                documentoSeccionFactura.consecutivoElemento = -1;
                documentoSeccionFactura.fechaElemento = DateTime.Now;                

                documentoSeccionFactura.elementos = new List<ElementoFactura>();
                foreach (DataGridViewRow elemento in dgvElementos.Rows)
                {
                    documentoSeccionFactura.elementos.Add(new ElementoFactura()
                    {
                        idElemento = long.Parse(elemento.Cells[0].Value.ToString()),
                        fechaElemento = Convert.ToDateTime(elemento.Cells[2].Value.ToString()),
                        tipoElemento = Utils.ParseEnum<TipoElemento>(elemento.Cells[3].Value.ToString()),
                        esPrincipal = int.Parse(elemento.Cells[5].Value.ToString()),
                    });
                }
            }
            // The current user is recorded as creator, modifier and stamper of the document.
            documentoSeccionFactura.usuarioCreacion = UsuarioLoginCache.username;
            documentoSeccionFactura.usuarioModificacion = UsuarioLoginCache.username;
            documentoSeccionFactura.usuarioTimbrado = UsuarioLoginCache.username;
            documentoSeccionFactura.datosFiscales = datosFiscales;
            documentoSeccionFactura.elementoPagado = true;
            documentoSeccionFactura.elementoCancelado = false;
            documentoSeccionFactura.secciones = null;
            // seccionadaLibre follows the add-section checkbox.
            documentoSeccionFactura.seccionadaLibre = chkAgregarSeccion.Checked;

            //recuperar todos los productos de la sección para utilizarlos en la generación del contpaqi
            List<Common.Views.ProductoVenta> productos = new List<Common.Views.ProductoVenta>();
            // Only code, quantity and price of the section's products are sent; quantity goes in
            // as cantidadVenta and price as precioVenta.
            foreach (ProductoSeccionFactura producto in seccion.productos)
            {
                productos.Add(new Common.Views.ProductoVenta
                {
                    codigoInterno = producto.codigoInterno,
                    cantidadVenta = producto.cantidad,
                    precioVenta = producto.precio
                });
            }
            documentoSeccionFactura.productos = productos;
            
            //validar que si fue rfc generico entonces recuperar esta informacion
            if (Listas.rfcGenericos().Contains(datosFiscales.rfc))
            {
                documentoSeccionFactura.razonSocialGenerica = txtNombreReceptor.Text;
                documentoSeccionFactura.correoGenerico = txtCorreo.Text.Trim().ToLower();
            }
            // configuracion.tipo chooses the route: "WS" posts the document with the "generar"
            // action; otherwise it is generated through FacturaModelo and the CONTPAQi SDK
            // settings.
            if (configuracion.tipo.Equals("WS"))
            {
                //hacer el llamado al web service para guardar la factura ws
                PostItem(documentoSeccionFactura, "generar");
            }
            else
            {
                FacturaModelo facturaModelo = new FacturaModelo(UsuarioLoginCache.sistema, UsuarioLoginCache.sucursalActual.idSucursal, null);
                //asignar datos para contpaqi
                documentoSeccionFactura.idEmpresaContpaq = configuracion.idEmpresaContpaq;
                // The CONTPAQi company id and the folder where the comprobante files are written
                // come from the configuration.
                documentoSeccionFactura.rutaDocumentos = configuracion.SdkRutaComprobantes;
                //llamado a procesar factura contpaqi
                Task<Respuesta> respuestaTask = null;
                // The generation runs as a task and .Result waits for it; this method already runs
                // on the background thread started in procesarFacturacion.
                respuestaTask = Task.Run(() =>
                {
                    return facturaModelo.GenerarDocumento(documentoSeccionFactura);
                });

                if (respuestaTask == null)
                {
                    seccion.exito = false;
                    seccion.mensaje = "No se pudo obtener la respuesta";
                    return seccion;
                }

                Respuesta respuesta = respuestaTask.Result;
                // A null response marks the section as failed with a message instead of throwing.
                if (respuesta == null)
                {
                    seccion.exito = false;
                    seccion.mensaje = "No se pudo transformar la respuesta de la petición.";
                    return seccion;
                }
                // procesarRespuestaSeccion turns the response into the section's result and
                // receives the grid row along with it.
                seccion = procesarRespuestaSeccion(respuesta, seccion, seccionFila);
            }

            return seccion;
        }
        #endregion
    }
}
