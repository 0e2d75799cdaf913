/*
 * Shows a sales report filtered by date range, document type, user and folio, and derives the
 * totals under the grid by filtering the returned table. datosReporte copies the controls into a
 * ReporteDTO and the report model returns a table. generar binds a copy of that table and sums
 * amounts by status, paid flag and front, then DataBindingComplete colours the rows. The same
 * filters drive the Excel export, the two printed layouts, the per-user chart and the upload
 * action. Double-clicking a row opens the linked document form or, on the CFDI column, the stored
 * invoice files located through the configuration loaded in Load. Callers open the form either
 * directly or through inicializar, which fixes the filters and runs the first search before
 * showing the form modally.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common.Cache;
using Common.Catalogs;
using Common.Entities;
using Common.Objetos;
using Common.Utils;
using Domain.Models;
using Presentation.Reportes;
using Common.Contpaqi;
using Common.ValueObjects;

namespace Presentation.Formularios
{
    public partial class frmReporteVentas : Form
    {
        //Modelos
        ReporteModelo reporteModelo = new ReporteModelo();
        /// <summary>
        /// Set by obtenerConfiguracion during Load and left null when that call throws. A null
        /// value turns off the CFDI branch of the grid double-click.
        /// </summary>
        private ConfiguracionContpaqi configuracion;
        CFDIComprobanteModelo cFDIComprobanteModelo = new CFDIComprobanteModelo();

        /// <summary>
        /// Holds the filters. generar, reporte and the upload handler pass this instance to
        /// datosReporte, which overwrites its filter fields in place.
        /// </summary>
        ReporteDTO reporteDTO = new ReporteDTO();

        public frmReporteVentas()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This runs before Load. Setting SelectedValue raises SelectedIndexChanged, which clears
        /// the totals. The first search runs without any "no data" alert. ShowDialog blocks until
        /// the window closes, and Load then runs inside it and keeps the combo loaded here.
        /// </summary>
        public void inicializar(ReporteDTO reporteDTO, IWin32Window owner)
        {
            this.reporteDTO = reporteDTO;
            panel2.Enabled = false;
            btnImprimir.Enabled = false;
            btnExportarPorUsuario.Enabled = false;
            // Loads the catalogue first, so the idDocumento assigned next has an item to select.
            cargarCombos();
            cboElemento.SelectedValue = reporteDTO.elemento.idDocumento; 
            dtFechaInicio.Value = reporteDTO.fechaInicio;
            dtFechaFin.Value = reporteDTO.fechaFin;
            txtAtiende.Text = reporteDTO.atiende;
            MinimizeBox = false;
            // limpiar also recomputes the day count from the dates just assigned.
            limpiar();
            buscarInformacion(false);
            ShowDialog(owner);
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            // limpiar unbinds the grid and zeroes every total, so a search that returns nothing
            // leaves the form empty instead of showing the previous result.
            limpiar();
            buscarInformacion(true);
        }

        private void limpiar()
        {
            dgvReporte.DataSource = null;
            lblNumeroRegistros.Text = "0";
            // Days counts whole 24-hour spans between the two picker values, and the +1 makes a
            // same-day range show 1. For example, a start on day 1 and an end on day 3 at the same
            // time of day give 2 + 1 = 3 dia(s).
            lblDias.Text = ((dtFechaFin.Value - dtFechaInicio.Value).Days + 1) + " dia(s)";
            lblPromedioTicket.Text = "0.00";
            txtCanceladoNoPagado.Text = "0.00";
            txtMontoCancelado.Text = "0.00";
            txtMontoDevuelto.Text = "0.00";
            txtMontoNoPagado.Text = "0.00";
            txtMontoPagado.Text = "0.00";
            txtTotal.Text = "0.00";
            txtMontoVales.Text = "0.00";
            txtFrenteMa.Text = "0.00";
            txtFrenteHn.Text = "0.00";
            txtFrenteTr.Text = "0.00";
            txtFrenteSc.Text = "0.00";
        }

        private void buscarInformacion(bool vieneDeBoton)
        {
            Cursor.Current = Cursors.WaitCursor;
            generar(vieneDeBoton);
            Cursor.Current = Cursors.Default;
        }

        private void generar(bool vieneDeBoton)
        {
            // Columns come only from the designer and bind by DataPropertyName, so any other
            // columns in the table stay out of the grid.
            dgvReporte.AutoGenerateColumns = false;
            // datosReporte fills the field reporteDTO in place and returns it, so before the model
            // call the temporary and the field are the same object.
            ReporteDTO reporteDTOTemporal = datosReporte(reporteDTO);
            reporteDTOTemporal = reporteModelo.reporteVentas(reporteDTOTemporal);

            // A null table or zero rows counts as no result, and the totals then keep the zeros
            // written by limpiar.
            if (reporteDTOTemporal.reporte != null && reporteDTOTemporal.reporte.Rows.Count > 0)
            {
                // The grid gets a copy, so the table can be disposed at the end of this method
                // without unbinding the grid.
                dgvReporte.DataSource = reporteDTOTemporal.reporte.Copy();

                // Only document type 2 shows the print button, and only when rows came back.
                if (cboElemento.SelectedValue.ToString().Equals("2"))
                {
                    btnImprimir.Visible = true;
                }

                // Compute returns DBNull when no row matches. Its ToString is empty, so TryParse
                // fails and sets monto to 0, and an empty bucket shows 0.00. This first sum counts
                // every row except DEVUELTO, cancelled rows included.
                object total = reporteDTOTemporal.reporte.Compute("SUM(monto)", "[estatus] not in ('DEVUELTO')");
                double monto = 0d;
                double.TryParse(total.ToString(), out monto);
                txtTotal.Text = monto.ToString("N2");

                // Sums rows that are paid and not cancelled. Returns and vouchers are subtracted
                // from this figure further down.
                total = reporteDTOTemporal.reporte.Compute("SUM(monto)", "[pagado] = 'SI' and [estatus] not in ('CANCELADO')");
                double.TryParse(total.ToString(), out monto);
                txtMontoPagado.Text = monto.ToString("N2");

                // Takes only unpaid, uncancelled rows whose frente is empty. Unpaid rows that
                // carry a frente are split into the per-front boxes below.
                total = reporteDTOTemporal.reporte.Compute("SUM(monto)", "[pagado] = 'NO' and [estatus] not in ('CANCELADO') and [frente] = ''");
                double.TryParse(total.ToString(), out monto);
                txtMontoNoPagado.Text = monto.ToString("N2");

                // The two cancelled buckets split cancelled rows by their pagado flag.
                total = reporteDTOTemporal.reporte.Compute("SUM(monto)", "[pagado] = 'SI' and [estatus] = 'CANCELADO'");
                double.TryParse(total.ToString(), out monto);
                txtMontoCancelado.Text = monto.ToString("N2");

                total = reporteDTOTemporal.reporte.Compute("SUM(monto)", "[pagado] = 'NO' and [estatus] = 'CANCELADO'");
                double.TryParse(total.ToString(), out monto);
                txtCanceladoNoPagado.Text = monto.ToString("N2");

                total = reporteDTOTemporal.reporte.Compute("SUM(monto)", "[estatus] = 'DEVUELTO'");
                double.TryParse(total.ToString(), out monto);
                txtMontoDevuelto.Text = monto.ToString("N2");

                // Each front box sums unpaid, uncancelled rows for one frente code. The HN box
                // filters on the code 'HU'.
                total = reporteDTOTemporal.reporte.Compute("SUM(monto)", "[pagado] = 'NO' and [estatus] not in ('CANCELADO') and [frente] = 'MA'");
                double.TryParse(total.ToString(), out monto);
                txtFrenteMa.Text = monto.ToString("N2");

                total = reporteDTOTemporal.reporte.Compute("SUM(monto)", "[pagado] = 'NO' and [estatus] not in ('CANCELADO') and [frente] = 'HU'");
                double.TryParse(total.ToString(), out monto);
                txtFrenteHn.Text = monto.ToString("N2");

                total = reporteDTOTemporal.reporte.Compute("SUM(monto)", "[pagado] = 'NO' and [estatus] not in ('CANCELADO') and [frente] = 'TR'");
                double.TryParse(total.ToString(), out monto);
                txtFrenteTr.Text = monto.ToString("N2");

                total = reporteDTOTemporal.reporte.Compute("SUM(monto)", "[pagado] = 'NO' and [estatus] not in ('CANCELADO') and [frente] = 'SC'");
                double.TryParse(total.ToString(), out monto);
                txtFrenteSc.Text = monto.ToString("N2");

                // Counts every row, cancelled and returned included, and this count is the divisor
                // of the average.
                lblNumeroRegistros.Text = reporteDTOTemporal.reporte.Rows.Count.ToString();
                lblDias.Text = ((dtFechaFin.Value - dtFechaInicio.Value).Days + 1) + " dia(s)";
                // The average is the displayed total divided by the row count. For example,
                // 1,500.00 over 3 rows gives 500.00, and inside this branch the count is above
                // zero.
                lblPromedioTicket.Text = (Convert.ToDouble(txtTotal.Text) / reporteDTOTemporal.reporte.Rows.Count).ToString("N2");

                // The sales table is already copied into the grid. A fresh table goes into the DTO
                // before the vouchers query, whose result replaces it.
                reporteDTOTemporal.reporte = new DataTable();
                reporteDTOTemporal = reporteModelo.reporteMontoVales(reporteDTOTemporal);

                // With no voucher rows, the vouchers box keeps the 0.00 from limpiar.
                if (reporteDTOTemporal.reporte != null && reporteDTOTemporal.reporte.Rows.Count > 0)
                {
                    // An empty filter makes the sum cover montoVale over all rows.
                    total = reporteDTOTemporal.reporte.Compute("SUM(montoVale)", string.Empty);
                    double.TryParse(total.ToString(), out monto);
                    txtMontoVales.Text = monto.ToString("N2");
                }
                // Paid shown equals the paid sum minus returns minus vouchers. For example,
                // 1,000.00 paid, 200.00 returned and 50.00 in vouchers leave 750.00. These lines
                // run after the vouchers query, so that box already holds its final value.
                txtMontoPagado.Text = (double.Parse(txtMontoPagado.Text) - double.Parse(txtMontoDevuelto.Text)).ToString("N2");
                txtMontoPagado.Text = (double.Parse(txtMontoPagado.Text) - double.Parse(txtMontoVales.Text)).ToString("N2");
            }
            else
            {
                // Only searches the user starts raise the no-data alert; inicializar and Load pass
                // false.
                if (vieneDeBoton)
                {
                    Mensajes.alert("No se encontró Información para exportar", Text);
                }
            }

            // Disposes whichever table the DTO holds last: the vouchers result after a hit, or the
            // sales result when nothing was found.
            if (reporteDTOTemporal.reporte != null)
            {
                reporteDTOTemporal.reporte.Dispose();
            }
        }

        private ReporteDTO datosReporte(ReporteDTO reporteDTO)
        {
            int folio = 0;
            // The branch always comes from the logged-in user's current branch, never from the DTO
            // passed in.
            reporteDTO.sucursal = new Sucursal
            {
                idSucursal = UsuarioLoginCache.sucursalActual.idSucursal
            };

            // Replaces the element with a new object holding only the idDocumento parsed from the
            // combo value, so the combo needs a selected item here.
            reporteDTO.elemento = new CatalogoElementoReporte
            {
                idDocumento = int.Parse(cboElemento.SelectedValue.ToString())
            };

            reporteDTO.fechaInicio = dtFechaInicio.Value;
            reporteDTO.fechaFin = dtFechaFin.Value;
            // The user filter is trimmed and upper-cased before it is sent.
            reporteDTO.atiende = txtAtiende.Text.Trim().ToUpper();
            // A blank or non-numeric folio leaves folio at 0, and that 0 is sent as consecutivo.
            int.TryParse(txtFolio.Text.Trim(), out folio);
            reporteDTO.consecutivo = folio;

            return reporteDTO;
        }

        private void frmReporteVentas_Load(object sender, EventArgs e)
        {
            // The chart button is visible only with the MNU_VENT_GRAFICA permission. inicializar
            // also disables it.
            btnExportarPorUsuario.Visible = UsuarioLoginCache.permisos.Contains("MNU_VENT_GRAFICA");
            // When inicializar ran first, the combo already has its data source, and its selection
            // is kept.
            if (cboElemento.DataSource == null)
            {
                cargarCombos();
            }
            long idSucursalActual = UsuarioLoginCache.sucursalActual.idSucursal;

            // Each listed branch id hides one front panel. 100050 hides the same TR panel as
            // 100030, and any other id keeps all four panels.
            if (idSucursalActual == 100010L)
            {
                panelFrenteMA.Visible = false;
            }
            else if (idSucursalActual == 100020L)
            {
                panelFrenteHN.Visible = false;
            }
            else if (idSucursalActual == 100030L)
            {
                panelFrenteTR.Visible = false;
            }
            else if (idSucursalActual == 100040L)
            {
                // Setting the value raises SelectedIndexChanged, which clears the form and applies
                // the type 2 column layout before the search runs without a no-data alert.
                cboElemento.SelectedValue = 2;
                panelFrenteSC.Visible = false;
                buscarInformacion(false);
            }
            else if (idSucursalActual == 100050L)
            {
                panelFrenteTR.Visible = false;
            }

            // This block runs after the branch block, so for branch 100040 its type 1 search
            // replaces the earlier type 2 result.
            if (reporteDTO != null && reporteDTO.agruparGraficaTickets)
            {
                cboElemento.SelectedValue = 1;
                buscarInformacion(false);
            }

            ToolTip ToolTip1 = new ToolTip();
            ToolTip1.SetToolTip(btnBuscar, "Buscar");
            ToolTip1.SetToolTip(btnExportar, "Exportar a Excel");
            ToolTip1.SetToolTip(btnImprimir, "Imprimir");
            ToolTip1.SetToolTip(btnExportarPorUsuario, "Generar gráfica");

            // Runs on every Load, before any CFDI double-click can need the configuration.
            obtenerConfiguracion();
            // The CFDI column is shown when the user holds either VEN_REM_CFDI or VEN_TICK_CFDI.
            dgvReporte.Columns[colCfdi.Name].Visible = UsuarioLoginCache.permisos.Contains("VEN_REM_CFDI") || UsuarioLoginCache.permisos.Contains("VEN_TICK_CFDI");
        }

        private void obtenerConfiguracion()
        {
            try
            {
                // The configuration is looked up by system, machine name and current branch.
                configuracion = cFDIComprobanteModelo.obtenerConfiguracionContpaqi(UsuarioLoginCache.sistema, Environment.MachineName, UsuarioLoginCache.sucursalActual.idSucursal);
            }
            catch
            {
                configuracion = null;
            }
        }

        private void cargarCombos()
        {
            cboElemento.DisplayMember = "descripcion";
            cboElemento.ValueMember = "idDocumento";
            // DisplayMember and ValueMember are set before DataSource so the binding uses them at
            // once. Every other method reads idDocumento as the value.
            cboElemento.DataSource = Listas.catalogoElementoReporte();
        }

        private void cboElemento_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any change of type discards the shown result and totals, and hides print until a
            // type 2 search returns rows.
            limpiar();
            btnBuscar.Enabled = true;
            btnImprimir.Visible = false;

            // Type "-1" disables the search button. The date pickers' Enter handler checks that
            // flag too.
            if (cboElemento.SelectedValue.ToString().Equals("-1"))
            {
                btnBuscar.Enabled = false;
            }

            // Type 2 makes Cliente the fill column. Every other type hides Cliente and lets
            // Atiende fill instead.
            if (cboElemento.SelectedValue.ToString().Equals("2"))
            {
                dgvReporte.Columns[colCliente.Name].Visible = true;
                dgvReporte.Columns[colCliente.Name].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dgvReporte.Columns[colAtiende.Name].Width = 100;
            }
            else
            {
                dgvReporte.Columns[colCliente.Name].Visible = false;
                dgvReporte.Columns[colAtiende.Name].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }

            // The upload button appears only for type 3 with the MNU_REPO_SUBIR_INFOR permission.
            btnSubirInformacion.Visible = cboElemento.SelectedValue.ToString().Equals("3") && UsuarioLoginCache.permisos.Contains("MNU_REPO_SUBIR_INFOR");

            // Clears the rows of any table still held by the filter DTO.
            if (reporteDTO.reporte != null)
            {
                reporteDTO.reporte.Rows.Clear();
            }
        }

        private void btnExportar_Click(object sender, EventArgs e)
        {
            // AllowUserToAddRows is off, so the count includes no placeholder row and 0 means no
            // data.
            if (dgvReporte.Rows.Count > 0)
            {
                // The columns are removed from a copy, so the table bound to the grid keeps them.
                DataTable consulta = ((DataTable)dgvReporte.DataSource).Copy();
                // Each removal is guarded because the bound table may lack any of these three
                // columns.
                if (consulta.Columns.Contains("idElemento"))
                {
                    consulta.Columns.Remove("idElemento");
                }

                if (consulta.Columns.Contains("elemento"))
                {
                    consulta.Columns.Remove("elemento");
                }

                if (consulta.Columns.Contains("conse"))
                {
                    consulta.Columns.Remove("conse");
                }

                // The file name is ReporteVentas_, then the combo text, then today's date as
                // dd-MM-yyyy in brackets. The combo text also goes into the second argument.
                Utils.exportarTablaExcel(consulta, string.Format("ReporteVentas_{1}_[{0:dd-MM-yyyy}]", DateTime.Now, cboElemento.Text), "Ventas_" + cboElemento.Text);
            }
            else
            {
                Mensajes.alert("No se encontró Información para exportar", Text);
            }
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Passing false takes the path in reporte that asks the user how to group the
            // printout.
            reporte(false);
            Cursor.Current = Cursors.Default;
        }

        private void reporte(bool porUsuarioExcel)
        {
            // Re-reads the current controls, so printing uses the filters as they stand now rather
            // than those of the last search.
            ReporteDTO reporteDTO = datosReporte(this.reporteDTO);
            // Printing is fed by a separate model query, not by the grid's table.
            reporteDTO = reporteModelo.reporteImpresionVentaDiaria(reporteDTO);
            if (reporteDTO.reporte.Rows.Count > 0)
            {
                if (porUsuarioExcel)
                {
                }
                else
                {
                    // Yes prints grouped by user from the table alone. No prints by folio and also
                    // passes the filter DTO to the data builder. Cancel prints nothing.
                    DialogResult dialogResult = MessageBox.Show("¿Desea clasificar la información por usuarios?.", Text, MessageBoxButtons.YesNoCancel);
                    if (dialogResult == DialogResult.Yes)
                    {
                        imprimir(reporteDTO.reporte);
                    }
                    else if (dialogResult == DialogResult.No)
                    {
                        imprimirConsecutivo(reporteDTO);
                    }
                }
            }
            else
            {
                Mensajes.alert("No se encontró Información para exportar", Text);
            }

            // The print table is disposed on every path, and like the Rows.Count check above it
            // needs reporte to be non-null.
            reporteDTO.reporte.Dispose();
        }

        private void imprimir(DataTable ventaDiaria)
        {
            // A null dataset means the report data could not be built, and nothing is printed.
            DataSet data = Impresiones.informacionVentaDiaria(ventaDiaria);
            if (data == null)
            {
                MessageBox.Show("No se pudo obtener la información para imprimir el Reporte, favor de intentarlo nuevamente.", Text);
            }
            else
            {
                try
                {
                    CrystalDecisions.Shared.PrintLayoutSettings settings = new CrystalDecisions.Shared.PrintLayoutSettings();
                    System.Drawing.Printing.PrinterSettings printerSettings = new System.Drawing.Printing.PrinterSettings();
                    ImpresionVentaDiaria imprimir = new ImpresionVentaDiaria();
                    imprimir.SetDataSource(data);
                    System.Drawing.Printing.PageSettings pageSettings = new System.Drawing.Printing.PageSettings(printerSettings);
                    // PaperSize is in hundredths of an inch, so 850 × 1100 is 8.5 × 11 in letter
                    // paper. Both the page settings and the report's own margins are set to 1, 0,
                    // 1, 1.
                    pageSettings.PaperSize = new System.Drawing.Printing.PaperSize("Letter", 850, 1100);
                    pageSettings.Margins.Left = 1;
                    pageSettings.Margins.Top = 0;
                    pageSettings.Margins.Right = 1;
                    pageSettings.Margins.Bottom = 1;
                    CrystalDecisions.Shared.PageMargins pageMargins = new CrystalDecisions.Shared.PageMargins(1, 0, 1, 1);
                    imprimir.PrintOptions.ApplyPageMargins(pageMargins);

                    // The printer comes from the first cached user printer entry whose
                    // elementoImpresion is impresoraReportes.
                    ConfiguracionImpresoras configuracionRemisiones = UsuarioLoginCache.impresoras.Where(i => i.elementoImpresion.Equals("impresoraReportes")).FirstOrDefault();
                    if (configuracionRemisiones == null)
                    {
                        MessageBox.Show("No se encontró impresora configurada para las remisiones favor de validar", Text);
                        return;
                    }

                    printerSettings.PrinterName = configuracionRemisiones.nombreImpresora;
                    // The copy count comes from that same entry, cast to short.
                    pageSettings.PrinterSettings.Copies = (short)configuracionRemisiones.numeroCopias;

                    imprimir.PrintToPrinter(printerSettings, pageSettings, false);
                }
                catch (Exception error)
                {
                    // Any failure while building or sending the report is shown to the user and
                    // not rethrown.
                    Mensajes.alert("Error al imprimir el reporte. " + error.Message, Text);
                }
            }
        }

        private void imprimirConsecutivo(ReporteDTO reporteDTO)
        {
            // Follows the same print flow as imprimir, but uses the folio layout and passes the
            // filter DTO to the dataset builder.
            DataSet data = Impresiones.informacionVentaDiaria(reporteDTO.reporte, reporteDTO);
            if (data == null)
            {
                MessageBox.Show("No se pudo obtener la información para imprimir el Reporte, favor de intentarlo nuevamente.", Text);
            }
            else
            {
                try
                {
                    CrystalDecisions.Shared.PrintLayoutSettings settings = new CrystalDecisions.Shared.PrintLayoutSettings();
                    System.Drawing.Printing.PrinterSettings printerSettings = new System.Drawing.Printing.PrinterSettings();
                    ImpresionVentaDiariaConsecutivo imprimir = new ImpresionVentaDiariaConsecutivo();
                    imprimir.SetDataSource(data);
                    System.Drawing.Printing.PageSettings pageSettings = new System.Drawing.Printing.PageSettings(printerSettings);
                    pageSettings.PaperSize = new System.Drawing.Printing.PaperSize("Letter", 850, 1100);
                    pageSettings.Margins.Left = 1;
                    pageSettings.Margins.Top = 0;
                    pageSettings.Margins.Right = 1;
                    pageSettings.Margins.Bottom = 1;
                    CrystalDecisions.Shared.PageMargins pageMargins = new CrystalDecisions.Shared.PageMargins(1, 0, 1, 1);
                    imprimir.PrintOptions.ApplyPageMargins(pageMargins);

                    ConfiguracionImpresoras configuracionRemisiones = UsuarioLoginCache.impresoras.Where(i => i.elementoImpresion.Equals("impresoraReportes")).FirstOrDefault();
                    if (configuracionRemisiones == null)
                    {
                        MessageBox.Show("No se encontró impresora configurada para las remisiones favor de validar", Text);
                        return;
                    }

                    printerSettings.PrinterName = configuracionRemisiones.nombreImpresora;
                    pageSettings.PrinterSettings.Copies = (short)configuracionRemisiones.numeroCopias;

                    imprimir.PrintToPrinter(printerSettings, pageSettings, false);
                }
                catch (Exception error)
                {
                    Mensajes.alert("Error al imprimir el reporte. " + error.Message, Text);
                }
            }
        }

        private void btnExportarPorUsuario_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Runs a normal search first, with the no-data alert, so the grid and totals match the
            // chart's filters.
            limpiar();
            buscarInformacion(true);
            generarGrafica();
            Cursor.Current = Cursors.Default;
        }

        private void generarGrafica()
        {
            // A fresh DTO keeps agrupar = true off the field that other searches reuse.
            ReporteDTO reporteDTO = new ReporteDTO();
            reporteDTO = datosReporte(reporteDTO);
            reporteDTO.agrupar = true;
            reporteDTO = reporteModelo.reporteVentas(reporteDTO);

            if (reporteDTO.reporte.Rows.Count > 0)
            {
                frmGrafica frmGrafica = new frmGrafica();
                // The title carries both picker texts. The form is passed as owner, and the chart
                // form is disposed as soon as crearGrafica returns.
                frmGrafica.crearGrafica(reporteDTO, this, "Reporte de ventas y cancelaciones por usuario Periodo [" + dtFechaInicio.Text + " - " + dtFechaFin.Text + "]", true);
                frmGrafica.Dispose();
            }
            else
            {
                Mensajes.alert("No se encontró Información para generar la Gráfica", Text);
            }
        }


        /// DATAGRIDVIEW 
        private void dgvReporte_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // By designer order, cells 9 and 12 are estatus and frente. The frente check runs
            // last, so a row with a nonempty frente turns orchid even when it is cancelled or
            // returned.
            foreach (DataGridViewRow row in dgvReporte.Rows)
            {
                if (row.Cells[9].Value.ToString().Equals("CANCELADO"))
                {
                    row.DefaultCellStyle.BackColor = Color.IndianRed;
                }

                if (row.Cells[9].Value.ToString().Equals("DEVUELTO"))
                {
                    row.DefaultCellStyle.BackColor = Color.MediumTurquoise;
                }

                if (row.Cells[12].Value.ToString().Trim().Length > 0)
                {
                    row.DefaultCellStyle.BackColor = Color.MediumOrchid;
                }

                // The Pagado cell is green for SI and red otherwise, overriding the row colour for
                // that cell.
                row.Cells[colPagado.Name].Style.BackColor = row.Cells[colPagado.Name].Value.ToString().Equals("SI") ? Color.MediumSeaGreen : Color.IndianRed;
                
                // The express and CFDI cells are coloured only when their value is SI.
                if (row.Cells[colEsExpress.Name].Value.ToString().Equals("SI")) 
                {
                    row.Cells[colEsExpress.Name].Style.BackColor = Color.SeaGreen;
                }
                if (row.Cells[colCfdi.Name].Value.ToString().Equals("SI"))
                {
                    row.Cells[colCfdi.Name].Style.BackColor = Color.SeaGreen;
                }

            }

        }

        

        private void dgvReporte_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            

            if (dgvReporte.CurrentRow != null)
            {
                // The folio text is type-dash-number, and the prefix picks the action. For
                // example, "R-125" gives type R and number 125.
                string[] arrConsecutivo = dgvReporte.CurrentRow.Cells[1].Value.ToString().Split('-');
                string tipo = arrConsecutivo[0];
                // When configuracion is null, a double-click on the CFDI column falls to the else
                // branch and opens the document like any other cell.
                if (e.ColumnIndex == dgvReporte.CurrentRow.Cells[colCfdi.Name].ColumnIndex && configuracion != null)
                {
                    if (dgvReporte.CurrentRow.Cells[colCfdi.Name].Value.Equals("SI"))
                    {
                        // Prefixes D, A and T map to Ticket, and every other prefix maps to
                        // Remision.
                        TipoElemento tipoElemento = TipoElemento.Ticket;
                        if (!tipo.Equals("D") && !tipo.Equals("A"))
                        {
                            if (!tipo.Equals("T"))
                            {
                                tipoElemento = TipoElemento.Remision;
                            }
                        }
                        validarExistenciaComprobantes(dgvReporte.CurrentRow.Cells[colIdElemento.Name].Value.ToString(), tipoElemento, int.Parse(arrConsecutivo[1]));
                    }
                }
                else
                {
                    // Only these five prefixes open a form: A opens frmAndamios and the rest open
                    // frmRemision. A number of 0 opens nothing.
                    if (tipo.Equals("R") || tipo.Equals("C") || tipo.Equals("N") || tipo.Equals("L") || tipo.Equals("A"))
                    {
                        int consecutivo = int.Parse((dgvReporte.CurrentRow.Cells[1].Value.ToString().Split('-'))[1]);

                        if (consecutivo == 0)
                        {
                            return;
                        }

                        Cursor.Current = Cursors.WaitCursor;

                        if (tipo.Equals("A"))
                        {
                            frmAndamios frmAndamios = new frmAndamios();
                            frmAndamios.vieneDePresupuestos = true;
                            frmAndamios.txtConsecutivo.Text = consecutivo.ToString();
                            // Show is non-modal, so the report stays usable and the cursor is
                            // reset right away.
                            frmAndamios.Show();
                        }
                        else
                        {
                            frmRemision frmRemision = new frmRemision();
                            frmRemision.vieneDePresupuestos = true;
                            frmRemision.txtConsecutivo.Text = consecutivo.ToString();
                            frmRemision.Show();
                        }

                        Cursor.Current = Cursors.Default;
                    }
                }
            }
        }

        private void validarExistenciaComprobantes(string idElemento, TipoElemento tipoElemento, int consecutivo)
        {
            // The element id is read from the hidden idElemento column.
            List<string> listaComprobantes = cFDIComprobanteModelo.comprobanteElementoReporte(long.Parse(idElemento), tipoElemento);

            if (listaComprobantes != null && listaComprobantes.Count() > 0)
            {
                // Only the first entry is parsed, and the parts below use '#'-separated fields 0,
                // 2, 6 and 7, so that entry needs at least eight fields. Field 0 is appended to
                // the configured SdkRutaComprobantes path before the files are checked.
                string[] data = (listaComprobantes.First()).Split('#');
                string ruta = configuracion.SdkRutaComprobantes + data[0];

                if (Utils.validarArchivosExistentesCFDI(ruta))
                {
                    // The consecutivo is followed directly by field 2. For example, 45 and "X"
                    // give "45X".
                    string idDocumentoSistema = string.Format("{0}{1}", consecutivo, data[2]);
                    frmDocumentosRemisionContpaqi frmDocumentosContpaqi = new frmDocumentosRemisionContpaqi();
                    // Every entry in the list goes to the viewer form, together with the
                    // configuration and this form as owner.
                    frmDocumentosContpaqi.inicializar(consecutivo, listaComprobantes, data[7].Trim(), configuracion, idDocumentoSistema, long.Parse(data[6].Trim()), tipoElemento, this);
                }
                else
                {
                    Mensajes.alert("No se encontraron los comprobantes en el repositorio.\nFavor de regenerarlos.", Text);
                }
            }
            else
            {
                Mensajes.alert("No se encontraron los comprobantes en el repositorio.\nFavor de validar", Text);
            }
        }

        private void txtFolio_KeyPress(object sender, KeyPressEventArgs e)
        {
            Utils.soloNumeros(sender, e);
        }

        private void txtAtiende_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the user box runs the same clear-and-search as the search button.
            if (e.KeyData == Keys.Return)
            {
                limpiar();
                buscarInformacion(true);
            }
        }

        private void txtFolio_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the folio box runs the same clear-and-search as the search button.
            if (e.KeyData == Keys.Return)
            {
                limpiar();
                buscarInformacion(true);
            }
        }

        private void dgvReporte_Leave(object sender, EventArgs e)
        {
            // Clearing the selection on leave means no row stays highlighted once focus moves
            // away.
            dgvReporte.ClearSelection();
        }

        private void dtFechaInicio_KeyDown(object sender, KeyEventArgs e)
        {
            // Both date pickers share this handler. Enter searches only while the search button is
            // enabled, that is, while a type other than -1 is chosen.
            if (e.KeyData == Keys.Return && btnBuscar.Enabled)
            {
                limpiar();
                buscarInformacion(true);
            }
        }

        private void chkNumeroImpresion_CheckedChanged(object sender, EventArgs e)
        {
            // All four column checkboxes share this handler.
            CheckBox checkBox = (CheckBox)sender;

            if (checkBox != null)
            {
                mostrarOcultarColumna(checkBox);
            }
        }

        private void mostrarOcultarColumna(CheckBox control)
        {
            // The Tag holds a column Name, and a Tag that names no grid column is ignored.
            if (dgvReporte.Columns.Contains(control.Tag.ToString()))
            {
                dgvReporte.Columns[control.Tag.ToString()].Visible = control.Checked;
            }
        }

        private void dgvReporte_SelectionChanged(object sender, EventArgs e)
        {
            if (dgvReporte.CurrentRow == null)
            {
                return;
            }

            // Copies each cell's own BackColor into its selection colour, so the pagado, express
            // and CFDI colours stay visible in the selected row instead of the grid's CadetBlue.
            dgvReporte.CurrentRow.Cells[colPagado.Name].Style.SelectionBackColor = dgvReporte.CurrentRow.Cells[colPagado.Name].Style.BackColor;
            dgvReporte.CurrentRow.Cells[colEsExpress.Name].Style.SelectionBackColor = dgvReporte.CurrentRow.Cells[colEsExpress.Name].Style.BackColor;
            dgvReporte.CurrentRow.Cells[colCfdi.Name].Style.SelectionBackColor = dgvReporte.CurrentRow.Cells[colCfdi.Name].Style.BackColor;
        }

        private void btnSubirInformacion_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            // Requires a shown result, but rebuilds the data from the current controls rather than
            // from the grid.
            if (dgvReporte.Rows.Count > 0)
            {
                //Datos para el reporte
                ReporteDTO reporteDTO = datosReporte(this.reporteDTO);
                reporteDTO = reporteModelo.reporteVentas(reporteDTO);

                //Reporte de quaverix
                ReporteDTO resultado = reporteModelo.reporteQuaverix(reporteDTO);
                // Both further model calls receive the same DTO that reporteVentas has just
                // filled.
                ReporteDTO resultadoEnviar = reporteModelo.reporteQuaverixVentasEnviar(reporteDTO);
            }
            else
            {
                Mensajes.alert("No se encontró Información para enviar", Text);
            }
            Cursor.Current = Cursors.Default;
        }
    }
}
