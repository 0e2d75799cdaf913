namespace Presentation.Formularios
{
    partial class frmOrden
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
            this.lblConsecutivo = new System.Windows.Forms.Label();
            this.txtConsecutivo = new System.Windows.Forms.TextBox();
            this.lblEstatus = new System.Windows.Forms.Label();
            this.lblMetodoSurtido = new System.Windows.Forms.Label();
            this.cboMetodoSurtido = new System.Windows.Forms.ComboBox();
            this.lblCodigo = new System.Windows.Forms.Label();
            this.txtCodigo = new System.Windows.Forms.TextBox();
            this.lblMensaje = new System.Windows.Forms.Label();
            this.dgvProductos = new System.Windows.Forms.DataGridView();
            this.lblTotal = new System.Windows.Forms.Label();
            this.btnNuevo = new System.Windows.Forms.Button();
            this.btnGuardar = new System.Windows.Forms.Button();
            this.colIdProducto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCodigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescripcion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCantidad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrecio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colImporte = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductos)).BeginInit();
            this.SuspendLayout();
            // 
            // lblConsecutivo
            // 
            this.lblConsecutivo.Location = new System.Drawing.Point(12, 15);
            this.lblConsecutivo.Size = new System.Drawing.Size(80, 20);
            this.lblConsecutivo.Name = "lblConsecutivo";
            this.lblConsecutivo.TabIndex = 0;
            this.lblConsecutivo.Text = "Orden";
            // 
            // txtConsecutivo
            // 
            this.txtConsecutivo.Location = new System.Drawing.Point(97, 12);
            this.txtConsecutivo.Size = new System.Drawing.Size(120, 20);
            this.txtConsecutivo.Name = "txtConsecutivo";
            this.txtConsecutivo.TabIndex = 1;
            this.txtConsecutivo.ReadOnly = true;
            // 
            // lblEstatus
            // 
            this.lblEstatus.Location = new System.Drawing.Point(230, 12);
            this.lblEstatus.Size = new System.Drawing.Size(200, 25);
            this.lblEstatus.Name = "lblEstatus";
            this.lblEstatus.TabIndex = 2;
            this.lblEstatus.Text = "";
            this.lblEstatus.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            // 
            // lblMetodoSurtido
            // 
            this.lblMetodoSurtido.Location = new System.Drawing.Point(440, 15);
            this.lblMetodoSurtido.Size = new System.Drawing.Size(90, 20);
            this.lblMetodoSurtido.Name = "lblMetodoSurtido";
            this.lblMetodoSurtido.TabIndex = 3;
            this.lblMetodoSurtido.Text = "Surtido";
            // 
            // cboMetodoSurtido
            // 
            this.cboMetodoSurtido.Location = new System.Drawing.Point(535, 12);
            this.cboMetodoSurtido.Size = new System.Drawing.Size(173, 21);
            this.cboMetodoSurtido.Name = "cboMetodoSurtido";
            this.cboMetodoSurtido.TabIndex = 4;
            this.cboMetodoSurtido.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblCodigo
            // 
            this.lblCodigo.Location = new System.Drawing.Point(12, 47);
            this.lblCodigo.Size = new System.Drawing.Size(80, 20);
            this.lblCodigo.Name = "lblCodigo";
            this.lblCodigo.TabIndex = 5;
            this.lblCodigo.Text = "Código";
            // 
            // txtCodigo
            // 
            this.txtCodigo.Location = new System.Drawing.Point(97, 44);
            this.txtCodigo.Size = new System.Drawing.Size(200, 20);
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.TabIndex = 6;
            this.txtCodigo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCodigo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCodigo_KeyDown);
            // 
            // lblMensaje
            // 
            this.lblMensaje.Location = new System.Drawing.Point(310, 47);
            this.lblMensaje.Size = new System.Drawing.Size(400, 20);
            this.lblMensaje.Name = "lblMensaje";
            this.lblMensaje.TabIndex = 7;
            this.lblMensaje.Text = "";
            this.lblMensaje.ForeColor = System.Drawing.Color.DarkRed;
            // 
            // dgvProductos
            // 
            this.dgvProductos.Location = new System.Drawing.Point(12, 74);
            this.dgvProductos.Size = new System.Drawing.Size(696, 316);
            this.dgvProductos.Name = "dgvProductos";
            this.dgvProductos.TabIndex = 8;
            this.dgvProductos.AllowUserToAddRows = false;
            this.dgvProductos.AllowUserToDeleteRows = false;
            this.dgvProductos.RowHeadersVisible = false;
            this.dgvProductos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIdProducto,
            this.colCodigo,
            this.colDescripcion,
            this.colCantidad,
            this.colPrecio,
            this.colImporte});
            this.dgvProductos.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dgvProductos.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvProductos_CellEndEdit);
            this.dgvProductos.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvProductos_KeyDown);
            // 
            // lblTotal
            // 
            this.lblTotal.Location = new System.Drawing.Point(12, 400);
            this.lblTotal.Size = new System.Drawing.Size(300, 25);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.TabIndex = 9;
            this.lblTotal.Text = "";
            this.lblTotal.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.lblTotal.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            // 
            // btnNuevo
            // 
            this.btnNuevo.Location = new System.Drawing.Point(482, 396);
            this.btnNuevo.Size = new System.Drawing.Size(110, 38);
            this.btnNuevo.Name = "btnNuevo";
            this.btnNuevo.TabIndex = 10;
            this.btnNuevo.Text = "Nueva";
            this.btnNuevo.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnNuevo.Click += new System.EventHandler(this.btnNuevo_Click);
            // 
            // btnGuardar
            // 
            this.btnGuardar.Location = new System.Drawing.Point(598, 396);
            this.btnGuardar.Size = new System.Drawing.Size(110, 38);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.TabIndex = 11;
            this.btnGuardar.Text = "Guardar";
            this.btnGuardar.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            // 
            // colIdProducto
            // 
            this.colIdProducto.Name = "colIdProducto";
            this.colIdProducto.HeaderText = "Id";
            this.colIdProducto.ReadOnly = true;
            this.colIdProducto.Visible = false;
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
            this.colDescripcion.Width = 280;
            // 
            // colCantidad
            // 
            this.colCantidad.Name = "colCantidad";
            this.colCantidad.HeaderText = "Cantidad";
            // 
            // colPrecio
            // 
            this.colPrecio.Name = "colPrecio";
            this.colPrecio.HeaderText = "Precio compra";
            this.colPrecio.ReadOnly = true;
            // 
            // colImporte
            // 
            this.colImporte.Name = "colImporte";
            this.colImporte.HeaderText = "Importe";
            this.colImporte.ReadOnly = true;
            // 
            // frmOrden
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(720, 445);
            this.Controls.Add(this.lblConsecutivo);
            this.Controls.Add(this.txtConsecutivo);
            this.Controls.Add(this.lblEstatus);
            this.Controls.Add(this.lblMetodoSurtido);
            this.Controls.Add(this.cboMetodoSurtido);
            this.Controls.Add(this.lblCodigo);
            this.Controls.Add(this.txtCodigo);
            this.Controls.Add(this.lblMensaje);
            this.Controls.Add(this.dgvProductos);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.btnNuevo);
            this.Controls.Add(this.btnGuardar);
            this.KeyPreview = true;
            this.Name = "frmOrden";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Orden";
            this.Load += new System.EventHandler(this.frmOrden_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmOrden_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblConsecutivo;
        private System.Windows.Forms.TextBox txtConsecutivo;
        private System.Windows.Forms.Label lblEstatus;
        private System.Windows.Forms.Label lblMetodoSurtido;
        private System.Windows.Forms.ComboBox cboMetodoSurtido;
        private System.Windows.Forms.Label lblCodigo;
        private System.Windows.Forms.TextBox txtCodigo;
        private System.Windows.Forms.Label lblMensaje;
        private System.Windows.Forms.DataGridView dgvProductos;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Button btnNuevo;
        private System.Windows.Forms.Button btnGuardar;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdProducto;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCodigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescripcion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCantidad;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrecio;
        private System.Windows.Forms.DataGridViewTextBoxColumn colImporte;
    }
}
