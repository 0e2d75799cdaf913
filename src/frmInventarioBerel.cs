using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Common.Cache;
using Common.Contracts;
using Common.Objetos;
using Domain.Models;

namespace Presentation.Formularios
{
    /// <summary>The branch's stock on hand at purchase price, narrowed by code or description, with its total value.</summary>
    public partial class frmInventarioBerel : Form, IOpenerActualizaciones
    {
        private ReporteModelo reporteModelo = new ReporteModelo();
        private DataView productos;

        public frmInventarioBerel()
        {
            InitializeComponent();
        }

        private void frmInventarioBerel_Load(object sender, EventArgs e)
        {
            txtFiltro.TextChanged += (s, a) => filtrar();
            cargarProductos();
        }

        private void cargarProductos()
        {
            Cursor.Current = Cursors.WaitCursor;
            productos = reporteModelo.reporteValorInventario(new ReporteDTO { sucursal = UsuarioLoginCache.sucursalActual, idUbicacion = -1 }).reporte.DefaultView;
            dgvProductos.DataSource = productos;
            filtrar();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>Keeps the rows whose code or description holds the typed text.</summary>
        private void filtrar()
        {
            string filtro = txtFiltro.Text.Trim().Replace("'", "''");
            productos.RowFilter = filtro.Length == 0 ? "" : string.Format("CODIGO like '%{0}%' or DESCRIPCION like '%{0}%'", filtro);
            lblNumeroRegistros.Text = productos.Count.ToString();
            lblTotal.Text = "Valor: " + productos.Cast<DataRowView>().Sum(f => Convert.ToDouble(f["VALOR"])).ToString("C2");
        }

        private void btnRefrescar_Click(object sender, EventArgs e)
        {
            cargarProductos();
        }

        private void frmInventarioBerel_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.F5)
            {
                cargarProductos();
            }
        }

        public void ejecutarActualizacion()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action(cargarProductos));
                return;
            }
            cargarProductos();
        }
    }
}
