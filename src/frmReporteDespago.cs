/*
 * Lists the despago records between the two chosen dates, shows the sum of their amounts and
 * prints the selected record as a ticket. Form load, the F5 key and the refresh button all run
 * buscarDespagos. It reads the date pickers through datosReporte, asks ReporteModelo for a report
 * table, binds that table to the grid and totals its monto column. A grid click loads the clicked
 * record into the shared despago field and enables printing. The print button then sends that
 * record to the printer configured for "impresoraVales".
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Common.Cache;
using Common.Entities;
using Common.Objetos;
using Domain.Models;
using Modelos = Domain.Models;

namespace Presentation.Formularios
{
    public partial class frmReporteDespago : Form
    {
        PagoModelo pagoModelo = new PagoModelo();
        Modelos.ReporteModelo reporteModelo = new Modelos.ReporteModelo();
        ReporteDTO reporteDTO;
        double montoRetiros = 0;
        double validaCantidad;
        IEnumerable<Retiro> listadoRetiros = null;
        AuditoriaModelo auditoriaModelo = new AuditoriaModelo();
        Retiro retiro;

        public frmReporteDespago()
        {
            InitializeComponent();
        }

        private void frmRetiro_Load(object sender, EventArgs e)
        {
            Text = string.Format(Text, " - [" + Common.Cache.UsuarioLoginCache.username + "]");
            buscarDespagos(int.Parse(DateTime.Now.ToString("yyMMdd")));
        }

        private void buscarDespagos(int identificador)
        {
            // Printing stays off after each search until a row click loads a record again.
            btnImprimir.Enabled = false;
            // Only the designer's columns appear, matched by DataPropertyName, so table fields
            // without a column, such as monto, stay hidden.
            dgvDespagos.AutoGenerateColumns = false;
            reporteDTO = datosReporte();
            reporteDTO = reporteModelo.reporteDespagos(reporteDTO);
            // An empty result leaves an empty grid and a zero total.
            dgvDespagos.DataSource = null;
            txtTotalRetirado.Text = "0.00";
            if (reporteDTO != null && reporteDTO.reporte != null && reporteDTO.reporte.Rows.Count > 0)
            {
                dgvDespagos.DataSource = reporteDTO.reporte;
                // The total sums monto over every row of the table. The "N" format applies the
                // current culture's group separator and two decimals, so 1250.5 becomes "1,250.50"
                // under an en-US culture.
                txtTotalRetirado.Text = Convert.ToDouble(reporteDTO.reporte.Compute("SUM(monto)", string.Empty)).ToString("N");
            }
        }
        private ReporteDTO datosReporte()
        {
            // The reporteDTO field is replaced here as well as returned, and buscarDespagos then
            // overwrites it with the model's result.
            reporteDTO = new ReporteDTO();
            reporteDTO.fechaInicio = txtFechaInicio.Value;
            reporteDTO.fechaFin = txtFechaFin.Value;
            return reporteDTO;
        }

        private CancelacionDTO autorizar(string permisoValidar, bool requiereComentarios)
        {
            frmConfirmarAccion confirmarAccionForm = new frmConfirmarAccion();
            CancelacionDTO cancelacion = confirmarAccionForm.confirmarAccion(permisoValidar, requiereComentarios, this, false, false);
            return cancelacion;
        }

        Despago despago = null;

        private void imprimirDespago()
        {
            try
            {
                // The first configured printer whose elementoImpresion is "impresoraVales" is
                // used, and an alert is shown when there is none.
                Common.Entities.ConfiguracionImpresoras confImpDespagos = UsuarioLoginCache.impresoras.Where(i => i.elementoImpresion.Equals("impresoraVales")).FirstOrDefault();
                if (confImpDespagos != null)
                {
                    Informes.ImpresionTicket.impresionDespado(confImpDespagos, despago,true);
                }
                else
                {
                    Mensajes.alert("No se ha configurado una impresora para los Despagos, favor de validar.", "Despagos");
                }
            }
            catch (Exception ex)
            {
                Mensajes.alert("Error al imprimir el Despago. Favor de validar.\n" + ex.Message, "Impresión de despagos");
            }
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            // A record must already have been loaded by a grid click, because imprimirDespago
            // prints the despago field.
            if (dgvDespagos.Rows.Count > 0 && dgvDespagos.CurrentRow != null && despago!=null )
            {
                imprimirDespago();
            }            
        }

        private void frmRetiro_Shown(object sender, EventArgs e)
        {
            if (dgvDespagos.Rows.Count == 0)
            {
                dgvDespagos.PerformLayout();
            }
        }

        private void frmRetiro_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.F5)
            {
                // The search runs on the UI thread, so the wait cursor stays until the grid is
                // rebound.
                Cursor.Current = Cursors.WaitCursor;
                buscarDespagos( int.Parse(DateTime.Now.ToString("yyMMdd")));
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnRefrescar_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            buscarDespagos(int.Parse(DateTime.Now.ToString("yyMMdd")));
            Cursor.Current = Cursors.Default;
        }

        private void dgvDespagos_Click(object sender, EventArgs e)
        {
            btnImprimir.Enabled = false;
           
            DataGridViewRow currentRow = dgvDespagos.CurrentRow;
            if (currentRow != null)
            {
                // The id comes from the hidden colIdDespago column, found by the Name set in the
                // designer. Renaming that column breaks this lookup.
                int idDespago = int.Parse(currentRow.Cells["colIdDespago"].Value.ToString());
                // The record is fetched again by id on every click and kept for printing.
                despago = pagoModelo.despago(idDespago);
                
                //Habilitar impresión
                if (despago != null)
                {
                    btnImprimir.Enabled = true;
                }
            }
        }
    }
}
