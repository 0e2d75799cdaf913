namespace Presentation.Formularios
{
    partial class frmAgregarEditarDomicilio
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAgregarEditarDomicilio));
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtUrlMaps = new System.Windows.Forms.TextBox();
            this.btnAbrirMaps = new System.Windows.Forms.Button();
            this.chkEsEmpresa = new System.Windows.Forms.CheckBox();
            this.lblEstatus = new System.Windows.Forms.Label();
            this.chkActivo = new System.Windows.Forms.CheckBox();
            this.btnSeleccionarColonia = new System.Windows.Forms.Button();
            this.cboColonia = new System.Windows.Forms.ComboBox();
            this.lblColonia = new System.Windows.Forms.Label();
            this.cboMunicipio = new System.Windows.Forms.ComboBox();
            this.lblMunicipio = new System.Windows.Forms.Label();
            this.cboEstado = new System.Windows.Forms.ComboBox();
            this.lblEstado = new System.Windows.Forms.Label();
            this.txtReferencias = new System.Windows.Forms.TextBox();
            this.lblReferencias = new System.Windows.Forms.Label();
            this.txtEntrecalles = new System.Windows.Forms.TextBox();
            this.lblEntrecalles = new System.Windows.Forms.Label();
            this.txtNumero = new System.Windows.Forms.TextBox();
            this.lblNumero = new System.Windows.Forms.Label();
            this.txtCalle = new System.Windows.Forms.TextBox();
            this.lblCalle = new System.Windows.Forms.Label();
            this.btnGuardar = new System.Windows.Forms.Button();
            this.gbDatosContacto = new System.Windows.Forms.GroupBox();
            this.txtRecibe = new System.Windows.Forms.TextBox();
            this.lblRecibe = new System.Windows.Forms.Label();
            this.txtCelular = new System.Windows.Forms.TextBox();
            this.lblCelular = new System.Windows.Forms.Label();
            this.txtTelefono = new System.Windows.Forms.TextBox();
            this.lblTelefono = new System.Windows.Forms.Label();
            this.txtClienteContacto = new System.Windows.Forms.TextBox();
            this.lblContactoCliente = new System.Windows.Forms.Label();
            this.lblComentariosRemision = new System.Windows.Forms.Label();
            this.txtComentariosDomicilio = new System.Windows.Forms.TextBox();
            this.panel1.SuspendLayout();
            this.gbDatosContacto.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.txtUrlMaps);
            this.panel1.Controls.Add(this.btnAbrirMaps);
            this.panel1.Controls.Add(this.chkEsEmpresa);
            this.panel1.Controls.Add(this.lblEstatus);
            this.panel1.Controls.Add(this.chkActivo);
            this.panel1.Controls.Add(this.btnSeleccionarColonia);
            this.panel1.Controls.Add(this.cboColonia);
            this.panel1.Controls.Add(this.lblColonia);
            this.panel1.Controls.Add(this.cboMunicipio);
            this.panel1.Controls.Add(this.lblMunicipio);
            this.panel1.Controls.Add(this.cboEstado);
            this.panel1.Controls.Add(this.lblEstado);
            this.panel1.Controls.Add(this.txtReferencias);
            this.panel1.Controls.Add(this.lblReferencias);
            this.panel1.Controls.Add(this.txtEntrecalles);
            this.panel1.Controls.Add(this.lblEntrecalles);
            this.panel1.Controls.Add(this.txtNumero);
            this.panel1.Controls.Add(this.lblNumero);
            this.panel1.Controls.Add(this.txtCalle);
            this.panel1.Controls.Add(this.lblCalle);
            this.panel1.Location = new System.Drawing.Point(9, 8);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(634, 331);
            this.panel1.TabIndex = 12;
            this.panel1.TabStop = true;
            // 
            // txtUrlMaps
            // 
            this.txtUrlMaps.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtUrlMaps.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtUrlMaps.Location = new System.Drawing.Point(9, 265);
            this.txtUrlMaps.MaxLength = 1200;
            this.txtUrlMaps.Name = "txtUrlMaps";
            this.txtUrlMaps.Size = new System.Drawing.Size(612, 24);
            this.txtUrlMaps.TabIndex = 103;
            // 
            // btnAbrirMaps
            // 
            this.btnAbrirMaps.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAbrirMaps.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnAbrirMaps.Image = ((System.Drawing.Image)(resources.GetObject("btnAbrirMaps.Image")));
            this.btnAbrirMaps.Location = new System.Drawing.Point(9, 228);
            this.btnAbrirMaps.Name = "btnAbrirMaps";
            this.btnAbrirMaps.Size = new System.Drawing.Size(612, 31);
            this.btnAbrirMaps.TabIndex = 104;
            this.btnAbrirMaps.TabStop = false;
            this.btnAbrirMaps.Text = "Abrir Maps";
            this.btnAbrirMaps.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAbrirMaps.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAbrirMaps.UseVisualStyleBackColor = true;
            this.btnAbrirMaps.Click += new System.EventHandler(this.btnAbrirMaps_Click);
            // 
            // chkEsEmpresa
            // 
            this.chkEsEmpresa.AutoSize = true;
            this.chkEsEmpresa.BackColor = System.Drawing.Color.Transparent;
            this.chkEsEmpresa.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkEsEmpresa.Font = new System.Drawing.Font("Arial Black", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkEsEmpresa.Location = new System.Drawing.Point(436, 195);
            this.chkEsEmpresa.Name = "chkEsEmpresa";
            this.chkEsEmpresa.Size = new System.Drawing.Size(185, 26);
            this.chkEsEmpresa.TabIndex = 102;
            this.chkEsEmpresa.TabStop = false;
            this.chkEsEmpresa.Text = "Dirección Empresa";
            this.chkEsEmpresa.UseVisualStyleBackColor = false;
            // 
            // lblEstatus
            // 
            this.lblEstatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblEstatus.BackColor = System.Drawing.Color.Goldenrod;
            this.lblEstatus.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.lblEstatus.ForeColor = System.Drawing.Color.Black;
            this.lblEstatus.Location = new System.Drawing.Point(92, 299);
            this.lblEstatus.Name = "lblEstatus";
            this.lblEstatus.Size = new System.Drawing.Size(530, 24);
            this.lblEstatus.TabIndex = 101;
            this.lblEstatus.Text = "La Dirección Principal no se puede eliminar";
            this.lblEstatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblEstatus.Visible = false;
            // 
            // chkActivo
            // 
            this.chkActivo.AutoSize = true;
            this.chkActivo.BackColor = System.Drawing.Color.Transparent;
            this.chkActivo.Checked = true;
            this.chkActivo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkActivo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkActivo.Font = new System.Drawing.Font("Arial Black", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkActivo.Location = new System.Drawing.Point(10, 298);
            this.chkActivo.Name = "chkActivo";
            this.chkActivo.Size = new System.Drawing.Size(82, 26);
            this.chkActivo.TabIndex = 42;
            this.chkActivo.TabStop = false;
            this.chkActivo.Text = "Activo";
            this.chkActivo.UseVisualStyleBackColor = false;
            // 
            // btnSeleccionarColonia
            // 
            this.btnSeleccionarColonia.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSeleccionarColonia.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnSeleccionarColonia.Image = ((System.Drawing.Image)(resources.GetObject("btnSeleccionarColonia.Image")));
            this.btnSeleccionarColonia.Location = new System.Drawing.Point(9, 98);
            this.btnSeleccionarColonia.Name = "btnSeleccionarColonia";
            this.btnSeleccionarColonia.Size = new System.Drawing.Size(612, 31);
            this.btnSeleccionarColonia.TabIndex = 41;
            this.btnSeleccionarColonia.TabStop = false;
            this.btnSeleccionarColonia.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnSeleccionarColonia.UseVisualStyleBackColor = true;
            this.btnSeleccionarColonia.Click += new System.EventHandler(this.btnSeleccionarColonia_Click);
            // 
            // cboColonia
            // 
            this.cboColonia.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboColonia.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboColonia.FormattingEnabled = true;
            this.cboColonia.Location = new System.Drawing.Point(10, 197);
            this.cboColonia.Name = "cboColonia";
            this.cboColonia.Size = new System.Drawing.Size(410, 24);
            this.cboColonia.TabIndex = 18;
            // 
            // lblColonia
            // 
            this.lblColonia.AutoSize = true;
            this.lblColonia.BackColor = System.Drawing.Color.Transparent;
            this.lblColonia.Location = new System.Drawing.Point(7, 181);
            this.lblColonia.Name = "lblColonia";
            this.lblColonia.Size = new System.Drawing.Size(42, 13);
            this.lblColonia.TabIndex = 39;
            this.lblColonia.Text = "Colonia";
            // 
            // cboMunicipio
            // 
            this.cboMunicipio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMunicipio.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboMunicipio.FormattingEnabled = true;
            this.cboMunicipio.Location = new System.Drawing.Point(322, 148);
            this.cboMunicipio.Name = "cboMunicipio";
            this.cboMunicipio.Size = new System.Drawing.Size(300, 24);
            this.cboMunicipio.TabIndex = 17;
            this.cboMunicipio.SelectedIndexChanged += new System.EventHandler(this.cboMunicipio_SelectedIndexChanged);
            // 
            // lblMunicipio
            // 
            this.lblMunicipio.AutoSize = true;
            this.lblMunicipio.BackColor = System.Drawing.Color.Transparent;
            this.lblMunicipio.Location = new System.Drawing.Point(319, 132);
            this.lblMunicipio.Name = "lblMunicipio";
            this.lblMunicipio.Size = new System.Drawing.Size(52, 13);
            this.lblMunicipio.TabIndex = 37;
            this.lblMunicipio.Text = "Municipio";
            // 
            // cboEstado
            // 
            this.cboEstado.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEstado.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboEstado.FormattingEnabled = true;
            this.cboEstado.Location = new System.Drawing.Point(10, 148);
            this.cboEstado.Name = "cboEstado";
            this.cboEstado.Size = new System.Drawing.Size(300, 24);
            this.cboEstado.TabIndex = 16;
            this.cboEstado.SelectedIndexChanged += new System.EventHandler(this.cboEstado_SelectedIndexChanged);
            // 
            // lblEstado
            // 
            this.lblEstado.AutoSize = true;
            this.lblEstado.BackColor = System.Drawing.Color.Transparent;
            this.lblEstado.Location = new System.Drawing.Point(7, 132);
            this.lblEstado.Name = "lblEstado";
            this.lblEstado.Size = new System.Drawing.Size(40, 13);
            this.lblEstado.TabIndex = 35;
            this.lblEstado.Text = "Estado";
            // 
            // txtReferencias
            // 
            this.txtReferencias.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtReferencias.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtReferencias.Location = new System.Drawing.Point(322, 67);
            this.txtReferencias.MaxLength = 45;
            this.txtReferencias.Name = "txtReferencias";
            this.txtReferencias.Size = new System.Drawing.Size(300, 24);
            this.txtReferencias.TabIndex = 15;
            // 
            // lblReferencias
            // 
            this.lblReferencias.AutoSize = true;
            this.lblReferencias.BackColor = System.Drawing.Color.Transparent;
            this.lblReferencias.Location = new System.Drawing.Point(319, 51);
            this.lblReferencias.Name = "lblReferencias";
            this.lblReferencias.Size = new System.Drawing.Size(64, 13);
            this.lblReferencias.TabIndex = 31;
            this.lblReferencias.Text = "Referencias";
            // 
            // txtEntrecalles
            // 
            this.txtEntrecalles.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtEntrecalles.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtEntrecalles.Location = new System.Drawing.Point(10, 67);
            this.txtEntrecalles.MaxLength = 45;
            this.txtEntrecalles.Name = "txtEntrecalles";
            this.txtEntrecalles.Size = new System.Drawing.Size(300, 24);
            this.txtEntrecalles.TabIndex = 14;
            // 
            // lblEntrecalles
            // 
            this.lblEntrecalles.AutoSize = true;
            this.lblEntrecalles.BackColor = System.Drawing.Color.Transparent;
            this.lblEntrecalles.Location = new System.Drawing.Point(7, 51);
            this.lblEntrecalles.Name = "lblEntrecalles";
            this.lblEntrecalles.Size = new System.Drawing.Size(59, 13);
            this.lblEntrecalles.TabIndex = 29;
            this.lblEntrecalles.Text = "Entrecalles";
            // 
            // txtNumero
            // 
            this.txtNumero.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtNumero.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtNumero.Location = new System.Drawing.Point(531, 21);
            this.txtNumero.MaxLength = 10;
            this.txtNumero.Name = "txtNumero";
            this.txtNumero.Size = new System.Drawing.Size(91, 24);
            this.txtNumero.TabIndex = 13;
            // 
            // lblNumero
            // 
            this.lblNumero.AutoSize = true;
            this.lblNumero.BackColor = System.Drawing.Color.Transparent;
            this.lblNumero.Location = new System.Drawing.Point(528, 5);
            this.lblNumero.Name = "lblNumero";
            this.lblNumero.Size = new System.Drawing.Size(44, 13);
            this.lblNumero.TabIndex = 13;
            this.lblNumero.Text = "Número";
            // 
            // txtCalle
            // 
            this.txtCalle.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtCalle.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtCalle.Location = new System.Drawing.Point(10, 21);
            this.txtCalle.MaxLength = 90;
            this.txtCalle.Name = "txtCalle";
            this.txtCalle.Size = new System.Drawing.Size(515, 24);
            this.txtCalle.TabIndex = 12;
            // 
            // lblCalle
            // 
            this.lblCalle.AutoSize = true;
            this.lblCalle.BackColor = System.Drawing.Color.Transparent;
            this.lblCalle.Location = new System.Drawing.Point(7, 5);
            this.lblCalle.Name = "lblCalle";
            this.lblCalle.Size = new System.Drawing.Size(30, 13);
            this.lblCalle.TabIndex = 9;
            this.lblCalle.Text = "Calle";
            // 
            // btnGuardar
            // 
            this.btnGuardar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGuardar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnGuardar.Image = ((System.Drawing.Image)(resources.GetObject("btnGuardar.Image")));
            this.btnGuardar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGuardar.Location = new System.Drawing.Point(527, 523);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(116, 41);
            this.btnGuardar.TabIndex = 24;
            this.btnGuardar.Text = "&Guardar";
            this.btnGuardar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGuardar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnGuardar.UseVisualStyleBackColor = true;
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            // 
            // gbDatosContacto
            // 
            this.gbDatosContacto.Controls.Add(this.txtRecibe);
            this.gbDatosContacto.Controls.Add(this.lblRecibe);
            this.gbDatosContacto.Controls.Add(this.txtCelular);
            this.gbDatosContacto.Controls.Add(this.lblCelular);
            this.gbDatosContacto.Controls.Add(this.txtTelefono);
            this.gbDatosContacto.Controls.Add(this.lblTelefono);
            this.gbDatosContacto.Controls.Add(this.txtClienteContacto);
            this.gbDatosContacto.Controls.Add(this.lblContactoCliente);
            this.gbDatosContacto.Location = new System.Drawing.Point(9, 346);
            this.gbDatosContacto.Name = "gbDatosContacto";
            this.gbDatosContacto.Size = new System.Drawing.Size(634, 89);
            this.gbDatosContacto.TabIndex = 23;
            this.gbDatosContacto.TabStop = false;
            this.gbDatosContacto.Text = "Datos de contacto para el domicilio";
            // 
            // txtRecibe
            // 
            this.txtRecibe.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtRecibe.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtRecibe.Location = new System.Drawing.Point(442, 52);
            this.txtRecibe.MaxLength = 56;
            this.txtRecibe.Name = "txtRecibe";
            this.txtRecibe.Size = new System.Drawing.Size(181, 24);
            this.txtRecibe.TabIndex = 22;
            // 
            // lblRecibe
            // 
            this.lblRecibe.AutoSize = true;
            this.lblRecibe.BackColor = System.Drawing.Color.Transparent;
            this.lblRecibe.Location = new System.Drawing.Point(397, 59);
            this.lblRecibe.Name = "lblRecibe";
            this.lblRecibe.Size = new System.Drawing.Size(41, 13);
            this.lblRecibe.TabIndex = 23;
            this.lblRecibe.Text = "Recibe";
            // 
            // txtCelular
            // 
            this.txtCelular.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtCelular.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtCelular.Location = new System.Drawing.Point(253, 52);
            this.txtCelular.MaxLength = 12;
            this.txtCelular.Name = "txtCelular";
            this.txtCelular.Size = new System.Drawing.Size(140, 24);
            this.txtCelular.TabIndex = 21;
            // 
            // lblCelular
            // 
            this.lblCelular.AutoSize = true;
            this.lblCelular.BackColor = System.Drawing.Color.Transparent;
            this.lblCelular.Location = new System.Drawing.Point(208, 59);
            this.lblCelular.Name = "lblCelular";
            this.lblCelular.Size = new System.Drawing.Size(39, 13);
            this.lblCelular.TabIndex = 21;
            this.lblCelular.Text = "Celular";
            // 
            // txtTelefono
            // 
            this.txtTelefono.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtTelefono.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtTelefono.Location = new System.Drawing.Point(62, 52);
            this.txtTelefono.MaxLength = 12;
            this.txtTelefono.Name = "txtTelefono";
            this.txtTelefono.Size = new System.Drawing.Size(140, 24);
            this.txtTelefono.TabIndex = 20;
            // 
            // lblTelefono
            // 
            this.lblTelefono.AutoSize = true;
            this.lblTelefono.BackColor = System.Drawing.Color.Transparent;
            this.lblTelefono.Location = new System.Drawing.Point(8, 59);
            this.lblTelefono.Name = "lblTelefono";
            this.lblTelefono.Size = new System.Drawing.Size(49, 13);
            this.lblTelefono.TabIndex = 20;
            this.lblTelefono.Text = "Teléfono";
            // 
            // txtClienteContacto
            // 
            this.txtClienteContacto.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtClienteContacto.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtClienteContacto.Location = new System.Drawing.Point(62, 19);
            this.txtClienteContacto.MaxLength = 90;
            this.txtClienteContacto.Name = "txtClienteContacto";
            this.txtClienteContacto.Size = new System.Drawing.Size(562, 24);
            this.txtClienteContacto.TabIndex = 19;
            // 
            // lblContactoCliente
            // 
            this.lblContactoCliente.AutoSize = true;
            this.lblContactoCliente.BackColor = System.Drawing.Color.Transparent;
            this.lblContactoCliente.Location = new System.Drawing.Point(8, 26);
            this.lblContactoCliente.Name = "lblContactoCliente";
            this.lblContactoCliente.Size = new System.Drawing.Size(39, 13);
            this.lblContactoCliente.TabIndex = 13;
            this.lblContactoCliente.Text = "Cliente";
            // 
            // lblComentariosRemision
            // 
            this.lblComentariosRemision.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblComentariosRemision.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.lblComentariosRemision.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.lblComentariosRemision.ForeColor = System.Drawing.Color.Black;
            this.lblComentariosRemision.Location = new System.Drawing.Point(9, 444);
            this.lblComentariosRemision.Name = "lblComentariosRemision";
            this.lblComentariosRemision.Size = new System.Drawing.Size(634, 24);
            this.lblComentariosRemision.TabIndex = 105;
            this.lblComentariosRemision.Text = "Comentarios del domicilio";
            this.lblComentariosRemision.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtComentariosDomicilio
            // 
            this.txtComentariosDomicilio.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtComentariosDomicilio.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtComentariosDomicilio.Location = new System.Drawing.Point(9, 472);
            this.txtComentariosDomicilio.MaxLength = 400;
            this.txtComentariosDomicilio.Multiline = true;
            this.txtComentariosDomicilio.Name = "txtComentariosDomicilio";
            this.txtComentariosDomicilio.Size = new System.Drawing.Size(634, 45);
            this.txtComentariosDomicilio.TabIndex = 23;
            // 
            // frmAgregarEditarDomicilio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(649, 570);
            this.Controls.Add(this.txtComentariosDomicilio);
            this.Controls.Add(this.lblComentariosRemision);
            this.Controls.Add(this.gbDatosContacto);
            this.Controls.Add(this.btnGuardar);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAgregarEditarDomicilio";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Agregar/Editar Domicilio";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.gbDatosContacto.ResumeLayout(false);
            this.gbDatosContacto.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox cboColonia;
        private System.Windows.Forms.Label lblColonia;
        private System.Windows.Forms.ComboBox cboMunicipio;
        private System.Windows.Forms.Label lblMunicipio;
        private System.Windows.Forms.ComboBox cboEstado;
        private System.Windows.Forms.Label lblEstado;
        private System.Windows.Forms.TextBox txtReferencias;
        private System.Windows.Forms.Label lblReferencias;
        private System.Windows.Forms.TextBox txtEntrecalles;
        private System.Windows.Forms.Label lblEntrecalles;
        private System.Windows.Forms.TextBox txtNumero;
        private System.Windows.Forms.Label lblNumero;
        private System.Windows.Forms.TextBox txtCalle;
        private System.Windows.Forms.Label lblCalle;
        private System.Windows.Forms.Button btnGuardar;
        private System.Windows.Forms.Button btnSeleccionarColonia;
        private System.Windows.Forms.CheckBox chkActivo;
        private System.Windows.Forms.Label lblEstatus;
        private System.Windows.Forms.CheckBox chkEsEmpresa;
        private System.Windows.Forms.GroupBox gbDatosContacto;
        private System.Windows.Forms.TextBox txtClienteContacto;
        private System.Windows.Forms.Label lblContactoCliente;
        private System.Windows.Forms.TextBox txtCelular;
        private System.Windows.Forms.Label lblCelular;
        private System.Windows.Forms.TextBox txtTelefono;
        private System.Windows.Forms.Label lblTelefono;
        private System.Windows.Forms.TextBox txtRecibe;
        private System.Windows.Forms.Label lblRecibe;
        private System.Windows.Forms.TextBox txtUrlMaps;
        private System.Windows.Forms.Button btnAbrirMaps;
        private System.Windows.Forms.Label lblComentariosRemision;
        private System.Windows.Forms.TextBox txtComentariosDomicilio;
    }
}
