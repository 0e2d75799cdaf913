/*
 * Keeps the list of areas: the grid is filled from areaModelo, choosing a row copies its id and
 * description into the edit box, and Nuevo clears both. Guardar sends the current idArea with the
 * trimmed text, then reloads the grid. Reloading ends in the Nuevo reset, so after each save the
 * screen is ready for a new area.
 */
using Common.Cache;
using Common.Catalogs;
using Domain.Models;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmAreas : Form
    {
        private AreaModelo areaModelo = new AreaModelo();
        /// <summary>
        /// Holds the id of the row last chosen in the grid, or 0 after btnNuevo_Click;
        /// btnGuardar_Click sends this value with the description.
        /// </summary>
        private long idArea;

        public frmAreas()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loaded once shown: the grid selects its first row on showing, which would leave that
        /// row in edit; loading here leaves the screen ready for a new one.
        /// </summary>
        private void frmAreas_Shown(object sender, EventArgs e)
        {
            cargarAreas();
        }

        private void cargarAreas()
        {
            dgvDatos.DataSource = areaModelo.catalogo(false).ToList();
            dgvDatos.Columns["idArea"].Visible = false;
            dgvDatos.Columns["descripcion"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // Runs after every reload, so the row the grid picks when rebound is not left in edit.
            btnNuevo_Click(this, EventArgs.Empty);
        }

        private void dgvDatos_SelectionChanged(object sender, EventArgs e)
        {
            // With no current row, or an item that is not a CatalogoArea, the id and text keep
            // their old values.
            if (dgvDatos.CurrentRow?.DataBoundItem is CatalogoArea area)
            {
                idArea = area.idArea;
                txtDescripcion.Text = area.descripcion;
            }
        }

        private void btnNuevo_Click(object sender, EventArgs e)
        {
            // Clearing first matters: any SelectionChanged it raises copies a row in, and the
            // reset below overwrites it.
            dgvDatos.ClearSelection();
            idArea = 0;
            txtDescripcion.Clear();
            txtDescripcion.Select();
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            // Whitespace-only text is refused, and the trimmed text is what gets saved; for
            // example "  BODEGA " is saved as "BODEGA".
            if (txtDescripcion.Text.Trim().Length == 0)
            {
                Mensajes.alert("Capture la descripción del área.", Text);
                return;
            }
            areaModelo.guardar(new CatalogoArea() { idArea = idArea, descripcion = txtDescripcion.Text.Trim() });
            cargarAreas();
        }

        private void frmAreas_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
                Close();
        }
    }
}
