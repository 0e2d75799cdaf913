/*
 * Lets the user add tickets or remissions to an invoice, keeps totals in step and splits the
 * invoice amount into sections. Pressing Enter on a consecutive number looks the item up, checks
 * it, and loads its concepts into dgvProductos, with dgvElementos listing the items already added.
 * calcularTotales sums the product rows and, while sections are not yet folioed or stamped, copies
 * that total into dgvSecciones; calcularTotalSecciones then rebuilds the seccionesFactura list
 * from that grid. With sectioning on, calcularSeccionar walks the product rows and groups them
 * into sections that stay at or under a limit, and hands rows above the limit to
 * procesarProductoParaSeccionar and procesarMontoMayorASeccion. Pending entries in
 * productosSeccion carry section number -1 until a section row is added, and then take the new row
 * count as their section number.
 */
using Common.Cache;
using Common.Contracts;
using Common.Entities;
using Common.Objetos;
using Common.Utils;
using Common.ValueObjects;
using Domain.Models;
using FontAwesome.Sharp;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Presentation.signalRemision;
using Presentation.CFDIService;


namespace Presentation.Formularios
{
    public partial class frmFacturacionContpaqiSignalR : Form, IOpenerRegresoProducto, IOpenerFacturas 
    {

        #region --Eventos

        /// <summary>
        /// Runs only on Enter and only when the trimmed text parses as an int; the parsed value is
        /// also left in the validacionConsecutivo field. Adding is refused while sectioning is
        /// checked, when there is more than one section, or when the single section is stamped. The
        /// identifier passed on is the picker date formatted as yyMMdd and read as a six-digit
        /// integer. idElemento is 0 so the lookup goes by identifier and consecutive, buscando is
        /// true so the already-stamped check runs, and esPrincipal is false.
        /// </summary>
        private void txtConsecutivoElemento_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                if (int.TryParse(txtConsecutivoElemento.Text.Trim(), out validacionConsecutivo))
                {
                    if (chkSeccionar.Checked)
                    {
                        Mensajes.alert("No se pueden agregar elementos.\nFavor de desactivar la opción \"Seccionar\".", encabezadoEmpresa);
                        return;
                    }

                    if (dgvSecciones.Rows.Count > 1)
                    {
                        Mensajes.alert("No se pueden agregar elementos al tener mas de una sección.", encabezadoEmpresa);
                        return;
                    }

                    // colTimbrado holds "1" for a stamped section and "0" otherwise; this is the
                    // same test eliminarFila uses before removing elements.
                    if (dgvSecciones.Rows.Count == 1 && dgvSecciones.Rows[0].Cells["colTimbrado"].Value.ToString().Equals("1"))
                    {
                        Mensajes.alert("El documento ya esta timbrado, no se pueden agregar mas elementos.", encabezadoEmpresa);
                        return;
                    }

                    buscarElemento((TipoElemento)cboElemento.SelectedItem, int.Parse(txtFechaElemento.Value.ToString("yyMMdd")), int.Parse(txtConsecutivoElemento.Text), 0, true, false);
                }
            }
        }

        /// <summary>
        /// Sends the lookup to buscarTicket or buscarRemision. A LIBRE type follows whatever
        /// cboElementoFacturar currently selects, and if that combo has no value a LIBRE request
        /// matches neither branch. The form's esLibre field, not a parameter, decides whether the
        /// ticket duplicate check is skipped. The sections panel is then re-gated on the grand
        /// total, whether or not the lookup succeeded.
        /// </summary>
        void buscarElemento(TipoElemento tipoElemento, int identificador, int consecutivo, long idElemento = 0, bool buscando = false, bool esPrincipal = true)
        {
            if (tipoElemento == TipoElemento.TICKET || (cboElementoFacturar.SelectedValue != null && ((TipoElemento)cboElementoFacturar.SelectedValue == TipoElemento.TICKET) && tipoElemento == TipoElemento.LIBRE))
            {
                buscarTicket(identificador, consecutivo, idElemento, buscando, esPrincipal, esLibre);
            }
            else if (tipoElemento == TipoElemento.REMISION || (cboElementoFacturar.SelectedValue != null && ((TipoElemento)cboElementoFacturar.SelectedValue == TipoElemento.REMISION) && tipoElemento == TipoElemento.LIBRE))
            {
                buscarRemision(consecutivo, idElemento, buscando, esPrincipal, esLibre);
            }

            // The panel stays disabled below 2000. At or above it, the panel is enabled only when
            // validarProcesamiento returns false.
            panelSecciones.Enabled = false;
            // txtTotal holds text in "N" format with group separators, for example "2,500.00".
            // double.Parse accepts thousands separators by default, so this reads as 2500 and
            // passes the threshold.
            if (double.Parse(txtTotal.Text) >= 2000)
            {
                if (validarProcesamiento())
                {
                    panelSecciones.Enabled = false;
                }
                else
                {
                    panelSecciones.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Recomputes the grand total from column 6 of every product row. When the form is not
        /// refreshing, it pushes that total into whichever section row is still editable. With no
        /// product rows the total is 0. vieneDeRefrescar skips the section update in the LIBRE case
        /// only.
        /// </summary>
        void calcularTotales(bool vieneDeRefrescar = false)
        {
            var total = 0d;
            foreach (DataGridViewRow fila in dgvProductos.Rows)
            {
                total += double.Parse(fila.Cells[6].Value.ToString());
            }
            // "N" uses the current culture with two decimals; every later reading of txtTotal
            // depends on double.Parse using the same culture.
            txtTotal.Text = total.ToString("N");

            if (tipoElemento == TipoElemento.LIBRE && !vieneDeRefrescar)
            {
                // In the LIBRE case the selected section gets the total when its folio is blank.
                // Otherwise the first row is updated only if its folio is blank, or if it is the
                // sole row with a folio but not yet stamped.
                if (dgvSecciones.CurrentRow != null && dgvSecciones.CurrentRow.Cells["colFolio"].Value.ToString().Trim().Length == 0)
                {
                    dgvSecciones.CurrentRow.Cells["colMonto"].Value = double.Parse(txtTotal.Text);
                }
                else
                {
                    if ((dgvSecciones.Rows.Count > 0 && dgvSecciones.Rows[0].Cells["colFolio"].Value.ToString().Trim().Length == 0) || ((dgvSecciones.Rows.Count == 1 && dgvSecciones.Rows[0].Cells["colFolio"].Value.ToString().Trim().Length > 0) && dgvSecciones.Rows[0].Cells["colTimbrado"].Value.ToString().Equals("0")))
                    {
                        // This stores the formatted text rather than a number;
                        // calcularTotalSecciones turns whatever the cell holds back into a string
                        // before parsing it.
                        dgvSecciones.Rows[0].Cells["colMonto"].Value = txtTotal.Text;
                    }
                }
                calcularTotalSecciones();
            }
            else if (tipoElemento != TipoElemento.LIBRE && dgvSecciones.Rows.Count == 1)
            {
                // For non-LIBRE documents the sole section is overwritten only while it has
                // neither a folio nor a stamp, so a section already sent keeps its amount.
                if (dgvSecciones.Rows[0].Cells["colFolio"].Value.ToString().Trim().Length == 0 && dgvSecciones.Rows[0].Cells["colTimbrado"].Value.ToString().Equals("0"))
                {
                    dgvSecciones.Rows[0].Cells["colMonto"].Value = double.Parse(txtTotal.Text);
                    calcularTotalSecciones();
                }
            }
            // The label shows the number of product rows, not the sum of their quantities.
            lblNumeroProductos.Text = dgvProductos.Rows.Count.ToString();
        }

        private void txtConsecutivoElemento_KeyPress(object sender, KeyPressEventArgs e)
        {
            Utils.soloNumeros(sender, e);
        }

        /// <summary>
        /// Builds a search key from the date identifier, consecutive, current branch and optional
        /// id, and replaces the ticket field with the lookup result, which is null when nothing
        /// matched. Checks run in order: already in dgvElementos (skipped when agregandoLibre),
        /// already stamped under another folio (only when buscando), paid, then payment date. Only
        /// when every check passes are the concepts loaded and the input cleared and refocused.
        /// </summary>
        void buscarTicket(int identificador, int consecutivo, long idTicket, bool buscando = false, bool esPrincipal = true, bool agregandoLibre = false)
        {
            ticket = new Ticket();
            ticket.identificador = identificador;
            ticket.consecutivo = consecutivo;
            ticket.idSucursal = UsuarioLoginCache.sucursalActual.idSucursal;
            ticket.idTicket = idTicket;
            ticket = ticketModelo.buscarTicket(ticket);

            if (ticket != null)
            {
                if (!agregandoLibre)
                {
                    if (validarElementoAgregado(ticket.idTicket))
                    {
                        Mensajes.alert("El ticket especificado ya ha sido agregado.", encabezadoEmpresa);
                        return;
                    }
                }
                
                if (buscando)
                {
                    // Returns the existing invoice record when the ticket already belongs to a
                    // stamped document; its folio is shown so the user can find it.
                    elementoFacturaDTO = cFDIComprobanteModelo.validarElementoExistenteTimbrado(ticket.idTicket, TipoElemento.TICKET);
                    if (elementoFacturaDTO != null)
                    {
                        Mensajes.alert(string.Format("El ticket especificado ya ha sido procesado en el folio {0}.", elementoFacturaDTO.folio), encabezadoEmpresa);
                        return;
                    }
                }

                if (!ticket.pagado)
                {
                    Mensajes.alert("El ticket debe de estar pagado para agregarse.", encabezadoEmpresa);
                }
                else
                {
                    // The payment date check is skipped once the current document is stamped, so
                    // items loaded for a stamped document are not re-validated. A false result
                    // returns silently, so validaFechaPago is expected to show its own message.
                    if (documento == null || (documento != null && !documento.timbrado))
                    {
                        if (!validaFechaPago(ticket.pagado, ticket.fechaCreacion))
                        {
                            return;
                        }
                    }

                    cargarConceptos(ticket, esPrincipal, agregandoLibre);
                    txtConsecutivoElemento.Text = "";
                    txtConsecutivoElemento.Focus();
                }
            }
            else
            {
                Mensajes.alert("El ticket para la fecha especificada no se encontró, favor de validar.", encabezadoEmpresa);
                txtConsecutivoElemento.Focus();
            }
        }

        /// <summary>
        /// Linear scan of column 0 of dgvElementos, which holds each element's id. It returns at
        /// the first match and returns false for an empty grid. A cell that is not a valid long
        /// makes long.Parse throw.
        /// </summary>
        bool validarElementoAgregado(long idElemento)
        {
            var encontro = false;
            foreach (DataGridViewRow fila in dgvElementos.Rows)
            {
                if (long.Parse(fila.Cells[0].Value.ToString()) == idElemento)
                {
                    encontro = true;
                    break;
                }
            }

            return encontro;
        }

        /// <summary>
        /// Same flow as buscarTicket, but the search key is only the consecutive and id, with no
        /// date identifier or branch. The duplicate check runs even when agregandoLibre is true. A
        /// new RemisionModelo and RemisionDTO are created on every call, and the remision field is
        /// overwritten with the result, including null.
        /// </summary>
        void buscarRemision(int consecutivo, long idElemento = 0, bool buscando = false, bool esPrincipal = true, bool agregandoLibre = false)
        {
            remisionModelo = new RemisionModelo();
            remisionDTO = new RemisionDTO();
            remisionDTO.consecutivo = consecutivo;
            remisionDTO.idRemision = idElemento;
            remision = remisionModelo.buscar(remisionDTO);

            if (remision != null)
            {
                if (validarElementoAgregado(remision.idRemision))
                {
                    Mensajes.alert("La remisión especificada ya ha sido agregada.", encabezadoEmpresa);
                    return;
                }

                if (buscando)
                {
                    elementoFacturaDTO = cFDIComprobanteModelo.validarElementoExistenteTimbrado(remision.idRemision, TipoElemento.REMISION);
                    if (elementoFacturaDTO != null)
                    {
                        Mensajes.alert(string.Format("La remisión especificada ya ha sido procesada en el folio {0}.", elementoFacturaDTO.folio), encabezadoEmpresa);
                        return;
                    }
                }

                if (!remision.pagado)
                {
                    Mensajes.alert("La remisión debe de estar pagada para agregarse.", encabezadoEmpresa);
                }
                else
                {
                    if (documento == null || (documento != null && !documento.timbrado))
                    {
                        if (!validaFechaPago(remision.pagado, remision.fechaCreacion))
                        {
                            return;
                        }
                    }

                    cargarConceptos(remision, esPrincipal, agregandoLibre);
                    txtConsecutivoElemento.Text = "";
                    txtConsecutivoElemento.Focus();
                }
            }
            else
            {
                Mensajes.alert("La remisión especificada no se encontró, favor de validar.", encabezadoEmpresa);
                txtConsecutivoElemento.Focus();
            }
        }

        /// <summary>
        /// A click in column index 8 opens the payment form for the clicked element, and any other
        /// column highlights that element's products. A non-positive id skips the payment form but
        /// still resets the cursor.
        /// </summary>
        private void dgvElementos_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvElementos.Rows.Count > 0 && dgvElementos.CurrentRow != null && e.ColumnIndex == 8)
            {
                Cursor.Current = Cursors.WaitCursor;
                long idElemento = long.Parse(dgvElementos.CurrentRow.Cells["colIdElemento"].Value.ToString());
                TipoElemento tipoElemento = Utils.ParseEnum<TipoElemento>(dgvElementos.CurrentRow.Cells["coltipoElemento"].Value.ToString());

                if (idElemento > 0)
                {
                    var frmPagar = new frmPagar();
                    switch (tipoElemento)
                    {
                        case TipoElemento.REMISION:
                            var rem = new Remision() { idRemision = idElemento };
                            // When the form was opened from a shipment, the shipment's own
                            // remission object is paid instead of a stub that carries only the id.
                            if (vieneDeEnvio && envio != null)
                            {
                                rem = envio.remision;
                            }

                            // The remission returned by the payment form replaces the remision
                            // field, so later code sees its updated state.
                            remision = frmPagar.pagar(rem, envio, this);
                            break;
                        case TipoElemento.TICKET:
                            var resultado = frmPagar.pagar(new Common.Entities.Ticket() { idTicket = idElemento }, this);
                            break;
                    }
                }
                Cursor.Current = Cursors.Default;

            }
            else
            {
                procesarFilaProductosElementos();
            }
        }

        /// <summary>
        /// Colours the quantity and description cells of every product whose idElemento matches the
        /// selected element, and resets all other rows to the default style first so an earlier
        /// highlight is cleared. It does nothing with one element or fewer, because then every
        /// product belongs to that element.
        /// </summary>
        void procesarFilaProductosElementos()
        {
            Cursor.Current = Cursors.WaitCursor;
            if (dgvElementos.Rows.Count > 1 && dgvElementos.CurrentRow != null)
            {

                dgvProductos.ClearSelection();
                var idElemento = dgvElementos.CurrentRow.Cells["colIdElemento"].Value.ToString();
                foreach (DataGridViewRow fila in dgvProductos.Rows)
                {
                    fila.Cells["colCantidad"].Style.BackColor = dataGridViewCellStyleDefault.BackColor;
                    fila.Cells["colDescripcion"].Style.BackColor = dataGridViewCellStyleDefault.BackColor;
                    if (idElemento.Equals(fila.Cells["idElemento"].Value.ToString()))
                    {
                        fila.Cells["colCantidad"].Style.BackColor = Color.Peru;
                        fila.Cells["colDescripcion"].Style.BackColor = Color.Peru;
                    }
                }
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Clears the selection on leaving the grid so a stale selection does not stay visible next
        /// to the Peru highlight.
        /// </summary>
        private void dgvProductos_Leave(object sender, EventArgs e)
        {
            dgvProductos.ClearSelection();
        }

        private void dgvElementos_KeyDown(object sender, KeyEventArgs e)
        {
            if (dgvElementos.CurrentRow != null)
            {
                // Only rows with colEsPrincipal equal to "0" can be deleted, so the element the
                // document was opened with stays in place.
                if (e.KeyData == Keys.Delete && dgvElementos.CurrentRow.Cells["colEsPrincipal"].Value.ToString().Equals("0"))
                {
                    eliminarFila(dgvElementos.CurrentRow);
                }
            }
        }

        /// <summary>
        /// Removes an element and all of its products, under the same guards as adding: one section
        /// at most and not stamped. Column 14 of dgvProductos holds the owning element id, which is
        /// compared as a string against column 0 of the element row.
        /// </summary>
        void eliminarFila(DataGridViewRow currentRow)
        {
            if (dgvSecciones.Rows.Count > 1)
            {
                Mensajes.alert("No se pueden eliminar elementos al tener mas de una sección.", encabezadoEmpresa);
                return;
            }

            if (dgvSecciones.Rows.Count == 1 && dgvSecciones.Rows[0].Cells["colTimbrado"].Value.ToString().Equals("1"))
            {
                Mensajes.alert("El documento ya esta timbrado, no se pueden eliminar los elementos.", encabezadoEmpresa);
                return;
            }

            // Matches are collected first and removed afterwards, because removing rows from
            // dgvProductos.Rows inside the foreach over that collection would change it while it
            // is being enumerated.
            var filasAEliminar = new List<DataGridViewRow>();

            foreach (DataGridViewRow fila in dgvProductos.Rows)
            {
                if (currentRow.Cells[0].Value.ToString().Equals(fila.Cells[14].Value.ToString()))
                {
                    filasAEliminar.Add(fila);
                }
            }

            foreach (DataGridViewRow item in filasAEliminar)
            {
                dgvProductos.Rows.Remove(item);
            }

            dgvElementos.Rows.Remove(currentRow);

            // productosOriginales entries are purged by idRemisionTicket only when at least one
            // product row was actually removed.
            if (filasAEliminar.Count() > 0)
            {
                productosOriginales.RemoveAll(x => x.idRemisionTicket == long.Parse(currentRow.Cells[0].Value.ToString()));
            }

            // Recalculating after the removal keeps txtTotal and the editable section amount in
            // line with the remaining products before the panel gate reads txtTotal.
            calcularTotales();

            panelSecciones.Enabled = false;
            if (double.Parse(txtTotal.Text) >= 2000)
            {
                // At or above 2000 the panel is enabled only while at most one element remains.
                // This gate differs from the validarProcesamiento gate used in buscarElemento.
                panelSecciones.Enabled = dgvElementos.Rows.Count <= 1;
            }
        }

        private void btnProgramar_Click(object sender, EventArgs e)
        {
            // validaciones must pass and the user must confirm before anything runs. Controls are
            // disabled for the duration of programarContpaqi and re-enabled afterwards.
            if (!validaciones())
            {
                return;
            }

            if (MessageBox.Show("Confirma que desea programar el cfdi con la información proporcionada.", encabezadoEmpresa, MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            habilitarDeshabilitar(false);
            programarContpaqi();
            habilitarDeshabilitar(true);
            Cursor.Current = Cursors.Default;
        }

        private void programarContpaqi()
        {
        }

        private void btnCalcularSecciones_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Rebuilds seccionesFactura from scratch from every row of dgvSecciones, so the list
        /// always mirrors the grid after a call. Each section picks its products from
        /// productosSeccion by numeroSeccion, so entries still at -1 belong to none. Example:
        /// amounts 1999 and 501 give a total of "2,500.00" in N2 format and a count of 2.
        /// </summary>
        void calcularTotalSecciones()
        {
            seccionesFactura.Clear();
            var total = 0d;
            foreach (DataGridViewRow fila in dgvSecciones.Rows)
            {
                // A "$" is stripped for the total only; the monto field below parses the raw cell
                // text.
                total += double.Parse(fila.Cells["colMonto"].Value.ToString().Replace("$", "").Trim());
                seccionesFactura.Add(new SeccionFactura()
                {
                    idSeccionFactura = long.Parse(fila.Cells["colIdSeccionFactura"].Value.ToString()),
                    numeroSeccion = int.Parse(fila.Cells["colNumeroSeccion"].Value.ToString()),
                    serie = fila.Cells["colSerie"].Value.ToString(),
                    folio = fila.Cells["colFolio"].Value.ToString(),
                    monto = double.Parse(fila.Cells["colMonto"].Value.ToString()),
                    timbrado = int.Parse(fila.Cells["colTimbrado"].Value.ToString()),
                    idDocumentoContpaq = long.Parse(fila.Cells["colIdDocumentoContpaq"].Value.ToString()),
                    productos = productosSeccion.Where(x => x.numeroSeccion == int.Parse(fila.Cells["colNumeroSeccion"].Value.ToString())).ToList()
                });
            }

            txtTotalSecciones.Text = total.ToString("N2");
            lblNumeroSecciones.Text = dgvSecciones.Rows.Count.ToString();
        }

        /// <summary>
        /// Clears all sections and section products, then rebuilds them with calcularSeccionar. The
        /// working limit is the entered amount minus 1, so entering 2000 gives 1999 and every
        /// section amount stays strictly below the typed value. Refresh and the omit-errors option
        /// become available only when more than one section results.
        /// </summary>
        void seccionarCfdis()
        {
            var total = double.Parse(txtTotal.Text.Trim());
            var montoSeccionar = double.Parse(txtMontoSeccionar.Text.Trim()) - 1;
            var seccionesExactas = (int)(total / montoSeccionar);
            var seccionesMenores = total % montoSeccionar;
            var seccionSeleccionada = 1;
            var cantidadProductos = dgvProductos.Rows.Count;

            if (seccionesMenores > 0)
            {
                seccionesExactas++;
            }

            dgvSecciones.Rows.Clear();
            productosSeccion.Clear();

            calcularSeccionar(total, montoSeccionar);

            btnRefrescar.Enabled = dgvSecciones.Rows.Count > 1;
            chkOmitirMensajesError.Enabled = dgvSecciones.Rows.Count > 1;
        }

        /// <summary>
        /// Greedy packing of product rows into sections. A row whose amount alone exceeds the limit
        /// is split by procesarProductoParaSeccionar into sections of its own, and its amount is
        /// then zeroed here so it adds nothing more. Any other row joins the running section, or
        /// closes it first when it would not fit. Example with limit 1999 and rows of 1500, 800 and
        /// 300: 1500 starts the running amount, 800 would make 2300 so section 1 closes at 1500,
        /// then 800 + 300 = 1100 is closed as section 2 at the last row.
        /// </summary>
        void calcularSeccionar(double total, double montoSeccionar)
        {
            var codigoInterno = "";
            var cantidad = 0d;
            var cantidadVenta = 0d;
            var precio = 0d;
            var idProducto = 0L;
            var idProductoReferencia = 0L;
            var importe = 0d;
            var cantidadProductos = 0d;
            var cantidadProductosSeccion = 0d;
            var sumaImporteGlobal = 0d;
            var importeSeccion = 0d;
            var seccionSeleccionada = 1;
            var validarSiguiente = false;
            var descripcion = "";
            var idElementoProducto = 0L;
            DataGridViewRow ultimaFilaProducto = null;
            foreach (DataGridViewRow fila in dgvProductos.Rows)
            {
                idProducto = long.Parse(fila.Cells["colIdProducto"].Value.ToString());
                idProductoReferencia = long.Parse(fila.Cells["colIdProductoReferenciado"].Value.ToString());
                codigoInterno = fila.Cells["colCodigo"].Value.ToString();
                descripcion = fila.Cells["colDescripcion"].Value.ToString();
                cantidad = double.Parse(fila.Cells["colCantidad"].Value.ToString());
                precio = double.Parse(fila.Cells["colPrecio"].Value.ToString());
                importe = double.Parse(fila.Cells["colImporte"].Value.ToString());
                cantidadVenta = double.Parse(fila.Cells["colCantidadVenta"].Value.ToString());
                // The idElemento column links each product to the ticket or remission it came
                // from, and it is copied into idRemisionTicket on every section product.
                idElementoProducto = long.Parse(fila.Cells["idElemento"].Value.ToString());

                cantidadProductos += cantidad;

                if (ultimaFilaProducto == null)
                {
                    ultimaFilaProducto = fila;
                }

                if (importe > montoSeccionar)
                {
                    procesarProductoParaSeccionar(fila, montoSeccionar);
                    ultimaFilaProducto = null;
                    importe = 0;
                }
                ultimaFilaProducto = fila;

                // When this is true the running amount is always positive, because a row that
                // reaches this point on its own is at or under the limit.
                if (importeSeccion + importe > montoSeccionar)
                {
                    // Values are positional in the grid's column order: id 0, the next section
                    // number, the configured serie, a blank folio, the amount, and zeros. The
                    // blank folio and zero stamp let calcularTotales treat the section as still
                    // editable.
                    dgvSecciones.Rows.Add(0, dgvSecciones.Rows.Count + 1, configuracion.serie, "", importeSeccion, 0, 0, 0);

                    var productosSinSeccion = productosSeccion.Where(x => x.numeroSeccion == -1).ToList();
                    if (productosSinSeccion != null && productosSinSeccion.Count() > 0)
                    {
                        // Right after the Add, Rows.Count equals the number of the section just
                        // created, so every pending -1 product is assigned to it. The current row
                        // is added afterwards with -1, so it opens the next section.
                        productosSinSeccion.ForEach(x => x.numeroSeccion = dgvSecciones.Rows.Count);
                    }
                    seccionSeleccionada++;
                    importeSeccion = importe;
                    productosSeccion.Add(new ProductoSeccionFactura()
                    {
                        idSeccionFactura = -1,
                        numeroSeccion = -1,
                        idProducto = idProducto,
                        codigoInterno = codigoInterno,
                        cantidad = cantidad,
                        descripcion = descripcion,
                        precio = precio,
                        iva = 0,
                        total = importe,
                        productoReferencia = idProductoReferencia,
                        cantidadVenta = cantidadVenta,
                        consecutivoPromocion = 0,
                        idIncidenciaCliente = 0,
                        idRemisionTicket = idElementoProducto
                    });
                }
                else
                {
                    // A split row reaches here with importe 0 and is skipped, because
                    // procesarProductoParaSeccionar already recorded its products and sections.
                    if (importe > 0)
                    {
                        if (importe > montoSeccionar)
                        {

                        }
                        else
                        {
                            productosSeccion.Add(new ProductoSeccionFactura()
                            {
                                idSeccionFactura = -1,
                                numeroSeccion = -1,
                                idProducto = idProducto,
                                codigoInterno = codigoInterno,
                                cantidad = cantidad,
                                descripcion = descripcion,
                                precio = precio,
                                iva = 0,
                                total = importe,
                                productoReferencia = idProductoReferencia,
                                cantidadVenta = cantidadVenta,
                                consecutivoPromocion = 0,
                                idIncidenciaCliente = 0,
                                idRemisionTicket = idElementoProducto
                            });
                            importeSeccion += importe;
                        }
                    }
                }

                // fila.Index identifies the last product row, where whatever amount is still
                // running is closed as a final section.
                validarSiguiente = dgvProductos.Rows.Count - 1 == fila.Index;
                if (validarSiguiente && importeSeccion > 0)
                {
                    if (importeSeccion > montoSeccionar)
                    {

                    }
                    else
                    {
                        dgvSecciones.Rows.Add(0, dgvSecciones.Rows.Count + 1, configuracion.serie, "", importeSeccion, 0, 0, 0);
                        var productosSinSeccion = productosSeccion.Where(x => x.numeroSeccion == -1).ToList();
                        if (productosSinSeccion != null && productosSinSeccion.Count() > 0)
                        {
                            productosSinSeccion.ForEach(x => x.numeroSeccion = dgvSecciones.Rows.Count);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Splits one product row whose amount exceeds the limit into one or more sections that are
        /// added directly, bypassing the -1 pending scheme. The products created here carry their
        /// section number at once. Quantities above 1 are packed unit by unit. Otherwise the amount
        /// is cut into limit-sized generic lines.
        /// </summary>
        void procesarProductoParaSeccionar(DataGridViewRow fila, double montoSeccionar)
        {
            var procesoCantidad = false;
            var procesoMonto = false;
            var cantidad = double.Parse(fila.Cells["colCantidad"].Value.ToString());
            var decimales = 0d;
            var cantidadVenta = double.Parse(fila.Cells["colCantidadVenta"].Value.ToString());
            var precio = double.Parse(fila.Cells["colPrecio"].Value.ToString());
            var importe = double.Parse(fila.Cells["colImporte"].Value.ToString());
            var idProducto = long.Parse(fila.Cells["colIdProducto"].Value.ToString());
            var idProductoReferencia = long.Parse(fila.Cells["colIdProductoReferenciado"].Value.ToString());
            var codigoInterno = fila.Cells["colCodigo"].Value.ToString();
            var descripcion = fila.Cells["colDescripcion"].Value.ToString();
            var idElementoProducto = long.Parse(fila.Cells["idElemento"].Value.ToString());
            var cantidadProductosSeccion = 0d;
            var cantidadProductos = 0d;
            var sumaImporteGlobal = 0d;
            var importeSeccion = 0d;

            var seccionesExactas = (int)(importe / montoSeccionar);
            var seccionesMenores = importe % montoSeccionar;

            // A quantity like "3.5" is split into whole units (3) and a fraction (0.5). For "0.5"
            // the whole part is 0 and is ignored, so cantidad stays 0.5 and goes to the else
            // branch.
            if (fila.Cells["colCantidad"].Value.ToString().Trim().Contains("."))
            {
                var valor = 0d;
                var valores = fila.Cells["colCantidad"].Value.ToString().Trim().Split('.');
                if (valores.Length == 2)
                {
                    if (double.TryParse(valores[0], out valor))
                    {
                        if (valor > 0)
                        {
                            cantidad = valor;
                        }
                    }

                    if (double.TryParse("0." + valores[1], out valor))
                    {
                        if (valor > 0)
                        {
                            decimales = valor;
                        }
                    }
                }
            }

            // Example with limit 1999, 5 units at 700: two units make 1400 and a third would make
            // 2100, so a section of 1400 with quantity 2 is closed. The same happens again, and
            // the fifth unit is closed as a final section of 700 with quantity 1.
            if (cantidad > 1)
            {
                cantidadProductosSeccion = 0;
                var iguales = 1;
                while (iguales <= cantidad)
                {
                    cantidadProductosSeccion++;
                    // A single unit above the limit is cut up on its own by
                    // procesarMontoMayorASeccion and does not join the running section.
                    if (precio > montoSeccionar)
                    {
                        procesarMontoMayorASeccion(fila, montoSeccionar);
                        cantidadProductos = cantidad;
                        cantidadProductosSeccion = 1;
                    }
                    else
                    {
                        if (importeSeccion + precio > montoSeccionar)
                        {
                            cantidadProductosSeccion--;
                            dgvSecciones.Rows.Add(0, dgvSecciones.Rows.Count + 1, configuracion.serie, "", importeSeccion, 0, 0, 0);
                            productosSeccion.Add(new ProductoSeccionFactura()
                            {
                                idSeccionFactura = dgvSecciones.Rows.Count,
                                numeroSeccion = dgvSecciones.Rows.Count,
                                idProducto = idProducto,
                                codigoInterno = codigoInterno,
                                cantidad = cantidadProductosSeccion,
                                descripcion = descripcion,
                                precio = precio,
                                iva = 0,
                                total = importeSeccion,
                                productoReferencia = idProductoReferencia,
                                cantidadVenta = cantidadVenta,
                                consecutivoPromocion = 0,
                                idIncidenciaCliente = 0,
                                idRemisionTicket = idElementoProducto
                            });
                            importeSeccion = precio;
                            cantidadProductos = cantidad;
                            cantidadProductosSeccion = 1;
                        }
                        else
                        {
                            importeSeccion += precio;
                            cantidadProductos += cantidad;
                        }
                        // procesoMonto is true only when the last unit goes through this branch,
                        // which triggers the closing section below.
                        procesoMonto = (iguales == cantidad);
                    }
                    iguales++;
                }

                if (procesoMonto && importeSeccion > 0)
                {
                    if (importeSeccion > montoSeccionar)
                    {

                    }
                    else
                    {
                        dgvSecciones.Rows.Add(0, dgvSecciones.Rows.Count + 1, configuracion.serie, "", importeSeccion, 0, 0, 0);
                        productosSeccion.Add(new ProductoSeccionFactura()
                        {
                            idSeccionFactura = dgvSecciones.Rows.Count,
                            numeroSeccion = dgvSecciones.Rows.Count,
                            idProducto = idProducto,
                            codigoInterno = codigoInterno,
                            cantidad = cantidadProductosSeccion,
                            descripcion = descripcion,
                            precio = precio,
                            iva = 0,
                            total = importeSeccion,
                            productoReferencia = idProductoReferencia,
                            cantidadVenta = cantidadVenta,
                            consecutivoPromocion = 0,
                            idIncidenciaCliente = 0,
                            idRemisionTicket = idElementoProducto
                        });
                        cantidadProductosSeccion = 0;
                    }
                }
            }
            else
            {
                // Marking the quantity as processed here keeps the fractional block below from
                // running a second time for a row handled by whole amount.
                procesoCantidad = true;
                // Example: amount 4500 with limit 1999 gives 2 sections of 1999 and a remainder
                // section of 502. Each is a generic line with code "001", quantity 1 and the fixed
                // product id, tied to the source element through idRemisionTicket.
                for (int i = 1; i <= seccionesExactas; i++)// Se agregan las evaluaciones por precio
                {
                    dgvSecciones.Rows.Add(0, dgvSecciones.Rows.Count + 1, configuracion.serie, "", montoSeccionar, 0, 0, 0);
                    productosSeccion.Add(new ProductoSeccionFactura()
                    {
                        idSeccionFactura = dgvSecciones.Rows.Count,
                        numeroSeccion = dgvSecciones.Rows.Count,
                        idProducto = 202018020514103786,
                        codigoInterno = "001",
                        cantidad = 1,
                        descripcion = "VENTAS VARIAS DE FERRETERIA Y MATERIALES",
                        precio = montoSeccionar,
                        iva = 0,
                        total = montoSeccionar,
                        productoReferencia = 202018020514103786,
                        cantidadVenta = 1,
                        consecutivoPromocion = 0,
                        idIncidenciaCliente = 0,
                        idRemisionTicket = idElementoProducto
                    });
                }

                if (seccionesMenores > 0)
                {
                    dgvSecciones.Rows.Add(0, dgvSecciones.Rows.Count + 1, configuracion.serie, "", seccionesMenores, 0, 0, 0);
                    productosSeccion.Add(new ProductoSeccionFactura()
                    {
                        idSeccionFactura = dgvSecciones.Rows.Count,
                        numeroSeccion = dgvSecciones.Rows.Count,
                        idProducto = 202018020514103786,
                        codigoInterno = "001",
                        cantidad = 1,
                        descripcion = "VENTAS VARIAS DE FERRETERIA Y MATERIALES",
                        precio = seccionesMenores,
                        iva = 0,
                        total = seccionesMenores,
                        productoReferencia = 202018020514103786,
                        cantidadVenta = 1,
                        consecutivoPromocion = 0,
                        idIncidenciaCliente = 0,
                        idRemisionTicket = idElementoProducto
                    });
                }
            }

            // Runs only after the unit-by-unit path. The fraction is priced as precio times
            // decimales, so 0.5 of a 700 price gives 350. That amount becomes one section with the
            // real product and the fractional quantity, or is cut into generic limit-sized lines
            // when it exceeds the limit.
            if (decimales > 0 && !procesoCantidad)
            {
                importe = precio * decimales;

                if (importe > montoSeccionar)
                {
                    seccionesExactas = (int)(importe / montoSeccionar);
                    seccionesMenores = importe % montoSeccionar;

                    for (int i = 1; i <= seccionesExactas; i++)// Se agregan las evaluaciones por precio
                    {
                        dgvSecciones.Rows.Add(0, dgvSecciones.Rows.Count + 1, configuracion.serie, "", montoSeccionar, 0, 0, 0);
                        productosSeccion.Add(new ProductoSeccionFactura()
                        {
                            idSeccionFactura = dgvSecciones.Rows.Count,
                            numeroSeccion = dgvSecciones.Rows.Count,
                            idProducto = 202018020514103786,
                            codigoInterno = "001",
                            cantidad = 1,
                            descripcion = "VENTAS VARIAS DE FERRETERIA Y MATERIALES",
                            precio = montoSeccionar,
                            iva = 0,
                            total = montoSeccionar,
                            productoReferencia = 202018020514103786,
                            cantidadVenta = 1,
                            consecutivoPromocion = 0,
                            idIncidenciaCliente = 0,
                            idRemisionTicket = idElementoProducto
                        });
                    }

                    if (seccionesMenores > 0)
                    {
                        dgvSecciones.Rows.Add(0, dgvSecciones.Rows.Count + 1, configuracion.serie, "", seccionesMenores, 0, 0, 0);
                        productosSeccion.Add(new ProductoSeccionFactura()
                        {
                            idSeccionFactura = dgvSecciones.Rows.Count,
                            numeroSeccion = dgvSecciones.Rows.Count,
                            idProducto = 202018020514103786,
                            codigoInterno = "001",
                            cantidad = 1,
                            descripcion = "VENTAS VARIAS DE FERRETERIA Y MATERIALES",
                            precio = seccionesMenores,
                            iva = 0,
                            total = seccionesMenores,
                            productoReferencia = 202018020514103786,
                            cantidadVenta = 1,
                            consecutivoPromocion = 0,
                            idIncidenciaCliente = 0,
                            idRemisionTicket = idElementoProducto
                        });
                    }
                }
                else
                {
                    dgvSecciones.Rows.Add(0, dgvSecciones.Rows.Count + 1, configuracion.serie, "", importe, 0, 0, 0);
                    productosSeccion.Add(new ProductoSeccionFactura()
                    {
                        idSeccionFactura = dgvSecciones.Rows.Count,
                        numeroSeccion = dgvSecciones.Rows.Count,
                        idProducto = idProducto,
                        codigoInterno = codigoInterno,
                        cantidad = decimales,
                        descripcion = descripcion,
                        precio = precio,
                        iva = 0,
                        total = importe,
                        productoReferencia = idProductoReferencia,
                        cantidadVenta = cantidadVenta,
                        consecutivoPromocion = 0,
                        idIncidenciaCliente = 0,
                        idRemisionTicket = idElementoProducto
                    });
                }
            }
        }

        /// <summary>
        /// Cuts the price of a single unit into floor(price / limit) sections at the limit plus one
        /// remainder section. For example, price 5000 with limit 1999 gives 1999, 1999 and 1002.
        /// All of them are generic "001" lines carrying the source element id, and each takes the
        /// new row count as its section number.
        /// </summary>
        void procesarMontoMayorASeccion(DataGridViewRow fila, double montoSeccionar)
        {
            var precio = double.Parse(fila.Cells["colPrecio"].Value.ToString());
            var seccionesExactas = (int)(precio / montoSeccionar);
            var seccionesMenores = precio % montoSeccionar;
            var idElementoProducto = long.Parse(fila.Cells["idElemento"].Value.ToString());

            for (int i = 1; i <= seccionesExactas; i++)// Se agregan las evaluaciones por precio
            {
                dgvSecciones.Rows.Add(0, dgvSecciones.Rows.Count + 1, configuracion.serie, "", montoSeccionar, 0, 0, 0);
                productosSeccion.Add(new ProductoSeccionFactura()
                {
                    idSeccionFactura = dgvSecciones.Rows.Count,
                    numeroSeccion = dgvSecciones.Rows.Count,
                    idProducto = 202018020514103786,
                    codigoInterno = "001",
                    cantidad = 1,
                    descripcion = "VENTAS VARIAS DE FERRETERIA Y MATERIALES",
                    precio = montoSeccionar,
                    iva = 0,
                    total = montoSeccionar,
                    productoReferencia = 202018020514103786,
                    cantidadVenta = 1,
                    consecutivoPromocion = 0,
                    idIncidenciaCliente = 0,
                    idRemisionTicket = idElementoProducto
                });
            }

            if (seccionesMenores > 0)
            {
                dgvSecciones.Rows.Add(0, dgvSecciones.Rows.Count + 1, configuracion.serie, "", seccionesMenores, 0, 0, 0);
                productosSeccion.Add(new ProductoSeccionFactura()
                {
                    idSeccionFactura = dgvSecciones.Rows.Count,
                    numeroSeccion = dgvSecciones.Rows.Count,
                    idProducto = 202018020514103786,
                    codigoInterno = "001",
                    cantidad = 1,
                    descripcion = "VENTAS VARIAS DE FERRETERIA Y MATERIALES",
                    precio = seccionesMenores,
                    iva = 0,
                    total = seccionesMenores,
                    productoReferencia = 202018020514103786,
                    cantidadVenta = 1,
                    consecutivoPromocion = 0,
                    idIncidenciaCliente = 0,
                    idRemisionTicket = idElementoProducto
                });
            }
        }

        private void chkSeccionar_CheckedChanged(object sender, EventArgs e)
        {
            // The amount box, the calculate button and the undo button follow the checkbox, and
            // unchecking it immediately undoes any sectioning through deshacerSeccion.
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
            // Restricts keystrokes to a decimal number, because seccionarCfdis parses this text
            // with double.Parse.
            Utils.soloNumerosDecimal(sender, e);
        }

        #endregion
    }
}
