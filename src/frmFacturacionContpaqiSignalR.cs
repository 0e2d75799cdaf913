/*
 * Windows Forms dialog that prepares Contpaqi CFDI invoices for a remision, a ticket, a LIBRES
 * element or a LIBRECONSOLIDADO element, split into sections that are listed in grids. Each data
 * constructor first runs the parameterless inicializar to build the controls, the default cell
 * style and the element combos. It then runs an overload that loads the Contpaqi configuration and
 * looks up an existing invoice control record for the element. That record fills the element,
 * section and product grids; without it, one blank section row is added instead. The remision and
 * LIBRES overloads end with ShowDialog, so construction blocks until the user closes the form.
 */
using Common.Cache;
using Common.Catalogs;
using Common.ClassesToSignalR;
using Common.Contpaqi;
using Common.Data;
using Common.Delegados;
using Common.Entities;
using Common.Enums;
using Common.Extensions;
using Common.Facturacion;
using Common.Facturacion40;
using Common.Objetos;
using Common.ValueObjects;
using Domain.Models;
using Microsoft.AspNetCore.SignalR.Client;
using Newtonsoft.Json;
using Presentation.Auxiliar;
using Presentation.Clases;
using Presentation.Controladores;
using Presentation.Filtros;
using Presentation.Formularios.Facturacion;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;
using Common.Contracts;

namespace Presentation.Formularios
{
    public partial class frmFacturacionContpaqiSignalR : Form, IOpenerRegresoProducto,
        IOpenerFacturas
    {
        /// <summary>
        /// Stays null when cargarConfiguracion cannot load it; the remision and LIBRES overloads
        /// then alert and return false before anything else is loaded.
        /// </summary>
        private ConfiguracionContpaqi configuracion = null;

        private Documento documento = null;

        /// <summary>
        /// Flat list of every product across all sections of a loaded control record, copied one by
        /// one so that idIncidenciaCliente starts at 0 in each copy.
        /// </summary>
        private List<ProductoSeccionFactura> productosOriginales = new
            List<ProductoSeccionFactura>();

        private List<ProductoSeccionFactura> productosSeccion = new List<ProductoSeccionFactura>
            ();

        private CatalogosFacturacionModelo catalogosFacturacionModelo = new
            CatalogosFacturacionModelo();

        private ReporteSqlModelo reporteSqlModelo = new ReporteSqlModelo();

        private RemisionModelo remisionModelo = new RemisionModelo();

        private ProductoModelo productoModelo = new ProductoModelo();

        private TicketModelo ticketModelo = new TicketModelo();

        private CFDIComprobanteModelo cFDIComprobanteModelo = new CFDIComprobanteModelo();

        private Remision remision = null;

        private RemisionDTO remisionDTO = null;

        private Ticket ticket = null;

        /// <summary>
        /// Application base directory with a forward slash appended.
        /// </summary>
        private string rutaBase = AppDomain.CurrentDomain.BaseDirectory + @"/";

        private List<string> comprobantesRemision = null;

        private Comprobante40 comprobanteTmp = null;

        private DatosFiscales datosFiscales = null;

        private ClienteModelo clienteModelo = new ClienteModelo();

        private int validacionConsecutivo = 0;

        private int validacionFolio = 0;

        private double validaCantidad = 0;

        private List<SeccionFactura> seccionesOriginales = new List<SeccionFactura>();

        private List<SeccionFactura> seccionesFactura = new List<SeccionFactura>();

        private List<Documento> documentosFacturar = new List<Documento>();

        private List<string> listaErrores = new List<string>();

        private bool vieneDeEnvio = false;

        /// <summary>
        /// Starts at the enum's zero value; the constructors and the inicializar overloads set it
        /// to the kind of element being invoiced, and cargarCombo reads it to decide which kinds
        /// the combo offers.
        /// </summary>
        private TipoElemento tipoElemento = 0;

        private int consecutivoElementoSeccionLibre = 0;

        private Envio envio = null;

        DFacturas dFacturas = new DFacturas();

        /// <summary>
        /// Public and set by the remision and ticket constructors before any loading runs.
        /// </summary>
        public IOpenerFacturas iOpenerFacturas = null;

        private DateTime startTime;

        ElementoFacturaDTO elementoFacturaDTO = null;

        private ConfiguracionCorreo configuracionCorreo = null;

        HubConnection _conexion;
        HubConnection _conexionClienteSignalR;

        /// <summary>
        /// Silver background with Arial 9.75 point text and CadetBlue selection, filled in by
        /// formatoDefault.
        /// </summary>
        DataGridViewCellStyle dataGridViewCellStyleDefault = new DataGridViewCellStyle();

        /// <summary>
        /// Id of the remision or LIBRES element being invoiced; it is passed together with esLibre
        /// to obtenerControlFactura.
        /// </summary>
        private long idElementoFacturar = 0;

        private List<CatalogoDatosFiscales> listadoDatosFiscales = new
            List<CatalogoDatosFiscales>();

        /// <summary>
        /// Tells obtenerControlFactura whether idElementoFacturar belongs to a LIBRES element
        /// rather than a remision.
        /// </summary>
        public bool esLibre = false;
        int consecutivoElementoLibreConsolidado = 0;

        /// <summary>
        /// Passed as the heading of the Mensajes.alert calls; nothing here assigns it, so it stays
        /// empty.
        /// </summary>
        string encabezadoEmpresa = "";

        /// <summary>
        /// Null when the element has no invoice control record yet; in that case the overloads add
        /// a single blank section row instead of loading sections and products.
        /// </summary>
        private ControlFactura controlFactura = null;

        /// <summary>
        /// Built when the field initializers run, so UsuarioLoginCache.sucursalActual must already
        /// be set; if it is null, constructing the form throws. With abbreviation "ABC" on machine
        /// "PC01", nombreCliente becomes "ABC_PC01".
        /// </summary>
        private ConexionClienteSignalRDTO conexionClienteSignalRDTO = new ConexionClienteSignalRDTO()
        {
            nombreCliente = UsuarioLoginCache.sucursalActual.abreviatura + "_" + Environment.MachineName
        };


        private bool hayConexion = false;

        private System.ComponentModel.IContainer components = null;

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
        private CheckBox chkAgregarSeccion;
        private Button btnError;
        private Button btnGuardarInformacion;
        private Panel panelTipo;
        private ComboBox cboElementoFacturar;
        private Panel panelAgregar;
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
        private DataGridViewTextBoxColumn colNumeroSeccionFactura;
        private DataGridViewTextBoxColumn colIdControlFacturaElemento;
        private DataGridViewTextBoxColumn colIdElemento;
        private DataGridViewTextBoxColumn colFolioElemento;
        private DataGridViewTextBoxColumn colFechaElemento;
        private DataGridViewTextBoxColumn coltipoElemento;
        private DataGridViewTextBoxColumn colCodigoFacturacion;
        private DataGridViewTextBoxColumn colEsPrincipal;
        private DataGridViewTextBoxColumn colMontoElemento;
        private DataGridViewButtonColumn colPagos;
        /// <summary>
        /// procesarResultados reads dgvSecciones cells by the names colTimbrado, colResultado,
        /// colSerie, colFolio and colIdDocumentoContpaq, so renaming any of these columns breaks
        /// the coloring.
        /// </summary>
        private DataGridViewTextBoxColumn colIdSeccionFactura;
        private DataGridViewTextBoxColumn colNumeroSeccion;
        private DataGridViewTextBoxColumn colSerie;
        private DataGridViewTextBoxColumn colFolio;
        private DataGridViewTextBoxColumn colMonto;
        private DataGridViewTextBoxColumn colTimbrado;
        private DataGridViewTextBoxColumn colIdDocumentoContpaq;
        private DataGridViewTextBoxColumn colIdElementoSeccion;
        private DataGridViewTextBoxColumn colResultado;
        private DataGridViewTextBoxColumn colMensajes;
        private Panel panel1;
        private Label lblConexion;

        /// <summary>
        /// Builds only the controls and combos; no element, configuration or data is loaded.
        /// </summary>
        public frmFacturacionContpaqiSignalR()
        {
            inicializar();
        }

        /// <summary>
        /// The envio is stored before the overload runs because that overload takes the remision
        /// from the envio when vieneDeEnvio is true. The overload returns false only when the
        /// configuration fails to load, and in that case it returns before showing the dialog, so
        /// the form is closed here.
        /// </summary>
        public frmFacturacionContpaqiSignalR(Remision remision, bool vieneDeEnvio, bool
            frenteEnvioCobroPagado, Envio envio, IOpenerFacturas iOpenerFacturas, IWin32Window
            owner)
        {
            this.iOpenerFacturas = iOpenerFacturas;
            this.envio = envio;
            inicializar();
            bool sePuedeContinuar = inicializar(remision, vieneDeEnvio, frenteEnvioCobroPagado
                , envio, owner);
            if (!sePuedeContinuar)
                this.Close();
            dgvProductos.ReadOnly = true;
        }

        /// <summary>
        /// Stores the opener, then runs the common control setup and the ticket overload in that
        /// order.
        /// </summary>
        public frmFacturacionContpaqiSignalR(Ticket ticket, IOpenerFacturas iOpenerFacturas
            , IWin32Window owner)
        {
            this.iOpenerFacturas = iOpenerFacturas;
            inicializar();
            inicializar(ticket, owner);
            dgvProductos.ReadOnly = true;
        }

        /// <summary>
        /// tipoElemento is set before the common setup; the overload then sets it to LIBRES again
        /// and also sets esLibre.
        /// </summary>
        public frmFacturacionContpaqiSignalR(long idDocumentoContpaqi, long idElemento,
            IWin32Window owner)
        {
            this.tipoElemento = TipoElemento.LIBRES;
            inicializar();
            inicializar(idDocumentoContpaqi, idElemento, owner);
            dgvProductos.ReadOnly = true;
        }

        /// <summary>
        /// Marks the element as LIBRECONSOLIDADO before the common setup, so cargarCombo offers
        /// only that kind when the overload calls it.
        /// </summary>
        public frmFacturacionContpaqiSignalR(long idElementoConsolidado, IWin32Window owner)
        {
            this.tipoElemento = TipoElemento.LIBRECONSOLIDADO;
            inicializar();
            inicializar(idElementoConsolidado, owner);
            dgvProductos.ReadOnly = true;
        }
        /// <summary>
        /// InitializeComponent must run first because every following step touches designer
        /// controls. The progress picture gets the element grid's background color so that it
        /// blends into the grid.
        /// </summary>
        private void inicializar()
        {
            InitializeComponent();
            formatoDefault();
            Common.Utils.Utils.mostrarNombresEnum(cboElemento);
            Common.Utils.Utils.mostrarNombresEnum(cboElementoFacturar);
            pbProcesando.BackColor = dgvElementos.BackgroundColor;
        }

        private void formatoDefault()
        {
            dataGridViewCellStyleDefault.BackColor = Color.Silver;
            dataGridViewCellStyleDefault.Font = new Font("Arial", 9.75F, FontStyle.Regular,
                GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyleDefault.ForeColor = Color.Black;
            dataGridViewCellStyleDefault.SelectionBackColor = Color.CadetBlue;
            dataGridViewCellStyleDefault.SelectionForeColor = Color.White;
        }

        /// <summary>
        /// Each branch lists the TipoElemento members, removes duplicate values, orders them by
        /// numeric value from high to low and keeps only the kinds allowed for the current
        /// tipoElemento. REMISIONES or TICKETS allows those two, LIBRECONSOLIDADO allows only the
        /// member whose value is -1, and any other kind allows REMISIONES, TICKETS and LIBRES.
        /// cboElementoFacturar is refilled only when vieneDeLibre is true.
        /// </summary>
        private void cargarCombo(bool vieneDeLibre = false)
        {
            if (this.tipoElemento == TipoElemento.REMISIONES || this.tipoElemento == TipoElemento.TICKETS)
            {
                cboElemento.DataSource = Enum.GetValues(typeof(TipoElemento))
                    .OfType<TipoElemento>().Distinct()
                    .OrderByDescending(x => (int)x)
                    .Where(x => x == TipoElemento.REMISIONES || x == TipoElemento.TICKETS)
                    .ToList();
            }
            else if (this.tipoElemento == TipoElemento.LIBRECONSOLIDADO)
            {
                cboElemento.DataSource = Enum.GetValues(typeof(TipoElemento))
                   .OfType<TipoElemento>().Distinct()
                   .OrderByDescending(x => (int)x)
                   .Where(x => (int)x == -1)
                   .ToList();
            }
            else
            {
                cboElemento.DataSource = Enum.GetValues(typeof(TipoElemento))
                .OfType<TipoElemento>().Distinct()
                .OrderByDescending(x => (int)x)
                .Where(x => x == TipoElemento.REMISIONES || x == TipoElemento.TICKETS || x == TipoElemento.LIBRES)
                .ToList();
            }

            if (vieneDeLibre)
            {
                cboElementoFacturar.DataSource = Enum.GetValues(typeof(TipoElemento))
                .OfType<TipoElemento>().Distinct()
                .OrderByDescending(x => (int)x)
                .Where(x => x == TipoElemento.REMISIONES || x == TipoElemento.TICKETS)
                .ToList();
            }
        }

        /// <summary>
        /// Sets up the form for a LIBRES element: it loads the configuration and catalogs, then
        /// either rebuilds sections and products from an existing control record or starts with one
        /// blank section. Totals are computed, buttons are gated by permission, and the form is
        /// shown modally. It returns false only when the Contpaqi configuration is missing;
        /// otherwise it returns true after the dialog closes. The idDocumentoContpaqi argument is
        /// not read here.
        /// </summary>
        public bool inicializar(long idDocumentoContpaqi, long idElemento, IWin32Window
            owner)
        {
            esLibre = true;
            tipoElemento = TipoElemento.LIBRES;
            cargarCombo(false);
            cboElemento.SelectedItem = TipoElemento.LIBRES;
            this.idElementoFacturar = idElemento;
            cargarConfiguracion();
            if (configuracion == null)
            {
                Mensajes.alert("No se pudo cargar la configuración del Contpaqi. Favor de validar."
                    , encabezadoEmpresa);
                return false;
            }
            datosConfiguracion();
            this.remision = this.vieneDeEnvio ? this.envio.remision : remision;
            cargarCatalogos();
            // The code box stays disabled while the grids are filled and is enabled again just
            // before the dialog opens.
            txtCodigo.Enabled = false;
            controlFactura = cFDIComprobanteModelo.obtenerControlFactura(idElementoFacturar, esLibre);
            if (controlFactura != null)
            {
                // With an existing record, the type, add and parameter panels are locked, so the
                // element setup of that record cannot be edited from them.
                panelTipo.Enabled = false;
                panelAgregar.Enabled = false;
                panelParametro.Enabled = false;
                if (controlFactura.secciones != null && controlFactura.secciones.Count() > 0)
                {
                    // The comprobante catalogs are filled from the first section's documento only;
                    // later sections do not affect them.
                    cargarCatalogos(controlFactura.secciones.First().documento);
                }
                foreach (SeccionFactura seccionFactura in controlFactura.secciones)
                {
                    // Values go into the section columns by position: id, number, serie, folio,
                    // amount, stamped flag, Contpaqi document id, element id, then "OK" when
                    // timbrado is 1 and "ERR" for any other value, then the document message.
                    dgvSecciones.Rows.Add
                    (
                        seccionFactura.idSeccionFactura
                        , seccionFactura.numeroSeccion
                        , seccionFactura.serie
                        , seccionFactura.folio
                        , seccionFactura.monto
                        , seccionFactura.timbrado
                        , seccionFactura.idDocumentoContpaq
                        , seccionFactura.idElemento
                        , seccionFactura.timbrado == 1 ? "OK" : "ERR"
                        , seccionFactura.documento.mensaje
                    );
                    foreach (ProductoSeccionFactura p in seccionFactura.productos)
                    {
                        productosOriginales.Add(new ProductoSeccionFactura()
                        {
                            idProducto = p.idProducto,
                            codigoInterno = p.codigoInterno,
                            cantidad = p.cantidad,
                            descripcion = p.descripcion,
                            precio = p.precio,
                            iva = p.iva,
                            total = p.total,
                            productoReferencia = p.productoReferencia,
                            cantidadVenta = p.cantidadVenta,
                            consecutivoPromocion = p.consecutivoPromocion,
                            idIncidenciaCliente = 0,
                            considerar = p.considerar,
                            idRemisionTicket = p.idRemisionTicket,
                            numeroSeccion = p.numeroSeccion
                        });
                    }
                    // Assigns the same list object, so productosSeccion and productosOriginales
                    // refer to one list and any change through either field shows in both.
                    productosSeccion = productosOriginales;
                }

                if (productosOriginales != null && productosOriginales.Count() > 0)
                {
                    foreach (ProductoSeccionFactura p in productosOriginales)
                    {
                        // Sixteen positional values for the product columns. Price and total each
                        // appear twice, once in the visible price and amount columns and once in
                        // the temporary ones, formatted with "N" (for example 1234.5 shows as
                        // 1,234.50 in a culture that uses a comma as group separator).
                        // idRemisionTicket goes into the idElemento column.
                        dgvProductos.Rows.Add
                        (
                            p.idProducto
                            , p.codigoInterno
                            , p.cantidad
                            , p.descripcion
                            , p.precio.ToString("N")
                            , p.iva
                            , p.total.ToString("N")
                            , p.productoReferencia
                            , p.cantidadVenta
                            , p.precio.ToString("N")
                            , p.total.ToString("N")
                            , p.consecutivoPromocion
                            , p.idIncidenciaCliente
                            , p.considerar
                            , p.idRemisionTicket
                            , p.numeroSeccion
                        );
                    }
                }
                // More than one saved section means the invoice was already split: the split
                // checkbox is ticked, the section panel is locked and only refresh stays
                // available.
                if (controlFactura.secciones.Count() > 1)
                {
                    chkSeccionar.Checked = true;
                    panelSecciones.Enabled = false;
                    btnRefrescar.Enabled = true;
                }
            }
            else
            {
                // Placeholder section with id 0, numbered one past the current row count, the
                // configured serie, an empty folio, amount "0.00", and zero for timbrado, Contpaqi
                // document id and element id.
                this.dgvSecciones.Rows.Add(new object[] { 0, dgvSecciones.Rows.Count + 1, this.configuracion.serie
                    , "", "0.00", 0,0,0 });
            }

            // Until every section is stamped, F7 and the button choose the datos fiscales, as in the other screens.
            if (controlFactura == null || controlFactura.secciones.Any(x => x.timbrado != 1))
            {
                KeyPreview = true;
                KeyDown += FrmFacturacionContpaqi_KeyDown;
                btnDatosFiscales.Visible = true;
            }
            // Totals are computed only after the product and section grids are filled, because
            // those grids are what the totals are built from.
            cargarConceptosProductos(false, true);
            calcularTotales(false);
            calcularTotalSecciones();
            // Each action button is enabled only if the logged-in user's permission list contains
            // the matching code: generate, view documents or send documents.
            btnFacturar.Enabled = UsuarioLoginCache.permisos.Contains("VEN_CFDI_GENERAR");
            btnComprobantes.Enabled = UsuarioLoginCache.permisos.Contains("VEN_CFDI_VER_DOC");
            btnEnviar.Enabled = UsuarioLoginCache.permisos.Contains("VEN_CFDI_ENVI_DOC");
            txtCodigo.Enabled = true;

            // ShowDialog blocks, so true is returned only after the user closes the form.
            this.ShowDialog(owner);
            return true;
        }

        /// <summary>
        /// Only records the LIBRES flag and shows the form modally; no configuration, catalogs or
        /// grids are loaded, and it always returns true.
        /// </summary>
        public bool inicializar(bool esLibre, IWin32Window owner)
        {
            this.esLibre = esLibre;
            this.ShowDialog(owner);
            return true;
        }

        /// <summary>
        /// Sets up the form for a remision, following the same steps as the LIBRES overload. It
        /// also fills the element grid from the control record, loads the fiscal-data combo and
        /// concepts for a new remision, and colors the section results. It returns false only when
        /// the configuration is missing.
        /// </summary>
        public bool inicializar(Remision remision, bool vieneDeEnvio, bool frenteEnvioCobroPagado,
            Envio envio, IWin32Window owner)
        {
            // vieneDeEnvio and envio must be stored before the remision is picked further down,
            // because that choice reads both.
            this.envio = envio;
            this.vieneDeEnvio = vieneDeEnvio;
            this.tipoElemento = TipoElemento.REMISIONES;
            cargarCombo(false);
            cboElemento.SelectedItem = TipoElemento.REMISIONES;
            // Reads remision.idRemision before the envio substitution, so the caller's remision
            // supplies the id even when the envio's remision is the one loaded.
            this.idElementoFacturar = remision.idRemision;
            cargarConfiguracion();
            if (configuracion == null)
            {
                Mensajes.alert("No se pudo cargar la configuración del Contpaqi. Favor de validar."
                    , encabezadoEmpresa);
                return false;
            }
            datosConfiguracion();
            this.remision = this.vieneDeEnvio ? this.envio.remision : remision;
            cargarCatalogos();
            controlFactura = cFDIComprobanteModelo.obtenerControlFactura(idElementoFacturar, esLibre);
            if (controlFactura != null)
            {
                // One row per linked element, laid out as control id, element id, folio, short
                // date, kind, codigoFacturacion, principal flag, amount, and "Ver" as the text of
                // the payments button cell.
                foreach (ControlFacturaElemento cfe in controlFactura.elementos)
                {
                    object[] o = new object[]
                    {
                        cfe.idControlFacturaElemento
                        , cfe.idElemento
                        , cfe.folio
                        , cfe.fechaElemento.ToShortDateString()
                        , cfe.tipoElemento
                        , cfe.codigoFacturacion
                        , cfe.esPrincipal
                        , cfe.monto
                        , "Ver"
                    };
                    dgvElementos.Rows.Add(o);
                }

                if (controlFactura.secciones != null && controlFactura.secciones.Count() > 0)
                {
                    // The comprobante catalogs come from the first saved section's documento.
                    cargarCatalogos(controlFactura.secciones.First().documento);
                }
                foreach (SeccionFactura seccionFactura in controlFactura.secciones)
                {
                    dgvSecciones.Rows.Add
                    (
                        seccionFactura.idSeccionFactura
                        , seccionFactura.numeroSeccion
                        , seccionFactura.serie
                        , seccionFactura.folio
                        , seccionFactura.monto
                        , seccionFactura.timbrado
                        , seccionFactura.idDocumentoContpaq
                        , seccionFactura.idElemento
                        , seccionFactura.timbrado == 1 ? "OK":"ERR"
                        , seccionFactura.documento.mensaje
                    );
                    // Products of every section are gathered into one flat list; each copy resets
                    // idIncidenciaCliente to 0 and keeps its numeroSeccion, so the section it
                    // belongs to is still known.
                    foreach (ProductoSeccionFactura p in seccionFactura.productos)
                    {
                        productosOriginales.Add(new ProductoSeccionFactura()
                        {
                            idProducto = p.idProducto,
                            codigoInterno = p.codigoInterno,
                            cantidad = p.cantidad,
                            descripcion = p.descripcion,
                            precio = p.precio,
                            iva = p.iva,
                            total = p.total,
                            productoReferencia = p.productoReferencia,
                            cantidadVenta = p.cantidadVenta,
                            consecutivoPromocion = p.consecutivoPromocion,
                            idIncidenciaCliente = 0,
                            considerar = p.considerar,
                            idRemisionTicket = p.idRemisionTicket,
                            numeroSeccion = p.numeroSeccion
                        });
                    }
                    productosSeccion = productosOriginales;
                }

                if (productosOriginales != null && productosOriginales.Count() > 0)
                {
                    foreach (ProductoSeccionFactura p in productosOriginales)
                    {
                        dgvProductos.Rows.Add
                        (
                            p.idProducto
                            , p.codigoInterno
                            , p.cantidad
                            , p.descripcion
                            , p.precio.ToString("N")
                            , p.iva
                            , p.total.ToString("N")
                            , p.productoReferencia
                            , p.cantidadVenta
                            , p.precio.ToString("N")
                            , p.total.ToString("N")
                            , p.consecutivoPromocion
                            , p.idIncidenciaCliente
                            , p.considerar
                            , p.idRemisionTicket
                            , p.numeroSeccion
                        );
                    }
                }
                if (controlFactura.secciones.Count() > 1)
                {
                    chkSeccionar.Checked = true;
                    panelSecciones.Enabled = false;
                    btnRefrescar.Enabled = true;
                }
            }
            else
            {
                // New invoice: one blank section, then the client's fiscal-data choices and the
                // remision's concepts, which need this.remision to be set already.
                this.dgvSecciones.Rows.Add(new object[] { 0, dgvSecciones.Rows.Count + 1, this.configuracion.serie
                    , "", "0.00", 0,0,0 });
                cargarComboDatosFiscales(null, false, this.remision.cliente.idCliente);
                cargarConceptos(remision, true, false);
            }
            // Until every section is stamped, F7 and the button choose the datos fiscales, as in the other screens.
            if (controlFactura == null || controlFactura.secciones.Any(x => x.timbrado != 1))
            {
                KeyPreview = true;
                KeyDown += FrmFacturacionContpaqi_KeyDown;
                btnDatosFiscales.Visible = true;
            }

            calcularTotales(false);
            calcularTotalSecciones();
            btnFacturar.Enabled = UsuarioLoginCache.permisos.Contains("VEN_CFDI_GENERAR");
            btnComprobantes.Enabled = UsuarioLoginCache.permisos.Contains("VEN_CFDI_VER_DOC");
            btnEnviar.Enabled = UsuarioLoginCache.permisos.Contains("VEN_CFDI_ENVI_DOC");
            // Colors run after the section grid is complete, so rows loaded from a saved record
            // show whether they were stamped.
            procesarResultados();

            this.ShowDialog(owner);
            return true;
        }

        /// <summary>
        /// Colors each section row by stamping state. When timbrado reads "1", the result,
        /// timbrado, serie and folio cells turn SeaGreen. Otherwise, only the result cell turns
        /// IndianRed, and only when a Contpaqi document id other than "0" exists, meaning a
        /// document was created but not stamped. The blank placeholder row keeps its default colors
        /// because its document id is 0. The values are compared as strings, so any numeric cell
        /// value works.
        /// </summary>
        private void procesarResultados()
        {
            foreach (DataGridViewRow dgvr in dgvSecciones.Rows)
            {
                if (dgvr.Cells["colTimbrado"].Value.ToString().Equals("1"))
                {
                    dgvr.Cells["colResultado"].Style.BackColor = System.Drawing.Color.SeaGreen;
                    dgvr.Cells["colTimbrado"].Style.BackColor = System.Drawing.Color.SeaGreen;
                    dgvr.Cells["colSerie"].Style.BackColor = System.Drawing.Color.SeaGreen;
                    dgvr.Cells["colFolio"].Style.BackColor = System.Drawing.Color.SeaGreen;
                }
                else
                {
                    if(!dgvr.Cells["colIdDocumentoContpaq"].Value.ToString().Equals("0")){
                        dgvr.Cells["colResultado"].Style.BackColor = System.Drawing.Color.IndianRed;
                    }
                }
            }
        }
    }
}
