/*
 * Captures or shows one internal-use record. The grid holds code, description, quantity, price and
 * amount in columns 0 to 4 as "N2" strings, and every calculation parses those strings back. In
 * capture mode each Enter adds or merges a product, and quantity edits recompute the row and the
 * total. Saving builds the record from the grid, stores it for the current branch and user, audits
 * it and locks the form, while inicializar loads a stored record, locks it and shows it modally.
 */
using Common.Cache;
using Common.Entities;
using Common.ValueObjects;
using Common.Views;
using Domain.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Goods that an area takes for internal use (or for production, by tipo): captured by product code at cost and
    /// stored with the next consecutivo; a stored one is shown by its consecutivo.
    /// </summary>
    public partial class frmMercanciaUsoInterno : Form
    {
        /// <summary>
        /// Callers set this before the form loads or before inicializar. It selects which records
        /// buscar looks in, is stored with each saved record and appears in the title.
        /// </summary>
        public TipoUsoInterno tipo = TipoUsoInterno.USO_INTERNO;
        private UsoInternoModelo usoInternoModelo = new UsoInternoModelo();

        public frmMercanciaUsoInterno()
        {
            InitializeComponent();
        }

        private void frmMercanciaUsoInterno_Load(object sender, EventArgs e)
        {
            // Ninguna is replaced by USO_INTERNO, so the title and saves use that. inicializar
            // runs its lookup before Load, with tipo as the caller left it.
            if (tipo == TipoUsoInterno.Ninguna)
            {
                tipo = TipoUsoInterno.USO_INTERNO;
            }
            Text = $"Mercancía de uso interno - {tipo}";
            // inicializar fills the areas and selects one before ShowDialog raises Load, and
            // reloading here would reset that selection.
            if (cboArea.DataSource == null)
            {
                cargarAreas();
            }
        }

        private void cargarAreas()
        {
            cboArea.DisplayMember = "descripcion";
            // btnGuardar reads the selected idArea through SelectedValue and rejects values of
            // zero or less.
            cboArea.ValueMember = "idArea";
            cboArea.DataSource = new AreaModelo().catalogo(true).ToList();
        }

        /// <summary>
        /// Shows the stored internal use of this tipo with that consecutivo, read only.
        /// </summary>
        public void inicializar(string consecutivo, IWin32Window owner)
        {
            cargarAreas();
            // int.Parse throws when consecutivo is not a whole number. The lookup is limited to
            // the branch of the logged-in user.
            UsoInterno usoInterno = usoInternoModelo.buscar(int.Parse(consecutivo), tipo, UsuarioLoginCache.sucursalActual.idSucursal);
            if (usoInterno == null)
            {
                Mensajes.alert($"No se encontró el consecutivo {consecutivo}.", Text);
                return;
            }
            txtConsecutivo.Text = usoInterno.consecutivo.ToString();
            cboArea.SelectedValue = usoInterno.area?.idArea ?? -1;
            txtSolicita.Text = usoInterno.solicita;
            txtEntrega.Text = usoInterno.entrega;
            txtAutoriza.Text = usoInterno.autoriza;
            txtComentarios.Text = usoInterno.comentarios;
            foreach (ProductoUsoInterno producto in usoInterno.productosUsoInterno)
            {
                // Stored values are formatted as "N2" like captured rows, so calcularTotal can
                // parse them.
                dgvProductos.Rows.Add(producto.codigoInterno, producto.descripcion, producto.cantidad.ToString("N2"), producto.precio.ToString("N2"), producto.importe.ToString("N2"));
            }
            calcularTotal();
            bloquear(true);
            // Only a found record is shown, and ShowDialog blocks the caller until the form
            // closes.
            ShowDialog(owner);
        }

        private void bloquear(bool bloquear)
        {
            // One flag drives two properties: Enabled on the area list, code box and save button,
            // and ReadOnly on the text boxes and grid. btnNuevo stays enabled and is the only
            // caller that unlocks.
            cboArea.Enabled = txtCodigo.Enabled = btnGuardar.Enabled = !bloquear;
            txtSolicita.ReadOnly = txtEntrega.ReadOnly = txtAutoriza.ReadOnly = txtComentarios.ReadOnly = dgvProductos.ReadOnly = bloquear;
        }

        private void txtCodigo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter || txtCodigo.Text.Trim().Length == 0)
            {
                return;
            }
            lblMensaje.Text = "";
            // No "3X" prefix is parsed here; the quantity added is whatever cantidad productoVenta
            // returns on the product.
            ProductoVenta producto = new ProductoModelo().productoVenta(txtCodigo.Text.Trim());
            if (producto == null)
            {
                lblMensaje.Text = "El código no fue encontrado.";
                return;
            }
            // A code already in the grid merges into its row. For example, a row at 2.00 plus a
            // product quantity of 1 becomes 3.00, and its amount is recomputed.
            DataGridViewRow existente = dgvProductos.Rows.Cast<DataGridViewRow>().FirstOrDefault(f => f.Cells[0].Value.ToString() == producto.codigoInterno);
            if (existente != null)
            {
                // double.Parse with the current culture accepts the group separators that "N2"
                // writes, so a value like 1,234.50 round-trips.
                existente.Cells[2].Value = (double.Parse(existente.Cells[2].Value.ToString()) + producto.cantidad).ToString("N2");
                importe(existente);
            }
            else
            {
                // Price is the purchase price, so 2 at 15.50 shows an amount of 31.00.
                dgvProductos.Rows.Add(producto.codigoInterno, producto.descripcion, producto.cantidad.ToString("N2"), producto.precioCompra.ToString("N2"), (producto.cantidad * producto.precioCompra).ToString("N2"));
            }
            txtCodigo.Text = "";
            calcularTotal();
        }

        private void importe(DataGridViewRow fila)
        {
            // The amount uses the two-decimal price shown in column 3, not the product's unrounded
            // price.
            fila.Cells[4].Value = (double.Parse(fila.Cells[2].Value.ToString()) * double.Parse(fila.Cells[3].Value.ToString())).ToString("N2");
        }

        private void calcularTotal()
        {
            // AllowUserToAddRows is off, so no empty new row reaches the parse. An empty grid
            // shows Total: 0.00.
            lblTotal.Text = $"Total: {dgvProductos.Rows.Cast<DataGridViewRow>().Sum(f => double.Parse(f.Cells[4].Value.ToString())):N2}";
        }

        /// <summary>
        /// A quantity that is not a number above zero goes back to one.
        /// </summary>
        private void dgvProductos_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow fila = dgvProductos.Rows[e.RowIndex];
            // Convert.ToString turns a cleared cell's null into an empty string, which fails
            // TryParse and resets the quantity.
            if (!double.TryParse(Convert.ToString(fila.Cells[2].Value), out double cantidad) || cantidad <= 0)
            {
                lblMensaje.Text = "La cantidad debe ser mayor a cero.";
                fila.Cells[2].Value = 1.ToString("N2");
            }
            importe(fila);
            calcularTotal();
        }

        private void dgvProductos_KeyDown(object sender, KeyEventArgs e)
        {
            // The ReadOnly check keeps rows of a locked record from being removed.
            if (e.KeyCode == Keys.Delete && dgvProductos.CurrentRow != null && !dgvProductos.ReadOnly)
            {
                dgvProductos.Rows.Remove(dgvProductos.CurrentRow);
                calcularTotal();
            }
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            if (dgvProductos.Rows.Count == 0 || txtSolicita.Text.Trim().Length == 0 || cboArea.SelectedValue == null || Convert.ToInt64(cboArea.SelectedValue) <= 0)
            {
                Mensajes.alert("Favor de especificar el área, quien solicita y al menos un producto.", Text);
                return;
            }
            if (MessageBox.Show("¿Confirma que desea guardar la mercancía de uso interno?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            // Cells are parsed back from their "N2" text, so the stored amount is the one
            // displayed.
            var usoInterno = new UsoInterno
            {
                tipo = tipo,
                area = new Area { idArea = Convert.ToInt64(cboArea.SelectedValue), descripcion = cboArea.Text },
                solicita = txtSolicita.Text.Trim(),
                entrega = txtEntrega.Text.Trim(),
                autoriza = txtAutoriza.Text.Trim(),
                comentarios = txtComentarios.Text.Trim(),
                fechaCreacion = DateTime.Now,
                productosUsoInterno = dgvProductos.Rows.Cast<DataGridViewRow>().Select(f => new ProductoUsoInterno
                {
                    codigoInterno = f.Cells[0].Value.ToString(),
                    descripcion = f.Cells[1].Value.ToString(),
                    cantidad = double.Parse(f.Cells[2].Value.ToString()),
                    precio = double.Parse(f.Cells[3].Value.ToString()),
                    importe = double.Parse(f.Cells[4].Value.ToString())
                }).ToList()
            };
            int consecutivo = usoInternoModelo.guardar(usoInterno, UsuarioLoginCache.sucursalActual.idSucursal, UsuarioLoginCache.username);
            txtConsecutivo.Text = consecutivo.ToString();
            new AuditoriaModelo().guardar(null, $"Mercancía de uso interno {tipo} {consecutivo}", "");
            // Locking keeps the same capture from being saved twice; btnNuevo starts the next one.
            bloquear(true);
        }

        private void btnNuevo_Click(object sender, EventArgs e)
        {
            // The selected area and the tipo are kept for the next capture.
            txtConsecutivo.Text = txtSolicita.Text = txtEntrega.Text = txtAutoriza.Text = txtComentarios.Text = lblMensaje.Text = "";
            dgvProductos.Rows.Clear();
            calcularTotal();
            bloquear(false);
            txtCodigo.Focus();
        }

        private void frmMercanciaUsoInterno_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }
    }
}
