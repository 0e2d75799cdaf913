namespace Presentation.Formularios
{
    partial class frmImagenProducto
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmImagenProducto));
            this.panelImagen = new System.Windows.Forms.Panel();
            this.imagenProducto = new System.Windows.Forms.PictureBox();
            this.btnAceptar = new System.Windows.Forms.Button();
            this.iconAtras = new FontAwesome.Sharp.IconButton();
            this.iconAdelante = new FontAwesome.Sharp.IconButton();
            this.lblPrecioVenta = new System.Windows.Forms.Label();
            this.panelInformacion = new System.Windows.Forms.Panel();
            this.txtDescripcionProducto = new System.Windows.Forms.TextBox();
            this.txtNombreProducto = new System.Windows.Forms.TextBox();
            this.flowPanelControles = new System.Windows.Forms.FlowLayoutPanel();
            this.panelImagen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imagenProducto)).BeginInit();
            this.panelInformacion.SuspendLayout();
            this.flowPanelControles.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelImagen
            // 
            this.panelImagen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelImagen.Controls.Add(this.imagenProducto);
            this.panelImagen.Location = new System.Drawing.Point(58, 49);
            this.panelImagen.Name = "panelImagen";
            this.panelImagen.Size = new System.Drawing.Size(550, 448);
            this.panelImagen.TabIndex = 25;
            // 
            // imagenProducto
            // 
            this.imagenProducto.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.imagenProducto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imagenProducto.Enabled = false;
            this.imagenProducto.ErrorImage = ((System.Drawing.Image)(resources.GetObject("imagenProducto.ErrorImage")));
            this.imagenProducto.Image = ((System.Drawing.Image)(resources.GetObject("imagenProducto.Image")));
            this.imagenProducto.InitialImage = ((System.Drawing.Image)(resources.GetObject("imagenProducto.InitialImage")));
            this.imagenProducto.Location = new System.Drawing.Point(0, 0);
            this.imagenProducto.Name = "imagenProducto";
            this.imagenProducto.Size = new System.Drawing.Size(547, 448);
            this.imagenProducto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.imagenProducto.TabIndex = 0;
            this.imagenProducto.TabStop = false;
            this.imagenProducto.DoubleClick += new System.EventHandler(this.imagenProducto_DoubleClick);
            // 
            // btnAceptar
            // 
            this.btnAceptar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAceptar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAceptar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnAceptar.Image = ((System.Drawing.Image)(resources.GetObject("btnAceptar.Image")));
            this.btnAceptar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAceptar.Location = new System.Drawing.Point(3, 3);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(117, 39);
            this.btnAceptar.TabIndex = 28;
            this.btnAceptar.Text = "&Aceptar";
            this.btnAceptar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAceptar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // iconAtras
            // 
            this.iconAtras.BackColor = System.Drawing.SystemColors.Control;
            this.iconAtras.Cursor = System.Windows.Forms.Cursors.Hand;
            this.iconAtras.FlatAppearance.BorderSize = 0;
            this.iconAtras.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconAtras.Flip = FontAwesome.Sharp.FlipOrientation.Normal;
            this.iconAtras.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.iconAtras.IconChar = FontAwesome.Sharp.IconChar.AngleDoubleLeft;
            this.iconAtras.IconColor = System.Drawing.Color.Black;
            this.iconAtras.IconSize = 40;
            this.iconAtras.Location = new System.Drawing.Point(4, 260);
            this.iconAtras.Name = "iconAtras";
            this.iconAtras.Rotation = 0D;
            this.iconAtras.Size = new System.Drawing.Size(48, 40);
            this.iconAtras.TabIndex = 29;
            this.iconAtras.TabStop = false;
            this.iconAtras.UseVisualStyleBackColor = false;
            this.iconAtras.Click += new System.EventHandler(this.iconIzquierda_Click);
            // 
            // iconAdelante
            // 
            this.iconAdelante.BackColor = System.Drawing.SystemColors.Control;
            this.iconAdelante.Cursor = System.Windows.Forms.Cursors.Hand;
            this.iconAdelante.FlatAppearance.BorderSize = 0;
            this.iconAdelante.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconAdelante.Flip = FontAwesome.Sharp.FlipOrientation.Normal;
            this.iconAdelante.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.iconAdelante.IconChar = FontAwesome.Sharp.IconChar.AngleDoubleRight;
            this.iconAdelante.IconColor = System.Drawing.Color.Black;
            this.iconAdelante.IconSize = 40;
            this.iconAdelante.Location = new System.Drawing.Point(615, 254);
            this.iconAdelante.Name = "iconAdelante";
            this.iconAdelante.Rotation = 0D;
            this.iconAdelante.Size = new System.Drawing.Size(48, 40);
            this.iconAdelante.TabIndex = 30;
            this.iconAdelante.TabStop = false;
            this.iconAdelante.UseVisualStyleBackColor = false;
            this.iconAdelante.Click += new System.EventHandler(this.iconDerecha_Click);
            // 
            // lblPrecioVenta
            // 
            this.lblPrecioVenta.Font = new System.Drawing.Font("Microsoft Sans Serif", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPrecioVenta.Location = new System.Drawing.Point(8, 590);
            this.lblPrecioVenta.Name = "lblPrecioVenta";
            this.lblPrecioVenta.Size = new System.Drawing.Size(657, 44);
            this.lblPrecioVenta.TabIndex = 31;
            this.lblPrecioVenta.Text = "0.00";
            this.lblPrecioVenta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelInformacion
            // 
            this.panelInformacion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelInformacion.Controls.Add(this.txtDescripcionProducto);
            this.panelInformacion.Controls.Add(this.txtNombreProducto);
            this.panelInformacion.Location = new System.Drawing.Point(6, 500);
            this.panelInformacion.Name = "panelInformacion";
            this.panelInformacion.Size = new System.Drawing.Size(659, 87);
            this.panelInformacion.TabIndex = 32;
            // 
            // txtDescripcionProducto
            // 
            this.txtDescripcionProducto.BackColor = System.Drawing.SystemColors.Control;
            this.txtDescripcionProducto.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDescripcionProducto.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtDescripcionProducto.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.txtDescripcionProducto.Location = new System.Drawing.Point(0, 29);
            this.txtDescripcionProducto.MaxLength = 35;
            this.txtDescripcionProducto.Multiline = true;
            this.txtDescripcionProducto.Name = "txtDescripcionProducto";
            this.txtDescripcionProducto.ReadOnly = true;
            this.txtDescripcionProducto.Size = new System.Drawing.Size(657, 56);
            this.txtDescripcionProducto.TabIndex = 2;
            this.txtDescripcionProducto.TabStop = false;
            this.txtDescripcionProducto.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtNombreProducto
            // 
            this.txtNombreProducto.BackColor = System.Drawing.SystemColors.Control;
            this.txtNombreProducto.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtNombreProducto.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtNombreProducto.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtNombreProducto.Location = new System.Drawing.Point(0, 0);
            this.txtNombreProducto.MaxLength = 35;
            this.txtNombreProducto.Multiline = true;
            this.txtNombreProducto.Name = "txtNombreProducto";
            this.txtNombreProducto.ReadOnly = true;
            this.txtNombreProducto.Size = new System.Drawing.Size(657, 24);
            this.txtNombreProducto.TabIndex = 1;
            this.txtNombreProducto.TabStop = false;
            this.txtNombreProducto.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // flowPanelControles
            // 
            this.flowPanelControles.Controls.Add(this.btnAceptar);
            this.flowPanelControles.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowPanelControles.Location = new System.Drawing.Point(0, 0);
            this.flowPanelControles.Name = "flowPanelControles";
            this.flowPanelControles.Size = new System.Drawing.Size(670, 45);
            this.flowPanelControles.TabIndex = 135;
            this.flowPanelControles.TabStop = true;
            // 
            // frmImagenProducto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(670, 639);
            this.Controls.Add(this.flowPanelControles);
            this.Controls.Add(this.panelInformacion);
            this.Controls.Add(this.lblPrecioVenta);
            this.Controls.Add(this.iconAdelante);
            this.Controls.Add(this.iconAtras);
            this.Controls.Add(this.panelImagen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmImagenProducto";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Imagen de producto";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmImagenProducto_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmImagenProducto_KeyUp);
            this.panelImagen.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imagenProducto)).EndInit();
            this.panelInformacion.ResumeLayout(false);
            this.panelInformacion.PerformLayout();
            this.flowPanelControles.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panelImagen;
        private System.Windows.Forms.PictureBox imagenProducto;
        private System.Windows.Forms.Button btnAceptar;
        private FontAwesome.Sharp.IconButton iconAtras;
        private FontAwesome.Sharp.IconButton iconAdelante;
        private System.Windows.Forms.Label lblPrecioVenta;
        private System.Windows.Forms.Panel panelInformacion;
        private System.Windows.Forms.TextBox txtNombreProducto;
        private System.Windows.Forms.TextBox txtDescripcionProducto;
        private System.Windows.Forms.FlowLayoutPanel flowPanelControles;
    }
}
