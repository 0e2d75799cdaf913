namespace Presentation.Formularios
{
    partial class frmTraspasoUniforme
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
            this.lblUniforme = new System.Windows.Forms.Label();
            this.cboUniforme = new System.Windows.Forms.ComboBox();
            this.lblExistencias = new System.Windows.Forms.Label();
            this.lblCantidad = new System.Windows.Forms.Label();
            this.txtCantidad = new System.Windows.Forms.TextBox();
            this.btnTraspasar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblUniforme
            // 
            this.lblUniforme.AutoSize = true;
            this.lblUniforme.Location = new System.Drawing.Point(12, 15);
            this.lblUniforme.Name = "lblUniforme";
            this.lblUniforme.Size = new System.Drawing.Size(60, 15);
            this.lblUniforme.TabIndex = 0;
            this.lblUniforme.Text = "Uniforme:";
            // 
            // cboUniforme
            // 
            this.cboUniforme.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUniforme.Location = new System.Drawing.Point(90, 12);
            this.cboUniforme.Name = "cboUniforme";
            this.cboUniforme.Size = new System.Drawing.Size(332, 21);
            this.cboUniforme.TabIndex = 1;
            this.cboUniforme.SelectedIndexChanged += new System.EventHandler(this.cboUniforme_SelectedIndexChanged);
            // 
            // lblExistencias
            // 
            this.lblExistencias.AutoSize = true;
            this.lblExistencias.Location = new System.Drawing.Point(90, 42);
            this.lblExistencias.Name = "lblExistencias";
            this.lblExistencias.Size = new System.Drawing.Size(332, 15);
            this.lblExistencias.TabIndex = 2;
            this.lblExistencias.Text = "";
            // 
            // lblCantidad
            // 
            this.lblCantidad.AutoSize = true;
            this.lblCantidad.Location = new System.Drawing.Point(12, 72);
            this.lblCantidad.Name = "lblCantidad";
            this.lblCantidad.Size = new System.Drawing.Size(60, 15);
            this.lblCantidad.TabIndex = 3;
            this.lblCantidad.Text = "Cantidad:";
            // 
            // txtCantidad
            // 
            this.txtCantidad.Location = new System.Drawing.Point(90, 69);
            this.txtCantidad.Name = "txtCantidad";
            this.txtCantidad.Size = new System.Drawing.Size(100, 20);
            this.txtCantidad.TabIndex = 4;
            this.txtCantidad.Text = "0";
            this.txtCantidad.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCantidad_KeyPress);
            // 
            // btnTraspasar
            // 
            this.btnTraspasar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTraspasar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnTraspasar.Location = new System.Drawing.Point(296, 118);
            this.btnTraspasar.Name = "btnTraspasar";
            this.btnTraspasar.Size = new System.Drawing.Size(126, 40);
            this.btnTraspasar.TabIndex = 5;
            this.btnTraspasar.Text = "&Traspasar";
            this.btnTraspasar.UseVisualStyleBackColor = true;
            this.btnTraspasar.Click += new System.EventHandler(this.btnTraspasar_Click);
            // 
            // frmTraspasoUniforme
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(434, 170);
            this.Controls.Add(this.btnTraspasar);
            this.Controls.Add(this.txtCantidad);
            this.Controls.Add(this.lblCantidad);
            this.Controls.Add(this.lblExistencias);
            this.Controls.Add(this.cboUniforme);
            this.Controls.Add(this.lblUniforme);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTraspasoUniforme";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Traspaso de Uniformes";
            this.Load += new System.EventHandler(this.frmTraspasoUniforme_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmTraspasoUniforme_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblUniforme;
        private System.Windows.Forms.ComboBox cboUniforme;
        private System.Windows.Forms.Label lblExistencias;
        private System.Windows.Forms.Label lblCantidad;
        private System.Windows.Forms.TextBox txtCantidad;
        private System.Windows.Forms.Button btnTraspasar;
    }
}
