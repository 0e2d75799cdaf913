/*
 * Windows Forms screen that queries internal-use records for the logged-in branch between two
 * picked dates, shows them in a grid and exports them to Excel. A search from the Buscar button or
 * Enter in either date picker runs generarReporte, which fills the shared reporteDTO through
 * datosReporte, passes it to reporteModelo.reporteUsoInterno and binds the returned table. The
 * header export sends the bound table to exportar. The product export runs the query again with
 * verProductos set and exports that result in the detail format. A double-click on a row opens
 * frmMercanciaUsoInterno for that row's folio.
 */
using Common.Cache;
using Common.Objetos;
using Common.Utils;
using Common.ValueObjects;
using Domain.Models;
using Presentation.Properties;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public class frmReporteUsoInterno : Form
    {
        #region VARIABLES LOCALES
        private ReporteModelo reporteModelo = new ReporteModelo();
        /// <summary>
        /// One instance is reused by every query: datosReporte overwrites its fields and returns
        /// this same object each time.
        /// </summary>
        private ReporteDTO reporteDTO = new ReporteDTO();
        private System.ComponentModel.IContainer components = null;

        private FlowLayoutPanel layoutBotones;
        private Panel panelParametro;
        private Label lblFechaFin;
        private Label lblFechaInicio;
        private DateTimePicker txtFechaInicio;
        private DateTimePicker txtFechaFin;
        private Button btnBuscar;
        private Button btnExportar;
        private DataGridView dgvReporte;
        private Button btnExportarProductos;
        private DataGridViewTextBoxColumn colidUsoInterno;
        private DataGridViewTextBoxColumn colConsecutivo;
        private DataGridViewTextBoxColumn colSolicita;
        private DataGridViewTextBoxColumn colAutoriza;
        private DataGridViewTextBoxColumn colEntrega;
        private DataGridViewTextBoxColumn colComentarios;
        private DataGridViewTextBoxColumn colFecha;
        private DataGridViewTextBoxColumn colEstatus;
        private DataGridViewTextBoxColumn colTipo;
        #endregion

        #region CONSTRUCTORES
        public frmReporteUsoInterno()
        {
            InitializeComponent();
        }
        #endregion

        #region EVENTOS
        private void btnBuscar_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            generarReporte(false);
            Cursor.Current = Cursors.Default;
        }

        private void generarReporte(bool verProductos)
        {
            // With auto-generation off, only the designer columns appear, matched to table columns
            // by DataPropertyName, and any other table columns stay hidden.
            dgvReporte.AutoGenerateColumns = false;
            // Unbinding first means an empty or null result leaves the grid empty instead of still
            // showing the previous search.
            dgvReporte.DataSource = null;
            btnExportar.Enabled = false;
            btnExportarProductos.Enabled = false;

            ReporteDTO datos = datosReporte(verProductos);
            datos = reporteModelo.reporteUsoInterno(datos);
            if (datos.reporte != null && datos.reporte.Rows.Count > 0)
            {
                dgvReporte.DataSource = datos.reporte;
                btnExportar.Enabled = true;
            }
            else
            {
                Mensajes.alert("No se encontró Información para mostrar.", this.Text);
            }
            // Both buttons end up following the grid's row count, so this step decides their final
            // state after the branches above.
            btnExportar.Enabled = dgvReporte.Rows.Count > 0;
            btnExportarProductos.Enabled = dgvReporte.Rows.Count > 0;
        }

        private ReporteDTO datosReporte(bool verProductos)
        {
            reporteDTO.reporte = null;
            reporteDTO.sucursal = new Common.Entities.Sucursal { idSucursal = UsuarioLoginCache.sucursalActual.idSucursal };
            reporteDTO.fechaInicio = txtFechaInicio.Value;
            reporteDTO.fechaFin = txtFechaFin.Value;
            reporteDTO.verProductos = verProductos;
            // The list gets "0" for MNU_INVE_USO_INTERNO and "1" for MNU_TALLER_UI. A user with
            // neither permission sends an empty list, and one with both sends ["0","1"].
            reporteDTO.usuariosPermisos = new List<string>();
            if (UsuarioLoginCache.permisos.Contains("MNU_INVE_USO_INTERNO"))
            {
                reporteDTO.usuariosPermisos.Add("0");
            }
            if (UsuarioLoginCache.permisos.Contains("MNU_TALLER_UI"))
            {
                reporteDTO.usuariosPermisos.Add("1");
            }
            return reporteDTO;
        }

        private void btnExportar_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // This exports the table bound to the grid, so a later product export or a new result
            // object from the model does not change what is exported here.
            exportar(dgvReporte.DataSource as DataTable, TipoReporteSelloFormato.ENCABEZADO);
            Cursor.Current = Cursors.Default;
        }

        private void exportar(DataTable datos, TipoReporteSelloFormato tipoReporte)
        {
            if (datos != null && datos.Rows.Count > 0)
            {
                // The copy lets the column removal below leave the grid's bound table untouched.
                DataTable dt = datos.Copy();
                // A DataTable refuses to remove a column that is part of its primary key, so the
                // key is cleared before idUsoInterno is dropped.
                dt.PrimaryKey = null;
                if (dt.Columns.Contains("idUsoInterno")) { dt.Columns.Remove("idUsoInterno"); }

                System.Drawing.Bitmap logo;
                // If the configured idSucursal is one of these three values, the first logo is
                // used; otherwise the second one is. A missing or non-numeric setting throws here.
                if (Utils.inList(long.Parse(ConfigurationManager.AppSettings["idSucursal"].ToString()), new long[] { 100010L, 100020L, 100040L }))
                {
                    logo = Resources.logoCuchillaOficial;
                }
                else
                {
                    logo = Resources.logoTriunfoOficial;
                }
                // The file name carries the current day formatted as dd_MM_yyyy.
                Utils.exportarTablaExcelFormatoSello(dt,
                    string.Format("ReporteUsoInterno[{0:dd_MM_yyyy}]", DateTime.Now), "UsoInterno", logo, Resources.logoPelbevan, tipoReporte, new string[] { "piezas" });
            }
            else
            {
                Mensajes.alert("No se encontró Información para exportar", this.Text);
            }
        }

        private void dgvReporte_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (dgvReporte.CurrentRow != null && dgvReporte.CurrentCell != null)
            {
                frmMercanciaUsoInterno frmDetalle = new frmMercanciaUsoInterno();
                // The type is read by column name, while the folio below is read by index 1, which
                // is colConsecutivo because the hidden id column sits at index 0.
                frmDetalle.tipo = Utils.ParseEnum<TipoUsoInterno>(dgvReporte.CurrentRow.Cells["colTipo"].Value.ToString()); ;
                frmDetalle.inicializar(dgvReporte.CurrentRow.Cells[1].Value.ToString().Trim(), this);
            }
        }

        private void dgvReporte_Leave(object sender, EventArgs e)
        {
            dgvReporte.ClearSelection();
        }

        /// <summary>
        /// The grid is laid out again on first display only while it has no rows.
        /// </summary>
        private void frmReporteUsoInterno_Shown(object sender, EventArgs e)
        {
            if (dgvReporte.Rows.Count == 0)
            {
                dgvReporte.PerformLayout();
            }
        }

        /// <summary>
        /// Both date pickers are wired to this handler, so Enter in either one runs the same search
        /// as Buscar.
        /// </summary>
        private void txtFechaInicio_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                Cursor.Current = Cursors.WaitCursor;
                generarReporte(false);
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// The current picker dates are read again, so changing them after a search changes what
        /// this export covers. No cursor change or message appears here, and an empty result simply
        /// exports nothing.
        /// </summary>
        private void btnExportarProductos_Click(object sender, EventArgs e)
        {
            ReporteDTO datos = datosReporte(true);
            var resultado = reporteModelo.reporteUsoInterno(datos);
            if (resultado != null && resultado.reporte != null && resultado.reporte.Rows.Count > 0)
            {
                exportar(resultado.reporte, TipoReporteSelloFormato.DETALLE);
            }
        }
        #endregion

        #region DISEÑADOR
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both export buttons start disabled until a search returns rows.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReporteUsoInterno));
            DataGridViewCellStyle estiloEncabezado = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloFilas = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloAutoriza = new DataGridViewCellStyle();
            layoutBotones = new FlowLayoutPanel();
            panelParametro = new Panel();
            lblFechaFin = new Label();
            lblFechaInicio = new Label();
            txtFechaInicio = new DateTimePicker();
            txtFechaFin = new DateTimePicker();
            btnBuscar = new Button();
            btnExportar = new Button();
            btnExportarProductos = new Button();
            dgvReporte = new DataGridView();
            colidUsoInterno = new DataGridViewTextBoxColumn();
            colConsecutivo = new DataGridViewTextBoxColumn();
            colSolicita = new DataGridViewTextBoxColumn();
            colAutoriza = new DataGridViewTextBoxColumn();
            colEntrega = new DataGridViewTextBoxColumn();
            colComentarios = new DataGridViewTextBoxColumn();
            colFecha = new DataGridViewTextBoxColumn();
            colEstatus = new DataGridViewTextBoxColumn();
            colTipo = new DataGridViewTextBoxColumn();
            layoutBotones.SuspendLayout();
            panelParametro.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvReporte).BeginInit();
            this.SuspendLayout();
            // 
            // layoutBotones
            // 
            layoutBotones.Controls.Add(panelParametro);
            layoutBotones.Controls.Add(btnBuscar);
            layoutBotones.Controls.Add(btnExportar);
            layoutBotones.Controls.Add(btnExportarProductos);
            layoutBotones.Dock = DockStyle.Top;
            layoutBotones.Location = new Point(0, 0);
            layoutBotones.Name = "layoutBotones";
            layoutBotones.Size = new Size(1173, 45);
            layoutBotones.TabIndex = 73;
            // 
            // panelParametro
            // 
            panelParametro.Controls.Add(lblFechaFin);
            panelParametro.Controls.Add(lblFechaInicio);
            panelParametro.Controls.Add(txtFechaInicio);
            panelParametro.Controls.Add(txtFechaFin);
            panelParametro.Location = new Point(3, 3);
            panelParametro.Name = "panelParametro";
            panelParametro.Size = new Size(440, 39);
            panelParametro.TabIndex = 0;
            // 
            // lblFechaFin
            // 
            lblFechaFin.AutoSize = true;
            lblFechaFin.BackColor = Color.Transparent;
            lblFechaFin.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblFechaFin.Location = new Point(233, 9);
            lblFechaFin.Name = "lblFechaFin";
            lblFechaFin.Size = new Size(55, 20);
            lblFechaFin.TabIndex = 54;
            lblFechaFin.Text = "F. Fin";
            // 
            // lblFechaInicio
            // 
            lblFechaInicio.AutoSize = true;
            lblFechaInicio.BackColor = Color.Transparent;
            lblFechaInicio.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblFechaInicio.Location = new Point(3, 10);
            lblFechaInicio.Name = "lblFechaInicio";
            lblFechaInicio.Size = new Size(73, 20);
            lblFechaInicio.TabIndex = 53;
            lblFechaInicio.Text = "F. Inicio";
            // 
            // txtFechaInicio
            // 
            txtFechaInicio.CustomFormat = "dd/MM/yyyy";
            txtFechaInicio.Font = new Font("Microsoft Sans Serif", 12.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtFechaInicio.Format = DateTimePickerFormat.Custom;
            txtFechaInicio.Location = new Point(82, 6);
            txtFechaInicio.Name = "txtFechaInicio";
            txtFechaInicio.Size = new Size(142, 27);
            txtFechaInicio.TabIndex = 0;
            txtFechaInicio.KeyDown += new KeyEventHandler(txtFechaInicio_KeyDown);
            // 
            // txtFechaFin
            // 
            txtFechaFin.CustomFormat = "dd/MM/yyyy";
            txtFechaFin.Font = new Font("Microsoft Sans Serif", 12.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtFechaFin.Format = DateTimePickerFormat.Custom;
            txtFechaFin.Location = new Point(292, 6);
            txtFechaFin.Name = "txtFechaFin";
            txtFechaFin.Size = new Size(142, 27);
            txtFechaFin.TabIndex = 1;
            txtFechaFin.KeyDown += new KeyEventHandler(txtFechaInicio_KeyDown);
            // 
            // btnBuscar
            // 
            btnBuscar.Cursor = Cursors.Hand;
            btnBuscar.Font = new Font("Arial Black", 10F, FontStyle.Bold);
            btnBuscar.Image = (Image)resources.GetObject("btnBuscar.Image");
            btnBuscar.ImageAlign = ContentAlignment.MiddleLeft;
            btnBuscar.Location = new Point(449, 3);
            btnBuscar.Name = "btnBuscar";
            btnBuscar.Size = new Size(116, 39);
            btnBuscar.TabIndex = 2;
            btnBuscar.Text = "&Buscar";
            btnBuscar.TextAlign = ContentAlignment.MiddleLeft;
            btnBuscar.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnBuscar.UseVisualStyleBackColor = true;
            btnBuscar.Click += new EventHandler(btnBuscar_Click);
            // 
            // btnExportar
            // 
            btnExportar.Cursor = Cursors.Hand;
            btnExportar.Enabled = false;
            btnExportar.Font = new Font("Arial Black", 10F, FontStyle.Bold);
            btnExportar.Image = (Image)resources.GetObject("btnExportar.Image");
            btnExportar.ImageAlign = ContentAlignment.MiddleLeft;
            btnExportar.Location = new Point(571, 3);
            btnExportar.Name = "btnExportar";
            btnExportar.Size = new Size(117, 39);
            btnExportar.TabIndex = 3;
            btnExportar.Text = "&Exportar";
            btnExportar.TextAlign = ContentAlignment.MiddleLeft;
            btnExportar.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnExportar.UseVisualStyleBackColor = true;
            btnExportar.Click += new EventHandler(btnExportar_Click);
            // 
            // btnExportarProductos
            // 
            btnExportarProductos.Cursor = Cursors.Hand;
            btnExportarProductos.Enabled = false;
            btnExportarProductos.Font = new Font("Arial Black", 10F, FontStyle.Bold);
            btnExportarProductos.Image = (Image)resources.GetObject("btnExportarProductos.Image");
            btnExportarProductos.ImageAlign = ContentAlignment.MiddleLeft;
            btnExportarProductos.Location = new Point(694, 3);
            btnExportarProductos.Name = "btnExportarProductos";
            btnExportarProductos.Size = new Size(198, 39);
            btnExportarProductos.TabIndex = 4;
            btnExportarProductos.Text = "Exportar &Productos";
            btnExportarProductos.TextAlign = ContentAlignment.MiddleLeft;
            btnExportarProductos.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnExportarProductos.UseVisualStyleBackColor = true;
            btnExportarProductos.Click += new EventHandler(btnExportarProductos_Click);
            // 
            // dgvReporte
            // 
            dgvReporte.AllowUserToAddRows = false;
            dgvReporte.AllowUserToDeleteRows = false;
            dgvReporte.AllowUserToResizeColumns = false;
            dgvReporte.AllowUserToResizeRows = false;
            dgvReporte.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            dgvReporte.BackgroundColor = Color.Silver;
            dgvReporte.BorderStyle = BorderStyle.None;
            dgvReporte.CellBorderStyle = DataGridViewCellBorderStyle.None;
            estiloEncabezado.Alignment = DataGridViewContentAlignment.MiddleLeft;
            estiloEncabezado.BackColor = SystemColors.HotTrack;
            estiloEncabezado.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            estiloEncabezado.ForeColor = Color.White;
            estiloEncabezado.SelectionBackColor = SystemColors.Highlight;
            estiloEncabezado.SelectionForeColor = SystemColors.HighlightText;
            estiloEncabezado.WrapMode = DataGridViewTriState.True;
            dgvReporte.ColumnHeadersDefaultCellStyle = estiloEncabezado;
            dgvReporte.ColumnHeadersHeight = 35;
            dgvReporte.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvReporte.Columns.AddRange(new DataGridViewColumn[] {
                colidUsoInterno,
                colConsecutivo,
                colSolicita,
                colAutoriza,
                colEntrega,
                colComentarios,
                colFecha,
                colEstatus,
                colTipo});
            dgvReporte.EnableHeadersVisualStyles = false;
            dgvReporte.Location = new Point(9, 51);
            dgvReporte.Name = "dgvReporte";
            dgvReporte.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dgvReporte.RowHeadersVisible = false;
            dgvReporte.RowHeadersWidth = 51;
            estiloFilas.BackColor = Color.Silver;
            estiloFilas.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            estiloFilas.ForeColor = Color.Black;
            estiloFilas.SelectionBackColor = Color.CadetBlue;
            estiloFilas.SelectionForeColor = Color.White;
            dgvReporte.RowsDefaultCellStyle = estiloFilas;
            dgvReporte.RowTemplate.Height = 24;
            dgvReporte.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvReporte.Size = new Size(1157, 517);
            dgvReporte.TabIndex = 125;
            dgvReporte.TabStop = false;
            dgvReporte.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(dgvReporte_CellMouseDoubleClick);
            dgvReporte.Leave += new EventHandler(dgvReporte_Leave);
            // 
            // colidUsoInterno
            // 
            colidUsoInterno.DataPropertyName = "idUsoInterno";
            colidUsoInterno.HeaderText = "idUsoInterno";
            colidUsoInterno.MinimumWidth = 6;
            colidUsoInterno.Name = "colidUsoInterno";
            colidUsoInterno.ReadOnly = true;
            colidUsoInterno.Visible = false;
            colidUsoInterno.Width = 125;
            // 
            // colConsecutivo
            // 
            colConsecutivo.DataPropertyName = "consecutivo";
            colConsecutivo.HeaderText = "Folio";
            colConsecutivo.MinimumWidth = 6;
            colConsecutivo.Name = "colConsecutivo";
            colConsecutivo.ReadOnly = true;
            colConsecutivo.Width = 70;
            // 
            // colSolicita
            // 
            colSolicita.DataPropertyName = "solicita";
            colSolicita.HeaderText = "Solicita";
            colSolicita.MinimumWidth = 6;
            colSolicita.Name = "colSolicita";
            colSolicita.ReadOnly = true;
            colSolicita.Width = 130;
            // 
            // colAutoriza
            // 
            colAutoriza.DataPropertyName = "autoriza";
            estiloAutoriza.NullValue = null;
            colAutoriza.DefaultCellStyle = estiloAutoriza;
            colAutoriza.HeaderText = "Autoriza";
            colAutoriza.MinimumWidth = 6;
            colAutoriza.Name = "colAutoriza";
            colAutoriza.ReadOnly = true;
            colAutoriza.Width = 130;
            // 
            // colEntrega
            // 
            colEntrega.DataPropertyName = "entrega";
            colEntrega.HeaderText = "Entrega";
            colEntrega.MinimumWidth = 6;
            colEntrega.Name = "colEntrega";
            colEntrega.ReadOnly = true;
            colEntrega.Width = 130;
            // 
            // colComentarios
            // 
            colComentarios.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colComentarios.DataPropertyName = "comentarios";
            colComentarios.HeaderText = "Comentarios";
            colComentarios.MinimumWidth = 6;
            colComentarios.Name = "colComentarios";
            colComentarios.ReadOnly = true;
            // 
            // colFecha
            // 
            colFecha.DataPropertyName = "fechaCreacion";
            colFecha.HeaderText = "Fecha";
            colFecha.MinimumWidth = 6;
            colFecha.Name = "colFecha";
            colFecha.ReadOnly = true;
            colFecha.Width = 145;
            // 
            // colEstatus
            // 
            colEstatus.DataPropertyName = "estatus";
            colEstatus.HeaderText = "Estatus";
            colEstatus.MinimumWidth = 6;
            colEstatus.Name = "colEstatus";
            colEstatus.ReadOnly = true;
            colEstatus.Width = 125;
            // 
            // colTipo
            // 
            colTipo.DataPropertyName = "tipo";
            colTipo.HeaderText = "Tipo";
            colTipo.Name = "colTipo";
            colTipo.ReadOnly = true;
            colTipo.Width = 110;
            // 
            // frmReporteUsoInterno
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1173, 577);
            this.Controls.Add(dgvReporte);
            this.Controls.Add(layoutBotones);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.Name = "frmReporteUsoInterno";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Reporte de Uso Interno";
            this.Shown += new EventHandler(frmReporteUsoInterno_Shown);
            layoutBotones.ResumeLayout(false);
            panelParametro.ResumeLayout(false);
            panelParametro.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dgvReporte).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
