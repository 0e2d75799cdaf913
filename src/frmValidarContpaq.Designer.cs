namespace Presentation.Formularios
{
    partial class frmValidarContpaq
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmValidarContpaq));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            txtEjecutables = new System.Windows.Forms.TextBox();
            lblRutaEjecutables = new System.Windows.Forms.Label();
            layoutBotones = new System.Windows.Forms.FlowLayoutPanel();
            btnAbreSdk = new System.Windows.Forms.Button();
            btnAbreEmpresa = new System.Windows.Forms.Button();
            btnValidarProducto = new System.Windows.Forms.Button();
            btnCancelar = new System.Windows.Forms.Button();
            chkEmpresa = new System.Windows.Forms.CheckBox();
            chkSdk = new System.Windows.Forms.CheckBox();
            txtDescripcionProducto = new System.Windows.Forms.TextBox();
            lblCodigo = new System.Windows.Forms.Label();
            txtCodigo = new System.Windows.Forms.TextBox();
            dgvEmpresas = new System.Windows.Forms.DataGridView();
            colEmpresa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colDescripcion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            lblEmpresas = new System.Windows.Forms.Label();
            lblEmpresaAbierta = new System.Windows.Forms.Label();
            lblUsuario = new System.Windows.Forms.Label();
            txtUsuario = new System.Windows.Forms.TextBox();
            label1 = new System.Windows.Forms.Label();
            txtPassword = new System.Windows.Forms.TextBox();
            layoutBotones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvEmpresas).BeginInit();
            SuspendLayout();
            // 
            // txtEjecutables
            // 
            txtEjecutables.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtEjecutables.Location = new System.Drawing.Point(12, 119);
            txtEjecutables.MaxLength = 150;
            txtEjecutables.Name = "txtEjecutables";
            txtEjecutables.Size = new System.Drawing.Size(706, 26);
            txtEjecutables.TabIndex = 4;
            txtEjecutables.Text = @"C:\Program Files (x86)\Compac\COMERCIAL";
            // 
            // lblRutaEjecutables
            // 
            lblRutaEjecutables.AutoSize = true;
            lblRutaEjecutables.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblRutaEjecutables.Location = new System.Drawing.Point(8, 96);
            lblRutaEjecutables.Name = "lblRutaEjecutables";
            lblRutaEjecutables.Size = new System.Drawing.Size(131, 20);
            lblRutaEjecutables.TabIndex = 85;
            lblRutaEjecutables.Text = "Ruta Ejecutables";
            // 
            // layoutBotones
            // 
            layoutBotones.Controls.Add(btnAbreSdk);
            layoutBotones.Controls.Add(btnAbreEmpresa);
            layoutBotones.Controls.Add(btnValidarProducto);
            layoutBotones.Controls.Add(btnCancelar);
            layoutBotones.Dock = System.Windows.Forms.DockStyle.Top;
            layoutBotones.Location = new System.Drawing.Point(0, 0);
            layoutBotones.Name = "layoutBotones";
            layoutBotones.Size = new System.Drawing.Size(731, 45);
            layoutBotones.TabIndex = 0;
            layoutBotones.TabStop = true;
            // 
            // btnAbreSdk
            // 
            btnAbreSdk.Cursor = System.Windows.Forms.Cursors.Hand;
            btnAbreSdk.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            btnAbreSdk.Image = (System.Drawing.Image)resources.GetObject("btnAbreSdk.Image");
            btnAbreSdk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnAbreSdk.Location = new System.Drawing.Point(3, 3);
            btnAbreSdk.Name = "btnAbreSdk";
            btnAbreSdk.Size = new System.Drawing.Size(137, 39);
            btnAbreSdk.TabIndex = 0;
            btnAbreSdk.Text = "Abrir SDK";
            btnAbreSdk.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnAbreSdk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            btnAbreSdk.UseVisualStyleBackColor = true;
            btnAbreSdk.Click += btnValidarConexion_Click;
            // 
            // btnAbreEmpresa
            // 
            btnAbreEmpresa.Cursor = System.Windows.Forms.Cursors.Hand;
            btnAbreEmpresa.Enabled = false;
            btnAbreEmpresa.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            btnAbreEmpresa.Image = (System.Drawing.Image)resources.GetObject("btnAbreEmpresa.Image");
            btnAbreEmpresa.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnAbreEmpresa.Location = new System.Drawing.Point(146, 3);
            btnAbreEmpresa.Name = "btnAbreEmpresa";
            btnAbreEmpresa.Size = new System.Drawing.Size(181, 39);
            btnAbreEmpresa.TabIndex = 1;
            btnAbreEmpresa.Text = "Abrir Empresa";
            btnAbreEmpresa.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnAbreEmpresa.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            btnAbreEmpresa.UseVisualStyleBackColor = true;
            btnAbreEmpresa.Click += btnAbreEmpresa_Click;
            // 
            // btnValidarProducto
            // 
            btnValidarProducto.Cursor = System.Windows.Forms.Cursors.Hand;
            btnValidarProducto.Enabled = false;
            btnValidarProducto.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            btnValidarProducto.Image = (System.Drawing.Image)resources.GetObject("btnValidarProducto.Image");
            btnValidarProducto.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnValidarProducto.Location = new System.Drawing.Point(333, 3);
            btnValidarProducto.Name = "btnValidarProducto";
            btnValidarProducto.Size = new System.Drawing.Size(176, 39);
            btnValidarProducto.TabIndex = 2;
            btnValidarProducto.Text = "Buscar Producto";
            btnValidarProducto.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnValidarProducto.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            btnValidarProducto.UseVisualStyleBackColor = true;
            btnValidarProducto.Click += btnValidarProducto_Click;
            // 
            // btnCancelar
            // 
            btnCancelar.Cursor = System.Windows.Forms.Cursors.Hand;
            btnCancelar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            btnCancelar.Image = (System.Drawing.Image)resources.GetObject("btnCancelar.Image");
            btnCancelar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnCancelar.Location = new System.Drawing.Point(515, 3);
            btnCancelar.Name = "btnCancelar";
            btnCancelar.Size = new System.Drawing.Size(99, 39);
            btnCancelar.TabIndex = 3;
            btnCancelar.Text = "Cerrar";
            btnCancelar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnCancelar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            btnCancelar.UseVisualStyleBackColor = true;
            btnCancelar.Click += btnCancelar_Click;
            // 
            // chkEmpresa
            // 
            chkEmpresa.AutoSize = true;
            chkEmpresa.Enabled = false;
            chkEmpresa.Font = new System.Drawing.Font("Microsoft Sans Serif", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chkEmpresa.Location = new System.Drawing.Point(389, 51);
            chkEmpresa.Name = "chkEmpresa";
            chkEmpresa.Size = new System.Drawing.Size(329, 46);
            chkEmpresa.TabIndex = 90;
            chkEmpresa.TabStop = false;
            chkEmpresa.Text = "Empresa Abierta";
            chkEmpresa.UseVisualStyleBackColor = true;
            chkEmpresa.CheckedChanged += chkEmpresa_CheckedChanged;
            // 
            // chkSdk
            // 
            chkSdk.AutoSize = true;
            chkSdk.Enabled = false;
            chkSdk.Font = new System.Drawing.Font("Microsoft Sans Serif", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chkSdk.Location = new System.Drawing.Point(12, 51);
            chkSdk.Name = "chkSdk";
            chkSdk.Size = new System.Drawing.Size(253, 46);
            chkSdk.TabIndex = 89;
            chkSdk.TabStop = false;
            chkSdk.Text = "SDK Abierto";
            chkSdk.UseVisualStyleBackColor = true;
            chkSdk.CheckedChanged += chkSdk_CheckedChanged;
            // 
            // txtDescripcionProducto
            // 
            txtDescripcionProducto.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtDescripcionProducto.Location = new System.Drawing.Point(118, 436);
            txtDescripcionProducto.MaxLength = 150;
            txtDescripcionProducto.Name = "txtDescripcionProducto";
            txtDescripcionProducto.ReadOnly = true;
            txtDescripcionProducto.Size = new System.Drawing.Size(600, 26);
            txtDescripcionProducto.TabIndex = 6;
            // 
            // lblCodigo
            // 
            lblCodigo.AutoSize = true;
            lblCodigo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblCodigo.Location = new System.Drawing.Point(8, 413);
            lblCodigo.Name = "lblCodigo";
            lblCodigo.Size = new System.Drawing.Size(59, 20);
            lblCodigo.TabIndex = 92;
            lblCodigo.Text = "Código";
            // 
            // txtCodigo
            // 
            txtCodigo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtCodigo.Location = new System.Drawing.Point(12, 436);
            txtCodigo.MaxLength = 10;
            txtCodigo.Name = "txtCodigo";
            txtCodigo.Size = new System.Drawing.Size(100, 26);
            txtCodigo.TabIndex = 5;
            txtCodigo.KeyDown += txtCodigo_KeyDown;
            // 
            // dgvEmpresas
            // 
            dgvEmpresas.AllowUserToAddRows = false;
            dgvEmpresas.AllowUserToDeleteRows = false;
            dgvEmpresas.AllowUserToResizeColumns = false;
            dgvEmpresas.AllowUserToResizeRows = false;
            dgvEmpresas.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            dgvEmpresas.BackgroundColor = System.Drawing.Color.Silver;
            dgvEmpresas.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dgvEmpresas.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.HotTrack;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgvEmpresas.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            dgvEmpresas.ColumnHeadersHeight = 35;
            dgvEmpresas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvEmpresas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { colEmpresa, colDescripcion });
            dgvEmpresas.EnableHeadersVisualStyles = false;
            dgvEmpresas.Location = new System.Drawing.Point(12, 232);
            dgvEmpresas.MultiSelect = false;
            dgvEmpresas.Name = "dgvEmpresas";
            dgvEmpresas.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dgvEmpresas.RowHeadersVisible = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.CadetBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            dgvEmpresas.RowsDefaultCellStyle = dataGridViewCellStyle2;
            dgvEmpresas.RowTemplate.Height = 24;
            dgvEmpresas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dgvEmpresas.Size = new System.Drawing.Size(706, 126);
            dgvEmpresas.TabIndex = 94;
            dgvEmpresas.TabStop = false;
            // 
            // colEmpresa
            // 
            colEmpresa.DataPropertyName = "empresa";
            colEmpresa.HeaderText = "Nombre Empresa";
            colEmpresa.Name = "colEmpresa";
            colEmpresa.ReadOnly = true;
            colEmpresa.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            colEmpresa.Width = 225;
            // 
            // colDescripcion
            // 
            colDescripcion.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            colDescripcion.DataPropertyName = "ruta";
            colDescripcion.HeaderText = "Ruta Empresa";
            colDescripcion.Name = "colDescripcion";
            colDescripcion.ReadOnly = true;
            colDescripcion.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // lblEmpresas
            // 
            lblEmpresas.AutoSize = true;
            lblEmpresas.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblEmpresas.Location = new System.Drawing.Point(8, 209);
            lblEmpresas.Name = "lblEmpresas";
            lblEmpresas.Size = new System.Drawing.Size(81, 20);
            lblEmpresas.TabIndex = 95;
            lblEmpresas.Text = "Empresas";
            // 
            // lblEmpresaAbierta
            // 
            lblEmpresaAbierta.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblEmpresaAbierta.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblEmpresaAbierta.Location = new System.Drawing.Point(12, 366);
            lblEmpresaAbierta.Name = "lblEmpresaAbierta";
            lblEmpresaAbierta.Size = new System.Drawing.Size(706, 37);
            lblEmpresaAbierta.TabIndex = 96;
            lblEmpresaAbierta.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUsuario
            // 
            lblUsuario.AutoSize = true;
            lblUsuario.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblUsuario.Location = new System.Drawing.Point(8, 153);
            lblUsuario.Name = "lblUsuario";
            lblUsuario.Size = new System.Drawing.Size(129, 20);
            lblUsuario.TabIndex = 98;
            lblUsuario.Text = "Usuario Contpaq";
            // 
            // txtUsuario
            // 
            txtUsuario.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtUsuario.Location = new System.Drawing.Point(12, 176);
            txtUsuario.MaxLength = 150;
            txtUsuario.Name = "txtUsuario";
            txtUsuario.Size = new System.Drawing.Size(350, 26);
            txtUsuario.TabIndex = 97;
            txtUsuario.Text = "SUPERVISOR";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label1.Location = new System.Drawing.Point(364, 153);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(157, 20);
            label1.TabIndex = 100;
            label1.Text = "Contraseña Contpaq";
            // 
            // txtPassword
            // 
            txtPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtPassword.Location = new System.Drawing.Point(368, 176);
            txtPassword.MaxLength = 150;
            txtPassword.Name = "txtPassword";
            txtPassword.Size = new System.Drawing.Size(350, 26);
            txtPassword.TabIndex = 99;
            // 
            // frmValidarContpaq
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(731, 491);
            ControlBox = false;
            Controls.Add(label1);
            Controls.Add(txtPassword);
            Controls.Add(lblUsuario);
            Controls.Add(txtUsuario);
            Controls.Add(lblEmpresaAbierta);
            Controls.Add(lblEmpresas);
            Controls.Add(dgvEmpresas);
            Controls.Add(txtDescripcionProducto);
            Controls.Add(lblCodigo);
            Controls.Add(txtCodigo);
            Controls.Add(chkEmpresa);
            Controls.Add(chkSdk);
            Controls.Add(layoutBotones);
            Controls.Add(lblRutaEjecutables);
            Controls.Add(txtEjecutables);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            Margin = new System.Windows.Forms.Padding(2);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmValidarContpaq";
            Text = "Validar conexiones";
            FormClosing += frmValidarContpaq_FormClosing;
            layoutBotones.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgvEmpresas).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox txtEjecutables;
        private System.Windows.Forms.Label lblRutaEjecutables;
        private System.Windows.Forms.FlowLayoutPanel layoutBotones;
        private System.Windows.Forms.Button btnAbreSdk;
        private System.Windows.Forms.Button btnAbreEmpresa;
        private System.Windows.Forms.Button btnValidarProducto;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.CheckBox chkEmpresa;
        private System.Windows.Forms.CheckBox chkSdk;
        private System.Windows.Forms.TextBox txtDescripcionProducto;
        private System.Windows.Forms.Label lblCodigo;
        private System.Windows.Forms.TextBox txtCodigo;
        private System.Windows.Forms.DataGridView dgvEmpresas;
        private System.Windows.Forms.Label lblEmpresas;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEmpresa;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescripcion;
        private System.Windows.Forms.Label lblEmpresaAbierta;
        private System.Windows.Forms.Label lblUsuario;
        private System.Windows.Forms.TextBox txtUsuario;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtPassword;
    }
}
