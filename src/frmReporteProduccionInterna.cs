using Common.Cache;
using Common.Objetos;
using Common.Utils;
using Common.ValueObjects;
using Domain.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// The branch's internal uses of type Produccion over a date range, with their products when the check is set.
    /// </summary>
    public partial class frmReporteProduccionInterna : Form
    {
        private ReporteModelo reporteModelo = new ReporteModelo();
        private ReporteDTO reporteDTO = new ReporteDTO();
        /// <summary>The id columns: hidden in the grid and left out of the spreadsheet.</summary>
        private readonly string[] columnasId = { "idUsoInterno", "idSucursal" };

        public frmReporteProduccionInterna()
        {
            InitializeComponent();
        }

        private void frmReporteProduccionInterna_Load(object sender, EventArgs e)
        {
            buscar(false);
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            buscar(true);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// mostrarMensaje is false only on load, so opening the screen with no data shows no alert.
        /// </summary>
        private void buscar(bool mostrarMensaje)
        {
            lblNumeroRegistros.Text = "0";
            dgvReporte.DataSource = null;
            reporteDTO = reporteModelo.reporteUsoInterno(datosReporte());
            if (reporteDTO.reporte.Rows.Count > 0)
            {
                dgvReporte.DataSource = reporteDTO.reporte;
                foreach (string columna in columnasId)
                {
                    dgvReporte.Columns[columna].Visible = false;
                }
                lblNumeroRegistros.Text = reporteDTO.reporte.Rows.Count.ToString();
            }
            else if (mostrarMensaje)
            {
                Mensajes.alert("No se encontró Información para mostrar", Text);
            }
        }

        private ReporteDTO datosReporte()
        {
            return new ReporteDTO
            {
                sucursal = UsuarioLoginCache.sucursalActual,
                fechaInicio = txtFechaInicio.Value,
                fechaFin = txtFechaFin.Value,
                verProductos = chkProductos.Checked,
                // "1": the workshop's internal uses, which are the Produccion ones.
                usuariosPermisos = new List<string> { "1" }
            };
        }

        private void btnExportar_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (reporteDTO.reporte != null && reporteDTO.reporte.Rows.Count > 0)
            {
                // A copy, so that dropping the id columns leaves the table bound to the grid as it is.
                DataTable datos = reporteDTO.reporte.Copy();
                Utils.eliminarColumnaDatatable(datos, columnasId);
                Utils.exportarTablaExcel(datos, $"ReporteProduccionInterna[{DateTime.Now:dd_MM_yyyy}]", "ProduccionInterna");
            }
            else
            {
                Mensajes.alert("No se encontró Información para exportar", Text);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Also wired to txtFechaFin.KeyDown, so Enter in either date runs the search.
        /// </summary>
        private void txtFechaInicio_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                Cursor.Current = Cursors.WaitCursor;
                buscar(true);
                Cursor.Current = Cursors.Default;
            }
        }
    }
}
