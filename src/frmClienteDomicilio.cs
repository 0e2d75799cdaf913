using Common.Cache;
using Domain.Models;
using System;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmClienteDomicilio : Form
    {
        string clienteSeleccionado = "";

        public frmClienteDomicilio()
        {
            InitializeComponent();
            dgvClientes.AutoGenerateColumns = false;
        }

        /// <summary>
        /// Finds clients by the words of an address. Returns the chosen client's name, or ""
        /// when closed without choosing.
        /// </summary>
        public string inicializar(IWin32Window owner)
        {
            ShowDialog(owner);
            return clienteSeleccionado;
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            if (txtDomicilio.Text.Trim().Length == 0)
            {
                Mensajes.alert("Favor de especificar el domicilio a buscar.", Text);
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            dgvClientes.DataSource = new ClienteModelo().clientesPorDomicilio(txtDomicilio.Text.Trim());
            Cursor.Current = Cursors.Default;
        }

        private void btnSeleccionar_Click(object sender, EventArgs e)
        {
            if (dgvClientes.CurrentRow == null)
            {
                Mensajes.alert("Favor de seleccionar un cliente.", Text);
                return;
            }
            clienteSeleccionado = dgvClientes.CurrentRow.Cells["colCliente"].Value.ToString();
            Close();
        }

        private void dgvClientes_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                btnSeleccionar_Click(sender, e);
            }
        }

        private void dgvClientes_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                btnSeleccionar_Click(sender, e);
                e.Handled = true;
            }
        }

        private void txtDomicilio_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                btnBuscar_Click(sender, e);
            }
            else if (e.KeyData == Keys.Down)
            {
                dgvClientes.Focus();
            }
        }

        private void frmClienteDomicilio_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }
    }
}
