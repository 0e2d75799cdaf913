/*
 * Prepares the Contpaqi invoicing form for a ticket or a free ("Libre") invoice. It loads the
 * Contpaqi and mail configuration, looks up any saved document for the element, fills the element,
 * product and section grids, and loads the receiver's fiscal data. It then locks or unlocks
 * controls according to whether sections are already stamped. inicializar runs the ticket path in
 * order: configuration, saved document, catalogs, concepts, fiscal data, payment check and
 * sections, ending with a modal display of the form, while the Libre path runs in
 * frmFacturacion_Load instead. The methods share form fields such as documento, configuracion,
 * tipoElemento, esLibre, seccionesOriginales, seccionesFactura and productosOriginales, so later
 * steps read what earlier ones set, and section stamp state is read back from the grid's
 * colTimbrado cell as the text "0" or "1".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Common.Cache;
using Domain.Models;
using Common.ValueObjects;
using Common.Entities;
using Common.Objetos;
using Common.Utils;
using Common.Contpaqi;
using Common.Catalogs;
using Common.Contracts;
using System.IO;
using System.Drawing;
using Common.Enums;
using Common.Atributos;
using Common.Delegados;
using Timer = System.Timers.Timer;

namespace Presentation.Formularios
{
    public partial class frmFacturacionContpaqiNueva : Form, IOpenerRegresoProducto, IOpenerFacturas
    {
        /// <summary>
        /// Returns whether invoicing may go on for an element. An unpaid element stops with an
        /// alert, one paid in the current month passes silently, and one paid in another month asks
        /// the user, returning false only on No. Months are compared as yyyyMM integers, so the
        /// same month of a different year also counts as different and triggers the question.
        /// </summary>
        private bool validaFechaPago(bool pagado, DateTime fechaRemision)
        {
            // DateTime.Now uses the local machine clock, so the current month is the
            // workstation's.
            int mesActual = int.Parse(DateTime.Now.ToString("yyyyMM"));
            int mesElemento = int.Parse(fechaRemision.ToString("yyyyMM"));
            if (pagado)
            {
                if (mesActual != mesElemento)
                {
                    if (MessageBox.Show("El mes del elemento es distinto al mes en curso.\n¿Desea continuar?", "Generación de facturas", MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        return false;
                    }
                }
            }
            else
            {
                Mensajes.alert("El elemento no esta pagado, no se puede continuar con su facturación.", "Generación de facturas");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Loads the mail settings for code "001" and the Contpaqi settings for the logged-in
        /// system, this machine's name and the current branch. An exception from either call leaves
        /// configuracion null, which inicializar treats as fatal and datosConfiguracion skips.
        /// </summary>
        private void cargarConfiguracion()
        {
            try
            {
                configuracionCorreo = new ConfiguracionModelo().configuracionCorreo("001");
                configuracion = cFDIComprobanteModelo.obtenerConfiguracionContpaqi(UsuarioLoginCache.sistema, Environment.MachineName, UsuarioLoginCache.sucursalActual.idSucursal);
            }
            catch
            {
                configuracion = null;
            }

        }

        /// <summary>
        /// Sets up the sections grid and what may be edited. The section panel, refresh button and
        /// omit-errors box start disabled and are re-enabled only by the branches below, and the
        /// later saved-document checks override the amount rule. esOriginal redisplays the cached
        /// original sections, and a new element without sectioning gets one section carrying the
        /// whole total.
        /// </summary>
        private void cargarSecciones(Documento documento, double total, bool esOriginal)
        {
            panelSecciones.Enabled = false;
            btnRefrescar.Enabled = false;
            chkOmitirMensajesError.Enabled = false;
            if (esOriginal)
            {
                mostrarSecciones(seccionesOriginales);
            }
            else
            {
                if (documento == null)
                {
                    if (!chkSeccionar.Checked)
                    {
                        // For example, a new ticket of 1500 gets section 1 with the configured
                        // series, an empty folio, amount 1500 and timbrado 0, kept in
                        // seccionesOriginales.
                        seccionesOriginales.Add(new SeccionFactura() { idSeccionFactura = 0, numeroSeccion = 1, serie = configuracion.serie, folio = "", monto = total, timbrado=0, idDocumentoContpaq=0 });
                        mostrarSecciones(seccionesOriginales);
                    }
                }
            }
            // Splitting into sections is offered only from 2000 up. At 1999.99 the panel stays
            // disabled, and at 2000 it opens unless validarProcesamiento returns true. A saved,
            // non-sectioned document disables it again below.
            if (total >= 2000)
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

            if (documento != null)
            {
                if (documento.seccionada)
                {
                    // A saved sectioned document shows its stored sections read-only and gathers
                    // every section's products into productosSeccion. Only here are the refresh
                    // button and omit-errors box re-enabled.
                    if (documento.secciones != null && documento.secciones.Count() > 0)
                    {
                        chkSeccionar.Checked = true;
                        seccionesFactura = documento.secciones;
                        mostrarSecciones(seccionesFactura);
                        panelSecciones.Enabled = false;
                        foreach (var item in seccionesFactura)
                        {
                            if (item.productos != null)
                            {
                                productosSeccion.AddRange(item.productos);
                            }
                        }
                        btnRefrescar.Enabled = true;
                        chkOmitirMensajesError.Enabled = true;
                        chkAgregarSeccion.Checked = documento.seccionadaLibre;
                    }
                }
                if (!documento.seccionada)
                {
                    panelSecciones.Enabled = false;
                }
            }

            if (documento != null)
            {
                // Once a document was sectioned, by amount or freely, no more sections may be
                // added and products are frozen. The exception is a Libre invoice with a single
                // section whose colTimbrado text is "0"; its products stay editable.
                if (documento.seccionada || documento.seccionadaLibre)
                {
                    chkAgregarSeccion.Enabled = false;
                    btnAgregarSeccion.Enabled = false;
                    dgvProductos.ReadOnly = true;
                    if (esLibre)
                    {
                        if (dgvSecciones.Rows.Count == 1)
                        {
                            if (dgvSecciones.Rows[0].Cells["colTimbrado"].Value.ToString().Equals("0"))
                            {
                                dgvProductos.ReadOnly = false;
                            }
                        }
                    }
                }
            }
            // Totals and stamp colours are refreshed last so they reflect the rows added above.
            calcularTotalSecciones();
            validarSeccionesTimbradas();
            dgvSecciones.ClearSelection();
        }

        /// <summary>
        /// Counts the sections whose colTimbrado text is "1", paints their stamp, series and folio
        /// cells green, and then sets the buttons. For example, 3 rows with 2 stamped fall to the
        /// else branch, where Facturar stays enabled and the receipt buttons are disabled.
        /// </summary>
        private void validarSeccionesTimbradas()
        {
            int numTimbradas = 0;
            foreach (DataGridViewRow row in dgvSecciones.Rows)
            {
                var timbrado = row.Cells["colTimbrado"].Value.ToString();
                if (timbrado.Equals("1"))
                {
                    numTimbradas++;
                    row.Cells["colTimbrado"].Style.BackColor = Color.SeaGreen;
                    row.Cells["colSerie"].Style.BackColor = Color.SeaGreen;
                    row.Cells["colFolio"].Style.BackColor = Color.SeaGreen;
                }
            }
            // When every row is stamped, only viewing and sending the receipts stay, as on the classic screen. An
            // empty grid, as while Deshacer reloads the sections, has nothing stamped.
            if (numTimbradas > 0 && numTimbradas == dgvSecciones.Rows.Count)
            {
                dFacturas.modificarControles(0, btnFacturar, false);
                dFacturas.modificarControles(0, btnComprobantes, true);
                dFacturas.modificarControles(0, btnEnviar, true);
                dFacturas.modificarControles(0, btnDatosFiscales, false);
                dFacturas.modificarControles(1, chkOmitirMensajesError, false);
                dFacturas.modificarControles(1, dgvProductos, null, true);
            }
            else
            {
                // This branch leaves btnDatosFiscales and the product grid as they were.
                dFacturas.modificarControles(0, btnFacturar, true);
                dFacturas.modificarControles(0, btnComprobantes, false);
                dFacturas.modificarControles(0, btnEnviar, false);
                dFacturas.modificarControles(1, chkOmitirMensajesError, true);
            }
        }

        /// <summary>
        /// Appends sections to the grid. The parameter shadows the field of the same name, so any
        /// list can be passed. Nothing happens before the grid's columns exist.
        /// </summary>
        private void mostrarSecciones(List<SeccionFactura> seccionesOriginales)
        {
            if (dgvSecciones.Columns.Count == 0)
            {
                return;
            }
            double m = 0;
            foreach (var item in seccionesOriginales)
            {
                m = item.monto;
                // Non-Libre elements always qualify. A Libre invoice adds rows only when a saved
                // document exists, or when the grid is empty, there is no document and the list
                // holds a single section.
                if (tipoElemento != TipoElemento.Libre || tipoElemento == TipoElemento.Libre && dgvSecciones.Rows.Count == 0 && seccionesOriginales.Count == 1 && documento == null || (tipoElemento == TipoElemento.Libre && documento != null))
                {
                    // A single Libre section takes the current product total instead of its stored
                    // amount, but that value is used only while there is no saved document.
                    if (tipoElemento == TipoElemento.Libre && seccionesOriginales.Count == 1)
                    {
                        m = double.Parse(txtTotal.Text);
                    }
                    // The row-count check keeps repeated calls from duplicating rows. Rows are
                    // appended from the start of the list until the counts match: with 3 sections
                    // and 1 row already shown, the first two sections are added and the loop stops
                    // at the third.
                    if (seccionesOriginales.Count() == dgvSecciones.Rows.Count)
                    {
                        break;
                    }
                    // Values follow the grid's column order: id, number, series, folio, amount,
                    // timbrado, Contpaqi document id and element id.
                    dgvSecciones.Rows.Add(new object[] { item.idSeccionFactura, item.numeroSeccion, item.serie, item.folio, documento == null ? m : item.monto, item.timbrado, item.idDocumentoContpaq, item.idElemento });
                }
            }

            // For Libre invoices the stamp colours and buttons are refreshed here, and more than
            // one section checks chkSeccionar.
            if (tipoElemento == TipoElemento.Libre)
            {
                validarSeccionesTimbradas();
                dgvSecciones.ClearSelection();
                if (seccionesOriginales != null)
                {
                    if (seccionesOriginales.Count() > 1)
                    {
                        chkSeccionar.Checked = true;
                    }
                }
            }
        }

        /// <summary>
        /// Shows the configured series and builds encabezadoEmpresa, the caption that later alerts
        /// use, from the last segment of the company path and the concept code; the caption is also
        /// appended to the window title. Without configuration both stay unchanged.
        /// </summary>
        private void datosConfiguracion()
        {
            if (configuracion != null)
            {
                txtSerie.Text = configuracion.serie;
                encabezadoEmpresa = "[Empresa:" + Path.GetFileName(configuracion.SdkRutaEmpresa) + ", Concepto:" + configuracion.codigoConcepto + "]";
                this.Text = this.Text + " - *****" + encabezadoEmpresa + "*****";
            }
        }

        /// <summary>
        /// Loads a ticket for invoicing and shows the form modally. It returns false without
        /// showing the form when the configuration cannot be loaded or the payment check fails;
        /// otherwise it returns true after the dialog closes. tipoElemento and the element combo
        /// are set first.
        /// </summary>
        public bool inicializar(Ticket ticket, IWin32Window owner)
        {
            tipoElemento = TipoElemento.Ticket;
            cargarCombo(false);
            cboElemento.SelectedItem = TipoElemento.Ticket;
            idElementoFacturar = ticket.idTicket;
            txtFechaElemento.Value = ticket.fechaCreacion;
            cargarConfiguracion();
            if (configuracion == null)
            {
                Mensajes.alert("No se pudo cargar la configuración del Contpaqi. Favor de validar.", encabezadoEmpresa);
                return false;
            }
            datosConfiguracion();
            this.ticket = ticket;
            // An existing invoice for the ticket supplies its own series and concept code, so a
            // reopened ticket keeps the values it was issued with instead of the current
            // configuration.
            FacturaElementoDTO factura = cFDIComprobanteModelo.validarExistenciaFactura(new FacturaElementoDTO { idElemento = this.ticket.idTicket, elemento = TipoElemento.Ticket });
            string serie = configuracion.serie;
            string conceptoCodigo = configuracion.codigoConcepto;
            if (factura != null)
            {
                serie = factura.serie;
                conceptoCodigo = factura.codigoConcepto;
            }
            documento = new Documento { elemento = TipoElemento.Ticket, idElemento = this.ticket.idTicket, serie = serie, idSucursal = UsuarioLoginCache.sucursalActual.idSucursal, codigoConcepto = conceptoCodigo };

            #region Validar existencia de uhna factura timbrada
            // If the ticket was already stamped as part of a consolidated invoice, the document
            // and the element to invoice switch to that consolidated element, so the lookup below
            // loads the consolidated document.
            elementoFacturaDTO = cFDIComprobanteModelo.validarElementoExistenteTimbrado(documento.idElemento, documento.elemento);
            if (elementoFacturaDTO != null)
            {
                if (elementoFacturaDTO.consolidado)
                {
                    documento.idElemento = elementoFacturaDTO.idElementoConsolidado;
                    documento.elemento = TipoElemento.Consolidado;
                    idElementoFacturar = documento.idElemento;
                }
            }
            #endregion

            // The lookup replaces documento, and a null result is handled as an element with no
            // saved document.
            documento = cFDIComprobanteModelo.obtenerDocumentoContpaqi(documento);
            cargarCatalogos(documento);
            if (documento != null)
            {

                // A consolidated document reloads each of its elements through buscarElemento,
                // passing the element date as a yyMMdd integer and whether it is the principal
                // one. Otherwise only this ticket's products are loaded.
                if (documento.elemento == TipoElemento.Consolidado)
                {
                    if (documento.elementos != null && documento.elementos.Count() > 0)
                    {
                        foreach (var item in documento.elementos)
                        {
                            buscarElemento(item.tipoElemento, int.Parse(item.fechaElemento.ToString("yyMMdd")), 0, item.idElemento, false, item.esPrincipal == 1);
                        }
                    }
                }
                else
                {
                    cargarConceptos(ticket, true);
                }
            }
            else
            {
                cargarConceptos(ticket, true);
            }
            // Buttons start from the user's permissions; cargarDatosFiscales below sets
            // btnFacturar enabled again when fiscal data is found.
            btnFacturar.Enabled = UsuarioLoginCache.permisos.Contains("VEN_CFDI_GENERAR");
            btnComprobantes.Enabled = UsuarioLoginCache.permisos.Contains("VEN_CFDI_VER_DOC");
            btnEnviar.Enabled = UsuarioLoginCache.permisos.Contains("VEN_CFDI_ENVI_DOC");
            if (documento != null)
            {
                cargarDatosFiscales(0, documento.datosFiscales.idDatosFiscales, true);
            }
            // The F7/F9 shortcuts, the fiscal-data button and the payment check apply only to new
            // or unstamped documents, so a stamped document skips the payment check.
            if (documento == null)
            {
                KeyPreview = true;
                KeyDown += FrmFacturacionContpaqi_KeyDown;
                btnDatosFiscales.Visible = true;
                if (!validaFechaPago(ticket.pagado, ticket.fechaCreacion))
                {
                    return false;
                }
            }
            else
            {
                if (!documento.timbrado)
                {
                    KeyPreview = true;
                    KeyDown += FrmFacturacionContpaqi_KeyDown;
                    btnDatosFiscales.Visible = true;
                    if (!validaFechaPago(ticket.pagado, ticket.fechaCreacion))
                    {
                        return false;
                    }
                }
            }
            // Sections are built from the ticket amount. The product grid is then locked and the
            // form opens modally, so this method returns only after it closes.
            cargarSecciones(documento, ticket.monto, false);
            dgvProductos.ClearSelection();
            procesarFilaProductosElementos();
            dgvProductos.ReadOnly = true;
            ShowDialog(owner);
            return true;
        }

        /// <summary>
        /// F7 opens the fiscal-data catalog and loads the chosen record by its id; an idCliente of
        /// -1 in the result makes cargarDatosFiscales do nothing. F9 opens the product search.
        /// </summary>
        private void FrmFacturacionContpaqi_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.F7)
            {
                var f = new frmCatalogoDatosFiscales();
                var t = f.inicializar(this);
                cargarDatosFiscales(t.idCliente, t.idDatosFiscales, true);
            }
            if (e.KeyData == Keys.F9)
            {
                obtenerProductos();
            }
        }

        private void obtenerProductos()
        {
            abrirFormulario<frmProductos>(true);
        }

        /// <summary>
        /// Reuses an open instance of the form type owned by this form, or creates one. Showing it
        /// non-modally with this form as owner lets OwnedForms find it on the next call. For
        /// frmProductos with return allowed, the return button and quantity controls show only
        /// while txtCodigo is enabled, and this form becomes the opener that receives the chosen
        /// products.
        /// </summary>
        private void abrirFormulario<MyForm>(bool permiteRegreso) where MyForm : Form, new()
        {
            Form formulario = OwnedForms.OfType<MyForm>().FirstOrDefault();
            if (formulario == null)
            {
                formulario = new MyForm();
            }
            if (permiteRegreso)
            {
                if (formulario.Name.Equals("frmProductos"))
                {
                    (formulario as frmProductos).btnRegresar.Visible = txtCodigo.Enabled;
                    (formulario as frmProductos).lblCantidad.Visible = txtCodigo.Enabled;
                    (formulario as frmProductos).txtCantidad.Visible = txtCodigo.Enabled;
                    (formulario as frmProductos).iOpenerRegresoProducto = this;
                }
            }
            formulario.WindowState = FormWindowState.Normal;
            formulario.Show(this);
            formulario.BringToFront();
        }

        /// <summary>
        /// Loads the receiver's fiscal data by customer or by fiscal-data id, where -1 as customer
        /// id means nothing to load. The list and combo are cleared before the query, so a null
        /// result leaves the combo empty and shows an alert without changing the receiver fields.
        /// </summary>
        private void cargarDatosFiscales(long idCliente, long idDatosFiscales, bool porIdDatosFiscales)
        {
            if (idCliente == -1) return;
            listadoDatosFiscales = new List<CatalogoDatosFiscales>();
            cboDatosFiscales.DataSource = null;
            datosFiscales = clienteModelo.obtenerDatosFiscales(idCliente, idDatosFiscales, porIdDatosFiscales);
            if (datosFiscales == null)
            {
                Mensajes.alert("No se pudo encontrar la información fiscal. Favor de validar.", encabezadoEmpresa);
                return;
            }
            cargarComboDatosFiscales(datosFiscales, porIdDatosFiscales, 0);

            cargarDatosReceptor(datosFiscales);
            // Facturar becomes enabled whenever fiscal data loads, whatever its earlier state.
            btnFacturar.Enabled = true;
        }

        /// <summary>
        /// Binds the fiscal-data combo, showing RFCs with ids as values. Loading by id appends the
        /// single loaded record to the list the caller has just emptied; otherwise the list is
        /// replaced with all of the customer's records. The first entry is selected when the list
        /// is not empty.
        /// </summary>
        private void cargarComboDatosFiscales(DatosFiscales datosFiscales, bool porIdDatosFiscales, long idCliente = 0)
        {
            cboDatosFiscales.ValueMember = "idDatosFiscales";
            cboDatosFiscales.DisplayMember = "rfc";
            if (listadoDatosFiscales == null)
            {
                listadoDatosFiscales = new List<CatalogoDatosFiscales>();
            }
            if (porIdDatosFiscales)
            {
                listadoDatosFiscales.Add(new CatalogoDatosFiscales() { idDatosFiscales = datosFiscales.idDatosFiscales, rfc = datosFiscales.rfc, nombreRazonSocial = datosFiscales.nombreRazonSocial });
            }
            else
            {
                listadoDatosFiscales = clienteModelo.obtenerDatosFiscales(idCliente);
            }
            cboDatosFiscales.DataSource = listadoDatosFiscales;
            if (listadoDatosFiscales != null)
            {
                if (listadoDatosFiscales.Count() > 0)
                {
                    cboDatosFiscales.SelectedValue = listadoDatosFiscales.FirstOrDefault().idDatosFiscales;
                }
            }

        }

        /// <summary>
        /// Looks up receipts already issued for the current remission or ticket. If any exist,
        /// invoicing is hidden in favour of viewing and sending. The approved receipt's payment
        /// form, method, currency, CFDI use and receiver regime are then shown and locked, along
        /// with its series and folio.
        /// </summary>
        private void validarExistenciaComprobantes()
        {
            comprobantesRemision = cFDIComprobanteModelo.comprobanteElemento(tipoElemento == TipoElemento.Remision ? remision.idRemision : ticket.idTicket, tipoElemento);
            if (comprobantesRemision != null)
            {
                if (comprobantesRemision.Count() > 0)
                {
                    btnFacturar.Visible = false;
                    btnComprobantes.Visible = true;
                    btnEnviar.Visible = true;
                    comprobanteTmp = cFDIComprobanteModelo.obtenerComprobante(remision.idRemision, EstatusCfdi.Aprobado);
                    if (comprobanteTmp != null)
                    {
                        #region Bloqueo de controles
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
                        #endregion
                    }
                }
            }
        }

        /// <summary>
        /// Adds a remission's row and products to the grids and to productosOriginales. Nothing is
        /// loaded before the element grid has columns. Reloading the principal element clears the
        /// original products first so they are not duplicated, while secondary elements and Libre
        /// additions append to them.
        /// </summary>
        private void cargarConceptos(Remision remision, bool esPrincipal, bool agregandoLibre = false)
        {
            if (dgvElementos.Columns.Count == 0)
            {
                return;
            }

            if (esPrincipal)
            {
                if (!agregandoLibre)
                {
                    productosOriginales.Clear();
                }
            }
            string aplica = "1";
            #region Asignación de valores a los controles del formulario
            if (!agregandoLibre)
            {
                // A remission without an invoice code shows an empty note code, and the
                // consecutive is padded to five digits, so 42 becomes R-00042.
                var consecutivoNota = remision.codigoFactura == null ? "" : remision.codigoFactura.codigoFacturacion;
                object[] parametrosClientes = new object[] { remision.idRemision, "R-" + remision.consecutivo.ToString("00000"), remision.fechaCreacion.ToShortDateString(), TipoElemento.Remision, consecutivoNota, esPrincipal ? "1" : "0", remision.total, "Ver" };
                dFacturas.modificarControles(0, dgvElementos, parametrosClientes);
            }

            foreach (var item in remision.productosRemision)
            {
                aplica = "1";
                // A zero price marks the product as not considered: its row turns red, its copy in
                // productosOriginales carries considerar "0", and a notice is shown once any such
                // product appears.
                if (item.precio == 0)
                {
                    aplica = "0";
                }
                object[] parametros = new object[] { item.idProducto, item.codigoInterno, item.cantidad, item.descripcion, item.precio.ToString("N"), item.iva, item.total.ToString("N"), item.productoReferencia, item.cantidadVenta, item.precio.ToString("N"), item.total.ToString("N"), item.consecutivoPromocion, item.idIncidenciaCliente, aplica, remision.idRemision };
                dFacturas.modificarControles(0, dgvProductos, parametros);
                // productosOriginales mirrors each grid row with typed values and keeps the
                // remission id as the product's source.
                productosOriginales.Add(new ProductoSeccionFactura { idProducto = item.idProducto, codigoInterno = item.codigoInterno, cantidad = item.cantidad, descripcion = item.descripcion, precio = item.precio, iva = item.iva, total = item.total, productoReferencia = item.productoReferencia, cantidadVenta = item.cantidadVenta, consecutivoPromocion = item.consecutivoPromocion, idIncidenciaCliente = item.idIncidenciaCliente, considerar = aplica, idRemisionTicket = remision.idRemision });
                if (aplica.Equals("0"))
                {
                    dgvProductos.Rows[dgvProductos.Rows.Count - 1].DefaultCellStyle.BackColor = Color.IndianRed;
                    Mensajes.mostrarOcultarMensaje(true, lblMensaje, "Los productos marcados no serán considerados en la generación del CFDI.", Color.IndianRed);
                }
            }

            calcularTotales(false);
            // With a single section that is not yet fixed (no saved document, or one neither
            // sectioned nor stamped), the section amount follows the new product total. Sectioned
            // or stamped documents keep their stored amounts.
            if (documento != null)
            {
                if (!documento.seccionada && !documento.timbrado)
                {
                    if (dgvSecciones.Rows.Count == 1)
                    {
                        dgvSecciones.Rows[0].Cells["colMonto"].Value = double.Parse(txtTotal.Text);
                        calcularTotalSecciones();
                    }
                }
            }
            else
            {
                if (dgvSecciones.Rows.Count == 1)
                {
                    dgvSecciones.Rows[0].Cells["colMonto"].Value = double.Parse(txtTotal.Text);
                    calcularTotalSecciones();
                }
            }
            // The count includes the zero-price rows.
            lblNumeroProductos.Text = dgvProductos.Rows.Count.ToString();
            #endregion
        }

        /// <summary>
        /// Ticket counterpart of the remission loader. Rows go straight into the grids, there is no
        /// column check, the incident id is always 0, and the source id comes from each product's
        /// idTicket. The element code is T- plus the five-digit consecutive.
        /// </summary>
        private void cargarConceptos(Ticket ticket, bool esPrincipal, bool agregandoLibre = false)
        {
            if (esPrincipal)
            {
                if (!agregandoLibre)
                {
                    productosOriginales.Clear();
                }
            }
            string aplica = "1";
            #region Asignación de valores a los controles del formulario
            if (!agregandoLibre)
            {
                dgvElementos.Rows.Add(new object[] { ticket.idTicket, "T-" + ticket.consecutivo.ToString("00000"), ticket.fechaCreacion.ToShortDateString(), TipoElemento.Ticket, ticket.codigoFactura.codigoFacturacion, esPrincipal ? "1" : "0", ticket.monto, "Ver" });
            }
            foreach (var item in ticket.productosTicket)
            {
                aplica = "1";
                if (item.precio == 0)
                {
                    aplica = "0";
                }
                dgvProductos.Rows.Add(new object[] { item.idProducto, item.codigoInterno, item.cantidad, item.descripcion, item.precio.ToString("N"), item.iva, item.total.ToString("N"), item.productoReferencia, item.cantidadVenta, item.precio.ToString("N"), item.total.ToString("N"), item.consecutivoPromocion, 0, aplica, ticket.idTicket });
                productosOriginales.Add(new ProductoSeccionFactura { idProducto = item.idProducto, codigoInterno = item.codigoInterno, cantidad = item.cantidad, descripcion = item.descripcion, precio = item.precio, iva = item.iva, total = item.total, productoReferencia = item.productoReferencia, cantidadVenta = item.cantidadVenta, consecutivoPromocion = item.consecutivoPromocion, idIncidenciaCliente = 0, considerar = aplica,idRemisionTicket=item.idTicket });
                if (aplica.Equals("0"))
                {
                    dgvProductos.Rows[dgvProductos.Rows.Count - 1].DefaultCellStyle.BackColor = Color.IndianRed;
                    Mensajes.mostrarOcultarMensaje(true, lblMensaje, "Los productos marcados no serán considerados en la generación del CFDI." , Color.IndianRed);
                }
            }

            calcularTotales(false);
            if (documento != null)
            {
                if (!documento.seccionada && !documento.timbrado)
                {
                    if (dgvSecciones.Rows.Count == 1)
                    {
                        dgvSecciones.Rows[0].Cells["colMonto"].Value = double.Parse(txtTotal.Text);
                        calcularTotalSecciones();
                    }
                }
            }
            else
            {
                if (dgvSecciones.Rows.Count == 1)
                {
                    dgvSecciones.Rows[0].Cells["colMonto"].Value = double.Parse(txtTotal.Text);
                    calcularTotalSecciones();
                }
            }
            lblNumeroProductos.Text = dgvProductos.Rows.Count.ToString();
            #endregion
        }

        /// <summary>
        /// Fills the receiver fields from fiscal data. Extra non-blank emails are joined with ";",
        /// so correo "a", correo2 "b" and a blank correo3 give "a;b". A saved document's regime and
        /// CFDI use override the fiscal-data defaults.
        /// </summary>
        private void cargarDatosReceptor(DatosFiscales datosFiscales)
        {
            txtRfcReceptor.Text = datosFiscales.rfc;
            txtNombreReceptor.Text = datosFiscales.nombreRazonSocial;
            txtDireccion.Text = $"{datosFiscales.calle} No.{datosFiscales.numeroExterior}, {datosFiscales.colonia}, C.P.{datosFiscales.codigoPostal}, {datosFiscales.municipio.descripcion}, {datosFiscales.estado.descripcion}, {datosFiscales.pais.descripcion}";
            txtDomicilioFiscalReceptor.Text = datosFiscales.codigoPostal;
            System.Text.StringBuilder correoConcatenado = new System.Text.StringBuilder(datosFiscales.correo);
            if (datosFiscales.correo2 != null && datosFiscales.correo2.Trim().Length > 0)
            {
                correoConcatenado.Append(";" + datosFiscales.correo2);
            }
            if (datosFiscales.correo3 != null && datosFiscales.correo3.Trim().Length > 0)
            {
                correoConcatenado.Append(";" + datosFiscales.correo3);
            }
            txtCorreo.Text = correoConcatenado.ToString();
            cboRegimenFiscalReceptor.SelectedValue = datosFiscales.regimenFiscal;
            cboUsoCfdi.SelectedValue = datosFiscales.usoCfdi;
            if (documento != null)
            {
                cboRegimenFiscalReceptor.SelectedValue = documento.regimenFiscal;
                cboUsoCfdi.SelectedValue = documento.usoCfdi;
            }
            // Name and email are read-only by default. For a generic RFC they are highlighted and
            // the email becomes editable, while the name stays editable until the document is
            // stamped. A saved document's generic name and lowercased email also replace the
            // catalog values.
            txtNombreReceptor.ReadOnly = true;
            txtCorreo.ReadOnly = true;
            txtNombreReceptor.BackColor = SystemColors.ControlLight;
            txtCorreo.BackColor = SystemColors.ControlLight;
            if (Listas.rfcGenericos().Contains(datosFiscales.rfc))
            {
                txtNombreReceptor.BackColor = SystemColors.ActiveCaption;
                txtCorreo.BackColor = SystemColors.ActiveCaption;
                txtCorreo.ReadOnly = false;
                if (documento != null)
                {
                    if (!documento.timbrado)
                    {
                        txtNombreReceptor.ReadOnly = false;
                    }
                }
                else
                {
                    txtNombreReceptor.ReadOnly = false;
                }
                if (documento != null)
                {
                    txtNombreReceptor.Text = documento.razonSocialGenerica;
                    txtCorreo.Text = documento.correoGenerico.ToLower();
                    // A stamped document also locks the choice of fiscal data.
                    if (documento.timbrado)
                    {
                        cboDatosFiscales.Enabled = false;

                    }
                }
            }



        }

        /// <summary>
        /// Prepares the form on load. Libre invoices are set up entirely here: configuration is
        /// loaded and the panels start disabled. They reopen with the F7/F9 shortcuts only for a
        /// new or unstamped document, while a stamped one just shows its stored amount. Afterwards,
        /// stamped documents with generated files check for them on disk, and the parameter panel
        /// is disabled when coming from sending or when the document is stamped.
        /// </summary>
        private void frmFacturacion_Load(object sender, EventArgs e)
        {
            agregarTips();
            dgvSecciones.AutoGenerateColumns = false;
            chkOmitirMensajesError.Visible = UsuarioLoginCache.permisos.Contains("VEN_CFDI_OMITIR_MSJ");

            #region Variables en memoria Libre
            if (esLibre)
            {
                cargarConfiguracion();
                datosConfiguracion();
                panelSecciones.Enabled = false;
                panelParametro.Enabled = false;
                panelTipo.Enabled = false;
                chkAgregarSeccion.Enabled = false;
                chkOmitirMensajesError.Enabled = false;
                tipoElemento = TipoElemento.Libre;
                cargarCombo(true);
                cboElemento.SelectedItem = TipoElemento.Libre;

                if (documento == null)
                {
                    panelParametro.Enabled = true;
                    panelAgregar.Visible = true;
                    KeyPreview = true;
                    KeyDown += FrmFacturacionContpaqi_KeyDown;
                    btnDatosFiscales.Visible = true;
                    txtCodigo.Enabled = true;
                }
                else
                {
                    if (!documento.timbrado)
                    {
                        panelParametro.Enabled = true;
                        panelAgregar.Visible = true;
                        KeyPreview = true;
                        KeyDown += FrmFacturacionContpaqi_KeyDown;
                        btnDatosFiscales.Visible = true;
                        txtCodigo.Enabled = true;
                    }
                    else
                    {
                        txtTotal.Text = documento.monto.ToString("N");
                    }
                }
                if (documento == null)
                {
                    // A new Libre invoice without an id gets one from the model. If none comes
                    // back, an alert is shown but loading continues.
                    if (idElementoFacturar == 0)
                    {
                        idElementoFacturar = cFDIComprobanteModelo.obtenerIdFacturaLibre(true);
                        if (idElementoFacturar == 0)
                        {
                            Mensajes.alert("No se pudo obtener el identificador de la factura libre", encabezadoEmpresa);
                        }
                    }
                    // The placeholder section is row 1 with the configured series, an empty folio,
                    // amount "0.00" and timbrado 0. seccionesOriginales gets the same section so
                    // it can be redisplayed.
                    dgvSecciones.Rows.Add(new object[] { 0, dgvSecciones.Rows.Count+1, configuracion.serie, "", "0.00", 0, 0 });
                    if (tipoElemento==TipoElemento.Libre)
                    {
                        seccionesOriginales.Add(new SeccionFactura { idSeccionFactura = 0, numeroSeccion = 1, serie = configuracion.serie, folio = "", timbrado = 0, idDocumentoContpaq = 0 });
                    }
                }
                cargarCatalogos(documento);
                calcularTotales(false);
                calcularTotalSecciones();
                // Quantities and prices may be edited in the grid, and saved without invoicing,
                // only while the Libre invoice has a single unstamped section.
                if (esLibre)
                {
                    if (dgvSecciones.Rows.Count == 1)
                    {
                        if (dgvSecciones.Rows[0].Cells["colTimbrado"].Value.ToString().Equals("0"))
                        {
                            dgvProductos.ReadOnly = false;
                            btnGuardarInformacion.Visible = true;
                            dgvProductos.Columns["colCantidad"].ReadOnly = false;
                            dgvProductos.Columns["colPrecio"].ReadOnly = false;
                        }
                    }
                }
            }
            #endregion
            #region Validar comprobantes ya timbrados
            if (documento != null)
            {
                if (documento.timbrado)
                {
                    if (documento.documentosGenerados)
                    {
                        if (configuracion != null)
                        {
                            // The receipt files are looked up by the receipts folder plus series
                            // and folio joined without a separator, so a folder path ending in a
                            // separator, series "A" and folio "15" give that path followed by
                            // "A15". When they exist the view button shows; otherwise sending is
                            // hidden.
                            string postFacturaOrigen = configuracion.SdkRutaComprobantes + txtSerie.Text + txtFolio.Text;
                            if (configuracion != null && Utils.validarArchivosExistentesCFDI(postFacturaOrigen))
                            {
                                btnComprobantes.Visible = true;
                            }
                            else if (!Utils.validarArchivosExistentesCFDI(postFacturaOrigen))
                            {
                                btnEnviar.Visible = false;
                            }
                        }
                    }
                }
            }
            #endregion
            #region Paneles deshabilitados
            if (vieneDeEnvio)
            {
                panelParametro.Enabled = false;
            }
            if (documento != null)
            {
                if (documento.timbrado)
                {
                    panelParametro.Enabled = false;
                }
            }
            #endregion
        }

        /// <summary>
        /// One ToolTip instance serves all of the form's icon buttons.
        /// </summary>
        private void agregarTips()
        {
            ToolTip toolTipListaPrecios = new ToolTip();

            toolTipListaPrecios.SetToolTip(btnEnviar, "Enviar por correo");
            toolTipListaPrecios.SetToolTip(btnRefrescar, "Cargar productos iniciales");
            toolTipListaPrecios.SetToolTip(btnAgregarSeccion, "Agregar sección");
            toolTipListaPrecios.SetToolTip(chkAgregarSeccion, "Agregar secciones");
            toolTipListaPrecios.SetToolTip(btnGuardarInformacion, "Solo guardar la información");
            toolTipListaPrecios.SetToolTip(btnError, "Ver Errores");
            toolTipListaPrecios.SetToolTip(btnDatosFiscales, "Seleccionar datos fiscales");
            toolTipListaPrecios.SetToolTip(btnComprobantes, "Ver archivos");
            toolTipListaPrecios.SetToolTip(btnGenerarDocumentos, "Generar Comprobantes");
            toolTipListaPrecios.SetToolTip(btnFacturar, "Generar Factura");
            toolTipListaPrecios.SetToolTip(btnProgramar, "Programar Facturación");
        }
    }
}
