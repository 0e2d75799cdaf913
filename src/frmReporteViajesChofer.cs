/*
 * Shows a report of driver deliveries for the current branch and a chosen date range. A search
 * runs from the button, from Enter in either date picker, or when the form loads. Each search
 * fills the shared request DTO in datosReporte, passes it to ReporteModelo.reporteEntregasChofer
 * and binds the returned table, and the count label follows the bound rows. Export sends the bound
 * table to Excel without idChofer, and double-clicking a row opens frmEntregaChofer for that
 * driver and date.
 */
using Common.Cache;
using Common.CustomException;
using Common.Entities;
using Common.Events;
using Common.Objetos;
using Common.Utils;
using Domain.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public class frmReporteViajesChofer : Form
    {
        private FlowLayoutPanel layoutBotones;
        private Button btnBuscar;
        private Panel panelParametro;
        private DateTimePicker txtFechaInicio;
        private DateTimePicker txtFechaFin;
        private Label lblFechaFin;
        private Label lblFechaInicio;
        private DataGridView dgvReporte;
        private Button btnExportar;
        private Panel panel2;
        private Label lblNumeroRegistros;
        private DataGridViewTextBoxColumn colIdChofer;
        private DataGridViewTextBoxColumn colChofer;
        private DataGridViewTextBoxColumn colElemento;
        private DataGridViewTextBoxColumn colCuantos;
        private DataGridViewTextBoxColumn colFecha;
        private DataGridViewTextBoxColumn colUsuario;
        private ReporteModelo reporteModelo = new ReporteModelo();
        /// <summary>
        /// This one instance is reused across searches: datosReporte overwrites its fields each
        /// time, and the export handler checks its reporte table.
        /// </summary>
        private ReporteDTO reporteDTO = new ReporteDTO();
        private IContainer components = null;

        public frmReporteViajesChofer()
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
        /// Clears the count and unbinds the grid before querying, so an empty or null result shows
        /// nothing from the previous search. With mostrarMensaje false, the no-data alert is
        /// skipped.
        /// </summary>
        private void calcular(bool mostrarMensaje)
        {
            lblNumeroRegistros.Text = "0";

            // With auto-generation off, only the six designer columns show, each filled by its
            // DataPropertyName, such as idChofer or fecha.
            dgvReporte.AutoGenerateColumns = false;
            dgvReporte.DataSource = null;
            ReporteDTO reporteDTO = datosReporte();
            // This local hides the field, and the grid is bound to whatever DTO the model returns.
            reporteDTO = reporteModelo.reporteEntregasChofer(reporteDTO);
            if (reporteDTO.reporte != null && reporteDTO.reporte.Rows.Count > 0)
            {
                dgvReporte.DataSource = reporteDTO.reporte;
                lblNumeroRegistros.Text = reporteDTO.reporte.Rows.Count.ToString();
            }
            else
            {
                if(mostrarMensaje)
                {
                    Mensajes.alert("No se encontró Información para mostrar", Text);
                }

            }
        }
        /// <summary>
        /// Takes the branch from UsuarioLoginCache.sucursalActual, and operacion is 7 on every
        /// call. Both dates come straight from the pickers' Value.
        /// </summary>
        private ReporteDTO datosReporte()
        {
            reporteDTO.sucursal = new Common.Entities.Sucursal
            {
                idSucursal = UsuarioLoginCache.sucursalActual.idSucursal
            };
            reporteDTO.operacion = 7;
            reporteDTO.fechaInicio = txtFechaInicio.Value;
            reporteDTO.fechaFin = txtFechaFin.Value;
            return reporteDTO;
        }

        private void dgvReporte_Leave(object sender, EventArgs e)
        {
            dgvReporte.ClearSelection();
        }

        /// <summary>
        /// Also attached to txtFechaFin's KeyDown, so Enter in either picker searches and alerts
        /// when nothing is found.
        /// </summary>
        private void txtFechaInicio_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                Cursor.Current = Cursors.WaitCursor;
                calcular(true);
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Runs a silent first search using the pickers' initial values, so an empty result gives
        /// no alert on opening.
        /// </summary>
        private void frmReporteCobros_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            calcular(false);
            Cursor.Current = Cursors.Default;
        }

        private void btnExportar_Click_1(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (reporteDTO.reporte != null && reporteDTO.reporte.Rows.Count > 0)
            {
                // Copy duplicates the bound table, so removing idChofer for the file leaves the
                // grid's hidden column source in place.
                var dt = ((DataTable)dgvReporte.DataSource).Copy();
                Common.Utils.Utils.eliminarColumnaDatatable(dt, "idChofer");
                Common.Utils.Utils.exportarTablaExcel(dt, "entregasChofer", "entregasChofer");
            }
            else
            {
                Mensajes.alert("No se encontró Información para exportar", Text);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Reads the current row rather than the clicked cell, including the hidden colIdChofer.
        /// The id text must parse as a long and the fecha text as a date, or the call throws.
        /// </summary>
        private void dgvReporte_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            var fila = dgvReporte.CurrentRow;
            if ((fila != null) && (fila.Cells["colIdChofer"].Value != null))
            {
                frmEntregaChofer f = new frmEntregaChofer();
                f.inicializar(long.Parse(fila.Cells["colIdChofer"].Value.ToString()),
                    fila.Cells["colChofer"].Value.ToString(),
                    Convert.ToDateTime(fila.Cells["colFecha"].Value.ToString()),
                    this);

            }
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
        /// The hidden colIdChofer still binds to idChofer so the double-click handler can read it.
        /// The Load event is wired to frmReporteCobros_Load.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmReporteViajesChofer));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.layoutBotones = new FlowLayoutPanel();
            this.panelParametro = new Panel();
            this.lblFechaFin = new Label();
            this.lblFechaInicio = new Label();
            this.txtFechaInicio = new DateTimePicker();
            this.txtFechaFin = new DateTimePicker();
            this.btnBuscar = new Button();
            this.btnExportar = new Button();
            this.panel2 = new Panel();
            this.lblNumeroRegistros = new Label();
            this.dgvReporte = new DataGridView();
            this.colIdChofer = new DataGridViewTextBoxColumn();
            this.colChofer = new DataGridViewTextBoxColumn();
            this.colElemento = new DataGridViewTextBoxColumn();
            this.colCuantos = new DataGridViewTextBoxColumn();
            this.colFecha = new DataGridViewTextBoxColumn();
            this.colUsuario = new DataGridViewTextBoxColumn();
            this.layoutBotones.SuspendLayout();
            this.panelParametro.SuspendLayout();
            this.panel2.SuspendLayout();
            ((ISupportInitialize)(this.dgvReporte)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutBotones
            // 
            this.layoutBotones.Controls.Add(this.panelParametro);
            this.layoutBotones.Controls.Add(this.btnBuscar);
            this.layoutBotones.Controls.Add(this.btnExportar);
            this.layoutBotones.Controls.Add(this.panel2);
            this.layoutBotones.Dock = DockStyle.Top;
            this.layoutBotones.Location = new Point(0, 0);
            this.layoutBotones.Name = "layoutBotones";
            this.layoutBotones.Size = new Size(1103, 45);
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
            // btnExportar
            // 
            this.btnExportar.Cursor = Cursors.Hand;
            this.btnExportar.Font = new Font("Arial Black", 10F, FontStyle.Bold);
            this.btnExportar.Image = ((Image)(resources.GetObject("btnExportar.Image")));
            this.btnExportar.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnExportar.Location = new Point(496, 3);
            this.btnExportar.Name = "btnExportar";
            this.btnExportar.Size = new Size(41, 39);
            this.btnExportar.TabIndex = 5;
            this.btnExportar.TextAlign = ContentAlignment.MiddleLeft;
            this.btnExportar.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnExportar.UseVisualStyleBackColor = true;
            this.btnExportar.Click += new EventHandler(this.btnExportar_Click_1);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblNumeroRegistros);
            this.panel2.Location = new Point(543, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(108, 39);
            this.panel2.TabIndex = 136;
            // 
            // lblNumeroRegistros
            // 
            this.lblNumeroRegistros.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Right)));
            this.lblNumeroRegistros.BorderStyle = BorderStyle.FixedSingle;
            this.lblNumeroRegistros.Font = new Font("Microsoft Sans Serif", 18F);
            this.lblNumeroRegistros.Location = new Point(5, 4);
            this.lblNumeroRegistros.Name = "lblNumeroRegistros";
            this.lblNumeroRegistros.Size = new Size(96, 31);
            this.lblNumeroRegistros.TabIndex = 107;
            this.lblNumeroRegistros.TextAlign = ContentAlignment.MiddleCenter;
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
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.HotTrack;
            dataGridViewCellStyle1.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = Color.White;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dgvReporte.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvReporte.ColumnHeadersHeight = 35;
            this.dgvReporte.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvReporte.Columns.AddRange(new DataGridViewColumn[] {
            this.colIdChofer,
            this.colChofer,
            this.colElemento,
            this.colCuantos,
            this.colFecha,
            this.colUsuario});
            this.dgvReporte.EnableHeadersVisualStyles = false;
            this.dgvReporte.Location = new Point(5, 51);
            this.dgvReporte.MultiSelect = false;
            this.dgvReporte.Name = "dgvReporte";
            this.dgvReporte.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.dgvReporte.RowHeadersVisible = false;
            this.dgvReporte.RowHeadersWidth = 51;
            dataGridViewCellStyle2.BackColor = Color.Silver;
            dataGridViewCellStyle2.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = Color.CadetBlue;
            dataGridViewCellStyle2.SelectionForeColor = Color.White;
            this.dgvReporte.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvReporte.RowTemplate.Height = 24;
            this.dgvReporte.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvReporte.Size = new Size(1086, 621);
            this.dgvReporte.TabIndex = 124;
            this.dgvReporte.TabStop = false;
            this.dgvReporte.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvReporte_CellDoubleClick);
            this.dgvReporte.Leave += new EventHandler(this.dgvReporte_Leave);
            // 
            // colIdChofer
            // 
            this.colIdChofer.DataPropertyName = "idChofer";
            this.colIdChofer.HeaderText = "idChofer";
            this.colIdChofer.Name = "colIdChofer";
            this.colIdChofer.ReadOnly = true;
            this.colIdChofer.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colIdChofer.Visible = false;
            // 
            // colChofer
            // 
            this.colChofer.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colChofer.DataPropertyName = "chofer";
            this.colChofer.HeaderText = "Chofer";
            this.colChofer.Name = "colChofer";
            this.colChofer.ReadOnly = true;
            this.colChofer.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colElemento
            // 
            this.colElemento.DataPropertyName = "elemento";
            this.colElemento.HeaderText = "Elemento";
            this.colElemento.Name = "colElemento";
            this.colElemento.ReadOnly = true;
            this.colElemento.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colCuantos
            // 
            this.colCuantos.DataPropertyName = "cuantos";
            this.colCuantos.HeaderText = "Cuantos";
            this.colCuantos.Name = "colCuantos";
            this.colCuantos.ReadOnly = true;
            this.colCuantos.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colFecha
            // 
            this.colFecha.DataPropertyName = "fecha";
            this.colFecha.HeaderText = "Fecha";
            this.colFecha.Name = "colFecha";
            this.colFecha.ReadOnly = true;
            this.colFecha.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colUsuario
            // 
            this.colUsuario.DataPropertyName = "usuarioEntregado";
            this.colUsuario.HeaderText = "Usuario";
            this.colUsuario.Name = "colUsuario";
            this.colUsuario.ReadOnly = true;
            this.colUsuario.Width = 140;
            // 
            // frmReporteViajesChofer
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1103, 684);
            this.Controls.Add(this.dgvReporte);
            this.Controls.Add(this.layoutBotones);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmReporteViajesChofer";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Reporte de Viajes de Choferes";
            this.Load += new EventHandler(this.frmReporteCobros_Load);
            this.layoutBotones.ResumeLayout(false);
            this.panelParametro.ResumeLayout(false);
            this.panelParametro.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.dgvReporte)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
