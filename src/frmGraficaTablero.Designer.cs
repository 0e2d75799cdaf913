namespace Presentation.Formularios
{
    partial class frmGraficaTablero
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

        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            this.chartPedidos = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.flowFiltros = new System.Windows.Forms.FlowLayoutPanel();
            this.lblPeriodo = new System.Windows.Forms.Label();
            this.cboPeriodo = new System.Windows.Forms.ComboBox();
            this.lblElemento = new System.Windows.Forms.Label();
            this.cboElemento = new System.Windows.Forms.ComboBox();
            this.btnRefrescar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.chartPedidos)).BeginInit();
            this.flowFiltros.SuspendLayout();
            this.SuspendLayout();
            // 
            // chartPedidos
            // 
            chartArea1.Name = "ChartArea1";
            this.chartPedidos.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            legend1.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Bottom;
            this.chartPedidos.Legends.Add(legend1);
            this.chartPedidos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartPedidos.Name = "chartPedidos";
            this.chartPedidos.TabIndex = 1;
            // 
            // flowFiltros
            // 
            this.flowFiltros.Controls.Add(this.lblPeriodo);
            this.flowFiltros.Controls.Add(this.cboPeriodo);
            this.flowFiltros.Controls.Add(this.lblElemento);
            this.flowFiltros.Controls.Add(this.cboElemento);
            this.flowFiltros.Controls.Add(this.btnRefrescar);
            this.flowFiltros.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowFiltros.Name = "flowFiltros";
            this.flowFiltros.Size = new System.Drawing.Size(1000, 40);
            this.flowFiltros.TabIndex = 0;
            // 
            // lblPeriodo
            // 
            this.lblPeriodo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.lblPeriodo.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.lblPeriodo.Name = "lblPeriodo";
            this.lblPeriodo.AutoSize = true;
            this.lblPeriodo.Text = "Periodo";
            // 
            // cboPeriodo
            // 
            this.cboPeriodo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.cboPeriodo.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.cboPeriodo.Name = "cboPeriodo";
            this.cboPeriodo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPeriodo.Size = new System.Drawing.Size(200, 24);
            // 
            // lblElemento
            // 
            this.lblElemento.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.lblElemento.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.lblElemento.Name = "lblElemento";
            this.lblElemento.AutoSize = true;
            this.lblElemento.Text = "Elemento";
            // 
            // cboElemento
            // 
            this.cboElemento.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.cboElemento.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.cboElemento.Name = "cboElemento";
            this.cboElemento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboElemento.Size = new System.Drawing.Size(200, 24);
            // 
            // btnRefrescar
            // 
            this.btnRefrescar.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.btnRefrescar.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.btnRefrescar.Name = "btnRefrescar";
            this.btnRefrescar.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.btnRefrescar.Size = new System.Drawing.Size(110, 34);
            this.btnRefrescar.Text = "Refrescar";
            this.btnRefrescar.UseVisualStyleBackColor = true;
            this.btnRefrescar.Click += new System.EventHandler(this.btnRefrescar_Click);
            // 
            // frmGraficaTablero
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1000, 560);
            this.Controls.Add(this.chartPedidos);
            this.Controls.Add(this.flowFiltros);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "frmGraficaTablero";
            this.Text = "Dashboard";
            this.Load += new System.EventHandler(this.frmGraficaTablero_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmGraficaTablero_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.chartPedidos)).EndInit();
            this.flowFiltros.ResumeLayout(false);
            this.flowFiltros.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataVisualization.Charting.Chart chartPedidos;
        private System.Windows.Forms.FlowLayoutPanel flowFiltros;
        private System.Windows.Forms.Label lblPeriodo;
        private System.Windows.Forms.ComboBox cboPeriodo;
        private System.Windows.Forms.Label lblElemento;
        private System.Windows.Forms.ComboBox cboElemento;
        private System.Windows.Forms.Button btnRefrescar;
    }
}
