/*
 * Shows the parts catalog as a list filtered by typed words, lets the user create or edit a part,
 * and can act as a picker. The catalog is loaded once into memory and re-filtered on each
 * keystroke. Saving sends the edit boxes to the model and reloads the list. When opened through
 * inicializar, choosing a row closes the dialog and returns that part's id.
 */
using Common.Cache;
using Common.Entities;
using Domain.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmRefacciones : Form
    {
        RefaccionModelo refaccionModelo = new RefaccionModelo();
        List<Refaccion> refacciones;
        /// <summary>
        /// Id of the part in the edit boxes; 0 while a new part is being typed.
        /// </summary>
        long idRefaccion = 0;
        /// <summary>
        /// Set only by btnSeleccionar_Click and returned by inicializar; stays 0 if nothing was
        /// chosen.
        /// </summary>
        long idRefaccionSeleccionada = 0;

        public frmRefacciones()
        {
            InitializeComponent();
            dgvRefacciones.AutoGenerateColumns = false;
            cargarRefacciones();
        }

        /// <summary>
        /// Parts picker and catalog. Returns the chosen part's id, or 0 when closed without
        /// choosing.
        /// </summary>
        public long inicializar(IWin32Window owner)
        {
            ShowDialog(owner);
            return idRefaccionSeleccionada;
        }

        private void cargarRefacciones()
        {
            refacciones = refaccionModelo.catalogo();
            filtrar();
        }

        private void filtrar()
        {
            IEnumerable<Refaccion> lista = refacciones;
            // Words are split on single spaces, and the empty pieces left by repeated spaces are
            // dropped.
            foreach (string palabra in txtFiltro.Text.Trim().Split(' ').Where(x => x.Length > 0))
            {
                // Each word narrows the previous result, so every word must occur somewhere in the
                // uppercased code plus description; "ABC 10" keeps only rows containing both.
                lista = lista.Where(x => (x.codigo + " " + x.descripcion).ToUpper().Contains(palabra)).ToList();
            }
            // Binds a concrete list so each row's DataBoundItem can be cast back to Refaccion.
            dgvRefacciones.DataSource = lista.ToList();
        }

        private void txtFiltro_TextChanged(object sender, EventArgs e)
        {
            filtrar();
        }

        private void btnNueva_Click(object sender, EventArgs e)
        {
            // Next save sends id 0 instead of the last loaded part's id.
            idRefaccion = 0;
            txtCodigo.Clear();
            txtDescripcion.Clear();
            txtCodigo.Focus();
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            if (txtCodigo.Text.Trim().Length == 0 || txtDescripcion.Text.Trim().Length == 0)
            {
                Mensajes.alert("Favor de especificar el código y la descripción.", Text);
                return;
            }
            // Keeps the returned id, so saving again sends it back rather than 0.
            idRefaccion = refaccionModelo.guardar(new Refaccion
            {
                idRefaccion = idRefaccion,
                codigo = txtCodigo.Text.Trim(),
                descripcion = txtDescripcion.Text.Trim()
            });
            // Reload runs filtrar, so the current filter text still applies.
            cargarRefacciones();
        }

        /// <summary>
        /// A click loads the part into the boxes for editing.
        /// </summary>
        private void dgvRefacciones_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the header row carry index -1 and are ignored.
            if (e.RowIndex >= 0)
            {
                Refaccion refaccion = (Refaccion)dgvRefacciones.Rows[e.RowIndex].DataBoundItem;
                idRefaccion = refaccion.idRefaccion;
                txtCodigo.Text = refaccion.codigo;
                txtDescripcion.Text = refaccion.descripcion;
            }
        }

        private void dgvRefacciones_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                btnSeleccionar_Click(sender, e);
            }
        }

        private void btnSeleccionar_Click(object sender, EventArgs e)
        {
            if (dgvRefacciones.CurrentRow == null)
            {
                Mensajes.alert("Favor de seleccionar una refacción.", Text);
                return;
            }
            idRefaccionSeleccionada = ((Refaccion)dgvRefacciones.CurrentRow.DataBoundItem).idRefaccion;
            // Closes only when shown as a dialog; otherwise the choice is stored and the form
            // stays open.
            if (Modal)
            {
                Close();
            }
        }

        private void frmRefacciones_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }
    }
}
