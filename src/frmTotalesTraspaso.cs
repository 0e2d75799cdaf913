/*
 * Loads a traspaso's products into a read-only grid and a totals line, then shows itself as a
 * dialog over the owner until Escape closes it.
 */
using Common.Entities;
using Domain.Models;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// The products of a traspaso with its totals: amount, pieces, weight and pages.
    /// </summary>
    public partial class frmTotalesTraspaso : Form
    {
        public frmTotalesTraspaso()
        {
            InitializeComponent();
        }

        public void inicializar(long idTraspaso, long idSucursalOrigen, string sucursalOrigen, IWin32Window owner)
        {
            List<ProductoTraspaso> productos = new TraspasoModelo().productosTraspaso(idTraspaso);
            lblTraspaso.Text = $"Traspaso de {sucursalOrigen}";
            dgvProductos.DataSource = productos;
            // Weight is each line's peso times its cantidad, and pages count the distinct
            // agrupadorPagina values, so lines sharing a page number count once.
            lblTotales.Text = $"Productos: {productos.Count}   Cantidad: {productos.Sum(p => p.cantidad):N2}   Peso: {productos.Sum(p => p.peso * p.cantidad):N2}   " +
                $"Páginas: {productos.Select(p => p.agrupadorPagina).Distinct().Count()}   Total: {productos.Sum(p => p.total):N2}";
            ShowDialog(owner);
        }

        private void frmTotalesTraspaso_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }
    }
}
