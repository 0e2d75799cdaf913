namespace Presentation.Formularios
{
    partial class frmClientes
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmClientes));
            this.dgvClientes = new System.Windows.Forms.DataGridView();
            this.idCliente = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCliente = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTelefono = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCelular = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRfc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCorreo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idPersona = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSegmento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFechaCreacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFechaModificacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCredito = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUsuarioAlta = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUsuarioModificacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPedidos = new System.Windows.Forms.DataGridViewButtonColumn();
            this.lblDomicilios = new System.Windows.Forms.Label();
            this.dgvDomicilios = new System.Windows.Forms.DataGridView();
            this.colIdDomicilio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDireccion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colParametro = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFlete = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFleteDomingo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEsPrincipal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEsEmpresa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFechaCreacionDomi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBotonMaps = new System.Windows.Forms.DataGridViewImageColumn();
            this.colUrlMaps = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUsuarioCreacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtFiltro = new System.Windows.Forms.TextBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnNuevo = new System.Windows.Forms.Button();
            this.btnEditar = new System.Windows.Forms.Button();
            this.btnDireccion = new System.Windows.Forms.Button();
            this.btnTelefonos = new System.Windows.Forms.Button();
            this.btnIncidencias = new System.Windows.Forms.Button();
            this.btnSaldoFavor = new System.Windows.Forms.Button();
            this.btnDatosFiscales = new System.Windows.Forms.Button();
            this.btnRegresar = new System.Windows.Forms.Button();
            this.btnRefrescar = new System.Windows.Forms.Button();
            this.btnExportar = new System.Windows.Forms.Button();
            this.btnCargarClientesContpaq = new System.Windows.Forms.Button();
            this.lblNumeroRegistros = new System.Windows.Forms.Label();
            this.lblMensaje = new System.Windows.Forms.Label();
            this.txtFiltroDomicilio = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvClientes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDomicilios)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvClientes
            // 
            this.dgvClientes.AllowUserToAddRows = false;
            this.dgvClientes.AllowUserToDeleteRows = false;
            this.dgvClientes.AllowUserToResizeColumns = false;
            this.dgvClientes.AllowUserToResizeRows = false;
            this.dgvClientes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvClientes.BackgroundColor = System.Drawing.Color.Silver;
            this.dgvClientes.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvClientes.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.HotTrack;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvClientes.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvClientes.ColumnHeadersHeight = 35;
            this.dgvClientes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvClientes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idCliente,
            this.colCliente,
            this.colTelefono,
            this.colCelular,
            this.colRfc,
            this.colCorreo,
            this.idPersona,
            this.colSegmento,
            this.colFechaCreacion,
            this.colFechaModificacion,
            this.colCredito,
            this.colUsuarioAlta,
            this.colUsuarioModificacion,
            this.colPedidos});
            this.dgvClientes.EnableHeadersVisualStyles = false;
            this.dgvClientes.Location = new System.Drawing.Point(9, 76);
            this.dgvClientes.MultiSelect = false;
            this.dgvClientes.Name = "dgvClientes";
            this.dgvClientes.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvClientes.RowHeadersVisible = false;
            this.dgvClientes.RowHeadersWidth = 51;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.CadetBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            this.dgvClientes.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvClientes.RowTemplate.Height = 24;
            this.dgvClientes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvClientes.Size = new System.Drawing.Size(1197, 260);
            this.dgvClientes.TabIndex = 9;
            this.dgvClientes.TabStop = false;
            this.dgvClientes.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvClientes_CellClick);
            this.dgvClientes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvClientes_KeyDown);
            // 
            // idCliente
            // 
            this.idCliente.DataPropertyName = "idCliente";
            this.idCliente.HeaderText = "idCliente";
            this.idCliente.MinimumWidth = 6;
            this.idCliente.Name = "idCliente";
            this.idCliente.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.idCliente.Visible = false;
            this.idCliente.Width = 125;
            // 
            // colCliente
            // 
            this.colCliente.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colCliente.DataPropertyName = "cliente";
            this.colCliente.HeaderText = "Cliente";
            this.colCliente.MinimumWidth = 6;
            this.colCliente.Name = "colCliente";
            this.colCliente.ReadOnly = true;
            this.colCliente.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colTelefono
            // 
            this.colTelefono.DataPropertyName = "telefono";
            this.colTelefono.HeaderText = "Telefono 1";
            this.colTelefono.MinimumWidth = 6;
            this.colTelefono.Name = "colTelefono";
            this.colTelefono.ReadOnly = true;
            this.colTelefono.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colTelefono.Width = 105;
            // 
            // colCelular
            // 
            this.colCelular.DataPropertyName = "celular";
            this.colCelular.HeaderText = "Telefono 2";
            this.colCelular.MinimumWidth = 6;
            this.colCelular.Name = "colCelular";
            this.colCelular.ReadOnly = true;
            this.colCelular.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCelular.Width = 105;
            // 
            // colRfc
            // 
            this.colRfc.DataPropertyName = "rfc";
            this.colRfc.HeaderText = "RFC";
            this.colRfc.MinimumWidth = 6;
            this.colRfc.Name = "colRfc";
            this.colRfc.ReadOnly = true;
            this.colRfc.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colRfc.Visible = false;
            this.colRfc.Width = 150;
            // 
            // colCorreo
            // 
            this.colCorreo.DataPropertyName = "correo";
            this.colCorreo.HeaderText = "Correo";
            this.colCorreo.MinimumWidth = 6;
            this.colCorreo.Name = "colCorreo";
            this.colCorreo.ReadOnly = true;
            this.colCorreo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCorreo.Visible = false;
            this.colCorreo.Width = 240;
            // 
            // idPersona
            // 
            this.idPersona.DataPropertyName = "idPersona";
            this.idPersona.HeaderText = "idPersona";
            this.idPersona.MinimumWidth = 6;
            this.idPersona.Name = "idPersona";
            this.idPersona.Visible = false;
            this.idPersona.Width = 125;
            // 
            // colSegmento
            // 
            this.colSegmento.DataPropertyName = "segmento";
            this.colSegmento.HeaderText = "Segmento";
            this.colSegmento.MinimumWidth = 6;
            this.colSegmento.Name = "colSegmento";
            this.colSegmento.ReadOnly = true;
            this.colSegmento.Visible = false;
            this.colSegmento.Width = 150;
            // 
            // colFechaCreacion
            // 
            this.colFechaCreacion.DataPropertyName = "fechaCreacion";
            this.colFechaCreacion.HeaderText = "Fecha Creación";
            this.colFechaCreacion.MinimumWidth = 6;
            this.colFechaCreacion.Name = "colFechaCreacion";
            this.colFechaCreacion.ReadOnly = true;
            this.colFechaCreacion.Width = 135;
            // 
            // colFechaModificacion
            // 
            this.colFechaModificacion.DataPropertyName = "fechaModificacion";
            this.colFechaModificacion.HeaderText = "Fecha Edición";
            this.colFechaModificacion.MinimumWidth = 6;
            this.colFechaModificacion.Name = "colFechaModificacion";
            this.colFechaModificacion.ReadOnly = true;
            this.colFechaModificacion.Width = 135;
            // 
            // colCredito
            // 
            this.colCredito.DataPropertyName = "credito";
            this.colCredito.HeaderText = "Crédito";
            this.colCredito.MinimumWidth = 6;
            this.colCredito.Name = "colCredito";
            this.colCredito.ReadOnly = true;
            this.colCredito.Width = 80;
            // 
            // colUsuarioAlta
            // 
            this.colUsuarioAlta.DataPropertyName = "usuarioCreacion";
            this.colUsuarioAlta.HeaderText = "U. Alta";
            this.colUsuarioAlta.Name = "colUsuarioAlta";
            this.colUsuarioAlta.ReadOnly = true;
            // 
            // colUsuarioModificacion
            // 
            this.colUsuarioModificacion.DataPropertyName = "usuarioModificacion";
            this.colUsuarioModificacion.HeaderText = "U. Modifi.";
            this.colUsuarioModificacion.Name = "colUsuarioModificacion";
            this.colUsuarioModificacion.ReadOnly = true;
            // 
            // colPedidos
            // 
            this.colPedidos.HeaderText = "Pedidos";
            this.colPedidos.Name = "colPedidos";
            this.colPedidos.ReadOnly = true;
            this.colPedidos.Text = "Ver";
            this.colPedidos.UseColumnTextForButtonValue = true;
            this.colPedidos.Visible = false;
            this.colPedidos.Width = 75;
            // 
            // lblDomicilios
            // 
            this.lblDomicilios.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDomicilios.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.lblDomicilios.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDomicilios.Location = new System.Drawing.Point(9, 338);
            this.lblDomicilios.Name = "lblDomicilios";
            this.lblDomicilios.Size = new System.Drawing.Size(1197, 23);
            this.lblDomicilios.TabIndex = 10;
            this.lblDomicilios.Text = "Domicilios del Cliente";
            this.lblDomicilios.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dgvDomicilios
            // 
            this.dgvDomicilios.AllowUserToAddRows = false;
            this.dgvDomicilios.AllowUserToDeleteRows = false;
            this.dgvDomicilios.AllowUserToResizeColumns = false;
            this.dgvDomicilios.AllowUserToResizeRows = false;
            this.dgvDomicilios.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvDomicilios.BackgroundColor = System.Drawing.Color.Silver;
            this.dgvDomicilios.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvDomicilios.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.HotTrack;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDomicilios.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvDomicilios.ColumnHeadersHeight = 35;
            this.dgvDomicilios.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvDomicilios.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIdDomicilio,
            this.colDireccion,
            this.colParametro,
            this.colFlete,
            this.colFleteDomingo,
            this.colEsPrincipal,
            this.colEsEmpresa,
            this.colFechaCreacionDomi,
            this.colBotonMaps,
            this.colUrlMaps,
            this.colUsuarioCreacion});
            this.dgvDomicilios.EnableHeadersVisualStyles = false;
            this.dgvDomicilios.Location = new System.Drawing.Point(9, 363);
            this.dgvDomicilios.MultiSelect = false;
            this.dgvDomicilios.Name = "dgvDomicilios";
            this.dgvDomicilios.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvDomicilios.RowHeadersVisible = false;
            this.dgvDomicilios.RowHeadersWidth = 51;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.CadetBlue;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.White;
            this.dgvDomicilios.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvDomicilios.RowTemplate.Height = 24;
            this.dgvDomicilios.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDomicilios.Size = new System.Drawing.Size(1197, 212);
            this.dgvDomicilios.TabIndex = 11;
            this.dgvDomicilios.TabStop = false;
            this.dgvDomicilios.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvDomicilios_DataBindingComplete);
            this.dgvDomicilios.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvDomicilios_KeyDown);
            this.dgvDomicilios.Leave += new System.EventHandler(this.dgvDomicilios_Leave);
            this.dgvDomicilios.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dgvDomicilios_MouseDoubleClick);
            // 
            // colIdDomicilio
            // 
            this.colIdDomicilio.DataPropertyName = "idDomicilio";
            this.colIdDomicilio.HeaderText = "idDomicilio";
            this.colIdDomicilio.MinimumWidth = 6;
            this.colIdDomicilio.Name = "colIdDomicilio";
            this.colIdDomicilio.ReadOnly = true;
            this.colIdDomicilio.Visible = false;
            this.colIdDomicilio.Width = 125;
            // 
            // colDireccion
            // 
            this.colDireccion.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDireccion.DataPropertyName = "direccion";
            this.colDireccion.HeaderText = "Direccion";
            this.colDireccion.Name = "colDireccion";
            this.colDireccion.ReadOnly = true;
            // 
            // colParametro
            // 
            this.colParametro.DataPropertyName = "parametro";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "C2";
            dataGridViewCellStyle5.NullValue = "0.00";
            this.colParametro.DefaultCellStyle = dataGridViewCellStyle5;
            this.colParametro.HeaderText = "Parámetro";
            this.colParametro.MinimumWidth = 6;
            this.colParametro.Name = "colParametro";
            this.colParametro.ReadOnly = true;
            this.colParametro.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colParametro.Width = 90;
            // 
            // colFlete
            // 
            this.colFlete.DataPropertyName = "flete";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "C2";
            dataGridViewCellStyle6.NullValue = "0.00";
            this.colFlete.DefaultCellStyle = dataGridViewCellStyle6;
            this.colFlete.HeaderText = "Flete";
            this.colFlete.MinimumWidth = 6;
            this.colFlete.Name = "colFlete";
            this.colFlete.ReadOnly = true;
            this.colFlete.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFlete.Width = 70;
            // 
            // colFleteDomingo
            // 
            this.colFleteDomingo.DataPropertyName = "fleteDomingo";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "C2";
            dataGridViewCellStyle7.NullValue = "0.00";
            this.colFleteDomingo.DefaultCellStyle = dataGridViewCellStyle7;
            this.colFleteDomingo.HeaderText = "F. Dom.";
            this.colFleteDomingo.MinimumWidth = 6;
            this.colFleteDomingo.Name = "colFleteDomingo";
            this.colFleteDomingo.ReadOnly = true;
            this.colFleteDomingo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFleteDomingo.Width = 70;
            // 
            // colEsPrincipal
            // 
            this.colEsPrincipal.DataPropertyName = "esPrincipal";
            this.colEsPrincipal.HeaderText = "esPrincipal";
            this.colEsPrincipal.MinimumWidth = 6;
            this.colEsPrincipal.Name = "colEsPrincipal";
            this.colEsPrincipal.ReadOnly = true;
            this.colEsPrincipal.Visible = false;
            this.colEsPrincipal.Width = 50;
            // 
            // colEsEmpresa
            // 
            this.colEsEmpresa.DataPropertyName = "esEmpresa";
            this.colEsEmpresa.HeaderText = "Emp.";
            this.colEsEmpresa.Name = "colEsEmpresa";
            this.colEsEmpresa.ReadOnly = true;
            this.colEsEmpresa.Width = 50;
            // 
            // colFechaCreacionDomi
            // 
            this.colFechaCreacionDomi.DataPropertyName = "fechaCreacion";
            dataGridViewCellStyle8.Format = "dd/MM/yyyy HH:mm";
            this.colFechaCreacionDomi.DefaultCellStyle = dataGridViewCellStyle8;
            this.colFechaCreacionDomi.HeaderText = "Fecha Registro";
            this.colFechaCreacionDomi.Name = "colFechaCreacionDomi";
            this.colFechaCreacionDomi.ReadOnly = true;
            this.colFechaCreacionDomi.Width = 115;
            // 
            // colBotonMaps
            // 
            this.colBotonMaps.HeaderText = "Mapa";
            this.colBotonMaps.Image = ((System.Drawing.Image)(resources.GetObject("colBotonMaps.Image")));
            this.colBotonMaps.Name = "colBotonMaps";
            this.colBotonMaps.ReadOnly = true;
            this.colBotonMaps.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colBotonMaps.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colBotonMaps.Width = 50;
            // 
            // colUrlMaps
            // 
            this.colUrlMaps.DataPropertyName = "urlMaps";
            this.colUrlMaps.HeaderText = "urlMaps";
            this.colUrlMaps.Name = "colUrlMaps";
            this.colUrlMaps.ReadOnly = true;
            this.colUrlMaps.Visible = false;
            // 
            // colUsuarioCreacion
            // 
            this.colUsuarioCreacion.DataPropertyName = "usuarioCreacion";
            this.colUsuarioCreacion.HeaderText = "Usuario";
            this.colUsuarioCreacion.Name = "colUsuarioCreacion";
            this.colUsuarioCreacion.ReadOnly = true;
            // 
            // txtFiltro
            // 
            this.txtFiltro.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFiltro.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.txtFiltro.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFiltro.Location = new System.Drawing.Point(9, 46);
            this.txtFiltro.MaxLength = 80;
            this.txtFiltro.Name = "txtFiltro";
            this.txtFiltro.Size = new System.Drawing.Size(1105, 29);
            this.txtFiltro.TabIndex = 0;
            this.txtFiltro.TextChanged += new System.EventHandler(this.txtFiltro_TextChanged);
            this.txtFiltro.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFiltro_KeyDown);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btnNuevo);
            this.flowLayoutPanel1.Controls.Add(this.btnEditar);
            this.flowLayoutPanel1.Controls.Add(this.btnDireccion);
            this.flowLayoutPanel1.Controls.Add(this.btnTelefonos);
            this.flowLayoutPanel1.Controls.Add(this.btnIncidencias);
            this.flowLayoutPanel1.Controls.Add(this.btnSaldoFavor);
            this.flowLayoutPanel1.Controls.Add(this.btnDatosFiscales);
            this.flowLayoutPanel1.Controls.Add(this.btnRegresar);
            this.flowLayoutPanel1.Controls.Add(this.btnRefrescar);
            this.flowLayoutPanel1.Controls.Add(this.btnExportar);
            this.flowLayoutPanel1.Controls.Add(this.btnCargarClientesContpaq);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(1212, 45);
            this.flowLayoutPanel1.TabIndex = 12;
            // 
            // btnNuevo
            // 
            this.btnNuevo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNuevo.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnNuevo.Image = ((System.Drawing.Image)(resources.GetObject("btnNuevo.Image")));
            this.btnNuevo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNuevo.Location = new System.Drawing.Point(3, 3);
            this.btnNuevo.Name = "btnNuevo";
            this.btnNuevo.Size = new System.Drawing.Size(41, 39);
            this.btnNuevo.TabIndex = 1;
            this.btnNuevo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNuevo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNuevo.UseVisualStyleBackColor = true;
            this.btnNuevo.Click += new System.EventHandler(this.btnNuevo_Click);
            // 
            // btnEditar
            // 
            this.btnEditar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEditar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnEditar.Image = ((System.Drawing.Image)(resources.GetObject("btnEditar.Image")));
            this.btnEditar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEditar.Location = new System.Drawing.Point(50, 3);
            this.btnEditar.Name = "btnEditar";
            this.btnEditar.Size = new System.Drawing.Size(95, 39);
            this.btnEditar.TabIndex = 2;
            this.btnEditar.Text = "&Editar";
            this.btnEditar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEditar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEditar.UseVisualStyleBackColor = true;
            this.btnEditar.Click += new System.EventHandler(this.btnEditar_Click);
            // 
            // btnDireccion
            // 
            this.btnDireccion.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDireccion.Enabled = false;
            this.btnDireccion.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnDireccion.Image = ((System.Drawing.Image)(resources.GetObject("btnDireccion.Image")));
            this.btnDireccion.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDireccion.Location = new System.Drawing.Point(151, 3);
            this.btnDireccion.Name = "btnDireccion";
            this.btnDireccion.Size = new System.Drawing.Size(122, 39);
            this.btnDireccion.TabIndex = 3;
            this.btnDireccion.Text = "&Dirección";
            this.btnDireccion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDireccion.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDireccion.UseVisualStyleBackColor = true;
            this.btnDireccion.Click += new System.EventHandler(this.btnDireccion_Click);
            // 
            // btnTelefonos
            // 
            this.btnTelefonos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTelefonos.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnTelefonos.Image = ((System.Drawing.Image)(resources.GetObject("btnTelefonos.Image")));
            this.btnTelefonos.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTelefonos.Location = new System.Drawing.Point(279, 3);
            this.btnTelefonos.Name = "btnTelefonos";
            this.btnTelefonos.Size = new System.Drawing.Size(123, 39);
            this.btnTelefonos.TabIndex = 4;
            this.btnTelefonos.Text = "&Teléfonos";
            this.btnTelefonos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTelefonos.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnTelefonos.UseVisualStyleBackColor = true;
            this.btnTelefonos.Click += new System.EventHandler(this.btnTelefonos_Click);
            // 
            // btnIncidencias
            // 
            this.btnIncidencias.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnIncidencias.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnIncidencias.Image = ((System.Drawing.Image)(resources.GetObject("btnIncidencias.Image")));
            this.btnIncidencias.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnIncidencias.Location = new System.Drawing.Point(408, 3);
            this.btnIncidencias.Name = "btnIncidencias";
            this.btnIncidencias.Size = new System.Drawing.Size(137, 39);
            this.btnIncidencias.TabIndex = 5;
            this.btnIncidencias.Text = "&Incidencias";
            this.btnIncidencias.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnIncidencias.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnIncidencias.UseVisualStyleBackColor = true;
            this.btnIncidencias.Click += new System.EventHandler(this.btnIncidencias_Click);
            // 
            // btnSaldoFavor
            // 
            this.btnSaldoFavor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSaldoFavor.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnSaldoFavor.Image = ((System.Drawing.Image)(resources.GetObject("btnSaldoFavor.Image")));
            this.btnSaldoFavor.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSaldoFavor.Location = new System.Drawing.Point(551, 3);
            this.btnSaldoFavor.Name = "btnSaldoFavor";
            this.btnSaldoFavor.Size = new System.Drawing.Size(137, 39);
            this.btnSaldoFavor.TabIndex = 9;
            this.btnSaldoFavor.Text = "&S. Favor";
            this.btnSaldoFavor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSaldoFavor.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSaldoFavor.UseVisualStyleBackColor = true;
            this.btnSaldoFavor.Click += new System.EventHandler(this.btnSaldoFavor_Click);
            // 
            // btnDatosFiscales
            // 
            this.btnDatosFiscales.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDatosFiscales.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnDatosFiscales.Image = ((System.Drawing.Image)(resources.GetObject("btnDatosFiscales.Image")));
            this.btnDatosFiscales.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDatosFiscales.Location = new System.Drawing.Point(694, 3);
            this.btnDatosFiscales.Name = "btnDatosFiscales";
            this.btnDatosFiscales.Size = new System.Drawing.Size(163, 39);
            this.btnDatosFiscales.TabIndex = 8;
            this.btnDatosFiscales.Text = "Datos &Fiscales";
            this.btnDatosFiscales.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDatosFiscales.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDatosFiscales.UseVisualStyleBackColor = true;
            this.btnDatosFiscales.Click += new System.EventHandler(this.btnDatosFiscales_Click);
            // 
            // btnRegresar
            // 
            this.btnRegresar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRegresar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnRegresar.Image = ((System.Drawing.Image)(resources.GetObject("btnRegresar.Image")));
            this.btnRegresar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRegresar.Location = new System.Drawing.Point(863, 3);
            this.btnRegresar.Name = "btnRegresar";
            this.btnRegresar.Size = new System.Drawing.Size(41, 39);
            this.btnRegresar.TabIndex = 6;
            this.btnRegresar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRegresar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRegresar.UseVisualStyleBackColor = true;
            this.btnRegresar.Visible = false;
            this.btnRegresar.Click += new System.EventHandler(this.btnRegresar_Click);
            // 
            // btnRefrescar
            // 
            this.btnRefrescar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefrescar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRefrescar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnRefrescar.Image = ((System.Drawing.Image)(resources.GetObject("btnRefrescar.Image")));
            this.btnRefrescar.Location = new System.Drawing.Point(910, 3);
            this.btnRefrescar.Name = "btnRefrescar";
            this.btnRefrescar.Size = new System.Drawing.Size(41, 39);
            this.btnRefrescar.TabIndex = 10;
            this.btnRefrescar.TabStop = false;
            this.btnRefrescar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRefrescar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRefrescar.UseVisualStyleBackColor = true;
            this.btnRefrescar.Click += new System.EventHandler(this.btnRefrescar_Click);
            // 
            // btnExportar
            // 
            this.btnExportar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExportar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnExportar.Image = ((System.Drawing.Image)(resources.GetObject("btnExportar.Image")));
            this.btnExportar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExportar.Location = new System.Drawing.Point(957, 3);
            this.btnExportar.Name = "btnExportar";
            this.btnExportar.Size = new System.Drawing.Size(41, 39);
            this.btnExportar.TabIndex = 54;
            this.btnExportar.Tag = "";
            this.btnExportar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExportar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnExportar.UseVisualStyleBackColor = true;
            this.btnExportar.Click += new System.EventHandler(this.btnExportar_Click);
            // 
            // btnCargarClientesContpaq
            // 
            this.btnCargarClientesContpaq.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCargarClientesContpaq.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnCargarClientesContpaq.Image = ((System.Drawing.Image)(resources.GetObject("btnCargarClientesContpaq.Image")));
            this.btnCargarClientesContpaq.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCargarClientesContpaq.Location = new System.Drawing.Point(1004, 3);
            this.btnCargarClientesContpaq.Name = "btnCargarClientesContpaq";
            this.btnCargarClientesContpaq.Size = new System.Drawing.Size(41, 39);
            this.btnCargarClientesContpaq.TabIndex = 107;
            this.btnCargarClientesContpaq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCargarClientesContpaq.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCargarClientesContpaq.UseVisualStyleBackColor = true;
            this.btnCargarClientesContpaq.Click += new System.EventHandler(this.btnCargarClientesContpaq_Click);
            // 
            // lblNumeroRegistros
            // 
            this.lblNumeroRegistros.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNumeroRegistros.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNumeroRegistros.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F);
            this.lblNumeroRegistros.Location = new System.Drawing.Point(1120, 46);
            this.lblNumeroRegistros.Name = "lblNumeroRegistros";
            this.lblNumeroRegistros.Size = new System.Drawing.Size(86, 29);
            this.lblNumeroRegistros.TabIndex = 106;
            this.lblNumeroRegistros.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMensaje
            // 
            this.lblMensaje.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMensaje.BackColor = System.Drawing.Color.Salmon;
            this.lblMensaje.Font = new System.Drawing.Font("Arial Black", 9F, System.Drawing.FontStyle.Bold);
            this.lblMensaje.ForeColor = System.Drawing.Color.Black;
            this.lblMensaje.Location = new System.Drawing.Point(671, 338);
            this.lblMensaje.Name = "lblMensaje";
            this.lblMensaje.Size = new System.Drawing.Size(535, 23);
            this.lblMensaje.TabIndex = 107;
            this.lblMensaje.Text = "Favor de confirmar los teléfonos del cliente";
            this.lblMensaje.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMensaje.Visible = false;
            // 
            // txtFiltroDomicilio
            // 
            this.txtFiltroDomicilio.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFiltroDomicilio.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.txtFiltroDomicilio.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.txtFiltroDomicilio.Location = new System.Drawing.Point(160, 336);
            this.txtFiltroDomicilio.MaxLength = 80;
            this.txtFiltroDomicilio.Name = "txtFiltroDomicilio";
            this.txtFiltroDomicilio.Size = new System.Drawing.Size(502, 26);
            this.txtFiltroDomicilio.TabIndex = 108;
            this.txtFiltroDomicilio.Visible = false;
            this.txtFiltroDomicilio.TextChanged += new System.EventHandler(this.txtFiltroDomicilio_TextChanged);
            this.txtFiltroDomicilio.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFiltroDomicilio_KeyDown);
            // 
            // frmClientes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1212, 581);
            this.Controls.Add(this.txtFiltroDomicilio);
            this.Controls.Add(this.lblMensaje);
            this.Controls.Add(this.lblNumeroRegistros);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.txtFiltro);
            this.Controls.Add(this.dgvDomicilios);
            this.Controls.Add(this.lblDomicilios);
            this.Controls.Add(this.dgvClientes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmClientes";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Catálogo de Clientes";
            this.Load += new System.EventHandler(this.frmClientes_Load);
            this.Shown += new System.EventHandler(this.frmClientes_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmClientes_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvClientes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDomicilios)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnNuevo;
        private System.Windows.Forms.Button btnDireccion;
        private System.Windows.Forms.Button btnEditar;
        private System.Windows.Forms.DataGridView dgvClientes;
        private System.Windows.Forms.Label lblDomicilios;
        private System.Windows.Forms.DataGridView dgvDomicilios;
        private System.Windows.Forms.TextBox txtFiltro;
        public System.Windows.Forms.Button btnRegresar;
        public System.Windows.Forms.Button btnTelefonos;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        public System.Windows.Forms.Button btnIncidencias;
        private System.Windows.Forms.Button btnDatosFiscales;
        private System.Windows.Forms.Label lblNumeroRegistros;
        public System.Windows.Forms.Button btnSaldoFavor;
        private System.Windows.Forms.Button btnRefrescar;
        private System.Windows.Forms.Button btnExportar;
        private System.Windows.Forms.Button btnCargarClientesContpaq;
        private System.Windows.Forms.DataGridViewTextBoxColumn idCliente;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCliente;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTelefono;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCelular;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRfc;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCorreo;
        private System.Windows.Forms.DataGridViewTextBoxColumn idPersona;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSegmento;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFechaCreacion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFechaModificacion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCredito;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUsuarioAlta;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUsuarioModificacion;
        private System.Windows.Forms.DataGridViewButtonColumn colPedidos;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdDomicilio;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDireccion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colParametro;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFlete;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFleteDomingo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEsPrincipal;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEsEmpresa;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFechaCreacionDomi;
        private System.Windows.Forms.DataGridViewImageColumn colBotonMaps;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUrlMaps;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUsuarioCreacion;
        private System.Windows.Forms.Label lblMensaje;
        private System.Windows.Forms.TextBox txtFiltroDomicilio;
    }
}
