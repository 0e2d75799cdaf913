namespace Presentation.Formularios
{
    partial class frmOrdenTrabajo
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
            this.lblFolio = new System.Windows.Forms.Label();
            this.lblCamion = new System.Windows.Forms.Label();
            this.cboCamion = new System.Windows.Forms.ComboBox();
            this.lblChofer = new System.Windows.Forms.Label();
            this.cboChofer = new System.Windows.Forms.ComboBox();
            this.lblFecha = new System.Windows.Forms.Label();
            this.dtpFechaOrden = new System.Windows.Forms.DateTimePicker();
            this.lblEstatus = new System.Windows.Forms.Label();
            this.cboEstatus = new System.Windows.Forms.ComboBox();
            this.lblObservaciones = new System.Windows.Forms.Label();
            this.txtObservaciones = new System.Windows.Forms.TextBox();
            this.lblFalla = new System.Windows.Forms.Label();
            this.cboFalla = new System.Windows.Forms.ComboBox();
            this.btnAgregarFalla = new System.Windows.Forms.Button();
            this.dgvFallas = new System.Windows.Forms.DataGridView();
            this.colCodigoFalla = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescripcionFalla = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colComentarios = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnGuardar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFallas)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFolio
            // 
            this.lblFolio.AutoSize = true;
            this.lblFolio.Location = new System.Drawing.Point(12, 12);
            this.lblFolio.Name = "lblFolio";
            this.lblFolio.Size = new System.Drawing.Size(200, 15);
            this.lblFolio.TabIndex = 0;
            this.lblFolio.Text = "Folio: NUEVA";
            // 
            // lblCamion
            // 
            this.lblCamion.AutoSize = true;
            this.lblCamion.Location = new System.Drawing.Point(12, 40);
            this.lblCamion.Name = "lblCamion";
            this.lblCamion.Size = new System.Drawing.Size(60, 15);
            this.lblCamion.TabIndex = 1;
            this.lblCamion.Text = "Camión:";
            // 
            // cboCamion
            // 
            this.cboCamion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCamion.Location = new System.Drawing.Point(90, 37);
            this.cboCamion.Name = "cboCamion";
            this.cboCamion.Size = new System.Drawing.Size(200, 21);
            this.cboCamion.TabIndex = 2;
            // 
            // lblChofer
            // 
            this.lblChofer.AutoSize = true;
            this.lblChofer.Location = new System.Drawing.Point(310, 40);
            this.lblChofer.Name = "lblChofer";
            this.lblChofer.Size = new System.Drawing.Size(60, 15);
            this.lblChofer.TabIndex = 3;
            this.lblChofer.Text = "Chofer:";
            // 
            // cboChofer
            // 
            this.cboChofer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboChofer.Location = new System.Drawing.Point(380, 37);
            this.cboChofer.Name = "cboChofer";
            this.cboChofer.Size = new System.Drawing.Size(242, 21);
            this.cboChofer.TabIndex = 4;
            // 
            // lblFecha
            // 
            this.lblFecha.AutoSize = true;
            this.lblFecha.Location = new System.Drawing.Point(12, 70);
            this.lblFecha.Name = "lblFecha";
            this.lblFecha.Size = new System.Drawing.Size(60, 15);
            this.lblFecha.TabIndex = 5;
            this.lblFecha.Text = "Fecha:";
            // 
            // dtpFechaOrden
            // 
            this.dtpFechaOrden.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFechaOrden.Location = new System.Drawing.Point(90, 67);
            this.dtpFechaOrden.Name = "dtpFechaOrden";
            this.dtpFechaOrden.Size = new System.Drawing.Size(120, 20);
            this.dtpFechaOrden.TabIndex = 6;
            // 
            // lblEstatus
            // 
            this.lblEstatus.AutoSize = true;
            this.lblEstatus.Location = new System.Drawing.Point(310, 70);
            this.lblEstatus.Name = "lblEstatus";
            this.lblEstatus.Size = new System.Drawing.Size(60, 15);
            this.lblEstatus.TabIndex = 7;
            this.lblEstatus.Text = "Estatus:";
            // 
            // cboEstatus
            // 
            this.cboEstatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEstatus.Location = new System.Drawing.Point(380, 67);
            this.cboEstatus.Name = "cboEstatus";
            this.cboEstatus.Size = new System.Drawing.Size(242, 21);
            this.cboEstatus.TabIndex = 8;
            // 
            // lblObservaciones
            // 
            this.lblObservaciones.AutoSize = true;
            this.lblObservaciones.Location = new System.Drawing.Point(12, 100);
            this.lblObservaciones.Name = "lblObservaciones";
            this.lblObservaciones.Size = new System.Drawing.Size(90, 15);
            this.lblObservaciones.TabIndex = 9;
            this.lblObservaciones.Text = "Observaciones:";
            // 
            // txtObservaciones
            // 
            this.txtObservaciones.Location = new System.Drawing.Point(12, 118);
            this.txtObservaciones.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtObservaciones.Multiline = true;
            this.txtObservaciones.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtObservaciones.Name = "txtObservaciones";
            this.txtObservaciones.Size = new System.Drawing.Size(610, 70);
            this.txtObservaciones.TabIndex = 10;
            this.txtObservaciones.Text = "";
            // 
            // lblFalla
            // 
            this.lblFalla.AutoSize = true;
            this.lblFalla.Location = new System.Drawing.Point(12, 200);
            this.lblFalla.Name = "lblFalla";
            this.lblFalla.Size = new System.Drawing.Size(60, 15);
            this.lblFalla.TabIndex = 11;
            this.lblFalla.Text = "Falla:";
            // 
            // cboFalla
            // 
            this.cboFalla.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFalla.Location = new System.Drawing.Point(90, 197);
            this.cboFalla.Name = "cboFalla";
            this.cboFalla.Size = new System.Drawing.Size(402, 21);
            this.cboFalla.TabIndex = 12;
            // 
            // btnAgregarFalla
            // 
            this.btnAgregarFalla.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAgregarFalla.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnAgregarFalla.Location = new System.Drawing.Point(502, 192);
            this.btnAgregarFalla.Name = "btnAgregarFalla";
            this.btnAgregarFalla.Size = new System.Drawing.Size(120, 32);
            this.btnAgregarFalla.TabIndex = 13;
            this.btnAgregarFalla.Text = "&Agregar";
            this.btnAgregarFalla.UseVisualStyleBackColor = true;
            this.btnAgregarFalla.Click += new System.EventHandler(this.btnAgregarFalla_Click);
            // 
            // dgvFallas
            // 
            this.dgvFallas.AllowUserToAddRows = false;
            this.dgvFallas.AllowUserToDeleteRows = false;
            this.dgvFallas.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvFallas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFallas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCodigoFalla,
            this.colDescripcionFalla,
            this.colComentarios});
            this.dgvFallas.MultiSelect = false;
            this.dgvFallas.RowHeadersVisible = false;
            this.dgvFallas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFallas.Location = new System.Drawing.Point(12, 232);
            this.dgvFallas.Name = "dgvFallas";
            this.dgvFallas.Size = new System.Drawing.Size(610, 230);
            this.dgvFallas.TabIndex = 14;
            this.dgvFallas.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvFallas_KeyDown);
            // 
            // colCodigoFalla
            // 
            this.colCodigoFalla.DataPropertyName = "codigoFalla";
            this.colCodigoFalla.HeaderText = "Código";
            this.colCodigoFalla.Name = "colCodigoFalla";
            this.colCodigoFalla.ReadOnly = true;
            this.colCodigoFalla.Width = 90;
            // 
            // colDescripcionFalla
            // 
            this.colDescripcionFalla.DataPropertyName = "descripcion";
            this.colDescripcionFalla.HeaderText = "Falla";
            this.colDescripcionFalla.Name = "colDescripcionFalla";
            this.colDescripcionFalla.ReadOnly = true;
            this.colDescripcionFalla.Width = 220;
            // 
            // colComentarios
            // 
            this.colComentarios.DataPropertyName = "comentarios";
            this.colComentarios.HeaderText = "Comentarios";
            this.colComentarios.Name = "colComentarios";
            this.colComentarios.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            // 
            // btnGuardar
            // 
            this.btnGuardar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGuardar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnGuardar.Location = new System.Drawing.Point(502, 470);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(120, 40);
            this.btnGuardar.TabIndex = 15;
            this.btnGuardar.Text = "&Guardar";
            this.btnGuardar.UseVisualStyleBackColor = true;
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            // 
            // frmOrdenTrabajo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(634, 520);
            this.Controls.Add(this.btnGuardar);
            this.Controls.Add(this.dgvFallas);
            this.Controls.Add(this.btnAgregarFalla);
            this.Controls.Add(this.cboFalla);
            this.Controls.Add(this.lblFalla);
            this.Controls.Add(this.txtObservaciones);
            this.Controls.Add(this.lblObservaciones);
            this.Controls.Add(this.cboEstatus);
            this.Controls.Add(this.lblEstatus);
            this.Controls.Add(this.dtpFechaOrden);
            this.Controls.Add(this.lblFecha);
            this.Controls.Add(this.cboChofer);
            this.Controls.Add(this.lblChofer);
            this.Controls.Add(this.cboCamion);
            this.Controls.Add(this.lblCamion);
            this.Controls.Add(this.lblFolio);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOrdenTrabajo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Orden de Trabajo";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmOrdenTrabajo_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFallas)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblFolio;
        private System.Windows.Forms.Label lblCamion;
        private System.Windows.Forms.ComboBox cboCamion;
        private System.Windows.Forms.Label lblChofer;
        private System.Windows.Forms.ComboBox cboChofer;
        private System.Windows.Forms.Label lblFecha;
        private System.Windows.Forms.DateTimePicker dtpFechaOrden;
        private System.Windows.Forms.Label lblEstatus;
        private System.Windows.Forms.ComboBox cboEstatus;
        private System.Windows.Forms.Label lblObservaciones;
        private System.Windows.Forms.TextBox txtObservaciones;
        private System.Windows.Forms.Label lblFalla;
        private System.Windows.Forms.ComboBox cboFalla;
        private System.Windows.Forms.Button btnAgregarFalla;
        private System.Windows.Forms.DataGridView dgvFallas;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCodigoFalla;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescripcionFalla;
        private System.Windows.Forms.DataGridViewTextBoxColumn colComentarios;
        private System.Windows.Forms.Button btnGuardar;
    }
}
