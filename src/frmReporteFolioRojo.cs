/*
 * Shows red-folio records for a date range and an optional folio number, with total and pending
 * counts, Excel export, and opening the source document on double-click. Load, the search button
 * and Enter in the filters all go through limpiar (except on Load), then buscarInformacion and
 * generar. datosReporte copies the filters into the shared reporteDTO, and reporteModelo returns
 * the result table in it. exportar reads that same table, so an export reflects the last search
 * and not any filters edited since.
 */
using Common.Cache;
using Common.Objetos;
using Common.ValueObjects;
using Domain.Models;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
	public class frmReporteFolioRojo : Form
	{
		private FlowLayoutPanel layoutBotones;

		private Panel panel1;

		private Label label1;

		private DateTimePicker dtFechaFin;

		private Label label2;

		private DateTimePicker dtFechaInicio;

		private Button btnBuscar;

		private Button btnExportar;

		private DataGridView dgvFoliosRojos;

		private TextBox txtConsecutivo;

		private Label lblFolio;

		private DataGridViewTextBoxColumn colIdFolioRojo;

		private DataGridViewTextBoxColumn colElemento;

		private DataGridViewTextBoxColumn colConsecutivo;

		private DataGridViewTextBoxColumn colConcecutivo;

		private DataGridViewTextBoxColumn colFolioRojo;

		private DataGridViewTextBoxColumn colComentarios;

		private DataGridViewTextBoxColumn colUsuarioCaptura;

		private DataGridViewTextBoxColumn colEstatus;

		private DataGridViewTextBoxColumn colIdElemento;

		private Panel panel3;

		private Label lblTotal;

		private Label lblTotalFolios;

		private Label lblFoliosPendientes;

		private Label lblPendientes;

		private ReporteModelo reporteModelo = new ReporteModelo();

		/// <summary>
		/// Carries the filters into the model and the result table back, and keeps that table
		/// between searches for export.
		/// </summary>
		private ReporteDTO reporteDTO = new ReporteDTO();

		private IContainer components = null;

		public frmReporteFolioRojo()
		{
			InitializeComponent();
		}

		private void frmBase_Load(object sender, EventArgs e)
		{
			// Only the columns defined in InitializeComponent are shown, each bound by its
			// DataPropertyName.
			dgvFoliosRojos.AutoGenerateColumns = false;
			buscarInformacion();
		}

		private void btnBuscar_Click(object sender, EventArgs e)
		{
			limpiar();
			buscarInformacion();
		}

		private void buscarInformacion()
		{
			Cursor.Current = Cursors.WaitCursor;
			generar();
			Cursor.Current = Cursors.Default;
		}

		private void generar()
		{
			reporteDTO = datosReporte(reporteDTO);
			reporteDTO = reporteModelo.reporteFolioRojo(reporteDTO);
			// On an empty result the grid is not rebound, so it stays as limpiar left it.
			if (reporteDTO.reporte != null && reporteDTO.reporte.Rows.Count > 0)
			{
				dgvFoliosRojos.DataSource = reporteDTO.reporte;
				lblTotalFolios.Text = reporteDTO.reporte.Rows.Count.ToString();
				// Counts rows whose folioRojo is 0. For example, five rows with two zeros show
				// Total 5 and Pendientes 2.
				lblFoliosPendientes.Text = reporteDTO.reporte.Compute("COUNT(folioRojo)", "[folioRojo] = 0").ToString();
			}
		}

		private ReporteDTO datosReporte(ReporteDTO reporteDTO)
		{
			int result = 0;
			reporteDTO.fechaInicio = dtFechaInicio.Value;
			reporteDTO.fechaFin = dtFechaFin.Value;
			// Empty or non-numeric text leaves result at 0, so consecutivo is sent as 0.
			int.TryParse(txtConsecutivo.Text.Trim(), out result);
			reporteDTO.consecutivo = result;
			return reporteDTO;
		}

		private void limpiar()
		{
			lblTotalFolios.Text = "0";
			lblFoliosPendientes.Text = "0";
			// An empty table makes exportar report no data until a search returns rows.
			reporteDTO.reporte = new DataTable();
			dgvFoliosRojos.DataSource = null;
		}

		private void btnExportar_Click(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			exportar();
			Cursor.Current = Cursors.Default;
		}

		private void exportar()
		{
			if (reporteDTO.reporte != null && reporteDTO.reporte.Rows.Count > 0)
			{
				// Copying keeps the grid's bound table intact. The primary key is cleared first
				// because a column that belongs to it cannot be removed.
				DataTable dataTable = reporteDTO.reporte.Copy();
				dataTable.PrimaryKey = null;
				if (dataTable.Columns.Contains("idFolioRojo"))
				{
					dataTable.Columns.Remove("idFolioRojo");
				}
				if (dataTable.Columns.Contains("idElemento"))
				{
					dataTable.Columns.Remove("idElemento");
				}
				Common.Utils.Utils.exportarTablaExcel(dataTable, $"ReporteFoliosRojos[{DateTime.Now:dd_MM_yyyy}]", "FoliosRojos", new string[0]);
				dataTable.Dispose();
			}
			else
			{
				Mensajes.alert("No se encontró Información para exportar", base.Text);
			}
		}

		private void txtConsecutivo_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyData == Keys.Return)
			{
				limpiar();
				buscarInformacion();
			}
		}

		private void txtConsecutivo_KeyPress(object sender, KeyPressEventArgs e)
		{
			Common.Utils.Utils.soloNumeros(sender, e);
		}

		private void dgvFoliosRojos_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (dgvFoliosRojos.CurrentRow != null)
			{
				// Cells are read by grid column position: 0 is the hidden idFolioRojo, 1 is
				// elemento and 2 is consecutivoElemento. Reordering the columns changes what is
				// read here.
				Elemento elemento = Common.Utils.Utils.ParseEnum<Elemento>(dgvFoliosRojos.CurrentRow.Cells[1].Value.ToString());
				// Takes the part after the first hyphen, so "X-15" gives 15. The value must
				// contain a hyphen followed by digits.
				int num = int.Parse(dgvFoliosRojos.CurrentRow.Cells[2].Value.ToString().Split('-')[1]);
				if (num != 0)
				{
					Cursor.Current = Cursors.WaitCursor;
					// Only REMISIONES and TRASPASOS open a form; any other Elemento does nothing.
					if (elemento == Elemento.REMISIONES)
					{
						new frmRemision
						{
							vieneDePresupuestos = true,
							txtConsecutivo = 
							{
								Text = num.ToString()
							}
						}.Show();
					}
					if (elemento == Elemento.TRASPASOS)
					{
						new frmTraspaso
						{
							vieneDeReporte = true,
							tmpConsecutivoReporte = num.ToString()
						}.Show();
					}
					Cursor.Current = Cursors.Default;
				}
			}
		}

		/// <summary>
		/// Also handles KeyDown for dtFechaFin.
		/// </summary>
		private void dtFechaInicio_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyData == Keys.Return)
			{
				limpiar();
				buscarInformacion();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// colEstatus is bound to fechaCaptura, and colConcecutivo shows consecutivo under the
		/// header "Hoja".
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frmReporteFolioRojo));
			DataGridViewCellStyle estiloEncabezados = new DataGridViewCellStyle();
			DataGridViewCellStyle estiloFilas = new DataGridViewCellStyle();
			DataGridViewCellStyle estiloFolioRojo = new DataGridViewCellStyle();
			layoutBotones = new FlowLayoutPanel();
			panel1 = new Panel();
			txtConsecutivo = new TextBox();
			lblFolio = new Label();
			label1 = new Label();
			dtFechaFin = new DateTimePicker();
			label2 = new Label();
			dtFechaInicio = new DateTimePicker();
			btnBuscar = new Button();
			btnExportar = new Button();
			panel3 = new Panel();
			lblFoliosPendientes = new Label();
			lblTotalFolios = new Label();
			lblPendientes = new Label();
			lblTotal = new Label();
			dgvFoliosRojos = new DataGridView();
			colIdFolioRojo = new DataGridViewTextBoxColumn();
			colElemento = new DataGridViewTextBoxColumn();
			colConsecutivo = new DataGridViewTextBoxColumn();
			colConcecutivo = new DataGridViewTextBoxColumn();
			colFolioRojo = new DataGridViewTextBoxColumn();
			colComentarios = new DataGridViewTextBoxColumn();
			colUsuarioCaptura = new DataGridViewTextBoxColumn();
			colEstatus = new DataGridViewTextBoxColumn();
			colIdElemento = new DataGridViewTextBoxColumn();
			layoutBotones.SuspendLayout();
			panel1.SuspendLayout();
			panel3.SuspendLayout();
			((ISupportInitialize)dgvFoliosRojos).BeginInit();
			SuspendLayout();
			layoutBotones.Controls.Add(panel1);
			layoutBotones.Controls.Add(btnBuscar);
			layoutBotones.Controls.Add(btnExportar);
			layoutBotones.Controls.Add(panel3);
			layoutBotones.Dock = DockStyle.Top;
			layoutBotones.Location = new Point(0, 0);
			layoutBotones.Name = "layoutBotones";
			layoutBotones.Size = new Size(1193, 45);
			layoutBotones.TabIndex = 0;
			layoutBotones.TabStop = true;
			panel1.Controls.Add(txtConsecutivo);
			panel1.Controls.Add(lblFolio);
			panel1.Controls.Add(label1);
			panel1.Controls.Add(dtFechaFin);
			panel1.Controls.Add(label2);
			panel1.Controls.Add(dtFechaInicio);
			panel1.Location = new Point(3, 3);
			panel1.Name = "panel1";
			panel1.Size = new Size(537, 39);
			panel1.TabIndex = 0;
			txtConsecutivo.BackColor = SystemColors.ActiveCaption;
			txtConsecutivo.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
			txtConsecutivo.Location = new Point(448, 7);
			txtConsecutivo.MaxLength = 10;
			txtConsecutivo.Name = "txtConsecutivo";
			txtConsecutivo.Size = new Size(85, 26);
			txtConsecutivo.TabIndex = 4;
			txtConsecutivo.KeyDown += txtConsecutivo_KeyDown;
			txtConsecutivo.KeyPress += txtConsecutivo_KeyPress;
			lblFolio.AutoSize = true;
			lblFolio.BackColor = Color.Transparent;
			lblFolio.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
			lblFolio.Location = new Point(399, 10);
			lblFolio.Name = "lblFolio";
			lblFolio.Size = new Size(48, 20);
			lblFolio.TabIndex = 133;
			lblFolio.Text = "Folio";
			label1.AutoSize = true;
			label1.BackColor = Color.Transparent;
			label1.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
			label1.Location = new Point(210, 10);
			label1.Name = "label1";
			label1.Size = new Size(55, 20);
			label1.TabIndex = 127;
			label1.Text = "F. Fin";
			dtFechaFin.Font = new Font("Microsoft Sans Serif", 11f);
			dtFechaFin.Format = DateTimePickerFormat.Short;
			dtFechaFin.Location = new Point(270, 8);
			dtFechaFin.Name = "dtFechaFin";
			dtFechaFin.Size = new Size(123, 24);
			dtFechaFin.TabIndex = 3;
			dtFechaFin.KeyDown += dtFechaInicio_KeyDown;
			label2.AutoSize = true;
			label2.BackColor = Color.Transparent;
			label2.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
			label2.Location = new Point(5, 10);
			label2.Name = "label2";
			label2.Size = new Size(73, 20);
			label2.TabIndex = 125;
			label2.Text = "F. Inicio";
			dtFechaInicio.Font = new Font("Microsoft Sans Serif", 11f);
			dtFechaInicio.Format = DateTimePickerFormat.Short;
			dtFechaInicio.Location = new Point(82, 8);
			dtFechaInicio.Name = "dtFechaInicio";
			dtFechaInicio.Size = new Size(123, 24);
			dtFechaInicio.TabIndex = 2;
			dtFechaInicio.KeyDown += dtFechaInicio_KeyDown;
			btnBuscar.Cursor = Cursors.Hand;
			btnBuscar.Font = new Font("Arial Black", 10f, FontStyle.Bold);
			btnBuscar.Image = (Image)resources.GetObject("btnBuscar.Image");
			btnBuscar.ImageAlign = ContentAlignment.MiddleLeft;
			btnBuscar.Location = new Point(546, 3);
			btnBuscar.Name = "btnBuscar";
			btnBuscar.Size = new Size(42, 39);
			btnBuscar.TabIndex = 1;
			btnBuscar.TextAlign = ContentAlignment.MiddleLeft;
			btnBuscar.TextImageRelation = TextImageRelation.ImageBeforeText;
			btnBuscar.UseVisualStyleBackColor = true;
			btnBuscar.Click += btnBuscar_Click;
			btnExportar.Cursor = Cursors.Hand;
			btnExportar.Font = new Font("Arial Black", 10f, FontStyle.Bold);
			btnExportar.Image = (Image)resources.GetObject("btnExportar.Image");
			btnExportar.ImageAlign = ContentAlignment.MiddleLeft;
			btnExportar.Location = new Point(594, 3);
			btnExportar.Name = "btnExportar";
			btnExportar.Size = new Size(42, 39);
			btnExportar.TabIndex = 5;
			btnExportar.TextAlign = ContentAlignment.MiddleLeft;
			btnExportar.TextImageRelation = TextImageRelation.ImageBeforeText;
			btnExportar.UseVisualStyleBackColor = true;
			btnExportar.Click += btnExportar_Click;
			panel3.Controls.Add(lblFoliosPendientes);
			panel3.Controls.Add(lblTotalFolios);
			panel3.Controls.Add(lblPendientes);
			panel3.Controls.Add(lblTotal);
			panel3.Location = new Point(642, 3);
			panel3.Name = "panel3";
			panel3.Size = new Size(533, 39);
			panel3.TabIndex = 77;
			lblFoliosPendientes.BorderStyle = BorderStyle.FixedSingle;
			lblFoliosPendientes.Font = new Font("Microsoft Sans Serif", 20.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			lblFoliosPendientes.Location = new Point(273, 3);
			lblFoliosPendientes.Name = "lblFoliosPendientes";
			lblFoliosPendientes.Size = new Size(103, 33);
			lblFoliosPendientes.TabIndex = 129;
			lblFoliosPendientes.Text = "0";
			lblFoliosPendientes.TextAlign = ContentAlignment.MiddleCenter;
			lblTotalFolios.BorderStyle = BorderStyle.FixedSingle;
			lblTotalFolios.Font = new Font("Microsoft Sans Serif", 20.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			lblTotalFolios.Location = new Point(59, 3);
			lblTotalFolios.Name = "lblTotalFolios";
			lblTotalFolios.Size = new Size(103, 33);
			lblTotalFolios.TabIndex = 127;
			lblTotalFolios.Text = "0";
			lblTotalFolios.TextAlign = ContentAlignment.MiddleCenter;
			lblPendientes.AutoSize = true;
			lblPendientes.BackColor = Color.Transparent;
			lblPendientes.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
			lblPendientes.Location = new Point(168, 9);
			lblPendientes.Name = "lblPendientes";
			lblPendientes.Size = new Size(99, 20);
			lblPendientes.TabIndex = 128;
			lblPendientes.Text = "Pendientes";
			lblTotal.AutoSize = true;
			lblTotal.BackColor = Color.Transparent;
			lblTotal.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
			lblTotal.Location = new Point(4, 9);
			lblTotal.Name = "lblTotal";
			lblTotal.Size = new Size(49, 20);
			lblTotal.TabIndex = 126;
			lblTotal.Text = "Total";
			dgvFoliosRojos.AllowUserToAddRows = false;
			dgvFoliosRojos.AllowUserToDeleteRows = false;
			dgvFoliosRojos.AllowUserToResizeColumns = false;
			dgvFoliosRojos.AllowUserToResizeRows = false;
			dgvFoliosRojos.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			dgvFoliosRojos.BackgroundColor = Color.Silver;
			dgvFoliosRojos.BorderStyle = BorderStyle.None;
			dgvFoliosRojos.CellBorderStyle = DataGridViewCellBorderStyle.None;
			estiloEncabezados.Alignment = DataGridViewContentAlignment.MiddleLeft;
			estiloEncabezados.BackColor = SystemColors.HotTrack;
			estiloEncabezados.Font = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
			estiloEncabezados.ForeColor = Color.White;
			estiloEncabezados.SelectionBackColor = SystemColors.Highlight;
			estiloEncabezados.SelectionForeColor = SystemColors.HighlightText;
			estiloEncabezados.WrapMode = DataGridViewTriState.True;
			dgvFoliosRojos.ColumnHeadersDefaultCellStyle = estiloEncabezados;
			dgvFoliosRojos.ColumnHeadersHeight = 35;
			dgvFoliosRojos.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			dgvFoliosRojos.Columns.AddRange(new DataGridViewColumn[] { colIdFolioRojo, colElemento, colConsecutivo, colConcecutivo, colFolioRojo, colComentarios, colUsuarioCaptura, colEstatus, colIdElemento });
			dgvFoliosRojos.EnableHeadersVisualStyles = false;
			dgvFoliosRojos.Location = new Point(3, 51);
			dgvFoliosRojos.Name = "dgvFoliosRojos";
			dgvFoliosRojos.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
			dgvFoliosRojos.RowHeadersVisible = false;
			estiloFilas.BackColor = Color.Silver;
			estiloFilas.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			estiloFilas.ForeColor = Color.Black;
			estiloFilas.SelectionBackColor = Color.CadetBlue;
			estiloFilas.SelectionForeColor = Color.White;
			dgvFoliosRojos.RowsDefaultCellStyle = estiloFilas;
			dgvFoliosRojos.RowTemplate.Height = 24;
			dgvFoliosRojos.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			dgvFoliosRojos.Size = new Size(1181, 417);
			dgvFoliosRojos.TabIndex = 15;
			dgvFoliosRojos.TabStop = false;
			dgvFoliosRojos.CellMouseDoubleClick += dgvFoliosRojos_CellMouseDoubleClick;
			colIdFolioRojo.DataPropertyName = "idFolioRojo";
			colIdFolioRojo.HeaderText = "idFolioRojo";
			colIdFolioRojo.Name = "colIdFolioRojo";
			colIdFolioRojo.ReadOnly = true;
			colIdFolioRojo.SortMode = DataGridViewColumnSortMode.NotSortable;
			colIdFolioRojo.Visible = false;
			colIdFolioRojo.Width = 110;
			colElemento.DataPropertyName = "elemento";
			colElemento.HeaderText = "Elemento";
			colElemento.Name = "colElemento";
			colElemento.ReadOnly = true;
			colConsecutivo.DataPropertyName = "consecutivoElemento";
			colConsecutivo.HeaderText = "Consecutivo";
			colConsecutivo.Name = "colConsecutivo";
			colConsecutivo.ReadOnly = true;
			colConsecutivo.Width = 120;
			colConcecutivo.DataPropertyName = "consecutivo";
			colConcecutivo.HeaderText = "Hoja";
			colConcecutivo.Name = "colConcecutivo";
			colConcecutivo.ReadOnly = true;
			colConcecutivo.SortMode = DataGridViewColumnSortMode.NotSortable;
			colConcecutivo.Width = 50;
			colFolioRojo.DataPropertyName = "folioRojo";
			estiloFolioRojo.Alignment = DataGridViewContentAlignment.MiddleRight;
			colFolioRojo.DefaultCellStyle = estiloFolioRojo;
			colFolioRojo.HeaderText = "Folio Rojo";
			colFolioRojo.Name = "colFolioRojo";
			colFolioRojo.ReadOnly = true;
			colComentarios.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			colComentarios.DataPropertyName = "comentarios";
			colComentarios.HeaderText = "Comentarios";
			colComentarios.Name = "colComentarios";
			colComentarios.ReadOnly = true;
			colUsuarioCaptura.DataPropertyName = "usuarioCaptura";
			colUsuarioCaptura.HeaderText = "Usuario";
			colUsuarioCaptura.Name = "colUsuarioCaptura";
			colUsuarioCaptura.ReadOnly = true;
			colUsuarioCaptura.Width = 90;
			colEstatus.DataPropertyName = "fechaCaptura";
			colEstatus.HeaderText = "Fecha";
			colEstatus.Name = "colEstatus";
			colEstatus.ReadOnly = true;
			colEstatus.SortMode = DataGridViewColumnSortMode.NotSortable;
			colEstatus.Width = 145;
			colIdElemento.DataPropertyName = "idElemento";
			colIdElemento.HeaderText = "idElemento";
			colIdElemento.Name = "colIdElemento";
			colIdElemento.ReadOnly = true;
			colIdElemento.Visible = false;
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(1193, 480);
			Controls.Add(dgvFoliosRojos);
			Controls.Add(layoutBotones);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			Icon = (Icon)resources.GetObject("$this.Icon");
			MaximizeBox = false;
			Name = "frmReporteFolioRojo";
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Reporte de Folios Rojos";
			Load += frmBase_Load;
			layoutBotones.ResumeLayout(false);
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
			panel3.ResumeLayout(false);
			panel3.PerformLayout();
			((ISupportInitialize)dgvFoliosRojos).EndInit();
			ResumeLayout(false);
		}
	}
}
