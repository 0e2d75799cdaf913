namespace Presentation.Formularios
{
    partial class frmAlerta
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
            this.lblEncabezado = new System.Windows.Forms.Label();
            this.lblMensaje = new System.Windows.Forms.Label();
            this.btnSi = new System.Windows.Forms.Button();
            this.btnNo = new System.Windows.Forms.Button();
            this.btnAceptar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblEncabezado
            // 
            this.lblEncabezado.Location = new System.Drawing.Point(12, 12);
            this.lblEncabezado.Size = new System.Drawing.Size(436, 30);
            this.lblEncabezado.Name = "lblEncabezado";
            this.lblEncabezado.TabIndex = 0;
            this.lblEncabezado.Text = "";
            this.lblEncabezado.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblEncabezado.ForeColor = System.Drawing.Color.DarkRed;
            // 
            // lblMensaje
            // 
            this.lblMensaje.Location = new System.Drawing.Point(12, 48);
            this.lblMensaje.Size = new System.Drawing.Size(436, 110);
            this.lblMensaje.Name = "lblMensaje";
            this.lblMensaje.TabIndex = 1;
            this.lblMensaje.Text = "";
            this.lblMensaje.Font = new System.Drawing.Font("Arial", 10F);
            // 
            // btnSi
            // 
            this.btnSi.Location = new System.Drawing.Point(232, 170);
            this.btnSi.Size = new System.Drawing.Size(100, 35);
            this.btnSi.Name = "btnSi";
            this.btnSi.TabIndex = 2;
            this.btnSi.Text = "Sí";
            this.btnSi.DialogResult = System.Windows.Forms.DialogResult.Yes;
            // 
            // btnNo
            // 
            this.btnNo.Location = new System.Drawing.Point(348, 170);
            this.btnNo.Size = new System.Drawing.Size(100, 35);
            this.btnNo.Name = "btnNo";
            this.btnNo.TabIndex = 3;
            this.btnNo.Text = "No";
            this.btnNo.DialogResult = System.Windows.Forms.DialogResult.No;
            // 
            // btnAceptar
            // 
            this.btnAceptar.Location = new System.Drawing.Point(348, 170);
            this.btnAceptar.Size = new System.Drawing.Size(100, 35);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.TabIndex = 4;
            this.btnAceptar.Text = "Aceptar";
            this.btnAceptar.DialogResult = System.Windows.Forms.DialogResult.OK;
            // 
            // frmAlerta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 220);
            this.Controls.Add(this.lblEncabezado);
            this.Controls.Add(this.lblMensaje);
            this.Controls.Add(this.btnSi);
            this.Controls.Add(this.btnNo);
            this.Controls.Add(this.btnAceptar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.KeyPreview = true;
            this.Name = "frmAlerta";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Alerta";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblEncabezado;
        private System.Windows.Forms.Label lblMensaje;
        private System.Windows.Forms.Button btnSi;
        private System.Windows.Forms.Button btnNo;
        private System.Windows.Forms.Button btnAceptar;
    }
}
