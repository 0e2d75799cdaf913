/*
 * A modal dialog that asks the user which type of document to convert into. inicializar enables
 * each button from the permission codes in the login cache, then shows the form modally. Each
 * button's Click handler passes a fixed type number from 1 to 7 to seleccionarTipoRegreso, which
 * stores a new CatalogoTipoRemision and closes the form. When ShowDialog returns, inicializar
 * hands that stored object back to the caller.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Common.Cache;
using Common.Catalogs;

namespace Presentation.Formularios {
	public class frmConvertir : Form {
		/// <summary>
		/// Holds the user's choice. It stays null until a button sets it, and Escape resets it to
		/// null, so a null result means nothing was chosen.
		/// </summary>
		private CatalogoTipoRemision catalogoTipoRemision;
		private Button btnPedidos;
		private Button btnCreditos;
		private Button btnNotasSinEnvio;
		private Button btnTraspaso;
		private Button btnOrdenCompra;
		private Button btnOrdenTraspaso;
		private Button btnClienteSeLoLleva;
		private System.ComponentModel.IContainer components = null;

		public frmConvertir() {
			InitializeComponent();
		}

		/** Ajusta los valores iniciales del componente.
		 * @param owner Dueño de este cuadro de diálogo. */
		public CatalogoTipoRemision inicializar(IWin32Window owner) {
			// Habilita los botones segun los permisos del usuario
			this.btnPedidos.Enabled = UsuarioLoginCache.permisos.Contains("MNU_VENT_PEDIDO");
			// Pedido, Nota sin envío, Crédito and Cliente se lo lleva all check the same
			// permission. A disabled button raises no Click, so its type number can't be returned.
			this.btnNotasSinEnvio.Enabled = UsuarioLoginCache.permisos.Contains("MNU_VENT_PEDIDO");
			this.btnCreditos.Enabled = UsuarioLoginCache.permisos.Contains("MNU_VENT_PEDIDO");
			btnClienteSeLoLleva.Enabled = UsuarioLoginCache.permisos.Contains("MNU_VENT_PEDIDO");
			btnTraspaso.Enabled = UsuarioLoginCache.permisos.Contains("MNU_VENT_TRASPASO");
			btnOrdenCompra.Enabled = UsuarioLoginCache.permisos.Contains("MNU_INVE_ORDENCOMPRA");
			btnOrdenTraspaso.Enabled = UsuarioLoginCache.permisos.Contains("MNU_INVE_ORDENTRASPA");

			// Muestra la ventana de dialogo
			this.ShowDialog(owner);
			// ShowDialog blocks until the form closes, so this reads whatever the click or Escape
			// handler left in the field.
			return this.catalogoTipoRemision;
		}

		/** Selecciona la conversion como Pedido.
		 * @param sender Boton que genera el evento.
		 * @param e Parametros del evento. */
		private void btnPedidos_Click(object sender, EventArgs e) {
			this.seleccionarTipoRegreso(1);
		}

		/** Selecciona la conversion como Credito.
		 * @param sender Boton que genera el evento.
		 * @param e Parametros del evento. */
		private void btnCreditos_Click(object sender, EventArgs e) {
			this.seleccionarTipoRegreso(2);
		}

		/** Selecciona la conversion como Nota sin envio.
		 * @param sender Boton que genera el evento.
		 * @param e Parametros del evento. */
		private void btnNotasSinEnvio_Click(object sender, EventArgs e) {
			this.seleccionarTipoRegreso(3);
		}

		/** Cierra el formulario.
		 * @param sender Forma que genera el evento.
		 * @param e Parametros del evento. */
		private void frmConvertir_KeyDown(object sender, KeyEventArgs e) {
			// KeyPreview is set in InitializeComponent, so the form sees the key even while a
			// button has focus. KeyData must be Escape alone, so Escape pressed with a modifier
			// key does not match.
			if (e.KeyData == Keys.Escape) {
				this.catalogoTipoRemision = null;
				this.Close();
			}
		}

		/** Selecciona la conversion como Traspaso.
		 * @param sender Boton que genera el evento.
		 * @param e Parametros del evento. */
		private void btnTraspaso_Click(object sender, EventArgs e) {
			this.seleccionarTipoRegreso(4);
		}

		private void btnOrdenCompra_Click(object sender, EventArgs e) { this.seleccionarTipoRegreso(5); }
		private void btnOrdenTraspaso_Click(object sender, EventArgs e) { this.seleccionarTipoRegreso(6); }

		/** Se carga el formulario.
		 * @param sender Forma que genera el evento.
		 * @param e Parametros del evento. */
		private void frmConvertir_Load(object sender, EventArgs e) {
			this.Size = new Size(353, 330);
		}

		private void btnClienteSeLoLleva_Click(object sender, EventArgs e) {
			long idClienteDefault = 0, idDomicilioDefault = 0;
			// Only the branch whose idSucursal is 100040 gets nonzero defaults; every other branch
			// passes 0 for both.
			if (UsuarioLoginCache.sucursalActual.idSucursal == 100040) {
				idClienteDefault = 152022121710071021;
				idDomicilioDefault = 122022121710070953;
			}

			seleccionarTipoRegreso(7, idClienteDefault, idDomicilioDefault);
		}

		// Selecciona el tipo de conversion y cierra el formulario
		private void seleccionarTipoRegreso(int idTipo, long idClienteDefault = 0, long idDomicilioDefault = 0) {
			// The optional ids default to 0, so types 1 to 6 always carry 0 and only type 7 can
			// carry other values. Close lets ShowDialog in inicializar return.
			this.catalogoTipoRemision = new CatalogoTipoRemision { idTipo = idTipo, idClienteDefault = idClienteDefault, idDomicilioDefault = idDomicilioDefault };
			this.Close();
		}

		/** Libera todos los recursos que usa este componente.
		 * @param disposing True si se liberan los recursos administrados y False si no. */
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConvertir));
			this.btnPedidos = new System.Windows.Forms.Button();
			this.btnCreditos = new System.Windows.Forms.Button();
			this.btnNotasSinEnvio = new System.Windows.Forms.Button();
			this.btnTraspaso = new System.Windows.Forms.Button();
			this.btnOrdenCompra = new System.Windows.Forms.Button();
			this.btnOrdenTraspaso = new System.Windows.Forms.Button();
			this.btnClienteSeLoLleva = new System.Windows.Forms.Button();
			this.SuspendLayout();
			//
			// btnPedidos
			//
			this.btnPedidos.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnPedidos.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
			this.btnPedidos.Image = ((System.Drawing.Image)(resources.GetObject("btnPedidos.Image")));
			this.btnPedidos.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnPedidos.Location = new System.Drawing.Point(2, 1);
			this.btnPedidos.Name = "btnPedidos";
			this.btnPedidos.Size = new System.Drawing.Size(167, 73);
			this.btnPedidos.TabIndex = 29;
			this.btnPedidos.TabStop = false;
			this.btnPedidos.Text = "&Pedido";
			this.btnPedidos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnPedidos.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnPedidos.UseVisualStyleBackColor = true;
			this.btnPedidos.Click += new System.EventHandler(this.btnPedidos_Click);
			//
			// btnCreditos
			//
			this.btnCreditos.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnCreditos.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
			this.btnCreditos.Image = ((System.Drawing.Image)(resources.GetObject("btnCreditos.Image")));
			this.btnCreditos.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCreditos.Location = new System.Drawing.Point(2, 73);
			this.btnCreditos.Name = "btnCreditos";
			this.btnCreditos.Size = new System.Drawing.Size(167, 73);
			this.btnCreditos.TabIndex = 30;
			this.btnCreditos.TabStop = false;
			this.btnCreditos.Text = "&Crédito";
			this.btnCreditos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCreditos.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnCreditos.UseVisualStyleBackColor = true;
			this.btnCreditos.Click += new System.EventHandler(this.btnCreditos_Click);
			//
			// btnNotasSinEnvio
			//
			this.btnNotasSinEnvio.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnNotasSinEnvio.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
			this.btnNotasSinEnvio.Image = ((System.Drawing.Image)(resources.GetObject("btnNotasSinEnvio.Image")));
			this.btnNotasSinEnvio.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnNotasSinEnvio.Location = new System.Drawing.Point(168, 1);
			this.btnNotasSinEnvio.Name = "btnNotasSinEnvio";
			this.btnNotasSinEnvio.Size = new System.Drawing.Size(167, 73);
			this.btnNotasSinEnvio.TabIndex = 31;
			this.btnNotasSinEnvio.TabStop = false;
			this.btnNotasSinEnvio.Text = "&Nota sin Envío";
			this.btnNotasSinEnvio.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnNotasSinEnvio.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnNotasSinEnvio.UseVisualStyleBackColor = true;
			this.btnNotasSinEnvio.Click += new System.EventHandler(this.btnNotasSinEnvio_Click);
			//
			// btnTraspaso
			//
			this.btnTraspaso.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnTraspaso.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
			this.btnTraspaso.Image = ((System.Drawing.Image)(resources.GetObject("btnTraspaso.Image")));
			this.btnTraspaso.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnTraspaso.Location = new System.Drawing.Point(168, 73);
			this.btnTraspaso.Name = "btnTraspaso";
			this.btnTraspaso.Size = new System.Drawing.Size(167, 73);
			this.btnTraspaso.TabIndex = 32;
			this.btnTraspaso.TabStop = false;
			this.btnTraspaso.Text = "&Traspaso";
			this.btnTraspaso.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnTraspaso.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnTraspaso.UseVisualStyleBackColor = true;
			this.btnTraspaso.Click += new System.EventHandler(this.btnTraspaso_Click);
			//
			// btnOrdenCompra
			//
			this.btnOrdenCompra.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnOrdenCompra.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
			this.btnOrdenCompra.Image = ((System.Drawing.Image)(resources.GetObject("btnOrdenCompra.Image")));
			this.btnOrdenCompra.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnOrdenCompra.Location = new System.Drawing.Point(2, 145);
			this.btnOrdenCompra.Name = "btnOrdenCompra";
			this.btnOrdenCompra.Size = new System.Drawing.Size(167, 73);
			this.btnOrdenCompra.TabIndex = 33;
			this.btnOrdenCompra.TabStop = false;
			this.btnOrdenCompra.Text = "&O. Compra";
			this.btnOrdenCompra.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnOrdenCompra.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnOrdenCompra.UseVisualStyleBackColor = true;
			this.btnOrdenCompra.Click += new System.EventHandler(this.btnOrdenCompra_Click);
			//
			// btnOrdenTraspaso
			//
			this.btnOrdenTraspaso.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnOrdenTraspaso.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
			this.btnOrdenTraspaso.Image = ((System.Drawing.Image)(resources.GetObject("btnOrdenTraspaso.Image")));
			this.btnOrdenTraspaso.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnOrdenTraspaso.Location = new System.Drawing.Point(168, 145);
			this.btnOrdenTraspaso.Name = "btnOrdenTraspaso";
			this.btnOrdenTraspaso.Size = new System.Drawing.Size(167, 73);
			this.btnOrdenTraspaso.TabIndex = 34;
			this.btnOrdenTraspaso.TabStop = false;
			this.btnOrdenTraspaso.Text = "O. T&raspaso";
			this.btnOrdenTraspaso.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnOrdenTraspaso.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnOrdenTraspaso.UseVisualStyleBackColor = true;
            this.btnOrdenTraspaso.Click += new System.EventHandler(this.btnOrdenTraspaso_Click);
            //
            // btnClienteSeLoLleva
            //
            this.btnClienteSeLoLleva.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClienteSeLoLleva.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnClienteSeLoLleva.Image = ((System.Drawing.Image)(resources.GetObject("btnClienteSeLoLleva.Image")));
            this.btnClienteSeLoLleva.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClienteSeLoLleva.Location = new System.Drawing.Point(2, 217);
            this.btnClienteSeLoLleva.Name = "btnClienteSeLoLleva";
            this.btnClienteSeLoLleva.Size = new System.Drawing.Size(333, 73);
            this.btnClienteSeLoLleva.TabIndex = 35;
            this.btnClienteSeLoLleva.TabStop = false;
            this.btnClienteSeLoLleva.Text = "Cliente se lo &Lleva";
            this.btnClienteSeLoLleva.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClienteSeLoLleva.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnClienteSeLoLleva.UseVisualStyleBackColor = true;
            this.btnClienteSeLoLleva.Click += new System.EventHandler(this.btnClienteSeLoLleva_Click);
            //
            // frmConvertir
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(337, 291);
            this.ControlBox = false;
            this.Controls.Add(this.btnClienteSeLoLleva);
            this.Controls.Add(this.btnOrdenTraspaso);
            this.Controls.Add(this.btnOrdenCompra);
            this.Controls.Add(this.btnTraspaso);
            this.Controls.Add(this.btnNotasSinEnvio);
            this.Controls.Add(this.btnCreditos);
            this.Controls.Add(this.btnPedidos);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConvertir";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Convertir en...";
            this.Load += new System.EventHandler(this.frmConvertir_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmConvertir_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
