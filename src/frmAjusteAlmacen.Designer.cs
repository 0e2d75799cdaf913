namespace Presentation.Formularios
{
    partial class frmAjusteAlmacen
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
            this.dgvProductos = new System.Windows.Forms.DataGridView();
            this.flowFiltros = new System.Windows.Forms.FlowLayoutPanel();
            this.lblTipo = new System.Windows.Forms.Label();
            this.cboTipo = new System.Windows.Forms.ComboBox();
            this.lblMotivo = new System.Windows.Forms.Label();
            this.cboMotivo = new System.Windows.Forms.ComboBox();
            this.lblCodigo = new System.Windows.Forms.Label();
            this.txtCodigo = new System.Windows.Forms.TextBox();
            this.btnProductos = new System.Windows.Forms.Button();
            this.lblDescripcion = new System.Windows.Forms.Label();
            this.txtDescripcion = new System.Windows.Forms.TextBox();
            this.btnGuardar = new System.Windows.Forms.Button();
            this.lblNumeroRegistros = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductos)).BeginInit();
            this.flowFiltros.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvProductos
            // 
            this.dgvProductos.AllowUserToAddRows = false;
            this.dgvProductos.AllowUserToDeleteRows = false;
            this.dgvProductos.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvProductos.BackgroundColor = System.Drawing.Color.White;
            this.dgvProductos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvProductos.ReadOnly = true;
            this.dgvProductos.RowHeadersVisible = false;
            this.dgvProductos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvProductos.Name = "dgvProductos";
            this.dgvProductos.TabIndex = 1;
            // 
            // flowFiltros
            // 
            this.flowFiltros.Controls.Add(this.lblTipo);
            this.flowFiltros.Controls.Add(this.cboTipo);
            this.flowFiltros.Controls.Add(this.lblMotivo);
            this.flowFiltros.Controls.Add(this.cboMotivo);
            this.flowFiltros.Controls.Add(this.lblCodigo);
            this.flowFiltros.Controls.Add(this.txtCodigo);
            this.flowFiltros.Controls.Add(this.btnProductos);
            this.flowFiltros.Controls.Add(this.lblDescripcion);
            this.flowFiltros.Controls.Add(this.txtDescripcion);
            this.flowFiltros.Controls.Add(this.btnGuardar);
            this.flowFiltros.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowFiltros.Name = "flowFiltros";
            this.flowFiltros.Size = new System.Drawing.Size(1000, 80);
            this.flowFiltros.TabIndex = 0;
            // 
            // lblTipo
            // 
            this.lblTipo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.lblTipo.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.lblTipo.Name = "lblTipo";
            this.lblTipo.AutoSize = true;
            this.lblTipo.Text = "Tipo";
            // 
            // cboTipo
            // 
            this.cboTipo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.cboTipo.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.cboTipo.Name = "cboTipo";
            this.cboTipo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTipo.Size = new System.Drawing.Size(200, 24);
            // 
            // lblMotivo
            // 
            this.lblMotivo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.lblMotivo.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.lblMotivo.Name = "lblMotivo";
            this.lblMotivo.AutoSize = true;
            this.lblMotivo.Text = "Motivo";
            // 
            // cboMotivo
            // 
            this.cboMotivo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.cboMotivo.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.cboMotivo.Name = "cboMotivo";
            this.cboMotivo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMotivo.Size = new System.Drawing.Size(200, 24);
            // 
            // lblCodigo
            // 
            this.lblCodigo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.lblCodigo.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.lblCodigo.Name = "lblCodigo";
            this.lblCodigo.AutoSize = true;
            this.lblCodigo.Text = "Código";
            // 
            // txtCodigo
            // 
            this.txtCodigo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.txtCodigo.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Size = new System.Drawing.Size(110, 24);
            // 
            // btnProductos
            // 
            this.btnProductos.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.btnProductos.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.btnProductos.Name = "btnProductos";
            this.btnProductos.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.btnProductos.Size = new System.Drawing.Size(110, 34);
            this.btnProductos.Text = "Productos F9";
            this.btnProductos.UseVisualStyleBackColor = true;
            this.btnProductos.Click += new System.EventHandler(this.btnProductos_Click);
            // 
            // lblDescripcion
            // 
            this.lblDescripcion.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.lblDescripcion.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.lblDescripcion.Name = "lblDescripcion";
            this.lblDescripcion.AutoSize = true;
            this.lblDescripcion.Text = "Comentario";
            // 
            // txtDescripcion
            // 
            this.txtDescripcion.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.txtDescripcion.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.txtDescripcion.Name = "txtDescripcion";
            this.txtDescripcion.Size = new System.Drawing.Size(250, 24);
            // 
            // btnGuardar
            // 
            this.btnGuardar.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.btnGuardar.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.btnGuardar.Size = new System.Drawing.Size(110, 34);
            this.btnGuardar.Text = "Guardar";
            this.btnGuardar.UseVisualStyleBackColor = true;
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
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
            // frmAjusteAlmacen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1000, 560);
            this.Controls.Add(this.dgvProductos);
            this.Controls.Add(this.lblNumeroRegistros);
            this.Controls.Add(this.flowFiltros);
            this.KeyPreview = true;
            this.Name = "frmAjusteAlmacen";
            this.Text = "Ajustes de Almacén";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmAjusteAlmacen_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmAjusteAlmacen_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductos)).EndInit();
            this.flowFiltros.ResumeLayout(false);
            this.flowFiltros.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dgvProductos;
        private System.Windows.Forms.FlowLayoutPanel flowFiltros;
        private System.Windows.Forms.Label lblTipo;
        private System.Windows.Forms.ComboBox cboTipo;
        private System.Windows.Forms.Label lblMotivo;
        private System.Windows.Forms.ComboBox cboMotivo;
        private System.Windows.Forms.Label lblCodigo;
        private System.Windows.Forms.TextBox txtCodigo;
        private System.Windows.Forms.Button btnProductos;
        private System.Windows.Forms.Label lblDescripcion;
        private System.Windows.Forms.TextBox txtDescripcion;
        private System.Windows.Forms.Button btnGuardar;
        private System.Windows.Forms.Label lblNumeroRegistros;
    }
}
