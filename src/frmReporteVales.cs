/*
 * Shows the vales returned by reporteModelo.reporteVales in a grid, filtered by a date range, by a
 * folio or by a fixed element. Each query goes through generarReporte, which builds a ReporteDTO
 * from the date pickers, idElemento and the folio, then binds the resulting table. Binding
 * triggers dgvVales_DataBindingComplete, which colours each status cell. Selection changes decide
 * whether printing is allowed. From the rows the user can export to Excel, open a vale with a
 * double-click or print an issued vale.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common.Cache;
using Common.Entities;
using Common.Objetos;
using Common.Utils;
using Domain.Models;
using Presentation.Informes;
using Common.ValueObjects;

namespace Presentation.Formularios
{
    public partial class frmReporteVales : Form
    {
        /// <summary>
        /// Every query sets this model's connection type to LOCAL before calling it.
        /// </summary>
        private ReporteModelo reporteModelo = new ReporteModelo();
        ValeModelo valeModelo = new ValeModelo();

        /// <summary>
        /// Stays 0 unless inicializar sets it, and is copied into every ReporteDTO.
        /// </summary>
        private long idElemento = 0;
        private ToolTip tip = new ToolTip();

        public frmReporteVales()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens the form limited to one element. The title pads the consecutive to three digits
        /// for a ticket and five for a remisión, so 7 gives "Vales del TICKET 007" or "Vales de la
        /// REMISIÓN 00007". The query runs before the date panel, consult and export are disabled.
        /// ShowDialog blocks until the form closes.
        /// </summary>
        public void inicializar(long idElemento, OrigenMovimientoFinanciero origen, int consecutivo, IWin32Window owner)
        {            
            MinimizeBox = false;
            this.idElemento = idElemento;

            this.Text = "Vales del TICKET " + consecutivo.ToString("000");

            if (origen == OrigenMovimientoFinanciero.REMISION)
            {
                this.Text = "Vales de la REMISIÓN " + consecutivo.ToString("00000");
            }
            
            this.generarReporte();
            panelFechas.Enabled = false;
            btnConsultar.Enabled = false;
            btnExportar.Enabled = false;

            ShowDialog(owner);
        }
        
        /// <summary>
        /// Works on a copy of the bound DataTable, so dropping the primary key and the idVale
        /// column leaves the grid untouched. The file name carries today's date as dd-MM-yyyy.
        /// </summary>
        private void btnExportar_Click(object sender, EventArgs e)
        {
            if (dgvVales.Rows.Count > 0)
            {
                DataTable exportar = (DataTable)dgvVales.DataSource;
                exportar = exportar.Copy();
                exportar.PrimaryKey = null;
                Utils.eliminarColumnaDatatable(exportar, "idVale");
                Utils.exportarTablaExcel(exportar, $"VALES_[{DateTime.Now:dd-MM-yyyy}]", "Reporte de vales");
            } else
            {
                Mensajes.alert("No existen registros para exportar.", this.Text);
            }           
        }

        private void btnConsultar_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            generarReporte();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Clears the grid and disables printing before querying, and binds only a table that has
        /// rows. An empty result raises an alert unless vieneDeLoad is true. The counter then shows
        /// the grid's row count, 0 when nothing was bound.
        /// </summary>
        private void generarReporte(bool vieneDeLoad = false, string folio = "")
        {
            reporteModelo.tipoConexion = TipoConexion.LOCAL;

            ReporteDTO reporte = datosReporte(folio);

            dgvVales.DataSource = null;
            btnImprimir.Enabled = false;
            reporte = reporteModelo.reporteVales(reporte);
            if (reporte.reporte != null && reporte.reporte.Rows.Count > 0)
            {
                dgvVales.DataSource = reporte.reporte;
                reporte.reporte.Dispose();
            }
            else
            {
                if (!vieneDeLoad)
                {
                    Mensajes.alert("No se encontró Información para mostrar", this.Text);
                }
            }

            txtCantidad.Text = dgvVales.Rows.Count.ToString();

            // Printing ends disabled after every query, whatever selection events binding raised,
            // until the user selects an EMITIDO row.
            btnImprimir.Enabled = false;
        }

        /// <summary>
        /// Captures the picker values at call time; the folio defaults to empty.
        /// </summary>
        private ReporteDTO datosReporte(string folio = "")
        {
            ReporteDTO reporte = new ReporteDTO();
            reporte.idElemento = idElemento;
            reporte.fechaInicio = txtFechaInicio.Value;
            reporte.fechaFin = txtFechaFin.Value;
            reporte.folio = folio;
            return reporte;
        }

        /// <summary>
        /// With column generation off, only the designer columns show data, each matched through
        /// its DataPropertyName. Passing true keeps the first load silent when there are no rows.
        /// </summary>
        private void frmReporteCancelaciones_Load(object sender, EventArgs e)
        {
            dgvVales.AutoGenerateColumns = false;

            Cursor.Current = Cursors.WaitCursor;
            generarReporte(true);
            Cursor.Current = Cursors.Default;

            agregarTips();
        }

        private void agregarTips()
        {
            tip.SetToolTip(this.btnConsultar, "Buscar información");
            tip.SetToolTip(this.btnExportar, "Exportar a Excel");
            tip.SetToolTip(this.btnImprimir, "Imprimir Vale");
        }

        /// <summary>
        /// Any date change empties the grid, so rows shown never belong to a different range; the
        /// user must query again.
        /// </summary>
        private void txtFechaInicio_ValueChanged(object sender, EventArgs e)
        {
            dgvVales.DataSource = null;
        }

        private void txtFechaFin_ValueChanged(object sender, EventArgs e)
        {
            dgvVales.DataSource = null;
        }

        /// <summary>
        /// Enter in either date picker reruns the query without a folio.
        /// </summary>
        private void txtFechaInicio_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                generarReporte();
            }
        }

        private void txtFechaFin_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                generarReporte();
            }
        }

        /// <summary>
        /// The four checkboxes show or hide their status columns. Estatus and SucursalEstatus start
        /// checked and visible; Fecha and Motivo start unchecked and hidden, so the boxes and
        /// columns begin in agreement.
        /// </summary>
        private void chkEstatus_CheckedChanged(object sender, EventArgs e)
        {
            if (dgvVales.Columns.Contains("colEstatus"))
                dgvVales.Columns["colEstatus"].Visible = chkEstatus.Checked;
        }

        private void chkSucursalEstatus_CheckedChanged(object sender, EventArgs e)
        {
            if (dgvVales.Columns.Contains("conSucursalEstatus"))
                dgvVales.Columns["conSucursalEstatus"].Visible = chkSucursalEstatus.Checked;
        }

        private void chkFechaEstatus_CheckedChanged(object sender, EventArgs e)
        {
            if (dgvVales.Columns.Contains("colFechaEstatus"))
                dgvVales.Columns["colFechaEstatus"].Visible = chkFechaEstatus.Checked;
        }

        private void chkMotivoEstatus_CheckedChanged(object sender, EventArgs e)
        {
            if (dgvVales.Columns.Contains("colMotivoEstatus"))
                dgvVales.Columns["colMotivoEstatus"].Visible = chkMotivoEstatus.Checked;
        }

        /// <summary>
        /// When no rows were bound, this forces a layout pass on the empty grid once the form is on
        /// screen.
        /// </summary>
        private void frmReporteVales_Shown(object sender, EventArgs e)
        {
            if (dgvVales.Rows.Count == 0)
            {
                dgvVales.PerformLayout();
            }
        }

        /// <summary>
        /// Parses each row's status text and paints the status cell orange for EMITIDO, dark green
        /// for PAGADO and indian red for CANCELADO; any other status keeps the default colour.
        /// Clearing the selection leaves no row selected after binding.
        /// </summary>
        private void dgvVales_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewRow row in dgvVales.Rows)
            {
                if (Utils.ParseEnum<EstatusMovimientoFinanciero>(row.Cells["colEstatus"].Value.ToString()) == EstatusMovimientoFinanciero.EMITIDO)
                {
                    row.Cells["colEstatus"].Style.BackColor = Color.Orange;
                }
                else if (Utils.ParseEnum<EstatusMovimientoFinanciero>(row.Cells["colEstatus"].Value.ToString()) == EstatusMovimientoFinanciero.PAGADO)
                {
                    row.Cells["colEstatus"].Style.BackColor = Color.DarkGreen;
                }
                else if (Utils.ParseEnum<EstatusMovimientoFinanciero>(row.Cells["colEstatus"].Value.ToString()) == EstatusMovimientoFinanciero.CANCELADO)
                {
                    row.Cells["colEstatus"].Style.BackColor = Color.IndianRed;
                }
                dgvVales.ClearSelection();
            }
        }

        /// <summary>
        /// Copying the back colour into the selection colour keeps the status colour visible on the
        /// selected row. Printing is enabled only when the status text is exactly "EMITIDO".
        /// </summary>
        private void dgvVales_SelectionChanged(object sender, EventArgs e)
        {
            btnImprimir.Enabled = false;
            var currentRow = dgvVales.CurrentRow;
            if (currentRow != null)
            {
                currentRow.Cells["colEstatus"].Style.SelectionBackColor = currentRow.Cells["colEstatus"].Style.BackColor;
                if (currentRow.Cells["colEstatus"].Value.ToString().Equals("EMITIDO"))
                    btnImprimir.Enabled = true;
            }
        }

        /// <summary>
        /// The folio is trimmed and upper-cased, then sent together with the current dates and
        /// idElemento.
        /// </summary>
        private void txtFolio_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                Cursor.Current = Cursors.WaitCursor;
                generarReporte(false, txtFolio.Text.Trim().ToUpper());
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Keeps the counter in step when rows leave the grid, for example when a date change
        /// unbinds it and the count drops to 0.
        /// </summary>
        private void dgvVales_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            txtCantidad.Text = dgvVales.Rows.Count.ToString();
        }

        private void btnVer_Click(object sender, EventArgs e)
        {
        }

        private void dgvVales_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvVales.CurrentRow != null)
            {
                // The folio cell holds "identificador-consecutivo"; element 0 is the identifier
                // and element 1 is parsed as an int after trimming.
                string[] consecutivoVale = dgvVales.CurrentRow.Cells["colConsecutivo"].Value.ToString().Split('-');

                // For example, a cell holding "A-12" opens frmVales for identificador "A" and
                // consecutivo 12, owned by this form.
                frmVales vales = new frmVales();
                vales.inicializar(new Vale() {
                    identificador = consecutivoVale[0],
                    consecutivo = int.Parse(consecutivoVale[1].Trim())                    
                }, this);
            }
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            imprimir(true);
        }

        /// <summary>
        /// Looks up the full vale by identificador, consecutivo and the current branch. It stops
        /// with an alert when no vale is found or when no printer configuration has
        /// elementoImpresion "impresoraVales"; otherwise the first matching configuration is used.
        /// The button always passes true for vieneDeBoton.
        /// </summary>
        private void imprimir(bool vieneDeBoton)
        {
            if (dgvVales.CurrentRow != null)
            {
                string[] consecutivoVale = dgvVales.CurrentRow.Cells["colConsecutivo"].Value.ToString().Split('-');
                Vale vale = valeModelo.buscar(new Vale() { identificador =  consecutivoVale[0], consecutivo = int.Parse(consecutivoVale[1].Trim()), sucursal = UsuarioLoginCache.sucursalActual });

                if (vale == null)
                {
                    Mensajes.alert("No se encontró información del vale seleccionado.", this.Text);
                    return;
                }

                ConfiguracionImpresoras confEstado = UsuarioLoginCache.impresoras.Where(i => i.elementoImpresion.Equals("impresoraVales")).FirstOrDefault();

                if (confEstado == null)
                {
                    Mensajes.alert("No se ha configurado una impresora para los vales, favor de validar.", this.Text);
                    return;
                }

                ImpresionTicket.impresionVale(confEstado, vale, vieneDeBoton);
            }
            else
            {
                Mensajes.alert("No se ha seleccionado un vale.", this.Text);
            }          
        }
    }
}
