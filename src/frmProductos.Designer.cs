namespace Presentation.Formularios
{
    partial class frmProductos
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProductos));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvProductos = new System.Windows.Forms.DataGridView();
            this.colIdProducto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCodigoInterno = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescripcion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescripcion2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrecionCompra = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrecioVenta = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colExistencia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colImagen = new System.Windows.Forms.DataGridViewImageColumn();
            this.colZona = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTienePromo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEsPaquete = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFechaModificacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colComentarios = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPeso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtFiltro = new System.Windows.Forms.TextBox();
            this.lblMensaje = new System.Windows.Forms.Label();
            this.lblNumeroRegistros = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkPromociones = new System.Windows.Forms.CheckBox();
            this.panelControles = new System.Windows.Forms.Panel();
            this.lblPendientes = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblPromocion = new System.Windows.Forms.Label();
            this.flowBotones = new System.Windows.Forms.FlowLayoutPanel();
            this.btnNuevo = new System.Windows.Forms.Button();
            this.btnEditar = new System.Windows.Forms.Button();
            this.btnRegresar = new System.Windows.Forms.Button();
            this.btnProveedores = new System.Windows.Forms.Button();
            this.btnEnviarContpaq = new System.Windows.Forms.Button();
            this.btnActualizarPrecios = new System.Windows.Forms.Button();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.btnRefrescar = new System.Windows.Forms.Button();
            this.lblCantidad = new System.Windows.Forms.Label();
            this.txtCantidad = new System.Windows.Forms.TextBox();
            this.flowCantidad = new System.Windows.Forms.FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductos)).BeginInit();
            this.panel1.SuspendLayout();
            this.panelControles.SuspendLayout();
            this.panel2.SuspendLayout();
            this.flowBotones.SuspendLayout();
            this.flowCantidad.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvProductos
            // 
            this.dgvProductos.AllowUserToAddRows = false;
            this.dgvProductos.AllowUserToDeleteRows = false;
            this.dgvProductos.AllowUserToResizeColumns = false;
            this.dgvProductos.AllowUserToResizeRows = false;
            this.dgvProductos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvProductos.BackgroundColor = System.Drawing.Color.Silver;
            this.dgvProductos.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvProductos.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.HotTrack;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvProductos.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvProductos.ColumnHeadersHeight = 35;
            this.dgvProductos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvProductos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIdProducto,
            this.colCodigoInterno,
            this.colDescripcion,
            this.colDescripcion2,
            this.colPrecionCompra,
            this.colPrecioVenta,
            this.colExistencia,
            this.colImagen,
            this.colZona,
            this.colTienePromo,
            this.colEsPaquete,
            this.colFechaModificacion,
            this.colComentarios,
            this.colPeso});
            this.dgvProductos.EnableHeadersVisualStyles = false;
            this.dgvProductos.Location = new System.Drawing.Point(9, 76);
            this.dgvProductos.MultiSelect = false;
            this.dgvProductos.Name = "dgvProductos";
            this.dgvProductos.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvProductos.RowHeadersVisible = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.CadetBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            this.dgvProductos.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvProductos.RowTemplate.Height = 24;
            this.dgvProductos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvProductos.Size = new System.Drawing.Size(1342, 513);
            this.dgvProductos.TabIndex = 9;
            this.dgvProductos.TabStop = false;
            this.dgvProductos.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvProductos_CellBeginEdit);
            this.dgvProductos.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvProductos_CellEndEdit);
            this.dgvProductos.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvProductos_CellFormatting);
            this.dgvProductos.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvProductos_CellMouseDoubleClick);
            this.dgvProductos.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvProductos_DataError);
            this.dgvProductos.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvProductos_EditingControlShowing);
            this.dgvProductos.SelectionChanged += new System.EventHandler(this.dgvProductos_SelectionChanged);
            this.dgvProductos.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvProductos_KeyDown);
            // 
            // colIdProducto
            // 
            this.colIdProducto.DataPropertyName = "idProducto";
            this.colIdProducto.HeaderText = "idProducto";
            this.colIdProducto.Name = "colIdProducto";
            this.colIdProducto.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIdProducto.Visible = false;
            // 
            // colCodigoInterno
            // 
            this.colCodigoInterno.DataPropertyName = "codigoInterno";
            this.colCodigoInterno.HeaderText = "Código";
            this.colCodigoInterno.Name = "colCodigoInterno";
            this.colCodigoInterno.ReadOnly = true;
            this.colCodigoInterno.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCodigoInterno.Width = 110;
            // 
            // colDescripcion
            // 
            this.colDescripcion.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDescripcion.DataPropertyName = "descripcion";
            this.colDescripcion.HeaderText = "Producto";
            this.colDescripcion.Name = "colDescripcion";
            this.colDescripcion.ReadOnly = true;
            this.colDescripcion.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colDescripcion2
            // 
            this.colDescripcion2.DataPropertyName = "descripcion2";
            this.colDescripcion2.HeaderText = "Descripcion";
            this.colDescripcion2.Name = "colDescripcion2";
            this.colDescripcion2.ReadOnly = true;
            this.colDescripcion2.Width = 300;
            // 
            // colPrecionCompra
            // 
            this.colPrecionCompra.DataPropertyName = "precioCompra";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "C2";
            dataGridViewCellStyle3.NullValue = "0.00";
            this.colPrecionCompra.DefaultCellStyle = dataGridViewCellStyle3;
            this.colPrecionCompra.HeaderText = "P. Compra";
            this.colPrecionCompra.Name = "colPrecionCompra";
            this.colPrecionCompra.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colPrecioVenta
            // 
            this.colPrecioVenta.DataPropertyName = "precioVenta";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.SeaGreen;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.Format = "C2";
            dataGridViewCellStyle4.NullValue = "0.00";
            this.colPrecioVenta.DefaultCellStyle = dataGridViewCellStyle4;
            this.colPrecioVenta.HeaderText = "P. Venta";
            this.colPrecioVenta.Name = "colPrecioVenta";
            this.colPrecioVenta.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPrecioVenta.Width = 95;
            // 
            // colExistencia
            // 
            this.colExistencia.DataPropertyName = "existencia";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N2";
            dataGridViewCellStyle5.NullValue = "0.00";
            this.colExistencia.DefaultCellStyle = dataGridViewCellStyle5;
            this.colExistencia.HeaderText = "Exist.";
            this.colExistencia.Name = "colExistencia";
            this.colExistencia.ReadOnly = true;
            this.colExistencia.Width = 80;
            // 
            // colImagen
            // 
            this.colImagen.DataPropertyName = "imagen";
            this.colImagen.HeaderText = "Imagen";
            this.colImagen.Image = ((System.Drawing.Image)(resources.GetObject("colImagen.Image")));
            this.colImagen.Name = "colImagen";
            this.colImagen.ReadOnly = true;
            this.colImagen.Visible = false;
            // 
            // colZona
            // 
            this.colZona.DataPropertyName = "zona";
            this.colZona.HeaderText = "Zona";
            this.colZona.Name = "colZona";
            this.colZona.ReadOnly = true;
            this.colZona.Width = 190;
            // 
            // colTienePromo
            // 
            this.colTienePromo.DataPropertyName = "tienePromo";
            this.colTienePromo.HeaderText = "Promo";
            this.colTienePromo.Name = "colTienePromo";
            this.colTienePromo.ReadOnly = true;
            this.colTienePromo.Width = 65;
            // 
            // colEsPaquete
            // 
            this.colEsPaquete.DataPropertyName = "esPaquete";
            this.colEsPaquete.HeaderText = "esPaquete";
            this.colEsPaquete.Name = "colEsPaquete";
            this.colEsPaquete.ReadOnly = true;
            this.colEsPaquete.Visible = false;
            // 
            // colFechaModificacion
            // 
            this.colFechaModificacion.DataPropertyName = "fechaModificacion";
            this.colFechaModificacion.HeaderText = "F. Modif";
            this.colFechaModificacion.Name = "colFechaModificacion";
            this.colFechaModificacion.ReadOnly = true;
            this.colFechaModificacion.Width = 85;
            // 
            // colComentarios
            // 
            this.colComentarios.DataPropertyName = "tieneComentarios";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colComentarios.DefaultCellStyle = dataGridViewCellStyle6;
            this.colComentarios.HeaderText = "Com";
            this.colComentarios.Name = "colComentarios";
            this.colComentarios.ReadOnly = true;
            this.colComentarios.Width = 60;
            // 
            // colPeso
            // 
            this.colPeso.DataPropertyName = "peso";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.Format = "N2";
            dataGridViewCellStyle7.NullValue = "0.00";
            this.colPeso.DefaultCellStyle = dataGridViewCellStyle7;
            this.colPeso.HeaderText = "Peso";
            this.colPeso.Name = "colPeso";
            this.colPeso.ReadOnly = true;
            this.colPeso.Width = 70;
            // 
            // txtFiltro
            // 
            this.txtFiltro.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.txtFiltro.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFiltro.Location = new System.Drawing.Point(9, 45);
            this.txtFiltro.MaxLength = 80;
            this.txtFiltro.Name = "txtFiltro";
            this.txtFiltro.Size = new System.Drawing.Size(1254, 29);
            this.txtFiltro.TabIndex = 0;
            this.txtFiltro.TextChanged += new System.EventHandler(this.txtFiltro_TextChanged);
            this.txtFiltro.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFiltro_KeyDown);
            // 
            // lblMensaje
            // 
            this.lblMensaje.BackColor = System.Drawing.Color.MediumSeaGreen;
            this.lblMensaje.Font = new System.Drawing.Font("Arial Black", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMensaje.ForeColor = System.Drawing.Color.White;
            this.lblMensaje.Location = new System.Drawing.Point(463, 0);
            this.lblMensaje.Name = "lblMensaje";
            this.lblMensaje.Size = new System.Drawing.Size(68, 44);
            this.lblMensaje.TabIndex = 104;
            this.lblMensaje.Text = "OK";
            this.lblMensaje.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMensaje.Visible = false;
            // 
            // lblNumeroRegistros
            // 
            this.lblNumeroRegistros.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNumeroRegistros.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNumeroRegistros.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F);
            this.lblNumeroRegistros.Location = new System.Drawing.Point(1265, 45);
            this.lblNumeroRegistros.Name = "lblNumeroRegistros";
            this.lblNumeroRegistros.Size = new System.Drawing.Size(86, 29);
            this.lblNumeroRegistros.TabIndex = 105;
            this.lblNumeroRegistros.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.chkPromociones);
            this.panel1.Location = new System.Drawing.Point(285, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(172, 39);
            this.panel1.TabIndex = 105;
            // 
            // chkPromociones
            // 
            this.chkPromociones.AutoSize = true;
            this.chkPromociones.BackColor = System.Drawing.Color.Transparent;
            this.chkPromociones.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkPromociones.Font = new System.Drawing.Font("Arial Black", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkPromociones.Location = new System.Drawing.Point(4, 7);
            this.chkPromociones.Name = "chkPromociones";
            this.chkPromociones.Size = new System.Drawing.Size(136, 26);
            this.chkPromociones.TabIndex = 1;
            this.chkPromociones.TabStop = false;
            this.chkPromociones.Text = "Promociones";
            this.chkPromociones.UseVisualStyleBackColor = false;
            this.chkPromociones.CheckedChanged += new System.EventHandler(this.chkPromociones_CheckedChanged);
            // 
            // panelControles
            // 
            this.panelControles.Controls.Add(this.lblPendientes);
            this.panelControles.Controls.Add(this.panel2);
            this.panelControles.Controls.Add(this.flowCantidad);
            this.panelControles.Controls.Add(this.flowBotones);
            this.panelControles.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControles.Location = new System.Drawing.Point(0, 0);
            this.panelControles.Name = "panelControles";
            this.panelControles.Size = new System.Drawing.Size(1357, 45);
            this.panelControles.TabIndex = 106;
            // 
            // lblPendientes
            // 
            this.lblPendientes.BackColor = System.Drawing.Color.LightCoral;
            this.lblPendientes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPendientes.Font = new System.Drawing.Font("Arial Black", 8F, System.Drawing.FontStyle.Bold);
            this.lblPendientes.ForeColor = System.Drawing.Color.White;
            this.lblPendientes.Location = new System.Drawing.Point(895, 0);
            this.lblPendientes.Name = "lblPendientes";
            this.lblPendientes.Size = new System.Drawing.Size(87, 44);
            this.lblPendientes.TabIndex = 137;
            this.lblPendientes.Text = "{0}\r\nPendientes";
            this.lblPendientes.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblPendientes.Visible = false;
            this.lblPendientes.DoubleClick += new System.EventHandler(this.lblPendientes_DoubleClick);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblPromocion);
            this.panel2.Location = new System.Drawing.Point(549, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(337, 39);
            this.panel2.TabIndex = 136;
            // 
            // lblPromocion
            // 
            this.lblPromocion.BackColor = System.Drawing.Color.MediumAquamarine;
            this.lblPromocion.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPromocion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPromocion.Font = new System.Drawing.Font("Arial Black", 12F, System.Drawing.FontStyle.Bold);
            this.lblPromocion.ForeColor = System.Drawing.Color.Black;
            this.lblPromocion.Location = new System.Drawing.Point(0, 0);
            this.lblPromocion.Name = "lblPromocion";
            this.lblPromocion.Size = new System.Drawing.Size(337, 39);
            this.lblPromocion.TabIndex = 95;
            this.lblPromocion.Text = "PRODUCTO CON PROMOCIONES";
            this.lblPromocion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblPromocion.Visible = false;
            this.lblPromocion.Click += new System.EventHandler(this.lblPromocion_Click);
            // 
            // flowBotones
            // 
            this.flowBotones.Controls.Add(this.btnNuevo);
            this.flowBotones.Controls.Add(this.btnEditar);
            this.flowBotones.Controls.Add(this.btnRegresar);
            this.flowBotones.Controls.Add(this.btnProveedores);
            this.flowBotones.Controls.Add(this.btnEnviarContpaq);
            this.flowBotones.Controls.Add(this.btnActualizarPrecios);
            this.flowBotones.Controls.Add(this.panel1);
            this.flowBotones.Controls.Add(this.lblMensaje);
            this.flowBotones.Dock = System.Windows.Forms.DockStyle.Left;
            this.flowBotones.Location = new System.Drawing.Point(0, 0);
            this.flowBotones.Name = "flowBotones";
            this.flowBotones.Size = new System.Drawing.Size(540, 45);
            this.flowBotones.TabIndex = 134;
            this.flowBotones.TabStop = true;
            // 
            // btnNuevo
            // 
            this.btnNuevo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNuevo.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnNuevo.Image = ((System.Drawing.Image)(resources.GetObject("btnNuevo.Image")));
            this.btnNuevo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNuevo.Location = new System.Drawing.Point(3, 3);
            this.btnNuevo.Name = "btnNuevo";
            this.btnNuevo.Size = new System.Drawing.Size(41, 39);
            this.btnNuevo.TabIndex = 1;
            this.btnNuevo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNuevo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNuevo.UseVisualStyleBackColor = true;
            this.btnNuevo.Click += new System.EventHandler(this.btnNuevo_Click);
            // 
            // btnEditar
            // 
            this.btnEditar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEditar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnEditar.Image = ((System.Drawing.Image)(resources.GetObject("btnEditar.Image")));
            this.btnEditar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEditar.Location = new System.Drawing.Point(50, 3);
            this.btnEditar.Name = "btnEditar";
            this.btnEditar.Size = new System.Drawing.Size(41, 39);
            this.btnEditar.TabIndex = 2;
            this.btnEditar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEditar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEditar.UseVisualStyleBackColor = true;
            this.btnEditar.Click += new System.EventHandler(this.btnEditar_Click);
            // 
            // btnRegresar
            // 
            this.btnRegresar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRegresar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnRegresar.Image = ((System.Drawing.Image)(resources.GetObject("btnRegresar.Image")));
            this.btnRegresar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRegresar.Location = new System.Drawing.Point(97, 3);
            this.btnRegresar.Name = "btnRegresar";
            this.btnRegresar.Size = new System.Drawing.Size(41, 39);
            this.btnRegresar.TabIndex = 3;
            this.btnRegresar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRegresar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRegresar.UseVisualStyleBackColor = true;
            this.btnRegresar.Visible = false;
            this.btnRegresar.Click += new System.EventHandler(this.btnRegresar_Click);
            // 
            // btnProveedores
            // 
            this.btnProveedores.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnProveedores.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnProveedores.Image = ((System.Drawing.Image)(resources.GetObject("btnProveedores.Image")));
            this.btnProveedores.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnProveedores.Location = new System.Drawing.Point(144, 3);
            this.btnProveedores.Name = "btnProveedores";
            this.btnProveedores.Size = new System.Drawing.Size(41, 39);
            this.btnProveedores.TabIndex = 96;
            this.btnProveedores.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnProveedores.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnProveedores.UseVisualStyleBackColor = true;
            this.btnProveedores.Click += new System.EventHandler(this.btnProveedores_Click);
            // 
            // btnEnviarContpaq
            // 
            this.btnEnviarContpaq.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEnviarContpaq.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnEnviarContpaq.Image = ((System.Drawing.Image)(resources.GetObject("btnEnviarContpaq.Image")));
            this.btnEnviarContpaq.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEnviarContpaq.Location = new System.Drawing.Point(191, 3);
            this.btnEnviarContpaq.Name = "btnEnviarContpaq";
            this.btnEnviarContpaq.Size = new System.Drawing.Size(41, 39);
            this.btnEnviarContpaq.TabIndex = 103;
            this.btnEnviarContpaq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEnviarContpaq.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEnviarContpaq.UseVisualStyleBackColor = true;
            this.btnEnviarContpaq.Click += new System.EventHandler(this.btnEnviarContpaq_Click);
            // 
            // btnActualizarPrecios
            // 
            this.btnActualizarPrecios.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnActualizarPrecios.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnActualizarPrecios.Image = ((System.Drawing.Image)(resources.GetObject("btnActualizarPrecios.Image")));
            this.btnActualizarPrecios.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnActualizarPrecios.Location = new System.Drawing.Point(238, 3);
            this.btnActualizarPrecios.Name = "btnActualizarPrecios";
            this.btnActualizarPrecios.Size = new System.Drawing.Size(41, 39);
            this.btnActualizarPrecios.TabIndex = 106;
            this.btnActualizarPrecios.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnActualizarPrecios.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnActualizarPrecios.UseVisualStyleBackColor = true;
            this.btnActualizarPrecios.Click += new System.EventHandler(this.btnActualizarPrecios_Click);
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.DataPropertyName = "imagen";
            this.dataGridViewImageColumn1.HeaderText = "Imagen";
            this.dataGridViewImageColumn1.Image = ((System.Drawing.Image)(resources.GetObject("dataGridViewImageColumn1.Image")));
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.ReadOnly = true;
            this.dataGridViewImageColumn1.Visible = false;
            // 
            // btnRefrescar
            // 
            this.btnRefrescar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefrescar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRefrescar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnRefrescar.Image = ((System.Drawing.Image)(resources.GetObject("btnRefrescar.Image")));
            this.btnRefrescar.Location = new System.Drawing.Point(53, 3);
            this.btnRefrescar.Name = "btnRefrescar";
            this.btnRefrescar.Size = new System.Drawing.Size(43, 38);
            this.btnRefrescar.TabIndex = 107;
            this.btnRefrescar.TabStop = false;
            this.btnRefrescar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRefrescar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRefrescar.UseVisualStyleBackColor = true;
            this.btnRefrescar.Click += new System.EventHandler(this.btnRefrescar_Click);
            // 
            // lblCantidad
            // 
            this.lblCantidad.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCantidad.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCantidad.Location = new System.Drawing.Point(102, 0);
            this.lblCantidad.Name = "lblCantidad";
            this.lblCantidad.Size = new System.Drawing.Size(131, 44);
            this.lblCantidad.TabIndex = 94;
            this.lblCantidad.Text = "Cantidad";
            this.lblCantidad.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCantidad.Visible = false;
            // 
            // txtCantidad
            // 
            this.txtCantidad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCantidad.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.txtCantidad.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCantidad.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCantidad.Location = new System.Drawing.Point(239, 3);
            this.txtCantidad.Margin = new System.Windows.Forms.Padding(3, 3, 6, 3);
            this.txtCantidad.MaxLength = 40;
            this.txtCantidad.Name = "txtCantidad";
            this.txtCantidad.Size = new System.Drawing.Size(114, 38);
            this.txtCantidad.TabIndex = 95;
            this.txtCantidad.Text = "1";
            this.txtCantidad.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtCantidad.Visible = false;
            this.txtCantidad.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCantidad_KeyDown);
            this.txtCantidad.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCantidad_KeyPress);
            this.txtCantidad.Leave += new System.EventHandler(this.txtCantidad_Leave);
            // 
            // flowCantidad
            // 
            this.flowCantidad.Controls.Add(this.txtCantidad);
            this.flowCantidad.Controls.Add(this.lblCantidad);
            this.flowCantidad.Controls.Add(this.btnRefrescar);
            this.flowCantidad.Dock = System.Windows.Forms.DockStyle.Right;
            this.flowCantidad.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowCantidad.Location = new System.Drawing.Point(998, 0);
            this.flowCantidad.Name = "flowCantidad";
            this.flowCantidad.Size = new System.Drawing.Size(359, 45);
            this.flowCantidad.TabIndex = 135;
            this.flowCantidad.TabStop = true;
            // 
            // frmProductos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1357, 597);
            this.Controls.Add(this.panelControles);
            this.Controls.Add(this.lblNumeroRegistros);
            this.Controls.Add(this.txtFiltro);
            this.Controls.Add(this.dgvProductos);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmProductos";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Catálogo de Productos";
            this.Load += new System.EventHandler(this.frmClientes_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmProductos_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductos)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelControles.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.flowBotones.ResumeLayout(false);
            this.flowCantidad.ResumeLayout(false);
            this.flowCantidad.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnNuevo;
        private System.Windows.Forms.DataGridView dgvProductos;
        private System.Windows.Forms.TextBox txtFiltro;
        private System.Windows.Forms.Button btnEditar;
        public System.Windows.Forms.Button btnRegresar;
        public System.Windows.Forms.Button btnProveedores;
        private System.Windows.Forms.Button btnEnviarContpaq;
        private System.Windows.Forms.Label lblMensaje;
        private System.Windows.Forms.Label lblNumeroRegistros;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox chkPromociones;
        private System.Windows.Forms.Panel panelControles;
        private System.Windows.Forms.FlowLayoutPanel flowBotones;
        private System.Windows.Forms.Button btnActualizarPrecios;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdProducto;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCodigoInterno;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescripcion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescripcion2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrecionCompra;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrecioVenta;
        private System.Windows.Forms.DataGridViewTextBoxColumn colExistencia;
        private System.Windows.Forms.DataGridViewImageColumn colImagen;
        private System.Windows.Forms.DataGridViewTextBoxColumn colZona;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTienePromo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEsPaquete;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFechaModificacion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colComentarios;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPeso;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblPromocion;
        private System.Windows.Forms.Label lblPendientes;
        private System.Windows.Forms.FlowLayoutPanel flowCantidad;
        public System.Windows.Forms.TextBox txtCantidad;
        public System.Windows.Forms.Label lblCantidad;
        private System.Windows.Forms.Button btnRefrescar;
    }
}
