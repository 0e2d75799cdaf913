/*
 * Lists the workshop orders loaded from the model for the chosen dates and the closed-orders flag,
 * then narrows them by the words typed in the search box without querying again. A double click
 * opens the row in the screen that matches its order type. After that screen, or after a new quick
 * service, the list reloads. A new work order triggers a reload only when it was saved.
 */
using Common.Entities;
using Common.ValueObjects;
using Domain.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Workshop orders in a date range: opens each in its own screen (a quick inspection in
    /// frmInspeccionRapida, a work order in frmOrdenTrabajo) and starts new ones.
    /// </summary>
    public partial class frmOrdenesTaller : Form
    {
        /// <summary>
        /// This holds the last loaded result; filtrar narrows it for display only.
        /// </summary>
        List<OrdenTaller> ordenes = new List<OrdenTaller>();

        public frmOrdenesTaller()
        {
            InitializeComponent();
            dgvOrdenes.AutoGenerateColumns = false;
            // The end date keeps the picker's default of today, so the first load covers the past
            // seven days.
            dtpFechaInicio.Value = DateTime.Today.AddDays(-7);
        }

        private void frmOrdenesTaller_Load(object sender, EventArgs e)
        {
            cargarOrdenes();
        }

        private void cargarOrdenes()
        {
            Cursor.Current = Cursors.WaitCursor;
            // The reload is followed by the filter, so typed words still apply to the new data.
            ordenes = new OrdenTallerModelo().ordenes(0, dtpFechaInicio.Value, dtpFechaFin.Value, chkCerradas.Checked, true, TipoOrdenTaller.INVALIDO);
            filtrar();
            Cursor.Current = Cursors.Default;
        }

        private void filtrar()
        {
            IEnumerable<OrdenTaller> lista = ordenes;
            // Every word must match: "FRENO 12" keeps only orders whose filtro contains both. The
            // box forces uppercase, and Contains is case-sensitive.
            foreach (string palabra in txtFiltro.Text.Trim().Split(' ').Where(x => x.Length > 0))
            {
                lista = lista.Where(x => x.filtro.Contains(palabra)).ToList();
            }
            // The projection flattens the truck code into codigoCamion, which matches the Camión
            // column's DataPropertyName; the other names bind to their columns the same way.
            dgvOrdenes.DataSource = lista.Select(o => new
            {
                o.idOrdenTaller, o.consecutivo, o.fechaOrden, codigoCamion = o.camion.codigoInterno,
                o.tipoOrden, o.estatus, o.observaciones, o.usuarioCreacion
            }).ToList();
        }

        private void txtFiltro_TextChanged(object sender, EventArgs e)
        {
            filtrar();
        }

        private void btnRefrescar_Click(object sender, EventArgs e)
        {
            cargarOrdenes();
        }

        private void btnServicioRapido_Click(object sender, EventArgs e)
        {
            new frmInspeccionRapida().inicializar(0, this);
            cargarOrdenes();
        }

        private void btnNueva_Click(object sender, EventArgs e)
        {
            if (new frmOrdenTrabajo().inicializar(0, this, 0, 0) > 0)
            {
                cargarOrdenes();
            }
        }

        private void dgvOrdenes_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double click on the header row gives -1.
            if (e.RowIndex < 0)
            {
                return;
            }
            long idOrdenTaller = long.Parse(dgvOrdenes.Rows[e.RowIndex].Cells["colIdOrdenTaller"].Value.ToString());
            // The projection keeps tipoOrden as the enum, so the cell value casts back directly.
            if ((TipoOrdenTaller)dgvOrdenes.Rows[e.RowIndex].Cells["colTipoOrden"].Value == TipoOrdenTaller.SERVICIO_RAPIDO)
            {
                new frmInspeccionRapida().inicializar(idOrdenTaller, this);
            }
            else
            {
                new frmOrdenTrabajo().inicializar(idOrdenTaller, this, 0, 0);
            }
            cargarOrdenes();
        }

        private void frmOrdenesTaller_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }
    }
}
