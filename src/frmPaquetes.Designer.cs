namespace Presentation.Formularios
{
    partial class frmPaquetes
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
            this.dgvPaquetes = new System.Windows.Forms.DataGridView();
            this.lblCodigo = new System.Windows.Forms.Label();
            this.txtCodigo = new System.Windows.Forms.TextBox();
            this.lblDescripcion = new System.Windows.Forms.Label();
            this.txtDescripcion = new System.Windows.Forms.TextBox();
            this.lblProducto = new System.Windows.Forms.Label();
            this.txtProducto = new System.Windows.Forms.TextBox();
            this.lblMensaje = new System.Windows.Forms.Label();
            this.dgvProductos = new System.Windows.Forms.DataGridView();
            this.btnNuevo = new System.Windows.Forms.Button();
            this.btnGuardar = new System.Windows.Forms.Button();
            this.colIdPaquete = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCodigoPaquete = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescripcionPaquete = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProductos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCodigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescripcion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCantidad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPaquetes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductos)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvPaquetes
            // 
            this.dgvPaquetes.Location = new System.Drawing.Point(12, 12);
            this.dgvPaquetes.Size = new System.Drawing.Size(330, 420);
            this.dgvPaquetes.Name = "dgvPaquetes";
            this.dgvPaquetes.TabIndex = 0;
            this.dgvPaquetes.AllowUserToAddRows = false;
            this.dgvPaquetes.AllowUserToDeleteRows = false;
            this.dgvPaquetes.RowHeadersVisible = false;
            this.dgvPaquetes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIdPaquete,
            this.colCodigoPaquete,
            this.colDescripcionPaquete,
            this.colProductos});
            this.dgvPaquetes.ReadOnly = true;
            this.dgvPaquetes.AutoGenerateColumns = false;
            this.dgvPaquetes.MultiSelect = false;
            this.dgvPaquetes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPaquetes.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.dgvPaquetes.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPaquetes_CellClick);
            // 
            // lblCodigo
            // 
            this.lblCodigo.Location = new System.Drawing.Point(352, 15);
            this.lblCodigo.Size = new System.Drawing.Size(80, 20);
            this.lblCodigo.Name = "lblCodigo";
            this.lblCodigo.TabIndex = 1;
            this.lblCodigo.Text = "Código";
            // 
            // txtCodigo
            // 
            this.txtCodigo.Location = new System.Drawing.Point(437, 12);
            this.txtCodigo.Size = new System.Drawing.Size(200, 20);
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.TabIndex = 2;
            this.txtCodigo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            // 
            // lblDescripcion
            // 
            this.lblDescripcion.Location = new System.Drawing.Point(352, 43);
            this.lblDescripcion.Size = new System.Drawing.Size(80, 20);
            this.lblDescripcion.Name = "lblDescripcion";
            this.lblDescripcion.TabIndex = 3;
            this.lblDescripcion.Text = "Descripción";
            // 
            // txtDescripcion
            // 
            this.txtDescripcion.Location = new System.Drawing.Point(437, 40);
            this.txtDescripcion.Size = new System.Drawing.Size(351, 20);
            this.txtDescripcion.Name = "txtDescripcion";
            this.txtDescripcion.TabIndex = 4;
            this.txtDescripcion.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            // 
            // lblProducto
            // 
            this.lblProducto.Location = new System.Drawing.Point(352, 71);
            this.lblProducto.Size = new System.Drawing.Size(80, 20);
            this.lblProducto.Name = "lblProducto";
            this.lblProducto.TabIndex = 5;
            this.lblProducto.Text = "Producto";
            // 
            // txtProducto
            // 
            this.txtProducto.Location = new System.Drawing.Point(437, 68);
            this.txtProducto.Size = new System.Drawing.Size(200, 20);
            this.txtProducto.Name = "txtProducto";
            this.txtProducto.TabIndex = 6;
            this.txtProducto.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtProducto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtProducto_KeyDown);
            // 
            // lblMensaje
            // 
            this.lblMensaje.Location = new System.Drawing.Point(352, 96);
            this.lblMensaje.Size = new System.Drawing.Size(436, 20);
            this.lblMensaje.Name = "lblMensaje";
            this.lblMensaje.TabIndex = 7;
            this.lblMensaje.Text = "";
            this.lblMensaje.ForeColor = System.Drawing.Color.DarkRed;
            // 
            // dgvProductos
            // 
            this.dgvProductos.Location = new System.Drawing.Point(352, 120);
            this.dgvProductos.Size = new System.Drawing.Size(436, 268);
            this.dgvProductos.Name = "dgvProductos";
            this.dgvProductos.TabIndex = 8;
            this.dgvProductos.AllowUserToAddRows = false;
            this.dgvProductos.AllowUserToDeleteRows = false;
            this.dgvProductos.RowHeadersVisible = false;
            this.dgvProductos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCodigo,
            this.colDescripcion,
            this.colCantidad});
            this.dgvProductos.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dgvProductos.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvProductos_KeyDown);
            // 
            // btnNuevo
            // 
            this.btnNuevo.Location = new System.Drawing.Point(562, 394);
            this.btnNuevo.Size = new System.Drawing.Size(110, 38);
            this.btnNuevo.Name = "btnNuevo";
            this.btnNuevo.TabIndex = 9;
            this.btnNuevo.Text = "Nuevo";
            this.btnNuevo.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnNuevo.Click += new System.EventHandler(this.btnNuevo_Click);
            // 
            // btnGuardar
            // 
            this.btnGuardar.Location = new System.Drawing.Point(678, 394);
            this.btnGuardar.Size = new System.Drawing.Size(110, 38);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.TabIndex = 10;
            this.btnGuardar.Text = "Guardar";
            this.btnGuardar.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            // 
            // colIdPaquete
            // 
            this.colIdPaquete.Name = "colIdPaquete";
            this.colIdPaquete.HeaderText = "Id";
            this.colIdPaquete.DataPropertyName = "idPaquete";
            this.colIdPaquete.Visible = false;
            // 
            // colCodigoPaquete
            // 
            this.colCodigoPaquete.Name = "colCodigoPaquete";
            this.colCodigoPaquete.HeaderText = "Paquete";
            this.colCodigoPaquete.DataPropertyName = "codigo";
            // 
            // colDescripcionPaquete
            // 
            this.colDescripcionPaquete.Name = "colDescripcionPaquete";
            this.colDescripcionPaquete.HeaderText = "Descripción";
            this.colDescripcionPaquete.DataPropertyName = "descripcion";
            this.colDescripcionPaquete.Width = 140;
            // 
            // colProductos
            // 
            this.colProductos.Name = "colProductos";
            this.colProductos.HeaderText = "Productos";
            this.colProductos.DataPropertyName = "productos";
            // 
            // colCodigo
            // 
            this.colCodigo.Name = "colCodigo";
            this.colCodigo.HeaderText = "Código";
            this.colCodigo.ReadOnly = true;
            // 
            // colDescripcion
            // 
            this.colDescripcion.Name = "colDescripcion";
            this.colDescripcion.HeaderText = "Descripción";
            this.colDescripcion.ReadOnly = true;
            this.colDescripcion.Width = 220;
            // 
            // colCantidad
            // 
            this.colCantidad.Name = "colCantidad";
            this.colCantidad.HeaderText = "Cantidad";
            // 
            // frmPaquetes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 444);
            this.Controls.Add(this.dgvPaquetes);
            this.Controls.Add(this.lblCodigo);
            this.Controls.Add(this.txtCodigo);
            this.Controls.Add(this.lblDescripcion);
            this.Controls.Add(this.txtDescripcion);
            this.Controls.Add(this.lblProducto);
            this.Controls.Add(this.txtProducto);
            this.Controls.Add(this.lblMensaje);
            this.Controls.Add(this.dgvProductos);
            this.Controls.Add(this.btnNuevo);
            this.Controls.Add(this.btnGuardar);
            this.KeyPreview = true;
            this.Name = "frmPaquetes";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Paquetes";
            this.Load += new System.EventHandler(this.frmPaquetes_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmPaquetes_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPaquetes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dgvPaquetes;
        private System.Windows.Forms.Label lblCodigo;
        private System.Windows.Forms.TextBox txtCodigo;
        private System.Windows.Forms.Label lblDescripcion;
        private System.Windows.Forms.TextBox txtDescripcion;
        private System.Windows.Forms.Label lblProducto;
        private System.Windows.Forms.TextBox txtProducto;
        private System.Windows.Forms.Label lblMensaje;
        private System.Windows.Forms.DataGridView dgvProductos;
        private System.Windows.Forms.Button btnNuevo;
        private System.Windows.Forms.Button btnGuardar;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdPaquete;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCodigoPaquete;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescripcionPaquete;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProductos;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCodigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescripcion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCantidad;
    }
}
