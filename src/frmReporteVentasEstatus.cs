/*
 * Shows a sales-by-status report for the logged-in branch. datosReporte copies the filters (report
 * type, date range, user, folio) into a ReporteDTO. ReporteModelo.reporteVentas returns a
 * DataTable, and generar binds a copy of it to the grid and fills the total boxes with
 * DataTable.Compute filters on estatus, pagado and frente. inicializar presets the filters from a
 * given DTO, locks them, searches and shows the form modally; Load otherwise fills the combo and
 * adjusts panels by branch id. Grid events colour rows and open CFDI documents or the source form
 * of a folio, and export sends the bound table to Excel.
 */
using Common.Cache;
using Common.Catalogs;
using Common.Contpaqi;
using Common.Entities;
using Common.Objetos;
using Common.Utils;
using Common.ValueObjects;
using Domain.Models;
using Presentation.Reportes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using static Common.Utils.Listas;

namespace Presentation.Formularios
{
	public partial class frmReporteVentasEstatus : Form
    {
        /// <summary>
        /// Source of the sales, vales and daily-print queries used by generar, generarGrafica and
        /// reporte.
        /// </summary>
        private ReporteModelo reporteModelo = new ReporteModelo();
        private CFDIComprobanteModelo cFDIComprobanteModelo = new CFDIComprobanteModelo();
		/// <summary>
		/// Shared filter object. datosReporte writes into and returns this same instance on every
		/// search, so values received in inicializar are overwritten by the current controls. Load
		/// reads agruparGraficaTickets from it.
		/// </summary>
		private ReporteDTO reporteDTO = new ReporteDTO();
		/// <summary>
		/// Filled by obtenerConfiguracion during Load and left null if that lookup throws. While
		/// null, a double-click on the CFDI cell is handled like a double-click on any other cell.
		/// </summary>
		private ConfiguracionContpaqi configuracion;

		public frmReporteVentasEstatus()
        {
            InitializeComponent();
        }

		/// <summary>
		/// The order matters. The combo is loaded before SelectedValue is assigned, and limpiar
		/// runs after the dates are set so lblDias counts the preset range. The search runs
		/// silently, and ShowDialog blocks until the form closes.
		/// </summary>
		public void inicializar(ReporteDTO reporteDTO, IWin32Window owner)
		{
			this.reporteDTO = reporteDTO;
			// Locks the filter controls. btnBuscar sits outside panel2, so the user can still
			// re-run the search with the preset filters.
			panel2.Enabled = false;
			cargarCombos();

			cboElemento.SelectedValue = reporteDTO.elemento.idDocumento;
			dtFechaInicio.Value = reporteDTO.fechaInicio;
			dtFechaFin.Value = reporteDTO.fechaFin;
			txtAtiende.Text = reporteDTO.atiende;

			MinimizeBox = false;
			limpiar();
			buscarInformacion(false);
			// ShowDialog raises Load, which skips cargarCombos because the combo already has a
			// DataSource.
			ShowDialog(owner);
		}

		private void btnBuscar_Click(object sender, EventArgs e)
        {
			limpiar();
			buscarInformacion(true);
		}

		/// <summary>
		/// Resets the grid and every total to its zero text. lblDias is the whole days of (end −
		/// start) plus one, so a range from the 1st to the 3rd shows "3 dia(s)".
		/// </summary>
		private void limpiar()
		{
			dgvReporte.DataSource = null;

			lblNumeroRegistros.Text = "0";
			lblDias.Text = ((dtFechaFin.Value - dtFechaInicio.Value).Days + 1).ToString() + " dia(s)";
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

		/// <summary>
		/// vieneDeBoton only decides whether an empty result raises an alert.
		/// </summary>
		private void generar(bool vieneDeBoton)
		{
			dgvReporte.AutoGenerateColumns = false;
			ReporteDTO reporteDTO = datosReporte(this.reporteDTO);
            reporteDTO = reporteModelo.reporteVentas(reporteDTO);
            if (reporteDTO.reporte != null && reporteDTO.reporte.Rows.Count > 0)
			{
				// The grid binds to a copy, so it stays filled after the DTO's table is replaced
				// and disposed later in this method.
				dgvReporte.DataSource = reporteDTO.reporte.Copy();

				// When no row matches, Compute returns DBNull. Its ToString is empty, TryParse
				// fails and leaves total at 0, and the box shows "0.00". This total includes
				// cancelled rows and excludes only returned ones.
				object suma = reporteDTO.reporte.Compute("SUM(monto)", "[estatus] not in ('DEVUELTO')");
				double total = 0;
				double.TryParse(suma.ToString(), out total);
				txtTotal.Text = total.ToString("N2");

				// This paid amount is later reduced by the returned amount and the vales at the
				// end of this method.
				suma = reporteDTO.reporte.Compute("SUM(monto)", "[pagado] = 'SI' and [estatus] not in ('CANCELADO')");
				double.TryParse(suma.ToString(), out total);
				txtMontoPagado.Text = total.ToString("N2");

				// Only unpaid rows with an empty frente count here; unpaid rows that carry a
				// frente code are summed into the per-frente boxes below.
				suma = reporteDTO.reporte.Compute("SUM(monto)", "[pagado] = 'NO' and [estatus] not in ('CANCELADO') and [frente] = ''");
				double.TryParse(suma.ToString(), out total);
				txtMontoNoPagado.Text = total.ToString("N2");

				suma = reporteDTO.reporte.Compute("SUM(monto)", "[pagado] = 'SI' and [estatus] = 'CANCELADO'");
				double.TryParse(suma.ToString(), out total);
				txtMontoCancelado.Text = total.ToString("N2");

				suma = reporteDTO.reporte.Compute("SUM(monto)", "[pagado] = 'NO' and [estatus] = 'CANCELADO'");
				double.TryParse(suma.ToString(), out total);
				txtCanceladoNoPagado.Text = total.ToString("N2");

				suma = reporteDTO.reporte.Compute("SUM(monto)", "[estatus] = 'DEVUELTO'");
				double.TryParse(suma.ToString(), out total);
				txtMontoDevuelto.Text = total.ToString("N2");

				// Each frente box sums unpaid, non-cancelled rows whose frente equals its literal
				// code. Rows with any other non-empty frente code appear in neither these boxes
				// nor txtMontoNoPagado.
				suma = reporteDTO.reporte.Compute("SUM(monto)", "[pagado] = 'NO' and [estatus] not in ('CANCELADO') and [frente] = 'MA'");
				double.TryParse(suma.ToString(), out total);
				txtFrenteMa.Text = total.ToString("N2");

				suma = reporteDTO.reporte.Compute("SUM(monto)", "[pagado] = 'NO' and [estatus] not in ('CANCELADO') and [frente] = 'HU'");
				double.TryParse(suma.ToString(), out total);
				txtFrenteHn.Text = total.ToString("N2");

				suma = reporteDTO.reporte.Compute("SUM(monto)", "[pagado] = 'NO' and [estatus] not in ('CANCELADO') and [frente] = 'TR'");
				double.TryParse(suma.ToString(), out total);
				txtFrenteTr.Text = total.ToString("N2");

				suma = reporteDTO.reporte.Compute("SUM(monto)", "[pagado] = 'NO' and [estatus] not in ('CANCELADO') and [frente] = 'SC'");
				double.TryParse(suma.ToString(), out total);
				txtFrenteSc.Text = total.ToString("N2");

				lblNumeroRegistros.Text = reporteDTO.reporte.Rows.Count.ToString();
				lblDias.Text = ((dtFechaFin.Value - dtFechaInicio.Value).Days + 1).ToString() + " dia(s)";
				// Divides the formatted total, parsed back from text, by the row count, which is
				// above zero inside this branch. For example, 1,234.50 over 5 rows shows 246.90.
				lblPromedioTicket.Text = (Convert.ToDouble(txtTotal.Text) / reporteDTO.reporte.Rows.Count).ToString("N2");

				// Reuses the DTO with an empty table for the vales query. If that query returns no
				// rows, txtMontoVales keeps the value it had before.
				reporteDTO.reporte = new DataTable();
				reporteDTO = reporteModelo.reporteMontoVales(reporteDTO);
				if(reporteDTO.reporte != null && reporteDTO.reporte.Rows.Count > 0) 
				{
					suma = reporteDTO.reporte.Compute("SUM(montoVale)", string.Empty);
					double.TryParse(suma.ToString(), out total);
					txtMontoVales.Text = total.ToString("N2");
				}

				// Final paid equals paid minus returned minus vales, computed from the displayed
				// texts. For example, 1,000.00 − 150.00 − 50.00 gives 800.00.
				txtMontoPagado.Text = (double.Parse(txtMontoPagado.Text) - double.Parse(txtMontoDevuelto.Text)).ToString("N2");
				txtMontoPagado.Text = (double.Parse(txtMontoPagado.Text) - double.Parse(txtMontoVales.Text)).ToString("N2");
			}
			else
			{
				// Automatic loads from inicializar and Load stay silent when no rows are found.
				if (vieneDeBoton)
				{
					Mensajes.alert("No se encontró Información para exportar", this.Text);
				}
			}

			// Disposes whichever table the DTO holds last: the vales result when sales rows were
			// found, otherwise the sales result.
			if(reporteDTO.reporte != null)
			{
				reporteDTO.reporte.Dispose();
			}
        }

		/// <summary>
		/// Requires the combo to be loaded, because SelectedValue is parsed as an int. An empty or
		/// non-numeric folio becomes 0 through TryParse.
		/// </summary>
		private ReporteDTO datosReporte(ReporteDTO reporteDTO)
		{
			int folio = 0;
			// The branch always comes from the login cache, never from the DTO that was passed in.
			reporteDTO.sucursal = new Sucursal() { idSucursal = UsuarioLoginCache.sucursalActual.idSucursal };
			reporteDTO.elemento = new CatalogoElementoReporte() { idDocumento = int.Parse(cboElemento.SelectedValue.ToString()) };
			reporteDTO.fechaInicio = dtFechaInicio.Value;
			reporteDTO.fechaFin = dtFechaFin.Value;
			reporteDTO.atiende = txtAtiende.Text.Trim().ToUpper();
			reporteDTO.esPorEstatus = true;
			reporteDTO.incluyeDomicilio = true;
			int.TryParse(txtFolio.Text.Trim(), out folio);
			reporteDTO.consecutivo = folio;
			return reporteDTO;
		}

		/// <summary>
		/// cargarCombos runs only when inicializar has not already loaded the combo. The branch id
		/// then decides which frente panel is hidden, and one branch id also selects type 2 and
		/// searches at once.
		/// </summary>
		private void frmReporteVentas_Load(object sender, EventArgs e)
		{
			if (cboElemento.DataSource == null)
			{
				cargarCombos();
			}
			long idSucursalActual = UsuarioLoginCache.sucursalActual.idSucursal;
			if (idSucursalActual == 100010)
			{
				panelFrenteMA.Visible = false;
			}
			else if (idSucursalActual == 100020)
			{
				panelFrenteHN.Visible = false;
			}
			else if (idSucursalActual == 100030)
			{
				panelFrenteTR.Visible = false;
			}
			else if (idSucursalActual == 100040)
            {
				cboElemento.SelectedValue = 2;
				panelFrenteSC.Visible = false;
				buscarInformacion(false);
			}
			else if(idSucursalActual == 100050)
			{
				panelFrenteTR.Visible = false;
			}

			// A DTO flagged agruparGraficaTickets forces type 1 and runs an immediate search.
			if (reporteDTO != null && reporteDTO.agruparGraficaTickets)
			{
				cboElemento.SelectedValue = 1;
				buscarInformacion(false);
			}

			ToolTip tip = new ToolTip();
			tip.SetToolTip(this.btnBuscar, "Buscar");
			tip.SetToolTip(this.btnExportar, "Exportar a Excel");

			obtenerConfiguracion();
			// The CFDI column is visible only when the user holds either of the two CFDI
			// permissions.
			dgvReporte.Columns["colCfdi"].Visible = UsuarioLoginCache.permisos.Contains("VEN_REM_CFDI") || UsuarioLoginCache.permisos.Contains("VEN_TICK_CFDI");
		}

		private void obtenerConfiguracion()
		{
			try
			{
				configuracion = cFDIComprobanteModelo.obtenerConfiguracionContpaqi(UsuarioLoginCache.sistema, Environment.MachineName, UsuarioLoginCache.sucursalActual.idSucursal);
			}
			catch (Exception)
			{
				configuracion = null;
			}
		}

		/// <summary>
		/// DisplayMember and ValueMember are set before DataSource, so the binding uses them.
		/// Assigning DataSource raises SelectedIndexChanged.
		/// </summary>
		private void cargarCombos()
		{
			cboElemento.DisplayMember = "descripcion";
			cboElemento.ValueMember = "idDocumento";
			cboElemento.DataSource = Listas.catalogoElementoReporte();
		}

		/// <summary>
		/// Any type change clears the results. The value "-1" disables btnBuscar, which also stops
		/// Enter in the date pickers. Type "2" shows the client column filling the width; other
		/// types hide it and let Atiende fill instead.
		/// </summary>
		private void cboElemento_SelectedIndexChanged(object sender, EventArgs e)
		{
			limpiar();
			btnBuscar.Enabled = true;
			if (cboElemento.SelectedValue.ToString().Equals("-1"))
			{
				btnBuscar.Enabled = false;
			}

			if (cboElemento.SelectedValue.ToString().Equals("2"))
			{
				dgvReporte.Columns["colCliente"].Visible = true;
				(dgvReporte.Columns["colCliente"]).AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
				(dgvReporte.Columns["colAtiende"]).Width = 100;
			}
			else
			{
				dgvReporte.Columns["colCliente"].Visible = false;
				(dgvReporte.Columns["colAtiende"]).AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			}

			if (reporteDTO.reporte != null)
			{
				reporteDTO.reporte.Rows.Clear();
			}
		}

		/// <summary>
		/// The exported file name joins the combo text and today's date formatted as dd-MM-yyyy in
		/// brackets. The sheet name is "Ventas_" plus the combo text.
		/// </summary>
		private void btnExportar_Click(object sender, EventArgs e)
		{
			if (dgvReporte.Rows.Count > 0)
			{
				// The columns are removed from a copy, so the grid's bound table keeps them.
				DataTable reporte = ((DataTable)dgvReporte.DataSource).Copy();
				if (reporte.Columns.Contains("idElemento"))
				{
					reporte.Columns.Remove("idElemento");
				}
				if (reporte.Columns.Contains("elemento"))
				{
					reporte.Columns.Remove("elemento");
				}
				if (reporte.Columns.Contains("conse"))
				{
					reporte.Columns.Remove("conse");
				}
				Common.Utils.Utils.exportarTablaExcel(reporte, string.Format("ReporteVentas_{1}_[{0:dd-MM-yyyy}]", DateTime.Now, cboElemento.Text), "Ventas_" + cboElemento.Text);
			}
			else
			{
				Mensajes.alert("No se encontró Información para exportar", this.Text);
			}
		}

		private void btnImprimir_Click(object sender, EventArgs e)
        {
			Cursor.Current = Cursors.WaitCursor;
			reporte(false);
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Queries the print data. Yes prints grouped by user through imprimir, No prints by folio
		/// through imprimirConsecutivo, and Cancel prints nothing. The table is disposed either
		/// way.
		/// </summary>
		private void reporte(bool porUsuarioExcel)
        {
			ReporteDTO reporteDTO = datosReporte(this.reporteDTO);

			reporteDTO = reporteModelo.reporteImpresionVentaDiaria(reporteDTO);
			if (reporteDTO.reporte.Rows.Count > 0)
			{
				if (porUsuarioExcel)
				{
				}
				else
				{
					DialogResult result = MessageBox.Show("¿Desea clasificar la información por usuarios?.", this.Text, MessageBoxButtons.YesNoCancel);
					if (result == DialogResult.Yes)
					{
						imprimir(reporteDTO.reporte);
					}
					else if (result == DialogResult.No)
					{
						imprimirConsecutivo(reporteDTO);
					}
				}
			}
			else
			{
				Mensajes.alert("No se encontró Información para exportar", this.Text);
			}

			reporteDTO.reporte.Dispose();
		}

        /// <summary>
        /// Binds the data set to the Crystal report and sets Letter paper at 850×1100 hundredths of
        /// an inch with near-zero margins. It then prints on the printer configured as
        /// "impresoraReportes" with that entry's copy count.
        /// </summary>
        private void imprimir(DataTable ventaDiaria)
        {
			DataSet dataSet = Impresiones.informacionVentaDiaria(ventaDiaria, null);
			if (dataSet == null)
			{
				MessageBox.Show("No se pudo obtener la información para imprimir el Reporte, favor de intentarlo nuevamente.", this.Text);
			}
			else
			{
				try
				{
					CrystalDecisions.Shared.PrintLayoutSettings layout = new CrystalDecisions.Shared.PrintLayoutSettings();
					PrinterSettings printerSettings = new PrinterSettings();
					ImpresionVentaDiaria reporte = new ImpresionVentaDiaria();
					reporte.SetDataSource(dataSet);
					PageSettings pageSettings = new PageSettings(printerSettings);
					pageSettings.PaperSize = new PaperSize("Letter", 850, 1100);
					pageSettings.Margins.Left = 1;
					pageSettings.Margins.Top = 0;
					pageSettings.Margins.Right = 1;
					pageSettings.Margins.Bottom = 1;
					CrystalDecisions.Shared.PageMargins margins = new CrystalDecisions.Shared.PageMargins(1, 0, 1, 1);
					reporte.PrintOptions.ApplyPageMargins(margins);
					ConfiguracionImpresoras conf = UsuarioLoginCache.impresoras.Where(i => i.elementoImpresion.Equals("impresoraReportes")).FirstOrDefault();
					// With no such printer configured, the method warns and returns without
					// printing.
					if (conf == null)
					{
						MessageBox.Show("No se encontró impresora configurada para las remisiones favor de validar", this.Text);
						return;
					}

					printerSettings.PrinterName = conf.nombreImpresora;
					pageSettings.PrinterSettings.Copies = (short)conf.numeroCopias;
					reporte.PrintToPrinter(printerSettings, pageSettings, false);
				}
				catch (Exception e)
				{
					Mensajes.alert("Error al imprimir el reporte. " + e.Message, this.Text);
				}
			}
		}

		/// <summary>
		/// Same steps as imprimir, but the DTO is passed to the data-set builder and the
		/// folio-ordered report layout is used.
		/// </summary>
		private void imprimirConsecutivo(ReporteDTO reporteDTO)
		{
			DataSet dataSet = Impresiones.informacionVentaDiaria(reporteDTO.reporte, reporteDTO);
			if (dataSet == null)
			{
				MessageBox.Show("No se pudo obtener la información para imprimir el Reporte, favor de intentarlo nuevamente.", this.Text);
			}
			else
			{
				try
				{
					CrystalDecisions.Shared.PrintLayoutSettings layout = new CrystalDecisions.Shared.PrintLayoutSettings();
					PrinterSettings printerSettings = new PrinterSettings();
					ImpresionVentaDiariaConsecutivo reporte = new ImpresionVentaDiariaConsecutivo();
					reporte.SetDataSource(dataSet);
					PageSettings pageSettings = new PageSettings(printerSettings);
					pageSettings.PaperSize = new PaperSize("Letter", 850, 1100);
					pageSettings.Margins.Left = 1;
					pageSettings.Margins.Top = 0;
					pageSettings.Margins.Right = 1;
					pageSettings.Margins.Bottom = 1;
					CrystalDecisions.Shared.PageMargins margins = new CrystalDecisions.Shared.PageMargins(1, 0, 1, 1);
					reporte.PrintOptions.ApplyPageMargins(margins);
					ConfiguracionImpresoras conf = UsuarioLoginCache.impresoras.Where(i => i.elementoImpresion.Equals("impresoraReportes")).FirstOrDefault();
					if (conf == null)
					{
						MessageBox.Show("No se encontró impresora configurada para las remisiones favor de validar", this.Text);
						return;
					}

					printerSettings.PrinterName = conf.nombreImpresora;
					pageSettings.PrinterSettings.Copies = (short)conf.numeroCopias;
					reporte.PrintToPrinter(printerSettings, pageSettings, false);
				}
				catch (Exception e)
				{
					Mensajes.alert("Error al imprimir el reporte. " + e.Message, this.Text);
				}
			}
		}

		/// <summary>
		/// Refreshes the grid first, then builds the per-user chart from a separate query.
		/// </summary>
		private void btnExportarPorUsuario_Click(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			limpiar();
			buscarInformacion(true);
			generarGrafica();
			Cursor.Current = Cursors.Default;
		}

		private void generarGrafica()
        {
			// A fresh DTO keeps the agrupar flag off the shared field that later searches reuse.
			ReporteDTO reporteDTO = new ReporteDTO();
			reporteDTO = datosReporte(reporteDTO);
			reporteDTO.agrupar = true;
			reporteDTO = reporteModelo.reporteVentas(reporteDTO);
            if (reporteDTO.reporte.Rows.Count > 0)
            {
                frmGrafica frmGrafica = new frmGrafica();
				frmGrafica.crearGrafica(reporteDTO, this, "Reporte de ventas y cancelaciones por usuario Periodo [" + dtFechaInicio.Text + " - " + dtFechaFin.Text + "]",true);
				frmGrafica.Dispose();
			}
            else
            {
				Mensajes.alert("No se encontró Información para generar la Gráfica", this.Text);
			}
        }

		/// <summary>
		/// Colours are applied in sequence, so a later rule wins. A non-empty frente turns the row
		/// purple even when it is cancelled or returned. The Pagado and CFDI cells get their own
		/// cell-level colours.
		/// </summary>
		private void dgvReporte_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
		{
			foreach (DataGridViewRow row in dgvReporte.Rows)
			{
				if (row.Cells["colEstatus"].Value.ToString().Equals("CANCELADO"))
				{
					row.DefaultCellStyle.BackColor = Color.IndianRed;
				}
				if (row.Cells["colEstatus"].Value.ToString().Equals("DEVUELTO"))
				{
					row.DefaultCellStyle.BackColor = Color.MediumTurquoise;
				}
				if(row.Cells["colFrenteSucursal"].Value.ToString().Trim().Length > 0)
                {
					row.DefaultCellStyle.BackColor = Color.MediumOrchid;
				}
				row.Cells["colPagado"].Style.BackColor = row.Cells["colPagado"].Value.ToString().Equals("SI") ? Color.MediumSeaGreen : Color.IndianRed;
				if (row.Cells["colCfdi"].Value.ToString().Equals("SI"))
				{
					row.Cells["colCfdi"].Style.BackColor = Color.SeaGreen;
				}
			}
		}

		/// <summary>
		/// Column 1 holds the folio text as "letter-number", so "R-45" gives tipo "R" and number
		/// 45. A CFDI-cell click opens the documents, and any other click opens the source form.
		/// </summary>
		private void dgvReporte_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (dgvReporte.CurrentRow != null)
			{
				string[] informacion = dgvReporte.CurrentRow.Cells[1].Value.ToString().Split('-');
				string tipo = informacion[0];
				if (e.ColumnIndex == dgvReporte.CurrentRow.Cells["colCfdi"].ColumnIndex && configuracion != null)
				{
					if (dgvReporte.CurrentRow.Cells["colCfdi"].Value.Equals("SI"))
					{
						TipoElemento tipoElemento = TipoElemento.Ticket;
						// Prefixes D, A and T map to Ticket; every other prefix maps to Remision.
						if (!(tipo.Equals("D") || tipo.Equals("A") || tipo.Equals("T")))
						{
							tipoElemento = TipoElemento.Remision;
						}
						validarExistenciaComprobantes(dgvReporte.CurrentRow.Cells["colIdElemento"].Value.ToString(), tipoElemento, int.Parse(informacion[1]));
					}
				}
				else
				{
					// Only prefixes R, C, N, L and A open a form: A opens frmAndamios and the rest
					// open frmRemision. Folio 0 is ignored.
					if ((tipo.Equals("R") || tipo.Equals("C") || tipo.Equals("N") || tipo.Equals("L") || tipo.Equals("A")))
					{
						int consecutivo = int.Parse(dgvReporte.CurrentRow.Cells[1].Value.ToString().Split('-')[1]);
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

		/// <summary>
		/// Uses the first entry, split on '#'. Field 0 is appended to SdkRutaComprobantes, field 2
		/// is appended to the consecutive (45 and "X" give "45X"), and fields 6 and 7 go to the
		/// documents form.
		/// </summary>
		private void validarExistenciaComprobantes(string idElemento, TipoElemento tipoElemento, int consecutivo)
		{
			List<string> comprobantesList = cFDIComprobanteModelo.comprobanteElementoReporte(long.Parse(idElemento), tipoElemento);
			if (comprobantesList != null && comprobantesList.Count() > 0)
			{
				string[] informacion = comprobantesList.First().Split('#');
				string rutaOrigen = configuracion.SdkRutaComprobantes + informacion[0];
				if(Common.Utils.Utils.validarArchivosExistentesCFDI(rutaOrigen))
                {
					string cadena = string.Format("{0}{1}", consecutivo, informacion[2]);
					frmDocumentosRemisionContpaqi frm = new frmDocumentosRemisionContpaqi();
					frm.inicializar(consecutivo, comprobantesList, informacion[7].Trim(), configuracion, cadena, long.Parse(informacion[6].Trim()), tipoElemento, this);
				}
				else
                {
					Mensajes.alert("No se encontraron los comprobantes en el repositorio.\nFavor de regenerarlos.", this.Text);
				}
			}
			else
			{
				Mensajes.alert("No se encontraron los comprobantes en el repositorio.\nFavor de validar", this.Text);
			}
		}

		/// <summary>
		/// Restricts the folio box to the keys that soloNumeros allows, so datosReporte normally
		/// parses a number.
		/// </summary>
		private void txtFolio_KeyPress(object sender, KeyPressEventArgs e)
		{
			Common.Utils.Utils.soloNumeros(sender, e);
		}

		private void txtAtiende_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyData == Keys.Enter)
			{
				limpiar();
				buscarInformacion(true);
			}
		}

		private void txtFolio_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyData == Keys.Enter)
			{
				limpiar();
				buscarInformacion(true);
			}
		}

		/// <summary>
		/// Drops the selection when focus leaves the grid.
		/// </summary>
		private void dgvReporte_Leave(object sender, EventArgs e)
		{
			dgvReporte.ClearSelection();
		}

		/// <summary>
		/// Shared by both date pickers. Enter searches only while btnBuscar is enabled, that is,
		/// while a valid type is selected.
		/// </summary>
		private void dtFechaInicio_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyData == Keys.Enter && btnBuscar.Enabled)
            {
				limpiar();
				buscarInformacion(true);
			}
		}

		/// <summary>
		/// Shared by the three column checkboxes; each one's Tag holds the grid column name it
		/// toggles.
		/// </summary>
		private void chkNumeroImpresion_CheckedChanged(object sender, EventArgs e)
		{
			CheckBox control = (CheckBox)sender;
			if (control != null)
			{
				mostrarOcultarColumna(control);
			}
		}

		/// <summary>
		/// A Tag that names no grid column is ignored.
		/// </summary>
		private void mostrarOcultarColumna(CheckBox control)
		{
			if (dgvReporte.Columns.Contains(control.Tag.ToString()))
			{
				dgvReporte.Columns[control.Tag.ToString()].Visible = control.Checked;
			}
		}

		/// <summary>
		/// Copies each cell's back colour into its selection colour, so the Pagado and CFDI colours
		/// stay visible on the selected row instead of CadetBlue.
		/// </summary>
		private void dgvReporte_SelectionChanged(object sender, EventArgs e)
		{
			if (dgvReporte.CurrentRow == null)
			{
				return;
			}

			dgvReporte.CurrentRow.Cells["colPagado"].Style.SelectionBackColor = dgvReporte.CurrentRow.Cells["colPagado"].Style.BackColor;
			dgvReporte.CurrentRow.Cells["colCfdi"].Style.SelectionBackColor = dgvReporte.CurrentRow.Cells["colCfdi"].Style.BackColor;
		}
	}
}
