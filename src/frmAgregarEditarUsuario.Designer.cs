namespace Presentation.Formularios
{
    partial class frmAgregarEditarUsuario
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAgregarEditarUsuario));
            this.chkActivo = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.imgViewPassword = new FontAwesome.Sharp.IconPictureBox();
            this.txtClavePersonal = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cboUsuarioBase = new System.Windows.Forms.ComboBox();
            this.lblUsuarioBase = new System.Windows.Forms.Label();
            this.cboTipoPermiso = new System.Windows.Forms.ComboBox();
            this.lblTipoPermiso = new System.Windows.Forms.Label();
            this.chkActualizarPassword = new System.Windows.Forms.CheckBox();
            this.txtConfirmarPassword = new System.Windows.Forms.TextBox();
            this.lblConfirmar = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblContraseña = new System.Windows.Forms.Label();
            this.cboEmpleado = new System.Windows.Forms.ComboBox();
            this.lblEmpleado = new System.Windows.Forms.Label();
            this.txtUsuario = new System.Windows.Forms.TextBox();
            this.lblUsuario = new System.Windows.Forms.Label();
            this.btnGuardar = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgViewPassword)).BeginInit();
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
            this.chkActivo.Location = new System.Drawing.Point(255, 21);
            this.chkActivo.Name = "chkActivo";
            this.chkActivo.Size = new System.Drawing.Size(82, 26);
            this.chkActivo.TabIndex = 8;
            this.chkActivo.TabStop = false;
            this.chkActivo.Text = "Activo";
            this.chkActivo.UseVisualStyleBackColor = false;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.imgViewPassword);
            this.panel1.Controls.Add(this.txtClavePersonal);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.cboUsuarioBase);
            this.panel1.Controls.Add(this.lblUsuarioBase);
            this.panel1.Controls.Add(this.cboTipoPermiso);
            this.panel1.Controls.Add(this.lblTipoPermiso);
            this.panel1.Controls.Add(this.chkActualizarPassword);
            this.panel1.Controls.Add(this.txtConfirmarPassword);
            this.panel1.Controls.Add(this.lblConfirmar);
            this.panel1.Controls.Add(this.txtPassword);
            this.panel1.Controls.Add(this.lblContraseña);
            this.panel1.Controls.Add(this.cboEmpleado);
            this.panel1.Controls.Add(this.lblEmpleado);
            this.panel1.Controls.Add(this.chkActivo);
            this.panel1.Controls.Add(this.txtUsuario);
            this.panel1.Controls.Add(this.lblUsuario);
            this.panel1.Location = new System.Drawing.Point(9, 7);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(352, 241);
            this.panel1.TabIndex = 0;
            this.panel1.TabStop = true;
            // 
            // imgViewPassword
            // 
            this.imgViewPassword.BackColor = System.Drawing.SystemColors.Control;
            this.imgViewPassword.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imgViewPassword.ForeColor = System.Drawing.SystemColors.ControlText;
            this.imgViewPassword.IconChar = FontAwesome.Sharp.IconChar.Eye;
            this.imgViewPassword.IconColor = System.Drawing.SystemColors.ControlText;
            this.imgViewPassword.IconSize = 21;
            this.imgViewPassword.Location = new System.Drawing.Point(315, 107);
            this.imgViewPassword.Name = "imgViewPassword";
            this.imgViewPassword.Size = new System.Drawing.Size(22, 21);
            this.imgViewPassword.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgViewPassword.TabIndex = 13;
            this.imgViewPassword.TabStop = false;
            this.imgViewPassword.UseGdi = true;
            this.imgViewPassword.Visible = false;
            this.imgViewPassword.MouseDown += new System.Windows.Forms.MouseEventHandler(this.imgViewPassword_MouseDown);
            this.imgViewPassword.MouseUp += new System.Windows.Forms.MouseEventHandler(this.imgViewPassword_MouseUp);
            // 
            // txtClavePersonal
            // 
            this.txtClavePersonal.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtClavePersonal.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtClavePersonal.Location = new System.Drawing.Point(243, 201);
            this.txtClavePersonal.MaxLength = 6;
            this.txtClavePersonal.Name = "txtClavePersonal";
            this.txtClavePersonal.PasswordChar = '*';
            this.txtClavePersonal.Size = new System.Drawing.Size(94, 24);
            this.txtClavePersonal.TabIndex = 48;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(243, 185);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 13);
            this.label1.TabIndex = 49;
            this.label1.Text = "Clave Personal";
            // 
            // cboUsuarioBase
            // 
            this.cboUsuarioBase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUsuarioBase.Enabled = false;
            this.cboUsuarioBase.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboUsuarioBase.FormattingEnabled = true;
            this.cboUsuarioBase.Location = new System.Drawing.Point(127, 201);
            this.cboUsuarioBase.Name = "cboUsuarioBase";
            this.cboUsuarioBase.Size = new System.Drawing.Size(110, 24);
            this.cboUsuarioBase.TabIndex = 46;
            // 
            // lblUsuarioBase
            // 
            this.lblUsuarioBase.AutoSize = true;
            this.lblUsuarioBase.BackColor = System.Drawing.Color.Transparent;
            this.lblUsuarioBase.Location = new System.Drawing.Point(124, 185);
            this.lblUsuarioBase.Name = "lblUsuarioBase";
            this.lblUsuarioBase.Size = new System.Drawing.Size(69, 13);
            this.lblUsuarioBase.TabIndex = 47;
            this.lblUsuarioBase.Text = "Usuario base";
            // 
            // cboTipoPermiso
            // 
            this.cboTipoPermiso.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTipoPermiso.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboTipoPermiso.FormattingEnabled = true;
            this.cboTipoPermiso.Location = new System.Drawing.Point(10, 201);
            this.cboTipoPermiso.Name = "cboTipoPermiso";
            this.cboTipoPermiso.Size = new System.Drawing.Size(110, 24);
            this.cboTipoPermiso.TabIndex = 44;
            this.cboTipoPermiso.TextChanged += new System.EventHandler(this.cboTipoPermiso_TextChanged);
            // 
            // lblTipoPermiso
            // 
            this.lblTipoPermiso.AutoSize = true;
            this.lblTipoPermiso.BackColor = System.Drawing.Color.Transparent;
            this.lblTipoPermiso.Location = new System.Drawing.Point(7, 185);
            this.lblTipoPermiso.Name = "lblTipoPermiso";
            this.lblTipoPermiso.Size = new System.Drawing.Size(49, 13);
            this.lblTipoPermiso.TabIndex = 45;
            this.lblTipoPermiso.Text = "Permisos";
            // 
            // chkActualizarPassword
            // 
            this.chkActualizarPassword.AutoSize = true;
            this.chkActualizarPassword.BackColor = System.Drawing.Color.Transparent;
            this.chkActualizarPassword.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkActualizarPassword.Enabled = false;
            this.chkActualizarPassword.Font = new System.Drawing.Font("Arial Black", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkActualizarPassword.Location = new System.Drawing.Point(10, 55);
            this.chkActualizarPassword.Name = "chkActualizarPassword";
            this.chkActualizarPassword.Size = new System.Drawing.Size(213, 26);
            this.chkActualizarPassword.TabIndex = 1;
            this.chkActualizarPassword.TabStop = false;
            this.chkActualizarPassword.Text = "Actualizar Contraseña";
            this.chkActualizarPassword.UseVisualStyleBackColor = false;
            this.chkActualizarPassword.CheckedChanged += new System.EventHandler(this.chkActualizarPassword_CheckedChanged);
            // 
            // txtConfirmarPassword
            // 
            this.txtConfirmarPassword.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtConfirmarPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtConfirmarPassword.Location = new System.Drawing.Point(162, 105);
            this.txtConfirmarPassword.MaxLength = 15;
            this.txtConfirmarPassword.Name = "txtConfirmarPassword";
            this.txtConfirmarPassword.PasswordChar = '*';
            this.txtConfirmarPassword.Size = new System.Drawing.Size(150, 24);
            this.txtConfirmarPassword.TabIndex = 3;
            this.txtConfirmarPassword.Enter += new System.EventHandler(this.txtPassword_Enter);
            this.txtConfirmarPassword.Leave += new System.EventHandler(this.txtPassword_Leave);
            // 
            // lblConfirmar
            // 
            this.lblConfirmar.AutoSize = true;
            this.lblConfirmar.BackColor = System.Drawing.Color.Transparent;
            this.lblConfirmar.Location = new System.Drawing.Point(159, 89);
            this.lblConfirmar.Name = "lblConfirmar";
            this.lblConfirmar.Size = new System.Drawing.Size(108, 13);
            this.lblConfirmar.TabIndex = 43;
            this.lblConfirmar.Text = "Confirmar Contraseña";
            // 
            // txtPassword
            // 
            this.txtPassword.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtPassword.Location = new System.Drawing.Point(10, 105);
            this.txtPassword.MaxLength = 15;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(150, 24);
            this.txtPassword.TabIndex = 2;
            this.txtPassword.Enter += new System.EventHandler(this.txtPassword_Enter);
            this.txtPassword.Leave += new System.EventHandler(this.txtPassword_Leave);
            // 
            // lblContraseña
            // 
            this.lblContraseña.AutoSize = true;
            this.lblContraseña.BackColor = System.Drawing.Color.Transparent;
            this.lblContraseña.Location = new System.Drawing.Point(7, 89);
            this.lblContraseña.Name = "lblContraseña";
            this.lblContraseña.Size = new System.Drawing.Size(61, 13);
            this.lblContraseña.TabIndex = 41;
            this.lblContraseña.Text = "Contraseña";
            // 
            // cboEmpleado
            // 
            this.cboEmpleado.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEmpleado.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboEmpleado.FormattingEnabled = true;
            this.cboEmpleado.Location = new System.Drawing.Point(10, 154);
            this.cboEmpleado.Name = "cboEmpleado";
            this.cboEmpleado.Size = new System.Drawing.Size(327, 24);
            this.cboEmpleado.TabIndex = 4;
            // 
            // lblEmpleado
            // 
            this.lblEmpleado.AutoSize = true;
            this.lblEmpleado.BackColor = System.Drawing.Color.Transparent;
            this.lblEmpleado.Location = new System.Drawing.Point(7, 138);
            this.lblEmpleado.Name = "lblEmpleado";
            this.lblEmpleado.Size = new System.Drawing.Size(54, 13);
            this.lblEmpleado.TabIndex = 39;
            this.lblEmpleado.Text = "Empleado";
            // 
            // txtUsuario
            // 
            this.txtUsuario.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtUsuario.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtUsuario.Location = new System.Drawing.Point(10, 23);
            this.txtUsuario.MaxLength = 10;
            this.txtUsuario.Name = "txtUsuario";
            this.txtUsuario.Size = new System.Drawing.Size(158, 24);
            this.txtUsuario.TabIndex = 0;
            // 
            // lblUsuario
            // 
            this.lblUsuario.AutoSize = true;
            this.lblUsuario.BackColor = System.Drawing.Color.Transparent;
            this.lblUsuario.Location = new System.Drawing.Point(7, 7);
            this.lblUsuario.Name = "lblUsuario";
            this.lblUsuario.Size = new System.Drawing.Size(43, 13);
            this.lblUsuario.TabIndex = 9;
            this.lblUsuario.Text = "Usuario";
            // 
            // btnGuardar
            // 
            this.btnGuardar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGuardar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnGuardar.Image = ((System.Drawing.Image)(resources.GetObject("btnGuardar.Image")));
            this.btnGuardar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGuardar.Location = new System.Drawing.Point(245, 254);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(116, 41);
            this.btnGuardar.TabIndex = 5;
            this.btnGuardar.Text = "&Guardar";
            this.btnGuardar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGuardar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnGuardar.UseVisualStyleBackColor = true;
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            // 
            // frmAgregarEditarUsuario
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(367, 302);
            this.Controls.Add(this.btnGuardar);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAgregarEditarUsuario";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Agregar/Editar Colonias";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmAgregarEditarUsuario_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgViewPassword)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.CheckBox chkActivo;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox txtUsuario;
        private System.Windows.Forms.Label lblUsuario;
        private System.Windows.Forms.Button btnGuardar;
        private System.Windows.Forms.ComboBox cboEmpleado;
        private System.Windows.Forms.Label lblEmpleado;
        private System.Windows.Forms.TextBox txtConfirmarPassword;
        private System.Windows.Forms.Label lblConfirmar;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblContraseña;
        private System.Windows.Forms.CheckBox chkActualizarPassword;
        private System.Windows.Forms.ComboBox cboTipoPermiso;
        private System.Windows.Forms.Label lblTipoPermiso;
        private System.Windows.Forms.ComboBox cboUsuarioBase;
        private System.Windows.Forms.Label lblUsuarioBase;
        private System.Windows.Forms.TextBox txtClavePersonal;
        private System.Windows.Forms.Label label1;
        private FontAwesome.Sharp.IconPictureBox imgViewPassword;
    }
}
