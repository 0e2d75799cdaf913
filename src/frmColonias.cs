using Common.Cache;
using Common.Catalogs;
using Common.Entities;
using Domain.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmColonias : Form
    {
        IEnumerable<CatalogoColonia> colonias = new List<CatalogoColonia>();
        Colonia coloniaSeleccionada = null;

        public frmColonias()
        {
            InitializeComponent();
            dgvColonias.AutoGenerateColumns = false;
            cboEstado.DisplayMember = "descripcion";
            cboEstado.ValueMember = "idEstado";
            cboEstado.DataSource = new EstadoModelo().catalogo(1, true);
            if (UsuarioLoginCache.sucursalActual?.estado != null)
                cboEstado.SelectedValue = UsuarioLoginCache.sucursalActual.estado.idEstado;
        }

        /// <summary>
        /// Colonia picker: returns the chosen colonia with its state and municipality, or null
        /// when closed without choosing.
        /// </summary>
        public Colonia inicializarRegresoColonia(IWin32Window owner)
        {
            ShowDialog(owner);
            return coloniaSeleccionada;
        }

        private void cboEstado_SelectedIndexChanged(object sender, EventArgs e)
        {
            cboMunicipio.DisplayMember = "descripcion";
            cboMunicipio.ValueMember = "idMunicipio";
            cboMunicipio.DataSource = new MunicipioModelo().catalogo(int.Parse(cboEstado.SelectedValue.ToString()), true);
        }

        private void cboMunicipio_SelectedIndexChanged(object sender, EventArgs e)
        {
            cargarColonias();
        }

        private void cargarColonias()
        {
            int idMunicipio = cboMunicipio.SelectedValue == null ? -1 : int.Parse(cboMunicipio.SelectedValue.ToString());
            colonias = idMunicipio > 0 ? new ColoniaModelo().catalogo(idMunicipio, false) : new List<CatalogoColonia>();
            filtrar();
        }

        private void filtrar()
        {
            IEnumerable<CatalogoColonia> lista = colonias;
            foreach (string palabra in txtFiltro.Text.Trim().Split(' ').Where(x => x.Length > 0))
            {
                lista = lista.Where(x => x.descripcion.ToUpper().Contains(palabra)).ToList();
            }
            dgvColonias.DataSource = lista.ToList();
        }

        private void txtFiltro_TextChanged(object sender, EventArgs e)
        {
            filtrar();
        }

        private void agregarEditarColonia(long idColonia, string nombre)
        {
            if (new frmAgregarEditarColonia().inicializar(idColonia, nombre, this))
            {
                cargarColonias();
            }
        }

        private void btnNuevo_Click(object sender, EventArgs e)
        {
            agregarEditarColonia(0, "");
        }

        private void btnEditar_Click(object sender, EventArgs e)
        {
            if (dgvColonias.CurrentRow == null)
            {
                Mensajes.alert("Favor de seleccionar una colonia.", Text);
                return;
            }
            CatalogoColonia colonia = (CatalogoColonia)dgvColonias.CurrentRow.DataBoundItem;
            agregarEditarColonia(colonia.idColonia, colonia.descripcion);
        }

        private void btnActualizarPrecios_Click(object sender, EventArgs e)
        {
            new frmActualizarPreciosColonias().inicializar(this);
            cargarColonias();
        }

        private void regresar()
        {
            if (dgvColonias.CurrentRow == null)
            {
                Mensajes.alert("Favor de seleccionar una colonia.", Text);
                return;
            }
            coloniaSeleccionada = new ColoniaModelo().coloniaPorId(((CatalogoColonia)dgvColonias.CurrentRow.DataBoundItem).idColonia);
            Close();
        }

        private void btnRegresar_Click(object sender, EventArgs e)
        {
            regresar();
        }

        /// <summary>
        /// A double click returns the colonia when the form was opened as a picker, and edits it
        /// otherwise.
        /// </summary>
        private void dgvColonias_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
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

        private void dgvColonias_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter && btnRegresar.Visible)
            {
                regresar();
                e.Handled = true;
            }
        }

        private void txtFiltro_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Down)
            {
                dgvColonias.Focus();
            }
        }

        private void frmColonias_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }
    }
}
