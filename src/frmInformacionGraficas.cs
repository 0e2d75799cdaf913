using System;
using System.Data;
using System.Windows.Forms;
using Common.Objetos;

namespace Presentation.Formularios
{
    /// <summary>
    /// The orders behind a bar of the delivered/pending charts.
    /// </summary>
    public partial class frmInformacionGraficas : Form
    {
        public frmInformacionGraficas()
        {
            InitializeComponent();
        }

        /// <summary>Shows the rows of the bar clicked, titled by the report's status text and day.</summary>
        public void inicializar(DataTable informacion, ReporteDTO reporteDTO, IWin32Window owner)
        {
            Text = string.Format("Pedidos {0} del {1}", reporteDTO.esFrentes ? "FRENTES" : reporteDTO.textoReporte, reporteDTO.fechaInicio.ToShortDateString());
            dgvInformacion.DataSource = informacion;
            lblNumeroRegistros.Text = informacion.Rows.Count.ToString();
            ShowDialog(owner);
        }

        private void frmInformacionGraficas_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }
    }
}
