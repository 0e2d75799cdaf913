/*
 * Shows a modal dialog that creates or edits a client. inicializar fills the fields from the
 * stored client when the id is positive, then blocks in ShowDialog until the dialog closes.
 * btnGuardar_Click copies the trimmed fields into the shared cliente object, creating one for a
 * new client, and saves it through ClienteModelo. On success it sets resultado and closes, so
 * inicializar can return the saved name. The phone boxes accept only digits, and when the user
 * leaves one, it looks up other clients that use the same number.
 */
using Common.Cache;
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
    public partial class frmAgregarEditarCliente : Form
    {
        /// <summary>
        /// One model instance serves loading, saving and the phone lookups.
        /// </summary>
        ClienteModelo clienteModelo = new ClienteModelo();
        /// <summary>
        /// Null until it is loaded in edit mode or built on the first save attempt. While it is
        /// null, btnGuardar_Click creates a new entity and txtTelefono_Leave passes id 0.
        /// </summary>
        Cliente cliente;
        /// <summary>
        /// Becomes true only after a successful save. Escape or closing the window leaves it false.
        /// </summary>
        bool resultado = false;

        public frmAgregarEditarCliente()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds (idCliente 0) or edits the client. Item1 is true when it was saved and Item2 is
        /// the saved name, which the catalog uses as its filter.
        /// </summary>
        public Tuple<bool, string> inicializar(long idCliente, string nombreCliente, IWin32Window owner)
        {
            Text = "Nuevo Cliente";
            // An id of 0 or less keeps the "Nuevo Cliente" title and the designer defaults: Activo
            // checked and credit 0.00.
            if (idCliente > 0)
            {
                Text = "Editar Cliente [" + nombreCliente + "]";
                cliente = clienteModelo.clientePorId(idCliente);
                // If the load fails, the method returns before the dialog is ever shown.
                if (cliente == null)
                {
                    Mensajes.alert("No se pudo obtener la información del cliente.", Text);
                    return Tuple.Create(false, "");
                }
                txtNombre.Text = cliente.persona.nombre;
                txtApellidoPaterno.Text = cliente.persona.apellidoPaterno;
                txtApellidoMaterno.Text = cliente.persona.apellidoMaterno;
                txtTelefono.Text = cliente.telefono;
                txtCelular.Text = cliente.celular;
                txtCorreo.Text = cliente.correo;
                txtRecibe.Text = cliente.recibe;
                txtAlerta.Text = cliente.alerta;
                chkAplicaCredito.Checked = cliente.aplicaCredito;
                // N2 uses the current culture with two decimals, so 1500 becomes "1,500.00" under
                // en-US. double.TryParse on save reads the group separator back under the same
                // culture.
                txtCreditoMaximo.Text = cliente.creditoMaximo.ToString("N2");
                chkActivo.Checked = cliente.estatus == EstatusEntidad.Activo;
            }
            // Blocks until Close. The return below then reads resultado and the text boxes, which
            // still hold their values.
            ShowDialog(owner);
            return Tuple.Create(resultado, resultado ? nombreCompleto() : "");
        }

        private string nombreCompleto()
        {
            // The outer Trim drops trailing spaces when surnames are empty: "JUAN", "", "" gives
            // "JUAN". An empty paternal surname still leaves a double space: "JUAN", "", "LOPEZ"
            // gives "JUAN  LOPEZ".
            return (txtNombre.Text.Trim() + " " + txtApellidoPaterno.Text.Trim() + " " + txtApellidoMaterno.Text.Trim()).Trim();
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            // The name is the only required field.
            if (txtNombre.Text.Trim().Length == 0)
            {
                Mensajes.alert("Favor de especificar el nombre del cliente.", Text);
                return;
            }
            // When an earlier save failed, the same object is reused on the next click rather than
            // a second one being built.
            if (cliente == null)
            {
                cliente = new Cliente { persona = new Persona() };
            }
            cliente.persona.nombre = txtNombre.Text.Trim();
            cliente.persona.apellidoPaterno = txtApellidoPaterno.Text.Trim();
            cliente.persona.apellidoMaterno = txtApellidoMaterno.Text.Trim();
            cliente.telefono = txtTelefono.Text.Trim();
            cliente.celular = txtCelular.Text.Trim();
            cliente.correo = txtCorreo.Text.Trim();
            cliente.recibe = txtRecibe.Text.Trim();
            cliente.alerta = txtAlerta.Text.Trim();
            cliente.aplicaCredito = chkAplicaCredito.Checked;
            // Credit text that does not parse, including an empty box, is stored as 0.
            cliente.creditoMaximo = double.TryParse(txtCreditoMaximo.Text, out double credito) ? credito : 0;
            cliente.estatus = chkActivo.Checked ? EstatusEntidad.Activo : EstatusEntidad.Inactivo;
            cliente.usuarioModificacion = UsuarioLoginCache.username;
            // Any result of 0 or less keeps the dialog open with the entered values.
            if (clienteModelo.guardar(cliente) > 0)
            {
                // The catalogue enables "Dirección" only for a client with an address, so a client
                // without one gets its principal address here.
                if (new DomicilioModelo().domiciliosPersonaCatalogo(cliente.persona.idPersona).Count() == 0)
                {
                    // This address dialog is modal over this form, so this form closes only after
                    // it returns.
                    new frmAgregarEditarDomicilio().inicializar(0, cliente.persona.idPersona, nombreCompleto(), this);
                }
                resultado = true;
                Close();
            }
        }

        /// <summary>
        /// A number that other clients already use is shown with them (frmTelefonosExistentes).
        /// </summary>
        private void txtTelefono_Leave(object sender, EventArgs e)
        {
            // Shared by txtTelefono and txtCelular, so the number is read from the sender. A blank
            // box skips the lookup.
            string numero = ((TextBox)sender).Text.Trim();
            if (numero.Length == 0)
            {
                return;
            }
            // Passes the current client's id, or 0 when no client exists yet.
            DataTable coincidencias = clienteModelo.telefonosExistentes(numero, cliente == null ? 0 : cliente.idCliente);
            if (coincidencias.Rows.Count > 0)
            {
                // The matches are only shown. The typed number stays in the box.
                new frmTelefonosExistentes().inicializar(coincidencias, numero, this);
            }
        }

        private void txtTelefono_KeyPress(object sender, KeyPressEventArgs e)
        {
            Utils.soloNumeros(sender, e);
        }

        private void txtCreditoMaximo_KeyPress(object sender, KeyPressEventArgs e)
        {
            Utils.soloNumerosDecimal(sender, e);
        }

        private void frmAgregarEditarCliente_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form receive Escape before the focused control does.
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }
    }
}
