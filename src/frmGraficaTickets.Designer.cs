namespace Presentation.Formularios
{
    partial class frmGraficaTickets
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
            this.chartTickets = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.flowFiltros = new System.Windows.Forms.FlowLayoutPanel();
            this.lblFecha = new System.Windows.Forms.Label();
            this.txtFecha = new System.Windows.Forms.DateTimePicker();
            this.btnRefrescar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.chartTickets)).BeginInit();
            this.flowFiltros.SuspendLayout();
            this.SuspendLayout();
            // 
            // chartTickets
            // 
            chartArea1.Name = "ChartArea1";
            this.chartTickets.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            legend1.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Bottom;
            this.chartTickets.Legends.Add(legend1);
            this.chartTickets.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartTickets.Name = "chartTickets";
            this.chartTickets.TabIndex = 1;
            // 
            // flowFiltros
            // 
            this.flowFiltros.Controls.Add(this.lblFecha);
            this.flowFiltros.Controls.Add(this.txtFecha);
            this.flowFiltros.Controls.Add(this.btnRefrescar);
            this.flowFiltros.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowFiltros.Name = "flowFiltros";
            this.flowFiltros.Size = new System.Drawing.Size(1000, 40);
            this.flowFiltros.TabIndex = 0;
            // 
            // lblFecha
            // 
            this.lblFecha.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.lblFecha.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.lblFecha.Name = "lblFecha";
            this.lblFecha.AutoSize = true;
            this.lblFecha.Text = "Fecha";
            // 
            // txtFecha
            // 
            this.txtFecha.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.txtFecha.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.txtFecha.Name = "txtFecha";
            this.txtFecha.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtFecha.Size = new System.Drawing.Size(110, 24);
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
            // frmGraficaTickets
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1000, 560);
            this.Controls.Add(this.chartTickets);
            this.Controls.Add(this.flowFiltros);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "frmGraficaTickets";
            this.Text = "Dashboard Tickets";
            this.Load += new System.EventHandler(this.frmGraficaTickets_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmGraficaTickets_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.chartTickets)).EndInit();
            this.flowFiltros.ResumeLayout(false);
            this.flowFiltros.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataVisualization.Charting.Chart chartTickets;
        private System.Windows.Forms.FlowLayoutPanel flowFiltros;
        private System.Windows.Forms.Label lblFecha;
        private System.Windows.Forms.DateTimePicker txtFecha;
        private System.Windows.Forms.Button btnRefrescar;
    }
}
