// The designer part of frmRemision; the controls are declared in frmRemision.CargaCancelacion.cs.
namespace Presentation.Formularios
{
    partial class frmRemision
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelDatosPrincipales = new System.Windows.Forms.Panel();
            this.panelDatosCliente = new System.Windows.Forms.Panel();
            this.layoutBotones = new System.Windows.Forms.FlowLayoutPanel();
            this.flpAnuncios = new System.Windows.Forms.FlowLayoutPanel();
            this.lblEstatus = new System.Windows.Forms.Label();
            this.txtConsecutivo = new System.Windows.Forms.TextBox();
            this.txtCotizacion = new System.Windows.Forms.TextBox();
            this.cboTipoRemision = new System.Windows.Forms.ComboBox();
            this.lblCanal = new System.Windows.Forms.Label();
            this.cboCanal = new System.Windows.Forms.ComboBox();
            this.cboNumeroViajes = new System.Windows.Forms.ComboBox();
            this.lblFechaCreacion = new System.Windows.Forms.Label();
            this.lblUsuarioCreacion = new System.Windows.Forms.Label();
            this.imgEstatus = new System.Windows.Forms.PictureBox();
            this.lblCintaVacia = new System.Windows.Forms.Label();
            this.lblCliente = new System.Windows.Forms.Label();
            this.txtCliente = new System.Windows.Forms.TextBox();
            this.lblTelefono = new System.Windows.Forms.Label();
            this.txtTelefono = new System.Windows.Forms.TextBox();
            this.lblCelular = new System.Windows.Forms.Label();
            this.txtCelular = new System.Windows.Forms.TextBox();
            this.pbClienteAlternativo = new System.Windows.Forms.PictureBox();
            this.lblRecibe = new System.Windows.Forms.Label();
            this.txtRecibe = new System.Windows.Forms.TextBox();
            this.lblAtiende = new System.Windows.Forms.Label();
            this.txtAtiende = new System.Windows.Forms.TextBox();
            this.lblZona = new System.Windows.Forms.Label();
            this.lblDireccion = new System.Windows.Forms.Label();
            this.txtDireccion = new System.Windows.Forms.TextBox();
            this.pbComentarioDomicilio = new System.Windows.Forms.PictureBox();
            this.panelMaps = new System.Windows.Forms.Panel();
            this.pbUrlMaps = new System.Windows.Forms.PictureBox();
            this.panelPedidosClientes = new System.Windows.Forms.Panel();
            this.pbPedidosClientes = new System.Windows.Forms.PictureBox();
            this.panelVale = new System.Windows.Forms.Panel();
            this.pbVale = new System.Windows.Forms.PictureBox();
            this.lblReferencias = new System.Windows.Forms.Label();
            this.txtReferencias = new System.Windows.Forms.TextBox();
            this.lblEntrecalles = new System.Windows.Forms.Label();
            this.txtEntrecalles = new System.Windows.Forms.TextBox();
            this.lblFechaEntrega = new System.Windows.Forms.Label();
            this.txtFechaEntrega = new System.Windows.Forms.DateTimePicker();
            this.chkEnvioExpress = new System.Windows.Forms.CheckBox();
            this.chkEnvioDomingo = new System.Windows.Forms.CheckBox();
            this.chkEnvioCredito = new System.Windows.Forms.CheckBox();
            this.chkMejoravit = new System.Windows.Forms.CheckBox();
            this.chkTransferencia = new System.Windows.Forms.CheckBox();
            this.chkEquipoDeSeguridad = new System.Windows.Forms.CheckBox();
            this.chkAplicaCredito = new System.Windows.Forms.CheckBox();
            this.chkMontosCeros = new System.Windows.Forms.CheckBox();
            this.lblParametro = new System.Windows.Forms.Label();
            this.txtParametro = new System.Windows.Forms.TextBox();
            this.btnNueva = new System.Windows.Forms.Button();
            this.btnCotizar = new System.Windows.Forms.Button();
            this.btnGenerarRemision = new System.Windows.Forms.Button();
            this.btnModificar = new System.Windows.Forms.Button();
            this.btnImprimir = new System.Windows.Forms.Button();
            this.btnImprimeCeros = new System.Windows.Forms.Button();
            this.btnPdf = new System.Windows.Forms.Button();
            this.btnPagar = new System.Windows.Forms.Button();
            this.btnEnviar = new System.Windows.Forms.Button();
            this.btnNumeroViajes = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.btnSolicitudCancelacion = new System.Windows.Forms.Button();
            this.btnRehabilitar = new System.Windows.Forms.Button();
            this.btnCfdi = new System.Windows.Forms.Button();
            this.btnEnviarPorCorreo = new System.Windows.Forms.Button();
            this.btnCopiar = new System.Windows.Forms.Button();
            this.btnFolioRojo = new System.Windows.Forms.Button();
            this.btnImpresionAlternativa = new System.Windows.Forms.Button();
            this.btnCambiarDatos = new System.Windows.Forms.Button();
            this.btnValidarPrecios = new System.Windows.Forms.Button();
            this.btnComentarios = new System.Windows.Forms.Button();
            this.btnIncidencias = new System.Windows.Forms.Button();
            this.btnSaldoFavor = new System.Windows.Forms.Button();
            this.btnEncuestaEntrega = new System.Windows.Forms.Button();
            this.btnEncuestaPostVenta = new System.Windows.Forms.Button();
            this.btnEncuestaServicio = new System.Windows.Forms.Button();
            this.btnCerrar = new System.Windows.Forms.Button();
            this.txtCodigo = new System.Windows.Forms.TextBox();
            this.lblMensaje = new System.Windows.Forms.Label();
            this.dgvProductos = new System.Windows.Forms.DataGridView();
            this.lblComentarios = new System.Windows.Forms.Label();
            this.txtComentarios = new System.Windows.Forms.TextBox();
            this.lblNumeroProductos = new System.Windows.Forms.Label();
            this.lblPeso = new System.Windows.Forms.Label();
            this.lblDescuento = new System.Windows.Forms.Label();
            this.txtDescuento = new System.Windows.Forms.TextBox();
            this.lblEnvio = new System.Windows.Forms.Label();
            this.txtEnvio = new System.Windows.Forms.TextBox();
            this.lblSubtotal = new System.Windows.Forms.Label();
            this.txtSubtotal = new System.Windows.Forms.TextBox();
            this.lblIva = new System.Windows.Forms.Label();
            this.txtIva = new System.Windows.Forms.TextBox();
            this.txtTotal = new System.Windows.Forms.TextBox();
            this.colIdProducto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCodigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCantidad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescripcion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrecio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIva = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colImporte = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIdProductoReferenciado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCantidadVenta = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrecioTmp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTmpImporte = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colConsecutivoPromocion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIdIncidenciaCliente = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescuento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPromo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPromocionAplicada = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIdPromocion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIdProductoPromocion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrecioCompra = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPeso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPesoTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductos)).BeginInit();
            this.panelDatosPrincipales.SuspendLayout();
            this.panelDatosCliente.SuspendLayout();
            this.layoutBotones.SuspendLayout();
            this.flpAnuncios.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelDatosPrincipales
            // 
            this.panelDatosPrincipales.Location = new System.Drawing.Point(0, 0);
            this.panelDatosPrincipales.Size = new System.Drawing.Size(1180, 40);
            this.panelDatosPrincipales.Name = "panelDatosPrincipales";
            this.panelDatosPrincipales.TabIndex = 0;
            this.panelDatosPrincipales.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panelDatosPrincipales.Controls.Add(this.lblEstatus);
            this.panelDatosPrincipales.Controls.Add(this.txtConsecutivo);
            this.panelDatosPrincipales.Controls.Add(this.txtCotizacion);
            this.panelDatosPrincipales.Controls.Add(this.cboTipoRemision);
            this.panelDatosPrincipales.Controls.Add(this.lblCanal);
            this.panelDatosPrincipales.Controls.Add(this.cboCanal);
            this.panelDatosPrincipales.Controls.Add(this.cboNumeroViajes);
            this.panelDatosPrincipales.Controls.Add(this.lblFechaCreacion);
            this.panelDatosPrincipales.Controls.Add(this.lblUsuarioCreacion);
            this.panelDatosPrincipales.Controls.Add(this.imgEstatus);
            this.panelDatosPrincipales.Controls.Add(this.lblCintaVacia);
            // 
            // panelDatosCliente
            // 
            this.panelDatosCliente.Location = new System.Drawing.Point(0, 42);
            this.panelDatosCliente.Size = new System.Drawing.Size(1180, 136);
            this.panelDatosCliente.Name = "panelDatosCliente";
            this.panelDatosCliente.TabIndex = 1;
            this.panelDatosCliente.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panelDatosCliente.Paint += new System.Windows.Forms.PaintEventHandler(this.panelDatosCliente_Paint);
            this.panelDatosCliente.Controls.Add(this.lblCliente);
            this.panelDatosCliente.Controls.Add(this.txtCliente);
            this.panelDatosCliente.Controls.Add(this.lblTelefono);
            this.panelDatosCliente.Controls.Add(this.txtTelefono);
            this.panelDatosCliente.Controls.Add(this.lblCelular);
            this.panelDatosCliente.Controls.Add(this.txtCelular);
            this.panelDatosCliente.Controls.Add(this.pbClienteAlternativo);
            this.panelDatosCliente.Controls.Add(this.lblRecibe);
            this.panelDatosCliente.Controls.Add(this.txtRecibe);
            this.panelDatosCliente.Controls.Add(this.lblAtiende);
            this.panelDatosCliente.Controls.Add(this.txtAtiende);
            this.panelDatosCliente.Controls.Add(this.lblZona);
            this.panelDatosCliente.Controls.Add(this.lblDireccion);
            this.panelDatosCliente.Controls.Add(this.txtDireccion);
            this.panelDatosCliente.Controls.Add(this.pbComentarioDomicilio);
            this.panelDatosCliente.Controls.Add(this.panelMaps);
            this.panelDatosCliente.Controls.Add(this.panelPedidosClientes);
            this.panelDatosCliente.Controls.Add(this.panelVale);
            this.panelDatosCliente.Controls.Add(this.lblReferencias);
            this.panelDatosCliente.Controls.Add(this.txtReferencias);
            this.panelDatosCliente.Controls.Add(this.lblEntrecalles);
            this.panelDatosCliente.Controls.Add(this.txtEntrecalles);
            this.panelDatosCliente.Controls.Add(this.lblFechaEntrega);
            this.panelDatosCliente.Controls.Add(this.txtFechaEntrega);
            this.panelDatosCliente.Controls.Add(this.chkEnvioExpress);
            this.panelDatosCliente.Controls.Add(this.chkEnvioDomingo);
            this.panelDatosCliente.Controls.Add(this.chkEnvioCredito);
            this.panelDatosCliente.Controls.Add(this.chkMejoravit);
            this.panelDatosCliente.Controls.Add(this.chkTransferencia);
            this.panelDatosCliente.Controls.Add(this.chkEquipoDeSeguridad);
            this.panelDatosCliente.Controls.Add(this.chkAplicaCredito);
            this.panelDatosCliente.Controls.Add(this.chkMontosCeros);
            this.panelDatosCliente.Controls.Add(this.lblParametro);
            this.panelDatosCliente.Controls.Add(this.txtParametro);
            // 
            // layoutBotones
            // 
            this.layoutBotones.Location = new System.Drawing.Point(0, 180);
            this.layoutBotones.Size = new System.Drawing.Size(1180, 72);
            this.layoutBotones.Name = "layoutBotones";
            this.layoutBotones.TabIndex = 2;
            this.layoutBotones.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.layoutBotones.Controls.Add(this.btnNueva);
            this.layoutBotones.Controls.Add(this.btnCotizar);
            this.layoutBotones.Controls.Add(this.btnGenerarRemision);
            this.layoutBotones.Controls.Add(this.btnModificar);
            this.layoutBotones.Controls.Add(this.btnImprimir);
            this.layoutBotones.Controls.Add(this.btnImprimeCeros);
            this.layoutBotones.Controls.Add(this.btnPdf);
            this.layoutBotones.Controls.Add(this.btnPagar);
            this.layoutBotones.Controls.Add(this.btnEnviar);
            this.layoutBotones.Controls.Add(this.btnNumeroViajes);
            this.layoutBotones.Controls.Add(this.btnCancelar);
            this.layoutBotones.Controls.Add(this.btnSolicitudCancelacion);
            this.layoutBotones.Controls.Add(this.btnRehabilitar);
            this.layoutBotones.Controls.Add(this.btnCfdi);
            this.layoutBotones.Controls.Add(this.btnEnviarPorCorreo);
            this.layoutBotones.Controls.Add(this.btnCopiar);
            this.layoutBotones.Controls.Add(this.btnFolioRojo);
            this.layoutBotones.Controls.Add(this.btnImpresionAlternativa);
            this.layoutBotones.Controls.Add(this.btnCambiarDatos);
            this.layoutBotones.Controls.Add(this.btnValidarPrecios);
            this.layoutBotones.Controls.Add(this.btnComentarios);
            this.layoutBotones.Controls.Add(this.btnIncidencias);
            this.layoutBotones.Controls.Add(this.btnSaldoFavor);
            this.layoutBotones.Controls.Add(this.btnEncuestaEntrega);
            this.layoutBotones.Controls.Add(this.btnEncuestaPostVenta);
            this.layoutBotones.Controls.Add(this.btnEncuestaServicio);
            this.layoutBotones.Controls.Add(this.btnCerrar);
            // 
            // flpAnuncios
            // 
            this.flpAnuncios.Location = new System.Drawing.Point(0, 254);
            this.flpAnuncios.Size = new System.Drawing.Size(1180, 26);
            this.flpAnuncios.Name = "flpAnuncios";
            this.flpAnuncios.TabIndex = 3;
            this.flpAnuncios.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            // 
            // lblEstatus
            // 
            this.lblEstatus.Location = new System.Drawing.Point(5, 8);
            this.lblEstatus.Size = new System.Drawing.Size(150, 25);
            this.lblEstatus.Name = "lblEstatus";
            this.lblEstatus.TabIndex = 4;
            this.lblEstatus.Text = "";
            this.lblEstatus.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            // 
            // txtConsecutivo
            // 
            this.txtConsecutivo.Location = new System.Drawing.Point(160, 8);
            this.txtConsecutivo.Size = new System.Drawing.Size(100, 20);
            this.txtConsecutivo.Name = "txtConsecutivo";
            this.txtConsecutivo.TabIndex = 5;
            this.txtConsecutivo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtConsecutivo_KeyDown);
            this.txtConsecutivo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtConsecutivo_KeyPress);
            // 
            // txtCotizacion
            // 
            this.txtCotizacion.Location = new System.Drawing.Point(270, 8);
            this.txtCotizacion.Size = new System.Drawing.Size(100, 20);
            this.txtCotizacion.Name = "txtCotizacion";
            this.txtCotizacion.TabIndex = 6;
            this.txtCotizacion.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCotizacion_KeyDown);
            this.txtCotizacion.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCotizacion_KeyPress);
            // 
            // cboTipoRemision
            // 
            this.cboTipoRemision.Location = new System.Drawing.Point(380, 8);
            this.cboTipoRemision.Size = new System.Drawing.Size(200, 21);
            this.cboTipoRemision.Name = "cboTipoRemision";
            this.cboTipoRemision.TabIndex = 7;
            this.cboTipoRemision.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTipoRemision.SelectedIndexChanged += new System.EventHandler(this.cboTipoRemision_SelectedIndexChanged);
            // 
            // lblCanal
            // 
            this.lblCanal.Location = new System.Drawing.Point(590, 11);
            this.lblCanal.Size = new System.Drawing.Size(45, 20);
            this.lblCanal.Name = "lblCanal";
            this.lblCanal.TabIndex = 8;
            this.lblCanal.Text = "Canal";
            // 
            // cboCanal
            // 
            this.cboCanal.Location = new System.Drawing.Point(640, 8);
            this.cboCanal.Size = new System.Drawing.Size(120, 21);
            this.cboCanal.Name = "cboCanal";
            this.cboCanal.TabIndex = 9;
            this.cboCanal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // cboNumeroViajes
            // 
            this.cboNumeroViajes.Location = new System.Drawing.Point(770, 8);
            this.cboNumeroViajes.Size = new System.Drawing.Size(60, 21);
            this.cboNumeroViajes.Name = "cboNumeroViajes";
            this.cboNumeroViajes.TabIndex = 10;
            this.cboNumeroViajes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblFechaCreacion
            // 
            this.lblFechaCreacion.Location = new System.Drawing.Point(840, 11);
            this.lblFechaCreacion.Size = new System.Drawing.Size(100, 20);
            this.lblFechaCreacion.Name = "lblFechaCreacion";
            this.lblFechaCreacion.TabIndex = 11;
            this.lblFechaCreacion.Text = "";
            // 
            // lblUsuarioCreacion
            // 
            this.lblUsuarioCreacion.Location = new System.Drawing.Point(945, 11);
            this.lblUsuarioCreacion.Size = new System.Drawing.Size(120, 20);
            this.lblUsuarioCreacion.Name = "lblUsuarioCreacion";
            this.lblUsuarioCreacion.TabIndex = 12;
            this.lblUsuarioCreacion.Text = "";
            // 
            // imgEstatus
            // 
            this.imgEstatus.Location = new System.Drawing.Point(1070, 2);
            this.imgEstatus.Size = new System.Drawing.Size(36, 36);
            this.imgEstatus.Name = "imgEstatus";
            this.imgEstatus.TabIndex = 13;
            this.imgEstatus.Enabled = false;
            this.imgEstatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // lblCintaVacia
            // 
            this.lblCintaVacia.Location = new System.Drawing.Point(1110, 8);
            this.lblCintaVacia.Size = new System.Drawing.Size(65, 25);
            this.lblCintaVacia.Name = "lblCintaVacia";
            this.lblCintaVacia.TabIndex = 14;
            this.lblCintaVacia.Text = "";
            this.lblCintaVacia.Visible = false;
            // 
            // lblCliente
            // 
            this.lblCliente.Location = new System.Drawing.Point(5, 8);
            this.lblCliente.Size = new System.Drawing.Size(70, 20);
            this.lblCliente.Name = "lblCliente";
            this.lblCliente.TabIndex = 15;
            this.lblCliente.Text = "Cliente";
            // 
            // txtCliente
            // 
            this.txtCliente.Location = new System.Drawing.Point(80, 5);
            this.txtCliente.Size = new System.Drawing.Size(400, 20);
            this.txtCliente.Name = "txtCliente";
            this.txtCliente.TabIndex = 16;
            this.txtCliente.ReadOnly = true;
            // 
            // lblTelefono
            // 
            this.lblTelefono.Location = new System.Drawing.Point(490, 8);
            this.lblTelefono.Size = new System.Drawing.Size(70, 20);
            this.lblTelefono.Name = "lblTelefono";
            this.lblTelefono.TabIndex = 17;
            this.lblTelefono.Text = "Teléfono";
            // 
            // txtTelefono
            // 
            this.txtTelefono.Location = new System.Drawing.Point(560, 5);
            this.txtTelefono.Size = new System.Drawing.Size(130, 20);
            this.txtTelefono.Name = "txtTelefono";
            this.txtTelefono.TabIndex = 18;
            // 
            // lblCelular
            // 
            this.lblCelular.Location = new System.Drawing.Point(700, 8);
            this.lblCelular.Size = new System.Drawing.Size(55, 20);
            this.lblCelular.Name = "lblCelular";
            this.lblCelular.TabIndex = 19;
            this.lblCelular.Text = "Celular";
            // 
            // txtCelular
            // 
            this.txtCelular.Location = new System.Drawing.Point(760, 5);
            this.txtCelular.Size = new System.Drawing.Size(130, 20);
            this.txtCelular.Name = "txtCelular";
            this.txtCelular.TabIndex = 20;
            // 
            // pbClienteAlternativo
            // 
            this.pbClienteAlternativo.Location = new System.Drawing.Point(895, 5);
            this.pbClienteAlternativo.Size = new System.Drawing.Size(22, 22);
            this.pbClienteAlternativo.Name = "pbClienteAlternativo";
            this.pbClienteAlternativo.TabIndex = 21;
            this.pbClienteAlternativo.Visible = false;
            // 
            // lblRecibe
            // 
            this.lblRecibe.Location = new System.Drawing.Point(5, 36);
            this.lblRecibe.Size = new System.Drawing.Size(70, 20);
            this.lblRecibe.Name = "lblRecibe";
            this.lblRecibe.TabIndex = 22;
            this.lblRecibe.Text = "Recibe";
            // 
            // txtRecibe
            // 
            this.txtRecibe.Location = new System.Drawing.Point(80, 33);
            this.txtRecibe.Size = new System.Drawing.Size(400, 20);
            this.txtRecibe.Name = "txtRecibe";
            this.txtRecibe.TabIndex = 23;
            this.txtRecibe.ReadOnly = true;
            // 
            // lblAtiende
            // 
            this.lblAtiende.Location = new System.Drawing.Point(490, 36);
            this.lblAtiende.Size = new System.Drawing.Size(70, 20);
            this.lblAtiende.Name = "lblAtiende";
            this.lblAtiende.TabIndex = 24;
            this.lblAtiende.Text = "Atiende";
            // 
            // txtAtiende
            // 
            this.txtAtiende.Location = new System.Drawing.Point(560, 33);
            this.txtAtiende.Size = new System.Drawing.Size(130, 20);
            this.txtAtiende.Name = "txtAtiende";
            this.txtAtiende.TabIndex = 25;
            this.txtAtiende.Enabled = false;
            // 
            // lblZona
            // 
            this.lblZona.Location = new System.Drawing.Point(700, 36);
            this.lblZona.Size = new System.Drawing.Size(210, 20);
            this.lblZona.Name = "lblZona";
            this.lblZona.TabIndex = 26;
            this.lblZona.Text = "";
            // 
            // lblDireccion
            // 
            this.lblDireccion.Location = new System.Drawing.Point(5, 64);
            this.lblDireccion.Size = new System.Drawing.Size(70, 20);
            this.lblDireccion.Name = "lblDireccion";
            this.lblDireccion.TabIndex = 27;
            this.lblDireccion.Text = "Dirección";
            // 
            // txtDireccion
            // 
            this.txtDireccion.Location = new System.Drawing.Point(80, 61);
            this.txtDireccion.Size = new System.Drawing.Size(610, 20);
            this.txtDireccion.Name = "txtDireccion";
            this.txtDireccion.TabIndex = 28;
            this.txtDireccion.ReadOnly = true;
            // 
            // pbComentarioDomicilio
            // 
            this.pbComentarioDomicilio.Location = new System.Drawing.Point(695, 61);
            this.pbComentarioDomicilio.Size = new System.Drawing.Size(22, 22);
            this.pbComentarioDomicilio.Name = "pbComentarioDomicilio";
            this.pbComentarioDomicilio.TabIndex = 29;
            this.pbComentarioDomicilio.Visible = false;
            this.panelMaps.Controls.Add(this.pbUrlMaps);
            // 
            // panelMaps
            // 
            this.panelMaps.Location = new System.Drawing.Point(720, 59);
            this.panelMaps.Size = new System.Drawing.Size(26, 26);
            this.panelMaps.Name = "panelMaps";
            this.panelMaps.TabIndex = 30;
            this.panelMaps.Visible = false;
            // 
            // pbUrlMaps
            // 
            this.pbUrlMaps.Location = new System.Drawing.Point(2, 2);
            this.pbUrlMaps.Size = new System.Drawing.Size(22, 22);
            this.pbUrlMaps.Name = "pbUrlMaps";
            this.pbUrlMaps.TabIndex = 31;
            this.panelPedidosClientes.Controls.Add(this.pbPedidosClientes);
            // 
            // panelPedidosClientes
            // 
            this.panelPedidosClientes.Location = new System.Drawing.Point(750, 59);
            this.panelPedidosClientes.Size = new System.Drawing.Size(26, 26);
            this.panelPedidosClientes.Name = "panelPedidosClientes";
            this.panelPedidosClientes.TabIndex = 32;
            this.panelPedidosClientes.Visible = false;
            // 
            // pbPedidosClientes
            // 
            this.pbPedidosClientes.Location = new System.Drawing.Point(2, 2);
            this.pbPedidosClientes.Size = new System.Drawing.Size(22, 22);
            this.pbPedidosClientes.Name = "pbPedidosClientes";
            this.pbPedidosClientes.TabIndex = 33;
            this.panelVale.Controls.Add(this.pbVale);
            // 
            // panelVale
            // 
            this.panelVale.Location = new System.Drawing.Point(780, 59);
            this.panelVale.Size = new System.Drawing.Size(26, 26);
            this.panelVale.Name = "panelVale";
            this.panelVale.TabIndex = 34;
            this.panelVale.Visible = false;
            // 
            // pbVale
            // 
            this.pbVale.Location = new System.Drawing.Point(2, 2);
            this.pbVale.Size = new System.Drawing.Size(22, 22);
            this.pbVale.Name = "pbVale";
            this.pbVale.TabIndex = 35;
            // 
            // lblReferencias
            // 
            this.lblReferencias.Location = new System.Drawing.Point(5, 92);
            this.lblReferencias.Size = new System.Drawing.Size(70, 20);
            this.lblReferencias.Name = "lblReferencias";
            this.lblReferencias.TabIndex = 36;
            this.lblReferencias.Text = "Referencias";
            // 
            // txtReferencias
            // 
            this.txtReferencias.Location = new System.Drawing.Point(80, 89);
            this.txtReferencias.Size = new System.Drawing.Size(400, 20);
            this.txtReferencias.Name = "txtReferencias";
            this.txtReferencias.TabIndex = 37;
            this.txtReferencias.ReadOnly = true;
            // 
            // lblEntrecalles
            // 
            this.lblEntrecalles.Location = new System.Drawing.Point(490, 92);
            this.lblEntrecalles.Size = new System.Drawing.Size(70, 20);
            this.lblEntrecalles.Name = "lblEntrecalles";
            this.lblEntrecalles.TabIndex = 38;
            this.lblEntrecalles.Text = "Entre calles";
            // 
            // txtEntrecalles
            // 
            this.txtEntrecalles.Location = new System.Drawing.Point(560, 89);
            this.txtEntrecalles.Size = new System.Drawing.Size(330, 20);
            this.txtEntrecalles.Name = "txtEntrecalles";
            this.txtEntrecalles.TabIndex = 39;
            this.txtEntrecalles.ReadOnly = true;
            // 
            // lblFechaEntrega
            // 
            this.lblFechaEntrega.Location = new System.Drawing.Point(920, 8);
            this.lblFechaEntrega.Size = new System.Drawing.Size(55, 20);
            this.lblFechaEntrega.Name = "lblFechaEntrega";
            this.lblFechaEntrega.TabIndex = 40;
            this.lblFechaEntrega.Text = "Entrega";
            // 
            // txtFechaEntrega
            // 
            this.txtFechaEntrega.Location = new System.Drawing.Point(980, 5);
            this.txtFechaEntrega.Size = new System.Drawing.Size(190, 20);
            this.txtFechaEntrega.Name = "txtFechaEntrega";
            this.txtFechaEntrega.TabIndex = 41;
            this.txtFechaEntrega.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.txtFechaEntrega.CustomFormat = "dd/MM/yyyy hh:mm tt";
            this.txtFechaEntrega.ValueChanged += new System.EventHandler(this.txtFechaEntrega_ValueChanged);
            // 
            // chkEnvioExpress
            // 
            this.chkEnvioExpress.Location = new System.Drawing.Point(920, 33);
            this.chkEnvioExpress.Size = new System.Drawing.Size(90, 20);
            this.chkEnvioExpress.Name = "chkEnvioExpress";
            this.chkEnvioExpress.TabIndex = 42;
            this.chkEnvioExpress.Text = "Express";
            this.chkEnvioExpress.CheckedChanged += new System.EventHandler(this.chkEnvioExpress_CheckedChanged);
            // 
            // chkEnvioDomingo
            // 
            this.chkEnvioDomingo.Location = new System.Drawing.Point(1010, 33);
            this.chkEnvioDomingo.Size = new System.Drawing.Size(90, 20);
            this.chkEnvioDomingo.Name = "chkEnvioDomingo";
            this.chkEnvioDomingo.TabIndex = 43;
            this.chkEnvioDomingo.Text = "Domingo";
            // 
            // chkEnvioCredito
            // 
            this.chkEnvioCredito.Location = new System.Drawing.Point(1100, 33);
            this.chkEnvioCredito.Size = new System.Drawing.Size(75, 20);
            this.chkEnvioCredito.Name = "chkEnvioCredito";
            this.chkEnvioCredito.TabIndex = 44;
            this.chkEnvioCredito.Text = "Crédito";
            this.chkEnvioCredito.Enabled = false;
            // 
            // chkMejoravit
            // 
            this.chkMejoravit.Location = new System.Drawing.Point(920, 58);
            this.chkMejoravit.Size = new System.Drawing.Size(90, 20);
            this.chkMejoravit.Name = "chkMejoravit";
            this.chkMejoravit.TabIndex = 45;
            this.chkMejoravit.Text = "Mejoravit";
            // 
            // chkTransferencia
            // 
            this.chkTransferencia.Location = new System.Drawing.Point(1010, 58);
            this.chkTransferencia.Size = new System.Drawing.Size(90, 20);
            this.chkTransferencia.Name = "chkTransferencia";
            this.chkTransferencia.TabIndex = 46;
            this.chkTransferencia.Text = "Transferencia";
            // 
            // chkEquipoDeSeguridad
            // 
            this.chkEquipoDeSeguridad.Location = new System.Drawing.Point(1100, 58);
            this.chkEquipoDeSeguridad.Size = new System.Drawing.Size(75, 20);
            this.chkEquipoDeSeguridad.Name = "chkEquipoDeSeguridad";
            this.chkEquipoDeSeguridad.TabIndex = 47;
            this.chkEquipoDeSeguridad.Text = "Eq. Seg.";
            // 
            // chkAplicaCredito
            // 
            this.chkAplicaCredito.Location = new System.Drawing.Point(920, 83);
            this.chkAplicaCredito.Size = new System.Drawing.Size(105, 20);
            this.chkAplicaCredito.Name = "chkAplicaCredito";
            this.chkAplicaCredito.TabIndex = 48;
            this.chkAplicaCredito.Text = "Aplica crédito";
            // 
            // chkMontosCeros
            // 
            this.chkMontosCeros.Location = new System.Drawing.Point(1030, 83);
            this.chkMontosCeros.Size = new System.Drawing.Size(140, 20);
            this.chkMontosCeros.Name = "chkMontosCeros";
            this.chkMontosCeros.TabIndex = 49;
            this.chkMontosCeros.Text = "Montos en ceros";
            // 
            // lblParametro
            // 
            this.lblParametro.Location = new System.Drawing.Point(920, 111);
            this.lblParametro.Size = new System.Drawing.Size(65, 20);
            this.lblParametro.Name = "lblParametro";
            this.lblParametro.TabIndex = 50;
            this.lblParametro.Text = "Parámetro";
            // 
            // txtParametro
            // 
            this.txtParametro.Location = new System.Drawing.Point(990, 108);
            this.txtParametro.Size = new System.Drawing.Size(180, 20);
            this.txtParametro.Name = "txtParametro";
            this.txtParametro.TabIndex = 51;
            this.txtParametro.ReadOnly = true;
            this.txtParametro.Text = "0.00";
            // 
            // btnNueva
            // 
            this.btnNueva.Name = "btnNueva";
            this.btnNueva.TabIndex = 52;
            this.btnNueva.Text = "Nueva";
            this.btnNueva.AutoSize = true;
            this.btnNueva.Click += new System.EventHandler(this.btnNueva_Click);
            // 
            // btnCotizar
            // 
            this.btnCotizar.Name = "btnCotizar";
            this.btnCotizar.TabIndex = 53;
            this.btnCotizar.Text = "Cotizar";
            this.btnCotizar.AutoSize = true;
            this.btnCotizar.Visible = false;
            this.btnCotizar.Click += new System.EventHandler(this.btnCotizar_Click);
            // 
            // btnGenerarRemision
            // 
            this.btnGenerarRemision.Name = "btnGenerarRemision";
            this.btnGenerarRemision.TabIndex = 54;
            this.btnGenerarRemision.Text = "Generar";
            this.btnGenerarRemision.AutoSize = true;
            this.btnGenerarRemision.Visible = false;
            this.btnGenerarRemision.Click += new System.EventHandler(this.btnGenerarRemision_Click);
            // 
            // btnModificar
            // 
            this.btnModificar.Name = "btnModificar";
            this.btnModificar.Click += new System.EventHandler(this.btnModificar_Click);
            this.btnModificar.TabIndex = 55;
            this.btnModificar.Text = "Modificar";
            this.btnModificar.AutoSize = true;
            this.btnModificar.Visible = false;
            // 
            // btnImprimir
            // 
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.TabIndex = 56;
            this.btnImprimir.Text = "Imprimir";
            this.btnImprimir.AutoSize = true;
            this.btnImprimir.Visible = false;
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            // 
            // btnImprimeCeros
            // 
            this.btnImprimeCeros.Name = "btnImprimeCeros";
            this.btnImprimeCeros.Click += new System.EventHandler(this.btnImprimeCeros_Click);
            this.btnImprimeCeros.TabIndex = 57;
            this.btnImprimeCeros.Text = "Imprimir ceros";
            this.btnImprimeCeros.AutoSize = true;
            this.btnImprimeCeros.Visible = false;
            // 
            // btnPdf
            // 
            this.btnPdf.Name = "btnPdf";
            this.btnPdf.TabIndex = 58;
            this.btnPdf.Text = "PDF";
            this.btnPdf.AutoSize = true;
            this.btnPdf.Visible = false;
            this.btnPdf.Click += new System.EventHandler(this.btnPdf_Click);
            // 
            // btnPagar
            // 
            this.btnPagar.Name = "btnPagar";
            this.btnPagar.TabIndex = 59;
            this.btnPagar.Text = "Pagar";
            this.btnPagar.AutoSize = true;
            this.btnPagar.Visible = false;
            this.btnPagar.Click += new System.EventHandler(this.btnPagar_Click);
            // 
            // btnEnviar
            // 
            this.btnEnviar.Name = "btnEnviar";
            this.btnEnviar.TabIndex = 60;
            this.btnEnviar.Text = "Enviar";
            this.btnEnviar.AutoSize = true;
            this.btnEnviar.Visible = false;
            this.btnEnviar.Click += new System.EventHandler(this.btnEnviar_Click);
            // 
            // btnNumeroViajes
            // 
            this.btnNumeroViajes.Name = "btnNumeroViajes";
            this.btnNumeroViajes.Click += new System.EventHandler(this.btnNumeroViajes_Click);
            this.btnNumeroViajes.TabIndex = 61;
            this.btnNumeroViajes.Text = "Viajes";
            this.btnNumeroViajes.AutoSize = true;
            this.btnNumeroViajes.Visible = false;
            // 
            // btnCancelar
            // 
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.TabIndex = 62;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.AutoSize = true;
            this.btnCancelar.Visible = false;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // btnSolicitudCancelacion
            // 
            this.btnSolicitudCancelacion.Name = "btnSolicitudCancelacion";
            this.btnSolicitudCancelacion.Click += new System.EventHandler(this.btnSolicitudCancelacion_Click);
            this.btnSolicitudCancelacion.TabIndex = 63;
            this.btnSolicitudCancelacion.Text = "Solicitar canc.";
            this.btnSolicitudCancelacion.AutoSize = true;
            this.btnSolicitudCancelacion.Visible = false;
            // 
            // btnRehabilitar
            // 
            this.btnRehabilitar.Name = "btnRehabilitar";
            this.btnRehabilitar.TabIndex = 64;
            this.btnRehabilitar.Text = "Rehabilitar";
            this.btnRehabilitar.AutoSize = true;
            this.btnRehabilitar.Visible = false;
            // 
            // btnCfdi
            // 
            this.btnCfdi.Name = "btnCfdi";
            this.btnCfdi.TabIndex = 65;
            this.btnCfdi.Text = "CFDI";
            this.btnCfdi.AutoSize = true;
            this.btnCfdi.Visible = false;
            this.btnCfdi.Click += new System.EventHandler(this.btnCfdi_Click);
            // 
            // btnEnviarPorCorreo
            // 
            this.btnEnviarPorCorreo.Name = "btnEnviarPorCorreo";
            this.btnEnviarPorCorreo.Click += new System.EventHandler(this.btnEnviarPorCorreo_Click);
            this.btnEnviarPorCorreo.TabIndex = 66;
            this.btnEnviarPorCorreo.Text = "Correo";
            this.btnEnviarPorCorreo.AutoSize = true;
            // 
            // btnCopiar
            // 
            this.btnCopiar.Name = "btnCopiar";
            this.btnCopiar.Click += new System.EventHandler(this.btnCopiar_Click);
            this.btnCopiar.TabIndex = 67;
            this.btnCopiar.Text = "Copiar";
            this.btnCopiar.AutoSize = true;
            this.btnCopiar.Visible = false;
            // 
            // btnFolioRojo
            // 
            this.btnFolioRojo.Name = "btnFolioRojo";
            this.btnFolioRojo.Click += new System.EventHandler(this.btnFolioRojo_Click);
            this.btnFolioRojo.TabIndex = 68;
            this.btnFolioRojo.Text = "Folio rojo";
            this.btnFolioRojo.AutoSize = true;
            this.btnFolioRojo.Visible = false;
            // 
            // btnImpresionAlternativa
            // 
            this.btnImpresionAlternativa.Name = "btnImpresionAlternativa";
            this.btnImpresionAlternativa.Click += new System.EventHandler(this.btnImpresionAlternativa_Click);
            this.btnImpresionAlternativa.TabIndex = 69;
            this.btnImpresionAlternativa.Text = "Imp. alternativa";
            this.btnImpresionAlternativa.AutoSize = true;
            this.btnImpresionAlternativa.Visible = false;
            // 
            // btnCambiarDatos
            // 
            this.btnCambiarDatos.Name = "btnCambiarDatos";
            this.btnCambiarDatos.Click += new System.EventHandler(this.btnCambiarDatos_Click);
            this.btnCambiarDatos.TabIndex = 70;
            this.btnCambiarDatos.Text = "Cambiar datos";
            this.btnCambiarDatos.AutoSize = true;
            this.btnCambiarDatos.Visible = false;
            // 
            // btnValidarPrecios
            // 
            this.btnValidarPrecios.Name = "btnValidarPrecios";
            this.btnValidarPrecios.TabIndex = 71;
            this.btnValidarPrecios.Text = "Validar precios";
            this.btnValidarPrecios.AutoSize = true;
            this.btnValidarPrecios.Visible = false;
            // 
            // btnComentarios
            // 
            this.btnComentarios.Name = "btnComentarios";
            this.btnComentarios.Click += new System.EventHandler(this.btnComentarios_Click);
            this.btnComentarios.TabIndex = 72;
            this.btnComentarios.Text = "Comentarios";
            this.btnComentarios.AutoSize = true;
            this.btnComentarios.Visible = false;
            // 
            // btnIncidencias
            // 
            this.btnIncidencias.Name = "btnIncidencias";
            this.btnIncidencias.Click += new System.EventHandler(this.btnIncidencias_Click);
            this.btnIncidencias.TabIndex = 73;
            this.btnIncidencias.Text = "Incidencias";
            this.btnIncidencias.AutoSize = true;
            this.btnIncidencias.Visible = false;
            // 
            // btnSaldoFavor
            // 
            this.btnSaldoFavor.Name = "btnSaldoFavor";
            this.btnSaldoFavor.Click += new System.EventHandler(this.btnSaldoFavor_Click);
            this.btnSaldoFavor.TabIndex = 74;
            this.btnSaldoFavor.Text = "Saldo a favor";
            this.btnSaldoFavor.AutoSize = true;
            this.btnSaldoFavor.Visible = false;
            // 
            // btnEncuestaEntrega
            // 
            this.btnEncuestaEntrega.Name = "btnEncuestaEntrega";
            this.btnEncuestaEntrega.TabIndex = 75;
            this.btnEncuestaEntrega.Text = "Enc. entrega";
            this.btnEncuestaEntrega.AutoSize = true;
            this.btnEncuestaEntrega.Visible = false;
            // 
            // btnEncuestaPostVenta
            // 
            this.btnEncuestaPostVenta.Name = "btnEncuestaPostVenta";
            this.btnEncuestaPostVenta.TabIndex = 76;
            this.btnEncuestaPostVenta.Text = "Enc. post venta";
            this.btnEncuestaPostVenta.AutoSize = true;
            this.btnEncuestaPostVenta.Visible = false;
            // 
            // btnEncuestaServicio
            // 
            this.btnEncuestaServicio.Name = "btnEncuestaServicio";
            this.btnEncuestaServicio.TabIndex = 77;
            this.btnEncuestaServicio.Text = "Enc. mostrador";
            this.btnEncuestaServicio.AutoSize = true;
            this.btnEncuestaServicio.Visible = false;
            this.btnEncuestaServicio.Click += new System.EventHandler(this.btnEncuestaServicio_Click);
            // 
            // btnCerrar
            // 
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.TabIndex = 78;
            this.btnCerrar.Text = "Cerrar";
            this.btnCerrar.AutoSize = true;
            this.btnCerrar.Visible = false;
            this.btnCerrar.Click += new System.EventHandler(this.btnCerrar_Click);
            // 
            // txtCodigo
            // 
            this.txtCodigo.Location = new System.Drawing.Point(5, 284);
            this.txtCodigo.Size = new System.Drawing.Size(200, 20);
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.TabIndex = 79;
            this.txtCodigo.Enabled = false;
            this.txtCodigo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCodigo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCodigo_KeyDown);
            // 
            // lblMensaje
            // 
            this.lblMensaje.Location = new System.Drawing.Point(210, 287);
            this.lblMensaje.Size = new System.Drawing.Size(700, 20);
            this.lblMensaje.Name = "lblMensaje";
            this.lblMensaje.TabIndex = 80;
            this.lblMensaje.Text = "";
            this.lblMensaje.Visible = false;
            // 
            // dgvProductos
            // 
            this.dgvProductos.Location = new System.Drawing.Point(5, 310);
            this.dgvProductos.Size = new System.Drawing.Size(1170, 298);
            this.dgvProductos.Name = "dgvProductos";
            this.dgvProductos.TabIndex = 81;
            this.dgvProductos.AllowUserToAddRows = false;
            this.dgvProductos.AllowUserToDeleteRows = false;
            this.dgvProductos.RowHeadersVisible = false;
            this.dgvProductos.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dgvProductos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                        this.colIdProducto,
            this.colCodigo,
            this.colCantidad,
            this.colDescripcion,
            this.colPrecio,
            this.colIva,
            this.colImporte,
            this.colIdProductoReferenciado,
            this.colCantidadVenta,
            this.colPrecioTmp,
            this.colTmpImporte,
            this.colConsecutivoPromocion,
            this.colIdIncidenciaCliente,
            this.colDescuento,
            this.colPromo,
            this.colPromocionAplicada,
            this.colIdPromocion,
            this.colIdProductoPromocion,
            this.colPrecioCompra,
            this.colPeso,
            this.colPesoTotal});
            this.dgvProductos.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvProductos_CellBeginEdit);
            this.dgvProductos.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvProductos_CellEndEdit);
            this.dgvProductos.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvProductos_EditingControlShowing);
            this.dgvProductos.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvProductos_KeyDown);
            // 
            // lblComentarios
            // 
            this.lblComentarios.Location = new System.Drawing.Point(5, 618);
            this.lblComentarios.Size = new System.Drawing.Size(80, 20);
            this.lblComentarios.Name = "lblComentarios";
            this.lblComentarios.TabIndex = 82;
            this.lblComentarios.Text = "Comentarios";
            this.lblComentarios.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            // 
            // txtComentarios
            // 
            this.txtComentarios.Location = new System.Drawing.Point(90, 615);
            this.txtComentarios.Size = new System.Drawing.Size(500, 110);
            this.txtComentarios.Name = "txtComentarios";
            this.txtComentarios.TabIndex = 83;
            this.txtComentarios.Multiline = true;
            this.txtComentarios.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            // 
            // lblNumeroProductos
            // 
            this.lblNumeroProductos.Location = new System.Drawing.Point(600, 618);
            this.lblNumeroProductos.Size = new System.Drawing.Size(200, 20);
            this.lblNumeroProductos.Name = "lblNumeroProductos";
            this.lblNumeroProductos.TabIndex = 84;
            this.lblNumeroProductos.Text = "";
            this.lblNumeroProductos.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            // 
            // lblPeso
            // 
            this.lblPeso.Location = new System.Drawing.Point(600, 641);
            this.lblPeso.Size = new System.Drawing.Size(200, 40);
            this.lblPeso.Name = "lblPeso";
            this.lblPeso.TabIndex = 85;
            this.lblPeso.Text = "";
            this.lblPeso.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            // 
            // lblDescuento
            // 
            this.lblDescuento.Location = new System.Drawing.Point(900, 615);
            this.lblDescuento.Size = new System.Drawing.Size(95, 20);
            this.lblDescuento.Name = "lblDescuento";
            this.lblDescuento.TabIndex = 86;
            this.lblDescuento.Text = "Descuento";
            this.lblDescuento.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            // 
            // txtDescuento
            // 
            this.txtDescuento.Location = new System.Drawing.Point(1000, 612);
            this.txtDescuento.Size = new System.Drawing.Size(170, 20);
            this.txtDescuento.Name = "txtDescuento";
            this.txtDescuento.TabIndex = 87;
            this.txtDescuento.ReadOnly = true;
            this.txtDescuento.Text = "0.00";
            this.txtDescuento.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDescuento.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            // 
            // lblEnvio
            // 
            this.lblEnvio.Location = new System.Drawing.Point(900, 639);
            this.lblEnvio.Size = new System.Drawing.Size(95, 20);
            this.lblEnvio.Name = "lblEnvio";
            this.lblEnvio.TabIndex = 88;
            this.lblEnvio.Text = "Envío";
            this.lblEnvio.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            // 
            // txtEnvio
            // 
            this.txtEnvio.Location = new System.Drawing.Point(1000, 636);
            this.txtEnvio.Size = new System.Drawing.Size(170, 20);
            this.txtEnvio.Name = "txtEnvio";
            this.txtEnvio.TabIndex = 89;
            this.txtEnvio.ReadOnly = true;
            this.txtEnvio.Text = "0.00";
            this.txtEnvio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtEnvio.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            // 
            // lblSubtotal
            // 
            this.lblSubtotal.Location = new System.Drawing.Point(900, 663);
            this.lblSubtotal.Size = new System.Drawing.Size(95, 20);
            this.lblSubtotal.Name = "lblSubtotal";
            this.lblSubtotal.TabIndex = 90;
            this.lblSubtotal.Text = "Subtotal";
            this.lblSubtotal.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            // 
            // txtSubtotal
            // 
            this.txtSubtotal.Location = new System.Drawing.Point(1000, 660);
            this.txtSubtotal.Size = new System.Drawing.Size(170, 20);
            this.txtSubtotal.Name = "txtSubtotal";
            this.txtSubtotal.TabIndex = 91;
            this.txtSubtotal.ReadOnly = true;
            this.txtSubtotal.Text = "0.00";
            this.txtSubtotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSubtotal.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            // 
            // lblIva
            // 
            this.lblIva.Location = new System.Drawing.Point(900, 687);
            this.lblIva.Size = new System.Drawing.Size(95, 20);
            this.lblIva.Name = "lblIva";
            this.lblIva.TabIndex = 92;
            this.lblIva.Text = "IVA";
            this.lblIva.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            // 
            // txtIva
            // 
            this.txtIva.Location = new System.Drawing.Point(1000, 684);
            this.txtIva.Size = new System.Drawing.Size(170, 20);
            this.txtIva.Name = "txtIva";
            this.txtIva.TabIndex = 93;
            this.txtIva.ReadOnly = true;
            this.txtIva.Text = "0.00";
            this.txtIva.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtIva.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            // 
            // txtTotal
            // 
            this.txtTotal.Location = new System.Drawing.Point(1000, 708);
            this.txtTotal.Size = new System.Drawing.Size(170, 20);
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.TabIndex = 94;
            this.txtTotal.ReadOnly = true;
            this.txtTotal.Text = "0.00";
            this.txtTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTotal.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            // 
            // colIdProducto
            // 
            this.colIdProducto.Name = "colIdProducto";
            this.colIdProducto.HeaderText = "Id";
            this.colIdProducto.Visible = false;
            this.colIdProducto.ReadOnly = true;
            // 
            // colCodigo
            // 
            this.colCodigo.Name = "colCodigo";
            this.colCodigo.HeaderText = "Código";
            // 
            // colCantidad
            // 
            this.colCantidad.Name = "colCantidad";
            this.colCantidad.HeaderText = "Cantidad";
            // 
            // colDescripcion
            // 
            this.colDescripcion.Name = "colDescripcion";
            this.colDescripcion.HeaderText = "Descripción";
            this.colDescripcion.Width = 380;
            // 
            // colPrecio
            // 
            this.colPrecio.Name = "colPrecio";
            this.colPrecio.HeaderText = "Precio";
            // 
            // colIva
            // 
            this.colIva.Name = "colIva";
            this.colIva.HeaderText = "IVA";
            this.colIva.Visible = false;
            this.colIva.ReadOnly = true;
            // 
            // colImporte
            // 
            this.colImporte.Name = "colImporte";
            this.colImporte.HeaderText = "Importe";
            this.colImporte.ReadOnly = true;
            // 
            // colIdProductoReferenciado
            // 
            this.colIdProductoReferenciado.Name = "colIdProductoReferenciado";
            this.colIdProductoReferenciado.HeaderText = "Referencia";
            this.colIdProductoReferenciado.Visible = false;
            this.colIdProductoReferenciado.ReadOnly = true;
            // 
            // colCantidadVenta
            // 
            this.colCantidadVenta.Name = "colCantidadVenta";
            this.colCantidadVenta.HeaderText = "Cantidad venta";
            this.colCantidadVenta.Visible = false;
            this.colCantidadVenta.ReadOnly = true;
            // 
            // colPrecioTmp
            // 
            this.colPrecioTmp.Name = "colPrecioTmp";
            this.colPrecioTmp.HeaderText = "Precio base";
            this.colPrecioTmp.Visible = false;
            this.colPrecioTmp.ReadOnly = true;
            // 
            // colTmpImporte
            // 
            this.colTmpImporte.Name = "colTmpImporte";
            this.colTmpImporte.HeaderText = "Importe base";
            this.colTmpImporte.Visible = false;
            this.colTmpImporte.ReadOnly = true;
            // 
            // colConsecutivoPromocion
            // 
            this.colConsecutivoPromocion.Name = "colConsecutivoPromocion";
            this.colConsecutivoPromocion.HeaderText = "Promociones";
            this.colConsecutivoPromocion.Visible = false;
            this.colConsecutivoPromocion.ReadOnly = true;
            // 
            // colIdIncidenciaCliente
            // 
            this.colIdIncidenciaCliente.Name = "colIdIncidenciaCliente";
            this.colIdIncidenciaCliente.HeaderText = "Incidencia";
            this.colIdIncidenciaCliente.Visible = false;
            this.colIdIncidenciaCliente.ReadOnly = true;
            // 
            // colDescuento
            // 
            this.colDescuento.Name = "colDescuento";
            this.colDescuento.HeaderText = "Descuento";
            this.colDescuento.ReadOnly = true;
            // 
            // colPromo
            // 
            this.colPromo.Name = "colPromo";
            this.colPromo.HeaderText = "Promo";
            this.colPromo.ReadOnly = true;
            // 
            // colPromocionAplicada
            // 
            this.colPromocionAplicada.Name = "colPromocionAplicada";
            this.colPromocionAplicada.HeaderText = "Promoción aplicada";
            this.colPromocionAplicada.Visible = false;
            this.colPromocionAplicada.ReadOnly = true;
            // 
            // colIdPromocion
            // 
            this.colIdPromocion.Name = "colIdPromocion";
            this.colIdPromocion.HeaderText = "Id promoción";
            this.colIdPromocion.Visible = false;
            this.colIdPromocion.ReadOnly = true;
            // 
            // colIdProductoPromocion
            // 
            this.colIdProductoPromocion.Name = "colIdProductoPromocion";
            this.colIdProductoPromocion.HeaderText = "Producto promoción";
            this.colIdProductoPromocion.Visible = false;
            this.colIdProductoPromocion.ReadOnly = true;
            // 
            // colPrecioCompra
            // 
            this.colPrecioCompra.Name = "colPrecioCompra";
            this.colPrecioCompra.HeaderText = "Precio compra";
            this.colPrecioCompra.Visible = false;
            this.colPrecioCompra.ReadOnly = true;
            // 
            // colPeso
            // 
            this.colPeso.Name = "colPeso";
            this.colPeso.HeaderText = "Peso";
            this.colPeso.ReadOnly = true;
            // 
            // colPesoTotal
            // 
            this.colPesoTotal.Name = "colPesoTotal";
            this.colPesoTotal.HeaderText = "Peso total";
            this.colPesoTotal.ReadOnly = true;
            // 
            // frmRemision
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1180, 735);
            this.Controls.Add(this.txtCodigo);
            this.Controls.Add(this.lblMensaje);
            this.Controls.Add(this.dgvProductos);
            this.Controls.Add(this.lblComentarios);
            this.Controls.Add(this.txtComentarios);
            this.Controls.Add(this.lblNumeroProductos);
            this.Controls.Add(this.lblPeso);
            this.Controls.Add(this.lblDescuento);
            this.Controls.Add(this.txtDescuento);
            this.Controls.Add(this.lblEnvio);
            this.Controls.Add(this.txtEnvio);
            this.Controls.Add(this.lblSubtotal);
            this.Controls.Add(this.txtSubtotal);
            this.Controls.Add(this.lblIva);
            this.Controls.Add(this.txtIva);
            this.Controls.Add(this.txtTotal);
            this.Controls.Add(this.panelDatosPrincipales);
            this.Controls.Add(this.panelDatosCliente);
            this.Controls.Add(this.layoutBotones);
            this.Controls.Add(this.flpAnuncios);
            this.KeyPreview = true;
            this.Name = "frmRemision";
            this.Text = "Remisión";
            this.Load += new System.EventHandler(this.frmAgregarEditarCliente_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmRemision_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductos)).EndInit();
            this.panelDatosPrincipales.ResumeLayout(false);
            this.panelDatosCliente.ResumeLayout(false);
            this.layoutBotones.ResumeLayout(false);
            this.flpAnuncios.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
