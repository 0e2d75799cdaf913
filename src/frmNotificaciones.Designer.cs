namespace Presentation.Formularios
{
    partial class frmNotificaciones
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNotificaciones));
            this.dgvNotificaciones = new System.Windows.Forms.DataGridView();
            this.colConsecutivo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMensaje = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIdSucursalOrigen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIdSucursalDestino = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEsFrente = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAtiende = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUsuarioCrecion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFechaEntrega = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFechaCreacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEsExpress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEsTransferencia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colElemento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTipo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelControles = new System.Windows.Forms.Panel();
            this.lblTodos = new System.Windows.Forms.Label();
            this.lblNumeroFoliosRojos = new System.Windows.Forms.Label();
            this.lblFolioRojo = new System.Windows.Forms.Label();
            this.lblNumeroPedidosExpress = new System.Windows.Forms.Label();
            this.lblNumeroNoImpresas = new System.Windows.Forms.Label();
            this.lblExpress = new System.Windows.Forms.Label();
            this.lblNoImpresas = new System.Windows.Forms.Label();
            this.lblNumeroRegistros = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cboElementoNotificacion = new System.Windows.Forms.ComboBox();
            this.btnRefrescar = new System.Windows.Forms.Button();
            this.layoutBotones = new System.Windows.Forms.FlowLayoutPanel();
            this.panelRefrescar = new System.Windows.Forms.Panel();
            this.panelFoliosRojos = new System.Windows.Forms.Panel();
            this.lblFoliosRojos = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNotificaciones)).BeginInit();
            this.panelControles.SuspendLayout();
            this.layoutBotones.SuspendLayout();
            this.panelRefrescar.SuspendLayout();
            this.panelFoliosRojos.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvNotificaciones
            // 
            this.dgvNotificaciones.AllowUserToAddRows = false;
            this.dgvNotificaciones.AllowUserToDeleteRows = false;
            this.dgvNotificaciones.AllowUserToResizeColumns = false;
            this.dgvNotificaciones.AllowUserToResizeRows = false;
            this.dgvNotificaciones.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvNotificaciones.BackgroundColor = System.Drawing.Color.Silver;
            this.dgvNotificaciones.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvNotificaciones.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.HotTrack;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvNotificaciones.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvNotificaciones.ColumnHeadersHeight = 35;
            this.dgvNotificaciones.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvNotificaciones.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colConsecutivo,
            this.colMensaje,
            this.colIdSucursalOrigen,
            this.colIdSucursalDestino,
            this.colEsFrente,
            this.colAtiende,
            this.colUsuarioCrecion,
            this.colFechaEntrega,
            this.colFechaCreacion,
            this.colEsExpress,
            this.colEsTransferencia,
            this.colElemento,
            this.colTipo});
            this.dgvNotificaciones.EnableHeadersVisualStyles = false;
            this.dgvNotificaciones.Location = new System.Drawing.Point(4, 47);
            this.dgvNotificaciones.MultiSelect = false;
            this.dgvNotificaciones.Name = "dgvNotificaciones";
            this.dgvNotificaciones.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvNotificaciones.RowHeadersVisible = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.CadetBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            this.dgvNotificaciones.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvNotificaciones.RowTemplate.Height = 24;
            this.dgvNotificaciones.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvNotificaciones.Size = new System.Drawing.Size(1191, 369);
            this.dgvNotificaciones.TabIndex = 74;
            this.dgvNotificaciones.TabStop = false;
            this.dgvNotificaciones.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvNotificaciones_CellMouseDoubleClick);
            this.dgvNotificaciones.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvNotificaciones_DataBindingComplete);
            this.dgvNotificaciones.Leave += new System.EventHandler(this.dgvNotificaciones_Leave);
            // 
            // colConsecutivo
            // 
            this.colConsecutivo.DataPropertyName = "consecutivo";
            this.colConsecutivo.HeaderText = "Folio";
            this.colConsecutivo.Name = "colConsecutivo";
            this.colConsecutivo.ReadOnly = true;
            this.colConsecutivo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colMensaje
            // 
            this.colMensaje.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colMensaje.DataPropertyName = "mensaje";
            this.colMensaje.HeaderText = "Mensaje";
            this.colMensaje.Name = "colMensaje";
            this.colMensaje.ReadOnly = true;
            this.colMensaje.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colIdSucursalOrigen
            // 
            this.colIdSucursalOrigen.DataPropertyName = "idSucursalOrigen";
            this.colIdSucursalOrigen.HeaderText = "idSucursalOrigen";
            this.colIdSucursalOrigen.Name = "colIdSucursalOrigen";
            this.colIdSucursalOrigen.ReadOnly = true;
            this.colIdSucursalOrigen.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIdSucursalOrigen.Visible = false;
            // 
            // colIdSucursalDestino
            // 
            this.colIdSucursalDestino.DataPropertyName = "idSucursalDestino";
            this.colIdSucursalDestino.HeaderText = "idSucursalDestino";
            this.colIdSucursalDestino.Name = "colIdSucursalDestino";
            this.colIdSucursalDestino.ReadOnly = true;
            this.colIdSucursalDestino.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIdSucursalDestino.Visible = false;
            // 
            // colEsFrente
            // 
            this.colEsFrente.DataPropertyName = "esFrente";
            this.colEsFrente.HeaderText = "esFrente";
            this.colEsFrente.Name = "colEsFrente";
            this.colEsFrente.ReadOnly = true;
            this.colEsFrente.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colEsFrente.Visible = false;
            // 
            // colAtiende
            // 
            this.colAtiende.DataPropertyName = "atiende";
            this.colAtiende.HeaderText = "Atiende";
            this.colAtiende.Name = "colAtiende";
            this.colAtiende.ReadOnly = true;
            this.colAtiende.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colAtiende.Width = 110;
            // 
            // colUsuarioCrecion
            // 
            this.colUsuarioCrecion.DataPropertyName = "usuarioCreacion";
            this.colUsuarioCrecion.HeaderText = "U. Creación";
            this.colUsuarioCrecion.Name = "colUsuarioCrecion";
            this.colUsuarioCrecion.ReadOnly = true;
            this.colUsuarioCrecion.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colUsuarioCrecion.Width = 110;
            // 
            // colFechaEntrega
            // 
            this.colFechaEntrega.DataPropertyName = "fechaEntrega";
            this.colFechaEntrega.HeaderText = "Fecha Entrega";
            this.colFechaEntrega.Name = "colFechaEntrega";
            this.colFechaEntrega.ReadOnly = true;
            this.colFechaEntrega.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFechaEntrega.Width = 155;
            // 
            // colFechaCreacion
            // 
            this.colFechaCreacion.DataPropertyName = "fechaCreacion";
            this.colFechaCreacion.HeaderText = "Fecha Creacion";
            this.colFechaCreacion.Name = "colFechaCreacion";
            this.colFechaCreacion.ReadOnly = true;
            this.colFechaCreacion.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFechaCreacion.Width = 185;
            // 
            // colEsExpress
            // 
            this.colEsExpress.DataPropertyName = "esExpress";
            this.colEsExpress.HeaderText = "esExpress";
            this.colEsExpress.Name = "colEsExpress";
            this.colEsExpress.ReadOnly = true;
            this.colEsExpress.Visible = false;
            // 
            // colEsTransferencia
            // 
            this.colEsTransferencia.DataPropertyName = "esTransferencia";
            this.colEsTransferencia.HeaderText = "Transfer";
            this.colEsTransferencia.Name = "colEsTransferencia";
            this.colEsTransferencia.ReadOnly = true;
            this.colEsTransferencia.Width = 80;
            // 
            // colElemento
            // 
            this.colElemento.DataPropertyName = "elemento";
            this.colElemento.HeaderText = "Elemento";
            this.colElemento.Name = "colElemento";
            this.colElemento.ReadOnly = true;
            this.colElemento.Visible = false;
            // 
            // colTipo
            // 
            this.colTipo.DataPropertyName = "tipo";
            this.colTipo.HeaderText = "Tipo";
            this.colTipo.Name = "colTipo";
            this.colTipo.ReadOnly = true;
            this.colTipo.Visible = false;
            this.colTipo.Width = 60;
            // 
            // panelControles
            // 
            this.panelControles.Controls.Add(this.lblTodos);
            this.panelControles.Controls.Add(this.lblNumeroFoliosRojos);
            this.panelControles.Controls.Add(this.lblFolioRojo);
            this.panelControles.Controls.Add(this.lblNumeroPedidosExpress);
            this.panelControles.Controls.Add(this.lblNumeroNoImpresas);
            this.panelControles.Controls.Add(this.lblExpress);
            this.panelControles.Controls.Add(this.lblNoImpresas);
            this.panelControles.Controls.Add(this.lblNumeroRegistros);
            this.panelControles.Controls.Add(this.label3);
            this.panelControles.Controls.Add(this.cboElementoNotificacion);
            this.panelControles.Location = new System.Drawing.Point(3, 3);
            this.panelControles.Name = "panelControles";
            this.panelControles.Size = new System.Drawing.Size(1015, 39);
            this.panelControles.TabIndex = 75;
            // 
            // lblTodos
            // 
            this.lblTodos.AutoSize = true;
            this.lblTodos.BackColor = System.Drawing.Color.Transparent;
            this.lblTodos.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTodos.Location = new System.Drawing.Point(209, 9);
            this.lblTodos.Name = "lblTodos";
            this.lblTodos.Size = new System.Drawing.Size(58, 20);
            this.lblTodos.TabIndex = 136;
            this.lblTodos.Text = "Todos";
            // 
            // lblNumeroFoliosRojos
            // 
            this.lblNumeroFoliosRojos.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.lblNumeroFoliosRojos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNumeroFoliosRojos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNumeroFoliosRojos.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumeroFoliosRojos.Location = new System.Drawing.Point(903, 3);
            this.lblNumeroFoliosRojos.Name = "lblNumeroFoliosRojos";
            this.lblNumeroFoliosRojos.Size = new System.Drawing.Size(103, 33);
            this.lblNumeroFoliosRojos.TabIndex = 135;
            this.lblNumeroFoliosRojos.Text = "0";
            this.lblNumeroFoliosRojos.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNumeroFoliosRojos.Click += new System.EventHandler(this.lblNumeroFoliosRojos_Click);
            // 
            // lblFolioRojo
            // 
            this.lblFolioRojo.AutoSize = true;
            this.lblFolioRojo.BackColor = System.Drawing.Color.Transparent;
            this.lblFolioRojo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFolioRojo.Location = new System.Drawing.Point(791, 9);
            this.lblFolioRojo.Name = "lblFolioRojo";
            this.lblFolioRojo.Size = new System.Drawing.Size(108, 20);
            this.lblFolioRojo.TabIndex = 134;
            this.lblFolioRojo.Text = "Folios Rojos";
            // 
            // lblNumeroPedidosExpress
            // 
            this.lblNumeroPedidosExpress.BackColor = System.Drawing.Color.IndianRed;
            this.lblNumeroPedidosExpress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNumeroPedidosExpress.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNumeroPedidosExpress.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumeroPedidosExpress.Location = new System.Drawing.Point(679, 3);
            this.lblNumeroPedidosExpress.Name = "lblNumeroPedidosExpress";
            this.lblNumeroPedidosExpress.Size = new System.Drawing.Size(103, 33);
            this.lblNumeroPedidosExpress.TabIndex = 133;
            this.lblNumeroPedidosExpress.Text = "0";
            this.lblNumeroPedidosExpress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNumeroPedidosExpress.Click += new System.EventHandler(this.lblNumeroPedidosExpress_Click);
            // 
            // lblNumeroNoImpresas
            // 
            this.lblNumeroNoImpresas.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.lblNumeroNoImpresas.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNumeroNoImpresas.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNumeroNoImpresas.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumeroNoImpresas.Location = new System.Drawing.Point(493, 3);
            this.lblNumeroNoImpresas.Name = "lblNumeroNoImpresas";
            this.lblNumeroNoImpresas.Size = new System.Drawing.Size(103, 33);
            this.lblNumeroNoImpresas.TabIndex = 131;
            this.lblNumeroNoImpresas.Text = "0";
            this.lblNumeroNoImpresas.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNumeroNoImpresas.Click += new System.EventHandler(this.lblNumeroNoImpresas_Click);
            // 
            // lblExpress
            // 
            this.lblExpress.AutoSize = true;
            this.lblExpress.BackColor = System.Drawing.Color.Transparent;
            this.lblExpress.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExpress.Location = new System.Drawing.Point(602, 9);
            this.lblExpress.Name = "lblExpress";
            this.lblExpress.Size = new System.Drawing.Size(73, 20);
            this.lblExpress.TabIndex = 132;
            this.lblExpress.Text = "Express";
            // 
            // lblNoImpresas
            // 
            this.lblNoImpresas.AutoSize = true;
            this.lblNoImpresas.BackColor = System.Drawing.Color.Transparent;
            this.lblNoImpresas.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNoImpresas.Location = new System.Drawing.Point(379, 9);
            this.lblNoImpresas.Name = "lblNoImpresas";
            this.lblNoImpresas.Size = new System.Drawing.Size(110, 20);
            this.lblNoImpresas.TabIndex = 130;
            this.lblNoImpresas.Text = "No Impresas";
            // 
            // lblNumeroRegistros
            // 
            this.lblNumeroRegistros.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblNumeroRegistros.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNumeroRegistros.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNumeroRegistros.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumeroRegistros.Location = new System.Drawing.Point(271, 3);
            this.lblNumeroRegistros.Name = "lblNumeroRegistros";
            this.lblNumeroRegistros.Size = new System.Drawing.Size(103, 33);
            this.lblNumeroRegistros.TabIndex = 128;
            this.lblNumeroRegistros.Text = "0";
            this.lblNumeroRegistros.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNumeroRegistros.Click += new System.EventHandler(this.lblNumeroRegistros_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(5, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(43, 20);
            this.label3.TabIndex = 124;
            this.label3.Text = "Tipo";
            // 
            // cboElementoNotificacion
            // 
            this.cboElementoNotificacion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboElementoNotificacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboElementoNotificacion.FormattingEnabled = true;
            this.cboElementoNotificacion.Location = new System.Drawing.Point(54, 8);
            this.cboElementoNotificacion.Name = "cboElementoNotificacion";
            this.cboElementoNotificacion.Size = new System.Drawing.Size(136, 24);
            this.cboElementoNotificacion.TabIndex = 123;
            this.cboElementoNotificacion.SelectedIndexChanged += new System.EventHandler(this.cboElementoNotificacion_SelectedIndexChanged);
            // 
            // btnRefrescar
            // 
            this.btnRefrescar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRefrescar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnRefrescar.Image = ((System.Drawing.Image)(resources.GetObject("btnRefrescar.Image")));
            this.btnRefrescar.Location = new System.Drawing.Point(3, 2);
            this.btnRefrescar.Name = "btnRefrescar";
            this.btnRefrescar.Size = new System.Drawing.Size(40, 35);
            this.btnRefrescar.TabIndex = 137;
            this.btnRefrescar.TabStop = false;
            this.btnRefrescar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRefrescar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRefrescar.UseVisualStyleBackColor = true;
            this.btnRefrescar.Click += new System.EventHandler(this.btnRefrescar_Click);
            // 
            // layoutBotones
            // 
            this.layoutBotones.Controls.Add(this.panelControles);
            this.layoutBotones.Controls.Add(this.panelRefrescar);
            this.layoutBotones.Controls.Add(this.panelFoliosRojos);
            this.layoutBotones.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutBotones.Location = new System.Drawing.Point(0, 0);
            this.layoutBotones.Name = "layoutBotones";
            this.layoutBotones.Size = new System.Drawing.Size(1203, 45);
            this.layoutBotones.TabIndex = 76;
            this.layoutBotones.TabStop = true;
            // 
            // panelRefrescar
            // 
            this.panelRefrescar.Controls.Add(this.btnRefrescar);
            this.panelRefrescar.Location = new System.Drawing.Point(1024, 3);
            this.panelRefrescar.Name = "panelRefrescar";
            this.panelRefrescar.Size = new System.Drawing.Size(47, 39);
            this.panelRefrescar.TabIndex = 136;
            // 
            // panelFoliosRojos
            // 
            this.panelFoliosRojos.Controls.Add(this.lblFoliosRojos);
            this.panelFoliosRojos.Location = new System.Drawing.Point(1077, 3);
            this.panelFoliosRojos.Name = "panelFoliosRojos";
            this.panelFoliosRojos.Size = new System.Drawing.Size(95, 39);
            this.panelFoliosRojos.TabIndex = 137;
            this.panelFoliosRojos.Visible = false;
            // 
            // lblFoliosRojos
            // 
            this.lblFoliosRojos.BackColor = System.Drawing.Color.IndianRed;
            this.lblFoliosRojos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFoliosRojos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblFoliosRojos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFoliosRojos.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFoliosRojos.Location = new System.Drawing.Point(0, 0);
            this.lblFoliosRojos.Name = "lblFoliosRojos";
            this.lblFoliosRojos.Size = new System.Drawing.Size(95, 39);
            this.lblFoliosRojos.TabIndex = 134;
            this.lblFoliosRojos.Text = "0";
            this.lblFoliosRojos.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmNotificaciones
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1203, 424);
            this.Controls.Add(this.layoutBotones);
            this.Controls.Add(this.dgvNotificaciones);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNotificaciones";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Notificaciones";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmNotificaciones_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvNotificaciones)).EndInit();
            this.panelControles.ResumeLayout(false);
            this.panelControles.PerformLayout();
            this.layoutBotones.ResumeLayout(false);
            this.panelRefrescar.ResumeLayout(false);
            this.panelFoliosRojos.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataGridView dgvNotificaciones;
        private System.Windows.Forms.Panel panelControles;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cboElementoNotificacion;
        private System.Windows.Forms.FlowLayoutPanel layoutBotones;
        private System.Windows.Forms.Label lblNumeroRegistros;
        private System.Windows.Forms.Label lblNumeroPedidosExpress;
        private System.Windows.Forms.Label lblNumeroNoImpresas;
        private System.Windows.Forms.Label lblExpress;
        private System.Windows.Forms.Label lblNoImpresas;
        private System.Windows.Forms.Label lblNumeroFoliosRojos;
        private System.Windows.Forms.Label lblFolioRojo;
        private System.Windows.Forms.Label lblTodos;
        private System.Windows.Forms.Button btnRefrescar;
        private System.Windows.Forms.DataGridViewTextBoxColumn colConsecutivo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMensaje;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdSucursalOrigen;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdSucursalDestino;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEsFrente;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAtiende;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUsuarioCrecion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFechaEntrega;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFechaCreacion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEsExpress;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEsTransferencia;
        private System.Windows.Forms.DataGridViewTextBoxColumn colElemento;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTipo;
        private System.Windows.Forms.Panel panelRefrescar;
        private System.Windows.Forms.Panel panelFoliosRojos;
        private System.Windows.Forms.Label lblFoliosRojos;
    }
}
