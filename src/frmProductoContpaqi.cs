/*
 * Lets the user review a product before it is registered, in a modal dialog. ValidarAltaProducto
 * fills the fields and waits in ShowDialog until the form closes. It then returns the same
 * Producto instance only if btnGuardar_Click set aceptado. The passed object is changed only after
 * both checks succeed, so closing with Cancelar or Escape leaves it untouched.
 */
using System;
using System.Windows.Forms;
using Common.Cache;
using Common.Entities;

namespace Presentation.Formularios
{
    /// <summary>
    /// Shows the product as it will be registered in CONTPAQi (code, description, unit, price) so the
    /// user can correct the description and price first. Cancelar returns null.
    /// </summary>
    public partial class frmProductoContpaqi : Form
    {
        private Producto producto = null;
        /// <summary>
        /// Set only by btnGuardar_Click after validation; every other way of closing leaves it
        /// false.
        /// </summary>
        private bool aceptado = false;

        public frmProductoContpaqi()
        {
            InitializeComponent();
        }

        public Producto ValidarAltaProducto(Producto producto, IWin32Window owner)
        {
            this.producto = producto;
            txtCodigo.Text = producto.codigoInterno;
            txtCodigo.ReadOnly = true;
            txtDescripcion.Text = producto.descripcion;
            // With a null unidad the box stays empty, and since it is read-only, Guardar's unit
            // check cannot pass.
            txtUnidad.Text = producto.unidad?.unidad;
            txtUnidad.ReadOnly = true;
            txtPrecio.Text = producto.precioVenta.ToString("0.00");
            ShowDialog(owner);
            return aceptado ? this.producto : null;
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            if (txtDescripcion.Text.Trim().Length == 0 || txtUnidad.Text.Trim().Length == 0)
            {
                Mensajes.alert("El producto necesita una descripción y una unidad.", Text);
                return;
            }
            if (!double.TryParse(txtPrecio.Text.Trim(), out double precio))
            {
                Mensajes.alert("Favor de especificar un precio válido.", Text);
                return;
            }
            // Written only here, after both checks, so a rejected entry leaves the caller's object
            // as it was.
            producto.descripcion = txtDescripcion.Text.Trim();
            producto.precioVenta = precio;
            aceptado = true;
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmProductoContpaqi_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }
    }
}
