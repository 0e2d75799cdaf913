using CrystalDecisions.CrystalReports.Engine;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Shows a filled report on screen, where the user may print it.
    /// </summary>
    public partial class frmVisorReportes : Form
    {
        public frmVisorReportes()
        {
            InitializeComponent();
        }

        public void inicializar(ReportDocument reporte, IWin32Window owner)
        {
            crvReporte.ReportSource = reporte;
            ShowDialog(owner);
        }

        private void frmVisorReportes_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }
    }
}
