namespace Presentation.Formularios
{
    partial class frmAnuncios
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
            this.lblTipo = new System.Windows.Forms.Label();
            this.txtMensaje = new System.Windows.Forms.TextBox();
            this.btnAceptar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lblTipo.Font = new System.Drawing.Font("Arial Black", 12F, System.Drawing.FontStyle.Bold);
            this.lblTipo.Location = new System.Drawing.Point(20, 15);
            this.lblTipo.Size = new System.Drawing.Size(460, 25);
            this.lblTipo.Name = "lblTipo";
            this.txtMensaje.BackColor = System.Drawing.Color.White;
            this.txtMensaje.Font = new System.Drawing.Font("Arial", 11.25F);
            this.txtMensaje.Location = new System.Drawing.Point(20, 45);
            this.txtMensaje.Multiline = true;
            this.txtMensaje.ReadOnly = true;
            this.txtMensaje.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMensaje.Size = new System.Drawing.Size(460, 200);
            this.txtMensaje.TabStop = false;
            this.txtMensaje.Name = "txtMensaje";
            this.btnAceptar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAceptar.Font = new System.Drawing.Font("Arial Black", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnAceptar.Location = new System.Drawing.Point(385, 255);
            this.btnAceptar.Size = new System.Drawing.Size(95, 35);
            this.btnAceptar.TabIndex = 0;
            this.btnAceptar.Text = "Aceptar";
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            this.btnAceptar.Name = "btnAceptar";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Tan;
            this.ClientSize = new System.Drawing.Size(500, 300);
            this.AcceptButton = this.btnAceptar;
            this.CancelButton = this.btnAceptar;
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.txtMensaje);
            this.Controls.Add(this.lblTipo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "frmAnuncios";
            this.Text = "Anuncios";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblTipo;
        private System.Windows.Forms.TextBox txtMensaje;
        private System.Windows.Forms.Button btnAceptar;
    }
}
