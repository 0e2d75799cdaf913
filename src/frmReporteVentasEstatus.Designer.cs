using FontAwesome.Sharp;

namespace Presentation.Formularios
{
    partial class frmReporteVentasEstatus
    {
        /// <summary>
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReporteVentasEstatus));
            this.layoutBotones = new System.Windows.Forms.FlowLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtFolio = new System.Windows.Forms.TextBox();
            this.txtAtiende = new System.Windows.Forms.TextBox();
            this.lblAtiende = new System.Windows.Forms.Label();
            this.lblFechaFin = new System.Windows.Forms.Label();
            this.dtFechaFin = new System.Windows.Forms.DateTimePicker();
            this.lblFechaInicio = new System.Windows.Forms.Label();
            this.lblElemento = new System.Windows.Forms.Label();
            this.cboElemento = new System.Windows.Forms.ComboBox();
            this.dtFechaInicio = new System.Windows.Forms.DateTimePicker();
            this.lblFolio = new System.Windows.Forms.Label();
            this.btnBuscar = new System.Windows.Forms.Button();
            this.btnExportar = new System.Windows.Forms.Button();
            this.panelColumnas = new System.Windows.Forms.Panel();
            this.chkPagado = new System.Windows.Forms.CheckBox();
            this.chkUsuarioPago = new System.Windows.Forms.CheckBox();
            this.chkFechaPago = new System.Windows.Forms.CheckBox();
            this.dgvReporte = new System.Windows.Forms.DataGridView();
            this.colIdElemento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colConsecutivo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCliente = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAtiende = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFecha = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPagado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUsuarioPago = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMonto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEstatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFechaPago = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCfdi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFrenteSucursal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDomicilio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label20 = new System.Windows.Forms.Label();
            this.txtTotal = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtMontoNoPagado = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtMontoDevuelto = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblPromedioTicket = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lblNumeroRegistros = new System.Windows.Forms.Label();
            this.lblDias = new System.Windows.Forms.Label();
            this.txtMontoCancelado = new System.Windows.Forms.TextBox();
            this.txtCanceladoNoPagado = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txtMontoPagado = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.flpFrentes = new System.Windows.Forms.FlowLayoutPanel();
            this.panelFrenteSC = new System.Windows.Forms.Panel();
            this.txtFrenteSc = new System.Windows.Forms.TextBox();
            this.lblFrenteSc = new System.Windows.Forms.Label();
            this.panelFrenteTR = new System.Windows.Forms.Panel();
            this.txtFrenteTr = new System.Windows.Forms.TextBox();
            this.lblFrenteTr = new System.Windows.Forms.Label();
            this.panelFrenteHN = new System.Windows.Forms.Panel();
            this.txtFrenteHn = new System.Windows.Forms.TextBox();
            this.lblFrenteHn = new System.Windows.Forms.Label();
            this.panelFrenteMA = new System.Windows.Forms.Panel();
            this.txtFrenteMa = new System.Windows.Forms.TextBox();
            this.lblFrenteMa = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtMontoVales = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.layoutBotones.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelColumnas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvReporte)).BeginInit();
            this.flpFrentes.SuspendLayout();
            this.panelFrenteSC.SuspendLayout();
            this.panelFrenteTR.SuspendLayout();
            this.panelFrenteHN.SuspendLayout();
            this.panelFrenteMA.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutBotones
            // 
            this.layoutBotones.Controls.Add(this.panel2);
            this.layoutBotones.Controls.Add(this.btnBuscar);
            this.layoutBotones.Controls.Add(this.btnExportar);
            this.layoutBotones.Controls.Add(this.panelColumnas);
            this.layoutBotones.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutBotones.Location = new System.Drawing.Point(0, 0);
            this.layoutBotones.Name = "layoutBotones";
            this.layoutBotones.Size = new System.Drawing.Size(1400, 45);
            this.layoutBotones.TabIndex = 122;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.txtFolio);
            this.panel2.Controls.Add(this.txtAtiende);
            this.panel2.Controls.Add(this.lblAtiende);
            this.panel2.Controls.Add(this.lblFechaFin);
            this.panel2.Controls.Add(this.dtFechaFin);
            this.panel2.Controls.Add(this.lblFechaInicio);
            this.panel2.Controls.Add(this.lblElemento);
            this.panel2.Controls.Add(this.cboElemento);
            this.panel2.Controls.Add(this.dtFechaInicio);
            this.panel2.Controls.Add(this.lblFolio);
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(843, 39);
            this.panel2.TabIndex = 0;
            // 
            // txtFolio
            // 
            this.txtFolio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFolio.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.txtFolio.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFolio.Location = new System.Drawing.Point(763, 7);
            this.txtFolio.MaxLength = 10;
            this.txtFolio.Name = "txtFolio";
            this.txtFolio.Size = new System.Drawing.Size(75, 26);
            this.txtFolio.TabIndex = 4;
            this.txtFolio.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFolio_KeyDown);
            this.txtFolio.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFolio_KeyPress);
            // 
            // txtAtiende
            // 
            this.txtAtiende.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAtiende.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.txtAtiende.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAtiende.Location = new System.Drawing.Point(589, 7);
            this.txtAtiende.MaxLength = 10;
            this.txtAtiende.Name = "txtAtiende";
            this.txtAtiende.Size = new System.Drawing.Size(123, 26);
            this.txtAtiende.TabIndex = 3;
            this.txtAtiende.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAtiende_KeyDown);
            // 
            // lblAtiende
            // 
            this.lblAtiende.AutoSize = true;
            this.lblAtiende.BackColor = System.Drawing.Color.Transparent;
            this.lblAtiende.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAtiende.Location = new System.Drawing.Point(516, 10);
            this.lblAtiende.Name = "lblAtiende";
            this.lblAtiende.Size = new System.Drawing.Size(71, 20);
            this.lblAtiende.TabIndex = 129;
            this.lblAtiende.Text = "Usuario";
            // 
            // lblFechaFin
            // 
            this.lblFechaFin.AutoSize = true;
            this.lblFechaFin.BackColor = System.Drawing.Color.Transparent;
            this.lblFechaFin.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFechaFin.Location = new System.Drawing.Point(365, 10);
            this.lblFechaFin.Name = "lblFechaFin";
            this.lblFechaFin.Size = new System.Drawing.Size(34, 20);
            this.lblFechaFin.TabIndex = 127;
            this.lblFechaFin.Text = "Fin";
            // 
            // dtFechaFin
            // 
            this.dtFechaFin.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.dtFechaFin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtFechaFin.Location = new System.Drawing.Point(402, 8);
            this.dtFechaFin.Name = "dtFechaFin";
            this.dtFechaFin.Size = new System.Drawing.Size(110, 24);
            this.dtFechaFin.TabIndex = 2;
            this.dtFechaFin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtFechaInicio_KeyDown);
            // 
            // lblFechaInicio
            // 
            this.lblFechaInicio.AutoSize = true;
            this.lblFechaInicio.BackColor = System.Drawing.Color.Transparent;
            this.lblFechaInicio.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFechaInicio.Location = new System.Drawing.Point(196, 10);
            this.lblFechaInicio.Name = "lblFechaInicio";
            this.lblFechaInicio.Size = new System.Drawing.Size(52, 20);
            this.lblFechaInicio.TabIndex = 125;
            this.lblFechaInicio.Text = "Inicio";
            // 
            // lblElemento
            // 
            this.lblElemento.AutoSize = true;
            this.lblElemento.BackColor = System.Drawing.Color.Transparent;
            this.lblElemento.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lblElemento.Location = new System.Drawing.Point(5, 10);
            this.lblElemento.Name = "lblElemento";
            this.lblElemento.Size = new System.Drawing.Size(43, 20);
            this.lblElemento.TabIndex = 124;
            this.lblElemento.Text = "Tipo";
            // 
            // cboElemento
            // 
            this.cboElemento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboElemento.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboElemento.FormattingEnabled = true;
            this.cboElemento.Location = new System.Drawing.Point(54, 8);
            this.cboElemento.Name = "cboElemento";
            this.cboElemento.Size = new System.Drawing.Size(136, 24);
            this.cboElemento.TabIndex = 0;
            this.cboElemento.SelectedIndexChanged += new System.EventHandler(this.cboElemento_SelectedIndexChanged);
            // 
            // dtFechaInicio
            // 
            this.dtFechaInicio.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.dtFechaInicio.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtFechaInicio.Location = new System.Drawing.Point(251, 8);
            this.dtFechaInicio.Name = "dtFechaInicio";
            this.dtFechaInicio.Size = new System.Drawing.Size(110, 24);
            this.dtFechaInicio.TabIndex = 1;
            this.dtFechaInicio.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtFechaInicio_KeyDown);
            // 
            // lblFolio
            // 
            this.lblFolio.AutoSize = true;
            this.lblFolio.BackColor = System.Drawing.Color.Transparent;
            this.lblFolio.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFolio.Location = new System.Drawing.Point(714, 10);
            this.lblFolio.Name = "lblFolio";
            this.lblFolio.Size = new System.Drawing.Size(48, 20);
            this.lblFolio.TabIndex = 131;
            this.lblFolio.Text = "Folio";
            // 
            // btnBuscar
            // 
            this.btnBuscar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBuscar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnBuscar.Image = ((System.Drawing.Image)(resources.GetObject("btnBuscar.Image")));
            this.btnBuscar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBuscar.Location = new System.Drawing.Point(852, 3);
            this.btnBuscar.Name = "btnBuscar";
            this.btnBuscar.Size = new System.Drawing.Size(45, 39);
            this.btnBuscar.TabIndex = 5;
            this.btnBuscar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBuscar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBuscar.UseVisualStyleBackColor = true;
            this.btnBuscar.Click += new System.EventHandler(this.btnBuscar_Click);
            // 
            // btnExportar
            // 
            this.btnExportar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExportar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnExportar.Image = ((System.Drawing.Image)(resources.GetObject("btnExportar.Image")));
            this.btnExportar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExportar.Location = new System.Drawing.Point(903, 3);
            this.btnExportar.Name = "btnExportar";
            this.btnExportar.Size = new System.Drawing.Size(45, 39);
            this.btnExportar.TabIndex = 6;
            this.btnExportar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExportar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnExportar.UseVisualStyleBackColor = true;
            this.btnExportar.Click += new System.EventHandler(this.btnExportar_Click);
            // 
            // panelColumnas
            // 
            this.panelColumnas.Controls.Add(this.chkPagado);
            this.panelColumnas.Controls.Add(this.chkUsuarioPago);
            this.panelColumnas.Controls.Add(this.chkFechaPago);
            this.panelColumnas.Location = new System.Drawing.Point(954, 3);
            this.panelColumnas.Name = "panelColumnas";
            this.panelColumnas.Size = new System.Drawing.Size(242, 38);
            this.panelColumnas.TabIndex = 128;
            // 
            // chkPagado
            // 
            this.chkPagado.AutoSize = true;
            this.chkPagado.Location = new System.Drawing.Point(9, 3);
            this.chkPagado.Name = "chkPagado";
            this.chkPagado.Size = new System.Drawing.Size(63, 17);
            this.chkPagado.TabIndex = 5;
            this.chkPagado.TabStop = false;
            this.chkPagado.Tag = "colPagado";
            this.chkPagado.Text = "Pagado";
            this.chkPagado.UseVisualStyleBackColor = true;
            this.chkPagado.CheckedChanged += new System.EventHandler(this.chkNumeroImpresion_CheckedChanged);
            // 
            // chkUsuarioPago
            // 
            this.chkUsuarioPago.AutoSize = true;
            this.chkUsuarioPago.Location = new System.Drawing.Point(9, 20);
            this.chkUsuarioPago.Name = "chkUsuarioPago";
            this.chkUsuarioPago.Size = new System.Drawing.Size(90, 17);
            this.chkUsuarioPago.TabIndex = 4;
            this.chkUsuarioPago.TabStop = false;
            this.chkUsuarioPago.Tag = "colUsuarioPago";
            this.chkUsuarioPago.Text = "Usuario Pago";
            this.chkUsuarioPago.UseVisualStyleBackColor = true;
            this.chkUsuarioPago.CheckedChanged += new System.EventHandler(this.chkNumeroImpresion_CheckedChanged);
            // 
            // chkFechaPago
            // 
            this.chkFechaPago.AutoSize = true;
            this.chkFechaPago.Location = new System.Drawing.Point(104, 3);
            this.chkFechaPago.Name = "chkFechaPago";
            this.chkFechaPago.Size = new System.Drawing.Size(83, 17);
            this.chkFechaPago.TabIndex = 3;
            this.chkFechaPago.TabStop = false;
            this.chkFechaPago.Tag = "colFechaPago";
            this.chkFechaPago.Text = "Fecha pago";
            this.chkFechaPago.UseVisualStyleBackColor = true;
            this.chkFechaPago.CheckedChanged += new System.EventHandler(this.chkNumeroImpresion_CheckedChanged);
            // 
            // dgvReporte
            // 
            this.dgvReporte.AllowUserToAddRows = false;
            this.dgvReporte.AllowUserToDeleteRows = false;
            this.dgvReporte.AllowUserToResizeColumns = false;
            this.dgvReporte.AllowUserToResizeRows = false;
            this.dgvReporte.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvReporte.BackgroundColor = System.Drawing.Color.Silver;
            this.dgvReporte.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvReporte.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.HotTrack;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle15.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvReporte.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle15;
            this.dgvReporte.ColumnHeadersHeight = 35;
            this.dgvReporte.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvReporte.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIdElemento,
            this.colConsecutivo,
            this.colCliente,
            this.colAtiende,
            this.colFecha,
            this.colPagado,
            this.colUsuarioPago,
            this.colMonto,
            this.colEstatus,
            this.colFechaPago,
            this.colCfdi,
            this.colFrenteSucursal,
            this.colDomicilio});
            this.dgvReporte.EnableHeadersVisualStyles = false;
            this.dgvReporte.Location = new System.Drawing.Point(5, 50);
            this.dgvReporte.Name = "dgvReporte";
            this.dgvReporte.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvReporte.RowHeadersVisible = false;
            dataGridViewCellStyle16.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle16.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle16.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.Color.CadetBlue;
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.Color.White;
            this.dgvReporte.RowsDefaultCellStyle = dataGridViewCellStyle16;
            this.dgvReporte.RowTemplate.Height = 24;
            this.dgvReporte.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvReporte.Size = new System.Drawing.Size(1386, 486);
            this.dgvReporte.TabIndex = 126;
            this.dgvReporte.TabStop = false;
            this.dgvReporte.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvReporte_CellMouseDoubleClick);
            this.dgvReporte.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvReporte_DataBindingComplete);
            this.dgvReporte.SelectionChanged += new System.EventHandler(this.dgvReporte_SelectionChanged);
            this.dgvReporte.Leave += new System.EventHandler(this.dgvReporte_Leave);
            // 
            // colIdElemento
            // 
            this.colIdElemento.DataPropertyName = "idElemento";
            this.colIdElemento.HeaderText = "idElemento";
            this.colIdElemento.Name = "colIdElemento";
            this.colIdElemento.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIdElemento.Visible = false;
            // 
            // colConsecutivo
            // 
            this.colConsecutivo.DataPropertyName = "consecutivo";
            dataGridViewCellStyle17.NullValue = null;
            this.colConsecutivo.DefaultCellStyle = dataGridViewCellStyle17;
            this.colConsecutivo.HeaderText = "Folio";
            this.colConsecutivo.Name = "colConsecutivo";
            this.colConsecutivo.ReadOnly = true;
            this.colConsecutivo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colConsecutivo.Width = 80;
            // 
            // colCliente
            // 
            this.colCliente.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colCliente.DataPropertyName = "cliente";
            this.colCliente.HeaderText = "Cliente";
            this.colCliente.Name = "colCliente";
            this.colCliente.ReadOnly = true;
            this.colCliente.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colAtiende
            // 
            this.colAtiende.DataPropertyName = "atiende";
            this.colAtiende.HeaderText = "Atiende";
            this.colAtiende.Name = "colAtiende";
            this.colAtiende.ReadOnly = true;
            this.colAtiende.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colAtiende.Width = 70;
            // 
            // colFecha
            // 
            this.colFecha.DataPropertyName = "fecha";
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colFecha.DefaultCellStyle = dataGridViewCellStyle18;
            this.colFecha.HeaderText = "Fecha";
            this.colFecha.Name = "colFecha";
            this.colFecha.ReadOnly = true;
            this.colFecha.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFecha.Width = 145;
            // 
            // colPagado
            // 
            this.colPagado.DataPropertyName = "pagado";
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle19.NullValue = "0.00";
            this.colPagado.DefaultCellStyle = dataGridViewCellStyle19;
            this.colPagado.HeaderText = "Pagado";
            this.colPagado.Name = "colPagado";
            this.colPagado.ReadOnly = true;
            this.colPagado.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPagado.Visible = false;
            this.colPagado.Width = 70;
            // 
            // colUsuarioPago
            // 
            this.colUsuarioPago.DataPropertyName = "usuarioPago";
            this.colUsuarioPago.HeaderText = "U. Pago";
            this.colUsuarioPago.Name = "colUsuarioPago";
            this.colUsuarioPago.ReadOnly = true;
            this.colUsuarioPago.Visible = false;
            this.colUsuarioPago.Width = 110;
            // 
            // colMonto
            // 
            this.colMonto.DataPropertyName = "monto";
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle20.Format = "C2";
            dataGridViewCellStyle20.NullValue = null;
            this.colMonto.DefaultCellStyle = dataGridViewCellStyle20;
            this.colMonto.HeaderText = "Monto";
            this.colMonto.Name = "colMonto";
            this.colMonto.ReadOnly = true;
            this.colMonto.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colEstatus
            // 
            this.colEstatus.DataPropertyName = "estatus";
            this.colEstatus.HeaderText = "Estatus";
            this.colEstatus.Name = "colEstatus";
            this.colEstatus.ReadOnly = true;
            this.colEstatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colEstatus.Width = 140;
            // 
            // colFechaPago
            // 
            this.colFechaPago.DataPropertyName = "fechaPago";
            this.colFechaPago.HeaderText = "F. Pago";
            this.colFechaPago.Name = "colFechaPago";
            this.colFechaPago.ReadOnly = true;
            this.colFechaPago.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFechaPago.Visible = false;
            this.colFechaPago.Width = 145;
            // 
            // colCfdi
            // 
            this.colCfdi.DataPropertyName = "cfdi";
            this.colCfdi.HeaderText = "CFDI";
            this.colCfdi.Name = "colCfdi";
            this.colCfdi.ReadOnly = true;
            this.colCfdi.Width = 50;
            // 
            // colFrenteSucursal
            // 
            this.colFrenteSucursal.DataPropertyName = "frente";
            this.colFrenteSucursal.HeaderText = "Frente";
            this.colFrenteSucursal.Name = "colFrenteSucursal";
            this.colFrenteSucursal.ReadOnly = true;
            this.colFrenteSucursal.Width = 80;
            // 
            // colDomicilio
            // 
            this.colDomicilio.DataPropertyName = "domicilio";
            this.colDomicilio.HeaderText = "Domicilio";
            this.colDomicilio.Name = "colDomicilio";
            this.colDomicilio.ReadOnly = true;
            this.colDomicilio.Width = 300;
            // 
            // label20
            // 
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label20.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label20.Location = new System.Drawing.Point(1232, 542);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(159, 26);
            this.label20.TabIndex = 127;
            // 
            // txtTotal
            // 
            this.txtTotal.BackColor = System.Drawing.SystemColors.Control;
            this.txtTotal.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.txtTotal.Location = new System.Drawing.Point(1275, 547);
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.ReadOnly = true;
            this.txtTotal.Size = new System.Drawing.Size(110, 16);
            this.txtTotal.TabIndex = 129;
            this.txtTotal.TabStop = false;
            this.txtTotal.Text = "0.00";
            this.txtTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.label4.Location = new System.Drawing.Point(1235, 547);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(44, 17);
            this.label4.TabIndex = 128;
            this.label4.Text = "Total:";
            // 
            // txtMontoNoPagado
            // 
            this.txtMontoNoPagado.BackColor = System.Drawing.SystemColors.Control;
            this.txtMontoNoPagado.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMontoNoPagado.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.txtMontoNoPagado.Location = new System.Drawing.Point(959, 547);
            this.txtMontoNoPagado.Name = "txtMontoNoPagado";
            this.txtMontoNoPagado.ReadOnly = true;
            this.txtMontoNoPagado.Size = new System.Drawing.Size(99, 16);
            this.txtMontoNoPagado.TabIndex = 132;
            this.txtMontoNoPagado.TabStop = false;
            this.txtMontoNoPagado.Text = "0.00";
            this.txtMontoNoPagado.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.label1.Location = new System.Drawing.Point(899, 547);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 17);
            this.label1.TabIndex = 131;
            this.label1.Text = "No Pag.";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label2.Location = new System.Drawing.Point(894, 542);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(169, 26);
            this.label2.TabIndex = 130;
            // 
            // txtMontoDevuelto
            // 
            this.txtMontoDevuelto.BackColor = System.Drawing.SystemColors.Control;
            this.txtMontoDevuelto.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMontoDevuelto.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.txtMontoDevuelto.Location = new System.Drawing.Point(783, 547);
            this.txtMontoDevuelto.Name = "txtMontoDevuelto";
            this.txtMontoDevuelto.ReadOnly = true;
            this.txtMontoDevuelto.Size = new System.Drawing.Size(102, 16);
            this.txtMontoDevuelto.TabIndex = 135;
            this.txtMontoDevuelto.TabStop = false;
            this.txtMontoDevuelto.Text = "0.00";
            this.txtMontoDevuelto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.label3.Location = new System.Drawing.Point(718, 547);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 17);
            this.label3.TabIndex = 134;
            this.label3.Text = "Devuelto";
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label5.Location = new System.Drawing.Point(714, 542);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(176, 26);
            this.label5.TabIndex = 133;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.label8.Location = new System.Drawing.Point(184, 547);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(72, 17);
            this.label8.TabIndex = 140;
            this.label8.Text = "Promedio:";
            // 
            // lblPromedioTicket
            // 
            this.lblPromedioTicket.BackColor = System.Drawing.Color.Transparent;
            this.lblPromedioTicket.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPromedioTicket.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblPromedioTicket.Location = new System.Drawing.Point(181, 542);
            this.lblPromedioTicket.Name = "lblPromedioTicket";
            this.lblPromedioTicket.Size = new System.Drawing.Size(149, 26);
            this.lblPromedioTicket.TabIndex = 139;
            this.lblPromedioTicket.Text = "0.00";
            this.lblPromedioTicket.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.label10.Location = new System.Drawing.Point(528, 547);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(77, 17);
            this.label10.TabIndex = 137;
            this.label10.Text = "Canc. Pag.";
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label11.Location = new System.Drawing.Point(524, 542);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(187, 26);
            this.label11.TabIndex = 136;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.label12.Location = new System.Drawing.Point(8, 547);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(42, 17);
            this.label12.TabIndex = 149;
            this.label12.Text = "Reg.:";
            // 
            // lblNumeroRegistros
            // 
            this.lblNumeroRegistros.BackColor = System.Drawing.Color.Transparent;
            this.lblNumeroRegistros.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNumeroRegistros.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblNumeroRegistros.Location = new System.Drawing.Point(4, 542);
            this.lblNumeroRegistros.Name = "lblNumeroRegistros";
            this.lblNumeroRegistros.Size = new System.Drawing.Size(97, 26);
            this.lblNumeroRegistros.TabIndex = 148;
            this.lblNumeroRegistros.Text = "0";
            this.lblNumeroRegistros.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDias
            // 
            this.lblDias.BackColor = System.Drawing.Color.Transparent;
            this.lblDias.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDias.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblDias.Location = new System.Drawing.Point(107, 542);
            this.lblDias.Name = "lblDias";
            this.lblDias.Size = new System.Drawing.Size(70, 26);
            this.lblDias.TabIndex = 145;
            this.lblDias.Text = "365 días";
            this.lblDias.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtMontoCancelado
            // 
            this.txtMontoCancelado.BackColor = System.Drawing.SystemColors.Control;
            this.txtMontoCancelado.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMontoCancelado.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.txtMontoCancelado.Location = new System.Drawing.Point(607, 547);
            this.txtMontoCancelado.Name = "txtMontoCancelado";
            this.txtMontoCancelado.ReadOnly = true;
            this.txtMontoCancelado.Size = new System.Drawing.Size(99, 16);
            this.txtMontoCancelado.TabIndex = 138;
            this.txtMontoCancelado.TabStop = false;
            this.txtMontoCancelado.Text = "0.00";
            this.txtMontoCancelado.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtCanceladoNoPagado
            // 
            this.txtCanceladoNoPagado.BackColor = System.Drawing.SystemColors.Control;
            this.txtCanceladoNoPagado.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCanceladoNoPagado.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.txtCanceladoNoPagado.Location = new System.Drawing.Point(417, 547);
            this.txtCanceladoNoPagado.Name = "txtCanceladoNoPagado";
            this.txtCanceladoNoPagado.ReadOnly = true;
            this.txtCanceladoNoPagado.Size = new System.Drawing.Size(99, 16);
            this.txtCanceladoNoPagado.TabIndex = 152;
            this.txtCanceladoNoPagado.Text = "0.00";
            this.txtCanceladoNoPagado.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.label9.Location = new System.Drawing.Point(338, 547);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(76, 17);
            this.label9.TabIndex = 151;
            this.label9.Text = "C. No Pag.";
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label13.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label13.Location = new System.Drawing.Point(0, 594);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(160, 28);
            this.label13.TabIndex = 150;
            // 
            // txtMontoPagado
            // 
            this.txtMontoPagado.BackColor = System.Drawing.SystemColors.Control;
            this.txtMontoPagado.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMontoPagado.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.txtMontoPagado.Location = new System.Drawing.Point(1112, 547);
            this.txtMontoPagado.Name = "txtMontoPagado";
            this.txtMontoPagado.ReadOnly = true;
            this.txtMontoPagado.Size = new System.Drawing.Size(111, 16);
            this.txtMontoPagado.TabIndex = 155;
            this.txtMontoPagado.TabStop = false;
            this.txtMontoPagado.Text = "0.00";
            this.txtMontoPagado.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.label14.Location = new System.Drawing.Point(1071, 547);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(37, 17);
            this.label14.TabIndex = 154;
            this.label14.Text = "Pag.";
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label15.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label15.Location = new System.Drawing.Point(1066, 542);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(162, 26);
            this.label15.TabIndex = 153;
            // 
            // flpFrentes
            // 
            this.flpFrentes.BackColor = System.Drawing.SystemColors.Control;
            this.flpFrentes.Controls.Add(this.panelFrenteSC);
            this.flpFrentes.Controls.Add(this.panelFrenteTR);
            this.flpFrentes.Controls.Add(this.panelFrenteHN);
            this.flpFrentes.Controls.Add(this.panelFrenteMA);
            this.flpFrentes.Controls.Add(this.panel1);
            this.flpFrentes.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flpFrentes.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flpFrentes.Location = new System.Drawing.Point(0, 578);
            this.flpFrentes.Name = "flpFrentes";
            this.flpFrentes.Size = new System.Drawing.Size(1400, 44);
            this.flpFrentes.TabIndex = 156;
            // 
            // panelFrenteSC
            // 
            this.panelFrenteSC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelFrenteSC.Controls.Add(this.txtFrenteSc);
            this.panelFrenteSC.Controls.Add(this.lblFrenteSc);
            this.panelFrenteSC.Location = new System.Drawing.Point(1161, 3);
            this.panelFrenteSC.Name = "panelFrenteSC";
            this.panelFrenteSC.Size = new System.Drawing.Size(236, 40);
            this.panelFrenteSC.TabIndex = 160;
            // 
            // txtFrenteSc
            // 
            this.txtFrenteSc.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.txtFrenteSc.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFrenteSc.Location = new System.Drawing.Point(103, 6);
            this.txtFrenteSc.MaxLength = 10;
            this.txtFrenteSc.Name = "txtFrenteSc";
            this.txtFrenteSc.ReadOnly = true;
            this.txtFrenteSc.Size = new System.Drawing.Size(130, 26);
            this.txtFrenteSc.TabIndex = 130;
            this.txtFrenteSc.Text = "0.00";
            this.txtFrenteSc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblFrenteSc
            // 
            this.lblFrenteSc.AutoSize = true;
            this.lblFrenteSc.BackColor = System.Drawing.Color.Transparent;
            this.lblFrenteSc.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFrenteSc.Location = new System.Drawing.Point(4, 9);
            this.lblFrenteSc.Name = "lblFrenteSc";
            this.lblFrenteSc.Size = new System.Drawing.Size(91, 20);
            this.lblFrenteSc.TabIndex = 131;
            this.lblFrenteSc.Text = "Frente SC";
            // 
            // panelFrenteTR
            // 
            this.panelFrenteTR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelFrenteTR.Controls.Add(this.txtFrenteTr);
            this.panelFrenteTR.Controls.Add(this.lblFrenteTr);
            this.panelFrenteTR.Location = new System.Drawing.Point(918, 3);
            this.panelFrenteTR.Name = "panelFrenteTR";
            this.panelFrenteTR.Size = new System.Drawing.Size(237, 40);
            this.panelFrenteTR.TabIndex = 159;
            // 
            // txtFrenteTr
            // 
            this.txtFrenteTr.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.txtFrenteTr.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFrenteTr.Location = new System.Drawing.Point(103, 6);
            this.txtFrenteTr.MaxLength = 10;
            this.txtFrenteTr.Name = "txtFrenteTr";
            this.txtFrenteTr.ReadOnly = true;
            this.txtFrenteTr.Size = new System.Drawing.Size(130, 26);
            this.txtFrenteTr.TabIndex = 130;
            this.txtFrenteTr.Text = "0.00";
            this.txtFrenteTr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblFrenteTr
            // 
            this.lblFrenteTr.AutoSize = true;
            this.lblFrenteTr.BackColor = System.Drawing.Color.Transparent;
            this.lblFrenteTr.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFrenteTr.Location = new System.Drawing.Point(4, 9);
            this.lblFrenteTr.Name = "lblFrenteTr";
            this.lblFrenteTr.Size = new System.Drawing.Size(90, 20);
            this.lblFrenteTr.TabIndex = 131;
            this.lblFrenteTr.Text = "Frente TR";
            // 
            // panelFrenteHN
            // 
            this.panelFrenteHN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelFrenteHN.Controls.Add(this.txtFrenteHn);
            this.panelFrenteHN.Controls.Add(this.lblFrenteHn);
            this.panelFrenteHN.Location = new System.Drawing.Point(675, 3);
            this.panelFrenteHN.Name = "panelFrenteHN";
            this.panelFrenteHN.Size = new System.Drawing.Size(237, 40);
            this.panelFrenteHN.TabIndex = 158;
            // 
            // txtFrenteHn
            // 
            this.txtFrenteHn.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.txtFrenteHn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFrenteHn.Location = new System.Drawing.Point(103, 6);
            this.txtFrenteHn.MaxLength = 10;
            this.txtFrenteHn.Name = "txtFrenteHn";
            this.txtFrenteHn.ReadOnly = true;
            this.txtFrenteHn.Size = new System.Drawing.Size(130, 26);
            this.txtFrenteHn.TabIndex = 130;
            this.txtFrenteHn.Text = "0.00";
            this.txtFrenteHn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblFrenteHn
            // 
            this.lblFrenteHn.AutoSize = true;
            this.lblFrenteHn.BackColor = System.Drawing.Color.Transparent;
            this.lblFrenteHn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFrenteHn.Location = new System.Drawing.Point(4, 9);
            this.lblFrenteHn.Name = "lblFrenteHn";
            this.lblFrenteHn.Size = new System.Drawing.Size(92, 20);
            this.lblFrenteHn.TabIndex = 131;
            this.lblFrenteHn.Text = "Frente HN";
            // 
            // panelFrenteMA
            // 
            this.panelFrenteMA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelFrenteMA.Controls.Add(this.txtFrenteMa);
            this.panelFrenteMA.Controls.Add(this.lblFrenteMa);
            this.panelFrenteMA.Location = new System.Drawing.Point(431, 3);
            this.panelFrenteMA.Name = "panelFrenteMA";
            this.panelFrenteMA.Size = new System.Drawing.Size(238, 40);
            this.panelFrenteMA.TabIndex = 157;
            // 
            // txtFrenteMa
            // 
            this.txtFrenteMa.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.txtFrenteMa.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFrenteMa.Location = new System.Drawing.Point(104, 6);
            this.txtFrenteMa.MaxLength = 10;
            this.txtFrenteMa.Name = "txtFrenteMa";
            this.txtFrenteMa.ReadOnly = true;
            this.txtFrenteMa.Size = new System.Drawing.Size(130, 26);
            this.txtFrenteMa.TabIndex = 130;
            this.txtFrenteMa.Text = "0.00";
            this.txtFrenteMa.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblFrenteMa
            // 
            this.lblFrenteMa.AutoSize = true;
            this.lblFrenteMa.BackColor = System.Drawing.Color.Transparent;
            this.lblFrenteMa.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFrenteMa.Location = new System.Drawing.Point(5, 9);
            this.lblFrenteMa.Name = "lblFrenteMa";
            this.lblFrenteMa.Size = new System.Drawing.Size(93, 20);
            this.lblFrenteMa.TabIndex = 131;
            this.lblFrenteMa.Text = "Frente MA";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.txtMontoVales);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Location = new System.Drawing.Point(244, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(181, 40);
            this.panel1.TabIndex = 161;
            // 
            // txtMontoVales
            // 
            this.txtMontoVales.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.txtMontoVales.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMontoVales.Location = new System.Drawing.Point(62, 6);
            this.txtMontoVales.MaxLength = 10;
            this.txtMontoVales.Name = "txtMontoVales";
            this.txtMontoVales.ReadOnly = true;
            this.txtMontoVales.Size = new System.Drawing.Size(115, 26);
            this.txtMontoVales.TabIndex = 130;
            this.txtMontoVales.Text = "0.00";
            this.txtMontoVales.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(5, 9);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(54, 20);
            this.label6.TabIndex = 131;
            this.label6.Text = "Vales";
            // 
            // frmReporteVentasEstatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1400, 622);
            this.Controls.Add(this.flpFrentes);
            this.Controls.Add(this.txtMontoPagado);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.txtCanceladoNoPagado);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.lblNumeroRegistros);
            this.Controls.Add(this.lblDias);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.lblPromedioTicket);
            this.Controls.Add(this.txtMontoCancelado);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txtMontoDevuelto);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtMontoNoPagado);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtTotal);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.dgvReporte);
            this.Controls.Add(this.layoutBotones);
            this.Controls.Add(this.label13);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmReporteVentasEstatus";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Reporte de Ventas del Día";
            this.Load += new System.EventHandler(this.frmReporteVentas_Load);
            this.layoutBotones.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panelColumnas.ResumeLayout(false);
            this.panelColumnas.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvReporte)).EndInit();
            this.flpFrentes.ResumeLayout(false);
            this.panelFrenteSC.ResumeLayout(false);
            this.panelFrenteSC.PerformLayout();
            this.panelFrenteTR.ResumeLayout(false);
            this.panelFrenteTR.PerformLayout();
            this.panelFrenteHN.ResumeLayout(false);
            this.panelFrenteHN.PerformLayout();
            this.panelFrenteMA.ResumeLayout(false);
            this.panelFrenteMA.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel layoutBotones;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnBuscar;
        private System.Windows.Forms.ComboBox cboElemento;
        private System.Windows.Forms.Label lblElemento;
        private System.Windows.Forms.DateTimePicker dtFechaInicio;
        private System.Windows.Forms.DateTimePicker dtFechaFin;
        private System.Windows.Forms.DataGridView dgvReporte;
        private System.Windows.Forms.Button btnExportar;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txtTotal;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtMontoNoPagado;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtMontoDevuelto;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblPromedioTicket;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lblNumeroRegistros;
        private System.Windows.Forms.Label lblDias;
        private System.Windows.Forms.TextBox txtMontoCancelado;
        private System.Windows.Forms.Label lblFechaInicio;
        private System.Windows.Forms.Label lblFechaFin;
        private System.Windows.Forms.TextBox txtCanceladoNoPagado;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtMontoPagado;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Panel panelColumnas;
        private System.Windows.Forms.CheckBox chkFechaPago;
        private System.Windows.Forms.CheckBox chkPagado;
        private System.Windows.Forms.CheckBox chkUsuarioPago;
        private System.Windows.Forms.Label lblAtiende;
        private System.Windows.Forms.TextBox txtAtiende;
        private System.Windows.Forms.Label lblFolio;
        private System.Windows.Forms.TextBox txtFolio;
        private System.Windows.Forms.FlowLayoutPanel flpFrentes;
        private System.Windows.Forms.Panel panelFrenteMA;
        private System.Windows.Forms.TextBox txtFrenteMa;
        private System.Windows.Forms.Label lblFrenteMa;
        private System.Windows.Forms.Panel panelFrenteHN;
        private System.Windows.Forms.TextBox txtFrenteHn;
        private System.Windows.Forms.Label lblFrenteHn;
        private System.Windows.Forms.Panel panelFrenteTR;
        private System.Windows.Forms.TextBox txtFrenteTr;
        private System.Windows.Forms.Label lblFrenteTr;
        private System.Windows.Forms.Panel panelFrenteSC;
        private System.Windows.Forms.TextBox txtFrenteSc;
        private System.Windows.Forms.Label lblFrenteSc;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox txtMontoVales;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdElemento;
        private System.Windows.Forms.DataGridViewTextBoxColumn colConsecutivo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCliente;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAtiende;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFecha;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPagado;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUsuarioPago;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMonto;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEstatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFechaPago;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCfdi;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFrenteSucursal;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDomicilio;
    }
}
