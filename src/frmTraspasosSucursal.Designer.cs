namespace Presentation.Formularios
{
    partial class frmTraspasosSucursal
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; de lo contrario, false.</param>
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTraspasosSucursal));
            this.flpTotales = new System.Windows.Forms.FlowLayoutPanel();
            this.panelPedidosSC = new System.Windows.Forms.Panel();
            this.lblSuperCedis = new System.Windows.Forms.Label();
            this.lblCuantosSC = new System.Windows.Forms.Label();
            this.panelPedidosTR = new System.Windows.Forms.Panel();
            this.lblTriunfo = new System.Windows.Forms.Label();
            this.lblCuantosTR = new System.Windows.Forms.Label();
            this.panelPedidosHN = new System.Windows.Forms.Panel();
            this.lblCuantosHN = new System.Windows.Forms.Label();
            this.lblHuinala = new System.Windows.Forms.Label();
            this.panelPedidosMA = new System.Windows.Forms.Panel();
            this.lblMiguelAleman = new System.Windows.Forms.Label();
            this.lblCuantosMA = new System.Windows.Forms.Label();
            this.lblNumeroRegistros = new System.Windows.Forms.Label();
            this.txtFechaInicio = new System.Windows.Forms.DateTimePicker();
            this.txtFiltro = new System.Windows.Forms.TextBox();
            this.dgvPedidos = new System.Windows.Forms.DataGridView();
            this.colIdTraspaso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colConsecutivo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSucursalOrigen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSucursalDestino = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFecha = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIdSucursalOrigen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFechaEntrega = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProductos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHojas = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtConsecutivo = new System.Windows.Forms.TextBox();
            this.imgCargar = new System.Windows.Forms.PictureBox();
            this.btnRefrescar = new System.Windows.Forms.Button();
            this.panel6 = new System.Windows.Forms.Panel();
            this.flpTotales.SuspendLayout();
            this.panelPedidosSC.SuspendLayout();
            this.panelPedidosTR.SuspendLayout();
            this.panelPedidosHN.SuspendLayout();
            this.panelPedidosMA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPedidos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgCargar)).BeginInit();
            this.panel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // flpTotales
            // 
            this.flpTotales.BackColor = System.Drawing.Color.Tan;
            this.flpTotales.Controls.Add(this.panelPedidosSC);
            this.flpTotales.Controls.Add(this.panelPedidosTR);
            this.flpTotales.Controls.Add(this.panelPedidosHN);
            this.flpTotales.Controls.Add(this.panelPedidosMA);
            this.flpTotales.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flpTotales.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flpTotales.Location = new System.Drawing.Point(0, 609);
            this.flpTotales.Name = "flpTotales";
            this.flpTotales.Size = new System.Drawing.Size(1201, 56);
            this.flpTotales.TabIndex = 21;
            // 
            // panelPedidosSC
            // 
            this.panelPedidosSC.Controls.Add(this.lblSuperCedis);
            this.panelPedidosSC.Controls.Add(this.lblCuantosSC);
            this.panelPedidosSC.Location = new System.Drawing.Point(948, 3);
            this.panelPedidosSC.Name = "panelPedidosSC";
            this.panelPedidosSC.Size = new System.Drawing.Size(250, 49);
            this.panelPedidosSC.TabIndex = 161;
            // 
            // lblSuperCedis
            // 
            this.lblSuperCedis.Font = new System.Drawing.Font("Arial Black", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSuperCedis.Location = new System.Drawing.Point(3, 4);
            this.lblSuperCedis.Name = "lblSuperCedis";
            this.lblSuperCedis.Size = new System.Drawing.Size(150, 41);
            this.lblSuperCedis.TabIndex = 6;
            this.lblSuperCedis.Text = "Super Cedis";
            this.lblSuperCedis.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCuantosSC
            // 
            this.lblCuantosSC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCuantosSC.Font = new System.Drawing.Font("Arial Black", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCuantosSC.Location = new System.Drawing.Point(159, 4);
            this.lblCuantosSC.Name = "lblCuantosSC";
            this.lblCuantosSC.Size = new System.Drawing.Size(85, 41);
            this.lblCuantosSC.TabIndex = 7;
            this.lblCuantosSC.Text = "0";
            this.lblCuantosSC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelPedidosTR
            // 
            this.panelPedidosTR.Controls.Add(this.lblTriunfo);
            this.panelPedidosTR.Controls.Add(this.lblCuantosTR);
            this.panelPedidosTR.Location = new System.Drawing.Point(738, 3);
            this.panelPedidosTR.Name = "panelPedidosTR";
            this.panelPedidosTR.Size = new System.Drawing.Size(204, 49);
            this.panelPedidosTR.TabIndex = 160;
            // 
            // lblTriunfo
            // 
            this.lblTriunfo.Font = new System.Drawing.Font("Arial Black", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTriunfo.Location = new System.Drawing.Point(3, 4);
            this.lblTriunfo.Name = "lblTriunfo";
            this.lblTriunfo.Size = new System.Drawing.Size(103, 41);
            this.lblTriunfo.TabIndex = 4;
            this.lblTriunfo.Text = "Triunfo";
            this.lblTriunfo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCuantosTR
            // 
            this.lblCuantosTR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCuantosTR.Font = new System.Drawing.Font("Arial Black", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCuantosTR.Location = new System.Drawing.Point(112, 4);
            this.lblCuantosTR.Name = "lblCuantosTR";
            this.lblCuantosTR.Size = new System.Drawing.Size(85, 41);
            this.lblCuantosTR.TabIndex = 5;
            this.lblCuantosTR.Text = "0";
            this.lblCuantosTR.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelPedidosHN
            // 
            this.panelPedidosHN.Controls.Add(this.lblCuantosHN);
            this.panelPedidosHN.Controls.Add(this.lblHuinala);
            this.panelPedidosHN.Location = new System.Drawing.Point(510, 3);
            this.panelPedidosHN.Name = "panelPedidosHN";
            this.panelPedidosHN.Size = new System.Drawing.Size(222, 49);
            this.panelPedidosHN.TabIndex = 158;
            // 
            // lblCuantosHN
            // 
            this.lblCuantosHN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCuantosHN.Font = new System.Drawing.Font("Arial Black", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCuantosHN.Location = new System.Drawing.Point(130, 4);
            this.lblCuantosHN.Name = "lblCuantosHN";
            this.lblCuantosHN.Size = new System.Drawing.Size(85, 41);
            this.lblCuantosHN.TabIndex = 3;
            this.lblCuantosHN.Text = "0";
            this.lblCuantosHN.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblHuinala
            // 
            this.lblHuinala.Font = new System.Drawing.Font("Arial Black", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHuinala.Location = new System.Drawing.Point(3, 4);
            this.lblHuinala.Name = "lblHuinala";
            this.lblHuinala.Size = new System.Drawing.Size(121, 41);
            this.lblHuinala.TabIndex = 2;
            this.lblHuinala.Text = "Huinala";
            this.lblHuinala.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelPedidosMA
            // 
            this.panelPedidosMA.Controls.Add(this.lblMiguelAleman);
            this.panelPedidosMA.Controls.Add(this.lblCuantosMA);
            this.panelPedidosMA.Location = new System.Drawing.Point(220, 3);
            this.panelPedidosMA.Name = "panelPedidosMA";
            this.panelPedidosMA.Size = new System.Drawing.Size(284, 49);
            this.panelPedidosMA.TabIndex = 159;
            // 
            // lblMiguelAleman
            // 
            this.lblMiguelAleman.Font = new System.Drawing.Font("Arial Black", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMiguelAleman.Location = new System.Drawing.Point(3, 4);
            this.lblMiguelAleman.Name = "lblMiguelAleman";
            this.lblMiguelAleman.Size = new System.Drawing.Size(184, 41);
            this.lblMiguelAleman.TabIndex = 0;
            this.lblMiguelAleman.Text = "Miguel Aleman";
            this.lblMiguelAleman.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCuantosMA
            // 
            this.lblCuantosMA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCuantosMA.Font = new System.Drawing.Font("Arial Black", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCuantosMA.Location = new System.Drawing.Point(193, 4);
            this.lblCuantosMA.Name = "lblCuantosMA";
            this.lblCuantosMA.Size = new System.Drawing.Size(85, 41);
            this.lblCuantosMA.TabIndex = 1;
            this.lblCuantosMA.Text = "0";
            this.lblCuantosMA.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblNumeroRegistros
            // 
            this.lblNumeroRegistros.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNumeroRegistros.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNumeroRegistros.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumeroRegistros.Location = new System.Drawing.Point(1089, 5);
            this.lblNumeroRegistros.Name = "lblNumeroRegistros";
            this.lblNumeroRegistros.Size = new System.Drawing.Size(97, 37);
            this.lblNumeroRegistros.TabIndex = 20;
            this.lblNumeroRegistros.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtFechaInicio
            // 
            this.txtFechaInicio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFechaInicio.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFechaInicio.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtFechaInicio.Location = new System.Drawing.Point(925, 4);
            this.txtFechaInicio.Name = "txtFechaInicio";
            this.txtFechaInicio.Size = new System.Drawing.Size(158, 38);
            this.txtFechaInicio.TabIndex = 1;
            this.txtFechaInicio.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFechaInicio_KeyDown);
            // 
            // txtFiltro
            // 
            this.txtFiltro.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFiltro.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.txtFiltro.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFiltro.Location = new System.Drawing.Point(4, 6);
            this.txtFiltro.MaxLength = 80;
            this.txtFiltro.Name = "txtFiltro";
            this.txtFiltro.Size = new System.Drawing.Size(748, 35);
            this.txtFiltro.TabIndex = 0;
            this.txtFiltro.TextChanged += new System.EventHandler(this.txtFiltro_TextChanged);
            this.txtFiltro.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFiltro_KeyDown);
            // 
            // dgvPedidos
            // 
            this.dgvPedidos.AllowUserToAddRows = false;
            this.dgvPedidos.AllowUserToDeleteRows = false;
            this.dgvPedidos.AllowUserToResizeColumns = false;
            this.dgvPedidos.AllowUserToResizeRows = false;
            this.dgvPedidos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvPedidos.BackgroundColor = System.Drawing.Color.Silver;
            this.dgvPedidos.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvPedidos.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.HotTrack;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvPedidos.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvPedidos.ColumnHeadersHeight = 35;
            this.dgvPedidos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvPedidos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIdTraspaso,
            this.colConsecutivo,
            this.colSucursalOrigen,
            this.colSucursalDestino,
            this.colFecha,
            this.colIdSucursalOrigen,
            this.colFechaEntrega,
            this.colTotal,
            this.colProductos,
            this.colHojas});
            this.dgvPedidos.EnableHeadersVisualStyles = false;
            this.dgvPedidos.Location = new System.Drawing.Point(4, 51);
            this.dgvPedidos.MultiSelect = false;
            this.dgvPedidos.Name = "dgvPedidos";
            this.dgvPedidos.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvPedidos.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvPedidos.RowHeadersVisible = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.CadetBlue;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            this.dgvPedidos.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvPedidos.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.dgvPedidos.RowTemplate.Height = 24;
            this.dgvPedidos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPedidos.Size = new System.Drawing.Size(1194, 573);
            this.dgvPedidos.TabIndex = 16;
            this.dgvPedidos.TabStop = false;
            this.dgvPedidos.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPedidos_CellDoubleClick);
            this.dgvPedidos.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvPedidos_CellFormatting);
            this.dgvPedidos.SelectionChanged += new System.EventHandler(this.dgvPedidos_SelectionChanged);
            // 
            // colIdTraspaso
            // 
            this.colIdTraspaso.DataPropertyName = "idTraspaso";
            this.colIdTraspaso.HeaderText = "idTraspaso";
            this.colIdTraspaso.Name = "colIdTraspaso";
            this.colIdTraspaso.ReadOnly = true;
            this.colIdTraspaso.Visible = false;
            // 
            // colConsecutivo
            // 
            this.colConsecutivo.DataPropertyName = "consecutivo";
            dataGridViewCellStyle4.Format = "000000";
            this.colConsecutivo.DefaultCellStyle = dataGridViewCellStyle4;
            this.colConsecutivo.HeaderText = "Traspaso";
            this.colConsecutivo.Name = "colConsecutivo";
            this.colConsecutivo.ReadOnly = true;
            this.colConsecutivo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colConsecutivo.Width = 90;
            // 
            // colSucursalOrigen
            // 
            this.colSucursalOrigen.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colSucursalOrigen.DataPropertyName = "sucursalOrigen";
            this.colSucursalOrigen.HeaderText = "Sucursal Origen";
            this.colSucursalOrigen.Name = "colSucursalOrigen";
            this.colSucursalOrigen.ReadOnly = true;
            this.colSucursalOrigen.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colSucursalDestino
            // 
            this.colSucursalDestino.DataPropertyName = "sucursalDestino";
            this.colSucursalDestino.HeaderText = "Sucursal Destino";
            this.colSucursalDestino.Name = "colSucursalDestino";
            this.colSucursalDestino.ReadOnly = true;
            this.colSucursalDestino.Width = 200;
            // 
            // colFecha
            // 
            this.colFecha.DataPropertyName = "fecha";
            dataGridViewCellStyle5.NullValue = null;
            this.colFecha.DefaultCellStyle = dataGridViewCellStyle5;
            this.colFecha.HeaderText = "Fecha Creación";
            this.colFecha.Name = "colFecha";
            this.colFecha.ReadOnly = true;
            this.colFecha.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFecha.Width = 160;
            // 
            // colIdSucursalOrigen
            // 
            this.colIdSucursalOrigen.DataPropertyName = "idSucursalOrigen";
            this.colIdSucursalOrigen.HeaderText = "idSucursalOrigen";
            this.colIdSucursalOrigen.Name = "colIdSucursalOrigen";
            this.colIdSucursalOrigen.ReadOnly = true;
            this.colIdSucursalOrigen.Visible = false;
            this.colIdSucursalOrigen.Width = 150;
            // 
            // colFechaEntrega
            // 
            this.colFechaEntrega.DataPropertyName = "fechaEntrega";
            this.colFechaEntrega.HeaderText = "Fecha Entrega";
            this.colFechaEntrega.Name = "colFechaEntrega";
            this.colFechaEntrega.ReadOnly = true;
            this.colFechaEntrega.Width = 160;
            // 
            // colTotal
            // 
            this.colTotal.DataPropertyName = "total";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "C2";
            dataGridViewCellStyle6.NullValue = "0.00";
            this.colTotal.DefaultCellStyle = dataGridViewCellStyle6;
            this.colTotal.HeaderText = "Total";
            this.colTotal.Name = "colTotal";
            this.colTotal.ReadOnly = true;
            this.colTotal.Width = 120;
            // 
            // colProductos
            // 
            this.colProductos.DataPropertyName = "productos";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colProductos.DefaultCellStyle = dataGridViewCellStyle7;
            this.colProductos.HeaderText = "Prod";
            this.colProductos.Name = "colProductos";
            this.colProductos.ReadOnly = true;
            this.colProductos.Width = 60;
            // 
            // colHojas
            // 
            this.colHojas.DataPropertyName = "paginas";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colHojas.DefaultCellStyle = dataGridViewCellStyle8;
            this.colHojas.HeaderText = "Pag";
            this.colHojas.Name = "colHojas";
            this.colHojas.ReadOnly = true;
            this.colHojas.Width = 60;
            // 
            // txtConsecutivo
            // 
            this.txtConsecutivo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtConsecutivo.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.txtConsecutivo.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtConsecutivo.Location = new System.Drawing.Point(758, 6);
            this.txtConsecutivo.MaxLength = 80;
            this.txtConsecutivo.Name = "txtConsecutivo";
            this.txtConsecutivo.Size = new System.Drawing.Size(112, 35);
            this.txtConsecutivo.TabIndex = 31;
            this.txtConsecutivo.TabStop = false;
            this.txtConsecutivo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtConsecutivo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtConsecutivo_KeyDown);
            this.txtConsecutivo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtConsecutivo_KeyPress);
            // 
            // imgCargar
            // 
            this.imgCargar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.imgCargar.Image = ((System.Drawing.Image)(resources.GetObject("imgCargar.Image")));
            this.imgCargar.Location = new System.Drawing.Point(0, 594);
            this.imgCargar.Name = "imgCargar";
            this.imgCargar.Size = new System.Drawing.Size(1231, 30);
            this.imgCargar.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgCargar.TabIndex = 30;
            this.imgCargar.TabStop = false;
            this.imgCargar.Visible = false;
            // 
            // btnRefrescar
            // 
            this.btnRefrescar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefrescar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRefrescar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnRefrescar.Image = ((System.Drawing.Image)(resources.GetObject("btnRefrescar.Image")));
            this.btnRefrescar.Location = new System.Drawing.Point(876, 4);
            this.btnRefrescar.Name = "btnRefrescar";
            this.btnRefrescar.Size = new System.Drawing.Size(43, 38);
            this.btnRefrescar.TabIndex = 2;
            this.btnRefrescar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRefrescar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRefrescar.UseVisualStyleBackColor = true;
            this.btnRefrescar.Click += new System.EventHandler(this.btnRefrescar_Click);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.btnRefrescar);
            this.panel6.Controls.Add(this.txtConsecutivo);
            this.panel6.Controls.Add(this.txtFechaInicio);
            this.panel6.Controls.Add(this.txtFiltro);
            this.panel6.Controls.Add(this.lblNumeroRegistros);
            this.panel6.Location = new System.Drawing.Point(6, 2);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(1192, 46);
            this.panel6.TabIndex = 152;
            // 
            // frmTraspasosSucursal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1201, 665);
            this.ControlBox = false;
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.imgCargar);
            this.Controls.Add(this.flpTotales);
            this.Controls.Add(this.dgvPedidos);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmTraspasosSucursal";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmRemisionesSucursal_Load);
            this.flpTotales.ResumeLayout(false);
            this.panelPedidosSC.ResumeLayout(false);
            this.panelPedidosTR.ResumeLayout(false);
            this.panelPedidosHN.ResumeLayout(false);
            this.panelPedidosMA.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPedidos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgCargar)).EndInit();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flpTotales;
        private System.Windows.Forms.Label lblMiguelAleman;
        private System.Windows.Forms.Label lblCuantosMA;
        private System.Windows.Forms.Label lblHuinala;
        private System.Windows.Forms.Label lblCuantosHN;
        private System.Windows.Forms.Label lblTriunfo;
        private System.Windows.Forms.Label lblCuantosTR;
        private System.Windows.Forms.Label lblSuperCedis;
        private System.Windows.Forms.Label lblCuantosSC;
        private System.Windows.Forms.Label lblNumeroRegistros;
        private System.Windows.Forms.DateTimePicker txtFechaInicio;
        private System.Windows.Forms.Button btnRefrescar;
        private System.Windows.Forms.TextBox txtFiltro;
        private System.Windows.Forms.DataGridView dgvPedidos;
        private System.Windows.Forms.Panel panelPedidosHN;
        private System.Windows.Forms.Panel panelPedidosMA;
        private System.Windows.Forms.Panel panelPedidosTR;
        private System.Windows.Forms.Panel panelPedidosSC;
        private System.Windows.Forms.PictureBox imgCargar;
        private System.Windows.Forms.TextBox txtConsecutivo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdTraspaso;
        private System.Windows.Forms.DataGridViewTextBoxColumn colConsecutivo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSucursalOrigen;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSucursalDestino;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFecha;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdSucursalOrigen;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFechaEntrega;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProductos;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHojas;
        private System.Windows.Forms.Panel panel6;
    }
}
