namespace Presentation.Formularios
{
    partial class frmEntregaChofer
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
            this.lblChofer = new System.Windows.Forms.Label();
            this.dgvEntregas = new System.Windows.Forms.DataGridView();
            this.lblTotales = new System.Windows.Forms.Label();
            this.colConsecutivo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNumeroViaje = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCliente = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEstatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFechaEntregado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEntregas)).BeginInit();
            this.SuspendLayout();
            // 
            // lblChofer
            // 
            this.lblChofer.Location = new System.Drawing.Point(12, 9);
            this.lblChofer.Size = new System.Drawing.Size(796, 25);
            this.lblChofer.Name = "lblChofer";
            this.lblChofer.TabIndex = 0;
            this.lblChofer.Text = "";
            this.lblChofer.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            // 
            // dgvEntregas
            // 
            this.dgvEntregas.Location = new System.Drawing.Point(12, 40);
            this.dgvEntregas.Size = new System.Drawing.Size(796, 330);
            this.dgvEntregas.Name = "dgvEntregas";
            this.dgvEntregas.TabIndex = 1;
            this.dgvEntregas.AllowUserToAddRows = false;
            this.dgvEntregas.AllowUserToDeleteRows = false;
            this.dgvEntregas.RowHeadersVisible = false;
            this.dgvEntregas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colConsecutivo,
            this.colNumeroViaje,
            this.colCliente,
            this.colEstatus,
            this.colFechaEntregado,
            this.colTotal});
            this.dgvEntregas.ReadOnly = true;
            this.dgvEntregas.AutoGenerateColumns = false;
            this.dgvEntregas.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            // 
            // lblTotales
            // 
            this.lblTotales.Location = new System.Drawing.Point(12, 378);
            this.lblTotales.Size = new System.Drawing.Size(796, 30);
            this.lblTotales.Name = "lblTotales";
            this.lblTotales.TabIndex = 2;
            this.lblTotales.Text = "";
            this.lblTotales.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.lblTotales.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTotales.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            // 
            // colConsecutivo
            // 
            this.colConsecutivo.Name = "colConsecutivo";
            this.colConsecutivo.HeaderText = "Remisión";
            this.colConsecutivo.DataPropertyName = "consecutivo";
            // 
            // colNumeroViaje
            // 
            this.colNumeroViaje.Name = "colNumeroViaje";
            this.colNumeroViaje.HeaderText = "Viaje";
            this.colNumeroViaje.DataPropertyName = "numeroViaje";
            // 
            // colCliente
            // 
            this.colCliente.Name = "colCliente";
            this.colCliente.HeaderText = "Cliente";
            this.colCliente.DataPropertyName = "cliente";
            this.colCliente.Width = 260;
            // 
            // colEstatus
            // 
            this.colEstatus.Name = "colEstatus";
            this.colEstatus.HeaderText = "Estatus";
            this.colEstatus.DataPropertyName = "estatus";
            // 
            // colFechaEntregado
            // 
            this.colFechaEntregado.Name = "colFechaEntregado";
            this.colFechaEntregado.HeaderText = "Entregado";
            this.colFechaEntregado.DataPropertyName = "fechaEntregado";
            // 
            // colTotal
            // 
            this.colTotal.Name = "colTotal";
            this.colTotal.HeaderText = "Total";
            this.colTotal.DataPropertyName = "total";
            // 
            // frmEntregaChofer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(820, 420);
            this.Controls.Add(this.lblChofer);
            this.Controls.Add(this.dgvEntregas);
            this.Controls.Add(this.lblTotales);
            this.KeyPreview = true;
            this.Name = "frmEntregaChofer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Entregas del chofer";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmEntregaChofer_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvEntregas)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblChofer;
        private System.Windows.Forms.DataGridView dgvEntregas;
        private System.Windows.Forms.Label lblTotales;
        private System.Windows.Forms.DataGridViewTextBoxColumn colConsecutivo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNumeroViaje;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCliente;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEstatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFechaEntregado;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTotal;
    }
}
