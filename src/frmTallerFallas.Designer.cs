namespace Presentation.Formularios
{
    partial class frmTallerFallas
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
            this.lblCodigo = new System.Windows.Forms.Label();
            this.txtCodigo = new System.Windows.Forms.TextBox();
            this.lblDescripcion = new System.Windows.Forms.Label();
            this.txtDescripcion = new System.Windows.Forms.TextBox();
            this.chkActivo = new System.Windows.Forms.CheckBox();
            this.lblPadre = new System.Windows.Forms.Label();
            this.cboPadre = new System.Windows.Forms.ComboBox();
            this.btnNueva = new System.Windows.Forms.Button();
            this.btnGuardar = new System.Windows.Forms.Button();
            this.lblGenerales = new System.Windows.Forms.Label();
            this.dgvFallasGenerales = new System.Windows.Forms.DataGridView();
            this.colCodigoGeneral = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescripcionGeneral = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblSubfallas = new System.Windows.Forms.Label();
            this.dgvFallas = new System.Windows.Forms.DataGridView();
            this.colCodigoFalla = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescripcionFalla = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFallasGenerales)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFallas)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCodigo
            // 
            this.lblCodigo.AutoSize = true;
            this.lblCodigo.Location = new System.Drawing.Point(12, 15);
            this.lblCodigo.Name = "lblCodigo";
            this.lblCodigo.Size = new System.Drawing.Size(50, 15);
            this.lblCodigo.TabIndex = 0;
            this.lblCodigo.Text = "Código:";
            // 
            // txtCodigo
            // 
            this.txtCodigo.Location = new System.Drawing.Point(80, 12);
            this.txtCodigo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Size = new System.Drawing.Size(110, 20);
            this.txtCodigo.TabIndex = 1;
            this.txtCodigo.Text = "";
            // 
            // lblDescripcion
            // 
            this.lblDescripcion.AutoSize = true;
            this.lblDescripcion.Location = new System.Drawing.Point(200, 15);
            this.lblDescripcion.Name = "lblDescripcion";
            this.lblDescripcion.Size = new System.Drawing.Size(70, 15);
            this.lblDescripcion.TabIndex = 2;
            this.lblDescripcion.Text = "Descripción:";
            // 
            // txtDescripcion
            // 
            this.txtDescripcion.Location = new System.Drawing.Point(275, 12);
            this.txtDescripcion.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDescripcion.Name = "txtDescripcion";
            this.txtDescripcion.Size = new System.Drawing.Size(320, 20);
            this.txtDescripcion.TabIndex = 3;
            this.txtDescripcion.Text = "";
            // 
            // chkActivo
            // 
            this.chkActivo.Location = new System.Drawing.Point(610, 12);
            this.chkActivo.Checked = true;
            this.chkActivo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkActivo.Name = "chkActivo";
            this.chkActivo.Size = new System.Drawing.Size(80, 20);
            this.chkActivo.TabIndex = 4;
            this.chkActivo.Text = "Activa";
            this.chkActivo.UseVisualStyleBackColor = true;
            // 
            // lblPadre
            // 
            this.lblPadre.AutoSize = true;
            this.lblPadre.Location = new System.Drawing.Point(12, 45);
            this.lblPadre.Name = "lblPadre";
            this.lblPadre.Size = new System.Drawing.Size(70, 15);
            this.lblPadre.TabIndex = 5;
            this.lblPadre.Text = "Falla general:";
            // 
            // cboPadre
            // 
            this.cboPadre.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPadre.Location = new System.Drawing.Point(95, 42);
            this.cboPadre.Name = "cboPadre";
            this.cboPadre.Size = new System.Drawing.Size(250, 21);
            this.cboPadre.TabIndex = 6;
            // 
            // btnNueva
            // 
            this.btnNueva.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNueva.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnNueva.Location = new System.Drawing.Point(486, 40);
            this.btnNueva.Name = "btnNueva";
            this.btnNueva.Size = new System.Drawing.Size(116, 36);
            this.btnNueva.TabIndex = 7;
            this.btnNueva.Text = "&Nueva";
            this.btnNueva.UseVisualStyleBackColor = true;
            this.btnNueva.Click += new System.EventHandler(this.btnNueva_Click);
            // 
            // btnGuardar
            // 
            this.btnGuardar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGuardar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnGuardar.Location = new System.Drawing.Point(606, 40);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(116, 36);
            this.btnGuardar.TabIndex = 8;
            this.btnGuardar.Text = "&Guardar";
            this.btnGuardar.UseVisualStyleBackColor = true;
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            // 
            // lblGenerales
            // 
            this.lblGenerales.AutoSize = true;
            this.lblGenerales.Location = new System.Drawing.Point(12, 85);
            this.lblGenerales.Name = "lblGenerales";
            this.lblGenerales.Size = new System.Drawing.Size(100, 15);
            this.lblGenerales.TabIndex = 9;
            this.lblGenerales.Text = "Fallas generales";
            // 
            // dgvFallasGenerales
            // 
            this.dgvFallasGenerales.AllowUserToAddRows = false;
            this.dgvFallasGenerales.AllowUserToDeleteRows = false;
            this.dgvFallasGenerales.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvFallasGenerales.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFallasGenerales.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCodigoGeneral,
            this.colDescripcionGeneral});
            this.dgvFallasGenerales.ReadOnly = true;
            this.dgvFallasGenerales.MultiSelect = false;
            this.dgvFallasGenerales.RowHeadersVisible = false;
            this.dgvFallasGenerales.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFallasGenerales.Location = new System.Drawing.Point(12, 105);
            this.dgvFallasGenerales.Name = "dgvFallasGenerales";
            this.dgvFallasGenerales.Size = new System.Drawing.Size(350, 383);
            this.dgvFallasGenerales.TabIndex = 10;
            this.dgvFallasGenerales.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFallasGenerales_CellClick);
            // 
            // colCodigoGeneral
            // 
            this.colCodigoGeneral.DataPropertyName = "codigoFalla";
            this.colCodigoGeneral.HeaderText = "Código";
            this.colCodigoGeneral.Name = "colCodigoGeneral";
            this.colCodigoGeneral.Width = 80;
            // 
            // colDescripcionGeneral
            // 
            this.colDescripcionGeneral.DataPropertyName = "descripcion";
            this.colDescripcionGeneral.HeaderText = "Descripción";
            this.colDescripcionGeneral.Name = "colDescripcionGeneral";
            this.colDescripcionGeneral.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            // 
            // lblSubfallas
            // 
            this.lblSubfallas.AutoSize = true;
            this.lblSubfallas.Location = new System.Drawing.Point(372, 85);
            this.lblSubfallas.Name = "lblSubfallas";
            this.lblSubfallas.Size = new System.Drawing.Size(100, 15);
            this.lblSubfallas.TabIndex = 11;
            this.lblSubfallas.Text = "Fallas";
            // 
            // dgvFallas
            // 
            this.dgvFallas.AllowUserToAddRows = false;
            this.dgvFallas.AllowUserToDeleteRows = false;
            this.dgvFallas.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvFallas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFallas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCodigoFalla,
            this.colDescripcionFalla});
            this.dgvFallas.ReadOnly = true;
            this.dgvFallas.MultiSelect = false;
            this.dgvFallas.RowHeadersVisible = false;
            this.dgvFallas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFallas.Location = new System.Drawing.Point(372, 105);
            this.dgvFallas.Name = "dgvFallas";
            this.dgvFallas.Size = new System.Drawing.Size(350, 383);
            this.dgvFallas.TabIndex = 12;
            this.dgvFallas.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFallas_CellClick);
            // 
            // colCodigoFalla
            // 
            this.colCodigoFalla.DataPropertyName = "codigoFalla";
            this.colCodigoFalla.HeaderText = "Código";
            this.colCodigoFalla.Name = "colCodigoFalla";
            this.colCodigoFalla.Width = 80;
            // 
            // colDescripcionFalla
            // 
            this.colDescripcionFalla.DataPropertyName = "descripcion";
            this.colDescripcionFalla.HeaderText = "Descripción";
            this.colDescripcionFalla.Name = "colDescripcionFalla";
            this.colDescripcionFalla.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            // 
            // frmTallerFallas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(734, 500);
            this.Controls.Add(this.dgvFallas);
            this.Controls.Add(this.lblSubfallas);
            this.Controls.Add(this.dgvFallasGenerales);
            this.Controls.Add(this.lblGenerales);
            this.Controls.Add(this.btnGuardar);
            this.Controls.Add(this.btnNueva);
            this.Controls.Add(this.cboPadre);
            this.Controls.Add(this.lblPadre);
            this.Controls.Add(this.chkActivo);
            this.Controls.Add(this.txtDescripcion);
            this.Controls.Add(this.lblDescripcion);
            this.Controls.Add(this.txtCodigo);
            this.Controls.Add(this.lblCodigo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTallerFallas";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Fallas de Taller";
            this.Load += new System.EventHandler(this.frmTallerFallas_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmTallerFallas_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFallasGenerales)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFallas)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblCodigo;
        private System.Windows.Forms.TextBox txtCodigo;
        private System.Windows.Forms.Label lblDescripcion;
        private System.Windows.Forms.TextBox txtDescripcion;
        private System.Windows.Forms.CheckBox chkActivo;
        private System.Windows.Forms.Label lblPadre;
        private System.Windows.Forms.ComboBox cboPadre;
        private System.Windows.Forms.Button btnNueva;
        private System.Windows.Forms.Button btnGuardar;
        private System.Windows.Forms.Label lblGenerales;
        private System.Windows.Forms.DataGridView dgvFallasGenerales;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCodigoGeneral;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescripcionGeneral;
        private System.Windows.Forms.Label lblSubfallas;
        private System.Windows.Forms.DataGridView dgvFallas;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCodigoFalla;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescripcionFalla;
    }
}
