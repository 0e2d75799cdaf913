namespace Presentation.Formularios
{
    partial class frmImpresionAlternativa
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmImpresionAlternativa));
            this.layoutBotones = new System.Windows.Forms.FlowLayoutPanel();
            this.btnImprimir = new System.Windows.Forms.Button();
            this.btnImprimeCeros = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cboTipoRemision = new System.Windows.Forms.ComboBox();
            this.lblTipoRemision = new System.Windows.Forms.Label();
            this.cboNumeroCopias = new System.Windows.Forms.ComboBox();
            this.lblNumeroCopias = new System.Windows.Forms.Label();
            this.cboImpresoras = new System.Windows.Forms.ComboBox();
            this.lblImpresoras = new System.Windows.Forms.Label();
            this.lblCliente = new System.Windows.Forms.Label();
            this.txtCliente = new System.Windows.Forms.TextBox();
            this.txtDireccion = new System.Windows.Forms.TextBox();
            this.lblDireccion = new System.Windows.Forms.Label();
            this.lblEntrecalles = new System.Windows.Forms.Label();
            this.txtEntrecalles = new System.Windows.Forms.TextBox();
            this.lblReferencias = new System.Windows.Forms.Label();
            this.txtReferencias = new System.Windows.Forms.TextBox();
            this.layoutBotones.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutBotones
            // 
            this.layoutBotones.Controls.Add(this.btnImprimir);
            this.layoutBotones.Controls.Add(this.btnImprimeCeros);
            this.layoutBotones.Controls.Add(this.panel2);
            this.layoutBotones.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutBotones.Location = new System.Drawing.Point(0, 0);
            this.layoutBotones.Name = "layoutBotones";
            this.layoutBotones.Size = new System.Drawing.Size(622, 45);
            this.layoutBotones.TabIndex = 0;
            this.layoutBotones.TabStop = true;
            // 
            // btnImprimir
            // 
            this.btnImprimir.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnImprimir.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnImprimir.Image = ((System.Drawing.Image)(resources.GetObject("btnImprimir.Image")));
            this.btnImprimir.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImprimir.Location = new System.Drawing.Point(3, 3);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new System.Drawing.Size(178, 39);
            this.btnImprimir.TabIndex = 0;
            this.btnImprimir.Text = "Imprimir precios";
            this.btnImprimir.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImprimir.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnImprimir.UseVisualStyleBackColor = true;
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            // 
            // btnImprimeCeros
            // 
            this.btnImprimeCeros.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnImprimeCeros.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnImprimeCeros.Image = ((System.Drawing.Image)(resources.GetObject("btnImprimeCeros.Image")));
            this.btnImprimeCeros.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImprimeCeros.Location = new System.Drawing.Point(187, 3);
            this.btnImprimeCeros.Name = "btnImprimeCeros";
            this.btnImprimeCeros.Size = new System.Drawing.Size(95, 39);
            this.btnImprimeCeros.TabIndex = 1;
            this.btnImprimeCeros.Text = "Ceros";
            this.btnImprimeCeros.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImprimeCeros.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnImprimeCeros.UseVisualStyleBackColor = true;
            this.btnImprimeCeros.Click += new System.EventHandler(this.btnImprimeCeros_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cboTipoRemision);
            this.panel2.Controls.Add(this.lblTipoRemision);
            this.panel2.Location = new System.Drawing.Point(288, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(234, 39);
            this.panel2.TabIndex = 136;
            // 
            // cboTipoRemision
            // 
            this.cboTipoRemision.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTipoRemision.Enabled = false;
            this.cboTipoRemision.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboTipoRemision.FormattingEnabled = true;
            this.cboTipoRemision.Location = new System.Drawing.Point(37, 8);
            this.cboTipoRemision.Name = "cboTipoRemision";
            this.cboTipoRemision.Size = new System.Drawing.Size(192, 24);
            this.cboTipoRemision.TabIndex = 8;
            // 
            // lblTipoRemision
            // 
            this.lblTipoRemision.AutoSize = true;
            this.lblTipoRemision.BackColor = System.Drawing.Color.Transparent;
            this.lblTipoRemision.Location = new System.Drawing.Point(3, 13);
            this.lblTipoRemision.Name = "lblTipoRemision";
            this.lblTipoRemision.Size = new System.Drawing.Size(28, 13);
            this.lblTipoRemision.TabIndex = 9;
            this.lblTipoRemision.Text = "Tipo";
            // 
            // cboNumeroCopias
            // 
            this.cboNumeroCopias.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboNumeroCopias.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboNumeroCopias.FormattingEnabled = true;
            this.cboNumeroCopias.Location = new System.Drawing.Point(540, 76);
            this.cboNumeroCopias.Name = "cboNumeroCopias";
            this.cboNumeroCopias.Size = new System.Drawing.Size(70, 28);
            this.cboNumeroCopias.TabIndex = 4;
            // 
            // lblNumeroCopias
            // 
            this.lblNumeroCopias.AutoSize = true;
            this.lblNumeroCopias.BackColor = System.Drawing.Color.Transparent;
            this.lblNumeroCopias.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumeroCopias.Location = new System.Drawing.Point(536, 53);
            this.lblNumeroCopias.Name = "lblNumeroCopias";
            this.lblNumeroCopias.Size = new System.Drawing.Size(58, 20);
            this.lblNumeroCopias.TabIndex = 37;
            this.lblNumeroCopias.Text = "Copias";
            // 
            // cboImpresoras
            // 
            this.cboImpresoras.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboImpresoras.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboImpresoras.FormattingEnabled = true;
            this.cboImpresoras.Location = new System.Drawing.Point(7, 76);
            this.cboImpresoras.Name = "cboImpresoras";
            this.cboImpresoras.Size = new System.Drawing.Size(527, 28);
            this.cboImpresoras.TabIndex = 3;
            // 
            // lblImpresoras
            // 
            this.lblImpresoras.AutoSize = true;
            this.lblImpresoras.BackColor = System.Drawing.Color.Transparent;
            this.lblImpresoras.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblImpresoras.Location = new System.Drawing.Point(3, 53);
            this.lblImpresoras.Name = "lblImpresoras";
            this.lblImpresoras.Size = new System.Drawing.Size(81, 20);
            this.lblImpresoras.TabIndex = 35;
            this.lblImpresoras.Text = "Impresora";
            // 
            // lblCliente
            // 
            this.lblCliente.AutoSize = true;
            this.lblCliente.BackColor = System.Drawing.Color.Transparent;
            this.lblCliente.Location = new System.Drawing.Point(4, 118);
            this.lblCliente.Name = "lblCliente";
            this.lblCliente.Size = new System.Drawing.Size(39, 13);
            this.lblCliente.TabIndex = 39;
            this.lblCliente.Text = "Cliente";
            // 
            // txtCliente
            // 
            this.txtCliente.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtCliente.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtCliente.Location = new System.Drawing.Point(7, 134);
            this.txtCliente.MaxLength = 150;
            this.txtCliente.Name = "txtCliente";
            this.txtCliente.ReadOnly = true;
            this.txtCliente.Size = new System.Drawing.Size(603, 24);
            this.txtCliente.TabIndex = 38;
            // 
            // txtDireccion
            // 
            this.txtDireccion.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtDireccion.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtDireccion.Location = new System.Drawing.Point(7, 184);
            this.txtDireccion.MaxLength = 150;
            this.txtDireccion.Name = "txtDireccion";
            this.txtDireccion.ReadOnly = true;
            this.txtDireccion.Size = new System.Drawing.Size(603, 24);
            this.txtDireccion.TabIndex = 40;
            // 
            // lblDireccion
            // 
            this.lblDireccion.AutoSize = true;
            this.lblDireccion.BackColor = System.Drawing.Color.Transparent;
            this.lblDireccion.Location = new System.Drawing.Point(4, 168);
            this.lblDireccion.Name = "lblDireccion";
            this.lblDireccion.Size = new System.Drawing.Size(52, 13);
            this.lblDireccion.TabIndex = 41;
            this.lblDireccion.Text = "Dirección";
            // 
            // lblEntrecalles
            // 
            this.lblEntrecalles.AutoSize = true;
            this.lblEntrecalles.BackColor = System.Drawing.Color.Transparent;
            this.lblEntrecalles.Location = new System.Drawing.Point(4, 217);
            this.lblEntrecalles.Name = "lblEntrecalles";
            this.lblEntrecalles.Size = new System.Drawing.Size(59, 13);
            this.lblEntrecalles.TabIndex = 43;
            this.lblEntrecalles.Text = "Entrecalles";
            // 
            // txtEntrecalles
            // 
            this.txtEntrecalles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEntrecalles.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtEntrecalles.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtEntrecalles.Location = new System.Drawing.Point(7, 233);
            this.txtEntrecalles.MaxLength = 50;
            this.txtEntrecalles.Name = "txtEntrecalles";
            this.txtEntrecalles.ReadOnly = true;
            this.txtEntrecalles.Size = new System.Drawing.Size(603, 24);
            this.txtEntrecalles.TabIndex = 42;
            // 
            // lblReferencias
            // 
            this.lblReferencias.AutoSize = true;
            this.lblReferencias.BackColor = System.Drawing.Color.Transparent;
            this.lblReferencias.Location = new System.Drawing.Point(4, 265);
            this.lblReferencias.Name = "lblReferencias";
            this.lblReferencias.Size = new System.Drawing.Size(64, 13);
            this.lblReferencias.TabIndex = 45;
            this.lblReferencias.Text = "Referencias";
            // 
            // txtReferencias
            // 
            this.txtReferencias.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtReferencias.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtReferencias.Location = new System.Drawing.Point(7, 283);
            this.txtReferencias.MaxLength = 50;
            this.txtReferencias.Name = "txtReferencias";
            this.txtReferencias.ReadOnly = true;
            this.txtReferencias.Size = new System.Drawing.Size(603, 24);
            this.txtReferencias.TabIndex = 44;
            // 
            // frmImpresionAlternativa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(622, 324);
            this.Controls.Add(this.lblReferencias);
            this.Controls.Add(this.txtReferencias);
            this.Controls.Add(this.lblEntrecalles);
            this.Controls.Add(this.txtEntrecalles);
            this.Controls.Add(this.txtDireccion);
            this.Controls.Add(this.lblDireccion);
            this.Controls.Add(this.lblCliente);
            this.Controls.Add(this.txtCliente);
            this.Controls.Add(this.cboNumeroCopias);
            this.Controls.Add(this.lblNumeroCopias);
            this.Controls.Add(this.cboImpresoras);
            this.Controls.Add(this.lblImpresoras);
            this.Controls.Add(this.layoutBotones);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmImpresionAlternativa";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Impresión alternativa";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmImpresionAlternativa_KeyDown);
            this.layoutBotones.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel layoutBotones;
        private System.Windows.Forms.Button btnImprimir;
        private System.Windows.Forms.Button btnImprimeCeros;
        private System.Windows.Forms.ComboBox cboNumeroCopias;
        private System.Windows.Forms.Label lblNumeroCopias;
        private System.Windows.Forms.ComboBox cboImpresoras;
        private System.Windows.Forms.Label lblImpresoras;
        private System.Windows.Forms.Label lblCliente;
        private System.Windows.Forms.TextBox txtCliente;
        private System.Windows.Forms.TextBox txtDireccion;
        private System.Windows.Forms.Label lblDireccion;
        private System.Windows.Forms.Label lblEntrecalles;
        private System.Windows.Forms.TextBox txtEntrecalles;
        private System.Windows.Forms.Label lblReferencias;
        private System.Windows.Forms.TextBox txtReferencias;
        private System.Windows.Forms.ComboBox cboTipoRemision;
        private System.Windows.Forms.Label lblTipoRemision;
        private System.Windows.Forms.Panel panel2;
    }
}
