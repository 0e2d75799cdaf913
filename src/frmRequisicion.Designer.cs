namespace Presentation.Formularios
{
    partial class frmRequisicion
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRequisicion));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gbOrigen = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cboSucursal = new System.Windows.Forms.ComboBox();
            this.lblFechaOrigen = new System.Windows.Forms.Label();
            this.lblFolio = new System.Windows.Forms.Label();
            this.txtFechaOrigen = new System.Windows.Forms.TextBox();
            this.txtConsecutivoOrigen = new System.Windows.Forms.TextBox();
            this.lblOrigen = new System.Windows.Forms.Label();
            this.cboOrigen = new System.Windows.Forms.ComboBox();
            this.layoutBotones = new System.Windows.Forms.FlowLayoutPanel();
            this.btnNueva = new System.Windows.Forms.Button();
            this.btnGuardar = new System.Windows.Forms.Button();
            this.btnImprimir = new System.Windows.Forms.Button();
            this.btnAgregarChofer = new System.Windows.Forms.Button();
            this.btnRegresar = new System.Windows.Forms.Button();
            this.gbSolicitante = new System.Windows.Forms.GroupBox();
            this.txtSolicita = new System.Windows.Forms.TextBox();
            this.txtConsecutivo = new System.Windows.Forms.TextBox();
            this.cboAreaDestino = new System.Windows.Forms.ComboBox();
            this.lblAreaDestino = new System.Windows.Forms.Label();
            this.lblConsecutivo = new System.Windows.Forms.Label();
            this.cboAreaOrigen = new System.Windows.Forms.ComboBox();
            this.lblAreaOrigen = new System.Windows.Forms.Label();
            this.lblComentariosEstatus = new System.Windows.Forms.Label();
            this.txtComentariosEstatus = new System.Windows.Forms.TextBox();
            this.lblComentarios = new System.Windows.Forms.Label();
            this.txtComentarios = new System.Windows.Forms.TextBox();
            this.lblEstatus = new System.Windows.Forms.Label();
            this.cboEstatus = new System.Windows.Forms.ComboBox();
            this.lblSolicita = new System.Windows.Forms.Label();
            this.lblFechaRequisicion = new System.Windows.Forms.Label();
            this.txtFechaRequerida = new System.Windows.Forms.DateTimePicker();
            this.dgvProductos = new System.Windows.Forms.DataGridView();
            this.colIdProducto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCodigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCantidad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCantidadEnviar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescripcion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrecio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colImporte = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRenglon = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.gbOrigen.SuspendLayout();
            this.layoutBotones.SuspendLayout();
            this.gbSolicitante.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductos)).BeginInit();
            this.SuspendLayout();
            // 
            // gbOrigen
            // 
            this.gbOrigen.BackColor = System.Drawing.Color.Transparent;
            this.gbOrigen.Controls.Add(this.label2);
            this.gbOrigen.Controls.Add(this.cboSucursal);
            this.gbOrigen.Controls.Add(this.lblFechaOrigen);
            this.gbOrigen.Controls.Add(this.lblFolio);
            this.gbOrigen.Controls.Add(this.txtFechaOrigen);
            this.gbOrigen.Controls.Add(this.txtConsecutivoOrigen);
            this.gbOrigen.Controls.Add(this.lblOrigen);
            this.gbOrigen.Controls.Add(this.cboOrigen);
            this.gbOrigen.Location = new System.Drawing.Point(7, 49);
            this.gbOrigen.Name = "gbOrigen";
            this.gbOrigen.Size = new System.Drawing.Size(969, 52);
            this.gbOrigen.TabIndex = 46;
            this.gbOrigen.TabStop = false;
            this.gbOrigen.Text = "Información Origen";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(297, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(84, 20);
            this.label2.TabIndex = 84;
            this.label2.Text = "S. Origen";
            // 
            // cboSucursal
            // 
            this.cboSucursal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSucursal.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSucursal.FormattingEnabled = true;
            this.cboSucursal.Location = new System.Drawing.Point(387, 16);
            this.cboSucursal.Name = "cboSucursal";
            this.cboSucursal.Size = new System.Drawing.Size(194, 28);
            this.cboSucursal.TabIndex = 1;
            this.cboSucursal.SelectedIndexChanged += new System.EventHandler(this.cboSucursal_SelectedIndexChanged);
            // 
            // lblFechaOrigen
            // 
            this.lblFechaOrigen.AutoSize = true;
            this.lblFechaOrigen.BackColor = System.Drawing.Color.Transparent;
            this.lblFechaOrigen.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFechaOrigen.Location = new System.Drawing.Point(770, 19);
            this.lblFechaOrigen.Name = "lblFechaOrigen";
            this.lblFechaOrigen.Size = new System.Drawing.Size(59, 20);
            this.lblFechaOrigen.TabIndex = 82;
            this.lblFechaOrigen.Text = "Fecha";
            // 
            // lblFolio
            // 
            this.lblFolio.AutoSize = true;
            this.lblFolio.BackColor = System.Drawing.Color.Transparent;
            this.lblFolio.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFolio.Location = new System.Drawing.Point(602, 19);
            this.lblFolio.Name = "lblFolio";
            this.lblFolio.Size = new System.Drawing.Size(48, 20);
            this.lblFolio.TabIndex = 81;
            this.lblFolio.Text = "Folio";
            // 
            // txtFechaOrigen
            // 
            this.txtFechaOrigen.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFechaOrigen.Location = new System.Drawing.Point(835, 16);
            this.txtFechaOrigen.Name = "txtFechaOrigen";
            this.txtFechaOrigen.ReadOnly = true;
            this.txtFechaOrigen.Size = new System.Drawing.Size(127, 26);
            this.txtFechaOrigen.TabIndex = 80;
            this.txtFechaOrigen.TabStop = false;
            // 
            // txtConsecutivoOrigen
            // 
            this.txtConsecutivoOrigen.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtConsecutivoOrigen.Location = new System.Drawing.Point(656, 16);
            this.txtConsecutivoOrigen.MaxLength = 10;
            this.txtConsecutivoOrigen.Name = "txtConsecutivoOrigen";
            this.txtConsecutivoOrigen.Size = new System.Drawing.Size(97, 26);
            this.txtConsecutivoOrigen.TabIndex = 2;
            this.txtConsecutivoOrigen.Tag = "0";
            this.txtConsecutivoOrigen.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtConsecutivoOrigen.TextChanged += new System.EventHandler(this.txtConsecutivoOrigen_TextChanged);
            this.txtConsecutivoOrigen.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtConsecutivoOrigen_KeyDown);
            this.txtConsecutivoOrigen.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtConsecutivoOrigen_KeyPress);
            // 
            // lblOrigen
            // 
            this.lblOrigen.AutoSize = true;
            this.lblOrigen.BackColor = System.Drawing.Color.Transparent;
            this.lblOrigen.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOrigen.Location = new System.Drawing.Point(7, 20);
            this.lblOrigen.Name = "lblOrigen";
            this.lblOrigen.Size = new System.Drawing.Size(62, 20);
            this.lblOrigen.TabIndex = 56;
            this.lblOrigen.Text = "Origen";
            // 
            // cboOrigen
            // 
            this.cboOrigen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOrigen.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboOrigen.FormattingEnabled = true;
            this.cboOrigen.Location = new System.Drawing.Point(75, 16);
            this.cboOrigen.Name = "cboOrigen";
            this.cboOrigen.Size = new System.Drawing.Size(202, 28);
            this.cboOrigen.TabIndex = 0;
            this.cboOrigen.SelectedIndexChanged += new System.EventHandler(this.cboOrigen_SelectedIndexChanged);
            // 
            // layoutBotones
            // 
            this.layoutBotones.Controls.Add(this.btnNueva);
            this.layoutBotones.Controls.Add(this.btnGuardar);
            this.layoutBotones.Controls.Add(this.btnImprimir);
            this.layoutBotones.Controls.Add(this.btnAgregarChofer);
            this.layoutBotones.Controls.Add(this.btnRegresar);
            this.layoutBotones.Controls.Add(this.btnCancelar);
            this.layoutBotones.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutBotones.Location = new System.Drawing.Point(0, 0);
            this.layoutBotones.Name = "layoutBotones";
            this.layoutBotones.Size = new System.Drawing.Size(982, 46);
            this.layoutBotones.TabIndex = 125;
            // 
            // btnNueva
            // 
            this.btnNueva.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNueva.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnNueva.Image = ((System.Drawing.Image)(resources.GetObject("btnNueva.Image")));
            this.btnNueva.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNueva.Location = new System.Drawing.Point(3, 3);
            this.btnNueva.Name = "btnNueva";
            this.btnNueva.Size = new System.Drawing.Size(99, 39);
            this.btnNueva.TabIndex = 5;
            this.btnNueva.TabStop = false;
            this.btnNueva.Text = "&Nueva";
            this.btnNueva.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNueva.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNueva.UseVisualStyleBackColor = true;
            this.btnNueva.Click += new System.EventHandler(this.btnNueva_Click);
            // 
            // btnGuardar
            // 
            this.btnGuardar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGuardar.Enabled = false;
            this.btnGuardar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnGuardar.Image = ((System.Drawing.Image)(resources.GetObject("btnGuardar.Image")));
            this.btnGuardar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGuardar.Location = new System.Drawing.Point(108, 3);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(109, 39);
            this.btnGuardar.TabIndex = 6;
            this.btnGuardar.TabStop = false;
            this.btnGuardar.Text = "&Guardar";
            this.btnGuardar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGuardar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnGuardar.UseVisualStyleBackColor = true;
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            // 
            // btnImprimir
            // 
            this.btnImprimir.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnImprimir.Enabled = false;
            this.btnImprimir.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnImprimir.Image = ((System.Drawing.Image)(resources.GetObject("btnImprimir.Image")));
            this.btnImprimir.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImprimir.Location = new System.Drawing.Point(223, 3);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new System.Drawing.Size(119, 39);
            this.btnImprimir.TabIndex = 7;
            this.btnImprimir.TabStop = false;
            this.btnImprimir.Text = "&Imprimir";
            this.btnImprimir.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImprimir.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnImprimir.UseVisualStyleBackColor = true;
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            // 
            // btnAgregarChofer
            // 
            this.btnAgregarChofer.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAgregarChofer.Enabled = false;
            this.btnAgregarChofer.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnAgregarChofer.Image = ((System.Drawing.Image)(resources.GetObject("btnAgregarChofer.Image")));
            this.btnAgregarChofer.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAgregarChofer.Location = new System.Drawing.Point(348, 3);
            this.btnAgregarChofer.Name = "btnAgregarChofer";
            this.btnAgregarChofer.Size = new System.Drawing.Size(164, 39);
            this.btnAgregarChofer.TabIndex = 129;
            this.btnAgregarChofer.Text = "&Agregar Chofer";
            this.btnAgregarChofer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAgregarChofer.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAgregarChofer.UseVisualStyleBackColor = true;
            this.btnAgregarChofer.Click += new System.EventHandler(this.btnAgregarChofer_Click);
            // 
            // btnRegresar
            // 
            this.btnRegresar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRegresar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnRegresar.Image = ((System.Drawing.Image)(resources.GetObject("btnRegresar.Image")));
            this.btnRegresar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRegresar.Location = new System.Drawing.Point(518, 3);
            this.btnRegresar.Name = "btnRegresar";
            this.btnRegresar.Size = new System.Drawing.Size(41, 39);
            this.btnRegresar.TabIndex = 130;
            this.btnRegresar.TabStop = false;
            this.btnRegresar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRegresar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRegresar.UseVisualStyleBackColor = true;
            this.btnRegresar.Visible = false;
            this.btnRegresar.Click += new System.EventHandler(this.btnRegresar_Click);
            // 
            // gbSolicitante
            // 
            this.gbSolicitante.Controls.Add(this.txtSolicita);
            this.gbSolicitante.Controls.Add(this.txtConsecutivo);
            this.gbSolicitante.Controls.Add(this.cboAreaDestino);
            this.gbSolicitante.Controls.Add(this.lblAreaDestino);
            this.gbSolicitante.Controls.Add(this.lblConsecutivo);
            this.gbSolicitante.Controls.Add(this.cboAreaOrigen);
            this.gbSolicitante.Controls.Add(this.lblAreaOrigen);
            this.gbSolicitante.Controls.Add(this.lblComentariosEstatus);
            this.gbSolicitante.Controls.Add(this.txtComentariosEstatus);
            this.gbSolicitante.Controls.Add(this.lblComentarios);
            this.gbSolicitante.Controls.Add(this.txtComentarios);
            this.gbSolicitante.Controls.Add(this.lblEstatus);
            this.gbSolicitante.Controls.Add(this.cboEstatus);
            this.gbSolicitante.Controls.Add(this.lblSolicita);
            this.gbSolicitante.Controls.Add(this.lblFechaRequisicion);
            this.gbSolicitante.Controls.Add(this.txtFechaRequerida);
            this.gbSolicitante.Location = new System.Drawing.Point(7, 107);
            this.gbSolicitante.Name = "gbSolicitante";
            this.gbSolicitante.Size = new System.Drawing.Size(969, 150);
            this.gbSolicitante.TabIndex = 126;
            this.gbSolicitante.TabStop = false;
            this.gbSolicitante.Text = "Información solicitante";
            // 
            // txtSolicita
            // 
            this.txtSolicita.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSolicita.BackColor = System.Drawing.SystemColors.Control;
            this.txtSolicita.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSolicita.Location = new System.Drawing.Point(363, 36);
            this.txtSolicita.MaxLength = 7;
            this.txtSolicita.Name = "txtSolicita";
            this.txtSolicita.Size = new System.Drawing.Size(167, 29);
            this.txtSolicita.TabIndex = 5;
            // 
            // txtConsecutivo
            // 
            this.txtConsecutivo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtConsecutivo.BackColor = System.Drawing.SystemColors.Control;
            this.txtConsecutivo.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtConsecutivo.Location = new System.Drawing.Point(883, 38);
            this.txtConsecutivo.MaxLength = 7;
            this.txtConsecutivo.Name = "txtConsecutivo";
            this.txtConsecutivo.Size = new System.Drawing.Size(79, 29);
            this.txtConsecutivo.TabIndex = 127;
            this.txtConsecutivo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtConsecutivo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtConsecutivo_KeyDown);
            this.txtConsecutivo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtConsecutivo_KeyPress);
            // 
            // cboAreaDestino
            // 
            this.cboAreaDestino.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAreaDestino.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboAreaDestino.FormattingEnabled = true;
            this.cboAreaDestino.Location = new System.Drawing.Point(187, 37);
            this.cboAreaDestino.Name = "cboAreaDestino";
            this.cboAreaDestino.Size = new System.Drawing.Size(170, 28);
            this.cboAreaDestino.TabIndex = 4;
            // 
            // lblAreaDestino
            // 
            this.lblAreaDestino.AutoSize = true;
            this.lblAreaDestino.BackColor = System.Drawing.Color.Transparent;
            this.lblAreaDestino.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAreaDestino.Location = new System.Drawing.Point(183, 16);
            this.lblAreaDestino.Name = "lblAreaDestino";
            this.lblAreaDestino.Size = new System.Drawing.Size(111, 20);
            this.lblAreaDestino.TabIndex = 93;
            this.lblAreaDestino.Text = "Area destino";
            // 
            // lblConsecutivo
            // 
            this.lblConsecutivo.AutoSize = true;
            this.lblConsecutivo.BackColor = System.Drawing.Color.Transparent;
            this.lblConsecutivo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConsecutivo.Location = new System.Drawing.Point(879, 16);
            this.lblConsecutivo.Name = "lblConsecutivo";
            this.lblConsecutivo.Size = new System.Drawing.Size(71, 20);
            this.lblConsecutivo.TabIndex = 92;
            this.lblConsecutivo.Text = "Número";
            // 
            // cboAreaOrigen
            // 
            this.cboAreaOrigen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAreaOrigen.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboAreaOrigen.FormattingEnabled = true;
            this.cboAreaOrigen.Items.AddRange(new object[] {
            "Generada",
            "Surtida",
            "Cancelada"});
            this.cboAreaOrigen.Location = new System.Drawing.Point(11, 37);
            this.cboAreaOrigen.Name = "cboAreaOrigen";
            this.cboAreaOrigen.Size = new System.Drawing.Size(170, 28);
            this.cboAreaOrigen.TabIndex = 3;
            this.cboAreaOrigen.SelectedIndexChanged += new System.EventHandler(this.cboAreaOrigen_SelectedIndexChanged);
            // 
            // lblAreaOrigen
            // 
            this.lblAreaOrigen.AutoSize = true;
            this.lblAreaOrigen.BackColor = System.Drawing.Color.Transparent;
            this.lblAreaOrigen.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAreaOrigen.Location = new System.Drawing.Point(7, 16);
            this.lblAreaOrigen.Name = "lblAreaOrigen";
            this.lblAreaOrigen.Size = new System.Drawing.Size(102, 20);
            this.lblAreaOrigen.TabIndex = 90;
            this.lblAreaOrigen.Text = "Area origen";
            // 
            // lblComentariosEstatus
            // 
            this.lblComentariosEstatus.AutoSize = true;
            this.lblComentariosEstatus.BackColor = System.Drawing.Color.Transparent;
            this.lblComentariosEstatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblComentariosEstatus.Location = new System.Drawing.Point(495, 70);
            this.lblComentariosEstatus.Name = "lblComentariosEstatus";
            this.lblComentariosEstatus.Size = new System.Drawing.Size(175, 20);
            this.lblComentariosEstatus.TabIndex = 89;
            this.lblComentariosEstatus.Text = "Comentarios estatus";
            // 
            // txtComentariosEstatus
            // 
            this.txtComentariosEstatus.BackColor = System.Drawing.SystemColors.Control;
            this.txtComentariosEstatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtComentariosEstatus.Location = new System.Drawing.Point(499, 93);
            this.txtComentariosEstatus.Multiline = true;
            this.txtComentariosEstatus.Name = "txtComentariosEstatus";
            this.txtComentariosEstatus.Size = new System.Drawing.Size(470, 50);
            this.txtComentariosEstatus.TabIndex = 9;
            // 
            // lblComentarios
            // 
            this.lblComentarios.AutoSize = true;
            this.lblComentarios.BackColor = System.Drawing.Color.Transparent;
            this.lblComentarios.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblComentarios.Location = new System.Drawing.Point(7, 70);
            this.lblComentarios.Name = "lblComentarios";
            this.lblComentarios.Size = new System.Drawing.Size(181, 20);
            this.lblComentarios.TabIndex = 87;
            this.lblComentarios.Text = "Comentarios solicitud";
            // 
            // txtComentarios
            // 
            this.txtComentarios.BackColor = System.Drawing.SystemColors.Control;
            this.txtComentarios.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtComentarios.Location = new System.Drawing.Point(11, 93);
            this.txtComentarios.Multiline = true;
            this.txtComentarios.Name = "txtComentarios";
            this.txtComentarios.Size = new System.Drawing.Size(470, 50);
            this.txtComentarios.TabIndex = 8;
            // 
            // lblEstatus
            // 
            this.lblEstatus.AutoSize = true;
            this.lblEstatus.BackColor = System.Drawing.Color.Transparent;
            this.lblEstatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEstatus.Location = new System.Drawing.Point(712, 16);
            this.lblEstatus.Name = "lblEstatus";
            this.lblEstatus.Size = new System.Drawing.Size(71, 20);
            this.lblEstatus.TabIndex = 85;
            this.lblEstatus.Text = "Estatus";
            // 
            // cboEstatus
            // 
            this.cboEstatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEstatus.Enabled = false;
            this.cboEstatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboEstatus.FormattingEnabled = true;
            this.cboEstatus.Location = new System.Drawing.Point(716, 39);
            this.cboEstatus.Name = "cboEstatus";
            this.cboEstatus.Size = new System.Drawing.Size(155, 28);
            this.cboEstatus.TabIndex = 7;
            // 
            // lblSolicita
            // 
            this.lblSolicita.AutoSize = true;
            this.lblSolicita.BackColor = System.Drawing.Color.Transparent;
            this.lblSolicita.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSolicita.Location = new System.Drawing.Point(359, 16);
            this.lblSolicita.Name = "lblSolicita";
            this.lblSolicita.Size = new System.Drawing.Size(68, 20);
            this.lblSolicita.TabIndex = 83;
            this.lblSolicita.Text = "Solicita";
            // 
            // lblFechaRequisicion
            // 
            this.lblFechaRequisicion.AutoSize = true;
            this.lblFechaRequisicion.BackColor = System.Drawing.Color.Transparent;
            this.lblFechaRequisicion.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFechaRequisicion.Location = new System.Drawing.Point(532, 16);
            this.lblFechaRequisicion.Name = "lblFechaRequisicion";
            this.lblFechaRequisicion.Size = new System.Drawing.Size(140, 20);
            this.lblFechaRequisicion.TabIndex = 81;
            this.lblFechaRequisicion.Text = "Fecha requerida";
            // 
            // txtFechaRequerida
            // 
            this.txtFechaRequerida.CustomFormat = "dd/MM/yyyy";
            this.txtFechaRequerida.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFechaRequerida.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.txtFechaRequerida.Location = new System.Drawing.Point(536, 39);
            this.txtFechaRequerida.Name = "txtFechaRequerida";
            this.txtFechaRequerida.Size = new System.Drawing.Size(171, 26);
            this.txtFechaRequerida.TabIndex = 6;
            // 
            // dgvProductos
            // 
            this.dgvProductos.AllowUserToAddRows = false;
            this.dgvProductos.AllowUserToDeleteRows = false;
            this.dgvProductos.AllowUserToResizeColumns = false;
            this.dgvProductos.AllowUserToResizeRows = false;
            this.dgvProductos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvProductos.BackgroundColor = System.Drawing.Color.Silver;
            this.dgvProductos.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvProductos.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvProductos.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.HotTrack;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvProductos.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvProductos.ColumnHeadersHeight = 35;
            this.dgvProductos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvProductos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIdProducto,
            this.colCodigo,
            this.colCantidad,
            this.colCantidadEnviar,
            this.colDescripcion,
            this.colPrecio,
            this.colImporte,
            this.colRenglon});
            this.dgvProductos.EnableHeadersVisualStyles = false;
            this.dgvProductos.Location = new System.Drawing.Point(7, 263);
            this.dgvProductos.MultiSelect = false;
            this.dgvProductos.Name = "dgvProductos";
            this.dgvProductos.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvProductos.RowHeadersVisible = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.CadetBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            this.dgvProductos.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvProductos.RowTemplate.Height = 24;
            this.dgvProductos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvProductos.Size = new System.Drawing.Size(969, 335);
            this.dgvProductos.TabIndex = 127;
            this.dgvProductos.TabStop = false;
            this.dgvProductos.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvProductos_CellBeginEdit);
            this.dgvProductos.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvProductos_CellEndEdit);
            this.dgvProductos.ColumnHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvProductos_ColumnHeaderMouseDoubleClick);
            this.dgvProductos.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvProductos_EditingControlShowing);
            // 
            // colIdProducto
            // 
            this.colIdProducto.DataPropertyName = "idProducto";
            this.colIdProducto.HeaderText = "idProducto";
            this.colIdProducto.Name = "colIdProducto";
            this.colIdProducto.ReadOnly = true;
            this.colIdProducto.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIdProducto.Visible = false;
            // 
            // colCodigo
            // 
            this.colCodigo.DataPropertyName = "codigoInterno";
            this.colCodigo.HeaderText = "CODIGO";
            this.colCodigo.Name = "colCodigo";
            this.colCodigo.ReadOnly = true;
            this.colCodigo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCodigo.Width = 120;
            // 
            // colCantidad
            // 
            this.colCantidad.DataPropertyName = "cantidadOrigen";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colCantidad.DefaultCellStyle = dataGridViewCellStyle3;
            this.colCantidad.HeaderText = "CANT.";
            this.colCantidad.Name = "colCantidad";
            this.colCantidad.ReadOnly = true;
            this.colCantidad.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCantidad.Width = 90;
            // 
            // colCantidadEnviar
            // 
            this.colCantidadEnviar.DataPropertyName = "cantidadRequisicion";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colCantidadEnviar.DefaultCellStyle = dataGridViewCellStyle4;
            this.colCantidadEnviar.HeaderText = "CANT. REQ.";
            this.colCantidadEnviar.Name = "colCantidadEnviar";
            this.colCantidadEnviar.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCantidadEnviar.Width = 110;
            // 
            // colDescripcion
            // 
            this.colDescripcion.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDescripcion.DataPropertyName = "descripcion";
            this.colDescripcion.HeaderText = "DESCRIPCIÓN";
            this.colDescripcion.Name = "colDescripcion";
            this.colDescripcion.ReadOnly = true;
            this.colDescripcion.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colPrecio
            // 
            this.colPrecio.DataPropertyName = "precio";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colPrecio.DefaultCellStyle = dataGridViewCellStyle5;
            this.colPrecio.HeaderText = "PRECIO";
            this.colPrecio.Name = "colPrecio";
            this.colPrecio.ReadOnly = true;
            this.colPrecio.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPrecio.Visible = false;
            // 
            // colImporte
            // 
            this.colImporte.DataPropertyName = "importe";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colImporte.DefaultCellStyle = dataGridViewCellStyle6;
            this.colImporte.HeaderText = "IMPORTE";
            this.colImporte.Name = "colImporte";
            this.colImporte.ReadOnly = true;
            this.colImporte.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colImporte.Visible = false;
            // 
            // colRenglon
            // 
            this.colRenglon.DataPropertyName = "renglon";
            this.colRenglon.HeaderText = "renglon";
            this.colRenglon.Name = "colRenglon";
            this.colRenglon.ReadOnly = true;
            this.colRenglon.Visible = false;
            // 
            // btnCancelar
            // 
            this.btnCancelar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancelar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnCancelar.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelar.Image")));
            this.btnCancelar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancelar.Location = new System.Drawing.Point(565, 3);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(41, 39);
            this.btnCancelar.TabIndex = 131;
            this.btnCancelar.TabStop = false;
            this.btnCancelar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancelar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Visible = false;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // frmRequisicion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(982, 610);
            this.Controls.Add(this.dgvProductos);
            this.Controls.Add(this.gbSolicitante);
            this.Controls.Add(this.layoutBotones);
            this.Controls.Add(this.gbOrigen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmRequisicion";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Requisición de Mercancia";
            this.Load += new System.EventHandler(this.frmRequisicion_Load);
            this.Shown += new System.EventHandler(this.frmRequisicion_Shown);
            this.gbOrigen.ResumeLayout(false);
            this.gbOrigen.PerformLayout();
            this.layoutBotones.ResumeLayout(false);
            this.gbSolicitante.ResumeLayout(false);
            this.gbSolicitante.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductos)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox gbOrigen;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cboSucursal;
        private System.Windows.Forms.Label lblFechaOrigen;
        private System.Windows.Forms.Label lblFolio;
        private System.Windows.Forms.TextBox txtFechaOrigen;
        private System.Windows.Forms.TextBox txtConsecutivoOrigen;
        private System.Windows.Forms.Label lblOrigen;
        private System.Windows.Forms.ComboBox cboOrigen;
        private System.Windows.Forms.FlowLayoutPanel layoutBotones;
        private System.Windows.Forms.Button btnNueva;
        private System.Windows.Forms.Button btnGuardar;
        private System.Windows.Forms.Button btnImprimir;
        private System.Windows.Forms.GroupBox gbSolicitante;
        private System.Windows.Forms.ComboBox cboAreaDestino;
        private System.Windows.Forms.Label lblAreaDestino;
        private System.Windows.Forms.Label lblConsecutivo;
        private System.Windows.Forms.ComboBox cboAreaOrigen;
        private System.Windows.Forms.Label lblAreaOrigen;
        private System.Windows.Forms.Label lblComentariosEstatus;
        private System.Windows.Forms.TextBox txtComentariosEstatus;
        private System.Windows.Forms.Label lblComentarios;
        private System.Windows.Forms.TextBox txtComentarios;
        private System.Windows.Forms.Label lblEstatus;
        private System.Windows.Forms.ComboBox cboEstatus;
        private System.Windows.Forms.Label lblSolicita;
        private System.Windows.Forms.Label lblFechaRequisicion;
        private System.Windows.Forms.DateTimePicker txtFechaRequerida;
        public System.Windows.Forms.TextBox txtConsecutivo;
        public System.Windows.Forms.TextBox txtSolicita;
        private System.Windows.Forms.DataGridView dgvProductos;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdProducto;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCodigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCantidad;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCantidadEnviar;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescripcion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrecio;
        private System.Windows.Forms.DataGridViewTextBoxColumn colImporte;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRenglon;
        private System.Windows.Forms.Button btnAgregarChofer;
        private System.Windows.Forms.Button btnRegresar;
        private System.Windows.Forms.Button btnCancelar;
    }
}
