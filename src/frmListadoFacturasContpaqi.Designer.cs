namespace Presentation.Formularios
{
    partial class frmListadoFacturasContpaqi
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmListadoFacturasContpaqi));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvFacturas = new System.Windows.Forms.DataGridView();
            this.layoutBotones = new System.Windows.Forms.FlowLayoutPanel();
            this.panelParametro = new System.Windows.Forms.Panel();
            this.txtFolio = new System.Windows.Forms.TextBox();
            this.lblFolio = new System.Windows.Forms.Label();
            this.lblFechaFin = new System.Windows.Forms.Label();
            this.lblFechaInicio = new System.Windows.Forms.Label();
            this.txtFechaInicio = new System.Windows.Forms.DateTimePicker();
            this.txtFechaFin = new System.Windows.Forms.DateTimePicker();
            this.btnBuscar = new System.Windows.Forms.Button();
            this.btnExportarCierre = new System.Windows.Forms.Button();
            this.btnExportarDatos = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.btnDesligar = new System.Windows.Forms.Button();
            this.btnError = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblUsuario = new System.Windows.Forms.Label();
            this.cboUsuario = new System.Windows.Forms.ComboBox();
            this.panelColumnas = new System.Windows.Forms.Panel();
            this.chkFormaPago = new System.Windows.Forms.CheckBox();
            this.chkUsuario = new System.Windows.Forms.CheckBox();
            this.chkSucursal = new System.Windows.Forms.CheckBox();
            this.chkMensaje = new System.Windows.Forms.CheckBox();
            this.chkTimbrado = new System.Windows.Forms.CheckBox();
            this.chkElemento = new System.Windows.Forms.CheckBox();
            this.chkFechaElemento = new System.Windows.Forms.CheckBox();
            this.chkFecha = new System.Windows.Forms.CheckBox();
            this.txtRegistros = new System.Windows.Forms.TextBox();
            this.txtFiltro = new System.Windows.Forms.TextBox();
            this.lblRazonSocial = new System.Windows.Forms.Label();
            this.btnBorrarDatosFiscales = new System.Windows.Forms.Button();
            this.chkDesdeInicio = new System.Windows.Forms.CheckBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.colIdElemento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNombre = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTipoElemento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colConsecutivo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSerie = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFolio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFechaCreacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMonto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCorreo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTimbrado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIdDocumento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIdCliente = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFechaElemento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.conMensajes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSucursal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIdDocumentoContpaqi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIdSucursalOrigen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSeccionada = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFormaPago = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUsuario = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIdDatosFiscales = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNuevoProceso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFacturas)).BeginInit();
            this.layoutBotones.SuspendLayout();
            this.panelParametro.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelColumnas.SuspendLayout();
            this.panel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvFacturas
            // 
            this.dgvFacturas.AllowUserToAddRows = false;
            this.dgvFacturas.AllowUserToDeleteRows = false;
            this.dgvFacturas.AllowUserToResizeColumns = false;
            this.dgvFacturas.AllowUserToResizeRows = false;
            this.dgvFacturas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvFacturas.BackgroundColor = System.Drawing.Color.Silver;
            this.dgvFacturas.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvFacturas.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.HotTrack;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvFacturas.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvFacturas.ColumnHeadersHeight = 35;
            this.dgvFacturas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvFacturas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIdElemento,
            this.colNombre,
            this.colTipoElemento,
            this.colConsecutivo,
            this.colSerie,
            this.colFolio,
            this.colFechaCreacion,
            this.colMonto,
            this.colCorreo,
            this.colTimbrado,
            this.colIdDocumento,
            this.colIdCliente,
            this.colFechaElemento,
            this.conMensajes,
            this.colSucursal,
            this.colIdDocumentoContpaqi,
            this.colIdSucursalOrigen,
            this.colSeccionada,
            this.colFormaPago,
            this.colUsuario,
            this.colIdDatosFiscales,
            this.colNuevoProceso});
            this.dgvFacturas.EnableHeadersVisualStyles = false;
            this.dgvFacturas.Location = new System.Drawing.Point(10, 107);
            this.dgvFacturas.Name = "dgvFacturas";
            this.dgvFacturas.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvFacturas.RowHeadersVisible = false;
            this.dgvFacturas.RowHeadersWidth = 62;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.CadetBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            this.dgvFacturas.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvFacturas.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvFacturas.RowTemplate.Height = 24;
            this.dgvFacturas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFacturas.Size = new System.Drawing.Size(1365, 551);
            this.dgvFacturas.TabIndex = 128;
            this.dgvFacturas.TabStop = false;
            this.dgvFacturas.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvFacturas_CellMouseDoubleClick);
            this.dgvFacturas.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvFacturas_DataBindingComplete);
            this.dgvFacturas.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvFacturas_CellFormatting);
            this.dgvFacturas.SelectionChanged += new System.EventHandler(this.dgvFacturas_SelectionChanged);
            // 
            // layoutBotones
            // 
            this.layoutBotones.Controls.Add(this.panelParametro);
            this.layoutBotones.Controls.Add(this.btnBuscar);
            this.layoutBotones.Controls.Add(this.btnExportarCierre);
            this.layoutBotones.Controls.Add(this.btnExportarDatos);
            this.layoutBotones.Controls.Add(this.btnCancelar);
            this.layoutBotones.Controls.Add(this.btnDesligar);
            this.layoutBotones.Controls.Add(this.btnError);
            this.layoutBotones.Controls.Add(this.panel1);
            this.layoutBotones.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutBotones.Location = new System.Drawing.Point(0, 0);
            this.layoutBotones.Name = "layoutBotones";
            this.layoutBotones.Size = new System.Drawing.Size(1385, 45);
            this.layoutBotones.TabIndex = 129;
            // 
            // panelParametro
            // 
            this.panelParametro.Controls.Add(this.txtFolio);
            this.panelParametro.Controls.Add(this.lblFolio);
            this.panelParametro.Controls.Add(this.lblFechaFin);
            this.panelParametro.Controls.Add(this.lblFechaInicio);
            this.panelParametro.Controls.Add(this.txtFechaInicio);
            this.panelParametro.Controls.Add(this.txtFechaFin);
            this.panelParametro.Location = new System.Drawing.Point(3, 3);
            this.panelParametro.Name = "panelParametro";
            this.panelParametro.Size = new System.Drawing.Size(457, 39);
            this.panelParametro.TabIndex = 126;
            // 
            // txtFolio
            // 
            this.txtFolio.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.txtFolio.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFolio.Location = new System.Drawing.Point(359, 7);
            this.txtFolio.MaxLength = 7;
            this.txtFolio.Name = "txtFolio";
            this.txtFolio.Size = new System.Drawing.Size(94, 26);
            this.txtFolio.TabIndex = 132;
            this.txtFolio.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtFolio.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFolio_KeyDown);
            this.txtFolio.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFolio_KeyPress);
            // 
            // lblFolio
            // 
            this.lblFolio.AutoSize = true;
            this.lblFolio.BackColor = System.Drawing.Color.Transparent;
            this.lblFolio.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lblFolio.Location = new System.Drawing.Point(314, 13);
            this.lblFolio.Name = "lblFolio";
            this.lblFolio.Size = new System.Drawing.Size(39, 15);
            this.lblFolio.TabIndex = 133;
            this.lblFolio.Text = "Folio";
            // 
            // lblFechaFin
            // 
            this.lblFechaFin.AutoSize = true;
            this.lblFechaFin.BackColor = System.Drawing.Color.Transparent;
            this.lblFechaFin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lblFechaFin.Location = new System.Drawing.Point(148, 13);
            this.lblFechaFin.Name = "lblFechaFin";
            this.lblFechaFin.Size = new System.Drawing.Size(44, 15);
            this.lblFechaFin.TabIndex = 54;
            this.lblFechaFin.Text = "Hasta";
            // 
            // lblFechaInicio
            // 
            this.lblFechaInicio.AutoSize = true;
            this.lblFechaInicio.BackColor = System.Drawing.Color.Transparent;
            this.lblFechaInicio.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lblFechaInicio.Location = new System.Drawing.Point(3, 13);
            this.lblFechaInicio.Name = "lblFechaInicio";
            this.lblFechaInicio.Size = new System.Drawing.Size(25, 15);
            this.lblFechaInicio.TabIndex = 53;
            this.lblFechaInicio.Text = "De";
            // 
            // txtFechaInicio
            // 
            this.txtFechaInicio.CustomFormat = "dd/MM/yyyy";
            this.txtFechaInicio.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFechaInicio.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.txtFechaInicio.Location = new System.Drawing.Point(32, 7);
            this.txtFechaInicio.Name = "txtFechaInicio";
            this.txtFechaInicio.Size = new System.Drawing.Size(112, 27);
            this.txtFechaInicio.TabIndex = 0;
            this.txtFechaInicio.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFechaInicio_KeyDown);
            // 
            // txtFechaFin
            // 
            this.txtFechaFin.CustomFormat = "dd/MM/yyyy";
            this.txtFechaFin.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFechaFin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.txtFechaFin.Location = new System.Drawing.Point(197, 7);
            this.txtFechaFin.Name = "txtFechaFin";
            this.txtFechaFin.Size = new System.Drawing.Size(112, 27);
            this.txtFechaFin.TabIndex = 1;
            this.txtFechaFin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFechaInicio_KeyDown);
            // 
            // btnBuscar
            // 
            this.btnBuscar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBuscar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnBuscar.Image = ((System.Drawing.Image)(resources.GetObject("btnBuscar.Image")));
            this.btnBuscar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBuscar.Location = new System.Drawing.Point(466, 3);
            this.btnBuscar.Name = "btnBuscar";
            this.btnBuscar.Size = new System.Drawing.Size(41, 39);
            this.btnBuscar.TabIndex = 2;
            this.btnBuscar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBuscar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBuscar.UseVisualStyleBackColor = true;
            this.btnBuscar.Click += new System.EventHandler(this.btnBuscar_Click);
            // 
            // btnExportarCierre
            // 
            this.btnExportarCierre.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExportarCierre.Enabled = false;
            this.btnExportarCierre.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnExportarCierre.Image = ((System.Drawing.Image)(resources.GetObject("btnExportarCierre.Image")));
            this.btnExportarCierre.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExportarCierre.Location = new System.Drawing.Point(513, 3);
            this.btnExportarCierre.Name = "btnExportarCierre";
            this.btnExportarCierre.Size = new System.Drawing.Size(99, 39);
            this.btnExportarCierre.TabIndex = 128;
            this.btnExportarCierre.Text = "Cierre";
            this.btnExportarCierre.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExportarCierre.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnExportarCierre.UseVisualStyleBackColor = true;
            this.btnExportarCierre.Click += new System.EventHandler(this.btnExportar_Click);
            // 
            // btnExportarDatos
            // 
            this.btnExportarDatos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExportarDatos.Enabled = false;
            this.btnExportarDatos.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnExportarDatos.Image = ((System.Drawing.Image)(resources.GetObject("btnExportarDatos.Image")));
            this.btnExportarDatos.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExportarDatos.Location = new System.Drawing.Point(618, 3);
            this.btnExportarDatos.Name = "btnExportarDatos";
            this.btnExportarDatos.Size = new System.Drawing.Size(41, 39);
            this.btnExportarDatos.TabIndex = 131;
            this.btnExportarDatos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExportarDatos.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnExportarDatos.UseVisualStyleBackColor = true;
            this.btnExportarDatos.Click += new System.EventHandler(this.btnExportarDatos_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancelar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnCancelar.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelar.Image")));
            this.btnCancelar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancelar.Location = new System.Drawing.Point(665, 3);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(41, 39);
            this.btnCancelar.TabIndex = 3;
            this.btnCancelar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancelar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Visible = false;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // btnDesligar
            // 
            this.btnDesligar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDesligar.Enabled = false;
            this.btnDesligar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnDesligar.Image = ((System.Drawing.Image)(resources.GetObject("btnDesligar.Image")));
            this.btnDesligar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDesligar.Location = new System.Drawing.Point(712, 3);
            this.btnDesligar.Name = "btnDesligar";
            this.btnDesligar.Size = new System.Drawing.Size(41, 39);
            this.btnDesligar.TabIndex = 130;
            this.btnDesligar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDesligar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDesligar.UseVisualStyleBackColor = true;
            this.btnDesligar.Click += new System.EventHandler(this.btnDesligar_Click);
            // 
            // btnError
            // 
            this.btnError.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnError.Enabled = false;
            this.btnError.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnError.Image = ((System.Drawing.Image)(resources.GetObject("btnError.Image")));
            this.btnError.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnError.Location = new System.Drawing.Point(759, 3);
            this.btnError.Name = "btnError";
            this.btnError.Size = new System.Drawing.Size(41, 39);
            this.btnError.TabIndex = 153;
            this.btnError.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnError.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnError.UseVisualStyleBackColor = true;
            this.btnError.Click += new System.EventHandler(this.btnError_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblUsuario);
            this.panel1.Controls.Add(this.cboUsuario);
            this.panel1.Location = new System.Drawing.Point(806, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(213, 38);
            this.panel1.TabIndex = 152;
            // 
            // lblUsuario
            // 
            this.lblUsuario.AutoSize = true;
            this.lblUsuario.BackColor = System.Drawing.Color.Transparent;
            this.lblUsuario.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lblUsuario.Location = new System.Drawing.Point(5, 10);
            this.lblUsuario.Name = "lblUsuario";
            this.lblUsuario.Size = new System.Drawing.Size(57, 15);
            this.lblUsuario.TabIndex = 126;
            this.lblUsuario.Text = "Usuario";
            // 
            // cboUsuario
            // 
            this.cboUsuario.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUsuario.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboUsuario.FormattingEnabled = true;
            this.cboUsuario.Location = new System.Drawing.Point(68, 7);
            this.cboUsuario.Name = "cboUsuario";
            this.cboUsuario.Size = new System.Drawing.Size(136, 24);
            this.cboUsuario.TabIndex = 125;
            this.cboUsuario.TabStop = false;
            this.cboUsuario.SelectedIndexChanged += new System.EventHandler(this.cboUsuario_SelectedIndexChanged);
            // 
            // panelColumnas
            // 
            this.panelColumnas.Controls.Add(this.chkFormaPago);
            this.panelColumnas.Controls.Add(this.chkUsuario);
            this.panelColumnas.Controls.Add(this.chkSucursal);
            this.panelColumnas.Controls.Add(this.chkMensaje);
            this.panelColumnas.Controls.Add(this.chkTimbrado);
            this.panelColumnas.Controls.Add(this.chkElemento);
            this.panelColumnas.Controls.Add(this.chkFechaElemento);
            this.panelColumnas.Controls.Add(this.chkFecha);
            this.panelColumnas.Location = new System.Drawing.Point(10, 83);
            this.panelColumnas.Name = "panelColumnas";
            this.panelColumnas.Size = new System.Drawing.Size(713, 21);
            this.panelColumnas.TabIndex = 127;
            // 
            // chkFormaPago
            // 
            this.chkFormaPago.AutoSize = true;
            this.chkFormaPago.Location = new System.Drawing.Point(578, 3);
            this.chkFormaPago.Name = "chkFormaPago";
            this.chkFormaPago.Size = new System.Drawing.Size(98, 17);
            this.chkFormaPago.TabIndex = 7;
            this.chkFormaPago.TabStop = false;
            this.chkFormaPago.Tag = "colSucursal";
            this.chkFormaPago.Text = "Forma de Pago";
            this.chkFormaPago.UseVisualStyleBackColor = true;
            this.chkFormaPago.CheckedChanged += new System.EventHandler(this.chkFormaPago_CheckedChanged_1);
            // 
            // chkUsuario
            // 
            this.chkUsuario.AutoSize = true;
            this.chkUsuario.BackColor = System.Drawing.Color.DarkCyan;
            this.chkUsuario.Checked = true;
            this.chkUsuario.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUsuario.ForeColor = System.Drawing.Color.White;
            this.chkUsuario.Location = new System.Drawing.Point(506, 3);
            this.chkUsuario.Name = "chkUsuario";
            this.chkUsuario.Size = new System.Drawing.Size(62, 17);
            this.chkUsuario.TabIndex = 6;
            this.chkUsuario.TabStop = false;
            this.chkUsuario.Tag = "colUsuario";
            this.chkUsuario.Text = "Usuario";
            this.chkUsuario.UseVisualStyleBackColor = false;
            this.chkUsuario.CheckedChanged += new System.EventHandler(this.chkUsuario_CheckedChanged);
            // 
            // chkSucursal
            // 
            this.chkSucursal.AutoSize = true;
            this.chkSucursal.Location = new System.Drawing.Point(433, 3);
            this.chkSucursal.Name = "chkSucursal";
            this.chkSucursal.Size = new System.Drawing.Size(67, 17);
            this.chkSucursal.TabIndex = 5;
            this.chkSucursal.TabStop = false;
            this.chkSucursal.Tag = "colSucursal";
            this.chkSucursal.Text = "Sucursal";
            this.chkSucursal.UseVisualStyleBackColor = true;
            this.chkSucursal.CheckedChanged += new System.EventHandler(this.chkSucursal_CheckedChanged);
            // 
            // chkMensaje
            // 
            this.chkMensaje.AutoSize = true;
            this.chkMensaje.BackColor = System.Drawing.Color.DarkCyan;
            this.chkMensaje.Checked = true;
            this.chkMensaje.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMensaje.ForeColor = System.Drawing.Color.White;
            this.chkMensaje.Location = new System.Drawing.Point(145, 3);
            this.chkMensaje.Name = "chkMensaje";
            this.chkMensaje.Size = new System.Drawing.Size(66, 17);
            this.chkMensaje.TabIndex = 4;
            this.chkMensaje.TabStop = false;
            this.chkMensaje.Text = "Mensaje";
            this.chkMensaje.UseVisualStyleBackColor = false;
            this.chkMensaje.CheckedChanged += new System.EventHandler(this.chkMensaje_CheckedChanged);
            // 
            // chkTimbrado
            // 
            this.chkTimbrado.AutoSize = true;
            this.chkTimbrado.BackColor = System.Drawing.Color.DarkCyan;
            this.chkTimbrado.Checked = true;
            this.chkTimbrado.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTimbrado.ForeColor = System.Drawing.Color.White;
            this.chkTimbrado.Location = new System.Drawing.Point(81, 3);
            this.chkTimbrado.Name = "chkTimbrado";
            this.chkTimbrado.Size = new System.Drawing.Size(58, 17);
            this.chkTimbrado.TabIndex = 3;
            this.chkTimbrado.TabStop = false;
            this.chkTimbrado.Text = "Timbre";
            this.chkTimbrado.UseVisualStyleBackColor = false;
            this.chkTimbrado.CheckedChanged += new System.EventHandler(this.chkTimbrado_CheckedChanged);
            // 
            // chkElemento
            // 
            this.chkElemento.AutoSize = true;
            this.chkElemento.BackColor = System.Drawing.Color.DarkCyan;
            this.chkElemento.Checked = true;
            this.chkElemento.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkElemento.ForeColor = System.Drawing.Color.White;
            this.chkElemento.Location = new System.Drawing.Point(5, 3);
            this.chkElemento.Name = "chkElemento";
            this.chkElemento.Size = new System.Drawing.Size(70, 17);
            this.chkElemento.TabIndex = 2;
            this.chkElemento.TabStop = false;
            this.chkElemento.Text = "Elemento";
            this.chkElemento.UseVisualStyleBackColor = false;
            this.chkElemento.CheckedChanged += new System.EventHandler(this.chkElemento_CheckedChanged);
            // 
            // chkFechaElemento
            // 
            this.chkFechaElemento.AutoSize = true;
            this.chkFechaElemento.BackColor = System.Drawing.Color.DarkCyan;
            this.chkFechaElemento.Checked = true;
            this.chkFechaElemento.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFechaElemento.ForeColor = System.Drawing.Color.White;
            this.chkFechaElemento.Location = new System.Drawing.Point(324, 3);
            this.chkFechaElemento.Name = "chkFechaElemento";
            this.chkFechaElemento.Size = new System.Drawing.Size(103, 17);
            this.chkFechaElemento.TabIndex = 1;
            this.chkFechaElemento.TabStop = false;
            this.chkFechaElemento.Text = "Fecha Elemento";
            this.chkFechaElemento.UseVisualStyleBackColor = false;
            this.chkFechaElemento.CheckedChanged += new System.EventHandler(this.chkFechaElemento_CheckedChanged);
            // 
            // chkFecha
            // 
            this.chkFecha.AutoSize = true;
            this.chkFecha.BackColor = System.Drawing.Color.DarkCyan;
            this.chkFecha.Checked = true;
            this.chkFecha.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFecha.ForeColor = System.Drawing.Color.White;
            this.chkFecha.Location = new System.Drawing.Point(217, 3);
            this.chkFecha.Name = "chkFecha";
            this.chkFecha.Size = new System.Drawing.Size(101, 17);
            this.chkFecha.TabIndex = 0;
            this.chkFecha.TabStop = false;
            this.chkFecha.Text = "Fecha Creación";
            this.chkFecha.UseVisualStyleBackColor = false;
            this.chkFecha.CheckedChanged += new System.EventHandler(this.chkFecha_CheckedChanged);
            // 
            // txtRegistros
            // 
            this.txtRegistros.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtRegistros.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRegistros.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRegistros.Location = new System.Drawing.Point(543, 6);
            this.txtRegistros.MaxLength = 7;
            this.txtRegistros.Name = "txtRegistros";
            this.txtRegistros.ReadOnly = true;
            this.txtRegistros.Size = new System.Drawing.Size(101, 26);
            this.txtRegistros.TabIndex = 0;
            this.txtRegistros.TabStop = false;
            this.txtRegistros.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtFiltro
            // 
            this.txtFiltro.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.txtFiltro.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFiltro.Location = new System.Drawing.Point(10, 48);
            this.txtFiltro.MaxLength = 80;
            this.txtFiltro.Name = "txtFiltro";
            this.txtFiltro.Size = new System.Drawing.Size(622, 29);
            this.txtFiltro.TabIndex = 4;
            this.txtFiltro.TextChanged += new System.EventHandler(this.txtFiltro_TextChanged);
            // 
            // lblRazonSocial
            // 
            this.lblRazonSocial.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblRazonSocial.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRazonSocial.Location = new System.Drawing.Point(11, 6);
            this.lblRazonSocial.Name = "lblRazonSocial";
            this.lblRazonSocial.Size = new System.Drawing.Size(406, 26);
            this.lblRazonSocial.TabIndex = 130;
            this.lblRazonSocial.Tag = "0";
            this.lblRazonSocial.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnBorrarDatosFiscales
            // 
            this.btnBorrarDatosFiscales.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBorrarDatosFiscales.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnBorrarDatosFiscales.Image = ((System.Drawing.Image)(resources.GetObject("btnBorrarDatosFiscales.Image")));
            this.btnBorrarDatosFiscales.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBorrarDatosFiscales.Location = new System.Drawing.Point(511, 6);
            this.btnBorrarDatosFiscales.Name = "btnBorrarDatosFiscales";
            this.btnBorrarDatosFiscales.Size = new System.Drawing.Size(26, 26);
            this.btnBorrarDatosFiscales.TabIndex = 132;
            this.btnBorrarDatosFiscales.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBorrarDatosFiscales.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBorrarDatosFiscales.UseVisualStyleBackColor = true;
            this.btnBorrarDatosFiscales.Click += new System.EventHandler(this.btnBorrarDatosFiscales_Click);
            // 
            // chkDesdeInicio
            // 
            this.chkDesdeInicio.AutoSize = true;
            this.chkDesdeInicio.Checked = true;
            this.chkDesdeInicio.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDesdeInicio.Location = new System.Drawing.Point(423, 11);
            this.chkDesdeInicio.Name = "chkDesdeInicio";
            this.chkDesdeInicio.Size = new System.Drawing.Size(84, 17);
            this.chkDesdeInicio.TabIndex = 133;
            this.chkDesdeInicio.TabStop = false;
            this.chkDesdeInicio.Text = "Desde inicio";
            this.chkDesdeInicio.UseVisualStyleBackColor = true;
            // 
            // panel6
            // 
            this.panel6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel6.Controls.Add(this.txtRegistros);
            this.panel6.Controls.Add(this.chkDesdeInicio);
            this.panel6.Controls.Add(this.lblRazonSocial);
            this.panel6.Controls.Add(this.btnBorrarDatosFiscales);
            this.panel6.Location = new System.Drawing.Point(722, 45);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(653, 38);
            this.panel6.TabIndex = 152;
            // 
            // colIdElemento
            // 
            this.colIdElemento.DataPropertyName = "idElemento";
            this.colIdElemento.HeaderText = "idElemento";
            this.colIdElemento.MinimumWidth = 8;
            this.colIdElemento.Name = "colIdElemento";
            this.colIdElemento.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIdElemento.Visible = false;
            this.colIdElemento.Width = 8;
            // 
            // colNombre
            // 
            this.colNombre.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colNombre.DataPropertyName = "nombre";
            this.colNombre.HeaderText = "Razón social";
            this.colNombre.Name = "colNombre";
            this.colNombre.ReadOnly = true;
            // 
            // colTipoElemento
            // 
            this.colTipoElemento.DataPropertyName = "elemento";
            this.colTipoElemento.HeaderText = "Elemento";
            this.colTipoElemento.Name = "colTipoElemento";
            this.colTipoElemento.ReadOnly = true;
            this.colTipoElemento.Width = 112;
            // 
            // colConsecutivo
            // 
            this.colConsecutivo.DataPropertyName = "consecutivoElemento";
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.Format = "000000";
            this.colConsecutivo.DefaultCellStyle = dataGridViewCellStyle3;
            this.colConsecutivo.HeaderText = "Cons.";
            this.colConsecutivo.Name = "colConsecutivo";
            this.colConsecutivo.ReadOnly = true;
            this.colConsecutivo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colConsecutivo.Width = 58;
            // 
            // colSerie
            // 
            this.colSerie.DataPropertyName = "serie";
            this.colSerie.HeaderText = "Serie";
            this.colSerie.MinimumWidth = 8;
            this.colSerie.Name = "colSerie";
            this.colSerie.ReadOnly = true;
            this.colSerie.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSerie.Width = 50;
            // 
            // colFolio
            // 
            this.colFolio.DataPropertyName = "folio";
            this.colFolio.HeaderText = "Folio";
            this.colFolio.Name = "colFolio";
            this.colFolio.ReadOnly = true;
            this.colFolio.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFolio.Width = 62;
            // 
            // colFechaCreacion
            // 
            this.colFechaCreacion.DataPropertyName = "fechaCreacion";
            this.colFechaCreacion.HeaderText = "Fecha";
            this.colFechaCreacion.Name = "colFechaCreacion";
            this.colFechaCreacion.ReadOnly = true;
            this.colFechaCreacion.Width = 129;
            // 
            // colMonto
            // 
            this.colMonto.DataPropertyName = "monto";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "C2";
            this.colMonto.DefaultCellStyle = dataGridViewCellStyle4;
            this.colMonto.HeaderText = "Monto";
            this.colMonto.Name = "colMonto";
            this.colMonto.ReadOnly = true;
            this.colMonto.Width = 87;
            // 
            // colCorreo
            // 
            this.colCorreo.DataPropertyName = "correo";
            this.colCorreo.HeaderText = "Correo";
            this.colCorreo.Name = "colCorreo";
            this.colCorreo.ReadOnly = true;
            this.colCorreo.Visible = false;
            // 
            // colTimbrado
            // 
            this.colTimbrado.DataPropertyName = "timbrado";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colTimbrado.DefaultCellStyle = dataGridViewCellStyle5;
            this.colTimbrado.HeaderText = "Timbre";
            this.colTimbrado.Name = "colTimbrado";
            this.colTimbrado.ReadOnly = true;
            this.colTimbrado.Width = 60;
            // 
            // colIdDocumento
            // 
            this.colIdDocumento.DataPropertyName = "idDocumento";
            this.colIdDocumento.HeaderText = "idDocumento";
            this.colIdDocumento.Name = "colIdDocumento";
            this.colIdDocumento.ReadOnly = true;
            this.colIdDocumento.Visible = false;
            // 
            // colIdCliente
            // 
            this.colIdCliente.DataPropertyName = "idCliente";
            this.colIdCliente.HeaderText = "idCliente";
            this.colIdCliente.Name = "colIdCliente";
            this.colIdCliente.ReadOnly = true;
            this.colIdCliente.Visible = false;
            // 
            // colFechaElemento
            // 
            this.colFechaElemento.DataPropertyName = "fechaElemento";
            this.colFechaElemento.HeaderText = "Fecha Elemento";
            this.colFechaElemento.Name = "colFechaElemento";
            this.colFechaElemento.ReadOnly = true;
            this.colFechaElemento.Width = 134;
            // 
            // conMensajes
            // 
            this.conMensajes.DataPropertyName = "mensaje";
            this.conMensajes.HeaderText = "Mensaje";
            this.conMensajes.Name = "conMensajes";
            this.conMensajes.ReadOnly = true;
            this.conMensajes.Width = 110;
            // 
            // colSucursal
            // 
            this.colSucursal.DataPropertyName = "sucursal";
            this.colSucursal.HeaderText = "Suc";
            this.colSucursal.Name = "colSucursal";
            this.colSucursal.ReadOnly = true;
            this.colSucursal.Visible = false;
            this.colSucursal.Width = 40;
            // 
            // colIdDocumentoContpaqi
            // 
            this.colIdDocumentoContpaqi.DataPropertyName = "idDocumentoContpaqi";
            this.colIdDocumentoContpaqi.HeaderText = "idDocumentoContpaqi";
            this.colIdDocumentoContpaqi.Name = "colIdDocumentoContpaqi";
            this.colIdDocumentoContpaqi.ReadOnly = true;
            this.colIdDocumentoContpaqi.Visible = false;
            // 
            // colIdSucursalOrigen
            // 
            this.colIdSucursalOrigen.DataPropertyName = "idSucursalOrigen";
            this.colIdSucursalOrigen.HeaderText = "idSucursalOrigen";
            this.colIdSucursalOrigen.Name = "colIdSucursalOrigen";
            this.colIdSucursalOrigen.ReadOnly = true;
            this.colIdSucursalOrigen.Visible = false;
            // 
            // colSeccionada
            // 
            this.colSeccionada.DataPropertyName = "seccionada";
            this.colSeccionada.HeaderText = "Seccionada";
            this.colSeccionada.Name = "colSeccionada";
            this.colSeccionada.ReadOnly = true;
            this.colSeccionada.Visible = false;
            // 
            // colFormaPago
            // 
            this.colFormaPago.DataPropertyName = "formaPago";
            this.colFormaPago.HeaderText = "Forma de Pago";
            this.colFormaPago.Name = "colFormaPago";
            this.colFormaPago.ReadOnly = true;
            this.colFormaPago.Visible = false;
            this.colFormaPago.Width = 240;
            // 
            // colUsuario
            // 
            this.colUsuario.DataPropertyName = "usuarioCreacion";
            this.colUsuario.HeaderText = "Usuario";
            this.colUsuario.Name = "colUsuario";
            this.colUsuario.ReadOnly = true;
            this.colUsuario.Width = 105;
            // 
            // colIdDatosFiscales
            // 
            this.colIdDatosFiscales.DataPropertyName = "idDatosFiscales";
            this.colIdDatosFiscales.HeaderText = "idDatosFiscales";
            this.colIdDatosFiscales.Name = "colIdDatosFiscales";
            this.colIdDatosFiscales.ReadOnly = true;
            this.colIdDatosFiscales.Visible = false;
            // 
            // colNuevoProceso
            // 
            this.colNuevoProceso.DataPropertyName = "nuevoProceso";
            this.colNuevoProceso.HeaderText = "np";
            this.colNuevoProceso.Name = "colNuevoProceso";
            this.colNuevoProceso.ReadOnly = true;
            this.colNuevoProceso.Visible = false;
            this.colNuevoProceso.Width = 40;
            // 
            // frmListadoFacturasContpaqi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1385, 665);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.txtFiltro);
            this.Controls.Add(this.layoutBotones);
            this.Controls.Add(this.dgvFacturas);
            this.Controls.Add(this.panelColumnas);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmListadoFacturasContpaqi";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Listado de Facturas";
            this.Load += new System.EventHandler(this.frmFacturas_Load);
            this.Shown += new System.EventHandler(this.frmListadoFacturasContpaqi_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmListadoFacturasContpaqi_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFacturas)).EndInit();
            this.layoutBotones.ResumeLayout(false);
            this.panelParametro.ResumeLayout(false);
            this.panelParametro.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelColumnas.ResumeLayout(false);
            this.panelColumnas.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.DataGridView dgvFacturas;
        private System.Windows.Forms.FlowLayoutPanel layoutBotones;
        private System.Windows.Forms.Panel panelParametro;
        private System.Windows.Forms.Label lblFechaFin;
        private System.Windows.Forms.Label lblFechaInicio;
        private System.Windows.Forms.DateTimePicker txtFechaInicio;
        private System.Windows.Forms.DateTimePicker txtFechaFin;
        private System.Windows.Forms.Button btnBuscar;
        private System.Windows.Forms.TextBox txtFiltro;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.TextBox txtRegistros;
        private System.Windows.Forms.Panel panelColumnas;
        private System.Windows.Forms.CheckBox chkFechaElemento;
        private System.Windows.Forms.CheckBox chkFecha;
        private System.Windows.Forms.CheckBox chkTimbrado;
        private System.Windows.Forms.CheckBox chkElemento;
        private System.Windows.Forms.Button btnExportarCierre;
        private System.Windows.Forms.Button btnDesligar;
        private System.Windows.Forms.TextBox txtFolio;
        private System.Windows.Forms.Label lblFolio;
        private System.Windows.Forms.Label lblRazonSocial;
        public System.Windows.Forms.Button btnBorrarDatosFiscales;
        private System.Windows.Forms.CheckBox chkMensaje;
        private System.Windows.Forms.CheckBox chkDesdeInicio;
        private System.Windows.Forms.Button btnExportarDatos;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.CheckBox chkSucursal;
        private System.Windows.Forms.CheckBox chkUsuario;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblUsuario;
        private System.Windows.Forms.ComboBox cboUsuario;
        private System.Windows.Forms.CheckBox chkFormaPago;
        private System.Windows.Forms.Button btnError;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdElemento;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNombre;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTipoElemento;
        private System.Windows.Forms.DataGridViewTextBoxColumn colConsecutivo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSerie;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFolio;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFechaCreacion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMonto;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCorreo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTimbrado;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdDocumento;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdCliente;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFechaElemento;
        private System.Windows.Forms.DataGridViewTextBoxColumn conMensajes;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSucursal;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdDocumentoContpaqi;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdSucursalOrigen;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSeccionada;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFormaPago;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUsuario;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdDatosFiscales;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNuevoProceso;
    }
}
