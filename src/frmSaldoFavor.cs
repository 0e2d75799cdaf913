/*
 * Modal dialog that lists a client's credits from SaldoFavorModelo, shows the sum of what is still
 * available, records and audits new credits, and can hand the available amount of one credit back
 * to its owner as a favour incident. The owner must implement IOpenerRegreso for that hand-back to
 * happen. inicializar must run first: it stores idCliente and the opener that cargarSaldos and the
 * handlers read, then blocks in ShowDialog until the dialog closes. Each save reloads the grid and
 * the total from the model.
 */
using Common.Cache;
using Common.Contracts;
using Common.Entities;
using Common.Utils;
using Common.ValueObjects;
using Domain.Models;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmSaldoFavor : Form
    {
        SaldoFavorModelo saldoFavorModelo = new SaldoFavorModelo();
        long idCliente;
        IOpenerRegreso opener;

        public frmSaldoFavor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the client's credits in favour, what is used and what is left, and registers new
        /// ones unless soloConsulta. An owner that receives incidents (frmRemision) gets what is left
        /// of the credit double-clicked.
        /// </summary>
        public void inicializar(long idCliente, string nombreCliente, bool soloConsulta, IWin32Window owner)
        {
            this.idCliente = idCliente;
            // Null when the owner does not implement IOpenerRegreso, which turns the double-click
            // hand-back off.
            opener = owner as IOpenerRegreso;
            Text = "Saldo a Favor [" + nombreCliente + "]";
            // Both controls are disabled together, so in read-only mode no save can start.
            txtMonto.Enabled = btnGuardar.Enabled = !soloConsulta;
            // Loaded before ShowDialog, which blocks until the dialog closes, so the grid is
            // already filled when the dialog appears.
            cargarSaldos();
            ShowDialog(owner);
        }

        private void cargarSaldos()
        {
            DataTable saldos = saldoFavorModelo.saldosCliente(idCliente);
            // Keeps the grid from creating a column for every DataTable column; only the
            // designer's columns are shown.
            dgvSaldos.AutoGenerateColumns = false;
            dgvSaldos.DataSource = saldos;
            // Adds every row's disponible, e.g. rows of 100 and 25.5 give a total of 125.50; an
            // empty table gives 0.00.
            lblDisponible.Text = "Disponible: " + saldos.Rows.Cast<DataRow>().Sum(x => Convert.ToDouble(x["disponible"])).ToString("N2");
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            // Text that does not parse, and amounts of zero or less, show the alert and return
            // without saving, e.g. "abc" or "0".
            if (!double.TryParse(txtMonto.Text.Trim(), out double monto) || monto <= 0)
            {
                Mensajes.alert("Favor de especificar un monto mayor a cero.", Text);
                return;
            }
            saldoFavorModelo.guardarSaldoFavor(idCliente, monto);
            // Written only after guardarSaldoFavor returns, so a save that throws leaves no audit
            // entry.
            new AuditoriaModelo().guardar(null, "Registro de saldo a favor por " + monto.ToString("N2") + " al cliente " + idCliente + ".", "");
            txtMonto.Text = "0.00";
            // Reloads so the new credit and the new total appear at once.
            cargarSaldos();
        }

        private void dgvSaldos_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Without an opener nobody receives the incident; RowIndex -1 is the header row.
            if (opener == null || e.RowIndex < 0)
            {
                return;
            }
            DataRow fila = ((DataRowView)dgvSaldos.Rows[e.RowIndex].DataBoundItem).Row;
            double disponible = Convert.ToDouble(fila["disponible"]);
            // A credit with nothing left (0 or less) is ignored and the dialog stays open.
            if (disponible > 0)
            {
                // What is left is used up and becomes an incident in favour of the client, which the remisión applies.
                IncidenciaCliente incidencia = new IncidenciaCliente { tipo = TipoIncidenciaCliente.FAVOR, monto = disponible };
                // The id returned by the model is set on the incident before the owner receives
                // it.
                incidencia.idIncidenciaCliente = saldoFavorModelo.aplicarSaldoFavor(idCliente, Convert.ToInt64(fila["idSaldoFavor"]), incidencia);
                opener.regresarIncidencia(incidencia);
                Close();
            }
        }

        private void txtMonto_KeyPress(object sender, KeyPressEventArgs e)
        {
            Utils.soloNumerosDecimal(sender, e);
        }

        private void frmSaldoFavor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }
    }
}
