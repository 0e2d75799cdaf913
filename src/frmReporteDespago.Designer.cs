namespace Presentation.Formularios
{
    partial class frmReporteDespago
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Presentation.Formularios.frmReporteDespago));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvDespagos = new System.Windows.Forms.DataGridView();
            this.lblTotalRetirado = new System.Windows.Forms.Label();
            this.txtTotalRetirado = new System.Windows.Forms.TextBox();
            this.btnImprimir = new System.Windows.Forms.Button();
            this.btnRefrescar = new System.Windows.Forms.Button();
            this.layoutBotones = new System.Windows.Forms.FlowLayoutPanel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblFin = new System.Windows.Forms.Label();
            this.txtFechaFin = new System.Windows.Forms.DateTimePicker();
            this.lblInicio = new System.Windows.Forms.Label();
            this.txtFechaInicio = new System.Windows.Forms.DateTimePicker();
            this.colIdDespago = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colConsecutivo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colElemento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFechaCreacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUsuarioCreacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colConsecutivoElemento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFechaElemento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMotivo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUsuario = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDespagos)).BeginInit();
            this.layoutBotones.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvDespagos
            // 
            this.dgvDespagos.AllowUserToAddRows = false;
            this.dgvDespagos.AllowUserToDeleteRows = false;
            this.dgvDespagos.AllowUserToResizeColumns = false;
            this.dgvDespagos.AllowUserToResizeRows = false;
            this.dgvDespagos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvDespagos.BackgroundColor = System.Drawing.Color.Silver;
            this.dgvDespagos.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvDespagos.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.HotTrack;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDespagos.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvDespagos.ColumnHeadersHeight = 35;
            this.dgvDespagos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvDespagos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIdDespago,
            this.colConsecutivo,
            this.colElemento,
            this.colFechaCreacion,
            this.colUsuarioCreacion,
            this.colConsecutivoElemento,
            this.colFechaElemento,
            this.colMotivo,
            this.colUsuario});
            this.dgvDespagos.EnableHeadersVisualStyles = false;
            this.dgvDespagos.Location = new System.Drawing.Point(9, 51);
            this.dgvDespagos.MultiSelect = false;
            this.dgvDespagos.Name = "dgvDespagos";
            this.dgvDespagos.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvDespagos.RowHeadersVisible = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.CadetBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            this.dgvDespagos.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvDespagos.RowTemplate.Height = 24;
            this.dgvDespagos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDespagos.Size = new System.Drawing.Size(1088, 316);
            this.dgvDespagos.TabIndex = 49;
            this.dgvDespagos.TabStop = false;
            this.dgvDespagos.Click += new System.EventHandler(this.dgvDespagos_Click);
            // 
            // lblTotalRetirado
            // 
            this.lblTotalRetirado.AutoSize = true;
            this.lblTotalRetirado.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalRetirado.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalRetirado.Location = new System.Drawing.Point(688, 382);
            this.lblTotalRetirado.Name = "lblTotalRetirado";
            this.lblTotalRetirado.Size = new System.Drawing.Size(177, 25);
            this.lblTotalRetirado.TabIndex = 54;
            this.lblTotalRetirado.Text = "Total Despagado";
            // 
            // txtTotalRetirado
            // 
            this.txtTotalRetirado.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTotalRetirado.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.txtTotalRetirado.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTotalRetirado.Font = new System.Drawing.Font("Microsoft Sans Serif", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotalRetirado.Location = new System.Drawing.Point(870, 373);
            this.txtTotalRetirado.MaxLength = 5;
            this.txtTotalRetirado.Name = "txtTotalRetirado";
            this.txtTotalRetirado.ReadOnly = true;
            this.txtTotalRetirado.Size = new System.Drawing.Size(227, 40);
            this.txtTotalRetirado.TabIndex = 53;
            this.txtTotalRetirado.TabStop = false;
            this.txtTotalRetirado.Text = "0.00";
            this.txtTotalRetirado.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnImprimir
            // 
            this.btnImprimir.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnImprimir.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnImprimir.Image = ((System.Drawing.Image)(resources.GetObject("btnImprimir.Image")));
            this.btnImprimir.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImprimir.Location = new System.Drawing.Point(371, 3);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new System.Drawing.Size(41, 39);
            this.btnImprimir.TabIndex = 55;
            this.btnImprimir.TabStop = false;
            this.btnImprimir.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImprimir.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnImprimir.UseVisualStyleBackColor = true;
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            // 
            // btnRefrescar
            // 
            this.btnRefrescar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefrescar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRefrescar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnRefrescar.Image = ((System.Drawing.Image)(resources.GetObject("btnRefrescar.Image")));
            this.btnRefrescar.Location = new System.Drawing.Point(324, 3);
            this.btnRefrescar.Name = "btnRefrescar";
            this.btnRefrescar.Size = new System.Drawing.Size(41, 39);
            this.btnRefrescar.TabIndex = 56;
            this.btnRefrescar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRefrescar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRefrescar.UseVisualStyleBackColor = true;
            this.btnRefrescar.Click += new System.EventHandler(this.btnRefrescar_Click);
            // 
            // layoutBotones
            // 
            this.layoutBotones.Controls.Add(this.panel4);
            this.layoutBotones.Controls.Add(this.btnRefrescar);
            this.layoutBotones.Controls.Add(this.btnImprimir);
            this.layoutBotones.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutBotones.Location = new System.Drawing.Point(0, 0);
            this.layoutBotones.Name = "layoutBotones";
            this.layoutBotones.Size = new System.Drawing.Size(1109, 45);
            this.layoutBotones.TabIndex = 57;
            this.layoutBotones.TabStop = true;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lblFin);
            this.panel4.Controls.Add(this.txtFechaFin);
            this.panel4.Controls.Add(this.lblInicio);
            this.panel4.Controls.Add(this.txtFechaInicio);
            this.panel4.Location = new System.Drawing.Point(3, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(315, 39);
            this.panel4.TabIndex = 137;
            // 
            // lblFin
            // 
            this.lblFin.AutoSize = true;
            this.lblFin.BackColor = System.Drawing.Color.Transparent;
            this.lblFin.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFin.Location = new System.Drawing.Point(167, 10);
            this.lblFin.Name = "lblFin";
            this.lblFin.Size = new System.Drawing.Size(34, 20);
            this.lblFin.TabIndex = 127;
            this.lblFin.Text = "Fin";
            // 
            // txtFechaFin
            // 
            this.txtFechaFin.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.txtFechaFin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtFechaFin.Location = new System.Drawing.Point(207, 8);
            this.txtFechaFin.Name = "txtFechaFin";
            this.txtFechaFin.Size = new System.Drawing.Size(98, 24);
            this.txtFechaFin.TabIndex = 128;
            this.txtFechaFin.TabStop = false;
            // 
            // lblInicio
            // 
            this.lblInicio.AutoSize = true;
            this.lblInicio.BackColor = System.Drawing.Color.Transparent;
            this.lblInicio.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInicio.Location = new System.Drawing.Point(6, 10);
            this.lblInicio.Name = "lblInicio";
            this.lblInicio.Size = new System.Drawing.Size(52, 20);
            this.lblInicio.TabIndex = 125;
            this.lblInicio.Text = "Inicio";
            // 
            // txtFechaInicio
            // 
            this.txtFechaInicio.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.txtFechaInicio.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtFechaInicio.Location = new System.Drawing.Point(63, 8);
            this.txtFechaInicio.Name = "txtFechaInicio";
            this.txtFechaInicio.Size = new System.Drawing.Size(98, 24);
            this.txtFechaInicio.TabIndex = 126;
            this.txtFechaInicio.TabStop = false;
            // 
            // colIdDespago
            // 
            this.colIdDespago.DataPropertyName = "idDespago";
            this.colIdDespago.HeaderText = "idDespago";
            this.colIdDespago.Name = "colIdDespago";
            this.colIdDespago.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIdDespago.Visible = false;
            // 
            // colConsecutivo
            // 
            this.colConsecutivo.DataPropertyName = "Consecutivo";
            dataGridViewCellStyle3.Format = "00000";
            this.colConsecutivo.DefaultCellStyle = dataGridViewCellStyle3;
            this.colConsecutivo.HeaderText = "Folio";
            this.colConsecutivo.Name = "colConsecutivo";
            this.colConsecutivo.ReadOnly = true;
            this.colConsecutivo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colConsecutivo.Width = 70;
            // 
            // colElemento
            // 
            this.colElemento.DataPropertyName = "elemento";
            this.colElemento.HeaderText = "Elemento";
            this.colElemento.Name = "colElemento";
            this.colElemento.ReadOnly = true;
            this.colElemento.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colElemento.Width = 120;
            // 
            // colFechaCreacion
            // 
            this.colFechaCreacion.DataPropertyName = "fechaCreacion";
            this.colFechaCreacion.HeaderText = "Fecha/hora";
            this.colFechaCreacion.Name = "colFechaCreacion";
            this.colFechaCreacion.ReadOnly = true;
            this.colFechaCreacion.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFechaCreacion.Width = 150;
            // 
            // colUsuarioCreacion
            // 
            this.colUsuarioCreacion.DataPropertyName = "usuarioCreacion";
            this.colUsuarioCreacion.HeaderText = "Usuario";
            this.colUsuarioCreacion.Name = "colUsuarioCreacion";
            this.colUsuarioCreacion.ReadOnly = true;
            this.colUsuarioCreacion.Visible = false;
            // 
            // colConsecutivoElemento
            // 
            this.colConsecutivoElemento.DataPropertyName = "consecutivoElemento";
            this.colConsecutivoElemento.HeaderText = "Cons.";
            this.colConsecutivoElemento.Name = "colConsecutivoElemento";
            this.colConsecutivoElemento.ReadOnly = true;
            this.colConsecutivoElemento.Width = 70;
            // 
            // colFechaElemento
            // 
            this.colFechaElemento.DataPropertyName = "fechaElemento";
            this.colFechaElemento.HeaderText = "F. Elemento";
            this.colFechaElemento.Name = "colFechaElemento";
            this.colFechaElemento.ReadOnly = true;
            this.colFechaElemento.Width = 145;
            // 
            // colMotivo
            // 
            this.colMotivo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colMotivo.DataPropertyName = "motivo";
            this.colMotivo.HeaderText = "Motivo";
            this.colMotivo.Name = "colMotivo";
            // 
            // colUsuario
            // 
            this.colUsuario.DataPropertyName = "usuarioCreacion";
            this.colUsuario.HeaderText = "Usuario";
            this.colUsuario.Name = "colUsuario";
            this.colUsuario.ReadOnly = true;
            // 
            // frmReporteDespago
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1109, 422);
            this.Controls.Add(this.layoutBotones);
            this.Controls.Add(this.lblTotalRetirado);
            this.Controls.Add(this.txtTotalRetirado);
            this.Controls.Add(this.dgvDespagos);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmReporteDespago";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Reporte de despagos";
            this.Load += new System.EventHandler(this.frmRetiro_Load);
            this.Shown += new System.EventHandler(this.frmRetiro_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmRetiro_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDespagos)).EndInit();
            this.layoutBotones.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.DataGridView dgvDespagos;
        private System.Windows.Forms.Label lblTotalRetirado;
        private System.Windows.Forms.TextBox txtTotalRetirado;
        private System.Windows.Forms.Button btnImprimir;
        private System.Windows.Forms.Button btnRefrescar;
        private System.Windows.Forms.FlowLayoutPanel layoutBotones;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label lblFin;
        private System.Windows.Forms.DateTimePicker txtFechaFin;
        private System.Windows.Forms.Label lblInicio;
        private System.Windows.Forms.DateTimePicker txtFechaInicio;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdDespago;
        private System.Windows.Forms.DataGridViewTextBoxColumn colConsecutivo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colElemento;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFechaCreacion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUsuarioCreacion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colConsecutivoElemento;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFechaElemento;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMotivo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUsuario;
    }
}
