/*
 * Manages the product grid and the invoice sections used to split a sale into several CFDI. The
 * full sale is held in productosOriginales, and per-section products are held in productosSeccion,
 * keyed by numeroSeccion. cargarConceptosProductos fills dgvProductos from one of those two lists.
 * Edits, additions and deletions in the grid are written back into the current section through
 * agregarProductosSeccion, which also updates that section's amount and the section totals.
 * Splitting first reloads the original products, checks that no section has a folio yet, and
 * checks the entered amounts before seccionarCfdis runs.
 */
using Common.Cache;
using Common.Contpaqi;
using Common.Contracts;
using Common.Entities;
using Common.Utils;
using Common.ValueObjects;
using Common.Views;
using Domain.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmFacturacionContpaqi : Form, IOpenerRegresoProducto
    {
        /// <summary>
        /// Fills dgvProductos from the selected section's products when vieneDeSeccion is true, or
        /// from the original sale otherwise, then recalculates totals and the product count. The
        /// columns are added in this order: quantity at index 2, price at 4, amount at 6 and the
        /// consider flag at 13.
        /// </summary>
        private void cargarConceptosProductos(bool vieneDeSeccion)
        {
            // In manual section mode, a single section with no products leaves the grid as it is,
            // so whatever was loaded stays visible.
            if(this.chkAgregarSeccion.Checked)
            {
                int numeroSeccion = int.Parse(dgvSecciones.CurrentRow.Cells["colNumeroSeccion"].Value.ToString());

                if (this.productosSeccion.Where(x => x.numeroSeccion == numeroSeccion).Count() == 0 && dgvSecciones.Rows.Count == 1)
                {
                    return;
                }
            }

            // The grid is cleared before the source list is checked, so an empty list leaves an
            // empty grid beside the alert.
            dgvProductos.Rows.Clear();
            long idElemento = 0;

            // idElemento goes into the last column. It stays 0 for a driver and for any type not
            // listed here.
            if (tipoElemento == TipoElemento.Remision)
                idElemento = this.remision.idRemision;
            else if (tipoElemento == TipoElemento.CorteCaja)
                idElemento = this.ticket.idTicket;
            else if (tipoElemento == TipoElemento.Chofer)
                idElemento = 0;

            if (vieneDeSeccion)
            {
                if (dgvSecciones.CurrentRow != null)
                {
                    int numeroSeccion = int.Parse(dgvSecciones.CurrentRow.Cells["colNumeroSeccion"].Value.ToString());
                    List<ProductoSeccionFactura> productos = this.productosSeccion.Where(x => x.numeroSeccion == numeroSeccion).ToList();

                    if (productos != null && productos.Count() > 0)
                    {
                        foreach (ProductoSeccionFactura p in productos)
                        {
                            // Products loaded from a section always get a consider flag of 1.
                            // Products loaded from the original list keep their own flag.
                            dgvProductos.Rows.Add(p.idProducto, p.codigoInterno, p.cantidad, p.descripcion, p.precio.ToString("N"), p.iva, p.total.ToString("N"), p.productoReferencia,
                                                p.cantidadVenta, p.precio.ToString("N"), p.total.ToString("N"), p.consecutivoPromocion, p.idIncidenciaCliente, 1, idElemento);
                        }
                    }
                    else
                    {
                        Mensajes.alert("No se encontraron productos para la seccion seleccionada.\nFavor de validar.", this.Text);
                    }
                }
            }
            else
            {
                if (productosOriginales != null && productosOriginales.Count() > 0)
                {
                    foreach (ProductoSeccionFactura p in productosOriginales)
                    {
                        dgvProductos.Rows.Add(p.idProducto, p.codigoInterno, p.cantidad, p.descripcion, p.precio.ToString("N"), p.iva, p.total.ToString("N"), p.productoReferencia,
                                            p.cantidadVenta, p.precio.ToString("N"), p.total.ToString("N"), p.consecutivoPromocion, p.idIncidenciaCliente, p.considerar, idElemento);
                    }
                }
                else
                {
                    Mensajes.alert("No se encontraron productos para la seccion seleccionada.\nFavor de validar.", this.Text);
                }
            }

            // This runs even when nothing was loaded, so the totals and the count drop to match an
            // empty grid.
            calcularTotales();
            lblNumeroProductos.Text = dgvProductos.Rows.Count.ToString();
        }

        /// <summary>
        /// Splitting is refused as soon as any section row has a positive folio. Then the original
        /// products are reloaded before the amounts are checked, so the grid is restored even if
        /// the check fails.
        /// </summary>
        private void btnCalcularSecciones_Click_1(object sender, EventArgs e)
        {
            foreach(DataGridViewRow row in dgvSecciones.Rows)
            {
                // A folio that cannot be parsed leaves validacionFolio at 0, so that row does not
                // block the split.
                int.TryParse(row.Cells["colFolio"].Value.ToString(), out validacionFolio);
                
                if (validacionFolio > 0)
                {
                    Mensajes.alert("No se puede realizar el cálculo despues de haber procesado.", this.Text);
                    return;
                }
            }

            cargarConceptosProductos(false);

            // The sale can only be split when its total reaches the chosen amount. Both text boxes
            // must hold numbers, or a message is shown.
            double totalVenta, montoSeccionar;
            if (!double.TryParse(this.txtTotal.Text.Trim(), out totalVenta) || !double.TryParse(this.txtMontoSeccionar.Text.Trim(), out montoSeccionar))
            {
                Mensajes.alert("Favor de especificar un monto válido.", this.Text);
                return;
            }

            // The amounts may be equal. For example, a total of 5000 with a split amount of 5000
            // passes this check, while 4000 against 5000 is rejected.
            if (totalVenta < montoSeccionar)
            {
                Mensajes.alert("El monto total debe de ser mayor a $" + this.txtMontoSeccionar.Text + ".\nNo se puede seccionar.", this.Text);
                return;
            }

            if (MessageBox.Show("¿Confirma que desea seccionar los CFDI en montos menores a $" + this.txtMontoSeccionar.Text + "?.", this.Text, MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }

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
        /// Puts the original products back only when the row count differs from the original list.
        /// It then drops every section, both on screen and in productosSeccion, and rebuilds the
        /// sections for the current total.
        /// </summary>
        private void deshacerSeccion()
        {
            if (dgvProductos.Rows.Count != productosOriginales.Count())
            {
                cargarConceptosProductos(false);
            }

            dgvSecciones.Rows.Clear();
            productosSeccion.Clear();
            calcularTotalSecciones();
            // txtTotal is parsed without a check, so it must hold a number at this point.
            cargarSecciones(this.documento, double.Parse(this.txtTotal.Text), true);
        }

        private void btnRefrescar_Click(object sender, EventArgs e)
        {
            cargarConceptosProductos(false);
        }

        /// <summary>
        /// When there is only one section and manual sections are off, the click is ignored, so the
        /// full product list loaded earlier stays on screen.
        /// </summary>
        private void dgvSecciones_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if(dgvSecciones.CurrentRow != null && dgvSecciones.Rows.Count == 1 && !chkAgregarSeccion.Checked)
            {
                return;
            }
            cargarConceptosProductos(true);
        }


        /// <summary>
        /// Gives the serie and folio cells the background of the stamped-status cell as their
        /// selection color, so that color still shows on the selected row.
        /// </summary>
        private void dgvSecciones_SelectionChanged(object sender, EventArgs e)
        {
            if (dgvSecciones.CurrentRow == null)
                return;
            dgvSecciones.CurrentRow.Cells["colSerie"].Style.SelectionBackColor = dgvSecciones.CurrentRow.Cells["colTimbrado"].Style.BackColor;
            dgvSecciones.CurrentRow.Cells["colFolio"].Style.SelectionBackColor = dgvSecciones.CurrentRow.Cells["colTimbrado"].Style.BackColor;
        }

        /// <summary>
        /// Each change of fiscal data loads that record by its id and refreshes the receiver
        /// fields. If nothing is found, the receiver fields are left as they were.
        /// </summary>
        private void cboDatosFiscales_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cboDatosFiscales.SelectedValue != null)
            {
                long idDatosFiscales = long.Parse(cboDatosFiscales.SelectedValue.ToString());
                datosFiscales = clienteModelo.obtenerDatosFiscales(0, idDatosFiscales, true, "", false);

                if (datosFiscales != null)
                {
                    cargarDatosReceptor(datosFiscales);
                }
            }
        }

        private void btnAgregarSeccion_Click(object sender, EventArgs e)
        {
            // The new section is numbered after the last row, so with three sections it becomes
            // number 4. It starts with id 0, the configured serie, an empty folio and an amount of
            // 0.00.
            dgvSecciones.Rows.Add(0, dgvSecciones.Rows.Count + 1, configuracion.serie, "", "0.00", 0, 0);
        }

        /// <summary>
        /// Editing quantity and price is allowed only in manual section mode. The loop sets this
        /// only on rows already in the grid when the box changes.
        /// </summary>
        private void chkAgregarSeccion_CheckedChanged(object sender, EventArgs e)
        {
            btnAgregarSeccion.Enabled = chkAgregarSeccion.Checked;
            btnRefrescar.Enabled = chkAgregarSeccion.Checked;
            chkOmitirMensajesError.Enabled = chkAgregarSeccion.Checked;

            foreach (DataGridViewRow row in dgvProductos.Rows)
            {
                row.Cells["colCantidad"].ReadOnly = !chkAgregarSeccion.Checked;
                row.Cells["colPrecio"].ReadOnly = !chkAgregarSeccion.Checked;
            }
        }

        #region "Eventi productos"

        /// <summary>
        /// The value before editing is kept in the cell's Tag so that CellEndEdit can restore it
        /// when the new input is empty or not a number.
        /// </summary>
        private void dgvProductos_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            dgvProductos.CurrentCell.Tag = dgvProductos.CurrentCell.Value;
        }

        /// <summary>
        /// Checks the edited value, recalculates the row's amount, writes the grid back into the
        /// current section and updates the totals. For a driver, it also rebuilds the sections from
        /// the new total.
        /// </summary>
        private void dgvProductos_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            object campo = dgvProductos.CurrentCell.Value;

            if (campo != null)
            {
                double valor = 0;
                bool punto = Double.TryParse(campo.ToString().Trim(), out valor);
                DataGridViewRow rProducto = dgvProductos.CurrentRow;
                
                // TryParse sets valor to 0 when it fails, so this branch restores the old value
                // for any input that is not a number.
                if (!punto && valor == 0)
                {
                    dgvProductos.CurrentCell.Value = dgvProductos.CurrentCell.Tag;
                }
                else
                {
                    // Column 2 is the quantity. Setting it to 0 removes the product row once the
                    // edit has finished, and the amount below is recalculated on that same row.
                    if (e.ColumnIndex == 2 && valor == 0)
                    {
                        // Removing a row during its own end-edit event is deferred with
                        // BeginInvoke. The DataGridView check skips a row that has already been
                        // removed. agregarProductosSeccion below already leaves out rows with
                        // quantity 0, so the section does not keep this product.
                        this.BeginInvoke(new Action(() => { if (rProducto.DataGridView != null) dgvProductos.Rows.Remove(rProducto); }));
                    }

                    if (e.ColumnIndex == 4)
                    {
                        // A typed price of 12.5 is shown again as 12.50.
                        dgvProductos.CurrentCell.Value = valor.ToString("N");
                    }

                    Utils.cambiarImporte(rProducto, 2, 4, 5, 6, true);
                    agregarProductosSeccion();
                }
                                
                Utils.calcularTotales(dgvProductos, 6, null, null, txtTotal, null, 13);

                if (tipoElemento == TipoElemento.Chofer)
                {
                    txtCodigo.Focus();
                    cargarSecciones(this.documento, double.Parse(this.txtTotal.Text.Trim()), false);
                }
            }
            else
            {
                dgvProductos.CurrentCell.Value = dgvProductos.CurrentCell.Tag;
            }
        }

        /// <summary>
        /// Replaces every entry of the current section in productosSeccion with the grid rows that
        /// have a quantity above 0. The discarded fields, such as iva and promotion, are set to 0.
        /// It then writes the section amount as the sum of those entries.
        /// </summary>
        private void agregarProductosSeccion()
        {
            if (productosSeccion != null && dgvSecciones.CurrentRow != null)
            {
                int numeroSeccionTmp = int.Parse(dgvSecciones.CurrentRow.Cells["colNumeroSeccion"].Value.ToString());

                // Clearing the section before adding again means each product appears once per
                // section, however many times this runs.
                productosSeccion.RemoveAll(x => x.numeroSeccion == numeroSeccionTmp);

                foreach (DataGridViewRow row in dgvProductos.Rows)
                {
                    if (double.Parse(row.Cells["colCantidad"].Value.ToString()) > 0)
                    {
                        productosSeccion.Add(new ProductoSeccionFactura()
                        {
                            idSeccionFactura = long.Parse(dgvSecciones.CurrentRow.Cells["colIdSeccionFactura"].Value.ToString()),
                            numeroSeccion = numeroSeccionTmp,
                            idProducto = long.Parse(row.Cells["colIdProducto"].Value.ToString()),
                            codigoInterno = row.Cells["colCodigo"].Value.ToString(),
                            cantidad = double.Parse(row.Cells["colCantidad"].Value.ToString()),
                            descripcion = row.Cells["colDescripcion"].Value.ToString(),
                            precio = double.Parse(row.Cells["colPrecio"].Value.ToString()),
                            iva = 0,
                            total = double.Parse(row.Cells["colImporte"].Value.ToString()),
                            productoReferencia = long.Parse(row.Cells["colIdProductoReferenciado"].Value.ToString()),
                            cantidadVenta = double.Parse(row.Cells["colCantidadVenta"].Value.ToString()),
                            consecutivoPromocion = 0,
                            idIncidenciaCliente = 0
                        });
                    }
                }

                if (productosSeccion != null && productosSeccion.Count() > 0)
                {
                    // If the grid has amounts of 100.00 and 50.50, the section amount becomes
                    // 150.5. A section with no entries while other sections have some gets 0.
                    dgvSecciones.CurrentRow.Cells["colMonto"].Value = productosSeccion.Where(x => x.numeroSeccion == numeroSeccionTmp).Select(x => x.total).Sum();
                }
                else
                {
                    dgvSecciones.CurrentRow.Cells["colMonto"].Value = "0.00";
                }

                calcularTotalSecciones();
            }
        }

        /// <summary>
        /// The editing TextBox is reused across columns, so the numeric-only handler is removed
        /// first. This keeps it from being attached twice and from remaining on text columns. It is
        /// then added back only for quantity and price.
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
            // Any key clears the previous message. Only Enter triggers a search.
            Mensajes.mostrarOcultarMensaje(false, lblMensaje, "", Color.DarkRed);

            if (e.KeyCode == Keys.Enter)
            {
                if (txtCodigo.Text.Trim().Length == 0)
                {
                    Mensajes.mostrarOcultarMensaje(true, lblMensaje, "Favor de especificar un código.", Color.DarkRed);
                    return;
                }
                else
                    buscarProducto(txtCodigo.Text, true, false);
            }
        }

        /// <summary>
        /// Looks up the code and adds the product as a new row with a consider flag of "1" and an
        /// element id of "0". The amount is price times quantity, so 2 at 15.50 gives 31.00. If the
        /// code is not found, a message appears and the code is selected for retyping.
        /// </summary>
        private void buscarProducto(string codigoInterno, bool vieneDeCodigo, bool vieneDeRegreso)
        {
            ProductoVenta producto = productoModelo.productoVenta(codigoInterno);

            if (producto != null)
            {
                txtCodigo.Text = "";
                dgvProductos.Rows.Add(producto.idProducto, producto.codigoInterno, producto.cantidad, producto.descripcion, 
                    producto.precioVenta.ToString("N"), producto.iva, (producto.precioVenta * producto.cantidad).ToString("N"), producto.productoReferencia, producto.cantidadVenta,
                    producto.precioVenta.ToString("N"), (producto.precioVenta * producto.cantidad).ToString("N"), producto.consecutivoPromocion, producto.idIncidenciaCliente, "1", "0");
                
                // The current cell moves to the new row's quantity column, which BeginEdit below
                // opens.
                dgvProductos.CurrentCell = dgvProductos.Rows[dgvProductos.Rows.Count - 1].Cells[2];
                
                // A product with quantity 1 that was typed in directly opens quantity editing
                // right away. Every product is saved straight into the section either way, since
                // the edit may never end.
                if(producto.cantidad == 1 && !vieneDeRegreso)
                {
                    dgvProductos.BeginEdit(true);
                }

                agregarProductosSeccion();
                Utils.calcularTotales(dgvProductos, 6, null, null, txtTotal, null, 13);
                
            }
            else
            {
                Mensajes.mostrarOcultarMensaje(true, lblMensaje, "El código no fue encontrado.", Color.DarkRed);
                txtCodigo.SelectAll();
            }
        }

        /// <summary>
        /// Only for a driver, Delete removes the current product and then resyncs the section, the
        /// product totals and the section totals in that order.
        /// </summary>
        private void dgvProductos_KeyDown(object sender, KeyEventArgs e)
        {
            if (tipoElemento == TipoElemento.Chofer)
            {
                if (e.KeyData == Keys.Delete && dgvProductos.CurrentRow != null)
                {
                    dgvProductos.Rows.Remove(dgvProductos.CurrentRow);
                    agregarProductosSeccion();
                    calcularTotales();
                    calcularTotalSecciones();
                }
            }
        }

        #endregion

        /// <summary>
        /// Always searches as if the code had been typed. When vieneDeRegreso is true, quantity
        /// editing is not opened for the added product.
        /// </summary>
        public void buscarProducto(string codigoInterno, bool vieneDeRegreso)
        {
            buscarProducto(codigoInterno, true, vieneDeRegreso);
        }
     
        private void dgvElementos_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Disposes the designer's components container, when there is one, before the base form is
        /// disposed.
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
