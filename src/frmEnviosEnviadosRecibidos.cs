/*
 * Lists the branch's charge shipments for a date range and filters them in memory as sent,
 * received or all. The loaded view is kept in a field, so changing the combo only changes its
 * RowFilter. Refresh, F5 and update calls from outside reload from the model and reapply the
 * filter.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Common.Cache;
using Common.Contracts;
using Domain.Models;

namespace Presentation.Formularios
{
    /// <summary>The shipments for charging that the branch sent to other branches or received from them in the range.</summary>
    public partial class frmEnviosEnviadosRecibidos : Form, IOpenerActualizaciones
    {
        private EnvioModelo envioModelo = new EnvioModelo();
        private DataView envios;

        public frmEnviosEnviadosRecibidos()
        {
            InitializeComponent();
        }

        private void frmEnviosEnviadosRecibidos_Load(object sender, EventArgs e)
        {
            cboTipo.Items.AddRange(new object[] { "TODOS", "ENVIADOS", "RECIBIDOS" });
            cboTipo.SelectedIndex = 0;
            // Subscribed after the first index is set, so filtrar cannot run before envios has
            // been loaded.
            cboTipo.SelectedIndexChanged += (s, a) => filtrar();
            cargarEnvios();
        }

        private void cargarEnvios()
        {
            Cursor.Current = Cursors.WaitCursor;
            envios = envioModelo.buscarEnviosCobro(UsuarioLoginCache.sucursalActual.idSucursal, txtFechaInicio.Value, txtFechaFin.Value).DefaultView;
            dgvEnvios.DataSource = envios;
            // Each load makes a new view with no filter, so the combo's current choice is applied
            // again here.
            filtrar();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>Sent: the branch is the shipment's origin; received: it is its destination.</summary>
        private void filtrar()
        {
            long idSucursal = UsuarioLoginCache.sucursalActual.idSucursal;
            envios.RowFilter = cboTipo.SelectedIndex == 1 ? "idSucursalOrigen = " + idSucursal
                : cboTipo.SelectedIndex == 2 ? "idSucursalDestino = " + idSucursal : "";
            lblNumeroRegistros.Text = envios.Count.ToString();
        }

        private void btnRefrescar_Click(object sender, EventArgs e)
        {
            cargarEnvios();
        }

        private void frmEnviosEnviadosRecibidos_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.F5)
            {
                cargarEnvios();
            }
        }

        public void ejecutarActualizacion()
        {
            if (InvokeRequired)
            {
                // A call from another thread is queued to the UI thread without waiting, because
                // the grid must be changed there.
                BeginInvoke(new Action(cargarEnvios));
                return;
            }
            cargarEnvios();
        }
    }
}
