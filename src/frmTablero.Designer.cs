namespace Presentation.Formularios
{
    partial class frmTablero
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTablero));
            this.flpPedidos = new System.Windows.Forms.FlowLayoutPanel();
            this.panelFiltro = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.chkOcultarTerminados = new System.Windows.Forms.CheckBox();
            this.txtFechaInicio = new System.Windows.Forms.DateTimePicker();
            this.btnRefrescar = new System.Windows.Forms.Button();
            this.lblNumeroRegistros = new System.Windows.Forms.Label();
            this.txtFiltro = new System.Windows.Forms.TextBox();
            this.panelPrincipal = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panelFiltro.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panelPrincipal.SuspendLayout();
            this.panel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // flpPedidos
            // 
            this.flpPedidos.AutoScroll = true;
            this.flpPedidos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpPedidos.Location = new System.Drawing.Point(0, 0);
            this.flpPedidos.Name = "flpPedidos";
            this.flpPedidos.Size = new System.Drawing.Size(1246, 594);
            this.flpPedidos.TabIndex = 7;
            // 
            // panelFiltro
            // 
            this.panelFiltro.Controls.Add(this.panel6);
            this.panelFiltro.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFiltro.Location = new System.Drawing.Point(0, 0);
            this.panelFiltro.Name = "panelFiltro";
            this.panelFiltro.Size = new System.Drawing.Size(1246, 52);
            this.panelFiltro.TabIndex = 8;
            // 
            // panel5
            // 
            this.panel5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel5.Controls.Add(this.chkOcultarTerminados);
            this.panel5.Location = new System.Drawing.Point(758, 9);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(155, 31);
            this.panel5.TabIndex = 141;
            // 
            // chkOcultarTerminados
            // 
            this.chkOcultarTerminados.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkOcultarTerminados.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkOcultarTerminados.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.chkOcultarTerminados.Location = new System.Drawing.Point(0, 0);
            this.chkOcultarTerminados.Name = "chkOcultarTerminados";
            this.chkOcultarTerminados.Size = new System.Drawing.Size(155, 31);
            this.chkOcultarTerminados.TabIndex = 11;
            this.chkOcultarTerminados.Text = "Ocultar Terminados";
            this.chkOcultarTerminados.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.chkOcultarTerminados.UseVisualStyleBackColor = true;
            // 
            // txtFechaInicio
            // 
            this.txtFechaInicio.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFechaInicio.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFechaInicio.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtFechaInicio.Location = new System.Drawing.Point(918, 5);
            this.txtFechaInicio.Name = "txtFechaInicio";
            this.txtFechaInicio.Size = new System.Drawing.Size(158, 38);
            this.txtFechaInicio.TabIndex = 1;
            this.txtFechaInicio.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFechaInicio_KeyDown);
            // 
            // btnRefrescar
            // 
            this.btnRefrescar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefrescar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRefrescar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnRefrescar.Image = ((System.Drawing.Image)(resources.GetObject("btnRefrescar.Image")));
            this.btnRefrescar.Location = new System.Drawing.Point(1082, 5);
            this.btnRefrescar.Name = "btnRefrescar";
            this.btnRefrescar.Size = new System.Drawing.Size(43, 39);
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
            this.lblNumeroRegistros.Location = new System.Drawing.Point(1128, 5);
            this.lblNumeroRegistros.Name = "lblNumeroRegistros";
            this.lblNumeroRegistros.Size = new System.Drawing.Size(103, 38);
            this.lblNumeroRegistros.TabIndex = 1;
            this.lblNumeroRegistros.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtFiltro
            // 
            this.txtFiltro.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFiltro.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.txtFiltro.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFiltro.Location = new System.Drawing.Point(3, 5);
            this.txtFiltro.Name = "txtFiltro";
            this.txtFiltro.Size = new System.Drawing.Size(749, 38);
            this.txtFiltro.TabIndex = 0;
            this.txtFiltro.TextChanged += new System.EventHandler(this.txtFiltro_TextChanged);
            // 
            // panelPrincipal
            // 
            this.panelPrincipal.Controls.Add(this.flpPedidos);
            this.panelPrincipal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPrincipal.Location = new System.Drawing.Point(0, 52);
            this.panelPrincipal.Name = "panelPrincipal";
            this.panelPrincipal.Size = new System.Drawing.Size(1246, 594);
            this.panelPrincipal.TabIndex = 9;
            // 
            // panel6
            // 
            this.panel6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panel6.Controls.Add(this.panel5);
            this.panel6.Controls.Add(this.txtFiltro);
            this.panel6.Controls.Add(this.txtFechaInicio);
            this.panel6.Controls.Add(this.lblNumeroRegistros);
            this.panel6.Controls.Add(this.btnRefrescar);
            this.panel6.Location = new System.Drawing.Point(4, 2);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(1238, 49);
            this.panel6.TabIndex = 153;
            // 
            // frmTablero
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1246, 646);
            this.Controls.Add(this.panelPrincipal);
            this.Controls.Add(this.panelFiltro);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmTablero";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Tablero de pedidos";
            this.Load += new System.EventHandler(this.frmTablero_Load);
            this.panelFiltro.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panelPrincipal.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flpPedidos;
        private System.Windows.Forms.Panel panelFiltro;
        private System.Windows.Forms.Panel panelPrincipal;
        private System.Windows.Forms.TextBox txtFiltro;
        private System.Windows.Forms.Label lblNumeroRegistros;
        private System.Windows.Forms.Button btnRefrescar;
        private System.Windows.Forms.DateTimePicker txtFechaInicio;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.CheckBox chkOcultarTerminados;
        private System.Windows.Forms.Panel panel6;
    }
}
