namespace Presentation.Formularios
{
    partial class frmTraspaso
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
            this.dgvProductos = new System.Windows.Forms.DataGridView();
            this.lblTotales = new System.Windows.Forms.Label();
            this.lblCodigo = new System.Windows.Forms.Label();
            this.txtCodigo = new System.Windows.Forms.TextBox();
            this.lblDestino = new System.Windows.Forms.Label();
            this.cboSucursalDestino = new System.Windows.Forms.ComboBox();
            this.btnGuardar = new System.Windows.Forms.Button();
            this.btnImprimir = new System.Windows.Forms.Button();
            this.btnRecibir = new System.Windows.Forms.Button();
            this.colCodigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescripcion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCantidad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrecio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPeso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductos)).BeginInit();
            this.SuspendLayout();
            // 
            // lblConsecutivo
            // 
            this.lblConsecutivo.Location = new System.Drawing.Point(12, 15);
            this.lblConsecutivo.Size = new System.Drawing.Size(80, 20);
            this.lblConsecutivo.Name = "lblConsecutivo";
            this.lblConsecutivo.TabIndex = 0;
            this.lblConsecutivo.Text = "Traspaso";
            // 
            // txtConsecutivo
            // 
            this.txtConsecutivo.Location = new System.Drawing.Point(98, 12);
            this.txtConsecutivo.Size = new System.Drawing.Size(120, 20);
            this.txtConsecutivo.Name = "txtConsecutivo";
            this.txtConsecutivo.TabIndex = 1;
            this.txtConsecutivo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtConsecutivo_KeyDown);
            this.txtConsecutivo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtConsecutivo_KeyPress);
            // 
            // lblEstatus
            // 
            this.lblEstatus.Location = new System.Drawing.Point(230, 12);
            this.lblEstatus.Size = new System.Drawing.Size(558, 25);
            this.lblEstatus.Name = "lblEstatus";
            this.lblEstatus.TabIndex = 2;
            this.lblEstatus.Text = "";
            this.lblEstatus.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            // 
            // lblCodigo
            // 
            this.lblCodigo.Location = new System.Drawing.Point(12, 48);
            this.lblCodigo.Size = new System.Drawing.Size(80, 20);
            this.lblCodigo.Name = "lblCodigo";
            this.lblCodigo.Text = "Código";
            // 
            // txtCodigo
            // 
            this.txtCodigo.Location = new System.Drawing.Point(98, 45);
            this.txtCodigo.Size = new System.Drawing.Size(200, 20);
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.TabIndex = 5;
            this.txtCodigo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCodigo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCodigo_KeyDown);
            // 
            // lblDestino
            // 
            this.lblDestino.Location = new System.Drawing.Point(320, 48);
            this.lblDestino.Size = new System.Drawing.Size(90, 20);
            this.lblDestino.Name = "lblDestino";
            this.lblDestino.Text = "Sucursal destino";
            // 
            // cboSucursalDestino
            // 
            this.cboSucursalDestino.Location = new System.Drawing.Point(415, 45);
            this.cboSucursalDestino.Size = new System.Drawing.Size(200, 21);
            this.cboSucursalDestino.Name = "cboSucursalDestino";
            this.cboSucursalDestino.TabIndex = 6;
            this.cboSucursalDestino.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // btnGuardar
            // 
            this.btnGuardar.Location = new System.Drawing.Point(12, 435);
            this.btnGuardar.Size = new System.Drawing.Size(110, 38);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.TabIndex = 7;
            this.btnGuardar.Text = "Guardar";
            this.btnGuardar.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            // 
            // btnImprimir
            // 
            this.btnImprimir.Location = new System.Drawing.Point(128, 435);
            this.btnImprimir.Size = new System.Drawing.Size(110, 38);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.TabIndex = 8;
            this.btnImprimir.Text = "Imprimir";
            this.btnImprimir.Enabled = false;
            this.btnImprimir.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            // 
            // btnRecibir
            // 
            this.btnRecibir.Location = new System.Drawing.Point(244, 435);
            this.btnRecibir.Size = new System.Drawing.Size(110, 38);
            this.btnRecibir.Name = "btnRecibir";
            this.btnRecibir.TabIndex = 9;
            this.btnRecibir.Text = "Recibir";
            this.btnRecibir.Enabled = false;
            this.btnRecibir.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnRecibir.Click += new System.EventHandler(this.btnRecibir_Click);
            // 
            // dgvProductos
            // 
            this.dgvProductos.Location = new System.Drawing.Point(12, 78);
            this.dgvProductos.Size = new System.Drawing.Size(776, 347);
            this.dgvProductos.Name = "dgvProductos";
            this.dgvProductos.TabIndex = 3;
            this.dgvProductos.AllowUserToAddRows = false;
            this.dgvProductos.AllowUserToDeleteRows = false;
            this.dgvProductos.RowHeadersVisible = false;
            this.dgvProductos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCodigo,
            this.colDescripcion,
            this.colCantidad,
            this.colPrecio,
            this.colTotal,
            this.colPeso});
            this.dgvProductos.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvProductos_CellEndEdit);
            this.dgvProductos.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvProductos_KeyDown);
            this.dgvProductos.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            // 
            // lblTotales
            // 
            this.lblTotales.Location = new System.Drawing.Point(370, 432);
            this.lblTotales.Size = new System.Drawing.Size(418, 40);
            this.lblTotales.Name = "lblTotales";
            this.lblTotales.TabIndex = 4;
            this.lblTotales.Text = "";
            this.lblTotales.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.lblTotales.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTotales.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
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
            this.colDescripcion.Width = 300;
            this.colDescripcion.ReadOnly = true;
            // 
            // colCantidad
            // 
            this.colCantidad.Name = "colCantidad";
            this.colCantidad.HeaderText = "Cantidad";
            // 
            // colPrecio
            // 
            this.colPrecio.Name = "colPrecio";
            this.colPrecio.HeaderText = "Precio";
            this.colPrecio.ReadOnly = true;
            // 
            // colTotal
            // 
            this.colTotal.Name = "colTotal";
            this.colTotal.HeaderText = "Total";
            this.colTotal.ReadOnly = true;
            // 
            // colPeso
            // 
            this.colPeso.Name = "colPeso";
            this.colPeso.HeaderText = "Peso";
            this.colPeso.ReadOnly = true;
            // 
            // frmTraspaso
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 480);
            this.Controls.Add(this.lblConsecutivo);
            this.Controls.Add(this.txtConsecutivo);
            this.Controls.Add(this.lblEstatus);
            this.Controls.Add(this.dgvProductos);
            this.Controls.Add(this.lblTotales);
            this.Controls.Add(this.lblCodigo);
            this.Controls.Add(this.txtCodigo);
            this.Controls.Add(this.lblDestino);
            this.Controls.Add(this.cboSucursalDestino);
            this.Controls.Add(this.btnGuardar);
            this.Controls.Add(this.btnImprimir);
            this.Controls.Add(this.btnRecibir);
            this.KeyPreview = true;
            this.Name = "frmTraspaso";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Traspaso";
            this.Load += new System.EventHandler(this.frmTraspaso_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmTraspaso_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblConsecutivo;
        private System.Windows.Forms.TextBox txtConsecutivo;
        private System.Windows.Forms.Label lblEstatus;
        private System.Windows.Forms.DataGridView dgvProductos;
        private System.Windows.Forms.Label lblTotales;
        private System.Windows.Forms.Label lblCodigo;
        private System.Windows.Forms.TextBox txtCodigo;
        private System.Windows.Forms.Label lblDestino;
        private System.Windows.Forms.ComboBox cboSucursalDestino;
        private System.Windows.Forms.Button btnGuardar;
        private System.Windows.Forms.Button btnImprimir;
        private System.Windows.Forms.Button btnRecibir;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCodigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescripcion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCantidad;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrecio;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPeso;
    }
}
