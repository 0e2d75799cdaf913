namespace Presentation.Formularios
{
    partial class frmTotalesTraspaso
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
            this.lblTraspaso = new System.Windows.Forms.Label();
            this.dgvProductos = new System.Windows.Forms.DataGridView();
            this.lblTotales = new System.Windows.Forms.Label();
            this.colCodigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescripcion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCantidad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrecio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPeso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPagina = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductos)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTraspaso
            // 
            this.lblTraspaso.Location = new System.Drawing.Point(12, 9);
            this.lblTraspaso.Size = new System.Drawing.Size(736, 25);
            this.lblTraspaso.Name = "lblTraspaso";
            this.lblTraspaso.TabIndex = 0;
            this.lblTraspaso.Text = "";
            this.lblTraspaso.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            // 
            // dgvProductos
            // 
            this.dgvProductos.Location = new System.Drawing.Point(12, 40);
            this.dgvProductos.Size = new System.Drawing.Size(736, 320);
            this.dgvProductos.Name = "dgvProductos";
            this.dgvProductos.TabIndex = 1;
            this.dgvProductos.AllowUserToAddRows = false;
            this.dgvProductos.AllowUserToDeleteRows = false;
            this.dgvProductos.RowHeadersVisible = false;
            this.dgvProductos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCodigo,
            this.colDescripcion,
            this.colCantidad,
            this.colPrecio,
            this.colTotal,
            this.colPeso,
            this.colPagina});
            this.dgvProductos.ReadOnly = true;
            this.dgvProductos.AutoGenerateColumns = false;
            this.dgvProductos.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            // 
            // lblTotales
            // 
            this.lblTotales.Location = new System.Drawing.Point(12, 368);
            this.lblTotales.Size = new System.Drawing.Size(736, 40);
            this.lblTotales.Name = "lblTotales";
            this.lblTotales.TabIndex = 2;
            this.lblTotales.Text = "";
            this.lblTotales.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.lblTotales.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTotales.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            // 
            // colCodigo
            // 
            this.colCodigo.Name = "colCodigo";
            this.colCodigo.HeaderText = "Código";
            this.colCodigo.DataPropertyName = "codigoInterno";
            // 
            // colDescripcion
            // 
            this.colDescripcion.Name = "colDescripcion";
            this.colDescripcion.HeaderText = "Descripción";
            this.colDescripcion.DataPropertyName = "descripcion";
            this.colDescripcion.Width = 280;
            // 
            // colCantidad
            // 
            this.colCantidad.Name = "colCantidad";
            this.colCantidad.HeaderText = "Cantidad";
            this.colCantidad.DataPropertyName = "cantidad";
            // 
            // colPrecio
            // 
            this.colPrecio.Name = "colPrecio";
            this.colPrecio.HeaderText = "Precio";
            this.colPrecio.DataPropertyName = "precio";
            // 
            // colTotal
            // 
            this.colTotal.Name = "colTotal";
            this.colTotal.HeaderText = "Total";
            this.colTotal.DataPropertyName = "total";
            // 
            // colPeso
            // 
            this.colPeso.Name = "colPeso";
            this.colPeso.HeaderText = "Peso";
            this.colPeso.DataPropertyName = "peso";
            // 
            // colPagina
            // 
            this.colPagina.Name = "colPagina";
            this.colPagina.HeaderText = "Página";
            this.colPagina.DataPropertyName = "agrupadorPagina";
            // 
            // frmTotalesTraspaso
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 420);
            this.Controls.Add(this.lblTraspaso);
            this.Controls.Add(this.dgvProductos);
            this.Controls.Add(this.lblTotales);
            this.KeyPreview = true;
            this.Name = "frmTotalesTraspaso";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Totales del traspaso";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmTotalesTraspaso_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblTraspaso;
        private System.Windows.Forms.DataGridView dgvProductos;
        private System.Windows.Forms.Label lblTotales;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCodigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescripcion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCantidad;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrecio;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPeso;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPagina;
    }
}
