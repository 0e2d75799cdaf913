/*
 * Click handlers for the main form's workshop, seal, Berel and report menu buttons. Each one
 * either shows a submenu panel through mostrarSubmenu or opens a form through the generic
 * abrirFormulario helper, and most also call ocultarSubmenu. frmOrden is reused with a TipoOrden
 * value and frmTraspaso with a TipoTraspaso value to pick the variant to open. The partial class
 * also holds the Dispose override that releases the designer's components container.
 */
using Common;
using Common.Catalogs;
using Common.Contracts;
using Common.Report;
using Common.ValueObjects;
using Common.Views;
using Domain.Entities;
using Presentation.Helpers.Imagenes;
using Presentation.Helpers.Notificaciones;
using Presentation.Helpers.Reports_Helpers;
using Presentation.Reports;
using Presentation.Reports.Viewers;
using Squirrel;
using Squirrel.Tasks;
using System;
using System.Windows.Forms;
using Presentation.Formularios.Helpers.Imagenes;
using Presentation.Formularios.Generales.Tapices;
using Presentation.Formularios.Helpers.Imagenes.Tapices;
using Presentation.Reports.ConsultasSP;
using Common.Extensions;
using Common.Configuraciones;
using Microsoft.AspNetCore.SignalR.Client;
using Presentation.Formularios.Crud;
using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Forms.DataVisualization;

namespace Presentation.Formularios
{
    public partial class frmPrincipal : Form
    {
        private void btnProduccion_Click(object sender, EventArgs e)
        {
            // The boolean first argument is true here, as it is for the order, movements and
            // transfer forms; the other forms in this file get false.
            this.abrirFormulario<frmProduccion>(true);
            ocultarSubmenu();

        }

        private void btnReporteProduccion_Click(object sender, EventArgs e)
        {
            // Here the submenu is hidden before the form is opened, while several other handlers
            // hide it afterwards.
            ocultarSubmenu();
            this.abrirFormulario<frmReporteProduccionInterna>(false);
        }

        private void btnReporteGráficas_Click(object sender, EventArgs e)
        {
            // Unlike most handlers in this file, this one and the next three do not call
            // ocultarSubmenu, so any open submenu stays as it is.
            this.abrirFormulario<frmGraficaDesempenio>(false);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.abrirFormulario<frmGraficaLogistica>(false);
        }

        private void button3_Click(object sender, EventArgs e)
        {
            this.abrirFormulario<frmReporteVentasEstatus>(false);
        }

        private void btnReporteEncuestas_Click(object sender, EventArgs e)
        {
            this.abrirFormulario<frmReporteEncuesta>(false);
        }

        private void btnMenuTallerReporteLog_Click(object sender, EventArgs e)
        {
            this.abrirFormulario<frmReporteTallerLogistica>(false);
            ocultarSubmenu();
        }

        private void btnTallerOrdenCompra_Click(object sender, EventArgs e)
        {
            // frmOrden serves two kinds of order: the TipoOrden named argument selects Taller here
            // and Traspaso in btnTallerOrdenTraspaso_Click.
            this.abrirFormulario<frmOrden>(true, tipoOrden: TipoOrden.Taller);
            ocultarSubmenu();
        }

        private void btnMovimientosTaller_Click(object sender, EventArgs e)
        {
            this.abrirFormulario<frmReporteMovimientosTaller>(true);
            ocultarSubmenu();
        }

        private void btnSelloEstructura_Click(object sender, EventArgs e)
        {
            this.abrirFormulario<frmEstructuraSello>(false);
            ocultarSubmenu();
        }

        private void btnMenuSello_Click(object sender, EventArgs e)
        {
            // Shows the flpSubMenuSello panel instead of opening a form, so ocultarSubmenu is not
            // called.
            mostrarSubmenu(flpSubMenuSello);
        }

        private void button2_Click_1(object sender, EventArgs e)
        {
            ocultarSubmenu();
            this.abrirFormulario<frmEstructuraSelloSucursal>(false);
        }


        private void button3_Click_1(object sender, EventArgs e)
        {
            ocultarSubmenu();
            // The TipoUsoInterno.Produccion argument picks the production variant of the
            // internal-use merchandise form.
            this.abrirFormulario<frmMercanciaUsoInterno>(false, tipoUsoInterno: TipoUsoInterno.Produccion);
        }

        /// <summary>
        /// Empty Paint handler; it adds no custom drawing to the panel.
        /// </summary>
        private void flpSubMenuReportes_Paint(object sender, PaintEventArgs e)
        {

        }

        private void btnTallerOrdenTraspaso_Click(object sender, EventArgs e)
        {
            this.abrirFormulario<frmOrden>(true, tipoOrden: TipoOrden.Traspaso);
            ocultarSubmenu();
        }

        private void btnTraspasoTaller_Click(object sender, EventArgs e)
        {
            // TipoTraspaso.Taller picks the workshop variant of the transfer form; the enum is
            // written fully qualified even though Common.ValueObjects is imported.
            this.abrirFormulario<frmTraspaso>(true, tipoTraspaso: Common.ValueObjects.TipoTraspaso.Taller);
            ocultarSubmenu();
        }

        private void button4_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
            this.abrirFormulario<frmAjusteAlmacen>(false);
        }

        private void button5_Click(object sender, EventArgs e)
        {
            // Shows flpSubMenuReportesBerel rather than opening a form.
            mostrarSubmenu(flpSubMenuReportesBerel);
        }

        private void button6_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
            this.abrirFormulario<frmReporteBerelVentas>(false);
        }

        private void btnViajesChofer_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
            this.abrirFormulario<frmReporteViajesChofer>(false);
        }

        private void btnReporteMetas_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
            this.abrirFormulario<frmReporteMetas>(false);
        }

        /// <summary>
        /// When disposing is true (a call through Dispose()), the components container is released
        /// before the base Form cleanup; when it is false, only the base cleanup runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components stays null when the designer created no container-owned components, so
            // this check prevents a NullReferenceException.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
