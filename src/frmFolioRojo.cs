/*
 * Loads the red folios of an element into a grid, lets the user type each missing folio and
 * comments, and saves every accepted edit at once. `inicializar` fills the grid, opens the form
 * modally, and after it closes reports whether any folio is still 0. The edit handlers share each
 * cell's Tag: `CellBeginEdit` stores the old value there. `CellEndEdit` and `DataError` use it to
 * undo a rejected edit and to skip saving when nothing changed.
 */
using Common.Cache;
using Common.Entities;
using Common.ValueObjects;
using Domain.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Common.Utils;

namespace Presentation.Formularios
{
    public partial class frmFolioRojo : Form
    {
        /// <summary>
        /// Same sequence that is bound to the grid; `CellEndEdit` finds the entity to save here by
        /// its id.
        /// </summary>
        private IEnumerable<FolioRojo> listaFolios;
        private FolioRojoModelo folioRojoModelo = new FolioRojoModelo();
        private AuditoriaModelo auditoriaModelo = new AuditoriaModelo();
        /// <summary>
        /// Result of `inicializar`. It starts true and is set to false only when a row still holds
        /// folio 0 after the dialog closes.
        /// </summary>
        private bool regreso = true;
        
        public frmFolioRojo()
        {
            InitializeComponent();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {           
            Close();
        }

        /// <summary>
        /// Coming from a payment with no folio at 0, or with an empty list, it returns true without
        /// ever showing the form. Otherwise the grid is read-only for users lacking `permiso`, and
        /// the call blocks in ShowDialog until the form closes.
        /// </summary>
        public bool inicializar(long idElemento, Elemento elemento, string permiso, IWin32Window owner, bool vieneDePago = false)
        {
            bool pendientes = false;
            dgvFoliosRojos.AutoGenerateColumns = false;
            listaFolios = folioRojoModelo.obtenerFoliosRemision(idElemento, elemento);

            if (vieneDePago && listaFolios.Count() > 0)
            {
                pendientes = listaFolios.Where(x => x.folioRojo == 0).Count() > 0;                
            }

            if (pendientes == false && vieneDePago == true)
            {
                regreso = true;
                Close();
                return regreso;
            }
                        
            dgvFoliosRojos.DataSource = listaFolios;
            
            dgvFoliosRojos.ReadOnly = !UsuarioLoginCache.permisos.Contains(permiso);

            ShowDialog(owner);

            int entero;

            // Column 3 is the folio column. One row that parses to 0 makes the result false, for
            // example folios 125 and 0 give false.
            foreach (DataGridViewRow row in dgvFoliosRojos.Rows)
            {
                if (int.TryParse(row.Cells[3].Value.ToString(), out entero))
                {
                    if (entero == 0)
                    {
                        regreso = false;
                        break;                        
                    }

                }
            }
            
            return regreso;
        }

        private void dgvFoliosRojos_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {

            // The editing TextBox is reused across cells, so the digits-only filter is removed
            // first. It is then attached again only while editing the folio column, so comments
            // accept any key.
            e.Control.KeyPress -=new KeyPressEventHandler(Utils.soloNumeros);
            if (dgvFoliosRojos.CurrentCell.ColumnIndex == 3)
            {
                var comboBox = e.Control as TextBox;

                if (comboBox != null)
                {
                    comboBox.KeyPress += new KeyPressEventHandler(Utils.soloNumeros);
                }
            }

        }

        private void dgvFoliosRojos_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Keeps the value from before the edit. The end-edit and data-error handlers compare
            // against it and restore it.
            dgvFoliosRojos.CurrentCell.Tag = dgvFoliosRojos.CurrentCell.Value;
        }

        private void dgvFoliosRojos_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {

            object valorActual = dgvFoliosRojos.CurrentCell.Value;
            bool actualizarDatos = true;

            if (valorActual != null)
            {                    

                // The folio must be a nonzero integer, otherwise the old value comes back. If it
                // equals the old number, nothing is saved.
                if (e.ColumnIndex == 3)
                {
                    int entero = 0;
                    if (!(int.TryParse(valorActual.ToString().Trim(), out entero) && entero != 0))
                    {
                        dgvFoliosRojos.CurrentCell.Value = dgvFoliosRojos.CurrentCell.Tag;
                        actualizarDatos = false;
                    }

                    if (int.Parse(valorActual.ToString()) == int.Parse(dgvFoliosRojos.CurrentCell.Tag.ToString()))
                    {
                        actualizarDatos = false;
                    }
                    
                }
                

                // Comments are saved only when the text differs from the value held in Tag.
                if (e.ColumnIndex == 4)
                {
                    if (valorActual.ToString() == Convert.ToString(dgvFoliosRojos.CurrentCell.Tag))
                    {
                        actualizarDatos = false;
                    }
                }
            }
            else
            {
                dgvFoliosRojos.CurrentCell.Value = dgvFoliosRojos.CurrentCell.Tag;
                actualizarDatos = false;
            }

            if (actualizarDatos)
            {
                if (e.ColumnIndex == 3)
                {
                    // A folio already registered is rejected. The data-error handler puts the old
                    // value back, and the method returns before saving.
                    int registros = folioRojoModelo.validarFolioRojoExistente(int.Parse(valorActual.ToString()));

                    if (registros > 0)
                    {
                        Mensajes.alert(string.Format("El folio rojo {0} ya se ha registrado. Favor de validar.", valorActual), this.Text);
                        dgvFoliosRojos_DataError(sender, new DataGridViewDataErrorEventArgs(new Exception("Folio Existente"), e.ColumnIndex, e.RowIndex, DataGridViewDataErrorContexts.LeaveControl));
                        return;
                    }
                }
                

                // `Single` expects exactly one entity with the row's id. Folio and comments are
                // both copied from the row, so either edit saves the pair.
                FolioRojo folio = listaFolios.Where(x => x.idFolioRojo == int.Parse(dgvFoliosRojos.CurrentRow.Cells["colIdFolioRojo"].Value.ToString())).Single();
                folio.folioRojo = int.Parse(dgvFoliosRojos.CurrentRow.Cells["colFolioRojo"].Value.ToString());
                folio.comentarios = Convert.ToString(dgvFoliosRojos.CurrentRow.Cells["colComentarios"].Value);
                folio.usuarioCaptura = UsuarioLoginCache.username;
                int registro = folioRojoModelo.guardar(folio);
                // The audit text records the old value (Tag) and the new one of the edited cell.
                auditoriaModelo.guardar(null, "Asignación de folio rojo ID:" + dgvFoliosRojos.CurrentRow.Cells["colIdFolioRojo"].Value + ", Anterior:" + dgvFoliosRojos.CurrentCell.Tag + ", Nuevo: " + dgvFoliosRojos.CurrentCell.Value + ", Usuario: " + UsuarioLoginCache.username + ".", "");

                dgvFoliosRojos.CurrentRow.Cells["colUsuarioCaptura"].Value = folio.usuarioCaptura;

                // When the grid has a single row and the save reports a record, the form closes at
                // once. For example, typing 125 over 0 saves and closes, and `inicializar` then
                // returns true.
                if (registro > 0)
                    if (dgvFoliosRojos.Rows.Count == 1)
                        Close();
            }
                
            
        }

        private void dgvFoliosRojos_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Undoes the bad value by restoring the one saved in Tag when editing began.
            dgvFoliosRojos.CurrentCell.Value = dgvFoliosRojos.CurrentCell.Tag;
            e.Cancel = false;
        }

        /// <summary>
        /// KeyPreview is on for this form, so Escape closes it even while the grid has focus.
        /// </summary>
        private void frmFolioRojo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }

        private void frmFolioRojo_Shown(object sender, EventArgs e)
        {
            // Starts editing the first folio that is still "0", so the user can type at once.
            if (dgvFoliosRojos.Rows.Count > 0)
            {
                foreach (DataGridViewRow row in dgvFoliosRojos.Rows)
                {
                    if (row.Cells["colFolioRojo"].Value.ToString().Equals("0"))
                    {
                        dgvFoliosRojos.Focus();
                        row.Cells["colFolioRojo"].Selected = true;
                        dgvFoliosRojos.BeginEdit(true);
                        break;
                    }
                }
            }            
        }
    }
}
