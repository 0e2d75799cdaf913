using System; 
using System.Drawing; 
using System.Windows.Forms;

namespace Presentation.Formularios
{
	public partial class frmPrincipal
	{
		private void InitializeComponentPart5()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPrincipal));
			this.panelContenedor.TabIndex = 3;
			this.panelFormularios.BackColor = System.Drawing.Color.Tan;
			this.panelFormularios.Controls.Add(this.tabPrincipal);
			this.panelFormularios.Controls.Add(this.logoPrincipal);
			this.panelFormularios.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelFormularios.Location = new System.Drawing.Point(0, 70);
			this.panelFormularios.Name = "panelFormularios";
			this.panelFormularios.Size = new System.Drawing.Size(1032, 573);
			this.panelFormularios.TabIndex = 2;
			// 
			// tabPrincipal
			// 
			this.tabPrincipal.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
			this.tabPrincipal.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabPrincipal.Location = new System.Drawing.Point(0, 0);
			this.tabPrincipal.Name = "tabPrincipal";
			this.tabPrincipal.SelectedIndex = 0;
			this.tabPrincipal.Size = new System.Drawing.Size(1032, 573);
			this.tabPrincipal.TabIndex = 0;
			this.tabPrincipal.Visible = false;
			this.tabPrincipal.SelectedIndexChanged += new System.EventHandler(this.tabPrincipal_SelectedIndexChanged);
			// 
			// logoPrincipal
			//
			this.logoPrincipal.Dock = System.Windows.Forms.DockStyle.Fill;
			this.logoPrincipal.Location = new System.Drawing.Point(0, 0);
			this.logoPrincipal.Name = "logoPrincipal";
			this.logoPrincipal.Size = new System.Drawing.Size(1032, 573);
			this.logoPrincipal.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.logoPrincipal.TabIndex = 1;
			this.logoPrincipal.TabStop = false;
			// 
			// panelEnvios
			// 
			this.panelEnvios.BackColor = System.Drawing.Color.Tan;
			this.panelEnvios.Controls.Add(this.panelImagenSolicitudes);
			this.panelEnvios.Controls.Add(this.contenedorFrmEnvios);
			this.panelEnvios.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelEnvios.Location = new System.Drawing.Point(1032, 70);
			this.panelEnvios.Name = "panelEnvios";
			this.panelEnvios.Size = new System.Drawing.Size(40, 573);
			this.panelEnvios.TabIndex = 1;
			this.panelEnvios.Resize += new System.EventHandler(this.panelPedidos_Resize);
			// 
			// panelImagenSolicitudes
			//
			this.panelImagenSolicitudes.BackColor = System.Drawing.Color.Tan;
			this.panelImagenSolicitudes.Controls.Add(this.iconSidebarPedidos);
			this.panelImagenSolicitudes.Controls.Add(this.pbSolicitudes);
			this.panelImagenSolicitudes.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelImagenSolicitudes.Location = new System.Drawing.Point(0, 538);
			this.panelImagenSolicitudes.Name = "panelImagenSolicitudes";
			this.panelImagenSolicitudes.Size = new System.Drawing.Size(40, 35);
			this.panelImagenSolicitudes.TabIndex = 10;
			// 
			// iconSidebarPedidos
			//
			this.iconSidebarPedidos.BackColor = System.Drawing.Color.Tan;
			this.iconSidebarPedidos.Cursor = System.Windows.Forms.Cursors.Hand;
			this.iconSidebarPedidos.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.iconSidebarPedidos.Enabled = false;
			this.iconSidebarPedidos.FlatAppearance.BorderSize = 0;
			this.iconSidebarPedidos.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.iconSidebarPedidos.Flip = FontAwesome.Sharp.FlipOrientation.Normal;
			this.iconSidebarPedidos.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.iconSidebarPedidos.IconChar = FontAwesome.Sharp.IconChar.AnglesLeft;
			this.iconSidebarPedidos.IconColor = System.Drawing.Color.Black;
			this.iconSidebarPedidos.IconSize = 40;
			this.iconSidebarPedidos.Location = new System.Drawing.Point(0, -40);
			this.iconSidebarPedidos.Name = "iconSidebarPedidos";
			this.iconSidebarPedidos.Rotation = 0D;
			this.iconSidebarPedidos.Size = new System.Drawing.Size(40, 40);
			this.iconSidebarPedidos.TabIndex = 8;
			this.iconSidebarPedidos.UseVisualStyleBackColor = false;
			this.iconSidebarPedidos.Click += new System.EventHandler(this.iconSidebarPedidos_Click);
			// 
			// pbSolicitudes
			//
			this.pbSolicitudes.BackColor = System.Drawing.Color.Black;
			this.pbSolicitudes.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pbSolicitudes.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pbSolicitudes.ErrorImage = ((System.Drawing.Image) (resources.GetObject("pbSolicitudes.ErrorImage")));
			this.pbSolicitudes.Image = ((System.Drawing.Image) (resources.GetObject("pbSolicitudes.Image")));
			this.pbSolicitudes.InitialImage = ((System.Drawing.Image) (resources.GetObject("pbSolicitudes.InitialImage")));
			this.pbSolicitudes.Location = new System.Drawing.Point(0, 0);
			this.pbSolicitudes.Name = "pbSolicitudes";
			this.pbSolicitudes.Size = new System.Drawing.Size(40, 35);
			this.pbSolicitudes.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbSolicitudes.TabIndex = 96;
			this.pbSolicitudes.TabStop = false;
			this.pbSolicitudes.Visible = false;
			this.pbSolicitudes.Click += new System.EventHandler(this.pbSolicitudes_Click);
			// 
			// contenedorFrmEnvios
			// 
			this.contenedorFrmEnvios.BackColor = System.Drawing.Color.DarkSalmon;
			this.contenedorFrmEnvios.Controls.Add(this.flpSolicitudesCancelaciones);
			this.contenedorFrmEnvios.Controls.Add(this.lblSolicitudesCancelacion);
			this.contenedorFrmEnvios.Dock = System.Windows.Forms.DockStyle.Fill;
			this.contenedorFrmEnvios.Location = new System.Drawing.Point(0, 0);
			this.contenedorFrmEnvios.Name = "contenedorFrmEnvios";
			this.contenedorFrmEnvios.Size = new System.Drawing.Size(40, 573);
			this.contenedorFrmEnvios.TabIndex = 9;
			this.contenedorFrmEnvios.Visible = false;
			// 
			// flpSolicitudesCancelaciones
			// 
			this.flpSolicitudesCancelaciones.AutoScroll = true;
			this.flpSolicitudesCancelaciones.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flpSolicitudesCancelaciones.Location = new System.Drawing.Point(0, 31);
			this.flpSolicitudesCancelaciones.Name = "flpSolicitudesCancelaciones";
			this.flpSolicitudesCancelaciones.Size = new System.Drawing.Size(40, 542);
			this.flpSolicitudesCancelaciones.TabIndex = 2;
			this.flpSolicitudesCancelaciones.SizeChanged += new System.EventHandler(this.flpSolicitudesCancelaciones_SizeChanged);
			// 
			// lblSolicitudesCancelacion
			// 
			this.lblSolicitudesCancelacion.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblSolicitudesCancelacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.lblSolicitudesCancelacion.Location = new System.Drawing.Point(0, 0);
			this.lblSolicitudesCancelacion.Name = "lblSolicitudesCancelacion";
			this.lblSolicitudesCancelacion.Size = new System.Drawing.Size(40, 31);
			this.lblSolicitudesCancelacion.TabIndex = 0;
			this.lblSolicitudesCancelacion.Text = "Solicitudes de cancelación";
			this.lblSolicitudesCancelacion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panelBusqueda
			// 
			this.panelBusqueda.BackColor = System.Drawing.Color.Tan;
			this.panelBusqueda.Controls.Add(this.lblMensaje);
			this.panelBusqueda.Controls.Add(this.txtCodigo);
			this.panelBusqueda.Controls.Add(this.btnTallerUsoInterno);
			this.panelBusqueda.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBusqueda.Location = new System.Drawing.Point(0, 0);
			this.panelBusqueda.Name = "panelBusqueda";
			this.panelBusqueda.Size = new System.Drawing.Size(1072, 70);
			this.panelBusqueda.TabIndex = 0;
			this.panelBusqueda.Paint += new System.Windows.Forms.PaintEventHandler(this.panelBusqueda_Paint);
			// 
			// lblMensaje
			//
			this.lblMensaje.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right))));
			this.lblMensaje.BackColor = System.Drawing.Color.DarkRed;
			this.lblMensaje.Font = new System.Drawing.Font("Arial Black", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.lblMensaje.ForeColor = System.Drawing.Color.Transparent;
			this.lblMensaje.Location = new System.Drawing.Point(302, 16);
			this.lblMensaje.Name = "lblMensaje";
			this.lblMensaje.Size = new System.Drawing.Size(521, 40);
			this.lblMensaje.TabIndex = 94;
			this.lblMensaje.Text = "MENSAJES";
			this.lblMensaje.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblMensaje.Visible = false;
			// 
			// txtCodigo
			// 
			this.txtCodigo.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.txtCodigo.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtCodigo.Enabled = false;
			this.txtCodigo.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.txtCodigo.Location = new System.Drawing.Point(6, 19);
			this.txtCodigo.MaxLength = 40;
			this.txtCodigo.Name = "txtCodigo";
			this.txtCodigo.Size = new System.Drawing.Size(290, 37);
			this.txtCodigo.TabIndex = 93;
			this.txtCodigo.Visible = false;
			this.txtCodigo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCodigo_KeyDown);
			// 
			// btnTallerUsoInterno
			//
			this.btnTallerUsoInterno.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnTallerUsoInterno.Image = global::Presentation.Properties.Resources.logoCuchillaOficial;
			this.btnTallerUsoInterno.Location = new System.Drawing.Point(829, 1);
			this.btnTallerUsoInterno.Name = "btnTallerUsoInterno";
			this.btnTallerUsoInterno.Size = new System.Drawing.Size(240, 66);
			this.btnTallerUsoInterno.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.btnTallerUsoInterno.TabIndex = 0;
			this.btnTallerUsoInterno.TabStop = false;
			this.btnTallerUsoInterno.Visible = false;
			this.btnTallerUsoInterno.DoubleClick += new System.EventHandler(this.imgLogoPrincipal_DoubleClick);
			// 
			// timerNotificaciones
			//
			this.timerNotificaciones.Interval = 180000;
			this.timerNotificaciones.Tick += new System.EventHandler(this.timerNotificaciones_Tick);
			// 
			// frmPrincipal
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.ScrollBar;
			this.ClientSize = new System.Drawing.Size(1272, 714);
			this.Controls.Add(this.panelContenedor);
			this.Controls.Add(this.panelBotones);
			this.Controls.Add(this.panelInferior);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon) (resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MinimumSize = new System.Drawing.Size(1274, 662);
			this.Name = "frmPrincipal";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPrincipal_FormClosing);
			this.Load += new System.EventHandler(this.frmPrincipal_Load);
			this.Shown += new System.EventHandler(this.frmPrincipal_Shown);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmPrincipal_KeyDown);
			this.panelInferior.ResumeLayout(false);
			this.panelAccesoDirecto.ResumeLayout(false);
			this.panelLabelAcceso.ResumeLayout(false);
			this.panelBotones.ResumeLayout(false);
			this.panelBotones.PerformLayout();
			((System.ComponentModel.ISupportInitialize) (this.pbWarning)).EndInit();
			this.flpReportesBerel.ResumeLayout(false);
			this.flpReportesBerel.PerformLayout();
			this.flpSubMenuReportesBerel.ResumeLayout(false);
			this.flpAndamios.ResumeLayout(false);
			this.flpAndamios.PerformLayout();
			this.flpSubMenuAndamio.ResumeLayout(false);
			this.flpSello.ResumeLayout(false);
			this.flpSello.PerformLayout();
			this.flpSubMenuSello.ResumeLayout(false);
			this.flpTaller.ResumeLayout(false);
			this.flpTaller.PerformLayout();
			this.flpSubMenuTaller.ResumeLayout(false);
			this.flpNominas.ResumeLayout(false);
			this.flpNominas.PerformLayout();
			this.flpSubMenuNominas.ResumeLayout(false);
			this.flpAdministracion.ResumeLayout(false);
			this.flpAdministracion.PerformLayout();
			this.flpSubMenuAdministracion.ResumeLayout(false);
			this.flpFacturas.ResumeLayout(false);
			this.flpFacturas.PerformLayout();
			this.flpSubMenuFacturas.ResumeLayout(false);
			this.flpReportes.ResumeLayout(false);
			this.flpReportes.PerformLayout();
			this.flpSubMenuReportes.ResumeLayout(false);
			this.flpUniformes.ResumeLayout(false);
			this.flpUniformes.PerformLayout();
			this.flpSubMenuUniformes.ResumeLayout(false);
			this.flpInventario.ResumeLayout(false);
			this.flpInventario.PerformLayout();
			this.flpSubMenuInventario.ResumeLayout(false);
			this.flpFinanciero.ResumeLayout(false);
			this.flpFinanciero.PerformLayout();
			this.flpSubMenuFinanciero.ResumeLayout(false);
			this.flpCatalogos.ResumeLayout(false);
			this.flpCatalogos.PerformLayout();
			this.flpSubMenuCatalogos.ResumeLayout(false);
			this.flpVentas.ResumeLayout(false);
			this.flpVentas.PerformLayout();
			this.flpSubMenuVentas.ResumeLayout(false);
			this.flpAyuda.ResumeLayout(false);
			this.flpAyuda.PerformLayout();
			this.flpSubMenuAyuda.ResumeLayout(false);
			this.flpArchivo.ResumeLayout(false);
			this.flpArchivo.PerformLayout();
			this.flpSubMenuArchivo.ResumeLayout(false);
			this.panelContenedor.ResumeLayout(false);
			this.panelFormularios.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize) (this.logoPrincipal)).EndInit();
			this.panelEnvios.ResumeLayout(false);
			this.panelImagenSolicitudes.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize) (this.pbSolicitudes)).EndInit();
			this.contenedorFrmEnvios.ResumeLayout(false);
			this.panelBusqueda.ResumeLayout(false);
			this.panelBusqueda.PerformLayout();
			((System.ComponentModel.ISupportInitialize) (this.btnTallerUsoInterno)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
