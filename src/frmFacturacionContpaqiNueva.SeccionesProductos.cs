/*
 * Splits a document's product lines into invoice sections whose amounts stay at or below a
 * user-entered limit, and keeps the form's section grid, product grid and totals in step.
 * calcularSeccionar walks dgvProductos and groups rows into running sections. A row whose importe
 * alone exceeds the limit goes to procesarProductoParaSeccionar, which splits it by whole units,
 * and that in turn calls procesarMontoMayorASeccion when one unit's price is over the limit. Each
 * section is a dgvSecciones row numbered from the grid's row count, and its products sit in
 * productosSeccion under the same numeroSeccion, while productosOriginales keeps the unsplit
 * concepts used to reload and undo. The event handlers enable sectioning and manual section
 * editing, show the products of the selected section, and after each cell edit rewrite that
 * section's products and recalculate amounts and totals.
 */
using Common.Cache;
using Common.Cache.Enumerables;
using Common.Contracts;
using Common.CustomControls;
using Common.Entities;
using Common.Implementations;
using Common.System;
using Common.Utils;
using Common.ValueObjects;
using Presentation.CrystalReports;
using Presentation.Properties;
using Presentation.Reportes;
using Presentation.Servicios;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Timers;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmFacturacionContpaqiNueva : Form, IOpenerRegresoProducto, IOpenerFacturas
    {
        /// <summary>
        /// Groups product rows in grid order into sections of at most montoSeccionar. Products of
        /// the open section are added with numeroSeccion -1 and get their real number only when the
        /// section is closed. Example with a limit of 500 and importes 200, 250, 100: the first two
        /// accumulate to 450, and the third would make 550, so section 1 closes at 450 with both
        /// rows. Section 2 then starts at 100 and is closed by the last-row check with the third
        /// row.
        /// </summary>
        private void calcularSeccionar(double total, double montoSeccionar)
        {
            string codigo = "";
            double cantidad = 0,
                cantidadProductoRef = 0,
                precio = 0;
            long codigoSat = 0,
                 idProdRef = 0;
            double montoTotal = 0,
                   totalProducto = 0,
                   totalCantidadRows = 0;
            int seccion = 1;
            double monto = 0;
            double montoSeccion = 0;
            bool ultimoRegistro = false;
            string descripcion = "";
            DataGridViewRow filaAnterior = null;

            // Every cell read below must hold a non-null value, and the numeric ones must parse,
            // or Parse throws and sectioning stops partway through.
            foreach (DataGridViewRow fila in dgvProductos.Rows)
            {
                codigoSat = long.Parse(fila.Cells["colIdProducto"].Value.ToString());
                idProdRef = long.Parse(fila.Cells["colIdProductoReferenciado"].Value.ToString());
                codigo = fila.Cells["colCodigo"].Value.ToString();
                descripcion = fila.Cells["colDescripcion"].Value.ToString();
                cantidad = double.Parse(fila.Cells["colCantidad"].Value.ToString());
                precio = double.Parse(fila.Cells["colPrecio"].Value.ToString());
                monto = double.Parse(fila.Cells["colImporte"].Value.ToString());
                cantidadProductoRef = double.Parse(fila.Cells["colCantidadVenta"].Value.ToString());
                totalCantidadRows += cantidad;

                if (filaAnterior == null)
                {
                    filaAnterior = fila;
                }
                // A row that exceeds the limit on its own is split into its own sections right
                // away, before the running section is closed, so its sections come earlier in
                // dgvSecciones than the pending rows that were before it.
                if (monto > montoSeccionar)
                {
                    procesarProductoParaSeccionar(fila, montoSeccionar);
                    filaAnterior = null;
                    // Zeroing monto keeps the row that was just split out of the running section,
                    // both in the overflow test and in the accumulation below.
                    monto = 0;
                }
                filaAnterior = fila;

                // The current row does not fit in the open section, so that section is closed with
                // what it has and the row starts the next one.
                if (montoSeccion + monto > montoSeccionar)
                {
                    // The number written into the new row is Rows.Count + 1 before the add, which
                    // equals Rows.Count after it, so that count is the section number used below.
                    dgvSecciones.Rows.Add(new object[] { 0, dgvSecciones.Rows.Count + 1, configuracion.serie, "", montoSeccion, 0, 0 });
                    // Only products still marked -1 belong to the section being closed. Products
                    // from split rows already carry their own numbers and are left alone.
                    var productosAnteriores = productosSeccion.Where(x => x.numeroSeccion == -1).ToList();
                    if (productosAnteriores != null && productosAnteriores.Count() > 0)
                    {
                        productosAnteriores.ForEach(x => x.numeroSeccion = dgvSecciones.Rows.Count);
                    }
                    seccion++;
                    // The new section starts with this row's amount, and the row is added as the
                    // first pending product of that section.
                    montoSeccion = monto;
                    productosSeccion.Add(new ProductoSeccionFactura()
                    {
                        idSeccionFactura = -1,
                        numeroSeccion = -1,
                        idProducto = codigoSat,
                        codigoInterno = codigo,
                        cantidad = cantidad,
                        descripcion = descripcion,
                        precio = precio,
                        iva = 0,
                        total = monto,
                        productoReferencia = idProdRef,
                        cantidadVenta = cantidadProductoRef,
                        consecutivoPromocion = 0,
                        idIncidenciaCliente = 0
                    });
                }
                else
                {
                    // Zero amounts, including split rows whose monto was zeroed, add nothing to
                    // the section.
                    if (monto > 0)
                    {
                        if (monto > montoSeccionar)
                        {
                            continue;
                        }
                        else
                        {
                            productosSeccion.Add(new ProductoSeccionFactura()
                            {
                                idSeccionFactura = -1,
                                numeroSeccion = -1,
                                idProducto = codigoSat,
                                codigoInterno = codigo,
                                cantidad = cantidad,
                                descripcion = descripcion,
                                precio = precio,
                                iva = 0,
                                total = monto,
                                productoReferencia = idProdRef,
                                cantidadVenta = cantidadProductoRef,
                                consecutivoPromocion = 0,
                                idIncidenciaCliente = 0
                            });

                            montoSeccion += monto;
                        }
                    }
                }
                // The last row forces the open section closed, because no later row will overflow
                // it. If the last row was split, montoSeccion still holds the earlier pending rows
                // and they are closed here.
                ultimoRegistro = dgvProductos.Rows.Count - 1 == fila.Index;
                if (ultimoRegistro && montoSeccion > 0)
                {
                    if (montoSeccion > montoSeccionar)
                    {
                        continue;
                    }
                    else
                    {
                        dgvSecciones.Rows.Add(new object[] { 0, dgvSecciones.Rows.Count + 1, configuracion.serie, "", montoSeccion, 0, 0 });
                        var productosAnteriores = productosSeccion.Where(x => x.numeroSeccion == -1).ToList();
                        if (productosAnteriores != null && productosAnteriores.Count() > 0)
                        {
                            productosAnteriores.ForEach(x => x.numeroSeccion = dgvSecciones.Rows.Count);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Splits one row whose importe exceeds montoSeccionar. With more than one whole unit it
        /// packs units into sections. Otherwise, such as for a fraction or a single unit, it cuts
        /// the importe into fixed-limit pieces under a generic concept. Sections added here carry
        /// their final number straight away, never -1.
        /// </summary>
        private void procesarProductoParaSeccionar(DataGridViewRow fila, double montoSeccionar)
        {
            bool aplicaPaqueteFactura = false,
                   montoSeccionaActualizar = false;
            double cantidad = double.Parse(fila.Cells["colCantidad"].Value.ToString()),
                cantidadDecimal = 0,
                cantidadProdRef = double.Parse(fila.Cells["colCantidadVenta"].Value.ToString()),
                precio = double.Parse(fila.Cells["colPrecio"].Value.ToString()),
                monto = double.Parse(fila.Cells["colImporte"].Value.ToString());
            long codigoSat = long.Parse(fila.Cells["colIdProducto"].Value.ToString()),
                 idProdRef = long.Parse(fila.Cells["colIdProductoReferenciado"].Value.ToString());
            string codigo = fila.Cells["colCodigo"].Value.ToString(),
                      descripcion = fila.Cells["colDescripcion"].Value.ToString();
            double vecesTotales = 0,
                   montoSeccion = 0,
                   montoSeccionTotal = 0;

            // With importe 1250 and limit 500, vecesMontoSuperior is 2 and restoCantidad is 250.
            // These are used only by the branch for one unit or less.
            int vecesMontoSuperior = (int)(monto / montoSeccionar);
            //SI VIENEN 01.05 / NO PUEDE PASAR EL LOS 500 -> 0.05
            double restoCantidad = monto % montoSeccionar;

            // A quantity written with a decimal point is split into whole and fractional parts.
            // For example, "3.5" gives cantidad 3 and cantidadDecimal 0.5. For "0.5", the whole
            // part 0 is rejected by the > 0 test, so cantidad keeps the parsed 0.5.
            if (fila.Cells["colCantidad"].Value.ToString().Trim().Contains("."))
            {
                double val = 0;
                String[] cant = fila.Cells["colCantidad"].Value.ToString().Trim().Split('.');
                if (cant.Length == 2)
                {
                    if (Double.TryParse(cant[0], out val) && val > 0)
                    {
                        cantidad = val;
                    }
                    if (Double.TryParse("0." + cant[1], out val) && val > 0)
                    {
                        cantidadDecimal = val;
                    }
                }
            }

            // Packs whole units one at a time, with vecesTotales counting the units in the open
            // section. Example with a price of 150, 5 units and a limit of 500: 3 units reach 450,
            // the 4th would make 600, so a section of 450 with quantity 3 is emitted. The last 2
            // units are emitted after the loop as 300.
            if (cantidad > 1)
            {
                vecesTotales = 0;
                for (int x = 1; x <= cantidad; x++)
                {
                    vecesTotales++;
                    // A unit priced over the limit cannot share a section, so each unit is split
                    // on its own into limit-sized pieces.
                    if (precio > montoSeccionar)
                    {
                        procesarMontoMayorASeccion(fila, montoSeccionar);
                        montoSeccionTotal = cantidad;
                        vecesTotales = 1;
                    }
                    else
                    {
                        if (montoSeccion + precio > montoSeccionar)
                        {
                            // The unit being looked at does not fit, so it is taken out of the
                            // count before the full section is written.
                            vecesTotales--;
                            dgvSecciones.Rows.Add(new object[] { 0, dgvSecciones.Rows.Count + 1, configuracion.serie, "", montoSeccion, 0, 0 });
                            productosSeccion.Add(new ProductoSeccionFactura()
                            {
                                idSeccionFactura = dgvSecciones.Rows.Count,
                                numeroSeccion = dgvSecciones.Rows.Count,
                                idProducto = codigoSat,
                                codigoInterno = codigo,
                                cantidad = vecesTotales,
                                descripcion = descripcion,
                                precio = precio,
                                iva = 0,
                                total = montoSeccion,
                                productoReferencia = idProdRef,
                                cantidadVenta = cantidadProdRef,
                                consecutivoPromocion = 0,
                                idIncidenciaCliente = 0
                            });
                            // The unit that did not fit opens the next section as its only unit.
                            montoSeccion = precio;
                            montoSeccionTotal = cantidad;
                            vecesTotales = 1;
                        }
                        else
                        {
                            montoSeccion += precio;
                            montoSeccionTotal += cantidad;
                        }
                        // Set only on the last unit and only in this branch, so the closing flush
                        // below does not run for rows priced over the limit.
                        montoSeccionaActualizar = x == cantidad;
                    }
                }
                // Writes the remaining units as a final section. Without this, the tail units of
                // the row would never be assigned.
                if (montoSeccionaActualizar && montoSeccion > 0)
                {
                    if (montoSeccion <= montoSeccionar)
                    {
                        dgvSecciones.Rows.Add(new object[] { 0, dgvSecciones.Rows.Count + 1, configuracion.serie, "", montoSeccion, 0, 0 });
                        productosSeccion.Add(new ProductoSeccionFactura()
                        {
                            idSeccionFactura = dgvSecciones.Rows.Count,
                            numeroSeccion = dgvSecciones.Rows.Count,
                            idProducto = codigoSat,
                            codigoInterno = codigo,
                            cantidad = vecesTotales,
                            descripcion = descripcion,
                            precio = precio,
                            iva = 0,
                            total = montoSeccion,
                            productoReferencia = idProdRef,
                            cantidadVenta = cantidadProdRef,
                            consecutivoPromocion = 0,
                            idIncidenciaCliente = 0
                        });
                        vecesTotales = 0;
                    }
                }
            }
            else //PARA MONTOS MENORES A 1 Y A GRANEL
            {
                // Marks that the whole importe was handled here, so the fractional-quantity step
                // below is skipped and the same amount is not sectioned twice.
                aplicaPaqueteFactura = true;
                // Each full piece becomes a one-unit section at exactly montoSeccionar under the
                // fixed generic concept "001", replacing the original product's identity.
                for (int x = 1; x <= vecesMontoSuperior; x++)
                {
                    dgvSecciones.Rows.Add(new object[] { 0, dgvSecciones.Rows.Count + 1, configuracion.serie, "", montoSeccionar, 0, 0 });
                    productosSeccion.Add(new ProductoSeccionFactura()
                    {
                        idSeccionFactura = dgvSecciones.Rows.Count,
                        numeroSeccion = dgvSecciones.Rows.Count,
                        idProducto = 202018020514103786, //CODIGO CONFIGURADO -> VENTAS VARIAS DE FERRETERIA Y MATERIALES
                        codigoInterno = "001",
                        cantidad = 1,
                        descripcion = "VENTAS VARIAS DE FERRETERIA Y MATERIALES",
                        precio = montoSeccionar,
                        iva = 0,
                        total = montoSeccionar,
                        productoReferencia = 202018020514103786,
                        cantidadVenta = 1,
                        consecutivoPromocion = 0,
                        idIncidenciaCliente = 0
                    });
                }
                // When the importe is an exact multiple of the limit the remainder is 0 and no
                // extra section is added.
                if (restoCantidad > 0)
                {
                    dgvSecciones.Rows.Add(new object[] { 0, dgvSecciones.Rows.Count + 1, configuracion.serie, "", restoCantidad, 0, 0 });
                    productosSeccion.Add(new ProductoSeccionFactura()
                    {
                        idSeccionFactura = dgvSecciones.Rows.Count,
                        numeroSeccion = dgvSecciones.Rows.Count,
                        idProducto = 202018020514103786,
                        codigoInterno = "001",
                        cantidad = 1,
                        descripcion = "VENTAS VARIAS DE FERRETERIA Y MATERIALES",
                        precio = restoCantidad,
                        iva = 0,
                        total = restoCantidad,
                        productoReferencia = 202018020514103786,
                        cantidadVenta = 1,
                        consecutivoPromocion = 0,
                        idIncidenciaCliente = 0
                    });
                }
            }

            // After the whole units are packed, the fractional part of the quantity is sectioned
            // separately.
            if (cantidadDecimal > 0 && !aplicaPaqueteFactura)
            {
                // With "3.5" units at 150, this is 0.5 × 150 = 75, which fits and becomes one
                // section keeping the original product with quantity 0.5.
                monto = precio * cantidadDecimal;
                if (monto > montoSeccionar)
                {
                    vecesMontoSuperior = (int)(monto / montoSeccionar);
                    //SI VIENEN 01.05 / NO PUEDE PASAR EL LOS 500 -> 0.05
                    restoCantidad = monto % montoSeccionar;
                    for (int x = 1; x <= vecesMontoSuperior; x++)
                    {
                        dgvSecciones.Rows.Add(new object[] { 0, dgvSecciones.Rows.Count + 1, configuracion.serie, "", montoSeccionar, 0, 0 });
                        productosSeccion.Add(new ProductoSeccionFactura()
                        {
                            idSeccionFactura = dgvSecciones.Rows.Count,
                            numeroSeccion = dgvSecciones.Rows.Count,
                            idProducto = 202018020514103786, //CODIGO CONFIGURADO -> VENTAS VARIAS DE FERRETERIA Y MATERIALES
                            codigoInterno = "001",
                            cantidad = 1,
                            descripcion = "VENTAS VARIAS DE FERRETERIA Y MATERIALES",
                            precio = montoSeccionar,
                            iva = 0,
                            total = montoSeccionar,
                            productoReferencia = 202018020514103786,
                            cantidadVenta = 1,
                            consecutivoPromocion = 0,
                            idIncidenciaCliente = 0
                        });
                    }
                    if (restoCantidad > 0)
                    {
                        dgvSecciones.Rows.Add(new object[] { 0, dgvSecciones.Rows.Count + 1, configuracion.serie, "", restoCantidad, 0, 0 });
                        productosSeccion.Add(new ProductoSeccionFactura()
                        {
                            idSeccionFactura = dgvSecciones.Rows.Count,
                            numeroSeccion = dgvSecciones.Rows.Count,
                            idProducto = 202018020514103786,
                            codigoInterno = "001",
                            cantidad = 1,
                            descripcion = "VENTAS VARIAS DE FERRETERIA Y MATERIALES",
                            precio = restoCantidad,
                            iva = 0,
                            total = restoCantidad,
                            productoReferencia = 202018020514103786,
                            cantidadVenta = 1,
                            consecutivoPromocion = 0,
                            idIncidenciaCliente = 0
                        });
                    }
                }
                else
                {
                    // The fractional amount fits within the limit, so it keeps the row's own
                    // product data in a section of its own.
                    dgvSecciones.Rows.Add(new object[] { 0, dgvSecciones.Rows.Count + 1, configuracion.serie, "", monto, 0, 0 });
                    productosSeccion.Add(new ProductoSeccionFactura()
                    {
                        idSeccionFactura = dgvSecciones.Rows.Count,
                        numeroSeccion = dgvSecciones.Rows.Count,
                        idProducto = codigoSat,
                        codigoInterno = codigo,
                        cantidad = cantidadDecimal,
                        descripcion = descripcion,
                        precio = precio,
                        iva = 0,
                        total = monto,
                        productoReferencia = idProdRef,
                        cantidadVenta = cantidadProdRef,
                        consecutivoPromocion = 0,
                        idIncidenciaCliente = 0
                    });
                }
            }
        }

        /// <summary>
        /// Cuts one unit's price into full sections of montoSeccionar plus a remainder section, all
        /// under the generic concept. With a price of 1200 and a limit of 500 this gives 500, 500
        /// and 200. The caller invokes it once per unit of the row.
        /// </summary>
        private void procesarMontoMayorASeccion(DataGridViewRow fila, double montoSeccionar)
        {
            double precio = double.Parse(fila.Cells["colPrecio"].Value.ToString());
            int vecesMontoSuperior = (int)(precio / montoSeccionar);
            //SI VIENEN 01.05 / NO PUEDE PASAR EL LOS 500 -> 0.05
            double restoCantidad = precio % montoSeccionar;

            for (int x = 1; x <= vecesMontoSuperior; x++)
            {
                dgvSecciones.Rows.Add(new object[] { 0, dgvSecciones.Rows.Count + 1, configuracion.serie, "", montoSeccionar, 0, 0 });
                productosSeccion.Add(new ProductoSeccionFactura()
                {
                    idSeccionFactura = dgvSecciones.Rows.Count,
                    numeroSeccion = dgvSecciones.Rows.Count,
                    idProducto = 202018020514103786, //CODIGO CONFIGURADO -> VENTAS VARIAS DE FERRETERIA Y MATERIALES
                    codigoInterno = "001",
                    cantidad = 1,
                    descripcion = "VENTAS VARIAS DE FERRETERIA Y MATERIALES",
                    precio = montoSeccionar,
                    iva = 0,
                    total = montoSeccionar,
                    productoReferencia = 202018020514103786,
                    cantidadVenta = 1,
                    consecutivoPromocion = 0,
                    idIncidenciaCliente = 0
                });
            }
            // Prices that are exact multiples of the limit produce no remainder section.
            if (restoCantidad > 0)
            {
                dgvSecciones.Rows.Add(new object[] { 0, dgvSecciones.Rows.Count + 1, configuracion.serie, "", restoCantidad, 0, 0 });
                productosSeccion.Add(new ProductoSeccionFactura()
                {
                    idSeccionFactura = dgvSecciones.Rows.Count,
                    numeroSeccion = dgvSecciones.Rows.Count,
                    idProducto = 202018020514103786,
                    codigoInterno = "001",
                    cantidad = 1,
                    descripcion = "VENTAS VARIAS DE FERRETERIA Y MATERIALES",
                    precio = restoCantidad,
                    iva = 0,
                    total = restoCantidad,
                    productoReferencia = 202018020514103786,
                    cantidadVenta = 1,
                    consecutivoPromocion = 0,
                    idIncidenciaCliente = 0
                });
            }
        }

        /// <summary>
        /// The limit box and both buttons follow the checkbox. Turning sectioning off also drops
        /// any sections already calculated.
        /// </summary>
        private void chkSeccionar_CheckedChanged(object sender, EventArgs e)
        {
            txtMontoSeccionar.Enabled = chkSeccionar.Checked;
            btnCalcularSecciones.Enabled = chkSeccionar.Checked;
            btnDeshacer.Enabled = chkSeccionar.Checked;
            if (!chkSeccionar.Checked)
            {
                deshacerSeccion();
            }
        }

        private void txtMontoSeccionar_KeyPress(object sender, KeyPressEventArgs e)
        {
            Utils.soloNumerosDecimal(sender, e);
        }

        /// <summary>
        /// validaCantidad only receives the TryParse result. A valid entry is reformatted with "N"
        /// (grouping separators, two decimals), and anything else resets to 0.00.
        /// </summary>
        private void txtMontoSeccionar_Leave(object sender, EventArgs e)
        {
            if (!double.TryParse(txtMontoSeccionar.Text.Trim(), out validaCantidad))
            {
                txtMontoSeccionar.Text = "0.00";
            }
            else
            {
                txtMontoSeccionar.Text = double.Parse(txtMontoSeccionar.Text).ToString("N");
            }
        }

        /// <summary>
        /// Fills dgvProductos either with the products of the selected section or with the unsplit
        /// original concepts, then recalculates totals and the product count.
        /// </summary>
        private void cargarConceptosProductos(bool vieneDeSeccion, bool vieneDeRefrescar = false)
        {
            if (chkAgregarSeccion.Checked)
            {
                // In manual section mode there must be a current section row. With a single
                // section that has no products, the method returns before clearing the grid, so
                // the shown concepts stay in place.
                int numeroSeccion = int.Parse(dgvSecciones.CurrentRow.Cells["colNumeroSeccion"].Value.ToString());
                if (productosSeccion.Where(x => x.numeroSeccion == numeroSeccion).Count() == 0)
                {
                    if (dgvSecciones.Rows.Count == 1)
                    {
                        return;
                    }
                }
            }
            // idElementoTmp is the id of the source remision, ticket or free invoice, and it is
            // written into the last column of every row. It stays 0 when the matching source
            // object is null.
            dgvProductos.Rows.Clear();
            long idElementoTmp = 0;
            if (tipoElemento == TipoElemento.REMISION && remision != null)
            {
                idElementoTmp = remision.idRemision;
            }
            else if (tipoElemento == TipoElemento.TICKET && ticket != null)
            {
                idElementoTmp = ticket.idTicket;
            }
            else if (tipoElemento == TipoElemento.FACTURALIBRE)
            {
                idElementoTmp = idElementoFacturar;
            }

            if (vieneDeSeccion)
            {
                if (dgvSecciones.CurrentRow != null)
                {
                    // Only products whose numeroSeccion matches the selected row's
                    // colNumeroSeccion are shown.
                    int numeroSeccion = int.Parse(dgvSecciones.CurrentRow.Cells["colNumeroSeccion"].Value.ToString());
                    var productos = productosSeccion.Where(x => x.numeroSeccion == numeroSeccion).ToList();
                    if (productos != null && productos.Count() > 0)
                    {
                        foreach (ProductoSeccionFactura prod in productos)
                        {
                            // Column order here defines the indices used elsewhere: 2 is quantity,
                            // 4 is price, 5 is iva, 6 is importe and 13 is the inclusion flag.
                            dgvProductos.Rows.Add(new object[]
                            {
                                prod.idProducto,
                                prod.codigoInterno,
                                prod.cantidad,
                                prod.descripcion,
                                prod.precio.ToString("N"),
                                prod.iva,
                                prod.total.ToString("N"),
                                prod.productoReferencia,
                                prod.cantidadVenta,
                                prod.precio.ToString("N"),
                                prod.total.ToString("N"),
                                prod.consecutivoPromocion,
                                prod.idIncidenciaCliente,
                                1, //CHECK PARA PERMITIR SELECCIONAR PRODUCTO
                                idElementoTmp
                            });
                        }
                    }
                    else
                    {
                        Mensajes.alert("No se encontraron productos para la seccion seleccionada.\nFavor de validar.", encabezadoEmpresa);
                    }
                }
            }
            else
            {
                // For a free invoice, the originals are fetched from the model only when the list
                // is null or empty and a documento is loaded. Other document types rely on
                // productosOriginales having been filled earlier.
                if (tipoElemento == TipoElemento.FACTURALIBRE &&
                    (productosOriginales != null && productosOriginales.Count() == 0 || productosOriginales == null) && documento != null)
                {
                    productosOriginales = cFDIComprobanteModelo.obtenerProductosOriginalesFacturaLibre(idElementoFacturar);
                }

                if (productosOriginales != null && productosOriginales.Count() > 0)
                {
                    // Original concepts keep their own considerar flag in column 13 instead of the
                    // fixed 1 used for section products.
                    foreach (ProductoSeccionFactura prod in productosOriginales)
                    {
                        dgvProductos.Rows.Add(new object[]
                        {
                            prod.idProducto,
                            prod.codigoInterno,
                            prod.cantidad,
                            prod.descripcion,
                            prod.precio.ToString("N"),
                            prod.iva,
                            prod.total.ToString("N"),
                            prod.productoReferencia,
                            prod.cantidadVenta,
                            prod.precio.ToString("N"),
                            prod.total.ToString("N"),
                            prod.consecutivoPromocion,
                            prod.idIncidenciaCliente,
                            prod.considerar,
                            idElementoTmp
                        });
                    }
                }
                else
                {
                    Mensajes.alert("No se encontraron productos para la seccion seleccionada.\nFavor de validar.", encabezadoEmpresa);
                }
            }
            // vieneDeRefrescar is passed through unchanged, so a refresh and a normal load differ
            // only in how calcularTotales treats them.
            calcularTotales(vieneDeRefrescar);
            lblNumeroProductos.Text = dgvProductos.Rows.Count.ToString();
        }

        /// <summary>
        /// Reports whether any section already has a positive folio. Rows added by this code have
        /// an empty folio, which fails to parse and counts as 0. validacionFolio is a shared field
        /// used only as the out target.
        /// </summary>
        bool validarProcesamiento()
        {
            foreach (DataGridViewRow fila in dgvSecciones.Rows)
            {
                int.TryParse(fila.Cells["colFolio"].Value.ToString(), out validacionFolio);
                if (validacionFolio > 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Sectioning is refused once any section has a folio. Otherwise the grid is first reset to
        /// the original concepts, so txtTotal reflects the full document before the limit check.
        /// </summary>
        private void btnCalcularSecciones_Click_1(object sender, EventArgs e)
        {
            if (validarProcesamiento())
            {
                Mensajes.alert("No se puede realizar el cálculo despues de haber procesado.", encabezadoEmpresa);
                return;
            }
            else
            {
                cargarConceptosProductos(false);
                // A total below the limit cannot be split. A total equal to the limit passes this
                // check.
                if (double.Parse(txtTotal.Text.Trim()) < double.Parse(txtMontoSeccionar.Text.Trim()))
                {
                    Mensajes.alert("El monto total debe de ser mayor a $" + txtMontoSeccionar.Text + ".\nNo se puede seccionar.", encabezadoEmpresa);
                    return;
                }
                var dr = MessageBox.Show("¿Confirma que desea seccionar los CFDI en montos menores a $" + txtMontoSeccionar.Text + "?.",
                    encabezadoEmpresa,
                    MessageBoxButtons.YesNo
                );
                if (dr == DialogResult.No)
                {
                    return;
                }
                // The wait cursor covers both the sectioning and the recomputation of section
                // totals.
                Cursor.Current = Cursors.WaitCursor;
                seccionarCfdis();
                calcularTotalSecciones();
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnDeshacer_Click(object sender, EventArgs e)
        {
            deshacerSeccion();
        }

        /// <summary>
        /// Restores the unsectioned state. productosOriginales must be non-null because Count() is
        /// called on it.
        /// </summary>
        private void deshacerSeccion()
        {
            // The original concepts are reloaded only when the grid no longer matches them in row
            // count, or always for free invoices, whose originals can change through editing.
            if (dgvProductos.Rows.Count != productosOriginales.Count() ||
                tipoElemento == TipoElemento.FACTURALIBRE)
            {
                cargarConceptosProductos(false);
            }
            // Sections and their product assignments are cleared together so that no product keeps
            // pointing to a section number that no longer exists, and then the sections are
            // rebuilt from the document and the current total.
            dgvSecciones.Rows.Clear();
            productosSeccion.Clear();
            calcularTotalSecciones();
            cargarSecciones(documento, double.Parse(txtTotal.Text), true);
        }

        private void btnRefrescar_Click(object sender, EventArgs e)
        {
            cargarConceptosProductos(false, true);
        }

        /// <summary>
        /// A click reloads the products of the clicked section. The only time it does not is when
        /// there is a single section and manual mode is off, since there is nothing else to switch
        /// to.
        /// </summary>
        private void dgvSecciones_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvSecciones.CurrentRow != null)
            {
                if (dgvSecciones.Rows.Count == 1 && chkAgregarSeccion.Checked == false)
                {
                    return;
                }
            }
            cargarConceptosProductos(true);
        }

        private void dgvSecciones_SelectionChanged(object sender, EventArgs e)
        {
            if (dgvSecciones.CurrentRow == null)
            {
                return;
            }
            // The serie and folio cells use the colTimbrado cell's back color as their selection
            // color, so selecting a row does not hide the color set on that cell.
            dgvSecciones.CurrentRow.Cells["colSerie"].Style.SelectionBackColor = dgvSecciones.CurrentRow.Cells["colTimbrado"].Style.BackColor;
            dgvSecciones.CurrentRow.Cells["colFolio"].Style.SelectionBackColor = dgvSecciones.CurrentRow.Cells["colTimbrado"].Style.BackColor;
        }

        /// <summary>
        /// Loads the chosen fiscal data without a client id and fills the receptor fields only when
        /// a record comes back.
        /// </summary>
        private void cboDatosFiscales_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cboDatosFiscales.SelectedValue != null)
            {
                long idDatosFiscales = long.Parse(cboDatosFiscales.SelectedValue.ToString());
                datosFiscales = clienteModelo.obtenerDatosFiscales(0, idDatosFiscales, true);
                if (datosFiscales != null)
                {
                    cargarDatosReceptor(datosFiscales);
                }
            }
        }

        /// <summary>
        /// Adds an empty manual section numbered after the last row, with its amount as the text
        /// "0.00" until products are assigned to it.
        /// </summary>
        private void btnAgregarSeccion_Click(object sender, EventArgs e)
        {
            dgvSecciones.Rows.Add(new object[] { 0, dgvSecciones.Rows.Count + 1, configuracion.serie, "", "0.00", 0, 0 });
        }

        /// <summary>
        /// Manual section mode makes the product grid editable, but only the quantity and price
        /// cells. Code, description and importe stay read-only, and importe is recalculated from
        /// the other two.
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
            // Per-cell ReadOnly is applied to rows already in the grid. Rows added later get only
            // the column and grid settings.
            foreach (DataGridViewRow row in dgvProductos.Rows)
            {
                row.Cells["colCantidad"].ReadOnly = !chkAgregarSeccion.Checked;
                row.Cells["colPrecio"].ReadOnly = !chkAgregarSeccion.Checked;
            }
        }

        private void dgvProductos_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Saves the value before editing in the cell's Tag so CellEndEdit can put it back if
            // the new entry is rejected.
            dgvProductos.CurrentCell.Tag = dgvProductos.CurrentCell.Value;
        }

        /// <summary>
        /// Validates an edited quantity or price, updates the row's importe, writes the grid back
        /// into the current section and recalculates totals. For free invoices it also rebuilds the
        /// originals and sections.
        /// </summary>
        private void dgvProductos_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            object valor = dgvProductos.CurrentCell.Value;
            if (valor != null)
            {
                double cantidad = 0;
                bool validated = double.TryParse(valor.ToString().Trim(), out cantidad);
                DataGridViewRow row = dgvProductos.CurrentRow;

                // A failed TryParse leaves cantidad at 0, so this test catches non-numeric text
                // and restores the saved value.
                if (!validated && cantidad == 0)
                {
                    dgvProductos.CurrentCell.Value = dgvProductos.CurrentCell.Tag;
                }
                else
                {
                    // Setting a quantity (column 2) to 0 removes the product from the grid
                    // entirely.
                    if (e.ColumnIndex == 2 && cantidad == 0)
                    {
                        dgvProductos.Rows.Remove(dgvProductos.CurrentRow);
                    }
                    // An edited price (column 4) is reformatted with "N" to match how prices are
                    // loaded.
                    if (e.ColumnIndex == 4)
                    {
                        dgvProductos.CurrentCell.Value = cantidad.ToString("N");
                    }
                    if (!(e.ColumnIndex == 2 && cantidad == 0))
                    {
                        // Recomputes the row's importe from the quantity, price and iva columns
                        // into column 6. It is skipped when the row was just removed.
                        Utils.cambiarImporte(dgvProductos.CurrentRow,
                            2,
                            4,
                            5,
                            6,
                            true);
                    }
                    // The current section's product list is rebuilt from the grid after every
                    // accepted edit, including removals.
                    agregarProductosSeccion();
                }
                // The grid total is written to txtTotal from importe column 6, with column 13
                // passed as the inclusion flag column.
                Utils.calcularTotales(
                    dgvProductos,
                    6,
                    null,
                    null,
                    txtTotal,
                    null,
                    13,
                    null
                );

                // In a free invoice the edited grid becomes the new set of originals, and the
                // sections are reloaded from the new total.
                if (tipoElemento == TipoElemento.FACTURALIBRE)
                {
                    procesarProductosLibre();
                    cargarSecciones(documento, double.Parse(txtTotal.Text), true);
                    txtCodigo.Focus();
                }
            }
            else
            {
                dgvProductos.CurrentCell.Value = dgvProductos.CurrentCell.Tag;
            }
        }
        /// <summary>
        /// Rebuilds productosOriginales from the current grid rows. Every listed cell must hold a
        /// parseable value, and a product is marked considerar "1" only when its price is above 0.
        /// </summary>
        private void procesarProductosLibre()
        {
            if (productosOriginales == null)
            {
                productosOriginales = new List<ProductoSeccionFactura>();
            }
            productosOriginales.Clear();
            foreach (DataGridViewRow row in dgvProductos.Rows)
            {
                productosOriginales.Add(new ProductoSeccionFactura()
                {
                    idProducto = long.Parse(row.Cells["colIdProducto"].Value.ToString()),
                    codigoInterno = row.Cells["colCodigo"].Value.ToString(),
                    cantidad = double.Parse(row.Cells["colCantidad"].Value.ToString()),
                    descripcion = row.Cells["colDescripcion"].Value.ToString(),
                    precio = double.Parse(row.Cells["colPrecio"].Value.ToString()),
                    iva = double.Parse(row.Cells["colIva"].Value.ToString()),
                    total = double.Parse(row.Cells["colImporte"].Value.ToString()),
                    productoReferencia = long.Parse(row.Cells["colIdProductoReferenciado"].Value.ToString()),
                    cantidadVenta = double.Parse(row.Cells["colCantidadVenta"].Value.ToString()),
                    consecutivoPromocion = int.Parse(row.Cells["colConsecutivoPromocion"].Value.ToString()),
                    idIncidenciaCliente = long.Parse(row.Cells["colIdIncidenciaCliente"].Value.ToString()),
                    considerar = double.Parse(row.Cells["colPrecio"].Value.ToString()) > 0 ? "1" : "0",
                    idRemisionTicket = 0
                });
            }
        }

        /// <summary>
        /// Replaces all products of the selected section with the grid rows that have a quantity
        /// above 0. It then sets the section's amount to the sum of their totals and updates the
        /// totals of all sections.
        /// </summary>
        private void agregarProductosSeccion()
        {
            if (productosSeccion != null
                && dgvSecciones.CurrentRow != null)
            {
                int numeroSeccionTmp = int.Parse(dgvSecciones.CurrentRow.Cells["colNumeroSeccion"].Value.ToString());
                // The old entries are removed first so that an edit replaces the section's
                // products instead of duplicating them.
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
                // The "0.00" fallback applies only when no section has any products. A section
                // that ends up empty while others have products gets a sum of 0.
                if (productosSeccion != null && productosSeccion.Count() > 0)
                {
                    dgvSecciones.CurrentRow.Cells["colMonto"].Value = productosSeccion
                        .Where(x => x.numeroSeccion == numeroSeccionTmp)
                        .Select(x => x.total)
                        .Sum();
                }
                else
                {
                    dgvSecciones.CurrentRow.Cells["colMonto"].Value = "0.00";
                }
                calcularTotalSecciones();
            }
        }

        /// <summary>
        /// The grid reuses its editing TextBox across cells, so the decimal-only filter is detached
        /// first and attached again only for quantity (2) and price (4). Without this, handlers
        /// would pile up or block letters in other columns.
        /// </summary>
        private void dgvProductos_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            e.Control.KeyPress -= new KeyPressEventHandler(Utils.soloNumerosDecimal);
            if (dgvProductos.CurrentCell.ColumnIndex == 2 ||
                dgvProductos.CurrentCell.ColumnIndex == 4)
            {
                TextBox textBox = e.Control as TextBox;
                if (textBox != null)
                {
                    textBox.KeyPress += new KeyPressEventHandler(Utils.soloNumerosDecimal);
                }
            }
        }

        /// <summary>
        /// Any key hides the previous message. Enter searches the typed code, or shows an error if
        /// the box is blank.
        /// </summary>
        private void txtCodigo_KeyDown(object sender, KeyEventArgs e)
        {
            Mensajes.mostrarOcultarMensaje(false, lblMensaje, "", Color.DarkRed);
            if (e.KeyCode == Keys.Return)
            {
                if (txtCodigo.Text.Trim().Length == 0)
                {
                    Mensajes.mostrarOcultarMensaje(true, lblMensaje, "Favor de especificar un código.", Color.DarkRed);
                }
                else buscarProducto(txtCodigo.Text, true);
            }
        }
    }
}
