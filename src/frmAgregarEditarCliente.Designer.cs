namespace Presentation.Formularios
{
    partial class frmAgregarEditarCliente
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
            this.lblNombre = new System.Windows.Forms.Label();
            this.txtNombre = new System.Windows.Forms.TextBox();
            this.lblApellidoPaterno = new System.Windows.Forms.Label();
            this.txtApellidoPaterno = new System.Windows.Forms.TextBox();
            this.lblApellidoMaterno = new System.Windows.Forms.Label();
            this.txtApellidoMaterno = new System.Windows.Forms.TextBox();
            this.lblTelefono = new System.Windows.Forms.Label();
            this.txtTelefono = new System.Windows.Forms.TextBox();
            this.lblCelular = new System.Windows.Forms.Label();
            this.txtCelular = new System.Windows.Forms.TextBox();
            this.lblCorreo = new System.Windows.Forms.Label();
            this.txtCorreo = new System.Windows.Forms.TextBox();
            this.lblRecibe = new System.Windows.Forms.Label();
            this.txtRecibe = new System.Windows.Forms.TextBox();
            this.lblAlerta = new System.Windows.Forms.Label();
            this.txtAlerta = new System.Windows.Forms.TextBox();
            this.chkAplicaCredito = new System.Windows.Forms.CheckBox();
            this.lblCreditoMaximo = new System.Windows.Forms.Label();
            this.txtCreditoMaximo = new System.Windows.Forms.TextBox();
            this.chkActivo = new System.Windows.Forms.CheckBox();
            this.btnGuardar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblNombre
            // 
            this.lblNombre.AutoSize = true;
            this.lblNombre.Location = new System.Drawing.Point(12, 15);
            this.lblNombre.Name = "lblNombre";
            this.lblNombre.Size = new System.Drawing.Size(90, 15);
            this.lblNombre.TabIndex = 0;
            this.lblNombre.Text = "Nombre:";
            // 
            // txtNombre
            // 
            this.txtNombre.Location = new System.Drawing.Point(120, 12);
            this.txtNombre.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNombre.Name = "txtNombre";
            this.txtNombre.Size = new System.Drawing.Size(360, 20);
            this.txtNombre.TabIndex = 1;
            this.txtNombre.Text = "";
            // 
            // lblApellidoPaterno
            // 
            this.lblApellidoPaterno.AutoSize = true;
            this.lblApellidoPaterno.Location = new System.Drawing.Point(12, 45);
            this.lblApellidoPaterno.Name = "lblApellidoPaterno";
            this.lblApellidoPaterno.Size = new System.Drawing.Size(90, 15);
            this.lblApellidoPaterno.TabIndex = 2;
            this.lblApellidoPaterno.Text = "Apellido paterno:";
            // 
            // txtApellidoPaterno
            // 
            this.txtApellidoPaterno.Location = new System.Drawing.Point(120, 42);
            this.txtApellidoPaterno.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtApellidoPaterno.Name = "txtApellidoPaterno";
            this.txtApellidoPaterno.Size = new System.Drawing.Size(360, 20);
            this.txtApellidoPaterno.TabIndex = 3;
            this.txtApellidoPaterno.Text = "";
            // 
            // lblApellidoMaterno
            // 
            this.lblApellidoMaterno.AutoSize = true;
            this.lblApellidoMaterno.Location = new System.Drawing.Point(12, 75);
            this.lblApellidoMaterno.Name = "lblApellidoMaterno";
            this.lblApellidoMaterno.Size = new System.Drawing.Size(90, 15);
            this.lblApellidoMaterno.TabIndex = 4;
            this.lblApellidoMaterno.Text = "Apellido materno:";
            // 
            // txtApellidoMaterno
            // 
            this.txtApellidoMaterno.Location = new System.Drawing.Point(120, 72);
            this.txtApellidoMaterno.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtApellidoMaterno.Name = "txtApellidoMaterno";
            this.txtApellidoMaterno.Size = new System.Drawing.Size(360, 20);
            this.txtApellidoMaterno.TabIndex = 5;
            this.txtApellidoMaterno.Text = "";
            // 
            // lblTelefono
            // 
            this.lblTelefono.AutoSize = true;
            this.lblTelefono.Location = new System.Drawing.Point(12, 105);
            this.lblTelefono.Name = "lblTelefono";
            this.lblTelefono.Size = new System.Drawing.Size(90, 15);
            this.lblTelefono.TabIndex = 6;
            this.lblTelefono.Text = "Teléfono:";
            // 
            // txtTelefono
            // 
            this.txtTelefono.Location = new System.Drawing.Point(120, 102);
            this.txtTelefono.Name = "txtTelefono";
            this.txtTelefono.Size = new System.Drawing.Size(130, 20);
            this.txtTelefono.TabIndex = 7;
            this.txtTelefono.Text = "";
            this.txtTelefono.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTelefono_KeyPress);
            this.txtTelefono.Leave += new System.EventHandler(this.txtTelefono_Leave);
            // 
            // lblCelular
            // 
            this.lblCelular.AutoSize = true;
            this.lblCelular.Location = new System.Drawing.Point(265, 105);
            this.lblCelular.Name = "lblCelular";
            this.lblCelular.Size = new System.Drawing.Size(60, 15);
            this.lblCelular.TabIndex = 8;
            this.lblCelular.Text = "Celular:";
            // 
            // txtCelular
            // 
            this.txtCelular.Location = new System.Drawing.Point(330, 102);
            this.txtCelular.Name = "txtCelular";
            this.txtCelular.Size = new System.Drawing.Size(150, 20);
            this.txtCelular.TabIndex = 9;
            this.txtCelular.Text = "";
            this.txtCelular.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTelefono_KeyPress);
            this.txtCelular.Leave += new System.EventHandler(this.txtTelefono_Leave);
            // 
            // lblCorreo
            // 
            this.lblCorreo.AutoSize = true;
            this.lblCorreo.Location = new System.Drawing.Point(12, 135);
            this.lblCorreo.Name = "lblCorreo";
            this.lblCorreo.Size = new System.Drawing.Size(90, 15);
            this.lblCorreo.TabIndex = 10;
            this.lblCorreo.Text = "Correo:";
            // 
            // txtCorreo
            // 
            this.txtCorreo.Location = new System.Drawing.Point(120, 132);
            this.txtCorreo.Name = "txtCorreo";
            this.txtCorreo.Size = new System.Drawing.Size(360, 20);
            this.txtCorreo.TabIndex = 11;
            this.txtCorreo.Text = "";
            // 
            // lblRecibe
            // 
            this.lblRecibe.AutoSize = true;
            this.lblRecibe.Location = new System.Drawing.Point(12, 165);
            this.lblRecibe.Name = "lblRecibe";
            this.lblRecibe.Size = new System.Drawing.Size(90, 15);
            this.lblRecibe.TabIndex = 12;
            this.lblRecibe.Text = "Recibe:";
            // 
            // txtRecibe
            // 
            this.txtRecibe.Location = new System.Drawing.Point(120, 162);
            this.txtRecibe.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRecibe.Name = "txtRecibe";
            this.txtRecibe.Size = new System.Drawing.Size(360, 20);
            this.txtRecibe.TabIndex = 13;
            this.txtRecibe.Text = "";
            // 
            // lblAlerta
            // 
            this.lblAlerta.AutoSize = true;
            this.lblAlerta.Location = new System.Drawing.Point(12, 195);
            this.lblAlerta.Name = "lblAlerta";
            this.lblAlerta.Size = new System.Drawing.Size(90, 15);
            this.lblAlerta.TabIndex = 14;
            this.lblAlerta.Text = "Alerta:";
            // 
            // txtAlerta
            // 
            this.txtAlerta.Location = new System.Drawing.Point(120, 192);
            this.txtAlerta.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAlerta.Multiline = true;
            this.txtAlerta.Name = "txtAlerta";
            this.txtAlerta.Size = new System.Drawing.Size(360, 40);
            this.txtAlerta.TabIndex = 15;
            this.txtAlerta.Text = "";
            // 
            // chkAplicaCredito
            // 
            this.chkAplicaCredito.Location = new System.Drawing.Point(120, 242);
            this.chkAplicaCredito.Name = "chkAplicaCredito";
            this.chkAplicaCredito.Size = new System.Drawing.Size(110, 20);
            this.chkAplicaCredito.TabIndex = 16;
            this.chkAplicaCredito.Text = "Aplica crédito";
            this.chkAplicaCredito.UseVisualStyleBackColor = true;
            // 
            // lblCreditoMaximo
            // 
            this.lblCreditoMaximo.AutoSize = true;
            this.lblCreditoMaximo.Location = new System.Drawing.Point(240, 245);
            this.lblCreditoMaximo.Name = "lblCreditoMaximo";
            this.lblCreditoMaximo.Size = new System.Drawing.Size(90, 15);
            this.lblCreditoMaximo.TabIndex = 17;
            this.lblCreditoMaximo.Text = "Crédito máximo:";
            // 
            // txtCreditoMaximo
            // 
            this.txtCreditoMaximo.Location = new System.Drawing.Point(340, 242);
            this.txtCreditoMaximo.Name = "txtCreditoMaximo";
            this.txtCreditoMaximo.Size = new System.Drawing.Size(140, 20);
            this.txtCreditoMaximo.TabIndex = 18;
            this.txtCreditoMaximo.Text = "0.00";
            this.txtCreditoMaximo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCreditoMaximo_KeyPress);
            // 
            // chkActivo
            // 
            this.chkActivo.Location = new System.Drawing.Point(12, 242);
            this.chkActivo.Checked = true;
            this.chkActivo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkActivo.Name = "chkActivo";
            this.chkActivo.Size = new System.Drawing.Size(80, 20);
            this.chkActivo.TabIndex = 19;
            this.chkActivo.Text = "Activo";
            this.chkActivo.UseVisualStyleBackColor = true;
            // 
            // btnGuardar
            // 
            this.btnGuardar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGuardar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnGuardar.Location = new System.Drawing.Point(364, 278);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(116, 40);
            this.btnGuardar.TabIndex = 20;
            this.btnGuardar.Text = "&Guardar";
            this.btnGuardar.UseVisualStyleBackColor = true;
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            // 
            // frmAgregarEditarCliente
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(494, 330);
            this.Controls.Add(this.btnGuardar);
            this.Controls.Add(this.chkActivo);
            this.Controls.Add(this.txtCreditoMaximo);
            this.Controls.Add(this.lblCreditoMaximo);
            this.Controls.Add(this.chkAplicaCredito);
            this.Controls.Add(this.txtAlerta);
            this.Controls.Add(this.lblAlerta);
            this.Controls.Add(this.txtRecibe);
            this.Controls.Add(this.lblRecibe);
            this.Controls.Add(this.txtCorreo);
            this.Controls.Add(this.lblCorreo);
            this.Controls.Add(this.txtCelular);
            this.Controls.Add(this.lblCelular);
            this.Controls.Add(this.txtTelefono);
            this.Controls.Add(this.lblTelefono);
            this.Controls.Add(this.txtApellidoMaterno);
            this.Controls.Add(this.lblApellidoMaterno);
            this.Controls.Add(this.txtApellidoPaterno);
            this.Controls.Add(this.lblApellidoPaterno);
            this.Controls.Add(this.txtNombre);
            this.Controls.Add(this.lblNombre);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAgregarEditarCliente";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Agregar/Editar Cliente";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmAgregarEditarCliente_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblNombre;
        private System.Windows.Forms.TextBox txtNombre;
        private System.Windows.Forms.Label lblApellidoPaterno;
        private System.Windows.Forms.TextBox txtApellidoPaterno;
        private System.Windows.Forms.Label lblApellidoMaterno;
        private System.Windows.Forms.TextBox txtApellidoMaterno;
        private System.Windows.Forms.Label lblTelefono;
        private System.Windows.Forms.TextBox txtTelefono;
        private System.Windows.Forms.Label lblCelular;
        private System.Windows.Forms.TextBox txtCelular;
        private System.Windows.Forms.Label lblCorreo;
        private System.Windows.Forms.TextBox txtCorreo;
        private System.Windows.Forms.Label lblRecibe;
        private System.Windows.Forms.TextBox txtRecibe;
        private System.Windows.Forms.Label lblAlerta;
        private System.Windows.Forms.TextBox txtAlerta;
        private System.Windows.Forms.CheckBox chkAplicaCredito;
        private System.Windows.Forms.Label lblCreditoMaximo;
        private System.Windows.Forms.TextBox txtCreditoMaximo;
        private System.Windows.Forms.CheckBox chkActivo;
        private System.Windows.Forms.Button btnGuardar;
    }
}
