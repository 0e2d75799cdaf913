/*
 * Lists a payroll's movements for the current branch and totals them. Load fills the combo with
 * the payrolls of this year followed by those of last year; choosing one, or Refrescar, reloads
 * its table through cargarMovimientos, which keeps the DataView in movimientos. filtrar then
 * narrows that view by employee name and recomputes the totals, and Exportar writes exactly the
 * rows the view shows.
 */
using Common.Cache;
using Common.Entities;
using Common.Utils;
using Domain.Models;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// The payroll movements of a period of the branch, by employee, with the period's perceptions,
    /// deductions and net total.
    /// </summary>
    public partial class frmMovimientoNomina : Form
    {
        NominaModelo nominaModelo = new NominaModelo();
        /// <summary>
        /// Null until a payroll has been loaded; filtrar and the export check it before use.
        /// </summary>
        DataView movimientos;

        public frmMovimientoNomina()
        {
            InitializeComponent();
            // Only the designer columns, bound by DataPropertyName, are shown; otherwise a column
            // would be generated for every field of the table.
            dgvMovimientos.AutoGenerateColumns = false;
        }

        private void frmMovimientoNomina_Load(object sender, EventArgs e)
        {
            cboNomina.DisplayMember = "semana";
            cboNomina.ValueMember = "idNomina";
            cboNomina.DataSource = nominaModelo.listaNomina(UsuarioLoginCache.sucursalActual.idSucursal, true, -1, DateTime.Today.Year)
                .Concat(nominaModelo.listaNomina(UsuarioLoginCache.sucursalActual.idSucursal, true, -1, DateTime.Today.Year - 1)).ToList();
        }

        private void cboNomina_SelectedIndexChanged(object sender, EventArgs e)
        {
            cargarMovimientos();
        }

        private void cargarMovimientos()
        {
            // Null when the combo has no item selected, for example when no payrolls were listed,
            // so nothing is loaded.
            Nomina nomina = cboNomina.SelectedItem as Nomina;
            if (nomina == null)
            {
                return;
            }
            movimientos = nominaModelo.movimientosNomina(nomina.idNomina).DefaultView;
            dgvMovimientos.DataSource = movimientos;
            filtrar();
        }

        private void filtrar()
        {
            if (movimientos == null)
            {
                return;
            }
            // Single quotes are removed so the typed text cannot end the string literal in the
            // filter expression.
            movimientos.RowFilter = "empleado like '%" + txtFiltro.Text.Trim().Replace("'", "") + "%'";
            double ingresos = 0, egresos = 0;
            // Enumerating the DataView yields only rows passing the filter, so totals follow it:
            // monto 1000, 250 and -300 give Percepciones 1,250.00, Deducciones 300.00, Neto
            // 950.00.
            foreach (DataRowView fila in movimientos)
            {
                double monto = Convert.ToDouble(fila["monto"]);
                if (monto >= 0) ingresos += monto; else egresos -= monto;
            }
            lblTotales.Text = string.Format("Percepciones: {0:N2}    Deducciones: {1:N2}    Neto: {2:N2}", ingresos, egresos, ingresos - egresos);
        }

        private void txtFiltro_TextChanged(object sender, EventArgs e)
        {
            filtrar();
        }

        private void btnRefrescar_Click(object sender, EventArgs e)
        {
            cargarMovimientos();
        }

        private void btnExportar_Click(object sender, EventArgs e)
        {
            if (movimientos == null || movimientos.Count == 0)
            {
                Mensajes.alert("No existen registros para exportar.", Text);
                return;
            }
            // ToTable copies only the filtered rows in view order; the file name takes the
            // payroll's displayed text.
            Utils.exportarTablaExcel(movimientos.ToTable(), "MovimientosNomina_" + cboNomina.Text, "Movimientos");
        }

        private void frmMovimientoNomina_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }
    }
}
