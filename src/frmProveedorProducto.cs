/*
 * Edits which suppliers provide one product and at what purchase price. The caller creates the
 * form and then calls inicializar, which stores the product id, fills the supplier combo, loads
 * the grid and opens the form modally. Every later reload and save uses the stored idProducto.
 * Clicking a grid row copies its supplier and price into the editors. Guardar sends the editor
 * values to ProveedorProductoModelo.guardar, and Eliminar removes the selected link by its
 * idProveedorProducto. Each of them then reloads the grid.
 */
using Common.Cache;
using Common.Entities;
using Common.Utils;
using Domain.Models;
using System;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmProveedorProducto : Form
    {
        ProveedorProductoModelo proveedorProductoModelo = new ProveedorProductoModelo();
        /// <summary>
        /// Set only by inicializar, and used by every grid load and every saved link.
        /// </summary>
        long idProducto;

        public frmProveedorProducto()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lists the suppliers of the product with their purchase price; suppliers can be added,
        /// repriced and removed.
        /// </summary>
        public void inicializar(long idProducto, string descripcion, IWin32Window owner)
        {
            this.idProducto = idProducto;
            Text = "Proveedores del Producto [" + descripcion + "]";
            cboProveedor.DisplayMember = "proveedor";
            cboProveedor.ValueMember = "idProveedor";
            cboProveedor.DataSource = new ProveedorModelo().catalogo();
            cargarProveedores();
            // ShowDialog blocks until the form closes, so inicializar returns only after the user
            // is done with it.
            ShowDialog(owner);
        }

        private void cargarProveedores()
        {
            // Only the designer columns are shown; they bind by DataPropertyName to
            // idProveedorProducto, idProveedor, proveedor and precioCompra.
            dgvProveedores.AutoGenerateColumns = false;
            dgvProveedores.DataSource = proveedorProductoModelo.proveedoresProducto(idProducto);
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            // Needs both a selected supplier and a price that parses. TryParse here uses the
            // current culture's number format.
            if (cboProveedor.SelectedValue == null || !double.TryParse(txtPrecioCompra.Text.Trim(), out double precio))
            {
                Mensajes.alert("Favor de especificar el proveedor y el precio de compra.", Text);
                return;
            }
            proveedorProductoModelo.guardar(new ProveedorProducto
            {
                idProveedor = long.Parse(cboProveedor.SelectedValue.ToString()),
                idProducto = idProducto,
                precioCompra = precio
            });
            cargarProveedores();
        }

        private void dgvProveedores_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                cboProveedor.SelectedValue = dgvProveedores.Rows[e.RowIndex].Cells["colIdProveedor"].Value;
                // Reformats the bound price with N2, so 1234.5 shows as 1,234.50 under a culture
                // that groups with commas and uses a dot for decimals.
                txtPrecioCompra.Text = double.Parse(dgvProveedores.Rows[e.RowIndex].Cells["colPrecioCompra"].Value.ToString()).ToString("N2");
            }
        }

        private void btnEliminar_Click(object sender, EventArgs e)
        {
            if (dgvProveedores.CurrentRow == null)
            {
                Mensajes.alert("Favor de seleccionar un proveedor.", Text);
                return;
            }
            if (MessageBox.Show("¿Desea quitar el proveedor " + dgvProveedores.CurrentRow.Cells["colProveedor"].Value + " del producto?", Text, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Deletes by the hidden link id, not by the supplier id, and then reloads the
                // grid.
                proveedorProductoModelo.eliminar(long.Parse(dgvProveedores.CurrentRow.Cells["colIdProveedorProducto"].Value.ToString()));
                cargarProveedores();
            }
        }

        private void txtPrecioCompra_KeyPress(object sender, KeyPressEventArgs e)
        {
            Utils.soloNumerosDecimal(sender, e);
        }

        private void frmProveedorProducto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }
    }
}
