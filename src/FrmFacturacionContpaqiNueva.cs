/*
 * A Windows Forms dialog that loads, shows and prepares an electronic invoice document for a
 * remision, a ticket, an existing invoice or a consolidated group of elements. Each constructor
 * first calls the parameterless inicializar to build the controls, then an overload that reads the
 * configuration, looks up any stored Documento, loads fiscal data, sections and products, and
 * opens the form modally. Most state is shared through fields: configuracion, documento,
 * tipoElemento, idElementoFacturar, datosFiscales and the section and product lists. Because each
 * overload ends in ShowDialog, the constructors do not return until the user closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common.Entities;
using Common.Objetos;
using Domain.Models;
using System.IO.Compression;
using FontAwesome.Sharp;
using Common.ValueObjects;
using Common.Cache;
using Common.Facturacion40;
using Common.Utils;
using Common.Contracts;
using Common.Catalogs;
using Common.Delegados;
using Common.Contpaqi;
using Common.Util;

namespace Presentation.Formularios
{
    public partial class frmFacturacionContpaqiNueva : Form, IOpenerRegresoProducto, IOpenerFacturas
    {
        #region Variables
        /// <summary>
        /// Filled by cargarConfiguracion; when it stays null the initializer overloads return false
        /// before any lookup, and otherwise it supplies the default serie and codigoConcepto for a
        /// new document.
        /// </summary>
        private ConfiguracionContpaqi configuracion = null;
        /// <summary>
        /// First built locally as a search key, then replaced by the result of
        /// obtenerDocumentoContpaqi; a null result means no stored document, and the remision and
        /// consolidated overloads then treat the element as not yet stamped.
        /// </summary>
        private Documento documento = null;
        /// <summary>
        /// Chosen by the constructors and overloads; cargarCombo reads it to decide which element
        /// kinds the combos offer.
        /// </summary>
        private TipoElemento tipoElemento;
        private DateTime startTime;
        public IOpenerFacturas iOpenerFacturas = null;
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
        private DataGridViewTextBoxColumn colIdElemento;
        private DataGridViewTextBoxColumn colFolioElemento;
        private DataGridViewTextBoxColumn colFechaElemento;
        private DataGridViewTextBoxColumn coltipoElemento;
        private DataGridViewTextBoxColumn colCodigoFacturacion;
        private DataGridViewTextBoxColumn colEsPrincipal;
        private DataGridViewTextBoxColumn colMontoElemento;
        private DataGridViewButtonColumn colPagos;
        private DataGridViewTextBoxColumn colIdSeccionFactura;
        private DataGridViewTextBoxColumn colNumeroSeccion;
        private DataGridViewTextBoxColumn colSerie;
        private DataGridViewTextBoxColumn colFolio;
        private DataGridViewTextBoxColumn colMonto;
        private DataGridViewTextBoxColumn colTimbrado;
        private DataGridViewTextBoxColumn colIdDocumentoContpaq;
        private DataGridViewTextBoxColumn colIdElementoSeccion;
        private Button btnError;
        private Button btnGuardarInformacion;
        private Panel panelTipo;
        private ComboBox cboElementoFacturar;
        private Panel panelAgregar;
        /// <summary>
        /// productosSeccion collects the products of every section of a loaded document, flattened
        /// into one list by the invoice overload.
        /// </summary>
        List<Common.Entities.ProductoSeccionFactura> productosOriginales = new List<Common.Entities.ProductoSeccionFactura>();
        List<Common.Entities.ProductoSeccionFactura> productosSeccion = new List<Common.Entities.ProductoSeccionFactura>();
        private CatalogosFacturacionModelo catalogosFacturacionModelo = new CatalogosFacturacionModelo();
        private ReporteSqlModelo reporteSqlModelo = new ReporteSqlModelo();
        private RemisionModelo remisionModelo = new RemisionModelo();
        private ProductoModelo productoModelo = new ProductoModelo();
        private TicketModelo ticketModelo = new TicketModelo();
        private CFDIComprobanteModelo cFDIComprobanteModelo = new CFDIComprobanteModelo();
        /// <summary>
        /// The remision overload sets this field to the envio's remision when vieneDeEnvio is true,
        /// otherwise to the remision parameter.
        /// </summary>
        private Remision remision = null;
        private RemisionDTO remisionDTO = null;
        private Ticket ticket = null;
        private string rutaBase = AppDomain.CurrentDomain.BaseDirectory + "/";
        private List<string> comprobantesRemision = null;
        private Comprobante40 comprobanteTmp = null;
        private DatosFiscales datosFiscales = null;
        private ClienteModelo clienteModelo = new ClienteModelo();
        private int validacionConsecutivo = 0;
        private int validacionFolio = 0;
        private double validaCantidad = 0d;
        /// <summary>
        /// seccionesFactura is replaced by documento.secciones when an invoice document loads.
        /// </summary>
        List<Common.Entities.SeccionFactura> seccionesOriginales = new List<Common.Entities.SeccionFactura>();
        List<Common.Entities.SeccionFactura> seccionesFactura = new List<Common.Entities.SeccionFactura>();
        List<string> listaErrores = new List<string>();
        private bool vieneDeEnvio = false;
        private int consecutivoElementoSeccionLibre = 0;
        private Envio envio = null;
        private DFacturas dFacturas = new DFacturas();
        private ElementoFacturaDTO elementoFacturaDTO = null;
        private ConfiguracionCorreo configuracionCorreo = null;
        private DataGridViewCellStyle dataGridViewCellStyleDefault = new DataGridViewCellStyle();
        /// <summary>
        /// Id of the element being invoiced. It starts as the remision or consolidated id and
        /// switches to the consolidated id when a remision turns out to belong to a consolidated
        /// group.
        /// </summary>
        private long idElementoFacturar = 0;
        /// <summary>
        /// When no stored fiscal data is found and this list holds more than one entry, the
        /// remision and consolidated overloads warn the user to pick the right one.
        /// </summary>
        private List<CatalogoDatosFiscales> listadoDatosFiscales = new List<CatalogoDatosFiscales>();
        /// <summary>
        /// Set to true by the invoice overload, or to the given value by inicializar(bool, owner).
        /// </summary>
        public bool esLibre = false;
        /// <summary>
        /// Taken from documento.consecutivoElemento when an invoice document loads.
        /// </summary>
        private int consecutivoElementoLibreConsolidado = 0;
        #endregion
        string encabezadoEmpresa = "";
        private IContainer components = null;

        /// <summary>
        /// Only builds the controls. A caller using this constructor must then call one of the
        /// public inicializar overloads, such as inicializar(bool, owner), to show the form.
        /// </summary>
        public frmFacturacionContpaqiNueva()
        {
            inicializar();
        }

        /// <summary>
        /// envio and the opener are stored before the overload runs, because that overload reads
        /// envio and only returns after ShowDialog closes. When it returns false, the form is
        /// closed without having been shown.
        /// </summary>
        public frmFacturacionContpaqiNueva(Remision remision, bool vieneDeEnvio, bool frenteEnvioCobroPagado, Envio envio, IOpenerFacturas iOpenerFacturas, IWin32Window owner)
        {
            this.iOpenerFacturas = iOpenerFacturas;
            this.envio = envio;
            inicializar();
            bool valida = inicializar(remision, vieneDeEnvio, frenteEnvioCobroPagado, envio, owner);
            if (!valida)
            {
                this.Close();
            }

            dgvProductos.ReadOnly = true;
        }

        /// <summary>
        /// Builds the controls, then hands the ticket to its initializer overload; the products
        /// grid is made read-only afterwards.
        /// </summary>
        public frmFacturacionContpaqiNueva(Ticket ticket, IOpenerFacturas iOpenerFacturas, IWin32Window owner)
        {
            this.iOpenerFacturas = iOpenerFacturas;
            inicializar();
            inicializar(ticket, owner);                        
            dgvProductos.ReadOnly = true;
        }

        /// <summary>
        /// tipoElemento is set to Factura before the controls are built, and the overload sets it
        /// again. The stored document is looked up by its document id and element id.
        /// </summary>
        public frmFacturacionContpaqiNueva(long idDocumentoContpaqi,long idElemento, IWin32Window owner)
        {        
            this.tipoElemento = TipoElemento.Factura;
            inicializar();
            inicializar(idDocumentoContpaqi, idElemento, owner);
            dgvProductos.ReadOnly = true;
        }

        /// <summary>
        /// Fixes the element kind to Consolidado before the shared setup, then loads the
        /// consolidated document by its id.
        /// </summary>
        public frmFacturacionContpaqiNueva(long idElementoConsolidado, IWin32Window owner)
        {            
            this.tipoElemento = TipoElemento.Consolidado;
            inicializar();
            inicializar(idElementoConsolidado, owner);
            dgvProductos.ReadOnly = true;
        }


        #region Metodos

        /// <summary>
        /// Must run first in every constructor: InitializeComponent creates the controls that every
        /// later step uses. It then fills the default grid style, loads enum names into both
        /// element combos, and gives pbProcesando the grid's background colour.
        /// </summary>
        private void inicializar()
        {
            InitializeComponent();
            formatoDefault();
            Utils.mostrarNombresEnum(cboElemento);
            Utils.mostrarNombresEnum(cboElementoFacturar);
            pbProcesando.BackColor = dgvElementos.BackgroundColor;
        }

        /// <summary>
        /// Restricts cboElemento to the kinds that fit tipoElemento. Remision or Devolucion offers
        /// those two, Consolidado offers only itself, and anything else offers Remision, Devolucion
        /// and Factura. Distinct drops enum members that share a value, and the list is ordered by
        /// descending numeric value.
        /// </summary>
        private void cargarCombo(bool vieneDeLibre=false)
        {
            if (tipoElemento == TipoElemento.Remision || tipoElemento == TipoElemento.Devolucion)
            {
                cboElemento.DataSource = Enum.GetValues(typeof(TipoElemento))
                    .OfType<TipoElemento>().Distinct()
                    .OrderByDescending(x => (int)x)
                    .Where(X => X == TipoElemento.Remision || X == TipoElemento.Devolucion)
                .ToList();
            }
            else if ((int)tipoElemento == (int)TipoElemento.Consolidado)
            {
                cboElemento.DataSource = Enum.GetValues(typeof(TipoElemento))
                    .OfType<TipoElemento>().Distinct()
                    .OrderByDescending(x => (int)x)
                    .Where(X => (int)X == (int)TipoElemento.Consolidado)
                .ToList();
            }
            else
            {
                cboElemento.DataSource = Enum.GetValues(typeof(TipoElemento))
                    .OfType<TipoElemento>().Distinct()
                    .OrderByDescending(x => (int)x)
                    .Where(X => X == TipoElemento.Remision || X == TipoElemento.Devolucion || X == TipoElemento.Factura)
                .ToList();
            }

            // Only when called with true is cboElementoFacturar narrowed to Remision and
            // Devolucion; otherwise it keeps the list set in inicializar().
            if (vieneDeLibre)
            {
                cboElementoFacturar.DataSource = Enum.GetValues(typeof(TipoElemento))
                    .OfType<TipoElemento>().Distinct()
                    .OrderByDescending(x => (int)x)
                    .Where(X => X == TipoElemento.Remision || X == TipoElemento.Devolucion)
                .ToList();
            }
        }

        /// <summary>
        /// Fills the single shared style object: silver cells with black Arial 9.75 text, and
        /// CadetBlue selection with white text.
        /// </summary>
        private void formatoDefault()
        {
            //AGREGAMOS EL COLOR Y SELECCION DEFAULT
            dataGridViewCellStyleDefault.BackColor = Color.Silver;
            dataGridViewCellStyleDefault.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyleDefault.ForeColor = Color.Black;
            dataGridViewCellStyleDefault.SelectionBackColor = Color.CadetBlue;
            dataGridViewCellStyleDefault.SelectionForeColor = Color.White;
        }

        /// <summary>
        /// Formulario para ver el comprobante de una FACTURA.
        /// </summary>
        /// <param name="idDocumentoContpaqi"></param>
        /// <param name="idElemento"></param>
        /// <param name="owner"></param>
        /// <returns></returns>
        public bool inicializar(long idDocumentoContpaqi,long idElemento, IWin32Window owner)
        {            
            // The flag and the kind are set before the configuration loads, so both are in place
            // even when the method returns false.
            esLibre = true;
            tipoElemento = TipoElemento.Factura;
            cargarConfiguracion();

            if (configuracion == null)
            {
                return false;
            }

            // If an invoice record already exists for this element, its serie and codigoConcepto
            // replace the configuration defaults, so the stored document is looked up under the
            // values it was issued with.
            FacturaElementoDTO idFactura = cFDIComprobanteModelo.validarExistenciaFactura(new FacturaElementoDTO() { idElemento=idElemento, elemento= TipoElemento.Factura});

            string serie = configuracion.serie;

            string codigoConcepto = configuracion.codigoConcepto;

            if (idFactura != null)
            {
                serie = idFactura.serie;
                codigoConcepto = idFactura.codigoConcepto;
            }

            //OBTENEMOS EL DOCUMENTO.
            documento = new Documento()
            {
                elemento = TipoElemento.Factura,
                idElemento = idElemento,
                serie = serie,
                idSucursal = UsuarioLoginCache.sucursalActual.idSucursal,
                codigoConcepto = codigoConcepto,
                idDocumentoContpaqi = idDocumentoContpaqi,
            };

            //OBTENEMOS EL DOCUMENTO GUARDADO EN LA BASE DE DATOS, SI EXISTE
            documento = cFDIComprobanteModelo.obtenerDocumentoContpaqi(documento);

            //EN ESTE PUNTO TENGO QUE TENER EL DOCUMENTO CARGADO.
            if (documento != null)
            {
                // The element id and consecutive come from the stored document, not from the
                // constructor arguments.
                idElementoFacturar = documento.idElemento;
                consecutivoElementoLibreConsolidado = documento.consecutivoElemento;
                // Replaces the partial fiscal data on the document with the full record fetched by
                // its id; this relies on the stored document carrying a datosFiscales object.
                documento.datosFiscales = clienteModelo.obtenerDatosFiscales(0, documento.datosFiscales.idDatosFiscales, true);
                seccionesFactura = documento.secciones;
                mostrarSecciones(seccionesFactura);
                // Sections without products are skipped, so productosSeccion only grows from
                // sections whose product list is non-empty.
                foreach (Common.Entities.SeccionFactura seccion in seccionesFactura)
                {
                    if (seccion.productos != null && seccion.productos.Count() > 0)
                    {
                        productosSeccion.AddRange(seccion.productos);
                    }
                }
                // The error button appears only for a document that is not stamped and has a
                // non-blank message.
                btnError.Visible = documento != null && !documento.timbrado && documento.mensaje != null && documento.mensaje.Trim().Length > 0;
            }
            else
            {
                // Without a stored document there is nothing to show, so the method returns false
                // before ShowDialog.
                Mensajes.alert("No se encontró información del documento.\nFavor de validar.", encabezadoEmpresa);
                return false;
            }            
           
            // Combo and product grid are loaded from the stored document's fiscal data and
            // sections.
            cargarComboDatosFiscales(documento.datosFiscales, true);
            cargarConceptosProductos(false, true);


            if (documento != null)
            {

                // Refresh is only enabled when the sections grid has more than one row.
                btnRefrescar.Enabled = dgvSecciones.Rows.Count > 1;
            }

            dgvProductos.ReadOnly = true;
            // ShowDialog blocks, so true is returned only after the user closes the form.
            this.ShowDialog(owner);
            return true;
        }

        /// <summary>
        /// Sets the flag and shows the form with whatever the controls hold; no document or
        /// configuration is loaded here.
        /// </summary>
        public bool inicializar(bool esLibre, IWin32Window owner)
        {
            this.esLibre = esLibre;
            this.ShowDialog(owner);
            return true;
        }


        /// <summary>
        /// Formulario para facturar una remision. con vieneDeEnvio se valida si el elemento *es un envio.
        /// </summary>
        /// <param name="remision"></param>
        /// <param name="vieneDeEnvio"></param>
        /// <param name="owner"></param>
        /// <returns></returns>
        public bool inicializar(Remision remision, bool vieneDeEnvio, bool frenteEnvioCobroPagado, Envio envio, IWin32Window owner)
        {
            // envio and vieneDeEnvio are stored first because the field remision is chosen from
            // them below.
            this.envio = envio;
            this.vieneDeEnvio = vieneDeEnvio;            
            tipoElemento = TipoElemento.Remision;
            cargarCombo();
            cboElemento.SelectedItem = TipoElemento.Remision;
            // Starts as the remision id; it changes below if the remision belongs to a
            // consolidated group.
            idElementoFacturar = remision.idRemision;
            cargarConfiguracion();

            if (configuracion == null)
            {
                Mensajes.alert("No se pudo cargar la configuración del Contpaqi. Favor de validar.", encabezadoEmpresa);
                return false;
            }

            datosConfiguracion();
            // Later lines in this method use the remision parameter, not this field: id, total,
            // pagado, fechaCreacion, client and concepts all come from the parameter.
            this.remision = this.vieneDeEnvio ? envio.remision : remision;

            // An existing invoice record overrides the configured serie and codigoConcepto, the
            // same way as in the other overloads.
            FacturaElementoDTO idFactura = cFDIComprobanteModelo.validarExistenciaFactura(new FacturaElementoDTO() {idElemento=remision.idRemision,elemento=TipoElemento.Remision });

            string serie = configuracion.serie;

            string codigoConcepto = configuracion.codigoConcepto;

            if (idFactura != null)
            {
                serie = idFactura.serie;
                codigoConcepto = idFactura.codigoConcepto;
            }

            //OBTENEMOS EL DOCUMENTO.
            documento = new Documento()
            {
                elemento = TipoElemento.Remision,
                idElemento = remision.idRemision,
                serie = serie,
                idSucursal = UsuarioLoginCache.sucursalActual.idSucursal,
                codigoConcepto = codigoConcepto
                
            };

            // When the remision is recorded as part of a consolidated group, the search key, the
            // element kind and idElementoFacturar all switch to the consolidated id, so the
            // consolidated document is loaded instead.
            elementoFacturaDTO = cFDIComprobanteModelo.validarElementoExistenteTimbrado(documento.idElemento, documento.elemento);

            //VALIDAMOS SI LA REMISION ES PARTE DE UN CONSOLIDADO, DE SER ASI TENEMOS QUE FACTURAR EL CONSOLIDADO. *SE SUPONE QUE NO HAY MAS DE UN FILA.
            if (elementoFacturaDTO != null)
            {
                if (elementoFacturaDTO.consolidado)
                {
                    documento.idElemento = elementoFacturaDTO.idElementoConsolidado;
                    documento.elemento = TipoElemento.Consolidado;
                    idElementoFacturar = documento.idElemento;
                }               
            }            

            //OBTENEMOS EL DOCUMENTO DE LA BASE DE DATOS.
            documento = cFDIComprobanteModelo.obtenerDocumentoContpaqi(documento);

            // For a stored document the full fiscal record is loaded and selected in the combo.
            // Without one, the combo is filled from the remision client's fiscal data.
            if (documento != null)
            {
                documento.datosFiscales = clienteModelo.obtenerDatosFiscales(0, documento.datosFiscales.idDatosFiscales, true);
                cargarComboDatosFiscales(documento.datosFiscales, true);
            }
            else
            {
                cargarComboDatosFiscales(null, false, remision.cliente.idCliente);
            }


            // datosFiscales is only set here, from a stored document with a positive fiscal id;
            // when it stays null and the client has several entries, the user is told to pick one.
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
                if (listadoDatosFiscales!=null && listadoDatosFiscales.Count()>1)
                {
                    Mensajes.alert($"El cliente tiene ligado {listadoDatosFiscales.Count()} datos fiscales.\nFavor de seleccionar el correcto.", encabezadoEmpresa);
                }
            }

            DialogResult result = DialogResult.No;

            // The prompt appears only when there is neither fiscal data nor a stored document. Yes
            // continues so the user can pick from the catalog; No disables the button bar and
            // returns false without showing the form.
            if (datosFiscales == null && documento == null)
            {
                result = MessageBox.Show("No se tienen datos fiscales para el cliente de la remision. Favor de selecciona la opción deseada.\n\nSi: Seleccionar datos fiscales del catálogo.\nNo: Editar el cliente para agregar los datos fiscales.", "", MessageBoxButtons.YesNo);

                if (result == DialogResult.No)
                {
                    layoutBotones.Enabled = false;
                    return false;
                }                
            }

            cargarCatalogos(documento);

            // The receptor fields come from datosFiscales when it is loaded, otherwise from the
            // stored document's fiscal id.
            if (datosFiscales != null)
            {
                cargarDatosReceptor(datosFiscales);
            }
            else {
                if (documento != null) {
                    cargarDatosFiscales(0, documento.datosFiscales.idDatosFiscales, true);
                }
            }

                // Checks and editing hooks apply only while the document is missing or not
                // stamped, so a stamped document opens without the payment date check or the key
                // handler.
                if (documento == null || (documento != null && !documento.timbrado))
                {
                    // A true frenteEnvioCobroPagado counts as paid; only when it is false is
                    // remision.pagado used, so false and unpaid gives false.
                    bool valida = frenteEnvioCobroPagado ? frenteEnvioCobroPagado : remision.pagado;
               
                    // When validaFechaPago rejects the remision's creation date, the method
                    // returns false before the form is shown.
                    if (!validaFechaPago(valida, remision.fechaCreacion))
                    {
                        return false;
                    }

                    btnError.Visible = documento != null && !documento.timbrado && documento.mensaje != null && documento.mensaje.Trim().Length > 0;

                    // KeyPreview lets the form's KeyDown handler see keys before the focused
                    // control does. The handler is attached only in this unstamped branch.
                    this.KeyPreview = true;
                    this.KeyDown += new KeyEventHandler(FrmFacturacionContpaqi_KeyDown);
                    btnDatosFiscales.Visible = true;
                }
            

            // Sections are built against the remision total, whether or not a stored document
            // exists.
            cargarSecciones(documento, remision.total, false);
            
            //SE VALIDA SI EL DOCUMENTO PARA QUE TRAIGA LOS ELEMENTOS, Y MOSTRARLOS.
            if (documento!=null && documento.elemento == TipoElemento.Consolidado)
            {
                // Each element of a consolidated document is added again through buscarElemento.
                // Its date is formatted as two-digit year, month and day and parsed as a six-digit
                // integer, and esPrincipal equal to 1 marks the principal element.
                if (documento.elementos != null && documento.elementos.Count()>0)
                {
                    foreach (ElementoFactura elemento in documento.elementos)
                    {
                        buscarElemento(elemento.tipoElemento, int.Parse(elemento.fechaElemento.ToString("yyMMdd")), 0, elemento.idElemento, false, elemento.esPrincipal == 1);
                    }
                }                
            }
            else
            {
                // A single remision, or one with no stored document, gets its concepts straight
                // from the remision.
                cargarConceptos(remision, true);
            }
            

            // Each button is enabled only when the logged-in user's permissions include the
            // matching code.
            btnFacturar.Enabled = UsuarioLoginCache.permisos.Contains("VEN_CFDI_GENERAR");
            btnComprobantes.Enabled = UsuarioLoginCache.permisos.Contains("VEN_CFDI_VER_DOC");
            btnEnviar.Enabled = UsuarioLoginCache.permisos.Contains("VEN_CFDI_ENVI_DOC");

            //QUITAMOS EL SELECCIONADOR.
            dgvProductos.ClearSelection();
            // Runs after the products are loaded and the selection is cleared.
            procesarFilaProductosElementos();

            dgvProductos.ReadOnly = true;
            // Blocks until the dialog closes; true is returned afterwards.
            this.ShowDialog(owner);
            return true;
        }


        /// <summary>
        /// Formulario para ver el comprobante de un CONSOLIDADO.
        /// </summary>
        /// <param name="idElementoConsolidado"></param>
        /// <param name="owner"></param>
        /// <returns></returns>
        public bool inicializar(long idElementoConsolidado, IWin32Window owner)
        {
            // Same sequence as the remision overload, but keyed by the consolidated id and without
            // the payment date check.
            tipoElemento = TipoElemento.Consolidado;
            cargarCombo();
            cboElemento.SelectedItem = TipoElemento.Consolidado;
            // Unlike the remision overload, this id is not changed by the consolidated lookup
            // below.
            idElementoFacturar = idElementoConsolidado;

            cargarConfiguracion();

            if (configuracion == null)
            {
                Mensajes.alert("No se pudo cargar la configuración del Contpaqi. Favor de validar.", encabezadoEmpresa);
                return false;
            }

            datosConfiguracion();

            // An existing invoice record for the consolidated id overrides the configured serie
            // and codigoConcepto.
            FacturaElementoDTO idFactura = cFDIComprobanteModelo.validarExistenciaFactura(new FacturaElementoDTO() {idElemento=idElementoConsolidado, elemento=TipoElemento.Consolidado});

            string serie = configuracion.serie;

            string codigoConcepto = configuracion.codigoConcepto;

            if (idFactura != null)
            {
                serie = idFactura.serie;
                codigoConcepto = idFactura.codigoConcepto;
            }

            //OBTENEMOS EL DOCUMENTO.
            documento = new Documento()
            {
                elemento = TipoElemento.Consolidado,
                idElemento = idElementoConsolidado,
                serie = serie,
                idSucursal = UsuarioLoginCache.sucursalActual.idSucursal,
                codigoConcepto = codigoConcepto
            };



            // The lookup is repeated for the consolidated id; if its record says consolidated, the
            // key takes the recorded consolidated id.
            elementoFacturaDTO = cFDIComprobanteModelo.validarElementoExistenteTimbrado(documento.idElemento, documento.elemento);

            //VALIDAMOS SI LA REMISION ES PARTE DE UN CONSOLIDADO, DE SER ASI TENEMOS QUE FACTURAR EL CONSOLIDADO. *SE SUPONE QUE NO HAY MAS DE UN FILA.
            if (elementoFacturaDTO != null)
            {
                if (elementoFacturaDTO.consolidado)
                {
                    documento.idElemento = elementoFacturaDTO.idElementoConsolidado;
                    documento.elemento = TipoElemento.Consolidado;
                }
            }

            //OBTENEMOS EL DOCUMENTO DE LA BASE DE DATOS.
            documento = cFDIComprobanteModelo.obtenerDocumentoContpaqi(documento);

            if (documento != null)
            {
                documento.datosFiscales = clienteModelo.obtenerDatosFiscales(0, documento.datosFiscales.idDatosFiscales, true);
                cargarComboDatosFiscales(documento.datosFiscales, true);
            }
            else
            {
                // Here remision is a field that this overload never assigns; without a stored
                // document there is nothing to show.
                if (remision == null)
                {
                    // Shown when no stored document was found; the method then returns false
                    // without opening the form.
                    Mensajes.alert("No se encontró información del documento.\nFavor de validar.", encabezadoEmpresa);
                    return false;
                }
                cargarComboDatosFiscales(null, false, remision.cliente.idCliente);
            }


            // Fiscal data is loaded and selected only from a stored document with a positive
            // fiscal id.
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
                if (listadoDatosFiscales != null && listadoDatosFiscales.Count() > 1)
                {
                    Mensajes.alert($"El cliente tiene ligado {listadoDatosFiscales.Count()} datos fiscales.\nFavor de seleccionar el correcto.", encabezadoEmpresa);
                }
            }

            DialogResult result = DialogResult.No;

            // With neither fiscal data nor a document, No disables the button bar and returns
            // false.
            if (datosFiscales == null && documento==null)
            {
                result = MessageBox.Show("No se tienen datos fiscales para el cliente de la remision. Favor de selecciona la opción deseada.\n\nSi: Seleccionar datos fiscales del catálogo.\nNo: Editar el cliente para agregar los datos fiscales.", "", MessageBoxButtons.YesNo);

                if (result == DialogResult.No)
                {
                    layoutBotones.Enabled = false;
                    return false;
                }
            }

            cargarCatalogos(documento);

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

            // The error button and key handler are set only for unstamped or missing documents;
            // there is no payment check in this overload.
            if (documento == null || (documento != null && !documento.timbrado))
            {
                btnError.Visible = documento != null && !documento.timbrado && documento.mensaje != null && documento.mensaje.Trim().Length > 0;

                this.KeyPreview = true;
                this.KeyDown += new KeyEventHandler(FrmFacturacionContpaqi_KeyDown);
                btnDatosFiscales.Visible = true;
            }

            // Sections are built against the stored document's monto, which here is the
            // consolidated total.
            cargarSecciones(documento, documento.monto, false);

            //SE VALIDA SI EL DOCUMENTO PARA QUE TRAIGA LOS ELEMENTOS, Y MOSTRARLOS.
            if (documento != null && documento.elemento == TipoElemento.Consolidado)
            {
                if (documento.elementos != null && documento.elementos.Count() > 0)
                {
                    foreach (ElementoFactura elemento in documento.elementos)
                    {
                        // Each linked element is searched again with its date as a six-digit
                        // year-month-day integer, and esPrincipal equal to 1 flags the principal
                        // element.
                        buscarElemento(elemento.tipoElemento, int.Parse(elemento.fechaElemento.ToString("yyMMdd")), 0, elemento.idElemento, false, elemento.esPrincipal == 1);
                    }
                }
            }
            else
            {
                // Uses the remision field, which this overload does not set itself.
                cargarConceptos(remision, true);
            }


            // Buttons are enabled according to the permission codes in the login cache.
            btnFacturar.Enabled = UsuarioLoginCache.permisos.Contains("VEN_CFDI_GENERAR");
            btnComprobantes.Enabled = UsuarioLoginCache.permisos.Contains("VEN_CFDI_VER_DOC");
            btnEnviar.Enabled = UsuarioLoginCache.permisos.Contains("VEN_CFDI_ENVI_DOC");

            //QUITAMOS EL SELECCIONADOR.
            dgvProductos.ClearSelection();
            // Runs after the element grid and products are loaded and the products selection is
            // cleared.
            procesarFilaProductosElementos();

            dgvProductos.ReadOnly = true;
            // Shows the form modally; true is returned only once it closes.
            this.ShowDialog(owner);
            return true;
        }
        #endregion
    }
}
