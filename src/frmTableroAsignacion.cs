/*
 * Day board that fills the grid from reporteSeguimientoEnvio for the chosen date and the session's
 * current branch, and shows the row count below the grid. Load, date changes, the Refrescar button
 * and F5 all run the same cargarAsignaciones.
 */
using System;
using System.Windows.Forms;
using Common.Cache;
using Common.Objetos;
using Domain.Models;

namespace Presentation.Formularios
{
    /// <summary>The branch's shipments of a day with their status and the driver each one is assigned to.</summary>
    public partial class frmTableroAsignacion : Form
    {
        private ReporteModelo reporteModelo = new ReporteModelo();

        public frmTableroAsignacion()
        {
            InitializeComponent();
        }

        private void frmTableroAsignacion_Load(object sender, EventArgs e)
        {
            // Subscribed here rather than in the designer; the call below does the first load.
            txtFecha.ValueChanged += (s, a) => cargarAsignaciones();
            cargarAsignaciones();
        }

        private void cargarAsignaciones()
        {
            Cursor.Current = Cursors.WaitCursor;
            // The same date is used as start and end, so the report covers a single day.
            dgvEnvios.DataSource = reporteModelo.reporteSeguimientoEnvio(new ReporteDTO
            {
                fechaInicio = txtFecha.Value,
                fechaFin = txtFecha.Value,
                sucursal = UsuarioLoginCache.sucursalActual
            }).reporte;
            // AllowUserToAddRows is off, so the count includes no blank new row.
            lblNumeroRegistros.Text = dgvEnvios.Rows.Count.ToString();
            Cursor.Current = Cursors.Default;
        }

        private void btnRefrescar_Click(object sender, EventArgs e)
        {
            cargarAsignaciones();
        }

        private void frmTableroAsignacion_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.F5)
            {
                cargarAsignaciones();
            }
        }
    }
}
