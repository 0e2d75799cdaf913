namespace Presentation.Formularios
{
    partial class frmGraficaPendientesEntregados
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGraficaPendientesEntregados));
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.layoutBotones = new System.Windows.Forms.FlowLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblFechaFin = new System.Windows.Forms.Label();
            this.dtFechaFin = new System.Windows.Forms.DateTimePicker();
            this.lblFechaInicio = new System.Windows.Forms.Label();
            this.dtFechaInicio = new System.Windows.Forms.DateTimePicker();
            this.btnGraficar = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rFrentes = new System.Windows.Forms.RadioButton();
            this.rLocales = new System.Windows.Forms.RadioButton();
            this.rAmbos = new System.Windows.Forms.RadioButton();
            this.panelGraficas = new System.Windows.Forms.TableLayoutPanel();
            this.panelEncabezado1 = new System.Windows.Forms.Panel();
            this.graficaLocales = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.panelElementosSucursal = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panelEncabezado2 = new System.Windows.Forms.Panel();
            this.graficaFrentes = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.panelFooter = new System.Windows.Forms.Panel();
            this.panelTipoFrentes = new System.Windows.Forms.Panel();
            this.rFrentesEnviados = new System.Windows.Forms.RadioButton();
            this.rFrentesRecibidos = new System.Windows.Forms.RadioButton();
            this.lblSucursal = new System.Windows.Forms.Label();
            this.cboSucursal = new System.Windows.Forms.ComboBox();
            this.layoutBotones.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelGraficas.SuspendLayout();
            this.panelEncabezado1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.graficaLocales)).BeginInit();
            this.panelEncabezado2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.graficaFrentes)).BeginInit();
            this.panelTipoFrentes.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutBotones
            // 
            this.layoutBotones.Controls.Add(this.panel2);
            this.layoutBotones.Controls.Add(this.btnGraficar);
            this.layoutBotones.Controls.Add(this.panel1);
            this.layoutBotones.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutBotones.Location = new System.Drawing.Point(0, 0);
            this.layoutBotones.Name = "layoutBotones";
            this.layoutBotones.Size = new System.Drawing.Size(1211, 45);
            this.layoutBotones.TabIndex = 34;
            this.layoutBotones.TabStop = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cboSucursal);
            this.panel2.Controls.Add(this.lblSucursal);
            this.panel2.Controls.Add(this.lblFechaFin);
            this.panel2.Controls.Add(this.dtFechaFin);
            this.panel2.Controls.Add(this.lblFechaInicio);
            this.panel2.Controls.Add(this.dtFechaInicio);
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(638, 38);
            this.panel2.TabIndex = 154;
            // 
            // lblFechaFin
            // 
            this.lblFechaFin.AutoSize = true;
            this.lblFechaFin.BackColor = System.Drawing.Color.Transparent;
            this.lblFechaFin.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFechaFin.Location = new System.Drawing.Point(189, 9);
            this.lblFechaFin.Name = "lblFechaFin";
            this.lblFechaFin.Size = new System.Drawing.Size(69, 20);
            this.lblFechaFin.TabIndex = 127;
            this.lblFechaFin.Text = "F. Final";
            // 
            // dtFechaFin
            // 
            this.dtFechaFin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dtFechaFin.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.dtFechaFin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtFechaFin.Location = new System.Drawing.Point(264, 7);
            this.dtFechaFin.Name = "dtFechaFin";
            this.dtFechaFin.Size = new System.Drawing.Size(98, 24);
            this.dtFechaFin.TabIndex = 128;
            this.dtFechaFin.TabStop = false;
            this.dtFechaFin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtFechaInicio_KeyDown);
            // 
            // lblFechaInicio
            // 
            this.lblFechaInicio.AutoSize = true;
            this.lblFechaInicio.BackColor = System.Drawing.Color.Transparent;
            this.lblFechaInicio.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFechaInicio.Location = new System.Drawing.Point(6, 9);
            this.lblFechaInicio.Name = "lblFechaInicio";
            this.lblFechaInicio.Size = new System.Drawing.Size(73, 20);
            this.lblFechaInicio.TabIndex = 125;
            this.lblFechaInicio.Text = "F. Inicio";
            // 
            // dtFechaInicio
            // 
            this.dtFechaInicio.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dtFechaInicio.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.dtFechaInicio.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtFechaInicio.Location = new System.Drawing.Point(85, 7);
            this.dtFechaInicio.Name = "dtFechaInicio";
            this.dtFechaInicio.Size = new System.Drawing.Size(98, 24);
            this.dtFechaInicio.TabIndex = 126;
            this.dtFechaInicio.TabStop = false;
            this.dtFechaInicio.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtFechaInicio_KeyDown);
            // 
            // btnGraficar
            // 
            this.btnGraficar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGraficar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnGraficar.Image = ((System.Drawing.Image)(resources.GetObject("btnGraficar.Image")));
            this.btnGraficar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGraficar.Location = new System.Drawing.Point(647, 3);
            this.btnGraficar.Name = "btnGraficar";
            this.btnGraficar.Size = new System.Drawing.Size(36, 39);
            this.btnGraficar.TabIndex = 31;
            this.btnGraficar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGraficar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnGraficar.UseVisualStyleBackColor = true;
            this.btnGraficar.Click += new System.EventHandler(this.btnGraficar_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rFrentes);
            this.panel1.Controls.Add(this.rLocales);
            this.panel1.Controls.Add(this.rAmbos);
            this.panel1.Location = new System.Drawing.Point(689, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(465, 39);
            this.panel1.TabIndex = 155;
            // 
            // rFrentes
            // 
            this.rFrentes.AutoSize = true;
            this.rFrentes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rFrentes.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.rFrentes.Location = new System.Drawing.Point(171, 9);
            this.rFrentes.Name = "rFrentes";
            this.rFrentes.Size = new System.Drawing.Size(74, 21);
            this.rFrentes.TabIndex = 2;
            this.rFrentes.Text = "Frentes";
            this.rFrentes.UseVisualStyleBackColor = true;
            this.rFrentes.CheckedChanged += new System.EventHandler(this.rFrentes_CheckedChanged);
            // 
            // rLocales
            // 
            this.rLocales.AutoSize = true;
            this.rLocales.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rLocales.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.rLocales.Location = new System.Drawing.Point(86, 9);
            this.rLocales.Name = "rLocales";
            this.rLocales.Size = new System.Drawing.Size(75, 21);
            this.rLocales.TabIndex = 1;
            this.rLocales.Text = "Locales";
            this.rLocales.UseVisualStyleBackColor = true;
            this.rLocales.CheckedChanged += new System.EventHandler(this.rLocales_CheckedChanged);
            // 
            // rAmbos
            // 
            this.rAmbos.AutoSize = true;
            this.rAmbos.Checked = true;
            this.rAmbos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rAmbos.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.rAmbos.Location = new System.Drawing.Point(7, 9);
            this.rAmbos.Name = "rAmbos";
            this.rAmbos.Size = new System.Drawing.Size(69, 21);
            this.rAmbos.TabIndex = 0;
            this.rAmbos.TabStop = true;
            this.rAmbos.Text = "Ambas";
            this.rAmbos.UseVisualStyleBackColor = true;
            this.rAmbos.CheckedChanged += new System.EventHandler(this.rAmbos_CheckedChanged);
            // 
            // panelGraficas
            // 
            this.panelGraficas.ColumnCount = 2;
            this.panelGraficas.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.panelGraficas.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.panelGraficas.Controls.Add(this.panelEncabezado1, 0, 0);
            this.panelGraficas.Controls.Add(this.panelEncabezado2, 1, 0);
            this.panelGraficas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGraficas.Location = new System.Drawing.Point(0, 45);
            this.panelGraficas.Name = "panelGraficas";
            this.panelGraficas.RowCount = 1;
            this.panelGraficas.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelGraficas.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.panelGraficas.Size = new System.Drawing.Size(1211, 615);
            this.panelGraficas.TabIndex = 35;
            // 
            // panelEncabezado1
            // 
            this.panelEncabezado1.Controls.Add(this.graficaLocales);
            this.panelEncabezado1.Controls.Add(this.panelElementosSucursal);
            this.panelEncabezado1.Controls.Add(this.panel3);
            this.panelEncabezado1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEncabezado1.Location = new System.Drawing.Point(10, 10);
            this.panelEncabezado1.Margin = new System.Windows.Forms.Padding(10);
            this.panelEncabezado1.Name = "panelEncabezado1";
            this.panelEncabezado1.Size = new System.Drawing.Size(585, 595);
            this.panelEncabezado1.TabIndex = 0;
            // 
            // graficaLocales
            // 
            chartArea1.Name = "ChartArea1";
            this.graficaLocales.ChartAreas.Add(chartArea1);
            this.graficaLocales.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graficaLocales.Location = new System.Drawing.Point(0, 36);
            this.graficaLocales.Name = "graficaLocales";
            series1.ChartArea = "ChartArea1";
            series1.Name = "Series1";
            this.graficaLocales.Series.Add(series1);
            this.graficaLocales.Size = new System.Drawing.Size(585, 519);
            this.graficaLocales.TabIndex = 33;
            this.graficaLocales.Text = "chart1";
            // 
            // panelElementosSucursal
            // 
            this.panelElementosSucursal.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panelElementosSucursal.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelElementosSucursal.Location = new System.Drawing.Point(0, 0);
            this.panelElementosSucursal.Name = "panelElementosSucursal";
            this.panelElementosSucursal.Size = new System.Drawing.Size(585, 36);
            this.panelElementosSucursal.TabIndex = 38;
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 555);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(585, 40);
            this.panel3.TabIndex = 37;
            // 
            // panelEncabezado2
            // 
            this.panelEncabezado2.Controls.Add(this.graficaFrentes);
            this.panelEncabezado2.Controls.Add(this.panelFooter);
            this.panelEncabezado2.Controls.Add(this.panelTipoFrentes);
            this.panelEncabezado2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEncabezado2.Location = new System.Drawing.Point(615, 10);
            this.panelEncabezado2.Margin = new System.Windows.Forms.Padding(10);
            this.panelEncabezado2.Name = "panelEncabezado2";
            this.panelEncabezado2.Size = new System.Drawing.Size(586, 595);
            this.panelEncabezado2.TabIndex = 1;
            // 
            // graficaFrentes
            // 
            chartArea2.Name = "ChartArea1";
            this.graficaFrentes.ChartAreas.Add(chartArea2);
            this.graficaFrentes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graficaFrentes.Location = new System.Drawing.Point(0, 36);
            this.graficaFrentes.Name = "graficaFrentes";
            series2.ChartArea = "ChartArea1";
            series2.Name = "Series1";
            this.graficaFrentes.Series.Add(series2);
            this.graficaFrentes.Size = new System.Drawing.Size(586, 519);
            this.graficaFrentes.TabIndex = 34;
            this.graficaFrentes.Text = "chart2";
            // 
            // panelFooter
            // 
            this.panelFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelFooter.Location = new System.Drawing.Point(0, 555);
            this.panelFooter.Name = "panelFooter";
            this.panelFooter.Size = new System.Drawing.Size(586, 40);
            this.panelFooter.TabIndex = 36;
            // 
            // panelTipoFrentes
            // 
            this.panelTipoFrentes.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panelTipoFrentes.Controls.Add(this.rFrentesEnviados);
            this.panelTipoFrentes.Controls.Add(this.rFrentesRecibidos);
            this.panelTipoFrentes.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTipoFrentes.Location = new System.Drawing.Point(0, 0);
            this.panelTipoFrentes.Name = "panelTipoFrentes";
            this.panelTipoFrentes.Size = new System.Drawing.Size(586, 36);
            this.panelTipoFrentes.TabIndex = 35;
            // 
            // rFrentesEnviados
            // 
            this.rFrentesEnviados.AutoSize = true;
            this.rFrentesEnviados.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rFrentesEnviados.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.rFrentesEnviados.Location = new System.Drawing.Point(293, 8);
            this.rFrentesEnviados.Name = "rFrentesEnviados";
            this.rFrentesEnviados.Size = new System.Drawing.Size(135, 21);
            this.rFrentesEnviados.TabIndex = 4;
            this.rFrentesEnviados.Text = "Frentes enviados";
            this.rFrentesEnviados.UseVisualStyleBackColor = true;
            this.rFrentesEnviados.CheckedChanged += new System.EventHandler(this.rFrentesEnviados_CheckedChanged);
            // 
            // rFrentesRecibidos
            // 
            this.rFrentesRecibidos.AutoSize = true;
            this.rFrentesRecibidos.Checked = true;
            this.rFrentesRecibidos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rFrentesRecibidos.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.rFrentesRecibidos.Location = new System.Drawing.Point(128, 8);
            this.rFrentesRecibidos.Name = "rFrentesRecibidos";
            this.rFrentesRecibidos.Size = new System.Drawing.Size(140, 21);
            this.rFrentesRecibidos.TabIndex = 3;
            this.rFrentesRecibidos.TabStop = true;
            this.rFrentesRecibidos.Text = "Frentes Recibidos";
            this.rFrentesRecibidos.UseVisualStyleBackColor = true;
            this.rFrentesRecibidos.CheckedChanged += new System.EventHandler(this.rFrentesEnviados_CheckedChanged);
            // 
            // lblSucursal
            // 
            this.lblSucursal.AutoSize = true;
            this.lblSucursal.BackColor = System.Drawing.Color.Transparent;
            this.lblSucursal.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSucursal.Location = new System.Drawing.Point(368, 9);
            this.lblSucursal.Name = "lblSucursal";
            this.lblSucursal.Size = new System.Drawing.Size(79, 20);
            this.lblSucursal.TabIndex = 129;
            this.lblSucursal.Text = "Sucursal";
            this.lblSucursal.Visible = false;
            // 
            // cboSucursal
            // 
            this.cboSucursal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSucursal.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboSucursal.FormattingEnabled = true;
            this.cboSucursal.Location = new System.Drawing.Point(453, 7);
            this.cboSucursal.Name = "cboSucursal";
            this.cboSucursal.Size = new System.Drawing.Size(172, 24);
            this.cboSucursal.TabIndex = 130;
            this.cboSucursal.Visible = false;
            // 
            // frmGraficaPendientesEntregados
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1211, 660);
            this.Controls.Add(this.panelGraficas);
            this.Controls.Add(this.layoutBotones);
            this.Name = "frmGraficaPendientesEntregados";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Seguimiento a Pedidos";
            this.Load += new System.EventHandler(this.frmGraficaPendientesEntregados_Load);
            this.layoutBotones.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelGraficas.ResumeLayout(false);
            this.panelEncabezado1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.graficaLocales)).EndInit();
            this.panelEncabezado2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.graficaFrentes)).EndInit();
            this.panelTipoFrentes.ResumeLayout(false);
            this.panelTipoFrentes.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel layoutBotones;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblFechaInicio;
        private System.Windows.Forms.DateTimePicker dtFechaInicio;
        private System.Windows.Forms.Button btnGraficar;
        private System.Windows.Forms.TableLayoutPanel panelGraficas;
        private System.Windows.Forms.Panel panelEncabezado1;
        private System.Windows.Forms.DataVisualization.Charting.Chart graficaLocales;
        private System.Windows.Forms.Label lblFechaFin;
        private System.Windows.Forms.DateTimePicker dtFechaFin;
        private System.Windows.Forms.Panel panelEncabezado2;
        private System.Windows.Forms.DataVisualization.Charting.Chart graficaFrentes;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rAmbos;
        private System.Windows.Forms.RadioButton rFrentes;
        private System.Windows.Forms.RadioButton rLocales;
        private System.Windows.Forms.Panel panelTipoFrentes;
        private System.Windows.Forms.RadioButton rFrentesEnviados;
        private System.Windows.Forms.RadioButton rFrentesRecibidos;
        private System.Windows.Forms.Panel panelFooter;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panelElementosSucursal;
        private System.Windows.Forms.Label lblSucursal;
        private System.Windows.Forms.ComboBox cboSucursal;
    }
}
