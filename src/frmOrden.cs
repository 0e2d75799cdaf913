/*
 * Keeps an order in a grid read back by column position (0 id, 1 code, 3 quantity, 4 price, 5
 * amount), with every number held as an "N2" string. On load the form either shows a stored order
 * locked, or preloads handed-over products; otherwise rows come from codes entered with Enter.
 * Each change to a quantity or to the rows recomputes that row's amount and then the total from
 * column 5. Saving sends the rows to OrdenModelo, shows the returned consecutivo and locks the
 * form until Nueva clears it.
 */
using Common.Cache;
using Common.Entities;
using Common.ValueObjects;
using Common.Views;
using Domain.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// An order of the type tipoOrden: its products are captured by code (or handed over in listaProductos) at their
    /// purchase price and stored as a pending order; with vieneDeBuscar the stored order consecutivo is shown.
    /// </summary>
    public partial class frmOrden : Form
    {
        /// <summary>
        /// Read by buscar together with tipoOrden when vieneDeBuscar is set before the form is
        /// shown; after a save it holds the value guardar returns.
        /// </summary>
        public int consecutivo = 0;
        public bool vieneDeBuscar = false;
        public TipoOrden tipoOrden = TipoOrden.Ordenes;
        public List<ProductoVenta> listaProductos = null;
        private OrdenModelo ordenModelo = new OrdenModelo();

        public frmOrden()
        {
            InitializeComponent();
        }

        private void frmOrden_Load(object sender, EventArgs e)
        {
            Text = $"Orden - {tipoOrden}";
            // NINGUNO is left out of the list, so the user can only pick a concrete method for a
            // new order.
            cboMetodoSurtido.DataSource = Enum.GetValues(typeof(MetodoSurtido)).Cast<MetodoSurtido>().Where(m => m != MetodoSurtido.NINGUNO).ToList();
            if (vieneDeBuscar)
            {
                buscar();
            }
            else if (listaProductos != null)
            {
                // Lines handed over from a sale (a converted ticket) carry sale prices: the order takes the catalogue's purchase price.
                listaProductos.ForEach(p => p.precioCompra = new ProductoModelo().productoVenta(p.codigoInterno)?.precioCompra ?? p.precioCompra);
                listaProductos.ForEach(agregar);
                calcularTotal();
            }
        }

        private void buscar()
        {
            Orden orden = ordenModelo.buscar(consecutivo, tipoOrden);
            if (orden == null)
            {
                lblMensaje.Text = $"No se encontró la orden {consecutivo}.";
                return;
            }
            txtConsecutivo.Text = orden.consecutivo.ToString();
            lblEstatus.Text = orden.estatus.ToString();
            cboMetodoSurtido.SelectedItem = orden.metodoSurtido;
            ordenModelo.productosOrden(consecutivo, tipoOrden).ForEach(agregar);
            calcularTotal();
            bloquear(true);
        }

        private void agregar(ProductoVenta producto)
        {
            // A quantity of zero or less, as a catalogue product may carry, becomes one unit: a
            // precioCompra of 12.5 gives the cells "1.00", "12.50" and "12.50".
            double cantidad = producto.cantidad > 0 ? producto.cantidad : 1;
            dgvProductos.Rows.Add(producto.idProducto, producto.codigoInterno, producto.descripcion, cantidad.ToString("N2"), producto.precioCompra.ToString("N2"),
                (cantidad * producto.precioCompra).ToString("N2"));
        }

        private void bloquear(bool bloquear)
        {
            // Locking disables capture and saving but leaves Nueva enabled, which is the only way
            // back to an editable order; row deletion also checks the grid's ReadOnly flag.
            cboMetodoSurtido.Enabled = txtCodigo.Enabled = btnGuardar.Enabled = !bloquear;
            dgvProductos.ReadOnly = bloquear;
        }

        private void txtCodigo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter || txtCodigo.Text.Trim().Length == 0)
            {
                return;
            }
            lblMensaje.Text = "";
            ProductoVenta producto = new ProductoModelo().productoVenta(txtCodigo.Text.Trim());
            if (producto == null)
            {
                lblMensaje.Text = "El código no fue encontrado.";
                return;
            }
            // Matching on the code in column 1 means scanning a code already in the grid adds one
            // unit to that row instead of adding a second row, so "2.00" becomes "3.00".
            DataGridViewRow existente = dgvProductos.Rows.Cast<DataGridViewRow>().FirstOrDefault(f => f.Cells[1].Value.ToString() == producto.codigoInterno);
            if (existente != null)
            {
                // double.Parse's default style accepts the thousands separators that "N2" writes,
                // so "1,250.00" reads back as 1250 in the same culture.
                existente.Cells[3].Value = (double.Parse(existente.Cells[3].Value.ToString()) + 1).ToString("N2");
                importe(existente);
            }
            else
            {
                agregar(producto);
            }
            txtCodigo.Text = "";
            calcularTotal();
        }

        private void importe(DataGridViewRow fila)
        {
            // The product uses the displayed two-decimal strings, so 3 × "12.50" gives "37.50".
            fila.Cells[5].Value = (double.Parse(fila.Cells[3].Value.ToString()) * double.Parse(fila.Cells[4].Value.ToString())).ToString("N2");
        }

        private void calcularTotal()
        {
            // Sums column 5 over every row; an empty grid shows "Total: 0.00".
            lblTotal.Text = $"Total: {dgvProductos.Rows.Cast<DataGridViewRow>().Sum(f => double.Parse(f.Cells[5].Value.ToString())):N2}";
        }

        /// <summary>
        /// A quantity that is not a number above zero goes back to one.
        /// </summary>
        private void dgvProductos_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow fila = dgvProductos.Rows[e.RowIndex];
            // Convert.ToString turns an emptied cell into an empty string, which fails TryParse
            // and resets the quantity to one.
            if (!double.TryParse(Convert.ToString(fila.Cells[3].Value), out double cantidad) || cantidad <= 0)
            {
                lblMensaje.Text = "La cantidad debe ser mayor a cero.";
                fila.Cells[3].Value = 1.ToString("N2");
            }
            importe(fila);
            calcularTotal();
        }

        private void dgvProductos_KeyDown(object sender, KeyEventArgs e)
        {
            // The ReadOnly check keeps a stored or already saved order from losing rows.
            if (e.KeyCode == Keys.Delete && dgvProductos.CurrentRow != null && !dgvProductos.ReadOnly)
            {
                dgvProductos.Rows.Remove(dgvProductos.CurrentRow);
                calcularTotal();
            }
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            if (dgvProductos.Rows.Count == 0)
            {
                Mensajes.alert("Favor de agregar al menos un producto.", Text);
                return;
            }
            if (MessageBox.Show("¿Confirma que desea guardar la orden?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            var orden = new Orden
            {
                tipoOrden = tipoOrden,
                metodoSurtido = (MetodoSurtido)cboMetodoSurtido.SelectedItem,
                sucursal = UsuarioLoginCache.sucursalActual
            };
            // Only id, code, quantity and price are sent; description and amount exist for display
            // only.
            List<ProductoVenta> productos = dgvProductos.Rows.Cast<DataGridViewRow>().Select(f => new ProductoVenta
            {
                idProducto = long.Parse(f.Cells[0].Value.ToString()),
                codigoInterno = f.Cells[1].Value.ToString(),
                cantidad = double.Parse(f.Cells[3].Value.ToString()),
                precioCompra = double.Parse(f.Cells[4].Value.ToString())
            }).ToList();
            consecutivo = ordenModelo.guardar(orden, productos, UsuarioLoginCache.username);
            txtConsecutivo.Text = consecutivo.ToString();
            // orden.estatus is read after guardar, so the label shows whatever state the object
            // holds once the call returns.
            lblEstatus.Text = orden.estatus.ToString();
            new AuditoriaModelo().guardar(null, $"Orden {tipoOrden} {consecutivo}", "");
            bloquear(true);
        }

        private void btnNuevo_Click(object sender, EventArgs e)
        {
            consecutivo = 0;
            // Clearing consecutivo and the grid, then recomputing the total, returns the form to a
            // new order; the selected surtido method is kept.
            txtConsecutivo.Text = lblEstatus.Text = lblMensaje.Text = "";
            dgvProductos.Rows.Clear();
            calcularTotal();
            bloquear(false);
            txtCodigo.Focus();
        }

        private void frmOrden_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so Escape reaches this handler while other controls
            // have focus.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }
    }
}
