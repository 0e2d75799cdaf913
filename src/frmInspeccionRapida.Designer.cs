using Presentation.Properties;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmInspeccionRapida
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInspeccionRapida));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.layoutBotones = new System.Windows.Forms.FlowLayoutPanel();
            this.panelFolio = new System.Windows.Forms.Panel();
            this.lblFolio = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblUsuarioCreacion = new System.Windows.Forms.Label();
            this.lblFechaCreacion = new System.Windows.Forms.Label();
            this.panelEstatus = new System.Windows.Forms.Panel();
            this.lblEstatus = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnSiguiente = new System.Windows.Forms.Button();
            this.btnAnterior = new System.Windows.Forms.Button();
            this.wizardServicioRapido = new Presentation.Formularios.WizardControl();
            this.tabRevision = new System.Windows.Forms.TabPage();
            this.btnGuardarRevision = new System.Windows.Forms.Button();
            this.btnAgregarFalla = new System.Windows.Forms.Button();
            this.dgvFallas = new System.Windows.Forms.DataGridView();
            this.colIdOrdenTallerFalla = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCodigoFalla = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescripcionFalla = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEstatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colComentarios = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cboSubFalla = new System.Windows.Forms.ComboBox();
            this.cboFallaGeneral = new System.Windows.Forms.ComboBox();
            this.lblComponente = new System.Windows.Forms.Label();
            this.lblFalla = new System.Windows.Forms.Label();
            this.lblDiagnosticRapido = new System.Windows.Forms.Label();
            this.txtDiagnosticoRapido = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtFallaReportada = new System.Windows.Forms.TextBox();
            this.cboLugarRevision = new System.Windows.Forms.ComboBox();
            this.lblLugarRevision = new System.Windows.Forms.Label();
            this.cboMecanico = new System.Windows.Forms.ComboBox();
            this.lblMecanico = new System.Windows.Forms.Label();
            this.cboChofer = new System.Windows.Forms.ComboBox();
            this.lblChofer = new System.Windows.Forms.Label();
            this.txtNombre = new System.Windows.Forms.TextBox();
            this.txtCodigoInterno = new System.Windows.Forms.TextBox();
            this.lblNumeroUnidad = new System.Windows.Forms.Label();
            this.tabAjuste = new System.Windows.Forms.TabPage();
            this.btnGuardarAjuste = new System.Windows.Forms.Button();
            this.lblComentarios = new System.Windows.Forms.Label();
            this.txtComentarios = new System.Windows.Forms.TextBox();
            this.cboClasificacion = new System.Windows.Forms.ComboBox();
            this.lblClasificacion = new System.Windows.Forms.Label();
            this.txtTiempoAtencion = new System.Windows.Forms.TextBox();
            this.lblTiempoAtencion = new System.Windows.Forms.Label();
            this.cboEstatusUnidad = new System.Windows.Forms.ComboBox();
            this.lblEstatusUnidad = new System.Windows.Forms.Label();
            this.panelTipoFalla = new System.Windows.Forms.Panel();
            this.dgvMaterialUtilizado = new System.Windows.Forms.DataGridView();
            this.colIdRefaccion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCodigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescripcion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCantidad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCantidadAnteriror = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colConsiderar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblRefaccionesUsadas = new System.Windows.Forms.Label();
            this.chkSeUsaronRefacciones = new System.Windows.Forms.CheckBox();
            this.lblAccionRealizada = new System.Windows.Forms.Label();
            this.txtAccionRealizada = new System.Windows.Forms.TextBox();
            this.tabFinal = new System.Windows.Forms.TabPage();
            this.btnGenerarOrden = new System.Windows.Forms.Button();
            this.btnGuardarFinal = new System.Windows.Forms.Button();
            this.txtFallaResumen = new System.Windows.Forms.TextBox();
            this.lblFallaResumen = new System.Windows.Forms.Label();
            this.txtClasificacionTrabajo = new System.Windows.Forms.TextBox();
            this.lblClasificacionTrabajo = new System.Windows.Forms.Label();
            this.txtMecanico = new System.Windows.Forms.TextBox();
            this.lblMecanicoResumen = new System.Windows.Forms.Label();
            this.txtTiempo = new System.Windows.Forms.TextBox();
            this.lblTiempo = new System.Windows.Forms.Label();
            this.txtRefacciones = new System.Windows.Forms.TextBox();
            this.lblRefacciones = new System.Windows.Forms.Label();
            this.txtTrabajoRealizado = new System.Windows.Forms.TextBox();
            this.lblTrabajoRealizado = new System.Windows.Forms.Label();
            this.txtEstadoUnidad = new System.Windows.Forms.TextBox();
            this.lblEstadoUnidad = new System.Windows.Forms.Label();
            this.pbEstatus = new System.Windows.Forms.PictureBox();
            this.layoutBotones.SuspendLayout();
            this.panelFolio.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelEstatus.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.wizardServicioRapido.SuspendLayout();
            this.tabRevision.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFallas)).BeginInit();
            this.tabAjuste.SuspendLayout();
            this.panelTipoFalla.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaterialUtilizado)).BeginInit();
            this.tabFinal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbEstatus)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutBotones
            // 
            this.layoutBotones.Controls.Add(this.panelFolio);
            this.layoutBotones.Controls.Add(this.panel1);
            this.layoutBotones.Controls.Add(this.panelEstatus);
            this.layoutBotones.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutBotones.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.layoutBotones.Location = new System.Drawing.Point(0, 0);
            this.layoutBotones.Name = "layoutBotones";
            this.layoutBotones.Size = new System.Drawing.Size(573, 45);
            this.layoutBotones.TabIndex = 0;
            this.layoutBotones.TabStop = true;
            // 
            // panelFolio
            // 
            this.panelFolio.Controls.Add(this.lblFolio);
            this.panelFolio.Location = new System.Drawing.Point(481, 3);
            this.panelFolio.Name = "panelFolio";
            this.panelFolio.Size = new System.Drawing.Size(89, 39);
            this.panelFolio.TabIndex = 138;
            // 
            // lblFolio
            // 
            this.lblFolio.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lblFolio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFolio.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lblFolio.Location = new System.Drawing.Point(0, 0);
            this.lblFolio.Name = "lblFolio";
            this.lblFolio.Size = new System.Drawing.Size(89, 39);
            this.lblFolio.TabIndex = 149;
            this.lblFolio.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblUsuarioCreacion);
            this.panel1.Controls.Add(this.lblFechaCreacion);
            this.panel1.Location = new System.Drawing.Point(159, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(316, 39);
            this.panel1.TabIndex = 137;
            // 
            // lblUsuarioCreacion
            // 
            this.lblUsuarioCreacion.BackColor = System.Drawing.SystemColors.Control;
            this.lblUsuarioCreacion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblUsuarioCreacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lblUsuarioCreacion.Location = new System.Drawing.Point(7, 8);
            this.lblUsuarioCreacion.Name = "lblUsuarioCreacion";
            this.lblUsuarioCreacion.Size = new System.Drawing.Size(122, 22);
            this.lblUsuarioCreacion.TabIndex = 152;
            this.lblUsuarioCreacion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblFechaCreacion
            // 
            this.lblFechaCreacion.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lblFechaCreacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblFechaCreacion.Location = new System.Drawing.Point(135, 6);
            this.lblFechaCreacion.Name = "lblFechaCreacion";
            this.lblFechaCreacion.Size = new System.Drawing.Size(171, 27);
            this.lblFechaCreacion.TabIndex = 149;
            this.lblFechaCreacion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelEstatus
            // 
            this.panelEstatus.Controls.Add(this.lblEstatus);
            this.panelEstatus.Location = new System.Drawing.Point(12, 3);
            this.panelEstatus.Name = "panelEstatus";
            this.panelEstatus.Size = new System.Drawing.Size(141, 39);
            this.panelEstatus.TabIndex = 139;
            // 
            // lblEstatus
            // 
            this.lblEstatus.BackColor = System.Drawing.Color.DarkSalmon;
            this.lblEstatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblEstatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Bold);
            this.lblEstatus.Location = new System.Drawing.Point(0, 0);
            this.lblEstatus.Name = "lblEstatus";
            this.lblEstatus.Size = new System.Drawing.Size(141, 39);
            this.lblEstatus.TabIndex = 149;
            this.lblEstatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btnSiguiente);
            this.flowLayoutPanel1.Controls.Add(this.btnAnterior);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 617);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.flowLayoutPanel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.flowLayoutPanel1.Size = new System.Drawing.Size(573, 50);
            this.flowLayoutPanel1.TabIndex = 125;
            // 
            // btnSiguiente
            // 
            this.btnSiguiente.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSiguiente.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnSiguiente.Image = ((System.Drawing.Image)(resources.GetObject("btnSiguiente.Image")));
            this.btnSiguiente.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSiguiente.Location = new System.Drawing.Point(445, 3);
            this.btnSiguiente.Name = "btnSiguiente";
            this.btnSiguiente.Size = new System.Drawing.Size(115, 41);
            this.btnSiguiente.TabIndex = 21;
            this.btnSiguiente.TabStop = false;
            this.btnSiguiente.Text = "Ajuste";
            this.btnSiguiente.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSiguiente.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSiguiente.UseVisualStyleBackColor = true;
            this.btnSiguiente.Click += new System.EventHandler(this.btnSiguiente_Click);
            // 
            // btnAnterior
            // 
            this.btnAnterior.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAnterior.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnAnterior.Image = ((System.Drawing.Image)(resources.GetObject("btnAnterior.Image")));
            this.btnAnterior.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAnterior.Location = new System.Drawing.Point(324, 3);
            this.btnAnterior.Name = "btnAnterior";
            this.btnAnterior.Size = new System.Drawing.Size(115, 41);
            this.btnAnterior.TabIndex = 22;
            this.btnAnterior.TabStop = false;
            this.btnAnterior.Text = "Revisión";
            this.btnAnterior.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnterior.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnAnterior.UseVisualStyleBackColor = true;
            this.btnAnterior.Click += new System.EventHandler(this.btnAnterior_Click);
            // 
            // wizardServicioRapido
            // 
            this.wizardServicioRapido.Controls.Add(this.tabRevision);
            this.wizardServicioRapido.Controls.Add(this.tabAjuste);
            this.wizardServicioRapido.Controls.Add(this.tabFinal);
            this.wizardServicioRapido.Location = new System.Drawing.Point(7, 51);
            this.wizardServicioRapido.Name = "wizardServicioRapido";
            this.wizardServicioRapido.SelectedIndex = 0;
            this.wizardServicioRapido.Size = new System.Drawing.Size(556, 515);
            this.wizardServicioRapido.TabIndex = 2;
            // 
            // tabRevision
            // 
            this.tabRevision.Controls.Add(this.btnGuardarRevision);
            this.tabRevision.Controls.Add(this.btnAgregarFalla);
            this.tabRevision.Controls.Add(this.dgvFallas);
            this.tabRevision.Controls.Add(this.cboSubFalla);
            this.tabRevision.Controls.Add(this.cboFallaGeneral);
            this.tabRevision.Controls.Add(this.lblComponente);
            this.tabRevision.Controls.Add(this.lblFalla);
            this.tabRevision.Controls.Add(this.lblDiagnosticRapido);
            this.tabRevision.Controls.Add(this.txtDiagnosticoRapido);
            this.tabRevision.Controls.Add(this.label1);
            this.tabRevision.Controls.Add(this.txtFallaReportada);
            this.tabRevision.Controls.Add(this.cboLugarRevision);
            this.tabRevision.Controls.Add(this.lblLugarRevision);
            this.tabRevision.Controls.Add(this.cboMecanico);
            this.tabRevision.Controls.Add(this.lblMecanico);
            this.tabRevision.Controls.Add(this.cboChofer);
            this.tabRevision.Controls.Add(this.lblChofer);
            this.tabRevision.Controls.Add(this.txtNombre);
            this.tabRevision.Controls.Add(this.txtCodigoInterno);
            this.tabRevision.Controls.Add(this.lblNumeroUnidad);
            this.tabRevision.Location = new System.Drawing.Point(4, 22);
            this.tabRevision.Name = "tabRevision";
            this.tabRevision.Padding = new System.Windows.Forms.Padding(3);
            this.tabRevision.Size = new System.Drawing.Size(548, 489);
            this.tabRevision.TabIndex = 3;
            this.tabRevision.Text = "Revisión";
            this.tabRevision.UseVisualStyleBackColor = true;
            // 
            // btnGuardarRevision
            // 
            this.btnGuardarRevision.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGuardarRevision.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnGuardarRevision.Image = ((System.Drawing.Image)(resources.GetObject("btnGuardarRevision.Image")));
            this.btnGuardarRevision.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnGuardarRevision.Location = new System.Drawing.Point(434, 452);
            this.btnGuardarRevision.Name = "btnGuardarRevision";
            this.btnGuardarRevision.Size = new System.Drawing.Size(105, 34);
            this.btnGuardarRevision.TabIndex = 10;
            this.btnGuardarRevision.Text = "&Guardar";
            this.btnGuardarRevision.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGuardarRevision.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnGuardarRevision.UseVisualStyleBackColor = true;
            this.btnGuardarRevision.Click += new System.EventHandler(this.btnGuardar_Click);
            // 
            // btnAgregarFalla
            // 
            this.btnAgregarFalla.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAgregarFalla.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnAgregarFalla.Image = ((System.Drawing.Image)(resources.GetObject("btnAgregarFalla.Image")));
            this.btnAgregarFalla.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAgregarFalla.Location = new System.Drawing.Point(512, 305);
            this.btnAgregarFalla.Name = "btnAgregarFalla";
            this.btnAgregarFalla.Size = new System.Drawing.Size(30, 34);
            this.btnAgregarFalla.TabIndex = 9;
            this.btnAgregarFalla.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAgregarFalla.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAgregarFalla.UseVisualStyleBackColor = true;
            this.btnAgregarFalla.Click += new System.EventHandler(this.btnAgregarFalla_Click);
            // 
            // dgvFallas
            // 
            this.dgvFallas.AllowUserToAddRows = false;
            this.dgvFallas.AllowUserToDeleteRows = false;
            this.dgvFallas.AllowUserToResizeColumns = false;
            this.dgvFallas.AllowUserToResizeRows = false;
            this.dgvFallas.BackgroundColor = System.Drawing.Color.Silver;
            this.dgvFallas.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvFallas.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.HotTrack;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvFallas.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvFallas.ColumnHeadersHeight = 35;
            this.dgvFallas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvFallas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIdOrdenTallerFalla,
            this.colCodigoFalla,
            this.colDescripcionFalla,
            this.colEstatus,
            this.colComentarios});
            this.dgvFallas.EnableHeadersVisualStyles = false;
            this.dgvFallas.Location = new System.Drawing.Point(10, 345);
            this.dgvFallas.MultiSelect = false;
            this.dgvFallas.Name = "dgvFallas";
            this.dgvFallas.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvFallas.RowHeadersVisible = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.CadetBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            this.dgvFallas.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvFallas.RowTemplate.Height = 24;
            this.dgvFallas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFallas.Size = new System.Drawing.Size(529, 104);
            this.dgvFallas.TabIndex = 187;
            this.dgvFallas.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvFallas_KeyDown);
            this.dgvFallas.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dgvFallas_MouseDoubleClick);
            // 
            // colIdOrdenTallerFalla
            // 
            this.colIdOrdenTallerFalla.DataPropertyName = "idOrdenTallerFalla";
            this.colIdOrdenTallerFalla.HeaderText = "idOrdenTallerFalla";
            this.colIdOrdenTallerFalla.Name = "colIdOrdenTallerFalla";
            this.colIdOrdenTallerFalla.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIdOrdenTallerFalla.Visible = false;
            // 
            // colCodigoFalla
            // 
            this.colCodigoFalla.DataPropertyName = "codigoFalla";
            this.colCodigoFalla.HeaderText = "Código falla";
            this.colCodigoFalla.Name = "colCodigoFalla";
            this.colCodigoFalla.ReadOnly = true;
            this.colCodigoFalla.Width = 110;
            // 
            // colDescripcionFalla
            // 
            this.colDescripcionFalla.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDescripcionFalla.DataPropertyName = "descripcion";
            this.colDescripcionFalla.HeaderText = "Descripción falla";
            this.colDescripcionFalla.Name = "colDescripcionFalla";
            this.colDescripcionFalla.ReadOnly = true;
            this.colDescripcionFalla.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colEstatus
            // 
            this.colEstatus.DataPropertyName = "estatus";
            this.colEstatus.HeaderText = "Estatus";
            this.colEstatus.Name = "colEstatus";
            this.colEstatus.ReadOnly = true;
            this.colEstatus.Visible = false;
            // 
            // colComentarios
            // 
            this.colComentarios.HeaderText = "Comentarios";
            this.colComentarios.Name = "colComentarios";
            this.colComentarios.ReadOnly = true;
            this.colComentarios.Width = 150;
            // 
            // cboSubFalla
            // 
            this.cboSubFalla.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSubFalla.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboSubFalla.FormattingEnabled = true;
            this.cboSubFalla.Location = new System.Drawing.Point(261, 315);
            this.cboSubFalla.Name = "cboSubFalla";
            this.cboSubFalla.Size = new System.Drawing.Size(245, 24);
            this.cboSubFalla.TabIndex = 8;
            // 
            // cboFallaGeneral
            // 
            this.cboFallaGeneral.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFallaGeneral.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboFallaGeneral.FormattingEnabled = true;
            this.cboFallaGeneral.Location = new System.Drawing.Point(10, 315);
            this.cboFallaGeneral.Name = "cboFallaGeneral";
            this.cboFallaGeneral.Size = new System.Drawing.Size(245, 24);
            this.cboFallaGeneral.TabIndex = 7;
            this.cboFallaGeneral.SelectedIndexChanged += new System.EventHandler(this.cboFallaGeneral_SelectedIndexChanged);
            // 
            // lblComponente
            // 
            this.lblComponente.AutoSize = true;
            this.lblComponente.BackColor = System.Drawing.SystemColors.Control;
            this.lblComponente.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblComponente.Location = new System.Drawing.Point(261, 295);
            this.lblComponente.Name = "lblComponente";
            this.lblComponente.Size = new System.Drawing.Size(85, 16);
            this.lblComponente.TabIndex = 184;
            this.lblComponente.Text = "Componente";
            this.lblComponente.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFalla
            // 
            this.lblFalla.AutoSize = true;
            this.lblFalla.BackColor = System.Drawing.SystemColors.Control;
            this.lblFalla.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFalla.Location = new System.Drawing.Point(13, 295);
            this.lblFalla.Name = "lblFalla";
            this.lblFalla.Size = new System.Drawing.Size(38, 16);
            this.lblFalla.TabIndex = 182;
            this.lblFalla.Text = "Falla";
            this.lblFalla.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDiagnosticRapido
            // 
            this.lblDiagnosticRapido.AutoSize = true;
            this.lblDiagnosticRapido.BackColor = System.Drawing.SystemColors.Control;
            this.lblDiagnosticRapido.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDiagnosticRapido.Location = new System.Drawing.Point(10, 225);
            this.lblDiagnosticRapido.Name = "lblDiagnosticRapido";
            this.lblDiagnosticRapido.Size = new System.Drawing.Size(122, 16);
            this.lblDiagnosticRapido.TabIndex = 180;
            this.lblDiagnosticRapido.Text = "Diagnóstico rápido";
            this.lblDiagnosticRapido.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtDiagnosticoRapido
            // 
            this.txtDiagnosticoRapido.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.txtDiagnosticoRapido.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.txtDiagnosticoRapido.Location = new System.Drawing.Point(10, 244);
            this.txtDiagnosticoRapido.MaxLength = 1200;
            this.txtDiagnosticoRapido.Multiline = true;
            this.txtDiagnosticoRapido.Name = "txtDiagnosticoRapido";
            this.txtDiagnosticoRapido.Size = new System.Drawing.Size(532, 43);
            this.txtDiagnosticoRapido.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.SystemColors.Control;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(10, 158);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(106, 16);
            this.label1.TabIndex = 178;
            this.label1.Text = "Falla Reportada";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFallaReportada
            // 
            this.txtFallaReportada.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.txtFallaReportada.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.txtFallaReportada.Location = new System.Drawing.Point(10, 177);
            this.txtFallaReportada.MaxLength = 1200;
            this.txtFallaReportada.Multiline = true;
            this.txtFallaReportada.Name = "txtFallaReportada";
            this.txtFallaReportada.Size = new System.Drawing.Size(532, 43);
            this.txtFallaReportada.TabIndex = 5;
            // 
            // cboLugarRevision
            // 
            this.cboLugarRevision.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLugarRevision.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboLugarRevision.FormattingEnabled = true;
            this.cboLugarRevision.Location = new System.Drawing.Point(417, 130);
            this.cboLugarRevision.Name = "cboLugarRevision";
            this.cboLugarRevision.Size = new System.Drawing.Size(122, 24);
            this.cboLugarRevision.TabIndex = 4;
            // 
            // lblLugarRevision
            // 
            this.lblLugarRevision.AutoSize = true;
            this.lblLugarRevision.BackColor = System.Drawing.SystemColors.Control;
            this.lblLugarRevision.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLugarRevision.Location = new System.Drawing.Point(414, 111);
            this.lblLugarRevision.Name = "lblLugarRevision";
            this.lblLugarRevision.Size = new System.Drawing.Size(98, 16);
            this.lblLugarRevision.TabIndex = 175;
            this.lblLugarRevision.Text = "Lugar Revisión";
            this.lblLugarRevision.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboMecanico
            // 
            this.cboMecanico.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMecanico.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboMecanico.FormattingEnabled = true;
            this.cboMecanico.Location = new System.Drawing.Point(10, 130);
            this.cboMecanico.Name = "cboMecanico";
            this.cboMecanico.Size = new System.Drawing.Size(401, 24);
            this.cboMecanico.TabIndex = 3;
            // 
            // lblMecanico
            // 
            this.lblMecanico.AutoSize = true;
            this.lblMecanico.BackColor = System.Drawing.SystemColors.Control;
            this.lblMecanico.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMecanico.Location = new System.Drawing.Point(10, 111);
            this.lblMecanico.Name = "lblMecanico";
            this.lblMecanico.Size = new System.Drawing.Size(67, 16);
            this.lblMecanico.TabIndex = 173;
            this.lblMecanico.Text = "Mecánico";
            this.lblMecanico.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboChofer
            // 
            this.cboChofer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboChofer.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboChofer.FormattingEnabled = true;
            this.cboChofer.Location = new System.Drawing.Point(10, 81);
            this.cboChofer.Name = "cboChofer";
            this.cboChofer.Size = new System.Drawing.Size(532, 24);
            this.cboChofer.TabIndex = 2;
            // 
            // lblChofer
            // 
            this.lblChofer.AutoSize = true;
            this.lblChofer.BackColor = System.Drawing.SystemColors.Control;
            this.lblChofer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChofer.Location = new System.Drawing.Point(10, 65);
            this.lblChofer.Name = "lblChofer";
            this.lblChofer.Size = new System.Drawing.Size(47, 16);
            this.lblChofer.TabIndex = 170;
            this.lblChofer.Text = "Chofer";
            this.lblChofer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtNombre
            // 
            this.txtNombre.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.txtNombre.Enabled = false;
            this.txtNombre.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNombre.Location = new System.Drawing.Point(90, 30);
            this.txtNombre.MaxLength = 100;
            this.txtNombre.Name = "txtNombre";
            this.txtNombre.Size = new System.Drawing.Size(449, 29);
            this.txtNombre.TabIndex = 1;
            // 
            // txtCodigoInterno
            // 
            this.txtCodigoInterno.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.txtCodigoInterno.Enabled = false;
            this.txtCodigoInterno.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCodigoInterno.Location = new System.Drawing.Point(10, 30);
            this.txtCodigoInterno.MaxLength = 10;
            this.txtCodigoInterno.Name = "txtCodigoInterno";
            this.txtCodigoInterno.Size = new System.Drawing.Size(80, 29);
            this.txtCodigoInterno.TabIndex = 0;
            this.txtCodigoInterno.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblNumeroUnidad
            // 
            this.lblNumeroUnidad.AutoSize = true;
            this.lblNumeroUnidad.BackColor = System.Drawing.SystemColors.Control;
            this.lblNumeroUnidad.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumeroUnidad.Location = new System.Drawing.Point(10, 9);
            this.lblNumeroUnidad.Name = "lblNumeroUnidad";
            this.lblNumeroUnidad.Size = new System.Drawing.Size(52, 16);
            this.lblNumeroUnidad.TabIndex = 169;
            this.lblNumeroUnidad.Text = "Unidad";
            this.lblNumeroUnidad.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabAjuste
            // 
            this.tabAjuste.Controls.Add(this.btnGuardarAjuste);
            this.tabAjuste.Controls.Add(this.lblComentarios);
            this.tabAjuste.Controls.Add(this.txtComentarios);
            this.tabAjuste.Controls.Add(this.cboClasificacion);
            this.tabAjuste.Controls.Add(this.lblClasificacion);
            this.tabAjuste.Controls.Add(this.txtTiempoAtencion);
            this.tabAjuste.Controls.Add(this.lblTiempoAtencion);
            this.tabAjuste.Controls.Add(this.cboEstatusUnidad);
            this.tabAjuste.Controls.Add(this.lblEstatusUnidad);
            this.tabAjuste.Controls.Add(this.panelTipoFalla);
            this.tabAjuste.Controls.Add(this.chkSeUsaronRefacciones);
            this.tabAjuste.Controls.Add(this.lblAccionRealizada);
            this.tabAjuste.Controls.Add(this.txtAccionRealizada);
            this.tabAjuste.Location = new System.Drawing.Point(4, 22);
            this.tabAjuste.Name = "tabAjuste";
            this.tabAjuste.Padding = new System.Windows.Forms.Padding(3);
            this.tabAjuste.Size = new System.Drawing.Size(548, 489);
            this.tabAjuste.TabIndex = 4;
            this.tabAjuste.Text = "Ajuste";
            this.tabAjuste.UseVisualStyleBackColor = true;
            // 
            // btnGuardarAjuste
            // 
            this.btnGuardarAjuste.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGuardarAjuste.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnGuardarAjuste.Image = ((System.Drawing.Image)(resources.GetObject("btnGuardarAjuste.Image")));
            this.btnGuardarAjuste.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnGuardarAjuste.Location = new System.Drawing.Point(436, 450);
            this.btnGuardarAjuste.Name = "btnGuardarAjuste";
            this.btnGuardarAjuste.Size = new System.Drawing.Size(105, 34);
            this.btnGuardarAjuste.TabIndex = 17;
            this.btnGuardarAjuste.Text = "&Guardar";
            this.btnGuardarAjuste.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGuardarAjuste.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnGuardarAjuste.UseVisualStyleBackColor = true;
            this.btnGuardarAjuste.Click += new System.EventHandler(this.btnGuardarAjuste_Click);
            // 
            // lblComentarios
            // 
            this.lblComentarios.AutoSize = true;
            this.lblComentarios.BackColor = System.Drawing.SystemColors.Control;
            this.lblComentarios.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblComentarios.Location = new System.Drawing.Point(10, 340);
            this.lblComentarios.Name = "lblComentarios";
            this.lblComentarios.Size = new System.Drawing.Size(84, 16);
            this.lblComentarios.TabIndex = 190;
            this.lblComentarios.Text = "Comentarios";
            this.lblComentarios.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtComentarios
            // 
            this.txtComentarios.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.txtComentarios.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.txtComentarios.Location = new System.Drawing.Point(10, 360);
            this.txtComentarios.MaxLength = 1200;
            this.txtComentarios.Multiline = true;
            this.txtComentarios.Name = "txtComentarios";
            this.txtComentarios.Size = new System.Drawing.Size(532, 84);
            this.txtComentarios.TabIndex = 16;
            // 
            // cboClasificacion
            // 
            this.cboClasificacion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboClasificacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboClasificacion.FormattingEnabled = true;
            this.cboClasificacion.Location = new System.Drawing.Point(259, 304);
            this.cboClasificacion.Name = "cboClasificacion";
            this.cboClasificacion.Size = new System.Drawing.Size(150, 24);
            this.cboClasificacion.TabIndex = 14;
            // 
            // lblClasificacion
            // 
            this.lblClasificacion.AutoSize = true;
            this.lblClasificacion.BackColor = System.Drawing.SystemColors.Control;
            this.lblClasificacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClasificacion.Location = new System.Drawing.Point(256, 285);
            this.lblClasificacion.Name = "lblClasificacion";
            this.lblClasificacion.Size = new System.Drawing.Size(84, 16);
            this.lblClasificacion.TabIndex = 188;
            this.lblClasificacion.Text = "Clasificación";
            this.lblClasificacion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtTiempoAtencion
            // 
            this.txtTiempoAtencion.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.txtTiempoAtencion.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.txtTiempoAtencion.Location = new System.Drawing.Point(415, 304);
            this.txtTiempoAtencion.MaxLength = 20;
            this.txtTiempoAtencion.Name = "txtTiempoAtencion";
            this.txtTiempoAtencion.Size = new System.Drawing.Size(127, 23);
            this.txtTiempoAtencion.TabIndex = 15;
            // 
            // lblTiempoAtencion
            // 
            this.lblTiempoAtencion.AutoSize = true;
            this.lblTiempoAtencion.BackColor = System.Drawing.SystemColors.Control;
            this.lblTiempoAtencion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTiempoAtencion.Location = new System.Drawing.Point(412, 285);
            this.lblTiempoAtencion.Name = "lblTiempoAtencion";
            this.lblTiempoAtencion.Size = new System.Drawing.Size(129, 16);
            this.lblTiempoAtencion.TabIndex = 185;
            this.lblTiempoAtencion.Text = "Tiempo de Atención";
            this.lblTiempoAtencion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboEstatusUnidad
            // 
            this.cboEstatusUnidad.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEstatusUnidad.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboEstatusUnidad.FormattingEnabled = true;
            this.cboEstatusUnidad.Location = new System.Drawing.Point(13, 304);
            this.cboEstatusUnidad.Name = "cboEstatusUnidad";
            this.cboEstatusUnidad.Size = new System.Drawing.Size(240, 24);
            this.cboEstatusUnidad.TabIndex = 13;
            this.cboEstatusUnidad.SelectedValueChanged += new System.EventHandler(this.cboEstatusUnidad_SelectedValueChanged);
            // 
            // lblEstatusUnidad
            // 
            this.lblEstatusUnidad.AutoSize = true;
            this.lblEstatusUnidad.BackColor = System.Drawing.SystemColors.Control;
            this.lblEstatusUnidad.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEstatusUnidad.Location = new System.Drawing.Point(10, 285);
            this.lblEstatusUnidad.Name = "lblEstatusUnidad";
            this.lblEstatusUnidad.Size = new System.Drawing.Size(99, 16);
            this.lblEstatusUnidad.TabIndex = 184;
            this.lblEstatusUnidad.Text = "Estatus Unidad";
            this.lblEstatusUnidad.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelTipoFalla
            // 
            this.panelTipoFalla.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelTipoFalla.Controls.Add(this.dgvMaterialUtilizado);
            this.panelTipoFalla.Controls.Add(this.lblRefaccionesUsadas);
            this.panelTipoFalla.Location = new System.Drawing.Point(10, 112);
            this.panelTipoFalla.Name = "panelTipoFalla";
            this.panelTipoFalla.Size = new System.Drawing.Size(532, 166);
            this.panelTipoFalla.TabIndex = 182;
            // 
            // dgvMaterialUtilizado
            // 
            this.dgvMaterialUtilizado.AllowUserToAddRows = false;
            this.dgvMaterialUtilizado.AllowUserToDeleteRows = false;
            this.dgvMaterialUtilizado.AllowUserToResizeColumns = false;
            this.dgvMaterialUtilizado.AllowUserToResizeRows = false;
            this.dgvMaterialUtilizado.BackgroundColor = System.Drawing.Color.Silver;
            this.dgvMaterialUtilizado.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvMaterialUtilizado.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.HotTrack;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvMaterialUtilizado.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvMaterialUtilizado.ColumnHeadersHeight = 35;
            this.dgvMaterialUtilizado.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvMaterialUtilizado.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIdRefaccion,
            this.colCodigo,
            this.colDescripcion,
            this.colCantidad,
            this.colCantidadAnteriror,
            this.colConsiderar});
            this.dgvMaterialUtilizado.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMaterialUtilizado.EnableHeadersVisualStyles = false;
            this.dgvMaterialUtilizado.Location = new System.Drawing.Point(0, 22);
            this.dgvMaterialUtilizado.MultiSelect = false;
            this.dgvMaterialUtilizado.Name = "dgvMaterialUtilizado";
            this.dgvMaterialUtilizado.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvMaterialUtilizado.RowHeadersVisible = false;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.CadetBlue;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.White;
            this.dgvMaterialUtilizado.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvMaterialUtilizado.RowTemplate.Height = 24;
            this.dgvMaterialUtilizado.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMaterialUtilizado.Size = new System.Drawing.Size(530, 142);
            this.dgvMaterialUtilizado.TabIndex = 1;
            this.dgvMaterialUtilizado.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvMaterialUtilizado_KeyDown);
            // 
            // colIdRefaccion
            // 
            this.colIdRefaccion.DataPropertyName = "idRefaccion";
            this.colIdRefaccion.HeaderText = "idRefaccion";
            this.colIdRefaccion.Name = "colIdRefaccion";
            this.colIdRefaccion.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIdRefaccion.Visible = false;
            // 
            // colCodigo
            // 
            this.colCodigo.DataPropertyName = "codigo";
            this.colCodigo.HeaderText = "Código";
            this.colCodigo.Name = "colCodigo";
            this.colCodigo.ReadOnly = true;
            // 
            // colDescripcion
            // 
            this.colDescripcion.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDescripcion.DataPropertyName = "Descripcion";
            this.colDescripcion.HeaderText = "Descripcion";
            this.colDescripcion.Name = "colDescripcion";
            this.colDescripcion.ReadOnly = true;
            this.colDescripcion.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colCantidad
            // 
            this.colCantidad.DataPropertyName = "cantidad";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N2";
            this.colCantidad.DefaultCellStyle = dataGridViewCellStyle5;
            this.colCantidad.HeaderText = "Cantidad";
            this.colCantidad.Name = "colCantidad";
            this.colCantidad.Width = 120;
            // 
            // colCantidadAnteriror
            // 
            this.colCantidadAnteriror.DataPropertyName = "cantidadAnterior";
            this.colCantidadAnteriror.HeaderText = "CantidadAnterior";
            this.colCantidadAnteriror.Name = "colCantidadAnteriror";
            this.colCantidadAnteriror.ReadOnly = true;
            this.colCantidadAnteriror.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCantidadAnteriror.Visible = false;
            this.colCantidadAnteriror.Width = 90;
            // 
            // colConsiderar
            // 
            this.colConsiderar.HeaderText = "considerar";
            this.colConsiderar.Name = "colConsiderar";
            this.colConsiderar.ReadOnly = true;
            this.colConsiderar.Visible = false;
            // 
            // lblRefaccionesUsadas
            // 
            this.lblRefaccionesUsadas.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.lblRefaccionesUsadas.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblRefaccionesUsadas.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRefaccionesUsadas.Location = new System.Drawing.Point(0, 0);
            this.lblRefaccionesUsadas.Name = "lblRefaccionesUsadas";
            this.lblRefaccionesUsadas.Size = new System.Drawing.Size(530, 22);
            this.lblRefaccionesUsadas.TabIndex = 133;
            this.lblRefaccionesUsadas.Text = "Refacciones usadas";
            this.lblRefaccionesUsadas.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkSeUsaronRefacciones
            // 
            this.chkSeUsaronRefacciones.AutoSize = true;
            this.chkSeUsaronRefacciones.BackColor = System.Drawing.Color.Transparent;
            this.chkSeUsaronRefacciones.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkSeUsaronRefacciones.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F);
            this.chkSeUsaronRefacciones.Location = new System.Drawing.Point(11, 78);
            this.chkSeUsaronRefacciones.Name = "chkSeUsaronRefacciones";
            this.chkSeUsaronRefacciones.Size = new System.Drawing.Size(260, 29);
            this.chkSeUsaronRefacciones.TabIndex = 12;
            this.chkSeUsaronRefacciones.Text = "¿Se usuaron refacciones?";
            this.chkSeUsaronRefacciones.UseVisualStyleBackColor = false;
            // 
            // lblAccionRealizada
            // 
            this.lblAccionRealizada.AutoSize = true;
            this.lblAccionRealizada.BackColor = System.Drawing.SystemColors.Control;
            this.lblAccionRealizada.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAccionRealizada.Location = new System.Drawing.Point(10, 9);
            this.lblAccionRealizada.Name = "lblAccionRealizada";
            this.lblAccionRealizada.Size = new System.Drawing.Size(114, 16);
            this.lblAccionRealizada.TabIndex = 180;
            this.lblAccionRealizada.Text = "Accion Realizada";
            this.lblAccionRealizada.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtAccionRealizada
            // 
            this.txtAccionRealizada.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.txtAccionRealizada.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.txtAccionRealizada.Location = new System.Drawing.Point(10, 29);
            this.txtAccionRealizada.MaxLength = 1200;
            this.txtAccionRealizada.Multiline = true;
            this.txtAccionRealizada.Name = "txtAccionRealizada";
            this.txtAccionRealizada.Size = new System.Drawing.Size(532, 43);
            this.txtAccionRealizada.TabIndex = 11;
            // 
            // tabFinal
            // 
            this.tabFinal.Controls.Add(this.btnGenerarOrden);
            this.tabFinal.Controls.Add(this.btnGuardarFinal);
            this.tabFinal.Controls.Add(this.txtFallaResumen);
            this.tabFinal.Controls.Add(this.lblFallaResumen);
            this.tabFinal.Controls.Add(this.txtClasificacionTrabajo);
            this.tabFinal.Controls.Add(this.lblClasificacionTrabajo);
            this.tabFinal.Controls.Add(this.txtMecanico);
            this.tabFinal.Controls.Add(this.lblMecanicoResumen);
            this.tabFinal.Controls.Add(this.txtTiempo);
            this.tabFinal.Controls.Add(this.lblTiempo);
            this.tabFinal.Controls.Add(this.txtRefacciones);
            this.tabFinal.Controls.Add(this.lblRefacciones);
            this.tabFinal.Controls.Add(this.txtTrabajoRealizado);
            this.tabFinal.Controls.Add(this.lblTrabajoRealizado);
            this.tabFinal.Controls.Add(this.txtEstadoUnidad);
            this.tabFinal.Controls.Add(this.lblEstadoUnidad);
            this.tabFinal.Location = new System.Drawing.Point(4, 22);
            this.tabFinal.Name = "tabFinal";
            this.tabFinal.Size = new System.Drawing.Size(548, 489);
            this.tabFinal.TabIndex = 2;
            this.tabFinal.Text = "Final";
            this.tabFinal.UseVisualStyleBackColor = true;
            // 
            // btnGenerarOrden
            // 
            this.btnGenerarOrden.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGenerarOrden.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnGenerarOrden.Image = ((System.Drawing.Image)(resources.GetObject("btnGenerarOrden.Image")));
            this.btnGenerarOrden.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnGenerarOrden.Location = new System.Drawing.Point(12, 448);
            this.btnGenerarOrden.Name = "btnGenerarOrden";
            this.btnGenerarOrden.Size = new System.Drawing.Size(172, 34);
            this.btnGenerarOrden.TabIndex = 26;
            this.btnGenerarOrden.TabStop = false;
            this.btnGenerarOrden.Text = "Generar Orden";
            this.btnGenerarOrden.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGenerarOrden.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnGenerarOrden.UseVisualStyleBackColor = true;
            this.btnGenerarOrden.Click += new System.EventHandler(this.btnGenerarOrden_Click);
            // 
            // btnGuardarFinal
            // 
            this.btnGuardarFinal.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGuardarFinal.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnGuardarFinal.Image = ((System.Drawing.Image)(resources.GetObject("btnGuardarFinal.Image")));
            this.btnGuardarFinal.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnGuardarFinal.Location = new System.Drawing.Point(417, 448);
            this.btnGuardarFinal.Name = "btnGuardarFinal";
            this.btnGuardarFinal.Size = new System.Drawing.Size(119, 34);
            this.btnGuardarFinal.TabIndex = 25;
            this.btnGuardarFinal.TabStop = false;
            this.btnGuardarFinal.Text = "&Terminar";
            this.btnGuardarFinal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGuardarFinal.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnGuardarFinal.UseVisualStyleBackColor = true;
            this.btnGuardarFinal.Click += new System.EventHandler(this.btnGuardarFinal_Click);
            // 
            // txtFallaResumen
            // 
            this.txtFallaResumen.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.txtFallaResumen.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.txtFallaResumen.Location = new System.Drawing.Point(146, 344);
            this.txtFallaResumen.MaxLength = 10;
            this.txtFallaResumen.Multiline = true;
            this.txtFallaResumen.Name = "txtFallaResumen";
            this.txtFallaResumen.ReadOnly = true;
            this.txtFallaResumen.Size = new System.Drawing.Size(390, 100);
            this.txtFallaResumen.TabIndex = 24;
            this.txtFallaResumen.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblFallaResumen
            // 
            this.lblFallaResumen.AutoSize = true;
            this.lblFallaResumen.BackColor = System.Drawing.SystemColors.Control;
            this.lblFallaResumen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFallaResumen.Location = new System.Drawing.Point(10, 386);
            this.lblFallaResumen.Name = "lblFallaResumen";
            this.lblFallaResumen.Size = new System.Drawing.Size(38, 16);
            this.lblFallaResumen.TabIndex = 183;
            this.lblFallaResumen.Text = "Falla";
            this.lblFallaResumen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtClasificacionTrabajo
            // 
            this.txtClasificacionTrabajo.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.txtClasificacionTrabajo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.txtClasificacionTrabajo.Location = new System.Drawing.Point(146, 311);
            this.txtClasificacionTrabajo.MaxLength = 10;
            this.txtClasificacionTrabajo.Name = "txtClasificacionTrabajo";
            this.txtClasificacionTrabajo.ReadOnly = true;
            this.txtClasificacionTrabajo.Size = new System.Drawing.Size(390, 23);
            this.txtClasificacionTrabajo.TabIndex = 23;
            this.txtClasificacionTrabajo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblClasificacionTrabajo
            // 
            this.lblClasificacionTrabajo.AutoSize = true;
            this.lblClasificacionTrabajo.BackColor = System.Drawing.SystemColors.Control;
            this.lblClasificacionTrabajo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClasificacionTrabajo.Location = new System.Drawing.Point(10, 314);
            this.lblClasificacionTrabajo.Name = "lblClasificacionTrabajo";
            this.lblClasificacionTrabajo.Size = new System.Drawing.Size(135, 16);
            this.lblClasificacionTrabajo.TabIndex = 181;
            this.lblClasificacionTrabajo.Text = "Clasificación Trabajo";
            this.lblClasificacionTrabajo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtMecanico
            // 
            this.txtMecanico.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.txtMecanico.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.txtMecanico.Location = new System.Drawing.Point(146, 282);
            this.txtMecanico.MaxLength = 10;
            this.txtMecanico.Name = "txtMecanico";
            this.txtMecanico.ReadOnly = true;
            this.txtMecanico.Size = new System.Drawing.Size(390, 23);
            this.txtMecanico.TabIndex = 22;
            this.txtMecanico.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblMecanicoResumen
            // 
            this.lblMecanicoResumen.AutoSize = true;
            this.lblMecanicoResumen.BackColor = System.Drawing.SystemColors.Control;
            this.lblMecanicoResumen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMecanicoResumen.Location = new System.Drawing.Point(10, 285);
            this.lblMecanicoResumen.Name = "lblMecanicoResumen";
            this.lblMecanicoResumen.Size = new System.Drawing.Size(67, 16);
            this.lblMecanicoResumen.TabIndex = 179;
            this.lblMecanicoResumen.Text = "Mecánico";
            this.lblMecanicoResumen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtTiempo
            // 
            this.txtTiempo.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.txtTiempo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.txtTiempo.Location = new System.Drawing.Point(146, 251);
            this.txtTiempo.MaxLength = 10;
            this.txtTiempo.Name = "txtTiempo";
            this.txtTiempo.ReadOnly = true;
            this.txtTiempo.Size = new System.Drawing.Size(390, 23);
            this.txtTiempo.TabIndex = 21;
            this.txtTiempo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblTiempo
            // 
            this.lblTiempo.AutoSize = true;
            this.lblTiempo.BackColor = System.Drawing.SystemColors.Control;
            this.lblTiempo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTiempo.Location = new System.Drawing.Point(10, 254);
            this.lblTiempo.Name = "lblTiempo";
            this.lblTiempo.Size = new System.Drawing.Size(55, 16);
            this.lblTiempo.TabIndex = 177;
            this.lblTiempo.Text = "Tiempo";
            this.lblTiempo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtRefacciones
            // 
            this.txtRefacciones.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.txtRefacciones.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.txtRefacciones.Location = new System.Drawing.Point(146, 143);
            this.txtRefacciones.MaxLength = 1200;
            this.txtRefacciones.Multiline = true;
            this.txtRefacciones.Name = "txtRefacciones";
            this.txtRefacciones.ReadOnly = true;
            this.txtRefacciones.Size = new System.Drawing.Size(390, 100);
            this.txtRefacciones.TabIndex = 20;
            this.txtRefacciones.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblRefacciones
            // 
            this.lblRefacciones.AutoSize = true;
            this.lblRefacciones.BackColor = System.Drawing.SystemColors.Control;
            this.lblRefacciones.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRefacciones.Location = new System.Drawing.Point(10, 185);
            this.lblRefacciones.Name = "lblRefacciones";
            this.lblRefacciones.Size = new System.Drawing.Size(84, 16);
            this.lblRefacciones.TabIndex = 175;
            this.lblRefacciones.Text = "Refacciones";
            this.lblRefacciones.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtTrabajoRealizado
            // 
            this.txtTrabajoRealizado.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.txtTrabajoRealizado.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.txtTrabajoRealizado.Location = new System.Drawing.Point(146, 42);
            this.txtTrabajoRealizado.MaxLength = 1200;
            this.txtTrabajoRealizado.Multiline = true;
            this.txtTrabajoRealizado.Name = "txtTrabajoRealizado";
            this.txtTrabajoRealizado.ReadOnly = true;
            this.txtTrabajoRealizado.Size = new System.Drawing.Size(390, 90);
            this.txtTrabajoRealizado.TabIndex = 19;
            this.txtTrabajoRealizado.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblTrabajoRealizado
            // 
            this.lblTrabajoRealizado.AutoSize = true;
            this.lblTrabajoRealizado.BackColor = System.Drawing.SystemColors.Control;
            this.lblTrabajoRealizado.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTrabajoRealizado.Location = new System.Drawing.Point(10, 70);
            this.lblTrabajoRealizado.Name = "lblTrabajoRealizado";
            this.lblTrabajoRealizado.Size = new System.Drawing.Size(121, 16);
            this.lblTrabajoRealizado.TabIndex = 173;
            this.lblTrabajoRealizado.Text = "Trabajo Realizado";
            this.lblTrabajoRealizado.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtEstadoUnidad
            // 
            this.txtEstadoUnidad.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.txtEstadoUnidad.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.txtEstadoUnidad.Location = new System.Drawing.Point(146, 12);
            this.txtEstadoUnidad.MaxLength = 10;
            this.txtEstadoUnidad.Name = "txtEstadoUnidad";
            this.txtEstadoUnidad.ReadOnly = true;
            this.txtEstadoUnidad.Size = new System.Drawing.Size(390, 23);
            this.txtEstadoUnidad.TabIndex = 18;
            this.txtEstadoUnidad.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblEstadoUnidad
            // 
            this.lblEstadoUnidad.AutoSize = true;
            this.lblEstadoUnidad.BackColor = System.Drawing.SystemColors.Control;
            this.lblEstadoUnidad.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEstadoUnidad.Location = new System.Drawing.Point(10, 15);
            this.lblEstadoUnidad.Name = "lblEstadoUnidad";
            this.lblEstadoUnidad.Size = new System.Drawing.Size(117, 16);
            this.lblEstadoUnidad.TabIndex = 171;
            this.lblEstadoUnidad.Text = "Estado de Unidad";
            this.lblEstadoUnidad.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pbEstatus
            // 
            this.pbEstatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pbEstatus.Image = global::Presentation.Properties.Resources.rapidaRevision1;
            this.pbEstatus.Location = new System.Drawing.Point(0, 564);
            this.pbEstatus.Name = "pbEstatus";
            this.pbEstatus.Padding = new System.Windows.Forms.Padding(5);
            this.pbEstatus.Size = new System.Drawing.Size(573, 53);
            this.pbEstatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbEstatus.TabIndex = 126;
            this.pbEstatus.TabStop = false;
            // 
            // frmInspeccionRapida
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(573, 667);
            this.Controls.Add(this.pbEstatus);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.wizardServicioRapido);
            this.Controls.Add(this.layoutBotones);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmInspeccionRapida";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Servicio Rápido";
            this.Load += new System.EventHandler(this.frmInspeccionRapida_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmInspeccionRapida_KeyDown);
            this.layoutBotones.ResumeLayout(false);
            this.panelFolio.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panelEstatus.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.wizardServicioRapido.ResumeLayout(false);
            this.tabRevision.ResumeLayout(false);
            this.tabRevision.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFallas)).EndInit();
            this.tabAjuste.ResumeLayout(false);
            this.tabAjuste.PerformLayout();
            this.panelTipoFalla.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaterialUtilizado)).EndInit();
            this.tabFinal.ResumeLayout(false);
            this.tabFinal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbEstatus)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private FlowLayoutPanel layoutBotones;
        private WizardControl wizardServicioRapido;
        private TabPage tabFinal;
        private Panel panel1;
        private Label lblUsuarioCreacion;
        private Label lblFechaCreacion;
        private Panel panelFolio;
        private Label lblFolio;
        private TabPage tabRevision;
        private ComboBox cboChofer;
        private Label lblChofer;
        private TextBox txtNombre;
        private TextBox txtCodigoInterno;
        private Label lblNumeroUnidad;
        private TabPage tabAjuste;
        private ComboBox cboMecanico;
        private Label lblMecanico;
        private Label lblLugarRevision;
        private ComboBox cboLugarRevision;
        private Label label1;
        private TextBox txtFallaReportada;
        private Label lblDiagnosticRapido;
        private TextBox txtDiagnosticoRapido;
        private Label lblComponente;
        private Label lblFalla;
        private ComboBox cboFallaGeneral;
        private ComboBox cboSubFalla;
        private DataGridViewTextBoxColumn colIdOrdenTallerFalla;
        private DataGridViewTextBoxColumn colCodigoFalla;
        private DataGridViewTextBoxColumn colDescripcionFalla;
        private DataGridViewTextBoxColumn colEstatus;
        private DataGridViewTextBoxColumn colComentarios;
        private FlowLayoutPanel flowLayoutPanel1;
        private Label lblAccionRealizada;
        private TextBox txtAccionRealizada;
        private CheckBox chkSeUsaronRefacciones;
        private Panel panelTipoFalla;
        private DataGridViewTextBoxColumn colIdRefaccion;
        private DataGridViewTextBoxColumn colCodigo;
        private DataGridViewTextBoxColumn colDescripcion;
        private DataGridViewTextBoxColumn colCantidad;
        private DataGridViewTextBoxColumn colCantidadAnteriror;
        private DataGridViewTextBoxColumn colConsiderar;
        private Label lblRefaccionesUsadas;
        private DataGridView dgvFallas;
        private Label lblTiempoAtencion;
        private ComboBox cboEstatusUnidad;
        private Label lblEstatusUnidad;
        private TextBox txtTiempoAtencion;
        private ComboBox cboClasificacion;
        private Label lblClasificacion;
        private Label lblComentarios;
        private TextBox txtComentarios;
        private TextBox txtEstadoUnidad;
        private Label lblEstadoUnidad;
        private TextBox txtFallaResumen;
        private Label lblFallaResumen;
        private TextBox txtClasificacionTrabajo;
        private Label lblClasificacionTrabajo;
        private TextBox txtMecanico;
        private Label lblMecanicoResumen;
        private TextBox txtTiempo;
        private Label lblTiempo;
        private TextBox txtRefacciones;
        private Label lblRefacciones;
        private TextBox txtTrabajoRealizado;
        private Label lblTrabajoRealizado;
        private PictureBox pbEstatus;
        private Button btnSiguiente;
        private Button btnAnterior;
        private Button btnGuardarRevision;
        private Button btnGuardarAjuste;
        private Button btnGuardarFinal;
        private Button btnAgregarFalla;
        private DataGridView dgvMaterialUtilizado;
        private Panel panelEstatus;
        private Label lblEstatus;
        private Button btnGenerarOrden;
    }
}
