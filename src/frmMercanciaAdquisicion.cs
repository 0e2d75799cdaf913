/*
 * Shows a modal grid of line items for one of four kinds of list (acquisition, consumption,
 * voucher or invoice), lets the user add, edit and remove rows, and returns the resulting list to
 * the caller. Each public agregarProductos overload sets the mode, preloads rows through the
 * matching cargarProductos, blocks in ShowDialog, and then returns the mode's list field. That
 * field is rebuilt from the grid only by guardar, when Guardar is pressed. Every method reads grid
 * cells by position: 0 id, 1 code, 2 quantity, 3 description, 4 price, 5 IVA, 6 amount, 7
 * referenced product, 8 sale quantity, 9 concept code and 10 product code. Rows are added by
 * typing a code and pressing Enter, or through a lookup window opened with F9 that calls
 * buscarProducto or buscarUniforme back on this form.
 */
using Common.Cache;
using Common.Contracts;
using Common.Entities;
using Common.Utils;
using Common.Utils.Acceso;
using Common.ValueObjects;
using Domain.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Implements both opener callbacks so that the lookup windows opened by abrirFormulario can
    /// push a chosen product or uniform straight into this grid.
    /// </summary>
    public class frmMercanciaAdquisicion : Form, IOpenerRegresoProducto, IOpenerRegresoUniforme
    {
        /// <summary>
        /// Looks up a product by its internal code for buscarProducto; uniformeModelo below does
        /// the same for uniforms.
        /// </summary>
        private ProductoModelo productoModelo = new ProductoModelo();
        private UsoInternoModelo usoInternoModelo = new UsoInternoModelo();
        private UniformeModelo uniformeModelo = new UniformeModelo();
        private UsoInterno usoInterno;
        /// <summary>
        /// Each list belongs to one mode. guardar replaces the list wholesale and the matching
        /// agregarProductos overload returns it.
        /// </summary>
        private List<ProductoAdquisicion> productosAdquisicion = null;
        private List<ProductoConsumo> productosConsumo = null;
        private List<ProductoPagoLiquidacion> productosPagoLiquidacion = null;
        private List<ProductoVale> productosVale = null;
        /// <summary>
        /// Mode flags are only ever set to true, by the overload that opened the form. guardar
        /// tests esVale first, then esFactura, then esConsumo, and otherwise builds an acquisition
        /// list.
        /// </summary>
        private bool esVale = false;
        private bool esFactura = false;
        private bool esConsumo = false;
        /// <summary>
        /// Set only by the consumption overload. "008" routes Enter and F9 to product search, and
        /// "014" or "026" route them to uniform search. Any other value, including this empty
        /// default, makes both keys do nothing.
        /// </summary>
        private string codigoConcepto = "";
        
        public frmMercanciaAdquisicion() {
            InitializeComponent();
        }

        private void btnSalir_Click(object sender, EventArgs e) {
            Close();
        }

        private void btnGuardar_Click(object sender, EventArgs e) {
            // Saves only when validation passes. The wait cursor covers the grid-to-list
            // conversion, which ends by closing the form.
            if (!validaEntradas()) return;
            Cursor.Current = Cursors.WaitCursor;
            guardar();
            Cursor.Current = Cursors.Default;
        }
        
        /// <summary>
        /// Builds a new list for the active mode from the grid rows, parsing cell text back into
        /// numbers, then closes the form so ShowDialog returns. Price and amount cells filled by
        /// buscarProducto hold "N"-formatted text such as 1,234.50. double.Parse accepts the
        /// culture's group separator, so that text reads back as 1234.5.
        /// </summary>
        private void guardar() {
            if (esVale) {
                productosVale = new List<ProductoVale>();
                foreach (DataGridViewRow row in dgvProductos.Rows) {
                    // Voucher items keep the referenced product (7) and the sale quantity (8), but
                    // not the concept or product code.
                    productosVale.Add(new ProductoVale() {
                        idProducto = long.Parse(row.Cells[0].Value.ToString()),
                        codigoInterno = row.Cells[1].Value.ToString(),
                        cantidad = double.Parse(row.Cells[2].Value.ToString()),
                        descripcion = row.Cells[3].Value.ToString(),
                        precio = double.Parse(row.Cells[4].Value.ToString()),
                        productoReferencia = long.Parse(row.Cells[7].Value.ToString()),
                        cantidadVenta = double.Parse(row.Cells[8].Value.ToString()),
                        importe = double.Parse(row.Cells[6].Value.ToString()),
                    });
                }
            } else if (esFactura) {
                // Invoice items carry only the id, code, quantity, description, price and amount.
                productosPagoLiquidacion = new List<ProductoPagoLiquidacion>();
                foreach (DataGridViewRow row in dgvProductos.Rows) {
                    productosPagoLiquidacion.Add(new ProductoPagoLiquidacion() {
                        idProducto = long.Parse(row.Cells[0].Value.ToString()),
                        codigoInterno = row.Cells[1].Value.ToString(),
                        cantidad = double.Parse(row.Cells[2].Value.ToString()),
                        descripcion = row.Cells[3].Value.ToString(),
                        precio = double.Parse(row.Cells[4].Value.ToString()),
                        importe = double.Parse(row.Cells[6].Value.ToString()),
                    });
                }
            } else {
                // Consumption items take the concept from the field rather than from column 9, so
                // every item gets the concept the form was opened with.
                if (esConsumo) {
                    productosConsumo = new List<ProductoConsumo>();
                    foreach (DataGridViewRow row in dgvProductos.Rows) {
                        productosConsumo.Add(new ProductoConsumo() {
                            idProducto = long.Parse(row.Cells[0].Value.ToString()),
                            codigoInterno = row.Cells[1].Value.ToString(),
                            cantidad = double.Parse(row.Cells[2].Value.ToString()),
                            descripcion = row.Cells[3].Value.ToString(),
                            precio = double.Parse(row.Cells[4].Value.ToString()),
                            productoReferencia = long.Parse(row.Cells[7].Value.ToString()),
                            cantidadVenta = double.Parse(row.Cells[8].Value.ToString()),
                            importe = double.Parse(row.Cells[6].Value.ToString()),
                            codigoConcepto = codigoConcepto,
                            codigoProducto = row.Cells[10].Value.ToString()
                        });
                    }
                } else {
                    // Acquisition items read column 10. Rows added by buscarProducto put an empty
                    // string there, so ToString has a value to work on.
                    productosAdquisicion = new List<ProductoAdquisicion>();
                    foreach (DataGridViewRow row in dgvProductos.Rows) {
                        productosAdquisicion.Add(new ProductoAdquisicion() {
                            idProducto = long.Parse(row.Cells[0].Value.ToString()),
                            codigoInterno = row.Cells[1].Value.ToString(),
                            cantidad = double.Parse(row.Cells[2].Value.ToString()),
                            descripcion = row.Cells[3].Value.ToString(),
                            precio = double.Parse(row.Cells[4].Value.ToString()),
                            productoReferencia = long.Parse(row.Cells[7].Value.ToString()),
                            cantidadVenta = double.Parse(row.Cells[8].Value.ToString()),
                            importe = double.Parse(row.Cells[6].Value.ToString()),
                            codigoProducto = row.Cells[10].Value.ToString()
                        });
                    }
                }
            }
            // Closing ends ShowDialog in the agregarProductos overload that opened the form, which
            // then returns the list built above.
            Close();
        }

        /// <summary>
        /// Collects each failed rule as a line and shows them all in one message, returning false
        /// if any rule failed. The only rule is that the grid holds at least one row.
        /// </summary>
        private bool validaEntradas() {
            bool valido = true;
            StringBuilder sb = new StringBuilder();

            if (dgvProductos.Rows.Count == 0) {
                sb.Append("==>Especificar al menos un producto.\n");
            }
            if (sb.ToString().Trim().Length > 0) {
                MessageBox.Show("Favor de especificar lo siguiente:\n\n" + sb.ToString(), Text);
                valido = false;
            }
            return valido;
        }

        private void txtCodigo_KeyDown(object sender, KeyEventArgs e) {
            // Enter looks up the typed code. Product codes are searched untrimmed and uniform
            // codes trimmed. Outside the three listed concepts the key is ignored.
            if (e.KeyData == Keys.Return) {
                if (codigoConcepto.Equals("008")) {
                    buscarProducto(txtCodigo.Text, true, false);
                } else if (codigoConcepto.Equals("014") || codigoConcepto.Equals("026")) {
                    buscarUniforme(txtCodigo.Text.Trim());
                }
            }
        }

        /// <summary>
        /// Clears any previous message and looks up the uniform. When found, it empties the code
        /// box, forces the quantity to 1, appends the row through the Uniforme overload, and opens
        /// the quantity cell for editing. When not found, it shows an error and selects the text so
        /// the next scan replaces it.
        /// </summary>
        private void buscarUniforme(string codigoUniforme) {
            Mensajes.mostrarOcultarMensaje(false, lblMensaje, "", Color.DarkRed);
            Uniforme uniforme = uniformeModelo.uniformePorCodigo(codigoUniforme);
            if (uniforme != null) {
                txtCodigo.Text = "";
                uniforme.cantidad = 1;
                buscarUniforme(uniforme);
                dgvProductos.Rows[dgvProductos.Rows.Count - 1].Cells[2].Selected = true;
                if (uniforme.cantidad == 1)
                    dgvProductos.BeginEdit(true);
            } else {
                Mensajes.mostrarOcultarMensaje(true, lblMensaje, "El código no fue encontrado.", Color.DarkRed);
                txtCodigo.SelectAll();
            }
        }

        /// <summary>
        /// Entry point for the product lookup window. It is always treated as coming from a code,
        /// so the blocked-code check still applies, and vieneDeRegreso controls whether the
        /// quantity editor opens.
        /// </summary>
        public void buscarProducto(string codigoInterno, bool vieneDeRegreso) {
            buscarProducto(codigoInterno, true, vieneDeRegreso);
        }

        /// <summary>
        /// Looks up the code, rejects codes listed in Listas.productosEnvio when vieneDeCodigo is
        /// true, and appends a row. Price and amount are stored as "N"-formatted text: a price of
        /// 12.5 with quantity 2 gives an amount of 25 shown with two decimals. Columns 9 and 10 get
        /// empty strings, not null.
        /// </summary>
        public void buscarProducto(string codigoInterno, bool vieneDeCodigo, bool vieneDeRegreso) {
            Mensajes.mostrarOcultarMensaje(false, lblMensaje, "", Color.DarkRed);
            Common.Views.ProductoVenta productoVenta = productoModelo.productoVenta(codigoInterno);
            if (productoVenta != null) {
                if (vieneDeCodigo == true && Listas.productosEnvio().Contains(productoVenta.codigoInterno)) {
                    Mensajes.mostrarOcultarMensaje(true, lblMensaje, "El código no está permitido para uso interno.", Color.DarkRed);
                    txtCodigo.SelectAll();
                    return;
                }
                txtCodigo.Text = "";
                dgvProductos.Rows.Add(new object[] { productoVenta.idProducto, productoVenta.codigoInterno,
                            productoVenta.cantidad, productoVenta.descripcion,
                            productoVenta.precioVenta.ToString("N"), productoVenta.iva,
                            (productoVenta.precioVenta * productoVenta.cantidad).ToString("N"), productoVenta.productoReferencia,
                            productoVenta.cantidadVenta, "", "" });

                dgvProductos.Rows[dgvProductos.Rows.Count - 1].Cells[2].Selected = true;
                // colPrecio is read-only at design time; this unlocks the price only on the row
                // just added.
                dgvProductos.Rows[dgvProductos.Rows.Count - 1].Cells["colPrecio"].ReadOnly = false;
                // Guardar starts disabled at design time and is enabled when the first row
                // appears.
                if (dgvProductos.Rows.Count == 1) btnGuardar.Enabled = true;
                Utils.calcularTotales(dgvProductos, 6, null, null, txtTotal, null, -1, null);
                // Opens the quantity editor only for a single-unit item typed in directly, not for
                // one returned from a lookup window.
                if (productoVenta.cantidad == 1 && !vieneDeRegreso)
                    dgvProductos.BeginEdit(true);
            } else {
                Mensajes.mostrarOcultarMensaje(true, lblMensaje, "El código no fue encontrado.", Color.DarkRed);
                txtCodigo.SelectAll();
            }
        }

        /// <summary>
        /// Keeps the value from before the edit in the cell's Tag so that CellEndEdit can put it
        /// back.
        /// </summary>
        private void dgvProductos_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e) {
            dgvProductos.CurrentCell.Tag = dgvProductos.CurrentCell.Value;
        }

        /// <summary>
        /// Reacts to an edit of any editable cell, whether quantity or an unlocked price. A parsed
        /// 0 deletes the row, so typing 0 as a price also removes it. Text that does not parse
        /// restores the old value, because TryParse leaves val at 0 on failure. Any other number
        /// recomputes the row's amount from quantity 2, price 4 and IVA 5 into column 6. For
        /// example, "3" recomputes, "0" deletes and "abc" reverts.
        /// </summary>
        private void dgvProductos_CellEndEdit(object sender, DataGridViewCellEventArgs e) {
            object valor = dgvProductos.CurrentCell.Value;
            if (valor != null) {
                double val = 0;
                bool pudoConvertir = Double.TryParse(valor.ToString().Trim(), out val);
                if (pudoConvertir && val == 0) {
                    eliminarFila(dgvProductos.CurrentRow);
                } else if (!pudoConvertir && val == 0) {
                    dgvProductos.CurrentCell.Value = dgvProductos.CurrentCell.Tag;
                } else {
                    Utils.cambiarImporte(dgvProductos.CurrentRow,
                            2, 4, 5, 6, false, null, null);
                }
                // indice de la columna (6) con los importes a totalizar
                Utils.calcularTotales(dgvProductos, 6, null, null, txtTotal, null, -1, null);
            } else {
                // An emptied cell goes back to the value saved in CellBeginEdit.
                dgvProductos.CurrentCell.Value = dgvProductos.CurrentCell.Tag;
            }
            // Returns focus to the code box so that the next code can be scanned right away.
            txtCodigo.Focus();
        }

        /// <summary>
        /// Removes the row. When the grid becomes empty it disables Guardar and re-enables the code
        /// box, even if an overload had disabled that box.
        /// </summary>
        private void eliminarFila(DataGridViewRow fila) {
            dgvProductos.Rows.Remove(fila);

            if (dgvProductos.Rows.Count == 0) {
                btnGuardar.Enabled = false;
                txtCodigo.Enabled = true;
                txtCodigo.Focus();
            }
        }

        /// <summary>
        /// KeyPreview is on, so this handler sees every key before the focused control and clears
        /// the message each time. F9 opens the lookup window that matches the concept.
        /// </summary>
        private void frmMercanciaUsoInterno_KeyDown(object sender, KeyEventArgs e) {
            Mensajes.mostrarOcultarMensaje(false, lblMensaje, "", Color.DarkRed);
            if (e.KeyData == Keys.F9) {
                if (codigoConcepto.Equals("008")) {
                    obtenerProductos();
                } else if (codigoConcepto.Equals("014") || codigoConcepto.Equals("026")) {
                    obtenerUniformes();
                }
            }
        }

        private void obtenerUniformes() {
            abrirFormulario<frmUniformes>(true);
        }

        private void obtenerProductos() {
            abrirFormulario<frmProductos>(true);
        }
        /// <summary>
        /// Abre el formulario especificado en base a lo emviado en el generico.
        /// </summary>
        /// <typeparam name="MyForm">Formulario a abrir.</typeparam>
        /// <param name="permiteRegreso">Indica si el formulario permite regresar el registro seleccionado.</param>
        private void abrirFormulario<MyForm>(bool permiteRegreso) where MyForm : Form, new() {
            // Reuses an instance of the requested window that this form already owns, so pressing
            // F9 again does not stack copies. Show(this) below makes a new window owned, which
            // lets OwnedForms find it next time.
            Form formulario = OwnedForms.OfType<MyForm>().FirstOrDefault();
            if (formulario == null) {
                formulario = new MyForm();
            }
            if (permiteRegreso) {
                // The window is recognised by its Name. The product window's return button and
                // quantity fields are shown only while the code box is enabled, and this form is
                // registered as the receiver of the chosen item.
                if (formulario.Name.Equals("frmProductos")) {
                    (formulario as frmProductos).btnRegresar.Visible = txtCodigo.Enabled;
                    (formulario as frmProductos).lblCantidad.Visible = txtCodigo.Enabled;
                    (formulario as frmProductos).txtCantidad.Visible = txtCodigo.Enabled;
                    (formulario as frmProductos).iOpenerRegresoProducto = this;
                }
                // The uniform window always gets its return button and sends the choice back
                // through buscarUniforme(Uniforme).
                if (formulario.Name.Equals("frmUniformes")) {
                    (formulario as frmUniformes).btnRegresar.Visible = true;
                    (formulario as frmUniformes).iOpenerRegresoUniforme = this;
                }
            }
            formulario.WindowState = FormWindowState.Normal;
            // The window is modeless, so the user can keep working in this grid while it is open.
            formulario.Show(this);
            formulario.BringToFront();
        }

        private void dgvProductos_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e) {
            // The editing TextBox is reused across cells. The filter is removed first so it never
            // stacks and never applies outside the quantity column. The price column gets no key
            // filter, so its input is checked only by TryParse in CellEndEdit.
            e.Control.KeyPress -= new KeyPressEventHandler(Utils.soloNumerosDecimal);
            if (dgvProductos.CurrentCell.ColumnIndex == 2) {
                TextBox textBox = e.Control as TextBox;
                if (textBox != null)
                    textBox.KeyPress += new KeyPressEventHandler(Utils.soloNumerosDecimal);
            }
        }

        private void dgvProductos_KeyDown(object sender, KeyEventArgs e) {
            // Ignores keys when the grid is empty or locked for viewing.
            if (dgvProductos.Rows.Count < 1 || dgvProductos.ReadOnly) return;
            if (e.KeyData == Keys.Oemplus || e.KeyData == Keys.Add) {
                double cantidad = double.Parse(dgvProductos[2, dgvProductos.CurrentCell.RowIndex].Value.ToString());
                // Plus adds one unit with no upper limit, then recomputes the amount and the
                // total.
                dgvProductos[2, dgvProductos.CurrentCell.RowIndex].Value = cantidad + 1;
                
                Utils.cambiarImporte(dgvProductos.CurrentRow, 
                    2, 4, 5, 6, false, null, null);
                Utils.calcularTotales(dgvProductos, 6, null, null, txtTotal, null, -1, null);
            }
            if (e.KeyData == Keys.OemMinus || e.KeyData == Keys.Subtract) {
                double cantidad = double.Parse(dgvProductos[2, dgvProductos.CurrentCell.RowIndex].Value.ToString());
                // Minus never takes the quantity to zero or below. For example, 2.5 becomes 1.5,
                // while 1 or 0.5 stays unchanged.
                if (cantidad - 1 > 0) {
                    dgvProductos[2, dgvProductos.CurrentCell.RowIndex].Value = cantidad - 1;
                    Utils.cambiarImporte(dgvProductos.CurrentRow, 
                            2, 4, 5, 6, false, null, null);
                    Utils.calcularTotales(dgvProductos, 6, null, null, txtTotal, null, -1, null);
                }
            }
            if (e.KeyData == Keys.Delete) {
                // Delete removes the current row and recomputes the total from column 6.
                eliminarFila(dgvProductos.CurrentRow);
                // indice de la columna (6) con los importes a totalizar
                Utils.calcularTotales(dgvProductos, 6, null, null, txtTotal, null, -1, null);
            }
        }

        #region IOpenerRegresoProducto
        /// <summary>
        /// Agrega Productos por Adquisicion a la lista ya existente.
        /// </summary>
        /// <param name="productosAdquisicion">Productos por adquisicion a agregar a la lista.</param>
        /// <param name="owner">Ventana que abre este formulario.</param>
        /// <returns>Lista de Productos por Adquisicion capturados.</returns>
        public List<ProductoAdquisicion> agregarProductos(List<ProductoAdquisicion> productosAdquisicion, IWin32Window owner) {
            // The two clauses together amount to a non-null, non-empty list, because a positive id
            // on the first item already implies that an item exists.
            this.productosAdquisicion = productosAdquisicion;
            if ((productosAdquisicion != null && productosAdquisicion.FirstOrDefault()?.idAdquisicion > 0) ||
                (productosAdquisicion != null && productosAdquisicion.Count() > 0)) {
                cargarProductos(this.productosAdquisicion);
            }
            // Blocks until the form closes. If the user leaves without saving, the list that was
            // passed in comes back unchanged.
            ShowDialog(owner);
            return this.productosAdquisicion;
        }

        public List<ProductoConsumo> agregarProductos(List<ProductoConsumo> productosConsumo, string codigoConcepto, IWin32Window owner) {
            // The mode flag and concept are set before loading, so Enter, F9 and guardar all act
            // as consumption.
            this.esConsumo = true;
            this.productosConsumo = productosConsumo;
            this.codigoConcepto = codigoConcepto;
            if ((productosConsumo != null && productosConsumo.FirstOrDefault()?.idConsumo > 0) ||
                (productosConsumo != null && productosConsumo.Count() > 0)) {
                cargarProductos(this.productosConsumo);
            }
            ShowDialog(owner);
            return this.productosConsumo;
        }

        private void cargarProductos(List<ProductoAdquisicion> productosAdquisicion) {
            // Prices go in as raw numbers, with IVA 0 and an empty concept. If the first item has
            // a positive idAdquisicion, the grid becomes read-only and Guardar and the code box
            // are disabled, leaving a view-only list.
            foreach (ProductoAdquisicion producto in productosAdquisicion) {
                dgvProductos.Rows.Add(new object[] { producto.idProducto, producto.codigoInterno,
                            producto.cantidad, producto.descripcion,
                            producto.precio, 0, producto.importe, producto.productoReferencia,
                            producto.cantidadVenta, "", producto.codigoProducto});
            }
            Utils.calcularTotales(dgvProductos, 6, null, null, txtTotal, null, -1, null);
            dgvProductos.ReadOnly = (productosAdquisicion.FirstOrDefault().idAdquisicion > 0);
            btnGuardar.Enabled = !(productosAdquisicion.FirstOrDefault().idAdquisicion > 0);
            txtCodigo.Enabled = !(productosAdquisicion.FirstOrDefault().idAdquisicion > 0);
        }

        private void cargarProductos(List<ProductoConsumo> productosConsumo) {
            // Same as the acquisition load, except that each item's concept code goes into column
            // 9. Whether the list is locked depends on idConsumo.
            foreach (ProductoConsumo producto in productosConsumo) {
                dgvProductos.Rows.Add(new object[] { producto.idProducto, producto.codigoInterno,
                            producto.cantidad, producto.descripcion,
                            producto.precio, 0, producto.importe, producto.productoReferencia,
                            producto.cantidadVenta, producto.codigoConcepto, producto.codigoProducto});
            }
            Utils.calcularTotales(dgvProductos, 6, null, null, txtTotal, null, -1, null);
            dgvProductos.ReadOnly = (productosConsumo.FirstOrDefault().idConsumo > 0);
            btnGuardar.Enabled = !(productosConsumo.FirstOrDefault().idConsumo > 0);
            txtCodigo.Enabled = !(productosConsumo.FirstOrDefault().idConsumo > 0);
        }
        #endregion

        #region IOpenerRegresaVale
        public List<ProductoVale> agregarProductos(List<ProductoVale> productosVale, OrigenMovimientoFinanciero origenMovimientoFinanciero, IWin32Window owner) {
            // The list passed in is not stored in productosVale; only guardar assigns that field.
            // Closing without saving therefore returns null.
            this.esVale = true;
            this.Text = "Productos del Vale";
            // The code box stays enabled only for inventory-origin vouchers. When rows are loaded,
            // cargarProductos then resets it from idVale.
            if (origenMovimientoFinanciero != OrigenMovimientoFinanciero.Inventario) {
                txtCodigo.Enabled = false;
            }
            if ((productosVale != null && productosVale.FirstOrDefault()?.idVale > 0) ||
                (productosVale != null && productosVale.Count() > 0)) {
                cargarProductos(productosVale);
            }
            ShowDialog(owner);
            return this.productosVale;
        }

        private void cargarProductos(List<ProductoVale> productosVale) {
            // Each row gets nine values, so cells 9 and 10 stay null. guardar reads voucher rows
            // only up to column 8.
            foreach (ProductoVale producto in productosVale) {
                dgvProductos.Rows.Add(new object[] { producto.idProducto, producto.codigoInterno,
                            producto.cantidad, producto.descripcion,
                            producto.precio, 0, producto.importe, producto.productoReferencia,
                            producto.cantidadVenta});
            }
            Utils.calcularTotales(dgvProductos, 6, null, null, txtTotal, null, -1, null);
            dgvProductos.ReadOnly = (productosVale.FirstOrDefault().idVale > 0);
            btnGuardar.Enabled = !(productosVale.FirstOrDefault().idVale > 0);
            txtCodigo.Enabled = !(productosVale.FirstOrDefault().idVale > 0);
        }
        #endregion

        #region IOpenerRegresaPagoLiquidacion
        public List<ProductoPagoLiquidacion> agregarProductos(List<ProductoPagoLiquidacion> productosPagoLiquidacion, bool facturaPagadaCancelada, IWin32Window owner) {
            // Unlocks the whole grid and the price column for every row so invoice prices can be
            // edited.
            dgvProductos.ReadOnly = false;
            dgvProductos.Columns[4].ReadOnly = false;
            
            this.esFactura = true;
            this.Text = "Productos de la Factura";
            this.productosPagoLiquidacion = productosPagoLiquidacion;
            if ((productosPagoLiquidacion != null && productosPagoLiquidacion.FirstOrDefault()?.idProductoPagoLiquidacion > 0) ||
                (productosPagoLiquidacion != null && productosPagoLiquidacion.Count() > 0)) {
                cargarProductos(this.productosPagoLiquidacion);
            }
            // Runs after cargarProductos, which always unlocks the form. A paid or cancelled
            // invoice therefore ends up view-only, whatever was loaded.
            if (facturaPagadaCancelada) {
                dgvProductos.ReadOnly = true;
                btnGuardar.Enabled = false;
                txtCodigo.Enabled = false;
            }
            ShowDialog(owner);
            return this.productosPagoLiquidacion;
        }

        /// <summary>
        /// Unlike the other loaders, this one leaves the grid, Guardar and the code box enabled
        /// whatever the items' ids are.
        /// </summary>
        private void cargarProductos(List<ProductoPagoLiquidacion> productosPagoLiquidacion) {
            foreach (ProductoPagoLiquidacion producto in productosPagoLiquidacion) {
                dgvProductos.Rows.Add(new object[] { producto.idProducto, producto.codigoInterno,
                            producto.cantidad, producto.descripcion,
                            producto.precio, 0, producto.importe, producto.productoReferencia,
                            producto.cantidadVenta});
            }
            Utils.calcularTotales(dgvProductos, 6, null, null, txtTotal, null, -1, null);
            dgvProductos.ReadOnly = false;
            btnGuardar.Enabled = true;
            txtCodigo.Enabled = true;
        }
        #endregion

        #region IOpenerRegresaUniforme
        /// <summary>
        /// Used both by code entry and by the uniform lookup window. The row stores the uniform's
        /// id and code, its cost as the price, and quantity × cost as the amount (2 × 150 gives
        /// 300). It also stores the uniform's idProducto as the referenced product, a sale quantity
        /// of 1, and the form's concept.
        /// </summary>
        public void buscarUniforme(Uniforme uniforme) {
            dgvProductos.Rows.Add(new object[] { uniforme.idUniforme, uniforme.codigo,
                            uniforme.cantidad, uniforme.descripcion,
                            uniforme.costo, 0, uniforme.cantidad * uniforme.costo,
                            uniforme.idProducto, 1, codigoConcepto, uniforme.codigoProducto});
            Utils.calcularTotales(dgvProductos, 6, null, null, txtTotal, null, -1, null);
            // The lock state follows the first preloaded consumption item. With no preloaded list,
            // the grid stays editable and Guardar is enabled.
            dgvProductos.ReadOnly = (productosConsumo != null && productosConsumo.FirstOrDefault()?.idConsumo > 0);
            btnGuardar.Enabled = (productosConsumo == null || !(productosConsumo.FirstOrDefault()?.idConsumo > 0));
            txtCodigo.Enabled = (productosConsumo == null || !(productosConsumo.FirstOrDefault()?.idConsumo > 0));
        }
        #endregion

        #region Diseñador
        private IContainer components = null;
        private FlowLayoutPanel layoutBotones;
        private Button btnGuardar;
        private DataGridView dgvProductos;
        private Label lblMensaje;
        private TextBox txtCodigo;
        private Label lblCodigo;
        private TextBox txtTotal;
        private DataGridViewTextBoxColumn colIdProducto;
        private DataGridViewTextBoxColumn colCodigo;
        private DataGridViewTextBoxColumn colCantidad;
        private DataGridViewTextBoxColumn colDescripcion;
        private DataGridViewTextBoxColumn colPrecio;
        private DataGridViewTextBoxColumn colIva;
        private DataGridViewTextBoxColumn colImporte;
        private DataGridViewTextBoxColumn colIdProductoReferenciado;
        private DataGridViewTextBoxColumn colCantidadVenta;
        private DataGridViewTextBoxColumn colCodigoConcepto;
        private DataGridViewTextBoxColumn colCodigoProducto;

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The AddRange order of the columns fixes the positions 0 to 10 that every method uses.
        /// Guardar starts disabled and colPrecio read-only, and KeyPreview lets the form's KeyDown
        /// handler catch F9.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmMercanciaAdquisicion));
            DataGridViewCellStyle estiloEncabezado = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloFilas = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloCantidad = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloPrecio = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloIva = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloImporte = new DataGridViewCellStyle();
            layoutBotones = new FlowLayoutPanel();
            btnGuardar = new Button();
            dgvProductos = new DataGridView();
            colIdProducto = new DataGridViewTextBoxColumn();
            colCodigo = new DataGridViewTextBoxColumn();
            colCantidad = new DataGridViewTextBoxColumn();
            colDescripcion = new DataGridViewTextBoxColumn();
            colPrecio = new DataGridViewTextBoxColumn();
            colIva = new DataGridViewTextBoxColumn();
            colImporte = new DataGridViewTextBoxColumn();
            colIdProductoReferenciado = new DataGridViewTextBoxColumn();
            colCantidadVenta = new DataGridViewTextBoxColumn();
            colCodigoConcepto = new DataGridViewTextBoxColumn();
            colCodigoProducto = new DataGridViewTextBoxColumn();
            lblMensaje = new Label();
            txtCodigo = new TextBox();
            lblCodigo = new Label();
            txtTotal = new TextBox();
            layoutBotones.SuspendLayout();
            ((ISupportInitialize)dgvProductos).BeginInit();
            SuspendLayout();
            // 
            // layoutBotones
            // 
            layoutBotones.Controls.Add(btnGuardar);
            layoutBotones.Dock = DockStyle.Top;
            layoutBotones.Location = new Point(0, 0);
            layoutBotones.Name = "layoutBotones";
            layoutBotones.Size = new Size(853, 46);
            layoutBotones.TabIndex = 124;
            // 
            // btnGuardar
            // 
            btnGuardar.Cursor = Cursors.Hand;
            btnGuardar.Enabled = false;
            btnGuardar.Font = new Font("Arial Black", 10F, FontStyle.Bold);
            btnGuardar.Image = (Image)resources.GetObject("btnGuardar.Image");
            btnGuardar.ImageAlign = ContentAlignment.MiddleLeft;
            btnGuardar.Location = new Point(3, 3);
            btnGuardar.Name = "btnGuardar";
            btnGuardar.Size = new Size(109, 39);
            btnGuardar.TabIndex = 6;
            btnGuardar.TabStop = false;
            btnGuardar.Text = "&Guardar";
            btnGuardar.TextAlign = ContentAlignment.MiddleLeft;
            btnGuardar.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnGuardar.UseVisualStyleBackColor = true;
            btnGuardar.Click += new EventHandler(btnGuardar_Click);
            // 
            // dgvProductos
            // 
            dgvProductos.AllowUserToAddRows = false;
            dgvProductos.AllowUserToDeleteRows = false;
            dgvProductos.AllowUserToResizeColumns = false;
            dgvProductos.AllowUserToResizeRows = false;
            dgvProductos.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgvProductos.BackgroundColor = Color.Silver;
            dgvProductos.BorderStyle = BorderStyle.None;
            dgvProductos.CellBorderStyle = DataGridViewCellBorderStyle.None;
            dgvProductos.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            estiloEncabezado.Alignment = DataGridViewContentAlignment.MiddleCenter;
            estiloEncabezado.BackColor = SystemColors.HotTrack;
            estiloEncabezado.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            estiloEncabezado.ForeColor = Color.White;
            estiloEncabezado.SelectionBackColor = SystemColors.Highlight;
            estiloEncabezado.SelectionForeColor = SystemColors.HighlightText;
            estiloEncabezado.WrapMode = DataGridViewTriState.True;
            dgvProductos.ColumnHeadersDefaultCellStyle = estiloEncabezado;
            dgvProductos.ColumnHeadersHeight = 35;
            dgvProductos.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvProductos.Columns.AddRange(new DataGridViewColumn[] {
                colIdProducto, colCodigo, colCantidad, colDescripcion, colPrecio, colIva,
                colImporte, colIdProductoReferenciado, colCantidadVenta, colCodigoConcepto, colCodigoProducto });
            dgvProductos.EnableHeadersVisualStyles = false;
            dgvProductos.Location = new Point(8, 82);
            dgvProductos.MultiSelect = false;
            dgvProductos.Name = "dgvProductos";
            dgvProductos.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dgvProductos.RowHeadersVisible = false;
            estiloFilas.BackColor = Color.Silver;
            estiloFilas.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            estiloFilas.ForeColor = Color.Black;
            estiloFilas.SelectionBackColor = Color.CadetBlue;
            estiloFilas.SelectionForeColor = Color.White;
            dgvProductos.RowsDefaultCellStyle = estiloFilas;
            dgvProductos.RowTemplate.Height = 24;
            dgvProductos.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvProductos.Size = new Size(841, 297);
            dgvProductos.TabIndex = 125;
            dgvProductos.TabStop = false;
            dgvProductos.CellBeginEdit += new DataGridViewCellCancelEventHandler(dgvProductos_CellBeginEdit);
            dgvProductos.CellEndEdit += new DataGridViewCellEventHandler(dgvProductos_CellEndEdit);
            dgvProductos.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(dgvProductos_EditingControlShowing);
            dgvProductos.KeyDown += new KeyEventHandler(dgvProductos_KeyDown);
            // 
            // colIdProducto
            // 
            colIdProducto.HeaderText = "idProducto";
            colIdProducto.Name = "colIdProducto";
            colIdProducto.ReadOnly = true;
            colIdProducto.SortMode = DataGridViewColumnSortMode.NotSortable;
            colIdProducto.Visible = false;
            // 
            // colCodigo
            // 
            colCodigo.HeaderText = "CODIGO";
            colCodigo.Name = "colCodigo";
            colCodigo.ReadOnly = true;
            colCodigo.SortMode = DataGridViewColumnSortMode.NotSortable;
            colCodigo.Width = 120;
            // 
            // colCantidad
            // 
            estiloCantidad.Alignment = DataGridViewContentAlignment.MiddleCenter;
            colCantidad.DefaultCellStyle = estiloCantidad;
            colCantidad.HeaderText = "CANTIDAD";
            colCantidad.Name = "colCantidad";
            colCantidad.SortMode = DataGridViewColumnSortMode.NotSortable;
            colCantidad.Width = 90;
            // 
            // colDescripcion
            // 
            colDescripcion.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colDescripcion.HeaderText = "DESCRIPCIÓN";
            colDescripcion.Name = "colDescripcion";
            colDescripcion.ReadOnly = true;
            colDescripcion.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colPrecio
            // 
            estiloPrecio.Alignment = DataGridViewContentAlignment.MiddleRight;
            estiloPrecio.Format = "N2";
            colPrecio.DefaultCellStyle = estiloPrecio;
            colPrecio.HeaderText = "PRECIO";
            colPrecio.Name = "colPrecio";
            colPrecio.ReadOnly = true;
            colPrecio.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colIva
            // 
            estiloIva.Alignment = DataGridViewContentAlignment.MiddleRight;
            estiloIva.Format = "N2";
            colIva.DefaultCellStyle = estiloIva;
            colIva.HeaderText = "IVA";
            colIva.Name = "colIva";
            colIva.ReadOnly = true;
            colIva.SortMode = DataGridViewColumnSortMode.NotSortable;
            colIva.Visible = false;
            // 
            // colImporte
            // 
            estiloImporte.Alignment = DataGridViewContentAlignment.MiddleRight;
            estiloImporte.Format = "N2";
            colImporte.DefaultCellStyle = estiloImporte;
            colImporte.HeaderText = "IMPORTE";
            colImporte.Name = "colImporte";
            colImporte.ReadOnly = true;
            colImporte.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colIdProductoReferenciado
            // 
            colIdProductoReferenciado.HeaderText = "REFERENCIADO";
            colIdProductoReferenciado.Name = "colIdProductoReferenciado";
            colIdProductoReferenciado.Visible = false;
            // 
            // colCantidadVenta
            // 
            colCantidadVenta.HeaderText = "CANTIDAD_VENTA";
            colCantidadVenta.Name = "colCantidadVenta";
            colCantidadVenta.Visible = false;
            // 
            // colCodigoConcepto
            // 
            colCodigoConcepto.HeaderText = "codigoConcepto";
            colCodigoConcepto.Name = "colCodigoConcepto";
            colCodigoConcepto.ReadOnly = true;
            colCodigoConcepto.Visible = false;
            // 
            // colCodigoProducto
            // 
            colCodigoProducto.DataPropertyName = "codigoProducto";
            colCodigoProducto.HeaderText = "codigoProducto";
            colCodigoProducto.Name = "colCodigoProducto";
            colCodigoProducto.ReadOnly = true;
            colCodigoProducto.Visible = false;
            // 
            // lblMensaje
            // 
            lblMensaje.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblMensaje.BackColor = Color.DarkRed;
            lblMensaje.Font = new Font("Arial Black", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblMensaje.ForeColor = Color.White;
            lblMensaje.Location = new Point(300, 50);
            lblMensaje.Name = "lblMensaje";
            lblMensaje.Size = new Size(549, 26);
            lblMensaje.TabIndex = 128;
            lblMensaje.Text = "MENSAJES";
            lblMensaje.TextAlign = ContentAlignment.MiddleCenter;
            lblMensaje.Visible = false;
            // 
            // txtCodigo
            // 
            txtCodigo.BackColor = SystemColors.ActiveBorder;
            txtCodigo.BorderStyle = BorderStyle.FixedSingle;
            txtCodigo.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtCodigo.Location = new Point(71, 50);
            txtCodigo.MaxLength = 40;
            txtCodigo.Name = "txtCodigo";
            txtCodigo.Size = new Size(223, 26);
            txtCodigo.TabIndex = 4;
            txtCodigo.KeyDown += new KeyEventHandler(txtCodigo_KeyDown);
            // 
            // lblCodigo
            // 
            lblCodigo.AutoSize = true;
            lblCodigo.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblCodigo.Location = new Point(5, 53);
            lblCodigo.Name = "lblCodigo";
            lblCodigo.Size = new Size(65, 20);
            lblCodigo.TabIndex = 127;
            lblCodigo.Text = "Código";
            // 
            // txtTotal
            // 
            txtTotal.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            txtTotal.BackColor = SystemColors.ActiveBorder;
            txtTotal.BorderStyle = BorderStyle.FixedSingle;
            txtTotal.Font = new Font("Microsoft Sans Serif", 21.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtTotal.Location = new Point(641, 385);
            txtTotal.MaxLength = 5;
            txtTotal.Name = "txtTotal";
            txtTotal.ReadOnly = true;
            txtTotal.Size = new Size(208, 40);
            txtTotal.TabIndex = 129;
            txtTotal.TabStop = false;
            txtTotal.Text = "0.00";
            txtTotal.TextAlign = HorizontalAlignment.Right;
            // 
            // frmMercanciaAdquisicion
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(853, 428);
            Controls.Add(txtTotal);
            Controls.Add(lblMensaje);
            Controls.Add(txtCodigo);
            Controls.Add(lblCodigo);
            Controls.Add(dgvProductos);
            Controls.Add(layoutBotones);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmMercanciaAdquisicion";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Mercancia para Adquisición";
            KeyDown += new KeyEventHandler(frmMercanciaUsoInterno_KeyDown);
            layoutBotones.ResumeLayout(false);
            ((ISupportInitialize)dgvProductos).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
