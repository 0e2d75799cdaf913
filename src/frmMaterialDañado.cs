/*
 * Builds a list of damaged products from codes typed into the code box and saves it in one call
 * with the comments and the logged-in user. Every accepted code is appended both to productos and
 * to the grid, and saving clears both together, so they keep the same rows in the same order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Common.Cache;
using Common.Views;
using Domain.Models;

namespace Presentation.Formularios
{
    /// <summary>
    /// Registers damaged goods at the branch: products are added by code ("3X CODE" gives the quantity) and saved
    /// together with the comments under one consecutivo.
    /// </summary>
    public partial class frmMaterialDañado : Form
    {
        private ProductoModelo productoModelo = new ProductoModelo();
        private List<ProductoVenta> productos = new List<ProductoVenta>();

        public frmMaterialDañado()
        {
            InitializeComponent();
        }

        private void frmMaterialDañado_Load(object sender, EventArgs e)
        {
            // The designer defines no columns, and the grid is read-only, so a quantity can only
            // be set through the code prefix.
            dgvProductos.Columns.Add("colCodigo", "Código");
            dgvProductos.Columns.Add("colDescripcion", "Descripción");
            dgvProductos.Columns.Add("colCantidad", "Cantidad");
            txtCodigo.KeyDown += txtCodigo_KeyDown;
        }

        private void txtCodigo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return && txtCodigo.Text.Trim().Length > 0)
            {
                agregarProducto(txtCodigo.Text.Trim());
                // The box is cleared even when the product was not found.
                txtCodigo.Clear();
            }
        }

        /// <summary>"3X CODE" adds 3 of the product, a bare code adds 1.</summary>
        private void agregarProducto(string codigoInterno)
        {
            double cantidad = 1;
            // Only the split uses upper case, so "3x abc" also gives a quantity of 3. When the
            // first part is not a number, as in "BOX1", the input goes to the lookup unchanged.
            string[] partes = codigoInterno.ToUpper().Split('X');
            if (partes.Length > 1 && double.TryParse(partes[0], out double cantidadCapturada))
            {
                cantidad = cantidadCapturada;
                codigoInterno = partes.Last().Trim();
            }
            ProductoVenta producto = productoModelo.productoVenta(codigoInterno);
            // A quantity of zero or less, such as "0X ABC", is rejected like an unknown code.
            if (producto == null || cantidad <= 0)
            {
                Mensajes.alert("No existe el producto " + codigoInterno + " o la cantidad no es válida.", Text);
                return;
            }
            producto.cantidad = cantidad;
            // Scanning the same code again adds a second entry instead of raising the first one's
            // quantity.
            productos.Add(producto);
            dgvProductos.Rows.Add(producto.codigoInterno, producto.descripcion, producto.cantidad);
            lblNumeroRegistros.Text = productos.Count.ToString();
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            if (productos.Count == 0 || txtComentarios.Text.Trim().Length == 0)
            {
                Mensajes.alert("Agregue los productos dañados y capture los comentarios.", Text);
                return;
            }
            // Clearing happens only after the save returns, so if it throws, the captured list
            // stays for another try.
            int consecutivo = productoModelo.guardarMaterialDaniado(productos, txtComentarios.Text.Trim(), UsuarioLoginCache.username);
            productos.Clear();
            dgvProductos.Rows.Clear();
            txtComentarios.Clear();
            lblNumeroRegistros.Text = "0";
            Mensajes.alert("Material dañado registrado con el folio " + consecutivo + ".", Text);
        }

        private void frmMaterialDañado_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }
    }
}
