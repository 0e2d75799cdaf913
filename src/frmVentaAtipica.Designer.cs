namespace Presentation.Formularios
{
    partial class frmVentaAtipica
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
            System.Windows.Forms.DataGridViewCellStyle estiloEncabezados = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estiloFilas = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estiloCantidad = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estiloPrecio = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estiloIva = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estiloImporte = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVentaAtipica));
            this.dgvProductos = new System.Windows.Forms.DataGridView();
            this.colAtipica = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colIdProducto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCodigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCantidad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescripcion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrecio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIva = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colImporte = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIdProductoReferenciado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCantidadVenta = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cboElemento = new System.Windows.Forms.ComboBox();
            this.lblElemento = new System.Windows.Forms.Label();
            this.txtConsecutivoElemento = new System.Windows.Forms.TextBox();
            this.lblConsecutivoElemento = new System.Windows.Forms.Label();
            this.lblFechaElemento = new System.Windows.Forms.Label();
            this.txtFechaElemento = new System.Windows.Forms.DateTimePicker();
            this.layoutBotones = new System.Windows.Forms.FlowLayoutPanel();
            this.btnNueva = new System.Windows.Forms.Button();
            this.btnGuardar = new System.Windows.Forms.Button();
            this.lblTotalElemento = new System.Windows.Forms.Label();
            this.txtTotalElemento = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtComentarios = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductos)).BeginInit();
            this.layoutBotones.SuspendLayout();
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
            this.dgvProductos.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            estiloEncabezados.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            estiloEncabezados.BackColor = System.Drawing.SystemColors.HotTrack;
            estiloEncabezados.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            estiloEncabezados.ForeColor = System.Drawing.Color.White;
            estiloEncabezados.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            estiloEncabezados.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            estiloEncabezados.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvProductos.ColumnHeadersDefaultCellStyle = estiloEncabezados;
            this.dgvProductos.ColumnHeadersHeight = 35;
            this.dgvProductos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvProductos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colAtipica,
            this.colIdProducto,
            this.colCodigo,
            this.colCantidad,
            this.colDescripcion,
            this.colPrecio,
            this.colIva,
            this.colImporte,
            this.colIdProductoReferenciado,
            this.colCantidadVenta});
            this.dgvProductos.EnableHeadersVisualStyles = false;
            this.dgvProductos.Location = new System.Drawing.Point(12, 105);
            this.dgvProductos.MultiSelect = false;
            this.dgvProductos.Name = "dgvProductos";
            this.dgvProductos.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvProductos.RowHeadersVisible = false;
            this.dgvProductos.RowHeadersWidth = 62;
            estiloFilas.BackColor = System.Drawing.Color.Silver;
            estiloFilas.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            estiloFilas.ForeColor = System.Drawing.Color.Black;
            estiloFilas.SelectionBackColor = System.Drawing.Color.CadetBlue;
            estiloFilas.SelectionForeColor = System.Drawing.Color.White;
            this.dgvProductos.RowsDefaultCellStyle = estiloFilas;
            this.dgvProductos.RowTemplate.Height = 24;
            this.dgvProductos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvProductos.Size = new System.Drawing.Size(972, 430);
            this.dgvProductos.TabIndex = 56;
            this.dgvProductos.TabStop = false;
            // 
            // colAtipica
            // 
            this.colAtipica.DataPropertyName = "atipica";
            this.colAtipica.HeaderText = "Sel.";
            this.colAtipica.MinimumWidth = 8;
            this.colAtipica.Name = "colAtipica";
            this.colAtipica.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colAtipica.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colAtipica.Width = 50;
            // 
            // colIdProducto
            // 
            this.colIdProducto.HeaderText = "idProducto";
            this.colIdProducto.MinimumWidth = 8;
            this.colIdProducto.Name = "colIdProducto";
            this.colIdProducto.ReadOnly = true;
            this.colIdProducto.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIdProducto.Visible = false;
            this.colIdProducto.Width = 150;
            // 
            // colCodigo
            // 
            this.colCodigo.HeaderText = "CODIGO";
            this.colCodigo.MinimumWidth = 8;
            this.colCodigo.Name = "colCodigo";
            this.colCodigo.ReadOnly = true;
            this.colCodigo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCodigo.Width = 120;
            // 
            // colCantidad
            // 
            estiloCantidad.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colCantidad.DefaultCellStyle = estiloCantidad;
            this.colCantidad.HeaderText = "CANTIDAD";
            this.colCantidad.MinimumWidth = 8;
            this.colCantidad.Name = "colCantidad";
            this.colCantidad.ReadOnly = true;
            this.colCantidad.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCantidad.Width = 90;
            // 
            // colDescripcion
            // 
            this.colDescripcion.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDescripcion.HeaderText = "DESCRIPCIÓN";
            this.colDescripcion.MinimumWidth = 8;
            this.colDescripcion.Name = "colDescripcion";
            this.colDescripcion.ReadOnly = true;
            this.colDescripcion.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colPrecio
            // 
            estiloPrecio.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colPrecio.DefaultCellStyle = estiloPrecio;
            this.colPrecio.HeaderText = "PRECIO";
            this.colPrecio.MinimumWidth = 8;
            this.colPrecio.Name = "colPrecio";
            this.colPrecio.ReadOnly = true;
            this.colPrecio.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPrecio.Width = 150;
            // 
            // colIva
            // 
            estiloIva.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colIva.DefaultCellStyle = estiloIva;
            this.colIva.HeaderText = "IVA";
            this.colIva.MinimumWidth = 8;
            this.colIva.Name = "colIva";
            this.colIva.ReadOnly = true;
            this.colIva.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIva.Visible = false;
            this.colIva.Width = 150;
            // 
            // colImporte
            // 
            estiloImporte.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colImporte.DefaultCellStyle = estiloImporte;
            this.colImporte.HeaderText = "IMPORTE";
            this.colImporte.MinimumWidth = 8;
            this.colImporte.Name = "colImporte";
            this.colImporte.ReadOnly = true;
            this.colImporte.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colImporte.Width = 150;
            // 
            // colIdProductoReferenciado
            // 
            this.colIdProductoReferenciado.HeaderText = "REFERENCIADO";
            this.colIdProductoReferenciado.MinimumWidth = 8;
            this.colIdProductoReferenciado.Name = "colIdProductoReferenciado";
            this.colIdProductoReferenciado.Visible = false;
            this.colIdProductoReferenciado.Width = 150;
            // 
            // colCantidadVenta
            // 
            this.colCantidadVenta.HeaderText = "CANTIDAD_VENTA";
            this.colCantidadVenta.MinimumWidth = 8;
            this.colCantidadVenta.Name = "colCantidadVenta";
            this.colCantidadVenta.Visible = false;
            this.colCantidadVenta.Width = 150;
            // 
            // cboElemento
            // 
            this.cboElemento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboElemento.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboElemento.FormattingEnabled = true;
            this.cboElemento.Location = new System.Drawing.Point(12, 71);
            this.cboElemento.Name = "cboElemento";
            this.cboElemento.Size = new System.Drawing.Size(110, 24);
            this.cboElemento.TabIndex = 0;
            this.cboElemento.SelectedIndexChanged += new System.EventHandler(this.cboElemento_SelectedIndexChanged);
            // 
            // lblElemento
            // 
            this.lblElemento.AutoSize = true;
            this.lblElemento.BackColor = System.Drawing.Color.Transparent;
            this.lblElemento.Location = new System.Drawing.Point(9, 55);
            this.lblElemento.Name = "lblElemento";
            this.lblElemento.Size = new System.Drawing.Size(51, 13);
            this.lblElemento.TabIndex = 104;
            this.lblElemento.Text = "Elemento";
            // 
            // txtConsecutivoElemento
            // 
            this.txtConsecutivoElemento.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtConsecutivoElemento.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtConsecutivoElemento.Location = new System.Drawing.Point(126, 71);
            this.txtConsecutivoElemento.MaxLength = 10;
            this.txtConsecutivoElemento.Name = "txtConsecutivoElemento";
            this.txtConsecutivoElemento.Size = new System.Drawing.Size(87, 24);
            this.txtConsecutivoElemento.TabIndex = 1;
            this.txtConsecutivoElemento.TextChanged += new System.EventHandler(this.txtConsecutivoElemento_TextChanged);
            this.txtConsecutivoElemento.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtConsecutivoElemento_KeyDown);
            this.txtConsecutivoElemento.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtConsecutivoElemento_KeyPress);
            // 
            // lblConsecutivoElemento
            // 
            this.lblConsecutivoElemento.AutoSize = true;
            this.lblConsecutivoElemento.BackColor = System.Drawing.Color.Transparent;
            this.lblConsecutivoElemento.Location = new System.Drawing.Point(123, 55);
            this.lblConsecutivoElemento.Name = "lblConsecutivoElemento";
            this.lblConsecutivoElemento.Size = new System.Drawing.Size(66, 13);
            this.lblConsecutivoElemento.TabIndex = 106;
            this.lblConsecutivoElemento.Text = "Consecutivo";
            // 
            // lblFechaElemento
            // 
            this.lblFechaElemento.AutoSize = true;
            this.lblFechaElemento.BackColor = System.Drawing.Color.Transparent;
            this.lblFechaElemento.Location = new System.Drawing.Point(215, 55);
            this.lblFechaElemento.Name = "lblFechaElemento";
            this.lblFechaElemento.Size = new System.Drawing.Size(83, 13);
            this.lblFechaElemento.TabIndex = 114;
            this.lblFechaElemento.Text = "Fecha elemento";
            // 
            // txtFechaElemento
            // 
            this.txtFechaElemento.Enabled = false;
            this.txtFechaElemento.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.txtFechaElemento.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtFechaElemento.Location = new System.Drawing.Point(219, 71);
            this.txtFechaElemento.Name = "txtFechaElemento";
            this.txtFechaElemento.Size = new System.Drawing.Size(123, 24);
            this.txtFechaElemento.TabIndex = 2;
            // 
            // layoutBotones
            // 
            this.layoutBotones.Controls.Add(this.btnNueva);
            this.layoutBotones.Controls.Add(this.btnGuardar);
            this.layoutBotones.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutBotones.Location = new System.Drawing.Point(0, 0);
            this.layoutBotones.Name = "layoutBotones";
            this.layoutBotones.Size = new System.Drawing.Size(996, 45);
            this.layoutBotones.TabIndex = 123;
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
            this.btnNueva.TabIndex = 4;
            this.btnNueva.TabStop = false;
            this.btnNueva.Text = "&Nueva";
            this.btnNueva.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNueva.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNueva.UseVisualStyleBackColor = true;
            this.btnNueva.Click += new System.EventHandler(this.btnNueva_Click);
            // 
            // btnGuardar
            // 
            this.btnGuardar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGuardar.Enabled = false;
            this.btnGuardar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnGuardar.Image = ((System.Drawing.Image)(resources.GetObject("btnGuardar.Image")));
            this.btnGuardar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGuardar.Location = new System.Drawing.Point(108, 3);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(109, 39);
            this.btnGuardar.TabIndex = 5;
            this.btnGuardar.TabStop = false;
            this.btnGuardar.Text = "&Guardar";
            this.btnGuardar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGuardar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnGuardar.UseVisualStyleBackColor = true;
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            // 
            // lblTotalElemento
            // 
            this.lblTotalElemento.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalElemento.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalElemento.Location = new System.Drawing.Point(636, 551);
            this.lblTotalElemento.Name = "lblTotalElemento";
            this.lblTotalElemento.Size = new System.Drawing.Size(139, 20);
            this.lblTotalElemento.TabIndex = 126;
            this.lblTotalElemento.Text = "Total Elemento";
            this.lblTotalElemento.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTotalElemento.Visible = false;
            // 
            // txtTotalElemento
            // 
            this.txtTotalElemento.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTotalElemento.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.txtTotalElemento.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTotalElemento.Font = new System.Drawing.Font("Microsoft Sans Serif", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotalElemento.Location = new System.Drawing.Point(781, 541);
            this.txtTotalElemento.MaxLength = 5;
            this.txtTotalElemento.Name = "txtTotalElemento";
            this.txtTotalElemento.ReadOnly = true;
            this.txtTotalElemento.Size = new System.Drawing.Size(203, 40);
            this.txtTotalElemento.TabIndex = 125;
            this.txtTotalElemento.TabStop = false;
            this.txtTotalElemento.Text = "0.00";
            this.txtTotalElemento.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTotalElemento.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(345, 70);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(98, 17);
            this.label1.TabIndex = 127;
            this.label1.Text = "Comentarios";
            // 
            // txtComentarios
            // 
            this.txtComentarios.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtComentarios.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtComentarios.Location = new System.Drawing.Point(439, 52);
            this.txtComentarios.MaxLength = 200;
            this.txtComentarios.Multiline = true;
            this.txtComentarios.Name = "txtComentarios";
            this.txtComentarios.Size = new System.Drawing.Size(545, 47);
            this.txtComentarios.TabIndex = 3;
            // 
            // frmVentaAtipica
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(996, 591);
            this.Controls.Add(this.txtComentarios);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblTotalElemento);
            this.Controls.Add(this.txtTotalElemento);
            this.Controls.Add(this.layoutBotones);
            this.Controls.Add(this.lblFechaElemento);
            this.Controls.Add(this.txtFechaElemento);
            this.Controls.Add(this.txtConsecutivoElemento);
            this.Controls.Add(this.lblConsecutivoElemento);
            this.Controls.Add(this.cboElemento);
            this.Controls.Add(this.lblElemento);
            this.Controls.Add(this.dgvProductos);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmVentaAtipica";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Registro de Ventas Atípicas";
            this.Load += new System.EventHandler(this.frmDevolucion_Load);
            this.Shown += new System.EventHandler(this.frmVentaAtipica_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmDevolucion_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductos)).EndInit();
            this.layoutBotones.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvProductos;
        private System.Windows.Forms.ComboBox cboElemento;
        private System.Windows.Forms.Label lblElemento;
        private System.Windows.Forms.TextBox txtConsecutivoElemento;
        private System.Windows.Forms.Label lblConsecutivoElemento;
        private System.Windows.Forms.Label lblFechaElemento;
        private System.Windows.Forms.DateTimePicker txtFechaElemento;
        private System.Windows.Forms.FlowLayoutPanel layoutBotones;
        private System.Windows.Forms.Button btnNueva;
        private System.Windows.Forms.Button btnGuardar;
        private System.Windows.Forms.Label lblTotalElemento;
        private System.Windows.Forms.TextBox txtTotalElemento;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtComentarios;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colAtipica;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdProducto;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCodigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCantidad;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescripcion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrecio;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIva;
        private System.Windows.Forms.DataGridViewTextBoxColumn colImporte;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdProductoReferenciado;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCantidadVenta;
    }
}
