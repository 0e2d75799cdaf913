/*
 * A modal Windows Forms dialog that creates a new uniform record or edits an existing one. The
 * caller passes a uniform, or null, to inicializar, which fills the fields, shows the dialog and
 * returns whether a save succeeded. On save, validaciones runs first and stores the looked-up
 * product reference in txtCodigoProducto.Tag. guardar then reads that Tag, builds the entity and a
 * branch-movement record, and passes both to the model's save. The cost and stock fields are
 * filtered on each keypress and reformatted when focus leaves them.
 */
using Common.Cache;
using Common.Entities;
using Common.ValueObjects;
using Common.Views;
using Domain.Models;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public class frmAgregarEditarUniforme : Form
    {
        /// <summary>
        /// Null while creating a new record; guardar assigns a fresh entity the first time it runs.
        /// </summary>
        private Uniforme uniforme;
        private Button btnGuardar;
        private CheckBox chkActivo;
        private TextBox txtDescripcion;
        private Label lblDescripcion;
        private TextBox txtCosto;
        private Label lblCosto;
        private TextBox txtCodigo;
        private Label lblCodigo;
        private TextBox txtCodigoProducto;
        private Label lblCodigoProducto;

        /// <summary>
        /// Set to true only when the model returns a positive id, and read by inicializar after the
        /// dialog closes.
        /// </summary>
        private bool resultado = false;
        private UniformeModelo uniformeModelo = new UniformeModelo();
        private ProductoModelo productoModelo = new ProductoModelo();

        private TextBox txtExistencia;
        private Label lblExistencia;
        /// <summary>
        /// Serves only as the out target of TryParse in the two Leave handlers.
        /// </summary>
        private double validaCantidad = 0;
        private Producto producto = null;
        private IContainer components = null;

        public frmAgregarEditarUniforme()
        {
            InitializeComponent();
        }

        //PUBLIC

        public bool inicializar(Uniforme uniforme, IWin32Window owner)
        {
            this.uniforme = uniforme;

            if (this.uniforme != null)
            {
                // The code is not editable in edit mode, so the 3-character check in validaciones
                // only applies to new records.
                txtCodigo.ReadOnly = true;
                txtCodigo.Text = this.uniforme.codigo;
                txtDescripcion.Text = this.uniforme.descripcion;
                txtCosto.Text = this.uniforme.costo.ToString("N");
                txtCodigoProducto.Text = this.uniforme.codigoProducto;
                txtExistencia.Text = this.uniforme.existencia.ToString("N");
                chkActivo.Checked = uniforme.estatus == EstatusEntidad.ACTIVO ? true : false;
                this.Text = "Editar Uniforme " + this.uniforme.descripcion;
            }
            else
            {
                this.Text = "Nuevo Uniforme";
                // A new uniform is always saved as active, because chkActivo starts checked and
                // cannot be changed here.
                chkActivo.Enabled = false;
            }

            // ShowDialog blocks until Close is called, so resultado already holds the save outcome
            // when it is returned.
            this.ShowDialog(owner);

            return resultado;
        }

        //PRIVATE

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            // This must run before guardar, because guardar parses the product id that
            // validaciones leaves in txtCodigoProducto.Tag.
            if (!validaciones()) return;
            Cursor.Current = Cursors.WaitCursor;
            guardar();
            Cursor.Current = Cursors.Default;
        }

        private void guardar()
        {
            // Creator, creation date and code are set only when the entity is first built.
            if (uniforme == null)
            {
                uniforme = new Uniforme();
                uniforme.usuarioCreacion = UsuarioLoginCache.username;
                uniforme.fechaCreacion = DateTime.Now;
                uniforme.codigo = txtCodigo.Text.Trim();
            }

            uniforme.descripcion = txtDescripcion.Text.Trim().ToUpper();
            // The Leave handler may have added group separators (for example "1,234.50");
            // double.Parse accepts thousands separators by default.
            uniforme.costo = double.Parse(txtCosto.Text);
            uniforme.estatus = chkActivo.Checked ? EstatusEntidad.ACTIVO : EstatusEntidad.INACTIVO;
            uniforme.usuarioModificacion = UsuarioLoginCache.username;
            uniforme.fechaModificacion = DateTime.Now;
            // The Tag holds "0" when no product code was entered, so idProducto is saved as 0.
            uniforme.idProducto = long.Parse(txtCodigoProducto.Tag.ToString());
            uniforme.existencia = double.Parse(txtExistencia.Text.Trim());

            // movimientoSucursalInicializar labels the movement as a modification whenever the id
            // is greater than 0.
            uniforme.movimientoSucursal = movimientoSucursalInicializar(uniforme.idUniforme, uniforme.CODIGO_MODELO, "Uniforme");

            long idRegistrGuardado = uniformeModelo.guardar(uniforme);

            // If the id is not positive, the dialog stays open and resultado stays false.
            if (idRegistrGuardado > 0)
            {
                resultado = true;
                Close();
            }
        }

        private MovimientoSucursal movimientoSucursalInicializar(long idEntidad, string codigoModelo, string descripcion)
        {
            MovimientoSucursal movimiento = new MovimientoSucursal();

            movimiento.modoMovimiento = ModoMovimiento.CEDIS;
            movimiento.fechaModificacion = DateTime.Now;
            movimiento.usuarioModificacion = UsuarioLoginCache.username;
            movimiento.usuarioCreacion = UsuarioLoginCache.username;
            movimiento.fechaCreacion = DateTime.Now;
            movimiento.descripcion = "Registro de " + descripcion;
            // Throws if the model code is not numeric.
            movimiento.codigoModelo = int.Parse(codigoModelo);
            movimiento.idEntidad = idEntidad;
            movimiento.idSucursalOrigen = UsuarioLoginCache.sucursalActual.idSucursal;

            // An id of 0 gives "Registro de Uniforme" and leaves tipoMovimiento at its default; an
            // id of 15 gives "Modificación de Uniforme" with MODIFICACION.
            if (idEntidad > 0)
            {
                movimiento.tipoMovimiento = TipoMovimiento.MODIFICACION;
                movimiento.descripcion = "Modificación de " + descripcion;
            }

            return movimiento;
        }

        private bool validaciones()
        {
            bool valido = true;
            StringBuilder validaciones = new StringBuilder();
            // Resetting the Tag keeps a product id from an earlier attempt from surviving after
            // the field is cleared.
            txtCodigoProducto.Tag = "0";

            // A new uniform's code must be exactly 3 characters long.
            if (uniforme == null && txtCodigo.Text.Trim().Length != 3)
                validaciones.Append("==>El código debe tener 3 dígitos\n");

            if (txtDescripcion.Text.Trim().Length == 0)
                validaciones.Append("==>El nombre del Uniforme\n");

            // An empty product code is allowed and keeps the "0" Tag.
            if (txtCodigoProducto.Text.Trim().Length > 0)
            {
                ProductoVenta producto = productoModelo.productoVenta(txtCodigoProducto.Text.Trim());
                if (producto == null)
                    validaciones.Append("==>El código del producto no existe\n");
                else
                    txtCodigoProducto.Tag = producto.productoReferencia.ToString();
            }

            // All problems are collected and shown together in one message box, which blocks
            // saving.
            if (validaciones.ToString().Trim().Length > 0)
            {
                MessageBox.Show("Favor de especificar lo siguiente:\n\n" + validaciones.ToString(), this.Text);
                valido = false;
            }
            return valido;
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// KeyPreview is on, so Escape closes the form even while a text box has focus.
        /// </summary>
        private void frmAgregarEditarLinea_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }

        private void txtCosto_Leave(object sender, EventArgs e)
        {
            // Text that cannot be parsed becomes "0.00"; a valid value such as "1234.5" is
            // rewritten with the current culture's group separators and two decimals.
            if (!double.TryParse(txtCosto.Text.Trim(), out validaCantidad))
                txtCosto.Text = "0.00";
            else
                txtCosto.Text = double.Parse(txtCosto.Text).ToString("N");
        }

        private void txtCosto_KeyPress(object sender, KeyPressEventArgs e)
        {
            Common.Utils.Utils.soloNumerosDecimal(sender, e);
        }

        private void frmAgregarEditarUniforme_Load(object sender, EventArgs e)
        {

        }

        private void txtExistencia_KeyPress(object sender, KeyPressEventArgs e)
        {
            Common.Utils.Utils.soloNumerosDecimal(sender, e);
        }

        private void txtExistencia_Leave(object sender, EventArgs e)
        {
            // Uses the same normalization as the cost field, so guardar can parse the stock value.
            if (!double.TryParse(txtExistencia.Text.Trim(), out validaCantidad))
                txtExistencia.Text = "0.00";
            else
                txtExistencia.Text = double.Parse(txtExistencia.Text).ToString("N");
        }

        /// <summary>
        /// Releases the designer's component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; txtCodigo's MaxLength of 3 matches the length check for new codes.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmAgregarEditarUniforme));
            this.chkActivo = new CheckBox();
            this.txtDescripcion = new TextBox();
            this.lblDescripcion = new Label();
            this.btnGuardar = new Button();
            this.txtCosto = new TextBox();
            this.lblCosto = new Label();
            this.txtCodigo = new TextBox();
            this.lblCodigo = new Label();
            this.txtCodigoProducto = new TextBox();
            this.lblCodigoProducto = new Label();
            this.txtExistencia = new TextBox();
            this.lblExistencia = new Label();
            this.SuspendLayout();
            // 
            // chkActivo
            // 
            this.chkActivo.AutoSize = true;
            this.chkActivo.BackColor = Color.Transparent;
            this.chkActivo.Checked = true;
            this.chkActivo.CheckState = CheckState.Checked;
            this.chkActivo.Cursor = Cursors.Hand;
            this.chkActivo.Font = new Font("Arial Black", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.chkActivo.Location = new Point(305, 82);
            this.chkActivo.Name = "chkActivo";
            this.chkActivo.Size = new Size(82, 26);
            this.chkActivo.TabIndex = 0;
            this.chkActivo.TabStop = false;
            this.chkActivo.Text = "Activo";
            this.chkActivo.UseVisualStyleBackColor = false;
            // 
            // txtDescripcion
            // 
            this.txtDescripcion.BackColor = SystemColors.ControlLight;
            this.txtDescripcion.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold);
            this.txtDescripcion.Location = new Point(104, 31);
            this.txtDescripcion.MaxLength = 35;
            this.txtDescripcion.Name = "txtDescripcion";
            this.txtDescripcion.Size = new Size(283, 24);
            this.txtDescripcion.TabIndex = 1;
            // 
            // lblDescripcion
            // 
            this.lblDescripcion.AutoSize = true;
            this.lblDescripcion.BackColor = Color.Transparent;
            this.lblDescripcion.Location = new Point(101, 15);
            this.lblDescripcion.Name = "lblDescripcion";
            this.lblDescripcion.Size = new Size(63, 13);
            this.lblDescripcion.TabIndex = 27;
            this.lblDescripcion.Text = "Descripcion";
            // 
            // btnGuardar
            // 
            this.btnGuardar.Cursor = Cursors.Hand;
            this.btnGuardar.Font = new Font("Arial Black", 10F, FontStyle.Bold);
            this.btnGuardar.Image = ((Image)(resources.GetObject("btnGuardar.Image")));
            this.btnGuardar.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnGuardar.Location = new Point(271, 119);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new Size(116, 39);
            this.btnGuardar.TabIndex = 4;
            this.btnGuardar.Text = "&Guardar";
            this.btnGuardar.TextAlign = ContentAlignment.MiddleLeft;
            this.btnGuardar.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnGuardar.UseVisualStyleBackColor = true;
            this.btnGuardar.Click += new EventHandler(this.btnGuardar_Click);
            // 
            // txtCosto
            // 
            this.txtCosto.BackColor = SystemColors.ControlLight;
            this.txtCosto.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold);
            this.txtCosto.Location = new Point(12, 82);
            this.txtCosto.MaxLength = 35;
            this.txtCosto.Name = "txtCosto";
            this.txtCosto.Size = new Size(86, 24);
            this.txtCosto.TabIndex = 2;
            this.txtCosto.Text = "0.00";
            this.txtCosto.TextAlign = HorizontalAlignment.Right;
            this.txtCosto.KeyPress += new KeyPressEventHandler(this.txtCosto_KeyPress);
            this.txtCosto.Leave += new EventHandler(this.txtCosto_Leave);
            // 
            // lblCosto
            // 
            this.lblCosto.AutoSize = true;
            this.lblCosto.BackColor = Color.Transparent;
            this.lblCosto.Location = new Point(9, 66);
            this.lblCosto.Name = "lblCosto";
            this.lblCosto.Size = new Size(34, 13);
            this.lblCosto.TabIndex = 29;
            this.lblCosto.Text = "Costo";
            // 
            // txtCodigo
            // 
            this.txtCodigo.BackColor = SystemColors.ControlLight;
            this.txtCodigo.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold);
            this.txtCodigo.Location = new Point(12, 31);
            this.txtCodigo.MaxLength = 3;
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Size = new Size(86, 24);
            this.txtCodigo.TabIndex = 0;
            // 
            // lblCodigo
            // 
            this.lblCodigo.AutoSize = true;
            this.lblCodigo.BackColor = Color.Transparent;
            this.lblCodigo.Location = new Point(12, 15);
            this.lblCodigo.Name = "lblCodigo";
            this.lblCodigo.Size = new Size(40, 13);
            this.lblCodigo.TabIndex = 31;
            this.lblCodigo.Text = "Código";
            // 
            // txtCodigoProducto
            // 
            this.txtCodigoProducto.BackColor = SystemColors.ControlLight;
            this.txtCodigoProducto.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold);
            this.txtCodigoProducto.Location = new Point(189, 82);
            this.txtCodigoProducto.MaxLength = 13;
            this.txtCodigoProducto.Name = "txtCodigoProducto";
            this.txtCodigoProducto.Size = new Size(103, 24);
            this.txtCodigoProducto.TabIndex = 3;
            this.txtCodigoProducto.Tag = "0";
            // 
            // lblCodigoProducto
            // 
            this.lblCodigoProducto.AutoSize = true;
            this.lblCodigoProducto.BackColor = Color.Transparent;
            this.lblCodigoProducto.Location = new Point(186, 66);
            this.lblCodigoProducto.Name = "lblCodigoProducto";
            this.lblCodigoProducto.Size = new Size(86, 13);
            this.lblCodigoProducto.TabIndex = 33;
            this.lblCodigoProducto.Text = "Código Producto";
            // 
            // txtExistencia
            // 
            this.txtExistencia.BackColor = SystemColors.ControlLight;
            this.txtExistencia.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold);
            this.txtExistencia.Location = new Point(104, 82);
            this.txtExistencia.MaxLength = 13;
            this.txtExistencia.Name = "txtExistencia";
            this.txtExistencia.Size = new Size(79, 24);
            this.txtExistencia.TabIndex = 34;
            this.txtExistencia.Tag = "0";
            this.txtExistencia.Text = "0.00";
            this.txtExistencia.TextAlign = HorizontalAlignment.Right;
            this.txtExistencia.KeyPress += new KeyPressEventHandler(this.txtExistencia_KeyPress);
            this.txtExistencia.Leave += new EventHandler(this.txtExistencia_Leave);
            // 
            // lblExistencia
            // 
            this.lblExistencia.AutoSize = true;
            this.lblExistencia.BackColor = Color.Transparent;
            this.lblExistencia.Location = new Point(101, 66);
            this.lblExistencia.Name = "lblExistencia";
            this.lblExistencia.Size = new Size(55, 13);
            this.lblExistencia.TabIndex = 35;
            this.lblExistencia.Text = "Existencia";
            // 
            // frmAgregarEditarUniforme
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(393, 167);
            this.Controls.Add(this.txtExistencia);
            this.Controls.Add(this.lblExistencia);
            this.Controls.Add(this.txtCodigoProducto);
            this.Controls.Add(this.lblCodigoProducto);
            this.Controls.Add(this.txtCodigo);
            this.Controls.Add(this.lblCodigo);
            this.Controls.Add(this.txtCosto);
            this.Controls.Add(this.lblCosto);
            this.Controls.Add(this.chkActivo);
            this.Controls.Add(this.txtDescripcion);
            this.Controls.Add(this.lblDescripcion);
            this.Controls.Add(this.btnGuardar);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAgregarEditarUniforme";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Agregar/Editar Uniforme";
            this.Load += new EventHandler(this.frmAgregarEditarUniforme_Load);
            this.KeyDown += new KeyEventHandler(this.frmAgregarEditarLinea_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
