namespace Presentation.Formularios
{
    partial class frmDetalleAhorro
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
            this.txtDetalles = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txtDetalles
            // 
            this.txtDetalles.Location = new System.Drawing.Point(12, 12);
            this.txtDetalles.Multiline = true;
            this.txtDetalles.ReadOnly = true;
            this.txtDetalles.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDetalles.Name = "txtDetalles";
            this.txtDetalles.Size = new System.Drawing.Size(460, 276);
            this.txtDetalles.TabIndex = 0;
            this.txtDetalles.Text = "";
            // 
            // frmDetalleAhorro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 300);
            this.Controls.Add(this.txtDetalles);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDetalleAhorro";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Detalle del Ahorro";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmDetalleAhorro_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txtDetalles;
    }
}
