namespace Presentation.Formularios
{
    partial class frmCamion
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
            this.dgvCamiones = new System.Windows.Forms.DataGridView();
            this.colIdCamion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCodigoInterno = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCostoViaje = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnServicios = new System.Windows.Forms.Button();
            this.btnSeleccionar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCamiones)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvCamiones
            // 
            this.dgvCamiones.AllowUserToAddRows = false;
            this.dgvCamiones.AllowUserToDeleteRows = false;
            this.dgvCamiones.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvCamiones.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCamiones.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIdCamion,
            this.colCodigoInterno,
            this.colCostoViaje});
            this.dgvCamiones.ReadOnly = true;
            this.dgvCamiones.MultiSelect = false;
            this.dgvCamiones.RowHeadersVisible = false;
            this.dgvCamiones.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCamiones.Location = new System.Drawing.Point(12, 12);
            this.dgvCamiones.Name = "dgvCamiones";
            this.dgvCamiones.Size = new System.Drawing.Size(410, 330);
            this.dgvCamiones.TabIndex = 0;
            this.dgvCamiones.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCamiones_CellDoubleClick);
            // 
            // colIdCamion
            // 
            this.colIdCamion.DataPropertyName = "idCamion";
            this.colIdCamion.HeaderText = "Id";
            this.colIdCamion.Name = "colIdCamion";
            this.colIdCamion.Visible = false;
            // 
            // colCodigoInterno
            // 
            this.colCodigoInterno.DataPropertyName = "codigoInterno";
            this.colCodigoInterno.HeaderText = "Camión";
            this.colCodigoInterno.Name = "colCodigoInterno";
            this.colCodigoInterno.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            // 
            // colCostoViaje
            // 
            this.colCostoViaje.DataPropertyName = "costoViaje";
            this.colCostoViaje.HeaderText = "Costo por viaje";
            this.colCostoViaje.Name = "colCostoViaje";
            this.colCostoViaje.DefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle { Format = "N2" };
            this.colCostoViaje.Width = 120;
            // 
            // btnServicios
            // 
            this.btnServicios.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnServicios.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnServicios.Location = new System.Drawing.Point(176, 350);
            this.btnServicios.Name = "btnServicios";
            this.btnServicios.Size = new System.Drawing.Size(120, 40);
            this.btnServicios.TabIndex = 1;
            this.btnServicios.Text = "Se&rvicios";
            this.btnServicios.UseVisualStyleBackColor = true;
            this.btnServicios.Click += new System.EventHandler(this.btnServicios_Click);
            // 
            // btnSeleccionar
            // 
            this.btnSeleccionar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSeleccionar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnSeleccionar.Location = new System.Drawing.Point(302, 350);
            this.btnSeleccionar.Name = "btnSeleccionar";
            this.btnSeleccionar.Size = new System.Drawing.Size(120, 40);
            this.btnSeleccionar.TabIndex = 2;
            this.btnSeleccionar.Text = "&Seleccionar";
            this.btnSeleccionar.UseVisualStyleBackColor = true;
            this.btnSeleccionar.Click += new System.EventHandler(this.btnSeleccionar_Click);
            // 
            // frmCamion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(434, 400);
            this.Controls.Add(this.btnSeleccionar);
            this.Controls.Add(this.btnServicios);
            this.Controls.Add(this.dgvCamiones);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCamion";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Camiones";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmCamion_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCamiones)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dgvCamiones;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdCamion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCodigoInterno;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCostoViaje;
        private System.Windows.Forms.Button btnServicios;
        private System.Windows.Forms.Button btnSeleccionar;
    }
}
