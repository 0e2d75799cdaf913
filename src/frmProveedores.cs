/*
 * Lists all suppliers from ProveedorModelo.catalogo in a grid that is filtered as the user types.
 * The DataView built in frmProveedores_Load is shared with the filter handler, which rewrites its
 * RowFilter. When a caller makes btnRegresar visible and sets iOpenerRegresoProveedor, the form
 * works as a picker. In that mode the button, a row double-click or Enter in the grid passes the
 * current supplier id to buscarProveedor and closes the form.
 */
using Common.Cache;
using Common.Contracts;
using Domain.Models;
using System;
using System.Data;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmProveedores : Form
    {
        DataView proveedores;

        /// <summary>
        /// Receives the chosen supplier when the form is opened as a picker (btnRegresar visible).
        /// </summary>
        public IOpenerRegresoProveedor iOpenerRegresoProveedor { get; set; }

        public frmProveedores()
        {
            InitializeComponent();
        }

        private void frmProveedores_Load(object sender, EventArgs e)
        {
            dgvProveedores.AutoGenerateColumns = false;
            proveedores = new ProveedorModelo().catalogo().DefaultView;
            dgvProveedores.DataSource = proveedores;
            lblNumeroRegistros.Text = dgvProveedores.Rows.Count.ToString();
        }

        private void txtFiltro_TextChanged(object sender, EventArgs e)
        {
            string filtro = "";
            // Every space-separated word must appear somewhere in the supplier name. For example,
            // "FER NOR" becomes proveedor like '%FER%' and proveedor like '%NOR%'. Single quotes
            // are removed so a word cannot close the filter's string literal. An empty box gives
            // an empty filter, which shows all rows.
            foreach (string palabra in txtFiltro.Text.Trim().Replace("'", "").Split(' '))
            {
                if (palabra.Length > 0)
                {
                    filtro += (filtro.Length > 0 ? " and " : "") + "proveedor like '%" + palabra + "%'";
                }
            }
            proveedores.RowFilter = filtro;
            lblNumeroRegistros.Text = dgvProveedores.Rows.Count.ToString();
        }

        private void regresar()
        {
            // Does nothing unless the form was opened as a picker and a receiver was set.
            if (!btnRegresar.Visible || iOpenerRegresoProveedor == null)
            {
                return;
            }
            if (dgvProveedores.CurrentRow == null)
            {
                Mensajes.alert("Favor de seleccionar un proveedor.", Text);
                return;
            }
            iOpenerRegresoProveedor.buscarProveedor(long.Parse(dgvProveedores.CurrentRow.Cells["colIdProveedor"].Value.ToString()));
            Close();
        }

        private void btnRegresar_Click(object sender, EventArgs e)
        {
            regresar();
        }

        private void dgvProveedores_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                regresar();
            }
        }

        private void dgvProveedores_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                regresar();
                // Handled keeps the grid from also moving down to the next row when Enter is
                // pressed.
                e.Handled = true;
            }
        }

        private void txtFiltro_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Down)
            {
                dgvProveedores.Focus();
            }
        }

        private void frmProveedores_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }
    }
}
