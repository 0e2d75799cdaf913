/*
 * Shows the products a client ordered between two dates and exports that table to Excel. It
 * follows the same flow as the orders report: the constructor fixes the client, buscar asks
 * ClienteModelo.productosPedidosCliente for a table, and the export reads that table back from the
 * grid.
 */
using Common.Cache;
using Common.Utils;
using Domain.Models;
using System;
using System.Data;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Report of the products the client ordered in a date range; without a client, of every client.
    /// </summary>
    public partial class frmReportePedidosClienteProducto : Form
    {
        long idCliente = 0;
        string nombreCliente = "";

        public frmReportePedidosClienteProducto()
        {
            InitializeComponent();
            // The end picker keeps its own default, so the first range runs from one month before
            // today up to that value.
            dtpFechaInicio.Value = DateTime.Today.AddMonths(-1);
        }

        public frmReportePedidosClienteProducto(long idCliente, string nombreCliente) : this()
        {
            this.idCliente = idCliente;
            this.nombreCliente = nombreCliente;
            Text += " [" + nombreCliente + "]";
            buscar();
        }

        private void buscar()
        {
            // With column generation off, only the five designer columns appear, filled by
            // DataPropertyName from the codigoInterno, descripcion, cantidad, importe and pedidos
            // fields.
            dgvReporte.AutoGenerateColumns = false;
            dgvReporte.DataSource = new ClienteModelo().productosPedidosCliente(idCliente, dtpFechaInicio.Value, dtpFechaFin.Value);
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            buscar();
            Cursor.Current = Cursors.Default;
        }

        private void btnExportar_Click(object sender, EventArgs e)
        {
            DataTable reporte = dgvReporte.DataSource as DataTable;
            // A source that is not a DataTable also ends here, because the as cast yields null.
            if (reporte == null || reporte.Rows.Count == 0)
            {
                Mensajes.alert("No existen registros para exportar.", Text);
                return;
            }
            Utils.exportarTablaExcel(reporte, "Productos_" + nombreCliente + "_[" + String.Format("{0:dd-MM-yyyy}", DateTime.Now) + "]", "Productos");
        }

        private void frmReportePedidosClienteProducto_KeyDown(object sender, KeyEventArgs e)
        {
            // The form has KeyPreview on, so Escape closes it even while a picker or the grid has
            // focus.
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }
    }
}
