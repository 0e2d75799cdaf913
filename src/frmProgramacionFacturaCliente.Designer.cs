namespace Presentation.Formularios
{
    partial class frmProgramacionFacturaCliente
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProgramacionFacturaCliente));
            this.layoutBotones = new System.Windows.Forms.FlowLayoutPanel();
            this.btnNueva = new System.Windows.Forms.Button();
            this.btnProcesar = new System.Windows.Forms.Button();
            this.txtRfc = new System.Windows.Forms.TextBox();
            this.lblRfc = new System.Windows.Forms.Label();
            this.lblUsoDefault = new System.Windows.Forms.Label();
            this.cboUsoCfdi = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cboRegimenFiscalReceptor = new System.Windows.Forms.ComboBox();
            this.txtNombreRazonSocial = new System.Windows.Forms.TextBox();
            this.lblRazonSocial = new System.Windows.Forms.Label();
            this.txtCodigoFacturacion = new System.Windows.Forms.TextBox();
            this.lblReferencia = new System.Windows.Forms.Label();
            this.txtCorreo = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cboMetodoPago = new System.Windows.Forms.ComboBox();
            this.lblMetodoPago = new System.Windows.Forms.Label();
            this.txtCodigoPostal = new System.Windows.Forms.TextBox();
            this.lblCodigoPostal = new System.Windows.Forms.Label();
            this.txtCalle = new System.Windows.Forms.TextBox();
            this.lblCalle = new System.Windows.Forms.Label();
            this.cboColonia = new System.Windows.Forms.ComboBox();
            this.lblColonia = new System.Windows.Forms.Label();
            this.txtTelefono = new System.Windows.Forms.TextBox();
            this.lblTelefono = new System.Windows.Forms.Label();
            this.txtNumeroInterior = new System.Windows.Forms.TextBox();
            this.lblNumeroInterior = new System.Windows.Forms.Label();
            this.txtNumeroExterior = new System.Windows.Forms.TextBox();
            this.lblNumeroExterior = new System.Windows.Forms.Label();
            this.cboCiudad = new System.Windows.Forms.ComboBox();
            this.lblCiudad = new System.Windows.Forms.Label();
            this.cboPais = new System.Windows.Forms.ComboBox();
            this.lblPais = new System.Windows.Forms.Label();
            this.cboMunicipio = new System.Windows.Forms.ComboBox();
            this.lblMunicipio = new System.Windows.Forms.Label();
            this.cboEstado = new System.Windows.Forms.ComboBox();
            this.lblEstado = new System.Windows.Forms.Label();
            this.txtCorreo3 = new System.Windows.Forms.TextBox();
            this.lblCorreo3 = new System.Windows.Forms.Label();
            this.txtCorreo2 = new System.Windows.Forms.TextBox();
            this.lblCorreo2 = new System.Windows.Forms.Label();
            this.panelDatosDireccion = new System.Windows.Forms.Panel();
            this.panelDatosRazon = new System.Windows.Forms.Panel();
            this.panelDatosCfdi = new System.Windows.Forms.Panel();
            this.lblFormaPago = new System.Windows.Forms.Label();
            this.cboFormaPago = new System.Windows.Forms.ComboBox();
            this.layoutBotones.SuspendLayout();
            this.panelDatosDireccion.SuspendLayout();
            this.panelDatosRazon.SuspendLayout();
            this.panelDatosCfdi.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutBotones
            // 
            this.layoutBotones.Controls.Add(this.btnNueva);
            this.layoutBotones.Controls.Add(this.btnProcesar);
            this.layoutBotones.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutBotones.Location = new System.Drawing.Point(0, 0);
            this.layoutBotones.Name = "layoutBotones";
            this.layoutBotones.Size = new System.Drawing.Size(883, 45);
            this.layoutBotones.TabIndex = 0;
            this.layoutBotones.TabStop = true;
            // 
            // btnNueva
            // 
            this.btnNueva.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNueva.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnNueva.Image = ((System.Drawing.Image)(resources.GetObject("btnNueva.Image")));
            this.btnNueva.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNueva.Location = new System.Drawing.Point(3, 3);
            this.btnNueva.Name = "btnNueva";
            this.btnNueva.Size = new System.Drawing.Size(41, 39);
            this.btnNueva.TabIndex = 2;
            this.btnNueva.TabStop = false;
            this.btnNueva.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNueva.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNueva.UseVisualStyleBackColor = true;
            this.btnNueva.Click += new System.EventHandler(this.btnNueva_Click);
            // 
            // btnProcesar
            // 
            this.btnProcesar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnProcesar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnProcesar.Image = ((System.Drawing.Image)(resources.GetObject("btnProcesar.Image")));
            this.btnProcesar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnProcesar.Location = new System.Drawing.Point(50, 3);
            this.btnProcesar.Name = "btnProcesar";
            this.btnProcesar.Size = new System.Drawing.Size(130, 39);
            this.btnProcesar.TabIndex = 0;
            this.btnProcesar.TabStop = false;
            this.btnProcesar.Text = "&Programar";
            this.btnProcesar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnProcesar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnProcesar.UseVisualStyleBackColor = true;
            this.btnProcesar.Click += new System.EventHandler(this.btnProcesar_Click);
            // 
            // txtRfc
            // 
            this.txtRfc.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtRfc.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtRfc.Location = new System.Drawing.Point(5, 21);
            this.txtRfc.MaxLength = 13;
            this.txtRfc.Name = "txtRfc";
            this.txtRfc.Size = new System.Drawing.Size(176, 24);
            this.txtRfc.TabIndex = 0;
            this.txtRfc.Leave += new System.EventHandler(this.txtRfc_Leave);
            // 
            // lblRfc
            // 
            this.lblRfc.AutoSize = true;
            this.lblRfc.BackColor = System.Drawing.Color.Transparent;
            this.lblRfc.Location = new System.Drawing.Point(5, 5);
            this.lblRfc.Name = "lblRfc";
            this.lblRfc.Size = new System.Drawing.Size(24, 13);
            this.lblRfc.TabIndex = 11;
            this.lblRfc.Text = "Rfc";
            // 
            // lblUsoDefault
            // 
            this.lblUsoDefault.AutoSize = true;
            this.lblUsoDefault.BackColor = System.Drawing.Color.Transparent;
            this.lblUsoDefault.Location = new System.Drawing.Point(2, 53);
            this.lblUsoDefault.Name = "lblUsoDefault";
            this.lblUsoDefault.Size = new System.Drawing.Size(97, 13);
            this.lblUsoDefault.TabIndex = 112;
            this.lblUsoDefault.Text = "Uso de Cfdi default";
            // 
            // cboUsoCfdi
            // 
            this.cboUsoCfdi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUsoCfdi.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboUsoCfdi.FormattingEnabled = true;
            this.cboUsoCfdi.Location = new System.Drawing.Point(3, 70);
            this.cboUsoCfdi.Name = "cboUsoCfdi";
            this.cboUsoCfdi.Size = new System.Drawing.Size(460, 24);
            this.cboUsoCfdi.TabIndex = 19;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(5, 54);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 13);
            this.label1.TabIndex = 111;
            this.label1.Text = "Régimen";
            // 
            // cboRegimenFiscalReceptor
            // 
            this.cboRegimenFiscalReceptor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRegimenFiscalReceptor.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboRegimenFiscalReceptor.FormattingEnabled = true;
            this.cboRegimenFiscalReceptor.Location = new System.Drawing.Point(5, 71);
            this.cboRegimenFiscalReceptor.Name = "cboRegimenFiscalReceptor";
            this.cboRegimenFiscalReceptor.Size = new System.Drawing.Size(680, 24);
            this.cboRegimenFiscalReceptor.TabIndex = 2;
            // 
            // txtNombreRazonSocial
            // 
            this.txtNombreRazonSocial.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtNombreRazonSocial.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtNombreRazonSocial.Location = new System.Drawing.Point(188, 21);
            this.txtNombreRazonSocial.MaxLength = 250;
            this.txtNombreRazonSocial.Name = "txtNombreRazonSocial";
            this.txtNombreRazonSocial.Size = new System.Drawing.Size(674, 24);
            this.txtNombreRazonSocial.TabIndex = 1;
            this.txtNombreRazonSocial.Tag = "0";
            // 
            // lblRazonSocial
            // 
            this.lblRazonSocial.AutoSize = true;
            this.lblRazonSocial.BackColor = System.Drawing.Color.Transparent;
            this.lblRazonSocial.Location = new System.Drawing.Point(189, 5);
            this.lblRazonSocial.Name = "lblRazonSocial";
            this.lblRazonSocial.Size = new System.Drawing.Size(70, 13);
            this.lblRazonSocial.TabIndex = 114;
            this.lblRazonSocial.Text = "Razón Social";
            // 
            // txtCodigoFacturacion
            // 
            this.txtCodigoFacturacion.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.txtCodigoFacturacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtCodigoFacturacion.Location = new System.Drawing.Point(5, 21);
            this.txtCodigoFacturacion.MaxLength = 20;
            this.txtCodigoFacturacion.Name = "txtCodigoFacturacion";
            this.txtCodigoFacturacion.Size = new System.Drawing.Size(458, 24);
            this.txtCodigoFacturacion.TabIndex = 16;
            this.txtCodigoFacturacion.Leave += new System.EventHandler(this.txtReferencia_Leave);
            // 
            // lblReferencia
            // 
            this.lblReferencia.AutoSize = true;
            this.lblReferencia.BackColor = System.Drawing.Color.Transparent;
            this.lblReferencia.Location = new System.Drawing.Point(5, 5);
            this.lblReferencia.Name = "lblReferencia";
            this.lblReferencia.Size = new System.Drawing.Size(59, 13);
            this.lblReferencia.TabIndex = 116;
            this.lblReferencia.Text = "Referencia";
            // 
            // txtCorreo
            // 
            this.txtCorreo.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtCorreo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtCorreo.Location = new System.Drawing.Point(5, 120);
            this.txtCorreo.MaxLength = 35;
            this.txtCorreo.Name = "txtCorreo";
            this.txtCorreo.Size = new System.Drawing.Size(282, 24);
            this.txtCorreo.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(5, 105);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(93, 13);
            this.label2.TabIndex = 118;
            this.label2.Text = "Correo electrónico";
            // 
            // cboMetodoPago
            // 
            this.cboMetodoPago.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMetodoPago.Enabled = false;
            this.cboMetodoPago.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboMetodoPago.FormattingEnabled = true;
            this.cboMetodoPago.Location = new System.Drawing.Point(473, 23);
            this.cboMetodoPago.Name = "cboMetodoPago";
            this.cboMetodoPago.Size = new System.Drawing.Size(389, 24);
            this.cboMetodoPago.TabIndex = 18;
            // 
            // lblMetodoPago
            // 
            this.lblMetodoPago.AutoSize = true;
            this.lblMetodoPago.BackColor = System.Drawing.Color.Transparent;
            this.lblMetodoPago.Location = new System.Drawing.Point(470, 6);
            this.lblMetodoPago.Name = "lblMetodoPago";
            this.lblMetodoPago.Size = new System.Drawing.Size(62, 13);
            this.lblMetodoPago.TabIndex = 120;
            this.lblMetodoPago.Text = "M. de Pago";
            // 
            // txtCodigoPostal
            // 
            this.txtCodigoPostal.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtCodigoPostal.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtCodigoPostal.Location = new System.Drawing.Point(5, 23);
            this.txtCodigoPostal.MaxLength = 6;
            this.txtCodigoPostal.Name = "txtCodigoPostal";
            this.txtCodigoPostal.Size = new System.Drawing.Size(110, 24);
            this.txtCodigoPostal.TabIndex = 7;
            this.txtCodigoPostal.Leave += new System.EventHandler(this.txtCodigoPostal_Leave);
            // 
            // lblCodigoPostal
            // 
            this.lblCodigoPostal.AutoSize = true;
            this.lblCodigoPostal.BackColor = System.Drawing.Color.Transparent;
            this.lblCodigoPostal.Location = new System.Drawing.Point(6, 7);
            this.lblCodigoPostal.Name = "lblCodigoPostal";
            this.lblCodigoPostal.Size = new System.Drawing.Size(71, 13);
            this.lblCodigoPostal.TabIndex = 124;
            this.lblCodigoPostal.Text = "Código postal";
            // 
            // txtCalle
            // 
            this.txtCalle.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtCalle.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtCalle.Location = new System.Drawing.Point(121, 23);
            this.txtCalle.MaxLength = 200;
            this.txtCalle.Name = "txtCalle";
            this.txtCalle.Size = new System.Drawing.Size(514, 24);
            this.txtCalle.TabIndex = 8;
            this.txtCalle.Tag = "0";
            // 
            // lblCalle
            // 
            this.lblCalle.AutoSize = true;
            this.lblCalle.BackColor = System.Drawing.Color.Transparent;
            this.lblCalle.Location = new System.Drawing.Point(118, 7);
            this.lblCalle.Name = "lblCalle";
            this.lblCalle.Size = new System.Drawing.Size(30, 13);
            this.lblCalle.TabIndex = 128;
            this.lblCalle.Text = "Calle";
            // 
            // cboColonia
            // 
            this.cboColonia.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboColonia.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboColonia.FormattingEnabled = true;
            this.cboColonia.Location = new System.Drawing.Point(640, 76);
            this.cboColonia.Name = "cboColonia";
            this.cboColonia.Size = new System.Drawing.Size(222, 24);
            this.cboColonia.TabIndex = 15;
            // 
            // lblColonia
            // 
            this.lblColonia.AutoSize = true;
            this.lblColonia.BackColor = System.Drawing.Color.Transparent;
            this.lblColonia.Location = new System.Drawing.Point(637, 60);
            this.lblColonia.Name = "lblColonia";
            this.lblColonia.Size = new System.Drawing.Size(42, 13);
            this.lblColonia.TabIndex = 127;
            this.lblColonia.Text = "Colonia";
            // 
            // txtTelefono
            // 
            this.txtTelefono.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtTelefono.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtTelefono.Location = new System.Drawing.Point(691, 71);
            this.txtTelefono.MaxLength = 13;
            this.txtTelefono.Name = "txtTelefono";
            this.txtTelefono.Size = new System.Drawing.Size(171, 24);
            this.txtTelefono.TabIndex = 3;
            // 
            // lblTelefono
            // 
            this.lblTelefono.AutoSize = true;
            this.lblTelefono.BackColor = System.Drawing.Color.Transparent;
            this.lblTelefono.Location = new System.Drawing.Point(688, 55);
            this.lblTelefono.Name = "lblTelefono";
            this.lblTelefono.Size = new System.Drawing.Size(49, 13);
            this.lblTelefono.TabIndex = 135;
            this.lblTelefono.Text = "Teléfono";
            // 
            // txtNumeroInterior
            // 
            this.txtNumeroInterior.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtNumeroInterior.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtNumeroInterior.Location = new System.Drawing.Point(756, 23);
            this.txtNumeroInterior.MaxLength = 10;
            this.txtNumeroInterior.Name = "txtNumeroInterior";
            this.txtNumeroInterior.Size = new System.Drawing.Size(106, 24);
            this.txtNumeroInterior.TabIndex = 10;
            // 
            // lblNumeroInterior
            // 
            this.lblNumeroInterior.AutoSize = true;
            this.lblNumeroInterior.BackColor = System.Drawing.Color.Transparent;
            this.lblNumeroInterior.Location = new System.Drawing.Point(753, 7);
            this.lblNumeroInterior.Name = "lblNumeroInterior";
            this.lblNumeroInterior.Size = new System.Drawing.Size(67, 13);
            this.lblNumeroInterior.TabIndex = 134;
            this.lblNumeroInterior.Text = "Núm. Interior";
            // 
            // txtNumeroExterior
            // 
            this.txtNumeroExterior.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtNumeroExterior.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtNumeroExterior.Location = new System.Drawing.Point(640, 23);
            this.txtNumeroExterior.MaxLength = 10;
            this.txtNumeroExterior.Name = "txtNumeroExterior";
            this.txtNumeroExterior.Size = new System.Drawing.Size(106, 24);
            this.txtNumeroExterior.TabIndex = 9;
            // 
            // lblNumeroExterior
            // 
            this.lblNumeroExterior.AutoSize = true;
            this.lblNumeroExterior.BackColor = System.Drawing.Color.Transparent;
            this.lblNumeroExterior.Location = new System.Drawing.Point(637, 7);
            this.lblNumeroExterior.Name = "lblNumeroExterior";
            this.lblNumeroExterior.Size = new System.Drawing.Size(70, 13);
            this.lblNumeroExterior.TabIndex = 133;
            this.lblNumeroExterior.Text = "Núm. Exterior";
            // 
            // cboCiudad
            // 
            this.cboCiudad.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCiudad.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboCiudad.FormattingEnabled = true;
            this.cboCiudad.Location = new System.Drawing.Point(461, 76);
            this.cboCiudad.Name = "cboCiudad";
            this.cboCiudad.Size = new System.Drawing.Size(174, 24);
            this.cboCiudad.TabIndex = 14;
            // 
            // lblCiudad
            // 
            this.lblCiudad.AutoSize = true;
            this.lblCiudad.BackColor = System.Drawing.Color.Transparent;
            this.lblCiudad.Location = new System.Drawing.Point(458, 60);
            this.lblCiudad.Name = "lblCiudad";
            this.lblCiudad.Size = new System.Drawing.Size(40, 13);
            this.lblCiudad.TabIndex = 143;
            this.lblCiudad.Text = "Ciudad";
            // 
            // cboPais
            // 
            this.cboPais.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPais.Enabled = false;
            this.cboPais.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboPais.FormattingEnabled = true;
            this.cboPais.Location = new System.Drawing.Point(5, 76);
            this.cboPais.Name = "cboPais";
            this.cboPais.Size = new System.Drawing.Size(110, 24);
            this.cboPais.TabIndex = 11;
            this.cboPais.SelectedIndexChanged += new System.EventHandler(this.cboPais_SelectedIndexChanged);
            // 
            // lblPais
            // 
            this.lblPais.AutoSize = true;
            this.lblPais.BackColor = System.Drawing.Color.Transparent;
            this.lblPais.Location = new System.Drawing.Point(4, 60);
            this.lblPais.Name = "lblPais";
            this.lblPais.Size = new System.Drawing.Size(27, 13);
            this.lblPais.TabIndex = 142;
            this.lblPais.Text = "Pais";
            // 
            // cboMunicipio
            // 
            this.cboMunicipio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMunicipio.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboMunicipio.FormattingEnabled = true;
            this.cboMunicipio.Location = new System.Drawing.Point(272, 76);
            this.cboMunicipio.Name = "cboMunicipio";
            this.cboMunicipio.Size = new System.Drawing.Size(183, 24);
            this.cboMunicipio.TabIndex = 13;
            this.cboMunicipio.SelectedIndexChanged += new System.EventHandler(this.cboMunicipio_SelectedIndexChanged);
            // 
            // lblMunicipio
            // 
            this.lblMunicipio.AutoSize = true;
            this.lblMunicipio.BackColor = System.Drawing.Color.Transparent;
            this.lblMunicipio.Location = new System.Drawing.Point(269, 60);
            this.lblMunicipio.Name = "lblMunicipio";
            this.lblMunicipio.Size = new System.Drawing.Size(52, 13);
            this.lblMunicipio.TabIndex = 141;
            this.lblMunicipio.Text = "Municipio";
            // 
            // cboEstado
            // 
            this.cboEstado.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEstado.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboEstado.FormattingEnabled = true;
            this.cboEstado.Location = new System.Drawing.Point(121, 76);
            this.cboEstado.Name = "cboEstado";
            this.cboEstado.Size = new System.Drawing.Size(145, 24);
            this.cboEstado.TabIndex = 12;
            this.cboEstado.SelectedIndexChanged += new System.EventHandler(this.cboEstado_SelectedIndexChanged);
            // 
            // lblEstado
            // 
            this.lblEstado.AutoSize = true;
            this.lblEstado.BackColor = System.Drawing.Color.Transparent;
            this.lblEstado.Location = new System.Drawing.Point(118, 60);
            this.lblEstado.Name = "lblEstado";
            this.lblEstado.Size = new System.Drawing.Size(40, 13);
            this.lblEstado.TabIndex = 140;
            this.lblEstado.Text = "Estado";
            // 
            // txtCorreo3
            // 
            this.txtCorreo3.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtCorreo3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtCorreo3.Location = new System.Drawing.Point(580, 120);
            this.txtCorreo3.MaxLength = 90;
            this.txtCorreo3.Name = "txtCorreo3";
            this.txtCorreo3.Size = new System.Drawing.Size(282, 24);
            this.txtCorreo3.TabIndex = 6;
            // 
            // lblCorreo3
            // 
            this.lblCorreo3.AutoSize = true;
            this.lblCorreo3.BackColor = System.Drawing.Color.Transparent;
            this.lblCorreo3.Location = new System.Drawing.Point(577, 104);
            this.lblCorreo3.Name = "lblCorreo3";
            this.lblCorreo3.Size = new System.Drawing.Size(152, 13);
            this.lblCorreo3.TabIndex = 147;
            this.lblCorreo3.Text = "Correo Electrónico 3 (opcional)";
            // 
            // txtCorreo2
            // 
            this.txtCorreo2.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtCorreo2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtCorreo2.Location = new System.Drawing.Point(293, 120);
            this.txtCorreo2.MaxLength = 90;
            this.txtCorreo2.Name = "txtCorreo2";
            this.txtCorreo2.Size = new System.Drawing.Size(282, 24);
            this.txtCorreo2.TabIndex = 5;
            // 
            // lblCorreo2
            // 
            this.lblCorreo2.AutoSize = true;
            this.lblCorreo2.BackColor = System.Drawing.Color.Transparent;
            this.lblCorreo2.Location = new System.Drawing.Point(290, 104);
            this.lblCorreo2.Name = "lblCorreo2";
            this.lblCorreo2.Size = new System.Drawing.Size(152, 13);
            this.lblCorreo2.TabIndex = 146;
            this.lblCorreo2.Text = "Correo Electrónico 2 (opcional)";
            // 
            // panelDatosDireccion
            // 
            this.panelDatosDireccion.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelDatosDireccion.Controls.Add(this.lblCodigoPostal);
            this.panelDatosDireccion.Controls.Add(this.txtCodigoPostal);
            this.panelDatosDireccion.Controls.Add(this.lblColonia);
            this.panelDatosDireccion.Controls.Add(this.cboColonia);
            this.panelDatosDireccion.Controls.Add(this.lblCalle);
            this.panelDatosDireccion.Controls.Add(this.txtCalle);
            this.panelDatosDireccion.Controls.Add(this.cboCiudad);
            this.panelDatosDireccion.Controls.Add(this.lblNumeroExterior);
            this.panelDatosDireccion.Controls.Add(this.lblCiudad);
            this.panelDatosDireccion.Controls.Add(this.txtNumeroExterior);
            this.panelDatosDireccion.Controls.Add(this.cboPais);
            this.panelDatosDireccion.Controls.Add(this.lblNumeroInterior);
            this.panelDatosDireccion.Controls.Add(this.lblPais);
            this.panelDatosDireccion.Controls.Add(this.txtNumeroInterior);
            this.panelDatosDireccion.Controls.Add(this.cboMunicipio);
            this.panelDatosDireccion.Controls.Add(this.lblEstado);
            this.panelDatosDireccion.Controls.Add(this.lblMunicipio);
            this.panelDatosDireccion.Controls.Add(this.cboEstado);
            this.panelDatosDireccion.Location = new System.Drawing.Point(7, 238);
            this.panelDatosDireccion.Name = "panelDatosDireccion";
            this.panelDatosDireccion.Size = new System.Drawing.Size(870, 112);
            this.panelDatosDireccion.TabIndex = 7;
            this.panelDatosDireccion.TabStop = true;
            // 
            // panelDatosRazon
            // 
            this.panelDatosRazon.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelDatosRazon.Controls.Add(this.lblRfc);
            this.panelDatosRazon.Controls.Add(this.txtRfc);
            this.panelDatosRazon.Controls.Add(this.txtCorreo3);
            this.panelDatosRazon.Controls.Add(this.cboRegimenFiscalReceptor);
            this.panelDatosRazon.Controls.Add(this.lblCorreo3);
            this.panelDatosRazon.Controls.Add(this.label1);
            this.panelDatosRazon.Controls.Add(this.txtCorreo2);
            this.panelDatosRazon.Controls.Add(this.lblRazonSocial);
            this.panelDatosRazon.Controls.Add(this.lblCorreo2);
            this.panelDatosRazon.Controls.Add(this.txtNombreRazonSocial);
            this.panelDatosRazon.Controls.Add(this.txtTelefono);
            this.panelDatosRazon.Controls.Add(this.label2);
            this.panelDatosRazon.Controls.Add(this.lblTelefono);
            this.panelDatosRazon.Controls.Add(this.txtCorreo);
            this.panelDatosRazon.Location = new System.Drawing.Point(7, 51);
            this.panelDatosRazon.Name = "panelDatosRazon";
            this.panelDatosRazon.Size = new System.Drawing.Size(870, 181);
            this.panelDatosRazon.TabIndex = 0;
            this.panelDatosRazon.TabStop = true;
            // 
            // panelDatosCfdi
            // 
            this.panelDatosCfdi.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelDatosCfdi.Controls.Add(this.lblFormaPago);
            this.panelDatosCfdi.Controls.Add(this.cboFormaPago);
            this.panelDatosCfdi.Controls.Add(this.cboUsoCfdi);
            this.panelDatosCfdi.Controls.Add(this.lblUsoDefault);
            this.panelDatosCfdi.Controls.Add(this.lblReferencia);
            this.panelDatosCfdi.Controls.Add(this.txtCodigoFacturacion);
            this.panelDatosCfdi.Controls.Add(this.lblMetodoPago);
            this.panelDatosCfdi.Controls.Add(this.cboMetodoPago);
            this.panelDatosCfdi.Location = new System.Drawing.Point(7, 356);
            this.panelDatosCfdi.Name = "panelDatosCfdi";
            this.panelDatosCfdi.Size = new System.Drawing.Size(870, 112);
            this.panelDatosCfdi.TabIndex = 16;
            // 
            // lblFormaPago
            // 
            this.lblFormaPago.AutoSize = true;
            this.lblFormaPago.BackColor = System.Drawing.Color.Transparent;
            this.lblFormaPago.Location = new System.Drawing.Point(470, 53);
            this.lblFormaPago.Name = "lblFormaPago";
            this.lblFormaPago.Size = new System.Drawing.Size(79, 13);
            this.lblFormaPago.TabIndex = 124;
            this.lblFormaPago.Text = "Forma de Pago";
            // 
            // cboFormaPago
            // 
            this.cboFormaPago.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFormaPago.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboFormaPago.FormattingEnabled = true;
            this.cboFormaPago.Location = new System.Drawing.Point(473, 70);
            this.cboFormaPago.Name = "cboFormaPago";
            this.cboFormaPago.Size = new System.Drawing.Size(389, 24);
            this.cboFormaPago.TabIndex = 20;
            // 
            // frmProgramacionFacturaCliente
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(883, 478);
            this.Controls.Add(this.panelDatosCfdi);
            this.Controls.Add(this.panelDatosRazon);
            this.Controls.Add(this.panelDatosDireccion);
            this.Controls.Add(this.layoutBotones);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProgramacionFacturaCliente";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Programar Factura";
            this.Load += new System.EventHandler(this.frmProgramacionFacturaCliente_Load);
            this.layoutBotones.ResumeLayout(false);
            this.panelDatosDireccion.ResumeLayout(false);
            this.panelDatosDireccion.PerformLayout();
            this.panelDatosRazon.ResumeLayout(false);
            this.panelDatosRazon.PerformLayout();
            this.panelDatosCfdi.ResumeLayout(false);
            this.panelDatosCfdi.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.FlowLayoutPanel layoutBotones;
        private System.Windows.Forms.TextBox txtRfc;
        private System.Windows.Forms.Label lblRfc;
        private System.Windows.Forms.Label lblUsoDefault;
        private System.Windows.Forms.ComboBox cboUsoCfdi;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboRegimenFiscalReceptor;
        private System.Windows.Forms.TextBox txtNombreRazonSocial;
        private System.Windows.Forms.Label lblRazonSocial;
        private System.Windows.Forms.TextBox txtCodigoFacturacion;
        private System.Windows.Forms.Label lblReferencia;
        private System.Windows.Forms.TextBox txtCorreo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cboMetodoPago;
        private System.Windows.Forms.Label lblMetodoPago;
        private System.Windows.Forms.TextBox txtCodigoPostal;
        private System.Windows.Forms.Label lblCodigoPostal;
        private System.Windows.Forms.TextBox txtCalle;
        private System.Windows.Forms.Label lblCalle;
        private System.Windows.Forms.ComboBox cboColonia;
        private System.Windows.Forms.Label lblColonia;
        private System.Windows.Forms.TextBox txtTelefono;
        private System.Windows.Forms.Label lblTelefono;
        private System.Windows.Forms.TextBox txtNumeroInterior;
        private System.Windows.Forms.Label lblNumeroInterior;
        private System.Windows.Forms.TextBox txtNumeroExterior;
        private System.Windows.Forms.Label lblNumeroExterior;
        private System.Windows.Forms.ComboBox cboCiudad;
        private System.Windows.Forms.Label lblCiudad;
        private System.Windows.Forms.ComboBox cboPais;
        private System.Windows.Forms.Label lblPais;
        private System.Windows.Forms.ComboBox cboMunicipio;
        private System.Windows.Forms.Label lblMunicipio;
        private System.Windows.Forms.ComboBox cboEstado;
        private System.Windows.Forms.Label lblEstado;
        private System.Windows.Forms.TextBox txtCorreo3;
        private System.Windows.Forms.Label lblCorreo3;
        private System.Windows.Forms.TextBox txtCorreo2;
        private System.Windows.Forms.Label lblCorreo2;
        private System.Windows.Forms.Panel panelDatosDireccion;
        private System.Windows.Forms.Panel panelDatosRazon;
        private System.Windows.Forms.Panel panelDatosCfdi;
        private System.Windows.Forms.Button btnProcesar;
        private System.Windows.Forms.Label lblFormaPago;
        private System.Windows.Forms.ComboBox cboFormaPago;
        private System.Windows.Forms.Button btnNueva;
    }
}
