namespace Presentation.Formularios
{
    partial class frmErroresContpaq
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListBox lstErrores;
        private System.Windows.Forms.Button btnCerrar;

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
            this.lstErrores = new System.Windows.Forms.ListBox();
            this.btnCerrar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // lstErrores
            this.lstErrores.HorizontalScrollbar = true;
            this.lstErrores.Location = new System.Drawing.Point(12, 12);
            this.lstErrores.Name = "lstErrores";
            this.lstErrores.Size = new System.Drawing.Size(560, 212);
            // btnCerrar
            this.btnCerrar.Location = new System.Drawing.Point(472, 232);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new System.Drawing.Size(100, 30);
            this.btnCerrar.Text = "Cerrar";
            this.btnCerrar.UseVisualStyleBackColor = true;
            this.btnCerrar.Click += new System.EventHandler(this.btnCerrar_Click);
            // frmErroresContpaq
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 274);
            this.Controls.Add(this.lstErrores);
            this.Controls.Add(this.btnCerrar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmErroresContpaq";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Errores";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmErroresContpaq_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
