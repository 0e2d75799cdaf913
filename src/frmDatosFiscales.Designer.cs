namespace Presentation.Formularios
{
    partial class frmDatosFiscales
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelDatos;
        private System.Windows.Forms.Label lblRfc;
        private System.Windows.Forms.TextBox txtRfc;
        private System.Windows.Forms.Label lblNombreRazonSocial;
        private System.Windows.Forms.TextBox txtNombreRazonSocial;
        private System.Windows.Forms.Label lblRegimenFiscal;
        private System.Windows.Forms.ComboBox cboRegimenFiscal;
        private System.Windows.Forms.Label lblUsoCfdi;
        private System.Windows.Forms.ComboBox cboUsoCfdi;
        private System.Windows.Forms.Label lblEstado;
        private System.Windows.Forms.ComboBox cboEstado;
        private System.Windows.Forms.Label lblMunicipio;
        private System.Windows.Forms.ComboBox cboMunicipio;
        private System.Windows.Forms.Label lblCodigoPostal;
        private System.Windows.Forms.TextBox txtCodigoPostal;
        private System.Windows.Forms.Label lblColonia;
        private System.Windows.Forms.TextBox txtColonia;
        private System.Windows.Forms.Label lblCalle;
        private System.Windows.Forms.TextBox txtCalle;
        private System.Windows.Forms.Label lblNumeroExterior;
        private System.Windows.Forms.TextBox txtNumeroExterior;
        private System.Windows.Forms.Label lblNumeroInterior;
        private System.Windows.Forms.TextBox txtNumeroInterior;
        private System.Windows.Forms.Label lblTelefono;
        private System.Windows.Forms.TextBox txtTelefono;
        private System.Windows.Forms.Label lblCorreo;
        private System.Windows.Forms.TextBox txtCorreo;
        private System.Windows.Forms.Button btnGuardar;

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
            this.panelDatos = new System.Windows.Forms.Panel();
            this.lblRfc = new System.Windows.Forms.Label();
            this.txtRfc = new System.Windows.Forms.TextBox();
            this.lblNombreRazonSocial = new System.Windows.Forms.Label();
            this.txtNombreRazonSocial = new System.Windows.Forms.TextBox();
            this.lblRegimenFiscal = new System.Windows.Forms.Label();
            this.cboRegimenFiscal = new System.Windows.Forms.ComboBox();
            this.lblUsoCfdi = new System.Windows.Forms.Label();
            this.cboUsoCfdi = new System.Windows.Forms.ComboBox();
            this.lblEstado = new System.Windows.Forms.Label();
            this.cboEstado = new System.Windows.Forms.ComboBox();
            this.lblMunicipio = new System.Windows.Forms.Label();
            this.cboMunicipio = new System.Windows.Forms.ComboBox();
            this.lblCodigoPostal = new System.Windows.Forms.Label();
            this.txtCodigoPostal = new System.Windows.Forms.TextBox();
            this.lblColonia = new System.Windows.Forms.Label();
            this.txtColonia = new System.Windows.Forms.TextBox();
            this.lblCalle = new System.Windows.Forms.Label();
            this.txtCalle = new System.Windows.Forms.TextBox();
            this.lblNumeroExterior = new System.Windows.Forms.Label();
            this.txtNumeroExterior = new System.Windows.Forms.TextBox();
            this.lblNumeroInterior = new System.Windows.Forms.Label();
            this.txtNumeroInterior = new System.Windows.Forms.TextBox();
            this.lblTelefono = new System.Windows.Forms.Label();
            this.txtTelefono = new System.Windows.Forms.TextBox();
            this.lblCorreo = new System.Windows.Forms.Label();
            this.txtCorreo = new System.Windows.Forms.TextBox();
            this.btnGuardar = new System.Windows.Forms.Button();
            this.panelDatos.SuspendLayout();
            this.SuspendLayout();
            // panelDatos
            this.panelDatos.Location = new System.Drawing.Point(12, 12);
            this.panelDatos.Name = "panelDatos";
            this.panelDatos.Size = new System.Drawing.Size(460, 376);
            this.panelDatos.Controls.Add(this.lblRfc);
            this.panelDatos.Controls.Add(this.txtRfc);
            this.panelDatos.Controls.Add(this.lblNombreRazonSocial);
            this.panelDatos.Controls.Add(this.txtNombreRazonSocial);
            this.panelDatos.Controls.Add(this.lblRegimenFiscal);
            this.panelDatos.Controls.Add(this.cboRegimenFiscal);
            this.panelDatos.Controls.Add(this.lblUsoCfdi);
            this.panelDatos.Controls.Add(this.cboUsoCfdi);
            this.panelDatos.Controls.Add(this.lblEstado);
            this.panelDatos.Controls.Add(this.cboEstado);
            this.panelDatos.Controls.Add(this.lblMunicipio);
            this.panelDatos.Controls.Add(this.cboMunicipio);
            this.panelDatos.Controls.Add(this.lblCodigoPostal);
            this.panelDatos.Controls.Add(this.txtCodigoPostal);
            this.panelDatos.Controls.Add(this.lblColonia);
            this.panelDatos.Controls.Add(this.txtColonia);
            this.panelDatos.Controls.Add(this.lblCalle);
            this.panelDatos.Controls.Add(this.txtCalle);
            this.panelDatos.Controls.Add(this.lblNumeroExterior);
            this.panelDatos.Controls.Add(this.txtNumeroExterior);
            this.panelDatos.Controls.Add(this.lblNumeroInterior);
            this.panelDatos.Controls.Add(this.txtNumeroInterior);
            this.panelDatos.Controls.Add(this.lblTelefono);
            this.panelDatos.Controls.Add(this.txtTelefono);
            this.panelDatos.Controls.Add(this.lblCorreo);
            this.panelDatos.Controls.Add(this.txtCorreo);
            // lblRfc
            this.lblRfc.AutoSize = true;
            this.lblRfc.Location = new System.Drawing.Point(8, 11);
            this.lblRfc.Name = "lblRfc";
            this.lblRfc.Text = "RFC";
            // txtRfc
            this.txtRfc.Location = new System.Drawing.Point(120, 8);
            this.txtRfc.Name = "txtRfc";
            this.txtRfc.Size = new System.Drawing.Size(330, 20);
            // lblNombreRazonSocial
            this.lblNombreRazonSocial.AutoSize = true;
            this.lblNombreRazonSocial.Location = new System.Drawing.Point(8, 39);
            this.lblNombreRazonSocial.Name = "lblNombreRazonSocial";
            this.lblNombreRazonSocial.Text = "Razón social";
            // txtNombreRazonSocial
            this.txtNombreRazonSocial.Location = new System.Drawing.Point(120, 36);
            this.txtNombreRazonSocial.Name = "txtNombreRazonSocial";
            this.txtNombreRazonSocial.Size = new System.Drawing.Size(330, 20);
            // lblRegimenFiscal
            this.lblRegimenFiscal.AutoSize = true;
            this.lblRegimenFiscal.Location = new System.Drawing.Point(8, 67);
            this.lblRegimenFiscal.Name = "lblRegimenFiscal";
            this.lblRegimenFiscal.Text = "Régimen fiscal";
            // cboRegimenFiscal
            this.cboRegimenFiscal.Location = new System.Drawing.Point(120, 64);
            this.cboRegimenFiscal.Name = "cboRegimenFiscal";
            this.cboRegimenFiscal.Size = new System.Drawing.Size(330, 20);
            this.cboRegimenFiscal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // lblUsoCfdi
            this.lblUsoCfdi.AutoSize = true;
            this.lblUsoCfdi.Location = new System.Drawing.Point(8, 95);
            this.lblUsoCfdi.Name = "lblUsoCfdi";
            this.lblUsoCfdi.Text = "Uso CFDI";
            // cboUsoCfdi
            this.cboUsoCfdi.Location = new System.Drawing.Point(120, 92);
            this.cboUsoCfdi.Name = "cboUsoCfdi";
            this.cboUsoCfdi.Size = new System.Drawing.Size(330, 20);
            this.cboUsoCfdi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // lblEstado
            this.lblEstado.AutoSize = true;
            this.lblEstado.Location = new System.Drawing.Point(8, 123);
            this.lblEstado.Name = "lblEstado";
            this.lblEstado.Text = "Estado";
            // cboEstado
            this.cboEstado.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEstado.Location = new System.Drawing.Point(120, 120);
            this.cboEstado.Name = "cboEstado";
            this.cboEstado.Size = new System.Drawing.Size(330, 20);
            // lblMunicipio
            this.lblMunicipio.AutoSize = true;
            this.lblMunicipio.Location = new System.Drawing.Point(8, 151);
            this.lblMunicipio.Name = "lblMunicipio";
            this.lblMunicipio.Text = "Municipio";
            // cboMunicipio
            this.cboMunicipio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMunicipio.Location = new System.Drawing.Point(120, 148);
            this.cboMunicipio.Name = "cboMunicipio";
            this.cboMunicipio.Size = new System.Drawing.Size(330, 20);
            this.cboEstado.SelectedIndexChanged += new System.EventHandler(this.cboEstado_SelectedIndexChanged);
            // lblCodigoPostal
            this.lblCodigoPostal.AutoSize = true;
            this.lblCodigoPostal.Location = new System.Drawing.Point(8, 179);
            this.lblCodigoPostal.Name = "lblCodigoPostal";
            this.lblCodigoPostal.Text = "Código postal";
            // txtCodigoPostal
            this.txtCodigoPostal.Location = new System.Drawing.Point(120, 176);
            this.txtCodigoPostal.Name = "txtCodigoPostal";
            this.txtCodigoPostal.Size = new System.Drawing.Size(330, 20);
            // lblColonia
            this.lblColonia.AutoSize = true;
            this.lblColonia.Location = new System.Drawing.Point(8, 207);
            this.lblColonia.Name = "lblColonia";
            this.lblColonia.Text = "Colonia";
            // txtColonia
            this.txtColonia.Location = new System.Drawing.Point(120, 204);
            this.txtColonia.Name = "txtColonia";
            this.txtColonia.Size = new System.Drawing.Size(330, 20);
            // lblCalle
            this.lblCalle.AutoSize = true;
            this.lblCalle.Location = new System.Drawing.Point(8, 235);
            this.lblCalle.Name = "lblCalle";
            this.lblCalle.Text = "Calle";
            // txtCalle
            this.txtCalle.Location = new System.Drawing.Point(120, 232);
            this.txtCalle.Name = "txtCalle";
            this.txtCalle.Size = new System.Drawing.Size(330, 20);
            // lblNumeroExterior
            this.lblNumeroExterior.AutoSize = true;
            this.lblNumeroExterior.Location = new System.Drawing.Point(8, 263);
            this.lblNumeroExterior.Name = "lblNumeroExterior";
            this.lblNumeroExterior.Text = "Número exterior";
            // txtNumeroExterior
            this.txtNumeroExterior.Location = new System.Drawing.Point(120, 260);
            this.txtNumeroExterior.Name = "txtNumeroExterior";
            this.txtNumeroExterior.Size = new System.Drawing.Size(330, 20);
            // lblNumeroInterior
            this.lblNumeroInterior.AutoSize = true;
            this.lblNumeroInterior.Location = new System.Drawing.Point(8, 291);
            this.lblNumeroInterior.Name = "lblNumeroInterior";
            this.lblNumeroInterior.Text = "Número interior";
            // txtNumeroInterior
            this.txtNumeroInterior.Location = new System.Drawing.Point(120, 288);
            this.txtNumeroInterior.Name = "txtNumeroInterior";
            this.txtNumeroInterior.Size = new System.Drawing.Size(330, 20);
            // lblTelefono
            this.lblTelefono.AutoSize = true;
            this.lblTelefono.Location = new System.Drawing.Point(8, 319);
            this.lblTelefono.Name = "lblTelefono";
            this.lblTelefono.Text = "Teléfono";
            // txtTelefono
            this.txtTelefono.Location = new System.Drawing.Point(120, 316);
            this.txtTelefono.Name = "txtTelefono";
            this.txtTelefono.Size = new System.Drawing.Size(330, 20);
            // lblCorreo
            this.lblCorreo.AutoSize = true;
            this.lblCorreo.Location = new System.Drawing.Point(8, 347);
            this.lblCorreo.Name = "lblCorreo";
            this.lblCorreo.Text = "Correo";
            // txtCorreo
            this.txtCorreo.Location = new System.Drawing.Point(120, 344);
            this.txtCorreo.Name = "txtCorreo";
            this.txtCorreo.Size = new System.Drawing.Size(330, 20);
            // btnGuardar
            this.btnGuardar.Location = new System.Drawing.Point(372, 396);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(100, 30);
            this.btnGuardar.Text = "Guardar";
            this.btnGuardar.UseVisualStyleBackColor = true;
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            // frmDatosFiscales
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 438);
            this.Controls.Add(this.panelDatos);
            this.Controls.Add(this.btnGuardar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDatosFiscales";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Datos fiscales";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmDatosFiscales_KeyDown);
            this.panelDatos.ResumeLayout(false);
            this.panelDatos.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
