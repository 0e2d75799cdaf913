/*
 * Lists a client's incidents in a read-only grid and, unless opened read-only, records new ones
 * with an audit entry. inicializar must run first: it stores the client id and the opener that the
 * handlers use, loads the grid, then blocks in ShowDialog. Double-clicking a row hands that
 * incident to the opener and closes the form.
 */
using Common.Cache;
using Common.Contracts;
using Common.Entities;
using Common.Utils;
using Common.ValueObjects;
using Domain.Models;
using System;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmIncidenciaCliente : Form
    {
        ClienteModelo clienteModelo = new ClienteModelo();
        long idCliente;
        IOpenerRegreso opener;

        public frmIncidenciaCliente()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lists the client's pending incidents and registers new ones. With soloConsulta nothing can be
        /// added. The opener is the screen that receives the incident double-clicked (frmClientes passes none).
        /// </summary>
        public void inicializar(long idCliente, string nombreCliente, bool soloConsulta, IOpenerRegreso opener, IWin32Window owner)
        {
            this.idCliente = idCliente;
            this.opener = opener;
            Text = "Incidencias del Cliente [" + nombreCliente + "]";
            cboTipo.DataSource = Enum.GetValues(typeof(TipoIncidenciaCliente));
            // One flag enables or disables all three input controls together.
            cboTipo.Enabled = txtMonto.Enabled = btnGuardar.Enabled = !soloConsulta;
            // The grid loads before ShowDialog, since that call returns only after the form
            // closes.
            cargarIncidencias();
            ShowDialog(owner);
        }

        private void cargarIncidencias()
        {
            // Only the designer columns show, bound through their DataPropertyName.
            dgvIncidencias.AutoGenerateColumns = false;
            dgvIncidencias.DataSource = clienteModelo.incidenciasCliente(idCliente);
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            // Rejects empty, non-numeric, zero and negative text; the default "0.00" fails, so an
            // amount must be typed.
            if (!double.TryParse(txtMonto.Text.Trim(), out double monto) || monto <= 0)
            {
                Mensajes.alert("Favor de especificar un monto mayor a cero.", Text);
                return;
            }
            // The cast holds because the combo's DataSource is the enum's values.
            clienteModelo.guardarIncidencia(idCliente, new IncidenciaCliente { tipo = (TipoIncidenciaCliente)cboTipo.SelectedItem, monto = monto });
            new AuditoriaModelo().guardar(null, "Registro de incidencia " + cboTipo.Text + " por " + monto.ToString("N2") + " al cliente " + idCliente + ".", "");
            txtMonto.Text = "0.00";
            // Reloading shows the new incident in the grid.
            cargarIncidencias();
        }

        private void dgvIncidencias_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex of -1 is a header double-click; without an opener the grid is view-only.
            if (opener != null && e.RowIndex >= 0)
            {
                opener.regresarIncidencia((IncidenciaCliente)dgvIncidencias.Rows[e.RowIndex].DataBoundItem);
                Close();
            }
        }

        private void txtMonto_KeyPress(object sender, KeyPressEventArgs e)
        {
            Utils.soloNumerosDecimal(sender, e);
        }

        private void frmIncidenciaCliente_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }
    }
}
