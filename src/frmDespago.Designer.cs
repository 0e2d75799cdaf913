namespace Presentation.Formularios
{
    partial class frmDespago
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
            this.dgvPagos = new System.Windows.Forms.DataGridView();
            this.flowFiltros = new System.Windows.Forms.FlowLayoutPanel();
            this.cboElemento = new System.Windows.Forms.ComboBox();
            this.lblFecha = new System.Windows.Forms.Label();
            this.txtFecha = new System.Windows.Forms.DateTimePicker();
            this.lblConsecutivo = new System.Windows.Forms.Label();
            this.txtConsecutivo = new System.Windows.Forms.TextBox();
            this.btnBuscar = new System.Windows.Forms.Button();
            this.lblMotivo = new System.Windows.Forms.Label();
            this.txtMotivo = new System.Windows.Forms.TextBox();
            this.btnGuardar = new System.Windows.Forms.Button();
            this.lblTotal = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPagos)).BeginInit();
            this.flowFiltros.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvPagos
            // 
            this.dgvPagos.AllowUserToAddRows = false;
            this.dgvPagos.AllowUserToDeleteRows = false;
            this.dgvPagos.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvPagos.BackgroundColor = System.Drawing.Color.White;
            this.dgvPagos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPagos.ReadOnly = true;
            this.dgvPagos.RowHeadersVisible = false;
            this.dgvPagos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPagos.Name = "dgvPagos";
            this.dgvPagos.TabIndex = 1;
            // 
            // flowFiltros
            // 
            this.flowFiltros.Controls.Add(this.cboElemento);
            this.flowFiltros.Controls.Add(this.lblFecha);
            this.flowFiltros.Controls.Add(this.txtFecha);
            this.flowFiltros.Controls.Add(this.lblConsecutivo);
            this.flowFiltros.Controls.Add(this.txtConsecutivo);
            this.flowFiltros.Controls.Add(this.btnBuscar);
            this.flowFiltros.Controls.Add(this.lblMotivo);
            this.flowFiltros.Controls.Add(this.txtMotivo);
            this.flowFiltros.Controls.Add(this.btnGuardar);
            this.flowFiltros.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowFiltros.Name = "flowFiltros";
            this.flowFiltros.Size = new System.Drawing.Size(1000, 40);
            this.flowFiltros.TabIndex = 0;
            // 
            // cboElemento
            // 
            this.cboElemento.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.cboElemento.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.cboElemento.Name = "cboElemento";
            this.cboElemento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboElemento.Size = new System.Drawing.Size(200, 24);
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
            // lblConsecutivo
            // 
            this.lblConsecutivo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.lblConsecutivo.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.lblConsecutivo.Name = "lblConsecutivo";
            this.lblConsecutivo.AutoSize = true;
            this.lblConsecutivo.Text = "Folio";
            // 
            // txtConsecutivo
            // 
            this.txtConsecutivo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.txtConsecutivo.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.txtConsecutivo.Name = "txtConsecutivo";
            this.txtConsecutivo.Size = new System.Drawing.Size(110, 24);
            // 
            // btnBuscar
            // 
            this.btnBuscar.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.btnBuscar.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.btnBuscar.Name = "btnBuscar";
            this.btnBuscar.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.btnBuscar.Size = new System.Drawing.Size(110, 34);
            this.btnBuscar.Text = "Buscar";
            this.btnBuscar.UseVisualStyleBackColor = true;
            this.btnBuscar.Click += new System.EventHandler(this.btnBuscar_Click);
            // 
            // lblMotivo
            // 
            this.lblMotivo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.lblMotivo.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.lblMotivo.Name = "lblMotivo";
            this.lblMotivo.AutoSize = true;
            this.lblMotivo.Text = "Motivo";
            // 
            // txtMotivo
            // 
            this.txtMotivo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.txtMotivo.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.txtMotivo.Name = "txtMotivo";
            this.txtMotivo.Size = new System.Drawing.Size(250, 24);
            // 
            // btnGuardar
            // 
            this.btnGuardar.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.btnGuardar.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.btnGuardar.Size = new System.Drawing.Size(110, 34);
            this.btnGuardar.Text = "Despagar";
            this.btnGuardar.UseVisualStyleBackColor = true;
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            // 
            // lblTotal
            // 
            this.lblTotal.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(1000, 25);
            this.lblTotal.Text = "0";
            this.lblTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // frmDespago
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1000, 560);
            this.Controls.Add(this.dgvPagos);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.flowFiltros);
            this.KeyPreview = true;
            this.Name = "frmDespago";
            this.Text = "Despago";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmDespago_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmDespago_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPagos)).EndInit();
            this.flowFiltros.ResumeLayout(false);
            this.flowFiltros.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dgvPagos;
        private System.Windows.Forms.FlowLayoutPanel flowFiltros;
        private System.Windows.Forms.ComboBox cboElemento;
        private System.Windows.Forms.Label lblFecha;
        private System.Windows.Forms.DateTimePicker txtFecha;
        private System.Windows.Forms.Label lblConsecutivo;
        private System.Windows.Forms.TextBox txtConsecutivo;
        private System.Windows.Forms.Button btnBuscar;
        private System.Windows.Forms.Label lblMotivo;
        private System.Windows.Forms.TextBox txtMotivo;
        private System.Windows.Forms.Button btnGuardar;
        private System.Windows.Forms.Label lblTotal;
    }
}
