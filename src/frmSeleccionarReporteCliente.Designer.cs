namespace Presentation.Formularios
{
    partial class frmSeleccionarReporteCliente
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
            this.btnPedidosCliente = new System.Windows.Forms.Button();
            this.btnPedidosProducto = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnPedidosCliente
            // 
            this.btnPedidosCliente.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPedidosCliente.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnPedidosCliente.Location = new System.Drawing.Point(12, 12);
            this.btnPedidosCliente.Name = "btnPedidosCliente";
            this.btnPedidosCliente.Size = new System.Drawing.Size(180, 56);
            this.btnPedidosCliente.TabIndex = 0;
            this.btnPedidosCliente.Text = "Pedidos del Cliente";
            this.btnPedidosCliente.UseVisualStyleBackColor = true;
            this.btnPedidosCliente.Click += new System.EventHandler(this.btnPedidosCliente_Click);
            // 
            // btnPedidosProducto
            // 
            this.btnPedidosProducto.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPedidosProducto.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnPedidosProducto.Location = new System.Drawing.Point(202, 12);
            this.btnPedidosProducto.Name = "btnPedidosProducto";
            this.btnPedidosProducto.Size = new System.Drawing.Size(180, 56);
            this.btnPedidosProducto.TabIndex = 1;
            this.btnPedidosProducto.Text = "Pedidos por Producto";
            this.btnPedidosProducto.UseVisualStyleBackColor = true;
            this.btnPedidosProducto.Click += new System.EventHandler(this.btnPedidosProducto_Click);
            // 
            // frmSeleccionarReporteCliente
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(394, 80);
            this.Controls.Add(this.btnPedidosProducto);
            this.Controls.Add(this.btnPedidosCliente);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSeleccionarReporteCliente";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Seleccionar Reporte";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSeleccionarReporteCliente_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnPedidosCliente;
        private System.Windows.Forms.Button btnPedidosProducto;
    }
}
