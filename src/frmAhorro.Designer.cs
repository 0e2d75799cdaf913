namespace Presentation.Formularios
{
    partial class frmAhorro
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAhorro));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.layoutBotones = new System.Windows.Forms.FlowLayoutPanel();
            this.btnNueva = new System.Windows.Forms.Button();
            this.btnGuardar = new System.Windows.Forms.Button();
            this.btnAprovarPrestamo = new System.Windows.Forms.Button();
            this.btnCancelarPrestamo = new System.Windows.Forms.Button();
            this.btnDetalles = new System.Windows.Forms.Button();
            this.btnRefrescar = new System.Windows.Forms.Button();
            this.txtEmpleado = new System.Windows.Forms.TextBox();
            this.lblEmpleado = new System.Windows.Forms.Label();
            this.txtCodigoInterno = new System.Windows.Forms.TextBox();
            this.dgvRegistros = new System.Windows.Forms.DataGridView();
            this.colIdAhorro = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEmpleado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFechaInicio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFechaFin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMontoAhorrar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMontoActual = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEstatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUsuarioModificacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFechaModificacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtMontoAhorro = new System.Windows.Forms.TextBox();
            this.lblMontoPrestamo = new System.Windows.Forms.Label();
            this.txtFinOmision = new System.Windows.Forms.DateTimePicker();
            this.lblFinOmision = new System.Windows.Forms.Label();
            this.txtInicioOmision = new System.Windows.Forms.DateTimePicker();
            this.lblInicioOmision = new System.Windows.Forms.Label();
            this.chkOmitirAhorro = new System.Windows.Forms.CheckBox();
            this.cboEstatus = new System.Windows.Forms.ComboBox();
            this.lblEstatusPrestamo = new System.Windows.Forms.Label();
            this.txtAutoriza = new System.Windows.Forms.TextBox();
            this.lblAutoriza = new System.Windows.Forms.Label();
            this.txtMontoAhorrado = new System.Windows.Forms.TextBox();
            this.lblMontoAhorrado = new System.Windows.Forms.Label();
            this.txtComentarios = new System.Windows.Forms.TextBox();
            this.lblDescripcion = new System.Windows.Forms.Label();
            this.lblEstatus = new System.Windows.Forms.Label();
            this.btnSeleccionarEmpleado = new System.Windows.Forms.Button();
            this.layoutBotones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRegistros)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutBotones
            // 
            this.layoutBotones.Controls.Add(this.btnNueva);
            this.layoutBotones.Controls.Add(this.btnGuardar);
            this.layoutBotones.Controls.Add(this.btnAprovarPrestamo);
            this.layoutBotones.Controls.Add(this.btnCancelarPrestamo);
            this.layoutBotones.Controls.Add(this.btnDetalles);
            this.layoutBotones.Controls.Add(this.btnRefrescar);
            this.layoutBotones.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutBotones.Location = new System.Drawing.Point(0, 0);
            this.layoutBotones.Name = "layoutBotones";
            this.layoutBotones.Size = new System.Drawing.Size(1224, 45);
            this.layoutBotones.TabIndex = 1;
            this.layoutBotones.TabStop = true;
            // 
            // btnNueva
            // 
            this.btnNueva.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNueva.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnNueva.Image = ((System.Drawing.Image)(resources.GetObject("btnNueva.Image")));
            this.btnNueva.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNueva.Location = new System.Drawing.Point(3, 3);
            this.btnNueva.Name = "btnNueva";
            this.btnNueva.Size = new System.Drawing.Size(99, 39);
            this.btnNueva.TabIndex = 0;
            this.btnNueva.TabStop = false;
            this.btnNueva.Text = "&Nuevo";
            this.btnNueva.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNueva.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNueva.UseVisualStyleBackColor = true;
            this.btnNueva.Click += new System.EventHandler(this.btnNueva_Click);
            // 
            // btnGuardar
            // 
            this.btnGuardar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGuardar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnGuardar.Image = ((System.Drawing.Image)(resources.GetObject("btnGuardar.Image")));
            this.btnGuardar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGuardar.Location = new System.Drawing.Point(108, 3);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(116, 39);
            this.btnGuardar.TabIndex = 0;
            this.btnGuardar.TabStop = false;
            this.btnGuardar.Text = "&Guardar";
            this.btnGuardar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGuardar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnGuardar.UseVisualStyleBackColor = true;
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            // 
            // btnAprovarPrestamo
            // 
            this.btnAprovarPrestamo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAprovarPrestamo.Enabled = false;
            this.btnAprovarPrestamo.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnAprovarPrestamo.Image = ((System.Drawing.Image)(resources.GetObject("btnAprovarPrestamo.Image")));
            this.btnAprovarPrestamo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAprovarPrestamo.Location = new System.Drawing.Point(230, 3);
            this.btnAprovarPrestamo.Name = "btnAprovarPrestamo";
            this.btnAprovarPrestamo.Size = new System.Drawing.Size(117, 39);
            this.btnAprovarPrestamo.TabIndex = 140;
            this.btnAprovarPrestamo.TabStop = false;
            this.btnAprovarPrestamo.Text = "&Aprobar";
            this.btnAprovarPrestamo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAprovarPrestamo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAprovarPrestamo.UseVisualStyleBackColor = true;
            this.btnAprovarPrestamo.Click += new System.EventHandler(this.btnAprovarPrestamo_Click);
            // 
            // btnCancelarPrestamo
            // 
            this.btnCancelarPrestamo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancelarPrestamo.Enabled = false;
            this.btnCancelarPrestamo.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnCancelarPrestamo.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelarPrestamo.Image")));
            this.btnCancelarPrestamo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancelarPrestamo.Location = new System.Drawing.Point(353, 3);
            this.btnCancelarPrestamo.Name = "btnCancelarPrestamo";
            this.btnCancelarPrestamo.Size = new System.Drawing.Size(120, 39);
            this.btnCancelarPrestamo.TabIndex = 138;
            this.btnCancelarPrestamo.TabStop = false;
            this.btnCancelarPrestamo.Text = "&Cancelar";
            this.btnCancelarPrestamo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancelarPrestamo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancelarPrestamo.UseVisualStyleBackColor = true;
            this.btnCancelarPrestamo.Click += new System.EventHandler(this.btnCancelarPrestamo_Click);
            // 
            // btnDetalles
            // 
            this.btnDetalles.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDetalles.Enabled = false;
            this.btnDetalles.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnDetalles.Image = ((System.Drawing.Image)(resources.GetObject("btnDetalles.Image")));
            this.btnDetalles.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDetalles.Location = new System.Drawing.Point(479, 3);
            this.btnDetalles.Name = "btnDetalles";
            this.btnDetalles.Size = new System.Drawing.Size(125, 39);
            this.btnDetalles.TabIndex = 141;
            this.btnDetalles.TabStop = false;
            this.btnDetalles.Text = "&Detalles";
            this.btnDetalles.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDetalles.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDetalles.UseVisualStyleBackColor = true;
            this.btnDetalles.Click += new System.EventHandler(this.btnDetalles_Click);
            // 
            // btnRefrescar
            // 
            this.btnRefrescar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefrescar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRefrescar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnRefrescar.Image = ((System.Drawing.Image)(resources.GetObject("btnRefrescar.Image")));
            this.btnRefrescar.Location = new System.Drawing.Point(610, 3);
            this.btnRefrescar.Name = "btnRefrescar";
            this.btnRefrescar.Size = new System.Drawing.Size(43, 39);
            this.btnRefrescar.TabIndex = 78;
            this.btnRefrescar.TabStop = false;
            this.btnRefrescar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRefrescar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRefrescar.UseVisualStyleBackColor = true;
            this.btnRefrescar.Click += new System.EventHandler(this.btnRefrescar_Click);
            // 
            // txtEmpleado
            // 
            this.txtEmpleado.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtEmpleado.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtEmpleado.Location = new System.Drawing.Point(168, 66);
            this.txtEmpleado.MaxLength = 6;
            this.txtEmpleado.Name = "txtEmpleado";
            this.txtEmpleado.ReadOnly = true;
            this.txtEmpleado.Size = new System.Drawing.Size(1048, 24);
            this.txtEmpleado.TabIndex = 1;
            // 
            // lblEmpleado
            // 
            this.lblEmpleado.AutoSize = true;
            this.lblEmpleado.BackColor = System.Drawing.Color.Transparent;
            this.lblEmpleado.Location = new System.Drawing.Point(42, 50);
            this.lblEmpleado.Name = "lblEmpleado";
            this.lblEmpleado.Size = new System.Drawing.Size(54, 13);
            this.lblEmpleado.TabIndex = 139;
            this.lblEmpleado.Text = "Empleado";
            // 
            // txtCodigoInterno
            // 
            this.txtCodigoInterno.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtCodigoInterno.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtCodigoInterno.Location = new System.Drawing.Point(45, 66);
            this.txtCodigoInterno.MaxLength = 6;
            this.txtCodigoInterno.Name = "txtCodigoInterno";
            this.txtCodigoInterno.ReadOnly = true;
            this.txtCodigoInterno.Size = new System.Drawing.Size(125, 24);
            this.txtCodigoInterno.TabIndex = 0;
            // 
            // dgvRegistros
            // 
            this.dgvRegistros.AllowUserToAddRows = false;
            this.dgvRegistros.AllowUserToDeleteRows = false;
            this.dgvRegistros.AllowUserToResizeColumns = false;
            this.dgvRegistros.AllowUserToResizeRows = false;
            this.dgvRegistros.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvRegistros.BackgroundColor = System.Drawing.Color.Silver;
            this.dgvRegistros.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvRegistros.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.HotTrack;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvRegistros.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvRegistros.ColumnHeadersHeight = 35;
            this.dgvRegistros.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvRegistros.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIdAhorro,
            this.colEmpleado,
            this.colFechaInicio,
            this.colFechaFin,
            this.colMontoAhorrar,
            this.colMontoActual,
            this.colEstatus,
            this.colUsuarioModificacion,
            this.colFechaModificacion});
            this.dgvRegistros.EnableHeadersVisualStyles = false;
            this.dgvRegistros.Location = new System.Drawing.Point(7, 196);
            this.dgvRegistros.MultiSelect = false;
            this.dgvRegistros.Name = "dgvRegistros";
            this.dgvRegistros.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvRegistros.RowHeadersVisible = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.CadetBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            this.dgvRegistros.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvRegistros.RowTemplate.Height = 24;
            this.dgvRegistros.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRegistros.Size = new System.Drawing.Size(1209, 452);
            this.dgvRegistros.TabIndex = 140;
            this.dgvRegistros.TabStop = false;
            this.dgvRegistros.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvRegistros_CellMouseDoubleClick);
            // 
            // colIdAhorro
            // 
            this.colIdAhorro.DataPropertyName = "idAhorro";
            this.colIdAhorro.HeaderText = "idAhorro";
            this.colIdAhorro.Name = "colIdAhorro";
            this.colIdAhorro.ReadOnly = true;
            this.colIdAhorro.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIdAhorro.Visible = false;
            // 
            // colEmpleado
            // 
            this.colEmpleado.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colEmpleado.DataPropertyName = "empleadoStr";
            this.colEmpleado.HeaderText = "Empleado";
            this.colEmpleado.Name = "colEmpleado";
            this.colEmpleado.ReadOnly = true;
            this.colEmpleado.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colFechaInicio
            // 
            this.colFechaInicio.DataPropertyName = "fechaInicio";
            dataGridViewCellStyle3.Format = "d";
            dataGridViewCellStyle3.NullValue = null;
            this.colFechaInicio.DefaultCellStyle = dataGridViewCellStyle3;
            this.colFechaInicio.HeaderText = "F. Inicio";
            this.colFechaInicio.Name = "colFechaInicio";
            this.colFechaInicio.ReadOnly = true;
            this.colFechaInicio.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFechaInicio.Width = 140;
            // 
            // colFechaFin
            // 
            this.colFechaFin.DataPropertyName = "fechaFin";
            dataGridViewCellStyle4.Format = "d";
            this.colFechaFin.DefaultCellStyle = dataGridViewCellStyle4;
            this.colFechaFin.HeaderText = "F. Fin";
            this.colFechaFin.Name = "colFechaFin";
            this.colFechaFin.ReadOnly = true;
            this.colFechaFin.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFechaFin.Visible = false;
            this.colFechaFin.Width = 140;
            // 
            // colMontoAhorrar
            // 
            this.colMontoAhorrar.DataPropertyName = "montoAhorro";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "C2";
            dataGridViewCellStyle5.NullValue = "0.00";
            this.colMontoAhorrar.DefaultCellStyle = dataGridViewCellStyle5;
            this.colMontoAhorrar.HeaderText = "Monto Ahorro";
            this.colMontoAhorrar.Name = "colMontoAhorrar";
            this.colMontoAhorrar.ReadOnly = true;
            this.colMontoAhorrar.Width = 120;
            // 
            // colMontoActual
            // 
            this.colMontoActual.DataPropertyName = "montoAhorrado";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "C2";
            dataGridViewCellStyle6.NullValue = "0.00";
            this.colMontoActual.DefaultCellStyle = dataGridViewCellStyle6;
            this.colMontoActual.HeaderText = "Monto Actual";
            this.colMontoActual.Name = "colMontoActual";
            this.colMontoActual.ReadOnly = true;
            this.colMontoActual.Width = 120;
            // 
            // colEstatus
            // 
            this.colEstatus.DataPropertyName = "estatus";
            this.colEstatus.HeaderText = "Estatus";
            this.colEstatus.Name = "colEstatus";
            this.colEstatus.ReadOnly = true;
            this.colEstatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colEstatus.Width = 130;
            // 
            // colUsuarioModificacion
            // 
            this.colUsuarioModificacion.DataPropertyName = "usuarioModificacion";
            this.colUsuarioModificacion.HeaderText = "Usuario M.";
            this.colUsuarioModificacion.Name = "colUsuarioModificacion";
            this.colUsuarioModificacion.ReadOnly = true;
            // 
            // colFechaModificacion
            // 
            this.colFechaModificacion.DataPropertyName = "fechaModificacion";
            this.colFechaModificacion.HeaderText = "Fecha Mod.";
            this.colFechaModificacion.Name = "colFechaModificacion";
            this.colFechaModificacion.ReadOnly = true;
            this.colFechaModificacion.Width = 145;
            // 
            // txtMontoAhorro
            // 
            this.txtMontoAhorro.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtMontoAhorro.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtMontoAhorro.Location = new System.Drawing.Point(7, 117);
            this.txtMontoAhorro.MaxLength = 10;
            this.txtMontoAhorro.Name = "txtMontoAhorro";
            this.txtMontoAhorro.Size = new System.Drawing.Size(116, 24);
            this.txtMontoAhorro.TabIndex = 2;
            this.txtMontoAhorro.Text = "0.00";
            this.txtMontoAhorro.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMontoAhorro.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMontoAhorrar_KeyPress);
            this.txtMontoAhorro.Leave += new System.EventHandler(this.txtMontoAhorrar_Leave);
            // 
            // lblMontoPrestamo
            // 
            this.lblMontoPrestamo.AutoSize = true;
            this.lblMontoPrestamo.BackColor = System.Drawing.Color.Transparent;
            this.lblMontoPrestamo.Location = new System.Drawing.Point(7, 99);
            this.lblMontoPrestamo.Name = "lblMontoPrestamo";
            this.lblMontoPrestamo.Size = new System.Drawing.Size(73, 13);
            this.lblMontoPrestamo.TabIndex = 150;
            this.lblMontoPrestamo.Text = "Monto ahorrar";
            // 
            // txtFinOmision
            // 
            this.txtFinOmision.Enabled = false;
            this.txtFinOmision.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.txtFinOmision.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtFinOmision.Location = new System.Drawing.Point(471, 119);
            this.txtFinOmision.Name = "txtFinOmision";
            this.txtFinOmision.Size = new System.Drawing.Size(120, 24);
            this.txtFinOmision.TabIndex = 6;
            // 
            // lblFinOmision
            // 
            this.lblFinOmision.AutoSize = true;
            this.lblFinOmision.BackColor = System.Drawing.Color.Transparent;
            this.lblFinOmision.Location = new System.Drawing.Point(468, 101);
            this.lblFinOmision.Name = "lblFinOmision";
            this.lblFinOmision.Size = new System.Drawing.Size(59, 13);
            this.lblFinOmision.TabIndex = 165;
            this.lblFinOmision.Text = "Fin omisión";
            // 
            // txtInicioOmision
            // 
            this.txtInicioOmision.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.txtInicioOmision.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtInicioOmision.Location = new System.Drawing.Point(345, 119);
            this.txtInicioOmision.Name = "txtInicioOmision";
            this.txtInicioOmision.Size = new System.Drawing.Size(120, 24);
            this.txtInicioOmision.TabIndex = 5;
            // 
            // lblInicioOmision
            // 
            this.lblInicioOmision.AutoSize = true;
            this.lblInicioOmision.BackColor = System.Drawing.Color.Transparent;
            this.lblInicioOmision.Location = new System.Drawing.Point(342, 101);
            this.lblInicioOmision.Name = "lblInicioOmision";
            this.lblInicioOmision.Size = new System.Drawing.Size(70, 13);
            this.lblInicioOmision.TabIndex = 164;
            this.lblInicioOmision.Text = "Inicio omisión";
            // 
            // chkOmitirAhorro
            // 
            this.chkOmitirAhorro.AutoSize = true;
            this.chkOmitirAhorro.Location = new System.Drawing.Point(251, 123);
            this.chkOmitirAhorro.Name = "chkOmitirAhorro";
            this.chkOmitirAhorro.Size = new System.Drawing.Size(86, 17);
            this.chkOmitirAhorro.TabIndex = 4;
            this.chkOmitirAhorro.Text = "Omitir Ahorro";
            this.chkOmitirAhorro.UseVisualStyleBackColor = true;
            this.chkOmitirAhorro.CheckedChanged += new System.EventHandler(this.chkOmitirAhorro_CheckedChanged);
            // 
            // cboEstatus
            // 
            this.cboEstatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEstatus.Enabled = false;
            this.cboEstatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboEstatus.FormattingEnabled = true;
            this.cboEstatus.Location = new System.Drawing.Point(602, 119);
            this.cboEstatus.Name = "cboEstatus";
            this.cboEstatus.Size = new System.Drawing.Size(175, 24);
            this.cboEstatus.TabIndex = 7;
            // 
            // lblEstatusPrestamo
            // 
            this.lblEstatusPrestamo.AutoSize = true;
            this.lblEstatusPrestamo.BackColor = System.Drawing.Color.Transparent;
            this.lblEstatusPrestamo.Location = new System.Drawing.Point(599, 103);
            this.lblEstatusPrestamo.Name = "lblEstatusPrestamo";
            this.lblEstatusPrestamo.Size = new System.Drawing.Size(42, 13);
            this.lblEstatusPrestamo.TabIndex = 169;
            this.lblEstatusPrestamo.Text = "Estatus";
            // 
            // txtAutoriza
            // 
            this.txtAutoriza.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtAutoriza.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtAutoriza.Location = new System.Drawing.Point(783, 119);
            this.txtAutoriza.MaxLength = 100;
            this.txtAutoriza.Name = "txtAutoriza";
            this.txtAutoriza.Size = new System.Drawing.Size(433, 24);
            this.txtAutoriza.TabIndex = 8;
            // 
            // lblAutoriza
            // 
            this.lblAutoriza.AutoSize = true;
            this.lblAutoriza.BackColor = System.Drawing.Color.Transparent;
            this.lblAutoriza.Location = new System.Drawing.Point(780, 103);
            this.lblAutoriza.Name = "lblAutoriza";
            this.lblAutoriza.Size = new System.Drawing.Size(45, 13);
            this.lblAutoriza.TabIndex = 171;
            this.lblAutoriza.Text = "Autoriza";
            // 
            // txtMontoAhorrado
            // 
            this.txtMontoAhorrado.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtMontoAhorrado.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtMontoAhorrado.Location = new System.Drawing.Point(129, 117);
            this.txtMontoAhorrado.MaxLength = 10;
            this.txtMontoAhorrado.Name = "txtMontoAhorrado";
            this.txtMontoAhorrado.ReadOnly = true;
            this.txtMontoAhorrado.Size = new System.Drawing.Size(116, 24);
            this.txtMontoAhorrado.TabIndex = 3;
            this.txtMontoAhorrado.Text = "0.00";
            this.txtMontoAhorrado.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMontoAhorrado.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMontoAhorrado_KeyPress);
            this.txtMontoAhorrado.Leave += new System.EventHandler(this.txtMontoAhorrado_Leave);
            // 
            // lblMontoAhorrado
            // 
            this.lblMontoAhorrado.AutoSize = true;
            this.lblMontoAhorrado.BackColor = System.Drawing.Color.Transparent;
            this.lblMontoAhorrado.Location = new System.Drawing.Point(129, 99);
            this.lblMontoAhorrado.Name = "lblMontoAhorrado";
            this.lblMontoAhorrado.Size = new System.Drawing.Size(82, 13);
            this.lblMontoAhorrado.TabIndex = 173;
            this.lblMontoAhorrado.Text = "Monto ahorrado";
            // 
            // txtComentarios
            // 
            this.txtComentarios.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtComentarios.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtComentarios.Location = new System.Drawing.Point(7, 166);
            this.txtComentarios.MaxLength = 150;
            this.txtComentarios.Name = "txtComentarios";
            this.txtComentarios.Size = new System.Drawing.Size(1209, 24);
            this.txtComentarios.TabIndex = 9;
            // 
            // lblDescripcion
            // 
            this.lblDescripcion.AutoSize = true;
            this.lblDescripcion.BackColor = System.Drawing.Color.Transparent;
            this.lblDescripcion.Location = new System.Drawing.Point(7, 150);
            this.lblDescripcion.Name = "lblDescripcion";
            this.lblDescripcion.Size = new System.Drawing.Size(65, 13);
            this.lblDescripcion.TabIndex = 175;
            this.lblDescripcion.Text = "Comentarios";
            // 
            // lblEstatus
            // 
            this.lblEstatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblEstatus.BackColor = System.Drawing.Color.SeaGreen;
            this.lblEstatus.Font = new System.Drawing.Font("Arial Black", 11F, System.Drawing.FontStyle.Bold);
            this.lblEstatus.ForeColor = System.Drawing.Color.White;
            this.lblEstatus.Location = new System.Drawing.Point(6, 653);
            this.lblEstatus.Name = "lblEstatus";
            this.lblEstatus.Size = new System.Drawing.Size(1210, 26);
            this.lblEstatus.TabIndex = 176;
            this.lblEstatus.Text = "ESTATUS";
            this.lblEstatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblEstatus.Visible = false;
            // 
            // btnSeleccionarEmpleado
            // 
            this.btnSeleccionarEmpleado.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSeleccionarEmpleado.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnSeleccionarEmpleado.Image = ((System.Drawing.Image)(resources.GetObject("btnSeleccionarEmpleado.Image")));
            this.btnSeleccionarEmpleado.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSeleccionarEmpleado.Location = new System.Drawing.Point(7, 51);
            this.btnSeleccionarEmpleado.Name = "btnSeleccionarEmpleado";
            this.btnSeleccionarEmpleado.Size = new System.Drawing.Size(37, 41);
            this.btnSeleccionarEmpleado.TabIndex = 136;
            this.btnSeleccionarEmpleado.TabStop = false;
            this.btnSeleccionarEmpleado.Text = " ";
            this.btnSeleccionarEmpleado.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSeleccionarEmpleado.UseVisualStyleBackColor = true;
            this.btnSeleccionarEmpleado.Click += new System.EventHandler(this.btnSeleccionarEmpleado_Click);
            // 
            // frmAhorro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1224, 688);
            this.Controls.Add(this.lblEstatus);
            this.Controls.Add(this.txtComentarios);
            this.Controls.Add(this.lblDescripcion);
            this.Controls.Add(this.txtMontoAhorrado);
            this.Controls.Add(this.lblMontoAhorrado);
            this.Controls.Add(this.txtAutoriza);
            this.Controls.Add(this.lblAutoriza);
            this.Controls.Add(this.cboEstatus);
            this.Controls.Add(this.lblEstatusPrestamo);
            this.Controls.Add(this.chkOmitirAhorro);
            this.Controls.Add(this.txtFinOmision);
            this.Controls.Add(this.lblFinOmision);
            this.Controls.Add(this.txtInicioOmision);
            this.Controls.Add(this.lblInicioOmision);
            this.Controls.Add(this.txtMontoAhorro);
            this.Controls.Add(this.lblMontoPrestamo);
            this.Controls.Add(this.dgvRegistros);
            this.Controls.Add(this.txtEmpleado);
            this.Controls.Add(this.btnSeleccionarEmpleado);
            this.Controls.Add(this.lblEmpleado);
            this.Controls.Add(this.txtCodigoInterno);
            this.Controls.Add(this.layoutBotones);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmAhorro";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ahorro de empleados";
            this.Load += new System.EventHandler(this.frmAhorro_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmAhorro_KeyDown);
            this.layoutBotones.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRegistros)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.FlowLayoutPanel layoutBotones;
        private System.Windows.Forms.Button btnNueva;
        private System.Windows.Forms.Button btnGuardar;
        private System.Windows.Forms.Button btnAprovarPrestamo;
        private System.Windows.Forms.Button btnCancelarPrestamo;
        private System.Windows.Forms.Button btnDetalles;
        private System.Windows.Forms.Button btnRefrescar;
        private System.Windows.Forms.TextBox txtEmpleado;
        private System.Windows.Forms.Button btnSeleccionarEmpleado;
        private System.Windows.Forms.Label lblEmpleado;
        private System.Windows.Forms.TextBox txtCodigoInterno;
        private System.Windows.Forms.DataGridView dgvRegistros;
        private System.Windows.Forms.TextBox txtMontoAhorro;
        private System.Windows.Forms.Label lblMontoPrestamo;
        private System.Windows.Forms.DateTimePicker txtFinOmision;
        private System.Windows.Forms.Label lblFinOmision;
        private System.Windows.Forms.DateTimePicker txtInicioOmision;
        private System.Windows.Forms.Label lblInicioOmision;
        private System.Windows.Forms.CheckBox chkOmitirAhorro;
        private System.Windows.Forms.ComboBox cboEstatus;
        private System.Windows.Forms.Label lblEstatusPrestamo;
        private System.Windows.Forms.TextBox txtAutoriza;
        private System.Windows.Forms.Label lblAutoriza;
        private System.Windows.Forms.TextBox txtMontoAhorrado;
        private System.Windows.Forms.Label lblMontoAhorrado;
        private System.Windows.Forms.TextBox txtComentarios;
        private System.Windows.Forms.Label lblDescripcion;
        private System.Windows.Forms.Label lblEstatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdAhorro;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEmpleado;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFechaInicio;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFechaFin;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMontoAhorrar;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMontoActual;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEstatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUsuarioModificacion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFechaModificacion;
    }
}
