namespace Presentation.Formularios
{
    partial class frmFacturacionContpaqiNueva
    {
        private void InitializeComponent()
        {
            this.txtFolio = new System.Windows.Forms.TextBox();
            this.lblFolio = new System.Windows.Forms.Label();
            this.panelComprobante = new System.Windows.Forms.Panel();
            this.lblSerie = new System.Windows.Forms.Label();
            this.lblFormaPago = new System.Windows.Forms.Label();
            this.cboFormaPago = new System.Windows.Forms.ComboBox();
            this.lblMetodoPago = new System.Windows.Forms.Label();
            this.cboMetodoPago = new System.Windows.Forms.ComboBox();
            this.lblMoneda = new System.Windows.Forms.Label();
            this.cboMoneda = new System.Windows.Forms.ComboBox();
            this.panelReceptor = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.txtNombreReceptor = new System.Windows.Forms.TextBox();
            this.cboRegimenFiscalReceptor = new System.Windows.Forms.ComboBox();
            this.lblReceptor = new System.Windows.Forms.Label();
            this.txtRfcReceptor = new System.Windows.Forms.TextBox();
            this.lblUsoCFDI = new System.Windows.Forms.Label();
            this.cboUsoCfdi = new System.Windows.Forms.ComboBox();
            this.txtTotal = new System.Windows.Forms.TextBox();
            this.txtSerie = new System.Windows.Forms.TextBox();
            this.txtDireccion = new System.Windows.Forms.TextBox();
            this.lblDomicilio = new System.Windows.Forms.Label();
            this.btnFacturar = new System.Windows.Forms.Button();
            this.layoutBotones = new System.Windows.Forms.FlowLayoutPanel();
            this.btnEnviar = new System.Windows.Forms.Button();
            this.panelParametro = new System.Windows.Forms.Panel();
            this.txtConsecutivoElemento = new System.Windows.Forms.TextBox();
            this.btnComprobantes = new System.Windows.Forms.Button();
            this.txtCorreo = new System.Windows.Forms.TextBox();
            this.lblCorreo = new System.Windows.Forms.Label();
            this.lblCodigoPostal = new System.Windows.Forms.Label();
            this.txtDomicilioFiscalReceptor = new System.Windows.Forms.TextBox();
            this.dgvProductos = new System.Windows.Forms.DataGridView();
            this.btnGenerarDocumentos = new System.Windows.Forms.Button();
            this.btnDatosFiscales = new System.Windows.Forms.Button();
            this.lblMensaje = new System.Windows.Forms.Label();
            this.dgvElementos = new System.Windows.Forms.DataGridView();
            this.cboElemento = new System.Windows.Forms.ComboBox();
            this.lblElemento = new System.Windows.Forms.Label();
            this.lblConsecutivo = new System.Windows.Forms.Label();
            this.lblFechaElemento = new System.Windows.Forms.Label();
            this.txtFechaElemento = new System.Windows.Forms.DateTimePicker();
            this.btnProgramar = new System.Windows.Forms.Button();
            this.lblNumeroProductos = new System.Windows.Forms.Label();
            this.pbProcesando = new System.Windows.Forms.PictureBox();
            this.txtObservaciones = new System.Windows.Forms.TextBox();
            this.lblObservaciones = new System.Windows.Forms.Label();
            this.dgvSecciones = new System.Windows.Forms.DataGridView();
            this.chkSeccionar = new System.Windows.Forms.CheckBox();
            this.txtMontoSeccionar = new System.Windows.Forms.TextBox();
            this.panelSecciones = new System.Windows.Forms.Panel();
            this.txtTotalSecciones = new System.Windows.Forms.TextBox();
            this.btnCalcularSecciones = new System.Windows.Forms.Button();
            this.btnDeshacer = new System.Windows.Forms.Button();
            this.btnRefrescar = new System.Windows.Forms.Button();
            this.chkOmitirMensajesError = new System.Windows.Forms.CheckBox();
            this.lblNumeroSecciones = new System.Windows.Forms.Label();
            this.cboDatosFiscales = new System.Windows.Forms.ComboBox();
            this.btnAgregarSeccion = new System.Windows.Forms.Button();
            this.lblMensajesProductos = new System.Windows.Forms.Label();
            this.txtCodigo = new System.Windows.Forms.TextBox();
            this.lblCodigo = new System.Windows.Forms.Label();
            this.chkAgregarSeccion = new System.Windows.Forms.CheckBox();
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
            this.colConsiderar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idElemento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIdElemento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFolioElemento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFechaElemento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.coltipoElemento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCodigoFacturacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEsPrincipal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMontoElemento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPagos = new System.Windows.Forms.DataGridViewButtonColumn();
            this.colIdSeccionFactura = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNumeroSeccion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSerie = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFolio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMonto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTimbrado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIdDocumentoContpaq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIdElementoSeccion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnError = new System.Windows.Forms.Button();
            this.btnGuardarInformacion = new System.Windows.Forms.Button();
            this.panelTipo = new System.Windows.Forms.Panel();
            this.cboElementoFacturar = new System.Windows.Forms.ComboBox();
            this.panelAgregar = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvElementos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSecciones)).BeginInit();
            this.SuspendLayout();
            // txtFolio
            this.txtFolio.Location = new System.Drawing.Point(110, 34);
            this.txtFolio.Name = "txtFolio";
            this.txtFolio.Size = new System.Drawing.Size(288, 24);
            this.txtFolio.ReadOnly = true;
            // lblFolio
            this.lblFolio.Location = new System.Drawing.Point(4, 37);
            this.lblFolio.Name = "lblFolio";
            this.lblFolio.AutoSize = true;
            this.lblFolio.Text = "Folio";
            // panelComprobante
            this.panelComprobante.Location = new System.Drawing.Point(784, 274);
            this.panelComprobante.Name = "panelComprobante";
            this.panelComprobante.Size = new System.Drawing.Size(404, 220);
            this.panelComprobante.Controls.Add(this.txtFolio);
            this.panelComprobante.Controls.Add(this.lblFolio);
            this.panelComprobante.Controls.Add(this.lblSerie);
            this.panelComprobante.Controls.Add(this.lblFormaPago);
            this.panelComprobante.Controls.Add(this.cboFormaPago);
            this.panelComprobante.Controls.Add(this.lblMetodoPago);
            this.panelComprobante.Controls.Add(this.cboMetodoPago);
            this.panelComprobante.Controls.Add(this.lblMoneda);
            this.panelComprobante.Controls.Add(this.cboMoneda);
            this.panelComprobante.Controls.Add(this.txtTotal);
            this.panelComprobante.Controls.Add(this.txtSerie);
            this.panelComprobante.Controls.Add(this.txtObservaciones);
            this.panelComprobante.Controls.Add(this.lblObservaciones);
            this.panelComprobante.Controls.Add(this.chkOmitirMensajesError);
            // lblSerie
            this.lblSerie.Location = new System.Drawing.Point(4, 7);
            this.lblSerie.Name = "lblSerie";
            this.lblSerie.AutoSize = true;
            this.lblSerie.Text = "Serie";
            // lblFormaPago
            this.lblFormaPago.Location = new System.Drawing.Point(4, 67);
            this.lblFormaPago.Name = "lblFormaPago";
            this.lblFormaPago.AutoSize = true;
            this.lblFormaPago.Text = "Forma de pago";
            // cboFormaPago
            this.cboFormaPago.Location = new System.Drawing.Point(110, 64);
            this.cboFormaPago.Name = "cboFormaPago";
            this.cboFormaPago.Size = new System.Drawing.Size(288, 24);
            this.cboFormaPago.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // lblMetodoPago
            this.lblMetodoPago.Location = new System.Drawing.Point(4, 97);
            this.lblMetodoPago.Name = "lblMetodoPago";
            this.lblMetodoPago.AutoSize = true;
            this.lblMetodoPago.Text = "Método de pago";
            // cboMetodoPago
            this.cboMetodoPago.Location = new System.Drawing.Point(110, 94);
            this.cboMetodoPago.Name = "cboMetodoPago";
            this.cboMetodoPago.Size = new System.Drawing.Size(288, 24);
            this.cboMetodoPago.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // lblMoneda
            this.lblMoneda.Location = new System.Drawing.Point(4, 127);
            this.lblMoneda.Name = "lblMoneda";
            this.lblMoneda.AutoSize = true;
            this.lblMoneda.Text = "Moneda";
            // cboMoneda
            this.cboMoneda.Location = new System.Drawing.Point(110, 124);
            this.cboMoneda.Name = "cboMoneda";
            this.cboMoneda.Size = new System.Drawing.Size(288, 24);
            this.cboMoneda.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // panelReceptor
            this.panelReceptor.Location = new System.Drawing.Point(784, 8);
            this.panelReceptor.Name = "panelReceptor";
            this.panelReceptor.Size = new System.Drawing.Size(404, 262);
            this.panelReceptor.Controls.Add(this.label1);
            this.panelReceptor.Controls.Add(this.txtNombreReceptor);
            this.panelReceptor.Controls.Add(this.cboRegimenFiscalReceptor);
            this.panelReceptor.Controls.Add(this.lblReceptor);
            this.panelReceptor.Controls.Add(this.txtRfcReceptor);
            this.panelReceptor.Controls.Add(this.lblUsoCFDI);
            this.panelReceptor.Controls.Add(this.cboUsoCfdi);
            this.panelReceptor.Controls.Add(this.txtDireccion);
            this.panelReceptor.Controls.Add(this.lblDomicilio);
            this.panelReceptor.Controls.Add(this.txtCorreo);
            this.panelReceptor.Controls.Add(this.lblCorreo);
            this.panelReceptor.Controls.Add(this.lblCodigoPostal);
            this.panelReceptor.Controls.Add(this.txtDomicilioFiscalReceptor);
            this.panelReceptor.Controls.Add(this.cboDatosFiscales);
            // label1
            this.label1.Location = new System.Drawing.Point(4, 71);
            this.label1.Name = "label1";
            this.label1.AutoSize = true;
            this.label1.Text = "Nombre";
            // txtNombreReceptor
            this.txtNombreReceptor.Location = new System.Drawing.Point(110, 68);
            this.txtNombreReceptor.Name = "txtNombreReceptor";
            this.txtNombreReceptor.Size = new System.Drawing.Size(288, 24);
            this.txtNombreReceptor.ReadOnly = true;
            // cboRegimenFiscalReceptor
            this.cboRegimenFiscalReceptor.Location = new System.Drawing.Point(110, 132);
            this.cboRegimenFiscalReceptor.Name = "cboRegimenFiscalReceptor";
            this.cboRegimenFiscalReceptor.Size = new System.Drawing.Size(288, 24);
            this.cboRegimenFiscalReceptor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // lblReceptor
            this.lblReceptor.Location = new System.Drawing.Point(4, 7);
            this.lblReceptor.Name = "lblReceptor";
            this.lblReceptor.AutoSize = true;
            this.lblReceptor.Text = "RFC";
            // txtRfcReceptor
            this.txtRfcReceptor.Location = new System.Drawing.Point(110, 36);
            this.txtRfcReceptor.Name = "txtRfcReceptor";
            this.txtRfcReceptor.Size = new System.Drawing.Size(288, 24);
            this.txtRfcReceptor.ReadOnly = true;
            // lblUsoCFDI
            this.lblUsoCFDI.Location = new System.Drawing.Point(4, 103);
            this.lblUsoCFDI.Name = "lblUsoCFDI";
            this.lblUsoCFDI.AutoSize = true;
            this.lblUsoCFDI.Text = "Uso CFDI";
            // cboUsoCfdi
            this.cboUsoCfdi.Location = new System.Drawing.Point(110, 100);
            this.cboUsoCfdi.Name = "cboUsoCfdi";
            this.cboUsoCfdi.Size = new System.Drawing.Size(288, 24);
            this.cboUsoCfdi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // txtTotal
            this.txtTotal.Location = new System.Drawing.Point(110, 184);
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.Size = new System.Drawing.Size(288, 24);
            this.txtTotal.ReadOnly = true;
            // txtSerie
            this.txtSerie.Location = new System.Drawing.Point(110, 4);
            this.txtSerie.Name = "txtSerie";
            this.txtSerie.Size = new System.Drawing.Size(288, 24);
            this.txtSerie.ReadOnly = true;
            // txtDireccion
            this.txtDireccion.Location = new System.Drawing.Point(110, 164);
            this.txtDireccion.Name = "txtDireccion";
            this.txtDireccion.Size = new System.Drawing.Size(288, 24);
            this.txtDireccion.ReadOnly = true;
            // lblDomicilio
            this.lblDomicilio.Location = new System.Drawing.Point(4, 167);
            this.lblDomicilio.Name = "lblDomicilio";
            this.lblDomicilio.AutoSize = true;
            this.lblDomicilio.Text = "Domicilio";
            // btnFacturar
            this.btnFacturar.Name = "btnFacturar";
            this.btnFacturar.Size = new System.Drawing.Size(120, 40);
            this.btnFacturar.Text = "Facturar";
            this.btnFacturar.UseVisualStyleBackColor = true;
            this.btnFacturar.Click += new System.EventHandler(this.btnFacturar_Click);
            // layoutBotones
            this.layoutBotones.Location = new System.Drawing.Point(12, 540);
            this.layoutBotones.Name = "layoutBotones";
            this.layoutBotones.Size = new System.Drawing.Size(760, 48);
            this.layoutBotones.Controls.Add(this.btnFacturar);
            this.layoutBotones.Controls.Add(this.btnGuardarInformacion);
            this.layoutBotones.Controls.Add(this.btnEnviar);
            this.layoutBotones.Controls.Add(this.btnComprobantes);
            this.layoutBotones.Controls.Add(this.btnGenerarDocumentos);
            this.layoutBotones.Controls.Add(this.btnDatosFiscales);
            this.layoutBotones.Controls.Add(this.btnProgramar);
            this.layoutBotones.Controls.Add(this.btnError);
            // btnEnviar
            this.btnEnviar.Name = "btnEnviar";
            this.btnEnviar.Size = new System.Drawing.Size(120, 40);
            this.btnEnviar.Text = "Enviar";
            this.btnEnviar.UseVisualStyleBackColor = true;
            this.btnEnviar.Visible = false;
            this.btnEnviar.Click += new System.EventHandler(this.btnEnviar_Click);
            // panelParametro
            this.panelParametro.Location = new System.Drawing.Point(12, 8);
            this.panelParametro.Name = "panelParametro";
            this.panelParametro.Size = new System.Drawing.Size(760, 56);
            this.panelParametro.Controls.Add(this.txtConsecutivoElemento);
            this.panelParametro.Controls.Add(this.cboElemento);
            this.panelParametro.Controls.Add(this.lblElemento);
            this.panelParametro.Controls.Add(this.lblConsecutivo);
            this.panelParametro.Controls.Add(this.lblFechaElemento);
            this.panelParametro.Controls.Add(this.txtFechaElemento);
            this.panelParametro.Controls.Add(this.panelTipo);
            this.panelParametro.Controls.Add(this.panelAgregar);
            // txtConsecutivoElemento
            this.txtConsecutivoElemento.Location = new System.Drawing.Point(300, 22);
            this.txtConsecutivoElemento.Name = "txtConsecutivoElemento";
            this.txtConsecutivoElemento.Size = new System.Drawing.Size(100, 24);
            this.txtConsecutivoElemento.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtConsecutivoElemento_KeyDown);
            this.txtConsecutivoElemento.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtConsecutivoElemento_KeyPress);
            // btnComprobantes
            this.btnComprobantes.Name = "btnComprobantes";
            this.btnComprobantes.Size = new System.Drawing.Size(120, 40);
            this.btnComprobantes.Text = "Comprobantes";
            this.btnComprobantes.UseVisualStyleBackColor = true;
            this.btnComprobantes.Visible = false;
            this.btnComprobantes.Click += new System.EventHandler(this.btnComprobantes_Click);
            // txtCorreo
            this.txtCorreo.Location = new System.Drawing.Point(110, 228);
            this.txtCorreo.Name = "txtCorreo";
            this.txtCorreo.Size = new System.Drawing.Size(288, 24);
            this.txtCorreo.ReadOnly = true;
            // lblCorreo
            this.lblCorreo.Location = new System.Drawing.Point(4, 231);
            this.lblCorreo.Name = "lblCorreo";
            this.lblCorreo.AutoSize = true;
            this.lblCorreo.Text = "Correo";
            // lblCodigoPostal
            this.lblCodigoPostal.Location = new System.Drawing.Point(4, 199);
            this.lblCodigoPostal.Name = "lblCodigoPostal";
            this.lblCodigoPostal.AutoSize = true;
            this.lblCodigoPostal.Text = "Código postal";
            // txtDomicilioFiscalReceptor
            this.txtDomicilioFiscalReceptor.Location = new System.Drawing.Point(110, 196);
            this.txtDomicilioFiscalReceptor.Name = "txtDomicilioFiscalReceptor";
            this.txtDomicilioFiscalReceptor.Size = new System.Drawing.Size(288, 24);
            this.txtDomicilioFiscalReceptor.ReadOnly = true;
            // dgvProductos
            this.dgvProductos.Location = new System.Drawing.Point(12, 232);
            this.dgvProductos.Name = "dgvProductos";
            this.dgvProductos.Size = new System.Drawing.Size(760, 300);
            this.dgvProductos.AllowUserToAddRows = false;
            this.dgvProductos.AllowUserToDeleteRows = false;
            this.dgvProductos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvProductos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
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
            this.colConsiderar,
            this.idElemento});
            this.dgvProductos.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvProductos_CellBeginEdit);
            this.dgvProductos.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvProductos_CellEndEdit);
            this.dgvProductos.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvProductos_EditingControlShowing);
            this.dgvProductos.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvProductos_KeyDown);
            this.dgvProductos.Leave += new System.EventHandler(this.dgvProductos_Leave);
            // btnGenerarDocumentos
            this.btnGenerarDocumentos.Name = "btnGenerarDocumentos";
            this.btnGenerarDocumentos.Size = new System.Drawing.Size(120, 40);
            this.btnGenerarDocumentos.Text = "Generar documentos";
            this.btnGenerarDocumentos.UseVisualStyleBackColor = true;
            this.btnGenerarDocumentos.Visible = false;
            this.btnGenerarDocumentos.Click += new System.EventHandler(this.btnGenerarDocumentos_Click);
            // btnDatosFiscales
            this.btnDatosFiscales.Name = "btnDatosFiscales";
            this.btnDatosFiscales.Size = new System.Drawing.Size(120, 40);
            this.btnDatosFiscales.Text = "Datos fiscales";
            this.btnDatosFiscales.UseVisualStyleBackColor = true;
            this.btnDatosFiscales.Visible = false;
            this.btnDatosFiscales.Click += new System.EventHandler(this.btnDatosFiscales_Click);
            // lblMensaje
            this.lblMensaje.Location = new System.Drawing.Point(12, 596);
            this.lblMensaje.Name = "lblMensaje";
            this.lblMensaje.Size = new System.Drawing.Size(760, 36);
            this.lblMensaje.Text = "";
            // dgvElementos
            this.dgvElementos.Location = new System.Drawing.Point(12, 70);
            this.dgvElementos.Name = "dgvElementos";
            this.dgvElementos.Size = new System.Drawing.Size(760, 130);
            this.dgvElementos.AllowUserToAddRows = false;
            this.dgvElementos.AllowUserToDeleteRows = false;
            this.dgvElementos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvElementos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvElementos.ReadOnly = true;
            this.dgvElementos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIdElemento,
            this.colFolioElemento,
            this.colFechaElemento,
            this.coltipoElemento,
            this.colCodigoFacturacion,
            this.colEsPrincipal,
            this.colMontoElemento,
            this.colPagos});
            this.dgvElementos.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvElementos_CellClick);
            this.dgvElementos.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvElementos_KeyDown);
            // cboElemento
            this.cboElemento.Location = new System.Drawing.Point(160, 22);
            this.cboElemento.Name = "cboElemento";
            this.cboElemento.Size = new System.Drawing.Size(130, 24);
            this.cboElemento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboElemento.SelectedIndexChanged += new System.EventHandler(this.cboElemento_SelectedIndexChanged);
            // lblElemento
            this.lblElemento.Location = new System.Drawing.Point(160, 4);
            this.lblElemento.Name = "lblElemento";
            this.lblElemento.AutoSize = true;
            this.lblElemento.Text = "Elemento";
            // lblConsecutivo
            this.lblConsecutivo.Location = new System.Drawing.Point(300, 4);
            this.lblConsecutivo.Name = "lblConsecutivo";
            this.lblConsecutivo.AutoSize = true;
            this.lblConsecutivo.Text = "Consecutivo";
            // lblFechaElemento
            this.lblFechaElemento.Location = new System.Drawing.Point(410, 4);
            this.lblFechaElemento.Name = "lblFechaElemento";
            this.lblFechaElemento.AutoSize = true;
            this.lblFechaElemento.Text = "Fecha";
            // txtFechaElemento
            this.txtFechaElemento.Location = new System.Drawing.Point(410, 22);
            this.txtFechaElemento.Name = "txtFechaElemento";
            this.txtFechaElemento.Size = new System.Drawing.Size(120, 24);
            // btnProgramar
            this.btnProgramar.Name = "btnProgramar";
            this.btnProgramar.Size = new System.Drawing.Size(120, 40);
            this.btnProgramar.Text = "Programar";
            this.btnProgramar.UseVisualStyleBackColor = true;
            this.btnProgramar.Click += new System.EventHandler(this.btnProgramar_Click);
            // lblNumeroProductos
            this.lblNumeroProductos.Location = new System.Drawing.Point(700, 208);
            this.lblNumeroProductos.Name = "lblNumeroProductos";
            this.lblNumeroProductos.AutoSize = true;
            this.lblNumeroProductos.Text = "0";
            // pbProcesando
            this.pbProcesando.Location = new System.Drawing.Point(368, 110);
            this.pbProcesando.Name = "pbProcesando";
            this.pbProcesando.Size = new System.Drawing.Size(48, 48);
            this.pbProcesando.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbProcesando.Visible = false;
            // txtObservaciones
            this.txtObservaciones.Location = new System.Drawing.Point(110, 154);
            this.txtObservaciones.Name = "txtObservaciones";
            this.txtObservaciones.Size = new System.Drawing.Size(288, 24);
            // lblObservaciones
            this.lblObservaciones.Location = new System.Drawing.Point(4, 157);
            this.lblObservaciones.Name = "lblObservaciones";
            this.lblObservaciones.AutoSize = true;
            this.lblObservaciones.Text = "Observaciones";
            // dgvSecciones
            this.dgvSecciones.Location = new System.Drawing.Point(4, 64);
            this.dgvSecciones.Name = "dgvSecciones";
            this.dgvSecciones.Size = new System.Drawing.Size(396, 124);
            this.dgvSecciones.AllowUserToAddRows = false;
            this.dgvSecciones.AllowUserToDeleteRows = false;
            this.dgvSecciones.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSecciones.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSecciones.ReadOnly = true;
            this.dgvSecciones.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIdSeccionFactura,
            this.colNumeroSeccion,
            this.colSerie,
            this.colFolio,
            this.colMonto,
            this.colTimbrado,
            this.colIdDocumentoContpaq,
            this.colIdElementoSeccion});
            this.dgvSecciones.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSecciones_CellClick);
            this.dgvSecciones.SelectionChanged += new System.EventHandler(this.dgvSecciones_SelectionChanged);
            // chkSeccionar
            this.chkSeccionar.Location = new System.Drawing.Point(4, 4);
            this.chkSeccionar.Name = "chkSeccionar";
            this.chkSeccionar.Size = new System.Drawing.Size(90, 24);
            this.chkSeccionar.Text = "Seccionar";
            this.chkSeccionar.CheckedChanged += new System.EventHandler(this.chkSeccionar_CheckedChanged);
            // txtMontoSeccionar
            this.txtMontoSeccionar.Location = new System.Drawing.Point(96, 4);
            this.txtMontoSeccionar.Name = "txtMontoSeccionar";
            this.txtMontoSeccionar.Size = new System.Drawing.Size(90, 24);
            this.txtMontoSeccionar.Enabled = false;
            this.txtMontoSeccionar.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMontoSeccionar_KeyPress);
            this.txtMontoSeccionar.Leave += new System.EventHandler(this.txtMontoSeccionar_Leave);
            // panelSecciones
            this.panelSecciones.Location = new System.Drawing.Point(784, 498);
            this.panelSecciones.Name = "panelSecciones";
            this.panelSecciones.Size = new System.Drawing.Size(404, 220);
            this.panelSecciones.Controls.Add(this.dgvSecciones);
            this.panelSecciones.Controls.Add(this.chkSeccionar);
            this.panelSecciones.Controls.Add(this.txtMontoSeccionar);
            this.panelSecciones.Controls.Add(this.txtTotalSecciones);
            this.panelSecciones.Controls.Add(this.btnCalcularSecciones);
            this.panelSecciones.Controls.Add(this.btnDeshacer);
            this.panelSecciones.Controls.Add(this.btnRefrescar);
            this.panelSecciones.Controls.Add(this.lblNumeroSecciones);
            this.panelSecciones.Controls.Add(this.btnAgregarSeccion);
            this.panelSecciones.Controls.Add(this.chkAgregarSeccion);
            // txtTotalSecciones
            this.txtTotalSecciones.Location = new System.Drawing.Point(280, 192);
            this.txtTotalSecciones.Name = "txtTotalSecciones";
            this.txtTotalSecciones.Size = new System.Drawing.Size(120, 24);
            this.txtTotalSecciones.ReadOnly = true;
            // btnCalcularSecciones
            this.btnCalcularSecciones.Location = new System.Drawing.Point(190, 2);
            this.btnCalcularSecciones.Name = "btnCalcularSecciones";
            this.btnCalcularSecciones.Size = new System.Drawing.Size(80, 28);
            this.btnCalcularSecciones.Text = "Calcular";
            this.btnCalcularSecciones.UseVisualStyleBackColor = true;
            this.btnCalcularSecciones.Enabled = false;
            this.btnCalcularSecciones.Click += new System.EventHandler(this.btnCalcularSecciones_Click_1);
            // btnDeshacer
            this.btnDeshacer.Location = new System.Drawing.Point(274, 2);
            this.btnDeshacer.Name = "btnDeshacer";
            this.btnDeshacer.Size = new System.Drawing.Size(80, 28);
            this.btnDeshacer.Text = "Deshacer";
            this.btnDeshacer.UseVisualStyleBackColor = true;
            this.btnDeshacer.Enabled = false;
            this.btnDeshacer.Click += new System.EventHandler(this.btnDeshacer_Click);
            // btnRefrescar
            this.btnRefrescar.Location = new System.Drawing.Point(180, 32);
            this.btnRefrescar.Name = "btnRefrescar";
            this.btnRefrescar.Size = new System.Drawing.Size(80, 28);
            this.btnRefrescar.Text = "Refrescar";
            this.btnRefrescar.UseVisualStyleBackColor = true;
            this.btnRefrescar.Enabled = false;
            this.btnRefrescar.Click += new System.EventHandler(this.btnRefrescar_Click);
            // chkOmitirMensajesError
            this.chkOmitirMensajesError.Location = new System.Drawing.Point(4, 214);
            this.chkOmitirMensajesError.Name = "chkOmitirMensajesError";
            this.chkOmitirMensajesError.Size = new System.Drawing.Size(300, 24);
            this.chkOmitirMensajesError.Text = "Omitir mensajes de error";
            // lblNumeroSecciones
            this.lblNumeroSecciones.Location = new System.Drawing.Point(270, 38);
            this.lblNumeroSecciones.Name = "lblNumeroSecciones";
            this.lblNumeroSecciones.AutoSize = true;
            this.lblNumeroSecciones.Text = "0";
            // cboDatosFiscales
            this.cboDatosFiscales.Location = new System.Drawing.Point(110, 4);
            this.cboDatosFiscales.Name = "cboDatosFiscales";
            this.cboDatosFiscales.Size = new System.Drawing.Size(288, 24);
            this.cboDatosFiscales.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDatosFiscales.SelectedValueChanged += new System.EventHandler(this.cboDatosFiscales_SelectedValueChanged);
            // btnAgregarSeccion
            this.btnAgregarSeccion.Location = new System.Drawing.Point(96, 32);
            this.btnAgregarSeccion.Name = "btnAgregarSeccion";
            this.btnAgregarSeccion.Size = new System.Drawing.Size(80, 28);
            this.btnAgregarSeccion.Text = "Sección";
            this.btnAgregarSeccion.UseVisualStyleBackColor = true;
            this.btnAgregarSeccion.Enabled = false;
            this.btnAgregarSeccion.Click += new System.EventHandler(this.btnAgregarSeccion_Click);
            // lblMensajesProductos
            this.lblMensajesProductos.Location = new System.Drawing.Point(240, 208);
            this.lblMensajesProductos.Name = "lblMensajesProductos";
            this.lblMensajesProductos.AutoSize = true;
            this.lblMensajesProductos.Text = "";
            // txtCodigo
            this.txtCodigo.Location = new System.Drawing.Point(4, 22);
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Size = new System.Drawing.Size(150, 24);
            this.txtCodigo.Enabled = false;
            this.txtCodigo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCodigo_KeyDown);
            // lblCodigo
            this.lblCodigo.Location = new System.Drawing.Point(4, 4);
            this.lblCodigo.Name = "lblCodigo";
            this.lblCodigo.AutoSize = true;
            this.lblCodigo.Text = "Código";
            // chkAgregarSeccion
            this.chkAgregarSeccion.Location = new System.Drawing.Point(4, 34);
            this.chkAgregarSeccion.Name = "chkAgregarSeccion";
            this.chkAgregarSeccion.Size = new System.Drawing.Size(90, 24);
            this.chkAgregarSeccion.Text = "Agregar";
            this.chkAgregarSeccion.CheckedChanged += new System.EventHandler(this.chkAgregarSeccion_CheckedChanged);
            this.colIdProducto.Name = "colIdProducto";
            this.colIdProducto.HeaderText = "colIdProducto";
            this.colIdProducto.Visible = false;
            this.colCodigo.Name = "colCodigo";
            this.colCodigo.HeaderText = "Código";
            this.colCodigo.ReadOnly = true;
            this.colCantidad.Name = "colCantidad";
            this.colCantidad.HeaderText = "Cantidad";
            this.colDescripcion.Name = "colDescripcion";
            this.colDescripcion.HeaderText = "Descripción";
            this.colPrecio.Name = "colPrecio";
            this.colPrecio.HeaderText = "Precio";
            this.colIva.Name = "colIva";
            this.colIva.HeaderText = "IVA";
            this.colIva.ReadOnly = true;
            this.colImporte.Name = "colImporte";
            this.colImporte.HeaderText = "Importe";
            this.colImporte.ReadOnly = true;
            this.colIdProductoReferenciado.Name = "colIdProductoReferenciado";
            this.colIdProductoReferenciado.HeaderText = "colIdProductoReferenciado";
            this.colIdProductoReferenciado.Visible = false;
            this.colCantidadVenta.Name = "colCantidadVenta";
            this.colCantidadVenta.HeaderText = "colCantidadVenta";
            this.colCantidadVenta.Visible = false;
            this.colPrecioTmp.Name = "colPrecioTmp";
            this.colPrecioTmp.HeaderText = "colPrecioTmp";
            this.colPrecioTmp.Visible = false;
            this.colTmpImporte.Name = "colTmpImporte";
            this.colTmpImporte.HeaderText = "colTmpImporte";
            this.colTmpImporte.Visible = false;
            this.colConsecutivoPromocion.Name = "colConsecutivoPromocion";
            this.colConsecutivoPromocion.HeaderText = "colConsecutivoPromocion";
            this.colConsecutivoPromocion.Visible = false;
            this.colIdIncidenciaCliente.Name = "colIdIncidenciaCliente";
            this.colIdIncidenciaCliente.HeaderText = "colIdIncidenciaCliente";
            this.colIdIncidenciaCliente.Visible = false;
            this.colConsiderar.Name = "colConsiderar";
            this.colConsiderar.HeaderText = "colConsiderar";
            this.colConsiderar.Visible = false;
            this.idElemento.Name = "idElemento";
            this.idElemento.HeaderText = "idElemento";
            this.idElemento.Visible = false;
            this.colIdElemento.Name = "colIdElemento";
            this.colIdElemento.HeaderText = "colIdElemento";
            this.colIdElemento.Visible = false;
            this.colFolioElemento.Name = "colFolioElemento";
            this.colFolioElemento.HeaderText = "Folio";
            this.colFechaElemento.Name = "colFechaElemento";
            this.colFechaElemento.HeaderText = "Fecha";
            this.coltipoElemento.Name = "coltipoElemento";
            this.coltipoElemento.HeaderText = "Tipo";
            this.colCodigoFacturacion.Name = "colCodigoFacturacion";
            this.colCodigoFacturacion.HeaderText = "colCodigoFacturacion";
            this.colCodigoFacturacion.Visible = false;
            this.colEsPrincipal.Name = "colEsPrincipal";
            this.colEsPrincipal.HeaderText = "colEsPrincipal";
            this.colEsPrincipal.Visible = false;
            this.colMontoElemento.Name = "colMontoElemento";
            this.colMontoElemento.HeaderText = "Monto";
            this.colPagos.Name = "colPagos";
            this.colPagos.HeaderText = "Pagos";
            this.colPagos.Text = "Ver";
            this.colPagos.UseColumnTextForButtonValue = true;
            this.colIdSeccionFactura.Name = "colIdSeccionFactura";
            this.colIdSeccionFactura.HeaderText = "colIdSeccionFactura";
            this.colIdSeccionFactura.Visible = false;
            this.colNumeroSeccion.Name = "colNumeroSeccion";
            this.colNumeroSeccion.HeaderText = "Sección";
            this.colSerie.Name = "colSerie";
            this.colSerie.HeaderText = "Serie";
            this.colFolio.Name = "colFolio";
            this.colFolio.HeaderText = "Folio";
            this.colMonto.Name = "colMonto";
            this.colMonto.HeaderText = "Monto";
            this.colTimbrado.Name = "colTimbrado";
            this.colTimbrado.HeaderText = "Timbrado";
            this.colIdDocumentoContpaq.Name = "colIdDocumentoContpaq";
            this.colIdDocumentoContpaq.HeaderText = "colIdDocumentoContpaq";
            this.colIdDocumentoContpaq.Visible = false;
            this.colIdElementoSeccion.Name = "colIdElementoSeccion";
            this.colIdElementoSeccion.HeaderText = "colIdElementoSeccion";
            this.colIdElementoSeccion.Visible = false;
            // btnError
            this.btnError.Name = "btnError";
            this.btnError.Size = new System.Drawing.Size(120, 40);
            this.btnError.Text = "Error";
            this.btnError.UseVisualStyleBackColor = true;
            this.btnError.Visible = false;
            this.btnError.Click += new System.EventHandler(this.btnError_Click);
            // btnGuardarInformacion
            this.btnGuardarInformacion.Name = "btnGuardarInformacion";
            this.btnGuardarInformacion.Size = new System.Drawing.Size(120, 40);
            this.btnGuardarInformacion.Text = "Guardar";
            this.btnGuardarInformacion.UseVisualStyleBackColor = true;
            this.btnGuardarInformacion.Click += new System.EventHandler(this.btnGuardarInformacion_Click);
            // panelTipo
            this.panelTipo.Location = new System.Drawing.Point(0, 0);
            this.panelTipo.Name = "panelTipo";
            this.panelTipo.Size = new System.Drawing.Size(150, 54);
            this.panelTipo.Controls.Add(this.cboElementoFacturar);
            // cboElementoFacturar
            this.cboElementoFacturar.Location = new System.Drawing.Point(4, 22);
            this.cboElementoFacturar.Name = "cboElementoFacturar";
            this.cboElementoFacturar.Size = new System.Drawing.Size(140, 24);
            this.cboElementoFacturar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboElementoFacturar.SelectedIndexChanged += new System.EventHandler(this.cboElementoFacturar_SelectedIndexChanged);
            // panelAgregar
            this.panelAgregar.Location = new System.Drawing.Point(540, 0);
            this.panelAgregar.Name = "panelAgregar";
            this.panelAgregar.Size = new System.Drawing.Size(215, 54);
            this.panelAgregar.Visible = false;
            this.panelAgregar.Controls.Add(this.txtCodigo);
            this.panelAgregar.Controls.Add(this.lblCodigo);
            // frmFacturacionContpaqiNueva
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1200, 760);
            this.Controls.Add(this.panelParametro);
            this.Controls.Add(this.dgvElementos);
            this.Controls.Add(this.pbProcesando);
            this.Controls.Add(this.lblMensajesProductos);
            this.Controls.Add(this.lblNumeroProductos);
            this.Controls.Add(this.dgvProductos);
            this.Controls.Add(this.layoutBotones);
            this.Controls.Add(this.lblMensaje);
            this.Controls.Add(this.panelReceptor);
            this.Controls.Add(this.panelComprobante);
            this.Controls.Add(this.panelSecciones);
            this.pbProcesando.BringToFront();
            this.Name = "frmFacturacionContpaqiNueva";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Facturación";
            this.Load += new System.EventHandler(this.frmFacturacion_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmFacturacionContpaqi_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvElementos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSecciones)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
