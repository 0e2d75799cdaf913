/*
 * Divides a remisión into trips. inicializar shows one grid row per remisión line with an editable
 * quantity to send. btnAceptar_Click checks every row, builds prorated copies of the lines being
 * sent, and stores them with their total on the Envio before closing with OK.
 */
using Common.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Chooses how much of each product of the remisión goes in a trip of the shipment.
    /// </summary>
    public partial class frmProductosEnvio : Form
    {
        private Envio envio;
        private List<ProductoRemision> productos;

        public frmProductosEnvio()
        {
            InitializeComponent();
        }

        /// <summary>
        /// True when the products were chosen: envio.productosEnvio then holds each product with the quantity sent
        /// (and its amounts in proportion), and envio.total their total.
        /// </summary>
        public bool inicializar(Envio envio, IWin32Window owner, int numeroViaje)
        {
            this.envio = envio;
            // Grid row i is filled from element i of this list, and btnAceptar_Click reads the
            // rows back by the same index.
            productos = envio.remision.productosRemision.ToList();
            lblViaje.Text = $"Remisión {envio.remision.consecutivo:00000} - Viaje {numeroViaje}";
            foreach (ProductoRemision producto in productos)
            {
                // A line that already has a quantity to send keeps it; otherwise the full quantity
                // is proposed, e.g. cantidad 12 with cantidadEnviar 0 shows 12.00.
                double enviar = producto.cantidadEnviar > 0 ? producto.cantidadEnviar : producto.cantidad;
                dgvProductos.Rows.Add(producto.codigoInterno, producto.descripcion, producto.cantidad.ToString("N2"), enviar.ToString("N2"), producto.importe.ToString("N2"));
            }
            // Only btnAceptar_Click sets OK; on any other close, envio.productosEnvio and
            // envio.total are not assigned.
            return ShowDialog(owner) == DialogResult.OK;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            var enviados = new List<ProductoRemision>();
            for (int i = 0; i < productos.Count; i++)
            {
                ProductoRemision producto = productos[i];
                // Each quantity must parse and lie between 0 and cantidad; the first failing row
                // shows a message and keeps the dialog open.
                if (!double.TryParse(Convert.ToString(dgvProductos.Rows[i].Cells["colEnviar"].Value), out double enviar) || enviar < 0 || enviar > producto.cantidad)
                {
                    lblMensaje.Text = $"La cantidad a enviar de {producto.codigoInterno} debe estar entre 0 y {producto.cantidad:N2}.";
                    return;
                }
                // Stored on the original remisión line as soon as its row passes, even when a
                // later row then fails.
                producto.cantidadEnviar = enviar;
                if (enviar > 0)
                {
                    // enviar > 0 and enviar <= cantidad imply cantidad > 0, so this never divides
                    // by zero; e.g. 4 of 10 gives 0.4, turning an importe of 250.00 into 100.00.
                    double proporcion = enviar / producto.cantidad;
                    enviados.Add(new ProductoRemision
                    {
                        idProductoRemision = producto.idProductoRemision, idProducto = producto.idProducto, codigoInterno = producto.codigoInterno,
                        descripcion = producto.descripcion, cantidad = enviar, cantidadEnviar = enviar, cantidadVenta = producto.cantidadVenta, precio = producto.precio,
                        precioCompra = producto.precioCompra, peso = producto.peso, productoReferencia = producto.productoReferencia, idSucursal = producto.idSucursal,
                        importe = producto.importe * proporcion, iva = producto.iva * proporcion, subtotal = producto.subtotal * proporcion,
                        descuento = producto.descuento * proporcion, total = producto.total * proporcion
                    });
                }
            }
            if (enviados.Count == 0)
            {
                lblMensaje.Text = "Favor de enviar al menos un producto.";
                return;
            }
            envio.productosEnvio = enviados;
            // Rounded after summing the unrounded prorated totals, e.g. three lines of 33.333 give
            // 100.00.
            envio.total = Math.Round(enviados.Sum(p => p.total), 2);
            DialogResult = DialogResult.OK;
        }
    }
}
