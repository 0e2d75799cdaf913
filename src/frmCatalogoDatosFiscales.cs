/*
 * Shows the fiscal-data catalogue in a grid and returns the chosen row to whoever opened the form.
 * cargarDatosFiscales pulls the full list from ClienteModelo into catalogoDatosFiscales, and the
 * filter box narrows that list in memory without going back to the model. When a row is chosen,
 * regresarDatosFiscales stores its ids and sets regresando before closing, so FormClosing can tell
 * a choice from a cancel, and inicializar returns those fields once ShowDialog ends. For linking,
 * the form opens frmClientes with itself as opener; that form calls back into regresarCliente,
 * which the unlink button also uses with client id 0.
 */
using Common.Contracts;
using Common.Entities;
using Domain.Models;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmCatalogoDatosFiscales : Form, IOpenerRegreso
    {
        /// <summary>
        /// The full, unfiltered result of the last load; every filter runs against this list, not
        /// against what the grid shows.
        /// </summary>
        System.Collections.Generic.IEnumerable<DatosFiscales> catalogoDatosFiscales;

        /// <summary>
        /// Set to -1 by FormClosing when the form closes without a choice, which lets the caller of
        /// inicializar detect a cancel.
        /// </summary>
        long idClienteRegreso = 0;
        long idDatosFiscalesRegreso = 0;
        /// <summary>
        /// True when the chosen row has client id 0, meaning the fiscal data is not linked to any
        /// client.
        /// </summary>
        bool esDatosFiscales = false;

        private ClienteModelo clienteModelo = new ClienteModelo();

        public bool permiteRegreso = true;
        /// <summary>
        /// Set only by regresarDatosFiscales just before Close, so FormClosing keeps the returned
        /// ids.
        /// </summary>
        bool regresando = false;

        IWin32Window owner = null;

        public frmCatalogoDatosFiscales()
        {
            InitializeComponent();
        }

        public frmCatalogoDatosFiscales(bool permiteRegreso)
        {
            InitializeComponent();
            // This constructor loads the data straight away and Load loads it again. Load also
            // sets the button from the permiteRegreso field, which this parameter sets.
            this.permiteRegreso = permiteRegreso;
            cargarDatosFiscales();
            btnRegresar.Visible = permiteRegreso;
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Loads the data, then blocks in ShowDialog; Load loads it once more. The tuple is read
        /// only after the dialog closes, so it holds whatever regresarDatosFiscales or FormClosing
        /// left in the fields.
        /// </summary>
        public (long idDatosFiscales, long idCliente, bool esDatosFiscales) inicializar(IWin32Window owner)
        {
            cargarDatosFiscales();
            ShowDialog(owner);

            return (idDatosFiscalesRegreso, idClienteRegreso, esDatosFiscales);
        }

        private void cargarDatosFiscales()
        {
            Cursor.Current = Cursors.WaitCursor;
            // Without this the grid would add a column for every property; the designer columns
            // bind by DataPropertyName instead.
            dgvDatosFiscales.AutoGenerateColumns = false;
            catalogoDatosFiscales = clienteModelo.catalogoDatosFiscales();
            
            // A non-empty filter is applied again after a reload, so Refresh and returning from
            // the edit form keep the user's filter.
            if (txtFiltro.Text.Trim().Length == 0)
            {
                dgvDatosFiscales.DataSource = catalogoDatosFiscales;
                // Rows.Count equals the record count because the grid does not allow the user to
                // add rows.
                lblNumeroRegistros.Text = dgvDatosFiscales.Rows.Count.ToString();
            }
            else
            {
                filtrarCatalogo(txtFiltro.Text.Trim().ToUpper());
            }

            Cursor.Current = Cursors.Default;
        }

        private void btnRegresar_Click(object sender, EventArgs e)
        {
            regresarDatosFiscales();
        }

        private void regresarDatosFiscales()
        {
            if (dgvDatosFiscales.CurrentRow != null)
            {
                esDatosFiscales = false;
                // Cells 0 and 1 are the code and the hidden client-id columns, in the order the
                // designer adds them.
                idDatosFiscalesRegreso = long.Parse(dgvDatosFiscales.CurrentRow.Cells[0].Value.ToString());
                idClienteRegreso = long.Parse(dgvDatosFiscales.CurrentRow.Cells[1].Value.ToString());

                if (idClienteRegreso == 0)
                {
                    esDatosFiscales = true;
                }

                regresando = true;

                Close();
            }
        }

        private void dgvMunicipios_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter is always marked handled so the grid does not move to the next row, but the
            // selection is returned only when permiteRegreso allows it.
            if (e.KeyData == Keys.Return)
            {
                if (permiteRegreso)
                {
                    regresarDatosFiscales();
                }
                e.Handled = true;
            }

            if (e.KeyCode == Keys.F2)
            {
                txtFiltro.Focus();
            }
        }

        private void frmCatalogoDatosFiscales_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the form sees F2 and Escape first, even when the grid or filter
            // box has focus.
            if (e.KeyData == Keys.F2)
            {
                txtFiltro.Focus();
            }

            if (e.KeyData == Keys.Escape)
            {
                // Closing this way leaves regresando false, so FormClosing reports a cancel.
                Close();
            }
        }

        private void txtFiltro_TextChanged(object sender, EventArgs e)
        {
            filtrarCatalogo(txtFiltro.Text.Trim().ToUpper());
        }

        private void filtrarCatalogo(string tmpFiltro)
        {
            // Contains is case-sensitive, so the upper-cased text matches only where filtro holds
            // upper case; for example, " rfc " becomes "RFC". An empty filter matches every entry.
            // ToArray hands the grid a fixed snapshot.
            dgvDatosFiscales.DataSource = catalogoDatosFiscales.Where(i => i.filtro.ToString().Contains(tmpFiltro)).ToArray();
            lblNumeroRegistros.Text = dgvDatosFiscales.Rows.Count.ToString();
        }

        private void txtFiltro_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Down)
            {
                dgvDatosFiscales.Focus();
            }
        }

        private void frmCatalogoDatosFiscales_Load(object sender, EventArgs e)
        {
            cargarDatosFiscales();
            btnRegresar.Visible = permiteRegreso;
            agregarTips();
        }

        private void agregarTips()
        {
            // A single ToolTip instance covers the four icon-only buttons, which have no text of
            // their own.
            ToolTip tt = new ToolTip();
            tt.SetToolTip(btnRefrescar, "Refrescar información");
            tt.SetToolTip(btnRelacionarDatosFiscalesClientes, "Relacionar cliente a Datos Fiscales");
            tt.SetToolTip(btnExportar, "Exportar información a Excel");
            tt.SetToolTip(btnDesligarCliente, "Desligar cliente");
        }

        private void btnNuevo_Click(object sender, EventArgs e)
        {
            // Id 0 tells frmDatosFiscales to create a new record rather than load an existing one.
            nuevoEditaDatosFiscales(0);
        }

        private void nuevoEditaDatosFiscales(long idDatosFiscales)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmDatosFiscales tmpFrm = new frmDatosFiscales();
            // The edit form runs with this form as owner, and the catalogue is reloaded afterwards
            // to show changes.
            tmpFrm.inicializar(idDatosFiscales, this);
            cargarDatosFiscales();

            if (txtFiltro.Text.Trim().Length > 0)
            {
                filtrarCatalogo(txtFiltro.Text.Trim().ToUpper());
            }
            Cursor.Current = Cursors.Default;
        }

        private void btnEditar_Click(object sender, EventArgs e)
        {
            if (dgvDatosFiscales.CurrentRow != null)
            {
                nuevoEditaDatosFiscales(long.Parse(dgvDatosFiscales.CurrentRow.Cells[0].Value.ToString()));
            }
        }

        private void dgvDatosFiscales_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double-click on the code column, or with no current cell, does nothing; any other
            // cell opens the editor.
            if (dgvDatosFiscales.CurrentCell == null || dgvDatosFiscales.CurrentCell.ColumnIndex == 0)
            {

            }
            else
                btnEditar_Click(null, null);
        }

        private void frmCatalogoDatosFiscales_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!regresando)
            {
                // idDatosFiscalesRegreso keeps its last value here; callers must check
                // idClienteRegreso for -1.
                idClienteRegreso = -1;
                esDatosFiscales = false;
            }

        }

        private void btnRefrescar_Click(object sender, EventArgs e)
        {
            cargarDatosFiscales();
        }

        private void btnRelacionarDatosFiscalesClientes_Click(object sender, EventArgs e)
        {
            if (dgvDatosFiscales.CurrentRow != null)
            {
                obtenerClientes();
            }
        }

        private void obtenerClientes()
        {
            abrirFormulario<frmClientes>(true);
        }

        private void abrirFormulario<MyForm>(bool permiteRegreso) where MyForm : Form, new()
        {
            // Reuses a form of that type this form already owns, and creates one only if none
            // exists.
            Form tmpFrm = OwnedForms.OfType<MyForm>().FirstOrDefault();

            if (tmpFrm == null)
            {
                // it doesn't, so make one (generic constraint requires parameterless c'tor)
                tmpFrm = new MyForm();
            }

            if (permiteRegreso)
            {
                // The frmClientes settings apply only when the form's Name equals the frmClientes
                // type name.
                if (tmpFrm.Name.Equals(typeof(frmClientes).Name))
                {
                    ((tmpFrm as frmClientes).btnRegresar.Visible) = permiteRegreso;
                    ((tmpFrm as frmClientes).opener) = this;
                    ((tmpFrm as frmClientes).vieneDeDatosFiscalesCreditos) = true;
                }
            }

            tmpFrm.WindowState = FormWindowState.Normal;
            // Modal, so the client form's callback to regresarCliente runs while this call is
            // still waiting.
            tmpFrm.ShowDialog(this);
            tmpFrm.BringToFront();
        }

        private void btnExportar_Click(object sender, EventArgs e)
        {

        }

        public void regresarCliente(Cliente cliente, Domicilio domicilio, bool nuevaRemision)
        {
            string nombre = "";
            // Client id 0 comes from the unlink button, which has already confirmed, so no prompt
            // is shown and the name stays empty.
            if (cliente.idCliente > 0)
            {
                // Type "F" builds the name from the first name and both surnames; any other type
                // uses the name field alone.
                if (cliente.persona.tipoPersona.tipoPersona.Equals("F"))
                {
                    nombre = $"{cliente.persona.nombre} {cliente.persona.apellidoPaterno} {cliente.persona.apellidoMaterno}";
                }
                else
                {
                    nombre = $"{cliente.persona.nombre}";
                }
                if (MessageBox.Show($"¿Confirma que desea asignar el cliente {nombre} a la razón social {dgvDatosFiscales.CurrentRow.Cells["colNombreRazonSocial"].Value.ToString()}?.",
                    Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning)
                    == DialogResult.No)
                {
                    return;
                }
            }

            // Uses the row that was current when the client form opened; the relate and unlink
            // buttons both check for a current row first.
            int result = clienteModelo.relacionarDatosFiscalesCliente(long.Parse(dgvDatosFiscales.CurrentRow.Cells[0].Value.ToString()), cliente.idCliente, dgvDatosFiscales.CurrentRow.Cells["colNombreRazonSocial"].Value.ToString(), nombre);

            // A -1 result means the link already exists; any other result triggers a reload so the
            // grid shows the new link.
            if (result == -1)
            {
                Common.Cache.Mensajes.alert("El cliente especificado ya está ligado a los datos fiscales seleccionados.", Text);
            }
            else
            {
                cargarDatosFiscales();
            }
        }

        public void regresarIncidencia(IncidenciaCliente incidenciaCliente)
        {
        }

        private void dgvDatosFiscales_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Keeps the cell's value in its Tag so the two handlers below can restore it, undoing
            // any edit in the one editable column.
            dgvDatosFiscales.CurrentCell.Tag = dgvDatosFiscales.CurrentCell.Value;
        }

        private void dgvDatosFiscales_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            dgvDatosFiscales.CurrentCell.Value = dgvDatosFiscales.CurrentCell.Tag;
        }

        private void dgvDatosFiscales_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            dgvDatosFiscales.CurrentCell.Value = dgvDatosFiscales.CurrentCell.Tag;
            // The value has been restored from Tag, so the error is not cancelled further and no
            // error dialog is raised.
            e.Cancel = false;
        }

        private void btnDesligarCliente_Click(object sender, EventArgs e)
        {
            if (dgvDatosFiscales.CurrentRow == null)
            {
                return;
            }

            if (MessageBox.Show($"¿Confirma que desea desasignar el cliente {dgvDatosFiscales.CurrentRow.Cells["colCliente"].Value} de la razón social {dgvDatosFiscales.CurrentRow.Cells["colNombreRazonSocial"].Value.ToString()}?.",
                            Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning)
                            == DialogResult.No)
            {
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            // Unlinking goes through the same path as linking, with client id 0 and no domicile.
            regresarCliente(new Cliente
            {
                idCliente = 0
            }, null, false);
            Cursor.Current = Cursors.Default;
        }

        private void dgvDatosFiscales_MouseClick(object sender, MouseEventArgs e)
        {
            if (dgvDatosFiscales.CurrentRow != null)
            {
                // Unlink is enabled only when the clicked row shows a client name; the designer
                // starts the button disabled.
                btnDesligarCliente.Enabled = dgvDatosFiscales.CurrentRow.Cells["colCliente"].Value.ToString().Trim().Length > 0;
            }
        }
    }
}
