/*
 * Prepares the invoicing dialog for either a consolidated element or a ticket, then shows it
 * modally. It loads the per-workstation invoicing configuration, resolves the receiver's fiscal
 * data, fills the elements, sections and products grids, and sets which buttons are usable. The
 * two inicializar overloads share the form's fields, such as configuracion, documento,
 * datosFiscales, productosOriginales and seccionesOriginales. They must call cargarConfiguracion
 * before datosConfiguracion, because later section rows read configuracion.serie. The concept
 * loaders add grid rows, copy each product into productosOriginales and recompute totals. The
 * receiver helpers fill the fiscal-data combo and text fields and lock them once a document is
 * stamped.
 */
using Common.Cache;
using Common.Catalogs;
using Common.Contracts;
using Common.Contpaqi;
using Common.DTO;
using Common.Entities;
using Common.Objetos;
using Common.Utils;
using Common.ValueObjects;
using Domain;
using Domain.Models;
using Microsoft.AspNetCore.SignalR.Client;
using Newtonsoft.Json;
using Presentation.Models;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;
using Common.upload_factura_consolidado;
using Common.FilesSFTP;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Common.Exporting;
using Presentation.FormulariosBuscar;
using Common.upload_comp_pago;

namespace Presentation.Formularios
{
    public partial class frmFacturacionContpaqiSignalR : Form, IOpenerRegresoProducto, IOpenerFacturas
    {
        /// <summary>
        /// Sets up the form for the consolidated element idElementoConsolidado. It returns false
        /// without showing anything when the configuration fails to load, or when the user declines
        /// to pick fiscal data. Otherwise it blocks in ShowDialog and returns true only after the
        /// dialog closes.
        /// </summary>
        public bool inicializar(long idElementoConsolidado, IWin32Window owner)
        {
            // tipoElemento is set before anything else because mostrarSecciones and other handlers
            // branch on it.
            tipoElemento = TipoElemento.Ninguno;            
            cargarCombo(false);
            cboElemento.SelectedItem = TipoElemento.Ninguno;
                                                
            idElementoFacturar = idElementoConsolidado;

            // On any failure cargarConfiguracion leaves configuracion null, so this check must
            // come before datosConfiguracion and before any section row reads configuracion.serie.
            cargarConfiguracion();
            if (configuracion == null)
            {
                Mensajes.alert("No se pudo cargar la configuración del Contpaqi. Favor de validar.", encabezadoEmpresa);
                return false;
            }
            
            datosConfiguracion();
            
            var existe = cFDIComprobanteModelo.validarExistenciaFactura(new FacturaElementoDTO
            {
                idElemento = idElementoConsolidado,
                elemento = TipoElemento.Ninguno //Significa que se desea verificar folios facturados del consolidado de todos los elementos
            });

            // If an invoice already exists for the consolidated element, its serie and concept
            // code replace the configured ones, so the new document continues with them.
            var serieCompletar = configuracion.serie;
            var conceptoCompletar = configuracion.codigoConcepto;
            if (existe != null)
            {
                serieCompletar = existe.serie;
                conceptoCompletar = existe.codigoConcepto;
            }
            
            // This documento serves only as a lookup key. obtenerDocumentoContpaqi replaces it
            // below with the stored document or with null.
            documento = new Documento
            {
                elemento = TipoElemento.Ninguno,
                idElemento = idElementoConsolidado,
                serie = serieCompletar,
                idSucursal = UsuarioLoginCache.sucursalActual.idSucursal,
                codigoConcepto = conceptoCompletar
            };

            // If the element was already stamped as part of a consolidation, the lookup is
            // redirected to the consolidated id with type Ninguno.
            elementoFacturaDTO = cFDIComprobanteModelo.validarElementoExistenteTimbrado(documento.idElemento, documento.elemento);
            if (elementoFacturaDTO != null)
            {
                if (elementoFacturaDTO.consolidado)
                {
                    documento.idElemento = elementoFacturaDTO.idElementoConsolidado;
                    documento.elemento = TipoElemento.Ninguno;
                }
            }
            // From here on a null documento means no stored document exists, and every later
            // branch checks for that.
            documento = cFDIComprobanteModelo.obtenerDocumentoContpaqi(documento);
            if (documento != null)
            {
                // A stored document reloads its fiscal record by id, so the combo holds only that
                // record. Without a document, the combo lists every fiscal record of the
                // remision's client, so remision must already be set before this overload is
                // called.
                documento.datosFiscales = clienteModelo.obtenerDatosFiscales(0, documento.datosFiscales.idDatosFiscales, true);
                cargarComboDatosFiscales(documento.datosFiscales, true, 0);
            }
            else
            {
                cargarComboDatosFiscales(null, false, remision.cliente.idCliente);
            }

            if (documento != null && documento.datosFiscales != null && documento.datosFiscales.idDatosFiscales > 0)
            {
                datosFiscales = clienteModelo.obtenerDatosFiscales(0, documento.datosFiscales.idDatosFiscales, true);
                if (datosFiscales != null)
                {
                    cboDatosFiscales.SelectedValue = datosFiscales.idDatosFiscales;
                }
            }
            else
            {
                // No fiscal data was found on a stored document. If the client has several
                // records, the user is asked to pick one; with three records the message reads "El
                // cliente tiene ligado 3 datos fiscales".
                if (listadoDatosFiscales != null && listadoDatosFiscales.Count() > 1)
                {
                    Mensajes.alert(string.Format("El cliente tiene ligado {0} datos fiscales.\nFavor de seleccionar el correcto."
                        , listadoDatosFiscales.Count()), encabezadoEmpresa);
                }
            }

            // result is read only inside the branch below. Yes lets setup continue so data can be
            // chosen from the catalog; No disables the buttons and aborts before the dialog is
            // shown.
            var result = DialogResult.No;
            if (datosFiscales == null && documento == null)
            {
                result = MessageBox.Show("No se tienen datos fiscales para el cliente de la remision. Favor de selecciona la opción deseada.\n\nSi: Seleccionar datos fiscales del catálogo.\nNo: Editar el cliente para agregar los datos fiscales.",
                "", MessageBoxButtons.YesNo);
                if (result == DialogResult.No)
                {
                    this.layoutBotones.Enabled = false;
                    return false;
                }
            }
                                            
            // documento may still be null here, and cargarCatalogos receives it as it is.
            cargarCatalogos(documento);
            // Receiver fields come from datosFiscales when it was loaded. Otherwise they come from
            // the document's own fiscal id through cargarDatosFiscales, which alerts when the
            // lookup fails.
            if (datosFiscales != null)
            {
                cargarDatosReceptor(datosFiscales);
            }
            else
            {
                if (documento != null)
                {
                    cargarDatosFiscales(0, documento.datosFiscales.idDatosFiscales, true);
                }
            }

            // The keyboard shortcuts (F7 for the fiscal catalog, F9 for products) and the
            // fiscal-data button are offered only for new or unstamped documents. KeyPreview lets
            // the form receive the keys before the focused control does.
            if (documento == null || (documento != null && !documento.timbrado))
            {
                // The error button appears only for an unstamped stored document whose message is
                // not blank.
                btnError.Visible = documento != null && !documento.timbrado && documento.mensaje != null && documento.mensaje.Trim().Length > 0;
                KeyPreview = true;
                KeyDown += FrmFacturacionContpaqi_KeyDown;

                btnDatosFiscales.Visible = true;                               
            }
            
            // A null documento (new invoice) passes a total of 0; the earlier branches that handle
            // a null documento must be kept in step with this call.
            cargarSecciones(documento, documento != null ? documento.monto : 0, false);

            // A consolidated document loads each of its elements through buscarElemento. The
            // element date is passed as a six-digit yyMMdd integer, and the last argument flags
            // the principal element (esPrincipal == 1). Any other case loads the remision's
            // concepts as the principal element.
            if (documento != null && documento.elemento == TipoElemento.Ninguno)
            {
                if (documento.elementos != null && documento.elementos.Count() > 0)
                {
                    foreach (var elementoConsolidado in documento.elementos)
                    {
                        buscarElemento(elementoConsolidado.tipoElemento, Int32.Parse(elementoConsolidado.fechaElemento.ToString("yyMMdd")), 0, elementoConsolidado.idElemento, false, elementoConsolidado.esPrincipal == 1);
                    }                    
                }
            }
            else
            {
                cargarConceptos(remision, true);
            }

            // These permission checks come after the section logic, so their Enabled values are
            // the ones in effect when the dialog opens.
            btnFacturar.Enabled = UsuarioLoginCache.permisos.Contains("VEN_CFDI_GENERAR");
            btnComprobantes.Enabled = UsuarioLoginCache.permisos.Contains("VEN_CFDI_VER_DOC");
            btnEnviar.Enabled = UsuarioLoginCache.permisos.Contains("VEN_CFDI_ENVI_DOC");
            dgvProductos.ClearSelection();
            procesarFilaProductosElementos();            
            dgvProductos.ReadOnly = true;            
            // ShowDialog blocks until the user closes the form; only then does the method return
            // true.
            ShowDialog(owner);
            return true;
        }

        /// <summary>
        /// Returns true only when the element is paid and either falls in the current month or the
        /// user confirms the prompt. An unpaid element is rejected with an alert and no prompt.
        /// </summary>
        private bool validaFechaPago(bool pagado, DateTime fechaRemision)
        {
            // Comparing yyyyMM integers ignores the day and the time: two dates in the same month
            // of the same year compare equal, and the same month in different years differ.
            var mesActual = Int32.Parse(DateTime.Now.ToString("yyyyMM"));
            var mesRemision = Int32.Parse(fechaRemision.ToString("yyyyMM"));
            if (pagado)
            {
                if (mesActual != mesRemision)
                {                    
                    if (MessageBox.Show(String.Format("El mes del elemento es distinto al mes en curso.\n¿Desea continuar?"), "Generación de facturas", MessageBoxButtons.YesNo) == DialogResult.No)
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
        /// Loads the mail configuration and the invoicing configuration. Any exception from either
        /// call sets configuracion to null, and the callers treat that as a fatal setup error.
        /// </summary>
        private void cargarConfiguracion()
        {
            try
            {
                configuracionCorreo = new ConfiguracionModelo().configuracionCorreo("001");
                // The key includes the system, the machine name and the current branch, so each
                // workstation and branch can have its own configuration.
                configuracion = cFDIComprobanteModelo.obtenerConfiguracionContpaqi(
                    UsuarioLoginCache.sistema, Environment.MachineName, UsuarioLoginCache.sucursalActual.idSucursal);
            }
            catch
            {
                configuracion = null;
            }            
        }

        /// <summary>
        /// Shows the invoice sections and decides whether they can be edited. Section controls
        /// start disabled and are re-enabled depending on the total and the stored document. When
        /// esOriginal is true, the method only redisplays seccionesOriginales.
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
                // For a new invoice without sectioning, a single section numbered 1 is appended to
                // seccionesOriginales. It covers the full total and uses the configured series.
                if ((documento == null) && !chkSeccionar.Checked)
                {                    
                    seccionesOriginales.Add(new SeccionFactura
                    {
                        idSeccionFactura = 0,
                        numeroSeccion = 1,
                        serie = configuracion.serie,
                        folio = "",
                        monto = total,
                        timbrado = 0,
                        idDocumentoContpaq = 0,
                    });
                    mostrarSecciones(seccionesOriginales);
                }
            }            

            // Only totals of 2000 or more can be split. The panel opens unless
            // validarProcesamiento returns true. For example, a total of 1999.99 leaves the panel
            // disabled.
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

            // A stored sectioned document replaces the displayed sections with its own. Each
            // section's products are gathered into productosSeccion, and the panel is locked while
            // refresh and error-skipping stay available.
            if (documento != null && documento.seccionada && documento.secciones != null && documento.secciones.Count() > 0)
            {
                chkSeccionar.Checked = true;
                seccionesFactura = documento.secciones;
                mostrarSecciones(seccionesFactura);
                panelSecciones.Enabled = false;
                foreach (var sec in seccionesFactura)
                {
                    if (sec.productos != null)
                        productosSeccion.AddRange(sec.productos);
                }
                btnRefrescar.Enabled = true;
                chkOmitirMensajesError.Enabled = true;
                chkAgregarSeccion.Checked = documento.seccionadaLibre;                
            }

            // This runs after the 2000 check, so a stored document that is not sectioned keeps the
            // panel closed even when its total is large.
            if (documento != null && !documento.seccionada)
            {
                panelSecciones.Enabled = false;
            }

            // Sectioned or freely sectioned documents cannot add sections, and their products are
            // read-only. The exception is free mode with a single section whose colTimbrado is
            // "0", meaning unstamped.
            if (documento != null && (documento.seccionada || documento.seccionadaLibre))
            {
                chkAgregarSeccion.Enabled = false;
                btnAgregarSeccion.Enabled = false;
                dgvProductos.ReadOnly = true;

                if (esLibre && dgvSecciones.Rows.Count == 1 && dgvSecciones.Rows[0].Cells["colTimbrado"].Value.ToString().Equals("0"))
                {
                    dgvProductos.ReadOnly = false;
                }
            }
            // Totals and stamped-state styling are applied last, so the buttons reflect the grid's
            // final rows.
            calcularTotalSecciones();
            validarSeccionesTimbradas();
            dgvSecciones.ClearSelection();
        }

        /// <summary>
        /// Stamped rows are marked green. When every row is stamped, only Send stays enabled and
        /// products become read-only; otherwise Facturar is enabled and Comprobantes and Send are
        /// disabled. An empty grid has nothing stamped.
        /// </summary>
        private void validarSeccionesTimbradas()
        {
            var cantidadTimbradas = 0;
            foreach (DataGridViewRow row in dgvSecciones.Rows)
            {
                // The cell value is compared as text, so only a value whose ToString is "1" counts
                // as stamped.
                if (row.Cells["colTimbrado"].Value.ToString().Equals("1"))
                {
                    cantidadTimbradas++;
                    row.Cells["colTimbrado"].Style.BackColor = Color.SeaGreen;
                    row.Cells["colSerie"].Style.BackColor = Color.SeaGreen;
                    row.Cells["colFolio"].Style.BackColor = Color.SeaGreen;
                }
            }

            // With two rows and one stamped, the else branch runs and Facturar stays enabled for
            // the remaining section.
            if (cantidadTimbradas > 0 && cantidadTimbradas == dgvSecciones.Rows.Count)
            {
                dFacturas.modificarControles(0, btnFacturar, false);
                dFacturas.modificarControles(0, btnComprobantes, false);
                dFacturas.modificarControles(0, btnEnviar, true);
                dFacturas.modificarControles(0, btnDatosFiscales, false);
                dFacturas.modificarControles(1, chkOmitirMensajesError, false);
                dFacturas.modificarControles(1, dgvProductos, null, true);
            }
            else
            {
                dFacturas.modificarControles(0, btnFacturar, true);
                dFacturas.modificarControles(0, btnComprobantes, false);
                dFacturas.modificarControles(0, btnEnviar, false);
                dFacturas.modificarControles(1, chkOmitirMensajesError, true);
            }
        }

        /// <summary>
        /// Adds grid rows for the given sections. It returns early while the grid has no columns
        /// defined.
        /// </summary>
        private void mostrarSecciones(List<SeccionFactura> seccionesOriginales)
        {
            if (dgvSecciones.Columns.Count == 0)
            {
                return;
            }

            // For a return with a single section, the amount comes from txtTotal, parsed with the
            // current culture. Any other row uses the section's stored amount, and the computed
            // amount is used only when documento is null.
            double monto = 0;
            foreach (var sec in seccionesOriginales)
            {
                monto = sec.monto;
                // Non-return elements always get their rows. Returns add rows only when there is a
                // stored document, or when it is a new document with one section and an empty
                // grid.
                if (tipoElemento != TipoElemento.Devolucion ||
                    (tipoElemento == TipoElemento.Devolucion && dgvSecciones.Rows.Count == 0 && seccionesOriginales.Count == 1 && documento == null) ||
                    (tipoElemento == TipoElemento.Devolucion && documento != null))
                {
                    if (tipoElemento == TipoElemento.Devolucion && seccionesOriginales.Count == 1)
                    {
                        monto = Convert.ToDouble(txtTotal.Text);
                    }

                    // Row adding stops as soon as the grid row count equals the number of sections
                    // passed in.
                    if (seccionesOriginales.Count() == dgvSecciones.Rows.Count)
                        break;

                    dgvSecciones.Rows.Add(new object[]{                
                    sec.idSeccionFactura,
                    sec.numeroSeccion,                    
                    sec.serie,
                    sec.folio,
                    documento == null ? monto : sec.monto,
                    sec.timbrado,
                    sec.idDocumentoContpaq,
                    sec.idElemento                    
                });                    
                }                
            }

            // Returns get their stamped styling refreshed here. Sectioning is checked
            // automatically when more than one section exists.
            if (tipoElemento == TipoElemento.Devolucion)
            {
                validarSeccionesTimbradas();
                dgvSecciones.ClearSelection();

                if(seccionesOriginales != null && seccionesOriginales.Count() > 1)
                {
                    chkSeccionar.Checked = true;
                }
            }
        }

        /// <summary>
        /// Shows the configured series and builds encabezadoEmpresa from the last segment of the
        /// company path plus the concept code. A company folder named EMP01 with concept 4 gives
        /// "[Empresa:EMP01, Concepto:4]". That text is the header for later alerts, and each call
        /// appends it to the window title.
        /// </summary>
        private void datosConfiguracion()
        {
            if (configuracion != null)
            {
                txtSerie.Text = configuracion.serie;
                encabezadoEmpresa = "[Empresa:" + Path.GetFileName(configuracion.SdkRutaEmpresa) + ", Concepto:" + configuracion.codigoConcepto + "]";
                Text += " - *****"+ encabezadoEmpresa + "*****";
            }
        }

        /// <summary>
        /// Sets up the form for a ticket. If a control record exists, its elements, sections and
        /// products fill the grids; otherwise one blank section and the ticket's own concepts are
        /// loaded. It returns false only when the configuration fails to load.
        /// </summary>
        public bool inicializar(Ticket ticket, IWin32Window owner)
        {
            tipoElemento = TipoElemento.Ticket;
            cargarCombo(false);
            cboElemento.SelectedItem = TipoElemento.Ticket;
            idElementoFacturar = ticket.idTicket;
            cargarConfiguracion();
            if (configuracion == null)
            {
                Mensajes.alert("No se pudo cargar la configuración del Contpaqi. Favor de validar.", encabezadoEmpresa);
                return false;
            }
            datosConfiguracion();            
            // When the form is opened from a shipment, envio.remision replaces remision, so envio
            // and vieneDeEnvio must be set before this call.
            remision = vieneDeEnvio ? envio.remision : remision;
            cargarCatalogos(null);
            // The control record is looked up by the ticket id together with the free-sectioning
            // flag.
            controlFactura = cFDIComprobanteModelo.obtenerControlFactura(idElementoFacturar, esLibre);
            if (controlFactura != null)
            {
                foreach (var ele in controlFactura.elementos)
                {
                    // Each element row has nine cells, and the last one is the "Ver" link text.
                    var row = new object[]
                    {
                        ele.idControlFacturaElemento,
                        ele.idElemento,
                        ele.folio,
                        ele.fechaElemento.ToShortDateString(),
                        ele.tipoElemento,
                        ele.codigoFacturacion, 
                        ele.esPrincipal,
                        ele.monto,
                        "Ver"
                    };
                    dgvElementos.Rows.Add(row);
                }

                // Catalogs are loaded first with null, then reloaded with the first section's
                // document so the combos match the stored invoice.
                if (controlFactura.secciones != null && controlFactura.secciones.Count() > 0)
                {
                    cargarCatalogos(controlFactura.secciones.First().documento);
                }

                //Secciones
                foreach (var sec in controlFactura.secciones)
                {                    
                    // Section rows here carry ten cells: the eight used by mostrarSecciones, plus
                    // an "OK"/"ERR" status (timbrado == 1 gives "OK") and the document's message.
                    dgvSecciones.Rows.Add(new object[]{
                    sec.idSeccionFactura,
                    sec.numeroSeccion,
                    sec.serie,
                    sec.folio,
                    sec.monto,
                    sec.timbrado,
                    sec.idDocumentoContpaq,
                    sec.idElemento,
                    sec.timbrado == 1 ? "OK" : "ERR",
                    sec.documento.mensaje
                });

                    foreach (var pro in sec.productos)
                    {
                        // Each section's products are copied into productosOriginales, with
                        // idIncidenciaCliente reset to 0 and the section number kept.
                        productosOriginales.Add(new ProductoSeccionFactura
                        {
                            idProducto = pro.idProducto,
                            codigoInterno = pro.codigoInterno,
                            cantidad = pro.cantidad,
                            descripcion = pro.descripcion,
                            precio = pro.precio,
                            iva = pro.iva,
                            total = pro.total,
                            productoReferencia = pro.productoReferencia,
                            cantidadVenta = pro.cantidadVenta,
                            consecutivoPromocion = pro.consecutivoPromocion,
                            idIncidenciaCliente = 0,
                            considerar = pro.considerar,
                            idRemisionTicket = pro.idRemisionTicket,
                            numeroSeccion = pro.numeroSeccion
                        });
                    }
                    // This assigns the same list reference, so productosSeccion and
                    // productosOriginales share one list afterwards.
                    productosSeccion = productosOriginales;
                }

                if (productosOriginales != null && productosOriginales.Count() > 0)
                {
                    foreach (var pro in productosOriginales)
                    {
                        // The products grid is filled only after every section has been read.
                        // Price and total are each written twice, formatted with "N", which gives
                        // group separators and two decimals in the current culture.
                        dgvProductos.Rows.Add(new object[]
                        {
                        pro.idProducto,
                        pro.codigoInterno,
                        pro.cantidad,
                        pro.descripcion,
                        pro.precio.ToString("N"),
                        pro.iva,
                        pro.total.ToString("N"),
                        pro.productoReferencia,
                        pro.cantidadVenta,
                        pro.precio.ToString("N"),
                        pro.total.ToString("N"),
                        pro.consecutivoPromocion,
                        pro.idIncidenciaCliente,
                        pro.considerar,
                        pro.idRemisionTicket,
                        pro.numeroSeccion
                        });
                    }
                }
                
                // More than one stored section switches the form into sectioned mode, with the
                // panel locked and refresh enabled.
                if (controlFactura.secciones.Count() > 1)
                {
                    chkSeccionar.Checked = true;
                    panelSecciones.Enabled = false;
                    btnRefrescar.Enabled = true;
                }
            }
            else
            {
                // With no control record, a placeholder section is added: numbered Rows.Count+1 (1
                // on an empty grid), using the configured series, with a blank folio, amount
                // "0.00" and unstamped.
                dgvSecciones.Rows.Add(new object[]
                    {
                        0,
                        dgvSecciones.Rows.Count+1,
                        configuracion.serie,
                        "",
                        "0.00",
                        0,
                        0,
                        0
                    });

                cargarConceptos(ticket, true);
            }
            // Totals are recomputed before the section totals, and both before permissions set the
            // buttons and procesarResultados runs.
            calcularTotales(false);
            calcularTotalSecciones();
            btnFacturar.Enabled = UsuarioLoginCache.permisos.Contains("VEN_CFDI_GENERAR");
            btnComprobantes.Enabled = UsuarioLoginCache.permisos.Contains("VEN_CFDI_VER_DOC");
            btnEnviar.Enabled = UsuarioLoginCache.permisos.Contains("VEN_CFDI_ENVI_DOC");

            procesarResultados();
            ShowDialog(owner);

            
            return true;
        }

        /// <summary>
        /// F7 opens the fiscal-data catalog and passes the returned tuple's Item2 as the client id
        /// and Item1 as the fiscal-data id. A client id of -1 makes cargarDatosFiscales return
        /// without changes. F9 opens the product search.
        /// </summary>
        private void FrmFacturacionContpaqi_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.F7)
            {
                var frm = new frmCatalogoDatosFiscales();
                var resultado = frm.inicializar(this);
                cargarDatosFiscales(resultado.Item2, resultado.Item1, true);
            }

            if (e.KeyData == Keys.F9)
            {
                obtenerProductos();
            }            
        }

        private void obtenerProductos()
        {
            //Declaras instancia del formulario únicamente cuando se necesite
            abrirFormulario<frmProductos>(true);
        }

        /// <summary>
        /// Reuses an open instance of the form type that this form already owns, or creates one;
        /// Show(this) then makes this form its owner. For frmProductos, the return button and the
        /// quantity fields follow txtCodigo.Enabled, and this form is registered as the opener so
        /// the selected product can be sent back.
        /// </summary>
        private void abrirFormulario<MyForm>(bool permiteRegreso) where MyForm : Form, new()
        {
            Form formulario = OwnedForms.OfType<MyForm>().FirstOrDefault();
            if (formulario == null)
                formulario = new MyForm();

            if (permiteRegreso)
            {
                // The match is on the form's Name property, not its type, so frmProductos must
                // keep that Name.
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
        /// Resets the list and unbinds the combo before the lookup, so a failed lookup leaves the
        /// combo empty after the alert. On success the combo and the receiver fields are filled,
        /// and Facturar is enabled only when hayConexion is true.
        /// </summary>
        private void cargarDatosFiscales(long idCliente, long idDatosFiscales, bool porIdDatosFiscales)
        {
            if (idCliente == -1) return;
            listadoDatosFiscales = new List<CatalogoDatosFiscales>();
            cboDatosFiscales.DataSource = null;
            datosFiscales = clienteModelo.obtenerDatosFiscales(
                idCliente, idDatosFiscales, porIdDatosFiscales);
            if (datosFiscales == null)
            {
                Mensajes.alert("No se pudo encontrar la información fiscal. Favor de validar.", encabezadoEmpresa);
            }
            else
            {
                cargarComboDatosFiscales(datosFiscales, porIdDatosFiscales, 0);
                cargarDatosReceptor(datosFiscales);
                btnFacturar.Enabled = hayConexion;
            }
        }

        /// <summary>
        /// When porIdDatosFiscales is true, the given record is added to the current
        /// listadoDatosFiscales, and datosFiscales must not be null. Otherwise the list is replaced
        /// with every fiscal record of idCliente. The combo shows the RFC, its value is the id, and
        /// the first entry is selected.
        /// </summary>
        private void cargarComboDatosFiscales(DatosFiscales datosFiscales, bool porIdDatosFiscales, long idCliente)
        {
            cboDatosFiscales.ValueMember = "idDatosFiscales";
            cboDatosFiscales.DisplayMember = "rfc";

            if (listadoDatosFiscales == null)
                listadoDatosFiscales = new List<CatalogoDatosFiscales>();

            if (porIdDatosFiscales)
            {
                listadoDatosFiscales.Add(new CatalogoDatosFiscales
                {
                    idDatosFiscales = datosFiscales.idDatosFiscales,
                    rfc = datosFiscales.rfc,
                    nombreRazonSocial = datosFiscales.nombreRazonSocial
                });
            }
            else
            {
                listadoDatosFiscales = clienteModelo.obtenerDatosFiscales(idCliente);
            }
            cboDatosFiscales.DataSource = listadoDatosFiscales;

            if (listadoDatosFiscales != null && listadoDatosFiscales.Count() > 0)
            {
                cboDatosFiscales.SelectedValue = listadoDatosFiscales.FirstOrDefault().idDatosFiscales;
            }
        }

        /// <summary>
        /// The ticket id is used when the type is not Remision, for both the element lookup and the
        /// stamped comprobante; once one exists, the payment, currency, use and
        /// regimen fields are locked to it.
        /// </summary>
        private void validarExistenciaComprobantes()
        {
            // The lookup uses the remision id only for Remision, and the ticket id for every other
            // type. Any existing comprobante hides Facturar and shows Comprobantes and Enviar.
            comprobantesRemision = cFDIComprobanteModelo.comprobanteElemento(
                tipoElemento == TipoElemento.Remision ? remision.idRemision : ticket.idTicket, tipoElemento);
            if (comprobantesRemision != null && comprobantesRemision.Count() > 0)
            {
                btnFacturar.Visible = false;
                btnComprobantes.Visible = true;
                btnEnviar.Visible = true;

                comprobanteTmp = cFDIComprobanteModelo.obtenerComprobante(
                    tipoElemento == TipoElemento.Remision ? remision.idRemision : ticket.idTicket, EstatusCfdi.Timbrado);
                if (comprobanteTmp != null)
                {
                    cboFormaPago.SelectedValue = comprobanteTmp.FormaPago;
                    cboFormaPago.Enabled = false;

                    cboMetodoPago.SelectedValue = comprobanteTmp.MetodoPago;
                    cboMetodoPago.Enabled = false;

                    cboMoneda.Text = comprobanteTmp.Moneda;
                    cboMoneda.Enabled = false;

                    // Serie and folio are copied from the stamped comprobante, and these two text
                    // boxes are left enabled.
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
        /// Adds the remision as an element row, unless agregandoLibre is true, then adds its
        /// products. Each product goes both into the grid and into productosOriginales. Its label
        /// is "R-" plus the consecutive padded to five digits, so consecutive 42 gives "R-00042".
        /// </summary>
        private void cargarConceptos(Remision remision, bool esPrincipal, bool agregandoLibre = false)
        {
            if (dgvElementos.Columns.Count == 0)
            {
                return;
            }

            // A missing codigoFactura shows as an empty string in the element row.
            var considerar = "1";

            var codigoFactura = remision.codigoFactura == null ? "" : remision.codigoFactura.codigoFacturacion;
            object[] row = {
                "0",
                remision.idRemision,
                "R-"+remision.consecutivo.ToString("00000"),
                remision.fechaCreacion.ToShortDateString(),
                TipoElemento.Remision,
                codigoFactura,
                esPrincipal ? "1" : "0",
                remision.total,
                "Ver"
            };

            if (!agregandoLibre)
            {
                dgvElementos.Rows.Add(row);
            }

            foreach (var pro in remision.productosRemision)
            {
                // considerar is reset for every product, so one zero-priced item does not mark the
                // items after it.
                considerar = "1";
                if (pro.precio == 0)
                {
                    considerar = "0";
                }

                // The final "1" fills the section-number column, so loaded products start in
                // section 1.
                row = new object[]{

                    pro.idProducto,
                    pro.codigoInterno,
                    pro.cantidad,
                    pro.descripcion,
                    pro.precio.ToString("N"),
                    pro.iva,
                    pro.total.ToString("N"),
                    pro.productoReferencia,
                    pro.cantidadVenta,
                    pro.precio.ToString("N"),
                    pro.total.ToString("N"),
                    pro.consecutivoPromocion,
                    pro.idIncidenciaCliente,
                    considerar,
                    remision.idRemision,
                    "1"
                };
                dgvProductos.Rows.Add(row);

                productosOriginales.Add(new ProductoSeccionFactura
                {
                    idProducto = pro.idProducto,
                    codigoInterno = pro.codigoInterno,
                    cantidad = pro.cantidad,
                    descripcion = pro.descripcion,
                    precio = pro.precio,
                    iva = pro.iva,
                    total = pro.total,
                    productoReferencia = pro.productoReferencia,
                    cantidadVenta = pro.cantidadVenta,
                    consecutivoPromocion = pro.consecutivoPromocion,
                    idIncidenciaCliente = pro.idIncidenciaCliente,
                    considerar = considerar,
                    idRemisionTicket = remision.idRemision
                });

                // Products with a price of 0 are painted red and excluded from the CFDI. The same
                // warning text is shown again for each such product.
                if (considerar.Equals("0"))
                {
                    dgvProductos.Rows[dgvProductos.Rows.Count - 1].DefaultCellStyle.BackColor = Color.IndianRed;
                    Mensajes.mostrarOcultarMensaje(true, lblMensaje, "Los productos marcados no serán considerados en la generación del CFDI.", Color.IndianRed);
                }
            }
            // The count label counts every row in the grid, including products of elements loaded
            // earlier.
            calcularTotales(false);
            lblNumeroProductos.Text = dgvProductos.Rows.Count.ToString();
        }

        /// <summary>
        /// Works like the remision overload, but labels the element "T-" plus five digits, uses
        /// ticket.monto as its amount and sets idIncidenciaCliente to 0.
        /// </summary>
        private void cargarConceptos(Ticket ticket, bool esPrincipal, bool agregandoLibre = false)
        {
            if (dgvElementos.Columns.Count == 0)
            {
                return;
            }

            var considerar = "1";
            var codigoFactura = ticket.codigoFactura == null ? "" : ticket.codigoFactura.codigoFacturacion;
            object[] row = {
                "0",
                ticket.idTicket,
                "T-"+ticket.consecutivo.ToString("00000"),
                ticket.fechaCreacion.ToShortDateString(),
                TipoElemento.Ticket,
                codigoFactura,
                esPrincipal ? "1" : "0",
                ticket.monto,
                "Ver"
            };

            if (!agregandoLibre)
            {
                dgvElementos.Rows.Add(row);
            }

            foreach (var pro in ticket.productosTicket)
            {
                considerar = "1";
                if (pro.precio == 0)
                {
                    considerar = "0";
                }

                row= new object[]{
                
                    pro.idProducto,
                    pro.codigoInterno,
                    pro.cantidad,
                    pro.descripcion,
                    pro.precio.ToString("N"),
                    pro.iva,
                    pro.total.ToString("N"),
                    pro.productoReferencia,
                    pro.cantidadVenta,
                    pro.precio.ToString("N"),
                    pro.total.ToString("N"),
                    pro.consecutivoPromocion,
                    0,
                    considerar,
                    ticket.idTicket,
                    "1"
                };
                dgvProductos.Rows.Add(row);

                productosOriginales.Add(new ProductoSeccionFactura
                {
                    idProducto = pro.idProducto,
                    codigoInterno = pro.codigoInterno,
                    cantidad = pro.cantidad,
                    descripcion = pro.descripcion,
                    precio = pro.precio,
                    iva = pro.iva,
                    total = pro.total,
                    productoReferencia = pro.productoReferencia,
                    cantidadVenta = pro.cantidadVenta,
                    consecutivoPromocion = pro.consecutivoPromocion,
                    idIncidenciaCliente = 0,
                    considerar = considerar,
                    idRemisionTicket = ticket.idTicket
                });

                if (considerar.Equals("0"))
                {
                    dgvProductos.Rows[dgvProductos.Rows.Count - 1].DefaultCellStyle.BackColor = Color.IndianRed;
                    Mensajes.mostrarOcultarMensaje(true, lblMensaje, "Los productos marcados no serán considerados en la generación del CFDI.", Color.IndianRed);
                }
            }
            calcularTotales(false);
            lblNumeroProductos.Text = dgvProductos.Rows.Count.ToString();
        }

        /// <summary>
        /// Fills the receiver fields from a fiscal record. Regimen and CFDI use come from the
        /// record, but a stored document's own values override them.
        /// </summary>
        private void cargarDatosReceptor(DatosFiscales datosFiscales)
        {
            txtRfcReceptor.Text = datosFiscales.rfc;
            txtNombreReceptor.Text = datosFiscales.nombreRazonSocial;
            cargarComboDatosFiscales(datosFiscales, true, 0);
            // The address joins street, exterior number, neighborhood, postal code, municipality,
            // state and country in that order. municipio, estado and pais must not be null.
            txtDireccion.Text = string.Format("{0} No.{1}, {2}, C.P.{3}, {4}, {5}, {6}"
                    , datosFiscales.calle
                    , datosFiscales.numeroExterior
                    , datosFiscales.colonia
                    , datosFiscales.codigoPostal
                    , datosFiscales.municipio.descripcion
                    , datosFiscales.estado.descripcion
                    , datosFiscales.pais.descripcion);
            txtDomicilioFiscalReceptor.Text = datosFiscales.codigoPostal;
            // The first email is always the start of the text; the second and third are appended
            // with ";" only when they are not blank.
            StringBuilder stCorreos = new StringBuilder(datosFiscales.correo);
            if (datosFiscales.correo2 != null && datosFiscales.correo2.Trim().Length > 0)
            {
                stCorreos.Append(";" + datosFiscales.correo2);
            }
            if (datosFiscales.correo3 != null && datosFiscales.correo3.Trim().Length > 0)
            {
                stCorreos.Append(";" + datosFiscales.correo3);
            }
            txtCorreo.Text = stCorreos.ToString();
            cboRegimenFiscalReceptor.SelectedValue = datosFiscales.regimenFiscal;
            cboUsoCfdi.SelectedValue = datosFiscales.usoCfdi;
            if (documento != null)
            {
                cboRegimenFiscalReceptor.SelectedValue = documento.regimenFiscal;
                cboUsoCfdi.SelectedValue = documento.usoCfdi;
            }

            // Name and email start read-only and gray. Only a generic RFC from Listas.rfcGenericos
            // unlocks them.
            txtNombreReceptor.ReadOnly = true;
            txtCorreo.ReadOnly = true;
            txtNombreReceptor.BackColor = SystemColors.ControlLight;
            txtCorreo.BackColor = SystemColors.ControlLight;
            // For a generic RFC the email is always editable, and the name is editable only before
            // stamping. A stored document supplies the generic name and a lowercased email, and a
            // stamped document also locks the fiscal-data combo.
            if (Listas.rfcGenericos().Contains(datosFiscales.rfc))
            {
                txtNombreReceptor.BackColor = SystemColors.ActiveCaption;
                txtCorreo.BackColor = SystemColors.ActiveCaption;
                txtCorreo.ReadOnly = false;
                if (documento == null || (documento != null && !documento.timbrado))
                {
                    txtNombreReceptor.ReadOnly = false;
                }

                if (documento != null)
                {
                    txtNombreReceptor.Text = documento.razonSocialGenerica;
                    txtCorreo.Text = documento.correoGenerico.ToLower();
                    if (documento.timbrado)
                    {
                        cboDatosFiscales.Enabled = false;
                    }
                }
            }
        }
    }
}
