/*
 * Screen for employees' savings plans. Choosing an employee (F1 or the select button) loads that
 * employee and lists their plans in the grid. Double-clicking a row loads a fresh copy of that
 * plan into the fields and turns on Approve, Cancel and Details according to its status. Save,
 * Approve and Cancel all run guardar with a target status: it validates the fields, builds or
 * updates the Ahorro, stores it through nominaModelo.guardaAhorro, reloads the grid and clears the
 * form. The fields ahorro and empleado are shared by all handlers: a null ahorro means the next
 * save creates a new plan, and limpiar resets both fields.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Common.Cache;
using Common.Entities;
using Common.ValueObjects;
using Domain.Models;
using Common.Utils;

namespace Presentation.Formularios
{
    public partial class frmAhorro : Form
    {
        /// <summary>
        /// Plan being edited. It is set by a grid double-click and replaced by the object
        /// guardaAhorro returns. limpiar and a new employee selection set it back to null.
        /// </summary>
        Ahorro ahorro = null;
        EmpleadoModelo empleadoModelo = new EmpleadoModelo();
        NominaModelo nominaModelo = new NominaModelo();
        /// <summary>
        /// Employee the next save is for. It is set by buscarEmpleado or from a loaded plan, and
        /// validaciones refuses to save while it is null.
        /// </summary>
        Empleado empleado = null;
        /// <summary>
        /// Scratch output for the TryParse calls in validation and in the Leave handlers; nothing
        /// reads it later.
        /// </summary>
        Double validacionesDouble = 0;
        List<Ahorro> listaAhorros = new List<Ahorro>();

        public frmAhorro()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A new plan is always saved as AHORRO. A loaded plan takes the combo's status, read back
        /// by name, which works because the combo is filled straight from the EstatusAhorro values.
        /// </summary>
        private void btnGuardar_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            Mensajes.mostrarOcultarMensaje(false, lblEstatus);

            EstatusAhorro estatus = EstatusAhorro.AHORRO;
            if (ahorro != null) { estatus = (EstatusAhorro)Enum.Parse(typeof(EstatusAhorro), cboEstatus.SelectedItem.ToString()); }

            guardar(estatus);

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Only the AHORRO path can create a plan and write the saved amount; any other status is a
        /// status-only update that asks the user to confirm first. Validation runs before anything
        /// else, so a rejected form leaves ahorro untouched.
        /// </summary>
        private void guardar(EstatusAhorro estatus)
        {
            if (!validaciones(estatus)) return;

            if (estatus == EstatusAhorro.AHORRO)
            {
                if (ahorro == null)
                {
                    ahorro = new Ahorro();
                    ahorro.usuarioCreacion = UsuarioLoginCache.username;
                    ahorro.fechaCreacion = DateTime.Now;

                    ahorro.fechaInicio = DateTime.Now;
                    ahorro.fechaUltimoMovimiento = DateTime.Now;
                    ahorro.empleado = empleado;
                    ahorro.sucursal = empleado.sucursal;
                    ahorro.inicioOmision = DateTime.Now;
                    ahorro.finOmision = DateTime.Now;
                }

                ahorro.actualizarSoloEstatus = false;

                ahorro.montoAhorrado = Double.Parse(txtMontoAhorrado.Text.Trim());
            }
            else
            {
                ahorro.actualizarSoloEstatus = true;
                if (MessageBox.Show("¿Confirma que desea actualizar la información?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No) { return; }
            }

            // When omission is checked, the requested status is overridden, even APROBADO or
            // CANCELADO. If Utils.isBetweenDateEqual puts the current time inside the picker range
            // the status becomes OMITIR, otherwise PENDIENTE.
            if (chkOmitirAhorro.Checked)
            {
                ahorro.inicioOmision = txtInicioOmision.Value;
                ahorro.finOmision = txtFinOmision.Value;

                if (Utils.isBetweenDateEqual(DateTime.Now, txtInicioOmision.Value, txtFinOmision.Value)) { estatus = EstatusAhorro.OMITIR; }//Solo si esta en el rango
                else { estatus = EstatusAhorro.PENDIENTE; }//Si la fecha actual no esta dentro del rango, el estatus se cambia de omitido a pendiente
            }

            ahorro.usuarioModificacion = UsuarioLoginCache.username;
            ahorro.fechaModificacion = DateTime.Now;
            ahorro.montoAhorro = Double.Parse(txtMontoAhorro.Text.Trim());
            // The picker dates are stored here whether or not omission is checked, so they replace
            // the placeholder dates set for a new plan.
            ahorro.inicioOmision = txtInicioOmision.Value;
            ahorro.finOmision = txtFinOmision.Value;
            ahorro.estatus = estatus;
            ahorro.autoriza = txtAutoriza.Text.Trim().ToUpper();
            ahorro.comentarios = txtComentarios.Text.Trim().ToUpper();

            // Success means a non-null result with idAhorro above zero. The grid is then reloaded
            // for the same employee before limpiar clears both empleado and ahorro.
            ahorro = nominaModelo.guardaAhorro(ahorro);
            if (ahorro != null && ahorro.idAhorro > 0)
            {
                Mensajes.mostrarOcultarMensaje(true, lblEstatus, "Información guardada correctamente.", Color.MediumSeaGreen);
                buscarAhorros(empleado.idEmpleado, empleado.sucursal.idSucursal);
                limpiar();
            }
            else
            {
                Mensajes.alert("Error al guardar la información del Ahorro.\nFavor de intentar nuevamente o reportarlo.", this.Text);
            }
        }

        /// <summary>
        /// Every failed check appends one line, and all of them are shown together in a single
        /// message box. The method returns false when any line was added.
        /// </summary>
        private bool validaciones(EstatusAhorro estatus)
        {
            Boolean response = true;
            StringBuilder mensaje = new StringBuilder();

            if (empleado == null) { mensaje.Append("==>Un empleado.\n"); }
            else
            {
                if (ahorro == null)
                {
                    // The duplicate check runs only for a new plan, and it looks only at the first
                    // plan returned. It blocks when that plan is APROBADO, OMITIR, AHORRO or
                    // PENDIENTE, so a first plan that is CANCELADO or FINALIZADO still allows a
                    // new one.
                    List<Ahorro> list = nominaModelo.buscarAhorros(empleado.idEmpleado, empleado.sucursal.idSucursal);
                    if (list != null && list.Count() > 0 && (!((list.First()).estatus != EstatusAhorro.APROBADO && (list.First()).estatus != EstatusAhorro.OMITIR && (list.First()).estatus != EstatusAhorro.AHORRO) || (list.First()).estatus == EstatusAhorro.PENDIENTE))
                    {
                        mensaje.Append("==>El empleado ya tiene un ahorro registrado.\n");
                    }
                }

                // The amount to save may not exceed sueldo plus ajuste: with sueldo 1000, ajuste
                // 200 and an amount of 1250, the message is added.
                if ((empleado.sueldo + empleado.ajuste) < Double.Parse(txtMontoAhorro.Text.Trim()))     
                {
                    mensaje.Append("==>El Monto de ahorro sobrepasa el sueldo.\n");
                }
            }
            if (!Double.TryParse(txtMontoAhorro.Text.Trim(), out validacionesDouble)) { mensaje.Append("==>Un monto a ahorrar válido.\n"); }
            else
            {
                // Only an amount of exactly zero gets this message.
                if (validacionesDouble == 0) { mensaje.Append("==>Un monto a ahorrar mayor a cero.\n"); }
            }
            if (estatus == EstatusAhorro.AHORRO)
            {
                // The saved amount is checked only on the AHORRO path, because that is the only
                // path where guardar reads it.
                if (!Double.TryParse(txtMontoAhorrado.Text.Trim(), out validacionesDouble)) { mensaje.Append("==>Un monto ahorrado válido.\n"); }
            }
            // Only the end date is checked: Utils.diaDeLaSemanaNumero must return 5, which the
            // message calls Saturday.
            if (chkOmitirAhorro.Checked) { if (Utils.diaDeLaSemanaNumero(txtFinOmision.Value) != 5) { mensaje.Append("==>El día final de omisión debe ser Sábado.\n"); } } 
            if (cboEstatus.SelectedItem == null || cboEstatus.SelectedValue == null) { mensaje.Append("==>Un estatus válido.\n"); }
            if (txtAutoriza.Text.Trim().Length == 0) { mensaje.Append("==>Quien autoriza.\n"); }
            if (txtComentarios.Text.Trim().Length == 0) { mensaje.Append("==>Unos comentarios.\n"); }

            if (mensaje.ToString().Trim().Length > 0)
            {
                MessageBox.Show("Favor de validar/especificar lo siguiente:\n\n" + mensaje.ToString(), this.Text);
                response = false;
            }

            return response;
        }

        /// <summary>
        /// KeyPreview is on, so the form sees every key first. Any key hides the status banner, and
        /// F1 opens employee selection.
        /// </summary>
        private void frmAhorro_KeyDown(object sender, KeyEventArgs e)
        {
            Mensajes.mostrarOcultarMensaje(false, lblEstatus);
            if (e.KeyData == Keys.F1) { seleccionarEmpleado(); }
        }

        /// <summary>
        /// frmEmpleados returns the chosen id as text; an empty string means nothing was chosen and
        /// nothing changes.
        /// </summary>
        private void seleccionarEmpleado()
        {
            frmEmpleados fBuscaEmpleado = new frmEmpleados();
            String idEmpleado = fBuscaEmpleado.seleccionarEmpleado(true, this);
            if (idEmpleado.Trim().Length > 0) { buscarEmpleado(Int64.Parse(idEmpleado)); }
        }

        private void buscarEmpleado(Int64 idEmpleado, Boolean buscarPrestamos = true)
        {
            empleado = empleadoModelo.empleadoPorId(idEmpleado);

            // Employees whose status is Intervalo are refused: the field is cleared, and their
            // plans are not listed.
            if (empleado == null) { Mensajes.mostrarOcultarMensaje(true, lblEstatus, "No se ha seleccionado ningun empleado"); }
            else if (empleado.estatus == EstatusEmpleado.Intervalo) { Mensajes.mostrarOcultarMensaje(true, lblEstatus, "El estatus del empleado es " + empleado.estatus); empleado = null; }
            else
            {
                // Picking an employee starts a new plan: the loaded plan is dropped, the action
                // buttons are turned off and the saved amount becomes editable.
                txtMontoAhorrado.ReadOnly = false;
                ahorro = null;
                btnAprovarPrestamo.Enabled = false;
                btnCancelarPrestamo.Enabled = false;
                btnDetalles.Enabled = false;
                txtCodigoInterno.Text = empleado.codigo;
                txtEmpleado.Text = empleado.persona.nombre + " " + empleado.persona.apellidoPaterno + " " + empleado.persona.apellidoMaterno;
                txtCodigoInterno.Focus();

                if (buscarPrestamos) { buscarAhorros(empleado.idEmpleado, empleado.sucursal.idSucursal); }
            }
        }

        /// <summary>
        /// The grid is unbound first, so an empty or null result leaves it blank instead of showing
        /// the previous list.
        /// </summary>
        private void buscarAhorros(Int64 idEmpleado, Int64 idSucursal)
        {
            dgvRegistros.DataSource = null;
            listaAhorros = nominaModelo.buscarAhorros(idEmpleado, idSucursal);
            if (listaAhorros != null && listaAhorros.Count() > 0) { dgvRegistros.DataSource = listaAhorros; }
        }

        /// <summary>
        /// With AutoGenerateColumns off, only the designer columns appear, each filled through its
        /// DataPropertyName. The initial list uses employee id 0 and the current branch, the same
        /// call refresh makes.
        /// </summary>
        private void frmAhorro_Load(object sender, EventArgs e)
        {
            dgvRegistros.AutoGenerateColumns = false;
            cargarCombos();

            buscarAhorros(0, UsuarioLoginCache.sucursalActual.idSucursal);
        }

        /// <summary>
        /// Binding the enum values directly makes SelectedItem an EstatusAhorro value, which
        /// limpiar and the grid double-click assign directly.
        /// </summary>
        private void cargarCombos()
        {
            cboEstatus.DataSource = Enum.GetValues(typeof(EstatusAhorro));
        }

        private void btnSeleccionarEmpleado_Click(object sender, EventArgs e)
        { seleccionarEmpleado(); }

        private void txtMontoAhorrar_KeyPress(object sender, KeyPressEventArgs e)
        { Utils.soloNumerosDecimal(sender, e); }

        /// <summary>
        /// A valid amount is reformatted with "N", for example 1500 becomes 1,500.00 where commas
        /// group digits. Double.Parse's default style accepts group separators, so validation can
        /// still read the formatted text. Unparsable text resets to 0.00.
        /// </summary>
        private void txtMontoAhorrar_Leave(object sender, EventArgs e)
        {
            if (!Double.TryParse(txtMontoAhorro.Text.Trim(), out validacionesDouble)) { txtMontoAhorro.Text = "0.00"; }
            else
            {
                txtMontoAhorro.Text = Double.Parse(txtMontoAhorro.Text).ToString("N");
            }
        }

        /// <summary>
        /// Only the end picker is switched on and off; the start picker stays enabled.
        /// </summary>
        private void chkOmitirAhorro_CheckedChanged(object sender, EventArgs e)
        { txtFinOmision.Enabled = chkOmitirAhorro.Checked; }

        /// <summary>
        /// The id is read from the hidden colIdAhorro column, and the plan is fetched again rather
        /// than taken from the bound list. The omission checkbox is not set from the loaded plan.
        /// </summary>
        private void dgvRegistros_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (dgvRegistros.CurrentRow != null)
            {
                ahorro = nominaModelo.obtenerAhorro(Int64.Parse(dgvRegistros.CurrentRow.Cells["colIdAhorro"].Value.ToString()));

                if (ahorro != null)
                {
                    txtMontoAhorrado.ReadOnly = true;
                    empleado = ahorro.empleado;
                    txtCodigoInterno.Text = ahorro.empleado.codigo;
                    txtEmpleado.Text = ahorro.empleadoStr;
                    txtMontoAhorro.Text = ahorro.montoAhorro.ToString("N2");
                    txtMontoAhorrado.Text = ahorro.montoAhorrado.ToString("N2");
                    txtInicioOmision.Value = ahorro.inicioOmision;
                    txtFinOmision.Value = ahorro.finOmision;
                    cboEstatus.SelectedItem = ahorro.estatus;
                    txtAutoriza.Text = ahorro.autoriza;
                    txtComentarios.Text = ahorro.comentarios;

                    btnAprovarPrestamo.Enabled = false;
                    btnCancelarPrestamo.Enabled = false;
                    btnDetalles.Enabled = false;
                    // Buttons follow the status: an AHORRO plan can be approved and its saved
                    // amount edited, and any plan other than CANCELADO or FINALIZADO can be
                    // cancelled. Every plan except an AHORRO one shows details, so an APROBADO
                    // plan gets Cancel and Details.
                    if (ahorro.estatus == EstatusAhorro.AHORRO) { btnAprovarPrestamo.Enabled = true; txtMontoAhorrado.ReadOnly= false;}
                    if (ahorro.estatus != EstatusAhorro.CANCELADO && ahorro.estatus != EstatusAhorro.FINALIZADO) { btnCancelarPrestamo.Enabled = true; }
                    if (ahorro.estatus != EstatusAhorro.AHORRO) { btnDetalles.Enabled = true; }
                }
            }
        }

        private void btnRefrescar_Click(object sender, EventArgs e)
        {
            Mensajes.mostrarOcultarMensaje(false, lblEstatus);
            limpiar();
            buscarAhorros(0, UsuarioLoginCache.sucursalActual.idSucursal);
        }

        private void btnNueva_Click(object sender, EventArgs e)
        { limpiar(); }

        /// <summary>
        /// After clearing, the saved amount stays read-only until an employee is picked, and the
        /// status combo goes back to AHORRO.
        /// </summary>
        private void limpiar()
        {
            btnAprovarPrestamo.Enabled = false;
            btnCancelarPrestamo.Enabled = false;
            txtMontoAhorrado.ReadOnly = true;
            btnDetalles.Enabled = false;
            Mensajes.mostrarOcultarMensaje(false, lblEstatus);

            empleado = null;
            ahorro = null;
            txtCodigoInterno.Text = "";
            txtEmpleado.Text = "";
            txtMontoAhorro.Text = "0.00";
            txtMontoAhorrado.Text = "0.00";
            chkOmitirAhorro.Checked = false;
            txtInicioOmision.Value = DateTime.Now;
            txtFinOmision.Value = DateTime.Now;
            cboEstatus.SelectedItem = EstatusAhorro.AHORRO;
            txtAutoriza.Text = "";
            txtComentarios.Text = "";
        }

        /// <summary>
        /// Uses guardar's status-only path with its confirmation prompt; a checked omission box can
        /// still replace APROBADO with OMITIR or PENDIENTE.
        /// </summary>
        private void btnAprovarPrestamo_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            guardar(EstatusAhorro.APROBADO);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Same path as approve, but with CANCELADO as the requested status.
        /// </summary>
        private void btnCancelarPrestamo_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            guardar(EstatusAhorro.CANCELADO);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Hands the loaded plan's detalles list to frmDetalleAhorro, along with this form.
        /// </summary>
        private void btnDetalles_Click(object sender, EventArgs e)
        {
            if (ahorro == null) { Mensajes.alert("Favor de seleccionar un registro.", this.Text); return; }

            frmDetalleAhorro fDetalleAhorro = new frmDetalleAhorro();
            fDetalleAhorro.inicializar(ahorro.detalles, this);
        }

        private void txtMontoAhorrado_KeyPress(object sender, KeyPressEventArgs e)
        { Utils.soloNumerosDecimal(sender, e); }

        /// <summary>
        /// Same reformatting rule as the amount-to-save box: a valid value is shown with "N", and
        /// anything else resets to 0.00.
        /// </summary>
        private void txtMontoAhorrado_Leave(object sender, EventArgs e)
        {
            if (!Double.TryParse(txtMontoAhorrado.Text.Trim(), out validacionesDouble)) { txtMontoAhorrado.Text = "0.00"; }
            else
            {
                txtMontoAhorrado.Text = Double.Parse(txtMontoAhorrado.Text).ToString("N");
            }
        }
    }
}
