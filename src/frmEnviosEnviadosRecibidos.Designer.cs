namespace Presentation.Formularios
{
    partial class frmEnviosEnviadosRecibidos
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
            this.lblInicio = new System.Windows.Forms.Label();
            this.txtFechaInicio = new System.Windows.Forms.DateTimePicker();
            this.lblFin = new System.Windows.Forms.Label();
            this.txtFechaFin = new System.Windows.Forms.DateTimePicker();
            this.cboTipo = new System.Windows.Forms.ComboBox();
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
            this.flowFiltros.Controls.Add(this.lblInicio);
            this.flowFiltros.Controls.Add(this.txtFechaInicio);
            this.flowFiltros.Controls.Add(this.lblFin);
            this.flowFiltros.Controls.Add(this.txtFechaFin);
            this.flowFiltros.Controls.Add(this.cboTipo);
            this.flowFiltros.Controls.Add(this.btnRefrescar);
            this.flowFiltros.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowFiltros.Name = "flowFiltros";
            this.flowFiltros.Size = new System.Drawing.Size(1000, 40);
            this.flowFiltros.TabIndex = 0;
            // 
            // lblInicio
            // 
            this.lblInicio.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.lblInicio.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.lblInicio.Name = "lblInicio";
            this.lblInicio.AutoSize = true;
            this.lblInicio.Text = "Inicio";
            // 
            // txtFechaInicio
            // 
            this.txtFechaInicio.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.txtFechaInicio.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.txtFechaInicio.Name = "txtFechaInicio";
            this.txtFechaInicio.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtFechaInicio.Size = new System.Drawing.Size(110, 24);
            // 
            // lblFin
            // 
            this.lblFin.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.lblFin.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.lblFin.Name = "lblFin";
            this.lblFin.AutoSize = true;
            this.lblFin.Text = "Fin";
            // 
            // txtFechaFin
            // 
            this.txtFechaFin.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.txtFechaFin.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.txtFechaFin.Name = "txtFechaFin";
            this.txtFechaFin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtFechaFin.Size = new System.Drawing.Size(110, 24);
            // 
            // cboTipo
            // 
            this.cboTipo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.cboTipo.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.cboTipo.Name = "cboTipo";
            this.cboTipo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTipo.Size = new System.Drawing.Size(200, 24);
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
            // frmEnviosEnviadosRecibidos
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
            this.Name = "frmEnviosEnviadosRecibidos";
            this.Text = "Frentes";
            this.Load += new System.EventHandler(this.frmEnviosEnviadosRecibidos_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmEnviosEnviadosRecibidos_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvEnvios)).EndInit();
            this.flowFiltros.ResumeLayout(false);
            this.flowFiltros.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dgvEnvios;
        private System.Windows.Forms.FlowLayoutPanel flowFiltros;
        private System.Windows.Forms.Label lblInicio;
        private System.Windows.Forms.DateTimePicker txtFechaInicio;
        private System.Windows.Forms.Label lblFin;
        private System.Windows.Forms.DateTimePicker txtFechaFin;
        private System.Windows.Forms.ComboBox cboTipo;
        private System.Windows.Forms.Button btnRefrescar;
        private System.Windows.Forms.Label lblNumeroRegistros;
    }
}
