/*
 * Shows the payments recorded at the current branch between the two picked dates that belong to
 * the signed-in user, with their count and sum. cargarIngresos does all the work: it asks
 * ReporteModelo for the branch's whole report, keeps only this user's rows, binds them to the grid
 * and updates the two labels. It runs on load, on the button, on F5 (the form previews keys) and
 * when ejecutarActualizacion is called, possibly from another thread.
 */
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
    /// <summary>The payments the signed-in user took at the branch in the range, and their sum.</summary>
    public partial class frmMisIngresos : Form, IOpenerActualizaciones
    {
        private ReporteModelo reporteModelo = new ReporteModelo();

        public frmMisIngresos()
        {
            InitializeComponent();
        }

        private void frmMisIngresos_Load(object sender, EventArgs e)
        {
            cargarIngresos();
        }

        private void cargarIngresos()
        {
            Cursor.Current = Cursors.WaitCursor;
            ReporteDTO reporteDTO = reporteModelo.reporteCobrosUsuario(new ReporteDTO
            {
                fechaInicio = txtFechaInicio.Value,
                fechaFin = txtFechaFin.Value,
                sucursal = UsuarioLoginCache.sucursalActual
            });
            // Clone copies the columns but no rows, so ImportRow can add just the matching rows
            // with the report's schema; the user match ignores case.
            DataTable ingresos = reporteDTO.reporte.Clone();
            foreach (DataRow fila in reporteDTO.reporte.Rows.Cast<DataRow>().Where(f => string.Equals(f["usuario"].ToString(), UsuarioLoginCache.username, StringComparison.OrdinalIgnoreCase)))
            {
                ingresos.ImportRow(fila);
            }
            dgvIngresos.DataSource = ingresos;
            lblNumeroRegistros.Text = ingresos.Rows.Count.ToString();
            // Sum over no rows is 0; monto 100 and 50.5 show "Total: " with 150.50 in the current
            // culture's currency format.
            lblTotal.Text = "Total: " + ingresos.Rows.Cast<DataRow>().Sum(f => Convert.ToDouble(f["monto"])).ToString("C2");
            Cursor.Current = Cursors.Default;
        }

        private void btnRefrescar_Click(object sender, EventArgs e)
        {
            cargarIngresos();
        }

        private void frmMisIngresos_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.F5)
            {
                cargarIngresos();
            }
        }

        public void ejecutarActualizacion()
        {
            if (InvokeRequired)
            {
                // BeginInvoke queues the reload on the UI thread without waiting, and the return
                // keeps it from also running on the caller's thread.
                BeginInvoke(new Action(cargarIngresos));
                return;
            }
            cargarIngresos();
        }
    }
}
