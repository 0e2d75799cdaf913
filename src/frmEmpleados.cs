/*
 * Employee catalog that also works as a picker. Load fetches the catalog once and binds the grid
 * to its DefaultView, so filtering only rewrites RowFilter and runs no new query.
 * seleccionarEmpleado shows or hides the Seleccionar button before ShowDialog, and that visibility
 * is the flag regresar checks: a double click, Enter or the button store the current row's id and
 * close, but only in picker mode. The stored id is read after the modal loop ends.
 */
using Common.Cache;
using Domain.Models;
using System;
using System.Data;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmEmpleados : Form
    {
        /// <summary>
        /// The view the grid is bound to, kept so the filter handler can change its RowFilter.
        /// </summary>
        DataView empleados;
        /// <summary>
        /// Stays empty unless regresar runs in picker mode with a current row.
        /// </summary>
        string idEmpleadoSeleccionado = "";

        public frmEmpleados()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the catalog as a picker and returns the chosen employee's id, or "" when the
        /// dialog is closed without choosing.
        /// </summary>
        public string seleccionarEmpleado(bool esSeleccion, IWin32Window owner)
        {
            btnRegresar.Visible = esSeleccion;
            ShowDialog(owner);
            return idEmpleadoSeleccionado;
        }

        private void frmEmpleados_Load(object sender, EventArgs e)
        {
            // Only the two designer columns are shown, mapped by DataPropertyName to idEmpleado
            // and empleado; any other catalog columns stay hidden.
            dgvEmpleados.AutoGenerateColumns = false;
            empleados = new EmpleadoModelo().catalogo(0).DefaultView;
            dgvEmpleados.DataSource = empleados;
            lblNumeroRegistros.Text = dgvEmpleados.Rows.Count.ToString();
        }

        /// <summary>
        /// Every word typed must appear in the name, as in the other catalogs.
        /// </summary>
        private void txtFiltro_TextChanged(object sender, EventArgs e)
        {
            string filtro = "";
            // Quotes are removed so a word does not close the LIKE literal early. Empty pieces
            // from repeated spaces are skipped: 'JUAN  PEREZ' gives empleado like '%JUAN%' and
            // empleado like '%PEREZ%'.
            foreach (string palabra in txtFiltro.Text.Trim().Replace("'", "").Split(' '))
            {
                if (palabra.Length > 0)
                {
                    filtro += (filtro.Length > 0 ? " and " : "") + "empleado like '%" + palabra + "%'";
                }
            }
            // An empty filter clears RowFilter and shows every row again.
            empleados.RowFilter = filtro;
            lblNumeroRegistros.Text = dgvEmpleados.Rows.Count.ToString();
        }

        private void regresar()
        {
            if (!btnRegresar.Visible)
            {
                return;
            }
            if (dgvEmpleados.CurrentRow == null)
            {
                Mensajes.alert("Favor de seleccionar un empleado.", Text);
                return;
            }
            // Reads the id as text from colIdEmpleado, which is bound to idEmpleado.
            idEmpleadoSeleccionado = dgvEmpleados.CurrentRow.Cells["colIdEmpleado"].Value.ToString();
            Close();
        }

        private void btnRegresar_Click(object sender, EventArgs e)
        {
            regresar();
        }

        private void dgvEmpleados_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                regresar();
            }
        }

        private void dgvEmpleados_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                regresar();
                // Marking the key handled stops the grid's own Enter behaviour of moving to the
                // next row.
                e.Handled = true;
            }
        }

        private void txtFiltro_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Down)
            {
                // Down arrow moves focus from the search box into the grid, so Enter can then
                // choose a row.
                dgvEmpleados.Focus();
            }
        }

        private void frmEmpleados_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }
    }
}
