namespace Presentation.Formularios
{
    partial class frmOrdenesTaller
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
            this.lblFechaInicio = new System.Windows.Forms.Label();
            this.dtpFechaInicio = new System.Windows.Forms.DateTimePicker();
            this.lblFechaFin = new System.Windows.Forms.Label();
            this.dtpFechaFin = new System.Windows.Forms.DateTimePicker();
            this.chkCerradas = new System.Windows.Forms.CheckBox();
            this.btnRefrescar = new System.Windows.Forms.Button();
            this.btnServicioRapido = new System.Windows.Forms.Button();
            this.btnNueva = new System.Windows.Forms.Button();
            this.lblFiltro = new System.Windows.Forms.Label();
            this.txtFiltro = new System.Windows.Forms.TextBox();
            this.dgvOrdenes = new System.Windows.Forms.DataGridView();
            this.colIdOrdenTaller = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colConsecutivo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFechaOrden = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCamion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTipoOrden = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEstatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colObservaciones = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUsuarioCreacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrdenes)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFechaInicio
            // 
            this.lblFechaInicio.AutoSize = true;
            this.lblFechaInicio.Location = new System.Drawing.Point(12, 20);
            this.lblFechaInicio.Name = "lblFechaInicio";
            this.lblFechaInicio.Size = new System.Drawing.Size(30, 15);
            this.lblFechaInicio.TabIndex = 0;
            this.lblFechaInicio.Text = "Del:";
            // 
            // dtpFechaInicio
            // 
            this.dtpFechaInicio.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFechaInicio.Location = new System.Drawing.Point(45, 16);
            this.dtpFechaInicio.Name = "dtpFechaInicio";
            this.dtpFechaInicio.Size = new System.Drawing.Size(110, 20);
            this.dtpFechaInicio.TabIndex = 1;
            // 
            // lblFechaFin
            // 
            this.lblFechaFin.AutoSize = true;
            this.lblFechaFin.Location = new System.Drawing.Point(165, 20);
            this.lblFechaFin.Name = "lblFechaFin";
            this.lblFechaFin.Size = new System.Drawing.Size(25, 15);
            this.lblFechaFin.TabIndex = 2;
            this.lblFechaFin.Text = "Al:";
            // 
            // dtpFechaFin
            // 
            this.dtpFechaFin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFechaFin.Location = new System.Drawing.Point(195, 16);
            this.dtpFechaFin.Name = "dtpFechaFin";
            this.dtpFechaFin.Size = new System.Drawing.Size(110, 20);
            this.dtpFechaFin.TabIndex = 3;
            // 
            // chkCerradas
            // 
            this.chkCerradas.Location = new System.Drawing.Point(320, 17);
            this.chkCerradas.Name = "chkCerradas";
            this.chkCerradas.Size = new System.Drawing.Size(90, 20);
            this.chkCerradas.TabIndex = 4;
            this.chkCerradas.Text = "Cerradas";
            this.chkCerradas.UseVisualStyleBackColor = true;
            // 
            // btnRefrescar
            // 
            this.btnRefrescar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRefrescar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnRefrescar.Location = new System.Drawing.Point(420, 8);
            this.btnRefrescar.Name = "btnRefrescar";
            this.btnRefrescar.Size = new System.Drawing.Size(110, 36);
            this.btnRefrescar.TabIndex = 5;
            this.btnRefrescar.Text = "&Refrescar";
            this.btnRefrescar.UseVisualStyleBackColor = true;
            this.btnRefrescar.Click += new System.EventHandler(this.btnRefrescar_Click);
            // 
            // btnServicioRapido
            // 
            this.btnServicioRapido.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnServicioRapido.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnServicioRapido.Location = new System.Drawing.Point(572, 8);
            this.btnServicioRapido.Name = "btnServicioRapido";
            this.btnServicioRapido.Size = new System.Drawing.Size(130, 36);
            this.btnServicioRapido.TabIndex = 6;
            this.btnServicioRapido.Text = "&Servicio Rápido";
            this.btnServicioRapido.UseVisualStyleBackColor = true;
            this.btnServicioRapido.Click += new System.EventHandler(this.btnServicioRapido_Click);
            // 
            // btnNueva
            // 
            this.btnNueva.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNueva.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnNueva.Location = new System.Drawing.Point(712, 8);
            this.btnNueva.Name = "btnNueva";
            this.btnNueva.Size = new System.Drawing.Size(110, 36);
            this.btnNueva.TabIndex = 7;
            this.btnNueva.Text = "&Nueva";
            this.btnNueva.UseVisualStyleBackColor = true;
            this.btnNueva.Click += new System.EventHandler(this.btnNueva_Click);
            // 
            // lblFiltro
            // 
            this.lblFiltro.AutoSize = true;
            this.lblFiltro.Location = new System.Drawing.Point(12, 55);
            this.lblFiltro.Name = "lblFiltro";
            this.lblFiltro.Size = new System.Drawing.Size(50, 15);
            this.lblFiltro.TabIndex = 8;
            this.lblFiltro.Text = "Buscar:";
            // 
            // txtFiltro
            // 
            this.txtFiltro.Location = new System.Drawing.Point(70, 52);
            this.txtFiltro.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFiltro.Name = "txtFiltro";
            this.txtFiltro.Size = new System.Drawing.Size(752, 20);
            this.txtFiltro.TabIndex = 9;
            this.txtFiltro.Text = "";
            this.txtFiltro.TextChanged += new System.EventHandler(this.txtFiltro_TextChanged);
            // 
            // dgvOrdenes
            // 
            this.dgvOrdenes.AllowUserToAddRows = false;
            this.dgvOrdenes.AllowUserToDeleteRows = false;
            this.dgvOrdenes.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvOrdenes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvOrdenes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIdOrdenTaller,
            this.colConsecutivo,
            this.colFechaOrden,
            this.colCamion,
            this.colTipoOrden,
            this.colEstatus,
            this.colObservaciones,
            this.colUsuarioCreacion});
            this.dgvOrdenes.ReadOnly = true;
            this.dgvOrdenes.MultiSelect = false;
            this.dgvOrdenes.RowHeadersVisible = false;
            this.dgvOrdenes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvOrdenes.Location = new System.Drawing.Point(12, 80);
            this.dgvOrdenes.Name = "dgvOrdenes";
            this.dgvOrdenes.Size = new System.Drawing.Size(810, 428);
            this.dgvOrdenes.TabIndex = 10;
            this.dgvOrdenes.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvOrdenes_CellDoubleClick);
            // 
            // colIdOrdenTaller
            // 
            this.colIdOrdenTaller.DataPropertyName = "idOrdenTaller";
            this.colIdOrdenTaller.HeaderText = "Id";
            this.colIdOrdenTaller.Name = "colIdOrdenTaller";
            this.colIdOrdenTaller.Visible = false;
            // 
            // colConsecutivo
            // 
            this.colConsecutivo.DataPropertyName = "consecutivo";
            this.colConsecutivo.HeaderText = "Folio";
            this.colConsecutivo.Name = "colConsecutivo";
            this.colConsecutivo.DefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle { Format = "00000" };
            this.colConsecutivo.Width = 70;
            // 
            // colFechaOrden
            // 
            this.colFechaOrden.DataPropertyName = "fechaOrden";
            this.colFechaOrden.HeaderText = "Fecha";
            this.colFechaOrden.Name = "colFechaOrden";
            this.colFechaOrden.DefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle { Format = "dd/MM/yyyy" };
            this.colFechaOrden.Width = 90;
            // 
            // colCamion
            // 
            this.colCamion.DataPropertyName = "codigoCamion";
            this.colCamion.HeaderText = "Camión";
            this.colCamion.Name = "colCamion";
            this.colCamion.Width = 100;
            // 
            // colTipoOrden
            // 
            this.colTipoOrden.DataPropertyName = "tipoOrden";
            this.colTipoOrden.HeaderText = "Tipo";
            this.colTipoOrden.Name = "colTipoOrden";
            this.colTipoOrden.Width = 120;
            // 
            // colEstatus
            // 
            this.colEstatus.DataPropertyName = "estatus";
            this.colEstatus.HeaderText = "Estatus";
            this.colEstatus.Name = "colEstatus";
            this.colEstatus.Width = 150;
            // 
            // colObservaciones
            // 
            this.colObservaciones.DataPropertyName = "observaciones";
            this.colObservaciones.HeaderText = "Observaciones";
            this.colObservaciones.Name = "colObservaciones";
            this.colObservaciones.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            // 
            // colUsuarioCreacion
            // 
            this.colUsuarioCreacion.DataPropertyName = "usuarioCreacion";
            this.colUsuarioCreacion.HeaderText = "Usuario";
            this.colUsuarioCreacion.Name = "colUsuarioCreacion";
            this.colUsuarioCreacion.Width = 90;
            // 
            // frmOrdenesTaller
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(834, 520);
            this.Controls.Add(this.dgvOrdenes);
            this.Controls.Add(this.txtFiltro);
            this.Controls.Add(this.lblFiltro);
            this.Controls.Add(this.btnNueva);
            this.Controls.Add(this.btnServicioRapido);
            this.Controls.Add(this.btnRefrescar);
            this.Controls.Add(this.chkCerradas);
            this.Controls.Add(this.dtpFechaFin);
            this.Controls.Add(this.lblFechaFin);
            this.Controls.Add(this.dtpFechaInicio);
            this.Controls.Add(this.lblFechaInicio);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOrdenesTaller";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Órdenes de Trabajo";
            this.Load += new System.EventHandler(this.frmOrdenesTaller_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmOrdenesTaller_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrdenes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblFechaInicio;
        private System.Windows.Forms.DateTimePicker dtpFechaInicio;
        private System.Windows.Forms.Label lblFechaFin;
        private System.Windows.Forms.DateTimePicker dtpFechaFin;
        private System.Windows.Forms.CheckBox chkCerradas;
        private System.Windows.Forms.Button btnRefrescar;
        private System.Windows.Forms.Button btnServicioRapido;
        private System.Windows.Forms.Button btnNueva;
        private System.Windows.Forms.Label lblFiltro;
        private System.Windows.Forms.TextBox txtFiltro;
        private System.Windows.Forms.DataGridView dgvOrdenes;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdOrdenTaller;
        private System.Windows.Forms.DataGridViewTextBoxColumn colConsecutivo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFechaOrden;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCamion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTipoOrden;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEstatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colObservaciones;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUsuarioCreacion;
    }
}
