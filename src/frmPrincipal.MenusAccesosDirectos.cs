/*
 * Holds the main window's state and its navigation handlers. Menu buttons collapse the open
 * submenu and open a screen through abrirFormulario, F1–F12 fire shortcut labels, and converted
 * tickets are routed to the matching screen. Shortcut keys, labels and permissions all rely on two
 * parallel arrays whose positions must match, and every permission check compares a button's Tag
 * with UsuarioLoginCache.permisos. Orders live in numbered tabs created by abrirPestaniaPedidos.
 * The barcode box sends codes to the current opener only when that opener implements
 * IOpenerRegresoProducto.
 */
using Common.Cache;
using Common.Contracts;
using Common.Delegados;
using Common.Entities;
using Common.Objetos;
using Common.ValueObjects;
using Domain.Models;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmPrincipal
    {
        /// <summary>
        /// Win32 values: 0x84 is the non-client hit-test message, and 17 is the hit-test result for
        /// the bottom-right sizing corner.
        /// </summary>
        private const int WM_NCHITTEST = 0x84;
        private const int HTBOTTOMRIGHT = 17;

        private ReporteModelo reporteModelo = new ReporteModelo();
        private NotificacionModelo notificacionModelo = new NotificacionModelo();
        private SeguridadModelo seguridadModelo = new SeguridadModelo();
        private EmpleadoModelo empleadoModelo = new EmpleadoModelo();
        private AreaModelo areaModelo = new AreaModelo();
        private AccesoQrModelo accesoQrModelo = new AccesoQrModelo();
        private DRemisiones dRemisiones = new DRemisiones();
        private ToolTip tt = new ToolTip();

        private IEnumerable<NotificacionDTO> notificaciones;
        private List<SolicitudCancelacion> solicitudes;
        private IOpener opener;
        private IOpenerActualizaciones openerActualizacionFrentes;
        private IOpenerActualizaciones openerActualizacionRemisiones;
        private IOpenerActualizaciones openerActualizacionDashboard;
        private IOpenerActualizaciones openerActualizacionPedidosQuemados;
        private IOpenerExtensiones openerActualizacionExtensiones;
        private PestaniaAbierta pestaniaAbierta = PestaniaAbierta.Ninguna;
        private bool buscandoProcesandoNotificaciones;
        private bool pedidosVencidosAbiertos;
        private bool listaFoliosRojosAbierta;
        private bool panelEnviadosAbierto;
        private bool collapsed;
        private bool tableroAbierto;
        /// <summary>
        /// Static, so a single timer is shared by every frmPrincipal instance instead of each
        /// window owning one.
        /// </summary>
        private static System.Windows.Forms.Timer schedulerTimer;
        private Rectangle sizeGripRectangle;
        private int tolerance = 12;

        public frmPrincipal()
        {
            InitializeComponent();
        }

        private void frmPrincipal_Load(object sender, EventArgs e)
        {
            procesosIniciales();
        }

        /// <summary>
        /// The as cast gives null when opener is unset or lacks IOpenerRegresoProducto, and ?. then
        /// skips the call, so the code is dropped with no message.
        /// </summary>
        public void buscarProducto(string codigoInterno, bool vieneDeRegreso)
        {
            (opener as IOpenerRegresoProducto)?.buscarProducto(codigoInterno, vieneDeRegreso);
        }

        private void btnIniciarSesion_Click(object sender, EventArgs e)
        {
            iniciarSesion();
        }

        private void btnCerrarSesion_Click(object sender, EventArgs e)
        {
            // The session is closed only when validarCierre("Sesión") returns true; otherwise
            // nothing changes.
            if (validarCierre("Sesión"))
                cerrrarSesionActiva();
        }

        private void cerrrarSesionActiva()
        {
            ocultarSubmenu();
            cerrarSesion();
        }

        private void cambiarLogoInicial()
        {
            // Only branch ids 100030 and 100050 select logoTriunfoOficial; any other branch, or no
            // current branch, gets logoCuchillaOficial. The null test runs first, so idSucursal is
            // never read from a missing branch.
            bool triunfo = UsuarioLoginCache.sucursalActual != null && (UsuarioLoginCache.sucursalActual.idSucursal == 100030 || UsuarioLoginCache.sucursalActual.idSucursal == 100050);
            btnTallerUsoInterno.Image = triunfo ? Properties.Resources.logoTriunfoOficial : Properties.Resources.logoCuchillaOficial;
            // Copies the image just chosen, so the two logos always match.
            logoPrincipal.Image = btnTallerUsoInterno.Image;
        }

        private void iconSidebar_Click(object sender, EventArgs e)
        {
            ocultarMostrarMenu();
        }

        private void iconSidebarPedidos_Click(object sender, EventArgs e)
        {
            // Passes the negation of panelEnviadosAbierto, so each click toggles the panel: an
            // open panel closes and a closed one opens.
            ocultarMostrarPedidos(!panelEnviadosAbierto);
        }

        private void panelPedidos_Resize(object sender, EventArgs e)
        {
        }

        private void panelBusqueda_Paint(object sender, PaintEventArgs e)
        {
        }

        private void txtCodigo_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter with blank or whitespace-only text does nothing, and the text stays in the
            // box.
            if (e.KeyCode == Keys.Enter && txtCodigo.Text.Trim().Length > 0)
            {
                // Switches to the tickets tab only when a tab with that name exists; the search
                // runs either way, with vieneDeRegreso false.
                if (tabPrincipal.TabPages.ContainsKey("tabPageTickets"))
                    tabPrincipal.SelectedTab = tabPrincipal.TabPages["tabPageTickets"];
                buscarProducto(txtCodigo.Text.Trim(), false);
                txtCodigo.Clear();
                // SuppressKeyPress also stops the KeyPress event, so the Enter doesn't reach the
                // now-empty text box.
                e.SuppressKeyPress = true;
            }
        }

        #region Accesos directos F1 - F12
        private Label[] labelsAccesoDirecto()
        {
            // Position is the F-key: index 0 is F1 (lblEmpleados) and index 11 is F12
            // (lblProveedores). The order must stay aligned with botonesAccesoDirecto.
            return new Label[] { lblEmpleados, lblPedidos, lblPresupuestos, lblColonias, lblCamiones, lblTraspaso, lblClientes, lblOrdenCompra, lblProductos, lblOrdenTraspaso, lblDevoluciones, lblProveedores };
        }

        private Button[] botonesAccesoDirecto()
        {
            // Parallel to labelsAccesoDirecto: each button's Tag is the permission code for the
            // label at the same index. For example, index 2 pairs lblPresupuestos with
            // btnPresupuestos and MNU_VENT_PRESUPUESTO.
            return new Button[] { btnEmpleados, btnPedidos, btnPresupuestos, btnColonias, btnCamiones, btnTraspasos, btnClientes, btnOrdenCompra, btnProductos, btnOrdenTraspaso, btnDevoluciones, btnProveedores };
        }

        private void procesarAccesoDirecto()
        {
            // This only shows the panel; which labels inside it are visible is set by
            // validarPermisosAccesoDirecto.
            panelLabelAcceso.Visible = true;
        }

        private void validarPermisosAccesoDirecto(bool activar)
        {
            Label[] labels = labelsAccesoDirecto();
            Button[] botones = botonesAccesoDirecto();
            for (int i = 0; i < labels.Length; i++)
            {
                // With activar false every label is hidden. With true, a label shows only if the
                // user holds the permission code in the Tag of the button at the same index.
                labels[i].Visible = activar && UsuarioLoginCache.permisos.Contains(botones[i].Tag?.ToString());
            }
        }

        private void frmPrincipal_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys.F1 to Keys.F12 are consecutive enum values, so subtracting F1 gives 0–11. For
            // example, F5 gives 4, which picks lblCamiones and btnCamiones. Any other key lands
            // outside 0–11 and fails the range check.
            int indice = e.KeyCode - Keys.F1;
            // Any modifier held, such as Shift+F5 or Ctrl+F5, skips the shortcut.
            if (e.Modifiers == Keys.None && indice >= 0 && indice < 12)
            {
                // A shortcut works only when logged in and holding the paired button's permission,
                // the same rule that hides its label.
                if (UsuarioLoginCache.logged && UsuarioLoginCache.permisos.Contains(botonesAccesoDirecto()[indice].Tag?.ToString()))
                {
                    // The label click goes through its lbl*_Click forwarder to the menu button's
                    // handler. Handled is set only here, so unmatched or unpermitted keys keep
                    // their normal processing.
                    InvokeOnClick(labelsAccesoDirecto()[indice], EventArgs.Empty);
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Each label forwards to its menu button's handler, so a shortcut behaves exactly like the
        /// menu entry, including collapsing the open submenu.
        /// </summary>
        private void lblEmpleados_Click(object sender, EventArgs e) { btnEmpleados_Click(sender, e); }
        private void lblPedidos_Click(object sender, EventArgs e) { btnPedidos_Click(sender, e); }
        private void lblPresupuestos_Click(object sender, EventArgs e) { btnPresupuestos_Click(sender, e); }
        private void lblColonias_Click(object sender, EventArgs e) { btnColonias_Click(sender, e); }
        private void lblCamiones_Click(object sender, EventArgs e) { btnCamiones_Click(sender, e); }
        private void lblTraspaso_Click(object sender, EventArgs e) { btnTraspasos_Click(sender, e); }
        private void lblClientes_Click(object sender, EventArgs e) { btnClientes_Click(sender, e); }
        private void lblOrdenCompra_Click(object sender, EventArgs e) { btnOrdenCompra_Click(sender, e); }
        private void lblProductos_Click(object sender, EventArgs e) { btnProductos_Click_1(sender, e); }
        private void lblOrdenTraspaso_Click(object sender, EventArgs e) { btnOrdenTraspaso_Click(sender, e); }
        private void lblDevoluciones_Click(object sender, EventArgs e) { btnDevoluciones_Click(sender, e); }
        private void lblProveedores_Click(object sender, EventArgs e) { btnProveedores_Click(sender, e); }
        #endregion

        #region Menús
        private void btnInventario_Click(object sender, EventArgs e)
        {
            mostrarSubmenu(flpSubMenuInventario);
        }

        private void btnFinanciero_Click_1(object sender, EventArgs e)
        {
            mostrarSubmenu(flpSubMenuFinanciero);
        }

        /// <summary>
        /// The designer wires btnCatalogos to this handler, so it opens the catalog submenu.
        /// </summary>
        private void btnFinanciero_Click(object sender, EventArgs e)
        {
            mostrarSubmenu(flpSubMenuCatalogos);
        }

        /// <summary>
        /// The designer wires btnVentas to this handler, so it opens the sales submenu.
        /// </summary>
        private void btnCatalogos_Click(object sender, EventArgs e)
        {
            mostrarSubmenu(flpSubMenuVentas);
        }

        private void btnReportes_Click(object sender, EventArgs e)
        {
            mostrarSubmenu(flpSubMenuReportes);
        }

        private void btnAyuda_Click(object sender, EventArgs e)
        {
            mostrarSubmenu(flpSubMenuAyuda);
        }
        #endregion

        #region Botones submenú ARCHIVO
        private void btnImpresoras_Click(object sender, EventArgs e)
        {
            // Submenu handlers first collapse the open submenu, then open their screen with
            // abrirFormulario, passing neutral values (null, Ninguna, false, "") for options the
            // screen doesn't use.
            ocultarSubmenu();
            abrirFormulario<frmConfiguracionImpresoras>(false, null, null, TipoOrden.Ninguna, false, "", TipoUsoInterno.Ninguna, TipoTraspaso.Ninguna);
        }

        private void btnConfiguracion_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
            abrirFormulario<frmCambiarSucursal>(false, null, null, TipoOrden.Ninguna, false, "", TipoUsoInterno.Ninguna, TipoTraspaso.Ninguna);
        }

        private void btnActualizaciones_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
            validarActualizacionExistente();
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
            Close();
        }
        #endregion

        #region Botones submenú AYUDA
        private void btnAcercaDe_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
            // The message is the title-bar text followed by the version string that appVersion
            // builds from UsuarioLoginCache.VERSION_APP.
            Mensajes.alert(Mensajes.BARRA_TITULO + appVersion(UsuarioLoginCache.VERSION_APP), "Acerca de ...");
        }

        private void btnManualUsuario_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
        }
        #endregion

        #region Botones submenú REPORTES
        private void btnListadoProductos_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
            abrirFormulario<frmListaProductos>(false, null, null, TipoOrden.Ninguna, false, "", TipoUsoInterno.Ninguna, TipoTraspaso.Ninguna);
        }

        private void btnReporteVentas_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
            abrirFormulario<frmReporteVentas>(false, null, null, TipoOrden.Ninguna, false, "", TipoUsoInterno.Ninguna, TipoTraspaso.Ninguna);
        }

        private void btnCancelaciones_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
        }

        private void btnPedidosCliente_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
            // Opens frmClientes, the same screen as the Clientes catalog button.
            abrirFormulario<frmClientes>(false, null, null, TipoOrden.Ninguna, false, "", TipoUsoInterno.Ninguna, TipoTraspaso.Ninguna);
        }

        private void btnReporteProductos_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
        }

        private void btnDeMovimientos_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
            // Opens the same frmReporteMovimientos screen as btnMovimientos in the inventory
            // submenu.
            abrirFormulario<frmReporteMovimientos>(false, null, null, TipoOrden.Ninguna, false, "", TipoUsoInterno.Ninguna, TipoTraspaso.Ninguna);
        }

        private void btnOrdenes_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
            abrirFormulario<frmReporteOrdenes>(false, null, null, TipoOrden.Ninguna, false, "", TipoUsoInterno.Ninguna, TipoTraspaso.Ninguna);
        }

        private void btnVarios_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
            abrirFormulario<frmReporteVarios>(false, null, null, TipoOrden.Ninguna, false, "", TipoUsoInterno.Ninguna, TipoTraspaso.Ninguna);
        }
        #endregion

        #region Botones submenú ADMINISTRACIÓN
        private void btnCamiones_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
            abrirFormulario<frmCamion>(false, null, null, TipoOrden.Ninguna, false, "", TipoUsoInterno.Ninguna, TipoTraspaso.Ninguna);
        }

        private void btnEmpleados_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
            abrirFormulario<frmEmpleados>(false, null, null, TipoOrden.Ninguna, false, "", TipoUsoInterno.Ninguna, TipoTraspaso.Ninguna);
        }

        private void btnUsuarios_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
            // Users are opened through frmAgregarEditarUsuario.inicializar with this window passed
            // in, instead of through abrirFormulario.
            new frmAgregarEditarUsuario().inicializar(0, "", this);
        }
        #endregion

        #region Botones submenú INVENTARIO
        private void btnMovimientos_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
            abrirFormulario<frmReporteMovimientos>(false, null, null, TipoOrden.Ninguna, false, "", TipoUsoInterno.Ninguna, TipoTraspaso.Ninguna);
        }

        private void btnRecalculo_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
        }

        private void btnOrdenCompra_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
            // Both order buttons open frmOrden with true as the first argument; only TipoOrden
            // differs, Compra here and Traspaso in btnOrdenTraspaso_Click.
            abrirFormulario<frmOrden>(true, null, null, TipoOrden.Compra, false, "", TipoUsoInterno.Ninguna, TipoTraspaso.Ninguna);
        }

        private void btnOrdenTraspaso_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
            abrirFormulario<frmOrden>(true, null, null, TipoOrden.Traspaso, false, "", TipoUsoInterno.Ninguna, TipoTraspaso.Ninguna);
        }

        private void btnCalenadarioCompras_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
        }

        private void btnCalendarioConteo_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
            abrirFormulario<frmCalendarioConteo>(false, null, null, TipoOrden.Ninguna, false, "", TipoUsoInterno.Ninguna, TipoTraspaso.Ninguna);
        }

        private void btnClasificar_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
        }

        private void btnFaltantes_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
        }
        #endregion

        #region Botones submenú FINANCIERO
        private void btnFinancieroCreditos_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
            abrirFormulario<frmCreditos>(false, null, null, TipoOrden.Ninguna, false, "", TipoUsoInterno.Ninguna, TipoTraspaso.Ninguna);
        }

        private void btnPagosLiquidaciones_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
        }

        private void btnFinancieroEgresos_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
        }

        private void btnFinancieroCamiones_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
        }

        private void btnSueldos_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
        }
        #endregion

        #region Botones submenú CATÁLOGOS
        private void btnProductos_Click_1(object sender, EventArgs e)
        {
            ocultarSubmenu();
            abrirFormulario<frmProductos>(false, null, null, TipoOrden.Ninguna, false, "", TipoUsoInterno.Ninguna, TipoTraspaso.Ninguna);
        }

        private void btnClientes_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
            abrirFormulario<frmClientes>(false, null, null, TipoOrden.Ninguna, false, "", TipoUsoInterno.Ninguna, TipoTraspaso.Ninguna);
        }

        private void btnColonias_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
            abrirFormulario<frmColonias>(false, null, null, TipoOrden.Ninguna, false, "", TipoUsoInterno.Ninguna, TipoTraspaso.Ninguna);
        }

        private void btnMunicipios_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
            abrirFormulario<frmMunicipios>(false, null, null, TipoOrden.Ninguna, false, "", TipoUsoInterno.Ninguna, TipoTraspaso.Ninguna);
        }

        private void btnLineas_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
        }

        private void btnSublineas_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
        }

        private void btnMarcas_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
        }

        private void btnProveedores_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
            abrirFormulario<frmProveedores>(false, null, null, TipoOrden.Ninguna, false, "", TipoUsoInterno.Ninguna, TipoTraspaso.Ninguna);
        }

        private void btnSucursales_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
        }

        private void btnParametros_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
        }
        #endregion

        #region Botones submenú VENTAS
        private void btnPedidos_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
            // Pedidos and Presupuestos both open a fresh order tab through the same call; nothing
            // here tells them apart.
            abrirPestaniaPedidos();
        }

        private void btnPresupuestos_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
            abrirPestaniaPedidos();
        }

        /// <summary>
        /// Each order opens frmRemision in its own tabPagePedidos_n tab; cerrarPestania and
        /// validarCierre read these tabs by that name. A converted ticket's products come with
        /// the type chosen for them.
        /// </summary>
        public void abrirPestaniaPedidos(List<Common.Views.ProductoVenta> listaProductos = null, Common.Catalogs.CatalogoTipoRemision catalogoTipoRemision = null)
        {
            // Takes the lowest unused number. For example, with tabPagePedidos_1 and
            // tabPagePedidos_3 open, numero stops at 2, so a closed tab's number is reused.
            int numero = 1;
            while (tabPrincipal.TabPages.ContainsKey("tabPagePedidos_" + numero))
                numero++;
            string nombrePestania = "tabPagePedidos_" + numero;
            // The tab is added before abrirFormulario runs, and its name is passed on with true;
            // this is the only call here that passes both.
            tabPrincipal.TabPages.Add(new TabPage() { Name = nombrePestania, Text = "Pedido " + numero });
            abrirFormulario<frmRemision>(false, listaProductos, catalogoTipoRemision, TipoOrden.Ninguna, true, nombrePestania, TipoUsoInterno.Ninguna, TipoTraspaso.Ninguna);
        }

        /// <summary>
        /// A ticket converted in frmConvertir: a transfer (4) opens frmTraspaso, O. Compra (5) and
        /// O. Traspaso (6) open frmOrden as a purchase and a transfer order, and every other type a
        /// new order tab; "Cliente se lo lleva" (7) is the tipo CLIENTE SE LO LLEVA of the order.
        /// </summary>
        public void convertir(List<Common.Views.ProductoVenta> listaProductos, Common.Catalogs.CatalogoTipoRemision catalogoTipoRemision)
        {
            // Checked in order: 4, then 5 or 6. Every other idTipo, including 7, reaches the
            // order-tab branch.
            if (catalogoTipoRemision.idTipo == 4)
                abrirFormulario<frmTraspaso>(true, listaProductos, catalogoTipoRemision);
            else if (catalogoTipoRemision.idTipo == 5 || catalogoTipoRemision.idTipo == 6)
                abrirFormulario<frmOrden>(true, listaProductos, catalogoTipoRemision, catalogoTipoRemision.idTipo == 5 ? TipoOrden.Compra : TipoOrden.Traspaso);
            else
            {
                // Changes idTipo on the passed catalog object itself, so the caller's object also
                // holds TipoRemision.CLIENTE_SE_LO_LLEVA afterward. Other types pass through
                // unchanged.
                if (catalogoTipoRemision.idTipo == 7)
                    catalogoTipoRemision.idTipo = TipoRemision.CLIENTE_SE_LO_LLEVA;
                abrirPestaniaPedidos(listaProductos, catalogoTipoRemision);
            }
        }

        private void btnTraspasos_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
            // From the menu, frmTraspaso opens as TipoTraspaso.TraspasoEnviado with no products.
            // The conversion path instead passes the ticket's products and catalog.
            abrirFormulario<frmTraspaso>(true, null, null, TipoOrden.Ninguna, false, "", TipoUsoInterno.Ninguna, TipoTraspaso.TraspasoEnviado);
        }

        private void btnDevoluciones_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
            abrirFormulario<frmDevolucion>(false, null, null, TipoOrden.Ninguna, false, "", TipoUsoInterno.Ninguna, TipoTraspaso.Ninguna);
        }
        #endregion
    }
}
