namespace Presentation.Formularios{
    partial class frmConfiguracionFacturasContpaq{
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing){
            if (disposing && (components != null)){
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent(){
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfiguracionFacturasContpaq));
            this.lblRutas = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cboConceptos = new System.Windows.Forms.ComboBox();
            this.cboEmpresas = new System.Windows.Forms.ComboBox();
            this.lblEmpresas = new System.Windows.Forms.Label();
            this.btnAbrirSdk = new System.Windows.Forms.Button();
            this.lblUrlServicio = new System.Windows.Forms.Label();
            this.txtUrlServicio = new System.Windows.Forms.TextBox();
            this.lblSerie = new System.Windows.Forms.Label();
            this.txtSerie = new System.Windows.Forms.TextBox();
            this.lblRutaReporte = new System.Windows.Forms.Label();
            this.txtRutaReporte = new System.Windows.Forms.TextBox();
            this.lblSdkClave = new System.Windows.Forms.Label();
            this.txtSdkClave = new System.Windows.Forms.TextBox();
            this.lblSdkUsuario = new System.Windows.Forms.Label();
            this.txtSdkUsuario = new System.Windows.Forms.TextBox();
            this.lblClavePrivadaEmpresa = new System.Windows.Forms.Label();
            this.txtClavePrivadaEmpresa = new System.Windows.Forms.TextBox();
            this.lblRutaComprobantes = new System.Windows.Forms.Label();
            this.txtRutaComprobantes = new System.Windows.Forms.TextBox();
            this.txtRutaEmpresa = new System.Windows.Forms.TextBox();
            this.lblRutaEjecutables = new System.Windows.Forms.Label();
            this.txtRutaEjecutables = new System.Windows.Forms.TextBox();
            this.btnGuardar = new System.Windows.Forms.Button();
            this.radioLocal = new System.Windows.Forms.RadioButton();
            this.radioWs = new System.Windows.Forms.RadioButton();
            this.txtNombreEquipo = new System.Windows.Forms.TextBox();
            this.lblNombreEquipo = new System.Windows.Forms.Label();
            this.lblCodigoConcepto = new System.Windows.Forms.Label();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblRutas
            // 
            this.lblRutas.AutoSize = true;
            this.lblRutas.BackColor = System.Drawing.Color.Transparent;
            this.lblRutas.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRutas.Location = new System.Drawing.Point(12, 12);
            this.lblRutas.Name = "lblRutas";
            this.lblRutas.Size = new System.Drawing.Size(124, 16);
            this.lblRutas.TabIndex = 82;
            this.lblRutas.Text = "Rutas y Archivos";
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.cboConceptos);
            this.panel2.Controls.Add(this.cboEmpresas);
            this.panel2.Controls.Add(this.lblEmpresas);
            this.panel2.Controls.Add(this.btnAbrirSdk);
            this.panel2.Controls.Add(this.lblUrlServicio);
            this.panel2.Controls.Add(this.txtUrlServicio);
            this.panel2.Controls.Add(this.lblSerie);
            this.panel2.Controls.Add(this.txtSerie);
            this.panel2.Controls.Add(this.lblCodigoConcepto);
            this.panel2.Controls.Add(this.lblRutaReporte);
            this.panel2.Controls.Add(this.txtRutaReporte);
            this.panel2.Controls.Add(this.lblSdkClave);
            this.panel2.Controls.Add(this.txtSdkClave);
            this.panel2.Controls.Add(this.lblSdkUsuario);
            this.panel2.Controls.Add(this.txtSdkUsuario);
            this.panel2.Controls.Add(this.lblClavePrivadaEmpresa);
            this.panel2.Controls.Add(this.txtClavePrivadaEmpresa);
            this.panel2.Controls.Add(this.lblRutaComprobantes);
            this.panel2.Controls.Add(this.txtRutaComprobantes);
            this.panel2.Controls.Add(this.txtRutaEmpresa);
            this.panel2.Controls.Add(this.lblRutaEjecutables);
            this.panel2.Controls.Add(this.txtRutaEjecutables);
            this.panel2.Location = new System.Drawing.Point(12, 38);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(936, 299);
            this.panel2.TabIndex = 0;
            this.panel2.TabStop = true;
            // 
            // cboConceptos
            // 
            this.cboConceptos.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboConceptos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboConceptos.FormattingEnabled = true;
            this.cboConceptos.Location = new System.Drawing.Point(509, 210);
            this.cboConceptos.Name = "cboConceptos";
            this.cboConceptos.Size = new System.Drawing.Size(242, 23);
            this.cboConceptos.TabIndex = 107;
            // 
            // cboEmpresas
            // 
            this.cboEmpresas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEmpresas.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboEmpresas.FormattingEnabled = true;
            this.cboEmpresas.Location = new System.Drawing.Point(9, 72);
            this.cboEmpresas.Name = "cboEmpresas";
            this.cboEmpresas.Size = new System.Drawing.Size(265, 23);
            this.cboEmpresas.TabIndex = 105;
            this.cboEmpresas.SelectedValueChanged += new System.EventHandler(this.cboEmpresas_SelectedValueChanged);
            // 
            // lblEmpresas
            // 
            this.lblEmpresas.AutoSize = true;
            this.lblEmpresas.BackColor = System.Drawing.Color.Transparent;
            this.lblEmpresas.Location = new System.Drawing.Point(9, 56);
            this.lblEmpresas.Name = "lblEmpresas";
            this.lblEmpresas.Size = new System.Drawing.Size(53, 13);
            this.lblEmpresas.TabIndex = 104;
            this.lblEmpresas.Text = "Empresas";
            // 
            // btnAbrirSdk
            // 
            this.btnAbrirSdk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAbrirSdk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAbrirSdk.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnAbrirSdk.Image = ((System.Drawing.Image)(resources.GetObject("btnAbrirSdk.Image")));
            this.btnAbrirSdk.Location = new System.Drawing.Point(896, 22);
            this.btnAbrirSdk.Name = "btnAbrirSdk";
            this.btnAbrirSdk.Size = new System.Drawing.Size(33, 25);
            this.btnAbrirSdk.TabIndex = 102;
            this.btnAbrirSdk.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAbrirSdk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAbrirSdk.UseVisualStyleBackColor = true;
            this.btnAbrirSdk.Click += new System.EventHandler(this.btnAbrirSdk_Click);
            // 
            // lblUrlServicio
            // 
            this.lblUrlServicio.AutoSize = true;
            this.lblUrlServicio.BackColor = System.Drawing.Color.Transparent;
            this.lblUrlServicio.Location = new System.Drawing.Point(9, 240);
            this.lblUrlServicio.Name = "lblUrlServicio";
            this.lblUrlServicio.Size = new System.Drawing.Size(61, 13);
            this.lblUrlServicio.TabIndex = 101;
            this.lblUrlServicio.Text = "Url Servicio";
            // 
            // txtUrlServicio
            // 
            this.txtUrlServicio.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtUrlServicio.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtUrlServicio.Location = new System.Drawing.Point(9, 257);
            this.txtUrlServicio.MaxLength = 240;
            this.txtUrlServicio.Name = "txtUrlServicio";
            this.txtUrlServicio.Size = new System.Drawing.Size(920, 24);
            this.txtUrlServicio.TabIndex = 9;
            // 
            // lblSerie
            // 
            this.lblSerie.AutoSize = true;
            this.lblSerie.BackColor = System.Drawing.Color.Transparent;
            this.lblSerie.Location = new System.Drawing.Point(754, 192);
            this.lblSerie.Name = "lblSerie";
            this.lblSerie.Size = new System.Drawing.Size(31, 13);
            this.lblSerie.TabIndex = 99;
            this.lblSerie.Text = "Serie";
            // 
            // txtSerie
            // 
            this.txtSerie.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtSerie.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtSerie.Location = new System.Drawing.Point(757, 209);
            this.txtSerie.MaxLength = 30;
            this.txtSerie.Name = "txtSerie";
            this.txtSerie.Size = new System.Drawing.Size(172, 24);
            this.txtSerie.TabIndex = 8;
            // 
            // lblRutaReporte
            // 
            this.lblRutaReporte.AutoSize = true;
            this.lblRutaReporte.BackColor = System.Drawing.Color.Transparent;
            this.lblRutaReporte.Location = new System.Drawing.Point(9, 101);
            this.lblRutaReporte.Name = "lblRutaReporte";
            this.lblRutaReporte.Size = new System.Drawing.Size(96, 13);
            this.lblRutaReporte.TabIndex = 95;
            this.lblRutaReporte.Text = "SDK Ruta Reporte";
            // 
            // txtRutaReporte
            // 
            this.txtRutaReporte.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtRutaReporte.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtRutaReporte.Location = new System.Drawing.Point(9, 118);
            this.txtRutaReporte.MaxLength = 300;
            this.txtRutaReporte.Name = "txtRutaReporte";
            this.txtRutaReporte.Size = new System.Drawing.Size(920, 24);
            this.txtRutaReporte.TabIndex = 2;
            this.txtRutaReporte.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtRutaReporte_MouseDoubleClick);
            // 
            // lblSdkClave
            // 
            this.lblSdkClave.AutoSize = true;
            this.lblSdkClave.BackColor = System.Drawing.Color.Transparent;
            this.lblSdkClave.Location = new System.Drawing.Point(176, 192);
            this.lblSdkClave.Name = "lblSdkClave";
            this.lblSdkClave.Size = new System.Drawing.Size(104, 13);
            this.lblSdkClave.TabIndex = 93;
            this.lblSdkClave.Text = "Contraseña Contpaq";
            // 
            // txtSdkClave
            // 
            this.txtSdkClave.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtSdkClave.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtSdkClave.Location = new System.Drawing.Point(175, 209);
            this.txtSdkClave.MaxLength = 30;
            this.txtSdkClave.Name = "txtSdkClave";
            this.txtSdkClave.PasswordChar = '*';
            this.txtSdkClave.Size = new System.Drawing.Size(160, 24);
            this.txtSdkClave.TabIndex = 5;
            // 
            // lblSdkUsuario
            // 
            this.lblSdkUsuario.AutoSize = true;
            this.lblSdkUsuario.BackColor = System.Drawing.Color.Transparent;
            this.lblSdkUsuario.Location = new System.Drawing.Point(10, 192);
            this.lblSdkUsuario.Name = "lblSdkUsuario";
            this.lblSdkUsuario.Size = new System.Drawing.Size(86, 13);
            this.lblSdkUsuario.TabIndex = 91;
            this.lblSdkUsuario.Text = "Usuario Contpaq";
            // 
            // txtSdkUsuario
            // 
            this.txtSdkUsuario.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtSdkUsuario.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtSdkUsuario.Location = new System.Drawing.Point(9, 209);
            this.txtSdkUsuario.MaxLength = 30;
            this.txtSdkUsuario.Name = "txtSdkUsuario";
            this.txtSdkUsuario.Size = new System.Drawing.Size(160, 24);
            this.txtSdkUsuario.TabIndex = 4;
            // 
            // lblClavePrivadaEmpresa
            // 
            this.lblClavePrivadaEmpresa.AutoSize = true;
            this.lblClavePrivadaEmpresa.BackColor = System.Drawing.Color.Transparent;
            this.lblClavePrivadaEmpresa.Location = new System.Drawing.Point(339, 192);
            this.lblClavePrivadaEmpresa.Name = "lblClavePrivadaEmpresa";
            this.lblClavePrivadaEmpresa.Size = new System.Drawing.Size(131, 13);
            this.lblClavePrivadaEmpresa.TabIndex = 89;
            this.lblClavePrivadaEmpresa.Text = "Clave Certificado Empresa";
            // 
            // txtClavePrivadaEmpresa
            // 
            this.txtClavePrivadaEmpresa.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtClavePrivadaEmpresa.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtClavePrivadaEmpresa.Location = new System.Drawing.Point(339, 209);
            this.txtClavePrivadaEmpresa.MaxLength = 30;
            this.txtClavePrivadaEmpresa.Name = "txtClavePrivadaEmpresa";
            this.txtClavePrivadaEmpresa.PasswordChar = '*';
            this.txtClavePrivadaEmpresa.Size = new System.Drawing.Size(160, 24);
            this.txtClavePrivadaEmpresa.TabIndex = 6;
            // 
            // lblRutaComprobantes
            // 
            this.lblRutaComprobantes.AutoSize = true;
            this.lblRutaComprobantes.BackColor = System.Drawing.Color.Transparent;
            this.lblRutaComprobantes.Location = new System.Drawing.Point(9, 147);
            this.lblRutaComprobantes.Name = "lblRutaComprobantes";
            this.lblRutaComprobantes.Size = new System.Drawing.Size(126, 13);
            this.lblRutaComprobantes.TabIndex = 87;
            this.lblRutaComprobantes.Text = "SDK Ruta Comprobantes";
            // 
            // txtRutaComprobantes
            // 
            this.txtRutaComprobantes.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtRutaComprobantes.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtRutaComprobantes.Location = new System.Drawing.Point(9, 163);
            this.txtRutaComprobantes.MaxLength = 300;
            this.txtRutaComprobantes.Name = "txtRutaComprobantes";
            this.txtRutaComprobantes.Size = new System.Drawing.Size(920, 24);
            this.txtRutaComprobantes.TabIndex = 3;
            this.txtRutaComprobantes.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtRutaComprobantes_MouseDoubleClick_1);
            // 
            // txtRutaEmpresa
            // 
            this.txtRutaEmpresa.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtRutaEmpresa.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtRutaEmpresa.Location = new System.Drawing.Point(279, 71);
            this.txtRutaEmpresa.MaxLength = 300;
            this.txtRutaEmpresa.Name = "txtRutaEmpresa";
            this.txtRutaEmpresa.Size = new System.Drawing.Size(650, 24);
            this.txtRutaEmpresa.TabIndex = 1;
            // 
            // lblRutaEjecutables
            // 
            this.lblRutaEjecutables.AutoSize = true;
            this.lblRutaEjecutables.BackColor = System.Drawing.Color.Transparent;
            this.lblRutaEjecutables.Location = new System.Drawing.Point(9, 6);
            this.lblRutaEjecutables.Name = "lblRutaEjecutables";
            this.lblRutaEjecutables.Size = new System.Drawing.Size(103, 13);
            this.lblRutaEjecutables.TabIndex = 80;
            this.lblRutaEjecutables.Text = "Ruta de Ejecutables";
            // 
            // txtRutaEjecutables
            // 
            this.txtRutaEjecutables.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtRutaEjecutables.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtRutaEjecutables.Location = new System.Drawing.Point(9, 23);
            this.txtRutaEjecutables.MaxLength = 300;
            this.txtRutaEjecutables.Name = "txtRutaEjecutables";
            this.txtRutaEjecutables.Size = new System.Drawing.Size(881, 24);
            this.txtRutaEjecutables.TabIndex = 0;
            this.txtRutaEjecutables.Text = "C:\\Program Files (x86)\\Compac\\COMERCIAL\\";
            this.txtRutaEjecutables.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtRutaEjecutables_MouseDoubleClick);
            // 
            // btnGuardar
            // 
            this.btnGuardar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGuardar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnGuardar.Image = ((System.Drawing.Image)(resources.GetObject("btnGuardar.Image")));
            this.btnGuardar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGuardar.Location = new System.Drawing.Point(832, 343);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(116, 41);
            this.btnGuardar.TabIndex = 14;
            this.btnGuardar.Text = "&Guardar";
            this.btnGuardar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGuardar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnGuardar.UseVisualStyleBackColor = true;
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            // 
            // radioLocal
            // 
            this.radioLocal.AutoSize = true;
            this.radioLocal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioLocal.Location = new System.Drawing.Point(162, 12);
            this.radioLocal.Name = "radioLocal";
            this.radioLocal.Size = new System.Drawing.Size(64, 20);
            this.radioLocal.TabIndex = 83;
            this.radioLocal.Text = "Local";
            this.radioLocal.UseVisualStyleBackColor = true;
            this.radioLocal.CheckedChanged += new System.EventHandler(this.radioLocal_CheckedChanged);
            // 
            // radioWs
            // 
            this.radioWs.AutoSize = true;
            this.radioWs.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioWs.Location = new System.Drawing.Point(238, 12);
            this.radioWs.Name = "radioWs";
            this.radioWs.Size = new System.Drawing.Size(119, 20);
            this.radioWs.TabIndex = 84;
            this.radioWs.Text = "Servicio Web";
            this.radioWs.UseVisualStyleBackColor = true;
            this.radioWs.CheckedChanged += new System.EventHandler(this.radioWs_CheckedChanged);
            // 
            // txtNombreEquipo
            // 
            this.txtNombreEquipo.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtNombreEquipo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNombreEquipo.Location = new System.Drawing.Point(605, 6);
            this.txtNombreEquipo.MaxLength = 14;
            this.txtNombreEquipo.Name = "txtNombreEquipo";
            this.txtNombreEquipo.ReadOnly = true;
            this.txtNombreEquipo.Size = new System.Drawing.Size(245, 26);
            this.txtNombreEquipo.TabIndex = 85;
            this.txtNombreEquipo.TabStop = false;
            // 
            // lblNombreEquipo
            // 
            this.lblNombreEquipo.AutoSize = true;
            this.lblNombreEquipo.BackColor = System.Drawing.Color.Transparent;
            this.lblNombreEquipo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNombreEquipo.Location = new System.Drawing.Point(496, 12);
            this.lblNombreEquipo.Name = "lblNombreEquipo";
            this.lblNombreEquipo.Size = new System.Drawing.Size(103, 16);
            this.lblNombreEquipo.TabIndex = 86;
            this.lblNombreEquipo.Text = "Nombre Equipo";
            // 
            // lblCodigoConcepto
            // 
            this.lblCodigoConcepto.AutoSize = true;
            this.lblCodigoConcepto.BackColor = System.Drawing.Color.Transparent;
            this.lblCodigoConcepto.Location = new System.Drawing.Point(506, 192);
            this.lblCodigoConcepto.Name = "lblCodigoConcepto";
            this.lblCodigoConcepto.Size = new System.Drawing.Size(89, 13);
            this.lblCodigoConcepto.TabIndex = 97;
            this.lblCodigoConcepto.Text = "Código Concepto";
            // 
            // frmConfiguracionFacturasContpaq
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(960, 393);
            this.Controls.Add(this.txtNombreEquipo);
            this.Controls.Add(this.lblNombreEquipo);
            this.Controls.Add(this.radioWs);
            this.Controls.Add(this.radioLocal);
            this.Controls.Add(this.lblRutas);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.btnGuardar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConfiguracionFacturasContpaq";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Configuración para Emisión de Facturas";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmConfiguracionFacturasContpaq_FormClosing);
            this.Load += new System.EventHandler(this.frmConfiguracionFacturasContpaq_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnGuardar;
        private System.Windows.Forms.Label lblRutas;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox txtRutaEmpresa;
        private System.Windows.Forms.Label lblRutaEjecutables;
        private System.Windows.Forms.TextBox txtRutaEjecutables;
        private System.Windows.Forms.Label lblRutaComprobantes;
        private System.Windows.Forms.TextBox txtRutaComprobantes;
        private System.Windows.Forms.Label lblClavePrivadaEmpresa;
        private System.Windows.Forms.TextBox txtClavePrivadaEmpresa;
        private System.Windows.Forms.Label lblSdkClave;
        private System.Windows.Forms.TextBox txtSdkClave;
        private System.Windows.Forms.Label lblSdkUsuario;
        private System.Windows.Forms.TextBox txtSdkUsuario;
        private System.Windows.Forms.Label lblRutaReporte;
        private System.Windows.Forms.TextBox txtRutaReporte;
        private System.Windows.Forms.Label lblSerie;
        private System.Windows.Forms.TextBox txtSerie;
        private System.Windows.Forms.Label lblUrlServicio;
        private System.Windows.Forms.TextBox txtUrlServicio;
        private System.Windows.Forms.RadioButton radioLocal;
        private System.Windows.Forms.RadioButton radioWs;
        private System.Windows.Forms.TextBox txtNombreEquipo;
        private System.Windows.Forms.Label lblNombreEquipo;
        private System.Windows.Forms.Button btnAbrirSdk;
        private System.Windows.Forms.Label lblEmpresas;
        private System.Windows.Forms.ComboBox cboEmpresas;
        private System.Windows.Forms.ComboBox cboConceptos;
        private System.Windows.Forms.Label lblCodigoConcepto;
    }
}
