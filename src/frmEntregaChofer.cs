/*
 * Loads one driver's deliveries for a day at the current branch into a table, adds a readable
 * status column, binds the grid, totals the amounts and shows the form modally until it is closed.
 */
using Common.Cache;
using Common.ValueObjects;
using Domain.Models;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// The shipments a driver delivered on a day.
    /// </summary>
    public partial class frmEntregaChofer : Form
    {
        public frmEntregaChofer()
        {
            InitializeComponent();
        }

        public void inicializar(long idChofer, string chofer, DateTime fecha, IWin32Window owner)
        {
            DataTable entregas = new EnvioModelo().entregasChofer(idChofer, fecha, UsuarioLoginCache.sucursalActual.idSucursal);
            // The status is stored as its number; the grid shows its name.
            entregas.Columns.Add("nombreEstatus");
            foreach (DataRow fila in entregas.Rows)
            {
                fila["nombreEstatus"] = ((FlujoPedido)Convert.ToInt32(fila["estatus"])).ToString();
            }
            // Pointing the column at the added text column before binding makes it show the status
            // name; a number with no matching FlujoPedido member shows as its digits.
            colEstatus.DataPropertyName = "nombreEstatus";
            lblChofer.Text = $"{chofer} - {fecha:dd/MM/yyyy}";
            dgvEntregas.DataSource = entregas;
            // Rows totalling 100 and 250.5 give "Entregas: 2   Total: 350.50"; an empty table
            // gives 0 deliveries and a total of 0.00.
            lblTotales.Text = $"Entregas: {entregas.Rows.Count}   Total: {entregas.Rows.Cast<DataRow>().Sum(f => Convert.ToDouble(f["total"])):N2}";
            ShowDialog(owner);
        }

        private void frmEntregaChofer_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyCode ignores modifier keys, so Shift+Escape also closes the form.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }
    }
}
