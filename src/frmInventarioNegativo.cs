/*
 * Shows the current branch's negative-inventory report in a grid and can export it to Excel. Load
 * and Refrescar both call cargarProductos, which asks ReporteModelo for the report and binds its
 * table to the grid. reporteDTO is shared state: it is replaced by each call's result, so Exportar
 * always uses the table from the last load.
 */
using Common.Cache;
using Common.Objetos;
using Common.Utils;
using Domain.Models;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios {
    public class frmInventarioNegativo : Form {
        private DataGridView dgvProductos;
        private Button btnRefrescar;
        private FlowLayoutPanel flowBotones;
        private Button btnExportar;
        private DataGridViewTextBoxColumn colCodigoInterno;
        private DataGridViewTextBoxColumn colDescripcion;
        private DataGridViewTextBoxColumn colExistencia;
        /// <summary>
        /// Built once with the user's current branch. Each later load passes the object returned by
        /// the previous load.
        /// </summary>
        private ReporteDTO reporteDTO = new ReporteDTO{sucursal = UsuarioLoginCache.sucursalActual};
        private ReporteModelo reporteModelo = new ReporteModelo();
        #region Inicio
        public frmInventarioNegativo() {
            InitializeComponent();
        }
        private void frmFaltantes_Load(object sender, EventArgs e) {
            // With auto-generation off, only the three designer columns show, bound by
            // DataPropertyName to codigoInterno, descripcion and existencia.
            dgvProductos.AutoGenerateColumns = false;
            cargarProductos();
        }
        private void cargarProductos() {
            reporteDTO = reporteModelo.inventarioNegativo(reporteDTO);
            if (reporteDTO.reporte != null && reporteDTO.reporte.Rows.Count > 0) {
                // When the report comes back empty, the grid keeps whatever it was already
                // showing.
                dgvProductos.DataSource = reporteDTO.reporte;
            } else {
                Mensajes.alert("No se encontró Información para mostrar.", Text);
            }
        }
        #endregion Inicio
        #region Eventos
        private void btnRefrescar_Click_1(object sender, EventArgs e) {
            cargarProductos();
        }
        private void btnExportar_Click(object sender, EventArgs e) {
            if (reporteDTO.reporte != null && reporteDTO.reporte.Rows.Count > 0) {
                Utils.exportarTablaExcel(reporteDTO.reporte, "inventarioNegativo", "inventarioNegativo", new []{"existencia"});
            }else Mensajes.alert("No se encontró Información para exportar.", Text);
        }
        #endregion Eventos
        #region DisenerruelDIVER
        private IContainer components = null;
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmInventarioNegativo));
            this.dgvProductos = new DataGridView();
            this.btnRefrescar = new Button();
            this.flowBotones = new FlowLayoutPanel();
            this.btnExportar = new Button();
            this.colCodigoInterno = new DataGridViewTextBoxColumn();
            this.colDescripcion = new DataGridViewTextBoxColumn();
            this.colExistencia = new DataGridViewTextBoxColumn();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            ((ISupportInitialize)(this.dgvProductos)).BeginInit();
            this.flowBotones.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvProductos
            // 
            this.dgvProductos.AllowUserToAddRows = false;
            this.dgvProductos.AllowUserToDeleteRows = false;
            this.dgvProductos.AllowUserToResizeColumns = false;
            this.dgvProductos.AllowUserToResizeRows = false;
            this.dgvProductos.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.dgvProductos.BackgroundColor = Color.Silver;
            this.dgvProductos.BorderStyle = BorderStyle.None;
            this.dgvProductos.CellBorderStyle = DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.HotTrack;
            dataGridViewCellStyle1.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dataGridViewCellStyle1.ForeColor = Color.White;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dgvProductos.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvProductos.ColumnHeadersHeight = 35;
            this.dgvProductos.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvProductos.Columns.AddRange(new DataGridViewColumn[] {
            this.colCodigoInterno,
            this.colDescripcion,
            this.colExistencia});
            this.dgvProductos.EnableHeadersVisualStyles = false;
            this.dgvProductos.Location = new Point(8, 51);
            this.dgvProductos.MultiSelect = false;
            this.dgvProductos.Name = "dgvProductos";
            this.dgvProductos.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.dgvProductos.RowHeadersVisible = false;
            dataGridViewCellStyle2.BackColor = Color.Silver;
            dataGridViewCellStyle2.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = Color.CadetBlue;
            dataGridViewCellStyle2.SelectionForeColor = Color.White;
            this.dgvProductos.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvProductos.RowTemplate.Height = 24;
            this.dgvProductos.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvProductos.Size = new Size(863, 402);
            this.dgvProductos.TabIndex = 25;
            this.dgvProductos.TabStop = false;
            // 
            // btnRefrescar
            // 
            this.btnRefrescar.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Right)));
            this.btnRefrescar.AutoSize = true;
            this.btnRefrescar.Cursor = Cursors.Hand;
            this.btnRefrescar.Font = new Font("Arial Black", 10F, FontStyle.Bold);
            this.btnRefrescar.Image = ((Image)(resources.GetObject("btnRefrescar.Image")));
            this.btnRefrescar.Location = new Point(3, 3);
            this.btnRefrescar.Name = "btnRefrescar";
            this.btnRefrescar.Size = new Size(43, 39);
            this.btnRefrescar.TabIndex = 107;
            this.btnRefrescar.TabStop = false;
            this.btnRefrescar.TextAlign = ContentAlignment.MiddleLeft;
            this.btnRefrescar.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnRefrescar.UseVisualStyleBackColor = true;
            this.btnRefrescar.Click += new EventHandler(this.btnRefrescar_Click_1);
            // 
            // flowBotones
            // 
            this.flowBotones.Controls.Add(this.btnRefrescar);
            this.flowBotones.Controls.Add(this.btnExportar);
            this.flowBotones.Dock = DockStyle.Top;
            this.flowBotones.Location = new Point(0, 0);
            this.flowBotones.Name = "flowBotones";
            this.flowBotones.Size = new Size(880, 45);
            this.flowBotones.TabIndex = 134;
            this.flowBotones.TabStop = true;
            // 
            // btnExportar
            // 
            this.btnExportar.Cursor = Cursors.Hand;
            this.btnExportar.Font = new Font("Arial Black", 10F, FontStyle.Bold);
            this.btnExportar.Image = ((Image)(resources.GetObject("btnExportar.Image")));
            this.btnExportar.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnExportar.Location = new Point(52, 3);
            this.btnExportar.Name = "btnExportar";
            this.btnExportar.Size = new Size(41, 39);
            this.btnExportar.TabIndex = 108;
            this.btnExportar.TextAlign = ContentAlignment.MiddleLeft;
            this.btnExportar.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnExportar.UseVisualStyleBackColor = true;
            this.btnExportar.Click += new EventHandler(this.btnExportar_Click);
            // 
            // colCodigoInterno
            // 
            this.colCodigoInterno.DataPropertyName = "codigoInterno";
            this.colCodigoInterno.HeaderText = "Código";
            this.colCodigoInterno.Name = "colCodigoInterno";
            this.colCodigoInterno.ReadOnly = true;
            this.colCodigoInterno.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colCodigoInterno.Width = 130;
            // 
            // colDescripcion
            // 
            this.colDescripcion.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colDescripcion.DataPropertyName = "descripcion";
            this.colDescripcion.HeaderText = "Producto";
            this.colDescripcion.Name = "colDescripcion";
            this.colDescripcion.ReadOnly = true;
            this.colDescripcion.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colExistencia
            // 
            this.colExistencia.DataPropertyName = "existencia";
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.colExistencia.DefaultCellStyle = dataGridViewCellStyle3;
            this.colExistencia.HeaderText = "Existencia";
            this.colExistencia.Name = "colExistencia";
            this.colExistencia.ReadOnly = true;
            this.colExistencia.Width = 120;
            // 
            // frmInventarioNegativo
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(880, 463);
            this.Controls.Add(this.flowBotones);
            this.Controls.Add(this.dgvProductos);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmInventarioNegativo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Inventario negativo";
            this.Load += new EventHandler(this.frmFaltantes_Load);
            ((ISupportInitialize)(this.dgvProductos)).EndInit();
            this.flowBotones.ResumeLayout(false);
            this.flowBotones.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion DisenerruelDIVER
    }
}
