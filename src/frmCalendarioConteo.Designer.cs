using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System;
using System.Linq;

namespace Presentation.Formularios
{
    partial class frmCalendarioConteo
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCalendarioConteo));
            this.dgvCalendario = new System.Windows.Forms.DataGridView();
            this.colLunes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMartes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMiercoles = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colJueves = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colViernes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSabado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDomingo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.layoutBotones = new System.Windows.Forms.FlowLayoutPanel();
            this.panelParametro = new System.Windows.Forms.Panel();
            this.cboParametro = new System.Windows.Forms.ComboBox();
            this.lblParametro = new System.Windows.Forms.Label();
            this.btnSemanaAnterior = new System.Windows.Forms.Button();
            this.btnSemanaSiguiente = new System.Windows.Forms.Button();
            this.btnAceptar = new System.Windows.Forms.Button();
            this.subMenuConteo = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.obtenerFormatoDeConteoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.obtenerFormatoDeConteoConExistenciaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.obtenerFormatoConProductosReferenciadosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.obtenerFormatoConProductosReferenciadosYExistenciaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCalendario)).BeginInit();
            this.layoutBotones.SuspendLayout();
            this.panelParametro.SuspendLayout();
            this.subMenuConteo.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvCalendario
            // 
            this.dgvCalendario.AllowUserToAddRows = false;
            this.dgvCalendario.AllowUserToDeleteRows = false;
            this.dgvCalendario.AllowUserToResizeColumns = false;
            this.dgvCalendario.AllowUserToResizeRows = false;
            this.dgvCalendario.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvCalendario.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvCalendario.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvCalendario.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.HotTrack;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCalendario.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvCalendario.ColumnHeadersHeight = 50;
            this.dgvCalendario.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvCalendario.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colLunes,
            this.colMartes,
            this.colMiercoles,
            this.colJueves,
            this.colViernes,
            this.colSabado,
            this.colDomingo});
            this.dgvCalendario.EnableHeadersVisualStyles = false;
            this.dgvCalendario.Location = new System.Drawing.Point(12, 51);
            this.dgvCalendario.MultiSelect = false;
            this.dgvCalendario.Name = "dgvCalendario";
            this.dgvCalendario.ReadOnly = true;
            this.dgvCalendario.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvCalendario.RowHeadersWidth = 130;
            this.dgvCalendario.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvCalendario.RowTemplate.Height = 50;
            this.dgvCalendario.RowTemplate.ReadOnly = true;
            this.dgvCalendario.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvCalendario.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvCalendario.Size = new System.Drawing.Size(1056, 473);
            this.dgvCalendario.TabIndex = 104;
            this.dgvCalendario.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCalendario_CellDoubleClick);
            this.dgvCalendario.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvCalendario_CellMouseClick);
            // 
            // colLunes
            // 
            this.colLunes.DataPropertyName = "lunes";
            this.colLunes.HeaderText = "Lunes";
            this.colLunes.Name = "colLunes";
            this.colLunes.ReadOnly = true;
            this.colLunes.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colLunes.Width = 130;
            // 
            // colMartes
            // 
            this.colMartes.DataPropertyName = "martes";
            this.colMartes.HeaderText = "Martes";
            this.colMartes.Name = "colMartes";
            this.colMartes.ReadOnly = true;
            this.colMartes.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colMartes.Width = 130;
            // 
            // colMiercoles
            // 
            this.colMiercoles.DataPropertyName = "miercoles";
            this.colMiercoles.HeaderText = "Miercoles";
            this.colMiercoles.Name = "colMiercoles";
            this.colMiercoles.ReadOnly = true;
            this.colMiercoles.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colMiercoles.Width = 130;
            // 
            // colJueves
            // 
            this.colJueves.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colJueves.DataPropertyName = "jueves";
            dataGridViewCellStyle2.NullValue = null;
            this.colJueves.DefaultCellStyle = dataGridViewCellStyle2;
            this.colJueves.HeaderText = "Jueves";
            this.colJueves.Name = "colJueves";
            this.colJueves.ReadOnly = true;
            this.colJueves.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colViernes
            // 
            this.colViernes.DataPropertyName = "viernes";
            dataGridViewCellStyle3.NullValue = null;
            this.colViernes.DefaultCellStyle = dataGridViewCellStyle3;
            this.colViernes.HeaderText = "Viernes";
            this.colViernes.Name = "colViernes";
            this.colViernes.ReadOnly = true;
            this.colViernes.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colViernes.Width = 130;
            // 
            // colSabado
            // 
            this.colSabado.DataPropertyName = "sabado";
            dataGridViewCellStyle4.NullValue = null;
            this.colSabado.DefaultCellStyle = dataGridViewCellStyle4;
            this.colSabado.HeaderText = "Sabado";
            this.colSabado.Name = "colSabado";
            this.colSabado.ReadOnly = true;
            this.colSabado.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSabado.Width = 130;
            // 
            // colDomingo
            // 
            this.colDomingo.DataPropertyName = "domingo";
            this.colDomingo.HeaderText = "Domingo";
            this.colDomingo.Name = "colDomingo";
            this.colDomingo.ReadOnly = true;
            this.colDomingo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDomingo.Width = 130;
            // 
            // layoutBotones
            // 
            this.layoutBotones.Controls.Add(this.panelParametro);
            this.layoutBotones.Controls.Add(this.btnSemanaAnterior);
            this.layoutBotones.Controls.Add(this.btnSemanaSiguiente);
            this.layoutBotones.Controls.Add(this.btnAceptar);
            this.layoutBotones.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutBotones.Location = new System.Drawing.Point(0, 0);
            this.layoutBotones.Name = "layoutBotones";
            this.layoutBotones.Size = new System.Drawing.Size(1076, 45);
            this.layoutBotones.TabIndex = 123;
            // 
            // panelParametro
            // 
            this.panelParametro.Controls.Add(this.cboParametro);
            this.panelParametro.Controls.Add(this.lblParametro);
            this.panelParametro.Location = new System.Drawing.Point(3, 3);
            this.panelParametro.Name = "panelParametro";
            this.panelParametro.Size = new System.Drawing.Size(220, 39);
            this.panelParametro.TabIndex = 124;
            // 
            // cboParametro
            // 
            this.cboParametro.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboParametro.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboParametro.FormattingEnabled = true;
            this.cboParametro.Items.AddRange(new object[] {
            "7",
            "10",
            "15",
            "20",
            "30",
            "60",
            "90"});
            this.cboParametro.Location = new System.Drawing.Point(107, 5);
            this.cboParametro.Name = "cboParametro";
            this.cboParametro.Size = new System.Drawing.Size(102, 28);
            this.cboParametro.TabIndex = 29;
            // 
            // lblParametro
            // 
            this.lblParametro.AutoSize = true;
            this.lblParametro.BackColor = System.Drawing.Color.Transparent;
            this.lblParametro.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblParametro.Location = new System.Drawing.Point(9, 7);
            this.lblParametro.Name = "lblParametro";
            this.lblParametro.Size = new System.Drawing.Size(92, 20);
            this.lblParametro.TabIndex = 30;
            this.lblParametro.Text = "Parámetro";
            // 
            // btnSemanaAnterior
            // 
            this.btnSemanaAnterior.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSemanaAnterior.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnSemanaAnterior.Image = ((System.Drawing.Image)(resources.GetObject("btnSemanaAnterior.Image")));
            this.btnSemanaAnterior.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSemanaAnterior.Location = new System.Drawing.Point(229, 3);
            this.btnSemanaAnterior.Name = "btnSemanaAnterior";
            this.btnSemanaAnterior.Size = new System.Drawing.Size(228, 39);
            this.btnSemanaAnterior.TabIndex = 2;
            this.btnSemanaAnterior.TabStop = false;
            this.btnSemanaAnterior.Text = "Semana &Anterior";
            this.btnSemanaAnterior.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSemanaAnterior.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSemanaAnterior.UseVisualStyleBackColor = true;
            this.btnSemanaAnterior.Click += new System.EventHandler(this.btnSemanaAnterior_Click);
            // 
            // btnSemanaSiguiente
            // 
            this.btnSemanaSiguiente.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSemanaSiguiente.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnSemanaSiguiente.Image = ((System.Drawing.Image)(resources.GetObject("btnSemanaSiguiente.Image")));
            this.btnSemanaSiguiente.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSemanaSiguiente.Location = new System.Drawing.Point(463, 3);
            this.btnSemanaSiguiente.Name = "btnSemanaSiguiente";
            this.btnSemanaSiguiente.Size = new System.Drawing.Size(230, 39);
            this.btnSemanaSiguiente.TabIndex = 1;
            this.btnSemanaSiguiente.TabStop = false;
            this.btnSemanaSiguiente.Text = "Semana &Siguiente";
            this.btnSemanaSiguiente.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSemanaSiguiente.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSemanaSiguiente.UseVisualStyleBackColor = true;
            this.btnSemanaSiguiente.Click += new System.EventHandler(this.btnSemanaSiguiente_Click);
            // 
            // btnAceptar
            // 
            this.btnAceptar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAceptar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnAceptar.Image = ((System.Drawing.Image)(resources.GetObject("btnAceptar.Image")));
            this.btnAceptar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAceptar.Location = new System.Drawing.Point(699, 3);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(167, 39);
            this.btnAceptar.TabIndex = 6;
            this.btnAceptar.TabStop = false;
            this.btnAceptar.Text = "&Aceptar";
            this.btnAceptar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAceptar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // subMenuConteo
            // 
            this.subMenuConteo.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.subMenuConteo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.obtenerFormatoDeConteoToolStripMenuItem,
            this.obtenerFormatoDeConteoConExistenciaToolStripMenuItem,
            this.obtenerFormatoConProductosReferenciadosToolStripMenuItem,
            this.obtenerFormatoConProductosReferenciadosYExistenciaToolStripMenuItem});
            this.subMenuConteo.Name = "subMenuConteo";
            this.subMenuConteo.Size = new System.Drawing.Size(389, 92);
            // 
            // obtenerFormatoDeConteoToolStripMenuItem
            // 
            this.obtenerFormatoDeConteoToolStripMenuItem.Name = "obtenerFormatoDeConteoToolStripMenuItem";
            this.obtenerFormatoDeConteoToolStripMenuItem.Size = new System.Drawing.Size(388, 22);
            this.obtenerFormatoDeConteoToolStripMenuItem.Text = "Obtener Formato de Conteo";
            this.obtenerFormatoDeConteoToolStripMenuItem.Click += new System.EventHandler(this.obtenerFormatoDeConteoToolStripMenuItem_Click);
            // 
            // obtenerFormatoDeConteoConExistenciaToolStripMenuItem
            // 
            this.obtenerFormatoDeConteoConExistenciaToolStripMenuItem.Name = "obtenerFormatoDeConteoConExistenciaToolStripMenuItem";
            this.obtenerFormatoDeConteoConExistenciaToolStripMenuItem.Size = new System.Drawing.Size(388, 22);
            this.obtenerFormatoDeConteoConExistenciaToolStripMenuItem.Text = "Obtener Formato de conteo Con existencia";
            this.obtenerFormatoDeConteoConExistenciaToolStripMenuItem.Click += new System.EventHandler(this.obtenerFormatoDeConteoConExistenciaToolStripMenuItem_Click);
            // 
            // obtenerFormatoConProductosReferenciadosToolStripMenuItem
            // 
            this.obtenerFormatoConProductosReferenciadosToolStripMenuItem.Name = "obtenerFormatoConProductosReferenciadosToolStripMenuItem";
            this.obtenerFormatoConProductosReferenciadosToolStripMenuItem.Size = new System.Drawing.Size(388, 22);
            this.obtenerFormatoConProductosReferenciadosToolStripMenuItem.Text = "Obtener Formato Con Productos Referenciados";
            this.obtenerFormatoConProductosReferenciadosToolStripMenuItem.Click += new System.EventHandler(this.obtenerFormatoConProductosReferenciadosToolStripMenuItem_Click);
            // 
            // obtenerFormatoConProductosReferenciadosYExistenciaToolStripMenuItem
            // 
            this.obtenerFormatoConProductosReferenciadosYExistenciaToolStripMenuItem.Name = "obtenerFormatoConProductosReferenciadosYExistenciaToolStripMenuItem";
            this.obtenerFormatoConProductosReferenciadosYExistenciaToolStripMenuItem.Size = new System.Drawing.Size(388, 22);
            this.obtenerFormatoConProductosReferenciadosYExistenciaToolStripMenuItem.Text = "Obtener Formato Con Productos Referenciados y Existencia";
            this.obtenerFormatoConProductosReferenciadosYExistenciaToolStripMenuItem.Click += new System.EventHandler(this.obtenerFormatoConProductosReferenciadosYExistenciaToolStripMenuItem_Click);
            // 
            // frmCalendarioConteo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1076, 532);
            this.Controls.Add(this.layoutBotones);
            this.Controls.Add(this.dgvCalendario);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmCalendarioConteo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Calendario de Conteo";
            this.Load += new System.EventHandler(this.frmCalendarioConteo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCalendario)).EndInit();
            this.layoutBotones.ResumeLayout(false);
            this.panelParametro.ResumeLayout(false);
            this.panelParametro.PerformLayout();
            this.subMenuConteo.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private System.Collections.Generic.IEnumerable<Common.Entities.Ubicacion> catalogoUbicaciones;
        private bool subiendoSemanas = false;
        private bool cargaInicial = false;
        private System.Collections.Generic.List<DateTime> todosLosDias = new System.Collections.Generic.List<DateTime>();
        private System.Collections.Generic.List<string> nombreColumnas = new System.Collections.Generic.List<string>();
        private Common.Entities.CalendarioConteo calendarioConteo = new Common.Entities.CalendarioConteo();
        private Domain.Models.CalendarioConteoModelo calendarioConteoModelo = new Domain.Models.CalendarioConteoModelo();
        private Domain.Models.ReporteModelo reporteModelo = new Domain.Models.ReporteModelo();
        private Common.Entities.Reporte reporte = new Common.Entities.Reporte();
        private string[] fechaActualConteo;
        private string claveUbicacion = "";

        private void cargarUbicaciones()
        {
            Domain.Models.UbicacionModelo ubicacionesModelo = new Domain.Models.UbicacionModelo();
            catalogoUbicaciones = ubicacionesModelo.catalogo();
        }

        private void inicializarDias()
        {
            this.subiendoSemanas = true;
            this.cargaInicial = true;
            var diaActual = Common.Utils.Utils.diaDeLaSemanaNumero(DateTime.Now);
            llenarFechas(DateTime.Now, diaActual);
            cargarEncabezadosFila();
            if (dgvCalendario.Rows.Count > 0)
                buscaCalendarizacion();
        }

        private void buscaCalendarizacion()
        {
            string fechaParaContar = "";
            string fechaActual = "";
            DateTime elDia;
            int index = -1;
            int parametro = 0;
            foreach (DataGridViewRow row in dgvCalendario.Rows)
            {
                calendarioConteo = new Common.Entities.CalendarioConteo();
                calendarioConteo.clave = Convert.ToString(row.HeaderCell.Tag);
                calendarioConteo.sucursal = Common.Cache.UsuarioLoginCache.sucursalActual;
                calendarioConteo = calendarioConteoModelo.listadoCalendario(calendarioConteo);
                if (calendarioConteo != null)
                {
                    string fc = calendarioConteo.fecha.ToString("yyyy-MM-dd");
                    row.Tag = fc;
                    parametro = calendarioConteo.parametro;
                    //conectar en la fecha contenida
                    fechaParaContar = fc;
                    if (this.cargaInicial)
                        fechaParaContar = validaFechaMenor(fechaParaContar, parametro);

                    if (nombreColumnas.Contains(fechaParaContar))
                    {
                        this.fechaActualConteo[row.Index] = fechaParaContar;
                        elDia = new DateTime(int.Parse(fechaParaContar.Substring(0, 4)), int.Parse(fechaParaContar.Substring(5, 2)), 
                            int.Parse(fechaParaContar.Substring(8, 2)));
                        index = nombreColumnas.IndexOf(elDia.ToString("yyyy-MM-dd"));
                        row.Cells[index].Value = "a";
                        pintarFecha(fechaParaContar, row.Index, index);
                        continue;
                    }

                    //encontrar la teorica que deberia continuar
                    fechaActual = this.fechaActualConteo[row.Index];

                    if (nombreColumnas.Contains(fechaActual))
                    {
                        fechaParaContar = fechaActual;
                        this.fechaActualConteo[row.Index] = fechaParaContar;
                    }
                    else
                    {
                        if (!cargaInicial)
                            fechaParaContar = fechaActual;
                    }

                    if (fechaParaContar == null)
                        //1era semana
                        fechaParaContar = string.Format("{0}-{1}-{2}", row.Tag.ToString().Substring(0, 4), row.Tag.ToString().Substring(5, 2), row.Tag.ToString().Substring(8, 2));

                    elDia = new DateTime(int.Parse(fechaParaContar.Substring(0, 4)), int.Parse(fechaParaContar.Substring(5, 2)), int.Parse(fechaParaContar.Substring(8, 2)));
                    if (!cargaInicial)
                    {
                        if (!subiendoSemanas)
                            elDia = elDia.AddDays(-parametro);
                        else
                            elDia = elDia.AddDays(parametro);
                    }
                    index = nombreColumnas.IndexOf(elDia.ToString("yyyy-MM-dd"));
                    if (index >= 0)
                    {
                        row.Cells[index].Value = "a";
                        if(!cargaInicial)
                            this.fechaActualConteo[row.Index] = elDia.AddDays(subiendoSemanas ? 0 : 0).ToString("yyyy-MM-dd");
                        else
                        this.fechaActualConteo[row.Index] = elDia.ToString("yyyy-MM-dd");

                        pintarFecha(this.fechaActualConteo[row.Index], row.Index, index);
                    }
                }
            }
        }

        private string validaFechaMenor(string fechaInicial, int parametro)
        {
            string fechaDevolver = fechaInicial;
            var elDia = new DateTime(int.Parse(fechaInicial.Substring(0, 4)), int.Parse(fechaInicial.Substring(5, 2)), int.Parse(fechaInicial.Substring(8, 2)));
            var fechaMenor = this.todosLosDias.First();
            if(elDia < fechaMenor)
            {
                elDia = elDia.AddDays(parametro);
                fechaDevolver = validaFechaMenor(elDia.ToString("yyyy-MM-dd"), parametro);
            }
            return fechaDevolver;
        }

        private void cargarEncabezadosFila()
        {
            cargarUbicaciones();
            foreach (var ubicacion in catalogoUbicaciones)
            {
                dgvCalendario.Rows.Add();
                dgvCalendario.Rows[dgvCalendario.Rows.Count - 1].HeaderCell.Value = ubicacion.claveUbicacion ?? "";
                dgvCalendario.Rows[dgvCalendario.Rows.Count - 1].HeaderCell.Tag = ubicacion.claveUbicacion;
                if(ubicacion.claveUbicacion == "A" || ubicacion.claveUbicacion == "B")
                {
                    dgvCalendario.Rows[dgvCalendario.Rows.Count - 1].DefaultCellStyle.BackColor = Color.Goldenrod;
                }
            }
            fechaActualConteo = new string[dgvCalendario.Rows.Count];
        }

        private void llenarFechas(DateTime fechaBase, int dias)
        {
            int index = 0;
            todosLosDias.Clear();
            nombreColumnas.Clear();
            foreach (DataGridViewColumn colCalendario in dgvCalendario.Columns)
            {
                colCalendario.SortMode = DataGridViewColumnSortMode.NotSortable;
                DateTime UnDia = new DateTime(fechaBase.Year, fechaBase.Month, fechaBase.Day).AddDays(index - dias);
                colCalendario.HeaderText = diaDeLaSemanaCadena(UnDia) + " [" + UnDia.ToString("dd/MM/yyyy") + "]";
                colCalendario.Tag = UnDia.ToString("yyyy-MM-dd");
                if (UnDia.ToShortDateString() == DateTime.Now.ToShortDateString())
                    colCalendario.DefaultCellStyle.BackColor = Color.DarkSalmon;
                else
                    colCalendario.DefaultCellStyle.BackColor = Color.White;
                colCalendario.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                colCalendario.DefaultCellStyle.Font = new Font("Webdings", 42);
                todosLosDias.Add(UnDia);
                nombreColumnas.Add(UnDia.ToString("yyyy-MM-dd"));
                index++;
            }
            dgvCalendario.ClearSelection();
        }

        private string diaDeLaSemanaCadena(DateTime fechaBase)
        {
            switch (fechaBase.DayOfWeek)
            {
                case DayOfWeek.Monday:
                    return "Lunes";
                case DayOfWeek.Tuesday:
                    return "Martes";
                case DayOfWeek.Wednesday:
                    return "Miercoles";
                case DayOfWeek.Thursday:
                    return "Jueves";
                case DayOfWeek.Friday:
                    return "Viernes";
                case DayOfWeek.Saturday:
                    return "Sabado";
                case DayOfWeek.Sunday:
                    return "Domingo";
                default:
                    return "DiaDesconocido";
            }
        }

        private void btnCerrar_Click_1(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnMinimizar_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void panelControlBox_MouseMove(object sender, MouseEventArgs e)
        {
            moverVentana();
        }

        private void lblBarraTitulo_MouseMove(object sender, MouseEventArgs e)
        {
            moverVentana();
        }

        private void moverVentana()
        {
            Common.Utils.Utils.ReleaseCapture();
            Common.Utils.Utils.SendMessage(this.Handle, 0x112, 0xf012, 0);
        }

        private void btnSemanaSiguiente_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            siguienteSemana();
            Cursor.Current = Cursors.Default;
        }

        private void siguienteSemana()
        {
            limpiarCalendario();
            llenarFechas(todosLosDias.Last(), -1);
            if (dgvCalendario.Rows.Count > 0)
            {
                buscaCalendarizacion();
            }
        }

        private void limpiarCalendario()
        {
            foreach (DataGridViewCell cell in dgvCalendario.Rows.Cast<DataGridViewRow>().SelectMany(row => row.Cells.Cast<DataGridViewCell>(), (row, cell) => cell))
            {
                    cell.Value = string.Empty;
            }
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnSemanaAnterior_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            semanaAnterior();
            Cursor.Current = Cursors.Default;
        }

        private void semanaAnterior()
        {
            limpiarCalendario();
            llenarFechas(todosLosDias.First(), 7);
            if (dgvCalendario.Rows.Count > 0)
            {
                buscaCalendarizacion();
            }
        }

        private void frmCalendarioConteo_Load(object sender, EventArgs e)
        {
            this.cboParametro.SelectedIndex = 1;
            inicializarDias();
        }

        private void dgvCalendario_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            guardarFechaRevision(e.RowIndex, e.ColumnIndex, Convert.ToString(dgvCalendario.Rows[e.RowIndex].HeaderCell.Tag), dgvCalendario.Columns[e.ColumnIndex].Tag.ToString());
        }

        private void guardarFechaRevision(int fila, int columna, string clave, string fecha)
        {
            string antes;
            long ret = 0;
            calendarioConteo = new Common.Entities.CalendarioConteo();
            if (dgvCalendario.Rows[fila].Tag != null)
            {
                antes = dgvCalendario.Rows[fila].Tag.ToString().Trim();
                if (antes == fecha)
                {
                    return;
                }
                if (antes.Length > 0)
                {
                    if (System.Windows.Forms.MessageBox.Show(string.Format("La fila seleccionada ya contiene [{0}] como fecha de revisión,\n¿Desea reemplazarla por la seleccionada [{1}]?", antes, fecha), this.Text, MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        calendarioConteo.clave = clave;
                        calendarioConteo.sucursal = Common.Cache.UsuarioLoginCache.sucursalActual;
                        ret = calendarioConteoModelo.actualizar(calendarioConteo);
                        if (!(ret > 0))
                        {
                            Common.Cache.Mensajes.alert("No se pudo reemplazar la fecha de revisión.\nFavor de intentar nuevamente", this.Text);
                            return;
                        }
                    }
                    else
                        return;
                }
            }
            calendarioConteo.descripcion = "Calendario de conteo para la zona/producto: " + clave;
            calendarioConteo.clave = clave;
            calendarioConteo.fechaConteo = Convert.ToDateTime(fecha);
            calendarioConteo.fecha = Convert.ToDateTime(fecha);
            calendarioConteo.parametro = int.Parse(this.cboParametro.Text);
            calendarioConteo.fechaRegistro = DateTime.Now;
            calendarioConteo.sucursal = Common.Cache.UsuarioLoginCache.sucursalActual;
            calendarioConteo.estatus = 1;
            ret = calendarioConteoModelo.guardar(calendarioConteo);
            if (ret > 0)
            {
                limpiarContenidoFila(fila);
                this.fechaActualConteo[fila] = fecha;
                dgvCalendario.Rows[fila].Cells[columna].Value = "a";
                dgvCalendario.Rows[fila].Tag = fecha;
                pintarFecha(fecha, fila, columna);
            }
            else
            {
                Common.Cache.Mensajes.alert("No se pudo registrar la fecha de revisión.\nFavor de intentar nuevamente", this.Text);
            }
        }

        private void limpiarContenidoFila(int indexFila)
        {
            foreach (DataGridViewCell item in dgvCalendario.Rows[indexFila].Cells)
                item.Value = string.Empty;
        }

        private void pintarFecha(string fecha, int fila, int columna)
        {
            int elNumero = int.Parse(fecha.Replace("-", ""));
            int hoy = int.Parse(DateTime.Now.ToString("yyyyMMdd"));
            if (elNumero < hoy)
                dgvCalendario.Rows[fila].Cells[columna].Style.ForeColor = Color.Red;
            if (elNumero == hoy)
                dgvCalendario.Rows[fila].Cells[columna].Style.ForeColor = Color.Orange;
            if (elNumero > hoy)
                dgvCalendario.Rows[fila].Cells[columna].Style.ForeColor = Color.Green;
        }

        private void dgvCalendario_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                dgvCalendario.ClearSelection();
                claveUbicacion = "";
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
                {
                    dgvCalendario.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected = true;
                    claveUbicacion = Convert.ToString(dgvCalendario.Rows[e.RowIndex].HeaderCell.Tag).Trim();
                    subMenuConteo.Show(new Point(Cursor.Position.X, Cursor.Position.Y));
                }
            }
        }

        private void obtenerFormatoDeConteoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.generarFormatoConteo(false, false);
        }

        private void obtenerFormatoDeConteoConExistenciaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.generarFormatoConteo(true, false);
        }

        private void obtenerFormatoConProductosReferenciadosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.generarFormatoConteo(false, true);
        }

        private void obtenerFormatoConProductosReferenciadosYExistenciaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.generarFormatoConteo(true, true);
        }

        private void generarFormatoConteo(bool muestraExistencia, bool mostrarProductosReferenciados)
        {
            string nombreTemporal = "";
            if (claveUbicacion.Trim().Length == 0)
            {
                MessageBox.Show("No se ha seleccionado una Zona Válida", this.Text);
                return;
            }

            if(dgvCalendario.SelectedCells[0].Value == null)
            {
                MessageBox.Show("La zona seleccionada no contiene una fecha programada de conteo.\nFavor de validar", this.Text);
                return;
            }

            reporte = new Common.Entities.Reporte { sucursal = new Common.Entities.Sucursal(), ubicacion = new Common.Entities.Ubicacion() };
            reporte.muestraExistencia = muestraExistencia;
            reporte.mostrarProductosReferenciados = mostrarProductosReferenciados;
            reporte.sucursal.idSucursal = Common.Cache.UsuarioLoginCache.sucursalActual.idSucursal;
            reporte.ubicacion.claveUbicacion = claveUbicacion;
            if(mostrarProductosReferenciados)
            {
                nombreTemporal = "FormatoConteoZona[" + claveUbicacion + "]_Referenciados";
            }
            else
            {
                nombreTemporal = "FormatoConteoZona[" + claveUbicacion + "]";
            }

            Cursor.Current = Cursors.WaitCursor;
            Common.Objetos.ReporteDTO ret = reporteModelo.reporteGenerico(reporte);
            if (ret != null && ret.reporte != null && ret.reporte.Rows.Count > 0)
            {
                Cursor.Current = Cursors.WaitCursor;

                if(claveUbicacion.Split('-').Length == 4)
                {
                    claveUbicacion = string.Join("-", claveUbicacion.Split('-').Take(3).ToArray());
                }

                string tituloHoja = (claveUbicacion == "A" || claveUbicacion == "B") ? "Conteo para los Productos " + claveUbicacion : "Conteo para la zona " + claveUbicacion;
                if(nombreTemporal.Contains("_Referenciados"))
                {
                    tituloHoja += "_Referenciados";
                }
                Common.Utils.Utils.ObtenerFormatoConteo(ret.reporte, nombreTemporal, tituloHoja);
                Cursor.Current = Cursors.Default;
            }
            else
                MessageBox.Show("La informacion proporcionada no arrojó información", this.Text);
            Cursor.Current = Cursors.Default;
        }

        private DataGridView dgvCalendario;
        private FlowLayoutPanel layoutBotones;
        private Button btnSemanaAnterior;
        private Button btnSemanaSiguiente;
        private Button btnAceptar;
        private DataGridViewTextBoxColumn colLunes;
        private DataGridViewTextBoxColumn colMartes;
        private DataGridViewTextBoxColumn colMiercoles;
        private DataGridViewTextBoxColumn colJueves;
        private DataGridViewTextBoxColumn colViernes;
        private DataGridViewTextBoxColumn colSabado;
        private DataGridViewTextBoxColumn colDomingo;
        private Panel panelParametro;
        private ComboBox cboParametro;
        private Label lblParametro;
        private ContextMenuStrip subMenuConteo;
        private ToolStripMenuItem obtenerFormatoDeConteoToolStripMenuItem;
        private ToolStripMenuItem obtenerFormatoDeConteoConExistenciaToolStripMenuItem;
        private ToolStripMenuItem obtenerFormatoConProductosReferenciadosToolStripMenuItem;
        private ToolStripMenuItem obtenerFormatoConProductosReferenciadosYExistenciaToolStripMenuItem;
    }
}
