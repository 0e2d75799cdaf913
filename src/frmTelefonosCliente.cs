/*
 * Shows a modal list of one client's phone numbers, looking the client up once to get its persona
 * id, which every later load, insert and delete through TelefonoModelo uses. After each change the
 * grid is reloaded from the store, and the row count left in the grid when the dialog closes is
 * returned to the caller.
 */
using Common.Cache;
using Common.Entities;
using Common.Utils;
using Domain.Models;
using System;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmTelefonosCliente : Form
    {
        TelefonoModelo telefonoModelo = new TelefonoModelo();
        long idPersona;

        public frmTelefonosCliente()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lists, adds and removes the client's phone numbers; returns how many it has.
        /// </summary>
        public int inicializar(long idCliente, string nombreCliente, IWin32Window owner)
        {
            Text = "Teléfonos del Cliente [" + nombreCliente + "]";
            Cliente cliente = new ClienteModelo().clientePorId(idCliente);
            // If the client is not found the dialog is never shown and 0 is returned.
            if (cliente == null)
            {
                Mensajes.alert("No se pudo obtener la información del cliente.", Text);
                return 0;
            }
            idPersona = cliente.persona.idPersona;
            cargarTelefonos();
            ShowDialog(owner);
            // Read after ShowDialog returns, so it counts the rows from the last reload.
            return dgvTelefonos.Rows.Count;
        }

        private void cargarTelefonos()
        {
            // Keeps only the designer columns; the hidden id column still carries idTelefono for
            // deletion.
            dgvTelefonos.AutoGenerateColumns = false;
            dgvTelefonos.DataSource = telefonoModelo.telefonosPersona(idPersona);
        }

        private void btnAgregar_Click(object sender, EventArgs e)
        {
            if (txtTelefono.Text.Trim().Length == 0)
            {
                Mensajes.alert("Favor de especificar el teléfono.", Text);
                return;
            }
            telefonoModelo.guardar(new Telefono { idPersona = idPersona, numero = txtTelefono.Text.Trim() });
            txtTelefono.Clear();
            cargarTelefonos();
        }

        private void btnEliminar_Click(object sender, EventArgs e)
        {
            if (dgvTelefonos.CurrentRow == null)
            {
                Mensajes.alert("Favor de seleccionar un teléfono.", Text);
                return;
            }
            // The selected row's bound Telefono supplies the id to delete.
            telefonoModelo.eliminar(((Telefono)dgvTelefonos.CurrentRow.DataBoundItem).idTelefono);
            cargarTelefonos();
        }

        private void txtTelefono_KeyPress(object sender, KeyPressEventArgs e)
        {
            Utils.soloNumeros(sender, e);
        }

        private void frmTelefonosCliente_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }
    }
}
