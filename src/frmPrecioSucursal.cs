/*
 * Loads the product report of the current branch with location -1 and binds its default view to
 * the grid. It narrows that view in place through RowFilter, so typing never queries again. Only
 * the button, F5 or ejecutarActualizacion reload the data.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Common.Cache;
using Common.Contracts;
using Common.Objetos;
using Domain.Models;

namespace Presentation.Formularios
{
    /// <summary>The branch's products with their sale price and stock, narrowed by code or description.</summary>
    public partial class frmPrecioSucursal : Form, IOpenerActualizaciones
    {
        private ReporteModelo reporteModelo = new ReporteModelo();
        private DataView productos;

        public frmPrecioSucursal()
        {
            InitializeComponent();
        }

        private void frmPrecioSucursal_Load(object sender, EventArgs e)
        {
            // Attached on Load rather than earlier, so filtrar never runs before productos holds a
            // view.
            txtFiltro.TextChanged += (s, a) => filtrar();
            cargarProductos();
        }

        private void cargarProductos()
        {
            Cursor.Current = Cursors.WaitCursor;
            productos = reporteModelo.reporteProductos(new ReporteDTO { sucursal = UsuarioLoginCache.sucursalActual, idUbicacion = -1 }).reporte.DefaultView;
            dgvProductos.DataSource = productos;
            // The reloaded view has no filter, so the typed text is applied again.
            filtrar();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>Keeps the rows whose code or description holds the typed text.</summary>
        private void filtrar()
        {
            // Doubling quotes keeps an apostrophe literal inside the quoted pattern: O'R becomes
            // O''R.
            string filtro = txtFiltro.Text.Trim().Replace("'", "''");
            productos.RowFilter = filtro.Length == 0 ? "" : string.Format("CODIGO like '%{0}%' or DESCRIPCION like '%{0}%'", filtro);
            // Count of the view reflects only the rows that pass the filter.
            lblNumeroRegistros.Text = productos.Count.ToString();
        }

        private void btnRefrescar_Click(object sender, EventArgs e)
        {
            cargarProductos();
        }

        private void frmPrecioSucursal_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.F5)
            {
                cargarProductos();
            }
        }

        public void ejecutarActualizacion()
        {
            // Callers may run on another thread; BeginInvoke queues the reload on the UI thread
            // without waiting for it.
            if (InvokeRequired)
            {
                BeginInvoke(new Action(cargarProductos));
                return;
            }
            cargarProductos();
        }
    }
}
