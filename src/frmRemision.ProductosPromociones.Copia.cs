/*
 * Manages the product grid of a sales remission form: it edits quantities and prices, applies
 * promotions, removes rows along with their gift rows, and keeps totals and shipping charges
 * current. A cell edit goes through dgvProductos_CellEndEdit, which checks the value and
 * recalculates the line amount. On a quantity change it also clears any promotion on the row and
 * calls procesarPromociones, which lets the user pick a promotion and either rewrites the row's
 * price, discount and marker cells or appends a read-only gift row. guardar runs a chain of checks
 * (incidents, confirmations, delivery date, credit) before generating an already stored remission;
 * otherwise it passes the work to an overload. The file also holds the entry points used when the
 * form is opened from a shipment or an acquisition, plus the handlers that refresh fees and
 * comments when the delivery date or remission type changes. Grid columns are read mostly by
 * index, so every method here depends on the same column order.
 */
using Common.Cache;
using Common.Catalogs;
using Common.Contracts;
using Common.Entities;
using Common.Objetos;
using Common.Utils;
using Common.ValueObjects;
using Domain.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmRemision : Form, IOpenerRegreso, IOpenerRegresoProducto, IOpenerImagenes, IOpenerFacturas
    {
        #region PROCESO DATOS REMISION

        /// <summary>
        /// Runs after any grid cell edit. In this file's code, column 2 holds the quantity, 3 the
        /// description, 4 the unit price, 6 the line amount, 9 the list price restored when a
        /// promotion is cleared, 13 the discount, 14 a marker cell, 15 the promotion consecutive,
        /// 16 the promotion id and 17 the promoted product id.
        /// </summary>
        private void dgvProductos_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            var currentValue = dgvProductos.CurrentCell.Value;

            // A null value means the cell was left empty. In that case the else branch puts back
            // the value kept in the cell's Tag.
            if (currentValue != null)
            {
                string[] productosEspeciales = new string[] { "001", "002", "003" };

                // For rows whose code is in this list, a description edit (column 3) is accepted
                // as typed. Nothing is recalculated and totals are not refreshed.
                if (dgvProductos.CurrentCell.ColumnIndex == 3 && Common.Utils.Utils.inList(dgvProductos.CurrentRow.Cells["colCodigo"].Value.ToString(), productosEspeciales))
                {

                }
                else
                {
                    double cantidad = 0D;
                    // Parsing failures leave cantidad at 0. The branches below treat "0 and
                    // numeric" differently from "0 and not numeric".
                    bool isNumber = double.TryParse(currentValue.ToString().Trim(), out cantidad);
                    bool cargarPromociones = true;

                    DataGridViewRow row = dgvProductos.CurrentRow;

                    // A quantity of exactly 0 deletes the row, along with its gift rows through
                    // eliminarFila. Promotions are not reprocessed afterwards.
                    if (isNumber && cantidad == 0 && dgvProductos.CurrentCell.ColumnIndex == 2)
                    {
                        //Eliminar fila
                        eliminarFila(dgvProductos.CurrentRow);
                        cargarPromociones = false;
                    }
                    else if (!isNumber && cantidad == 0)
                    {
                        //Regresar a valores anteriores.
                        dgvProductos.CurrentCell.Value = dgvProductos.CurrentCell.Tag;
                        cargarPromociones = false;
                    }
                    else
                    {
                        // A typed price (column 4) is reformatted with two decimals. It also sets
                        // precioModificadoCredito so later credit logic knows a price was changed
                        // by hand.
                        if (e.ColumnIndex == 4)
                        {
                            precioModificadoCredito = true;
                            dgvProductos.CurrentCell.Value = cantidad.ToString("N");
                        }

                        // Recomputes the line amount from quantity (2) and price (4) into column
                        // 6, and updates the row's total weight from colPeso into colPesoTotal.
                        Common.Utils.Utils.cambiarImporte(dgvProductos.CurrentRow, 2, 4, 5, 6, true, "colPeso", "colPesoTotal");
                    }

                    // Applies only to a remission built from a quotation that has no consecutive
                    // yet. A promotion already registered for the product is copied into column 11
                    // and the marker "a" into column 14, so the next check can reset it.
                    if (remision != null && remision.numeroCotizacion > 0 && remision.consecutivo == 0)
                    {
                        int consecutivo = promocionModelo.promocionExistente(long.Parse(row.Cells[0].Value.ToString()));
                        if (consecutivo > 0)
                        {
                            row.Cells[11].Value = consecutivo;
                            row.Cells[14].Value = "a";
                        }
                    }

                    // Only a quantity edit on a row that carries a promotion (column 11 > 0)
                    // triggers recalculation. The row is first returned to its plain state:
                    // promotion text is removed from the description, the discount is zeroed, the
                    // price is taken back from the list price in column 9 and the amount is
                    // recomputed. Only then is a promotion chosen again for the new quantity.
                    if (cargarPromociones && e.ColumnIndex == 2
                        && int.Parse(row.Cells[11].Value.ToString()) > 0)
                    {
                        row.Cells[3].Value = row.Cells[3].Value.ToString().Replace(textoPromocion, "");
                        row.Cells[13].Value = "0.00";
                        row.Cells[15].Value = "0";
                        row.Cells[14].Style.BackColor = row.Cells[15].Style.BackColor;
                        row.Cells[4].Value = row.Cells[9].Value;
                        row.Cells[6].Value = (cantidad * double.Parse(row.Cells[4].Value.ToString())).ToString("N2");

                        int resultadoPromocion = procesarPromociones(long.Parse(row.Cells[0].Value.ToString()), cantidad);
                    }

                    // Totals are summed from the amount column 6 and the discount column 13 into
                    // the IVA, subtotal, total, discount and weight controls. Shipping is then
                    // checked again without a forced refresh.
                    Common.Utils.Utils.calcularTotales(dgvProductos, 6, txtIva, txtSubtotal, txtTotal, txtDescuento, 13, lblPeso);
                    validarEnvios(false);
                }
            }
            else
            {
                dgvProductos.CurrentCell.Value = dgvProductos.CurrentCell.Tag;
            }

            // After a quantity edit, focus returns to the code box so the next product can be
            // entered right away.
            if (dgvProductos.CurrentCell != null && dgvProductos.CurrentCell.ColumnIndex == 2)
            {
                txtCodigo.Focus();
            }
        }

        /// <summary>
        /// Asks the user to choose a promotion for the current row and applies it. Returns 1 when a
        /// discount or gift was applied and 0 when there is no selection, the quantity is below the
        /// required amount, or an exception occurs. Exceptions are shown as an alert instead of
        /// being thrown.
        /// </summary>
        private int procesarPromociones(long idProducto, double cantidadVendida)
        {
            int resultado = 0;
            try
            {
                if (dgvProductos.CurrentRow != null)
                {
                    // Only when this lookup returns something is the selection dialog shown. With
                    // a null result the method returns 0 and leaves the row untouched.
                    var promocionesProducto = promocionModelo.buscarPromocionProducto(idProducto);

                    if (promocionesProducto != null)
                    {
                        frmSeleccionarPromocion frm = new frmSeleccionarPromocion();
                        Promocion promocionSelec = frm.inicializar(idProducto,
                                            dgvProductos.CurrentRow.Cells[3].Value.ToString(), false, cantidadVendida, this);

                        // The promotion id in column 16 is cleared before the old promotion is
                        // removed. This keeps the current row out of the id-matching removal done
                        // in the gift branch below.
                        dgvProductos.CurrentRow.Cells[16].Value = "0";

                        // Gift rows linked to the row's previous promotion are dropped even when
                        // the user cancels the dialog. As a result, cancelling leaves the row with
                        // no promotion.
                        eliminarPromocionesProducto();
                        if (promocionSelec == null)
                        {
                            return 0;
                        }

                        //DESCUENTO EN %
                        if (promocionSelec.tipoPromocion == TipoPromocion.DESCUENTO_EN_PRECIO_CANTIDAD_DETERMINADA
                                && cantidadVendida >= promocionSelec.cantidadBase)
                        {
                            // Example: price 200, 10% off, quantity 3. That gives 0.10, so the new
                            // price is 180 and the amount is 540. Column 13 gets (list price 200 −
                            // 180) × 3 = 60.
                            double porcentaje = promocionSelec.procentajePromocion / 100d;
                            double precioVenta = double.Parse(dgvProductos.CurrentRow.Cells[4].Value.ToString());

                            //calcular costo promo
                            precioVenta -= (precioVenta * porcentaje);

                            double total = precioVenta * cantidadVendida;

                            dgvProductos.CurrentRow.Cells[4].Value = precioVenta.ToString("N2");
                            dgvProductos.CurrentRow.Cells[13].Value = ((double.Parse(dgvProductos.CurrentRow.Cells[9].Value.ToString()) - precioVenta) * cantidadVendida).ToString("N2");
                            dgvProductos.CurrentRow.Cells[6].Value = total.ToString("N2");
                            dgvProductos.CurrentRow.Cells[15].Value = promocionSelec.consecutivo.ToString();
                            dgvProductos.CurrentRow.Cells[14].Style.BackColor = Color.MediumSeaGreen;
                            dgvProductos.CurrentRow.Cells[16].Value = promocionSelec.idPromocion.ToString();
                            dgvProductos.CurrentRow.Cells[3].Value = dgvProductos.CurrentRow.Cells[3].Value.ToString() + textoPromocion;
                            resultado = 1;
                        }
                        //DESCUENTO EN $
                        else if (promocionSelec.tipoPromocion == TipoPromocion.DESCUENTO_EN_ARTICULO_Y_CANTIDAD_DETERMINADA
                                && cantidadVendida >= promocionSelec.cantidadBase)
                        {
                            // The percentage field is used here as a fixed amount off each unit.
                            // Example: price 200, discount 15, quantity 4 gives a price of 185, an
                            // amount of 740 and 60 in column 13.
                            double descuento = promocionSelec.procentajePromocion;

                            double precioVenta = double.Parse(dgvProductos.CurrentRow.Cells[4].Value.ToString()) - descuento;
                            double total = precioVenta * cantidadVendida;

                            dgvProductos.CurrentRow.Cells[4].Value = precioVenta.ToString("N2");
                            dgvProductos.CurrentRow.Cells[13].Value = (descuento * cantidadVendida).ToString("N2");
                            dgvProductos.CurrentRow.Cells[6].Value = total.ToString("N2");
                            dgvProductos.CurrentRow.Cells[15].Value = promocionSelec.consecutivo.ToString();
                            dgvProductos.CurrentRow.Cells[14].Style.BackColor = Color.MediumSeaGreen;
                            dgvProductos.CurrentRow.Cells[16].Value = promocionSelec.idPromocion.ToString();
                            dgvProductos.CurrentRow.Cells[3].Value = dgvProductos.CurrentRow.Cells[3].Value.ToString() + textoPromocion;
                            resultado = 1;
                        }
                        else if (promocionSelec.tipoPromocion == TipoPromocion.COMPRA_X_LLEVA_Y || promocionSelec.tipoPromocion == TipoPromocion.PROMOCION_AGRUPADA_1_MAS_0 || promocionSelec.tipoPromocion == TipoPromocion.PRODUCTO_REGALO)
                        {
                            double cantidadRegalo = 0;
                            List<long> listaRemove = new List<long>();
                            // Rows left by an earlier application of the same promotion, matched
                            // by promotion id in column 16, are removed before the gift is
                            // calculated again.
                            foreach (DataGridViewRow row in dgvProductos.Rows)
                            {
                                if (row.Cells[16].Value.ToString().Equals(promocionSelec.idPromocion.ToString()))
                                {
                                    dgvProductos.Rows.Remove(row);
                                }
                            }

                            // Adds up the quantities of every row holding the promotion's base
                            // product. This lets several lines of that product count together
                            // toward the threshold, and their ids are kept to mark them
                            // afterwards.
                            foreach (DataGridViewRow row in dgvProductos.Rows)
                            {
                                if (promocionSelec.productoBase.idProducto.ToString().Equals(row.Cells[0].Value.ToString()))
                                {
                                    listaRemove.Add(long.Parse(row.Cells[0].Value.ToString()));
                                    cantidadRegalo += double.Parse(row.Cells[2].Value.ToString());
                                }
                            }

                            // When no row holds the base product, the quantity just typed is used
                            // as the total instead.
                            if (cantidadRegalo > 0)
                            {
                                cantidadVendida = cantidadRegalo;
                            }

                            if (cantidadVendida < promocionSelec.cantidadProductoBase)
                            {
                                return 0;
                            }
                            if ((promocionSelec.tipoPromocion == TipoPromocion.COMPRA_X_LLEVA_Y
                                || promocionSelec.tipoPromocion == TipoPromocion.PROMOCION_AGRUPADA_1_MAS_0
                                || promocionSelec.tipoPromocion == TipoPromocion.PRODUCTO_REGALO)
                                && cantidadVendida >= promocionSelec.cantidadProductoBase
                                && promocionSelec.productoPromocion.idProducto > 0)
                            {
                                dgvProductos.CurrentRow.Cells[17].Value = promocionSelec.productoPromocion.idProducto;

                                produtoPromocion = productoModelo.productoPorId(promocionSelec.productoPromocion.idProducto, UsuarioLoginCache.sucursalActual.idSucursal);

                                if (produtoPromocion != null)
                                {

                                    // Integer division decides how many gifts are given. Example:
                                    // 7 units with a base of 3 gives 7 / 3 = 2 gifts. The grouped
                                    // type ignores this and always gives its fixed promotion
                                    // quantity.
                                    int cantidadRegalar = Convert.ToInt32(cantidadVendida) / Convert.ToInt32(promocionSelec.cantidadProductoBase);
                                    if (promocionSelec.tipoPromocion == TipoPromocion.PROMOCION_AGRUPADA_1_MAS_0)
                                    {
                                        cantidadRegalar = Convert.ToInt32(promocionSelec.cantidadProductoPromocion);
                                    }
                                    // The gift row has price, column 5 and amount all at 0.00, the
                                    // list price in column 9, "a" in the marker column 14, and the
                                    // promotion consecutive, promotion id and promoted product id
                                    // in columns 15–17. Column 11 stays "0", so the row never
                                    // triggers the reset in dgvProductos_CellEndEdit.
                                    dgvProductos.Rows.Add(produtoPromocion.idProducto, produtoPromocion.codigoInterno, cantidadRegalar,
                                            produtoPromocion.descripcion + textoPromocion,
                                            ("0.00"), "0.00", "0.00", produtoPromocion.productoReferencia.idProducto,
                                            produtoPromocion.cantidadVenta, produtoPromocion.precioVenta.ToString("N"),
                                            "0.00", "0", "0", "0.00", "a", promocionSelec.consecutivo, promocionSelec.idPromocion, promocionSelec.productoPromocion.idProducto, produtoPromocion.precioCompra,
                                            produtoPromocion.peso.ToString("N"), (cantidadRegalar * produtoPromocion.peso).ToString("N"));

                                    // The appended gift row is made read-only, and its marker cell
                                    // is drawn as a centred Webdings glyph on a green background.
                                    dgvProductos.Rows[dgvProductos.Rows.Count - 1].ReadOnly = true;
                                    dgvProductos.Rows[dgvProductos.Rows.Count - 1].Cells[14].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                                    dgvProductos.Rows[dgvProductos.Rows.Count - 1].Cells[14].Style.Font = new Font("Webdings", 25);
                                    dgvProductos.Rows[dgvProductos.Rows.Count - 1].Cells[14].Style.BackColor = Color.MediumSeaGreen;

                                    // Every row counted toward the gift gets the promotion
                                    // consecutive in column 15 and the green marker, so all of
                                    // them show as part of the promotion.
                                    foreach (DataGridViewRow row in dgvProductos.Rows)
                                    {
                                        if (listaRemove.Contains(long.Parse(row.Cells[0].Value.ToString())))
                                        {
                                            row.Cells[15].Value = "a";
                                            row.Cells[15].Value = promocionSelec.consecutivo.ToString();
                                            row.Cells[14].Style.BackColor = Color.MediumSeaGreen;
                                        }
                                    }
                                }
                                resultado = 1;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Mensajes.alert("Ocurrió un error al procesar las promociones. Favor de validar." + "\n" + ex.Message, Text);
            }

            return resultado;
        }
        /// <summary>
        /// Removes the gift rows tied to the current row. It acts only when the row has both a
        /// promotion consecutive and a promoted product id greater than 0. The link on the current
        /// row is reset to "0" first, so only rows whose own product id and promoted product id
        /// both equal the stored id are removed.
        /// </summary>
        private void eliminarPromocionesProducto()
        {
            if (int.Parse(dgvProductos.CurrentRow.Cells["colConsecutivoPromocion"].Value.ToString()) > 0
                    && long.Parse(dgvProductos.CurrentRow.Cells["colIdProductoPromocion"].Value.ToString()) > 0)
            {
                string idproductoPromocion = dgvProductos.CurrentRow.Cells["colIdProductoPromocion"].Value.ToString();

                dgvProductos.CurrentRow.Cells["colIdProductoPromocion"].Value = "0";

                foreach (DataGridViewRow row in dgvProductos.Rows)
                {
                    if ((row.Cells["colIdProducto"].Value.ToString()) == idproductoPromocion.ToString()
                        && (row.Cells["colIdProductoPromocion"].Value.ToString()) == idproductoPromocion.ToString())
                    {
                        dgvProductos.Rows.Remove(row);
                    }
                }
            }
        }

        /// <summary>
        /// Deletes a row and updates the form. The gift rows linked to it are removed first, except
        /// while a quotation is being modified.
        /// </summary>
        private void eliminarFila(DataGridViewRow fila)
        {
            if (!modificarCotizacion)
            {
                eliminarPromocionesProducto();
            }

            dgvProductos.Rows.Remove(fila);

            // Once the last product is gone, the action buttons are hidden. desactivarControles
            // also disables the attendant box, so it is enabled again here along with the code box
            // for a fresh start.
            if (dgvProductos.Rows.Count == 0)
            {
                desactivarControles();

                txtAtiende.Enabled = true;
                txtCodigo.Enabled = true;
                txtCodigo.Focus();
            }

            Common.Utils.Utils.calcularTotales(dgvProductos, 6, txtIva, txtSubtotal, txtTotal, txtDescuento, 13, lblPeso); 
            validarEnvios(false);
        }

        /// <summary>
        /// Hides the quote, generate, pay and price-check buttons and disables the attendant box.
        /// eliminarFila calls it when the grid becomes empty.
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
        /// Returns false, after warning the user, when the form total would go over the client's
        /// credit limit. The check only runs when credit is ticked, the remission type id is 2 and
        /// a balance record is found. In every other case it returns true, and a creditoMaximo of 0
        /// counts as no limit.
        /// </summary>
        private bool validarCredito()
        {
            //Se valida el crédito
            if (chkAplicaCredito.Checked && remision.tipo.idTipo == 2)
            {
                CreditoModelo creditoModelo = new CreditoModelo();
                Credito siguienteCredito = creditoModelo.buscarSaldoCliente(remision.cliente.idCliente, DateTime.MinValue, 0, false);
                if (siguienteCredito != null)
                {
                    //Se valida si la cuenta tiene límite de crédito asignado
                    if (cliente.creditoMaximo == 0)
                    {
                        return true;
                    }

                    // A positive current credit is added to the limit. Example: credit 500 and
                    // limit 10,000 give 10,500 available, so a total of 11,000 is rejected.
                    if (siguienteCredito.creditoActual > 0)
                    {
                        double creditoDisponble = siguienteCredito.creditoActual + cliente.creditoMaximo;

                        if (Double.Parse(txtTotal.Text) > creditoDisponble)
                        {
                            Mensajes.alert("El crédito máximo del cliente se ha superado." + "\n" +
                                    "Max: " + creditoDisponble.ToString("N2"), Text);
                            return false;
                        }
                    }
                    else if (Math.Abs(siguienteCredito.creditoActual) + Double.Parse(txtTotal.Text) > cliente.creditoMaximo)
                    {
                        Mensajes.alert("El crédito máximo del cliente se ha superado." + "\n" +
                                        "Max: " + cliente.creditoMaximo.ToString("N2") + "\n" +
                                        "Actual: " + Math.Abs(siguienteCredito.creditoActual).ToString("N2") + "\n" +
                                        "Compra: " + txtTotal.Text, Text);
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Shows the wait cursor while guardar runs its validations and saves.
        /// </summary>
        private void btnGenerarRemision_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            guardar();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Returns true straight away when the confirmation parameter is off. When the personal key
        /// parameter is on and this is not a quotation, the attendant text is resolved to a
        /// personal key and stored in clavePersonal. confirmacionProductos later uses that key in
        /// its greeting. A key that is not found blocks the sale.
        /// </summary>
        private bool confirmacionCliente(bool esCotizacion)
        {
            if (!UsuarioLoginCache.parametrosActivos.Contains(Common.Objetos.Parametros.MOSTRAR_MENSAJE_DE_CONFIRMACION))
            {
                return true;
            }

            string usuario = txtAtiende.Text;
            if (UsuarioLoginCache.parametrosActivos.Contains(Common.Objetos.Parametros.USO_CLAVE_PERSONAL) && esCotizacion == false)
            {
                clavePersonal = validacionClave.obtenerBuscarClavePersonal(txtAtiende.Text.Trim());
                if (clavePersonal == null)
                {
                    Mensajes.alert("La Clave personal no se encontró.\nFavor de validar.", Text);
                    return false;
                }
                usuario = clavePersonal;
            }

            return new frmAlerta().inicializar("Confirmación de pedido", "Hola " + usuario, "¿Ya confirmaste todo el material del pédido con el cliente?", this);
        }

        /// <summary>
        /// Asks for confirmation only when the parameter is on and at least one row's code cell has
        /// the PaleVioletRed colour that flags missing stock. If no row has that colour, it returns
        /// true without asking.
        /// </summary>
        private bool confirmacionProductos()
        {
            if (!UsuarioLoginCache.parametrosActivos.Contains(Common.Objetos.Parametros.MOSTRAR_CONFIRMACION_PRODUCTOS))
            {
                return true;
            }


            bool existeProductosSinInventario = false;


            foreach (DataGridViewRow row in dgvProductos.Rows)
            {
                if (row.Cells["colCodigo"].Style.BackColor == Color.PaleVioletRed)
                {
                    existeProductosSinInventario = true;
                    break;
                }
            }

            if (!existeProductosSinInventario)
            {
                return true;
            }

            string usuario = txtAtiende.Text;
            if (clavePersonal != null && clavePersonal.Trim().Length > 0)
            {
                usuario = clavePersonal;
            }

            return new frmAlerta().inicializar("Confirmación de productos", "Hola " + usuario, "Uno o varios productos marcados no tienen existencia, ¿Deseas seguir con el proceso de venta?", this);
        }

        /// <summary>
        /// Two paths: a remission that already has an id is generated here after the checks below,
        /// and anything else goes to the overload with no action and the unconfirmed status. Each
        /// check that fails returns without saving, so the order below is also the order in which
        /// the user sees prompts.
        /// </summary>
        private void guardar()
        {
            if (remision != null && remision.idRemision > 0)
            {
                if (!validaciones(AccionesRemision.NINGUNO))
                {
                    return;
                }

                // The incident check only runs when the incident or favourable-balance button is
                // visible and existenIncidencias returns false. Generation is then blocked if the
                // client has generated incidents of the applicable types.
                if ((btnIncidencias.Visible || btnSaldoFavor.Visible) && !existenIncidencias())
                {
                    if (validarIncidenciasAplicables())
                    {
                        MessageBox.Show("Existen incidencias no aplicadas. Favor de validar.",
                                    "Validación de incidencias",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);

                        return;
                    }
                }

                // true is passed here, so confirmacionCliente skips the personal key lookup on
                // this path.
                if (!confirmacionCliente(true)) { return; }
                if (!confirmacionProductos()) { return; }

                // The default button is No, so pressing Enter on this prompt cancels the
                // generation.
                if (MessageBox.Show("¿Confirma que desea generar la Remisión?.", Text,
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return;
                }

                if (!validarFechaEntrega(true))
                {
                    return;
                }

                // Comments are copied into the remission before the credit check. A credit failure
                // therefore still leaves them on the object, even though nothing is saved.
                remision.comentarios = txtComentarios.Text.Trim();

                #region VALIDACIÓN DE CRÉDITO
                if (!validarCredito())
                {
                    return;
                }
                #endregion

                #region GUARDAR REMISIÓN 

                RemisionModelo remisionModelo = new RemisionModelo();

                remision.fechaCreacion = DateTime.Now;

                // generarRemision returns the new consecutive. Any value of 0 or less is treated
                // as failure and only produces an alert.
                int consecutivoRemi = remisionModelo.generarRemision(remision);

                if (consecutivoRemi > 0)
                {
                    // Records the generated consecutive together with the source quotation number
                    // in the audit log.
                    auditoriaModelo.guardar((CancelacionDTO)null, string.Format("Generación de Remisión:{0}, Cotización:{1}", consecutivoRemi, remision.numeroCotizacion), "");

                    txtConsecutivo.Text = consecutivoRemi.ToString();
                    btnModificar.Visible = false;

                    Common.Utils.Utils.pintarEstatus(EstatusVentas.SIN_CONFIRMAR, lblEstatus, remision.impreso, false, "", null);

                    btnCotizar.Visible = false;

                    btnImprimeCeros.Visible = UsuarioLoginCache.permisos.Contains("VEN_REM_IMPRIMIR_CER") && consecutivoRemi > 0;
                    txtComentarios.ReadOnly = true;

                    if (!btnComentarios.Visible)
                    {
                        btnComentarios.Visible = UsuarioLoginCache.permisos.Contains("VEN_REM_COMENTARIOS");
                    }

                    // The order flow is registered only if the remission does not have one yet.
                    // The flow's status then drives cargarFlujo.
                    if (remision.flujo == null)
                    {
                        remision.flujo = remisionModelo.registrarFlujo(remision, false);
                    }

                    if (remision.flujo != null)
                    {
                        cargarFlujo(remision.flujo.estatus);
                    }

                    remision.estatus = EstatusVentas.SIN_CONFIRMAR;

                    btnGenerarRemision.Visible = false;
                    btnCambiarDatos.Visible = !remision.impreso && UsuarioLoginCache.permisos.Contains("VEN_REM_MODIF_DATOS");

                    // Pay is offered only for a "client takes it" remission with no pending action
                    // and a consecutive greater than 0, and only with the pay permission.
                    if (remision.accion == AccionesRemision.NINGUNO && remision.consecutivo > 0 && remision.tipo.idTipo == TipoRemision.CLIENTE_SE_LO_LLEVA)
                    {
                        btnPagar.Visible = UsuarioLoginCache.permisos.Contains("VEN_REM_PAGAR");
                    }

                    #region QR 
                    // Only delivery addresses whose colony is of the institute-housing type get a
                    // QR access record.
                    if (domicilio.colonia.tipo == TipoColonia.VIVIENDA_INSTITUTO)
                    {
                        accesoQrModelo.guardar(remision);
                    }

                    #endregion
                    btnEncuestaServicio.Visible = remision.codigoFactura != null && UsuarioLoginCache.permisos.Contains("VEN_REM_ENC_SERV");
                }
                else
                {
                    Mensajes.alert("No se pudo obtener el número de Remisión", "Remisiones");
                }

                #endregion
            }
            else
            {
                guardar(AccionesRemision.NINGUNO, EstatusVentas.SIN_CONFIRMAR);
            }
        }

        /// <summary>
        /// Returns true at the first generated incident for the current client whose type is
        /// missing/damaged or favourable balance. A report with no table or no rows gives false.
        /// </summary>
        private bool validarIncidenciasAplicables()
        {
            bool existenIncidenciasGeneradas = false;

            ReporteModelo reportesModelo = new ReporteModelo();

            ReporteDTO validar = new ReporteDTO
            {
                idCliente = cliente.idCliente,
                soloGeneradas = true
            };

            ReporteDTO reporte = reportesModelo.reporteIncidenciasCliente(validar);

            if(reporte.reporte != null && reporte.reporte.Rows.Count > 0)
            {
                foreach(DataRow row in reporte.reporte.Rows)
                {
                    if(Common.Utils.Utils.ParseEnum<TipoIncidenciaCliente>(row["tipo"].ToString())
                            == TipoIncidenciaCliente.FALTANTE_O_DAÑADO
                        || 
                        Common.Utils.Utils.ParseEnum<TipoIncidenciaCliente>(row["tipo"].ToString())
                            == TipoIncidenciaCliente.SALDO_A_FAVOR)
                    {
                        existenIncidenciasGeneradas = true;
                        break;
                    }
                }
            }

            return existenIncidenciasGeneradas;
        }

        private void panelControlBox_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Enter is always swallowed so it does not move the grid to the next row. The other keys
        /// work only when the grid has rows and is editable.
        /// </summary>
        private void dgvProductos_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
            }

            if (dgvProductos.Rows.Count < 1 || dgvProductos.ReadOnly)
            {
                return;
            }

            // Plus adds one unit to the quantity (column 2) and recomputes the line. Promotions
            // are not reprocessed by this path.
            if (e.KeyData == Keys.Oemplus || e.KeyData == Keys.Add)
            {
                double cantidadActual = double.Parse(dgvProductos[2, dgvProductos.CurrentCell.RowIndex].Value.ToString());
                dgvProductos[2, dgvProductos.CurrentCell.RowIndex].Value = cantidadActual + 1;
                Common.Utils.Utils.cambiarImporte(dgvProductos.CurrentRow, 2, 4, 5, 6, true, "colPeso", "colPesoTotal");
            }
            if (e.KeyData == Keys.OemMinus || e.KeyData == Keys.Subtract)
            {
                double cantidadActual = double.Parse(dgvProductos[2, dgvProductos.CurrentCell.RowIndex].Value.ToString());

                // Minus applies only if the result stays above 0. From 1 nothing changes, but from
                // 1.5 the quantity becomes 0.5.
                if (cantidadActual - 1 > 0)
                {
                    dgvProductos[2, dgvProductos.CurrentCell.RowIndex].Value = cantidadActual - 1;
                    Common.Utils.Utils.cambiarImporte(dgvProductos.CurrentRow, 2, 4, 5, 6, true, "colPeso", "colPesoTotal");
                }
            }

            // Delete removes the current row together with its gift rows.
            if (e.KeyData == Keys.Delete)
            {
                eliminarFila(dgvProductos.CurrentRow);
            }


            // Totals and shipping are recalculated after any key press that gets past the early
            // return, even keys that changed nothing.
            Common.Utils.Utils.calcularTotales(dgvProductos, 6, txtIva, txtSubtotal, txtTotal, txtDescuento, 13, lblPeso);
            validarEnvios(false);
        }

        /// <summary>
        /// The numeric filter is removed first so the editing control, which the grid reuses, does
        /// not collect one more handler on each edit. It is then attached only for the quantity and
        /// price columns, and never for rows coded "001" or "002".
        /// </summary>
        private void dgvProductos_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            e.Control.KeyPress -= new KeyPressEventHandler(Common.Utils.Utils.soloNumerosDecimal);

            if (dgvProductos.CurrentCell.ColumnIndex == 2 || dgvProductos.CurrentCell.ColumnIndex == 4)
            {
                TextBox tb = e.Control as TextBox;
                if (tb != null)
                {
                    if (!(dgvProductos.CurrentRow.Cells[1].Value.ToString().Equals("001")
                                || dgvProductos.CurrentRow.Cells[1].Value.ToString().Equals("002")))
                        tb.KeyPress += new KeyPressEventHandler(Common.Utils.Utils.soloNumerosDecimal);
                }
            }
        }
        #endregion
        #region VIENDO DE ENVIO Y ADQUISICION

        /// <summary>
        /// Opens the form modally for an existing shipment. It copies the shipment data, loads
        /// catalogs before loading the remission, and then sets which buttons are available from
        /// the shipment's origin branch, status and type.
        /// </summary>
        public void inicializarEnvio(Envio envio, IWin32Window owner)
        {
            this.envio = envio;
            vieneDeEnvio = true;

            envioDTO.idEnvio = envio.idEnvio;
            envioDTO.idRemision = envio.remision.idRemision;
            envioDTO.estatus = envio.estatus;
            // The mode legend comes from the first catalog entry whose id matches the shipment's
            // mode.
            envioDTO.leyendaModoEnvio = Listas.catalogoModoEnvio().Where(i => i.idModoEnvio.Equals(envio.modoEnvio.idModoEnvio)).FirstOrDefault().leyendaModoEnvio;

            cargarCatalogos();
            poblarInformacionRemision(envio.remision);

            // The shipment's zero-amount flag is used only if loading the remission did not
            // already tick the box, so a tick set during loading is kept.
            if (!chkMontosCeros.Checked)
            {
                chkMontosCeros.Checked = envio.montosCeros;
            }

            #region CONTROLES SEGUN ESTATUS DEL ENVIO
            // At the branch that sent the shipment, and anywhere while the status is still COMPRA,
            // printing and payment are hidden. The VERDE branch below can show them again.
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
                if (envio.estatus == FlujoPedido.COMPRA)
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
            #endregion

            #region TIPO ENVIO = VERDE
            if (envio.tipo == TipoEnvio.VERDE)
            {
                // A VERDE shipment only allows collection at a branch other than the origin. Pay,
                // print and alternative print each also need their own permissions.
                btnPagar.Visible = envio.sucursalOrigen.idSucursal != UsuarioLoginCache.sucursalActual.idSucursal
                                    && UsuarioLoginCache.permisos.Contains("VEN_REM_PAGAR");
                btnImprimir.Visible = envio.sucursalOrigen.idSucursal != UsuarioLoginCache.sucursalActual.idSucursal
                                    && UsuarioLoginCache.permisos.Contains("VEN_REM_IMPRIMIR");
                btnImpresionAlternativa.Enabled = envio.sucursalOrigen.idSucursal != UsuarioLoginCache.sucursalActual.idSucursal 
                                    && UsuarioLoginCache.permisos.Contains("VEN_REM_IMPRIMIR")
                                    && UsuarioLoginCache.permisos.Contains("VEN_REM_IMPR_ALTER");
                btnImpresionAlternativa.Visible = btnImpresionAlternativa.Enabled;
                
                btnComentarios.Visible = UsuarioLoginCache.permisos.Contains("VEN_REM_COMENTARIOS");

                Text = "Remisiones - [Solo para Cobro]";

                Common.Utils.Utils.pintarEstatus(remision.estatus, lblEstatus, remision.impreso, false, "", null);

                // Once the shipment reaches the payment stage, the pay button is relabelled so it
                // opens the recorded payments.
                if(envio.estatus == FlujoPedido.PAGO)
                {
                    btnPagar.Text = "&Ver Pagos";
                }
            }
            #endregion
            #region TIPO ENVIO = NARANJA
            else
            {
                Common.Utils.Utils.pintarEstatus(remision.estatus, lblEstatus, remision.impreso, false, "", null);

                // Payment is shown for these shipping mode ids, but only at a branch other than
                // the origin.
                if ((envio.modoEnvio.idModoEnvio == 1 
                    || envio.modoEnvio.idModoEnvio == 2 
                    || envio.modoEnvio.idModoEnvio == 4)
                    && !(envio.sucursalOrigen.idSucursal == UsuarioLoginCache.sucursalActual.idSucursal))
                {
                    btnPagar.Visible = true;
                }
                if(envio.remision.pagado == true)
                {
                    btnPagar.Text = "&Ver Pagos";
                }
                if (remision.impreso)
                {
                    btnNumeroViajes.Visible = UsuarioLoginCache.permisos.Contains("VEN_REM_VIAJES");
                }

                // The title gets the order consecutive padded to five digits (42 becomes "00042").
                // The trip number is added only when it is greater than 1.
                this.Text = this.Text + " - [Pedido " + envio.remision.consecutivo.ToString("00000")
                                    + (envio.numeroViaje > 1 ? string.Format(" Número de viaje {0}", envio.numeroViaje) : "") + "]";
            }
            #endregion

            // For multi-trip shipments, a new model is created and the combo is set to the total
            // number of trips.
            if (this.envio != null && this.envio.numeroDeViajes > 1)
            {
                remisionModelo = new RemisionModelo();
                cboNumeroViajes.SelectedItem = this.envio.numeroDeViajes;
            }
            ShowDialog(owner);
        }

        /// <summary>
        /// Opens the form modally from the acquisition flow and returns the resulting remission
        /// after it closes, or null if none was set. A consecutive of 0 starts a new remission for
        /// the client's first address. Any other consecutive is placed in the consecutive box and
        /// vieneDePresupuestos is set.
        /// </summary>
        public Remision inicializarAdquisicion(Cliente cliente, int consecutivo, IWin32Window owner)
        {
            vieneDeAdquisicion = true;
            if (consecutivo == 0)
            {
                cargarTiposRemision();
                Domicilio domiciliorecibido = domicilioModelo.domicilioPorId(cliente.persona.domicilios[0].idDomicilio);
                regresarCliente(cliente, domiciliorecibido, true);
            }
            else
            {
                txtConsecutivo.Text = consecutivo.ToString();
                vieneDePresupuestos = true;
            }

            ShowDialog(owner);

            if (remision != null)
            {
                return remision;
            }

            return null;
        }
        #endregion

        /// <summary>
        /// A date counts as Sunday when its Spanish day name, in upper case, is "DOMINGO".
        /// Otherwise it counts only when the holiday lookup returns a record with active status.
        /// </summary>
        private bool validarDomingoFestivo(DateTime fechaValidar)
        {
            bool esDomingoFestivo = fechaValidar.ToString("dddd", new CultureInfo("es-ES")).ToUpper().Equals("DOMINGO");

            if (!esDomingoFestivo)
            {
                DiaFestivo festivo = diaFestivoModelo.diaFestivo(0, fechaValidar, true);
                if (festivo != null && festivo.estatus == EstatusEntidad.ACTIVO)
                {
                    esDomingoFestivo = true;
                }
            }

            return esDomingoFestivo;
        }

        private void txtFechaEntrega_ValueChanged(object sender, EventArgs e)
        {
            // While ajustandoFecha is set, date changes made by code skip all the processing
            // below.
            if (ajustandoFecha)
            {
                return;
            }

            esDomingoFestivo = validarDomingoFestivo(txtFechaEntrega.Value);

            // The Sunday checkbox, its colour and the shipping label follow the date
            // automatically.
            chkEnvioDomingo.Checked = esDomingoFestivo;
            chkEnvioDomingo.BackColor = esDomingoFestivo ? Color.DarkCyan : Color.Transparent;
            lblEnvio.Text = esDomingoFestivo ? "Envío Dom." : "Envío";

            procesarTiposRemision();

            // Delivery-day comments are rebuilt only for a remission being edited here, not one
            // opened from a shipment or in read-only mode. The last argument is true when the
            // selected remission type value is "4".
            if (!vieneDeEnvio && !soloLectura)
            {
                Common.Utils.Utils.diaSemanaString(txtFechaEntrega.Value, chkEnvioExpress.Checked, chkTransferencia.Checked, chkMejoravit.Checked, txtComentarios, ref diaEntregaRemision, limpiandoDatos, cboTipoRemision.SelectedValue != null && cboTipoRemision.SelectedValue.ToString().Equals("4"));
            }

            if (domicilio == null)
            {
                return;
            }

            // The flete comes from the delivery colony, using its Sunday rate on Sundays and
            // holidays. Without an address, the method returns before this point.
            if (esDomingoFestivo)
                txtEnvio.Text = domicilio.colonia.fleteDomingo.ToString("N");
            else
                txtEnvio.Text = domicilio.colonia.flete.ToString("N");

            // Shipping is checked again with a forced refresh, but only when there are products.
            if (dgvProductos.Rows.Count > 0)
            {
                validarEnvios(true);
            }
        }

        public void buscarProducto(string codigoInterno, bool vieneDeRegreso)
        {
            // Any code that contains "PAQ-", in any letter case and at any position, is treated as
            // a package. Everything else is a single product search with no incident.
            if(codigoInterno.Trim().ToUpper().Contains("PAQ-"))
            {
                procesarPaquetes(codigoInterno);
            }
            else
            {
                buscarProducto(codigoInterno, true, vieneDeRegreso, (IncidenciaCliente)null);
            }
        }

        private void cboTipoRemision_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selections that are null or equal to -1 are ignored.
            if (cboTipoRemision.SelectedValue == null ||
               (cboTipoRemision.SelectedValue != null && int.Parse(cboTipoRemision.SelectedValue.ToString()) == -1))
            {
                return;
            }

            procesarTiposRemision();

            // Delivery-day comments are rebuilt when the type changes, except for shipments,
            // during a search, or in read-only mode.
            if (!vieneDeEnvio && !buscando && !soloLectura)
            {
                Common.Utils.Utils.diaSemanaString(txtFechaEntrega.Value, chkEnvioExpress.Checked, chkTransferencia.Checked, chkMejoravit.Checked, txtComentarios, ref diaEntregaRemision, limpiandoDatos, cboTipoRemision.SelectedValue != null && cboTipoRemision.SelectedValue.ToString().Equals("4"));
            }
        }
    }
}
