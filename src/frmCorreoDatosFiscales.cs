/*
 * Lets the user pick the email addresses to send something to, and returns them to the caller.
 * Each inicializar overload fills the grid, shows the form as a modal dialog, and returns
 * correosEnviar. That list is null unless Aceptar ran with rows in the grid. In fiscal-data mode,
 * addresses typed into the text box are added through agregarCorreo and saved on Aceptar. In
 * branch mode (esTraspaso), only the given list is shown and nothing is saved. The hidden columns
 * colIdCorreoDatosFiscales and colExistente carry per-row data that btnAceptar_Click reads back by
 * column name.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using Common.Entities;
using Common.Cache;
using Common.ValueObjects;
using Common.Utils;
using Domain.Models;

namespace Presentation.Formularios
{
    public class frmCorreoDatosFiscales : Form
    {
        /// <summary>
        /// Used both to load the fiscal data with its emails and to save newly typed emails.
        /// </summary>
        ClienteModelo clienteModelo = new ClienteModelo();
        /// <summary>
        /// Filled by btnAceptar_Click and returned by inicializar once the modal dialog closes.
        /// </summary>
        List<string> correosEnviar = null;
        long idDatosFiscales = 0;
        /// <summary>
        /// Set only by the branch overload. It shows the description column, hides the text box,
        /// and stops Aceptar from saving.
        /// </summary>
        bool esTraspaso = false;

        public frmCorreoDatosFiscales()
        {
            InitializeComponent();
        }

        public List<string> inicializar(long idDatosFiscales, IWin32Window owner)
        {
            this.idDatosFiscales = idDatosFiscales;
            // A null result ends the call with an alert and a null return, before the dialog is
            // shown.
            DatosFiscales datosFiscales = clienteModelo.obtenerDatosFiscales(0, idDatosFiscales, true);
            if (datosFiscales != null)
            {
                this.Text = "Correos de " + datosFiscales.nombreRazonSocial;
                foreach (CorreoDatosFiscales correoDatosFiscales in datosFiscales.correos)
                {
                    // Emails already stored are passed as existente 1, so agregarCorreo skips mail
                    // validation for them and gives them a positive id.
                    agregarCorreo(correoDatosFiscales.correo, correoDatosFiscales.existente ? 1 : 0);
                }
                // Aceptar starts disabled in the designer and is enabled here, in the branch
                // overload and whenever agregarCorreo adds a row.
                if (dgvCorreos.Rows.Count > 0) btnAceptar.Enabled = true;
            }
            else
            {
                Mensajes.alert("No se encontró información de los datos fiscales", Text);
                return null;
            }
            ShowDialog(owner);
            return this.correosEnviar;
        }

        public List<string> inicializar(List<CorreoSucursal> correos, string sucursal, IWin32Window owner)
        {
            esTraspaso = true;
            // Hiding the text box means branch mode can only send to the emails passed in.
            dgvCorreos.Columns["colDescripcion"].Visible = true;
            txtNuevoCorreo.Visible = false;
            if (correos.Count() > 0)
            {
                this.Text = "Correos de la Sucursal " + sucursal;
                foreach (CorreoSucursal correoSuc in correos)
                {
                    // Each branch email is added as existing (1), so it is not validated on add
                    // and is never collected for saving at Aceptar.
                    agregarCorreo(correoSuc.correo, 1, correoSuc.descripcion);
                }
                if (dgvCorreos.Rows.Count > 0) btnAceptar.Enabled = true;
            }
            else
            {
                Mensajes.alert("No se encontraron correos para enviar el contenido", Text);
                return null;
            }
            ShowDialog(owner);
            return this.correosEnviar;
        }

        /// <summary>
        /// Returns true when the email was rejected, either as a duplicate or as an invalid new
        /// address, and false when a row was added or the input was blank.
        /// </summary>
        private bool agregarCorreo(string correo, int existente, string descripcion = "")
        {
            bool mensaje = false;
            if (correo.Trim().Length > 0)
            {
                long id = 0;
                foreach (DataGridViewRow row in dgvCorreos.Rows)
                {
                    // Duplicates are checked against every row already in the grid, whatever its
                    // origin.
                    if (row.Cells["colCorreo"].Value.ToString().Trim() == correo)
                    {
                        mensaje = true;
                    }
                }
                // Only new emails (existente 0) are checked here; existing ones are trusted as
                // loaded.
                if (existente == 0 && !Utils.IsMailValid(correo)) mensaje = true;
                // New rows get id 0. Existing ones get the row count plus one: with two rows
                // already in the grid, the next existing email gets id 3.
                if (existente == 0) id = 0;
                else id = dgvCorreos.Rows.Count + 1;
                if (!mensaje)
                {
                    // Values follow the column order: id, Enviar, correo, existente, descripcion.
                    // Enviar always starts unchecked, so the user must tick each address to send.
                    dgvCorreos.Rows.Add(id,
                        esTraspaso ? false : false,
                        correo,
                        existente,
                        descripcion
                        );
                    btnAceptar.Enabled = true;
                    txtNuevoCorreo.Text = "";
                    txtNuevoCorreo.Focus();
                }
            }
            return mensaje;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            List<CorreoDatosFiscales> correosRegistrar = null;
            StringBuilder resultado = new StringBuilder("");
            if (dgvCorreos.Rows.Count > 0)
            {
                correosEnviar = new List<string>();
                correosRegistrar = new List<CorreoDatosFiscales>();
                string correo = "";
                foreach (DataGridViewRow row in dgvCorreos.Rows)
                {
                    // Safe to cast because agregarCorreo always stores a bool in this cell.
                    bool selec = (bool)row.Cells["colEnviar"].Value;
                    correo = row.Cells["colCorreo"].Value.ToString().Trim();
                    if (selec)
                    {
                        if (Utils.IsMailValid(correo))
                        {
                            correosEnviar.Add(correo);
                        }
                        else
                        {
                            resultado.Append("El correo " + correo + " no es válido");
                        }
                    }
                    //Validar los correos
                    if (Utils.IsMailValid(correo))
                    { 
                        // Only valid rows not flagged "1", that is those typed into the text box,
                        // are collected for saving, and they are saved with existente false.
                        if (!row.Cells["colExistente"].Value.ToString().Trim().Equals("1"))
                        {
                            correosRegistrar.Add(new CorreoDatosFiscales
                            {
                                idCorreoDatosFiscales = long.Parse(row.Cells["colIdCorreoDatosFiscales"].Value.ToString()),
                                idDatosFiscales = idDatosFiscales,
                                correo = row.Cells["colCorreo"].Value.ToString().Trim(),
                                existente = row.Cells["colExistente"].Value.ToString().Trim().Equals("1") ? true : false,
                                seleccionado = selec
                            });
                        }
                    }
                }

                // Any selected invalid email keeps the dialog open. Unselected invalid rows are
                // ignored.
                if (resultado.ToString().Trim().Length > 0)
                {
                    Mensajes.alert(resultado.ToString(), Text);
                }
                else
                {
                    if (correosEnviar.Count() == 0)
                    {
                        Mensajes.alert("Favor de seleccionar al menos un correo.", Text);
                    }
                    else
                    {
                        // The dialog closes only here, after at least one valid email is selected.
                        if (!esTraspaso && correosRegistrar.Count() > 0)
                        {
                            //Guardar
                            clienteModelo.obtenerGuardarCorreosDatosFiscales(correosRegistrar, idDatosFiscales, AccionesEntidad.Guardar);
                        }
                        this.Close();
                    }
                }
            }
        }

        private void frmCorreoDatosFiscales_Load(object sender, EventArgs e)
        {

        }

        private void txtNuevoCorreo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                // The alert fires because agregarCorreo returns true when it rejects the email.
                if (txtNuevoCorreo.Text.Trim().Length > 0 && agregarCorreo(txtNuevoCorreo.Text.Trim(), 0))
                    Mensajes.alert("El correo especificado ya existe o no es válido", Text);
            }
        }

        #region DisenerruelDIVER
        private IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
        private DataGridView dgvCorreos;
        private TextBox txtNuevoCorreo;
        private FlowLayoutPanel layoutBotones;
        private Button btnAceptar;
        private DataGridViewTextBoxColumn colIdCorreoDatosFiscales;
        private DataGridViewCheckBoxColumn colEnviar;
        private DataGridViewTextBoxColumn colCorreo;
        private DataGridViewTextBoxColumn colExistente;
        private DataGridViewTextBoxColumn colDescripcion;

        /// <summary>
        /// The grid's five columns are referenced by their Name strings elsewhere in the form, so
        /// renaming them breaks agregarCorreo and btnAceptar_Click.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCorreoDatosFiscales));
            this.dgvCorreos = new System.Windows.Forms.DataGridView();
            this.txtNuevoCorreo = new System.Windows.Forms.TextBox();
            this.layoutBotones = new System.Windows.Forms.FlowLayoutPanel();
            this.btnAceptar = new System.Windows.Forms.Button();
            this.colIdCorreoDatosFiscales = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEnviar = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colCorreo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colExistente = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescripcion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCorreos)).BeginInit();
            this.layoutBotones.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvCorreos
            // 
            this.dgvCorreos.AllowUserToAddRows = false;
            this.dgvCorreos.AllowUserToDeleteRows = false;
            this.dgvCorreos.AllowUserToResizeColumns = false;
            this.dgvCorreos.AllowUserToResizeRows = false;
            this.dgvCorreos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvCorreos.BackgroundColor = System.Drawing.Color.Silver;
            this.dgvCorreos.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvCorreos.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.HotTrack;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCorreos.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvCorreos.ColumnHeadersHeight = 35;
            this.dgvCorreos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvCorreos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIdCorreoDatosFiscales,
            this.colEnviar,
            this.colCorreo,
            this.colExistente,
            this.colDescripcion});
            this.dgvCorreos.EnableHeadersVisualStyles = false;
            this.dgvCorreos.Location = new System.Drawing.Point(9, 39);
            this.dgvCorreos.MultiSelect = false;
            this.dgvCorreos.Name = "dgvCorreos";
            this.dgvCorreos.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvCorreos.RowHeadersVisible = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.CadetBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            this.dgvCorreos.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvCorreos.RowTemplate.Height = 24;
            this.dgvCorreos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCorreos.Size = new System.Drawing.Size(560, 290);
            this.dgvCorreos.TabIndex = 25;
            this.dgvCorreos.TabStop = false;
            // 
            // txtNuevoCorreo
            // 
            this.txtNuevoCorreo.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.txtNuevoCorreo.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNuevoCorreo.Location = new System.Drawing.Point(9, 6);
            this.txtNuevoCorreo.MaxLength = 40;
            this.txtNuevoCorreo.Name = "txtNuevoCorreo";
            this.txtNuevoCorreo.Size = new System.Drawing.Size(560, 29);
            this.txtNuevoCorreo.TabIndex = 0;
            this.txtNuevoCorreo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNuevoCorreo_KeyDown);
            // 
            // layoutBotones
            // 
            this.layoutBotones.Controls.Add(this.btnAceptar);
            this.layoutBotones.Location = new System.Drawing.Point(9, 335);
            this.layoutBotones.Name = "layoutBotones";
            this.layoutBotones.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.layoutBotones.Size = new System.Drawing.Size(560, 45);
            this.layoutBotones.TabIndex = 121;
            // 
            // btnAceptar
            // 
            this.btnAceptar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAceptar.Enabled = false;
            this.btnAceptar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnAceptar.Image = ((System.Drawing.Image)(resources.GetObject("btnAceptar.Image")));
            this.btnAceptar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAceptar.Location = new System.Drawing.Point(429, 3);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(128, 41);
            this.btnAceptar.TabIndex = 19;
            this.btnAceptar.Text = "&Aceptar";
            this.btnAceptar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAceptar.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // colIdCorreoDatosFiscales
            // 
            this.colIdCorreoDatosFiscales.DataPropertyName = "idCorreoDatosFiscales";
            this.colIdCorreoDatosFiscales.HeaderText = "idCorreoDatosFiscales";
            this.colIdCorreoDatosFiscales.Name = "colIdCorreoDatosFiscales";
            this.colIdCorreoDatosFiscales.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIdCorreoDatosFiscales.Visible = false;
            // 
            // colEnviar
            // 
            this.colEnviar.HeaderText = "Enviar";
            this.colEnviar.Name = "colEnviar";
            this.colEnviar.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colEnviar.Width = 70;
            // 
            // colCorreo
            // 
            this.colCorreo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colCorreo.DataPropertyName = "correo";
            this.colCorreo.HeaderText = "Correo";
            this.colCorreo.Name = "colCorreo";
            this.colCorreo.ReadOnly = true;
            this.colCorreo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colExistente
            // 
            this.colExistente.HeaderText = "Existente";
            this.colExistente.Name = "colExistente";
            this.colExistente.ReadOnly = true;
            this.colExistente.Visible = false;
            // 
            // colDescripcion
            // 
            this.colDescripcion.HeaderText = "Descripcion";
            this.colDescripcion.Name = "colDescripcion";
            this.colDescripcion.ReadOnly = true;
            this.colDescripcion.Visible = false;
            this.colDescripcion.Width = 160;
            // 
            // frmCorreoDatosFiscales
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(578, 385);
            this.Controls.Add(this.layoutBotones);
            this.Controls.Add(this.txtNuevoCorreo);
            this.Controls.Add(this.dgvCorreos);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCorreoDatosFiscales";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Enviar a...";
            this.Load += new System.EventHandler(this.frmCorreoDatosFiscales_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCorreos)).EndInit();
            this.layoutBotones.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion DisenerruelDIVER
    }
}
