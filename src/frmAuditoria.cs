using Domain.Models;
using System;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmAuditoria : Form
    {
        public frmAuditoria()
        {
            InitializeComponent();
            btnBuscar_Click(this, EventArgs.Empty);
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            dgvDatos.DataSource = new AuditoriaModelo().consultar(dtpDesde.Value, dtpHasta.Value);
        }

        private void frmAuditoria_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
                Close();
        }
    }
}
