namespace Presentation.Formularios
{
    partial class frmCatalogoDatosFiscales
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCatalogoDatosFiscales));
            System.Windows.Forms.DataGridViewCellStyle estiloEncabezados = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estiloFilas = new System.Windows.Forms.DataGridViewCellStyle();
            this.layoutBotones = new System.Windows.Forms.FlowLayoutPanel();
            this.btnNuevo = new System.Windows.Forms.Button();
            this.btnEditar = new System.Windows.Forms.Button();
            this.btnRegresar = new System.Windows.Forms.Button();
            this.btnRefrescar = new System.Windows.Forms.Button();
            this.btnRelacionarDatosFiscalesClientes = new System.Windows.Forms.Button();
            this.btnExportar = new System.Windows.Forms.Button();
            this.dgvDatosFiscales = new System.Windows.Forms.DataGridView();
            this.colIdDatosFiscales = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIdCliente = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRfc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNombreRazonSocial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCliente = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDireccion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtFiltro = new System.Windows.Forms.TextBox();
            this.lblNumeroRegistros = new System.Windows.Forms.Label();
            this.btnDesligarCliente = new System.Windows.Forms.Button();
            this.layoutBotones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDatosFiscales)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutBotones
            // 
            this.layoutBotones.Controls.Add(this.btnNuevo);
            this.layoutBotones.Controls.Add(this.btnEditar);
            this.layoutBotones.Controls.Add(this.btnRegresar);
            this.layoutBotones.Controls.Add(this.btnRefrescar);
            this.layoutBotones.Controls.Add(this.btnRelacionarDatosFiscalesClientes);
            this.layoutBotones.Controls.Add(this.btnExportar);
            this.layoutBotones.Controls.Add(this.btnDesligarCliente);
            this.layoutBotones.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutBotones.Location = new System.Drawing.Point(0, 0);
            this.layoutBotones.Name = "layoutBotones";
            this.layoutBotones.Size = new System.Drawing.Size(1290, 45);
            this.layoutBotones.TabIndex = 1;
            this.layoutBotones.TabStop = true;
            // 
            // btnNuevo
            // 
            this.btnNuevo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNuevo.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnNuevo.Image = ((System.Drawing.Image)(resources.GetObject("btnNuevo.Image")));
            this.btnNuevo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNuevo.Location = new System.Drawing.Point(3, 3);
            this.btnNuevo.Name = "btnNuevo";
            this.btnNuevo.Size = new System.Drawing.Size(100, 39);
            this.btnNuevo.TabIndex = 3;
            this.btnNuevo.Text = "&Nuevo";
            this.btnNuevo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNuevo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNuevo.UseVisualStyleBackColor = true;
            this.btnNuevo.Click += new System.EventHandler(this.btnNuevo_Click);
            // 
            // btnEditar
            // 
            this.btnEditar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEditar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnEditar.Image = ((System.Drawing.Image)(resources.GetObject("btnEditar.Image")));
            this.btnEditar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEditar.Location = new System.Drawing.Point(109, 3);
            this.btnEditar.Name = "btnEditar";
            this.btnEditar.Size = new System.Drawing.Size(126, 39);
            this.btnEditar.TabIndex = 4;
            this.btnEditar.Text = "&Editar/Ver";
            this.btnEditar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEditar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEditar.UseVisualStyleBackColor = true;
            this.btnEditar.Click += new System.EventHandler(this.btnEditar_Click);
            // 
            // btnRegresar
            // 
            this.btnRegresar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRegresar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnRegresar.Image = ((System.Drawing.Image)(resources.GetObject("btnRegresar.Image")));
            this.btnRegresar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRegresar.Location = new System.Drawing.Point(241, 3);
            this.btnRegresar.Name = "btnRegresar";
            this.btnRegresar.Size = new System.Drawing.Size(120, 39);
            this.btnRegresar.TabIndex = 1;
            this.btnRegresar.Text = "&Regresar";
            this.btnRegresar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRegresar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRegresar.UseVisualStyleBackColor = true;
            this.btnRegresar.Click += new System.EventHandler(this.btnRegresar_Click);
            // 
            // btnRefrescar
            // 
            this.btnRefrescar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefrescar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRefrescar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnRefrescar.Image = ((System.Drawing.Image)(resources.GetObject("btnRefrescar.Image")));
            this.btnRefrescar.Location = new System.Drawing.Point(367, 3);
            this.btnRefrescar.Name = "btnRefrescar";
            this.btnRefrescar.Size = new System.Drawing.Size(43, 39);
            this.btnRefrescar.TabIndex = 62;
            this.btnRefrescar.TabStop = false;
            this.btnRefrescar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRefrescar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRefrescar.UseVisualStyleBackColor = true;
            this.btnRefrescar.Click += new System.EventHandler(this.btnRefrescar_Click);
            // 
            // btnRelacionarDatosFiscalesClientes
            // 
            this.btnRelacionarDatosFiscalesClientes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRelacionarDatosFiscalesClientes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRelacionarDatosFiscalesClientes.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnRelacionarDatosFiscalesClientes.Image = ((System.Drawing.Image)(resources.GetObject("btnRelacionarDatosFiscalesClientes.Image")));
            this.btnRelacionarDatosFiscalesClientes.Location = new System.Drawing.Point(416, 3);
            this.btnRelacionarDatosFiscalesClientes.Name = "btnRelacionarDatosFiscalesClientes";
            this.btnRelacionarDatosFiscalesClientes.Size = new System.Drawing.Size(43, 39);
            this.btnRelacionarDatosFiscalesClientes.TabIndex = 63;
            this.btnRelacionarDatosFiscalesClientes.TabStop = false;
            this.btnRelacionarDatosFiscalesClientes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRelacionarDatosFiscalesClientes.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRelacionarDatosFiscalesClientes.UseVisualStyleBackColor = true;
            this.btnRelacionarDatosFiscalesClientes.Click += new System.EventHandler(this.btnRelacionarDatosFiscalesClientes_Click);
            // 
            // btnExportar
            // 
            this.btnExportar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExportar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnExportar.Image = ((System.Drawing.Image)(resources.GetObject("btnExportar.Image")));
            this.btnExportar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExportar.Location = new System.Drawing.Point(465, 3);
            this.btnExportar.Name = "btnExportar";
            this.btnExportar.Size = new System.Drawing.Size(41, 39);
            this.btnExportar.TabIndex = 64;
            this.btnExportar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExportar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnExportar.UseVisualStyleBackColor = true;
            this.btnExportar.Click += new System.EventHandler(this.btnExportar_Click);
            // 
            // dgvDatosFiscales
            // 
            this.dgvDatosFiscales.AllowUserToAddRows = false;
            this.dgvDatosFiscales.AllowUserToDeleteRows = false;
            this.dgvDatosFiscales.AllowUserToResizeColumns = false;
            this.dgvDatosFiscales.AllowUserToResizeRows = false;
            this.dgvDatosFiscales.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvDatosFiscales.BackgroundColor = System.Drawing.Color.Silver;
            this.dgvDatosFiscales.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvDatosFiscales.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            estiloEncabezados.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            estiloEncabezados.BackColor = System.Drawing.SystemColors.HotTrack;
            estiloEncabezados.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            estiloEncabezados.ForeColor = System.Drawing.Color.White;
            estiloEncabezados.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            estiloEncabezados.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            estiloEncabezados.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDatosFiscales.ColumnHeadersDefaultCellStyle = estiloEncabezados;
            this.dgvDatosFiscales.ColumnHeadersHeight = 35;
            this.dgvDatosFiscales.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvDatosFiscales.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIdDatosFiscales,
            this.colIdCliente,
            this.colRfc,
            this.colNombreRazonSocial,
            this.colCliente,
            this.colDireccion});
            this.dgvDatosFiscales.EnableHeadersVisualStyles = false;
            this.dgvDatosFiscales.Location = new System.Drawing.Point(3, 82);
            this.dgvDatosFiscales.MultiSelect = false;
            this.dgvDatosFiscales.Name = "dgvDatosFiscales";
            this.dgvDatosFiscales.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvDatosFiscales.RowHeadersVisible = false;
            estiloFilas.BackColor = System.Drawing.Color.Silver;
            estiloFilas.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            estiloFilas.ForeColor = System.Drawing.Color.Black;
            estiloFilas.SelectionBackColor = System.Drawing.Color.CadetBlue;
            estiloFilas.SelectionForeColor = System.Drawing.Color.White;
            this.dgvDatosFiscales.RowsDefaultCellStyle = estiloFilas;
            this.dgvDatosFiscales.RowTemplate.Height = 24;
            this.dgvDatosFiscales.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDatosFiscales.Size = new System.Drawing.Size(1279, 487);
            this.dgvDatosFiscales.TabIndex = 26;
            this.dgvDatosFiscales.TabStop = false;
            this.dgvDatosFiscales.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvDatosFiscales_CellBeginEdit);
            this.dgvDatosFiscales.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDatosFiscales_CellEndEdit);
            this.dgvDatosFiscales.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvDatosFiscales_DataError);
            this.dgvDatosFiscales.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvMunicipios_KeyDown);
            this.dgvDatosFiscales.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dgvDatosFiscales_MouseClick);
            this.dgvDatosFiscales.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dgvDatosFiscales_MouseDoubleClick);
            // 
            // colIdDatosFiscales
            // 
            this.colIdDatosFiscales.DataPropertyName = "idDatosFiscales";
            this.colIdDatosFiscales.HeaderText = "Código";
            this.colIdDatosFiscales.Name = "colIdDatosFiscales";
            this.colIdDatosFiscales.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIdDatosFiscales.Width = 150;
            // 
            // colIdCliente
            // 
            this.colIdCliente.DataPropertyName = "idCliente";
            this.colIdCliente.HeaderText = "idCliente";
            this.colIdCliente.Name = "colIdCliente";
            this.colIdCliente.ReadOnly = true;
            this.colIdCliente.Visible = false;
            // 
            // colRfc
            // 
            this.colRfc.DataPropertyName = "rfc";
            this.colRfc.HeaderText = "RFC";
            this.colRfc.Name = "colRfc";
            this.colRfc.ReadOnly = true;
            this.colRfc.Width = 130;
            // 
            // colNombreRazonSocial
            // 
            this.colNombreRazonSocial.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colNombreRazonSocial.DataPropertyName = "nombreRazonSocial";
            this.colNombreRazonSocial.HeaderText = "Razón Social";
            this.colNombreRazonSocial.Name = "colNombreRazonSocial";
            this.colNombreRazonSocial.ReadOnly = true;
            this.colNombreRazonSocial.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colCliente
            // 
            this.colCliente.DataPropertyName = "cliente";
            this.colCliente.HeaderText = "Cliente";
            this.colCliente.Name = "colCliente";
            this.colCliente.ReadOnly = true;
            this.colCliente.Width = 300;
            // 
            // colDireccion
            // 
            this.colDireccion.DataPropertyName = "direccion";
            this.colDireccion.HeaderText = "Dirección";
            this.colDireccion.Name = "colDireccion";
            this.colDireccion.ReadOnly = true;
            this.colDireccion.Width = 400;
            // 
            // txtFiltro
            // 
            this.txtFiltro.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.txtFiltro.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFiltro.Location = new System.Drawing.Point(3, 51);
            this.txtFiltro.MaxLength = 150;
            this.txtFiltro.Name = "txtFiltro";
            this.txtFiltro.Size = new System.Drawing.Size(1192, 29);
            this.txtFiltro.TabIndex = 0;
            this.txtFiltro.TextChanged += new System.EventHandler(this.txtFiltro_TextChanged);
            this.txtFiltro.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFiltro_KeyDown);
            // 
            // lblNumeroRegistros
            // 
            this.lblNumeroRegistros.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNumeroRegistros.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNumeroRegistros.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F);
            this.lblNumeroRegistros.Location = new System.Drawing.Point(1196, 51);
            this.lblNumeroRegistros.Name = "lblNumeroRegistros";
            this.lblNumeroRegistros.Size = new System.Drawing.Size(86, 29);
            this.lblNumeroRegistros.TabIndex = 106;
            this.lblNumeroRegistros.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnDesligarCliente
            // 
            this.btnDesligarCliente.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDesligarCliente.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDesligarCliente.Enabled = false;
            this.btnDesligarCliente.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnDesligarCliente.Image = ((System.Drawing.Image)(resources.GetObject("btnDesligarCliente.Image")));
            this.btnDesligarCliente.Location = new System.Drawing.Point(512, 3);
            this.btnDesligarCliente.Name = "btnDesligarCliente";
            this.btnDesligarCliente.Size = new System.Drawing.Size(43, 39);
            this.btnDesligarCliente.TabIndex = 65;
            this.btnDesligarCliente.TabStop = false;
            this.btnDesligarCliente.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDesligarCliente.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDesligarCliente.UseVisualStyleBackColor = true;
            this.btnDesligarCliente.Click += new System.EventHandler(this.btnDesligarCliente_Click);
            // 
            // frmCatalogoDatosFiscales
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1290, 585);
            this.Controls.Add(this.lblNumeroRegistros);
            this.Controls.Add(this.txtFiltro);
            this.Controls.Add(this.dgvDatosFiscales);
            this.Controls.Add(this.layoutBotones);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCatalogoDatosFiscales";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Datos Fiscales";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCatalogoDatosFiscales_FormClosing);
            this.Load += new System.EventHandler(this.frmCatalogoDatosFiscales_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmCatalogoDatosFiscales_KeyDown);
            this.layoutBotones.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDatosFiscales)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.FlowLayoutPanel layoutBotones;
        private System.Windows.Forms.DataGridView dgvDatosFiscales;
        private System.Windows.Forms.TextBox txtFiltro;
        public System.Windows.Forms.Button btnRegresar;
        private System.Windows.Forms.Button btnNuevo;
        private System.Windows.Forms.Button btnEditar;
        private System.Windows.Forms.Label lblNumeroRegistros;
        private System.Windows.Forms.Button btnRefrescar;
        private System.Windows.Forms.Button btnRelacionarDatosFiscalesClientes;
        private System.Windows.Forms.Button btnExportar;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdDatosFiscales;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdCliente;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRfc;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNombreRazonSocial;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCliente;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDireccion;
        private System.Windows.Forms.Button btnDesligarCliente;
    }
}
