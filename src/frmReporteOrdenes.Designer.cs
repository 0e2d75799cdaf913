namespace Presentation.Formularios
{
    partial class frmReporteOrdenes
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReporteOrdenes));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblTipo = new System.Windows.Forms.Label();
            this.cboTipo = new System.Windows.Forms.ComboBox();
            this.lblMetodoSurtido = new System.Windows.Forms.Label();
            this.cboMetodoSurtido = new System.Windows.Forms.ComboBox();
            this.cboSucursal = new System.Windows.Forms.ComboBox();
            this.lblProveedorSucursal = new System.Windows.Forms.Label();
            this.txtFechaInicio = new System.Windows.Forms.DateTimePicker();
            this.txtFechaFin = new System.Windows.Forms.DateTimePicker();
            this.lblEstatus = new System.Windows.Forms.Label();
            this.cboEstatus = new System.Windows.Forms.ComboBox();
            this.lblOrden = new System.Windows.Forms.Label();
            this.txtConsecutivo = new System.Windows.Forms.TextBox();
            this.btnExportar = new System.Windows.Forms.Button();
            this.btnConsultar = new System.Windows.Forms.Button();
            this.dgvOrdenes = new System.Windows.Forms.DataGridView();
            this.txtProveedor = new System.Windows.Forms.TextBox();
            this.layoutBotones = new System.Windows.Forms.FlowLayoutPanel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblFin = new System.Windows.Forms.Label();
            this.lblInicio = new System.Windows.Forms.Label();
            this.btnConsultarProductos = new System.Windows.Forms.Button();
            this.txtTotalPrecioVenta = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtTotalPrecioCompra = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrdenes)).BeginInit();
            this.layoutBotones.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTipo
            // 
            this.lblTipo.AutoSize = true;
            this.lblTipo.BackColor = System.Drawing.Color.Transparent;
            this.lblTipo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.lblTipo.Location = new System.Drawing.Point(209, 1);
            this.lblTipo.Name = "lblTipo";
            this.lblTipo.Size = new System.Drawing.Size(32, 13);
            this.lblTipo.TabIndex = 129;
            this.lblTipo.Text = "Tipo";
            // 
            // cboTipo
            // 
            this.cboTipo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTipo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.cboTipo.FormattingEnabled = true;
            this.cboTipo.Items.AddRange(new object[] {
            "ENTRADA",
            "SALIDA"});
            this.cboTipo.Location = new System.Drawing.Point(212, 16);
            this.cboTipo.Name = "cboTipo";
            this.cboTipo.Size = new System.Drawing.Size(166, 24);
            this.cboTipo.TabIndex = 0;
            this.cboTipo.SelectedIndexChanged += new System.EventHandler(this.cboTipo_SelectedIndexChanged);
            // 
            // lblMetodoSurtido
            // 
            this.lblMetodoSurtido.AutoSize = true;
            this.lblMetodoSurtido.BackColor = System.Drawing.Color.Transparent;
            this.lblMetodoSurtido.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.lblMetodoSurtido.Location = new System.Drawing.Point(381, 1);
            this.lblMetodoSurtido.Name = "lblMetodoSurtido";
            this.lblMetodoSurtido.Size = new System.Drawing.Size(63, 13);
            this.lblMetodoSurtido.TabIndex = 131;
            this.lblMetodoSurtido.Text = "M. surtido";
            // 
            // cboMetodoSurtido
            // 
            this.cboMetodoSurtido.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMetodoSurtido.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.cboMetodoSurtido.FormattingEnabled = true;
            this.cboMetodoSurtido.Items.AddRange(new object[] {
            "ENTRADA",
            "SALIDA"});
            this.cboMetodoSurtido.Location = new System.Drawing.Point(384, 16);
            this.cboMetodoSurtido.Name = "cboMetodoSurtido";
            this.cboMetodoSurtido.Size = new System.Drawing.Size(116, 24);
            this.cboMetodoSurtido.TabIndex = 1;
            this.cboMetodoSurtido.SelectedIndexChanged += new System.EventHandler(this.cboMetodoSurtido_SelectedIndexChanged);
            // 
            // cboSucursal
            // 
            this.cboSucursal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSucursal.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSucursal.FormattingEnabled = true;
            this.cboSucursal.Location = new System.Drawing.Point(102, 50);
            this.cboSucursal.Name = "cboSucursal";
            this.cboSucursal.Size = new System.Drawing.Size(1107, 28);
            this.cboSucursal.TabIndex = 2;
            this.cboSucursal.SelectedIndexChanged += new System.EventHandler(this.cboProveedor_SelectedIndexChanged);
            // 
            // lblProveedorSucursal
            // 
            this.lblProveedorSucursal.AutoSize = true;
            this.lblProveedorSucursal.BackColor = System.Drawing.Color.Transparent;
            this.lblProveedorSucursal.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProveedorSucursal.Location = new System.Drawing.Point(7, 54);
            this.lblProveedorSucursal.Name = "lblProveedorSucursal";
            this.lblProveedorSucursal.Size = new System.Drawing.Size(90, 20);
            this.lblProveedorSucursal.TabIndex = 133;
            this.lblProveedorSucursal.Text = "Proveedor";
            // 
            // txtFechaInicio
            // 
            this.txtFechaInicio.CustomFormat = "dd/MM/yyyy";
            this.txtFechaInicio.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.txtFechaInicio.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.txtFechaInicio.Location = new System.Drawing.Point(8, 17);
            this.txtFechaInicio.Name = "txtFechaInicio";
            this.txtFechaInicio.Size = new System.Drawing.Size(96, 23);
            this.txtFechaInicio.TabIndex = 3;
            this.txtFechaInicio.ValueChanged += new System.EventHandler(this.txtFechaInicio_ValueChanged);
            this.txtFechaInicio.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFechaInicio_KeyDown);
            // 
            // txtFechaFin
            // 
            this.txtFechaFin.CustomFormat = "dd/MM/yyyy";
            this.txtFechaFin.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.txtFechaFin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.txtFechaFin.Location = new System.Drawing.Point(110, 17);
            this.txtFechaFin.Name = "txtFechaFin";
            this.txtFechaFin.Size = new System.Drawing.Size(96, 23);
            this.txtFechaFin.TabIndex = 4;
            this.txtFechaFin.ValueChanged += new System.EventHandler(this.txtFechaFin_ValueChanged);
            this.txtFechaFin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFechaFin_KeyDown);
            // 
            // lblEstatus
            // 
            this.lblEstatus.AutoSize = true;
            this.lblEstatus.BackColor = System.Drawing.Color.Transparent;
            this.lblEstatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.lblEstatus.Location = new System.Drawing.Point(503, 1);
            this.lblEstatus.Name = "lblEstatus";
            this.lblEstatus.Size = new System.Drawing.Size(49, 13);
            this.lblEstatus.TabIndex = 139;
            this.lblEstatus.Text = "Estatus";
            // 
            // cboEstatus
            // 
            this.cboEstatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEstatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.cboEstatus.FormattingEnabled = true;
            this.cboEstatus.Items.AddRange(new object[] {
            "ENTRADA",
            "SALIDA"});
            this.cboEstatus.Location = new System.Drawing.Point(506, 16);
            this.cboEstatus.Name = "cboEstatus";
            this.cboEstatus.Size = new System.Drawing.Size(152, 24);
            this.cboEstatus.TabIndex = 5;
            this.cboEstatus.SelectedIndexChanged += new System.EventHandler(this.cboEstatus_SelectedIndexChanged);
            // 
            // lblOrden
            // 
            this.lblOrden.AutoSize = true;
            this.lblOrden.BackColor = System.Drawing.Color.Transparent;
            this.lblOrden.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.lblOrden.Location = new System.Drawing.Point(661, 1);
            this.lblOrden.Name = "lblOrden";
            this.lblOrden.Size = new System.Drawing.Size(41, 13);
            this.lblOrden.TabIndex = 141;
            this.lblOrden.Tag = "0";
            this.lblOrden.Text = "Orden";
            // 
            // txtConsecutivo
            // 
            this.txtConsecutivo.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.txtConsecutivo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.txtConsecutivo.Location = new System.Drawing.Point(664, 18);
            this.txtConsecutivo.MaxLength = 8;
            this.txtConsecutivo.Name = "txtConsecutivo";
            this.txtConsecutivo.Size = new System.Drawing.Size(72, 20);
            this.txtConsecutivo.TabIndex = 5;
            this.txtConsecutivo.Tag = "0";
            this.txtConsecutivo.TextChanged += new System.EventHandler(this.txtOrden_TextChanged);
            this.txtConsecutivo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtConsecutivo_KeyDown);
            this.txtConsecutivo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtConsecutivo_KeyPress);
            // 
            // btnExportar
            // 
            this.btnExportar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExportar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnExportar.Image = ((System.Drawing.Image)(resources.GetObject("btnExportar.Image")));
            this.btnExportar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExportar.Location = new System.Drawing.Point(940, 3);
            this.btnExportar.Name = "btnExportar";
            this.btnExportar.Size = new System.Drawing.Size(40, 39);
            this.btnExportar.TabIndex = 8;
            this.btnExportar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExportar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnExportar.UseVisualStyleBackColor = true;
            this.btnExportar.Click += new System.EventHandler(this.btnExportar_Click);
            // 
            // btnConsultar
            // 
            this.btnConsultar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConsultar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnConsultar.Image = ((System.Drawing.Image)(resources.GetObject("btnConsultar.Image")));
            this.btnConsultar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConsultar.Location = new System.Drawing.Point(761, 3);
            this.btnConsultar.Name = "btnConsultar";
            this.btnConsultar.Size = new System.Drawing.Size(40, 39);
            this.btnConsultar.TabIndex = 7;
            this.btnConsultar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConsultar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnConsultar.UseVisualStyleBackColor = true;
            this.btnConsultar.Click += new System.EventHandler(this.btnConsultar_Click);
            // 
            // dgvOrdenes
            // 
            this.dgvOrdenes.AllowUserToAddRows = false;
            this.dgvOrdenes.AllowUserToDeleteRows = false;
            this.dgvOrdenes.AllowUserToResizeColumns = false;
            this.dgvOrdenes.AllowUserToResizeRows = false;
            this.dgvOrdenes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvOrdenes.BackgroundColor = System.Drawing.Color.Silver;
            this.dgvOrdenes.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvOrdenes.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvOrdenes.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.HotTrack;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvOrdenes.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvOrdenes.ColumnHeadersHeight = 35;
            this.dgvOrdenes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvOrdenes.EnableHeadersVisualStyles = false;
            this.dgvOrdenes.Location = new System.Drawing.Point(9, 85);
            this.dgvOrdenes.Name = "dgvOrdenes";
            this.dgvOrdenes.ReadOnly = true;
            this.dgvOrdenes.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvOrdenes.RowHeadersVisible = false;
            this.dgvOrdenes.RowHeadersWidth = 51;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.CadetBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            this.dgvOrdenes.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvOrdenes.RowTemplate.Height = 24;
            this.dgvOrdenes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvOrdenes.Size = new System.Drawing.Size(1200, 573);
            this.dgvOrdenes.TabIndex = 10;
            this.dgvOrdenes.TabStop = false;
            this.dgvOrdenes.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMovimientos_CellContentClick);
            this.dgvOrdenes.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvOrdenes_CellFormatting);
            this.dgvOrdenes.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvOrdenes_CellMouseDoubleClick);
            this.dgvOrdenes.SelectionChanged += new System.EventHandler(this.dgvOrdenes_SelectionChanged);
            this.dgvOrdenes.Leave += new System.EventHandler(this.dgvOrdenes_Leave);
            // 
            // txtProveedor
            // 
            this.txtProveedor.BackColor = System.Drawing.SystemColors.Control;
            this.txtProveedor.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtProveedor.Location = new System.Drawing.Point(102, 50);
            this.txtProveedor.MaxLength = 80;
            this.txtProveedor.Name = "txtProveedor";
            this.txtProveedor.Size = new System.Drawing.Size(1107, 29);
            this.txtProveedor.TabIndex = 2;
            this.txtProveedor.Tag = "0";
            // 
            // layoutBotones
            // 
            this.layoutBotones.Controls.Add(this.panel4);
            this.layoutBotones.Controls.Add(this.btnConsultar);
            this.layoutBotones.Controls.Add(this.btnConsultarProductos);
            this.layoutBotones.Controls.Add(this.btnExportar);
            this.layoutBotones.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutBotones.Location = new System.Drawing.Point(0, 0);
            this.layoutBotones.Name = "layoutBotones";
            this.layoutBotones.Size = new System.Drawing.Size(1221, 48);
            this.layoutBotones.TabIndex = 142;
            this.layoutBotones.TabStop = true;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lblFin);
            this.panel4.Controls.Add(this.lblInicio);
            this.panel4.Controls.Add(this.txtFechaInicio);
            this.panel4.Controls.Add(this.txtFechaFin);
            this.panel4.Controls.Add(this.lblTipo);
            this.panel4.Controls.Add(this.txtConsecutivo);
            this.panel4.Controls.Add(this.lblOrden);
            this.panel4.Controls.Add(this.cboTipo);
            this.panel4.Controls.Add(this.lblMetodoSurtido);
            this.panel4.Controls.Add(this.cboEstatus);
            this.panel4.Controls.Add(this.lblEstatus);
            this.panel4.Controls.Add(this.cboMetodoSurtido);
            this.panel4.Location = new System.Drawing.Point(3, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(752, 43);
            this.panel4.TabIndex = 136;
            // 
            // lblFin
            // 
            this.lblFin.AutoSize = true;
            this.lblFin.BackColor = System.Drawing.Color.Transparent;
            this.lblFin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.lblFin.Location = new System.Drawing.Point(107, 1);
            this.lblFin.Name = "lblFin";
            this.lblFin.Size = new System.Drawing.Size(24, 13);
            this.lblFin.TabIndex = 127;
            this.lblFin.Text = "Fin";
            // 
            // lblInicio
            // 
            this.lblInicio.AutoSize = true;
            this.lblInicio.BackColor = System.Drawing.Color.Transparent;
            this.lblInicio.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.lblInicio.Location = new System.Drawing.Point(5, 1);
            this.lblInicio.Name = "lblInicio";
            this.lblInicio.Size = new System.Drawing.Size(38, 13);
            this.lblInicio.TabIndex = 125;
            this.lblInicio.Text = "Inicio";
            // 
            // btnConsultarProductos
            // 
            this.btnConsultarProductos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConsultarProductos.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnConsultarProductos.Image = ((System.Drawing.Image)(resources.GetObject("btnConsultarProductos.Image")));
            this.btnConsultarProductos.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConsultarProductos.Location = new System.Drawing.Point(807, 3);
            this.btnConsultarProductos.Name = "btnConsultarProductos";
            this.btnConsultarProductos.Size = new System.Drawing.Size(127, 39);
            this.btnConsultarProductos.TabIndex = 137;
            this.btnConsultarProductos.Text = "Productos";
            this.btnConsultarProductos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConsultarProductos.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnConsultarProductos.UseVisualStyleBackColor = true;
            this.btnConsultarProductos.Click += new System.EventHandler(this.btnConsultarProductos_Click);
            // 
            // txtTotalPrecioVenta
            // 
            this.txtTotalPrecioVenta.BackColor = System.Drawing.SystemColors.Control;
            this.txtTotalPrecioVenta.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.txtTotalPrecioVenta.Location = new System.Drawing.Point(1084, 664);
            this.txtTotalPrecioVenta.MaxLength = 8;
            this.txtTotalPrecioVenta.Name = "txtTotalPrecioVenta";
            this.txtTotalPrecioVenta.ReadOnly = true;
            this.txtTotalPrecioVenta.Size = new System.Drawing.Size(130, 20);
            this.txtTotalPrecioVenta.TabIndex = 143;
            this.txtTotalPrecioVenta.Tag = "";
            this.txtTotalPrecioVenta.Text = "0.00";
            this.txtTotalPrecioVenta.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(1020, 668);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 13);
            this.label1.TabIndex = 144;
            this.label1.Tag = "0";
            this.label1.Text = "T.P. Venta";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(805, 668);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 13);
            this.label2.TabIndex = 146;
            this.label2.Tag = "0";
            this.label2.Text = "T.P. Compra";
            // 
            // txtTotalPrecioCompra
            // 
            this.txtTotalPrecioCompra.BackColor = System.Drawing.SystemColors.Control;
            this.txtTotalPrecioCompra.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.txtTotalPrecioCompra.Location = new System.Drawing.Point(877, 664);
            this.txtTotalPrecioCompra.MaxLength = 8;
            this.txtTotalPrecioCompra.Name = "txtTotalPrecioCompra";
            this.txtTotalPrecioCompra.ReadOnly = true;
            this.txtTotalPrecioCompra.Size = new System.Drawing.Size(130, 20);
            this.txtTotalPrecioCompra.TabIndex = 145;
            this.txtTotalPrecioCompra.Tag = "";
            this.txtTotalPrecioCompra.Text = "0.00";
            this.txtTotalPrecioCompra.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // frmReporteOrdenes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1221, 690);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtTotalPrecioCompra);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtTotalPrecioVenta);
            this.Controls.Add(this.layoutBotones);
            this.Controls.Add(this.txtProveedor);
            this.Controls.Add(this.dgvOrdenes);
            this.Controls.Add(this.lblProveedorSucursal);
            this.Controls.Add(this.cboSucursal);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmReporteOrdenes";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Reporte de Ordenes de Compra/Traspaso";
            this.Load += new System.EventHandler(this.frmReporteOrdenes_Load);
            this.Shown += new System.EventHandler(this.frmReporteOrdenes_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmReporteOrdenes_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrdenes)).EndInit();
            this.layoutBotones.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTipo;
        private System.Windows.Forms.ComboBox cboTipo;
        private System.Windows.Forms.Label lblMetodoSurtido;
        private System.Windows.Forms.ComboBox cboMetodoSurtido;
        private System.Windows.Forms.ComboBox cboSucursal;
        private System.Windows.Forms.Label lblProveedorSucursal;
        private System.Windows.Forms.DateTimePicker txtFechaInicio;
        private System.Windows.Forms.DateTimePicker txtFechaFin;
        private System.Windows.Forms.Label lblEstatus;
        private System.Windows.Forms.ComboBox cboEstatus;
        private System.Windows.Forms.Label lblOrden;
        private System.Windows.Forms.TextBox txtConsecutivo;
        private System.Windows.Forms.Button btnExportar;
        private System.Windows.Forms.Button btnConsultar;
        private System.Windows.Forms.DataGridView dgvOrdenes;
        private System.Windows.Forms.TextBox txtProveedor;
        private System.Windows.Forms.FlowLayoutPanel layoutBotones;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.TextBox txtTotalPrecioVenta;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtTotalPrecioCompra;
        private System.Windows.Forms.Label lblFin;
        private System.Windows.Forms.Label lblInicio;
        private System.Windows.Forms.Button btnConsultarProductos;
    }
}
