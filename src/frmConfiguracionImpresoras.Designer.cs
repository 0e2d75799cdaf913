namespace Presentation.Formularios
{
    partial class frmConfiguracionImpresoras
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfiguracionImpresoras));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnGuardar = new System.Windows.Forms.Button();
            this.cboImpresoras = new System.Windows.Forms.ComboBox();
            this.lblImpresoras = new System.Windows.Forms.Label();
            this.dgvImpresoras = new System.Windows.Forms.DataGridView();
            this.colIdConfiguracion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTipoImpresora = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNombreImpresora = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEsTermica = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNumeroCopias = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtNombreEquipo = new System.Windows.Forms.TextBox();
            this.lblNombreEquipo = new System.Windows.Forms.Label();
            this.cboElementos = new System.Windows.Forms.ComboBox();
            this.lblElemento = new System.Windows.Forms.Label();
            this.chkEsTermica = new System.Windows.Forms.CheckBox();
            this.cboNumeroCopias = new System.Windows.Forms.ComboBox();
            this.lblNumeroCopias = new System.Windows.Forms.Label();
            this.flowBotones = new System.Windows.Forms.FlowLayoutPanel();
            this.btnEliminar = new System.Windows.Forms.Button();
            this.btnRefrescar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvImpresoras)).BeginInit();
            this.flowBotones.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnGuardar
            // 
            this.btnGuardar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGuardar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnGuardar.Image = ((System.Drawing.Image)(resources.GetObject("btnGuardar.Image")));
            this.btnGuardar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGuardar.Location = new System.Drawing.Point(3, 3);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(112, 39);
            this.btnGuardar.TabIndex = 2;
            this.btnGuardar.Text = "&Guardar";
            this.btnGuardar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGuardar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnGuardar.UseVisualStyleBackColor = true;
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            // 
            // cboImpresoras
            // 
            this.cboImpresoras.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboImpresoras.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboImpresoras.FormattingEnabled = true;
            this.cboImpresoras.Location = new System.Drawing.Point(65, 99);
            this.cboImpresoras.Name = "cboImpresoras";
            this.cboImpresoras.Size = new System.Drawing.Size(413, 24);
            this.cboImpresoras.TabIndex = 1;
            // 
            // lblImpresoras
            // 
            this.lblImpresoras.AutoSize = true;
            this.lblImpresoras.BackColor = System.Drawing.Color.Transparent;
            this.lblImpresoras.Location = new System.Drawing.Point(6, 105);
            this.lblImpresoras.Name = "lblImpresoras";
            this.lblImpresoras.Size = new System.Drawing.Size(53, 13);
            this.lblImpresoras.TabIndex = 26;
            this.lblImpresoras.Text = "Impresora";
            // 
            // dgvImpresoras
            // 
            this.dgvImpresoras.AllowUserToAddRows = false;
            this.dgvImpresoras.AllowUserToDeleteRows = false;
            this.dgvImpresoras.AllowUserToResizeColumns = false;
            this.dgvImpresoras.AllowUserToResizeRows = false;
            this.dgvImpresoras.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvImpresoras.BackgroundColor = System.Drawing.Color.Silver;
            this.dgvImpresoras.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvImpresoras.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.HotTrack;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvImpresoras.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvImpresoras.ColumnHeadersHeight = 35;
            this.dgvImpresoras.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvImpresoras.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIdConfiguracion,
            this.colTipoImpresora,
            this.colNombreImpresora,
            this.colEsTermica,
            this.colNumeroCopias});
            this.dgvImpresoras.EnableHeadersVisualStyles = false;
            this.dgvImpresoras.Location = new System.Drawing.Point(9, 142);
            this.dgvImpresoras.MultiSelect = false;
            this.dgvImpresoras.Name = "dgvImpresoras";
            this.dgvImpresoras.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvImpresoras.RowHeadersVisible = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.CadetBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            this.dgvImpresoras.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvImpresoras.RowTemplate.Height = 24;
            this.dgvImpresoras.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvImpresoras.Size = new System.Drawing.Size(586, 409);
            this.dgvImpresoras.TabIndex = 0;
            this.dgvImpresoras.TabStop = false;
            this.dgvImpresoras.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvImpresoras_CellMouseDoubleClick);
            // 
            // colIdConfiguracion
            // 
            this.colIdConfiguracion.DataPropertyName = "idConfiguracion";
            this.colIdConfiguracion.HeaderText = "idConfiguracion";
            this.colIdConfiguracion.Name = "colIdConfiguracion";
            this.colIdConfiguracion.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIdConfiguracion.Visible = false;
            // 
            // colTipoImpresora
            // 
            this.colTipoImpresora.DataPropertyName = "elementoImpresion";
            this.colTipoImpresora.HeaderText = "Elemento";
            this.colTipoImpresora.Name = "colTipoImpresora";
            this.colTipoImpresora.ReadOnly = true;
            this.colTipoImpresora.Width = 160;
            // 
            // colNombreImpresora
            // 
            this.colNombreImpresora.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colNombreImpresora.DataPropertyName = "nombreImpresora";
            this.colNombreImpresora.HeaderText = "Impresora";
            this.colNombreImpresora.Name = "colNombreImpresora";
            this.colNombreImpresora.ReadOnly = true;
            this.colNombreImpresora.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colEsTermica
            // 
            this.colEsTermica.DataPropertyName = "esTermicaTexto";
            this.colEsTermica.HeaderText = "Térmica";
            this.colEsTermica.Name = "colEsTermica";
            this.colEsTermica.ReadOnly = true;
            this.colEsTermica.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colNumeroCopias
            // 
            this.colNumeroCopias.DataPropertyName = "numeroCopias";
            this.colNumeroCopias.HeaderText = "Copias";
            this.colNumeroCopias.Name = "colNumeroCopias";
            this.colNumeroCopias.ReadOnly = true;
            this.colNumeroCopias.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colNumeroCopias.Width = 75;
            // 
            // txtNombreEquipo
            // 
            this.txtNombreEquipo.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtNombreEquipo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtNombreEquipo.Location = new System.Drawing.Point(9, 65);
            this.txtNombreEquipo.MaxLength = 14;
            this.txtNombreEquipo.Name = "txtNombreEquipo";
            this.txtNombreEquipo.ReadOnly = true;
            this.txtNombreEquipo.Size = new System.Drawing.Size(236, 24);
            this.txtNombreEquipo.TabIndex = 0;
            this.txtNombreEquipo.TabStop = false;
            // 
            // lblNombreEquipo
            // 
            this.lblNombreEquipo.AutoSize = true;
            this.lblNombreEquipo.BackColor = System.Drawing.Color.Transparent;
            this.lblNombreEquipo.Location = new System.Drawing.Point(6, 49);
            this.lblNombreEquipo.Name = "lblNombreEquipo";
            this.lblNombreEquipo.Size = new System.Drawing.Size(80, 13);
            this.lblNombreEquipo.TabIndex = 29;
            this.lblNombreEquipo.Text = "Nombre Equipo";
            // 
            // cboElementos
            // 
            this.cboElementos.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboElementos.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboElementos.FormattingEnabled = true;
            this.cboElementos.Location = new System.Drawing.Point(251, 65);
            this.cboElementos.Name = "cboElementos";
            this.cboElementos.Size = new System.Drawing.Size(227, 24);
            this.cboElementos.TabIndex = 0;
            this.cboElementos.SelectedIndexChanged += new System.EventHandler(this.cboElementos_SelectedIndexChanged);
            // 
            // lblElemento
            // 
            this.lblElemento.AutoSize = true;
            this.lblElemento.BackColor = System.Drawing.Color.Transparent;
            this.lblElemento.Location = new System.Drawing.Point(248, 49);
            this.lblElemento.Name = "lblElemento";
            this.lblElemento.Size = new System.Drawing.Size(51, 13);
            this.lblElemento.TabIndex = 31;
            this.lblElemento.Text = "Elemento";
            // 
            // chkEsTermica
            // 
            this.chkEsTermica.AutoSize = true;
            this.chkEsTermica.BackColor = System.Drawing.Color.Transparent;
            this.chkEsTermica.Checked = true;
            this.chkEsTermica.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEsTermica.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkEsTermica.Font = new System.Drawing.Font("Arial Black", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkEsTermica.Location = new System.Drawing.Point(484, 98);
            this.chkEsTermica.Name = "chkEsTermica";
            this.chkEsTermica.Size = new System.Drawing.Size(119, 26);
            this.chkEsTermica.TabIndex = 3;
            this.chkEsTermica.TabStop = false;
            this.chkEsTermica.Text = "Es térmica";
            this.chkEsTermica.UseVisualStyleBackColor = false;
            // 
            // cboNumeroCopias
            // 
            this.cboNumeroCopias.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboNumeroCopias.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboNumeroCopias.FormattingEnabled = true;
            this.cboNumeroCopias.Location = new System.Drawing.Point(484, 65);
            this.cboNumeroCopias.Name = "cboNumeroCopias";
            this.cboNumeroCopias.Size = new System.Drawing.Size(111, 24);
            this.cboNumeroCopias.TabIndex = 32;
            // 
            // lblNumeroCopias
            // 
            this.lblNumeroCopias.AutoSize = true;
            this.lblNumeroCopias.BackColor = System.Drawing.Color.Transparent;
            this.lblNumeroCopias.Location = new System.Drawing.Point(481, 49);
            this.lblNumeroCopias.Name = "lblNumeroCopias";
            this.lblNumeroCopias.Size = new System.Drawing.Size(78, 13);
            this.lblNumeroCopias.TabIndex = 33;
            this.lblNumeroCopias.Text = "Numero copias";
            // 
            // flowBotones
            // 
            this.flowBotones.Controls.Add(this.btnGuardar);
            this.flowBotones.Controls.Add(this.btnEliminar);
            this.flowBotones.Controls.Add(this.btnRefrescar);
            this.flowBotones.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowBotones.Location = new System.Drawing.Point(0, 0);
            this.flowBotones.Name = "flowBotones";
            this.flowBotones.Size = new System.Drawing.Size(607, 45);
            this.flowBotones.TabIndex = 139;
            this.flowBotones.TabStop = true;
            // 
            // btnEliminar
            // 
            this.btnEliminar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEliminar.Enabled = false;
            this.btnEliminar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnEliminar.Image = ((System.Drawing.Image)(resources.GetObject("btnEliminar.Image")));
            this.btnEliminar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEliminar.Location = new System.Drawing.Point(121, 3);
            this.btnEliminar.Name = "btnEliminar";
            this.btnEliminar.Size = new System.Drawing.Size(115, 39);
            this.btnEliminar.TabIndex = 7;
            this.btnEliminar.TabStop = false;
            this.btnEliminar.Text = "Eliminar";
            this.btnEliminar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEliminar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEliminar.UseVisualStyleBackColor = true;
            this.btnEliminar.Click += new System.EventHandler(this.btnEliminar_Click);
            // 
            // btnRefrescar
            // 
            this.btnRefrescar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefrescar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRefrescar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnRefrescar.Image = ((System.Drawing.Image)(resources.GetObject("btnRefrescar.Image")));
            this.btnRefrescar.Location = new System.Drawing.Point(242, 3);
            this.btnRefrescar.Name = "btnRefrescar";
            this.btnRefrescar.Size = new System.Drawing.Size(43, 39);
            this.btnRefrescar.TabIndex = 108;
            this.btnRefrescar.TabStop = false;
            this.btnRefrescar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRefrescar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRefrescar.UseVisualStyleBackColor = true;
            this.btnRefrescar.Click += new System.EventHandler(this.btnRefrescar_Click);
            // 
            // frmConfiguracionImpresoras
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(607, 563);
            this.Controls.Add(this.flowBotones);
            this.Controls.Add(this.cboNumeroCopias);
            this.Controls.Add(this.lblNumeroCopias);
            this.Controls.Add(this.chkEsTermica);
            this.Controls.Add(this.cboElementos);
            this.Controls.Add(this.lblElemento);
            this.Controls.Add(this.txtNombreEquipo);
            this.Controls.Add(this.lblNombreEquipo);
            this.Controls.Add(this.dgvImpresoras);
            this.Controls.Add(this.cboImpresoras);
            this.Controls.Add(this.lblImpresoras);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConfiguracionImpresoras";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Configuración de Impresoras";
            this.Load += new System.EventHandler(this.frmConfiguracionImpresoras_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmConfiguracionImpresoras_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvImpresoras)).EndInit();
            this.flowBotones.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnGuardar;
        private System.Windows.Forms.ComboBox cboImpresoras;
        private System.Windows.Forms.Label lblImpresoras;
        private System.Windows.Forms.DataGridView dgvImpresoras;
        private System.Windows.Forms.TextBox txtNombreEquipo;
        private System.Windows.Forms.Label lblNombreEquipo;
        private System.Windows.Forms.ComboBox cboElementos;
        private System.Windows.Forms.Label lblElemento;
        private System.Windows.Forms.CheckBox chkEsTermica;
        private System.Windows.Forms.ComboBox cboNumeroCopias;
        private System.Windows.Forms.Label lblNumeroCopias;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdConfiguracion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTipoImpresora;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNombreImpresora;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEsTermica;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNumeroCopias;
        private System.Windows.Forms.FlowLayoutPanel flowBotones;
        private System.Windows.Forms.Button btnEliminar;
        private System.Windows.Forms.Button btnRefrescar;
    }
}
