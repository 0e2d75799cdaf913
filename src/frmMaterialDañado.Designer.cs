namespace Presentation.Formularios
{
    partial class frmMaterialDañado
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
            this.lblCodigo = new System.Windows.Forms.Label();
            this.txtCodigo = new System.Windows.Forms.TextBox();
            this.lblComentarios = new System.Windows.Forms.Label();
            this.txtComentarios = new System.Windows.Forms.TextBox();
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
            this.flowFiltros.Controls.Add(this.lblCodigo);
            this.flowFiltros.Controls.Add(this.txtCodigo);
            this.flowFiltros.Controls.Add(this.lblComentarios);
            this.flowFiltros.Controls.Add(this.txtComentarios);
            this.flowFiltros.Controls.Add(this.btnGuardar);
            this.flowFiltros.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowFiltros.Name = "flowFiltros";
            this.flowFiltros.Size = new System.Drawing.Size(1000, 40);
            this.flowFiltros.TabIndex = 0;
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
            // lblComentarios
            // 
            this.lblComentarios.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.lblComentarios.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.lblComentarios.Name = "lblComentarios";
            this.lblComentarios.AutoSize = true;
            this.lblComentarios.Text = "Comentarios";
            // 
            // txtComentarios
            // 
            this.txtComentarios.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.txtComentarios.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.txtComentarios.Name = "txtComentarios";
            this.txtComentarios.Size = new System.Drawing.Size(250, 24);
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
            // frmMaterialDañado
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1000, 560);
            this.Controls.Add(this.dgvProductos);
            this.Controls.Add(this.lblNumeroRegistros);
            this.Controls.Add(this.flowFiltros);
            this.KeyPreview = true;
            this.Name = "frmMaterialDañado";
            this.Text = "Material Dañado";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmMaterialDañado_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMaterialDañado_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductos)).EndInit();
            this.flowFiltros.ResumeLayout(false);
            this.flowFiltros.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dgvProductos;
        private System.Windows.Forms.FlowLayoutPanel flowFiltros;
        private System.Windows.Forms.Label lblCodigo;
        private System.Windows.Forms.TextBox txtCodigo;
        private System.Windows.Forms.Label lblComentarios;
        private System.Windows.Forms.TextBox txtComentarios;
        private System.Windows.Forms.Button btnGuardar;
        private System.Windows.Forms.Label lblNumeroRegistros;
    }
}
