/*
 * Manages the product grid of the remission form: cell edits and key presses change quantities or
 * prices, recompute the row and grid totals, and apply promotions. procesarPromociones shows
 * frmSeleccionarPromocion and then either lowers the current row's price or appends a read-only
 * zero-priced gift row. Rows belonging to the same promotion are linked through their promotion id
 * and consecutive columns, and those links are what eliminarPromocionesProducto and eliminarFila
 * use to remove them. guardar runs a fixed chain of checks (incidences, confirmations, delivery
 * date, credit) before asking the model for a remission number and switching buttons by
 * permission. inicializarEnvio and inicializarAdquisicion open the form modally for a shipment or
 * an acquisition. The date and type handlers keep the Sunday/holiday flag, the freight and the
 * comments text in step.
 */
using Common.Cache;
using Common.Catalogs;
using Common.CatalogosRemisiones;
using Common.Contracts;
using Common.Entities;
using Common.Utils;
using Common.ValueObjects;
using Domain.Models;
using Presentation.Formularios.Busquedas;
using Presentation.Objetos;
using Presentation.Reportes;
using RazorEngine.Templating;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Globalization;
using Common.Objetos;
using Presentation.Controles;
using Common.Utils.Librerias.Nominas;
using System.Net.Mail;
using System.Linq.Expressions;
using Common.Objetos.Mail;
using CrystalDecisions.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmRemision : Form, IOpenerRegreso, IOpenerRegresoProducto, IOpenerImagenes, IOpenerFacturas
    {
        /// <summary>
        /// Runs after an edit of the quantity (column 2) or price (column 4) cell. It accepts or
        /// reverts the value and recomputes the row. When the quantity of a promoted row changes,
        /// it resets that row and runs promotion selection again. It finishes by recomputing the
        /// grid totals.
        /// </summary>
        private void dgvProductos_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // A null value means the cell was left empty; the outer else branch then puts back the
            // value kept in the cell's Tag.
            object valor = dgvProductos.CurrentCell.Value;

            if (valor != null)
            {
                // Edits to the description column of rows with codes "001", "002" or "003" are
                // left as typed and not parsed as numbers.
                if (!(dgvProductos.CurrentCell.ColumnIndex == 3 && Utils.inList(dgvProductos.CurrentRow.Cells["colCodigo"].Value.ToString(), new string[] { "001", "002", "003" })))
                {
                    double cantidad = 0;
                    // tieneError holds whether the text parsed as a number; when parsing fails,
                    // cantidad stays 0.
                    bool tieneError = double.TryParse(valor.ToString().Trim(), out cantidad);
                    bool seTomoElPrecio = true;

                    DataGridViewRow fila = dgvProductos.CurrentRow;

                    // A quantity that parses to zero removes the whole row through eliminarFila,
                    // which also drops its promotion rows; typing "0" in quantity deletes the
                    // product.
                    if (tieneError && cantidad == 0 && dgvProductos.CurrentCell.ColumnIndex == 2)
                    {
                        eliminarFila(dgvProductos.CurrentRow);

                        seTomoElPrecio = false;
                    }
                    else if (!tieneError && cantidad == 0)
                    {
                        // Text that does not parse puts back the previous value saved in the Tag.
                        // A parsed zero typed in the price column does not match either branch
                        // above and reaches the else branch.
                        dgvProductos.CurrentCell.Value = dgvProductos.CurrentCell.Tag;

                        seTomoElPrecio = false;
                    }
                    else
                    {
                        if (e.ColumnIndex == 4)
                        {
                            // A manual price change sets precioModificadoCredito and reformats the
                            // price with "N", e.g. 12.5 becomes "12.50" in the current culture.
                            precioModificadoCredito = true;
                            dgvProductos.CurrentCell.Value = cantidad.ToString("N");
                        }

                        // Recomputes the row's amount and weight columns from quantity column 2
                        // and price column 4.
                        Utils.cambiarImporte(dgvProductos.CurrentRow, 2, 4, 5, 6, true, "colPeso", "colPesoTotal");
                    }

                    // Applies only to a remission loaded from a quotation (numeroCotizacion > 0)
                    // that has no consecutive yet. It looks up an existing promotion for the
                    // product id in column 0 and stores it in column 11, with the marker "a" in
                    // column 14.
                    if (remision != null && remision.numeroCotizacion > 0 && remision.consecutivo == 0)
                    {
                        int promocion = promocionModelo.promocionExistente(long.Parse(fila.Cells[0].Value.ToString()));

                        if (promocion > 0)
                        {
                            fila.Cells[11].Value = promocion;
                            fila.Cells[14].Value = "a";
                        }
                    }

                    // Runs only for an accepted quantity change on a row whose column 11 parses to
                    // a positive integer. The row is first returned to its unpromoted state so
                    // that the promotion is computed from the base price and not applied twice.
                    if (seTomoElPrecio && e.ColumnIndex == 2 && int.Parse(fila.Cells[11].Value.ToString()) > 0)
                    {
                        // Strips textoPromocion, which procesarPromociones appends to the
                        // description, so that reapplying does not append it a second time.
                        fila.Cells[3].Value = fila.Cells[3].Value.ToString().Replace(textoPromocion, "");
                        fila.Cells[13].Value = "0.00";
                        fila.Cells[15].Value = "0";

                        // Copies the background of column 15 onto column 14, which takes away the
                        // green promotion marker.
                        fila.Cells[14].Style.BackColor = fila.Cells[15].Style.BackColor;

                        // Restores the base price from column 9. For example, with cantidad 3 and
                        // a base price of 10.00, column 6 becomes "30.00".
                        fila.Cells[4].Value = fila.Cells[9].Value;
                        fila.Cells[6].Value = (cantidad * double.Parse(fila.Cells[4].Value.ToString())).ToString("N2");

                        // The returned flag is not used here; procesarPromociones writes its
                        // changes straight into the grid rows.
                        int promociones = procesarPromociones(long.Parse(fila.Cells[0].Value.ToString()), cantidad);
                    }


                    // Totals are rebuilt from the amounts in column 6 and the discounts in column
                    // 13 after every accepted edit.
                    Utils.calcularTotales(dgvProductos, 6, txtIva, txtSubtotal, txtTotal, txtDescuento, 13, lblPeso);

                    validarEnvios(false);
                }
            }
            else
            {
                dgvProductos.CurrentCell.Value = dgvProductos.CurrentCell.Tag;
            }

            // CurrentCell may be null here if the row was just removed. After a quantity edit,
            // focus goes back to the code box for the next product.
            if (dgvProductos.CurrentCell != null && dgvProductos.CurrentCell.ColumnIndex == 2)
            {
                txtCodigo.Focus();
            }
        }

        /// <summary>
        /// Returns 1 when a promotion was applied and 0 otherwise, including when an exception is
        /// caught and shown. It works on dgvProductos.CurrentRow, so callers must leave the edited
        /// row current.
        /// </summary>
        private int procesarPromociones(long idProducto, double cantidadVendida)
        {
            int tienePromocion = 0;

            try
            {
                if (dgvProductos.CurrentRow != null)
                {
                    // A null result means the product has no promotions; the method then returns 0
                    // without opening the selection dialog.
                    var promociones = promocionModelo.buscarPromocionProducto(idProducto);


                    if (promociones != null)
                    {
                        frmSeleccionarPromocion frmSeleccionarPromocion = new frmSeleccionarPromocion();
                        // The dialog receives the product id, the description and the quantity.
                        // The current row's promotion id is cleared and earlier gift rows are
                        // removed before the choice is checked, so a null choice leaves the row
                        // with no promotion.
                        Promocion promocion = frmSeleccionarPromocion.inicializar(idProducto, dgvProductos.CurrentRow.Cells[3].Value.ToString(), false, cantidadVendida, this);

                        dgvProductos.CurrentRow.Cells[16].Value = "0";
                        eliminarPromocionesProducto();

                        if (promocion == null) return 0;

                        if (promocion.tipoPromocion == TipoPromocion.DESCUENTO_POR_CANTIDAD && cantidadVendida >= promocion.cantidadBase)
                        {
                            // Quantity discount as a percentage: price 200.00 with
                            // procentajePromocion 10 gives factor 0.10, new price 180.00, and an
                            // amount of 540.00 for 3 units. Column 13 stores (base price in column
                            // 9 minus the new price) × quantity, e.g. (200 − 180) × 3 = 60.00.
                            double porcieDescuento = promocion.procentajePromocion / 100;

                            double nuevoPrecio = double.Parse(dgvProductos.CurrentRow.Cells[4].Value.ToString());
                            nuevoPrecio = nuevoPrecio - (nuevoPrecio * porcieDescuento);
                            double importe = nuevoPrecio * cantidadVendida;

                            dgvProductos.CurrentRow.Cells[4].Value = nuevoPrecio.ToString("N2");
                            dgvProductos.CurrentRow.Cells[13].Value = ((double.Parse(dgvProductos.CurrentRow.Cells[9].Value.ToString()) - nuevoPrecio) * cantidadVendida).ToString("N2");
                            dgvProductos.CurrentRow.Cells[6].Value = importe.ToString("N2");
                            dgvProductos.CurrentRow.Cells[15].Value = promocion.consecutivo.ToString();

                            // The green background on column 14 marks the row as promoted. Column
                            // 15 (consecutive) and column 16 (promotion id) link it to related
                            // rows.
                            dgvProductos.CurrentRow.Cells[14].Style.BackColor = Color.MediumSeaGreen;

                            dgvProductos.CurrentRow.Cells[16].Value = promocion.idPromocion.ToString();

                            dgvProductos.CurrentRow.Cells[3].Value += textoPromocion;
                            tienePromocion = 1;

                        }
                        else if (promocion.tipoPromocion == TipoPromocion.DESCUENTO_POR_PRODUCTO && cantidadVendida >= promocion.cantidadBase)
                        {
                            // For DESCUENTO_POR_PRODUCTO, procentajePromocion is used as a fixed
                            // amount off each unit. Price 200.00 with a discount of 15 gives
                            // 185.00, an amount of 740.00 for 4 units, and 60.00 in column 13.
                            double cantidadDescuento = promocion.procentajePromocion;

                            double nuevoPrecio = double.Parse(dgvProductos.CurrentRow.Cells[4].Value.ToString());

                            nuevoPrecio -= cantidadDescuento;

                            double importe = nuevoPrecio * cantidadVendida;

                            dgvProductos.CurrentRow.Cells[4].Value = nuevoPrecio.ToString("N2");
                            dgvProductos.CurrentRow.Cells[13].Value = (cantidadDescuento * cantidadVendida).ToString("N2");
                            dgvProductos.CurrentRow.Cells[6].Value = importe.ToString("N2");
                            dgvProductos.CurrentRow.Cells[15].Value = promocion.consecutivo.ToString();

                            dgvProductos.CurrentRow.Cells[14].Style.BackColor = Color.MediumSeaGreen;

                            dgvProductos.CurrentRow.Cells[16].Value = promocion.idPromocion.ToString();

                            dgvProductos.CurrentRow.Cells[3].Value += textoPromocion;
                            tienePromocion = 1;
                        }
                        else if (promocion.tipoPromocion == TipoPromocion.COMBO || promocion.tipoPromocion == TipoPromocion.REGALO || promocion.tipoPromocion == TipoPromocion.WEB)
                        {
                            // COMBO, REGALO and WEB promotions do not change the sold row; they
                            // add a separate zero-priced row for the promoted product.
                            double cantidadOriginal = 0;

                            List<long> idProductosPromocion = new List<long>();

                            //Se elimina la(s) promociones que ya existen.
                            foreach (DataGridViewRow fila in dgvProductos.Rows)
                            {
                                // Removes rows already tagged with this promotion id in column 16.
                                // The current row had column 16 set to "0" above, so it does not
                                // match.
                                if (fila.Cells[16].Value.ToString().Equals(promocion.idPromocion.ToString()))
                                {
                                    dgvProductos.Rows.Remove(fila);
                                }
                            }

                            //Combo se revisan las cantidades de los productos.
                            foreach (DataGridViewRow fila in dgvProductos.Rows)
                            {
                                // Adds up the quantities of every row holding the promotion's base
                                // product, so the same product on several rows counts together;
                                // rows of 4 and 3 give 7.
                                if (promocion.productoBase.idProducto.ToString().Equals(fila.Cells[0].Value.ToString()))
                                {
                                    idProductosPromocion.Add(long.Parse(fila.Cells[0].Value.ToString()));

                                    cantidadOriginal += double.Parse(fila.Cells[2].Value.ToString());
                                }
                            }

                            // When no row holds the base product, the quantity passed in is kept.
                            if (cantidadOriginal > 0)
                            {
                                cantidadVendida = cantidadOriginal;
                            }

                            // Below the base quantity, no gift row is added and the result is 0.
                            if (cantidadVendida < promocion.cantidadProductoBase)
                            {
                                return 0;
                            }

                            if ((promocion.tipoPromocion == TipoPromocion.COMBO || promocion.tipoPromocion == TipoPromocion.REGALO || promocion.tipoPromocion == TipoPromocion.WEB)
                                && cantidadVendida >= promocion.cantidadProductoBase && promocion.productoPromocion.idProducto > 0)
                            {
                                // The current row records the id of the gift product, which
                                // eliminarPromocionesProducto later reads through the
                                // colIdProductoPromocion column.
                                dgvProductos.CurrentRow.Cells[17].Value = promocion.productoPromocion.idProducto;

                                produtoPromocion = productoModelo.productoPorId(promocion.productoPromocion.idProducto, UsuarioLoginCache.sucursalActual.idSucursal);

                                if (produtoPromocion != null)
                                {
                                    // The COMBO and WEB gift quantity is whole multiples of the
                                    // base: 7 sold with a base of 3 gives 7 / 3 = 2.
                                    // Convert.ToInt32 rounds to the nearest value before dividing.
                                    // REGALO replaces this result with the fixed
                                    // cantidadProductoPromocion.
                                    int cantidad = Convert.ToInt32(cantidadVendida) / Convert.ToInt32(promocion.cantidadProductoBase);

                                    if (promocion.tipoPromocion == TipoPromocion.REGALO)
                                    {
                                        cantidad = Convert.ToInt32(promocion.cantidadProductoPromocion);
                                    }

                                    // Price, column 5 and amount are "0.00", so the gift adds no
                                    // money to the totals. Its weight total is cantidad × peso,
                                    // and columns 15–17 carry the promotion consecutive, the
                                    // promotion id and the gift product id.
                                    dgvProductos.Rows.Add(produtoPromocion.idProducto, produtoPromocion.codigoInterno
                                                                                    , cantidad
                                                                                    , produtoPromocion.descripcion + textoPromocion
                                                                                    , "0.00", "0.00", "0.00"
                                                                                    , produtoPromocion.productoReferencia.idProducto
                                                                                    , produtoPromocion.cantidadVenta, produtoPromocion.precioVenta.ToString("N")
                                                                                    , "0.00", "0", "0"
                                                                                    , "0.00", "a", promocion.consecutivo
                                                                                    , promocion.idPromocion, promocion.productoPromocion.idProducto
                                                                                    , produtoPromocion.precioCompra
                                                                                    , produtoPromocion.peso.ToString("N")
                                                                                    , (cantidad * produtoPromocion.peso).ToString("N"));

                                    // The gift row is read-only so it cannot be edited. Column 14
                                    // shows its "a" marker in the Webdings font, centred and
                                    // green.
                                    dgvProductos.Rows[dgvProductos.Rows.Count - 1].ReadOnly = true;
                                    dgvProductos.Rows[dgvProductos.Rows.Count - 1].Cells[14].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                                    dgvProductos.Rows[dgvProductos.Rows.Count - 1].Cells[14].Style.Font = new Font("Webdings", 25);
                                    dgvProductos.Rows[dgvProductos.Rows.Count - 1].Cells[14].Style.BackColor = Color.MediumSeaGreen;

                                    // Marks every base-product row found earlier with the
                                    // promotion consecutive and the green marker so they show as
                                    // part of the combo.
                                    foreach (DataGridViewRow fila in dgvProductos.Rows)
                                    {
                                        if (idProductosPromocion.Contains(long.Parse(fila.Cells[0].Value.ToString())))
                                        {
                                            fila.Cells[15].Value = "a";
                                            fila.Cells[15].Value = promocion.consecutivo.ToString();
                                            fila.Cells[14].Style.BackColor = Color.MediumSeaGreen;
                                        }
                                    }
                                }
                                tienePromocion = 1;
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Any exception, such as a cell that fails to parse, is shown with its message.
                // Grid changes made before the failure are kept.
                Mensajes.alert("Ocurrió un error al procesar las promociones. Favor de validar.\n" + ex.Message, this.Text);
            }


            return tienePromocion;
        }

        /// <summary>
        /// Runs only when the current row has a positive promotion consecutive and a positive gift
        /// product id. It unlinks the gift and removes every row whose colIdProducto and
        /// colIdProductoPromocion both equal that id, which is how the gift rows added above are
        /// found.
        /// </summary>
        private void eliminarPromocionesProducto()
        {
            if (int.Parse(dgvProductos.CurrentRow.Cells["colConsecutivoPromocion"].Value.ToString()) > 0 && long.Parse(dgvProductos.CurrentRow.Cells["colIdProductoPromocion"].Value.ToString()) > 0)
            {
                string idProducto = dgvProductos.CurrentRow.Cells["colIdProductoPromocion"].Value.ToString();

                // The current row's link is set to "0" before the loop, so the current row is
                // never matched even when it holds the gift product itself.
                dgvProductos.CurrentRow.Cells["colIdProductoPromocion"].Value = "0";

                foreach (DataGridViewRow fila in dgvProductos.Rows)
                {
                    if (fila.Cells["colIdProducto"].Value.ToString() == idProducto.ToString() && fila.Cells["colIdProductoPromocion"].Value.ToString() == idProducto.ToString())
                    {
                        dgvProductos.Rows.Remove(fila);
                    }
                }
            }
        }
        /// <summary>
        /// Removes a product row and updates the form. Promotion rows are cleared first unless a
        /// quotation is being modified. eliminarPromocionesProducto works on CurrentRow, and the
        /// callers shown pass CurrentRow as fila.
        /// </summary>
        private void eliminarFila(DataGridViewRow fila)
        {
            if (!modificarCotizacion)
            {
                eliminarPromocionesProducto();
            }

            dgvProductos.Rows.Remove(fila);

            if (dgvProductos.Rows.Count == 0)
            {
                // When the grid becomes empty, the action buttons are hidden. desactivarControles
                // also disables txtAtiende, so it is turned back on here together with the code
                // box.
                desactivarControles();

                txtAtiende.Enabled = true;
                txtCodigo.Enabled = true;
                txtCodigo.Focus();
            }

            // Totals are recomputed after the removal, including when the grid is now empty.
            Utils.calcularTotales(dgvProductos, 6, txtIva, txtSubtotal, txtTotal, txtDescuento, 13, lblPeso);

            validarEnvios(false);


        }


        /// <summary>
        /// Hides the quote, remission, pay and price-check buttons and locks the attendee box;
        /// eliminarFila calls it when the last row is removed.
        /// </summary>
        private void desactivarControles()
        {
            btnCotizar.Visible = false;
            btnGenerarRemision.Visible = false;
            btnPagar.Visible = false;
            txtAtiende.Enabled = false;
            btnValidarPrecios.Visible = false;
        }
        /// <summary>
        /// Checked only for credit sales of type 2. A customer with creditoMaximo of zero has no
        /// limit. A customer with no account yet is checked as an empty account (CreditoModelo).
        /// </summary>
        private bool validarCredito()
        {
            if (chkAplicaCredito.Checked && remision.tipo.idTipo == 2)
            {
                CreditoModelo creditoModelo = new CreditoModelo();
                Credito credito = creditoModelo.buscarSaldoCliente(remision.cliente.idCliente);

                // A null balance from buscarSaldoCliente lets the sale through.
                if (credito != null)
                {
                    if (cliente.creditoMaximo == 0)
                    {
                        return true;
                    }

                    // With a positive current balance, the limit is balance plus maximum: 500 +
                    // 1000 = 1500, so a total of 1600 is rejected. A balance of zero or less takes
                    // the else branch: a balance of −300 with a maximum of 1000 and a total of 800
                    // gives 300 + 800 = 1100 > 1000, so it is rejected.
                    if (credito.creditoActual > 0)
                    {
                        double creditoMax = credito.creditoActual + cliente.creditoMaximo;

                        if (double.Parse(txtTotal.Text) > creditoMax)
                        {
                            Mensajes.alert("El crédito máximo del cliente se ha superado.\nMax: " + creditoMax.ToString("N2"), this.Text);
                            return false;
                        }
                    }
                    else
                    {
                        if (Math.Abs(credito.creditoActual) + double.Parse(txtTotal.Text) > cliente.creditoMaximo)
                        {
                            Mensajes.alert("El crédito máximo del cliente se ha superado.\nMax: " + cliente.creditoMaximo.ToString("N2") + "\nActual: " + Math.Abs(credito.creditoActual).ToString("N2") + "\nCompra: " + txtTotal.Text, this.Text);
                            return false;
                        }
                    }
                }
            }


            return true;
        }

        /// <summary>
        /// Shows the wait cursor while guardar runs and restores the default cursor afterwards.
        /// </summary>
        private void btnGenerarRemision_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            guardar();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Returns true at once when the confirmation parameter is off. Otherwise it shows a Yes/No
        /// alert greeting the attendee and returns the answer. Outside quotations with the
        /// personal-key parameter on, the key typed in txtAtiende must resolve first, and the
        /// result is stored in clavePersonal for confirmacionProductos.
        /// </summary>
        private bool confirmacionCliente(bool esCotizacion)
        {
            if (!UsuarioLoginCache.parametrosActivos.Contains(Parametros.MOSTRAR_MENSAJE_DE_CONFIRMACION))
            {
                return true;
            }

            string nombreClave = txtAtiende.Text;

            if (UsuarioLoginCache.parametrosActivos.Contains(Parametros.USO_CLAVE_PERSONAL) && !esCotizacion)
            {
                //Se obtiene la clave personal.
                clavePersonal = validacionClave.obtenerBuscarClavePersonal(txtAtiende.Text.Trim());
                if (clavePersonal == null)
                {
                    Mensajes.alert("La Clave personal no se encontró.\nFavor de validar.", this.Text);
                    return false;
                }

                nombreClave = clavePersonal;

            }

            // guardar passes true here, so on that path the personal-key lookup is skipped and the
            // greeting uses the text of txtAtiende.
            return new frmAlerta().inicializar("Confirmación de pedido", "Hola " + nombreClave, "¿Ya confirmaste todo el material del pédido con el cliente?", this);
        }

        /// <summary>
        /// A row counts as out of stock when its code cell is painted PaleVioletRed. The question
        /// is asked only if the parameter is on and at least one such row exists; the first match
        /// stops the scan.
        /// </summary>
        private bool confirmacionProductos()
        {
            if (!UsuarioLoginCache.parametrosActivos.Contains(Parametros.MOSTRAR_CONFIRMACION_PRODUCTOS))
            {
                return true;
            }

            bool tieneProductosSinExistencia = false;

            foreach (DataGridViewRow fila in dgvProductos.Rows)
            {
                if (fila.Cells["colCodigo"].Style.BackColor == Color.PaleVioletRed)
                {
                    tieneProductosSinExistencia = true;
                    break;
                }
            }

            if (!tieneProductosSinExistencia)
            {
                return true;
            }

            string nombreClave = txtAtiende.Text;
            if (clavePersonal != null && clavePersonal.Trim().Length > 0)
            {
                nombreClave = clavePersonal;
            }

            return new frmAlerta().inicializar("Confirmación de productos", "Hola " + nombreClave, "Alguno(s) producto(s) marcado(s) no tiene(n) existencia, ¿Deseas seguir con el proceso de venta?", this);
        }

        /// <summary>
        /// For a remission that already has an id, it runs the checks in order and stops at the
        /// first failure: validaciones, pending incidences, client and product confirmations, a
        /// Yes/No with No as default, delivery date, and credit. Comments are captured before the
        /// credit check. Any other remission is saved through the guardar(action, status) overload.
        /// </summary>
        private void guardar()
        {
            if (remision != null && remision.idRemision > 0)
            {
                if (!validaciones(AccionesRemision.VENTA))
                {
                    return;
                }

                // Blocks the sale when the incidence or balance buttons are visible,
                // existenIncidencias returns false, and the client has generated CARGO or
                // SALDO_FAVOR incidences.
                if ((btnIncidencias.Visible || btnSaldoFavor.Visible) && !existenIncidencias())
                {
                    if (validarIncidenciasAplicables())
                    {
                        MessageBox.Show("Existen incidencias no aplicadas. Favor de validar.", "Validación de incidencias", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }

                if (!confirmacionCliente(true))
                {
                    return;
                }

                if (!confirmacionProductos())
                {
                    return;
                }

                if (MessageBox.Show("¿Confirma que desea generar la Remisión?.", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return;
                }

                // Inside this branch remision is non-null, so validarFechaEntrega always receives
                // true here.
                if (!validarFechaEntrega(remision != null))
                {
                    return;
                }

                remision.comentarios = txtComentarios.Text.Trim();

                if (!validarCredito())
                {
                    return;
                }

                RemisionModelo modeloRemision = new RemisionModelo();
                remision.fechaCreacion = DateTime.Now;

                // A result of 0 or less means no number was obtained; the alert is shown and the
                // form's buttons are left untouched.
                int consecutivo = modeloRemision.generarRemision(remision);

                if (consecutivo > 0)
                {
                    // The audit entry records the new consecutive together with the source
                    // quotation number.
                    auditoriaModelo.guardar((CancelacionDTO)null, string.Format("Generación de Remisión:{0}, Cotización:{1}", consecutivo, remision.numeroCotizacion), "");

                    txtConsecutivo.Text = consecutivo.ToString();
                    btnModificar.Visible = false;

                    Utils.pintarEstatus(EstatusVentas.NORMAL, lblEstatus, remision.impreso);

                    btnCotizar.Visible = false;
                    btnImprimeCeros.Visible = UsuarioLoginCache.permisos.Contains("VEN_REM_IMPRIMIR_CER") && consecutivo > 0;
                    txtComentarios.ReadOnly = true;

                    if (!btnComentarios.Visible)
                    {
                        btnComentarios.Visible = UsuarioLoginCache.permisos.Contains("VEN_REM_COMENTARIOS");
                    }

                    // A flow is registered only when the remission does not have one yet; the
                    // returned flow's status then drives cargarFlujo.
                    if (remision.flujo == null)
                    {
                        remision.flujo = modeloRemision.registrarFlujo(remision, false);
                    }

                    if (remision.flujo != null)
                    {
                        cargarFlujo(remision.flujo.estatus);
                    }

                    remision.estatus = EstatusVentas.NORMAL;
                    btnGenerarRemision.Visible = false;
                    btnCambiarDatos.Visible = !remision.impreso && UsuarioLoginCache.permisos.Contains("VEN_REM_MODIF_DATOS");

                    // The pay button appears only for a VENTA remission with a positive
                    // consecutive whose type is CLIENTE_SE_LO_LLEVA, and only with the
                    // VEN_REM_PAGAR permission.
                    if (remision.accion == AccionesRemision.VENTA && remision.consecutivo > 0 && remision.tipo.idTipo == TipoRemision.CLIENTE_SE_LO_LLEVA)
                    {
                        btnPagar.Visible = UsuarioLoginCache.permisos.Contains("VEN_REM_PAGAR");
                    }

                    // Reads domicilio.colonia, so a delivery address must be loaded by this point;
                    // private colonias get an access record through accesoQrModelo.
                    if (domicilio.colonia.tipo == TipoColonia.PRIVADA)
                    {
                        accesoQrModelo.guardar(remision);
                    }

                    btnEncuestaServicio.Visible = remision.codigoFactura != null && UsuarioLoginCache.permisos.Contains("VEN_REM_ENC_SERV");
                }
                else
                {
                    Mensajes.alert("No se pudo obtener el número de Remisión", "Remisiones");
                }
            }
            else
            {
                guardar(AccionesRemision.VENTA, EstatusVentas.NORMAL);
            }
        }

        /// <summary>
        /// Queries the client's generated incidences and returns true at the first row whose tipo
        /// parses as CARGO or SALDO_FAVOR. A null or empty report returns false.
        /// </summary>
        private bool validarIncidenciasAplicables()
        {
            bool tieneIncidenciasCargo = false;

            ReporteDTO reporteDTO = new ReporteModelo().reporteIncidenciasCliente(new ReporteDTO { idCliente = cliente.idCliente, soloGeneradas = true });

            if (reporteDTO.reporte != null && reporteDTO.reporte.Rows.Count > 0)
            {
                foreach (DataRow fila in reporteDTO.reporte.Rows)
                {
                    if (Utils.ParseEnum<TipoIncidenciaCliente>(fila["tipo"].ToString()) == TipoIncidenciaCliente.CARGO
                        || Utils.ParseEnum<TipoIncidenciaCliente>(fila["tipo"].ToString()) == TipoIncidenciaCliente.SALDO_FAVOR)
                    {
                        tieneIncidenciasCargo = true;
                        break;
                    }
                }
            }

            return tieneIncidenciasCargo;
        }

        private void panelControlBox_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Enter is always suppressed so it does not move to the next row. The +/− keys change
        /// quantity column 2 by one, Delete removes the row, and totals are recomputed after any
        /// key on a non-empty, editable grid.
        /// </summary>
        private void dgvProductos_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
            }

            // Returns only after the Enter suppression above has already been applied.
            if (dgvProductos.Rows.Count < 1 || dgvProductos.ReadOnly)
            {
                return;
            }

            if (e.KeyData == Keys.Oemplus || e.KeyData == Keys.Add)
            {
                double cantidad = double.Parse(dgvProductos[2, dgvProductos.CurrentCell.RowIndex].Value.ToString());

                dgvProductos[2, dgvProductos.CurrentCell.RowIndex].Value = cantidad + 1;

                Utils.cambiarImporte(dgvProductos.CurrentRow, 2, 4, 5, 6, true
                            , "colPeso", "colPesoTotal");
            }

            if (e.KeyData == Keys.OemMinus || e.KeyData == Keys.Subtract)
            {
                double cantidad = double.Parse(dgvProductos[2, dgvProductos.CurrentCell.RowIndex].Value.ToString());

                // Minus never takes the quantity to zero or below: 1 stays 1, and 0.5 stays 0.5
                // because 0.5 − 1 is not positive.
                if (cantidad - 1 > 0)
                {
                    dgvProductos[2, dgvProductos.CurrentCell.RowIndex].Value = cantidad - 1;

                    Utils.cambiarImporte(dgvProductos.CurrentRow, 2, 4, 5, 6, true
                        , "colPeso", "colPesoTotal");
                }
            }

            if (e.KeyData == Keys.Delete)
            {
                eliminarFila(dgvProductos.CurrentRow);
            }

            Utils.calcularTotales(dgvProductos, 6, txtIva, txtSubtotal, txtTotal, txtDescuento, 13, lblPeso);

            validarEnvios(false);
        }

        /// <summary>
        /// The editing TextBox is reused across cells, so the decimal-only key filter is removed
        /// first. It is then added back only for quantity and price cells of rows whose code is not
        /// "001" or "002". This prevents duplicate subscriptions and keeps the filter off other
        /// columns.
        /// </summary>
        private void dgvProductos_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            e.Control.KeyPress -= new KeyPressEventHandler(Utils.soloNumerosDecimal);
            if (dgvProductos.CurrentCell.ColumnIndex == 2 ||
               dgvProductos.CurrentCell.ColumnIndex == 4)
            {
                TextBox tb = e.Control as TextBox;
                if (tb != null)
                {
                    if (!dgvProductos.CurrentRow.Cells[1].Value.ToString().Equals("001") &&
                        !dgvProductos.CurrentRow.Cells[1].Value.ToString().Equals("002"))
                    {
                        tb.KeyPress += Utils.soloNumerosDecimal;
                    }
                }
            }
        }

        /// <summary>
        /// Opens the form modally for an existing shipment. It fills envioDTO, loads the catalogs
        /// and the remission, then adjusts the print and pay buttons by branch, status and shipment
        /// type. The mode legend comes from the first catalog entry whose id matches the shipment's
        /// mode.
        /// </summary>
        public void inicializarEnvio(Envio envio, IWin32Window owner)
        {
            this.envio = envio;
            vieneDeEnvio = true;

            envioDTO.idEnvio = envio.idEnvio;
            envioDTO.idRemision = envio.remision.idRemision;
            envioDTO.estatus = envio.estatus;
            envioDTO.leyendaModoEnvio = Listas.catalogoModoEnvio().Where(i => i.idModoEnvio.Equals(envio.modoEnvio.idModoEnvio)).FirstOrDefault().leyendaModoEnvio;

            cargarCatalogos();

            poblarInformacionRemision(envio.remision);

            // The zero-amounts flag from the shipment is applied only when
            // poblarInformacionRemision has not already checked the box.
            if (!chkMontosCeros.Checked)
            {
                chkMontosCeros.Checked = envio.montosCeros;
            }

            // Shipments from the current branch, and delivered shipments from other branches, have
            // printing and payment hidden.
            if (envio.sucursalOrigen.idSucursal == UsuarioLoginCache.sucursalActual.idSucursal)
            {
                btnImprimir.Visible = false;
                btnImprimeCeros.Visible = false;
                btnImpresionAlternativa.Enabled = false;
                btnImpresionAlternativa.Visible = btnImpresionAlternativa.Enabled;
                btnPagar.Visible = false;
            }
            else
            {
                if (envio.estatus == FlujoPedido.ENTERGADO)
                {
                    btnImprimir.Visible = false;
                    btnImprimeCeros.Visible = false;
                    btnImpresionAlternativa.Enabled = false;
                    btnImpresionAlternativa.Visible = btnImpresionAlternativa.Enabled;
                    btnPagar.Visible = false;
                }
            }

            btnEnviarPorCorreo.Enabled = false;
            btnNumeroViajes.Visible = false;

            // COBRO shipments enable payment and printing only at a branch other than the origin,
            // and only with the matching permissions. The alternative print button is visible
            // exactly when it is enabled.
            if (envio.tipo == TipoEnvio.COBRO)
            {
                btnPagar.Visible = envio.sucursalOrigen.idSucursal != UsuarioLoginCache.sucursalActual.idSucursal && UsuarioLoginCache.permisos.Contains("VEN_REM_PAGAR");
                btnImprimir.Visible = envio.sucursalOrigen.idSucursal != UsuarioLoginCache.sucursalActual.idSucursal && UsuarioLoginCache.permisos.Contains("VEN_REM_IMPRIMIR");
                btnImpresionAlternativa.Enabled = envio.sucursalOrigen.idSucursal != UsuarioLoginCache.sucursalActual.idSucursal
                                                    && UsuarioLoginCache.permisos.Contains("VEN_REM_IMPRIMIR") && UsuarioLoginCache.permisos.Contains("VEN_REM_IMPR_ALTER");
                btnImpresionAlternativa.Visible = btnImpresionAlternativa.Enabled;
                btnComentarios.Visible = UsuarioLoginCache.permisos.Contains("VEN_REM_COMENTARIOS");

                Text = "Remisiones - [Solo para Cobro]";

                Utils.pintarEstatus(remision.estatus, lblEstatus, remision.impreso);
                if (envio.estatus == FlujoPedido.PAGADO)
                {
                    btnPagar.Text = "&Ver Pagos";
                }
            }
            else
            {
                Utils.pintarEstatus(remision.estatus, lblEstatus, remision.impreso);

                if ((envio.modoEnvio.idModoEnvio == (int)ModoEnvio.ENVIO_NOCTURNO || envio.modoEnvio.idModoEnvio == (int)ModoEnvio.ENVIO_MATUTINO || envio.modoEnvio.idModoEnvio == (int)ModoEnvio.ENVIO_EXPRESS)
                    && !(envio.sucursalOrigen.idSucursal == UsuarioLoginCache.sucursalActual.idSucursal))
                {
                    btnPagar.Visible = true;
                }

                if (envio.remision.pagado)
                {
                    btnPagar.Text = "&Ver Pagos";
                }

                if (remision.impreso)
                {
                    btnNumeroViajes.Visible = UsuarioLoginCache.permisos.Contains("VEN_REM_VIAJES");
                }

                // Appends the order number and, for later trips, the trip number: consecutive 42
                // on trip 2 gives " - [Pedido 00042 Número de viaje 2]".
                Text = this.Text + " - [Pedido " + envio.remision.consecutivo.ToString("00000") + (envio.numeroViaje > 1 ? string.Format(" Número de viaje {0}", envio.numeroViaje) : "") + "]";
            }

            // For multi-trip shipments, the trip combo is preselected with the total number of
            // trips.
            if (this.envio != null && this.envio.numeroDeViajes > 1)
            {
                remisionModelo = new RemisionModelo();
                cboNumeroViajes.SelectedItem = this.envio.numeroDeViajes;
            }

            ShowDialog(owner);
        }

        /// <summary>
        /// With consecutivo 0, it prepares a new remission for the client using the client's first
        /// domicile, so at least one must exist. Otherwise it loads by consecutive as a budget.
        /// After the modal form closes, it returns the remision field, which may be null.
        /// </summary>
        public Remision inicializarAdquisicion(Cliente cliente, int consecutivo, IWin32Window owner)
        {
            vieneDeAdquisicion = true;

            if (consecutivo == 0)
            {
                cargarTiposRemision();

                Domicilio domicilioCliente = domicilioModelo.domicilioPorId(cliente.persona.domicilios[0].idDomicilio);

                regresarCliente(cliente, domicilioCliente, true);
            }
            else
            {
                txtConsecutivo.Text = consecutivo.ToString();
                vieneDePresupuestos = true;
            }

            ShowDialog(owner);

            return remision != null ? remision : null;
        }

        private bool validarDomingoFestivo(DateTime fechaValidar)
        {
            // The day name is taken in the es-ES culture, so the Sunday check does not depend on
            // the machine culture; Sunday gives "domingo", which upper-cases to "DOMINGO".
            bool esDomingoFestivo = fechaValidar.ToString("dddd", new CultureInfo("es-ES")).ToUpper().Equals("DOMINGO");

            if (!esDomingoFestivo)
            {
                // Only when the date is not a Sunday, the holiday table is checked; a holiday
                // counts only while its status is ACTIVO.
                DiaFestivo diaFestivo = diaFestivoModelo.diaFestivo(0, fechaValidar, true);
                if (diaFestivo != null && diaFestivo.estatus == EstatusEntidad.ACTIVO)
                {
                    esDomingoFestivo = true;
                }
            }

            return esDomingoFestivo;
        }

        private void txtFechaEntrega_ValueChanged(object sender, EventArgs e)
        {
            // Returns at once while ajustandoFecha is set, so none of the flag, freight or comment
            // updates below run.
            if (ajustandoFecha)
            {
                return;
            }

            esDomingoFestivo = validarDomingoFestivo(txtFechaEntrega.Value);

            chkEnvioDomingo.Checked = esDomingoFestivo;
            chkEnvioDomingo.BackColor = esDomingoFestivo ? Color.DarkCyan : Color.Transparent;
            lblEnvio.Text = esDomingoFestivo ? "Envío Dom." : "Envío";

            procesarTiposRemision();

            if (!vieneDeEnvio && !soloLectura)
            {
                // Updates the comments text and diaEntregaRemision through ref. This is skipped
                // for shipments and read-only views, and the last argument is true when the
                // selected type value is "4".
                Utils.diaSemanaString(txtFechaEntrega.Value, chkEnvioExpress.Checked, chkTransferencia.Checked, chkMejoravit.Checked, txtComentarios, ref diaEntregaRemision, limpiandoDatos,
                    cboTipoRemision.SelectedValue != null && cboTipoRemision.SelectedValue.ToString().Equals("4"));
            }

            // Without a delivery address there is no colonia freight to show, so the handler stops
            // after updating the flags.
            if (domicilio == null)
            {
                return;
            }

            // Sundays and active holidays use the colonia's fleteDomingo; other days use flete.
            if (esDomingoFestivo)
            {
                txtEnvio.Text = domicilio.colonia.fleteDomingo.ToString("N");
            }
            else
            {
                txtEnvio.Text = domicilio.colonia.flete.ToString("N");
            }

            // Shipping is rechecked only when the grid has products.
            if (dgvProductos.Rows.Count > 0)
            {
                validarEnvios(true);
            }
        }

        public void buscarProducto(string codigoInterno, bool vieneDeRegreso)
        {
            // Codes containing "PAQ-", in any letter case, are handled as packages; the original
            // untrimmed text is what gets passed on, e.g. "paq-12".
            if (codigoInterno.Trim().ToUpper().Contains("PAQ-"))
            {
                procesarPaquetes(codigoInterno);
            }
            else
            {
                buscarProducto(codigoInterno, true, vieneDeRegreso, null);
            }
        }
        private void cboTipoRemision_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores a null selection and the value equal to AccionesRemision.SIN_DETERMINAR, so
            // placeholder selections trigger no processing.
            if (cboTipoRemision.SelectedValue == null || (cboTipoRemision.SelectedValue != null && Int32.Parse(cboTipoRemision.SelectedValue.ToString()) == (int)AccionesRemision.SIN_DETERMINAR))
            {
                return;
            }
            procesarTiposRemision();

            // The comments and day text are not rewritten during a search, for shipments, or in
            // read-only mode.
            if (!vieneDeEnvio && !buscando && !soloLectura)
            {
                Utils.diaSemanaString(txtFechaEntrega.Value, chkEnvioExpress.Checked, chkTransferencia.Checked, chkMejoravit.Checked, txtComentarios, ref diaEntregaRemision, limpiandoDatos,
                    cboTipoRemision.SelectedValue != null && cboTipoRemision.SelectedValue.ToString().Equals("4"));
            }
        }
    }

}
