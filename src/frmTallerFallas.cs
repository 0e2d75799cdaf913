/*
 * Edits a two-level fault list: the left grid shows general faults, the right grid the faults
 * under the current general row. Clicking a row copies it into the editor fields, and saving sends
 * those fields with the parent chosen in the combo to OrdenTallerModelo, then reloads the grids
 * and combo.
 */
using Common.Cache;
using Common.Entities;
using Domain.Models;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// The workshop's fault catalogue: general faults and the faults under each one, as the quick
    /// inspection offers them.
    /// </summary>
    public partial class frmTallerFallas : Form
    {
        OrdenTallerModelo ordenTallerModelo = new OrdenTallerModelo();

        public frmTallerFallas()
        {
            InitializeComponent();
            // Only the designer's columns appear, bound by codigoFalla and descripcion.
            dgvFallasGenerales.AutoGenerateColumns = false;
            dgvFallas.AutoGenerateColumns = false;
        }

        private void frmTallerFallas_Load(object sender, EventArgs e)
        {
            cargarGenerales();
        }

        private void cargarGenerales()
        {
            List<FallaGeneralTaller> generales = ordenTallerModelo.fallasTaller();
            dgvFallasGenerales.DataSource = generales;
            // A leading entry with an empty code means no parent, so a SelectedValue of "" stands
            // for a general fault.
            List<FallaGeneralTaller> padres = new List<FallaGeneralTaller> { new FallaGeneralTaller { codigoFalla = "", descripcion = "(NINGUNA)" } };
            padres.AddRange(generales);
            cboPadre.DisplayMember = "descripcion";
            cboPadre.ValueMember = "codigoFalla";
            cboPadre.DataSource = padres;
            cargarFallas();
        }

        private void cargarFallas()
        {
            // With no current general row, as when the list is empty, the right grid gets an empty
            // list instead of a query.
            dgvFallas.DataSource = dgvFallasGenerales.CurrentRow == null ? new List<FallaGeneralTaller>()
                : ordenTallerModelo.fallasTaller(((FallaGeneralTaller)dgvFallasGenerales.CurrentRow.DataBoundItem).codigoFalla);
        }

        private void mostrar(FallaGeneralTaller falla, string padre)
        {
            txtCodigo.Text = falla.codigoFalla;
            // Shown codes are locked so saving edits that record; only btnNueva unlocks it.
            txtCodigo.ReadOnly = true;
            txtDescripcion.Text = falla.descripcion;
            // estatus 0 means active: it checks the box, and any other value clears it.
            chkActivo.Checked = falla.estatus == 0;
            cboPadre.SelectedValue = padre;
        }

        private void dgvFallasGenerales_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks give RowIndex -1 and are ignored.
            if (e.RowIndex >= 0)
            {
                cargarFallas();
                mostrar((FallaGeneralTaller)dgvFallasGenerales.Rows[e.RowIndex].DataBoundItem, "");
            }
        }

        private void dgvFallas_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && dgvFallasGenerales.CurrentRow != null)
            {
                // The parent is the current general row, whose faults the right grid lists.
                mostrar((FallaGeneralTaller)dgvFallas.Rows[e.RowIndex].DataBoundItem, ((FallaGeneralTaller)dgvFallasGenerales.CurrentRow.DataBoundItem).codigoFalla);
            }
        }

        private void btnNueva_Click(object sender, EventArgs e)
        {
            txtCodigo.Clear();
            txtCodigo.ReadOnly = false;
            txtDescripcion.Clear();
            // The parent combo keeps its last value, so a new fault goes under the parent last
            // shown unless changed.
            chkActivo.Checked = true;
            txtCodigo.Focus();
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            if (txtCodigo.Text.Trim().Length == 0 || txtDescripcion.Text.Trim().Length == 0)
            {
                Mensajes.alert("Favor de especificar el código y la descripción de la falla.", Text);
                return;
            }
            FallaGeneralTaller falla = new FallaGeneralTaller
            {
                codigoFalla = txtCodigo.Text.Trim(),
                descripcion = txtDescripcion.Text.Trim(),
                estatus = chkActivo.Checked ? 0 : 1
            };
            // A null SelectedValue is sent as an empty parent.
            ordenTallerModelo.guardarFalla(falla, cboPadre.SelectedValue?.ToString() ?? "");
            txtCodigo.ReadOnly = true;
            cargarGenerales();
        }

        private void frmTallerFallas_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Escape closes the form even when a child control has focus.
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }
    }
}
