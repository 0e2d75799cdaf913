namespace Presentation.Formularios
{
    partial class frmTableroNuevo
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTableroNuevo));
            this.panelFiltro = new System.Windows.Forms.Panel();
            this.btnRefrescar = new System.Windows.Forms.Button();
            this.lblNumeroRegistros = new System.Windows.Forms.Label();
            this.panelPrincipal = new System.Windows.Forms.Panel();
            this.listaQuemados = new System.Windows.Forms.ListView();
            this.colIdElemento = new System.Windows.Forms.ColumnHeader();
            this.colConsecutivo = new System.Windows.Forms.ColumnHeader();
            this.colFechaCreacion = new System.Windows.Forms.ColumnHeader();
            this.colFechaEntrega = new System.Windows.Forms.ColumnHeader();
            this.colAtiende = new System.Windows.Forms.ColumnHeader();
            this.colTipo = new System.Windows.Forms.ColumnHeader();
            this.colComentarios = new System.Windows.Forms.ColumnHeader();
            this.colEstatus = new System.Windows.Forms.ColumnHeader();
            this.colTiempoTranscurrido = new System.Windows.Forms.ColumnHeader();
            this.panelFiltro.SuspendLayout();
            this.panelPrincipal.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelFiltro
            // 
            this.panelFiltro.Controls.Add(this.btnRefrescar);
            this.panelFiltro.Controls.Add(this.lblNumeroRegistros);
            this.panelFiltro.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFiltro.Location = new System.Drawing.Point(0, 0);
            this.panelFiltro.Name = "panelFiltro";
            this.panelFiltro.Size = new System.Drawing.Size(1246, 50);
            this.panelFiltro.TabIndex = 8;
            // 
            // btnRefrescar
            // 
            this.btnRefrescar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefrescar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRefrescar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnRefrescar.Image = ((System.Drawing.Image)(resources.GetObject("btnRefrescar.Image")));
            this.btnRefrescar.Location = new System.Drawing.Point(1085, 6);
            this.btnRefrescar.Name = "btnRefrescar";
            this.btnRefrescar.Size = new System.Drawing.Size(43, 38);
            this.btnRefrescar.TabIndex = 2;
            this.btnRefrescar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRefrescar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRefrescar.UseVisualStyleBackColor = true;
            this.btnRefrescar.Click += new System.EventHandler(this.btnRefrescar_Click);
            // 
            // lblNumeroRegistros
            // 
            this.lblNumeroRegistros.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNumeroRegistros.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNumeroRegistros.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumeroRegistros.Location = new System.Drawing.Point(1136, 6);
            this.lblNumeroRegistros.Name = "lblNumeroRegistros";
            this.lblNumeroRegistros.Size = new System.Drawing.Size(103, 38);
            this.lblNumeroRegistros.TabIndex = 1;
            this.lblNumeroRegistros.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelPrincipal
            // 
            this.panelPrincipal.Controls.Add(this.listaQuemados);
            this.panelPrincipal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPrincipal.Location = new System.Drawing.Point(0, 50);
            this.panelPrincipal.Name = "panelPrincipal";
            this.panelPrincipal.Size = new System.Drawing.Size(1246, 596);
            this.panelPrincipal.TabIndex = 9;
            // 
            // listaQuemados
            // 
            this.listaQuemados.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colIdElemento,
            this.colConsecutivo,
            this.colFechaCreacion,
            this.colFechaEntrega,
            this.colAtiende,
            this.colTipo,
            this.colComentarios,
            this.colEstatus,
            this.colTiempoTranscurrido});
            this.listaQuemados.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listaQuemados.FullRowSelect = true;
            this.listaQuemados.HideSelection = false;
            this.listaQuemados.Location = new System.Drawing.Point(0, 0);
            this.listaQuemados.MultiSelect = false;
            this.listaQuemados.Name = "listaQuemados";
            this.listaQuemados.Size = new System.Drawing.Size(1246, 596);
            this.listaQuemados.TabIndex = 0;
            this.listaQuemados.UseCompatibleStateImageBehavior = false;
            this.listaQuemados.View = System.Windows.Forms.View.Details;
            this.listaQuemados.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.listaQuemados_ColumnWidthChanging);
            this.listaQuemados.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listaQuemados_MouseDoubleClick);
            // 
            // colIdElemento
            // 
            this.colIdElemento.Text = "idElemento";
            this.colIdElemento.Width = 70;
            // 
            // colConsecutivo
            // 
            this.colConsecutivo.Text = "Folio";
            this.colConsecutivo.Width = 70;
            // 
            // colFechaCreacion
            // 
            this.colFechaCreacion.Text = "Fecha Creación";
            this.colFechaCreacion.Width = 140;
            // 
            // colFechaEntrega
            // 
            this.colFechaEntrega.Text = "Fecha Entrega";
            this.colFechaEntrega.Width = 140;
            // 
            // colAtiende
            // 
            this.colAtiende.Text = "Atiende";
            this.colAtiende.Width = 80;
            // 
            // colTipo
            // 
            this.colTipo.Text = "Tipo";
            this.colTipo.Width = 150;
            // 
            // colComentarios
            // 
            this.colComentarios.Text = "Comentarios";
            this.colComentarios.Width = 400;
            // 
            // colEstatus
            // 
            this.colEstatus.Text = "Estatus";
            // 
            // colTiempoTranscurrido
            // 
            this.colTiempoTranscurrido.Text = "Tiempo Transcurrido";
            this.colTiempoTranscurrido.Width = 200;
            // 
            // frmTableroNuevo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1246, 646);
            this.Controls.Add(this.panelPrincipal);
            this.Controls.Add(this.panelFiltro);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmTableroNuevo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Seguimiento a entrega de Pedidos";
            this.Load += new System.EventHandler(this.frmTablero_Load);
            this.panelFiltro.ResumeLayout(false);
            this.panelPrincipal.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelFiltro;
        private System.Windows.Forms.Panel panelPrincipal;
        private System.Windows.Forms.Label lblNumeroRegistros;
        private System.Windows.Forms.Button btnRefrescar;
        private System.Windows.Forms.ListView listaQuemados;
        private System.Windows.Forms.ColumnHeader colIdElemento;
        private System.Windows.Forms.ColumnHeader colConsecutivo;
        private System.Windows.Forms.ColumnHeader colFechaCreacion;
        private System.Windows.Forms.ColumnHeader colFechaEntrega;
        private System.Windows.Forms.ColumnHeader colAtiende;
        private System.Windows.Forms.ColumnHeader colTipo;
        private System.Windows.Forms.ColumnHeader colComentarios;
        private System.Windows.Forms.ColumnHeader colEstatus;
        private System.Windows.Forms.ColumnHeader colTiempoTranscurrido;
    }
}
