namespace Presentation.Formularios
{
    partial class frmMercanciaUsoInterno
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
            this.lblConsecutivo = new System.Windows.Forms.Label();
            this.txtConsecutivo = new System.Windows.Forms.TextBox();
            this.lblArea = new System.Windows.Forms.Label();
            this.cboArea = new System.Windows.Forms.ComboBox();
            this.lblSolicita = new System.Windows.Forms.Label();
            this.txtSolicita = new System.Windows.Forms.TextBox();
            this.lblEntrega = new System.Windows.Forms.Label();
            this.txtEntrega = new System.Windows.Forms.TextBox();
            this.lblAutoriza = new System.Windows.Forms.Label();
            this.txtAutoriza = new System.Windows.Forms.TextBox();
            this.lblComentarios = new System.Windows.Forms.Label();
            this.txtComentarios = new System.Windows.Forms.TextBox();
            this.lblCodigo = new System.Windows.Forms.Label();
            this.txtCodigo = new System.Windows.Forms.TextBox();
            this.lblMensaje = new System.Windows.Forms.Label();
            this.dgvProductos = new System.Windows.Forms.DataGridView();
            this.lblTotal = new System.Windows.Forms.Label();
            this.btnNuevo = new System.Windows.Forms.Button();
            this.btnGuardar = new System.Windows.Forms.Button();
            this.colCodigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescripcion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCantidad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrecio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colImporte = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductos)).BeginInit();
            this.SuspendLayout();
            // 
            // lblConsecutivo
            // 
            this.lblConsecutivo.Location = new System.Drawing.Point(12, 15);
            this.lblConsecutivo.Size = new System.Drawing.Size(80, 20);
            this.lblConsecutivo.Name = "lblConsecutivo";
            this.lblConsecutivo.TabIndex = 0;
            this.lblConsecutivo.Text = "Consecutivo";
            // 
            // txtConsecutivo
            // 
            this.txtConsecutivo.Location = new System.Drawing.Point(97, 12);
            this.txtConsecutivo.Size = new System.Drawing.Size(120, 20);
            this.txtConsecutivo.Name = "txtConsecutivo";
            this.txtConsecutivo.TabIndex = 1;
            this.txtConsecutivo.ReadOnly = true;
            // 
            // lblArea
            // 
            this.lblArea.Location = new System.Drawing.Point(360, 15);
            this.lblArea.Size = new System.Drawing.Size(80, 20);
            this.lblArea.Name = "lblArea";
            this.lblArea.TabIndex = 2;
            this.lblArea.Text = "Área";
            // 
            // cboArea
            // 
            this.cboArea.Location = new System.Drawing.Point(445, 12);
            this.cboArea.Size = new System.Drawing.Size(250, 20);
            this.cboArea.Name = "cboArea";
            this.cboArea.TabIndex = 3;
            this.cboArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblSolicita
            // 
            this.lblSolicita.Location = new System.Drawing.Point(12, 43);
            this.lblSolicita.Size = new System.Drawing.Size(80, 20);
            this.lblSolicita.Name = "lblSolicita";
            this.lblSolicita.TabIndex = 4;
            this.lblSolicita.Text = "Solicita";
            // 
            // txtSolicita
            // 
            this.txtSolicita.Location = new System.Drawing.Point(97, 40);
            this.txtSolicita.Size = new System.Drawing.Size(250, 20);
            this.txtSolicita.Name = "txtSolicita";
            this.txtSolicita.TabIndex = 5;
            // 
            // lblEntrega
            // 
            this.lblEntrega.Location = new System.Drawing.Point(360, 43);
            this.lblEntrega.Size = new System.Drawing.Size(80, 20);
            this.lblEntrega.Name = "lblEntrega";
            this.lblEntrega.TabIndex = 6;
            this.lblEntrega.Text = "Entrega";
            // 
            // txtEntrega
            // 
            this.txtEntrega.Location = new System.Drawing.Point(445, 40);
            this.txtEntrega.Size = new System.Drawing.Size(250, 20);
            this.txtEntrega.Name = "txtEntrega";
            this.txtEntrega.TabIndex = 7;
            // 
            // lblAutoriza
            // 
            this.lblAutoriza.Location = new System.Drawing.Point(12, 71);
            this.lblAutoriza.Size = new System.Drawing.Size(80, 20);
            this.lblAutoriza.Name = "lblAutoriza";
            this.lblAutoriza.TabIndex = 8;
            this.lblAutoriza.Text = "Autoriza";
            // 
            // txtAutoriza
            // 
            this.txtAutoriza.Location = new System.Drawing.Point(97, 68);
            this.txtAutoriza.Size = new System.Drawing.Size(250, 20);
            this.txtAutoriza.Name = "txtAutoriza";
            this.txtAutoriza.TabIndex = 9;
            // 
            // lblComentarios
            // 
            this.lblComentarios.Location = new System.Drawing.Point(360, 71);
            this.lblComentarios.Size = new System.Drawing.Size(80, 20);
            this.lblComentarios.Name = "lblComentarios";
            this.lblComentarios.TabIndex = 10;
            this.lblComentarios.Text = "Comentarios";
            // 
            // txtComentarios
            // 
            this.txtComentarios.Location = new System.Drawing.Point(445, 68);
            this.txtComentarios.Size = new System.Drawing.Size(250, 20);
            this.txtComentarios.Name = "txtComentarios";
            this.txtComentarios.TabIndex = 11;
            // 
            // lblCodigo
            // 
            this.lblCodigo.Location = new System.Drawing.Point(12, 103);
            this.lblCodigo.Size = new System.Drawing.Size(80, 20);
            this.lblCodigo.Name = "lblCodigo";
            this.lblCodigo.TabIndex = 12;
            this.lblCodigo.Text = "Código";
            // 
            // txtCodigo
            // 
            this.txtCodigo.Location = new System.Drawing.Point(97, 100);
            this.txtCodigo.Size = new System.Drawing.Size(200, 20);
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.TabIndex = 13;
            this.txtCodigo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCodigo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCodigo_KeyDown);
            // 
            // lblMensaje
            // 
            this.lblMensaje.Location = new System.Drawing.Point(310, 103);
            this.lblMensaje.Size = new System.Drawing.Size(400, 20);
            this.lblMensaje.Name = "lblMensaje";
            this.lblMensaje.TabIndex = 14;
            this.lblMensaje.Text = "";
            this.lblMensaje.ForeColor = System.Drawing.Color.DarkRed;
            // 
            // dgvProductos
            // 
            this.dgvProductos.Location = new System.Drawing.Point(12, 130);
            this.dgvProductos.Size = new System.Drawing.Size(696, 260);
            this.dgvProductos.Name = "dgvProductos";
            this.dgvProductos.TabIndex = 15;
            this.dgvProductos.AllowUserToAddRows = false;
            this.dgvProductos.AllowUserToDeleteRows = false;
            this.dgvProductos.RowHeadersVisible = false;
            this.dgvProductos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCodigo,
            this.colDescripcion,
            this.colCantidad,
            this.colPrecio,
            this.colImporte});
            this.dgvProductos.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dgvProductos.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvProductos_CellEndEdit);
            this.dgvProductos.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvProductos_KeyDown);
            // 
            // lblTotal
            // 
            this.lblTotal.Location = new System.Drawing.Point(12, 400);
            this.lblTotal.Size = new System.Drawing.Size(300, 25);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.TabIndex = 16;
            this.lblTotal.Text = "";
            this.lblTotal.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.lblTotal.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            // 
            // btnNuevo
            // 
            this.btnNuevo.Location = new System.Drawing.Point(482, 396);
            this.btnNuevo.Size = new System.Drawing.Size(110, 38);
            this.btnNuevo.Name = "btnNuevo";
            this.btnNuevo.TabIndex = 17;
            this.btnNuevo.Text = "Nuevo";
            this.btnNuevo.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnNuevo.Click += new System.EventHandler(this.btnNuevo_Click);
            // 
            // btnGuardar
            // 
            this.btnGuardar.Location = new System.Drawing.Point(598, 396);
            this.btnGuardar.Size = new System.Drawing.Size(110, 38);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.TabIndex = 18;
            this.btnGuardar.Text = "Guardar";
            this.btnGuardar.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            // 
            // colCodigo
            // 
            this.colCodigo.Name = "colCodigo";
            this.colCodigo.HeaderText = "Código";
            this.colCodigo.ReadOnly = true;
            // 
            // colDescripcion
            // 
            this.colDescripcion.Name = "colDescripcion";
            this.colDescripcion.HeaderText = "Descripción";
            this.colDescripcion.ReadOnly = true;
            this.colDescripcion.Width = 280;
            // 
            // colCantidad
            // 
            this.colCantidad.Name = "colCantidad";
            this.colCantidad.HeaderText = "Cantidad";
            // 
            // colPrecio
            // 
            this.colPrecio.Name = "colPrecio";
            this.colPrecio.HeaderText = "Precio";
            this.colPrecio.ReadOnly = true;
            // 
            // colImporte
            // 
            this.colImporte.Name = "colImporte";
            this.colImporte.HeaderText = "Importe";
            this.colImporte.ReadOnly = true;
            // 
            // frmMercanciaUsoInterno
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(720, 445);
            this.Controls.Add(this.lblConsecutivo);
            this.Controls.Add(this.txtConsecutivo);
            this.Controls.Add(this.lblArea);
            this.Controls.Add(this.cboArea);
            this.Controls.Add(this.lblSolicita);
            this.Controls.Add(this.txtSolicita);
            this.Controls.Add(this.lblEntrega);
            this.Controls.Add(this.txtEntrega);
            this.Controls.Add(this.lblAutoriza);
            this.Controls.Add(this.txtAutoriza);
            this.Controls.Add(this.lblComentarios);
            this.Controls.Add(this.txtComentarios);
            this.Controls.Add(this.lblCodigo);
            this.Controls.Add(this.txtCodigo);
            this.Controls.Add(this.lblMensaje);
            this.Controls.Add(this.dgvProductos);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.btnNuevo);
            this.Controls.Add(this.btnGuardar);
            this.KeyPreview = true;
            this.Name = "frmMercanciaUsoInterno";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Mercancía de uso interno";
            this.Load += new System.EventHandler(this.frmMercanciaUsoInterno_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMercanciaUsoInterno_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblConsecutivo;
        private System.Windows.Forms.TextBox txtConsecutivo;
        private System.Windows.Forms.Label lblArea;
        private System.Windows.Forms.ComboBox cboArea;
        private System.Windows.Forms.Label lblSolicita;
        private System.Windows.Forms.TextBox txtSolicita;
        private System.Windows.Forms.Label lblEntrega;
        private System.Windows.Forms.TextBox txtEntrega;
        private System.Windows.Forms.Label lblAutoriza;
        private System.Windows.Forms.TextBox txtAutoriza;
        private System.Windows.Forms.Label lblComentarios;
        private System.Windows.Forms.TextBox txtComentarios;
        private System.Windows.Forms.Label lblCodigo;
        private System.Windows.Forms.TextBox txtCodigo;
        private System.Windows.Forms.Label lblMensaje;
        private System.Windows.Forms.DataGridView dgvProductos;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Button btnNuevo;
        private System.Windows.Forms.Button btnGuardar;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCodigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescripcion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCantidad;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrecio;
        private System.Windows.Forms.DataGridViewTextBoxColumn colImporte;
    }
}
