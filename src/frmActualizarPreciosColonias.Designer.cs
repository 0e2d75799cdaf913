namespace Presentation.Formularios
{
    partial class frmActualizarPreciosColonias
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmActualizarPreciosColonias));
            System.Windows.Forms.DataGridViewCellStyle estiloEncabezados = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estiloFilas = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estiloParametro = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estiloFlete = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estiloFleteDomingo = new System.Windows.Forms.DataGridViewCellStyle();
            this.layoutBotones = new System.Windows.Forms.FlowLayoutPanel();
            this.btnNuevo = new System.Windows.Forms.Button();
            this.btnCargarArchivo = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.cboHoja = new System.Windows.Forms.ComboBox();
            this.btnProcesar = new System.Windows.Forms.Button();
            this.dgvProductos = new System.Windows.Forms.DataGridView();
            this.colIdColonia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescripcion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMunicipio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colParametro = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFlete = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFleteDomingo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelControles = new System.Windows.Forms.Panel();
            this.flowCantidad = new System.Windows.Forms.FlowLayoutPanel();
            this.txtRegistros = new System.Windows.Forms.TextBox();
            this.lblCantidad = new System.Windows.Forms.Label();
            this.lblEstatus = new System.Windows.Forms.Label();
            this.btnGenerarFormato = new System.Windows.Forms.Button();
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
            this.layoutBotones.Controls.Add(this.btnGenerarFormato);
            this.layoutBotones.Controls.Add(this.btnCargarArchivo);
            this.layoutBotones.Controls.Add(this.panel2);
            this.layoutBotones.Controls.Add(this.btnProcesar);
            this.layoutBotones.Dock = System.Windows.Forms.DockStyle.Left;
            this.layoutBotones.Location = new System.Drawing.Point(0, 0);
            this.layoutBotones.Name = "layoutBotones";
            this.layoutBotones.Size = new System.Drawing.Size(803, 45);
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
            this.btnCargarArchivo.Location = new System.Drawing.Point(233, 3);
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
            this.panel2.Location = new System.Drawing.Point(401, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(243, 39);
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
            this.btnProcesar.Location = new System.Drawing.Point(650, 3);
            this.btnProcesar.Name = "btnProcesar";
            this.btnProcesar.Size = new System.Drawing.Size(118, 39);
            this.btnProcesar.TabIndex = 138;
            this.btnProcesar.Text = "&Procesar";
            this.btnProcesar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnProcesar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnProcesar.UseVisualStyleBackColor = true;
            this.btnProcesar.Click += new System.EventHandler(this.btnProcesar_Click);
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
            estiloEncabezados.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            estiloEncabezados.BackColor = System.Drawing.SystemColors.HotTrack;
            estiloEncabezados.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            estiloEncabezados.ForeColor = System.Drawing.Color.White;
            estiloEncabezados.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            estiloEncabezados.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            estiloEncabezados.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvProductos.ColumnHeadersDefaultCellStyle = estiloEncabezados;
            this.dgvProductos.ColumnHeadersHeight = 35;
            this.dgvProductos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvProductos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIdColonia,
            this.colDescripcion,
            this.colMunicipio,
            this.colParametro,
            this.colFlete,
            this.colFleteDomingo});
            this.dgvProductos.EnableHeadersVisualStyles = false;
            this.dgvProductos.Location = new System.Drawing.Point(3, 51);
            this.dgvProductos.Name = "dgvProductos";
            this.dgvProductos.ReadOnly = true;
            this.dgvProductos.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvProductos.RowHeadersVisible = false;
            this.dgvProductos.RowHeadersWidth = 51;
            estiloFilas.BackColor = System.Drawing.Color.Silver;
            estiloFilas.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            estiloFilas.ForeColor = System.Drawing.Color.Black;
            estiloFilas.SelectionBackColor = System.Drawing.Color.CadetBlue;
            estiloFilas.SelectionForeColor = System.Drawing.Color.White;
            this.dgvProductos.RowsDefaultCellStyle = estiloFilas;
            this.dgvProductos.RowTemplate.Height = 24;
            this.dgvProductos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvProductos.Size = new System.Drawing.Size(1127, 564);
            this.dgvProductos.TabIndex = 64;
            this.dgvProductos.TabStop = false;
            // 
            // colIdColonia
            // 
            this.colIdColonia.DataPropertyName = "idColonia";
            this.colIdColonia.HeaderText = "idColonia";
            this.colIdColonia.Name = "colIdColonia";
            this.colIdColonia.ReadOnly = true;
            this.colIdColonia.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colIdColonia.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIdColonia.Visible = false;
            this.colIdColonia.Width = 200;
            // 
            // colDescripcion
            // 
            this.colDescripcion.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDescripcion.DataPropertyName = "descripcion";
            this.colDescripcion.HeaderText = "Colonia";
            this.colDescripcion.Name = "colDescripcion";
            this.colDescripcion.ReadOnly = true;
            this.colDescripcion.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colDescripcion.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colMunicipio
            // 
            this.colMunicipio.DataPropertyName = "municipio";
            this.colMunicipio.HeaderText = "Municipio";
            this.colMunicipio.Name = "colMunicipio";
            this.colMunicipio.ReadOnly = true;
            this.colMunicipio.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colMunicipio.Width = 240;
            // 
            // colParametro
            // 
            this.colParametro.DataPropertyName = "parametro";
            estiloParametro.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            estiloParametro.Format = "C2";
            this.colParametro.DefaultCellStyle = estiloParametro;
            this.colParametro.HeaderText = "Parametro";
            this.colParametro.Name = "colParametro";
            this.colParametro.ReadOnly = true;
            this.colParametro.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colParametro.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colParametro.Width = 150;
            // 
            // colFlete
            // 
            this.colFlete.DataPropertyName = "flete";
            estiloFlete.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            estiloFlete.Format = "C2";
            this.colFlete.DefaultCellStyle = estiloFlete;
            this.colFlete.HeaderText = "Envío";
            this.colFlete.Name = "colFlete";
            this.colFlete.ReadOnly = true;
            this.colFlete.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colFlete.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFlete.Width = 150;
            // 
            // colFleteDomingo
            // 
            this.colFleteDomingo.DataPropertyName = "fleteDomingo";
            estiloFleteDomingo.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            estiloFleteDomingo.Format = "C2";
            this.colFleteDomingo.DefaultCellStyle = estiloFleteDomingo;
            this.colFleteDomingo.HeaderText = "Envio Domingo";
            this.colFleteDomingo.Name = "colFleteDomingo";
            this.colFleteDomingo.ReadOnly = true;
            this.colFleteDomingo.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colFleteDomingo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFleteDomingo.Width = 150;
            // 
            // panelControles
            // 
            this.panelControles.Controls.Add(this.flowCantidad);
            this.panelControles.Controls.Add(this.layoutBotones);
            this.panelControles.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControles.Location = new System.Drawing.Point(0, 0);
            this.panelControles.Name = "panelControles";
            this.panelControles.Size = new System.Drawing.Size(1138, 45);
            this.panelControles.TabIndex = 136;
            // 
            // flowCantidad
            // 
            this.flowCantidad.Controls.Add(this.txtRegistros);
            this.flowCantidad.Controls.Add(this.lblCantidad);
            this.flowCantidad.Dock = System.Windows.Forms.DockStyle.Right;
            this.flowCantidad.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowCantidad.Location = new System.Drawing.Point(838, 0);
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
            this.lblEstatus.Size = new System.Drawing.Size(1138, 30);
            this.lblEstatus.TabIndex = 153;
            this.lblEstatus.Text = "ESTATUS";
            this.lblEstatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblEstatus.Visible = false;
            // 
            // btnGenerarFormato
            // 
            this.btnGenerarFormato.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGenerarFormato.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnGenerarFormato.Image = ((System.Drawing.Image)(resources.GetObject("btnGenerarFormato.Image")));
            this.btnGenerarFormato.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGenerarFormato.Location = new System.Drawing.Point(50, 3);
            this.btnGenerarFormato.Name = "btnGenerarFormato";
            this.btnGenerarFormato.Size = new System.Drawing.Size(177, 39);
            this.btnGenerarFormato.TabIndex = 132;
            this.btnGenerarFormato.Text = "&Generar Formato";
            this.btnGenerarFormato.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGenerarFormato.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnGenerarFormato.UseVisualStyleBackColor = true;
            this.btnGenerarFormato.Click += new System.EventHandler(this.btnGenerarFormato_Click);
            // 
            // frmActualizarPreciosColonias
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1138, 651);
            this.Controls.Add(this.lblEstatus);
            this.Controls.Add(this.panelControles);
            this.Controls.Add(this.dgvProductos);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmActualizarPreciosColonias";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Actualización de envios";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmActualizarPrecios_FormClosing);
            this.layoutBotones.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductos)).EndInit();
            this.panelControles.ResumeLayout(false);
            this.flowCantidad.ResumeLayout(false);
            this.flowCantidad.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.FlowLayoutPanel layoutBotones;
        private System.Windows.Forms.Button btnCargarArchivo;
        private System.Windows.Forms.Button btnProcesar;
        private System.Windows.Forms.DataGridView dgvProductos;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ComboBox cboHoja;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panelControles;
        private System.Windows.Forms.FlowLayoutPanel flowCantidad;
        public System.Windows.Forms.TextBox txtRegistros;
        public System.Windows.Forms.Label lblCantidad;
        private System.Windows.Forms.Label lblEstatus;
        private System.Windows.Forms.Button btnNuevo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdColonia;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescripcion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMunicipio;
        private System.Windows.Forms.DataGridViewTextBoxColumn colParametro;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFlete;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFleteDomingo;
        private System.Windows.Forms.Button btnGenerarFormato;
    }
}
