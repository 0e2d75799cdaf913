/*
 * Edits packages on one screen. Picking a row in the package grid loads its code, description and
 * products into the editor. Products are added by typing a code and pressing Enter, and removed
 * with Delete. Saving validates the rows, rejects a code another package already uses, and reloads
 * the list. The field idPaquete ties these steps together: zero means a new package, and a loaded
 * or saved package keeps its id so the next save and duplicate check refer to it.
 */
using Common.Entities;
using Common.Views;
using Domain.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// The packages: a code that a remisión takes as PAQ-code to add a fixed set of products, each with its quantity.
    /// </summary>
    public partial class frmPaquetes : Form
    {
        private PaqueteModelo paqueteModelo = new PaqueteModelo();
        private ProductoModelo productoModelo = new ProductoModelo();
        /// <summary>
        /// Zero while the editor holds a new package; set when a grid row is picked, and replaced
        /// by the id that the save returns.
        /// </summary>
        private long idPaquete = 0;

        public frmPaquetes()
        {
            InitializeComponent();
        }

        private void frmPaquetes_Load(object sender, EventArgs e)
        {
            dgvPaquetes.DataSource = paqueteModelo.listaPaquetes();
        }

        private void dgvPaquetes_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            // Clearing first resets idPaquete to zero and empties the product grid, so idPaquete
            // must be read after this call and products of the previous package never mix with the
            // new one.
            nuevo();
            idPaquete = Convert.ToInt64(dgvPaquetes.Rows[e.RowIndex].Cells["colIdPaquete"].Value);
            txtCodigo.Text = dgvPaquetes.Rows[e.RowIndex].Cells["colCodigoPaquete"].Value.ToString();
            txtDescripcion.Text = dgvPaquetes.Rows[e.RowIndex].Cells["colDescripcionPaquete"].Value.ToString();
            foreach (ProductoPaquete producto in paqueteModelo.buscarPaquetePorIdCodigo(idPaquete, "").productosPaquete)
            {
                // The description is looked up again for each product; when the code no longer
                // resolves, the null-conditional leaves that cell empty instead of failing.
                dgvProductos.Rows.Add(producto.codigo, productoModelo.productoVenta(producto.codigo)?.descripcion, producto.cantidad.ToString("N2"));
            }
        }

        private void txtProducto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter || txtProducto.Text.Trim().Length == 0)
            {
                return;
            }
            lblMensaje.Text = "";
            ProductoVenta producto = productoModelo.productoVenta(txtProducto.Text.Trim());
            if (producto == null)
            {
                lblMensaje.Text = "El código no fue encontrado.";
                return;
            }
            // Compares against codigoInterno rather than the typed text, so a different code that
            // resolves to the same product is still caught as a repeat.
            if (dgvProductos.Rows.Cast<DataGridViewRow>().Any(f => f.Cells[0].Value.ToString() == producto.codigoInterno))
            {
                lblMensaje.Text = "El producto ya está en el paquete.";
                return;
            }
            // A newly added product starts at quantity 1.00; the save checks every quantity again.
            dgvProductos.Rows.Add(producto.codigoInterno, producto.descripcion, 1.ToString("N2"));
            txtProducto.Text = "";
        }

        private void dgvProductos_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete && dgvProductos.CurrentRow != null)
            {
                dgvProductos.Rows.Remove(dgvProductos.CurrentRow);
            }
        }

        /// <summary>
        /// The code is stored without the PAQ- that the remisión strips; every quantity must be a number above zero.
        /// </summary>
        private void btnGuardar_Click(object sender, EventArgs e)
        {
            // Removes every PAQ- after upper-casing, so typing paq-12 stores 12.
            string codigo = txtCodigo.Text.Trim().ToUpper().Replace("PAQ-", "");
            var productos = new List<ProductoPaquete>();
            foreach (DataGridViewRow fila in dgvProductos.Rows)
            {
                // An empty cell reaches TryParse as an empty string and fails, so blank,
                // non-numeric, zero and negative quantities all stop the save at the first such
                // row, before the code is checked.
                if (!double.TryParse(Convert.ToString(fila.Cells[2].Value), out double cantidad) || cantidad <= 0)
                {
                    lblMensaje.Text = $"La cantidad de {fila.Cells[0].Value} debe ser mayor a cero.";
                    return;
                }
                productos.Add(new ProductoPaquete { codigo = fila.Cells[0].Value.ToString(), cantidad = cantidad });
            }
            if (codigo.Length == 0 || productos.Count == 0)
            {
                lblMensaje.Text = "Favor de especificar el código y al menos un producto.";
                return;
            }
            // Skips the row with this package's own id, so saving an edited package under its
            // unchanged code is not reported as a duplicate.
            if (paqueteModelo.listaPaquetes().Rows.Cast<DataRow>().Any(p => p["codigo"].ToString() == codigo && Convert.ToInt64(p["idPaquete"]) != idPaquete))
            {
                lblMensaje.Text = "Ya existe un paquete con ese código.";
                return;
            }
            // Keeping the returned id means a second save from the same screen passes this id
            // instead of zero.
            idPaquete = paqueteModelo.guardar(idPaquete, codigo, txtDescripcion.Text.Trim(), productos);
            txtCodigo.Text = codigo;
            lblMensaje.Text = $"Paquete guardado: PAQ-{codigo}";
            dgvPaquetes.DataSource = paqueteModelo.listaPaquetes();
        }

        private void nuevo()
        {
            idPaquete = 0;
            txtCodigo.Text = txtDescripcion.Text = txtProducto.Text = lblMensaje.Text = "";
            dgvProductos.Rows.Clear();
        }

        private void btnNuevo_Click(object sender, EventArgs e)
        {
            nuevo();
            txtCodigo.Focus();
        }

        private void frmPaquetes_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }
    }
}
