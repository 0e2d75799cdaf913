namespace Presentation.Formularios
{
    partial class frmEstructuraSelloSucursal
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEstructuraSelloSucursal));
            this.layoutBotones = new System.Windows.Forms.FlowLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblSucursal = new System.Windows.Forms.Label();
            this.cboSucursal = new System.Windows.Forms.ComboBox();
            this.btnAnterior = new System.Windows.Forms.Button();
            this.btnSiguiente = new System.Windows.Forms.Button();
            this.btnSubirArchivo = new System.Windows.Forms.Button();
            this.btnAgregaCarpeta = new System.Windows.Forms.Button();
            this.btnRenombrar = new System.Windows.Forms.Button();
            this.btnAvance = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblProgreso = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.panel3 = new System.Windows.Forms.Panel();
            this.txtFiltro = new System.Windows.Forms.TextBox();
            this.tvEstructura = new System.Windows.Forms.TreeView();
            this.listViewArchivos = new System.Windows.Forms.ListView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panelPrincipal = new System.Windows.Forms.Panel();
            this.panelCentro = new System.Windows.Forms.Panel();
            this.panelBody = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panelFiltro = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.listFiltro = new System.Windows.Forms.ListView();
            this.panelIzquierdo = new System.Windows.Forms.Panel();
            this.panelDirectorio = new System.Windows.Forms.Panel();
            this.txtRutaLogica = new System.Windows.Forms.TextBox();
            this.txtRuta = new System.Windows.Forms.TextBox();
            this.btnEliminarArchivo = new System.Windows.Forms.Button();
            this.layoutBotones.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panelPrincipal.SuspendLayout();
            this.panelCentro.SuspendLayout();
            this.panelBody.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panelFiltro.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panelIzquierdo.SuspendLayout();
            this.panelDirectorio.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutBotones
            // 
            this.layoutBotones.Controls.Add(this.panel2);
            this.layoutBotones.Controls.Add(this.btnAnterior);
            this.layoutBotones.Controls.Add(this.btnSiguiente);
            this.layoutBotones.Controls.Add(this.btnSubirArchivo);
            this.layoutBotones.Controls.Add(this.btnAgregaCarpeta);
            this.layoutBotones.Controls.Add(this.btnRenombrar);
            this.layoutBotones.Controls.Add(this.btnAvance);
            this.layoutBotones.Controls.Add(this.btnEliminarArchivo);
            this.layoutBotones.Controls.Add(this.panel1);
            this.layoutBotones.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutBotones.Location = new System.Drawing.Point(0, 0);
            this.layoutBotones.Name = "layoutBotones";
            this.layoutBotones.Size = new System.Drawing.Size(1238, 45);
            this.layoutBotones.TabIndex = 0;
            this.layoutBotones.TabStop = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblSucursal);
            this.panel2.Controls.Add(this.cboSucursal);
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(291, 39);
            this.panel2.TabIndex = 135;
            // 
            // lblSucursal
            // 
            this.lblSucursal.AutoSize = true;
            this.lblSucursal.BackColor = System.Drawing.Color.Transparent;
            this.lblSucursal.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSucursal.Location = new System.Drawing.Point(7, 9);
            this.lblSucursal.Name = "lblSucursal";
            this.lblSucursal.Size = new System.Drawing.Size(79, 20);
            this.lblSucursal.TabIndex = 126;
            this.lblSucursal.Text = "Sucursal";
            // 
            // cboSucursal
            // 
            this.cboSucursal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSucursal.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboSucursal.FormattingEnabled = true;
            this.cboSucursal.Location = new System.Drawing.Point(92, 8);
            this.cboSucursal.Name = "cboSucursal";
            this.cboSucursal.Size = new System.Drawing.Size(170, 24);
            this.cboSucursal.TabIndex = 12;
            // 
            // btnAnterior
            // 
            this.btnAnterior.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAnterior.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnAnterior.Image = ((System.Drawing.Image)(resources.GetObject("btnAnterior.Image")));
            this.btnAnterior.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAnterior.Location = new System.Drawing.Point(300, 3);
            this.btnAnterior.Name = "btnAnterior";
            this.btnAnterior.Size = new System.Drawing.Size(34, 39);
            this.btnAnterior.TabIndex = 140;
            this.btnAnterior.TabStop = false;
            this.btnAnterior.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAnterior.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAnterior.UseVisualStyleBackColor = true;
            this.btnAnterior.Click += new System.EventHandler(this.btnAnterior_Click);
            // 
            // btnSiguiente
            // 
            this.btnSiguiente.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSiguiente.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnSiguiente.Image = ((System.Drawing.Image)(resources.GetObject("btnSiguiente.Image")));
            this.btnSiguiente.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSiguiente.Location = new System.Drawing.Point(340, 3);
            this.btnSiguiente.Name = "btnSiguiente";
            this.btnSiguiente.Size = new System.Drawing.Size(34, 39);
            this.btnSiguiente.TabIndex = 141;
            this.btnSiguiente.TabStop = false;
            this.btnSiguiente.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSiguiente.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSiguiente.UseVisualStyleBackColor = true;
            this.btnSiguiente.Click += new System.EventHandler(this.btnSiguiente_Click);
            // 
            // btnSubirArchivo
            // 
            this.btnSubirArchivo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSubirArchivo.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnSubirArchivo.Image = ((System.Drawing.Image)(resources.GetObject("btnSubirArchivo.Image")));
            this.btnSubirArchivo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSubirArchivo.Location = new System.Drawing.Point(380, 3);
            this.btnSubirArchivo.Name = "btnSubirArchivo";
            this.btnSubirArchivo.Size = new System.Drawing.Size(34, 39);
            this.btnSubirArchivo.TabIndex = 136;
            this.btnSubirArchivo.TabStop = false;
            this.btnSubirArchivo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSubirArchivo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSubirArchivo.UseVisualStyleBackColor = true;
            this.btnSubirArchivo.Visible = false;
            this.btnSubirArchivo.Click += new System.EventHandler(this.btnSubir_ClickAsync);
            // 
            // btnAgregaCarpeta
            // 
            this.btnAgregaCarpeta.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAgregaCarpeta.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnAgregaCarpeta.Image = ((System.Drawing.Image)(resources.GetObject("btnAgregaCarpeta.Image")));
            this.btnAgregaCarpeta.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAgregaCarpeta.Location = new System.Drawing.Point(420, 3);
            this.btnAgregaCarpeta.Name = "btnAgregaCarpeta";
            this.btnAgregaCarpeta.Size = new System.Drawing.Size(35, 39);
            this.btnAgregaCarpeta.TabIndex = 137;
            this.btnAgregaCarpeta.TabStop = false;
            this.btnAgregaCarpeta.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAgregaCarpeta.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAgregaCarpeta.UseVisualStyleBackColor = true;
            this.btnAgregaCarpeta.Visible = false;
            this.btnAgregaCarpeta.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnRenombrar
            // 
            this.btnRenombrar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRenombrar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnRenombrar.Image = ((System.Drawing.Image)(resources.GetObject("btnRenombrar.Image")));
            this.btnRenombrar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRenombrar.Location = new System.Drawing.Point(461, 3);
            this.btnRenombrar.Name = "btnRenombrar";
            this.btnRenombrar.Size = new System.Drawing.Size(35, 39);
            this.btnRenombrar.TabIndex = 142;
            this.btnRenombrar.TabStop = false;
            this.btnRenombrar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRenombrar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRenombrar.UseVisualStyleBackColor = true;
            this.btnRenombrar.Visible = false;
            this.btnRenombrar.Click += new System.EventHandler(this.btnRenombrar_Click);
            // 
            // btnAvance
            // 
            this.btnAvance.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAvance.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnAvance.Image = ((System.Drawing.Image)(resources.GetObject("btnAvance.Image")));
            this.btnAvance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAvance.Location = new System.Drawing.Point(502, 3);
            this.btnAvance.Name = "btnAvance";
            this.btnAvance.Size = new System.Drawing.Size(35, 39);
            this.btnAvance.TabIndex = 143;
            this.btnAvance.TabStop = false;
            this.btnAvance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAvance.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAvance.UseVisualStyleBackColor = true;
            this.btnAvance.Visible = false;
            this.btnAvance.Click += new System.EventHandler(this.btnAvance_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblProgreso);
            this.panel1.Controls.Add(this.progressBar1);
            this.panel1.Location = new System.Drawing.Point(584, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(463, 39);
            this.panel1.TabIndex = 138;
            // 
            // lblProgreso
            // 
            this.lblProgreso.AutoSize = true;
            this.lblProgreso.Location = new System.Drawing.Point(348, 14);
            this.lblProgreso.Name = "lblProgreso";
            this.lblProgreso.Size = new System.Drawing.Size(0, 13);
            this.lblProgreso.TabIndex = 1;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(6, 9);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(337, 23);
            this.progressBar1.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.txtFiltro);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(5);
            this.panel3.Size = new System.Drawing.Size(292, 35);
            this.panel3.TabIndex = 139;
            // 
            // txtFiltro
            // 
            this.txtFiltro.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFiltro.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.txtFiltro.Location = new System.Drawing.Point(5, 5);
            this.txtFiltro.Name = "txtFiltro";
            this.txtFiltro.Size = new System.Drawing.Size(282, 23);
            this.txtFiltro.TabIndex = 0;
            this.txtFiltro.TextChanged += new System.EventHandler(this.txtFiltro_TextChanged);
            // 
            // tvEstructura
            // 
            this.tvEstructura.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvEstructura.Location = new System.Drawing.Point(0, 0);
            this.tvEstructura.Name = "tvEstructura";
            this.tvEstructura.Size = new System.Drawing.Size(229, 613);
            this.tvEstructura.TabIndex = 1;
            this.tvEstructura.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView1_BeforeExpand);
            this.tvEstructura.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // listViewArchivos
            // 
            this.listViewArchivos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewArchivos.HideSelection = false;
            this.listViewArchivos.Location = new System.Drawing.Point(0, 0);
            this.listViewArchivos.Name = "listViewArchivos";
            this.listViewArchivos.Size = new System.Drawing.Size(717, 613);
            this.listViewArchivos.TabIndex = 2;
            this.listViewArchivos.UseCompatibleStateImageBehavior = false;
            this.listViewArchivos.Click += new System.EventHandler(this.listViewArchivos_Click);
            this.listViewArchivos.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "carpeta24x24.png");
            this.imageList1.Images.SetKeyName(1, "archivo24x24.png");
            // 
            // panelPrincipal
            // 
            this.panelPrincipal.Controls.Add(this.panelCentro);
            this.panelPrincipal.Controls.Add(this.panelIzquierdo);
            this.panelPrincipal.Controls.Add(this.panelDirectorio);
            this.panelPrincipal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPrincipal.Location = new System.Drawing.Point(0, 45);
            this.panelPrincipal.Name = "panelPrincipal";
            this.panelPrincipal.Size = new System.Drawing.Size(1238, 649);
            this.panelPrincipal.TabIndex = 3;
            // 
            // panelCentro
            // 
            this.panelCentro.Controls.Add(this.panelBody);
            this.panelCentro.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCentro.Location = new System.Drawing.Point(229, 36);
            this.panelCentro.Name = "panelCentro";
            this.panelCentro.Size = new System.Drawing.Size(1009, 613);
            this.panelCentro.TabIndex = 6;
            // 
            // panelBody
            // 
            this.panelBody.Controls.Add(this.panel5);
            this.panelBody.Controls.Add(this.panelFiltro);
            this.panelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBody.Location = new System.Drawing.Point(0, 0);
            this.panelBody.Name = "panelBody";
            this.panelBody.Size = new System.Drawing.Size(1009, 613);
            this.panelBody.TabIndex = 4;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.listViewArchivos);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(717, 613);
            this.panel5.TabIndex = 5;
            // 
            // panelFiltro
            // 
            this.panelFiltro.Controls.Add(this.panel4);
            this.panelFiltro.Controls.Add(this.panel3);
            this.panelFiltro.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelFiltro.Location = new System.Drawing.Point(717, 0);
            this.panelFiltro.Name = "panelFiltro";
            this.panelFiltro.Size = new System.Drawing.Size(292, 613);
            this.panelFiltro.TabIndex = 4;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.listFiltro);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 35);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(292, 578);
            this.panel4.TabIndex = 140;
            // 
            // listFiltro
            // 
            this.listFiltro.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listFiltro.FullRowSelect = true;
            this.listFiltro.HideSelection = false;
            this.listFiltro.Location = new System.Drawing.Point(0, 0);
            this.listFiltro.Name = "listFiltro";
            this.listFiltro.Size = new System.Drawing.Size(292, 578);
            this.listFiltro.TabIndex = 3;
            this.listFiltro.UseCompatibleStateImageBehavior = false;
            this.listFiltro.View = System.Windows.Forms.View.Details;
            this.listFiltro.DoubleClick += new System.EventHandler(this.listFiltro_DoubleClick);
            // 
            // panelIzquierdo
            // 
            this.panelIzquierdo.Controls.Add(this.tvEstructura);
            this.panelIzquierdo.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelIzquierdo.Location = new System.Drawing.Point(0, 36);
            this.panelIzquierdo.Name = "panelIzquierdo";
            this.panelIzquierdo.Size = new System.Drawing.Size(229, 613);
            this.panelIzquierdo.TabIndex = 5;
            // 
            // panelDirectorio
            // 
            this.panelDirectorio.Controls.Add(this.txtRutaLogica);
            this.panelDirectorio.Controls.Add(this.txtRuta);
            this.panelDirectorio.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDirectorio.Location = new System.Drawing.Point(0, 0);
            this.panelDirectorio.Name = "panelDirectorio";
            this.panelDirectorio.Padding = new System.Windows.Forms.Padding(5);
            this.panelDirectorio.Size = new System.Drawing.Size(1238, 36);
            this.panelDirectorio.TabIndex = 4;
            // 
            // txtRutaLogica
            // 
            this.txtRutaLogica.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtRutaLogica.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.txtRutaLogica.Location = new System.Drawing.Point(5, 5);
            this.txtRutaLogica.Name = "txtRutaLogica";
            this.txtRutaLogica.Size = new System.Drawing.Size(1228, 26);
            this.txtRutaLogica.TabIndex = 1;
            // 
            // txtRuta
            // 
            this.txtRuta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtRuta.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.txtRuta.Location = new System.Drawing.Point(5, 5);
            this.txtRuta.Name = "txtRuta";
            this.txtRuta.Size = new System.Drawing.Size(1228, 26);
            this.txtRuta.TabIndex = 0;
            // 
            // btnEliminarArchivo
            // 
            this.btnEliminarArchivo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEliminarArchivo.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnEliminarArchivo.Image = ((System.Drawing.Image)(resources.GetObject("btnEliminarArchivo.Image")));
            this.btnEliminarArchivo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEliminarArchivo.Location = new System.Drawing.Point(543, 3);
            this.btnEliminarArchivo.Name = "btnEliminarArchivo";
            this.btnEliminarArchivo.Size = new System.Drawing.Size(35, 39);
            this.btnEliminarArchivo.TabIndex = 144;
            this.btnEliminarArchivo.TabStop = false;
            this.btnEliminarArchivo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEliminarArchivo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEliminarArchivo.UseVisualStyleBackColor = true;
            this.btnEliminarArchivo.Visible = false;
            this.btnEliminarArchivo.Click += new System.EventHandler(this.btnEliminarArchivo_Click);
            // 
            // frmEstructuraSelloSucursal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1238, 694);
            this.Controls.Add(this.panelPrincipal);
            this.Controls.Add(this.layoutBotones);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmEstructuraSelloSucursal";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Administrador de Archivos - Sello de la casa";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmEstructuraSello_Load);
            this.layoutBotones.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panelPrincipal.ResumeLayout(false);
            this.panelCentro.ResumeLayout(false);
            this.panelBody.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panelFiltro.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panelIzquierdo.ResumeLayout(false);
            this.panelDirectorio.ResumeLayout(false);
            this.panelDirectorio.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel layoutBotones;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ComboBox cboSucursal;
        private System.Windows.Forms.Label lblSucursal;
        private System.Windows.Forms.TreeView tvEstructura;
        private System.Windows.Forms.ListView listViewArchivos;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Button btnSubirArchivo;
        private System.Windows.Forms.Button btnAgregaCarpeta;
        private System.Windows.Forms.Panel panelPrincipal;
        private System.Windows.Forms.Panel panelDirectorio;
        private System.Windows.Forms.Panel panelCentro;
        private System.Windows.Forms.Panel panelIzquierdo;
        private System.Windows.Forms.TextBox txtRuta;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label lblProgreso;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnAnterior;
        private System.Windows.Forms.Button btnSiguiente;
        private System.Windows.Forms.ListView listFiltro;
        private System.Windows.Forms.TextBox txtFiltro;
        private System.Windows.Forms.Panel panelBody;
        private System.Windows.Forms.Panel panelFiltro;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.TextBox txtRutaLogica;
        private System.Windows.Forms.Button btnRenombrar;
        private System.Windows.Forms.Button btnAvance;
        private System.Windows.Forms.Button btnEliminarArchivo;
    }
}
