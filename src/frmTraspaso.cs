using Common.Entities;
using Common.Objetos;
using Common.Utils;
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
    /// A traspaso between branches: found by its consecutivo (and trip) or by its id, with its products and the status of
    /// its trip; or the products handed over for a new one.
    /// </summary>
    public partial class frmTraspaso : Form
    {
        public bool vieneDeReporte = false;
        public string tmpConsecutivoReporte = "";
        public int numeroViaje = 1;
        public TipoTraspaso tipo = TipoTraspaso.Ninguna;
        public List<ProductoVenta> listaProductos = null;
        private TraspasoModelo traspasoModelo = new TraspasoModelo();

        public frmTraspaso()
        {
            InitializeComponent();
        }

        public void inicializar(long idTraspaso, long idSucursalOrigen, IWin32Window owner)
        {
            Text = $"Traspaso - {new SucursalModelo().sucursalPorId(idSucursalOrigen)?.descripcion}";
            txtConsecutivo.ReadOnly = true;
            mostrarProductos(traspasoModelo.productosTraspaso(idTraspaso));
            ShowDialog(owner);
        }

        private void frmTraspaso_Load(object sender, EventArgs e)
        {
            if (tipo != TipoTraspaso.Ninguna)
            {
                Text = $"Traspaso - {tipo}";
            }
            if (vieneDeReporte)
            {
                txtConsecutivo.Text = tmpConsecutivoReporte;
                buscar();
                vieneDeReporte = false;
            }
            else if (listaProductos != null)
            {
                mostrarProductos(listaProductos.Select(p => new ProductoTraspaso
                {
                    idProducto = p.idProducto, codigoInterno = p.codigoInterno, descripcion = p.descripcion, cantidad = p.cantidad, precio = p.precioVenta,
                    total = p.importe, peso = p.peso
                }).ToList());
            }
        }

        private void buscar()
        {
            int.TryParse(txtConsecutivo.Text.Trim(), out int consecutivo);
            Traspaso traspaso = consecutivo > 0 ? traspasoModelo.buscar(new TraspasoDTO { consecutivo = consecutivo, numeroViaje = numeroViaje }) : null;
            if (traspaso == null)
            {
                lblEstatus.Text = "No se encontró el traspaso.";
                mostrarProductos(new List<ProductoTraspaso>());
                return;
            }
            lblEstatus.Text = traspaso.flujo != null ? $"Viaje {traspaso.flujo.numeroViaje}: {traspaso.flujo.estatus}" : "";
            mostrarProductos(traspaso.productosTraspaso);
        }

        private void mostrarProductos(List<ProductoTraspaso> productos)
        {
            dgvProductos.Rows.Clear();
            foreach (ProductoTraspaso producto in productos)
            {
                dgvProductos.Rows.Add(producto.codigoInterno, producto.descripcion, producto.cantidad.ToString("N2"), producto.precio.ToString("N2"),
                    producto.total.ToString("N2"), producto.peso.ToString("N2"));
            }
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
