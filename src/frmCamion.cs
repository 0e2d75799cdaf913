using Common.Cache;
using Domain.Models;
using System;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmCamion : Form
    {
        long idCamionSeleccionado = 0;

        public frmCamion()
        {
            InitializeComponent();
            dgvCamiones.AutoGenerateColumns = false;
            dgvCamiones.DataSource = new CamionModelo().catalogo(true);
        }

        /// <summary>
        /// Truck picker. Returns the chosen truck's id, or 0 when closed without choosing.
        /// </summary>
        public long inicializar(IWin32Window owner)
        {
            ShowDialog(owner);
            return idCamionSeleccionado;
        }

        private void btnSeleccionar_Click(object sender, EventArgs e)
        {
            if (dgvCamiones.CurrentRow == null)
            {
                Mensajes.alert("Favor de seleccionar un camión.", Text);
                return;
            }
            idCamionSeleccionado = long.Parse(dgvCamiones.CurrentRow.Cells["colIdCamion"].Value.ToString());
            // Opened from the menu the form is not modal, and there is nobody to hand the truck to.
            if (Modal)
            {
                Close();
            }
        }

        private void dgvCamiones_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                btnSeleccionar_Click(sender, e);
            }
        }

        private void btnServicios_Click(object sender, EventArgs e)
        {
            if (dgvCamiones.CurrentRow == null)
            {
                Mensajes.alert("Favor de seleccionar un camión.", Text);
                return;
            }
            new frmServiciosCamion().inicializar(long.Parse(dgvCamiones.CurrentRow.Cells["colIdCamion"].Value.ToString()), this);
        }

        private void frmCamion_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }
    }
}
