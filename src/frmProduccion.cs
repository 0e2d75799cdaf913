using Common.Cache;
using Common.ValueObjects;
using Domain.Models;
using System;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// The goods the branch took for production (internal use of type Produccion) since a date; a new one and each
    /// stored one open in frmMercanciaUsoInterno.
    /// </summary>
    public partial class frmProduccion : Form
    {
        public frmProduccion()
        {
            InitializeComponent();
        }

        private void frmProduccion_Load(object sender, EventArgs e)
        {
            txtFechaInicio.Value = DateTime.Today.AddDays(-30);
            cargar();
        }

        private void cargar()
        {
            dgvProduccion.DataSource = new UsoInternoModelo().lista(TipoUsoInterno.Produccion, UsuarioLoginCache.sucursalActual.idSucursal, txtFechaInicio.Value);
        }

        private void txtFechaInicio_ValueChanged(object sender, EventArgs e)
        {
            cargar();
        }

        private void btnNueva_Click(object sender, EventArgs e)
        {
            new frmMercanciaUsoInterno { tipo = TipoUsoInterno.Produccion }.ShowDialog(this);
            cargar();
        }

        private void dgvProduccion_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                new frmMercanciaUsoInterno { tipo = TipoUsoInterno.Produccion }.inicializar(dgvProduccion.Rows[e.RowIndex].Cells["colConsecutivo"].Value.ToString(), this);
            }
        }

        private void frmProduccion_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }
    }
}
