/*
 * Shows a catalog of municipalities in a grid and lets the user narrow it by typing, add a new one
 * or edit the selected one. The list from MunicipioModelo.catalogo() is kept in
 * catalogoMunicipios, and each filter runs against that copy without reloading. Nuevo and Editar
 * build a Municipio and hand it to frmAgregarEditarMunicipio.inicializar. When that returns true,
 * the list is reloaded, the filter reapplied and the previously selected grid position scrolled
 * back into view. Which buttons are enabled depends on permission strings in UsuarioLoginCache,
 * checked once at load.
 */
using Common.Cache;
using Common.Catalogs;
using Common.Entities;
using Common.Utils;
using Common.ValueObjects;
using Domain.Models;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public class frmMunicipios : Form
    {
        /// <summary>
        /// Full list from the last load. Filtering starts from it, so cargarMunicipios must run
        /// before any filtrarCatalogo call.
        /// </summary>
        private IEnumerable<CatalogoMunicipio> catalogoMunicipios;
        private DataGridView dgvMunicipios;
        private Button btnEditar;
        private Button btnNuevo;
        private TextBox txtFiltro;
        private DataGridViewTextBoxColumn colIdMunicipio;
        private DataGridViewTextBoxColumn colDescripcion;
        private DataGridViewTextBoxColumn colIdEstado;
        private DataGridViewTextBoxColumn colEstado;
        private DataGridViewTextBoxColumn colEstatus;
        private FlowLayoutPanel flowPanelBase;
        /// <summary>
        /// Row index saved by the edit button before the dialog opens, with -1 meaning none. It is
        /// reset after every add or edit, so adding a new record never scrolls the grid.
        /// </summary>
        int indexSeleccionado = -1;
        private System.ComponentModel.IContainer components = null;


        //Botón Cerrar
        private void btnCerrar_Click_1(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnMinimizar_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        //Moviendo la ventana
        private void panelControlBox_MouseMove(object sender, MouseEventArgs e)
        {
            moverVentana();
        }

        private void lblBarraTitulo_MouseMove(object sender, MouseEventArgs e)
        {
            moverVentana();
        }

        //Mover Ventana
        private void moverVentana()
        {
            Utils.ReleaseCapture();
            Utils.SendMessage(Handle, 0x112, 0xf012, 0); // Inicia el arrastre de la ventana
        }
        //fin movimiento de ventana

        public frmMunicipios()
        {
            InitializeComponent();
        }

        private void btnNuevo_Click(object sender, EventArgs e)
        {
            agregarEditarMunicipio(false);
        }

        private void agregarEditarMunicipio(bool editar)
        {
            // Starts as Activo; in edit mode the status is replaced by the row's value.
            Municipio muni = new Municipio
            {
                estatus = EstatusEntidad.Activo
            };

            if (editar)
            {
                // Cells are read by position: 0 idMunicipio, 1 descripcion, 2 idEstado, 4 estatus.
                // These follow the column order set in InitializeComponent, so reordering the
                // columns changes what is parsed here. The Estado receives only its id.
                muni.idMunicipio = int.Parse(dgvMunicipios.CurrentRow.Cells[0].Value.ToString());
                muni.descripcion = dgvMunicipios.CurrentRow.Cells[1].Value.ToString();

                muni.estado = new Estado
                {
                    idEstado = int.Parse(dgvMunicipios.CurrentRow.Cells[2].Value.ToString())
                };

                // A direct cast, so the bound estatus value must be an EstatusEntidad.
                muni.estatus = (EstatusEntidad)dgvMunicipios.CurrentRow.Cells[4].Value;

            }

            frmAgregarEditarMunicipio frmAgregarEditarMunicipio = new frmAgregarEditarMunicipio();
            bool resAgregarEditar = frmAgregarEditarMunicipio.inicializar(muni, this);

            if (resAgregarEditar)
            {
                cargarMunicipios();

                // Reloading resets the DataSource to the full list, so a non-empty filter must be
                // applied again.
                if (txtFiltro.Text.Trim().Length > 0)
                {
                    filtrarCatalogo(txtFiltro.Text.ToUpper());
                }

                //Centrar el registro agregado/editado en el datagridview
                if (indexSeleccionado >= 0 && indexSeleccionado < dgvMunicipios.Rows.Count)
                {
                    // The saved value is a row position, not a record id. For example, a saved
                    // index of 12 with only 5 rows left after filtering fails the bounds check,
                    // and no scrolling happens.
                    dgvMunicipios.FirstDisplayedScrollingRowIndex = indexSeleccionado;
                    dgvMunicipios.CurrentCell = dgvMunicipios[1, indexSeleccionado];

                }
            }
            indexSeleccionado = -1;
        }

        private void btnEditar_Click(object sender, EventArgs e)
        {
            // With no current row, for example when the filter matches nothing, editing does
            // nothing.
            if (dgvMunicipios.CurrentRow == null)
            {
                return;
            }

            indexSeleccionado = dgvMunicipios.CurrentRow.Index;
            agregarEditarMunicipio(true);
        }


        //Eventos de carga
        private void frmMunicipios_Load(object sender, EventArgs e)
        {
            cargarMunicipios();

            btnNuevo.Enabled = UsuarioLoginCache.permisos.Contains("VEN_MUNI_NUEVO");
            btnEditar.Enabled = UsuarioLoginCache.permisos.Contains("VEN_MUNI_EDITAR");
        }

        private void cargarMunicipios()
        {
            MunicipioModelo municipioModelo = new MunicipioModelo();

            // Turned off so only the five designer columns show, bound through their
            // DataPropertyName.
            dgvMunicipios.AutoGenerateColumns = false;
            catalogoMunicipios = municipioModelo.catalogo();
            dgvMunicipios.DataSource = catalogoMunicipios;

        }
        #region
        //Codigo de filtrado de catalogo
        private void txtFiltro_TextChanged(object sender, EventArgs e)
        {
            filtrarCatalogo(txtFiltro.Text.Trim().ToUpper());
        }

        private void filtrarCatalogo(string tmpFiltro)
        {
            // Contains is case-sensitive, and callers pass an upper-cased filter. So "san" becomes
            // "SAN", which matches "SAN PEDRO" but not "San Pedro". An empty filter matches every
            // row. ToArray binds a fixed snapshot of the matches.
            dgvMunicipios.DataSource = catalogoMunicipios.Where(i => i.descripcion.ToString().Contains(tmpFiltro)).ToArray();
        }

        #endregion
        private void frmMunicipios_KeyDown(object sender, KeyEventArgs e)
        {
            //Abre la caja de texto para filtrar cuando se ppresiona la tecla F2
            if (e.KeyData == Keys.F2)
            {
                // KeyPreview is set on the form, so F2 and Escape reach this handler even while a
                // child control has focus.
                txtFiltro.Focus();
            }

            if (e.KeyData == Keys.Escape)
            {
                this.Close();
            }
        }

        //Redireccionar a el DataGridView cuando se presiona la tecla ABAJO estando postrado en el filtro de busqueda
        private void txtFiltro_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Down)
            {
                dgvMunicipios.Focus();
            }
        }

        //Evento KeyDown del DataGridView
        private void dgvMunicipios_KeyDown(object sender, KeyEventArgs e)
        {
            /*Desactiva el evento cuando se presiona la tecla ENTER, sin el se abre la ventana de toolstripstatus,
             en caso de necesitar alguna funcionalidad asignarlo acontinuación*/
            if (e.KeyData == Keys.Enter)
            {
                e.Handled = true;
            }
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
        /// Builds the grid, buttons and filter box. The order of the AddRange columns fixes the
        /// cell indexes read when editing, and the filter box is limited to 40 characters.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle estiloEncabezado = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloFilas = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMunicipios));
            this.dgvMunicipios = new DataGridView();
            this.colIdMunicipio = new DataGridViewTextBoxColumn();
            this.colDescripcion = new DataGridViewTextBoxColumn();
            this.colIdEstado = new DataGridViewTextBoxColumn();
            this.colEstado = new DataGridViewTextBoxColumn();
            this.colEstatus = new DataGridViewTextBoxColumn();
            this.btnEditar = new Button();
            this.btnNuevo = new Button();
            this.txtFiltro = new TextBox();
            this.flowPanelBase = new FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMunicipios)).BeginInit();
            this.flowPanelBase.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvMunicipios
            // 
            this.dgvMunicipios.AllowUserToAddRows = false;
            this.dgvMunicipios.AllowUserToDeleteRows = false;
            this.dgvMunicipios.AllowUserToResizeColumns = false;
            this.dgvMunicipios.AllowUserToResizeRows = false;
            this.dgvMunicipios.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvMunicipios.BackgroundColor = Color.Silver;
            this.dgvMunicipios.BorderStyle = BorderStyle.None;
            this.dgvMunicipios.CellBorderStyle = DataGridViewCellBorderStyle.None;
            estiloEncabezado.Alignment = DataGridViewContentAlignment.MiddleLeft;
            estiloEncabezado.BackColor = SystemColors.HotTrack;
            estiloEncabezado.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            estiloEncabezado.ForeColor = Color.White;
            estiloEncabezado.SelectionBackColor = SystemColors.Highlight;
            estiloEncabezado.SelectionForeColor = SystemColors.HighlightText;
            estiloEncabezado.WrapMode = DataGridViewTriState.True;
            this.dgvMunicipios.ColumnHeadersDefaultCellStyle = estiloEncabezado;
            this.dgvMunicipios.ColumnHeadersHeight = 35;
            this.dgvMunicipios.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvMunicipios.Columns.AddRange(new DataGridViewColumn[] {
            this.colIdMunicipio,
            this.colDescripcion,
            this.colIdEstado,
            this.colEstado,
            this.colEstatus});
            this.dgvMunicipios.EnableHeadersVisualStyles = false;
            this.dgvMunicipios.Location = new Point(9, 79);
            this.dgvMunicipios.MultiSelect = false;
            this.dgvMunicipios.Name = "dgvMunicipios";
            this.dgvMunicipios.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.dgvMunicipios.RowHeadersVisible = false;
            estiloFilas.BackColor = Color.Silver;
            estiloFilas.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            estiloFilas.ForeColor = Color.Black;
            estiloFilas.SelectionBackColor = Color.CadetBlue;
            estiloFilas.SelectionForeColor = Color.White;
            this.dgvMunicipios.RowsDefaultCellStyle = estiloFilas;
            this.dgvMunicipios.RowTemplate.Height = 24;
            this.dgvMunicipios.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvMunicipios.Size = new Size(451, 308);
            this.dgvMunicipios.TabIndex = 25;
            this.dgvMunicipios.TabStop = false;
            this.dgvMunicipios.KeyDown += new KeyEventHandler(this.dgvMunicipios_KeyDown);
            // 
            // colIdMunicipio
            // 
            this.colIdMunicipio.DataPropertyName = "idMunicipio";
            this.colIdMunicipio.HeaderText = "idMunicipio";
            this.colIdMunicipio.Name = "colIdMunicipio";
            this.colIdMunicipio.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colIdMunicipio.Visible = false;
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
            // colIdEstado
            // 
            this.colIdEstado.DataPropertyName = "idEstado";
            this.colIdEstado.HeaderText = "idEstado";
            this.colIdEstado.Name = "colIdEstado";
            this.colIdEstado.Visible = false;
            // 
            // colEstado
            // 
            this.colEstado.DataPropertyName = "estado";
            this.colEstado.HeaderText = "Estado";
            this.colEstado.Name = "colEstado";
            this.colEstado.ReadOnly = true;
            this.colEstado.Width = 120;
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
            // btnEditar
            // 
            this.btnEditar.Cursor = Cursors.Hand;
            this.btnEditar.Font = new Font("Arial Black", 10F, FontStyle.Bold);
            this.btnEditar.Image = ((Image)(resources.GetObject("btnEditar.Image")));
            this.btnEditar.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnEditar.Location = new Point(109, 3);
            this.btnEditar.Name = "btnEditar";
            this.btnEditar.Size = new Size(97, 39);
            this.btnEditar.TabIndex = 2;
            this.btnEditar.Text = "&Editar";
            this.btnEditar.TextAlign = ContentAlignment.MiddleLeft;
            this.btnEditar.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnEditar.UseVisualStyleBackColor = true;
            this.btnEditar.Click += new EventHandler(this.btnEditar_Click);
            // 
            // btnNuevo
            // 
            this.btnNuevo.Cursor = Cursors.Hand;
            this.btnNuevo.Font = new Font("Arial Black", 10F, FontStyle.Bold);
            this.btnNuevo.Image = ((Image)(resources.GetObject("btnNuevo.Image")));
            this.btnNuevo.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnNuevo.Location = new Point(3, 3);
            this.btnNuevo.Name = "btnNuevo";
            this.btnNuevo.Size = new Size(100, 39);
            this.btnNuevo.TabIndex = 1;
            this.btnNuevo.Text = "&Nuevo";
            this.btnNuevo.TextAlign = ContentAlignment.MiddleLeft;
            this.btnNuevo.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnNuevo.UseVisualStyleBackColor = true;
            this.btnNuevo.Click += new EventHandler(this.btnNuevo_Click);
            // 
            // txtFiltro
            // 
            this.txtFiltro.BackColor = SystemColors.ActiveCaption;
            this.txtFiltro.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtFiltro.Location = new Point(9, 48);
            this.txtFiltro.MaxLength = 40;
            this.txtFiltro.Name = "txtFiltro";
            this.txtFiltro.Size = new Size(451, 29);
            this.txtFiltro.TabIndex = 0;
            this.txtFiltro.TextChanged += new EventHandler(this.txtFiltro_TextChanged);
            this.txtFiltro.KeyDown += new KeyEventHandler(this.txtFiltro_KeyDown);
            // 
            // flowPanelBase
            // 
            this.flowPanelBase.Controls.Add(this.btnNuevo);
            this.flowPanelBase.Controls.Add(this.btnEditar);
            this.flowPanelBase.Dock = DockStyle.Top;
            this.flowPanelBase.Location = new Point(0, 0);
            this.flowPanelBase.Name = "flowPanelBase";
            this.flowPanelBase.Size = new Size(469, 45);
            this.flowPanelBase.TabIndex = 134;
            this.flowPanelBase.TabStop = true;
            // 
            // frmMunicipios
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(469, 393);
            this.Controls.Add(this.flowPanelBase);
            this.Controls.Add(this.txtFiltro);
            this.Controls.Add(this.dgvMunicipios);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmMunicipios";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Catálogo de Municipios";
            this.Load += new EventHandler(this.frmMunicipios_Load);
            this.KeyDown += new KeyEventHandler(this.frmMunicipios_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMunicipios)).EndInit();
            this.flowPanelBase.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
