/*
 * Draws the branch's dashboard chart of orders or fronts for a chosen period. The chart is redrawn
 * when either combo box changes, on Refrescar, on F5, or when an opener calls
 * ejecutarActualizacion. Every path ends in graficar, which turns the two selections into one
 * operation code, asks ReporteModelo for that report and hands the rows to
 * frmGrafica.llenarGrafica.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Common.Cache;
using Common.Contracts;
using Common.Objetos;
using Common.ValueObjects;
using Domain.Models;

namespace Presentation.Formularios
{
    /// <summary>Dashboard: the branch's orders or fronts in force per day, week or month, counted and summed.</summary>
    public partial class frmGraficaTablero : Form, IOpenerActualizaciones
    {
        private ReporteModelo reporteModelo = new ReporteModelo();

        public frmGraficaTablero()
        {
            InitializeComponent();
        }

        private void frmGraficaTablero_Load(object sender, EventArgs e)
        {
            // Both lists are bound before the handlers below are attached, so binding them cannot
            // call graficar while a combo box has no selection yet; the explicit call then draws
            // the first chart.
            cboPeriodo.DataSource = Enum.GetValues(typeof(PeriodoGrafica));
            cboElemento.DataSource = new[] { Elemento.PEDIDO, Elemento.PEDIDOS_FRENTES };
            cboPeriodo.SelectedIndexChanged += (s, a) => graficar();
            cboElemento.SelectedIndexChanged += (s, a) => graficar();
            graficar();
        }

        /// <summary>operacion 0-2 are orders and 3-5 fronts, each for the last seven days, four weeks or six months.</summary>
        private void graficar()
        {
            // For example, a period whose enum value is 1 with fronts selected gives 1 + 3 = 4.
            int operacion = (int)(PeriodoGrafica)cboPeriodo.SelectedItem + ((Elemento)cboElemento.SelectedItem == Elemento.PEDIDO ? 0 : 3);
            ReporteDTO reporteDTO = reporteModelo.reporteGraficas(new ReporteDTO { operacion = operacion, sucursal = UsuarioLoginCache.sucursalActual });
            frmGrafica.llenarGrafica(chartPedidos, cboElemento.Text + " - " + cboPeriodo.Text, reporteDTO.reporte);
        }

        private void btnRefrescar_Click(object sender, EventArgs e)
        {
            graficar();
        }

        private void frmGraficaTablero_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.F5)
            {
                graficar();
            }
        }

        public void ejecutarActualizacion()
        {
            if (InvokeRequired)
            {
                // A call from another thread is queued onto the UI thread, and the return stops
                // graficar from also running on the calling thread.
                BeginInvoke(new Action(graficar));
                return;
            }
            graficar();
        }
    }
}
