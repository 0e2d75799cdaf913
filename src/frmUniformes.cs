/*
 * Loads the uniform catalog into a grid, filters it as the user types, and opens
 * frmAgregarEditarUniforme to add or edit an entry, reloading the catalog only when that call
 * returns true. The form has two modes, chosen by whoever opens it. When btnRegresar is visible,
 * the quantity box shows, and picking a row (button or double click) hands the uniform with its
 * quantity to iOpenerRegresoUniforme and closes the form. Otherwise a double click edits the row.
 * The grid always shows a filtered copy of uniformes, never the list itself.
 */
using Common.Cache;
using Common.Contracts;
using Common.Entities;
using Common.Utils;
using Domain.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmUniformes : Form
    {
        UniformeModelo uniformeModelo = new UniformeModelo();
        /// <summary>
        /// Full catalog from the last load. filtrar always starts from it, so deleting a word from
        /// the filter widens the result again.
        /// </summary>
        List<Uniforme> uniformes = new List<Uniforme>();

        /// <summary>
        /// Receives the chosen uniform with its quantity when the form is opened as a picker
        /// (btnRegresar visible).
        /// </summary>
        public IOpenerRegresoUniforme iOpenerRegresoUniforme { get; set; }

        public frmUniformes()
        {
            InitializeComponent();
        }

        private void frmUniformes_Load(object sender, EventArgs e)
        {
            // The quantity label and box follow btnRegresar, so the opener must set that button's
            // visibility before the form loads.
            lblCantidad.Visible = txtCantidad.Visible = btnRegresar.Visible;
            cargarUniformes();
        }

        private void cargarUniformes()
        {
            uniformes = uniformeModelo.catalogo();
            filtrar();
        }

        private void filtrar()
        {
            IEnumerable<Uniforme> lista = uniformes;
            // Each space-separated word narrows the previous result, so a row must contain every
            // word. With "CAMISA 12", only uniforms whose "codigo descripcion" text holds both
            // "CAMISA" and "12" remain. An empty filter yields no words and shows the whole
            // catalog.
            foreach (string palabra in txtFiltro.Text.Trim().Split(' ').Where(x => x.Length > 0))
            {
                lista = lista.Where(x => (x.codigo + " " + x.descripcion).ToUpper().Contains(palabra)).ToList();
            }
            // Columns come from the designer. Without this line the grid would add a column for
            // every property of Uniforme.
            dgvUniformes.AutoGenerateColumns = false;
            dgvUniformes.DataSource = lista.ToList();
        }

        private void txtFiltro_TextChanged(object sender, EventArgs e)
        {
            filtrar();
        }

        private void btnNuevo_Click(object sender, EventArgs e)
        {
            if (new frmAgregarEditarUniforme().inicializar(null, this))
            {
                cargarUniformes();
            }
        }

        private void btnEditar_Click(object sender, EventArgs e)
        {
            if (dgvUniformes.CurrentRow == null)
            {
                Mensajes.alert("Favor de seleccionar un uniforme.", Text);
                return;
            }
            if (new frmAgregarEditarUniforme().inicializar((Uniforme)dgvUniformes.CurrentRow.DataBoundItem, this))
            {
                cargarUniformes();
            }
        }

        private void regresar()
        {
            if (dgvUniformes.CurrentRow == null)
            {
                Mensajes.alert("Favor de seleccionar un uniforme.", Text);
                return;
            }
            // Rejects text that is not a number, and also zero or negative values. The number is
            // parsed with the current culture.
            if (!double.TryParse(txtCantidad.Text.Trim(), out double cantidad) || cantidad <= 0)
            {
                Mensajes.alert("Favor de especificar una cantidad mayor a cero.", Text);
                return;
            }
            Uniforme uniforme = (Uniforme)dgvUniformes.CurrentRow.DataBoundItem;
            // The quantity is written onto the grid's bound item before it is handed to the
            // opener.
            uniforme.cantidad = cantidad;
            // With no opener set, the choice is dropped but the form still closes.
            iOpenerRegresoUniforme?.buscarUniforme(uniforme);
            Close();
        }

        private void btnRegresar_Click(object sender, EventArgs e)
        {
            regresar();
        }

        /// <summary>
        /// A double click returns the uniform when the form was opened as a picker, and edits it
        /// otherwise.
        /// </summary>
        private void dgvUniformes_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A row index below zero is the header row, so nothing is picked or edited.
            if (e.RowIndex < 0)
            {
                return;
            }
            if (btnRegresar.Visible)
            {
                regresar();
            }
            else
            {
                btnEditar_Click(sender, e);
            }
        }

        private void txtCantidad_KeyPress(object sender, KeyPressEventArgs e)
        {
            Utils.soloNumerosDecimal(sender, e);
        }

        private void frmUniformes_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }
    }
}
