/*
 * A Windows Forms screen that lists payment collections by user for a date range in the current
 * branch, shows their total, and can export them to Excel or print them. The search button, the
 * Enter key in either date picker and the form's Load event all run calcular. calcular builds its
 * filters through datosReporte, queries reporteModelo, binds the returned table to the grid and
 * sums the monto column. Export runs the same query on its own, and printing sends
 * reporteDTO.reporte to a Crystal report. The field reporteDTO is shared: datosReporte overwrites
 * and returns that same instance on every call.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Common.Cache;
using Common.Entities;
using Common.Objetos;
using Common.Utils;
using CrystalDecisions.Shared;
using Domain.Models;
using Presentation.Reportes;
using _Utils = Common.Utils.Utils;

namespace Presentation.Formularios
{
    public class frmReporteCobros : Form
    {
        private FlowLayoutPanel layoutBotones;
        private Button btnBuscar;
        private Button btnImprimir;
        private Panel panelParametro;
        private DateTimePicker txtFechaInicio;
        private DateTimePicker txtFechaFin;
        private Label lblFechaFin;
        private Label lblFechaInicio;
        private DataGridView dgvReporte;
        private Label ltblTotal;
        private TextBox txtTotal;
        private Button btnExportar;
        private DataGridViewTextBoxColumn colUsuario;
        private DataGridViewTextBoxColumn colFechaPago;
        private DataGridViewTextBoxColumn colElemento;
        private DataGridViewTextBoxColumn colMonto;
        private DataGridViewTextBoxColumn colFechaElemento;
        private DataGridViewTextBoxColumn colFormaPago;
        private DataGridViewTextBoxColumn colReferencia;
        private DataGridViewTextBoxColumn colConsolidado;
        private DataGridViewTextBoxColumn colElementosConsolidados;
        /// <summary>
        /// Data-access model used by both the search and the export to run the collections-per-user
        /// query.
        /// </summary>
        ReporteModelo reporteModelo = new ReporteModelo();
        /// <summary>
        /// Filter object reused on every query; datosReporte overwrites its branch, operation and
        /// date fields rather than creating a new one.
        /// </summary>
        ReporteDTO reporteDTO = new ReporteDTO();
        private IContainer components = null;

        public frmReporteCobros()
        {
            InitializeComponent();
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            calcular(true);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Runs the query and refreshes the grid and total; mostrarMensaje is false on Load, so an
        /// empty first load shows no alert.
        /// </summary>
        private void calcular(bool mostrarMensaje)
        {
            dgvReporte.AutoGenerateColumns = false;
            // Printing stays disabled until a query returns at least one row.
            btnImprimir.Enabled = false;
            // Unbinding first means an empty result leaves the grid blank instead of showing the
            // previous rows.
            dgvReporte.DataSource = null;
            ReporteDTO filtros = datosReporte();

            filtros = reporteModelo.reporteCobrosUsuario(filtros);

            if (filtros.reporte.Rows.Count > 0)
            {
                dgvReporte.DataSource = filtros.reporte;
                // Sums the monto column and formats it with "N", e.g. rows of 1500 and 250.5 give
                // 1,750.50 (the separators follow the current culture).
                txtTotal.Text = Convert.ToDouble(filtros.reporte.Compute("SUM(monto)", string.Empty)).ToString("N");
                btnImprimir.Enabled = true;
            }
            else
            {
                txtTotal.Text = "0.00";
                if (mostrarMensaje)
                {
                    Mensajes.alert("No se encontró Información para exportar", this.Text);
                }
            }
            // The table is disposed right after binding, so it must not be reused after this call.
            filtros.reporte.Dispose();
        }
        
        /// <summary>
        /// Fills the shared reporteDTO with the logged-in user's current branch, operation code 6
        /// and both picker dates, including their time part.
        /// </summary>
        private ReporteDTO datosReporte()
        {
            reporteDTO.sucursal = new Sucursal()
            {
                idSucursal = UsuarioLoginCache.sucursalActual.idSucursal
            };
            reporteDTO.operacion = 6;
            reporteDTO.fechaInicio = txtFechaInicio.Value;
            reporteDTO.fechaFin = txtFechaFin.Value;

            return reporteDTO;
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            imprimir(reporteDTO.reporte);
        }

        /// <summary>
        /// Builds the print DataSet from the collections table and the date range, then prints it
        /// on the printer configured for reports.
        /// </summary>
        private void imprimir(DataTable cobros)
        {
            DataSet ds = Impresiones.informacionCobros(cobros, txtFechaInicio.Value, txtFechaFin.Value);

            if (ds == null)
            {
                MessageBox.Show("No se pudo obtener la información para imprimir el Reporte, favor de intentarlo nuevamente.", this.Text);
                return;
            }
            try
            {
                PrintLayoutSettings lySettings = new PrintLayoutSettings();
                PrinterSettings impresora = new PrinterSettings();

                ImpresionCobroUsuario myReport = new ImpresionCobroUsuario();
                myReport.SetDataSource(ds);

                // The margins are set both on the page settings and on the report's own print
                // options.
                PageSettings psttings = new PageSettings(impresora);
                psttings.Margins.Left = 1;
                psttings.Margins.Top = 0;
                psttings.Margins.Right = 1;
                psttings.Margins.Bottom = 1;

                PageMargins margins = new PageMargins(1, 0, 1, 1);
                myReport.PrintOptions.ApplyPageMargins(margins);

                // Takes the first cached printer entry whose elementoImpresion is
                // "impresoraReportes"; with no match it alerts and prints nothing.
                ConfiguracionImpresoras cImpresora = UsuarioLoginCache.impresoras.Where(i => i.elementoImpresion.Equals("impresoraReportes")).FirstOrDefault();
                if (cImpresora == null)
                {
                    MessageBox.Show("No se encontró impresora configurada para las remisiones favor de validar", this.Text);
                    return;
                }

                impresora.PrinterName = cImpresora.nombreImpresora;
                // The configured copy count is cast to short, the type PrinterSettings.Copies
                // requires.
                psttings.PrinterSettings.Copies = (short)cImpresora.numeroCopias;
                myReport.PrintToPrinter(impresora, psttings, false);
            }
            catch (Exception ex)
            {
                Mensajes.alert("Ocurrió un error al imprimir el reporte. " + ex.ToString(), this.Text);
            }
        }

        /// <summary>
        /// Runs the same query as calcular, refreshes the grid and total, and writes the result to
        /// Excel.
        /// </summary>
        private void btnExportar_Click(object sender, EventArgs e)
        {
            dgvReporte.AutoGenerateColumns = false;
            btnImprimir.Enabled = false;
            ReporteDTO filtros = datosReporte();

            Cursor.Current = Cursors.WaitCursor;

            filtros = reporteModelo.reporteCobrosUsuario(filtros);
            Cursor.Current = Cursors.Default;

            if (filtros.reporte.Rows.Count > 0)
            {
                DataSet dataSet = new DataSet();
                dgvReporte.DataSource = filtros.reporte;
                txtTotal.Text = Convert.ToDouble(filtros.reporte.Compute("SUM(monto)", string.Empty)).ToString("N");

                DataView view = new DataView(filtros.reporte);
                // Distinct usernames from the result, one row per user, used to split the data
                // into one sheet per user.
                DataTable filtroAlumnos = view.ToTable(true, new string[] { "usuario" });

                DataView view2 = new DataView();

                DataTable dt = new DataTable();
                foreach (DataRow row in filtroAlumnos.Rows)
                {
                    view2 = new DataView(filtros.reporte);
                    // Single quotes are doubled for the filter syntax, e.g. O'Neil becomes
                    // usuario='O''Neil'.
                    view2.RowFilter = string.Format("usuario='{0}'", row["usuario"].ToString().Replace("'", "''"));
                    dt = view2.ToTable();
                    // Each per-user table is named after its user, so each one becomes a sheet
                    // named for that user.
                    dt.TableName = row["usuario"].ToString();
                    dataSet.Tables.Add(dt);
                }
                filtros.reporte.TableName = "TODOS"; //Para guardar la hoja en excel
                dataSet.Tables.Add(filtros.reporte);

                _Utils.exportarExcel(dataSet, "Cobros por Usuario", "Cobros por Usuario");
            }
            else
            {
                Mensajes.alert("No se encontró Información para exportar", this.Text);
            }
            filtros.reporte.Dispose();
        }

        private void dgvReporte_Leave(object sender, EventArgs e)
        {
            dgvReporte.ClearSelection();
        }

        /// <summary>
        /// When the grid has no rows on first show, it forces a layout pass so the empty grid is
        /// drawn with its headers.
        /// </summary>
        private void frmReporteCobros_Shown(object sender, EventArgs e)
        {
            if (dgvReporte.Rows.Count == 0)
            {
                dgvReporte.PerformLayout();
            }
        }        

        /// <summary>
        /// Shared KeyDown handler for both date pickers; Enter runs the same search as the button.
        /// </summary>
        private void txtFechaInicio_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                Cursor.Current = Cursors.WaitCursor;
                calcular(true);
                Cursor.Current = Cursors.Default;
            }
        }

        private void frmReporteCobros_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            calcular(false);
            Cursor.Current = Cursors.Default;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid columns bind through DataPropertyName to the query's column names. Because
        /// AutoGenerateColumns is false, only these nine columns appear. The monto cells use "C2"
        /// format and show 0.00 for nulls.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmReporteCobros));
            DataGridViewCellStyle estiloEncabezado = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloFilas = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloMonto = new DataGridViewCellStyle();
            this.layoutBotones = new FlowLayoutPanel();
            this.panelParametro = new Panel();
            this.lblFechaFin = new Label();
            this.lblFechaInicio = new Label();
            this.txtFechaInicio = new DateTimePicker();
            this.txtFechaFin = new DateTimePicker();
            this.btnBuscar = new Button();
            this.btnImprimir = new Button();
            this.btnExportar = new Button();
            this.dgvReporte = new DataGridView();
            this.colUsuario = new DataGridViewTextBoxColumn();
            this.colFechaPago = new DataGridViewTextBoxColumn();
            this.colElemento = new DataGridViewTextBoxColumn();
            this.colMonto = new DataGridViewTextBoxColumn();
            this.colFechaElemento = new DataGridViewTextBoxColumn();
            this.colFormaPago = new DataGridViewTextBoxColumn();
            this.colReferencia = new DataGridViewTextBoxColumn();
            this.colConsolidado = new DataGridViewTextBoxColumn();
            this.colElementosConsolidados = new DataGridViewTextBoxColumn();
            this.ltblTotal = new Label();
            this.txtTotal = new TextBox();
            this.layoutBotones.SuspendLayout();
            this.panelParametro.SuspendLayout();
            ((ISupportInitialize)(this.dgvReporte)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutBotones
            // 
            this.layoutBotones.Controls.Add(this.panelParametro);
            this.layoutBotones.Controls.Add(this.btnBuscar);
            this.layoutBotones.Controls.Add(this.btnImprimir);
            this.layoutBotones.Controls.Add(this.btnExportar);
            this.layoutBotones.Dock = DockStyle.Top;
            this.layoutBotones.Location = new Point(0, 0);
            this.layoutBotones.Name = "layoutBotones";
            this.layoutBotones.Size = new Size(1156, 45);
            this.layoutBotones.TabIndex = 0;
            // 
            // panelParametro
            // 
            this.panelParametro.Controls.Add(this.lblFechaFin);
            this.panelParametro.Controls.Add(this.lblFechaInicio);
            this.panelParametro.Controls.Add(this.txtFechaInicio);
            this.panelParametro.Controls.Add(this.txtFechaFin);
            this.panelParametro.Location = new Point(3, 3);
            this.panelParametro.Name = "panelParametro";
            this.panelParametro.Size = new Size(440, 39);
            this.panelParametro.TabIndex = 0;
            // 
            // lblFechaFin
            // 
            this.lblFechaFin.AutoSize = true;
            this.lblFechaFin.BackColor = Color.Transparent;
            this.lblFechaFin.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblFechaFin.Location = new Point(233, 9);
            this.lblFechaFin.Name = "lblFechaFin";
            this.lblFechaFin.Size = new Size(55, 20);
            this.lblFechaFin.TabIndex = 54;
            this.lblFechaFin.Text = "F. Fin";
            // 
            // lblFechaInicio
            // 
            this.lblFechaInicio.AutoSize = true;
            this.lblFechaInicio.BackColor = Color.Transparent;
            this.lblFechaInicio.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblFechaInicio.Location = new Point(3, 10);
            this.lblFechaInicio.Name = "lblFechaInicio";
            this.lblFechaInicio.Size = new Size(73, 20);
            this.lblFechaInicio.TabIndex = 53;
            this.lblFechaInicio.Text = "F. Inicio";
            // 
            // txtFechaInicio
            // 
            this.txtFechaInicio.CustomFormat = "dd/MM/yyyy";
            this.txtFechaInicio.Font = new Font("Microsoft Sans Serif", 12.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtFechaInicio.Format = DateTimePickerFormat.Custom;
            this.txtFechaInicio.Location = new Point(82, 6);
            this.txtFechaInicio.Name = "txtFechaInicio";
            this.txtFechaInicio.Size = new Size(142, 27);
            this.txtFechaInicio.TabIndex = 0;
            this.txtFechaInicio.KeyDown += new KeyEventHandler(this.txtFechaInicio_KeyDown);
            // 
            // txtFechaFin
            // 
            this.txtFechaFin.CustomFormat = "dd/MM/yyyy";
            this.txtFechaFin.Font = new Font("Microsoft Sans Serif", 12.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtFechaFin.Format = DateTimePickerFormat.Custom;
            this.txtFechaFin.Location = new Point(292, 6);
            this.txtFechaFin.Name = "txtFechaFin";
            this.txtFechaFin.Size = new Size(142, 27);
            this.txtFechaFin.TabIndex = 1;
            this.txtFechaFin.KeyDown += new KeyEventHandler(this.txtFechaInicio_KeyDown);
            // 
            // btnBuscar
            // 
            this.btnBuscar.Cursor = Cursors.Hand;
            this.btnBuscar.Font = new Font("Arial Black", 10F, FontStyle.Bold);
            this.btnBuscar.Image = ((Image)(resources.GetObject("btnBuscar.Image")));
            this.btnBuscar.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnBuscar.Location = new Point(449, 3);
            this.btnBuscar.Name = "btnBuscar";
            this.btnBuscar.Size = new Size(41, 39);
            this.btnBuscar.TabIndex = 2;
            this.btnBuscar.TextAlign = ContentAlignment.MiddleLeft;
            this.btnBuscar.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnBuscar.UseVisualStyleBackColor = true;
            this.btnBuscar.Click += new EventHandler(this.btnBuscar_Click);
            // 
            // btnImprimir
            // 
            this.btnImprimir.Cursor = Cursors.Hand;
            this.btnImprimir.Enabled = false;
            this.btnImprimir.Font = new Font("Arial Black", 10F, FontStyle.Bold);
            this.btnImprimir.Image = ((Image)(resources.GetObject("btnImprimir.Image")));
            this.btnImprimir.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnImprimir.Location = new Point(496, 3);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new Size(41, 39);
            this.btnImprimir.TabIndex = 3;
            this.btnImprimir.TextAlign = ContentAlignment.MiddleLeft;
            this.btnImprimir.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnImprimir.UseVisualStyleBackColor = true;
            this.btnImprimir.Visible = false;
            this.btnImprimir.Click += new EventHandler(this.btnImprimir_Click);
            // 
            // btnExportar
            // 
            this.btnExportar.Cursor = Cursors.Hand;
            this.btnExportar.Font = new Font("Arial Black", 10F, FontStyle.Bold);
            this.btnExportar.Image = ((Image)(resources.GetObject("btnExportar.Image")));
            this.btnExportar.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnExportar.Location = new Point(543, 3);
            this.btnExportar.Name = "btnExportar";
            this.btnExportar.Size = new Size(41, 39);
            this.btnExportar.TabIndex = 4;
            this.btnExportar.TextAlign = ContentAlignment.MiddleLeft;
            this.btnExportar.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnExportar.UseVisualStyleBackColor = true;
            this.btnExportar.Click += new EventHandler(this.btnExportar_Click);
            // 
            // dgvReporte
            // 
            this.dgvReporte.AllowUserToAddRows = false;
            this.dgvReporte.AllowUserToDeleteRows = false;
            this.dgvReporte.AllowUserToResizeColumns = false;
            this.dgvReporte.AllowUserToResizeRows = false;
            this.dgvReporte.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.dgvReporte.BackgroundColor = Color.Silver;
            this.dgvReporte.BorderStyle = BorderStyle.None;
            this.dgvReporte.CellBorderStyle = DataGridViewCellBorderStyle.None;
            estiloEncabezado.Alignment = DataGridViewContentAlignment.MiddleLeft;
            estiloEncabezado.BackColor = SystemColors.HotTrack;
            estiloEncabezado.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            estiloEncabezado.ForeColor = Color.White;
            estiloEncabezado.SelectionBackColor = SystemColors.Highlight;
            estiloEncabezado.SelectionForeColor = SystemColors.HighlightText;
            estiloEncabezado.WrapMode = DataGridViewTriState.True;
            this.dgvReporte.ColumnHeadersDefaultCellStyle = estiloEncabezado;
            this.dgvReporte.ColumnHeadersHeight = 35;
            this.dgvReporte.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvReporte.Columns.AddRange(new DataGridViewColumn[] {
            this.colUsuario,
            this.colFechaPago,
            this.colElemento,
            this.colMonto,
            this.colFechaElemento,
            this.colFormaPago,
            this.colReferencia,
            this.colConsolidado,
            this.colElementosConsolidados});
            this.dgvReporte.EnableHeadersVisualStyles = false;
            this.dgvReporte.Location = new Point(5, 51);
            this.dgvReporte.Name = "dgvReporte";
            this.dgvReporte.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.dgvReporte.RowHeadersVisible = false;
            this.dgvReporte.RowHeadersWidth = 51;
            estiloFilas.BackColor = Color.Silver;
            estiloFilas.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            estiloFilas.ForeColor = Color.Black;
            estiloFilas.SelectionBackColor = Color.CadetBlue;
            estiloFilas.SelectionForeColor = Color.White;
            this.dgvReporte.RowsDefaultCellStyle = estiloFilas;
            this.dgvReporte.RowTemplate.Height = 24;
            this.dgvReporte.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvReporte.Size = new Size(1143, 524);
            this.dgvReporte.TabIndex = 124;
            this.dgvReporte.TabStop = false;
            this.dgvReporte.Leave += new EventHandler(this.dgvReporte_Leave);
            // 
            // colUsuario
            // 
            this.colUsuario.DataPropertyName = "usuario";
            this.colUsuario.HeaderText = "Usuario";
            this.colUsuario.MinimumWidth = 6;
            this.colUsuario.Name = "colUsuario";
            this.colUsuario.ReadOnly = true;
            this.colUsuario.Width = 80;
            // 
            // colFechaPago
            // 
            this.colFechaPago.DataPropertyName = "fechaPago";
            this.colFechaPago.HeaderText = "F. Pago";
            this.colFechaPago.MinimumWidth = 6;
            this.colFechaPago.Name = "colFechaPago";
            this.colFechaPago.ReadOnly = true;
            this.colFechaPago.Width = 145;
            // 
            // colElemento
            // 
            this.colElemento.DataPropertyName = "elemento";
            this.colElemento.HeaderText = "Elemento";
            this.colElemento.MinimumWidth = 6;
            this.colElemento.Name = "colElemento";
            this.colElemento.ReadOnly = true;
            this.colElemento.Width = 90;
            // 
            // colMonto
            // 
            this.colMonto.DataPropertyName = "monto";
            estiloMonto.Alignment = DataGridViewContentAlignment.MiddleRight;
            estiloMonto.Format = "C2";
            estiloMonto.NullValue = "0.00";
            this.colMonto.DefaultCellStyle = estiloMonto;
            this.colMonto.HeaderText = "Monto";
            this.colMonto.MinimumWidth = 6;
            this.colMonto.Name = "colMonto";
            this.colMonto.ReadOnly = true;
            this.colMonto.Width = 125;
            // 
            // colFechaElemento
            // 
            this.colFechaElemento.DataPropertyName = "fechaElemento";
            this.colFechaElemento.HeaderText = "F. Elemento";
            this.colFechaElemento.MinimumWidth = 6;
            this.colFechaElemento.Name = "colFechaElemento";
            this.colFechaElemento.ReadOnly = true;
            this.colFechaElemento.Width = 145;
            // 
            // colFormaPago
            // 
            this.colFormaPago.DataPropertyName = "formaPago";
            this.colFormaPago.HeaderText = "Forma Pago";
            this.colFormaPago.MinimumWidth = 6;
            this.colFormaPago.Name = "colFormaPago";
            this.colFormaPago.ReadOnly = true;
            this.colFormaPago.Width = 150;
            // 
            // colReferencia
            // 
            this.colReferencia.DataPropertyName = "referencia";
            this.colReferencia.HeaderText = "Referencia";
            this.colReferencia.MinimumWidth = 6;
            this.colReferencia.Name = "colReferencia";
            this.colReferencia.ReadOnly = true;
            this.colReferencia.Width = 125;
            // 
            // colConsolidado
            // 
            this.colConsolidado.DataPropertyName = "consolidado";
            this.colConsolidado.HeaderText = "Cons.";
            this.colConsolidado.MinimumWidth = 6;
            this.colConsolidado.Name = "colConsolidado";
            this.colConsolidado.ReadOnly = true;
            this.colConsolidado.Width = 50;
            // 
            // colElementosConsolidados
            // 
            this.colElementosConsolidados.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colElementosConsolidados.DataPropertyName = "elementosConsolidados";
            this.colElementosConsolidados.HeaderText = "Elementos consolidados";
            this.colElementosConsolidados.MinimumWidth = 6;
            this.colElementosConsolidados.Name = "colElementosConsolidados";
            this.colElementosConsolidados.ReadOnly = true;
            // 
            // ltblTotal
            // 
            this.ltblTotal.AutoSize = true;
            this.ltblTotal.BackColor = Color.Transparent;
            this.ltblTotal.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.ltblTotal.Location = new Point(815, 586);
            this.ltblTotal.Name = "ltblTotal";
            this.ltblTotal.Size = new Size(80, 31);
            this.ltblTotal.TabIndex = 126;
            this.ltblTotal.Text = "Total";
            // 
            // txtTotal
            // 
            this.txtTotal.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.txtTotal.BackColor = SystemColors.ActiveBorder;
            this.txtTotal.BorderStyle = BorderStyle.FixedSingle;
            this.txtTotal.Font = new Font("Microsoft Sans Serif", 21.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtTotal.Location = new Point(901, 581);
            this.txtTotal.MaxLength = 5;
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.ReadOnly = true;
            this.txtTotal.Size = new Size(243, 40);
            this.txtTotal.TabIndex = 125;
            this.txtTotal.TabStop = false;
            this.txtTotal.Text = "0.00";
            this.txtTotal.TextAlign = HorizontalAlignment.Right;
            // 
            // frmReporteCobros
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1156, 629);
            this.Controls.Add(this.ltblTotal);
            this.Controls.Add(this.txtTotal);
            this.Controls.Add(this.dgvReporte);
            this.Controls.Add(this.layoutBotones);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmReporteCobros";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Reporte de Cobros";
            this.Load += new EventHandler(this.frmReporteCobros_Load);
            this.Shown += new EventHandler(this.frmReporteCobros_Shown);
            this.layoutBotones.ResumeLayout(false);
            this.panelParametro.ResumeLayout(false);
            this.panelParametro.PerformLayout();
            ((ISupportInitialize)(this.dgvReporte)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
