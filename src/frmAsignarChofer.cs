/*
 * Lets the user choose the driver of a requisition. The list holds employees in the CHOFER post,
 * with the current driver preselected. Guardar writes the choice into the requisition and closes;
 * Escape closes with no change.
 */
using Common.Cache;
using Common.Entities;
using Common.ValueObjects;
using Domain.Models;
using System;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmAsignarChofer : Form
    {
        /// <summary>
        /// Set by inicializar before the dialog opens, then changed by btnGuardar_Click.
        /// </summary>
        Requisicion requisicion;

        public frmAsignarChofer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lets the user pick the driver of the requisition. The requisition is returned as given,
        /// with its chofer set only when one was saved.
        /// </summary>
        public Requisicion inicializar(Requisicion requisicion, IWin32Window owner)
        {
            this.requisicion = requisicion;
            cboChofer.DisplayMember = "chofer";
            cboChofer.ValueMember = "idEmpleado";
            cboChofer.DataSource = new EmpleadoModelo().catalogoEmpleadosPorPuesto(new Puesto { idPuesto = (int)TipoPuesto.CHOFER }, true);
            if (requisicion.chofer != null)
            {
                cboChofer.SelectedValue = requisicion.chofer.idEmpleado;
            }
            ShowDialog(owner);
            // Same object the caller passed in, so the caller's reference sees the change too.
            return this.requisicion;
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            // Null when the list is empty or nothing is chosen.
            if (cboChofer.SelectedValue == null)
            {
                Mensajes.alert("Favor de seleccionar un chofer.", Text);
                return;
            }
            // Holds only idEmpleado, read from the selected value; for example 42 becomes 42L. Any
            // other data of the previous driver is not carried over.
            requisicion.chofer = new Empleado { idEmpleado = long.Parse(cboChofer.SelectedValue.ToString()) };
            Close();
        }

        private void frmAsignarChofer_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }
    }
}
