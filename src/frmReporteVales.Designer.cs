using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    partial class frmReporteVales
    {
        private Button btnConsultar;
        private Button btnExportar;
        private DataGridView dgvVales;
        private Label lblFechaFin;
        private DateTimePicker txtFechaFin;
        private DateTimePicker txtFechaInicio;
        private Label lblFechaInicio;
        private FlowLayoutPanel layoutBotones;
        private Panel panelFechas;
        private Panel panelColumnas;
        private CheckBox chkSucursalEstatus;
        private CheckBox chkMotivoEstatus;
        private CheckBox chkFechaEstatus;
        private CheckBox chkEstatus;
        private DataGridViewTextBoxColumn colIdVale;
        private DataGridViewTextBoxColumn colConsecutivo;
        private DataGridViewTextBoxColumn colMonto;
        private DataGridViewTextBoxColumn colCreacion;
        private DataGridViewTextBoxColumn colCliente;
        private DataGridViewTextBoxColumn colOrigen;
        private DataGridViewTextBoxColumn colConcecutivoOrigen;
        private DataGridViewTextBoxColumn colEstatus;
        private DataGridViewTextBoxColumn conSucursalEstatus;
        private DataGridViewTextBoxColumn colFechaEstatus;
        private DataGridViewTextBoxColumn colMotivoEstatus;

        private IContainer components = null;

        private Panel panel2;
        private TextBox txtFolio;
        private Label lblFolio;
        private FlowLayoutPanel flowPanelBase;
        public TextBox txtCantidad;
        private Button btnImprimir;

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
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmReporteVales));
            this.dgvVales = new DataGridView();
            this.colIdVale = new DataGridViewTextBoxColumn();
            this.colConsecutivo = new DataGridViewTextBoxColumn();
            this.colMonto = new DataGridViewTextBoxColumn();
            this.colCreacion = new DataGridViewTextBoxColumn();
            this.colCliente = new DataGridViewTextBoxColumn();
            this.colOrigen = new DataGridViewTextBoxColumn();
            this.colConcecutivoOrigen = new DataGridViewTextBoxColumn();
            this.colEstatus = new DataGridViewTextBoxColumn();
            this.conSucursalEstatus = new DataGridViewTextBoxColumn();
            this.colFechaEstatus = new DataGridViewTextBoxColumn();
            this.colMotivoEstatus = new DataGridViewTextBoxColumn();
            this.btnExportar = new Button();
            this.btnConsultar = new Button();
            this.lblFechaFin = new Label();
            this.txtFechaFin = new DateTimePicker();
            this.txtFechaInicio = new DateTimePicker();
            this.lblFechaInicio = new Label();
            this.layoutBotones = new FlowLayoutPanel();
            this.panelFechas = new Panel();
            this.panel2 = new Panel();
            this.txtFolio = new TextBox();
            this.lblFolio = new Label();
            this.btnImprimir = new Button();
            this.panelColumnas = new Panel();
            this.chkSucursalEstatus = new CheckBox();
            this.chkMotivoEstatus = new CheckBox();
            this.chkFechaEstatus = new CheckBox();
            this.chkEstatus = new CheckBox();
            this.flowPanelBase = new FlowLayoutPanel();
            this.txtCantidad = new TextBox();
            ((ISupportInitialize)(this.dgvVales)).BeginInit();
            this.layoutBotones.SuspendLayout();
            this.panelFechas.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelColumnas.SuspendLayout();
            this.flowPanelBase.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvVales
            // 
            this.dgvVales.AllowUserToAddRows = false;
            this.dgvVales.AllowUserToDeleteRows = false;
            this.dgvVales.AllowUserToResizeColumns = false;
            this.dgvVales.AllowUserToResizeRows = false;
            this.dgvVales.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.dgvVales.BackgroundColor = Color.Silver;
            this.dgvVales.BorderStyle = BorderStyle.None;
            this.dgvVales.CellBorderStyle = DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.HotTrack;
            dataGridViewCellStyle1.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dataGridViewCellStyle1.ForeColor = Color.White;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dgvVales.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvVales.ColumnHeadersHeight = 35;
            this.dgvVales.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvVales.Columns.AddRange(new DataGridViewColumn[] {
            this.colIdVale,
            this.colConsecutivo,
            this.colMonto,
            this.colCreacion,
            this.colCliente,
            this.colOrigen,
            this.colConcecutivoOrigen,
            this.colEstatus,
            this.conSucursalEstatus,
            this.colFechaEstatus,
            this.colMotivoEstatus});
            this.dgvVales.EnableHeadersVisualStyles = false;
            this.dgvVales.Location = new Point(7, 51);
            this.dgvVales.MultiSelect = false;
            this.dgvVales.Name = "dgvVales";
            this.dgvVales.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.dgvVales.RowHeadersVisible = false;
            this.dgvVales.RowHeadersWidth = 62;
            dataGridViewCellStyle2.BackColor = Color.Silver;
            dataGridViewCellStyle2.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = Color.CadetBlue;
            dataGridViewCellStyle2.SelectionForeColor = Color.White;
            this.dgvVales.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvVales.RowTemplate.Height = 24;
            this.dgvVales.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvVales.Size = new Size(1304, 463);
            this.dgvVales.TabIndex = 127;
            this.dgvVales.TabStop = false;
            this.dgvVales.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvVales_CellDoubleClick);
            this.dgvVales.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.dgvVales_DataBindingComplete);
            this.dgvVales.RowsRemoved += new DataGridViewRowsRemovedEventHandler(this.dgvVales_RowsRemoved);
            this.dgvVales.SelectionChanged += new EventHandler(this.dgvVales_SelectionChanged);
            // 
            // colIdVale
            // 
            this.colIdVale.DataPropertyName = "idVale";
            this.colIdVale.HeaderText = "idVale";
            this.colIdVale.MinimumWidth = 8;
            this.colIdVale.Name = "colIdVale";
            this.colIdVale.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colIdVale.Visible = false;
            this.colIdVale.Width = 8;
            // 
            // colConsecutivo
            // 
            this.colConsecutivo.DataPropertyName = "consecutivo";
            dataGridViewCellStyle3.Format = "00000";
            dataGridViewCellStyle3.NullValue = null;
            this.colConsecutivo.DefaultCellStyle = dataGridViewCellStyle3;
            this.colConsecutivo.HeaderText = "Folio";
            this.colConsecutivo.MinimumWidth = 8;
            this.colConsecutivo.Name = "colConsecutivo";
            this.colConsecutivo.ReadOnly = true;
            this.colConsecutivo.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colConsecutivo.Width = 80;
            // 
            // colMonto
            // 
            this.colMonto.DataPropertyName = "monto";
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "C2";
            dataGridViewCellStyle4.NullValue = "0.00";
            this.colMonto.DefaultCellStyle = dataGridViewCellStyle4;
            this.colMonto.HeaderText = "Monto";
            this.colMonto.MinimumWidth = 6;
            this.colMonto.Name = "colMonto";
            this.colMonto.ReadOnly = true;
            this.colMonto.Resizable = DataGridViewTriState.False;
            this.colMonto.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colMonto.Width = 95;
            // 
            // colCreacion
            // 
            this.colCreacion.DataPropertyName = "fechaCreacion";
            this.colCreacion.HeaderText = "Fecha";
            this.colCreacion.MinimumWidth = 8;
            this.colCreacion.Name = "colCreacion";
            this.colCreacion.ReadOnly = true;
            this.colCreacion.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colCreacion.Width = 145;
            // 
            // colCliente
            // 
            this.colCliente.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colCliente.DataPropertyName = "concepto";
            this.colCliente.HeaderText = "Concepto";
            this.colCliente.MinimumWidth = 8;
            this.colCliente.Name = "colCliente";
            this.colCliente.ReadOnly = true;
            this.colCliente.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colOrigen
            // 
            this.colOrigen.DataPropertyName = "origen";
            this.colOrigen.HeaderText = "Origen";
            this.colOrigen.MinimumWidth = 6;
            this.colOrigen.Name = "colOrigen";
            this.colOrigen.ReadOnly = true;
            this.colOrigen.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colOrigen.Width = 125;
            // 
            // colConcecutivoOrigen
            // 
            this.colConcecutivoOrigen.DataPropertyName = "consecutivoOrigen";
            dataGridViewCellStyle5.Format = "00000";
            this.colConcecutivoOrigen.DefaultCellStyle = dataGridViewCellStyle5;
            this.colConcecutivoOrigen.HeaderText = "C. Origen";
            this.colConcecutivoOrigen.MinimumWidth = 8;
            this.colConcecutivoOrigen.Name = "colConcecutivoOrigen";
            this.colConcecutivoOrigen.ReadOnly = true;
            this.colConcecutivoOrigen.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colConcecutivoOrigen.Width = 90;
            // 
            // colEstatus
            // 
            this.colEstatus.DataPropertyName = "estatus";
            this.colEstatus.HeaderText = "Estatus";
            this.colEstatus.MinimumWidth = 8;
            this.colEstatus.Name = "colEstatus";
            this.colEstatus.ReadOnly = true;
            this.colEstatus.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colEstatus.Width = 150;
            // 
            // conSucursalEstatus
            // 
            this.conSucursalEstatus.DataPropertyName = "sucursalEstatus";
            this.conSucursalEstatus.HeaderText = "Suc. Estatus";
            this.conSucursalEstatus.MinimumWidth = 6;
            this.conSucursalEstatus.Name = "conSucursalEstatus";
            this.conSucursalEstatus.ReadOnly = true;
            this.conSucursalEstatus.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.conSucursalEstatus.Width = 120;
            // 
            // colFechaEstatus
            // 
            this.colFechaEstatus.DataPropertyName = "fechaModificacion";
            this.colFechaEstatus.HeaderText = "F. Estatus";
            this.colFechaEstatus.MinimumWidth = 6;
            this.colFechaEstatus.Name = "colFechaEstatus";
            this.colFechaEstatus.ReadOnly = true;
            this.colFechaEstatus.Visible = false;
            this.colFechaEstatus.Width = 145;
            // 
            // colMotivoEstatus
            // 
            this.colMotivoEstatus.DataPropertyName = "comentarioEstatus";
            this.colMotivoEstatus.HeaderText = "Motivo Estatus";
            this.colMotivoEstatus.MinimumWidth = 6;
            this.colMotivoEstatus.Name = "colMotivoEstatus";
            this.colMotivoEstatus.ReadOnly = true;
            this.colMotivoEstatus.Visible = false;
            this.colMotivoEstatus.Width = 200;
            // 
            // btnExportar
            // 
            this.btnExportar.Cursor = Cursors.Hand;
            this.btnExportar.Font = new Font("Arial Black", 10F, FontStyle.Bold);
            this.btnExportar.Image = (Image)resources.GetObject("btnExportar.Image");
            this.btnExportar.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnExportar.Location = new Point(658, 3);
            this.btnExportar.Name = "btnExportar";
            this.btnExportar.Size = new Size(41, 39);
            this.btnExportar.TabIndex = 52;
            this.btnExportar.TextAlign = ContentAlignment.MiddleLeft;
            this.btnExportar.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnExportar.UseVisualStyleBackColor = true;
            this.btnExportar.Click += new EventHandler(this.btnExportar_Click);
            // 
            // btnConsultar
            // 
            this.btnConsultar.Cursor = Cursors.Hand;
            this.btnConsultar.Font = new Font("Arial Black", 10F, FontStyle.Bold);
            this.btnConsultar.Image = (Image)resources.GetObject("btnConsultar.Image");
            this.btnConsultar.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnConsultar.Location = new Point(611, 3);
            this.btnConsultar.Name = "btnConsultar";
            this.btnConsultar.Size = new Size(41, 39);
            this.btnConsultar.TabIndex = 51;
            this.btnConsultar.TextAlign = ContentAlignment.MiddleLeft;
            this.btnConsultar.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnConsultar.UseVisualStyleBackColor = true;
            this.btnConsultar.Click += new EventHandler(this.btnConsultar_Click);
            // 
            // lblFechaFin
            // 
            this.lblFechaFin.AutoSize = true;
            this.lblFechaFin.BackColor = Color.Transparent;
            this.lblFechaFin.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblFechaFin.Location = new Point(235, 9);
            this.lblFechaFin.Name = "lblFechaFin";
            this.lblFechaFin.Size = new Size(60, 20);
            this.lblFechaFin.TabIndex = 48;
            this.lblFechaFin.Text = "F. Fin:";
            // 
            // txtFechaFin
            // 
            this.txtFechaFin.CustomFormat = "dd/MM/yyyy";
            this.txtFechaFin.Font = new Font("Microsoft Sans Serif", 12.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtFechaFin.Format = DateTimePickerFormat.Custom;
            this.txtFechaFin.Location = new Point(295, 6);
            this.txtFechaFin.Name = "txtFechaFin";
            this.txtFechaFin.Size = new Size(142, 27);
            this.txtFechaFin.TabIndex = 50;
            this.txtFechaFin.ValueChanged += new EventHandler(this.txtFechaFin_ValueChanged);
            this.txtFechaFin.KeyDown += new KeyEventHandler(this.txtFechaFin_KeyDown);
            // 
            // txtFechaInicio
            // 
            this.txtFechaInicio.CustomFormat = "dd/MM/yyyy";
            this.txtFechaInicio.Font = new Font("Microsoft Sans Serif", 12.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtFechaInicio.Format = DateTimePickerFormat.Custom;
            this.txtFechaInicio.Location = new Point(88, 6);
            this.txtFechaInicio.Name = "txtFechaInicio";
            this.txtFechaInicio.Size = new Size(142, 27);
            this.txtFechaInicio.TabIndex = 49;
            this.txtFechaInicio.ValueChanged += new EventHandler(this.txtFechaInicio_ValueChanged);
            this.txtFechaInicio.KeyDown += new KeyEventHandler(this.txtFechaInicio_KeyDown);
            // 
            // lblFechaInicio
            // 
            this.lblFechaInicio.AutoSize = true;
            this.lblFechaInicio.BackColor = Color.Transparent;
            this.lblFechaInicio.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblFechaInicio.Location = new Point(5, 9);
            this.lblFechaInicio.Name = "lblFechaInicio";
            this.lblFechaInicio.Size = new Size(78, 20);
            this.lblFechaInicio.TabIndex = 47;
            this.lblFechaInicio.Text = "F. Inicio:";
            // 
            // layoutBotones
            // 
            this.layoutBotones.Controls.Add(this.panelFechas);
            this.layoutBotones.Controls.Add(this.panel2);
            this.layoutBotones.Controls.Add(this.btnConsultar);
            this.layoutBotones.Controls.Add(this.btnExportar);
            this.layoutBotones.Controls.Add(this.btnImprimir);
            this.layoutBotones.Controls.Add(this.panelColumnas);
            this.layoutBotones.Controls.Add(this.flowPanelBase);
            this.layoutBotones.Dock = DockStyle.Top;
            this.layoutBotones.Location = new Point(0, 0);
            this.layoutBotones.Name = "layoutBotones";
            this.layoutBotones.Size = new Size(1320, 45);
            this.layoutBotones.TabIndex = 128;
            // 
            // panelFechas
            // 
            this.panelFechas.Controls.Add(this.lblFechaInicio);
            this.panelFechas.Controls.Add(this.txtFechaInicio);
            this.panelFechas.Controls.Add(this.lblFechaFin);
            this.panelFechas.Controls.Add(this.txtFechaFin);
            this.panelFechas.Location = new Point(3, 3);
            this.panelFechas.Name = "panelFechas";
            this.panelFechas.Size = new Size(445, 39);
            this.panelFechas.TabIndex = 77;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.txtFolio);
            this.panel2.Controls.Add(this.lblFolio);
            this.panel2.Location = new Point(454, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(151, 39);
            this.panel2.TabIndex = 136;
            // 
            // txtFolio
            // 
            this.txtFolio.BackColor = SystemColors.ActiveCaption;
            this.txtFolio.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtFolio.Location = new Point(52, 6);
            this.txtFolio.MaxLength = 7;
            this.txtFolio.Name = "txtFolio";
            this.txtFolio.Size = new Size(94, 26);
            this.txtFolio.TabIndex = 134;
            this.txtFolio.TextAlign = HorizontalAlignment.Center;
            this.txtFolio.KeyDown += new KeyEventHandler(this.txtFolio_KeyDown);
            // 
            // lblFolio
            // 
            this.lblFolio.AutoSize = true;
            this.lblFolio.BackColor = Color.Transparent;
            this.lblFolio.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold);
            this.lblFolio.Location = new Point(7, 12);
            this.lblFolio.Name = "lblFolio";
            this.lblFolio.Size = new Size(39, 15);
            this.lblFolio.TabIndex = 135;
            this.lblFolio.Text = "Folio";
            // 
            // btnImprimir
            // 
            this.btnImprimir.Cursor = Cursors.Hand;
            this.btnImprimir.Font = new Font("Arial Black", 10F, FontStyle.Bold);
            this.btnImprimir.Image = (Image)resources.GetObject("btnImprimir.Image");
            this.btnImprimir.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnImprimir.Location = new Point(705, 3);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new Size(39, 39);
            this.btnImprimir.TabIndex = 138;
            this.btnImprimir.TabStop = false;
            this.btnImprimir.TextAlign = ContentAlignment.MiddleLeft;
            this.btnImprimir.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnImprimir.UseVisualStyleBackColor = true;
            this.btnImprimir.Click += new EventHandler(this.btnImprimir_Click);
            // 
            // panelColumnas
            // 
            this.panelColumnas.Controls.Add(this.chkSucursalEstatus);
            this.panelColumnas.Controls.Add(this.chkMotivoEstatus);
            this.panelColumnas.Controls.Add(this.chkFechaEstatus);
            this.panelColumnas.Controls.Add(this.chkEstatus);
            this.panelColumnas.Location = new Point(750, 3);
            this.panelColumnas.Name = "panelColumnas";
            this.panelColumnas.Size = new Size(230, 38);
            this.panelColumnas.TabIndex = 80;
            // 
            // chkSucursalEstatus
            // 
            this.chkSucursalEstatus.AutoSize = true;
            this.chkSucursalEstatus.Checked = true;
            this.chkSucursalEstatus.CheckState = CheckState.Checked;
            this.chkSucursalEstatus.Location = new Point(108, 2);
            this.chkSucursalEstatus.Name = "chkSucursalEstatus";
            this.chkSucursalEstatus.Size = new Size(102, 17);
            this.chkSucursalEstatus.TabIndex = 4;
            this.chkSucursalEstatus.Text = "SucursalEstatus";
            this.chkSucursalEstatus.UseVisualStyleBackColor = true;
            this.chkSucursalEstatus.CheckedChanged += new EventHandler(this.chkSucursalEstatus_CheckedChanged);
            // 
            // chkMotivoEstatus
            // 
            this.chkMotivoEstatus.AutoSize = true;
            this.chkMotivoEstatus.Location = new Point(108, 20);
            this.chkMotivoEstatus.Name = "chkMotivoEstatus";
            this.chkMotivoEstatus.Size = new Size(96, 17);
            this.chkMotivoEstatus.TabIndex = 2;
            this.chkMotivoEstatus.Text = "Motivo Estatus";
            this.chkMotivoEstatus.UseVisualStyleBackColor = true;
            this.chkMotivoEstatus.CheckedChanged += new EventHandler(this.chkMotivoEstatus_CheckedChanged);
            // 
            // chkFechaEstatus
            // 
            this.chkFechaEstatus.AutoSize = true;
            this.chkFechaEstatus.Location = new Point(2, 20);
            this.chkFechaEstatus.Name = "chkFechaEstatus";
            this.chkFechaEstatus.Size = new Size(94, 17);
            this.chkFechaEstatus.TabIndex = 1;
            this.chkFechaEstatus.Text = "Fecha Estatus";
            this.chkFechaEstatus.UseVisualStyleBackColor = true;
            this.chkFechaEstatus.CheckedChanged += new EventHandler(this.chkFechaEstatus_CheckedChanged);
            // 
            // chkEstatus
            // 
            this.chkEstatus.AutoSize = true;
            this.chkEstatus.Checked = true;
            this.chkEstatus.CheckState = CheckState.Checked;
            this.chkEstatus.Location = new Point(2, 2);
            this.chkEstatus.Name = "chkEstatus";
            this.chkEstatus.Size = new Size(61, 17);
            this.chkEstatus.TabIndex = 0;
            this.chkEstatus.Text = "Estatus";
            this.chkEstatus.UseVisualStyleBackColor = true;
            this.chkEstatus.CheckedChanged += new EventHandler(this.chkEstatus_CheckedChanged);
            // 
            // flowPanelBase
            // 
            this.flowPanelBase.Controls.Add(this.txtCantidad);
            this.flowPanelBase.FlowDirection = FlowDirection.RightToLeft;
            this.flowPanelBase.Location = new Point(986, 3);
            this.flowPanelBase.Name = "flowPanelBase";
            this.flowPanelBase.Size = new Size(325, 39);
            this.flowPanelBase.TabIndex = 137;
            this.flowPanelBase.TabStop = true;
            // 
            // txtCantidad
            // 
            this.txtCantidad.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.txtCantidad.BackColor = SystemColors.ActiveBorder;
            this.txtCantidad.BorderStyle = BorderStyle.FixedSingle;
            this.txtCantidad.Font = new Font("Microsoft Sans Serif", 17F, FontStyle.Bold);
            this.txtCantidad.Location = new Point(205, 3);
            this.txtCantidad.Margin = new Padding(3, 3, 6, 3);
            this.txtCantidad.MaxLength = 40;
            this.txtCantidad.Name = "txtCantidad";
            this.txtCantidad.Size = new Size(114, 33);
            this.txtCantidad.TabIndex = 96;
            this.txtCantidad.Text = "0";
            this.txtCantidad.TextAlign = HorizontalAlignment.Center;
            // 
            // frmReporteVales
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1320, 523);
            this.Controls.Add(this.layoutBotones);
            this.Controls.Add(this.dgvVales);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.Name = "frmReporteVales";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Reporte de Vales";
            this.Load += new EventHandler(this.frmReporteCancelaciones_Load);
            this.Shown += new EventHandler(this.frmReporteVales_Shown);
            ((ISupportInitialize)(this.dgvVales)).EndInit();
            this.layoutBotones.ResumeLayout(false);
            this.panelFechas.ResumeLayout(false);
            this.panelFechas.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panelColumnas.ResumeLayout(false);
            this.panelColumnas.PerformLayout();
            this.flowPanelBase.ResumeLayout(false);
            this.flowPanelBase.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
