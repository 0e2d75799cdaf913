/*
 * Loads, shows and prepares for invoicing the Contpaqi invoice document of a remision, a ticket or
 * a free-form element, then opens itself as a modal dialog. Each inicializar overload sets
 * tipoElemento and loads the configuration, then builds a Documento query from the configured
 * serie and concept. For a remision or ticket, an element that belongs to a consolidated invoice
 * is redirected to that invoice. The method then fetches any stored document and fills fiscal
 * data, sections and products before ShowDialog. The steps share state through documento,
 * datosFiscales, listadoDatosFiscales, the two section lists and productosSeccion. The F7 and F9
 * hotkeys are attached only while the document is not stamped.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Domain.Models;
using Common.ValueObjects;
using Common.Entities;
using Common.Catalogs;
using Common.Utilidades;
using Common.Cache;
using Common.Contpaqi;
using Domain.ApiConsumer;
using Common.Objetos;
using Domain.Utilidades;
using Common.Facturacion40;
using Common.Response;
using Common.Delegados;
using System.IO;
using FontAwesome.Sharp;
using Common.Mensajes;
using Presentation.Utilidades;
using Domain.Helper;
using Common.Contracts;
using Newtonsoft.Json;
using WinSCP;

namespace Presentation.Formularios
{
    public partial class frmFacturacionContpaqi : Form, IOpenerRegresoProducto
    {
        private List<ProductoSeccionFactura> productosOriginales = new List<ProductoSeccionFactura>();
        /// <summary>
        /// Gathers the products of each section read from a stored document, one AddRange per
        /// section.
        /// </summary>
        private List<ProductoSeccionFactura> productosSeccion = new List<ProductoSeccionFactura>();
        private CatalogosFacturacionModelo catalogosFacturacionModelo = new CatalogosFacturacionModelo();
        private RemisionModelo remisionModelo = new RemisionModelo();
        private ProductoModelo productoModelo = new ProductoModelo();
        private TicketModelo ticketModelo = new TicketModelo();
        private CFDIComprobanteModelo cFDIComprobanteModelo = new CFDIComprobanteModelo();
        private Remision remision = null;
        private RemisionDTO remisionDTO = null;
        private Ticket ticket = null;
        private string rutaBase = AppDomain.CurrentDomain.BaseDirectory + "/";
        private List<string> comprobantesRemision = null;
        private Comprobante40 comprobanteTmp = null;
        private DatosFiscales datosFiscales = null;
        private ClienteModelo clienteModelo = new ClienteModelo();
        private ConfiguracionContpaqi configuracion;
        private Documento documento;
        private int validacionConsecutivo = 0;
        private int validacionFolio = 0;
        private double validaCantidad = 0;
        private TipoElemento tipoElemento;
        /// <summary>
        /// Holds the single default section built when no stored document exists; seccionesFactura
        /// holds the sections that come with a stored document.
        /// </summary>
        private List<SeccionFactura> seccionesOriginales = new List<SeccionFactura>();
        private List<SeccionFactura> seccionesFactura = new List<SeccionFactura>();
        private List<string> listaErrores = new List<string>();
        private bool vieneDeEnvio = false;
        private DFacturas dFacturas = new DFacturas();
        private DateTime startTime;
        private ElementoFacturaDTO elementoFacturaDTO = null;
        private ConfiguracionCorreo configuracionCorreo = null;
        /// <summary>
        /// Filled by formatoDefault in the constructor: silver cells, Arial 9.75 and cadet-blue
        /// selection.
        /// </summary>
        DataGridViewCellStyle dataGridViewCellStyleDefault = new DataGridViewCellStyle();
        /// <summary>
        /// The remision or ticket id passed in; for a free-form document it is the id returned by
        /// the stored document instead of the parameter.
        /// </summary>
        long idElementoFacturar = 0;
        /// <summary>
        /// Backing list of cboDatosFiscales; cargarDatosFiscales replaces it with a fresh list, and
        /// cargarComboDatosFiscales either appends to it or swaps it for the client's full list.
        /// </summary>
        private List<CatalogoDatosFiscales> listadoDatosFiscales = new List<CatalogoDatosFiscales>();
        /// <summary>
        /// Set to true only by the free-form overload of inicializar.
        /// </summary>
        public bool esLibre = false;
        private int consecutivoElementoLibre = 0;

        private IContainer components = null;
        private TextBox txtFolio;
        private Label lblFolio;
        private Panel panelComprobante;
        private Label lblSerie;
        private Label lblFormaPago;
        private ComboBox cboFormaPago;
        private Label lblMetodoPago;
        private ComboBox cboMetodoPago;
        private Label lblMoneda;
        private ComboBox cboMoneda;
        private Panel panelReceptor;
        private Label label1;
        private TextBox txtNombreReceptor;
        private ComboBox cboRegimenFiscalReceptor;
        private Label lblReceptor;
        private TextBox txtRfcReceptor;
        private Label lblUsoCFDI;
        private ComboBox cboUsoCfdi;
        private Label lblTotal;
        private TextBox txtTotal;
        private TextBox txtSerie;
        private TextBox txtDireccion;
        private Label lblDomicilio;
        private Button btnFacturar;
        private FlowLayoutPanel layoutBotones;
        private Button btnEnviar;
        private Panel panelParametro;
        private TextBox txtConsecutivoElemento;
        private Button btnComprobantes;
        private TextBox txtCorreo;
        private Label lblCorreo;
        private Label lblCodigoPostal;
        private TextBox txtDomicilioFiscalReceptor;
        private DataGridView dgvProductos;
        private Button btnGenerarDocumentos;
        private Button btnDatosFiscales;
        private Label lblMensaje;
        private DataGridView dgvElementos;
        private ComboBox cboElemento;
        private Label lblDatosEmpresa;
        private Label lblElemento;
        private Label lblConsecutivo;
        private Label lblFechaElemento;
        private DateTimePicker txtFechaElemento;
        private Button btnProgramar;
        private Label lblNumeroProductos;
        private PictureBox pbProcesando;
        private TextBox txtObservaciones;
        private Label lblObservaciones;
        private DataGridView dgvSecciones;
        private CheckBox chkSeccionar;
        private TextBox txtMontoSeccionar;
        private Panel panelSecciones;
        private TextBox txtTotalSecciones;
        private Button btnCalcularSecciones;
        private Button btnDeshacer;
        private Button btnRefrescar;
        private CheckBox chkOmitirMensajesError;
        private Label lblNumeroSecciones;
        private ComboBox cboDatosFiscales;
        private Button btnAgregarSeccion;
        private Label lblMensajesProductos;
        private TextBox txtCodigo;
        private Label lblCodigo;
        private CheckBox chkAgregarSeccion;
        private DataGridViewTextBoxColumn colIdProducto;
        private DataGridViewTextBoxColumn colCodigo;
        private DataGridViewTextBoxColumn colCantidad;
        private DataGridViewTextBoxColumn colDescripcion;
        private DataGridViewTextBoxColumn colPrecio;
        private DataGridViewTextBoxColumn colIva;
        private DataGridViewTextBoxColumn colImporte;
        private DataGridViewTextBoxColumn colIdProductoReferenciado;
        private DataGridViewTextBoxColumn colCantidadVenta;
        private DataGridViewTextBoxColumn colPrecioTmp;
        private DataGridViewTextBoxColumn colTmpImporte;
        private DataGridViewTextBoxColumn colConsecutivoPromocion;
        private DataGridViewTextBoxColumn colIdIncidenciaCliente;
        private DataGridViewTextBoxColumn colConsiderar;
        private DataGridViewTextBoxColumn idElemento;
        private DataGridViewTextBoxColumn colIdSeccionFactura;
        private DataGridViewTextBoxColumn colNumeroSeccion;
        private DataGridViewTextBoxColumn colSerie;
        private DataGridViewTextBoxColumn colFolio;
        private DataGridViewTextBoxColumn colMonto;
        private DataGridViewTextBoxColumn colTimbrado;
        private DataGridViewTextBoxColumn colIdDocumentoContpaq;
        private DataGridViewTextBoxColumn colIdElementoSeccion;
        private DataGridViewTextBoxColumn colIdElemento;
        private DataGridViewTextBoxColumn colFolioElemento;
        private DataGridViewTextBoxColumn colFechaElemento;
        private DataGridViewTextBoxColumn coltipoElemento;
        private DataGridViewTextBoxColumn colCodigoFacturacion;
        private DataGridViewTextBoxColumn colEsPrincipal;
        private DataGridViewTextBoxColumn colMontoElemento;
        private DataGridViewTextBoxColumn colPagos;

        public frmFacturacionContpaqi()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the designer's controls already exist when the
            // default cell style is built.
            formatoDefault();
            // Gives the processing image the grid's background so it blends in when drawn over
            // dgvElementos.
            pbProcesando.BackColor = dgvElementos.BackgroundColor;
        }

        private void formatoDefault()
        {
            dataGridViewCellStyleDefault.BackColor = Color.Silver;
            dataGridViewCellStyleDefault.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyleDefault.ForeColor = Color.Black;
            dataGridViewCellStyleDefault.SelectionBackColor = Color.CadetBlue;
            dataGridViewCellStyleDefault.SelectionForeColor = Color.White;
        }

        private void cargarCombo()
        {
            // Calls mostrarNombresEnum before binding, then keeps only TICKET, REMISION and LIBRE,
            // ordered by descending numeric value; Distinct drops enum members that share a value.
            Common.Utils.Utils.mostrarNombresEnum(cboElemento);
            cboElemento.DataSource = Enum.GetValues(typeof(TipoElemento)).OfType<TipoElemento>().Distinct().OrderByDescending(x => (int)x).Where(x => x == TipoElemento.TICKET || x == TipoElemento.REMISION || x == TipoElemento.LIBRE).ToList();
        }

        /// <summary>
        /// Returns 0 on every path, including after the dialog closes. The configuration must load
        /// first because the Documento query reads configuracion.serie and codigoConcepto.
        /// </summary>
        public int inicializar(long idDocumentoContpaqi, long idElemento, IWin32Window owner)
        {
            // Free-form documents skip the payment check and permission loading done for
            // remisions and tickets.
            esLibre = true;
            tipoElemento = TipoElemento.LIBRE;
            cargarConfiguracion();

            if (configuracion == null)
            {
                Mensajes.alert("No se pudo cargar la configuración del Contpaqi. Favor de validar.", Text);
                return 0;
            }
            documento = new Documento
            {
                elemento = TipoElemento.LIBRE,
                idElemento = idElemento,
                serie = configuracion.serie,
                idSucursal = UsuarioLoginCache.sucursalActual.idSucursal,
                codigoConcepto = configuracion.codigoConcepto,
                idDocumentoContpaqi = idDocumentoContpaqi
            };

            // The lookup returns a replacement Documento, or null when nothing is stored for this
            // id, so later code checks documento again.
            documento = cFDIComprobanteModelo.obtenerDocumentoContpaqi(documento);

            if (documento != null)
            {
                idElementoFacturar = documento.idElemento;
                consecutivoElementoLibre = documento.consecutivoElemento;
                // Re-fetches the fiscal record by its id, with porIdDatosFiscales true, and
                // replaces the partial object that came with the document.
                documento.datosFiscales = clienteModelo.obtenerDatosFiscales(0, documento.datosFiscales.idDatosFiscales, true, "", false);
                seccionesFactura = documento.secciones;
                // Because tipoElemento is already LIBRE, mostrarSecciones also colours stamped
                // sections and switches the buttons here.
                mostrarSecciones(seccionesFactura);

                foreach(SeccionFactura seccion in seccionesFactura)
                {
                    productosSeccion.AddRange(seccion.productos);
                }
            }
            else
            {
                Mensajes.alert("No se encontró información del documento.\nFavor de validar.", Text);
                return 0;
            }

            // The combo ends up holding only the document's own fiscal record, selected.
            cargarComboDatosFiscales(documento.datosFiscales, true, 0);
            cargarConceptosProductos(true);
            // Blocks until the dialog closes.
            ShowDialog(owner);
            return 0;
        }

        public int inicializar(Remision remision, bool vieneDeEnvio, bool frenteEnvioCobroPagado, IWin32Window owner)
        {
            this.vieneDeEnvio = vieneDeEnvio;
            // The combo must be bound before SelectedItem is set, or the REMISION value would not
            // be found in its DataSource.
            cargarCombo();
            tipoElemento = TipoElemento.REMISION;
            cboElemento.SelectedItem = TipoElemento.REMISION;
            idElementoFacturar = remision.idRemision;
            cargarConfiguracion();           

            if (configuracion == null)
            {
                Mensajes.alert("No se pudo cargar la configuración del Contpaqi. Favor de validar.", Text);
                return 0;
            }

            // Shows the configured serie and, in the header label, only the company file name plus
            // the concept code.
            datosConfiguracion();
            this.remision = remision;

            documento = new Documento
            {
                elemento = TipoElemento.REMISION,
                idElemento = remision.idRemision,
                serie = configuracion.serie,
                idSucursal = UsuarioLoginCache.sucursalActual.idSucursal,
                codigoConcepto = configuracion.codigoConcepto
            };

            // If the remision is part of a consolidated invoice, the query switches to the
            // consolidated id with SIN_ELEMENTO, so the combined document is loaded instead of one
            // for the remision alone.
            elementoFacturaDTO = cFDIComprobanteModelo.validarElementoExistenteTimbrado(documento.idElemento, documento.elemento);

            if(elementoFacturaDTO != null)
            {
                if(elementoFacturaDTO.consolidado)
                {
                    documento.idElemento = elementoFacturaDTO.idElementoConsolidado;
                    documento.elemento = TipoElemento.SIN_ELEMENTO;
                }
            }
            
            documento = cFDIComprobanteModelo.obtenerDocumentoContpaqi(documento);


            if (documento != null)
            {
                // With a stored document the combo shows only its fiscal record; without one it is
                // filled with every fiscal record linked to the remision's client.
                documento.datosFiscales = clienteModelo.obtenerDatosFiscales(0, documento.datosFiscales.idDatosFiscales, true, "",false);
                cargarComboDatosFiscales(documento.datosFiscales, true, 0);
            }
            else
            {
                cargarComboDatosFiscales(null, false, remision.cliente.idCliente);
            }

            // The datosFiscales field is set here only when the stored document points to a record
            // with id above zero; otherwise it stays null until the user picks one.
            if (documento != null && documento.datosFiscales != null && documento.datosFiscales.idDatosFiscales > 0)
            {
                datosFiscales = clienteModelo.obtenerDatosFiscales(0, documento.datosFiscales.idDatosFiscales, true, "",false);

                if (datosFiscales != null)
                {
                    cboDatosFiscales.SelectedValue = datosFiscales.idDatosFiscales;
                }
            }
            else
            {
                // With no stored fiscal data and several records for the client, the user is told
                // how many exist, e.g. 3, and must choose; with exactly one it is already selected
                // by the combo loader.
                if(listadoDatosFiscales != null && listadoDatosFiscales.Count() > 1)
                {
                    Mensajes.alert(string.Format("El cliente tiene ligado {0} datos fiscales.\nFavor de seleccionar el correcto.", listadoDatosFiscales.Count()), Text);
                }
            }

            DialogResult resultado = DialogResult.No;

            // Only when there is neither stored fiscal data nor a document. No disables the
            // buttons and closes before ShowDialog; Yes continues so the user can pick a record
            // with F7.
            if (datosFiscales == null && documento == null)
            {
                resultado = MessageBox.Show("No se tienen datos fiscales para el cliente de la remision. Favor de selecciona la opción deseada.\n\nSi: Seleccionar datos fiscales del catálogo.\nNo: Editar el cliente para agregar los datos fiscales.",
                    "", MessageBoxButtons.YesNo);
                if (resultado == DialogResult.No)
                {
                    layoutBotones.Enabled = false;
                    this.Close();
                    return 0;
                }
            }

            cargarCatalogos(documento);

            if(datosFiscales != null)
            {
                cargarDatosReceptor(datosFiscales);
            }
            else
            {
                // Without a selected record, the stored document's own fiscal id is loaded and
                // shown as the receptor.
                if (documento != null) { cargarDatosFiscales(0, documento.datosFiscales.idDatosFiscales, true); }
            }

            // A new or unstamped document must pass the payment check and gets the F7/F9 hotkeys
            // and the fiscal-data button; a stamped one skips all three.
            if (documento == null || (documento != null && !documento.timbrado))
            {
                // A paid flag from the sending screen overrides the remision's own pagado value;
                // false falls back to it.
                bool pagado = frenteEnvioCobroPagado ? frenteEnvioCobroPagado : remision.pagado;
                // On failure the method returns before ShowDialog, so the form is never displayed.
                if (!validaFechaPago(pagado, remision.fechaCreacion))
                {
                    return 0;
                }
                KeyPreview = true;
                KeyDown += new KeyEventHandler(FrmFacturacionContpaqi_KeyDown);
                btnDatosFiscales.Visible = true;
            }

            // Sections are sized from the remision total, which also decides whether splitting is
            // allowed.
            cargarSecciones(documento, remision.total, false);

            if (documento != null && documento.elemento == TipoElemento.SIN_ELEMENTO)
            {
                if (documento.elementos != null && documento.elementos.Count() > 0)
                {
                    foreach (ElementoFactura elemento in documento.elementos)
                    {
                        // For a consolidated document, each stored element is added back through
                        // buscarElemento. Its date is passed as a six-digit yyMMdd integer, and
                        // esPrincipal equal to 1 marks the main element.
                        buscarElemento(elemento.tipoElemento, int.Parse(elemento.fechaElemento.ToString("yyMMdd")), 0, elemento.idElemento, false, elemento.esPrincipal == 1);
                    }
                }
            }
            else
            {
                cargarConceptos(remision, true);
            }

            //Carga de permisos
            btnFacturar.Enabled = UsuarioLoginCache.permisos.Contains("VEN_CFDI_GENERAR");
            btnComprobantes.Enabled = UsuarioLoginCache.permisos.Contains("VEN_CFDI_VER_DOC");
            btnEnviar.Enabled = UsuarioLoginCache.permisos.Contains("VEN_CFDI_ENVI_DOC");

            dgvProductos.ClearSelection();
            procesarFilaProductosElementos();

            ShowDialog(owner);
            
            return 0;
        }

        private bool validaFechaPago(bool pagado, DateTime fechaRemision)
        {
            // Months are compared as yyyyMM integers, so any different month or year gives unequal
            // values and triggers the prompt. The day of the month is ignored.
            var mesActual = int.Parse(DateTime.Now.ToString("yyyyMM"));
            var mesFechaRemision = int.Parse(fechaRemision.ToString("yyyyMM"));

            if(pagado)
            {
                if (mesActual != mesFechaRemision)
                {
                    if (MessageBox.Show("El mes del elemento es distinto al mes en curso.\n¿Desea continuar?", "Generación de facturas", MessageBoxButtons.YesNo) == DialogResult.No)
                        return false;
                }
            }
            else
            {
                // An unpaid element is always rejected, whatever its date.
                Mensajes.alert("El elemento no esta pagado, no se puede continuar con su facturación.", "Generación de facturas");
                return false;
            }
            return true;
        }
        /// <summary>
        /// Loads the mail settings, then the Contpaqi settings for the current system, machine name
        /// and branch. Any exception leaves configuracion null, which each inicializar overload
        /// checks before going on.
        /// </summary>
        private void cargarConfiguracion() 
        {
            try
            {
                configuracionCorreo = new ConfiguracionModelo().configuracionCorreo("001");
                configuracion = cFDIComprobanteModelo.obtenerConfiguracionContpaqi(UsuarioLoginCache.sistema, Environment.MachineName, UsuarioLoginCache.sucursalActual.idSucursal);
            }
            catch(Exception e) { configuracion = null; }
        }

        private void cargarSecciones(Documento documento, double total, bool esOriginal)
        {
            // The panel, the refresh button and the error checkbox start disabled and are enabled
            // again below only in the cases that allow them.
            panelSecciones.Enabled = false;
            btnRefrescar.Enabled = false;
            chkOmitirMensajesError.Enabled = false;

            if(esOriginal)
            {
                // Redraws the default section kept from the first load.
                mostrarSecciones(seccionesOriginales);
            }
            else
            {
                if(documento == null)
                {
                    if(!chkSeccionar.Checked)
                    {
                        // A new, unsplit element gets one section carrying the whole total, the
                        // configured serie, an empty folio and a not-stamped flag.
                        seccionesOriginales.Add(new SeccionFactura { idSeccionFactura = 0, numeroSeccion = 1, serie = configuracion.serie, folio = "", monto = total, timbrado = 0, idDocumentoContpaq = 0 });
                        mostrarSecciones(seccionesOriginales);
                    }
                }
            }            

            // Splitting is offered only for totals of 2000 or more, e.g. 1999.99 keeps the panel
            // disabled; a stored document can still disable it again below.
            if (total >= 2000)
            {
                panelSecciones.Enabled = true;
            }
            

            if (documento != null && documento.seccionada && documento.secciones != null && documento.secciones.Count() > 0)
            {
                // A stored split document restores its sections and products, locks the split
                // panel and enables refresh and error skipping.
                chkSeccionar.Checked = true;
                seccionesFactura = documento.secciones;
                mostrarSecciones(seccionesFactura);
                panelSecciones.Enabled = false;

                foreach(SeccionFactura seccion in seccionesFactura)
                {
                    productosSeccion.AddRange(seccion.productos);
                }

                btnRefrescar.Enabled = true;
                chkOmitirMensajesError.Enabled = true;
                chkAgregarSeccion.Checked = documento.seccionadaLibre;
            }

            if(documento != null && !documento.seccionada)
            {
                panelSecciones.Enabled = false;
            }

            // Once a stored document is split, adding sections and editing products are blocked.
            if(documento != null && (documento.seccionada || documento.seccionadaLibre))
            {
                chkAgregarSeccion.Enabled = false;
                btnAgregarSeccion.Enabled = false;
                dgvProductos.ReadOnly = true;
            }

            calcularTotalSecciones();
            validarSeccionesTimbradas();
            dgvSecciones.ClearSelection();
        }

        private void validarSeccionesTimbradas()
        {
            int contador = 0;
            foreach(DataGridViewRow row in dgvSecciones.Rows)
            {
                // Compares the cell's text, so a stamped flag stored as the number 1 or the string
                // "1" both match.
                if(row.Cells["colTimbrado"].Value.ToString().Equals("1"))
                {
                    contador++;
                    row.Cells["colTimbrado"].Style.BackColor = Color.SeaGreen;
                    row.Cells["colSerie"].Style.BackColor = Color.SeaGreen;
                    row.Cells["colFolio"].Style.BackColor = Color.SeaGreen;
                }
            }

            // When every section is stamped the form switches to view/send mode and hides
            // invoicing; an empty grid, as while Deshacer reloads the sections, has nothing stamped.
            if (contador > 0 && contador == dgvSecciones.Rows.Count)
            {
                btnFacturar.Visible = false;
                btnComprobantes.Visible = true;
                btnEnviar.Visible = true;
                btnDatosFiscales.Visible = false;
                chkOmitirMensajesError.Enabled = false;
                dgvProductos.ReadOnly = true;
            }
            else
            {
                // Otherwise invoicing stays available; btnDatosFiscales keeps whatever visibility
                // it already had.
                btnFacturar.Visible = true;
                btnComprobantes.Visible = false;
                btnEnviar.Visible = false;
                chkOmitirMensajesError.Enabled = true;
            }
        }

        /// <summary>
        /// Appends rows without clearing the grid. The value order must match the column order: id,
        /// number, serie, folio, amount, stamped flag, Contpaqi document id and element id.
        /// </summary>
        private void mostrarSecciones(List<SeccionFactura> seccionesOriginales)
        {
            foreach(SeccionFactura seccionOriginal in seccionesOriginales)
            {
                dgvSecciones.Rows.Add(new object[] {seccionOriginal.idSeccionFactura, seccionOriginal.numeroSeccion, seccionOriginal.serie, seccionOriginal.folio, seccionOriginal.monto,
                    seccionOriginal.timbrado, seccionOriginal.idDocumentoContpaq, seccionOriginal.idElemento});
            }

            // For remisions and tickets, cargarSecciones runs this validation itself after its own
            // changes.
            if(tipoElemento == TipoElemento.LIBRE)
            {
                validarSeccionesTimbradas();
                dgvSecciones.ClearSelection();
            }
        }

        private void datosConfiguracion()
        {
            if(configuracion != null)
            {
                txtSerie.Text = configuracion.serie;
                lblDatosEmpresa.Text = "Empresa:" + Path.GetFileName(configuracion.SdkRutaEmpresa) + ", Concepto:" + configuracion.codigoConcepto;
            }                                   
        }

        /// <summary>
        /// Unlike the other overloads this one returns nothing; its steps mirror the remision
        /// overload, using the ticket amount and its pagado flag.
        /// </summary>
        public void inicializar(Ticket ticket, IWin32Window owner)
        {
            cargarCombo();
            tipoElemento = TipoElemento.TICKET;
            cboElemento.SelectedItem = TipoElemento.TICKET;
            idElementoFacturar = ticket.idTicket;
            // The element date shown is the ticket's creation date.
            txtFechaElemento.Value = ticket.fechaCreacion;
            cargarConfiguracion();

            

            if(configuracion== null)
            {
                Mensajes.alert("No se pudo cargar la configuración del Contpaqi. Favor de validar.", Text);
                return;
            }

            datosConfiguracion();
            this.ticket = ticket;

            documento = new Documento
            {
                elemento = TipoElemento.TICKET,
                idElemento = this.ticket.idTicket,
                serie = configuracion.serie,
                idSucursal = UsuarioLoginCache.sucursalActual.idSucursal,
                codigoConcepto = configuracion.codigoConcepto
            };

            // Same consolidated-invoice redirect as for remisions, so a ticket inside a combined
            // invoice opens that invoice.
            elementoFacturaDTO = cFDIComprobanteModelo.validarElementoExistenteTimbrado(documento.idElemento,documento.elemento);

            if (elementoFacturaDTO != null)
            {
                if (elementoFacturaDTO.consolidado)
                {
                    documento.idElemento = elementoFacturaDTO.idElementoConsolidado;
                    documento.elemento = TipoElemento.SIN_ELEMENTO;
                }
            }            
            
            documento = cFDIComprobanteModelo.obtenerDocumentoContpaqi(documento);
            // Catalogs load even when no document is stored, with documento null.
            cargarCatalogos(documento);

            if (documento != null && documento.elemento == TipoElemento.SIN_ELEMENTO)
            {
                if (documento.elementos != null && documento.elementos.Count() > 0)
                {
                    foreach (ElementoFactura elemento in documento.elementos)
                    {
                        buscarElemento(elemento.tipoElemento, int.Parse(elemento.fechaElemento.ToString("yyMMdd")), 0, elemento.idElemento, false, elemento.esPrincipal == 1);
                    }
                }
            }
            else
            {
                cargarConceptos(ticket, true);
            }
            btnFacturar.Enabled = UsuarioLoginCache.permisos.Contains("VEN_CFDI_GENERAR");
            btnComprobantes.Enabled = UsuarioLoginCache.permisos.Contains("VEN_CFDI_VER_DOC");
            btnEnviar.Enabled = UsuarioLoginCache.permisos.Contains("VEN_CFDI_ENVI_DOC");

            if (documento != null)
            {
                // A stored document's receptor is reloaded by its fiscal id.
                cargarDatosFiscales(0, documento.datosFiscales.idDatosFiscales, true);
            }

            // Here the hotkeys are attached before the payment check; a failed check still returns
            // before ShowDialog, so the form is not shown.
            if (documento == null || (documento != null && !documento.timbrado))
            {
                KeyPreview = true;
                KeyDown += new KeyEventHandler(FrmFacturacionContpaqi_KeyDown);
                btnDatosFiscales.Visible = true;
                if (!validaFechaPago(ticket.pagado, ticket.fechaCreacion))
                {
                    return;
                }
            }

            // The ticket amount drives the default section and the 2000 split threshold.
            cargarSecciones(documento, ticket.monto, false);
            dgvProductos.ClearSelection();
            procesarFilaProductosElementos();
            ShowDialog(owner);
        }

        /// <summary>
        /// Reaches the form only because KeyPreview is switched on when the hotkeys are attached.
        /// F7 opens the fiscal-data catalog and loads the chosen record by id.
        /// </summary>
        private void FrmFacturacionContpaqi_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.F7)
            {
                frmCatalogoDatosFiscales frmCatalogoDatosFiscales = new frmCatalogoDatosFiscales();
                (long idDatosFiscales, long idCliente, bool porIdDatosFiscales) = frmCatalogoDatosFiscales.inicializar(this);
                cargarDatosFiscales(idCliente, idDatosFiscales, true);
            }
            if (e.KeyData == Keys.F9)
            {
                // F9 opens the product list, which can send products back through
                // IOpenerRegresoProducto.
                obtenerProductos();
            }
        }

        private void obtenerProductos()
        {
            this.abrirFormulario<frmProductos>(true);
        }

        private void abrirFormulario<MyForm>(bool permiteRegreso) where MyForm : Form, new()
        {
            // Reuses a window of this type the form already owns; Show(this) below makes new
            // windows owned, so repeated F9 presses bring back the same one.
            Form formulario = OwnedForms.OfType<MyForm>().FirstOrDefault();
            if (formulario == null)
                formulario = new MyForm();

            if(permiteRegreso)
            {
                // Return button and quantity fields appear only while txtCodigo is enabled, and
                // this form is registered to receive the chosen product.
                if(formulario.Name.Equals("frmProductos"))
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
        private void cargarDatosFiscales(long idCliente, long idDatosFiscales, bool porIdDatosFiscales)
        {
            // A client id of -1 ends the call before anything is cleared, so the current fiscal
            // data stays as it was.
            if (idCliente == -1)
                return;

            // The list and the combo are emptied before the lookup, so a failed lookup leaves the
            // combo blank and shows an alert.
            listadoDatosFiscales = new List<CatalogoDatosFiscales>();
            cboDatosFiscales.DataSource = null;
            datosFiscales = clienteModelo.obtenerDatosFiscales(idCliente, idDatosFiscales, porIdDatosFiscales,"",false);

            if (datosFiscales == null)
            {
                Mensajes.alert("No se pudo encontrar la información fiscal. Favor de validar.", Text);
                return;
            }

            cargarComboDatosFiscales(datosFiscales, porIdDatosFiscales, 0);
            cargarDatosReceptor(datosFiscales);
            // Any successful load enables invoicing.
            btnFacturar.Enabled = true;
        }

        private void cargarComboDatosFiscales(DatosFiscales datosFiscales, bool porIdDatosFiscales, long idCliente)
        {
            cboDatosFiscales.ValueMember = "idDatosFiscales";
            cboDatosFiscales.DisplayMember = "rfc";

            if (listadoDatosFiscales == null)
                listadoDatosFiscales = new List<CatalogoDatosFiscales>();

            // By id, the single record is appended to the current list, which cargarDatosFiscales
            // has just reset. Otherwise the list is replaced by every record of the client; this
            // path reads datosFiscales, so it must not be null.
            if(porIdDatosFiscales)
            {
                listadoDatosFiscales.Add(new CatalogoDatosFiscales { idDatosFiscales = datosFiscales.idDatosFiscales, rfc= datosFiscales.rfc, nombreRazonSocial = datosFiscales.nombreRazonSocial  });
            }
            else
            {
                listadoDatosFiscales = clienteModelo.obtenerDatosFiscales(idCliente);
            }
            
            cboDatosFiscales.DataSource = listadoDatosFiscales;
            // The first record is selected; an empty or null list leaves nothing selected.
            if(listadoDatosFiscales != null && listadoDatosFiscales.Count() > 0)
                cboDatosFiscales.SelectedValue = listadoDatosFiscales.FirstOrDefault().idDatosFiscales;
        }
    }
}
