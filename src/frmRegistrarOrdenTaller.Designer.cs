namespace Presentation.Formularios
{
    partial class frmRegistrarOrdenTaller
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRegistrarOrdenTaller));
            this.layoutBotones = new System.Windows.Forms.FlowLayoutPanel();
            this.btnGuardar = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblUsuario = new System.Windows.Forms.Label();
            this.lblUsuarioCreacion = new System.Windows.Forms.Label();
            this.lblFechaCreacion = new System.Windows.Forms.Label();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.txtTelefono = new System.Windows.Forms.TextBox();
            this.lblTelefono = new System.Windows.Forms.Label();
            this.cboChofer = new System.Windows.Forms.ComboBox();
            this.lblChofer = new System.Windows.Forms.Label();
            this.txtCamion = new System.Windows.Forms.TextBox();
            this.txtNumeroUnidad = new System.Windows.Forms.TextBox();
            this.lblNumeroUnidad = new System.Windows.Forms.Label();
            this.txtNumeroReporte = new System.Windows.Forms.TextBox();
            this.lblTitulo = new System.Windows.Forms.Label();
            this.panelLugar = new System.Windows.Forms.Panel();
            this.chkNoOrillado = new System.Windows.Forms.CheckBox();
            this.chkCargado = new System.Windows.Forms.CheckBox();
            this.txtUbicacion = new System.Windows.Forms.TextBox();
            this.lblUbicacion = new System.Windows.Forms.Label();
            this.radioRuta = new System.Windows.Forms.RadioButton();
            this.radioSucursal = new System.Windows.Forms.RadioButton();
            this.lblLugar = new System.Windows.Forms.Label();
            this.panelFallas = new System.Windows.Forms.Panel();
            this.lblComentarios = new System.Windows.Forms.Label();
            this.txtComentarios = new System.Windows.Forms.TextBox();
            this.lblPosibleFalla = new System.Windows.Forms.Label();
            this.cboPosiblesFallas = new System.Windows.Forms.ComboBox();
            this.lblFallaGeneral = new System.Windows.Forms.Label();
            this.cboFallaGeneral = new System.Windows.Forms.ComboBox();
            this.lblTipoFalla = new System.Windows.Forms.Label();
            this.layoutBotones.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelHeader.SuspendLayout();
            this.panelLugar.SuspendLayout();
            this.panelFallas.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutBotones
            // 
            this.layoutBotones.Controls.Add(this.btnGuardar);
            this.layoutBotones.Controls.Add(this.panel2);
            this.layoutBotones.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutBotones.Location = new System.Drawing.Point(0, 0);
            this.layoutBotones.Name = "layoutBotones";
            this.layoutBotones.Size = new System.Drawing.Size(568, 45);
            this.layoutBotones.TabIndex = 0;
            this.layoutBotones.TabStop = true;
            // 
            // btnGuardar
            // 
            this.btnGuardar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGuardar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnGuardar.Image = ((System.Drawing.Image)(resources.GetObject("btnGuardar.Image")));
            this.btnGuardar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGuardar.Location = new System.Drawing.Point(3, 3);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(112, 39);
            this.btnGuardar.TabIndex = 13;
            this.btnGuardar.Text = "Guardar";
            this.btnGuardar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGuardar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnGuardar.UseVisualStyleBackColor = true;
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblUsuario);
            this.panel2.Controls.Add(this.lblUsuarioCreacion);
            this.panel2.Controls.Add(this.lblFechaCreacion);
            this.panel2.Location = new System.Drawing.Point(121, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(395, 39);
            this.panel2.TabIndex = 136;
            // 
            // lblUsuario
            // 
            this.lblUsuario.BackColor = System.Drawing.SystemColors.Control;
            this.lblUsuario.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUsuario.Location = new System.Drawing.Point(5, 8);
            this.lblUsuario.Name = "lblUsuario";
            this.lblUsuario.Size = new System.Drawing.Size(73, 22);
            this.lblUsuario.TabIndex = 153;
            this.lblUsuario.Text = "USUARIO:";
            this.lblUsuario.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUsuarioCreacion
            // 
            this.lblUsuarioCreacion.BackColor = System.Drawing.SystemColors.Control;
            this.lblUsuarioCreacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUsuarioCreacion.Location = new System.Drawing.Point(87, 8);
            this.lblUsuarioCreacion.Name = "lblUsuarioCreacion";
            this.lblUsuarioCreacion.Size = new System.Drawing.Size(122, 22);
            this.lblUsuarioCreacion.TabIndex = 152;
            this.lblUsuarioCreacion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblFechaCreacion
            // 
            this.lblFechaCreacion.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lblFechaCreacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblFechaCreacion.Location = new System.Drawing.Point(215, 6);
            this.lblFechaCreacion.Name = "lblFechaCreacion";
            this.lblFechaCreacion.Size = new System.Drawing.Size(171, 27);
            this.lblFechaCreacion.TabIndex = 149;
            this.lblFechaCreacion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelHeader
            // 
            this.panelHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelHeader.Controls.Add(this.txtTelefono);
            this.panelHeader.Controls.Add(this.lblTelefono);
            this.panelHeader.Controls.Add(this.cboChofer);
            this.panelHeader.Controls.Add(this.lblChofer);
            this.panelHeader.Controls.Add(this.txtCamion);
            this.panelHeader.Controls.Add(this.txtNumeroUnidad);
            this.panelHeader.Controls.Add(this.lblNumeroUnidad);
            this.panelHeader.Controls.Add(this.txtNumeroReporte);
            this.panelHeader.Controls.Add(this.lblTitulo);
            this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeader.Location = new System.Drawing.Point(0, 45);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(568, 100);
            this.panelHeader.TabIndex = 145;
            // 
            // txtTelefono
            // 
            this.txtTelefono.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.txtTelefono.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.txtTelefono.Location = new System.Drawing.Point(429, 63);
            this.txtTelefono.MaxLength = 10;
            this.txtTelefono.Name = "txtTelefono";
            this.txtTelefono.Size = new System.Drawing.Size(131, 26);
            this.txtTelefono.TabIndex = 4;
            this.txtTelefono.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblTelefono
            // 
            this.lblTelefono.AutoSize = true;
            this.lblTelefono.BackColor = System.Drawing.SystemColors.Control;
            this.lblTelefono.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTelefono.Location = new System.Drawing.Point(343, 68);
            this.lblTelefono.Name = "lblTelefono";
            this.lblTelefono.Size = new System.Drawing.Size(80, 16);
            this.lblTelefono.TabIndex = 157;
            this.lblTelefono.Text = "TELEFONO";
            this.lblTelefono.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboChofer
            // 
            this.cboChofer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboChofer.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboChofer.FormattingEnabled = true;
            this.cboChofer.Location = new System.Drawing.Point(70, 64);
            this.cboChofer.Name = "cboChofer";
            this.cboChofer.Size = new System.Drawing.Size(269, 24);
            this.cboChofer.TabIndex = 3;
            // 
            // lblChofer
            // 
            this.lblChofer.AutoSize = true;
            this.lblChofer.BackColor = System.Drawing.SystemColors.Control;
            this.lblChofer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChofer.Location = new System.Drawing.Point(4, 68);
            this.lblChofer.Name = "lblChofer";
            this.lblChofer.Size = new System.Drawing.Size(64, 16);
            this.lblChofer.TabIndex = 155;
            this.lblChofer.Text = "CHOFER";
            this.lblChofer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCamion
            // 
            this.txtCamion.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.txtCamion.Enabled = false;
            this.txtCamion.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCamion.Location = new System.Drawing.Point(153, 26);
            this.txtCamion.MaxLength = 100;
            this.txtCamion.Name = "txtCamion";
            this.txtCamion.Size = new System.Drawing.Size(325, 29);
            this.txtCamion.TabIndex = 1;
            // 
            // txtNumeroUnidad
            // 
            this.txtNumeroUnidad.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.txtNumeroUnidad.Enabled = false;
            this.txtNumeroUnidad.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNumeroUnidad.Location = new System.Drawing.Point(70, 26);
            this.txtNumeroUnidad.MaxLength = 10;
            this.txtNumeroUnidad.Name = "txtNumeroUnidad";
            this.txtNumeroUnidad.Size = new System.Drawing.Size(80, 29);
            this.txtNumeroUnidad.TabIndex = 0;
            this.txtNumeroUnidad.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblNumeroUnidad
            // 
            this.lblNumeroUnidad.AutoSize = true;
            this.lblNumeroUnidad.BackColor = System.Drawing.SystemColors.Control;
            this.lblNumeroUnidad.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumeroUnidad.Location = new System.Drawing.Point(4, 32);
            this.lblNumeroUnidad.Name = "lblNumeroUnidad";
            this.lblNumeroUnidad.Size = new System.Drawing.Size(60, 16);
            this.lblNumeroUnidad.TabIndex = 150;
            this.lblNumeroUnidad.Text = "UNIDAD";
            this.lblNumeroUnidad.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtNumeroReporte
            // 
            this.txtNumeroReporte.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.txtNumeroReporte.Enabled = false;
            this.txtNumeroReporte.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNumeroReporte.Location = new System.Drawing.Point(484, 26);
            this.txtNumeroReporte.MaxLength = 5;
            this.txtNumeroReporte.Name = "txtNumeroReporte";
            this.txtNumeroReporte.Size = new System.Drawing.Size(76, 29);
            this.txtNumeroReporte.TabIndex = 2;
            this.txtNumeroReporte.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblTitulo
            // 
            this.lblTitulo.BackColor = System.Drawing.Color.LightGray;
            this.lblTitulo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitulo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitulo.Location = new System.Drawing.Point(0, 0);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(566, 22);
            this.lblTitulo.TabIndex = 133;
            this.lblTitulo.Text = "REPORTE DE UNIDADES";
            this.lblTitulo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelLugar
            // 
            this.panelLugar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelLugar.Controls.Add(this.chkNoOrillado);
            this.panelLugar.Controls.Add(this.chkCargado);
            this.panelLugar.Controls.Add(this.txtUbicacion);
            this.panelLugar.Controls.Add(this.lblUbicacion);
            this.panelLugar.Controls.Add(this.radioRuta);
            this.panelLugar.Controls.Add(this.radioSucursal);
            this.panelLugar.Controls.Add(this.lblLugar);
            this.panelLugar.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelLugar.Location = new System.Drawing.Point(0, 145);
            this.panelLugar.Name = "panelLugar";
            this.panelLugar.Size = new System.Drawing.Size(568, 128);
            this.panelLugar.TabIndex = 146;
            // 
            // chkNoOrillado
            // 
            this.chkNoOrillado.AutoSize = true;
            this.chkNoOrillado.BackColor = System.Drawing.Color.Transparent;
            this.chkNoOrillado.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkNoOrillado.Enabled = false;
            this.chkNoOrillado.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F);
            this.chkNoOrillado.Location = new System.Drawing.Point(313, 91);
            this.chkNoOrillado.Name = "chkNoOrillado";
            this.chkNoOrillado.Size = new System.Drawing.Size(128, 29);
            this.chkNoOrillado.TabIndex = 9;
            this.chkNoOrillado.Text = "No Orillado";
            this.chkNoOrillado.UseVisualStyleBackColor = false;
            // 
            // chkCargado
            // 
            this.chkCargado.AutoSize = true;
            this.chkCargado.BackColor = System.Drawing.Color.Transparent;
            this.chkCargado.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkCargado.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F);
            this.chkCargado.Location = new System.Drawing.Point(113, 91);
            this.chkCargado.Name = "chkCargado";
            this.chkCargado.Size = new System.Drawing.Size(107, 29);
            this.chkCargado.TabIndex = 8;
            this.chkCargado.Text = "Cargado";
            this.chkCargado.UseVisualStyleBackColor = false;
            // 
            // txtUbicacion
            // 
            this.txtUbicacion.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.txtUbicacion.Enabled = false;
            this.txtUbicacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.txtUbicacion.Location = new System.Drawing.Point(88, 61);
            this.txtUbicacion.MaxLength = 1200;
            this.txtUbicacion.Name = "txtUbicacion";
            this.txtUbicacion.Size = new System.Drawing.Size(472, 23);
            this.txtUbicacion.TabIndex = 7;
            // 
            // lblUbicacion
            // 
            this.lblUbicacion.BackColor = System.Drawing.SystemColors.Control;
            this.lblUbicacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUbicacion.Location = new System.Drawing.Point(4, 61);
            this.lblUbicacion.Name = "lblUbicacion";
            this.lblUbicacion.Size = new System.Drawing.Size(84, 22);
            this.lblUbicacion.TabIndex = 154;
            this.lblUbicacion.Text = "UBICACIÓN:";
            this.lblUbicacion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // radioRuta
            // 
            this.radioRuta.AutoSize = true;
            this.radioRuta.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F);
            this.radioRuta.Location = new System.Drawing.Point(313, 25);
            this.radioRuta.Name = "radioRuta";
            this.radioRuta.Size = new System.Drawing.Size(99, 29);
            this.radioRuta.TabIndex = 6;
            this.radioRuta.Text = "En Ruta";
            this.radioRuta.UseVisualStyleBackColor = true;
            this.radioRuta.CheckedChanged += new System.EventHandler(this.radioRuta_CheckedChanged);
            // 
            // radioSucursal
            // 
            this.radioSucursal.AutoSize = true;
            this.radioSucursal.Checked = true;
            this.radioSucursal.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F);
            this.radioSucursal.Location = new System.Drawing.Point(113, 25);
            this.radioSucursal.Name = "radioSucursal";
            this.radioSucursal.Size = new System.Drawing.Size(136, 29);
            this.radioSucursal.TabIndex = 5;
            this.radioSucursal.TabStop = true;
            this.radioSucursal.Text = "En Sucursal";
            this.radioSucursal.UseVisualStyleBackColor = true;
            this.radioSucursal.CheckedChanged += new System.EventHandler(this.radioSucursal_CheckedChanged);
            // 
            // lblLugar
            // 
            this.lblLugar.BackColor = System.Drawing.Color.LightSalmon;
            this.lblLugar.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblLugar.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLugar.Location = new System.Drawing.Point(0, 0);
            this.lblLugar.Name = "lblLugar";
            this.lblLugar.Size = new System.Drawing.Size(566, 22);
            this.lblLugar.TabIndex = 133;
            this.lblLugar.Text = "LUGAR";
            this.lblLugar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelFallas
            // 
            this.panelFallas.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelFallas.Controls.Add(this.lblComentarios);
            this.panelFallas.Controls.Add(this.txtComentarios);
            this.panelFallas.Controls.Add(this.lblPosibleFalla);
            this.panelFallas.Controls.Add(this.cboPosiblesFallas);
            this.panelFallas.Controls.Add(this.lblFallaGeneral);
            this.panelFallas.Controls.Add(this.cboFallaGeneral);
            this.panelFallas.Controls.Add(this.lblTipoFalla);
            this.panelFallas.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFallas.Location = new System.Drawing.Point(0, 273);
            this.panelFallas.Name = "panelFallas";
            this.panelFallas.Size = new System.Drawing.Size(568, 229);
            this.panelFallas.TabIndex = 147;
            // 
            // lblComentarios
            // 
            this.lblComentarios.BackColor = System.Drawing.SystemColors.Control;
            this.lblComentarios.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblComentarios.Location = new System.Drawing.Point(2, 112);
            this.lblComentarios.Name = "lblComentarios";
            this.lblComentarios.Size = new System.Drawing.Size(564, 22);
            this.lblComentarios.TabIndex = 155;
            this.lblComentarios.Text = "COMENTARIOS";
            this.lblComentarios.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtComentarios
            // 
            this.txtComentarios.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.txtComentarios.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtComentarios.Location = new System.Drawing.Point(9, 140);
            this.txtComentarios.MaxLength = 1000;
            this.txtComentarios.Multiline = true;
            this.txtComentarios.Name = "txtComentarios";
            this.txtComentarios.Size = new System.Drawing.Size(551, 81);
            this.txtComentarios.TabIndex = 12;
            // 
            // lblPosibleFalla
            // 
            this.lblPosibleFalla.BackColor = System.Drawing.SystemColors.Control;
            this.lblPosibleFalla.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPosibleFalla.Location = new System.Drawing.Point(6, 78);
            this.lblPosibleFalla.Name = "lblPosibleFalla";
            this.lblPosibleFalla.Size = new System.Drawing.Size(148, 22);
            this.lblPosibleFalla.TabIndex = 153;
            this.lblPosibleFalla.Text = "POSIBLES FALLAS";
            this.lblPosibleFalla.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboPosiblesFallas
            // 
            this.cboPosiblesFallas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPosiblesFallas.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboPosiblesFallas.FormattingEnabled = true;
            this.cboPosiblesFallas.Location = new System.Drawing.Point(160, 73);
            this.cboPosiblesFallas.Name = "cboPosiblesFallas";
            this.cboPosiblesFallas.Size = new System.Drawing.Size(400, 32);
            this.cboPosiblesFallas.TabIndex = 11;
            // 
            // lblFallaGeneral
            // 
            this.lblFallaGeneral.BackColor = System.Drawing.SystemColors.Control;
            this.lblFallaGeneral.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFallaGeneral.Location = new System.Drawing.Point(6, 40);
            this.lblFallaGeneral.Name = "lblFallaGeneral";
            this.lblFallaGeneral.Size = new System.Drawing.Size(148, 22);
            this.lblFallaGeneral.TabIndex = 151;
            this.lblFallaGeneral.Text = "FALLA GENERAL";
            this.lblFallaGeneral.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboFallaGeneral
            // 
            this.cboFallaGeneral.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFallaGeneral.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboFallaGeneral.FormattingEnabled = true;
            this.cboFallaGeneral.Location = new System.Drawing.Point(160, 35);
            this.cboFallaGeneral.Name = "cboFallaGeneral";
            this.cboFallaGeneral.Size = new System.Drawing.Size(400, 32);
            this.cboFallaGeneral.TabIndex = 10;
            this.cboFallaGeneral.SelectedIndexChanged += new System.EventHandler(this.cboFallaGeneral_SelectedIndexChanged);
            // 
            // lblTipoFalla
            // 
            this.lblTipoFalla.BackColor = System.Drawing.Color.LightSalmon;
            this.lblTipoFalla.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTipoFalla.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTipoFalla.Location = new System.Drawing.Point(0, 0);
            this.lblTipoFalla.Name = "lblTipoFalla";
            this.lblTipoFalla.Size = new System.Drawing.Size(566, 22);
            this.lblTipoFalla.TabIndex = 133;
            this.lblTipoFalla.Text = "TIPO FALLA";
            this.lblTipoFalla.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmRegistrarOrdenTaller
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(568, 512);
            this.Controls.Add(this.panelFallas);
            this.Controls.Add(this.panelLugar);
            this.Controls.Add(this.panelHeader);
            this.Controls.Add(this.layoutBotones);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRegistrarOrdenTaller";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Reporte Logistica";
            this.Load += new System.EventHandler(this.frmRegistrarOrdenTaller_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmRegistrarOrdenTaller_KeyDown);
            this.layoutBotones.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.panelLugar.ResumeLayout(false);
            this.panelLugar.PerformLayout();
            this.panelFallas.ResumeLayout(false);
            this.panelFallas.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel layoutBotones;
        private System.Windows.Forms.Button btnGuardar;
        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.Label lblTitulo;
        private System.Windows.Forms.Label lblFechaCreacion;
        private System.Windows.Forms.Label lblUsuarioCreacion;
        private System.Windows.Forms.Label lblNumeroUnidad;
        private System.Windows.Forms.Label lblUsuario;
        private System.Windows.Forms.Panel panelLugar;
        private System.Windows.Forms.Label lblLugar;
        private System.Windows.Forms.RadioButton radioRuta;
        private System.Windows.Forms.RadioButton radioSucursal;
        private System.Windows.Forms.Label lblUbicacion;
        private System.Windows.Forms.Panel panelFallas;
        private System.Windows.Forms.Label lblTipoFalla;
        private System.Windows.Forms.Label lblFallaGeneral;
        private System.Windows.Forms.ComboBox cboFallaGeneral;
        private System.Windows.Forms.Label lblPosibleFalla;
        private System.Windows.Forms.ComboBox cboPosiblesFallas;
        private System.Windows.Forms.Label lblComentarios;
        private System.Windows.Forms.CheckBox chkNoOrillado;
        private System.Windows.Forms.CheckBox chkCargado;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblChofer;
        private System.Windows.Forms.ComboBox cboChofer;
        private System.Windows.Forms.Label lblTelefono;
        private System.Windows.Forms.TextBox txtCamion;
        private System.Windows.Forms.TextBox txtTelefono;
        private System.Windows.Forms.TextBox txtNumeroReporte;
        private System.Windows.Forms.TextBox txtNumeroUnidad;
        private System.Windows.Forms.TextBox txtUbicacion;
        private System.Windows.Forms.TextBox txtComentarios;
    }
}
