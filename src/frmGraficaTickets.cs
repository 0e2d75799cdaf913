/*
 * Charts one day's ticket sales at the current branch and redraws them on a date change, on
 * Refrescar or on F5. graficar asks ReporteModelo for that day's sales, passes the rows through
 * frmGrafica.ventasPorUsuario and draws the result with frmGrafica.llenarGrafica.
 */
using System;
using System.Windows.Forms;
using Common.Cache;
using Common.Catalogs;
using Common.Objetos;
using Domain.Models;

namespace Presentation.Formularios
{
    /// <summary>Dashboard of a day's tickets at the branch: the amount sold and cancelled by each attending user.</summary>
    public partial class frmGraficaTickets : Form
    {
        private ReporteModelo reporteModelo = new ReporteModelo();

        public frmGraficaTickets()
        {
            InitializeComponent();
        }

        private void frmGraficaTickets_Load(object sender, EventArgs e)
        {
            // The handler is attached in Load, and the next call draws the date the picker starts
            // with.
            txtFecha.ValueChanged += (s, a) => graficar();
            graficar();
        }

        private void graficar()
        {
            // The picked date is both start and end, so the report covers a single day; the
            // document id is fixed at 1.
            ReporteDTO reporteDTO = reporteModelo.reporteVentas(new ReporteDTO
            {
                fechaInicio = txtFecha.Value,
                fechaFin = txtFecha.Value,
                sucursal = UsuarioLoginCache.sucursalActual,
                elemento = new CatalogoElementoReporte { idDocumento = 1 }
            });
            frmGrafica.llenarGrafica(chartTickets, "Tickets del " + txtFecha.Value.ToShortDateString(), frmGrafica.ventasPorUsuario(reporteDTO.reporte));
        }

        private void btnRefrescar_Click(object sender, EventArgs e)
        {
            graficar();
        }

        private void frmGraficaTickets_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.F5)
            {
                graficar();
            }
        }
    }
}
