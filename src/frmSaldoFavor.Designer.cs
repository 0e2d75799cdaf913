namespace Presentation.Formularios
{
    partial class frmSaldoFavor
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
            this.lblMonto = new System.Windows.Forms.Label();
            this.txtMonto = new System.Windows.Forms.TextBox();
            this.btnGuardar = new System.Windows.Forms.Button();
            this.lblDisponible = new System.Windows.Forms.Label();
            this.dgvSaldos = new System.Windows.Forms.DataGridView();
            this.colIdSaldoFavor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFechaCreacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMonto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAplicado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDisponible = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSaldos)).BeginInit();
            this.SuspendLayout();
            // 
            // lblMonto
            // 
            this.lblMonto.AutoSize = true;
            this.lblMonto.Location = new System.Drawing.Point(12, 15);
            this.lblMonto.Name = "lblMonto";
            this.lblMonto.Size = new System.Drawing.Size(45, 15);
            this.lblMonto.TabIndex = 0;
            this.lblMonto.Text = "Monto:";
            // 
            // txtMonto
            // 
            this.txtMonto.Location = new System.Drawing.Point(62, 12);
            this.txtMonto.Name = "txtMonto";
            this.txtMonto.Size = new System.Drawing.Size(110, 20);
            this.txtMonto.TabIndex = 1;
            this.txtMonto.Text = "0.00";
            this.txtMonto.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMonto_KeyPress);
            // 
            // btnGuardar
            // 
            this.btnGuardar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGuardar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnGuardar.Location = new System.Drawing.Point(182, 5);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(110, 34);
            this.btnGuardar.TabIndex = 2;
            this.btnGuardar.Text = "&Guardar";
            this.btnGuardar.UseVisualStyleBackColor = true;
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            // 
            // lblDisponible
            // 
            this.lblDisponible.AutoSize = true;
            this.lblDisponible.Location = new System.Drawing.Point(310, 15);
            this.lblDisponible.Name = "lblDisponible";
            this.lblDisponible.Size = new System.Drawing.Size(210, 15);
            this.lblDisponible.TabIndex = 3;
            this.lblDisponible.Text = "Disponible: 0.00";
            // 
            // dgvSaldos
            // 
            this.dgvSaldos.AllowUserToAddRows = false;
            this.dgvSaldos.AllowUserToDeleteRows = false;
            this.dgvSaldos.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvSaldos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSaldos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIdSaldoFavor,
            this.colFechaCreacion,
            this.colMonto,
            this.colAplicado,
            this.colDisponible});
            this.dgvSaldos.ReadOnly = true;
            this.dgvSaldos.MultiSelect = false;
            this.dgvSaldos.RowHeadersVisible = false;
            this.dgvSaldos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSaldos.Location = new System.Drawing.Point(12, 45);
            this.dgvSaldos.Name = "dgvSaldos";
            this.dgvSaldos.Size = new System.Drawing.Size(510, 303);
            this.dgvSaldos.TabIndex = 4;
            this.dgvSaldos.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSaldos_CellDoubleClick);
            // 
            // colIdSaldoFavor
            // 
            this.colIdSaldoFavor.DataPropertyName = "idSaldoFavor";
            this.colIdSaldoFavor.HeaderText = "Folio";
            this.colIdSaldoFavor.Name = "colIdSaldoFavor";
            this.colIdSaldoFavor.Width = 60;
            // 
            // colFechaCreacion
            // 
            this.colFechaCreacion.DataPropertyName = "fechaCreacion";
            this.colFechaCreacion.HeaderText = "Fecha";
            this.colFechaCreacion.Name = "colFechaCreacion";
            this.colFechaCreacion.DefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle { Format = "dd/MM/yyyy HH:mm" };
            this.colFechaCreacion.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            // 
            // colMonto
            // 
            this.colMonto.DataPropertyName = "monto";
            this.colMonto.HeaderText = "Monto";
            this.colMonto.Name = "colMonto";
            this.colMonto.DefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle { Format = "N2", Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight };
            this.colMonto.Width = 100;
            // 
            // colAplicado
            // 
            this.colAplicado.DataPropertyName = "aplicado";
            this.colAplicado.HeaderText = "Aplicado";
            this.colAplicado.Name = "colAplicado";
            this.colAplicado.DefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle { Format = "N2", Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight };
            this.colAplicado.Width = 100;
            // 
            // colDisponible
            // 
            this.colDisponible.DataPropertyName = "disponible";
            this.colDisponible.HeaderText = "Disponible";
            this.colDisponible.Name = "colDisponible";
            this.colDisponible.DefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle { Format = "N2", Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight };
            this.colDisponible.Width = 100;
            // 
            // frmSaldoFavor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(534, 360);
            this.Controls.Add(this.dgvSaldos);
            this.Controls.Add(this.lblDisponible);
            this.Controls.Add(this.btnGuardar);
            this.Controls.Add(this.txtMonto);
            this.Controls.Add(this.lblMonto);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSaldoFavor";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Saldo a Favor";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSaldoFavor_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSaldos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblMonto;
        private System.Windows.Forms.TextBox txtMonto;
        private System.Windows.Forms.Button btnGuardar;
        private System.Windows.Forms.Label lblDisponible;
        private System.Windows.Forms.DataGridView dgvSaldos;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdSaldoFavor;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFechaCreacion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMonto;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAplicado;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDisponible;
    }
}
