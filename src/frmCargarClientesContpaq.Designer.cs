namespace Presentation.Formularios
{
    partial class frmCargarClientesContpaq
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCargarClientesContpaq));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.layoutBotones = new System.Windows.Forms.FlowLayoutPanel();
            this.btnNuevo = new System.Windows.Forms.Button();
            this.btnCargarArchivo = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.cboHoja = new System.Windows.Forms.ComboBox();
            this.btnProcesar = new System.Windows.Forms.Button();
            this.btnExportar = new System.Windows.Forms.Button();
            this.dgvProductos = new System.Windows.Forms.DataGridView();
            this.panelControles = new System.Windows.Forms.Panel();
            this.flowCantidad = new System.Windows.Forms.FlowLayoutPanel();
            this.txtRegistros = new System.Windows.Forms.TextBox();
            this.lblCantidad = new System.Windows.Forms.Label();
            this.lblEstatus = new System.Windows.Forms.Label();
            this.colMensaje = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRazonSocial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRfc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIdEstado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIdCiudad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIdMunicipio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCodigoPostal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIdColonia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCalle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNumExterior = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNumInterior = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTelefono = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCorreo1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCorreo2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCorreo3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUsoCfdi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRegimenFiscal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.layoutBotones.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductos)).BeginInit();
            this.panelControles.SuspendLayout();
            this.flowCantidad.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutBotones
            // 
            this.layoutBotones.Controls.Add(this.btnNuevo);
            this.layoutBotones.Controls.Add(this.btnCargarArchivo);
            this.layoutBotones.Controls.Add(this.panel2);
            this.layoutBotones.Controls.Add(this.btnProcesar);
            this.layoutBotones.Controls.Add(this.btnExportar);
            this.layoutBotones.Dock = System.Windows.Forms.DockStyle.Left;
            this.layoutBotones.Location = new System.Drawing.Point(0, 0);
            this.layoutBotones.Name = "layoutBotones";
            this.layoutBotones.Size = new System.Drawing.Size(648, 45);
            this.layoutBotones.TabIndex = 0;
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
            this.btnNuevo.Size = new System.Drawing.Size(41, 39);
            this.btnNuevo.TabIndex = 137;
            this.btnNuevo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNuevo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNuevo.UseVisualStyleBackColor = true;
            this.btnNuevo.Click += new System.EventHandler(this.btnNuevo_Click);
            // 
            // btnCargarArchivo
            // 
            this.btnCargarArchivo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCargarArchivo.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnCargarArchivo.Image = ((System.Drawing.Image)(resources.GetObject("btnCargarArchivo.Image")));
            this.btnCargarArchivo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCargarArchivo.Location = new System.Drawing.Point(50, 3);
            this.btnCargarArchivo.Name = "btnCargarArchivo";
            this.btnCargarArchivo.Size = new System.Drawing.Size(162, 39);
            this.btnCargarArchivo.TabIndex = 137;
            this.btnCargarArchivo.Text = "&Cargar Archivo";
            this.btnCargarArchivo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCargarArchivo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCargarArchivo.UseVisualStyleBackColor = true;
            this.btnCargarArchivo.Click += new System.EventHandler(this.btnCargarArchivo_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.cboHoja);
            this.panel2.Location = new System.Drawing.Point(218, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(250, 39);
            this.panel2.TabIndex = 139;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(10, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(46, 20);
            this.label4.TabIndex = 127;
            this.label4.Text = "Hoja";
            // 
            // cboHoja
            // 
            this.cboHoja.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboHoja.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboHoja.FormattingEnabled = true;
            this.cboHoja.Location = new System.Drawing.Point(62, 8);
            this.cboHoja.Name = "cboHoja";
            this.cboHoja.Size = new System.Drawing.Size(175, 24);
            this.cboHoja.TabIndex = 79;
            this.cboHoja.TabStop = false;
            this.cboHoja.SelectedIndexChanged += new System.EventHandler(this.cboHoja_SelectedIndexChanged);
            // 
            // btnProcesar
            // 
            this.btnProcesar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnProcesar.Enabled = false;
            this.btnProcesar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnProcesar.Image = ((System.Drawing.Image)(resources.GetObject("btnProcesar.Image")));
            this.btnProcesar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnProcesar.Location = new System.Drawing.Point(474, 3);
            this.btnProcesar.Name = "btnProcesar";
            this.btnProcesar.Size = new System.Drawing.Size(118, 39);
            this.btnProcesar.TabIndex = 138;
            this.btnProcesar.Text = "&Procesar";
            this.btnProcesar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnProcesar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnProcesar.UseVisualStyleBackColor = true;
            this.btnProcesar.Click += new System.EventHandler(this.btnProcesar_Click);
            // 
            // btnExportar
            // 
            this.btnExportar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExportar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnExportar.Image = ((System.Drawing.Image)(resources.GetObject("btnExportar.Image")));
            this.btnExportar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExportar.Location = new System.Drawing.Point(598, 3);
            this.btnExportar.Name = "btnExportar";
            this.btnExportar.Size = new System.Drawing.Size(41, 39);
            this.btnExportar.TabIndex = 140;
            this.btnExportar.Tag = "";
            this.btnExportar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExportar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnExportar.UseVisualStyleBackColor = true;
            this.btnExportar.Click += new System.EventHandler(this.btnExportar_Click);
            // 
            // dgvProductos
            // 
            this.dgvProductos.AllowUserToAddRows = false;
            this.dgvProductos.AllowUserToDeleteRows = false;
            this.dgvProductos.AllowUserToResizeColumns = false;
            this.dgvProductos.AllowUserToResizeRows = false;
            this.dgvProductos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvProductos.BackgroundColor = System.Drawing.Color.Silver;
            this.dgvProductos.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvProductos.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvProductos.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.HotTrack;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvProductos.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvProductos.ColumnHeadersHeight = 35;
            this.dgvProductos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvProductos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colMensaje,
            this.colRazonSocial,
            this.colRfc,
            this.colIdEstado,
            this.colIdCiudad,
            this.colIdMunicipio,
            this.colCodigoPostal,
            this.colIdColonia,
            this.colCalle,
            this.colNumExterior,
            this.colNumInterior,
            this.colTelefono,
            this.colCorreo1,
            this.colCorreo2,
            this.colCorreo3,
            this.colUsoCfdi,
            this.colRegimenFiscal});
            this.dgvProductos.EnableHeadersVisualStyles = false;
            this.dgvProductos.Location = new System.Drawing.Point(3, 51);
            this.dgvProductos.Name = "dgvProductos";
            this.dgvProductos.ReadOnly = true;
            this.dgvProductos.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvProductos.RowHeadersVisible = false;
            this.dgvProductos.RowHeadersWidth = 51;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.CadetBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            this.dgvProductos.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvProductos.RowTemplate.Height = 24;
            this.dgvProductos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvProductos.Size = new System.Drawing.Size(1264, 564);
            this.dgvProductos.TabIndex = 64;
            this.dgvProductos.TabStop = false;
            // 
            // panelControles
            // 
            this.panelControles.Controls.Add(this.flowCantidad);
            this.panelControles.Controls.Add(this.layoutBotones);
            this.panelControles.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControles.Location = new System.Drawing.Point(0, 0);
            this.panelControles.Name = "panelControles";
            this.panelControles.Size = new System.Drawing.Size(1275, 45);
            this.panelControles.TabIndex = 136;
            // 
            // flowCantidad
            // 
            this.flowCantidad.Controls.Add(this.txtRegistros);
            this.flowCantidad.Controls.Add(this.lblCantidad);
            this.flowCantidad.Dock = System.Windows.Forms.DockStyle.Right;
            this.flowCantidad.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowCantidad.Location = new System.Drawing.Point(975, 0);
            this.flowCantidad.Name = "flowCantidad";
            this.flowCantidad.Size = new System.Drawing.Size(300, 45);
            this.flowCantidad.TabIndex = 136;
            this.flowCantidad.TabStop = true;
            // 
            // txtRegistros
            // 
            this.txtRegistros.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRegistros.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.txtRegistros.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRegistros.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRegistros.Location = new System.Drawing.Point(180, 3);
            this.txtRegistros.Margin = new System.Windows.Forms.Padding(3, 3, 6, 3);
            this.txtRegistros.MaxLength = 40;
            this.txtRegistros.Name = "txtRegistros";
            this.txtRegistros.Size = new System.Drawing.Size(114, 38);
            this.txtRegistros.TabIndex = 95;
            this.txtRegistros.Text = "0";
            this.txtRegistros.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblCantidad
            // 
            this.lblCantidad.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCantidad.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCantidad.Location = new System.Drawing.Point(10, 0);
            this.lblCantidad.Name = "lblCantidad";
            this.lblCantidad.Size = new System.Drawing.Size(164, 44);
            this.lblCantidad.TabIndex = 94;
            this.lblCantidad.Text = "Registros";
            this.lblCantidad.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblEstatus
            // 
            this.lblEstatus.BackColor = System.Drawing.Color.SeaGreen;
            this.lblEstatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblEstatus.Font = new System.Drawing.Font("Arial Black", 11F, System.Drawing.FontStyle.Bold);
            this.lblEstatus.ForeColor = System.Drawing.Color.White;
            this.lblEstatus.Location = new System.Drawing.Point(0, 621);
            this.lblEstatus.Name = "lblEstatus";
            this.lblEstatus.Size = new System.Drawing.Size(1275, 30);
            this.lblEstatus.TabIndex = 153;
            this.lblEstatus.Text = "ESTATUS";
            this.lblEstatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblEstatus.Visible = false;
            // 
            // colMensaje
            // 
            this.colMensaje.DataPropertyName = "mensaje";
            this.colMensaje.HeaderText = "Mensaje";
            this.colMensaje.Name = "colMensaje";
            this.colMensaje.ReadOnly = true;
            this.colMensaje.Width = 120;
            // 
            // colRazonSocial
            // 
            this.colRazonSocial.DataPropertyName = "razonsocial";
            this.colRazonSocial.HeaderText = "Razon Social";
            this.colRazonSocial.Name = "colRazonSocial";
            this.colRazonSocial.ReadOnly = true;
            this.colRazonSocial.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colRazonSocial.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colRazonSocial.Width = 200;
            // 
            // colRfc
            // 
            this.colRfc.DataPropertyName = "crfc";
            this.colRfc.HeaderText = "Rfc";
            this.colRfc.Name = "colRfc";
            this.colRfc.ReadOnly = true;
            this.colRfc.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colRfc.Width = 120;
            // 
            // colIdEstado
            // 
            this.colIdEstado.DataPropertyName = "idEstado";
            this.colIdEstado.HeaderText = "idEstado";
            this.colIdEstado.Name = "colIdEstado";
            this.colIdEstado.ReadOnly = true;
            // 
            // colIdCiudad
            // 
            this.colIdCiudad.DataPropertyName = "idCiudad";
            this.colIdCiudad.HeaderText = "idCiudad";
            this.colIdCiudad.Name = "colIdCiudad";
            this.colIdCiudad.ReadOnly = true;
            // 
            // colIdMunicipio
            // 
            this.colIdMunicipio.DataPropertyName = "idMunicipio";
            this.colIdMunicipio.HeaderText = "idMunicipio";
            this.colIdMunicipio.Name = "colIdMunicipio";
            this.colIdMunicipio.ReadOnly = true;
            // 
            // colCodigoPostal
            // 
            this.colCodigoPostal.DataPropertyName = "codigopostal";
            this.colCodigoPostal.HeaderText = "C.P.";
            this.colCodigoPostal.Name = "colCodigoPostal";
            this.colCodigoPostal.ReadOnly = true;
            // 
            // colIdColonia
            // 
            this.colIdColonia.DataPropertyName = "idColonia";
            this.colIdColonia.HeaderText = "idColonia";
            this.colIdColonia.Name = "colIdColonia";
            this.colIdColonia.ReadOnly = true;
            // 
            // colCalle
            // 
            this.colCalle.DataPropertyName = "calle";
            this.colCalle.HeaderText = "Calle";
            this.colCalle.Name = "colCalle";
            this.colCalle.ReadOnly = true;
            // 
            // colNumExterior
            // 
            this.colNumExterior.DataPropertyName = "numexterior";
            this.colNumExterior.HeaderText = "N. Exterior";
            this.colNumExterior.Name = "colNumExterior";
            this.colNumExterior.ReadOnly = true;
            // 
            // colNumInterior
            // 
            this.colNumInterior.DataPropertyName = "numinterior";
            this.colNumInterior.HeaderText = "No. Interior";
            this.colNumInterior.Name = "colNumInterior";
            this.colNumInterior.ReadOnly = true;
            // 
            // colTelefono
            // 
            this.colTelefono.DataPropertyName = "ctelefono1";
            this.colTelefono.HeaderText = "Telefono";
            this.colTelefono.Name = "colTelefono";
            this.colTelefono.ReadOnly = true;
            // 
            // colCorreo1
            // 
            this.colCorreo1.DataPropertyName = "correo1";
            this.colCorreo1.HeaderText = "Correo 1";
            this.colCorreo1.Name = "colCorreo1";
            this.colCorreo1.ReadOnly = true;
            // 
            // colCorreo2
            // 
            this.colCorreo2.DataPropertyName = "correo2";
            this.colCorreo2.HeaderText = "Correo 2";
            this.colCorreo2.Name = "colCorreo2";
            this.colCorreo2.ReadOnly = true;
            // 
            // colCorreo3
            // 
            this.colCorreo3.DataPropertyName = "correo3";
            this.colCorreo3.HeaderText = "Correo 3";
            this.colCorreo3.Name = "colCorreo3";
            this.colCorreo3.ReadOnly = true;
            // 
            // colUsoCfdi
            // 
            this.colUsoCfdi.DataPropertyName = "usocfdi";
            this.colUsoCfdi.HeaderText = "Uso";
            this.colUsoCfdi.Name = "colUsoCfdi";
            this.colUsoCfdi.ReadOnly = true;
            // 
            // colRegimenFiscal
            // 
            this.colRegimenFiscal.DataPropertyName = "regimenfiscal";
            this.colRegimenFiscal.HeaderText = "Regimen";
            this.colRegimenFiscal.Name = "colRegimenFiscal";
            this.colRegimenFiscal.ReadOnly = true;
            // 
            // frmCargarClientesContpaq
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1275, 651);
            this.Controls.Add(this.lblEstatus);
            this.Controls.Add(this.panelControles);
            this.Controls.Add(this.dgvProductos);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCargarClientesContpaq";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cargar clientes a contpaq";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmActualizarPrecios_FormClosing);
            this.Load += new System.EventHandler(this.frmCargarClientesContpaq_Load);
            this.layoutBotones.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductos)).EndInit();
            this.panelControles.ResumeLayout(false);
            this.flowCantidad.ResumeLayout(false);
            this.flowCantidad.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public Microsoft.Office.Interop.Excel.Workbook libroDeTrabajo;
        private Domain.Models.ColoniaModelo coloniaModelo = new Domain.Models.ColoniaModelo();
        private Domain.Models.ClienteModelo clienteModelo = new Domain.Models.ClienteModelo();
        private Domain.Models.ReporteModelo reporteModelo = new Domain.Models.ReporteModelo();
        private Domain.Models.EstadoModelo estadoModelo = new Domain.Models.EstadoModelo();
        private Domain.Models.MunicipioModelo municipioModelo = new Domain.Models.MunicipioModelo();
        private Domain.Models.CiudadModelo ciudadModelo = new Domain.Models.CiudadModelo();
        private Domain.Models.CatalogosFacturacionModelo catalogosFacturacionModelo = new Domain.Models.CatalogosFacturacionModelo();
        private Domain.Models.FacturaModelo facturaModelo = new Domain.Models.FacturaModelo(Common.Cache.UsuarioLoginCache.sistema, Common.Cache.UsuarioLoginCache.sucursalActual.idSucursal, null);
        private Common.Entities.MovimientoSucursal movimientoSucursal = null;
        private Common.Contpaqi.ConfiguracionContpaqi configuracion = null;
        private System.Windows.Forms.FlowLayoutPanel layoutBotones;
        private System.Windows.Forms.Button btnCargarArchivo;
        private System.Windows.Forms.Button btnProcesar;
        private System.Windows.Forms.DataGridView dgvProductos;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ComboBox cboHoja;
        private System.Windows.Forms.Label label4;
        private string nombreArchivo = "";
        private Common.Delegados.DActualizaciones dActualizaciones = new Common.Delegados.DActualizaciones();
        private System.Windows.Forms.Panel panelControles;
        private System.Windows.Forms.FlowLayoutPanel flowCantidad;
        public System.Windows.Forms.TextBox txtRegistros;
        public System.Windows.Forms.Label lblCantidad;
        private System.Windows.Forms.Label lblEstatus;
        private System.Windows.Forms.Button btnNuevo;
        private System.Windows.Forms.Button btnExportar;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMensaje;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRazonSocial;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRfc;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdEstado;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdCiudad;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdMunicipio;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCodigoPostal;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdColonia;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCalle;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNumExterior;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNumInterior;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTelefono;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCorreo1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCorreo2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCorreo3;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUsoCfdi;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRegimenFiscal;
    }
}
