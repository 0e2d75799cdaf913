namespace Presentation.Formularios
{
    partial class frmVisorReportes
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
            this.crvReporte = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.SuspendLayout();
            // 
            // crvReporte
            // 
            this.crvReporte.Name = "crvReporte";
            this.crvReporte.TabIndex = 0;
            this.crvReporte.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // frmVisorReportes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 700);
            this.Controls.Add(this.crvReporte);
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.KeyPreview = true;
            this.Name = "frmVisorReportes";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Visor de reportes";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmVisorReportes_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private CrystalDecisions.Windows.Forms.CrystalReportViewer crvReporte;
    }
}
