using Common.Cache;
using Common.Entities;
using Common.Utils;
using Common.ValueObjects;
using Domain.Models;
using System;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmAgregarEditarProducto : Form
    {
        bool resultado = false;
        ProductoModelo productoModelo = new ProductoModelo();
        Producto producto;

        public frmAgregarEditarProducto()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds (idProducto 0) or edits the product; returns true only when it was saved.
        /// </summary>
        public bool inicializar(long idProducto, string nombreProducto, IWin32Window owner)
        {
            Text = "Nuevo Producto";
            if (idProducto > 0)
            {
                Text = "Editar Producto [" + nombreProducto + "]";
                producto = productoModelo.productoPorId(idProducto, UsuarioLoginCache.sucursalActual.idSucursal);
                if (producto == null)
                {
                    Mensajes.alert("No se pudo obtener la información del producto.", Text);
                    return false;
                }
                txtCodigoInterno.Text = producto.codigoInterno;
                txtDescripcion.Text = producto.descripcion;
                txtDescripcion2.Text = producto.descripcion2;
                txtPrecioCompra.Text = producto.precioCompra.ToString("N2");
                txtPrecioVenta.Text = producto.precioVenta.ToString("N2");
                txtCantidadVenta.Text = producto.cantidadVenta.ToString("N2");
                txtPeso.Text = producto.peso.ToString();
                chkActivo.Checked = producto.estatus == EstatusEntidad.Activo;
            }
            ShowDialog(owner);
            return resultado;
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            if (txtCodigoInterno.Text.Trim().Length == 0 || txtDescripcion.Text.Trim().Length == 0)
            {
                Mensajes.alert("Favor de especificar el código y la descripción del producto.", Text);
                return;
            }
            if (producto == null)
            {
                producto = new Producto();
            }
            producto.codigoInterno = txtCodigoInterno.Text.Trim();
            producto.descripcion = txtDescripcion.Text.Trim();
            producto.descripcion2 = txtDescripcion2.Text.Trim();
            producto.precioCompra = double.Parse(txtPrecioCompra.Text);
            producto.precioVenta = double.Parse(txtPrecioVenta.Text);
            producto.cantidadVenta = double.Parse(txtCantidadVenta.Text);
            producto.peso = double.TryParse(txtPeso.Text, out double peso) ? peso : 0;
            producto.estatus = chkActivo.Checked ? EstatusEntidad.Activo : EstatusEntidad.Inactivo;
            producto.movimientoSucursal = new MovimientoSucursal { usuarioModificacion = UsuarioLoginCache.username };
            long idGuardado = productoModelo.guardar(producto);
            if (idGuardado == 0)
            {
                Mensajes.alert("Ya existe otro producto con el código " + producto.codigoInterno + ".", Text);
                return;
            }
            producto.idProducto = idGuardado;
            resultado = true;
            Close();
        }

        private void txtNumero_KeyPress(object sender, KeyPressEventArgs e)
        {
            Utils.soloNumerosDecimal(sender, e);
        }

        private void txtPeso_KeyPress(object sender, KeyPressEventArgs e)
        {
            Utils.soloNumerosDecimal(sender, e);
        }

        /// <summary>
        /// Anything that is not a number becomes 0.00, as in the other catalogs.
        /// </summary>
        private void txtNumero_Leave(object sender, EventArgs e)
        {
            TextBox caja = (TextBox)sender;
            caja.Text = double.TryParse(caja.Text.Trim(), out double valor) ? valor.ToString("N2") : "0.00";
        }

        private void frmAgregarEditarProducto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }
    }
}
