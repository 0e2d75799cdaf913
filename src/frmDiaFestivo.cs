/*
 * Windows Forms screen for holiday records: it lists the holidays of the year picked in dtAnio and
 * lets the user add one or edit one from the grid, saving through DiaFestivoModelo. The diaFestivo
 * field holds the form's mode: null means the next save creates a record, while a double-clicked
 * row loads a record for editing. On save, validaciones runs first, then the entity is filled from
 * the controls and given a MovimientoSucursal. After a positive save result the grid is reloaded
 * and limpiar returns the form to new-record mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

using Domain.Models;
using Common.Cache;
using Common.Entities;
using Common.Utils;

namespace Presentation.Formularios
{
	public class frmDiaFestivo : Form
    {
        #region Controles
        private FlowLayoutPanel layoutBotones;
        private Label lblFechaFestivo;
        private DateTimePicker dtDiaFestivo;
        private Button btnGuardar;
        private TextBox txtDescripcion;
        private Label lblDescripcion;
        private CheckBox chkActivo;
        private DataGridView dgvDiasFestivos;
        private DataGridViewTextBoxColumn colIdDiaFestivo;
        private DataGridViewTextBoxColumn colFecha;
        private DataGridViewTextBoxColumn colDescripcion;
        private DataGridViewTextBoxColumn colEstatus;
        private Panel panel2;
        private DateTimePicker dtAnio;
        private Label lblAnio;
        private Button btnRefrescar;
        private IContainer components = null;
        #endregion

        #region Atributos
        /// <summary>
        /// Record being edited, or null for a new one; set by a grid double-click and reset by
        /// limpiar.
        /// </summary>
        private DiaFestivo diaFestivo = null;
        private DiaFestivoModelo diaFestivoModelo = new DiaFestivoModelo();
        #endregion

        #region Constructores
        public frmDiaFestivo()
        {
            InitializeComponent();
        }
        #endregion

        #region Eventos
        /// <summary>
        /// Cargar Eventos del Formulario
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmDiaFestivo_Load(object sender, EventArgs e)
        {
            // Keeps the grid to the four designer columns, each bound through its
            // DataPropertyName.
            dgvDiasFestivos.AutoGenerateColumns = false;
            
            cargarDiasFestivos();
        }

        /// <summary>
        /// método para cargar los días festivos
        /// </summary>
        private void cargarDiasFestivos()
        {
            // The year comes from formatting dtAnio as "yyyy" and parsing it back, so a picker on
            // 10 May 2024 queries 2024; binding the list then raises DataBindingComplete, which
            // colours the status cells.
            List<DiaFestivo> diasFestivos = diaFestivoModelo.diasFestivos(int.Parse(dtAnio.Value.ToString("yyyy")));
            
            dgvDiasFestivos.DataSource = diasFestivos;
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            if (!validaciones())
                return;

            if (diaFestivo == null)
                diaFestivo = new DiaFestivo();

            // The description is trimmed and upper-cased, so " navidad " is stored as "NAVIDAD".
            diaFestivo.fecha = dtDiaFestivo.Value;
            diaFestivo.descripcion = txtDescripcion.Text.Trim().ToUpper();
            diaFestivo.estatus = chkActivo.Checked ? Common.ValueObjects.EstatusEntidad.Activo : Common.ValueObjects.EstatusEntidad.Inactivo;

            // Creation and modification stamps are both set to now and the logged-in user on every
            // save, edits included.
            diaFestivo.fechaCreacion = DateTime.Now;
            diaFestivo.usuarioCreacion = UsuarioLoginCache.username;
            diaFestivo.fechaModificacion = DateTime.Now;
            diaFestivo.usuarioModificacion = UsuarioLoginCache.username;
            // The current id decides in movimientoSucursalInicializar whether the movement is a
            // registration or a modification.
            diaFestivo.movimientoSucursal = movimientoSucursalInicializar(diaFestivo.idDiaFestivo, diaFestivo.CODIGO_MODELO, "Día Festivo");

            long res = diaFestivoModelo.guardar(diaFestivo);

            // Only a positive result reloads and clears; otherwise the entered values and the
            // diaFestivo reference stay as they are.
            if (res > 0)
            {
                cargarDiasFestivos();
                limpiar();
            }
        }

        #endregion

        #region Métodos
        /// <param name="idEntidad"></param>
        /// <param name="codigoModelo"></param>
        /// <param name="descripcion"></param>
        /// <returns></returns>
        private MovimientoSucursal movimientoSucursalInicializar(long idEntidad, string codigoModelo, string descripcion)
        {
            // Each movement records the logged-in user, the current branch as origin, and the
            // entity id and model code; codigoModelo must parse as an int or int.Parse throws.
            MovimientoSucursal ms = new MovimientoSucursal();
            ms.modoMovimiento = Common.ValueObjects.ModoMovimiento.Registrado;
            ms.fechaModificacion = DateTime.Now;
            ms.usuarioModificacion = UsuarioLoginCache.username;
            ms.usuarioCreacion = UsuarioLoginCache.username;
            ms.fechaCreacion = DateTime.Now;
            ms.descripcion = "Registro de " + descripcion;
            ms.codigoModelo = int.Parse(codigoModelo);
            ms.idEntidad = idEntidad;
            ms.idSucursalOrigen = UsuarioLoginCache.sucursalActual.idSucursal;
            // For id 5 the type becomes Modificacion and the text "Modificación de Día Festivo";
            // for id 0 the text stays "Registro de Día Festivo" and the type is not set here.
            if (idEntidad > 0)
            {
                ms.tipoMovimiento = Common.ValueObjects.TipoMovimiento.Modificacion;
                ms.descripcion = "Modificación de " + descripcion;
            }
            return ms;
        }

        /// <summary>
        /// Returns to new-record mode, and puts the checkbox and date back to the state the
        /// designer starts with.
        /// </summary>
        private void limpiar()
        {
            diaFestivo = null;
            txtDescripcion.Text = "";
            chkActivo.Checked = true;
            dtDiaFestivo.Value = DateTime.Now;
            dtDiaFestivo.Focus();
        }

        /// <returns></returns>
        private Boolean validaciones()
        {
            Boolean validado = true;

            // Gathers every failed rule so the user sees them all in one alert.
            StringBuilder validaciones = new StringBuilder();
            
            if (txtDescripcion.Text.Trim().Length == 0)
                validaciones.Append("==>La descripción.") .Append(" \n");
            // Looks up a holiday on the chosen date, passing the current id or 0 when creating.
            DiaFestivo diaFestivoExistente = diaFestivoModelo.diaFestivo(diaFestivo == null ? 0 : diaFestivo.idDiaFestivo, dtDiaFestivo.Value, true);
            // A match counts as a duplicate when creating, or when its id differs from the record
            // being edited; re-saving a record on its own date passes.
            if (diaFestivoExistente != null && (diaFestivo == null || (diaFestivo != null && (diaFestivo.idDiaFestivo != diaFestivoExistente.idDiaFestivo))))
                validaciones.Append("==>Ya existe un registro con la fecha seleccionada.") .Append(" \n");

            if (validaciones.ToString().Trim().Length > 0)
            {
                Mensajes.alert("Favor de validar/especificar lo siguiente:\n\n" + validaciones.ToString(), "Registro de días festivos");
                validado = false;
            }
            return validado;
        }

        #endregion

        /// <summary>
        /// Changing the year reloads the grid but leaves any record being edited in place.
        /// </summary>
        private void dtAnio_ValueChanged(object sender, EventArgs e)
        {
            cargarDiasFestivos();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Reloads the row's record by the hidden colIdDiaFestivo value and copies it into the
        /// controls, so the next save updates it instead of inserting.
        /// </summary>
        private void dgvDiasFestivos_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            var fila = dgvDiasFestivos.CurrentRow;
            if (fila != null)
            {
                diaFestivo = diaFestivoModelo.diaFestivo(long.Parse(fila.Cells["colIdDiaFestivo"].Value.ToString()), dtDiaFestivo.Value, false);
                if (diaFestivo != null)
                {
                    dtDiaFestivo.Value = diaFestivo.fecha;
                    txtDescripcion.Text = diaFestivo.descripcion;
                    chkActivo.Checked = diaFestivo.estatus == Common.ValueObjects.EstatusEntidad.Activo;
                }
            }
        }

        /// <summary>
        /// Runs after each binding, painting the status cell red for Inactivo and green for Activo,
        /// parsed from the cell's text.
        /// </summary>
        private void dgvDiasFestivos_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewRow row in dgvDiasFestivos.Rows)
            {
                if (Utils.ParseEnum<Common.ValueObjects.EstatusEntidad>(row.Cells[colEstatus.Name].Value.ToString()) == Common.ValueObjects.EstatusEntidad.Inactivo)
                {
                    row.Cells[colEstatus.Name].Style.BackColor = System.Drawing.Color.Red;
                }
                else
                {
                    if (Utils.ParseEnum<Common.ValueObjects.EstatusEntidad>(row.Cells["colEstatus"].Value.ToString()) == Common.ValueObjects.EstatusEntidad.Activo)
                    {
                        row.Cells[colEstatus.Name].Style.BackColor = System.Drawing.Color.MediumSeaGreen;
                    }
                }

            }
        }

        /// <summary>
        /// Copies the status colour into the selection colour so the red or green stays visible on
        /// the selected row.
        /// </summary>
        private void dgvDiasFestivos_SelectionChanged(object sender, EventArgs e)
        {
            if (dgvDiasFestivos.CurrentRow == null)
                return;
            dgvDiasFestivos.CurrentRow.Cells["colEstatus"].Style.SelectionBackColor =
           dgvDiasFestivos.CurrentRow.Cells["colEstatus"].Style.BackColor;
        }

        private void btnRefrescar_Click(object sender, EventArgs e)
        {
            limpiar();
            cargarDiasFestivos();
        }

        /// <summary>
        /// Works from any focused control because the designer sets KeyPreview to true.
        /// </summary>
        private void frmDiaFestivo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                this.Close();
            }
        }

        #region Diseño
        /// <summary>
        /// Designer layout; dtAnio shows only the year with an up-down spinner, and txtDescripcion
        /// accepts at most 150 characters.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmDiaFestivo));
            DataGridViewCellStyle estiloEncabezado = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloFilas = new DataGridViewCellStyle();
            this.layoutBotones = new FlowLayoutPanel();
            this.btnGuardar = new Button();
            this.btnRefrescar = new Button();
            this.panel2 = new Panel();
            this.lblAnio = new Label();
            this.dtAnio = new DateTimePicker();
            this.lblFechaFestivo = new Label();
            this.dtDiaFestivo = new DateTimePicker();
            this.txtDescripcion = new TextBox();
            this.lblDescripcion = new Label();
            this.chkActivo = new CheckBox();
            this.dgvDiasFestivos = new DataGridView();
            this.colIdDiaFestivo = new DataGridViewTextBoxColumn();
            this.colFecha = new DataGridViewTextBoxColumn();
            this.colDescripcion = new DataGridViewTextBoxColumn();
            this.colEstatus = new DataGridViewTextBoxColumn();
            this.layoutBotones.SuspendLayout();
            this.panel2.SuspendLayout();
            ((ISupportInitialize)this.dgvDiasFestivos).BeginInit();
            this.SuspendLayout();
            // 
            // layoutBotones
            // 
            this.layoutBotones.Controls.Add(this.btnGuardar);
            this.layoutBotones.Controls.Add(this.btnRefrescar);
            this.layoutBotones.Controls.Add(this.panel2);
            this.layoutBotones.Dock = DockStyle.Top;
            this.layoutBotones.Location = new System.Drawing.Point(0, 0);
            this.layoutBotones.Name = "layoutBotones";
            this.layoutBotones.Size = new System.Drawing.Size(601, 45);
            this.layoutBotones.TabIndex = 0;
            // 
            // btnGuardar
            // 
            this.btnGuardar.Cursor = Cursors.Hand;
            this.btnGuardar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnGuardar.Image = (System.Drawing.Image)resources.GetObject("btnGuardar.Image");
            this.btnGuardar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGuardar.Location = new System.Drawing.Point(3, 3);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(41, 39);
            this.btnGuardar.TabIndex = 136;
            this.btnGuardar.TabStop = false;
            this.btnGuardar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGuardar.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnGuardar.UseVisualStyleBackColor = true;
            this.btnGuardar.Click += new EventHandler(this.btnGuardar_Click);
            // 
            // btnRefrescar
            // 
            this.btnRefrescar.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnRefrescar.Cursor = Cursors.Hand;
            this.btnRefrescar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnRefrescar.Image = (System.Drawing.Image)resources.GetObject("btnRefrescar.Image");
            this.btnRefrescar.Location = new System.Drawing.Point(50, 3);
            this.btnRefrescar.Name = "btnRefrescar";
            this.btnRefrescar.Size = new System.Drawing.Size(43, 39);
            this.btnRefrescar.TabIndex = 138;
            this.btnRefrescar.TabStop = false;
            this.btnRefrescar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRefrescar.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnRefrescar.UseVisualStyleBackColor = true;
            this.btnRefrescar.Click += new EventHandler(this.btnRefrescar_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblAnio);
            this.panel2.Controls.Add(this.dtAnio);
            this.panel2.Location = new System.Drawing.Point(99, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(185, 39);
            this.panel2.TabIndex = 137;
            // 
            // lblAnio
            // 
            this.lblAnio.AutoSize = true;
            this.lblAnio.BackColor = System.Drawing.Color.Transparent;
            this.lblAnio.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblAnio.Location = new System.Drawing.Point(7, 9);
            this.lblAnio.Name = "lblAnio";
            this.lblAnio.Size = new System.Drawing.Size(41, 20);
            this.lblAnio.TabIndex = 126;
            this.lblAnio.Text = "Año";
            // 
            // dtAnio
            // 
            this.dtAnio.CustomFormat = "yyyy";
            this.dtAnio.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.dtAnio.Format = DateTimePickerFormat.Custom;
            this.dtAnio.Location = new System.Drawing.Point(53, 4);
            this.dtAnio.Name = "dtAnio";
            this.dtAnio.ShowUpDown = true;
            this.dtAnio.Size = new System.Drawing.Size(78, 31);
            this.dtAnio.TabIndex = 1;
            this.dtAnio.TabStop = false;
            this.dtAnio.ValueChanged += new EventHandler(this.dtAnio_ValueChanged);
            // 
            // lblFechaFestivo
            // 
            this.lblFechaFestivo.AutoSize = true;
            this.lblFechaFestivo.BackColor = System.Drawing.Color.Transparent;
            this.lblFechaFestivo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblFechaFestivo.Location = new System.Drawing.Point(5, 52);
            this.lblFechaFestivo.Name = "lblFechaFestivo";
            this.lblFechaFestivo.Size = new System.Drawing.Size(122, 20);
            this.lblFechaFestivo.TabIndex = 125;
            this.lblFechaFestivo.Text = "Fecha Festivo";
            // 
            // dtDiaFestivo
            // 
            this.dtDiaFestivo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.dtDiaFestivo.Format = DateTimePickerFormat.Short;
            this.dtDiaFestivo.Location = new System.Drawing.Point(9, 75);
            this.dtDiaFestivo.Name = "dtDiaFestivo";
            this.dtDiaFestivo.Size = new System.Drawing.Size(111, 24);
            this.dtDiaFestivo.TabIndex = 0;
            // 
            // txtDescripcion
            // 
            this.txtDescripcion.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtDescripcion.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtDescripcion.Location = new System.Drawing.Point(137, 75);
            this.txtDescripcion.MaxLength = 150;
            this.txtDescripcion.Name = "txtDescripcion";
            this.txtDescripcion.Size = new System.Drawing.Size(452, 24);
            this.txtDescripcion.TabIndex = 1;
            // 
            // lblDescripcion
            // 
            this.lblDescripcion.AutoSize = true;
            this.lblDescripcion.BackColor = System.Drawing.Color.Transparent;
            this.lblDescripcion.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblDescripcion.Location = new System.Drawing.Point(133, 52);
            this.lblDescripcion.Name = "lblDescripcion";
            this.lblDescripcion.Size = new System.Drawing.Size(103, 20);
            this.lblDescripcion.TabIndex = 128;
            this.lblDescripcion.Text = "Descripción";
            // 
            // chkActivo
            // 
            this.chkActivo.AutoSize = true;
            this.chkActivo.BackColor = System.Drawing.Color.Transparent;
            this.chkActivo.Checked = true;
            this.chkActivo.CheckState = CheckState.Checked;
            this.chkActivo.Cursor = Cursors.Hand;
            this.chkActivo.Font = new System.Drawing.Font("Arial Black", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.chkActivo.Location = new System.Drawing.Point(9, 105);
            this.chkActivo.Name = "chkActivo";
            this.chkActivo.Size = new System.Drawing.Size(82, 26);
            this.chkActivo.TabIndex = 0;
            this.chkActivo.TabStop = false;
            this.chkActivo.Text = "Activo";
            this.chkActivo.UseVisualStyleBackColor = false;
            // 
            // dgvDiasFestivos
            // 
            this.dgvDiasFestivos.AllowUserToAddRows = false;
            this.dgvDiasFestivos.AllowUserToDeleteRows = false;
            this.dgvDiasFestivos.AllowUserToResizeColumns = false;
            this.dgvDiasFestivos.AllowUserToResizeRows = false;
            this.dgvDiasFestivos.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvDiasFestivos.BackgroundColor = System.Drawing.Color.Silver;
            this.dgvDiasFestivos.BorderStyle = BorderStyle.None;
            this.dgvDiasFestivos.CellBorderStyle = DataGridViewCellBorderStyle.None;
            estiloEncabezado.Alignment = DataGridViewContentAlignment.MiddleLeft;
            estiloEncabezado.BackColor = System.Drawing.SystemColors.HotTrack;
            estiloEncabezado.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            estiloEncabezado.ForeColor = System.Drawing.Color.White;
            estiloEncabezado.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            estiloEncabezado.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            estiloEncabezado.WrapMode = DataGridViewTriState.True;
            this.dgvDiasFestivos.ColumnHeadersDefaultCellStyle = estiloEncabezado;
            this.dgvDiasFestivos.ColumnHeadersHeight = 35;
            this.dgvDiasFestivos.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvDiasFestivos.Columns.AddRange(new DataGridViewColumn[] {
                this.colIdDiaFestivo,
                this.colFecha,
                this.colDescripcion,
                this.colEstatus});
            this.dgvDiasFestivos.EnableHeadersVisualStyles = false;
            this.dgvDiasFestivos.Location = new System.Drawing.Point(9, 137);
            this.dgvDiasFestivos.MultiSelect = false;
            this.dgvDiasFestivos.Name = "dgvDiasFestivos";
            this.dgvDiasFestivos.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.dgvDiasFestivos.RowHeadersVisible = false;
            estiloFilas.BackColor = System.Drawing.Color.Silver;
            estiloFilas.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            estiloFilas.ForeColor = System.Drawing.Color.Black;
            estiloFilas.SelectionBackColor = System.Drawing.Color.CadetBlue;
            estiloFilas.SelectionForeColor = System.Drawing.Color.White;
            this.dgvDiasFestivos.RowsDefaultCellStyle = estiloFilas;
            this.dgvDiasFestivos.RowTemplate.Height = 24;
            this.dgvDiasFestivos.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvDiasFestivos.Size = new System.Drawing.Size(580, 284);
            this.dgvDiasFestivos.TabIndex = 130;
            this.dgvDiasFestivos.TabStop = false;
            this.dgvDiasFestivos.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.dgvDiasFestivos_DataBindingComplete);
            this.dgvDiasFestivos.SelectionChanged += new EventHandler(this.dgvDiasFestivos_SelectionChanged);
            this.dgvDiasFestivos.MouseDoubleClick += new MouseEventHandler(this.dgvDiasFestivos_MouseDoubleClick);
            // 
            // colIdDiaFestivo
            // 
            this.colIdDiaFestivo.DataPropertyName = "idDiaFestivo";
            this.colIdDiaFestivo.HeaderText = "idDiaFestivo";
            this.colIdDiaFestivo.Name = "colIdDiaFestivo";
            this.colIdDiaFestivo.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colIdDiaFestivo.Visible = false;
            // 
            // colFecha
            // 
            this.colFecha.DataPropertyName = "fecha";
            this.colFecha.HeaderText = "Fecha";
            this.colFecha.Name = "colFecha";
            this.colFecha.ReadOnly = true;
            this.colFecha.Width = 110;
            // 
            // colDescripcion
            // 
            this.colDescripcion.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colDescripcion.DataPropertyName = "descripcion";
            this.colDescripcion.HeaderText = "Descripción";
            this.colDescripcion.Name = "colDescripcion";
            this.colDescripcion.ReadOnly = true;
            this.colDescripcion.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colEstatus
            // 
            this.colEstatus.DataPropertyName = "estatus";
            this.colEstatus.HeaderText = "Estatus";
            this.colEstatus.Name = "colEstatus";
            this.colEstatus.ReadOnly = true;
            this.colEstatus.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colEstatus.Width = 90;
            // 
            // frmDiaFestivo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(601, 433);
            this.Controls.Add(this.dgvDiasFestivos);
            this.Controls.Add(this.chkActivo);
            this.Controls.Add(this.dtDiaFestivo);
            this.Controls.Add(this.lblFechaFestivo);
            this.Controls.Add(this.lblDescripcion);
            this.Controls.Add(this.txtDescripcion);
            this.Controls.Add(this.layoutBotones);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDiaFestivo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Alta de días festivos";
            this.Load += new EventHandler(this.frmDiaFestivo_Load);
            this.KeyDown += new KeyEventHandler(this.frmDiaFestivo_KeyDown);
            this.layoutBotones.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((ISupportInitialize)this.dgvDiasFestivos).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
