namespace Presentation.Formularios
{
    partial class frmPrincipal
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPrincipal));
            this.panelInferior = new System.Windows.Forms.Panel();
            this.panelFechaHora = new System.Windows.Forms.Panel();
            this.panelAccesoDirecto = new System.Windows.Forms.Panel();
            this.panelLabelAcceso = new System.Windows.Forms.FlowLayoutPanel();
            this.lblEmpleados = new System.Windows.Forms.Label();
            this.lblPedidos = new System.Windows.Forms.Label();
            this.lblPresupuestos = new System.Windows.Forms.Label();
            this.lblColonias = new System.Windows.Forms.Label();
            this.lblCamiones = new System.Windows.Forms.Label();
            this.lblTraspaso = new System.Windows.Forms.Label();
            this.lblClientes = new System.Windows.Forms.Label();
            this.lblOrdenCompra = new System.Windows.Forms.Label();
            this.lblProductos = new System.Windows.Forms.Label();
            this.lblOrdenTraspaso = new System.Windows.Forms.Label();
            this.lblDevoluciones = new System.Windows.Forms.Label();
            this.lblProveedores = new System.Windows.Forms.Label();
            this.panelBotones = new System.Windows.Forms.Panel();
            this.pbWarning = new System.Windows.Forms.PictureBox();
            this.btnCerrarSesion = new System.Windows.Forms.Button();
            this.btnMisPendientes = new System.Windows.Forms.Button();
            this.btnActualizarPermisos = new System.Windows.Forms.Button();
            this.btnCambiarPassword = new System.Windows.Forms.Button();
            this.btnIniciarSesion = new System.Windows.Forms.Button();
            this.iconSidebar = new FontAwesome.Sharp.IconButton();
            this.flpReportesBerel = new System.Windows.Forms.FlowLayoutPanel();
            this.btnMenuReportesBerel = new System.Windows.Forms.Button();
            this.flpSubMenuReportesBerel = new System.Windows.Forms.FlowLayoutPanel();
            this.button6 = new System.Windows.Forms.Button();
            this.flpAndamios = new System.Windows.Forms.FlowLayoutPanel();
            this.btnMenuAndamios = new System.Windows.Forms.Button();
            this.flpSubMenuAndamio = new System.Windows.Forms.FlowLayoutPanel();
            this.btnRentaAndamios = new System.Windows.Forms.Button();
            this.flpSello = new System.Windows.Forms.FlowLayoutPanel();
            this.btnMenuSello = new System.Windows.Forms.Button();
            this.flpSubMenuSello = new System.Windows.Forms.FlowLayoutPanel();
            this.btnSelloEstructura = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.flpTaller = new System.Windows.Forms.FlowLayoutPanel();
            this.btnMenuTaller = new System.Windows.Forms.Button();
            this.flpSubMenuTaller = new System.Windows.Forms.FlowLayoutPanel();
            this.btnTallerCamiones = new System.Windows.Forms.Button();
            this.btnTallerRefacciones = new System.Windows.Forms.Button();
            this.btnTallerOrdenTrabajo = new System.Windows.Forms.Button();
            this.btnTallerFalla = new System.Windows.Forms.Button();
            this.btnMenuTallerReporteLog = new System.Windows.Forms.Button();
            this.btnTallerOrdenCompra = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.btnTallerOrdenTraspaso = new System.Windows.Forms.Button();
            this.btnTraspasoTaller = new System.Windows.Forms.Button();
            this.flpNominas = new System.Windows.Forms.FlowLayoutPanel();
            this.btnNominas = new System.Windows.Forms.Button();
            this.flpSubMenuNominas = new System.Windows.Forms.FlowLayoutPanel();
            this.btnRegistroNomina = new System.Windows.Forms.Button();
            this.btnNominaPrestamo = new System.Windows.Forms.Button();
            this.btnMovimientosNomina = new System.Windows.Forms.Button();
            this.btnConsumosEmpleado = new System.Windows.Forms.Button();
            this.btnReporteMovimientosNomina = new System.Windows.Forms.Button();
            this.btnVacaciones = new System.Windows.Forms.Button();
            this.btnAhorro = new System.Windows.Forms.Button();
            this.btnReporteControl = new System.Windows.Forms.Button();
            this.flpAdministracion = new System.Windows.Forms.FlowLayoutPanel();
            this.btnMenuAdministracion = new System.Windows.Forms.Button();
            this.flpSubMenuAdministracion = new System.Windows.Forms.FlowLayoutPanel();
            this.btnAdministracionPersonal = new System.Windows.Forms.Button();
            this.btnCamiones = new System.Windows.Forms.Button();
            this.btnEmpleados = new System.Windows.Forms.Button();
            this.btnUsuarios = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.btnCambiarFlujo = new System.Windows.Forms.Button();
            this.btnDiaFestivo = new System.Windows.Forms.Button();
            this.flpFacturas = new System.Windows.Forms.FlowLayoutPanel();
            this.btnMenuFacturas = new System.Windows.Forms.Button();
            this.flpSubMenuFacturas = new System.Windows.Forms.FlowLayoutPanel();
            this.btnFacturasConfiguracion = new System.Windows.Forms.Button();
            this.btnFacturas = new System.Windows.Forms.Button();
            this.btnProgramarFactura = new System.Windows.Forms.Button();
            this.btnAgregarColonia = new System.Windows.Forms.Button();
            this.btnValidarConfiguracionContpaqi = new System.Windows.Forms.Button();
            this.btnDatosFiscales = new System.Windows.Forms.Button();
            this.btnFacturaLibre = new System.Windows.Forms.Button();
            this.flpReportes = new System.Windows.Forms.FlowLayoutPanel();
            this.btnReportes = new System.Windows.Forms.Button();
            this.flpSubMenuReportes = new System.Windows.Forms.FlowLayoutPanel();
            this.btnListadoProductos = new System.Windows.Forms.Button();
            this.btnReporteVentas = new System.Windows.Forms.Button();
            this.btnCancelaciones = new System.Windows.Forms.Button();
            this.btnPedidosCliente = new System.Windows.Forms.Button();
            this.btnReporteClienteProducto = new System.Windows.Forms.Button();
            this.btnReporteProductos = new System.Windows.Forms.Button();
            this.btnDeMovimientos = new System.Windows.Forms.Button();
            this.btnOrdenes = new System.Windows.Forms.Button();
            this.btnVarios = new System.Windows.Forms.Button();
            this.btnReporteVentaAtipica = new System.Windows.Forms.Button();
            this.btnReporteTraspasos = new System.Windows.Forms.Button();
            this.btnReporteMaterialDaniado = new System.Windows.Forms.Button();
            this.btnReporteVales = new System.Windows.Forms.Button();
            this.btnPromociones = new System.Windows.Forms.Button();
            this.btnReporteInicidencias = new System.Windows.Forms.Button();
            this.btnReporteCreditos = new System.Windows.Forms.Button();
            this.btnReporteRetiros = new System.Windows.Forms.Button();
            this.btnReporteCobros = new System.Windows.Forms.Button();
            this.btnReporteAdquisicion = new System.Windows.Forms.Button();
            this.btnReporteUsoInterno = new System.Windows.Forms.Button();
            this.btnReporteFolioRojo = new System.Windows.Forms.Button();
            this.btnReporteDespago = new System.Windows.Forms.Button();
            this.btnReporteFrentesProductos = new System.Windows.Forms.Button();
            this.btnReporteProduccion = new System.Windows.Forms.Button();
            this.btnReporteGráficas = new System.Windows.Forms.Button();
            this.btnReporteGraficaLogistica = new System.Windows.Forms.Button();
            this.btnReporteVentaEstatus = new System.Windows.Forms.Button();
            this.btnReporteEncuestas = new System.Windows.Forms.Button();
            this.btnMovimientosTaller = new System.Windows.Forms.Button();
            this.btnViajesChofer = new System.Windows.Forms.Button();
            this.btnReporteMetas = new System.Windows.Forms.Button();
            this.flpUniformes = new System.Windows.Forms.FlowLayoutPanel();
            this.btnMenuUniformes = new System.Windows.Forms.Button();
            this.flpSubMenuUniformes = new System.Windows.Forms.FlowLayoutPanel();
            this.btnUniformes = new System.Windows.Forms.Button();
            this.btnOrdenTraspasoUniforme = new System.Windows.Forms.Button();
            this.btnTraspasoUniforme = new System.Windows.Forms.Button();
            this.flpInventario = new System.Windows.Forms.FlowLayoutPanel();
            this.btnInventario = new System.Windows.Forms.Button();
            this.flpSubMenuInventario = new System.Windows.Forms.FlowLayoutPanel();
            this.btnMovimientos = new System.Windows.Forms.Button();
            this.btnRecalculo = new System.Windows.Forms.Button();
            this.btnOrdenCompra = new System.Windows.Forms.Button();
            this.btnOrdenTraspaso = new System.Windows.Forms.Button();
            this.btnCalenadarioCompras = new System.Windows.Forms.Button();
            this.btnCalendarioConteo = new System.Windows.Forms.Button();
            this.btnClasificar = new System.Windows.Forms.Button();
            this.btnFaltantes = new System.Windows.Forms.Button();
            this.btnUsoInterno = new System.Windows.Forms.Button();
            this.btnRequisicion = new System.Windows.Forms.Button();
            this.btnMaterialDaniado = new System.Windows.Forms.Button();
            this.btnInventarioNegativo = new System.Windows.Forms.Button();
            this.btnProduccion = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.flpFinanciero = new System.Windows.Forms.FlowLayoutPanel();
            this.btnFinanciero = new System.Windows.Forms.Button();
            this.flpSubMenuFinanciero = new System.Windows.Forms.FlowLayoutPanel();
            this.btnFinancieroCreditos = new System.Windows.Forms.Button();
            this.btnRetiros = new System.Windows.Forms.Button();
            this.btnVales = new System.Windows.Forms.Button();
            this.btnPagosLiquidaciones = new System.Windows.Forms.Button();
            this.btnFinancieroEgresos = new System.Windows.Forms.Button();
            this.btnFinancieroCamiones = new System.Windows.Forms.Button();
            this.btnSueldos = new System.Windows.Forms.Button();
            this.btnSaldoFavor = new System.Windows.Forms.Button();
            this.btnDespago = new System.Windows.Forms.Button();
            this.btnExtras = new System.Windows.Forms.Button();
            this.btnAjustarRetiro = new System.Windows.Forms.Button();
            this.flpCatalogos = new System.Windows.Forms.FlowLayoutPanel();
            this.btnCatalogos = new System.Windows.Forms.Button();
            this.flpSubMenuCatalogos = new System.Windows.Forms.FlowLayoutPanel();
            this.btnProductos = new System.Windows.Forms.Button();
            this.btnClientes = new System.Windows.Forms.Button();
            this.btnColonias = new System.Windows.Forms.Button();
            this.btnMunicipios = new System.Windows.Forms.Button();
            this.btnLineas = new System.Windows.Forms.Button();
            this.btnSublineas = new System.Windows.Forms.Button();
            this.btnMarcas = new System.Windows.Forms.Button();
            this.btnAreas = new System.Windows.Forms.Button();
            this.btnUbicaciones = new System.Windows.Forms.Button();
            this.btnProveedores = new System.Windows.Forms.Button();
            this.btnSucursales = new System.Windows.Forms.Button();
            this.btnCatPromociones = new System.Windows.Forms.Button();
            this.btnParametros = new System.Windows.Forms.Button();
            this.btnPaquetes = new System.Windows.Forms.Button();
            this.btnCatalogoUniformes = new System.Windows.Forms.Button();
            this.flpVentas = new System.Windows.Forms.FlowLayoutPanel();
            this.btnVentas = new System.Windows.Forms.Button();
            this.flpSubMenuVentas = new System.Windows.Forms.FlowLayoutPanel();
            this.btnPedidos = new System.Windows.Forms.Button();
            this.btnPresupuestos = new System.Windows.Forms.Button();
            this.btnTraspasos = new System.Windows.Forms.Button();
            this.btnDevoluciones = new System.Windows.Forms.Button();
            this.btnVentaAtipica = new System.Windows.Forms.Button();
            this.btnEnviarParaCobro = new System.Windows.Forms.Button();
            this.flpAyuda = new System.Windows.Forms.FlowLayoutPanel();
            this.btnAyuda = new System.Windows.Forms.Button();
            this.flpSubMenuAyuda = new System.Windows.Forms.FlowLayoutPanel();
            this.btnAcercaDe = new System.Windows.Forms.Button();
            this.btnManualUsuario = new System.Windows.Forms.Button();
            this.flpArchivo = new System.Windows.Forms.FlowLayoutPanel();
            this.btnArchivo = new System.Windows.Forms.Button();
            this.flpSubMenuArchivo = new System.Windows.Forms.FlowLayoutPanel();
            this.btnConfigurarEquipo = new System.Windows.Forms.Button();
            this.btnImpresoras = new System.Windows.Forms.Button();
            this.btnConfiguracion = new System.Windows.Forms.Button();
            this.btnConfigurarRetiros = new System.Windows.Forms.Button();
            this.btnActualizaciones = new System.Windows.Forms.Button();
            this.btnSalir = new System.Windows.Forms.Button();
            this.panelContenedor = new System.Windows.Forms.Panel();
            this.panelFormularios = new System.Windows.Forms.Panel();
            this.tabPrincipal = new System.Windows.Forms.TabControl();
            this.logoPrincipal = new System.Windows.Forms.PictureBox();
            this.panelEnvios = new System.Windows.Forms.Panel();
            this.panelImagenSolicitudes = new System.Windows.Forms.Panel();
            this.iconSidebarPedidos = new FontAwesome.Sharp.IconButton();
            this.pbSolicitudes = new System.Windows.Forms.PictureBox();
            this.contenedorFrmEnvios = new System.Windows.Forms.Panel();
            this.flpSolicitudesCancelaciones = new System.Windows.Forms.FlowLayoutPanel();
            this.lblSolicitudesCancelacion = new System.Windows.Forms.Label();
            this.panelBusqueda = new System.Windows.Forms.Panel();
            this.lblMensaje = new System.Windows.Forms.Label();
            this.txtCodigo = new System.Windows.Forms.TextBox();
            this.btnTallerUsoInterno = new System.Windows.Forms.PictureBox();
            this.timerNotificaciones = new System.Windows.Forms.Timer(this.components);

            this.panelInferior.SuspendLayout();
            this.panelAccesoDirecto.SuspendLayout();
            this.panelLabelAcceso.SuspendLayout();
            this.panelBotones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbWarning)).BeginInit();
            this.flpReportesBerel.SuspendLayout();
            this.flpSubMenuReportesBerel.SuspendLayout();
            this.flpAndamios.SuspendLayout();
            this.flpSubMenuAndamio.SuspendLayout();
            this.flpSello.SuspendLayout();
            this.flpSubMenuSello.SuspendLayout();
            this.flpTaller.SuspendLayout();
            this.flpSubMenuTaller.SuspendLayout();
            this.flpNominas.SuspendLayout();
            this.flpSubMenuNominas.SuspendLayout();
            this.flpAdministracion.SuspendLayout();
            this.flpSubMenuAdministracion.SuspendLayout();
            this.flpFacturas.SuspendLayout();
            this.flpSubMenuFacturas.SuspendLayout();
            this.flpReportes.SuspendLayout();
            this.flpSubMenuReportes.SuspendLayout();
            this.flpUniformes.SuspendLayout();
            this.flpSubMenuUniformes.SuspendLayout();
            this.flpInventario.SuspendLayout();
            this.flpSubMenuInventario.SuspendLayout();
            this.flpFinanciero.SuspendLayout();
            this.flpSubMenuFinanciero.SuspendLayout();
            this.flpCatalogos.SuspendLayout();
            this.flpSubMenuCatalogos.SuspendLayout();
            this.flpVentas.SuspendLayout();
            this.flpSubMenuVentas.SuspendLayout();
            this.flpAyuda.SuspendLayout();
            this.flpSubMenuAyuda.SuspendLayout();
            this.flpArchivo.SuspendLayout();
            this.flpSubMenuArchivo.SuspendLayout();
            this.panelContenedor.SuspendLayout();
            this.panelFormularios.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logoPrincipal)).BeginInit();
            this.panelEnvios.SuspendLayout();
            this.panelImagenSolicitudes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbSolicitudes)).BeginInit();
            this.contenedorFrmEnvios.SuspendLayout();
            this.panelBusqueda.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnTallerUsoInterno)).BeginInit();
            this.SuspendLayout();
            // 
            // panelInferior
            // 
            this.panelInferior.BackColor = System.Drawing.Color.Tan;
            this.panelInferior.Controls.Add(this.panelFechaHora);
            this.panelInferior.Controls.Add(this.panelAccesoDirecto);
            this.panelInferior.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelInferior.Location = new System.Drawing.Point(0, 643);
            this.panelInferior.Name = "panelInferior";
            this.panelInferior.Size = new System.Drawing.Size(1272, 71);
            this.panelInferior.TabIndex = 1;
            // 
            // panelFechaHora
            // 
            this.panelFechaHora.BackColor = System.Drawing.Color.Tan;
            this.panelFechaHora.Location = new System.Drawing.Point(0, 0);
            this.panelFechaHora.Name = "panelFechaHora";
            this.panelFechaHora.Size = new System.Drawing.Size(200, 71);
            this.panelFechaHora.TabIndex = 0;
            // 
            // panelAccesoDirecto
            // 
            this.panelAccesoDirecto.BackColor = System.Drawing.Color.Tan;
            this.panelAccesoDirecto.Controls.Add(this.panelLabelAcceso);
            this.panelAccesoDirecto.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelAccesoDirecto.Location = new System.Drawing.Point(200, 0);
            this.panelAccesoDirecto.Name = "panelAccesoDirecto";
            this.panelAccesoDirecto.Size = new System.Drawing.Size(1072, 71);
            this.panelAccesoDirecto.TabIndex = 1;
            // 
            // panelLabelAcceso
            // 
            this.panelLabelAcceso.BackColor = System.Drawing.Color.Tan;
            this.panelLabelAcceso.Controls.Add(this.lblEmpleados);
            this.panelLabelAcceso.Controls.Add(this.lblPedidos);
            this.panelLabelAcceso.Controls.Add(this.lblPresupuestos);
            this.panelLabelAcceso.Controls.Add(this.lblColonias);
            this.panelLabelAcceso.Controls.Add(this.lblCamiones);
            this.panelLabelAcceso.Controls.Add(this.lblTraspaso);
            this.panelLabelAcceso.Controls.Add(this.lblClientes);
            this.panelLabelAcceso.Controls.Add(this.lblOrdenCompra);
            this.panelLabelAcceso.Controls.Add(this.lblProductos);
            this.panelLabelAcceso.Controls.Add(this.lblOrdenTraspaso);
            this.panelLabelAcceso.Controls.Add(this.lblDevoluciones);
            this.panelLabelAcceso.Controls.Add(this.lblProveedores);
            this.panelLabelAcceso.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLabelAcceso.Location = new System.Drawing.Point(0, 0);
            this.panelLabelAcceso.Name = "panelLabelAcceso";
            this.panelLabelAcceso.Size = new System.Drawing.Size(1072, 71);
            this.panelLabelAcceso.TabIndex = 0;
            this.panelLabelAcceso.Visible = false;
            // 
            // lblEmpleados
            // 
            this.lblEmpleados.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblEmpleados.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblEmpleados.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lblEmpleados.Font = new System.Drawing.Font("Arial Black", 10F);
            this.lblEmpleados.ForeColor = System.Drawing.Color.Black;
            this.lblEmpleados.Location = new System.Drawing.Point(3, 0);
            this.lblEmpleados.Name = "lblEmpleados";
            this.lblEmpleados.Size = new System.Drawing.Size(103, 70);
            this.lblEmpleados.TabIndex = 0;
            this.lblEmpleados.Text = "Empleados\r\nF1";
            this.lblEmpleados.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblEmpleados.Visible = false;
            this.lblEmpleados.Click += new System.EventHandler(this.lblEmpleados_Click);
            // 
            // lblPedidos
            // 
            this.lblPedidos.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblPedidos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPedidos.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lblPedidos.Font = new System.Drawing.Font("Arial Black", 10F);
            this.lblPedidos.ForeColor = System.Drawing.Color.Black;
            this.lblPedidos.Location = new System.Drawing.Point(112, 0);
            this.lblPedidos.Name = "lblPedidos";
            this.lblPedidos.Size = new System.Drawing.Size(78, 70);
            this.lblPedidos.TabIndex = 1;
            this.lblPedidos.Text = "Pedidos\r\nF2";
            this.lblPedidos.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblPedidos.Visible = false;
            this.lblPedidos.Click += new System.EventHandler(this.lblPedidos_Click);
            // 
            // lblPresupuestos
            // 
            this.lblPresupuestos.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblPresupuestos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPresupuestos.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lblPresupuestos.Font = new System.Drawing.Font("Arial Black", 10F);
            this.lblPresupuestos.ForeColor = System.Drawing.Color.Black;
            this.lblPresupuestos.Location = new System.Drawing.Point(196, 0);
            this.lblPresupuestos.Name = "lblPresupuestos";
            this.lblPresupuestos.Size = new System.Drawing.Size(125, 70);
            this.lblPresupuestos.TabIndex = 7;
            this.lblPresupuestos.Text = "Presupuestos\r\nF3";
            this.lblPresupuestos.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblPresupuestos.Visible = false;
            this.lblPresupuestos.Click += new System.EventHandler(this.lblPresupuestos_Click);
            // 
            // lblColonias
            // 
            this.lblColonias.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblColonias.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblColonias.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lblColonias.Font = new System.Drawing.Font("Arial Black", 10F);
            this.lblColonias.ForeColor = System.Drawing.Color.Black;
            this.lblColonias.Location = new System.Drawing.Point(327, 0);
            this.lblColonias.Name = "lblColonias";
            this.lblColonias.Size = new System.Drawing.Size(84, 70);
            this.lblColonias.TabIndex = 5;
            this.lblColonias.Text = "Colonias\r\nF4";
            this.lblColonias.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblColonias.Visible = false;
            this.lblColonias.Click += new System.EventHandler(this.lblColonias_Click);
            // 
            // lblCamiones
            // 
            this.lblCamiones.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblCamiones.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCamiones.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lblCamiones.Font = new System.Drawing.Font("Arial Black", 10F);
            this.lblCamiones.ForeColor = System.Drawing.Color.Black;
            this.lblCamiones.Location = new System.Drawing.Point(417, 0);
            this.lblCamiones.Name = "lblCamiones";
            this.lblCamiones.Size = new System.Drawing.Size(94, 70);
            this.lblCamiones.TabIndex = 6;
            this.lblCamiones.Text = "Camiones\r\nF5";
            this.lblCamiones.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCamiones.Visible = false;
            this.lblCamiones.Click += new System.EventHandler(this.lblCamiones_Click);
            // 
            // lblTraspaso
            // 
            this.lblTraspaso.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTraspaso.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblTraspaso.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lblTraspaso.Font = new System.Drawing.Font("Arial Black", 10F);
            this.lblTraspaso.ForeColor = System.Drawing.Color.Black;
            this.lblTraspaso.Location = new System.Drawing.Point(517, 0);
            this.lblTraspaso.Name = "lblTraspaso";
            this.lblTraspaso.Size = new System.Drawing.Size(88, 70);
            this.lblTraspaso.TabIndex = 8;
            this.lblTraspaso.Text = "Traspaso\r\nF6";
            this.lblTraspaso.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTraspaso.Visible = false;
            this.lblTraspaso.Click += new System.EventHandler(this.lblTraspaso_Click);
            // 
            // lblClientes
            // 
            this.lblClientes.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblClientes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblClientes.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lblClientes.Font = new System.Drawing.Font("Arial Black", 10F);
            this.lblClientes.ForeColor = System.Drawing.Color.Black;
            this.lblClientes.Location = new System.Drawing.Point(611, 0);
            this.lblClientes.Name = "lblClientes";
            this.lblClientes.Size = new System.Drawing.Size(81, 70);
            this.lblClientes.TabIndex = 2;
            this.lblClientes.Text = "Clientes\r\nF7";
            this.lblClientes.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblClientes.Visible = false;
            this.lblClientes.Click += new System.EventHandler(this.lblClientes_Click);
            // 
            // lblOrdenCompra
            // 
            this.lblOrdenCompra.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblOrdenCompra.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOrdenCompra.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lblOrdenCompra.Font = new System.Drawing.Font("Arial Black", 10F);
            this.lblOrdenCompra.ForeColor = System.Drawing.Color.Black;
            this.lblOrdenCompra.Location = new System.Drawing.Point(698, 0);
            this.lblOrdenCompra.Name = "lblOrdenCompra";
            this.lblOrdenCompra.Size = new System.Drawing.Size(48, 70);
            this.lblOrdenCompra.TabIndex = 9;
            this.lblOrdenCompra.Text = "OC\r\nF8";
            this.lblOrdenCompra.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblOrdenCompra.Visible = false;
            this.lblOrdenCompra.Click += new System.EventHandler(this.lblOrdenCompra_Click);
            // 
            // lblProductos
            // 
            this.lblProductos.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblProductos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblProductos.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lblProductos.Font = new System.Drawing.Font("Arial Black", 10F);
            this.lblProductos.ForeColor = System.Drawing.Color.Black;
            this.lblProductos.Location = new System.Drawing.Point(752, 0);
            this.lblProductos.Name = "lblProductos";
            this.lblProductos.Size = new System.Drawing.Size(97, 70);
            this.lblProductos.TabIndex = 3;
            this.lblProductos.Text = "Productos\r\nF9";
            this.lblProductos.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblProductos.Visible = false;
            this.lblProductos.Click += new System.EventHandler(this.lblProductos_Click);
            // 
            // lblOrdenTraspaso
            // 
            this.lblOrdenTraspaso.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblOrdenTraspaso.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOrdenTraspaso.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lblOrdenTraspaso.Font = new System.Drawing.Font("Arial Black", 10F);
            this.lblOrdenTraspaso.ForeColor = System.Drawing.Color.Black;
            this.lblOrdenTraspaso.Location = new System.Drawing.Point(855, 0);
            this.lblOrdenTraspaso.Name = "lblOrdenTraspaso";
            this.lblOrdenTraspaso.Size = new System.Drawing.Size(49, 70);
            this.lblOrdenTraspaso.TabIndex = 10;
            this.lblOrdenTraspaso.Text = "OT\r\nF10";
            this.lblOrdenTraspaso.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblOrdenTraspaso.Visible = false;
            this.lblOrdenTraspaso.Click += new System.EventHandler(this.lblOrdenTraspaso_Click);
            // 
            // lblDevoluciones
            // 
            this.lblDevoluciones.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDevoluciones.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDevoluciones.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lblDevoluciones.Font = new System.Drawing.Font("Arial Black", 10F);
            this.lblDevoluciones.ForeColor = System.Drawing.Color.Black;
            this.lblDevoluciones.Location = new System.Drawing.Point(910, 0);
            this.lblDevoluciones.Name = "lblDevoluciones";
            this.lblDevoluciones.Size = new System.Drawing.Size(104, 70);
            this.lblDevoluciones.TabIndex = 11;
            this.lblDevoluciones.Text = "Devolución\r\nF11";
            this.lblDevoluciones.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDevoluciones.Visible = false;
            this.lblDevoluciones.Click += new System.EventHandler(this.lblDevoluciones_Click);
            // 
            // lblProveedores
            // 
            this.lblProveedores.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblProveedores.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblProveedores.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lblProveedores.Font = new System.Drawing.Font("Arial Black", 10F);
            this.lblProveedores.ForeColor = System.Drawing.Color.Black;
            this.lblProveedores.Location = new System.Drawing.Point(3, 70);
            this.lblProveedores.Name = "lblProveedores";
            this.lblProveedores.Size = new System.Drawing.Size(117, 70);
            this.lblProveedores.TabIndex = 4;
            this.lblProveedores.Text = "Proveedores\r\nF12";
            this.lblProveedores.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblProveedores.Click += new System.EventHandler(this.lblProveedores_Click);
            // 
            // panelBotones
            // 
            this.panelBotones.AutoScroll = true;
            this.panelBotones.BackColor = System.Drawing.Color.DarkSalmon;
            this.panelBotones.Controls.Add(this.pbWarning);
            this.panelBotones.Controls.Add(this.btnCerrarSesion);
            this.panelBotones.Controls.Add(this.btnMisPendientes);
            this.panelBotones.Controls.Add(this.btnActualizarPermisos);
            this.panelBotones.Controls.Add(this.btnCambiarPassword);
            this.panelBotones.Controls.Add(this.btnIniciarSesion);
            this.panelBotones.Controls.Add(this.iconSidebar);
            this.panelBotones.Controls.Add(this.flpReportesBerel);
            this.panelBotones.Controls.Add(this.flpAndamios);
            this.panelBotones.Controls.Add(this.flpSello);
            this.panelBotones.Controls.Add(this.flpTaller);
            this.panelBotones.Controls.Add(this.flpNominas);
            this.panelBotones.Controls.Add(this.flpAdministracion);
            this.panelBotones.Controls.Add(this.flpFacturas);
            this.panelBotones.Controls.Add(this.flpReportes);
            this.panelBotones.Controls.Add(this.flpUniformes);
            this.panelBotones.Controls.Add(this.flpInventario);
            this.panelBotones.Controls.Add(this.flpFinanciero);
            this.panelBotones.Controls.Add(this.flpCatalogos);
            this.panelBotones.Controls.Add(this.flpVentas);
            this.panelBotones.Controls.Add(this.flpAyuda);
            this.panelBotones.Controls.Add(this.flpArchivo);
            this.panelBotones.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelBotones.Location = new System.Drawing.Point(0, 0);
            this.panelBotones.Name = "panelBotones";
            this.panelBotones.Size = new System.Drawing.Size(200, 643);
            this.panelBotones.TabIndex = 2;
            // 
            // pbWarning
            // 
            this.pbWarning.BackColor = System.Drawing.Color.Black;
            this.pbWarning.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbWarning.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pbWarning.ErrorImage = ((System.Drawing.Image)(resources.GetObject("pbWarning.ErrorImage")));
            this.pbWarning.Image = ((System.Drawing.Image)(resources.GetObject("pbWarning.Image")));
            this.pbWarning.InitialImage = ((System.Drawing.Image)(resources.GetObject("pbWarning.InitialImage")));
            this.pbWarning.Location = new System.Drawing.Point(0, 4318);
            this.pbWarning.Name = "pbWarning";
            this.pbWarning.Size = new System.Drawing.Size(183, 35);
            this.pbWarning.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbWarning.TabIndex = 95;
            this.pbWarning.TabStop = false;
            this.pbWarning.Visible = false;
            this.pbWarning.Click += new System.EventHandler(this.pbWarning_Click);
            // 
            // btnCerrarSesion
            // 
            this.btnCerrarSesion.BackColor = System.Drawing.Color.DarkSalmon;
            this.btnCerrarSesion.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCerrarSesion.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnCerrarSesion.FlatAppearance.BorderSize = 0;
            this.btnCerrarSesion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCerrarSesion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCerrarSesion.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnCerrarSesion.Image = ((System.Drawing.Image)(resources.GetObject("btnCerrarSesion.Image")));
            this.btnCerrarSesion.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCerrarSesion.Location = new System.Drawing.Point(0, 4283);
            this.btnCerrarSesion.Name = "btnCerrarSesion";
            this.btnCerrarSesion.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.btnCerrarSesion.Size = new System.Drawing.Size(183, 35);
            this.btnCerrarSesion.TabIndex = 19;
            this.btnCerrarSesion.Tag = "MNU_CERRAR";
            this.btnCerrarSesion.Text = "Cerrar Sesión";
            this.btnCerrarSesion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCerrarSesion.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCerrarSesion.UseVisualStyleBackColor = false;
            this.btnCerrarSesion.Visible = false;
            this.btnCerrarSesion.Click += new System.EventHandler(this.btnCerrarSesion_Click);
            // 
            // btnMisPendientes
            // 
            this.btnMisPendientes.BackColor = System.Drawing.Color.DarkSalmon;
            this.btnMisPendientes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMisPendientes.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnMisPendientes.FlatAppearance.BorderSize = 0;
            this.btnMisPendientes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMisPendientes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMisPendientes.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnMisPendientes.Image = global::Presentation.Properties.Resources.green24x24;
            this.btnMisPendientes.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMisPendientes.Location = new System.Drawing.Point(0, 4248);
            this.btnMisPendientes.Name = "btnMisPendientes";
            this.btnMisPendientes.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.btnMisPendientes.Size = new System.Drawing.Size(183, 35);
            this.btnMisPendientes.TabIndex = 98;
            this.btnMisPendientes.Tag = "MNU_PENDIENTES";
            this.btnMisPendientes.Text = "Mis Pendientes";
            this.btnMisPendientes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMisPendientes.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnMisPendientes.UseVisualStyleBackColor = false;
            this.btnMisPendientes.Visible = false;
            this.btnMisPendientes.Click += new System.EventHandler(this.btnMisPendientes_Click);
            // 
            // btnActualizarPermisos
            // 
            this.btnActualizarPermisos.BackColor = System.Drawing.Color.DarkSalmon;
            this.btnActualizarPermisos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnActualizarPermisos.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnActualizarPermisos.FlatAppearance.BorderSize = 0;
            this.btnActualizarPermisos.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnActualizarPermisos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnActualizarPermisos.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnActualizarPermisos.Image = ((System.Drawing.Image)(resources.GetObject("btnActualizarPermisos.Image")));
            this.btnActualizarPermisos.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnActualizarPermisos.Location = new System.Drawing.Point(0, 4213);
            this.btnActualizarPermisos.Name = "btnActualizarPermisos";
            this.btnActualizarPermisos.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.btnActualizarPermisos.Size = new System.Drawing.Size(183, 35);
            this.btnActualizarPermisos.TabIndex = 100;
            this.btnActualizarPermisos.Tag = "MNU_ACT_PERMISO";
            this.btnActualizarPermisos.Text = "Actualizar Permisos";
            this.btnActualizarPermisos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnActualizarPermisos.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnActualizarPermisos.UseVisualStyleBackColor = false;
            this.btnActualizarPermisos.Visible = false;
            this.btnActualizarPermisos.Click += new System.EventHandler(this.btnActualizarPermisos_Click);
            // 
            // btnCambiarPassword
            // 
            this.btnCambiarPassword.BackColor = System.Drawing.Color.DarkSalmon;
            this.btnCambiarPassword.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCambiarPassword.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnCambiarPassword.FlatAppearance.BorderSize = 0;
            this.btnCambiarPassword.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCambiarPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCambiarPassword.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnCambiarPassword.Image = ((System.Drawing.Image)(resources.GetObject("btnCambiarPassword.Image")));
            this.btnCambiarPassword.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCambiarPassword.Location = new System.Drawing.Point(0, 4178);
            this.btnCambiarPassword.Name = "btnCambiarPassword";
            this.btnCambiarPassword.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.btnCambiarPassword.Size = new System.Drawing.Size(183, 35);
            this.btnCambiarPassword.TabIndex = 96;
            this.btnCambiarPassword.Tag = "MNU_CAM_PASS";
            this.btnCambiarPassword.Text = "Cambiar Contraseña";
            this.btnCambiarPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCambiarPassword.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCambiarPassword.UseVisualStyleBackColor = false;
            this.btnCambiarPassword.Click += new System.EventHandler(this.btnCambiarPassword_Click);
            // 
            // btnIniciarSesion
            // 
            this.btnIniciarSesion.BackColor = System.Drawing.Color.DarkSalmon;
            this.btnIniciarSesion.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnIniciarSesion.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnIniciarSesion.FlatAppearance.BorderSize = 0;
            this.btnIniciarSesion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnIniciarSesion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnIniciarSesion.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnIniciarSesion.Image = ((System.Drawing.Image)(resources.GetObject("btnIniciarSesion.Image")));
            this.btnIniciarSesion.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnIniciarSesion.Location = new System.Drawing.Point(0, 4143);
            this.btnIniciarSesion.Name = "btnIniciarSesion";
            this.btnIniciarSesion.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.btnIniciarSesion.Size = new System.Drawing.Size(183, 35);
            this.btnIniciarSesion.TabIndex = 18;
            this.btnIniciarSesion.Tag = "MNU_INICIAR";
            this.btnIniciarSesion.Text = "Iniciar Sesión";
            this.btnIniciarSesion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnIniciarSesion.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnIniciarSesion.UseVisualStyleBackColor = false;
            this.btnIniciarSesion.Click += new System.EventHandler(this.btnIniciarSesion_Click);
            // 
            // iconSidebar
            // 
            this.iconSidebar.BackColor = System.Drawing.Color.Tan;
            this.iconSidebar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.iconSidebar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.iconSidebar.FlatAppearance.BorderSize = 0;
            this.iconSidebar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconSidebar.Flip = FontAwesome.Sharp.FlipOrientation.Normal;
            this.iconSidebar.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.iconSidebar.IconChar = FontAwesome.Sharp.IconChar.AngleDoubleLeft;
            this.iconSidebar.IconColor = System.Drawing.Color.Black;
            this.iconSidebar.IconSize = 40;
            this.iconSidebar.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.iconSidebar.Location = new System.Drawing.Point(0, 4353);
            this.iconSidebar.Name = "iconSidebar";
            this.iconSidebar.Rotation = 0D;
            this.iconSidebar.Size = new System.Drawing.Size(183, 40);
            this.iconSidebar.TabIndex = 7;
            this.iconSidebar.UseVisualStyleBackColor = false;
            this.iconSidebar.Click += new System.EventHandler(this.iconSidebar_Click);
            // 
            // flpReportesBerel
            // 
            this.flpReportesBerel.AutoSize = true;
            this.flpReportesBerel.Controls.Add(this.btnMenuReportesBerel);
            this.flpReportesBerel.Controls.Add(this.flpSubMenuReportesBerel);
            this.flpReportesBerel.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpReportesBerel.Location = new System.Drawing.Point(0, 4068);
            this.flpReportesBerel.Name = "flpReportesBerel";
            this.flpReportesBerel.Size = new System.Drawing.Size(183, 75);
            this.flpReportesBerel.TabIndex = 103;
            // 
            // btnMenuReportesBerel
            // 
            this.btnMenuReportesBerel.BackColor = System.Drawing.Color.DarkSalmon;
            this.btnMenuReportesBerel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMenuReportesBerel.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnMenuReportesBerel.FlatAppearance.BorderSize = 0;
            this.btnMenuReportesBerel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMenuReportesBerel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMenuReportesBerel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnMenuReportesBerel.Image = ((System.Drawing.Image)(resources.GetObject("btnMenuReportesBerel.Image")));
            this.btnMenuReportesBerel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMenuReportesBerel.Location = new System.Drawing.Point(3, 3);
            this.btnMenuReportesBerel.Name = "btnMenuReportesBerel";
            this.btnMenuReportesBerel.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.btnMenuReportesBerel.Size = new System.Drawing.Size(184, 35);
            this.btnMenuReportesBerel.TabIndex = 23;
            this.btnMenuReportesBerel.Tag = "MNU_REP_BEREL";
            this.btnMenuReportesBerel.Text = "Reportes Berel";
            this.btnMenuReportesBerel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMenuReportesBerel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnMenuReportesBerel.UseVisualStyleBackColor = false;
            this.btnMenuReportesBerel.Click += new System.EventHandler(this.button5_Click);
            // 
            // flpSubMenuReportesBerel
            // 
            this.flpSubMenuReportesBerel.AutoSize = true;
            this.flpSubMenuReportesBerel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpSubMenuReportesBerel.WrapContents = false;
            this.flpSubMenuReportesBerel.BackColor = System.Drawing.Color.Gainsboro;
            this.flpSubMenuReportesBerel.Controls.Add(this.button6);
            this.flpSubMenuReportesBerel.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpSubMenuReportesBerel.Location = new System.Drawing.Point(3, 44);
            this.flpSubMenuReportesBerel.Name = "flpSubMenuReportesBerel";
            this.flpSubMenuReportesBerel.Size = new System.Drawing.Size(184, 28);
            this.flpSubMenuReportesBerel.TabIndex = 95;
            // 
            // button6
            // 
            this.button6.BackColor = System.Drawing.Color.Gainsboro;
            this.button6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button6.FlatAppearance.BorderSize = 0;
            this.button6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button6.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.button6.Location = new System.Drawing.Point(3, 3);
            this.button6.Name = "button6";
            this.button6.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.button6.Size = new System.Drawing.Size(178, 22);
            this.button6.TabIndex = 5;
            this.button6.Tag = "MNU_REP_BEREL_VENTAS";
            this.button6.Text = "Ventas";
            this.button6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button6.UseVisualStyleBackColor = false;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // flpAndamios
            // 
            this.flpAndamios.AutoSize = true;
            this.flpAndamios.Controls.Add(this.btnMenuAndamios);
            this.flpAndamios.Controls.Add(this.flpSubMenuAndamio);
            this.flpAndamios.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpAndamios.Location = new System.Drawing.Point(0, 3993);
            this.flpAndamios.Name = "flpAndamios";
            this.flpAndamios.Size = new System.Drawing.Size(183, 75);
            this.flpAndamios.TabIndex = 99;
            // 
            // btnMenuAndamios
            // 
            this.btnMenuAndamios.BackColor = System.Drawing.Color.DarkSalmon;
            this.btnMenuAndamios.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMenuAndamios.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnMenuAndamios.FlatAppearance.BorderSize = 0;
            this.btnMenuAndamios.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMenuAndamios.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMenuAndamios.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnMenuAndamios.Image = ((System.Drawing.Image)(resources.GetObject("btnMenuAndamios.Image")));
            this.btnMenuAndamios.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMenuAndamios.Location = new System.Drawing.Point(3, 3);
            this.btnMenuAndamios.Name = "btnMenuAndamios";
            this.btnMenuAndamios.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.btnMenuAndamios.Size = new System.Drawing.Size(184, 35);
            this.btnMenuAndamios.TabIndex = 23;
            this.btnMenuAndamios.Tag = "MNU_ANDAM";
            this.btnMenuAndamios.Text = "Andamios";
            this.btnMenuAndamios.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMenuAndamios.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnMenuAndamios.UseVisualStyleBackColor = false;
            this.btnMenuAndamios.Click += new System.EventHandler(this.btnMenuAndamios_Click);
            // 
            // flpSubMenuAndamio
            // 
            this.flpSubMenuAndamio.AutoSize = true;
            this.flpSubMenuAndamio.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpSubMenuAndamio.WrapContents = false;
            this.flpSubMenuAndamio.BackColor = System.Drawing.Color.Gainsboro;
            this.flpSubMenuAndamio.Controls.Add(this.btnRentaAndamios);
            this.flpSubMenuAndamio.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpSubMenuAndamio.Location = new System.Drawing.Point(3, 44);
            this.flpSubMenuAndamio.Name = "flpSubMenuAndamio";
            this.flpSubMenuAndamio.Size = new System.Drawing.Size(184, 28);
            this.flpSubMenuAndamio.TabIndex = 95;
            // 
            // btnRentaAndamios
            // 
            this.btnRentaAndamios.BackColor = System.Drawing.Color.Gainsboro;
            this.btnRentaAndamios.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRentaAndamios.FlatAppearance.BorderSize = 0;
            this.btnRentaAndamios.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRentaAndamios.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRentaAndamios.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnRentaAndamios.Location = new System.Drawing.Point(3, 3);
            this.btnRentaAndamios.Name = "btnRentaAndamios";
            this.btnRentaAndamios.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnRentaAndamios.Size = new System.Drawing.Size(178, 22);
            this.btnRentaAndamios.TabIndex = 5;
            this.btnRentaAndamios.Tag = "MNU_ANDAM_RENTAR";
            this.btnRentaAndamios.Text = "Rentar";
            this.btnRentaAndamios.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRentaAndamios.UseVisualStyleBackColor = false;
            this.btnRentaAndamios.Click += new System.EventHandler(this.btnRentaAndamios_Click);
            // 
            // flpSello
            // 
            this.flpSello.AutoSize = true;
            this.flpSello.Controls.Add(this.btnMenuSello);
            this.flpSello.Controls.Add(this.flpSubMenuSello);
            this.flpSello.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpSello.Location = new System.Drawing.Point(0, 3890);
            this.flpSello.Name = "flpSello";
            this.flpSello.Size = new System.Drawing.Size(183, 103);
            this.flpSello.TabIndex = 102;
            // 
            // btnMenuSello
            // 
            this.btnMenuSello.BackColor = System.Drawing.Color.DarkSalmon;
            this.btnMenuSello.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMenuSello.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnMenuSello.FlatAppearance.BorderSize = 0;
            this.btnMenuSello.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMenuSello.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMenuSello.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnMenuSello.Image = ((System.Drawing.Image)(resources.GetObject("btnMenuSello.Image")));
            this.btnMenuSello.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMenuSello.Location = new System.Drawing.Point(3, 3);
            this.btnMenuSello.Name = "btnMenuSello";
            this.btnMenuSello.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.btnMenuSello.Size = new System.Drawing.Size(184, 35);
            this.btnMenuSello.TabIndex = 23;
            this.btnMenuSello.Tag = "MNU_SELLO";
            this.btnMenuSello.Text = "Sello";
            this.btnMenuSello.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMenuSello.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnMenuSello.UseVisualStyleBackColor = false;
            this.btnMenuSello.Click += new System.EventHandler(this.btnMenuSello_Click);
            // 
            // flpSubMenuSello
            // 
            this.flpSubMenuSello.AutoSize = true;
            this.flpSubMenuSello.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpSubMenuSello.WrapContents = false;
            this.flpSubMenuSello.BackColor = System.Drawing.Color.Gainsboro;
            this.flpSubMenuSello.Controls.Add(this.btnSelloEstructura);
            this.flpSubMenuSello.Controls.Add(this.button2);
            this.flpSubMenuSello.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpSubMenuSello.Location = new System.Drawing.Point(3, 44);
            this.flpSubMenuSello.Name = "flpSubMenuSello";
            this.flpSubMenuSello.Size = new System.Drawing.Size(184, 56);
            this.flpSubMenuSello.TabIndex = 95;
            // 
            // btnSelloEstructura
            // 
            this.btnSelloEstructura.BackColor = System.Drawing.Color.Gainsboro;
            this.btnSelloEstructura.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSelloEstructura.FlatAppearance.BorderSize = 0;
            this.btnSelloEstructura.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelloEstructura.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelloEstructura.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnSelloEstructura.Location = new System.Drawing.Point(3, 3);
            this.btnSelloEstructura.Name = "btnSelloEstructura";
            this.btnSelloEstructura.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnSelloEstructura.Size = new System.Drawing.Size(178, 22);
            this.btnSelloEstructura.TabIndex = 5;
            this.btnSelloEstructura.Tag = "MNU_SELLO_ESTRUCT";
            this.btnSelloEstructura.Text = "Estructura Archivos";
            this.btnSelloEstructura.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelloEstructura.UseVisualStyleBackColor = false;
            this.btnSelloEstructura.Click += new System.EventHandler(this.btnSelloEstructura_Click);
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.Gainsboro;
            this.button2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button2.FlatAppearance.BorderSize = 0;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button2.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.button2.Location = new System.Drawing.Point(3, 31);
            this.button2.Name = "button2";
            this.button2.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.button2.Size = new System.Drawing.Size(178, 22);
            this.button2.TabIndex = 6;
            this.button2.Tag = "MNU_SELLO_ADMON";
            this.button2.Text = "Documentación";
            this.button2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click_1);
            // 
            // flpTaller
            // 
            this.flpTaller.AutoSize = true;
            this.flpTaller.Controls.Add(this.btnMenuTaller);
            this.flpTaller.Controls.Add(this.flpSubMenuTaller);
            this.flpTaller.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpTaller.Location = new System.Drawing.Point(0, 3591);
            this.flpTaller.Name = "flpTaller";
            this.flpTaller.Size = new System.Drawing.Size(183, 299);
            this.flpTaller.TabIndex = 95;
            // 
            // btnMenuTaller
            // 
            this.btnMenuTaller.BackColor = System.Drawing.Color.DarkSalmon;
            this.btnMenuTaller.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMenuTaller.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnMenuTaller.FlatAppearance.BorderSize = 0;
            this.btnMenuTaller.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMenuTaller.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMenuTaller.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnMenuTaller.Image = ((System.Drawing.Image)(resources.GetObject("btnMenuTaller.Image")));
            this.btnMenuTaller.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMenuTaller.Location = new System.Drawing.Point(3, 3);
            this.btnMenuTaller.Name = "btnMenuTaller";
            this.btnMenuTaller.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.btnMenuTaller.Size = new System.Drawing.Size(184, 35);
            this.btnMenuTaller.TabIndex = 23;
            this.btnMenuTaller.Tag = "MNU_TALLER";
            this.btnMenuTaller.Text = "Taller";
            this.btnMenuTaller.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMenuTaller.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnMenuTaller.UseVisualStyleBackColor = false;
            this.btnMenuTaller.Click += new System.EventHandler(this.btnMenuTaller_Click);
            // 
            // flpSubMenuTaller
            // 
            this.flpSubMenuTaller.AutoSize = true;
            this.flpSubMenuTaller.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpSubMenuTaller.WrapContents = false;
            this.flpSubMenuTaller.BackColor = System.Drawing.Color.Gainsboro;
            this.flpSubMenuTaller.Controls.Add(this.btnTallerCamiones);
            this.flpSubMenuTaller.Controls.Add(this.btnTallerRefacciones);
            this.flpSubMenuTaller.Controls.Add(this.btnTallerOrdenTrabajo);
            this.flpSubMenuTaller.Controls.Add(this.btnTallerFalla);
            this.flpSubMenuTaller.Controls.Add(this.btnMenuTallerReporteLog);
            this.flpSubMenuTaller.Controls.Add(this.btnTallerOrdenCompra);
            this.flpSubMenuTaller.Controls.Add(this.button3);
            this.flpSubMenuTaller.Controls.Add(this.btnTallerOrdenTraspaso);
            this.flpSubMenuTaller.Controls.Add(this.btnTraspasoTaller);
            this.flpSubMenuTaller.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpSubMenuTaller.Location = new System.Drawing.Point(3, 44);
            this.flpSubMenuTaller.Name = "flpSubMenuTaller";
            this.flpSubMenuTaller.Size = new System.Drawing.Size(184, 252);
            this.flpSubMenuTaller.TabIndex = 95;
            // 
            // btnTallerCamiones
            // 
            this.btnTallerCamiones.BackColor = System.Drawing.Color.Gainsboro;
            this.btnTallerCamiones.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTallerCamiones.FlatAppearance.BorderSize = 0;
            this.btnTallerCamiones.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTallerCamiones.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTallerCamiones.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnTallerCamiones.Location = new System.Drawing.Point(3, 3);
            this.btnTallerCamiones.Name = "btnTallerCamiones";
            this.btnTallerCamiones.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnTallerCamiones.Size = new System.Drawing.Size(178, 22);
            this.btnTallerCamiones.TabIndex = 5;
            this.btnTallerCamiones.Tag = "MNU_TALLER_CAMION";
            this.btnTallerCamiones.Text = "Camiones";
            this.btnTallerCamiones.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTallerCamiones.UseVisualStyleBackColor = false;
            this.btnTallerCamiones.Click += new System.EventHandler(this.btnTallerCamiones_Click);
            // 
            // btnTallerRefacciones
            // 
            this.btnTallerRefacciones.BackColor = System.Drawing.Color.Gainsboro;
            this.btnTallerRefacciones.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTallerRefacciones.FlatAppearance.BorderSize = 0;
            this.btnTallerRefacciones.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTallerRefacciones.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTallerRefacciones.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnTallerRefacciones.Location = new System.Drawing.Point(3, 31);
            this.btnTallerRefacciones.Name = "btnTallerRefacciones";
            this.btnTallerRefacciones.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnTallerRefacciones.Size = new System.Drawing.Size(178, 22);
            this.btnTallerRefacciones.TabIndex = 6;
            this.btnTallerRefacciones.Tag = "MNU_TALLER_REFA";
            this.btnTallerRefacciones.Text = "Refacciones";
            this.btnTallerRefacciones.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTallerRefacciones.UseVisualStyleBackColor = false;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }
    }
}
