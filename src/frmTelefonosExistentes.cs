/*
 * Lists records that match a phone number. The caller passes a table with telefono, celular,
 * cliente and domicilio columns, the number shown in the title, and an owner window.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public class frmTelefonosExistentes : Form
    {
        private DataGridView dgvDocumentos;
        private DataGridViewTextBoxColumn colTelefono;
        private DataGridViewTextBoxColumn colCelular;
        private DataGridViewTextBoxColumn colCliente;
        private DataGridViewTextBoxColumn colDomicilio;
        private IContainer components = null;

        public frmTelefonosExistentes()
        {
            InitializeComponent();
        }
        /// <summary>
        /// ShowDialog blocks until the window closes, so the title and data source must be set
        /// before it.
        /// </summary>
        public void inicializar(DataTable informacion, String telefono, IWin32Window owner)
        {
            Text = "Coincidencias para el teléfono " +  telefono;
            dgvDocumentos.DataSource = informacion;
            ShowDialog(owner);
        }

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
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmTelefonosExistentes));
            this.dgvDocumentos = new DataGridView();
            this.colTelefono = new DataGridViewTextBoxColumn();
            this.colCelular = new DataGridViewTextBoxColumn();
            this.colCliente = new DataGridViewTextBoxColumn();
            this.colDomicilio = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.dgvDocumentos)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvDocumentos
            // 
            this.dgvDocumentos.AllowUserToAddRows = false;
            this.dgvDocumentos.AllowUserToDeleteRows = false;
            this.dgvDocumentos.AllowUserToResizeColumns = false;
            this.dgvDocumentos.AllowUserToResizeRows = false;
            this.dgvDocumentos.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.dgvDocumentos.BackgroundColor = Color.Silver;
            this.dgvDocumentos.BorderStyle = BorderStyle.None;
            this.dgvDocumentos.CellBorderStyle = DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.HotTrack;
            dataGridViewCellStyle1.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = Color.White;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dgvDocumentos.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvDocumentos.ColumnHeadersHeight = 35;
            this.dgvDocumentos.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvDocumentos.Columns.AddRange(new DataGridViewColumn[] {
            this.colTelefono,
            this.colCelular,
            this.colCliente,
            this.colDomicilio});
            this.dgvDocumentos.EnableHeadersVisualStyles = false;
            this.dgvDocumentos.Location = new Point(9, 12);
            this.dgvDocumentos.MultiSelect = false;
            this.dgvDocumentos.Name = "dgvDocumentos";
            this.dgvDocumentos.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.dgvDocumentos.RowHeadersVisible = false;
            dataGridViewCellStyle2.BackColor = Color.Silver;
            dataGridViewCellStyle2.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = Color.CadetBlue;
            dataGridViewCellStyle2.SelectionForeColor = Color.White;
            this.dgvDocumentos.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvDocumentos.RowTemplate.Height = 24;
            this.dgvDocumentos.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvDocumentos.Size = new Size(834, 279);
            this.dgvDocumentos.TabIndex = 25;
            this.dgvDocumentos.TabStop = false;
            // 
            // colTelefono
            // 
            this.colTelefono.DataPropertyName = "telefono";
            this.colTelefono.HeaderText = "Teléfono";
            this.colTelefono.Name = "colTelefono";
            this.colTelefono.ReadOnly = true;
            this.colTelefono.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colCelular
            // 
            this.colCelular.DataPropertyName = "celular";
            this.colCelular.HeaderText = "Teléfono 2";
            this.colCelular.Name = "colCelular";
            this.colCelular.ReadOnly = true;
            // 
            // colCliente
            // 
            this.colCliente.DataPropertyName = "cliente";
            this.colCliente.HeaderText = "Cliente";
            this.colCliente.Name = "colCliente";
            this.colCliente.ReadOnly = true;
            this.colCliente.Width = 260;
            // 
            // colDomicilio
            // 
            this.colDomicilio.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colDomicilio.DataPropertyName = "domicilio";
            this.colDomicilio.HeaderText = "Domicilio";
            this.colDomicilio.Name = "colDomicilio";
            this.colDomicilio.ReadOnly = true;
            // 
            // frmTelefonosExistentes
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(855, 303);
            this.Controls.Add(this.dgvDocumentos);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTelefonosExistentes";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            ((ISupportInitialize)(this.dgvDocumentos)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
