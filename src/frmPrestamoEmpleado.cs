/*
 * Lets the user pick an employee through frmEmpleados, lists that employee's loans, and saves a
 * new loan whose instalment schedule comes from PrestamoModelo.calcularAmortizacion. It also hands
 * a selected loan's movements to frmAmortizacion. The empleado field is the shared state: saving
 * requires it, and cargarPrestamos empties the grid whenever it is null.
 */
using Common.Cache;
using Common.Entities;
using Common.Utils;
using Domain.Models;
using System;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Loans to an employee: registers one with its weekly instalments, which the payroll deducts,
    /// and lists the employee's loans with what is paid and left; frmAmortizacion adjusts a loan's
    /// instalments.
    /// </summary>
    public partial class frmPrestamoEmpleado : Form
    {
        PrestamoModelo prestamoModelo = new PrestamoModelo();
        Empleado empleado;

        public frmPrestamoEmpleado()
        {
            InitializeComponent();
            // Only the designer columns are shown, such as colIdPrestamo, which
            // btnAmortizacion_Click reads by name; with auto-generation on, the data source's
            // properties would add their own columns.
            dgvPrestamos.AutoGenerateColumns = false;
        }

        private void btnSeleccionarEmpleado_Click(object sender, EventArgs e)
        {
            string idEmpleado = new frmEmpleados().seleccionarEmpleado(true, this);
            // A blank id leaves the current employee, label and grid unchanged.
            if (idEmpleado.Trim().Length > 0)
            {
                empleado = new EmpleadoModelo().empleadoPorId(long.Parse(idEmpleado));
                // A null employee blanks the label. Trim removes the outer spaces left when a
                // surname is empty.
                lblEmpleado.Text = empleado == null ? "" : (empleado.persona.nombre + " " + empleado.persona.apellidoPaterno + " " + empleado.persona.apellidoMaterno).Trim();
                cargarPrestamos();
            }
        }

        private void cargarPrestamos()
        {
            dgvPrestamos.DataSource = empleado == null ? null : prestamoModelo.prestamosEmpleado(empleado.idEmpleado);
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            // TryParse leaves 0 when the text isn't a number, so text like "abc" or an empty box
            // becomes 0 and is rejected by the check below.
            double.TryParse(txtMonto.Text.Trim(), out double monto);
            double.TryParse(txtDescuento.Text.Trim(), out double descuento);
            if (empleado == null || monto <= 0 || descuento <= 0)
            {
                Mensajes.alert("Favor de seleccionar el empleado y especificar el monto y el descuento semanal.", Text);
                return;
            }
            Prestamo prestamo = new Prestamo
            {
                idEmpleado = empleado.idEmpleado,
                monto = monto,
                descripcion = txtDescripcion.Text.Trim(),
                fechaPrestamo = DateTime.Now,
                movimientos = PrestamoModelo.calcularAmortizacion(monto, descuento, dtpFechaInicio.Value, UsuarioLoginCache.username)
            };
            // guardar returns the new loan's id, which is used in the audit text.
            long idPrestamo = prestamoModelo.guardar(prestamo, UsuarioLoginCache.sucursalActual.idSucursal, UsuarioLoginCache.username);
            // Example: loan 15 for 1500 gives "Préstamo 15 por 1,500.00 a …" under a culture that
            // groups with commas, since N2 follows the current culture.
            new AuditoriaModelo().guardar(null, "Préstamo " + idPrestamo + " por " + monto.ToString("N2") + " a " + lblEmpleado.Text + ".", "");
            // Only the inputs are cleared; the employee stays selected, so the reload shows the
            // new loan in the list.
            limpiar();
            cargarPrestamos();
        }

        private void limpiar()
        {
            txtMonto.Text = "0.00";
            txtDescuento.Text = "0.00";
            txtDescripcion.Clear();
            dtpFechaInicio.Value = DateTime.Today;
        }

        private void btnNueva_Click(object sender, EventArgs e)
        {
            limpiar();
            // The employee is cleared before cargarPrestamos, so its null branch sets the grid's
            // DataSource to null.
            empleado = null;
            lblEmpleado.Text = "";
            cargarPrestamos();
        }

        private void btnAmortizacion_Click(object sender, EventArgs e)
        {
            if (dgvPrestamos.CurrentRow == null)
            {
                Mensajes.alert("Favor de seleccionar un préstamo.", Text);
                return;
            }
            long idPrestamo = long.Parse(dgvPrestamos.CurrentRow.Cells["colIdPrestamo"].Value.ToString());
            // The grid is reloaded once inicializar returns, so changes to the instalments appear
            // in the list.
            new frmAmortizacion().inicializar(prestamoModelo.movimientosPrestamo(idPrestamo), this);
            cargarPrestamos();
        }

        private void dgvPrestamos_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 on the column header, so double-clicking a header does nothing.
            if (e.RowIndex >= 0)
            {
                btnAmortizacion_Click(sender, e);
            }
        }

        private void txtMonto_KeyPress(object sender, KeyPressEventArgs e)
        {
            Utils.soloNumerosDecimal(sender, e);
        }

        private void frmPrestamoEmpleado_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }
    }
}
