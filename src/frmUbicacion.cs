/*
 * Maintains the locations catalog in a grid with an edit strip above it. Selecting a row copies
 * its id, key and description into the fields; Nuevo clears them and sets the id to zero; Guardar
 * sends id, key and description to the model and reloads, which ends by running the Nuevo handler
 * so the screen is left ready for a new entry.
 */
using Common.Cache;
using Common.Entities;
using Domain.Models;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmUbicacion : Form
    {
        private UbicacionModelo ubicacionModelo = new UbicacionModelo();
        /// <summary>
        /// Id passed to guardar: the selected row's id, or zero after Nuevo.
        /// </summary>
        private long idUbicacion;

        public frmUbicacion()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loaded once shown: the grid selects its first row on showing, which would leave that
        /// row in edit; loading here leaves the screen ready for a new one.
        /// </summary>
        private void frmUbicacion_Shown(object sender, EventArgs e)
        {
            cargarUbicaciones();
        }

        private void cargarUbicaciones()
        {
            dgvDatos.DataSource = ubicacionModelo.catalogo().ToList();
            // These names must match properties of the items catalogo returns, since the grid
            // generates its columns from them.
            dgvDatos.Columns["idUbicacion"].Visible = false;
            dgvDatos.Columns["movimientoSucursal"].Visible = false;
            dgvDatos.Columns["claveUbicacion"].HeaderText = "Clave";
            dgvDatos.Columns["textMostrar"].HeaderText = "Ubicación";
            dgvDatos.Columns["textMostrar"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // Run last so the row selected by binding is dropped and the fields are left empty.
            btnNuevo_Click(this, EventArgs.Empty);
        }

        private void dgvDatos_SelectionChanged(object sender, EventArgs e)
        {
            // With an empty grid CurrentRow is null and the fields are left unchanged.
            if (dgvDatos.CurrentRow?.DataBoundItem is Ubicacion ubicacion)
            {
                idUbicacion = ubicacion.idUbicacion;
                txtClave.Text = ubicacion.claveUbicacion;
                // textMostrar is "clave - descripción".
                txtDescripcion.Text = ubicacion.textMostrar.Substring(Math.Min(ubicacion.textMostrar.Length, ubicacion.claveUbicacion.Length + 3));
            }
        }

        private void btnNuevo_Click(object sender, EventArgs e)
        {
            // Cleared before the reset because ClearSelection can raise SelectionChanged, whose
            // handler would refill the fields; resetting afterwards leaves them empty.
            dgvDatos.ClearSelection();
            idUbicacion = 0;
            txtClave.Clear();
            txtDescripcion.Clear();
            txtClave.Select();
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            // Only the key is required; an empty description is sent as is.
            if (txtClave.Text.Trim().Length == 0)
            {
                Mensajes.alert("Capture la clave de la ubicación.", Text);
                return;
            }
            ubicacionModelo.guardar(idUbicacion, txtClave.Text.Trim(), txtDescripcion.Text.Trim());
            cargarUbicaciones();
        }

        private void frmUbicacion_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
                Close();
        }
    }
}
