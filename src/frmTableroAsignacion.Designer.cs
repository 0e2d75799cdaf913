namespace Presentation.Formularios
{
    partial class frmTableroAsignacion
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
            this.dgvEnvios = new System.Windows.Forms.DataGridView();
            this.flowFiltros = new System.Windows.Forms.FlowLayoutPanel();
            this.lblFecha = new System.Windows.Forms.Label();
            this.txtFecha = new System.Windows.Forms.DateTimePicker();
            this.btnRefrescar = new System.Windows.Forms.Button();
            this.lblNumeroRegistros = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEnvios)).BeginInit();
            this.flowFiltros.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvEnvios
            // 
            this.dgvEnvios.AllowUserToAddRows = false;
            this.dgvEnvios.AllowUserToDeleteRows = false;
            this.dgvEnvios.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvEnvios.BackgroundColor = System.Drawing.Color.White;
            this.dgvEnvios.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvEnvios.ReadOnly = true;
            this.dgvEnvios.RowHeadersVisible = false;
            this.dgvEnvios.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvEnvios.Name = "dgvEnvios";
            this.dgvEnvios.TabIndex = 1;
            // 
            // flowFiltros
            // 
            this.flowFiltros.Controls.Add(this.lblFecha);
            this.flowFiltros.Controls.Add(this.txtFecha);
            this.flowFiltros.Controls.Add(this.btnRefrescar);
            this.flowFiltros.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowFiltros.Name = "flowFiltros";
            this.flowFiltros.Size = new System.Drawing.Size(1000, 40);
            this.flowFiltros.TabIndex = 0;
            // 
            // lblFecha
            // 
            this.lblFecha.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.lblFecha.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.lblFecha.Name = "lblFecha";
            this.lblFecha.AutoSize = true;
            this.lblFecha.Text = "Fecha";
            // 
            // txtFecha
            // 
            this.txtFecha.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.txtFecha.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.txtFecha.Name = "txtFecha";
            this.txtFecha.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtFecha.Size = new System.Drawing.Size(110, 24);
            // 
            // btnRefrescar
            // 
            this.btnRefrescar.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.btnRefrescar.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.btnRefrescar.Name = "btnRefrescar";
            this.btnRefrescar.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.btnRefrescar.Size = new System.Drawing.Size(110, 34);
            this.btnRefrescar.Text = "Refrescar";
            this.btnRefrescar.UseVisualStyleBackColor = true;
            this.btnRefrescar.Click += new System.EventHandler(this.btnRefrescar_Click);
            // 
            // lblNumeroRegistros
            // 
            this.lblNumeroRegistros.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblNumeroRegistros.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lblNumeroRegistros.Name = "lblNumeroRegistros";
            this.lblNumeroRegistros.Size = new System.Drawing.Size(1000, 25);
            this.lblNumeroRegistros.Text = "0";
            this.lblNumeroRegistros.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // frmTableroAsignacion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1000, 560);
            this.Controls.Add(this.dgvEnvios);
            this.Controls.Add(this.lblNumeroRegistros);
            this.Controls.Add(this.flowFiltros);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "frmTableroAsignacion";
            this.Text = "Asignaciones";
            this.Load += new System.EventHandler(this.frmTableroAsignacion_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmTableroAsignacion_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvEnvios)).EndInit();
            this.flowFiltros.ResumeLayout(false);
            this.flowFiltros.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dgvEnvios;
        private System.Windows.Forms.FlowLayoutPanel flowFiltros;
        private System.Windows.Forms.Label lblFecha;
        private System.Windows.Forms.DateTimePicker txtFecha;
        private System.Windows.Forms.Button btnRefrescar;
        private System.Windows.Forms.Label lblNumeroRegistros;
    }
}
