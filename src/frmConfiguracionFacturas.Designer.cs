namespace Presentation.Formularios
{
    partial class frmConfiguracionFacturas
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfiguracionFacturas));
            this.btnGuardar = new System.Windows.Forms.Button();
            this.panelEmisor = new System.Windows.Forms.Panel();
            this.lblNombreRazonSocial = new System.Windows.Forms.Label();
            this.lblRegimenFiscalEmisor = new System.Windows.Forms.Label();
            this.txtNombreEmisor = new System.Windows.Forms.TextBox();
            this.cboRegimenFiscalEmisor = new System.Windows.Forms.ComboBox();
            this.txtRfcEmisor = new System.Windows.Forms.TextBox();
            this.lblRfcEmisor = new System.Windows.Forms.Label();
            this.lblDatosEmisor = new System.Windows.Forms.Label();
            this.cboMoneda = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblVersion = new System.Windows.Forms.Label();
            this.cboVersion = new System.Windows.Forms.ComboBox();
            this.lblSerie = new System.Windows.Forms.Label();
            this.txtSerie = new System.Windows.Forms.TextBox();
            this.lblLugarExpedicion = new System.Windows.Forms.Label();
            this.txtLugarExpedicion = new System.Windows.Forms.TextBox();
            this.lblCpExpedicion = new System.Windows.Forms.Label();
            this.txtLugarExpedicionCp = new System.Windows.Forms.TextBox();
            this.lblMoneda = new System.Windows.Forms.Label();
            this.lblDatosComprobante = new System.Windows.Forms.Label();
            this.lblRutas = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblClavePrivada = new System.Windows.Forms.Label();
            this.txtClavePrivada = new System.Windows.Forms.TextBox();
            this.lblCsdKey = new System.Windows.Forms.Label();
            this.txtRutaCsdKey = new System.Windows.Forms.TextBox();
            this.lblCsdCer = new System.Windows.Forms.Label();
            this.txtRutaCsdCer = new System.Windows.Forms.TextBox();
            this.lblRutaComprobantes = new System.Windows.Forms.Label();
            this.txtRutaComprobantes = new System.Windows.Forms.TextBox();
            this.lblDatosServicioTimbrado = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblUrlServicio = new System.Windows.Forms.Label();
            this.txtUrlServicio = new System.Windows.Forms.TextBox();
            this.txtApiKey = new System.Windows.Forms.TextBox();
            this.lblApiKey = new System.Windows.Forms.Label();
            this.lblSucursal = new System.Windows.Forms.Label();
            this.panelEmisor.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnGuardar
            // 
            this.btnGuardar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGuardar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnGuardar.Image = ((System.Drawing.Image)(resources.GetObject("btnGuardar.Image")));
            this.btnGuardar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGuardar.Location = new System.Drawing.Point(629, 554);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(116, 41);
            this.btnGuardar.TabIndex = 14;
            this.btnGuardar.Text = "&Guardar";
            this.btnGuardar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGuardar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnGuardar.UseVisualStyleBackColor = true;
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            // 
            // panelEmisor
            // 
            this.panelEmisor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelEmisor.Controls.Add(this.lblNombreRazonSocial);
            this.panelEmisor.Controls.Add(this.lblRegimenFiscalEmisor);
            this.panelEmisor.Controls.Add(this.txtNombreEmisor);
            this.panelEmisor.Controls.Add(this.cboRegimenFiscalEmisor);
            this.panelEmisor.Controls.Add(this.txtRfcEmisor);
            this.panelEmisor.Controls.Add(this.lblRfcEmisor);
            this.panelEmisor.Location = new System.Drawing.Point(12, 24);
            this.panelEmisor.Name = "panelEmisor";
            this.panelEmisor.Size = new System.Drawing.Size(734, 111);
            this.panelEmisor.TabIndex = 0;
            this.panelEmisor.TabStop = true;
            // 
            // lblNombreRazonSocial
            // 
            this.lblNombreRazonSocial.AutoSize = true;
            this.lblNombreRazonSocial.BackColor = System.Drawing.Color.Transparent;
            this.lblNombreRazonSocial.Location = new System.Drawing.Point(154, 8);
            this.lblNombreRazonSocial.Name = "lblNombreRazonSocial";
            this.lblNombreRazonSocial.Size = new System.Drawing.Size(119, 13);
            this.lblNombreRazonSocial.TabIndex = 76;
            this.lblNombreRazonSocial.Text = "Nombre o Razón Social";
            // 
            // lblRegimenFiscalEmisor
            // 
            this.lblRegimenFiscalEmisor.AutoSize = true;
            this.lblRegimenFiscalEmisor.BackColor = System.Drawing.Color.Transparent;
            this.lblRegimenFiscalEmisor.Location = new System.Drawing.Point(9, 54);
            this.lblRegimenFiscalEmisor.Name = "lblRegimenFiscalEmisor";
            this.lblRegimenFiscalEmisor.Size = new System.Drawing.Size(49, 13);
            this.lblRegimenFiscalEmisor.TabIndex = 75;
            this.lblRegimenFiscalEmisor.Text = "Régimen";
            // 
            // txtNombreEmisor
            // 
            this.txtNombreEmisor.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtNombreEmisor.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtNombreEmisor.Location = new System.Drawing.Point(153, 24);
            this.txtNombreEmisor.MaxLength = 200;
            this.txtNombreEmisor.Name = "txtNombreEmisor";
            this.txtNombreEmisor.Size = new System.Drawing.Size(569, 24);
            this.txtNombreEmisor.TabIndex = 1;
            // 
            // cboRegimenFiscalEmisor
            // 
            this.cboRegimenFiscalEmisor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRegimenFiscalEmisor.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboRegimenFiscalEmisor.FormattingEnabled = true;
            this.cboRegimenFiscalEmisor.Location = new System.Drawing.Point(9, 72);
            this.cboRegimenFiscalEmisor.Name = "cboRegimenFiscalEmisor";
            this.cboRegimenFiscalEmisor.Size = new System.Drawing.Size(713, 24);
            this.cboRegimenFiscalEmisor.TabIndex = 2;
            // 
            // txtRfcEmisor
            // 
            this.txtRfcEmisor.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtRfcEmisor.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtRfcEmisor.Location = new System.Drawing.Point(9, 24);
            this.txtRfcEmisor.MaxLength = 15;
            this.txtRfcEmisor.Name = "txtRfcEmisor";
            this.txtRfcEmisor.Size = new System.Drawing.Size(141, 24);
            this.txtRfcEmisor.TabIndex = 0;
            this.txtRfcEmisor.Tag = "0";
            // 
            // lblRfcEmisor
            // 
            this.lblRfcEmisor.AutoSize = true;
            this.lblRfcEmisor.BackColor = System.Drawing.Color.Transparent;
            this.lblRfcEmisor.Location = new System.Drawing.Point(9, 8);
            this.lblRfcEmisor.Name = "lblRfcEmisor";
            this.lblRfcEmisor.Size = new System.Drawing.Size(28, 13);
            this.lblRfcEmisor.TabIndex = 75;
            this.lblRfcEmisor.Text = "RFC";
            // 
            // lblDatosEmisor
            // 
            this.lblDatosEmisor.AutoSize = true;
            this.lblDatosEmisor.BackColor = System.Drawing.Color.Transparent;
            this.lblDatosEmisor.Location = new System.Drawing.Point(9, 6);
            this.lblDatosEmisor.Name = "lblDatosEmisor";
            this.lblDatosEmisor.Size = new System.Drawing.Size(86, 13);
            this.lblDatosEmisor.TabIndex = 76;
            this.lblDatosEmisor.Text = "Datos del Emisor";
            // 
            // cboMoneda
            // 
            this.cboMoneda.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMoneda.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboMoneda.FormattingEnabled = true;
            this.cboMoneda.Location = new System.Drawing.Point(119, 73);
            this.cboMoneda.Name = "cboMoneda";
            this.cboMoneda.Size = new System.Drawing.Size(177, 24);
            this.cboMoneda.TabIndex = 6;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.lblVersion);
            this.panel1.Controls.Add(this.cboVersion);
            this.panel1.Controls.Add(this.lblSerie);
            this.panel1.Controls.Add(this.txtSerie);
            this.panel1.Controls.Add(this.lblLugarExpedicion);
            this.panel1.Controls.Add(this.txtLugarExpedicion);
            this.panel1.Controls.Add(this.lblCpExpedicion);
            this.panel1.Controls.Add(this.txtLugarExpedicionCp);
            this.panel1.Controls.Add(this.lblMoneda);
            this.panel1.Controls.Add(this.cboMoneda);
            this.panel1.Location = new System.Drawing.Point(12, 166);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(734, 111);
            this.panel1.TabIndex = 79;
            this.panel1.TabStop = true;
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.BackColor = System.Drawing.Color.Transparent;
            this.lblVersion.Location = new System.Drawing.Point(303, 55);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(42, 13);
            this.lblVersion.TabIndex = 85;
            this.lblVersion.Text = "Versión";
            // 
            // cboVersion
            // 
            this.cboVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVersion.Enabled = false;
            this.cboVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboVersion.FormattingEnabled = true;
            this.cboVersion.Location = new System.Drawing.Point(304, 73);
            this.cboVersion.Name = "cboVersion";
            this.cboVersion.Size = new System.Drawing.Size(72, 24);
            this.cboVersion.TabIndex = 7;
            // 
            // lblSerie
            // 
            this.lblSerie.AutoSize = true;
            this.lblSerie.BackColor = System.Drawing.Color.Transparent;
            this.lblSerie.Location = new System.Drawing.Point(9, 56);
            this.lblSerie.Name = "lblSerie";
            this.lblSerie.Size = new System.Drawing.Size(31, 13);
            this.lblSerie.TabIndex = 83;
            this.lblSerie.Text = "Serie";
            // 
            // txtSerie
            // 
            this.txtSerie.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtSerie.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtSerie.Location = new System.Drawing.Point(9, 73);
            this.txtSerie.MaxLength = 5;
            this.txtSerie.Name = "txtSerie";
            this.txtSerie.Size = new System.Drawing.Size(104, 24);
            this.txtSerie.TabIndex = 5;
            // 
            // lblLugarExpedicion
            // 
            this.lblLugarExpedicion.AutoSize = true;
            this.lblLugarExpedicion.BackColor = System.Drawing.Color.Transparent;
            this.lblLugarExpedicion.Location = new System.Drawing.Point(116, 6);
            this.lblLugarExpedicion.Name = "lblLugarExpedicion";
            this.lblLugarExpedicion.Size = new System.Drawing.Size(89, 13);
            this.lblLugarExpedicion.TabIndex = 81;
            this.lblLugarExpedicion.Text = "Lugar Expedición";
            // 
            // txtLugarExpedicion
            // 
            this.txtLugarExpedicion.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtLugarExpedicion.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtLugarExpedicion.Location = new System.Drawing.Point(119, 23);
            this.txtLugarExpedicion.MaxLength = 100;
            this.txtLugarExpedicion.Name = "txtLugarExpedicion";
            this.txtLugarExpedicion.Size = new System.Drawing.Size(603, 24);
            this.txtLugarExpedicion.TabIndex = 4;
            // 
            // lblCpExpedicion
            // 
            this.lblCpExpedicion.AutoSize = true;
            this.lblCpExpedicion.BackColor = System.Drawing.Color.Transparent;
            this.lblCpExpedicion.Location = new System.Drawing.Point(9, 6);
            this.lblCpExpedicion.Name = "lblCpExpedicion";
            this.lblCpExpedicion.Size = new System.Drawing.Size(85, 13);
            this.lblCpExpedicion.TabIndex = 80;
            this.lblCpExpedicion.Text = "C. P. Expedición";
            // 
            // txtLugarExpedicionCp
            // 
            this.txtLugarExpedicionCp.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtLugarExpedicionCp.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtLugarExpedicionCp.Location = new System.Drawing.Point(9, 23);
            this.txtLugarExpedicionCp.MaxLength = 5;
            this.txtLugarExpedicionCp.Name = "txtLugarExpedicionCp";
            this.txtLugarExpedicionCp.Size = new System.Drawing.Size(104, 24);
            this.txtLugarExpedicionCp.TabIndex = 3;
            // 
            // lblMoneda
            // 
            this.lblMoneda.AutoSize = true;
            this.lblMoneda.BackColor = System.Drawing.Color.Transparent;
            this.lblMoneda.Location = new System.Drawing.Point(116, 55);
            this.lblMoneda.Name = "lblMoneda";
            this.lblMoneda.Size = new System.Drawing.Size(83, 13);
            this.lblMoneda.TabIndex = 75;
            this.lblMoneda.Text = "Moneda Default";
            // 
            // lblDatosComprobante
            // 
            this.lblDatosComprobante.AutoSize = true;
            this.lblDatosComprobante.BackColor = System.Drawing.Color.Transparent;
            this.lblDatosComprobante.Location = new System.Drawing.Point(9, 148);
            this.lblDatosComprobante.Name = "lblDatosComprobante";
            this.lblDatosComprobante.Size = new System.Drawing.Size(118, 13);
            this.lblDatosComprobante.TabIndex = 80;
            this.lblDatosComprobante.Text = "Datos del Comprobante";
            // 
            // lblRutas
            // 
            this.lblRutas.AutoSize = true;
            this.lblRutas.BackColor = System.Drawing.Color.Transparent;
            this.lblRutas.Location = new System.Drawing.Point(9, 286);
            this.lblRutas.Name = "lblRutas";
            this.lblRutas.Size = new System.Drawing.Size(87, 13);
            this.lblRutas.TabIndex = 82;
            this.lblRutas.Text = "Rutas y Archivos";
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.lblClavePrivada);
            this.panel2.Controls.Add(this.txtClavePrivada);
            this.panel2.Controls.Add(this.lblCsdKey);
            this.panel2.Controls.Add(this.txtRutaCsdKey);
            this.panel2.Controls.Add(this.lblCsdCer);
            this.panel2.Controls.Add(this.txtRutaCsdCer);
            this.panel2.Controls.Add(this.lblRutaComprobantes);
            this.panel2.Controls.Add(this.txtRutaComprobantes);
            this.panel2.Location = new System.Drawing.Point(12, 304);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(734, 156);
            this.panel2.TabIndex = 81;
            this.panel2.TabStop = true;
            // 
            // lblClavePrivada
            // 
            this.lblClavePrivada.AutoSize = true;
            this.lblClavePrivada.BackColor = System.Drawing.Color.Transparent;
            this.lblClavePrivada.Location = new System.Drawing.Point(561, 102);
            this.lblClavePrivada.Name = "lblClavePrivada";
            this.lblClavePrivada.Size = new System.Drawing.Size(72, 13);
            this.lblClavePrivada.TabIndex = 89;
            this.lblClavePrivada.Text = "Clave privada";
            // 
            // txtClavePrivada
            // 
            this.txtClavePrivada.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtClavePrivada.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtClavePrivada.Location = new System.Drawing.Point(560, 119);
            this.txtClavePrivada.MaxLength = 50;
            this.txtClavePrivada.Name = "txtClavePrivada";
            this.txtClavePrivada.PasswordChar = '*';
            this.txtClavePrivada.Size = new System.Drawing.Size(162, 24);
            this.txtClavePrivada.TabIndex = 11;
            // 
            // lblCsdKey
            // 
            this.lblCsdKey.AutoSize = true;
            this.lblCsdKey.BackColor = System.Drawing.Color.Transparent;
            this.lblCsdKey.Location = new System.Drawing.Point(9, 102);
            this.lblCsdKey.Name = "lblCsdKey";
            this.lblCsdKey.Size = new System.Drawing.Size(50, 13);
            this.lblCsdKey.TabIndex = 87;
            this.lblCsdKey.Text = "CSD Key";
            // 
            // txtRutaCsdKey
            // 
            this.txtRutaCsdKey.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtRutaCsdKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtRutaCsdKey.Location = new System.Drawing.Point(9, 119);
            this.txtRutaCsdKey.MaxLength = 300;
            this.txtRutaCsdKey.Name = "txtRutaCsdKey";
            this.txtRutaCsdKey.Size = new System.Drawing.Size(545, 24);
            this.txtRutaCsdKey.TabIndex = 10;
            this.txtRutaCsdKey.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtRutaCsdKey_MouseDoubleClick);
            // 
            // lblCsdCer
            // 
            this.lblCsdCer.AutoSize = true;
            this.lblCsdCer.BackColor = System.Drawing.Color.Transparent;
            this.lblCsdCer.Location = new System.Drawing.Point(9, 54);
            this.lblCsdCer.Name = "lblCsdCer";
            this.lblCsdCer.Size = new System.Drawing.Size(82, 13);
            this.lblCsdCer.TabIndex = 81;
            this.lblCsdCer.Text = "CSD Certificado";
            // 
            // txtRutaCsdCer
            // 
            this.txtRutaCsdCer.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtRutaCsdCer.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtRutaCsdCer.Location = new System.Drawing.Point(9, 71);
            this.txtRutaCsdCer.MaxLength = 300;
            this.txtRutaCsdCer.Name = "txtRutaCsdCer";
            this.txtRutaCsdCer.Size = new System.Drawing.Size(713, 24);
            this.txtRutaCsdCer.TabIndex = 9;
            this.txtRutaCsdCer.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtRutaCsdCer_MouseDoubleClick);
            // 
            // lblRutaComprobantes
            // 
            this.lblRutaComprobantes.AutoSize = true;
            this.lblRutaComprobantes.BackColor = System.Drawing.Color.Transparent;
            this.lblRutaComprobantes.Location = new System.Drawing.Point(9, 6);
            this.lblRutaComprobantes.Name = "lblRutaComprobantes";
            this.lblRutaComprobantes.Size = new System.Drawing.Size(116, 13);
            this.lblRutaComprobantes.TabIndex = 80;
            this.lblRutaComprobantes.Text = "Ruta de Comprobantes";
            // 
            // txtRutaComprobantes
            // 
            this.txtRutaComprobantes.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtRutaComprobantes.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtRutaComprobantes.Location = new System.Drawing.Point(9, 23);
            this.txtRutaComprobantes.MaxLength = 300;
            this.txtRutaComprobantes.Name = "txtRutaComprobantes";
            this.txtRutaComprobantes.Size = new System.Drawing.Size(713, 24);
            this.txtRutaComprobantes.TabIndex = 8;
            this.txtRutaComprobantes.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtRutaComprobantes_MouseDoubleClick);
            // 
            // lblDatosServicioTimbrado
            // 
            this.lblDatosServicioTimbrado.AutoSize = true;
            this.lblDatosServicioTimbrado.BackColor = System.Drawing.Color.Transparent;
            this.lblDatosServicioTimbrado.Location = new System.Drawing.Point(8, 467);
            this.lblDatosServicioTimbrado.Name = "lblDatosServicioTimbrado";
            this.lblDatosServicioTimbrado.Size = new System.Drawing.Size(107, 13);
            this.lblDatosServicioTimbrado.TabIndex = 84;
            this.lblDatosServicioTimbrado.Text = "Servicio de Timbrado";
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel3.Controls.Add(this.lblUrlServicio);
            this.panel3.Controls.Add(this.txtUrlServicio);
            this.panel3.Controls.Add(this.txtApiKey);
            this.panel3.Controls.Add(this.lblApiKey);
            this.panel3.Location = new System.Drawing.Point(11, 485);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(734, 63);
            this.panel3.TabIndex = 83;
            this.panel3.TabStop = true;
            // 
            // lblUrlServicio
            // 
            this.lblUrlServicio.AutoSize = true;
            this.lblUrlServicio.BackColor = System.Drawing.Color.Transparent;
            this.lblUrlServicio.Location = new System.Drawing.Point(9, 9);
            this.lblUrlServicio.Name = "lblUrlServicio";
            this.lblUrlServicio.Size = new System.Drawing.Size(29, 13);
            this.lblUrlServicio.TabIndex = 76;
            this.lblUrlServicio.Text = "URL";
            // 
            // txtUrlServicio
            // 
            this.txtUrlServicio.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtUrlServicio.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtUrlServicio.Location = new System.Drawing.Point(9, 25);
            this.txtUrlServicio.MaxLength = 200;
            this.txtUrlServicio.Name = "txtUrlServicio";
            this.txtUrlServicio.Size = new System.Drawing.Size(411, 24);
            this.txtUrlServicio.TabIndex = 12;
            // 
            // txtApiKey
            // 
            this.txtApiKey.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtApiKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtApiKey.Location = new System.Drawing.Point(426, 25);
            this.txtApiKey.MaxLength = 40;
            this.txtApiKey.Name = "txtApiKey";
            this.txtApiKey.Size = new System.Drawing.Size(297, 24);
            this.txtApiKey.TabIndex = 13;
            this.txtApiKey.Tag = "";
            // 
            // lblApiKey
            // 
            this.lblApiKey.AutoSize = true;
            this.lblApiKey.BackColor = System.Drawing.Color.Transparent;
            this.lblApiKey.Location = new System.Drawing.Point(424, 9);
            this.lblApiKey.Name = "lblApiKey";
            this.lblApiKey.Size = new System.Drawing.Size(43, 13);
            this.lblApiKey.TabIndex = 75;
            this.lblApiKey.Text = "Api Key";
            // 
            // lblSucursal
            // 
            this.lblSucursal.AutoSize = true;
            this.lblSucursal.BackColor = System.Drawing.Color.Transparent;
            this.lblSucursal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSucursal.Location = new System.Drawing.Point(101, 6);
            this.lblSucursal.Name = "lblSucursal";
            this.lblSucursal.Size = new System.Drawing.Size(56, 13);
            this.lblSucursal.TabIndex = 85;
            this.lblSucursal.Text = "Sucursal";
            // 
            // frmConfiguracionFacturas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(752, 599);
            this.Controls.Add(this.lblSucursal);
            this.Controls.Add(this.lblDatosServicioTimbrado);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.lblRutas);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.lblDatosComprobante);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblDatosEmisor);
            this.Controls.Add(this.panelEmisor);
            this.Controls.Add(this.btnGuardar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConfiguracionFacturas";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Configuración de Emisor de Facturas";
            this.Load += new System.EventHandler(this.frmConfiguracionFacturas_Load);
            this.panelEmisor.ResumeLayout(false);
            this.panelEmisor.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button btnGuardar;
        private System.Windows.Forms.Panel panelEmisor;
        private System.Windows.Forms.Label lblRegimenFiscalEmisor;
        private System.Windows.Forms.TextBox txtNombreEmisor;
        private System.Windows.Forms.ComboBox cboRegimenFiscalEmisor;
        private System.Windows.Forms.TextBox txtRfcEmisor;
        private System.Windows.Forms.Label lblRfcEmisor;
        private System.Windows.Forms.Label lblDatosEmisor;
        private System.Windows.Forms.Label lblNombreRazonSocial;
        private System.Windows.Forms.ComboBox cboMoneda;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblMoneda;
        private System.Windows.Forms.Label lblDatosComprobante;
        private System.Windows.Forms.Label lblLugarExpedicion;
        private System.Windows.Forms.TextBox txtLugarExpedicion;
        private System.Windows.Forms.Label lblCpExpedicion;
        private System.Windows.Forms.TextBox txtLugarExpedicionCp;
        private System.Windows.Forms.Label lblSerie;
        private System.Windows.Forms.TextBox txtSerie;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.ComboBox cboVersion;
        private System.Windows.Forms.Label lblRutas;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblCsdCer;
        private System.Windows.Forms.TextBox txtRutaCsdCer;
        private System.Windows.Forms.Label lblRutaComprobantes;
        private System.Windows.Forms.TextBox txtRutaComprobantes;
        private System.Windows.Forms.Label lblCsdKey;
        private System.Windows.Forms.TextBox txtRutaCsdKey;
        private System.Windows.Forms.Label lblClavePrivada;
        private System.Windows.Forms.TextBox txtClavePrivada;
        private System.Windows.Forms.Label lblDatosServicioTimbrado;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblUrlServicio;
        private System.Windows.Forms.TextBox txtUrlServicio;
        private System.Windows.Forms.TextBox txtApiKey;
        private System.Windows.Forms.Label lblApiKey;
        private System.Windows.Forms.Label lblSucursal;
    }
}
