/*
 * Lets the user assign, for this computer, an installed printer to each print element, with a
 * thermal flag and a copy count. On load, the combos are filled from the element catalog, the
 * NumeroCopias enum and the installed printers, and the grid shows the saved configurations for
 * the machine name. Saving validates the inputs, persists a ConfiguracionImpresoras and, on
 * success, reloads the grid, refreshes UsuarioLoginCache.impresoras, writes an audit entry and
 * resets the editors. Double-clicking a row copies it into the editors and enables delete, which
 * removes the record by id and element and then does the same refresh steps.
 */
using Common.Cache;
using Common.Entities;
using Common.Utils;
using Common.ValueObjects;
using Domain.Models;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;
using static System.Environment;

namespace Presentation.Formularios
{
    public partial class frmConfiguracionImpresoras : Form
    {
        /// <summary>
        /// Shared by every handler for loading, saving and deleting configurations.
        /// </summary>
        private ConfiguracionImpresorasModelo configuracionImpresorasModelo = new ConfiguracionImpresorasModelo();
        /// <summary>
        /// The list last loaded for this machine; it is the grid's data source.
        /// </summary>
        private IEnumerable<ConfiguracionImpresoras> listadoImpresorasEquipo;

        public frmConfiguracionImpresoras()
        {
            InitializeComponent();
        }

        private void frmConfiguracionImpresoras_Load(object sender, EventArgs e)
        {
            // The machine name is the key for both the query and the saved record; the read-only
            // box keeps the user from changing it.
            txtNombreEquipo.Text = MachineName;
            // The member names are set before DataSource, so SelectedValue returns the element id
            // that validaciones and cboElementos_SelectedIndexChanged compare as text.
            cboElementos.DisplayMember = "elementoImpresion";
            cboElementos.ValueMember = "idElementoImpresion";
            cboElementos.DataSource = Listas.catalogoElementoImpresion();
            //Listado numero copias
            cboNumeroCopias.DataSource = Enum.GetValues(typeof(NumeroCopias));

            // If enumerating printers throws, a generic message is shown and loading continues, so
            // the grid is still filled.
            try
            {
                foreach (string printer in PrinterSettings.InstalledPrinters)
                {
                    cboImpresoras.Items.Add(printer);
                }

                if (cboImpresoras.Items.Count == 0)
                    MessageBox.Show("No se encontró ninguna impresora instalada en el equipo.", "Configuración de Impresoras");
            }
            catch
            {
                MessageBox.Show("Ocurrió un error mientras se buscaban las impresoras instaladas en el equipo.", "Configuración de Impresoras");
            }

            cargarImpresorasConfiguradas();
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            guardar();
            Cursor.Current = Cursors.Default;
        }

        private void cargarImpresorasConfiguradas()
        {
            listadoImpresorasEquipo = configuracionImpresorasModelo.impresorasEquipo(txtNombreEquipo.Text);
            // Only the designer columns are shown, each bound through its DataPropertyName.
            dgvImpresoras.AutoGenerateColumns = false;
            dgvImpresoras.DataSource = listadoImpresorasEquipo;
        }

        private void guardar()
        {
            if (!validaciones())
                return;

            // The printer is saved by its name (the combo text); esTermicaTexto uses "SI"/"NO",
            // the same text the double-click handler compares against.
            ConfiguracionImpresoras configuracionImpresoras = new ConfiguracionImpresoras()
            {
                nombreImpresora = cboImpresoras.Text,
                nombreEquipo = txtNombreEquipo.Text,
                elementoImpresion = cboElementos.Text,
                esTermica = chkEsTermica.Checked,
                esTermicaTexto = chkEsTermica.Checked ? "SI" : "NO",
                numeroCopias = (NumeroCopias)cboNumeroCopias.SelectedItem
            };

            Int32 totalFilasAfectadas = configuracionImpresorasModelo.guardar(configuracionImpresoras);

            // A result of zero rows shows no message and leaves the editors as they are.
            if (totalFilasAfectadas > 0)
            {
                cargarImpresorasConfiguradas();
                // Uses MachineName, the same value load put in txtNombreEquipo, so the cache
                // matches the grid.
                UsuarioLoginCache.impresoras = configuracionImpresorasModelo.impresorasEquipo(MachineName);
                new AuditoriaModelo().guardar(null, $"Configuración de impresoras maquina:{txtNombreEquipo.Text}" +
                      $", elemento:{cboElementos.Text}, copias:{cboNumeroCopias.Text}, impresora:{cboImpresoras.Text}, térmica:{chkEsTermica.Checked}.", "");
                deshabilitarControles();
            }
        }

        /// <summary>
        /// Gathers every missing field into one message; for example, with no printer selected and
        /// element value -1, both lines are listed and false is returned.
        /// </summary>
        private Boolean validaciones()
        {
            bool validacion = true;
            var message = new System.Text.StringBuilder();

            if (cboImpresoras.SelectedIndex == -1) { message.Append("==>Una impresora.\n"); }
            if (cboElementos.SelectedValue.ToString().Equals("-1")) { message.Append("==>Un elemento de impresión.\n"); }

            if (message.ToString().Trim().Length > 0)
            {
                MessageBox.Show("Favor de especificar lo siguiente:\n\n" + message.ToString(), "Registro de Lineas");
                validacion = false;
            }

            return validacion;
        }

        /// <summary>
        /// Every element change resets copies to _1. For element ids 1, 5, 6, 7, 10, 11, 12 or 13
        /// the thermal box is enabled and copies are locked at 1; for any other id the thermal box
        /// is cleared and disabled and copies can be chosen.
        /// </summary>
        private void cboElementos_SelectedIndexChanged(object sender, EventArgs e)
        {
            cboNumeroCopias.SelectedItem = NumeroCopias._1;
            //Se habilita el "Es termica" solo para las opciones de ticket, caja, fichero
            if (cboElementos.SelectedValue.ToString().Equals("1") || cboElementos.SelectedValue.ToString().Equals("5")
                || cboElementos.SelectedValue.ToString().Equals("6") || cboElementos.SelectedValue.ToString().Equals("7")
                || cboElementos.SelectedValue.ToString().Equals("10") || cboElementos.SelectedValue.ToString().Equals("11")
                || cboElementos.SelectedValue.ToString().Equals("12") || cboElementos.SelectedValue.ToString().Equals("13"))
            {
                chkEsTermica.Enabled = true;
                cboNumeroCopias.Enabled = false;
            }
            else
            {
                chkEsTermica.Checked = false;
                chkEsTermica.Enabled = false;
                cboNumeroCopias.Enabled = true;
            }
        }

        /// <summary>
        /// KeyPreview lets the form see Escape even when a child control has focus.
        /// </summary>
        private void frmConfiguracionImpresoras_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }

        /// <summary>
        /// Cells are read by position in the designer column order: 1 element, 2 printer, 3 thermal
        /// text, 4 copies. The element is set first because that raises
        /// cboElementos_SelectedIndexChanged, which would otherwise overwrite the copies and
        /// thermal values assigned after it.
        /// </summary>
        private void dgvImpresoras_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (dgvImpresoras.CurrentRow != null)
            {
                cboElementos.Text = dgvImpresoras.CurrentRow.Cells[1].Value.ToString();
                cboNumeroCopias.SelectedItem = Utils.ParseEnum<NumeroCopias>(dgvImpresoras.CurrentRow.Cells[4].Value.ToString());
                chkEsTermica.Checked = dgvImpresoras.CurrentRow.Cells[3].Value.ToString().Equals("SI") ? true : false;
                cboImpresoras.Text = dgvImpresoras.CurrentRow.Cells[2].Value.ToString();
                btnEliminar.Enabled = true;
            }
        }

        private void btnEliminar_Click(object sender, EventArgs e)
        {
            if (dgvImpresoras.CurrentRow != null) {
                if (MessageBox.Show("¿Confirma que desea eliminar la impresora configurada?.", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    return;
                }

                // The record is identified by the hidden id column together with the element text.
                Boolean resultado = configuracionImpresorasModelo.eliminiarImpresora(Int32.Parse(dgvImpresoras.CurrentRow.Cells["colIdConfiguracion"].Value.ToString())
                                                                                    , dgvImpresoras.CurrentRow.Cells["colTipoImpresora"].Value.ToString());
                if (resultado)
                {
                    UsuarioLoginCache.impresoras = configuracionImpresorasModelo.impresorasEquipo(MachineName);
                    // The audit text is built from the deleted row's cells, read by the same
                    // positions as the double-click handler, before the grid is reloaded.
                    new AuditoriaModelo().guardar(null, $"Eliminación impresoras maquina:{txtNombreEquipo.Text}" +
                         $", elemento:{dgvImpresoras.CurrentRow.Cells[1].Value}, copias:{dgvImpresoras.CurrentRow.Cells[4].Value}, impresora:{dgvImpresoras.CurrentRow.Cells[2].Value}, térmica:{dgvImpresoras.CurrentRow.Cells[3].Value.ToString().Equals("SI")}.", "");
                    // The grid is reloaded only after the audit has read the old row's cells.
                    cargarImpresorasConfiguradas();
                    deshabilitarControles();
                }
            }
            else
            {
                MessageBox.Show("Favor de seleccionar un registro para eliminar.", "Configuración de Impresoras");
            }
        }

        /// <summary>
        /// Returns the editors to their starting state after a save, delete or refresh; delete
        /// stays disabled until another row is double-clicked, and element value -1 is what
        /// validaciones reports as missing.
        /// </summary>
        private void deshabilitarControles()
        {
            btnEliminar.Enabled = false;
            cboElementos.SelectedValue = -1;
            cboImpresoras.SelectedIndex = -1;
            cboNumeroCopias.SelectedItem = NumeroCopias._1;
        }

        /// <summary>
        /// Reloads the grid from storage and clears any row loaded into the editors.
        /// </summary>
        private void btnRefrescar_Click(object sender, EventArgs e)
        {
            cargarImpresorasConfiguradas();
            deshabilitarControles();
        }
    }
}
