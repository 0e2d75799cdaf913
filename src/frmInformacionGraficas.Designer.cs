namespace Presentation.Formularios
{
    partial class frmInformacionGraficas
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
            this.dgvInformacion = new System.Windows.Forms.DataGridView();
            this.lblNumeroRegistros = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInformacion)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvInformacion
            // 
            this.dgvInformacion.AllowUserToAddRows = false;
            this.dgvInformacion.AllowUserToDeleteRows = false;
            this.dgvInformacion.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvInformacion.BackgroundColor = System.Drawing.Color.White;
            this.dgvInformacion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvInformacion.Name = "dgvInformacion";
            this.dgvInformacion.ReadOnly = true;
            this.dgvInformacion.RowHeadersVisible = false;
            this.dgvInformacion.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvInformacion.TabIndex = 0;
            // 
            // lblNumeroRegistros
            // 
            this.lblNumeroRegistros.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblNumeroRegistros.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lblNumeroRegistros.Name = "lblNumeroRegistros";
            this.lblNumeroRegistros.Size = new System.Drawing.Size(900, 25);
            this.lblNumeroRegistros.Text = "0";
            this.lblNumeroRegistros.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // frmInformacionGraficas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 450);
            this.Controls.Add(this.dgvInformacion);
            this.Controls.Add(this.lblNumeroRegistros);
            this.KeyPreview = true;
            this.Name = "frmInformacionGraficas";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Información";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmInformacionGraficas_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvInformacion)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dgvInformacion;
        private System.Windows.Forms.Label lblNumeroRegistros;
    }
}
