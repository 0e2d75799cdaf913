namespace Presentation.Formularios
{
    partial class frmProduccion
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
            this.lblFechaInicio = new System.Windows.Forms.Label();
            this.txtFechaInicio = new System.Windows.Forms.DateTimePicker();
            this.btnNueva = new System.Windows.Forms.Button();
            this.dgvProduccion = new System.Windows.Forms.DataGridView();
            this.colConsecutivo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFecha = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colArea = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSolicita = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProductos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProduccion)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFechaInicio
            // 
            this.lblFechaInicio.Location = new System.Drawing.Point(12, 15);
            this.lblFechaInicio.Size = new System.Drawing.Size(60, 20);
            this.lblFechaInicio.Name = "lblFechaInicio";
            this.lblFechaInicio.TabIndex = 0;
            this.lblFechaInicio.Text = "Desde";
            // 
            // txtFechaInicio
            // 
            this.txtFechaInicio.Location = new System.Drawing.Point(78, 12);
            this.txtFechaInicio.Size = new System.Drawing.Size(200, 20);
            this.txtFechaInicio.Name = "txtFechaInicio";
            this.txtFechaInicio.TabIndex = 1;
            this.txtFechaInicio.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtFechaInicio.ValueChanged += new System.EventHandler(this.txtFechaInicio_ValueChanged);
            // 
            // btnNueva
            // 
            this.btnNueva.Location = new System.Drawing.Point(638, 6);
            this.btnNueva.Size = new System.Drawing.Size(110, 32);
            this.btnNueva.Name = "btnNueva";
            this.btnNueva.TabIndex = 2;
            this.btnNueva.Text = "Nueva";
            this.btnNueva.Click += new System.EventHandler(this.btnNueva_Click);
            // 
            // dgvProduccion
            // 
            this.dgvProduccion.Location = new System.Drawing.Point(12, 44);
            this.dgvProduccion.Size = new System.Drawing.Size(736, 394);
            this.dgvProduccion.Name = "dgvProduccion";
            this.dgvProduccion.TabIndex = 3;
            this.dgvProduccion.AllowUserToAddRows = false;
            this.dgvProduccion.AllowUserToDeleteRows = false;
            this.dgvProduccion.RowHeadersVisible = false;
            this.dgvProduccion.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colConsecutivo,
            this.colFecha,
            this.colArea,
            this.colSolicita,
            this.colProductos,
            this.colTotal});
            this.dgvProduccion.ReadOnly = true;
            this.dgvProduccion.AutoGenerateColumns = false;
            this.dgvProduccion.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvProduccion.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dgvProduccion.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvProduccion_CellDoubleClick);
            // 
            // colConsecutivo
            // 
            this.colConsecutivo.Name = "colConsecutivo";
            this.colConsecutivo.HeaderText = "Consecutivo";
            this.colConsecutivo.DataPropertyName = "consecutivo";
            // 
            // colFecha
            // 
            this.colFecha.Name = "colFecha";
            this.colFecha.HeaderText = "Fecha";
            this.colFecha.DataPropertyName = "fechaCreacion";
            // 
            // colArea
            // 
            this.colArea.Name = "colArea";
            this.colArea.HeaderText = "Área";
            this.colArea.DataPropertyName = "area";
            this.colArea.Width = 160;
            // 
            // colSolicita
            // 
            this.colSolicita.Name = "colSolicita";
            this.colSolicita.HeaderText = "Solicita";
            this.colSolicita.DataPropertyName = "solicita";
            this.colSolicita.Width = 160;
            // 
            // colProductos
            // 
            this.colProductos.Name = "colProductos";
            this.colProductos.HeaderText = "Productos";
            this.colProductos.DataPropertyName = "productos";
            // 
            // colTotal
            // 
            this.colTotal.Name = "colTotal";
            this.colTotal.HeaderText = "Total";
            this.colTotal.DataPropertyName = "total";
            // 
            // frmProduccion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 450);
            this.Controls.Add(this.lblFechaInicio);
            this.Controls.Add(this.txtFechaInicio);
            this.Controls.Add(this.btnNueva);
            this.Controls.Add(this.dgvProduccion);
            this.KeyPreview = true;
            this.Name = "frmProduccion";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Producción";
            this.Load += new System.EventHandler(this.frmProduccion_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmProduccion_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvProduccion)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblFechaInicio;
        private System.Windows.Forms.DateTimePicker txtFechaInicio;
        private System.Windows.Forms.Button btnNueva;
        private System.Windows.Forms.DataGridView dgvProduccion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colConsecutivo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFecha;
        private System.Windows.Forms.DataGridViewTextBoxColumn colArea;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSolicita;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProductos;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTotal;
    }
}
