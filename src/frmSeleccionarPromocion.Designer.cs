namespace Presentation.Formularios
{
    partial class frmSeleccionarPromocion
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
            this.lblProducto = new System.Windows.Forms.Label();
            this.dgvPromociones = new System.Windows.Forms.DataGridView();
            this.btnSeleccionar = new System.Windows.Forms.Button();
            this.btnNinguna = new System.Windows.Forms.Button();
            this.colConsecutivo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTipo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCantidadBase = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPorcentaje = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProductoPromocion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPromociones)).BeginInit();
            this.SuspendLayout();
            // 
            // lblProducto
            // 
            this.lblProducto.Location = new System.Drawing.Point(12, 9);
            this.lblProducto.Size = new System.Drawing.Size(696, 25);
            this.lblProducto.Name = "lblProducto";
            this.lblProducto.TabIndex = 0;
            this.lblProducto.Text = "";
            this.lblProducto.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            // 
            // dgvPromociones
            // 
            this.dgvPromociones.Location = new System.Drawing.Point(12, 40);
            this.dgvPromociones.Size = new System.Drawing.Size(696, 260);
            this.dgvPromociones.Name = "dgvPromociones";
            this.dgvPromociones.TabIndex = 1;
            this.dgvPromociones.AllowUserToAddRows = false;
            this.dgvPromociones.AllowUserToDeleteRows = false;
            this.dgvPromociones.RowHeadersVisible = false;
            this.dgvPromociones.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colConsecutivo,
            this.colTipo,
            this.colCantidadBase,
            this.colPorcentaje,
            this.colProductoPromocion});
            this.dgvPromociones.ReadOnly = true;
            this.dgvPromociones.MultiSelect = false;
            this.dgvPromociones.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPromociones.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dgvPromociones.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPromociones_CellDoubleClick);
            // 
            // btnSeleccionar
            // 
            this.btnSeleccionar.Location = new System.Drawing.Point(468, 310);
            this.btnSeleccionar.Size = new System.Drawing.Size(120, 38);
            this.btnSeleccionar.Name = "btnSeleccionar";
            this.btnSeleccionar.TabIndex = 2;
            this.btnSeleccionar.Text = "Seleccionar";
            this.btnSeleccionar.Click += new System.EventHandler(this.btnSeleccionar_Click);
            // 
            // btnNinguna
            // 
            this.btnNinguna.Location = new System.Drawing.Point(594, 310);
            this.btnNinguna.Size = new System.Drawing.Size(114, 38);
            this.btnNinguna.Name = "btnNinguna";
            this.btnNinguna.TabIndex = 3;
            this.btnNinguna.Text = "Ninguna";
            this.btnNinguna.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // colConsecutivo
            // 
            this.colConsecutivo.Name = "colConsecutivo";
            this.colConsecutivo.HeaderText = "Consecutivo";
            // 
            // colTipo
            // 
            this.colTipo.Name = "colTipo";
            this.colTipo.HeaderText = "Tipo";
            this.colTipo.Width = 220;
            // 
            // colCantidadBase
            // 
            this.colCantidadBase.Name = "colCantidadBase";
            this.colCantidadBase.HeaderText = "Cantidad base";
            // 
            // colPorcentaje
            // 
            this.colPorcentaje.Name = "colPorcentaje";
            this.colPorcentaje.HeaderText = "Descuento";
            // 
            // colProductoPromocion
            // 
            this.colProductoPromocion.Name = "colProductoPromocion";
            this.colProductoPromocion.HeaderText = "Producto promoción";
            this.colProductoPromocion.Width = 200;
            // 
            // frmSeleccionarPromocion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(720, 360);
            this.Controls.Add(this.lblProducto);
            this.Controls.Add(this.dgvPromociones);
            this.Controls.Add(this.btnSeleccionar);
            this.Controls.Add(this.btnNinguna);
            this.KeyPreview = true;
            this.Name = "frmSeleccionarPromocion";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Promociones";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSeleccionarPromocion_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPromociones)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblProducto;
        private System.Windows.Forms.DataGridView dgvPromociones;
        private System.Windows.Forms.Button btnSeleccionar;
        private System.Windows.Forms.Button btnNinguna;
        private System.Windows.Forms.DataGridViewTextBoxColumn colConsecutivo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTipo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCantidadBase;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPorcentaje;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProductoPromocion;
    }
}
