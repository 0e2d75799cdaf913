/*
 * Drives the remission form: opening it in its different modes, and cancelling a remission with
 * everything that cancelling brings along. The Load handler reads the public and private
 * "vieneDe…" flags and soloLectura, set before the form is shown, to choose between loading
 * catalogs, pre-filling a converted order, searching an existing remission, or locking the form
 * for viewing. Cancelling runs a fixed chain: the shipment check, the red-folio capture, a fresh
 * status read from the store, and then authorization. Only after all four pass does
 * remisionModelo.cancelar persist the change. A successful cancel hides the action buttons,
 * cancels any requisition created from the remission, and marks a pending cancellation request as
 * applied. The remision, remisionDTO and remisionModelo fields are shared state that this path
 * reads and writes in that order.
 */
using Common.Entities;
using Common.Extensions;
using Common.Utils;
using Common.ValueObjects;
using Common;
using Common.Catalogs;
using Domain.Models;
using Presentation.Controles;
using Presentation.Informes.Reportes.RPTPreciosReales;
using Presentation.Informes.Reportes.TicketCentralRemision;
using Presentation.Informes.Subreportes.SubTicketCentralRemision;
using System;
using System.Collections.Generic;
using System.Deployment.Application;
using System.Drawing.Text;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using Common.Objetos;
using Common.Contracts;
using Common.Delegados;

namespace Presentation.Formularios
{
    public partial class frmRemision : Form, IOpenerRegreso, IOpenerRegresoProducto, IOpenerImagenes, IOpenerFacturas
    {
        private Panel panelDatosCliente;
        private Label lblCliente;
        private TextBox txtTelefono;
        private Label lblTelefono;
        private ComboBox cboTipoRemision;
        private TextBox txtCliente;
        private Label lblRecibe;
        private TextBox txtRecibe;
        private TextBox txtCelular;
        private Label lblCelular;
        private Label lblDireccion;
        private TextBox txtDireccion;
        private Label lblReferencias;
        private TextBox txtReferencias;
        private Label lblEntrecalles;
        private TextBox txtEntrecalles;
        private DataGridView dgvProductos;
        private TextBox txtCodigo;
        private TextBox txtAtiende;
        private Label lblAtiende;
        private Label lblMensaje;
        private Button btnImprimir;
        private Label lblEstatus;
        private Label lblSubtotal;
        private TextBox txtSubtotal;
        private TextBox txtIva;
        private Label lblIva;
        private TextBox txtTotal;
        private CheckBox chkEnvioExpress;
        private CheckBox chkMejoravit;
        private DateTimePicker txtFechaEntrega;
        private Label lblFechaEntrega;
        private Button btnCancelar;
        private Button btnEnviar;
        private Button btnNueva;
        private Button btnPagar;
        private TextBox txtEnvio;
        private Label lblEnvio;
        private TextBox txtParametro;
        private Label lblParametro;
        private Button btnPdf;
        private Button btnCotizar;
        private FlowLayoutPanel layoutBotones;
        private Button btnGenerarRemision;
        public TextBox txtConsecutivo;
        public TextBox txtCotizacion;
        private CheckBox chkEnvioDomingo;
        private CheckBox chkEnvioCredito;
        private Button btnModificar;
        private CheckBox chkMontosCeros;
        private Button btnImprimeCeros;
        private PictureBox imgEstatus;
        private Label lblComentarios;
        private TextBox txtComentarios;
        private Label lblCintaVacia;
        private CheckBox chkAplicaCredito;
        public Button btnIncidencias;
        private Button btnCfdi;
        private Button btnEnviarPorCorreo;
        private Button btnNumeroViajes;
        public Button btnSaldoFavor;
        private CheckBox chkTransferencia;
        private Button btnCopiar;
        private Button btnCerrar;
        private Button btnFolioRojo;
        private Label lblNumeroProductos;
        private TextBox txtDescuento;
        private Label lblDescuento;
        private Button btnImpresionAlternativa;
        private Button btnCambiarDatos;
        private Button btnValidarPrecios;
        private Button btnComentarios;
        private Button btnSolicitudCancelacion;
        private Panel panelPedidosClientes;
        private PictureBox pbPedidosClientes;
        private CheckBox chkEquipoDeSeguridad;
        private Panel panelMaps;
        private PictureBox pbUrlMaps;
        private PictureBox pbClienteAlternativo;
        private Panel panelVale;
        private PictureBox pbVale;
        private Button btnRehabilitar;
        private Label lblFechaCreacion;
        private Label lblPeso;
        private PictureBox pbComentarioDomicilio;
        private Label lblUsuarioCreacion;
        private FlowLayoutPanel flpAnuncios;
        private ComboBox cboNumeroViajes;
        private ComboBox cboCanal;
        private Label lblCanal;
        private Panel panelDatosPrincipales;
        private Button btnEncuestaEntrega;
        private Button btnEncuestaPostVenta;
        private Button btnEncuestaServicio;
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
        private DataGridViewTextBoxColumn colDescuento;
        private DataGridViewTextBoxColumn colPromo;
        private DataGridViewTextBoxColumn colPromocionAplicada;
        private DataGridViewTextBoxColumn colIdPromocion;
        private DataGridViewTextBoxColumn colIdProductoPromocion;
        private DataGridViewTextBoxColumn colPrecioCompra;
        private DataGridViewTextBoxColumn colPeso;
        private DataGridViewTextBoxColumn colPesoTotal;
        private Label lblZona;

        /// <summary>
        /// Opener that receives this form's results; it is public so the creating screen can set
        /// it.
        /// </summary>
        public IOpenerPrincipalRemision iOpenerPrincipalRemision { get; set; }
        /// <summary>
        /// Remission currently shown; it stays null until one is loaded, and the cancel and comment
        /// paths dereference it without checking.
        /// </summary>
        private Remision remision = null;
        /// <summary>
        /// Not created in the field initializer; cargarComentarios creates it on demand, while the
        /// cancel path uses it as it finds it.
        /// </summary>
        private RemisionModelo remisionModelo;
        private ProductoModelo productoModelo = new ProductoModelo();
        private Domain.Models.RemisionModelo validacionClave = new Domain.Models.RemisionModelo();
        private Common.Objetos.RemisionDTO remisionDTO;
        private Domicilio domicilio;
        private Common.Entities.Cliente cliente;
        private EnvioDTO envioDTO = new EnvioDTO();
        private EnvioModelo envioModelo = new EnvioModelo();
        private FolioRojoModelo folioRojoModelo = new FolioRojoModelo();
        private AuditoriaModelo auditoriaModelo = new AuditoriaModelo();
        private PromocionModelo promocionModelo = new PromocionModelo();
        private DomicilioModelo domicilioModelo = new DomicilioModelo();
        private AccesoQrModelo accesoQrModelo = new AccesoQrModelo();
        private MovimientoSucursalModelo movimientoSucursalModelo = new MovimientoSucursalModelo();
        private NotificacionModelo notificacionModelo = new NotificacionModelo();
        private DiaFestivoModelo diaFestivoModelo = new DiaFestivoModelo();
        private Dictionary<string, string> avisos = new Dictionary<string, string>();
        private ValeModelo valeModelo = new ValeModelo();
        private bool modificarCotizacion = false;
        private EncuestaModelo encuestaModelo = new EncuestaModelo();

        private bool aplicarFlete = false;
        private bool vieneDeEnvio = false;
        private bool esDomingoFestivo = false;
        private bool contieneEnvio = false;

        /// <summary>
        /// Products supplied by the caller for a converted order; cargarTransformar copies them
        /// into the grid when the list is non-empty.
        /// </summary>
        public List<Common.Views.ProductoVenta> listaProductos = null;
        /// <summary>
        /// Remission type, plus an optional default client and address, applied by
        /// cargarTransformar; it must be set whenever vieneTransformado is true.
        /// </summary>
        public CatalogoTipoRemision catalogoTipoRemision = null;

        /// <summary>
        /// Mode flags set by the opening screen before Load; each selects a branch of
        /// frmAgregarEditarCliente_Load.
        /// </summary>
        public bool vieneTransformado = false;
        public bool vieneDePresupuestos = false;
        public bool vieneDeTablero = false;
        public bool buscarComentarios = false;
        private bool soloLectura = false;

        public long idRemision = 0;

        private bool vieneDeCheckExpress = false;
        private bool precioModificadoCredito = false;
        private bool modificandoCotizacion = false;

        private Envio envio = null;

        /// <summary>
        /// Trip number chosen in cboNumeroViajes on Load, but only when vieneDeTablero is set.
        /// </summary>
        public int numeroViaje = 1;
        private int validacionConsecutivo = 0;
        public bool verBotonCerrar = false;
        public string textTabPage = "";
        private bool buscando = false;
        private Producto produtoPromocion = null;
        private PaqueteModelo paqueteModelo = new PaqueteModelo();
        private Paquete paquete = new Paquete();
        private string diaEntregaRemision = null;
        private bool limpiandoDatos = false;
        private bool vieneDeAdquisicion = false;
        private string clavePersonal = null;
        private bool frenteEnvioCobroPagado = false;
        private bool ajustandoFecha = false;
        
        ToolTip tip = new ToolTip();
        string nombreAlternativoCliente = "";
        string nombrePrincipalCliente = "";
        private List<string> listaTiempos = new List<string>();
        private DateTime tiempoInicial = new DateTime();
        private string textoPromocion = "*****PROMO*****";
        System.Text.StringBuilder accesoColonia = new System.Text.StringBuilder("Para el acceso a la colonia se requiere un Código QR.");
        DFacturas dFacturas = new DFacturas();
        private System.ComponentModel.IContainer components = null;

        public frmRemision()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Decides how the form starts from the mode flags. The day-of-week text and the catalogs
        /// are prepared only for a new, editable remission. A converted order is loaded after the
        /// catalogs, because it sets cboTipoRemision.SelectedValue and that needs the bound list in
        /// place. Permission checks, tooltips and the adquisición, read-only and tablero
        /// adjustments follow in that order.
        /// </summary>
        private void frmAgregarEditarCliente_Load(object sender, EventArgs e)
        {
            if (!vieneDeEnvio && !soloLectura)
            {
                // The last argument is true only when the selected remission type value is "4";
                // the null check keeps ToString from being called before the combo has a value.
                Common.Utils.Utils.diaSemanaString(txtFechaEntrega.Value, chkEnvioExpress.Checked, chkTransferencia.Checked, chkMejoravit.Checked,
                    txtComentarios, ref diaEntregaRemision, limpiandoDatos, cboTipoRemision.SelectedValue != null && cboTipoRemision.SelectedValue.ToString().Equals("4"));
            }

            if (!vieneDeEnvio && !soloLectura)
            {
                cargarCatalogos();
            }

            if (vieneTransformado)
            {                
                cargarTransformar();
            }

            if (vieneDePresupuestos)
            {
                // Makes the search also look up comments, as the presupuestos path expects.
                buscarComentarios = true;
                // With an empty quote box the search runs by quote; with text present it runs by
                // consecutive number.
                if (txtCotizacion.Text.Trim().Length == 0)
                {
                    buscarRemision(AccionesRemision.COTIZACION);
                }
                else
                {
                    buscarRemision(AccionesRemision.CONSECUTIVO);
                }
                // Cleared so the presupuestos search is not repeated later.
                vieneDePresupuestos = false;
            }
            else
            {
                // For a remission opened from a shipment, or in read-only mode, the stored
                // creation date and user are shown; otherwise today's date and a blank user.
                if ((vieneDeEnvio && remision != null) || soloLectura)
                {
                    cambiarFechaCreacion(true, remision.fechaCreacion.ToString());
                    cambiarUsuarioCreacion(true, remision.usuarioCreacion);
                }
                else
                {
                    cambiarFechaCreacion(false, DateTime.Now.ToShortDateString());
                    cambiarUsuarioCreacion(false, "");
                }

                // A Sunday or holiday delivery date ticks the Sunday-shipping box and relabels the
                // shipping amount "Envío Dom.".
                esDomingoFestivo = validarDomingoFestivo(txtFechaEntrega.Value);
                chkEnvioDomingo.Checked = esDomingoFestivo;
                lblEnvio.Text = esDomingoFestivo ? "Envío Dom." : "Envío";
                //Se invoca cuando la vista se abre de manera nueva
                if(!vieneDeEnvio && !soloLectura)
                    procesarClavePersonal(false, Common.Cache.UsuarioLoginCache.atiende);
            }

            // Only users holding VEN_FLU_VENT can interact with the status image and the
            // empty-tape label.
            imgEstatus.Enabled = Common.Cache.UsuarioLoginCache.permisos.Contains("VEN_FLU_VENT");
            lblCintaVacia.Enabled = Common.Cache.UsuarioLoginCache.permisos.Contains("VEN_FLU_VENT");

            btnCerrar.Visible = verBotonCerrar;

            agregarTips();

            // Opened from adquisición: the new and quote buttons are hidden, type and channel are
            // fixed to MOSTRADOR, and the attending box is filled with the logged-in username in
            // clear text. An empty consecutive means a new capture, so focus goes to the product
            // code; otherwise the action buttons are disabled.
            if (vieneDeAdquisicion)
            {
                btnNueva.Visible = false;
                btnCotizar.Visible = false;

                cboTipoRemision.Enabled = false;
                cboCanal.Enabled = false;
                txtCotizacion.ReadOnly = true;
                txtConsecutivo.ReadOnly = true;
                procesarClavePersonal(true, Common.Cache.UsuarioLoginCache.username);

                if (txtConsecutivo.Text.Trim().Length == 0)
                {
                    txtCodigo.Focus();
                    txtCodigo.Select();
                }
                else
                {
                    layoutBotones.Enabled = false;
                    txtAtiende.Enabled = false;
                }
                cboCanal.SelectedItem = CanalVenta.MOSTRADOR;
            }

            // Read-only mode disables the whole button bar and both lookup boxes, so no other
            // remission can be searched from this instance.
            if (soloLectura)
            {
                layoutBotones.Enabled = false;
                txtCotizacion.Enabled = false;
                txtConsecutivo.Enabled = false;
            }

            // The flag is cleared after the trip is selected, so the selection happens only on
            // this first load.
            if(vieneDeTablero)
            {
                cboNumeroViajes.SelectedItem = numeroViaje;
                vieneDeTablero = false;
            }
        }

        /// <summary>
        /// Shows the comment window only when the MOSTRAR_COMENTARIOS_AL_BUSCAR_REMISION parameter
        /// is active and the remission has comments stored under the current element (ENVIO when
        /// opened from a shipment, otherwise REMISION).
        /// </summary>
        private void cargarComentarios()
        {
            if (Common.Cache.UsuarioLoginCache.parametrosActivos == null ||
                Common.Cache.UsuarioLoginCache.parametrosActivos == null ||
                !Common.Cache.UsuarioLoginCache.parametrosActivos.Contains(Parametros.MOSTRAR_COMENTARIOS_AL_BUSCAR_REMISION))
                return;

            Elemento elemento = vieneDeEnvio ? Elemento.ENVIO : Elemento.REMISION;
            if (remisionModelo == null)
            {
                remisionModelo = new RemisionModelo();
            }

            var listaComentariosRemision = remisionModelo.listaComentarios(remision.idRemision, elemento);
            if (listaComentariosRemision.Count() > 0)
            {
                frmComentarioRemision frmComentarioRemision = new frmComentarioRemision();
                long idSucursal = remision.sucursal.idSucursal;
                int cantidadViajesTabla = remision.numeroDeViajes;
                // From a shipment, the branch comes from the shipment's origin and the trip count
                // from the combo's item count, instead of the remission's own values.
                if(vieneDeEnvio)
                {
                    idSucursal = envio.sucursalOrigen.idSucursal;
                    cantidadViajesTabla = cboNumeroViajes.Items.Count;
                }
                // int.Parse throws FormatException when the trip combo text is not a whole number.
                frmComentarioRemision.inicializar(remision.idRemision, elemento, this, cantidadViajesTabla, int.Parse(cboNumeroViajes.Text),
                    remision.consecutivo, idSucursal, false);
            }
        }

        /// <summary>
        /// Sets up the "atiende" box. With modificarCotizacion true it is left untouched.
        /// Otherwise, when the USO_CLAVE_PERSONAL parameter is active and llenarTexto is false, the
        /// box is emptied and masked with '*' so the user types a personal key; in every other case
        /// it is unmasked and shows atiende. For example, Load passes (false, cached atiende) and
        /// gets a masked empty box when the parameter is on, while adquisición passes (true,
        /// username) and always shows the name.
        /// </summary>
        private void procesarClavePersonal(bool llenarTexto, string atiende, bool modificarCotizacion = false)
        {
            if (!modificarCotizacion)
            {
                txtAtiende.Text = "";
                if (Common.Cache.UsuarioLoginCache.parametrosActivos != null && Common.Cache.UsuarioLoginCache.parametrosActivos.Contains(Parametros.USO_CLAVE_PERSONAL) && !llenarTexto)
                {
                    txtAtiende.PasswordChar = '*';
                }
                else
                {
                    // '\0' turns masking off.
                    txtAtiende.PasswordChar = '\0';
                    txtAtiende.Text = atiende;
                }
            }
        }

        /// <summary>
        /// Attaches hover text to the icon-only buttons and picture boxes through the single shared
        /// ToolTip.
        /// </summary>
        private void agregarTips()
        {
            tip.SetToolTip(btnNueva, "Nueva Remisión");
            tip.SetToolTip(btnImprimir, "Imprimir Remisión");
            tip.SetToolTip(btnEnviar, "Enviar Remisión");
            tip.SetToolTip(btnNumeroViajes, "Número viajes");
            tip.SetToolTip(btnPdf, "Generar Pdf");
            tip.SetToolTip(btnCancelar, "Cancelar Remisión");
            tip.SetToolTip(btnCfdi, "Generar CFDI");
            tip.SetToolTip(btnEnviarPorCorreo, "Enviar Remisión por Correo");
            tip.SetToolTip(btnCopiar, "Copiar Remisión");
            tip.SetToolTip(btnCerrar, "Cerrar");
            tip.SetToolTip(btnFolioRojo, "Capturar Folio Rojo");
            tip.SetToolTip(btnImpresionAlternativa, "Impresión Alternativa");
            tip.SetToolTip(btnCambiarDatos, "Cambiar datos");
            tip.SetToolTip(btnValidarPrecios, "Validar Precios");
            tip.SetToolTip(btnComentarios, "Agregar seguimiento");
            tip.SetToolTip(chkEquipoDeSeguridad, "Equipo de Seguridad");
            tip.SetToolTip(pbUrlMaps, "Doble Click para abrir ubicación");
            tip.SetToolTip(btnSolicitudCancelacion, "Solicitar cancelación");
            tip.SetToolTip(pbVale, $"Remisión con vale (Doble Click para más información)");
            tip.SetToolTip(btnRehabilitar, "Rehabilitar");
            tip.SetToolTip(btnEncuestaEntrega, "Encuesta Entrega");
            tip.SetToolTip(btnEncuestaPostVenta, "Encuesta Post Venta");
            tip.SetToolTip(btnEncuestaServicio, "Encuesta Mostrador");
        }

        /// <summary>
        /// Loads the client by id and, only when one is found, its address. Both are handed to
        /// regresarCliente, the same entry point used when a client is picked interactively.
        /// </summary>
        private void cargarCliente(long idCliente, long idDomicilio)
        {
            ClienteModelo clientemodelo = new ClienteModelo();
            Common.Entities.Cliente c = clientemodelo.clientePorId(idCliente);
            if (c != null)
            {
                DomicilioModelo domiciliomodelo = new DomicilioModelo();
                Domicilio d = domiciliomodelo.domicilioPorId(idDomicilio);
                regresarCliente(c, d, true);
            }
        }

        /// <summary>
        /// Pre-fills a converted order: selects the catalog's remission type, loads its default
        /// client only when both the client id and address id are positive, copies the supplied
        /// products into the grid, and recalculates totals.
        /// </summary>
        private void cargarTransformar()
        {
            cboTipoRemision.SelectedValue = catalogoTipoRemision.idTipo;
            if(catalogoTipoRemision.idClienteDefault > 0 && catalogoTipoRemision.idDomicilioDefault > 0)
            {
                // Shows the wait cursor during the client and address lookups and restores it
                // afterwards.
                Cursor.Current = Cursors.WaitCursor;
                cargarCliente(catalogoTipoRemision.idClienteDefault, catalogoTipoRemision.idDomicilioDefault);
                Cursor.Current = Cursors.Default;
            }

            if (listaProductos != null && listaProductos.Count() > 0)
            {
                foreach (var v in listaProductos)
                {
                    // Values must follow the grid's column order. Position 6 is the formatted
                    // importe, repeated at 10. Position 14 holds the promotion marker "a" when a
                    // promotion is applied or a promotional product id is present, and position 15
                    // holds the promotion consecutive in that case or 0. The last value is
                    // quantity times unit weight; for example, 3 × 2.50 gives "7.50".
                    dgvProductos.Rows.Add(new object[] { v.idProducto, v.codigoInterno, v.cantidad, v.descripcion, v.precioVenta.ToString("N"), v.iva,
                        v.importe.ToString("N"), v.productoReferencia, v.cantidadVenta, v.precioVentaBase.ToString("N"), v.importe.ToString("N"), v.cuantasPromociones,
                        v.idIncidenciaCliente, v.descuento.ToString("N"), (v.promoAplicada || v.idProductoPromocion > 0) ? "a" : "",
                    (v.promoAplicada || v.idProductoPromocion > 0) ? v.consecutivoPromocion : 0, v.idPromocion, v.idProductoPromocion, v.precioCompra.ToString("N"), (v.peso.ToString("N")), (v.cantidad * v.peso).ToString("N")});
                    // Cell 14 is the promotion marker, drawn centred in the Webdings symbol font
                    // at size 25.
                    dgvProductos.Rows[dgvProductos.Rows.Count - 1].Cells[14].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    dgvProductos.Rows[dgvProductos.Rows.Count - 1].Cells[14].Style.Font = new System.Drawing.Font("Webdings", 25);
                    // The marker cell is coloured green for rows tied to a promotion or
                    // promotional product, even if the marker text is empty.
                    if (v.idPromocion > 0 || v.idProductoPromocion > 0)
                    {
                        dgvProductos.Rows[dgvProductos.Rows.Count - 1].Cells[14].Style.BackColor = System.Drawing.Color.MediumSeaGreen;
                    }
                }
            }

            if(catalogoTipoRemision.idTipo == TipoRemision.CLIENTE_SE_LO_LLEVA)
            {
                cboCanal.SelectedItem = CanalVenta.MOSTRADOR;
            }

            // Passes 6 and 13, which in the row layout above are the importe and descuento
            // positions, to compute subtotal, IVA, total, discount and weight.
            Common.Utils.Utils.calcularTotales(dgvProductos, 6, txtIva, txtSubtotal, txtTotal, txtDescuento, 13, lblPeso);
        }

        private void cargarCatalogos()
        {
            cargarTiposRemision();
        }

        private void cargarTiposRemision()
        {
            // DisplayMember and ValueMember are set before DataSource, so binding uses them from
            // the start.
            cboTipoRemision.DisplayMember = "descripcion";
            cboTipoRemision.ValueMember = "idTipo";
            cboTipoRemision.DataSource = Common.Utils.Listas.catalogoTipoRemision();
            // Enum.GetValues returns one entry for each alias that shares a numeric value;
            // Distinct removes those repeats and OrderBy sorts by the underlying value.
            cboCanal.DataSource = Enum.GetValues(typeof(CanalVenta))
                .OfType<CanalVenta>().Distinct()
                .OrderBy(x => x).ToList();
        }

        private void panelDatosCliente_Paint(object sender, PaintEventArgs e)
        {
            // Draws a 2-pixel outset border, white on the left, top and right and gray on the
            // bottom, in the argument order left, top, right, bottom.
            ControlPaint.DrawBorder(e.Graphics, this.panelDatosCliente.ClientRectangle,
            System.Drawing.Color.White, 2, ButtonBorderStyle.Outset,
            System.Drawing.Color.White, 2, ButtonBorderStyle.Outset,
            System.Drawing.Color.White, 2, ButtonBorderStyle.Outset,
            System.Drawing.Color.Gray, 2, ButtonBorderStyle.Outset);
        }

        /// <summary>
        /// A paid, not yet cancelled remission gets an extra warning, defaulting to No, but only
        /// when the cancel button is visible and the user holds VEN_REM_CANC_PAGADA. Answering No
        /// stops; in every other case cancelar runs and performs its own checks.
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            if (remision != null && remision.pagado && remision.estatus != EstatusVentas.CANCELADA && btnCancelar.Visible && Common.Cache.UsuarioLoginCache.permisos.Contains("VEN_REM_CANC_PAGADA"))
            {
                if (MessageBox.Show("La remisión ya está pagada para cancelar ocupará la remisión nueva. ¿Desea continuar?",
                            this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return;
                }
            }
            cancelar();
        }

        /// <summary>
        /// Returns false only when red folios are pending (count above 0), the user holds
        /// VEN_REM_F_ROJO, and the capture form reports failure. Without that permission the result
        /// is true even with pending folios; for example, 2 pending and no permission returns true.
        /// </summary>
        private bool validacionFoliosRojos()
        {
            long folios = folioRojoModelo.validarFolioCapturado(remision.idRemision, Common.ValueObjects.Elemento.REMISION);
            if (folios > 0 && Common.Cache.UsuarioLoginCache.permisos.Contains("VEN_REM_F_ROJO"))
            {
                MessageBox.Show("No se han capturado los folios rojos de la remisión actual. Éste proceso es necesario para poder terminar el flujo.", this.Text);
                frmFolioRojo frmFolioRojo = new frmFolioRojo();
                bool foliosCorrectos = frmFolioRojo.inicializar(remision.idRemision, Common.ValueObjects.Elemento.REMISION, "VEN_REM_F_ROJO", this, false);
                if (!foliosCorrectos)
                {
                    MessageBox.Show("No se capturaron los folios rojos para la remisión, no se puede continuar con el proceso.", this.Text);
                    return false;
                }

            }
            return true;
        }

        /// <summary>
        /// Each guard returns early in turn: an existing shipment (first tuple item true),
        /// uncaptured red folios, an already-cancelled status, and a refused authorization. Nothing
        /// is changed before all of them pass.
        /// </summary>
        private void cancelar()
        {
            if (validarEnvioExistente(true, TipoEnvio.TODOS, true).Item1)
                return;
            if (!validacionFoliosRojos())
                return;

            if (!validacionEstatus(Common.ValueObjects.EstatusVentas.CANCELADA))
                return;

            // Comments are always required; the requesting user is required only when the current
            // branch id equals 100040.
            Common.Objetos.CancelacionDTO a = autorizar("VEN_REM_CANCELAR", requiereComentarios: true, requiereUsuarioSolicita: Common.Cache.UsuarioLoginCache.sucursalActual.idSucursal == 100040L,
                true);

            if(!a.autorizado)
                return;

            // The remission is marked cancelled in memory and its key fields are copied into
            // remisionDTO before the save; if the result is not positive, nothing below runs and
            // the object keeps these values.
            remision.estatus = EstatusVentas.CANCELADA;
            remision.motivoCancelacion = a.motivo;
            remision.usuarioCancelacion = a.usuario;
            remision.fechaCancelacion = DateTime.Now;
            remisionDTO.idRemision = remision.idRemision;
            remisionDTO.numeroCotizacion = remision.numeroCotizacion;
            remisionDTO.consecutivo = remision.consecutivo;
            remisionDTO.tipoRemision = remision.tipo;
            remisionDTO.estatus = remision.estatus;
            remision.tipoCancelacion = a.tipoCancelacion;
            long idResultado = remisionModelo.cancelar(remision, remisionDTO);
            // A positive id means the cancellation was stored; only then are the audit, the status
            // repaint, the button hiding and the follow-up steps run.
            if (idResultado > 0)
            {
                auditoriaModelo.guardar(a, string.Format("Cancelación de Remisión [{0}]", remision.consecutivo), "");
                Common.Utils.Utils.pintarEstatus(remision.estatus, lblEstatus, remision.impreso);
                cargarFlujo(FlujoPedido.CANCELADA);
                btnCancelar.Visible = false;
                btnSolicitudCancelacion.Visible = false;
                btnImprimir.Visible = false;
                btnImprimeCeros.Visible = false;
                btnImpresionAlternativa.Enabled = false;
                // Visibility follows Enabled, which was just set to false, so the button is
                // hidden.
                btnImpresionAlternativa.Visible = btnImpresionAlternativa.Enabled;
                btnComentarios.Visible = false;
                btnEnviar.Visible = false;
                btnPagar.Visible = false;
                btnPdf.Visible = false;
                cancelarRequisiciones(remision.idRemision);
                // When authorization came from a cancellation request, that request is marked
                // APLICADA under the authorizing user in upper case.
                if (a.solicitudCancelacion != null)
                {
                    a.solicitudCancelacion.estatus = EstatusSolicitudCancelacion.APLICADA;
                    a.solicitudCancelacion.usuarioModificacion = a.usuario.ToUpper();
                    notificacionModelo.guardarSolicitudCancelacion(a.solicitudCancelacion);
                }
            }
        }

        /// <summary>
        /// Reads the status from the store, not from the in-memory remission, so a change made
        /// elsewhere is caught. Returns false and warns when it already equals the target status.
        /// </summary>
        private bool validacionEstatus(EstatusVentas estatus)
        {
            EstatusVentas estatusRemision = remisionModelo.obtenerEstatusRemision(remision.idRemision, remision.sucursal.idSucursal);

            if(estatusRemision == estatus)
            {
                Common.Cache.Mensajes.alert($"La remisión ya está con el estatus {estatus}.\nFavor de validar", "Validación de estatus");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Cancels the requisition whose origin is this remission, if one exists, and writes an
        /// audit entry before and after the save. The second entry is written only when the save
        /// returns a positive result.
        /// </summary>
        private void cancelarRequisiciones(long idRemision)
        {
            Domain.Models.RequisicionModelo requisicionModelo = new Domain.Models.RequisicionModelo();
            Common.Entities.Requisicion requisicion = requisicionModelo.buscarPorIdOrigen(idRemision);
            if (requisicion != null)
            {
                auditoriaModelo.guardar(null, string.Format("La requisición {0} será cancelada por cancelación de remisión.", 
                    requisicion.consecutivo), "");
                // {0:00000} pads the consecutive to five digits, so 42 shows as "00042"; the audit
                // entries use the unpadded number.
                Common.Cache.Mensajes.alert(string.Format("La requisición {0:00000} será cancelada.", requisicion.consecutivo), this.Text);
                requisicion.estatus = Common.ValueObjects.EstatusRequisicion.CANCELADA;
                requisicion.comentariosEstatus = string.Format("Cancelacion de remisión {0:00000}", remision.consecutivo);
                requisicion.fechaModificacion = DateTime.Now;
                requisicion.usuarioModificacion = Common.Cache.UsuarioLoginCache.username;

                int resultado = requisicionModelo.guardar(requisicion);
                if (resultado > 0)
                {
                    auditoriaModelo.guardar(null, string.Format("La requisición {0} ha sido cancelada por cancelación de remisión.",
                        requisicion.consecutivo), "");
                }
            }
        }


        /// <summary>
        /// Prints a requisition ticket on the first configured printer whose element is
        /// "impresoraRequisicion"; when none matches, the user is warned and nothing prints.
        /// </summary>
        private void imprimir(string textoEstatus, bool reimpresion, Common.Entities.Requisicion requisicion)
        {
            ConfiguracionImpresoras impresora = Common.Cache.UsuarioLoginCache.impresoras.Where(i => i.elementoImpresion.Equals("impresoraRequisicion")).FirstOrDefault();
            if (impresora != null)
            {
                Presentation.Informes.ImpresionTicket.impresionRequisicion(impresora, requisicion, textoEstatus, reimpresion);
            }
            else
            {
                Common.Cache.Mensajes.alert(string.Format("No se ha configurado una impresora para las requisiciones, favor de validar."), this.Text);
            }
        }
    }
}
