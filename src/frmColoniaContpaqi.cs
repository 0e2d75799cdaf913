/*
 * Windows Forms dialog that lists the colonias stored for a postal code and saves a new colonia
 * name under it in the billing catalog. A caller normally opens it through inicializar, which
 * locks the postal code and blocks until the dialog closes. Guardar validates the inputs, builds a
 * CfdiCodigoPostal with a MovimientoSucursal audit record, and saves it through
 * guardarColoniaContpaqi, where a returned id above zero counts as success. The field regreso
 * carries that outcome back to inicializar once ShowDialog returns.
 */
using Common.Cache;
using Common.Entities;
using Common.FacturacionCommon;
using Common.Utils;
using Common.ValueObjects;
using Domain.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public class frmColoniaContpaqi : Form
    {
        private IContainer components = null;
        private FlowLayoutPanel layoutBotones;
        private Label lblDescripcionColonia;
        private TextBox txtCodigoPostal;
        private Label lblCodigoPostal;
        private TextBox txtDescripcionColonia;
        private ComboBox cboColonia;
        private Label lblColoniasCP;
        private Button btnGuardar;
        private TextBox txtClaveColonia;
        private Label lblClaveColonia;
        private Button btnNueva;
        private Button btnCancelar;
        CatalogosFacturacionModelo catalogosFacturacionModelo = new CatalogosFacturacionModelo();
        /// <summary>
        /// Last catalog result for the current postal code, bound as the combo's data source.
        /// </summary>
        IEnumerable<CfdiCodigoPostal> listaColonias = null;
        int validacionInt = 0;
        /// <summary>
        /// Becomes true only when a save succeeds in the mode opened by inicializar; it is reset at
        /// the start of each save attempt.
        /// </summary>
        bool regreso = false;

        public frmColoniaContpaqi()
        {
            InitializeComponent();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Hiding btnNueva selects the close-on-save mode in btnGuardar_Click. ShowDialog blocks
        /// here until the form closes, so the returned regreso reflects the final save attempt, and
        /// it is false after Cancelar.
        /// </summary>
        public bool inicializar(string codigoPostal, IWin32Window owner)
        {
            btnNueva.Visible = false;
            txtCodigoPostal.ReadOnly = true;
            txtCodigoPostal.Text = codigoPostal;
            cargarColonias();
            txtDescripcionColonia.Focus();
            this.ShowDialog(owner);
            return regreso;
        }

        /// <summary>
        /// Display and value members are both "descripcion", so setting SelectedValue to
        /// "SELECCIONE..." selects the entry with that exact description if the catalog returns
        /// one.
        /// </summary>
        private void cargarColonias()
        {
            listaColonias = catalogosFacturacionModelo.catalogoColoniasCodigoPostal(true, txtCodigoPostal.Text.Trim());
            cboColonia.DisplayMember = "descripcion";
            cboColonia.ValueMember = "descripcion";
            cboColonia.DataSource = listaColonias;
            cboColonia.SelectedValue = "SELECCIONE...";
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            regreso = false;
            if (!validaciones())
                return;
            CfdiCodigoPostal instancia = new CfdiCodigoPostal();
            instancia.codigoPostal = txtCodigoPostal.Text.Trim();
            instancia.descripcion = txtDescripcionColonia.Text.Trim();
            instancia.estatus = 1;
            instancia.claveColonia = txtClaveColonia.Text.Trim();
            // The audit record takes the new instance's idCodigoPostal, so that value decides
            // between a registration and an update entry in movimientoSucursalInicializar.
            instancia.movimientoSucursal = movimientoSucursalInicializar(instancia.idCodigoPostal, instancia.CODIGO_MODELO, "Colonias fiscales");

            long id = catalogosFacturacionModelo.guardarColoniaContpaqi(instancia);

            if (id > 0)
            {
                Mensajes.alert("La colonia se guardó correctamente.", this.Text);
                // With btnNueva visible, the form stays open: the list is reloaded and Guardar
                // stays disabled until Nueva is pressed.
                if (btnNueva.Visible)
                {
                    cargarColonias();
                    btnGuardar.Enabled = false;
                }
                else
                {
                    regreso = true;
                    this.Close();
                }
            }
            else
            {
                Mensajes.alert("La información no se pudo guardar. Favor de validar.", this.Text);
            }
        }

        /// <summary>
        /// Fills the audit fields from the login cache. For example, id 0 with "Colonias fiscales"
        /// gives "Registro de Colonias fiscales", while an id above zero sets ACTUALIZACION and
        /// "Modificación de Colonias fiscales". int.Parse throws if codigoModelo is not numeric.
        /// </summary>
        private MovimientoSucursal movimientoSucursalInicializar(long idEntidad, string codigoModelo, string descripcion)
        {
            MovimientoSucursal movimiento = new MovimientoSucursal();
            movimiento.modoMovimiento = ModoMovimiento.LOCAL;
            movimiento.fechaModificacion = DateTime.Now;
            movimiento.usuarioModificacion = UsuarioLoginCache.username;
            movimiento.usuarioCreacion = UsuarioLoginCache.username;
            movimiento.fechaCreacion = DateTime.Now;
            movimiento.descripcion = "Registro de " + descripcion;
            movimiento.codigoModelo = int.Parse(codigoModelo);
            movimiento.idEntidad = idEntidad;
            movimiento.idSucursalOrigen = UsuarioLoginCache.sucursalActual.idSucursal;
            if (idEntidad > 0)
            {
                movimiento.tipoMovimiento = TipoMovimiento.ACTUALIZACION;
                movimiento.descripcion = "Modificación de " + descripcion;
            }
            return movimiento;
        }

        /// <summary>
        /// Collects every missing item before showing one message. For example, a blank name and an
        /// empty postal code produce two "==&gt;" lines and return false.
        /// </summary>
        private bool validaciones()
        {
            bool valido = true;
            StringBuilder mensaje = new StringBuilder();

            if (txtDescripcionColonia.Text.Trim().Length == 0)
            {
                mensaje.Append("==>El nombre de la Colonia\n");
            }
            if (!int.TryParse(txtCodigoPostal.Text, out validacionInt))
            {
                mensaje.Append("==>Un código postal válido\n");
            }
            
            if (mensaje.ToString().Trim().Length > 0)
            {
                MessageBox.Show("Favor de especificar lo siguiente:\n\n" + mensaje.ToString(), this.Text);
                valido = false;
            }

            return valido;
        }

        private void txtCodigoPostal_KeyPress(object sender, KeyPressEventArgs e)
        {
            Common.Utils.Utils.soloNumeros(sender, e);
        }

        /// <summary>
        /// Enter reloads the list only when the text parses as an int, so an empty box is ignored.
        /// </summary>
        private void txtCodigoPostal_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                if (int.TryParse(txtCodigoPostal.Text, out validacionInt))
                {
                    cargarColonias();
                }
            }
        }

        /// <summary>
        /// Non-numeric or empty text sends focus back to the box, so the user cannot leave it until
        /// a number is entered.
        /// </summary>
        private void txtCodigoPostal_Leave(object sender, EventArgs e)
        {
            if (!int.TryParse(txtCodigoPostal.Text, out validacionInt))
            {
                txtCodigoPostal.Focus();
                return;
            }
            cargarColonias();
        }

        /// <summary>
        /// The postal code is cleared before cargarColonias, so the list is requested with an empty
        /// code.
        /// </summary>
        private void btnNueva_Click(object sender, EventArgs e)
        {
            btnGuardar.Enabled = true;
            txtCodigoPostal.Text = "";
            cargarColonias();
            txtClaveColonia.Text = "";
            txtDescripcionColonia.Text = "";
            txtCodigoPostal.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// txtClaveColonia and its label start hidden and sit at the same position as the name
        /// field, so claveColonia is saved from whatever that hidden box holds.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmColoniaContpaqi));
            layoutBotones = new FlowLayoutPanel();
            btnNueva = new Button();
            btnGuardar = new Button();
            btnCancelar = new Button();
            lblDescripcionColonia = new Label();
            txtCodigoPostal = new TextBox();
            lblCodigoPostal = new Label();
            txtDescripcionColonia = new TextBox();
            cboColonia = new ComboBox();
            lblColoniasCP = new Label();
            txtClaveColonia = new TextBox();
            lblClaveColonia = new Label();
            layoutBotones.SuspendLayout();
            SuspendLayout();
            // 
            // layoutBotones
            // 
            layoutBotones.Controls.Add(btnNueva);
            layoutBotones.Controls.Add(btnGuardar);
            layoutBotones.Controls.Add(btnCancelar);
            layoutBotones.Dock = DockStyle.Top;
            layoutBotones.Location = new Point(0, 0);
            layoutBotones.Name = "layoutBotones";
            layoutBotones.Size = new Size(445, 45);
            layoutBotones.TabIndex = 0;
            // 
            // btnNueva
            // 
            btnNueva.Cursor = Cursors.Hand;
            btnNueva.Font = new Font("Arial Black", 10F, FontStyle.Bold);
            btnNueva.Image = (Image)resources.GetObject("btnNueva.Image");
            btnNueva.ImageAlign = ContentAlignment.MiddleLeft;
            btnNueva.Location = new Point(3, 3);
            btnNueva.Name = "btnNueva";
            btnNueva.Size = new Size(41, 39);
            btnNueva.TabIndex = 2;
            btnNueva.TabStop = false;
            btnNueva.TextAlign = ContentAlignment.MiddleLeft;
            btnNueva.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnNueva.UseVisualStyleBackColor = true;
            btnNueva.Click += btnNueva_Click;
            // 
            // btnGuardar
            // 
            btnGuardar.Cursor = Cursors.Hand;
            btnGuardar.Font = new Font("Arial Black", 10F, FontStyle.Bold);
            btnGuardar.Image = (Image)resources.GetObject("btnGuardar.Image");
            btnGuardar.ImageAlign = ContentAlignment.MiddleLeft;
            btnGuardar.Location = new Point(50, 3);
            btnGuardar.Name = "btnGuardar";
            btnGuardar.Size = new Size(116, 39);
            btnGuardar.TabIndex = 0;
            btnGuardar.TabStop = false;
            btnGuardar.Text = "&Guardar";
            btnGuardar.TextAlign = ContentAlignment.MiddleLeft;
            btnGuardar.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnGuardar.UseVisualStyleBackColor = true;
            btnGuardar.Click += btnGuardar_Click;
            // 
            // btnCancelar
            // 
            btnCancelar.Cursor = Cursors.Hand;
            btnCancelar.Font = new Font("Arial Black", 10F, FontStyle.Bold);
            btnCancelar.Image = (Image)resources.GetObject("btnCancelar.Image");
            btnCancelar.ImageAlign = ContentAlignment.MiddleLeft;
            btnCancelar.Location = new Point(172, 3);
            btnCancelar.Name = "btnCancelar";
            btnCancelar.Size = new Size(120, 39);
            btnCancelar.TabIndex = 3;
            btnCancelar.TabStop = false;
            btnCancelar.Text = "Cancela&r";
            btnCancelar.TextAlign = ContentAlignment.MiddleLeft;
            btnCancelar.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnCancelar.UseVisualStyleBackColor = true;
            btnCancelar.Click += btnCancelar_Click;
            // 
            // lblDescripcionColonia
            // 
            lblDescripcionColonia.AutoSize = true;
            lblDescripcionColonia.BackColor = Color.Transparent;
            lblDescripcionColonia.Location = new Point(6, 104);
            lblDescripcionColonia.Name = "lblDescripcionColonia";
            lblDescripcionColonia.Size = new Size(82, 13);
            lblDescripcionColonia.TabIndex = 41;
            lblDescripcionColonia.Text = "Nombre Colonia";
            // 
            // txtCodigoPostal
            // 
            txtCodigoPostal.BackColor = SystemColors.ControlLight;
            txtCodigoPostal.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtCodigoPostal.Location = new Point(9, 66);
            txtCodigoPostal.MaxLength = 6;
            txtCodigoPostal.Name = "txtCodigoPostal";
            txtCodigoPostal.Size = new Size(143, 29);
            txtCodigoPostal.TabIndex = 0;
            txtCodigoPostal.KeyDown += txtCodigoPostal_KeyDown;
            txtCodigoPostal.KeyPress += txtCodigoPostal_KeyPress;
            txtCodigoPostal.Leave += txtCodigoPostal_Leave;
            // 
            // lblCodigoPostal
            // 
            lblCodigoPostal.AutoSize = true;
            lblCodigoPostal.BackColor = Color.Transparent;
            lblCodigoPostal.Location = new Point(6, 50);
            lblCodigoPostal.Name = "lblCodigoPostal";
            lblCodigoPostal.Size = new Size(72, 13);
            lblCodigoPostal.TabIndex = 40;
            lblCodigoPostal.Text = "Código Postal";
            // 
            // txtDescripcionColonia
            // 
            txtDescripcionColonia.BackColor = SystemColors.ControlLight;
            txtDescripcionColonia.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtDescripcionColonia.Location = new Point(9, 121);
            txtDescripcionColonia.MaxLength = 150;
            txtDescripcionColonia.Name = "txtDescripcionColonia";
            txtDescripcionColonia.Size = new Size(432, 29);
            txtDescripcionColonia.TabIndex = 3;
            // 
            // cboColonia
            // 
            cboColonia.DropDownStyle = ComboBoxStyle.DropDownList;
            cboColonia.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cboColonia.FormattingEnabled = true;
            cboColonia.Location = new Point(158, 67);
            cboColonia.Name = "cboColonia";
            cboColonia.Size = new Size(283, 28);
            cboColonia.TabIndex = 1;
            // 
            // lblColoniasCP
            // 
            lblColoniasCP.AutoSize = true;
            lblColoniasCP.BackColor = Color.Transparent;
            lblColoniasCP.Location = new Point(155, 50);
            lblColoniasCP.Name = "lblColoniasCP";
            lblColoniasCP.Size = new Size(115, 13);
            lblColoniasCP.TabIndex = 69;
            lblColoniasCP.Text = "Colonias Código Postal";
            // 
            // txtClaveColonia
            // 
            txtClaveColonia.BackColor = SystemColors.ControlLight;
            txtClaveColonia.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtClaveColonia.Location = new Point(9, 121);
            txtClaveColonia.MaxLength = 5;
            txtClaveColonia.Name = "txtClaveColonia";
            txtClaveColonia.Size = new Size(143, 29);
            txtClaveColonia.TabIndex = 2;
            txtClaveColonia.Visible = false;
            // 
            // lblClaveColonia
            // 
            lblClaveColonia.AutoSize = true;
            lblClaveColonia.BackColor = Color.Transparent;
            lblClaveColonia.Location = new Point(6, 104);
            lblClaveColonia.Name = "lblClaveColonia";
            lblClaveColonia.Size = new Size(72, 13);
            lblClaveColonia.TabIndex = 71;
            lblClaveColonia.Text = "Clave Colonia";
            lblClaveColonia.Visible = false;
            // 
            // frmColoniaContpaqi
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(445, 182);
            ControlBox = false;
            Controls.Add(lblDescripcionColonia);
            Controls.Add(txtDescripcionColonia);
            Controls.Add(lblClaveColonia);
            Controls.Add(txtClaveColonia);
            Controls.Add(cboColonia);
            Controls.Add(lblColoniasCP);
            Controls.Add(txtCodigoPostal);
            Controls.Add(lblCodigoPostal);
            Controls.Add(layoutBotones);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmColoniaContpaqi";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Colonias Contpaqi";
            layoutBotones.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
