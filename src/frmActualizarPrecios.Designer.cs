namespace Presentation.Formularios
{
    partial class frmActualizarPrecios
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
            this.btnNuevo = new System.Windows.Forms.Button();
            this.btnCargarArchivo = new System.Windows.Forms.Button();
            this.lblHoja = new System.Windows.Forms.Label();
            this.cboHoja = new System.Windows.Forms.ComboBox();
            this.btnProcesar = new System.Windows.Forms.Button();
            this.dgvProductos = new System.Windows.Forms.DataGridView();
            this.colIdProducto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCodigoInterno = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescripcion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrecioCompra = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrecioVenta = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblRegistros = new System.Windows.Forms.Label();
            this.txtRegistros = new System.Windows.Forms.TextBox();
            this.lblEstatus = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductos)).BeginInit();
            this.SuspendLayout();
            // 
            // btnNuevo
            // 
            this.btnNuevo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNuevo.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnNuevo.Location = new System.Drawing.Point(12, 12);
            this.btnNuevo.Name = "btnNuevo";
            this.btnNuevo.Size = new System.Drawing.Size(116, 40);
            this.btnNuevo.TabIndex = 0;
            this.btnNuevo.Text = "&Nuevo";
            this.btnNuevo.UseVisualStyleBackColor = true;
            this.btnNuevo.Click += new System.EventHandler(this.btnNuevo_Click);
            // 
            // btnCargarArchivo
            // 
            this.btnCargarArchivo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCargarArchivo.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnCargarArchivo.Location = new System.Drawing.Point(134, 12);
            this.btnCargarArchivo.Name = "btnCargarArchivo";
            this.btnCargarArchivo.Size = new System.Drawing.Size(150, 40);
            this.btnCargarArchivo.TabIndex = 1;
            this.btnCargarArchivo.Text = "&Cargar Archivo";
            this.btnCargarArchivo.UseVisualStyleBackColor = true;
            this.btnCargarArchivo.Click += new System.EventHandler(this.btnCargarArchivo_Click);
            // 
            // lblHoja
            // 
            this.lblHoja.AutoSize = true;
            this.lblHoja.Location = new System.Drawing.Point(300, 25);
            this.lblHoja.Name = "lblHoja";
            this.lblHoja.Size = new System.Drawing.Size(40, 15);
            this.lblHoja.TabIndex = 2;
            this.lblHoja.Text = "Hoja:";
            // 
            // cboHoja
            // 
            this.cboHoja.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboHoja.Location = new System.Drawing.Point(345, 22);
            this.cboHoja.Name = "cboHoja";
            this.cboHoja.Size = new System.Drawing.Size(200, 21);
            this.cboHoja.TabIndex = 3;
            this.cboHoja.SelectedIndexChanged += new System.EventHandler(this.cboHoja_SelectedIndexChanged);
            // 
            // btnProcesar
            // 
            this.btnProcesar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnProcesar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnProcesar.Location = new System.Drawing.Point(606, 12);
            this.btnProcesar.Enabled = false;
            this.btnProcesar.Name = "btnProcesar";
            this.btnProcesar.Size = new System.Drawing.Size(116, 40);
            this.btnProcesar.TabIndex = 4;
            this.btnProcesar.Text = "&Procesar";
            this.btnProcesar.UseVisualStyleBackColor = true;
            this.btnProcesar.Click += new System.EventHandler(this.btnProcesar_Click);
            // 
            // dgvProductos
            // 
            this.dgvProductos.AllowUserToAddRows = false;
            this.dgvProductos.AllowUserToDeleteRows = false;
            this.dgvProductos.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvProductos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvProductos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIdProducto,
            this.colCodigoInterno,
            this.colDescripcion,
            this.colPrecioCompra,
            this.colPrecioVenta});
            this.dgvProductos.ReadOnly = true;
            this.dgvProductos.MultiSelect = false;
            this.dgvProductos.RowHeadersVisible = false;
            this.dgvProductos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvProductos.Location = new System.Drawing.Point(12, 60);
            this.dgvProductos.Name = "dgvProductos";
            this.dgvProductos.Size = new System.Drawing.Size(710, 360);
            this.dgvProductos.TabIndex = 5;
            // 
            // colIdProducto
            // 
            this.colIdProducto.DataPropertyName = "idProducto";
            this.colIdProducto.HeaderText = "Id";
            this.colIdProducto.Name = "colIdProducto";
            this.colIdProducto.Width = 70;
            // 
            // colCodigoInterno
            // 
            this.colCodigoInterno.DataPropertyName = "codigoInterno";
            this.colCodigoInterno.HeaderText = "Código";
            this.colCodigoInterno.Name = "colCodigoInterno";
            this.colCodigoInterno.Width = 110;
            // 
            // colDescripcion
            // 
            this.colDescripcion.DataPropertyName = "descripcion";
            this.colDescripcion.HeaderText = "Descripción";
            this.colDescripcion.Name = "colDescripcion";
            this.colDescripcion.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            // 
            // colPrecioCompra
            // 
            this.colPrecioCompra.DataPropertyName = "precioCompra";
            this.colPrecioCompra.HeaderText = "Precio compra";
            this.colPrecioCompra.Name = "colPrecioCompra";
            this.colPrecioCompra.DefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle { Format = "N2", Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight };
            this.colPrecioCompra.Width = 110;
            // 
            // colPrecioVenta
            // 
            this.colPrecioVenta.DataPropertyName = "precioVenta";
            this.colPrecioVenta.HeaderText = "Precio venta";
            this.colPrecioVenta.Name = "colPrecioVenta";
            this.colPrecioVenta.DefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle { Format = "N2", Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight };
            this.colPrecioVenta.Width = 110;
            // 
            // lblRegistros
            // 
            this.lblRegistros.AutoSize = true;
            this.lblRegistros.Location = new System.Drawing.Point(12, 433);
            this.lblRegistros.Name = "lblRegistros";
            this.lblRegistros.Size = new System.Drawing.Size(60, 15);
            this.lblRegistros.TabIndex = 6;
            this.lblRegistros.Text = "Registros:";
            // 
            // txtRegistros
            // 
            this.txtRegistros.Location = new System.Drawing.Point(80, 430);
            this.txtRegistros.ReadOnly = true;
            this.txtRegistros.Name = "txtRegistros";
            this.txtRegistros.Size = new System.Drawing.Size(80, 20);
            this.txtRegistros.TabIndex = 7;
            this.txtRegistros.Text = "0";
            // 
            // lblEstatus
            // 
            this.lblEstatus.AutoSize = true;
            this.lblEstatus.Location = new System.Drawing.Point(180, 433);
            this.lblEstatus.Visible = false;
            this.lblEstatus.Name = "lblEstatus";
            this.lblEstatus.Size = new System.Drawing.Size(540, 15);
            this.lblEstatus.TabIndex = 8;
            this.lblEstatus.Text = "";
            // 
            // frmActualizarPrecios
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(734, 480);
            this.Controls.Add(this.lblEstatus);
            this.Controls.Add(this.txtRegistros);
            this.Controls.Add(this.lblRegistros);
            this.Controls.Add(this.dgvProductos);
            this.Controls.Add(this.btnProcesar);
            this.Controls.Add(this.cboHoja);
            this.Controls.Add(this.lblHoja);
            this.Controls.Add(this.btnCargarArchivo);
            this.Controls.Add(this.btnNuevo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmActualizarPrecios";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Actualización de Precios";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmActualizarPrecios_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmActualizarPrecios_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnNuevo;
        private System.Windows.Forms.Button btnCargarArchivo;
        private System.Windows.Forms.Label lblHoja;
        private System.Windows.Forms.ComboBox cboHoja;
        private System.Windows.Forms.Button btnProcesar;
        private System.Windows.Forms.DataGridView dgvProductos;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdProducto;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCodigoInterno;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescripcion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrecioCompra;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrecioVenta;
        private System.Windows.Forms.Label lblRegistros;
        private System.Windows.Forms.TextBox txtRegistros;
        private System.Windows.Forms.Label lblEstatus;
    }
}
