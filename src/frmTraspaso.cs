/*
 * Shows, creates, prints and receives traspasos between branches. A traspaso arrives by id through
 * inicializar, by a consecutivo that is typed or passed in with vieneDeReporte, or as a new one
 * built from listaProductos or from codes typed in txtCodigo. The caller sets the public fields
 * before the form loads, since Load reads them once. New lines live in productos, which the grid
 * mirrors row for row. Once a traspaso is saved or found, mostrarTraspaso takes that list over and
 * locks editing, which leaves only printing and, for the destination branch, receiving.
 */
using Common.Cache;
using Common.Entities;
using Common.Objetos;
using Common.Utils;
using Common.ValueObjects;
using Common.Views;
using Domain.Models;
using Presentation.Reportes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// A traspaso between branches: found by its consecutivo (and trip) or by its id, with its products and the status of
    /// its trip, printed, and received by its destination branch; or a new one, its products captured by code (or handed
    /// over) and sent to the branch chosen.
    /// </summary>
    public partial class frmTraspaso : Form
    {
        /// <summary>
        /// Set with tmpConsecutivoReporte so that Load searches that consecutivo once; Load then
        /// resets it.
        /// </summary>
        public bool vieneDeReporte = false;
        public string tmpConsecutivoReporte = "";
        /// <summary>
        /// The trip every lookup asks for; after printing or receiving, the trip of the loaded
        /// flujo is used instead.
        /// </summary>
        public int numeroViaje = 1;
        public TipoTraspaso tipo = TipoTraspaso.Ninguna;
        public List<ProductoVenta> listaProductos = null;
        private TraspasoModelo traspasoModelo = new TraspasoModelo();
        private Traspaso traspaso;
        /// <summary>
        /// Lines in grid order: a grid row index is an index here, which CellEndEdit and the Delete
        /// key rely on.
        /// </summary>
        private List<ProductoTraspaso> productos = new List<ProductoTraspaso>();

        public frmTraspaso()
        {
            InitializeComponent();
        }

        public void inicializar(long idTraspaso, long idSucursalOrigen, IWin32Window owner)
        {
            Text = $"Traspaso - {new SucursalModelo().sucursalPorId(idSucursalOrigen)?.descripcion}";
            // A read-only box makes Enter no longer search, so the traspaso stays the one given by
            // id.
            txtConsecutivo.ReadOnly = true;
            mostrarTraspaso(traspasoModelo.buscar(new TraspasoDTO { idTraspaso = idTraspaso, numeroViaje = numeroViaje }));
            ShowDialog(owner);
        }

        private void frmTraspaso_Load(object sender, EventArgs e)
        {
            if (tipo != TipoTraspaso.Ninguna)
            {
                Text = $"Traspaso - {tipo}";
            }
            cboSucursalDestino.DisplayMember = "descripcion";
            cboSucursalDestino.ValueMember = "idSucursal";
            // Destinations are the catalog branches other than the signed-in one, so a traspaso
            // cannot be sent to its own origin.
            cboSucursalDestino.DataSource = new SucursalModelo().catalogo(true).Where(s => s.idSucursal != UsuarioLoginCache.sucursalActual.idSucursal).ToList();
            if (vieneDeReporte)
            {
                txtConsecutivo.Text = tmpConsecutivoReporte;
                buscar();
                vieneDeReporte = false;
            }
            else if (listaProductos != null)
            {
                // Handed-over products go through agregar, so a repeated product merges into one
                // line with the quantities summed.
                listaProductos.ForEach(agregar);
                mostrarProductos(productos);
            }
        }

        private void buscar()
        {
            // A failed parse leaves 0, which skips the lookup and reports not found with an empty
            // grid.
            int.TryParse(txtConsecutivo.Text.Trim(), out int consecutivo);
            Traspaso encontrado = consecutivo > 0 ? traspasoModelo.buscar(new TraspasoDTO { consecutivo = consecutivo, numeroViaje = numeroViaje }) : null;
            if (encontrado == null)
            {
                lblEstatus.Text = "No se encontró el traspaso.";
                mostrarProductos(new List<ProductoTraspaso>());
                return;
            }
            mostrarTraspaso(encontrado);
        }

        /// <summary>
        /// A stored traspaso can no longer be changed: it is printed, and only its destination branch receives it, once.
        /// </summary>
        private void mostrarTraspaso(Traspaso encontrado)
        {
            traspaso = encontrado;
            productos = traspaso.productosTraspaso;
            txtConsecutivo.Text = traspaso.consecutivo.ToString();
            lblEstatus.Text = $"Destino: {new SucursalModelo().sucursalPorId(traspaso.idSucursalDestino)?.descripcion}   " +
                (traspaso.flujo != null ? $"Viaje {traspaso.flujo.numeroViaje}: {Utils.nombreEnum(traspaso.flujo.estatus)}" : "");
            mostrarProductos(productos);
            // A stored traspaso is read-only: code entry, destination choice and saving are turned
            // off.
            txtCodigo.Enabled = cboSucursalDestino.Enabled = btnGuardar.Enabled = false;
            dgvProductos.ReadOnly = btnImprimir.Enabled = true;
            // Receiving needs a trip, the signed-in branch as destination, and a trip status other
            // than ENTREGADO or CANCELADO.
            btnRecibir.Enabled = traspaso.flujo != null && traspaso.idSucursalDestino == UsuarioLoginCache.sucursalActual.idSucursal
                && traspaso.flujo.estatus != FlujoPedido.ENTREGADO && traspaso.flujo.estatus != FlujoPedido.CANCELADO;
        }

        private void agregar(ProductoVenta producto)
        {
            // Matched by idProducto, so a code entered twice adds to its line instead of making a
            // second one.
            ProductoTraspaso existente = productos.FirstOrDefault(p => p.idProducto == producto.idProducto);
            if (existente == null)
            {
                productos.Add(existente = new ProductoTraspaso
                {
                    idProducto = producto.idProducto, codigoInterno = producto.codigoInterno, descripcion = producto.descripcion, precio = producto.precioVenta,
                    peso = producto.peso, cantidadVenta = producto.cantidadVenta, productoReferencia = producto.productoReferencia
                });
            }
            // A quantity of 0 or less counts as 1; for example, a line at 2 entered again with
            // cantidad 0 becomes 3.
            cambiarCantidad(existente, existente.cantidad + (producto.cantidad > 0 ? producto.cantidad : 1));
        }

        /// <summary>
        /// The line's amount follows its quantity, and each page of the slip holds numeroFilasPorPagina - 1 lines.
        /// </summary>
        private void cambiarCantidad(ProductoTraspaso producto, double cantidad)
        {
            producto.cantidad = cantidad;
            // importe and total are kept equal; for example, 3 at 12.50 gives 37.50 in both.
            producto.importe = producto.total = cantidad * producto.precio;
            // For example, with 11 rows per page, indexes 0 to 9 are page 1 and index 10 starts
            // page 2.
            producto.agrupadorPagina = productos.IndexOf(producto) / (Mensajes.numeroFilasPorPagina - 1) + 1;
        }

        private void txtCodigo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter || txtCodigo.Text.Trim().Length == 0)
            {
                return;
            }
            // The box upper-cases the code; an unknown code leaves the text in place so it can be
            // corrected.
            ProductoVenta producto = new ProductoModelo().productoVenta(txtCodigo.Text.Trim());
            if (producto == null)
            {
                lblEstatus.Text = "El código no fue encontrado.";
                return;
            }
            agregar(producto);
            txtCodigo.Text = "";
            mostrarProductos(productos);
        }

        /// <summary>
        /// A quantity that is not a number above zero keeps the one the line had.
        /// </summary>
        private void dgvProductos_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // The row index maps to productos because mostrarProductos adds rows in list order.
            ProductoTraspaso producto = productos[e.RowIndex];
            if (double.TryParse(Convert.ToString(dgvProductos.Rows[e.RowIndex].Cells["colCantidad"].Value), out double cantidad) && cantidad > 0)
            {
                cambiarCantidad(producto, cantidad);
            }
            // Rewrites the cell with the kept quantity, so an invalid entry does not stay on
            // screen.
            dgvProductos.Rows[e.RowIndex].Cells["colCantidad"].Value = producto.cantidad.ToString("N2");
            dgvProductos.Rows[e.RowIndex].Cells["colTotal"].Value = producto.total.ToString("N2");
            mostrarTotales(productos);
        }

        private void dgvProductos_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete works only while the grid is editable, so the lines of a stored traspaso
            // cannot be removed.
            if (e.KeyCode == Keys.Delete && dgvProductos.CurrentRow != null && !dgvProductos.ReadOnly)
            {
                productos.RemoveAt(dgvProductos.CurrentRow.Index);
                // Removing a line shifts the lines after it, so every page number is recomputed
                // with the quantity unchanged.
                productos.ForEach(p => cambiarCantidad(p, p.cantidad));
                mostrarProductos(productos);
            }
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            // SelectedValue must be a boxed long; any other value, including null when no branch
            // is selected, stops the save.
            if (productos.Count == 0 || !(cboSucursalDestino.SelectedValue is long idSucursalDestino) || idSucursalDestino < 0)
            {
                Mensajes.alert("Favor de agregar al menos un producto y elegir la sucursal destino.", Text);
                return;
            }
            if (MessageBox.Show("¿Confirma que desea guardar el traspaso?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            // Showing the stored result locks the form and sets traspaso, whose consecutivo the
            // audit line below uses.
            mostrarTraspaso(traspasoModelo.guardar(new Traspaso
            {
                idSucursalOrigen = UsuarioLoginCache.sucursalActual.idSucursal,
                idSucursalDestino = idSucursalDestino,
                productosTraspaso = productos
            }));
            new AuditoriaModelo().guardar(null, $"Traspaso {tipo} {traspaso.consecutivo}", "");
        }

        /// <summary>
        /// Prints one page group at a time on the printer set for "impresoraTraspaso"; a trip still CREADO becomes IMPRESO.
        /// </summary>
        private void btnImprimir_Click(object sender, EventArgs e)
        {
            // The printer is the one configured for the impresoraTraspaso element.
            ConfiguracionImpresoras impresora = UsuarioLoginCache.impresoras.Where(i => i.elementoImpresion.Equals("impresoraTraspaso")).FirstOrDefault();
            if (impresora == null)
            {
                MessageBox.Show("No se encontró impresora configurada para los traspasos favor de validar", Text);
                return;
            }
            try
            {
                SucursalModelo sucursalModelo = new SucursalModelo();
                ImpresionTraspaso rpt = new ImpresionTraspaso();
                // The weight line sums cantidad times peso over all lines, shown in kg.
                rpt.SetDataSource(Impresiones.informacionTraspaso(traspaso, sucursalModelo.sucursalPorId(traspaso.idSucursalOrigen),
                    sucursalModelo.sucursalPorId(traspaso.idSucursalDestino), "", false, "", "", $"{productos.Sum(p => p.cantidad * p.peso):N2} kg"));
                rpt.PrintOptions.PrinterName = impresora.nombreImpresora;
                // Each page group goes out as its own job covering just that page, with the
                // configured number of copies.
                foreach (int pagina in productos.Select(p => p.agrupadorPagina).Distinct())
                {
                    rpt.PrintToPrinter((int)impresora.numeroCopias, true, pagina, pagina);
                }
                // Only CREADO moves to IMPRESO; a reprint keeps any later status.
                FlujoPedido estatus = traspaso.flujo.estatus == FlujoPedido.CREADO ? FlujoPedido.IMPRESO : traspaso.flujo.estatus;
                traspasoModelo.actualizarNumeroImpresion(traspaso.idTraspaso, impresora.nombreImpresora, estatus, traspaso.flujo.numeroViaje);
                // Reloads so that the status label and the Recibir button follow the stored
                // status.
                mostrarTraspaso(traspasoModelo.buscar(new TraspasoDTO { idTraspaso = traspaso.idTraspaso, numeroViaje = traspaso.flujo.numeroViaje }));
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error al Imprimir el traspaso: \n" + ex.Message, Text);
            }
        }

        private void btnRecibir_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("¿Confirma que recibió el traspaso?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            traspasoModelo.recibir(traspaso.idTraspaso);
            // Reloads the same trip, so Recibir turns off once the stored status no longer allows
            // receiving.
            mostrarTraspaso(traspasoModelo.buscar(new TraspasoDTO { idTraspaso = traspaso.idTraspaso, numeroViaje = traspaso.flujo.numeroViaje }));
        }

        private void mostrarProductos(List<ProductoTraspaso> productos)
        {
            // The grid is filled by hand rather than bound, so every change to productos needs
            // this redraw.
            dgvProductos.Rows.Clear();
            foreach (ProductoTraspaso producto in productos)
            {
                dgvProductos.Rows.Add(producto.codigoInterno, producto.descripcion, producto.cantidad.ToString("N2"), producto.precio.ToString("N2"),
                    producto.total.ToString("N2"), producto.peso.ToString("N2"));
            }
            mostrarTotales(productos);
        }

        private void mostrarTotales(List<ProductoTraspaso> productos)
        {
            // Only the count, quantity and amount appear here; weight and pages are left out.
            lblTotales.Text = $"Productos: {productos.Count}   Cantidad: {productos.Sum(p => p.cantidad):N2}   Total: {productos.Sum(p => p.total):N2}";
        }

        private void txtConsecutivo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && !txtConsecutivo.ReadOnly)
            {
                buscar();
            }
        }

        private void txtConsecutivo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Keeps the consecutivo box to digits while typing.
            Utils.soloNumeros(sender, e);
        }

        private void frmTraspaso_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }
    }
}
