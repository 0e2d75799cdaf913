namespace Presentation.Formularios
{
    partial class frmAgregarEditarColonia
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAgregarEditarColonia));
            this.chkActivo = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelDatos = new System.Windows.Forms.Panel();
            this.lblZona = new System.Windows.Forms.Label();
            this.txtZona = new System.Windows.Forms.TextBox();
            this.cboTipoColonia = new System.Windows.Forms.ComboBox();
            this.lblTipoColonia = new System.Windows.Forms.Label();
            this.txtKilometros = new System.Windows.Forms.TextBox();
            this.txtCostoKilometro = new System.Windows.Forms.TextBox();
            this.lblCostoKilometro = new System.Windows.Forms.Label();
            this.lblParametro = new System.Windows.Forms.Label();
            this.txtParametro = new System.Windows.Forms.TextBox();
            this.lblKilometros = new System.Windows.Forms.Label();
            this.lblFlete = new System.Windows.Forms.Label();
            this.txtFleteDomingo = new System.Windows.Forms.TextBox();
            this.txtFlete = new System.Windows.Forms.TextBox();
            this.lblFleteDomingo = new System.Windows.Forms.Label();
            this.txtCodigoPostal = new System.Windows.Forms.TextBox();
            this.lblCodigoPostal = new System.Windows.Forms.Label();
            this.cboPais = new System.Windows.Forms.ComboBox();
            this.lblPais = new System.Windows.Forms.Label();
            this.cboMunicipio = new System.Windows.Forms.ComboBox();
            this.lblMunicipio = new System.Windows.Forms.Label();
            this.cboEstado = new System.Windows.Forms.ComboBox();
            this.lblEstado = new System.Windows.Forms.Label();
            this.txtColonia = new System.Windows.Forms.TextBox();
            this.lblColonia = new System.Windows.Forms.Label();
            this.btnGuardar = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panelDatos.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkActivo
            // 
            this.chkActivo.AutoSize = true;
            this.chkActivo.BackColor = System.Drawing.Color.Transparent;
            this.chkActivo.Checked = true;
            this.chkActivo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkActivo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkActivo.Font = new System.Drawing.Font("Arial Black", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkActivo.Location = new System.Drawing.Point(420, 69);
            this.chkActivo.Name = "chkActivo";
            this.chkActivo.Size = new System.Drawing.Size(82, 26);
            this.chkActivo.TabIndex = 11;
            this.chkActivo.TabStop = false;
            this.chkActivo.Text = "Activo";
            this.chkActivo.UseVisualStyleBackColor = false;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.panelDatos);
            this.panel1.Controls.Add(this.txtCodigoPostal);
            this.panel1.Controls.Add(this.lblCodigoPostal);
            this.panel1.Controls.Add(this.cboPais);
            this.panel1.Controls.Add(this.lblPais);
            this.panel1.Controls.Add(this.cboMunicipio);
            this.panel1.Controls.Add(this.lblMunicipio);
            this.panel1.Controls.Add(this.cboEstado);
            this.panel1.Controls.Add(this.lblEstado);
            this.panel1.Controls.Add(this.txtColonia);
            this.panel1.Controls.Add(this.lblColonia);
            this.panel1.Location = new System.Drawing.Point(9, 7);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(555, 210);
            this.panel1.TabIndex = 0;
            this.panel1.TabStop = true;
            // 
            // panelDatos
            // 
            this.panelDatos.Controls.Add(this.lblZona);
            this.panelDatos.Controls.Add(this.txtZona);
            this.panelDatos.Controls.Add(this.cboTipoColonia);
            this.panelDatos.Controls.Add(this.lblTipoColonia);
            this.panelDatos.Controls.Add(this.txtKilometros);
            this.panelDatos.Controls.Add(this.txtCostoKilometro);
            this.panelDatos.Controls.Add(this.chkActivo);
            this.panelDatos.Controls.Add(this.lblCostoKilometro);
            this.panelDatos.Controls.Add(this.lblParametro);
            this.panelDatos.Controls.Add(this.txtParametro);
            this.panelDatos.Controls.Add(this.lblKilometros);
            this.panelDatos.Controls.Add(this.lblFlete);
            this.panelDatos.Controls.Add(this.txtFleteDomingo);
            this.panelDatos.Controls.Add(this.txtFlete);
            this.panelDatos.Controls.Add(this.lblFleteDomingo);
            this.panelDatos.Location = new System.Drawing.Point(4, 96);
            this.panelDatos.Name = "panelDatos";
            this.panelDatos.Size = new System.Drawing.Size(542, 104);
            this.panelDatos.TabIndex = 158;
            // 
            // lblZona
            // 
            this.lblZona.AutoSize = true;
            this.lblZona.BackColor = System.Drawing.Color.Transparent;
            this.lblZona.Location = new System.Drawing.Point(322, 53);
            this.lblZona.Name = "lblZona";
            this.lblZona.Size = new System.Drawing.Size(32, 13);
            this.lblZona.TabIndex = 56;
            this.lblZona.Text = "Zona";
            // 
            // txtZona
            // 
            this.txtZona.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtZona.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtZona.Location = new System.Drawing.Point(325, 69);
            this.txtZona.MaxLength = 6;
            this.txtZona.Name = "txtZona";
            this.txtZona.Size = new System.Drawing.Size(85, 24);
            this.txtZona.TabIndex = 11;
            this.txtZona.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cboTipoColonia
            // 
            this.cboTipoColonia.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTipoColonia.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboTipoColonia.FormattingEnabled = true;
            this.cboTipoColonia.Location = new System.Drawing.Point(143, 70);
            this.cboTipoColonia.Name = "cboTipoColonia";
            this.cboTipoColonia.Size = new System.Drawing.Size(176, 24);
            this.cboTipoColonia.TabIndex = 10;
            // 
            // lblTipoColonia
            // 
            this.lblTipoColonia.AutoSize = true;
            this.lblTipoColonia.BackColor = System.Drawing.Color.Transparent;
            this.lblTipoColonia.Location = new System.Drawing.Point(140, 54);
            this.lblTipoColonia.Name = "lblTipoColonia";
            this.lblTipoColonia.Size = new System.Drawing.Size(66, 13);
            this.lblTipoColonia.TabIndex = 54;
            this.lblTipoColonia.Text = "Tipo Colonia";
            // 
            // txtKilometros
            // 
            this.txtKilometros.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtKilometros.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtKilometros.Location = new System.Drawing.Point(4, 23);
            this.txtKilometros.MaxLength = 5;
            this.txtKilometros.Name = "txtKilometros";
            this.txtKilometros.Size = new System.Drawing.Size(130, 24);
            this.txtKilometros.TabIndex = 5;
            this.txtKilometros.Text = "0.00";
            this.txtKilometros.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtKilometros.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKilometros_KeyPress);
            this.txtKilometros.Leave += new System.EventHandler(this.txtKilometros_Leave);
            // 
            // txtCostoKilometro
            // 
            this.txtCostoKilometro.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtCostoKilometro.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtCostoKilometro.Location = new System.Drawing.Point(4, 70);
            this.txtCostoKilometro.MaxLength = 5;
            this.txtCostoKilometro.Name = "txtCostoKilometro";
            this.txtCostoKilometro.ReadOnly = true;
            this.txtCostoKilometro.Size = new System.Drawing.Size(130, 24);
            this.txtCostoKilometro.TabIndex = 9;
            this.txtCostoKilometro.Text = "0.00";
            this.txtCostoKilometro.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtCostoKilometro.Leave += new System.EventHandler(this.txtCostoKilometro_Leave);
            // 
            // lblCostoKilometro
            // 
            this.lblCostoKilometro.AutoSize = true;
            this.lblCostoKilometro.BackColor = System.Drawing.Color.Transparent;
            this.lblCostoKilometro.Location = new System.Drawing.Point(1, 54);
            this.lblCostoKilometro.Name = "lblCostoKilometro";
            this.lblCostoKilometro.Size = new System.Drawing.Size(79, 13);
            this.lblCostoKilometro.TabIndex = 52;
            this.lblCostoKilometro.Text = "Costo kilometro";
            // 
            // lblParametro
            // 
            this.lblParametro.AutoSize = true;
            this.lblParametro.BackColor = System.Drawing.Color.Transparent;
            this.lblParametro.Location = new System.Drawing.Point(140, 7);
            this.lblParametro.Name = "lblParametro";
            this.lblParametro.Size = new System.Drawing.Size(55, 13);
            this.lblParametro.TabIndex = 44;
            this.lblParametro.Text = "Parámetro";
            // 
            // txtParametro
            // 
            this.txtParametro.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtParametro.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtParametro.Location = new System.Drawing.Point(143, 23);
            this.txtParametro.MaxLength = 10;
            this.txtParametro.Name = "txtParametro";
            this.txtParametro.ReadOnly = true;
            this.txtParametro.Size = new System.Drawing.Size(130, 24);
            this.txtParametro.TabIndex = 6;
            this.txtParametro.Text = "0.00";
            this.txtParametro.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtParametro.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtParametro_KeyPress);
            this.txtParametro.Leave += new System.EventHandler(this.txtParametro_Leave);
            // 
            // lblKilometros
            // 
            this.lblKilometros.AutoSize = true;
            this.lblKilometros.BackColor = System.Drawing.Color.Transparent;
            this.lblKilometros.Location = new System.Drawing.Point(1, 7);
            this.lblKilometros.Name = "lblKilometros";
            this.lblKilometros.Size = new System.Drawing.Size(55, 13);
            this.lblKilometros.TabIndex = 50;
            this.lblKilometros.Text = "Kilómetros";
            // 
            // lblFlete
            // 
            this.lblFlete.AutoSize = true;
            this.lblFlete.BackColor = System.Drawing.Color.Transparent;
            this.lblFlete.Location = new System.Drawing.Point(277, 7);
            this.lblFlete.Name = "lblFlete";
            this.lblFlete.Size = new System.Drawing.Size(30, 13);
            this.lblFlete.TabIndex = 46;
            this.lblFlete.Text = "Flete";
            // 
            // txtFleteDomingo
            // 
            this.txtFleteDomingo.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtFleteDomingo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtFleteDomingo.Location = new System.Drawing.Point(418, 23);
            this.txtFleteDomingo.MaxLength = 9;
            this.txtFleteDomingo.Name = "txtFleteDomingo";
            this.txtFleteDomingo.ReadOnly = true;
            this.txtFleteDomingo.Size = new System.Drawing.Size(120, 24);
            this.txtFleteDomingo.TabIndex = 8;
            this.txtFleteDomingo.Text = "0.00";
            this.txtFleteDomingo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtFleteDomingo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFleteDomingo_KeyPress);
            this.txtFleteDomingo.Leave += new System.EventHandler(this.txtFleteDomingo_Leave);
            // 
            // txtFlete
            // 
            this.txtFlete.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtFlete.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtFlete.Location = new System.Drawing.Point(280, 23);
            this.txtFlete.MaxLength = 9;
            this.txtFlete.Name = "txtFlete";
            this.txtFlete.ReadOnly = true;
            this.txtFlete.Size = new System.Drawing.Size(130, 24);
            this.txtFlete.TabIndex = 7;
            this.txtFlete.Text = "0.00";
            this.txtFlete.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtFlete.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFlete_KeyPress);
            this.txtFlete.Leave += new System.EventHandler(this.txtFlete_Leave);
            // 
            // lblFleteDomingo
            // 
            this.lblFleteDomingo.AutoSize = true;
            this.lblFleteDomingo.BackColor = System.Drawing.Color.Transparent;
            this.lblFleteDomingo.Location = new System.Drawing.Point(415, 7);
            this.lblFleteDomingo.Name = "lblFleteDomingo";
            this.lblFleteDomingo.Size = new System.Drawing.Size(75, 13);
            this.lblFleteDomingo.TabIndex = 48;
            this.lblFleteDomingo.Text = "Flete Domingo";
            // 
            // txtCodigoPostal
            // 
            this.txtCodigoPostal.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtCodigoPostal.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtCodigoPostal.Location = new System.Drawing.Point(424, 66);
            this.txtCodigoPostal.MaxLength = 5;
            this.txtCodigoPostal.Name = "txtCodigoPostal";
            this.txtCodigoPostal.Size = new System.Drawing.Size(120, 24);
            this.txtCodigoPostal.TabIndex = 4;
            this.txtCodigoPostal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCodigoPostal_KeyPress);
            // 
            // lblCodigoPostal
            // 
            this.lblCodigoPostal.AutoSize = true;
            this.lblCodigoPostal.BackColor = System.Drawing.Color.Transparent;
            this.lblCodigoPostal.Location = new System.Drawing.Point(421, 50);
            this.lblCodigoPostal.Name = "lblCodigoPostal";
            this.lblCodigoPostal.Size = new System.Drawing.Size(72, 13);
            this.lblCodigoPostal.TabIndex = 40;
            this.lblCodigoPostal.Text = "Código Postal";
            // 
            // cboPais
            // 
            this.cboPais.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPais.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboPais.FormattingEnabled = true;
            this.cboPais.Location = new System.Drawing.Point(10, 21);
            this.cboPais.Name = "cboPais";
            this.cboPais.Size = new System.Drawing.Size(120, 24);
            this.cboPais.TabIndex = 0;
            this.cboPais.TabStop = false;
            // 
            // lblPais
            // 
            this.lblPais.AutoSize = true;
            this.lblPais.BackColor = System.Drawing.Color.Transparent;
            this.lblPais.Location = new System.Drawing.Point(7, 5);
            this.lblPais.Name = "lblPais";
            this.lblPais.Size = new System.Drawing.Size(27, 13);
            this.lblPais.TabIndex = 39;
            this.lblPais.Text = "Pais";
            // 
            // cboMunicipio
            // 
            this.cboMunicipio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMunicipio.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboMunicipio.FormattingEnabled = true;
            this.cboMunicipio.Location = new System.Drawing.Point(344, 21);
            this.cboMunicipio.Name = "cboMunicipio";
            this.cboMunicipio.Size = new System.Drawing.Size(200, 24);
            this.cboMunicipio.TabIndex = 2;
            // 
            // lblMunicipio
            // 
            this.lblMunicipio.AutoSize = true;
            this.lblMunicipio.BackColor = System.Drawing.Color.Transparent;
            this.lblMunicipio.Location = new System.Drawing.Point(341, 5);
            this.lblMunicipio.Name = "lblMunicipio";
            this.lblMunicipio.Size = new System.Drawing.Size(52, 13);
            this.lblMunicipio.TabIndex = 37;
            this.lblMunicipio.Text = "Municipio";
            // 
            // cboEstado
            // 
            this.cboEstado.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEstado.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboEstado.FormattingEnabled = true;
            this.cboEstado.Location = new System.Drawing.Point(138, 21);
            this.cboEstado.Name = "cboEstado";
            this.cboEstado.Size = new System.Drawing.Size(200, 24);
            this.cboEstado.TabIndex = 1;
            this.cboEstado.SelectedIndexChanged += new System.EventHandler(this.cboEstado_SelectedIndexChanged);
            // 
            // lblEstado
            // 
            this.lblEstado.AutoSize = true;
            this.lblEstado.BackColor = System.Drawing.Color.Transparent;
            this.lblEstado.Location = new System.Drawing.Point(135, 5);
            this.lblEstado.Name = "lblEstado";
            this.lblEstado.Size = new System.Drawing.Size(40, 13);
            this.lblEstado.TabIndex = 35;
            this.lblEstado.Text = "Estado";
            // 
            // txtColonia
            // 
            this.txtColonia.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtColonia.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtColonia.Location = new System.Drawing.Point(10, 66);
            this.txtColonia.MaxLength = 110;
            this.txtColonia.Name = "txtColonia";
            this.txtColonia.Size = new System.Drawing.Size(406, 24);
            this.txtColonia.TabIndex = 3;
            // 
            // lblColonia
            // 
            this.lblColonia.AutoSize = true;
            this.lblColonia.BackColor = System.Drawing.Color.Transparent;
            this.lblColonia.Location = new System.Drawing.Point(7, 50);
            this.lblColonia.Name = "lblColonia";
            this.lblColonia.Size = new System.Drawing.Size(42, 13);
            this.lblColonia.TabIndex = 9;
            this.lblColonia.Text = "Colonia";
            // 
            // btnGuardar
            // 
            this.btnGuardar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGuardar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnGuardar.Image = ((System.Drawing.Image)(resources.GetObject("btnGuardar.Image")));
            this.btnGuardar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGuardar.Location = new System.Drawing.Point(448, 222);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(116, 41);
            this.btnGuardar.TabIndex = 11;
            this.btnGuardar.Text = "&Guardar";
            this.btnGuardar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGuardar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnGuardar.UseVisualStyleBackColor = true;
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            // 
            // frmAgregarEditarColonia
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(571, 268);
            this.Controls.Add(this.btnGuardar);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAgregarEditarColonia";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Agregar/Editar Colonias";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmAgregarEditarColonia_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelDatos.ResumeLayout(false);
            this.panelDatos.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.CheckBox chkActivo;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox txtColonia;
        private System.Windows.Forms.Label lblColonia;
        private System.Windows.Forms.ComboBox cboMunicipio;
        private System.Windows.Forms.Label lblMunicipio;
        private System.Windows.Forms.ComboBox cboEstado;
        private System.Windows.Forms.Label lblEstado;
        private System.Windows.Forms.Button btnGuardar;
        private System.Windows.Forms.ComboBox cboPais;
        private System.Windows.Forms.Label lblPais;
        private System.Windows.Forms.TextBox txtCodigoPostal;
        private System.Windows.Forms.Label lblCodigoPostal;
        private System.Windows.Forms.TextBox txtParametro;
        private System.Windows.Forms.Label lblParametro;
        private System.Windows.Forms.TextBox txtFleteDomingo;
        private System.Windows.Forms.Label lblFleteDomingo;
        private System.Windows.Forms.TextBox txtFlete;
        private System.Windows.Forms.Label lblFlete;
        private System.Windows.Forms.TextBox txtKilometros;
        private System.Windows.Forms.Label lblKilometros;
        private System.Windows.Forms.TextBox txtCostoKilometro;
        private System.Windows.Forms.Label lblCostoKilometro;
        private System.Windows.Forms.Panel panelDatos;
        private System.Windows.Forms.ComboBox cboTipoColonia;
        private System.Windows.Forms.Label lblTipoColonia;
        private System.Windows.Forms.Label lblZona;
        private System.Windows.Forms.TextBox txtZona;
    }
}
