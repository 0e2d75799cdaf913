/*
 * Splits an invoice's product lines into sections and lets the user edit them in two grids:
 * dgvSecciones holds one row per section, and dgvProductos shows either the full product list
 * (productosOriginales) or one section's products (productosSeccion, keyed by numeroSeccion). Each
 * product edit, addition or deletion goes through agregarProductosSeccion, which rebuilds the
 * current section's entries and its amount from the grid. Totals are then recalculated into
 * txtTotal. For free invoices, productosOriginales is also rebuilt from the grid, and the sections
 * are reloaded from the new total. Once any section carries a folio, recalculating the split is
 * refused.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common.Cache;
using Common.Contracts;
using Common.Utils;
using Common.ValueObjects;

namespace Presentation.Formularios
{
    public partial class frmFacturacionContpaqiSignalR : Form, IOpenerRegresoProducto, IOpenerFacturas
    {
        /// <summary>
        /// Normalizes the amount to split: text that does not parse becomes "0.00", and text that
        /// does is reformatted with "N" (two decimals, group separators). The reformatted text
        /// still parses later in btnCalcularSecciones, because double.Parse accepts group
        /// separators by default.
        /// </summary>
        private void txtMontoSeccionar_Leave(object sender, EventArgs e)
        {
            // validaCantidad serves only as the out target of this parse.
            if (!double.TryParse(txtMontoSeccionar.Text.Trim(), out validaCantidad))
                txtMontoSeccionar.Text = "0.00";
            else
                txtMontoSeccionar.Text = double.Parse(txtMontoSeccionar.Text).ToString("N");
        }
        /// <summary>
        /// Refills dgvProductos either from the selected section's products (vieneDeSeccion) or
        /// from productosOriginales, then recalculates totals and shows the row count. Both
        /// branches use the same 16-column layout: quantity is column 2, price column 4, importe
        /// column 6 and considerar column 13, the indices the edit handlers rely on.
        /// </summary>
        private void cargarConceptosProductos(bool vieneDeSeccion, bool vieneDeRefrescar = false)
        {
            // In add-section mode, when the only section row has no products yet, it returns
            // before clearing the grid, so products typed for the first section are not wiped.
            if (chkAgregarSeccion.Checked)
            {
                int numeroSeccion = int.Parse(dgvSecciones.CurrentRow.Cells[colNumeroSeccion.Name].Value.ToString());
                if (productosSeccion.Where(x => x.numeroSeccion == numeroSeccion).Count() == 0 && dgvSecciones.Rows.Count == 1)
                    return;
            }

            dgvProductos.Rows.Clear();
            long idElemento = 0;
            if (tipoElemento == Common.ValueObjects.TipoElemento.REMISION && remision != null)
                idElemento = remision.idRemision;
            else if (tipoElemento == Common.ValueObjects.TipoElemento.TICKET && ticket != null)
                idElemento = ticket.idTicket;
            else if (tipoElemento == Common.ValueObjects.TipoElemento.FACTURALIBRE)
                idElemento = idElementoFacturar;


            if (vieneDeSeccion)
            {
                if (dgvSecciones.CurrentRow != null)
                {
                    int numeroSeccion = int.Parse(dgvSecciones.CurrentRow.Cells[colNumeroSeccion.Name].Value.ToString());
                    // Only products whose numeroSeccion matches the selected row are shown.
                    var productos = productosSeccion.Where(x => x.numeroSeccion == numeroSeccion).ToList();
                    if (productos != null && productos.Count() > 0)
                    {
                        foreach (var c in productos)
                        {
                            // Price and total are written twice, once as editable price and
                            // importe and once as the seccionado copies. Column 13 is fixed to 1
                            // for section products.
                            dgvProductos.Rows.Add(new object[] {
                            c.idProducto,
                            c.codigoInterno,
                            c.cantidad,
                            c.descripcion,
                            c.precio.ToString("N"),
                            c.iva,
                            c.total.ToString("N"),
                            c.productoReferencia,
                            c.cantidadVenta,
                            c.precio.ToString("N"),//precioSeccionado
                            c.total.ToString("N"),//importeSeccionado
                            c.consecutivoPromocion,
                            c.idIncidenciaCliente,
                            1,
                            c.idRemisionTicket,
                            c.numeroSeccion,
                        });
                        }
                    }
                    else
                    {
                        // Shown when the selected section has no stored products; the grid stays
                        // empty.
                        Mensajes.alert("No se encontraron productos para la seccion seleccionada.\nFavor de validar.", encabezadoEmpresa);
                    }
                }
            }
            else
            {
                // For a free invoice with no originals yet (null or empty) and a loaded documento,
                // the originals are fetched once by idElementoFacturar; later calls reuse the
                // list.
                if (tipoElemento == TipoElemento.FACTURALIBRE && (productosOriginales != null && productosOriginales.Count() == 0 || productosOriginales == null) && documento != null)
                {
                    productosOriginales = cFDIComprobanteModelo.obtenerProductosOriginalesFacturaLibre(idElementoFacturar);
                }
                if (productosOriginales != null && productosOriginales.Count() > 0)
                {
                    foreach (var c in productosOriginales)
                    {
                        // Here column 13 takes each product's own considerar value instead of the
                        // fixed 1 used for sections.
                        dgvProductos.Rows.Add(new object[] {
                        c.idProducto,
                        c.codigoInterno,
                        c.cantidad,
                        c.descripcion,
                        c.precio.ToString("N"),
                        c.iva,
                        c.total.ToString("N"),
                        c.productoReferencia,
                        c.cantidadVenta,
                        c.precio.ToString("N"),//precioSeccionado
                        c.total.ToString("N"),//importeSeccionado
                        c.consecutivoPromocion,
                        c.idIncidenciaCliente,
                        c.considerar,
                        c.idRemisionTicket,
                        c.numeroSeccion,
                    });
                    }
                }
            }

            // vieneDeRefrescar is passed on, so a refresh recalculates totals differently from a
            // normal reload.
            calcularTotales(vieneDeRefrescar);
            lblNumeroProductos.Text = dgvProductos.Rows.Count.ToString();
        }
        /// <summary>
        /// Returns true once any section row has a folio above zero, which marks the split as
        /// processed. A folio that does not parse leaves validacionFolio at 0, so that row counts
        /// as unprocessed.
        /// </summary>
        private bool validarProcesamiento()
        {

            foreach (DataGridViewRow dgvr in dgvSecciones.Rows)
            {
                int.TryParse(dgvr.Cells[colFolio.Name].Value.ToString(), out validacionFolio);
                if (validacionFolio > 0)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Order matters: it blocks processed splits, reloads the full product list so txtTotal
        /// holds the whole amount, checks that amount against the limit, and only then asks for
        /// confirmation and splits. For example, with a total of 12,000.00 and a limit of 5,000.00
        /// it proceeds, while a total of 4,000.00 is rejected. A total equal to the limit passes.
        /// </summary>
        private void btnCalcularSecciones_Click_1(object sender, EventArgs e)
        {
            if (validarProcesamiento())
            {
                Mensajes.alert("No se puede realizar el cálculo despues de haber procesado.", encabezadoEmpresa);
                return;
            }

            cargarConceptosProductos(false);
            if (double.Parse(txtTotal.Text.Trim()) < double.Parse(txtMontoSeccionar.Text.Trim()))
            {
                Mensajes.alert("El monto total debe de ser mayor a $" + txtMontoSeccionar.Text + ".\nNo se puede seccionar.", encabezadoEmpresa);
                return;
            }


            if (MessageBox.Show("¿Confirma que desea seccionar los CFDI en montos menores a $" + txtMontoSeccionar.Text + "?.", encabezadoEmpresa, MessageBoxButtons.YesNo) == DialogResult.No)
                return;

            // The wait cursor covers only the split and the section totals.
            Cursor.Current = Cursors.WaitCursor;
            seccionarCfdis();
            calcularTotalSecciones();
            Cursor.Current = Cursors.Default;
        }
        private void btnDeshacer_Click(object sender, EventArgs e)
        {
            deshacerSeccion();
        }

        /// <summary>
        /// Discards all sections and rebuilds them from the full total. The product grid is
        /// reloaded only when its row count no longer matches productosOriginales, or always for
        /// free invoices, so productosOriginales must be set before this is called.
        /// </summary>
        private void deshacerSeccion()
        {
            if (dgvProductos.Rows.Count != productosOriginales.Count() || tipoElemento == TipoElemento.FACTURALIBRE)
                cargarConceptosProductos(false, false);
            dgvSecciones.Rows.Clear();
            productosSeccion.Clear();
            calcularTotalSecciones();
            // productosSeccion is cleared first, so the sections are rebuilt from the total alone.
            cargarSecciones(documento, double.Parse(txtTotal.Text), true);

            // When no section results, one blank section is added so the grid always has a row to
            // select. It gets number 1, the configured serie, no folio, amount "0.00" and cleared
            // flags.
            if (dgvSecciones.Rows.Count == 0)
            {
                dgvSecciones.Rows.Add(new object[] { 0,
                    dgvSecciones.Rows.Count + 1,
                    configuracion.serie,
                    "",
                    "0.00",
                    0,//Bandera de que tiene un Folio
                    0,//Tiene mensaje de error
                    0,
                });
            }
            // Totals are recalculated after both grids are rebuilt, so they reflect the reloaded
            // rows.
            calcularTotales(false);
            calcularTotalSecciones();
        }
        private void btnRefrescar_Click(object sender, EventArgs e)
        {
            // Reloads the full product list with the refresh flag set for the totals.
            cargarConceptosProductos(false, true);
        }

        private void dgvSecciones_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // With one section and add mode off, a click does not reload, so the full product list
            // stays visible instead of being replaced by that section's products.
            if (dgvSecciones.CurrentRow != null && dgvSecciones.Rows.Count == 1 && !chkAgregarSeccion.Checked)
                return;
            cargarConceptosProductos(true);
        }

        private void dgvSecciones_SelectionChanged(object sender, EventArgs e)
        {
            if (dgvSecciones.CurrentRow == null)
                return;
            // The serie and folio cells take the timbrado cell's back color as their selection
            // color, so selecting a row does not hide that color.
            dgvSecciones.CurrentRow.Cells[colSerie.Name].Style.SelectionBackColor = dgvSecciones.CurrentRow.Cells[colTimbrado.Name].Style.BackColor;
            dgvSecciones.CurrentRow.Cells[colFolio.Name].Style.SelectionBackColor = dgvSecciones.CurrentRow.Cells[colTimbrado.Name].Style.BackColor;
        }

        private void cboDatosFiscales_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cboDatosFiscales.SelectedValue != null)
            {
                // The selected value is parsed as the client id for the fiscal data lookup; the
                // receptor is loaded only when data comes back.
                long idCliente = long.Parse(cboDatosFiscales.SelectedValue.ToString());
                datosFiscales = clienteModelo.obtenerDatosFiscales(0, idCliente, true, "", false);
                if (datosFiscales != null)
                    cargarDatosReceptor(datosFiscales);
            }
        }

        private void btnAgregarSeccion_Click(object sender, EventArgs e)
        {
            // The new section number is the current row count plus one; with 2 rows the new
            // section is number 3. Its amount starts at "0.00" until products are added.
            dgvSecciones.Rows.Add(new object[] { 0,
                    dgvSecciones.Rows.Count + 1,
                    configuracion.serie,
                    "",
                    "0.00",
                    0,//Bandera de que tiene un Folio
                    0,//Tiene mensaje de error
                    0,
                });
        }

        /// <summary>
        /// Turns add-section mode on or off. When on, the product grid becomes editable except
        /// code, description and importe. Quantity and price are unlocked cell by cell for the
        /// existing rows. When off, the whole grid is read-only again.
        /// </summary>
        private void chkAgregarSeccion_CheckedChanged(object sender, EventArgs e)
        {
            btnAgregarSeccion.Enabled = chkAgregarSeccion.Checked;
            btnRefrescar.Enabled = chkAgregarSeccion.Checked;
            chkOmitirMensajesError.Enabled = chkAgregarSeccion.Checked;

            dgvProductos.ReadOnly = !chkAgregarSeccion.Checked;
            if (chkAgregarSeccion.Checked)
            {
                dgvProductos.Columns["colCodigo"].ReadOnly = true;
                dgvProductos.Columns["colDescripcion"].ReadOnly = true;
                dgvProductos.Columns["colImporte"].ReadOnly = true;
            }
            foreach (DataGridViewRow dgvr in dgvProductos.Rows)
            {
                dgvr.Cells["colCantidad"].ReadOnly = !chkAgregarSeccion.Checked;
                dgvr.Cells["colPrecio"].ReadOnly = !chkAgregarSeccion.Checked;
            }

        }
        private void dgvProductos_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Keeps the value from before the edit in the cell's Tag, so CellEndEdit can restore
            // it when the new input is rejected.
            dgvProductos.CurrentCell.Tag = dgvProductos.CurrentCell.Value;
        }

        /// <summary>
        /// Validates an edited quantity (column 2) or price (column 4). It rebuilds the section
        /// from the grid and recalculates the totals.
        /// </summary>
        private void dgvProductos_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            var valor = dgvProductos.CurrentCell.Value;
            if (valor != null)
            {
                double cantidad = 0;
                bool esCantidad = double.TryParse(valor.ToString().Trim(), out cantidad);
                DataGridViewRow dgvr = dgvProductos.CurrentRow;
                // A failed TryParse leaves cantidad at 0, so this is true exactly when the text is
                // not a number; the old value from Tag is put back.
                if (!esCantidad && cantidad == 0)
                {
                    dgvProductos.CurrentCell.Value = dgvProductos.CurrentCell.Tag;
                }
                else
                {
                    // A quantity ended at 0 removes the product row entirely.
                    if (e.ColumnIndex == 2 && cantidad == 0)
                        dgvProductos.Rows.Remove(dgvProductos.CurrentRow);

                    // Prices are reformatted with "N", e.g. 12.5 becomes "12.50".
                    if (e.ColumnIndex == 4)
                        dgvProductos.CurrentCell.Value = cantidad.ToString("N");

                    // Skipped after a removal, since CurrentRow then points at a different row.
                    // Otherwise the importe is recomputed from the quantity, price, iva and
                    // importe columns 2, 4, 5 and 6.
                    if (!(e.ColumnIndex == 2 && cantidad == 0))
                        Utils.cambiarImporte(dgvProductos.CurrentRow, 2, 4, 5, 6, true, null, null);
                    agregarProductosSeccion();
                }
                // Recomputes txtTotal from the importe column 6, with column 13 also passed, after
                // every accepted or restored edit.
                Utils.calcularTotales(dgvProductos, 6, null, null, txtTotal, null, 13, null);
                // For free invoices the grid is the source of the originals, so they are rebuilt
                // and the sections reloaded from the new total.
                if (tipoElemento == TipoElemento.FACTURALIBRE)
                {
                    procesarProductosLibre();
                    cargarSecciones(documento, double.Parse(txtTotal.Text), true);
                    txtCodigo.Focus();
                }
            }
            else
            {
                // An emptied cell (null value) is reverted to the value from before the edit.
                dgvProductos.CurrentCell.Value = dgvProductos.CurrentCell.Tag;
            }
        }

        /// <summary>
        /// Rebuilds productosOriginales in place from every grid row, so it mirrors the grid after
        /// edits to a free invoice. considerar is "1" when the price is above 0 and "0" otherwise,
        /// and idRemisionTicket is always 0. Each listed cell must hold a parseable value, or the
        /// parse throws.
        /// </summary>
        private void procesarProductosLibre()
        {
            if (productosOriginales == null)
                productosOriginales = new List<Common.Entities.ProductoSeccionFactura>();
            productosOriginales.Clear();
            foreach (DataGridViewRow dgvr in dgvProductos.Rows)
            {
                productosOriginales.Add(new Common.Entities.ProductoSeccionFactura
                {
                    idProducto = long.Parse(dgvr.Cells["colIdProducto"].Value.ToString()),
                    codigoInterno = dgvr.Cells["colCodigo"].Value.ToString(),
                    cantidad = double.Parse(dgvr.Cells["colCantidad"].Value.ToString()),
                    descripcion = dgvr.Cells["colDescripcion"].Value.ToString(),
                    precio = double.Parse(dgvr.Cells["colPrecio"].Value.ToString()),
                    iva = double.Parse(dgvr.Cells["colIva"].Value.ToString()),
                    total = double.Parse(dgvr.Cells["colImporte"].Value.ToString()),
                    productoReferencia = long.Parse(dgvr.Cells["colIdProductoReferenciado"].Value.ToString()),
                    cantidadVenta = double.Parse(dgvr.Cells["colCantidadVenta"].Value.ToString()),
                    consecutivoPromocion = int.Parse(dgvr.Cells["colConsecutivoPromocion"].Value.ToString()),
                    idIncidenciaCliente = long.Parse(dgvr.Cells["colIdIncidenciaCliente"].Value.ToString()),
                    considerar = double.Parse(dgvr.Cells["colPrecio"].Value.ToString()) > 0 ? "1" : "0",
                    idRemisionTicket = 0

                });
            }
        }
        /// <summary>
        /// Replaces the current section's entries in productosSeccion with the grid rows whose
        /// quantity is above 0, then writes their summed importe into the section's colMonto. For
        /// example, rows of 2 × 100.00 and 1 × 50.00 give a section amount of 250.00. iva,
        /// promotion and incidence are stored as 0 for section products.
        /// </summary>
        private void agregarProductosSeccion()
        {
            if (productosSeccion != null && dgvSecciones.CurrentRow != null)
            {
                int numeroSeccionTmp = int.Parse(dgvSecciones.CurrentRow.Cells[colNumeroSeccion.Name].Value.ToString());
                // Removing first keeps a section from accumulating duplicate entries across
                // repeated edits.
                productosSeccion.RemoveAll(x => x.numeroSeccion == numeroSeccionTmp);
                foreach (DataGridViewRow dgvr in dgvProductos.Rows)
                {
                    if (double.Parse(dgvr.Cells["colCantidad"].Value.ToString()) > 0)
                    {
                        productosSeccion.Add(new Common.Entities.ProductoSeccionFactura
                        {
                            idSeccionFactura = long.Parse(dgvSecciones.CurrentRow.Cells["colIdSeccionFactura"].Value.ToString()),
                            numeroSeccion = numeroSeccionTmp,
                            idProducto = long.Parse(dgvr.Cells["colIdProducto"].Value.ToString()),
                            codigoInterno = dgvr.Cells["colCodigo"].Value.ToString(),
                            cantidad = double.Parse(dgvr.Cells["colCantidad"].Value.ToString()),
                            descripcion = dgvr.Cells["colDescripcion"].Value.ToString(),
                            precio = double.Parse(dgvr.Cells["colPrecio"].Value.ToString()),
                            iva = 0,
                            total = double.Parse(dgvr.Cells["colImporte"].Value.ToString()),
                            productoReferencia = long.Parse(dgvr.Cells["colIdProductoReferenciado"].Value.ToString()),
                            cantidadVenta = double.Parse(dgvr.Cells["colCantidadVenta"].Value.ToString()),
                            consecutivoPromocion = 0,
                            idIncidenciaCliente = 0
                        });
                    }
                }

                // The count here is over all sections; if only other sections have products, the
                // Sum over this section's empty set still gives 0.
                if (productosSeccion != null && productosSeccion.Count() > 0)
                    dgvSecciones.CurrentRow.Cells["colMonto"].Value = productosSeccion.Where(x => x.numeroSeccion == numeroSeccionTmp).Select(x => x.total).Sum();
                else
                    dgvSecciones.CurrentRow.Cells["colMonto"].Value = "0.00";
                // The combined section total is recalculated after each change to a section
                // amount.
                calcularTotalSecciones();
            }
        }




        /// <summary>
        /// The grid reuses its editing TextBox, so the handler is detached first to keep it from
        /// stacking on each edit; detaching a handler that is not attached does nothing. Only
        /// quantity (2) and price (4) get the decimal-only key filter.
        /// </summary>
        private void dgvProductos_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            e.Control.KeyPress -= new KeyPressEventHandler(Utils.soloNumerosDecimal);
            if (dgvProductos.CurrentCell.ColumnIndex == 2 || dgvProductos.CurrentCell.ColumnIndex == 4)
            {
                TextBox tb = e.Control as TextBox;
                if (tb != null)
                    tb.KeyPress += new KeyPressEventHandler(Utils.soloNumerosDecimal);
            }
        }
        private void txtCodigo_KeyDown(object sender, KeyEventArgs e)
        {
            // Any key hides the previous message. Enter with a blank code shows a prompt instead
            // of searching.
            Mensajes.mostrarOcultarMensaje(false, lblMensaje, "", Color.DarkRed);
            if (e.KeyCode == Keys.Enter)
            {
                if (txtCodigo.Text.Trim().Length == 0)
                    Mensajes.mostrarOcultarMensaje(true, lblMensaje, "Favor de especificar un código.", Color.DarkRed);
                else
                    buscarProducto(txtCodigo.Text, true, false);
            }
        }

        /// <summary>
        /// Looks up a product by code and appends it to the grid. The importe is precioVenta ×
        /// cantidad, e.g. 25.50 × 2 = 51.00, with considerar "1", idRemisionTicket "0" and section
        /// number 1. If the code is not found, the grid is unchanged.
        /// </summary>
        private void buscarProducto(string codigoInterno, bool vieneDeCodigo, bool vieneDeRegreso)
        {
            var producto = productoModelo.productoVenta(codigoInterno);
            if (producto != null)
            {
                txtCodigo.Text = "";
                dgvProductos.Rows.Add(new object[] {
                    producto.idProducto,
                    producto.codigoInterno,
                    producto.cantidad,
                    producto.descripcion,
                    producto.precioVenta.ToString("N"),
                    producto.iva,
                    (producto.precioVenta*producto.cantidad).ToString("N"),
                    producto.productoReferencia,
                    producto.cantidadVenta,
                    producto.precioVenta.ToString("N"),//precioSeccionado
                    (producto.precioVenta*producto.cantidad).ToString("N"),//importeSeccionado
                    producto.consecutivoPromocion,
                    producto.idIncidenciaCliente,
                    "1",
                    "0",
                    1
                });
                // The new quantity cell is unlocked and made current, so the user can type the
                // quantity straight away.
                dgvProductos.Rows[dgvProductos.Rows.Count - 1].Cells[2].ReadOnly = false;
                dgvProductos.Rows[dgvProductos.Rows.Count - 1].Cells[2].Selected = true;
                dgvProductos.CurrentCell = dgvProductos.Rows[dgvProductos.Rows.Count - 1].Cells[2];

                // Editing opens automatically only for a quantity of 1 and not when returning a
                // product.
                if (producto.cantidad == 1 && !vieneDeRegreso)
                    dgvProductos.BeginEdit(true);

                // Every product is committed to the section and totals at once, as an ended cell
                // edit does, because that edit may never follow or end.
                agregarProductosSeccion();
                Utils.calcularTotales(dgvProductos, 6, null, null, txtTotal, null, 13, null);
                if (tipoElemento == TipoElemento.FACTURALIBRE)
                {
                    procesarProductosLibre();
                    cargarSecciones(documento, double.Parse(txtTotal.Text), true);
                }
            }
            else
            {
                // The code text is selected, so the next code typed replaces it.
                Mensajes.mostrarOcultarMensaje(true, lblMensaje, "El código no fue encontrado.", Color.DarkRed);
                txtCodigo.SelectAll();
            }

        }

        private void dgvProductos_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete removes rows only for free invoices. The section's products and the original
            // list are rebuilt from the grid, as when a quantity is ended at 0.
            if (tipoElemento == TipoElemento.FACTURALIBRE)
                if (e.KeyData == Keys.Delete && dgvProductos.CurrentRow != null)
                {
                    // After removal, the section, the originals and both totals are all rebuilt
                    // from the remaining rows.
                    dgvProductos.Rows.Remove(dgvProductos.CurrentRow);
                    agregarProductosSeccion();
                    procesarProductosLibre();
                    calcularTotales(false);
                    calcularTotalSecciones();
                }
        }

        /// <summary>
        /// Public entry point that always searches as if the code was typed, passing on whether the
        /// product comes from a return.
        /// </summary>
        public void buscarProducto(string codigoInterno, bool vieneDeRegreso)
        {
            buscarProducto(codigoInterno, true, vieneDeRegreso);
        }

        private void btnError_Click(object sender, EventArgs e)
        {
            // The document's message is shown only when it is not blank.
            if (documento != null && documento.mensaje != null && documento.mensaje.Trim().Length > 0)
                Mensajes.alert($"{documento.mensaje}.\nFavor de intentarlo nuevamente.", encabezadoEmpresa);
        }

        public void modificarControl(bool habilitar)
        {

        }

        public void cambiarTextoEstatus(string texto, Color colorFondo)
        {
            // Forwards the status text and background color to dFacturas.modificarControles for
            // lblMensaje.
            dFacturas.modificarControles(7, lblMensaje, true, texto, colorFondo, null);
        }
        private void btnGuardarInformacion_Click(object sender, EventArgs e)
        {
            // Saves the invoice through procesarFacturaSignalR with
            // ProcesoControlFactura.NoDefinido.
            procesarFacturaSignalR(true, ProcesoControlFactura.NoDefinido);
        }

        private void cboElementoFacturar_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The date box is disabled first and enabled again only when a ticket is selected.
            txtFechaElemento.Enabled = false;
            if ((TipoElemento)cboElementoFacturar.SelectedItem == TipoElemento.TICKET)
                txtFechaElemento.Enabled = true;
        }

        private void frmFacturacionContpaqiSignalR_KeyDown(object sender, KeyEventArgs e)
        {
            // F7 opens the fiscal data catalog and loads the two returned values, passed in
            // reverse order of the tuple. F9 loads products.
            if (e.KeyData == Keys.F7)
            {
                frmCatalogoDatosFiscales frm = new frmCatalogoDatosFiscales();
                var tupla = frm.inicializar(this);
                cargarDatosFiscales(tupla.Item2, tupla.Item1, true);
            }
            if (e.KeyData == Keys.F9)
            {
                obtenerProductos();
            }
        }

        private void dgvSecciones_Leave(object sender, EventArgs e)
        {
            // Clears the selection on leave, so no section row looks selected while focus is
            // elsewhere.
            dgvSecciones.ClearSelection();
        }

        private void dgvSecciones_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridViewRow row = dgvSecciones.CurrentRow;
            if (row != null)
            {
                // Only a double-click in column 8 opens the section's message, headed by its serie
                // and folio, and only when the message is not blank.
                if (dgvSecciones.CurrentCell.ColumnIndex == 8)
                {
                    if (row.Cells[colMensajes.Name].Value != null && row.Cells[colMensajes.Name].Value.ToString().Trim().Length > 0)
                    {
                        frmMensajeGenerico frm = new frmMensajeGenerico();
                        frm.inicializar($"[{row.Cells[colSerie.Name].Value}-{row.Cells[colFolio.Name].Value}]\r\n[{row.Cells[colMensajes.Name].Value}]", this);
                    }
                }

            }
        }

        /// <summary>
        /// Releases the designer components when disposing, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
