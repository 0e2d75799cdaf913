/*
 * Manages the elements (tickets and remisiones) being invoiced on this form. It looks each one up,
 * rejects it if it is already listed, already stamped in another folio or unpaid, and otherwise
 * loads its concepts into the products grid. It also removes elements and highlights their
 * products, opens the documents dialog and generates the PDF/XML formats. It can also split
 * (seccionar) the product total into sections no larger than a typed amount. The handlers share
 * the form's state: the dgvElementos, dgvProductos and dgvSecciones grids, the ticket, remision,
 * documento and tipoElemento fields, and the productosSeccion and seccionesFactura lists. During
 * sectioning, products wait in productosSeccion with numeroSeccion -1 until a section row is
 * added, then take that row's number.
 */
using Common.Cache;
using Common.Contracts;
using Common.DTO;
using Common.Entities;
using Common.Facturacion;
using Common.Objetos;
using Common.Response;
using Common.Utils;
using Common.ValueObjects;
using Domain.Models;
using FontAwesome.Sharp;
using Newtonsoft.Json.Linq;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WinSCP;
using Common.Contpaqi;
using System.Net.Http;

namespace Presentation.Formularios
{
    public partial class frmFacturacionContpaqi : Form, IOpenerRegresoProducto
    {
        /// <summary>
        /// Chooses the consecutive number from tipoElemento. Factura takes
        /// consecutivoElementoLibre, Remision and Ticket take it from the loaded object, and
        /// General keeps 0. The list of stamped files is fetched once and kept in
        /// comprobantesRemision; if it is empty or null, a message is shown instead of the dialog.
        /// </summary>
        private void btnComprobantes_Click(object sender, EventArgs e)
        {
            int consecutivo = 0;

            if (tipoElemento == TipoElemento.Factura)
            {
                consecutivo = consecutivoElementoLibre;
            }
            else if (tipoElemento != TipoElemento.General)
            {
                // Any type that is neither Factura nor General is treated as Remision or Ticket,
                // so another type would read ticket.consecutivo.
                consecutivo = tipoElemento == TipoElemento.Remision ? remision.consecutivo : ticket.consecutivo;
            }

            string nombreArchivo = "";


            if (dgvElementos.Rows.Count > 1)
            {
                // With more than one row in dgvElementos, the documents are treated as a group.
                // This assigns the tipoElemento field itself, not a local, so the rest of the form
                // also sees General after this click.
                tipoElemento = TipoElemento.General;
                idElementoFacturar = documento.idElemento;
                consecutivo = documento.consecutivoElemento;
                List<string> lstFolios = new List<string>();
                foreach (DataGridViewRow fila in dgvElementos.Rows)
                {
                    // Each row must have a folio value; a null cell makes ToString throw here.
                    lstFolios.Add(fila.Cells["colFolioElemento"].Value.ToString());
                }
                // With folio R10 the name is "Comprobantes del elemento R10"; with R10 and T5 the
                // next branch gives "Comprobantes de los elementos R10,T5".
                nombreArchivo = $"Comprobantes del elemento {lstFolios.FirstOrDefault()}";
                if (lstFolios.Count() > 1)
                {
                    nombreArchivo = $"Comprobantes de los elementos {string.Join(",", lstFolios)}";
                }
            }
            // The list is only loaded while the field is null, so later clicks reuse the first
            // result until the field is set back to null.
            if (comprobantesRemision == null)
            {
                comprobantesRemision = cFDIComprobanteModelo.comprobanteElemento(idElementoFacturar, tipoElemento);
            }
            if (comprobantesRemision != null && comprobantesRemision.Count() > 0)
            {
                frmDocumentosRemisionContpaqi frm = new frmDocumentosRemisionContpaqi();
                // Serie and folio are joined with no separator, so serie "A" with folio "15" gives
                // "A15".
                frm.inicializar(consecutivo, comprobantesRemision, txtCorreo.Text.Trim(), configuracion, $"{txtSerie.Text}{txtFolio.Text}", documento.datosFiscales.idCliente, tipoElemento, this,nombreArchivo:nombreArchivo);
            }
            else
            {
                Mensajes.alert("No se encontraron archivos para enviar.", this.Text);
            }
        }

        /// <summary>
        /// Generation runs only after a Yes answer. The controls are disabled while generarFormatos
        /// runs and enabled again when it returns.
        /// </summary>
        private void btnGenerarDocumentos_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show($"Confirma que desea generar los formatos PDF y XML para la remision.", this.Text, MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }

            Cursor.Current = Cursors.WaitCursor;

            habilitarDeshabilitar(false);
            generarFormatos();
            habilitarDeshabilitar(true);

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Ensures a documento exists and copies the serie and folio into it. A configuracion.tipo
        /// of exactly "WS" sends the document through PostItem with the action "generarformatos".
        /// Any other value generates the formats locally with a FacturaModelo built from the
        /// session's system and branch, and hands a non-null Respuesta to procesarRespuesta.
        /// </summary>
        private void generarFormatos()
        {

            if (documento == null)
            {
                documento = new Common.Contpaqi.Documento();
            }
            documento.serie = txtSerie.Text;
            // int.Parse throws on an empty or non-numeric folio such as "" or "A12", before either
            // route runs.
            documento.folio = int.Parse(txtFolio.Text);
            // string.Equals here is ordinal and case-sensitive, so "ws" takes the local route.
            if (configuracion.tipo.Equals("WS"))
            {
                PostItem(documento,"generarformatos");
            }
            else
            {
                FacturaModelo buzon = new FacturaModelo(UsuarioLoginCache.sistema, UsuarioLoginCache.sucursalActual.idSucursal, null);

                Respuesta respuesta = buzon.GenerarFormatos(documento, true);
                if (respuesta == null)
                {
                    return;
                }
                procesarRespuesta(respuesta);
            }
        }

        /// <summary>
        /// Reloads the fiscal data for whatever client and fiscal record the catalog dialog
        /// returns; the code uses the returned object without checking it for null.
        /// </summary>
        private void btnDatosFiscales_Click(object sender, EventArgs e)
        {
            frmCatalogoDatosFiscales frm = new frmCatalogoDatosFiscales();
            var result = frm.inicializar(this);
            cargarDatosFiscales(result.idCliente, result.idDatosFiscales, true);
        }

        /// <summary>
        /// Closing is cancelled while the processing indicator is visible, so the form cannot be
        /// closed in the middle of an operation.
        /// </summary>
        private void frmFacturacionContpaqi_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (pbProcesando.Visible)
            {
                e.Cancel = true;
            }

        }

        /// <summary>
        /// Only tickets are looked up by a date identifier plus a consecutive, so the date field is
        /// enabled for the Ticket type alone; remisiones use just the consecutive.
        /// </summary>
        private void cboElemento_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtFechaElemento.Enabled = false;
            if ((TipoElemento)cboElemento.SelectedItem == TipoElemento.Ticket)
            {
                txtFechaElemento.Enabled = true;
            }
        }





        /// <summary>
        /// Enter adds a secondary element once the consecutive parses as an integer. It is refused,
        /// in this order, while sectioning is on, when there is more than one section, or when the
        /// single section is marked stamped (colTimbrado "1"). The date becomes a six-digit yyMMdd
        /// integer, so a date in year 24, month 03, day 05 gives 240305.
        /// </summary>
        private void txtConsecutivoElemento_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                if (int.TryParse(txtConsecutivoElemento.Text.Trim(), out validacionConsecutivo))
                {

                    if (chkSeccionar.Checked)
                    {
                        Mensajes.alert("No se pueden agregar elementos.\nFavor de desactivar la opción \"Seccionar\".", this.Text);
                        return;
                    }
                    if (dgvSecciones.Rows.Count > 1)
                    {
                        Mensajes.alert("No se pueden agregar elementos al tener mas de una sección.", this.Text);
                        return;
                    }
                    if (dgvSecciones.Rows.Count == 1 && dgvSecciones.Rows[0].Cells["colTimbrado"].Value.ToString().Equals("1"))
                    {
                        Mensajes.alert("El documento ya esta timbrado, no se pueden agregar mas elementos.", this.Text);
                        return;
                    }
                    // buscando true turns on the check for an element already stamped in another
                    // folio. esPrincipal false is passed on to cargarConceptos.
                    buscarElemento((TipoElemento)cboElemento.SelectedItem, int.Parse(txtFechaElemento.Value.ToString("yyMMdd")), int.Parse(txtConsecutivoElemento.Text), buscando: true, esPrincipal: false);
                }
            }
        }
        /// <summary>
        /// Ticket searches use both the identificador and the consecutivo; Remision searches use
        /// only the consecutivo. Any other type performs no search. In every case the sections
        /// panel is then enabled only when dgvElementos has at most one row, so sectioning needs a
        /// single element.
        /// </summary>
        private void buscarElemento(TipoElemento tipoElemento,
             int identificador,
             int consecutivo,
            long idElemento = 0,
             bool buscando = false,
             bool esPrincipal = true)
        {
            if (tipoElemento == TipoElemento.Ticket)
            {
                buscarTicket(identificador, consecutivo, idElemento, buscando, esPrincipal);
            }
            else if (tipoElemento == TipoElemento.Remision)
            {
                buscarRemision(consecutivo, idElemento, buscando, esPrincipal);
            }
            panelSecciones.Enabled = dgvElementos.Rows.Count <= 1;
        }

        /// <summary>
        /// Sums the Subtotal cell of every product row and shows it in the culture's "N" number
        /// format. For Factura it also copies the formatted text into the first section's amount,
        /// which needs at least one section row. Later double.Parse calls on txtTotal accept the
        /// thousands separator that "N" inserts.
        /// </summary>
        private void calcularTotales()
        {
            double nTotal = 0;
            foreach (DataGridViewRow fila in dgvProductos.Rows)
            {
                nTotal += double.Parse(fila.Cells[(int)ProductosCFDI.Subtotal].Value.ToString());
            }
            txtTotal.Text = nTotal.ToString("N");
            if (tipoElemento == TipoElemento.Factura)
            {
                dgvSecciones.Rows[0].Cells["colMonto"].Value = txtTotal.Text;
            }
        }

        private void txtConsecutivoElemento_KeyPress(object sender, KeyPressEventArgs e)
        {
            Utils.soloNumeros(sender, e);
        }

        /// <summary>
        /// Builds a search key from the date identifier, consecutive, current branch and id, and
        /// replaces the ticket field with the lookup result, even when a later check rejects it.
        /// The checks run in order: already in the grid, then, when buscando, already stamped
        /// elsewhere, then unpaid, then validaFechaPago. Only when all pass are the concepts loaded
        /// and the input cleared for the next entry.
        /// </summary>
        private void buscarTicket(int identificador, int consecutivo, long idTicket, bool buscando = false, bool esPrincipal = true)
        {
            ticket = new Ticket();
            ticket.identificador = identificador;
            ticket.consecutivo = consecutivo;
            ticket.idSucursal = UsuarioLoginCache.sucursalActual.idSucursal;
            ticket.idTicket = idTicket;

            ticket = ticketModelo.buscarTicket(ticket);
            if (ticket != null)
            {
                // The duplicate check runs before the stamped check, so a ticket already in the
                // grid gets the "ya ha sido agregado" message.
                if (validarElementoAgregado(ticket.idTicket))
                {
                    Mensajes.alert("El ticket especificao ya ha sido agregado.", this.Text);
                    return;
                }
                if (buscando)
                {
                    // The result is kept in the shared elementoFacturaDTO field; non-null means
                    // the ticket is already part of a stamped document whose folio is shown.
                    elementoFacturaDTO = cFDIComprobanteModelo.validarElementoExistenteTimbrado(ticket.idTicket,TipoElemento.Ticket);
                    if (elementoFacturaDTO != null)
                    {
                        Mensajes.alert($"El ticket especificado ya ha sido procesado en el folio {elementoFacturaDTO.folio}.", this.Text);

                        return;
                    }
                }
                
                if (!ticket.pagado)
                {
                    Mensajes.alert("El ticket debe de estar pagado para agregarse.", this.Text);
                    return;
                }
                else
                {
                    // A false result from validaFechaPago stops the add; this method shows no
                    // message of its own for it.
                    if (!validaFechaPago(ticket.pagado, ticket.fechaCreacion))
                    {
                        return;
                    }
                    cargarConceptos(ticket, esPrincipal);
                    txtConsecutivoElemento.Text = "";
                    txtConsecutivoElemento.Focus();
                }
            }
            else
            {
                Mensajes.alert("El ticket para la fecha especificada no se encontró, favor de validar.", this.Text);
                txtConsecutivoElemento.Focus();
            }
        }

        /// <summary>
        /// Scans dgvElementos linearly, comparing column 0 (the element id) as a long, and stops at
        /// the first match. A row whose column 0 is null or non-numeric makes the parse throw.
        /// </summary>
        private bool validarElementoAgregado(long idElemento)
        {
            bool existeElemento = false;
            foreach (DataGridViewRow fila in dgvElementos.Rows)
            {
                if (long.Parse(fila.Cells[0].Value.ToString()) == idElemento)
                {
                    existeElemento = true;
                    break;
                }
            }
            return existeElemento;
        }

        /// <summary>
        /// Works like buscarTicket but searches by consecutive and id only, with no date or branch.
        /// It creates a new RemisionModelo on each call and leaves the remision field holding the
        /// lookup result.
        /// </summary>
        private void buscarRemision(int consecutivo, long idElemento = 0 , bool buscando = false,bool esPrincipal = true)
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
                    Mensajes.alert("La remisión especificada ya ha sido agregada.", this.Text);
                    return;
                }
                if (buscando)
                {
                    elementoFacturaDTO = cFDIComprobanteModelo.validarElementoExistenteTimbrado(remision.idRemision, TipoElemento.Remision);
                    if (elementoFacturaDTO != null)
                    {
                        Mensajes.alert($"La remisión especificada ya ha sido procesada en el folio {elementoFacturaDTO.folio}.", this.Text);

                        return;
                    }
                }
                
                if (!remision.pagado)
                {
                    Mensajes.alert("La remisión debe de estar pagada para agregarse.", this.Text);
                    return;
                }
                else
                {
                    if (!validaFechaPago(remision.pagado, remision.fechaCreacion))
                    {
                        return;
                    }
                    cargarConceptos(remision, esPrincipal);
                    txtConsecutivoElemento.Text = "";
                    txtConsecutivoElemento.Focus();
                }
            }
            else
            {
                Mensajes.alert("La remisión especificada no se encontró, favor de validar.", this.Text);
                txtConsecutivoElemento.Focus();
            }
        }

        private void dgvElementos_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            procesarFilaProductosElementos();
        }

        /// <summary>
        /// When more than one element is listed, marks in Peru color the Codigo and Descripcion
        /// cells of every product whose column 14 holds the selected element's id. Column 14 is
        /// compared as a string with column 0 of the element row, and the other rows' cells are
        /// first reset to the default style.
        /// </summary>
        private void procesarFilaProductosElementos()
        {
            Cursor.Current = Cursors.WaitCursor;
            if (dgvElementos.Rows.Count > 1 && dgvElementos.CurrentRow != null)
            {
                dgvProductos.ClearSelection();
                string idRemisionTicket = dgvElementos.CurrentRow.Cells[0].Value.ToString();
                foreach (DataGridViewRow fila in dgvProductos.Rows)
                {
                    fila.Cells[1].Style.BackColor = dataGridViewCellStyleDefault.BackColor;
                    fila.Cells[2].Style.BackColor = dataGridViewCellStyleDefault.BackColor;
                    if (idRemisionTicket.Equals(fila.Cells[14].Value.ToString()))
                    {
                        fila.Cells[(int)ProductosCFDI.Codigo].Style.BackColor = Color.Peru;
                        fila.Cells[(int)ProductosCFDI.Descripcion].Style.BackColor = Color.Peru;
                    }
                }
            }
            Cursor.Current = Cursors.Default;
        }

        private void dgvProductos_Leave(object sender, EventArgs e)
        {
            // Clearing the selection when focus leaves keeps a stale selected row from showing in
            // the products grid.
            dgvProductos.ClearSelection();
        }

        private void dgvElementos_KeyDown(object sender, KeyEventArgs e)
        {
            if (dgvElementos.CurrentRow != null)
            {
                // Delete removes only rows whose colEsPrincipal is "0", so the principal element
                // cannot be deleted from the keyboard.
                if (e.KeyData == Keys.Delete && dgvElementos.CurrentRow.Cells["colEsPrincipal"].Value.ToString().Equals("0"))
                {
                    eliminarFila(dgvElementos.CurrentRow);
                }
            }
        }

        /// <summary>
        /// Uses the same section guards as adding an element. The product rows owned by the element
        /// (matched by column 14) are collected first and removed afterwards, because removing rows
        /// while a foreach walks dgvProductos.Rows would change the collection being enumerated.
        /// The matching entries in productosOriginales are then dropped and the totals
        /// recalculated.
        /// </summary>
        private void eliminarFila(DataGridViewRow currentRow)
        {
            if (dgvSecciones.Rows.Count > 1)
            {
                Mensajes.alert("No se pueden eliminar elementos al tener mas de una sección.", this.Text);
                return;
            }
            if (dgvSecciones.Rows.Count == 1 && dgvSecciones.Rows[0].Cells["colTimbrado"].Value.ToString().Equals("1"))
            {
                Mensajes.alert("El documento ya esta timbrado, no se pueden eliminar los elementos.", this.Text);
                return;
            }
            List<DataGridViewRow> filasProductos = new List<DataGridViewRow>();
            foreach (DataGridViewRow fila in dgvProductos.Rows)
            {
                if (currentRow.Cells[0].Value.ToString().Equals(fila.Cells[14].Value.ToString()))
                {
                    filasProductos.Add(fila);
                }
            }
            foreach (var fila in filasProductos)
            {
                dgvProductos.Rows.Remove(fila);
            }
            dgvElementos.Rows.Remove(currentRow);

            if (filasProductos.Count() > 0)
            {
                // Entries in productosOriginales are removed only when at least one product row
                // matched the element id.
                productosOriginales.RemoveAll(x => x.idRemisionTicket == long.Parse(currentRow.Cells[0].Value.ToString()));
            }
            calcularTotales();
            // The panel starts disabled and is enabled again only when the new total is at least
            // 2000 and a single element remains. For example, 2,500.00 with one element enables
            // it, while 1,500.00 leaves it disabled.
            panelSecciones.Enabled = false;
            if (double.Parse(txtTotal.Text) >= 2000)
            {
                panelSecciones.Enabled = dgvElementos.Rows.Count <= 1;
            }
        }

        /// <summary>
        /// Programming runs only after validaciones passes and the user confirms. The controls stay
        /// disabled while programarContpaqi runs.
        /// </summary>
        private void btnProgramar_Click(object sender, EventArgs e)
        {
            if (!validaciones())
            {
                return;
            }
            if (MessageBox.Show($"Confirma que desea programar el cfdi con la información proporcionada.", this.Text, MessageBoxButtons.YesNo) == DialogResult.No)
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
        /// Rebuilds seccionesFactura from scratch out of the section grid. Each section gets the
        /// products in productosSeccion whose numeroSeccion equals the row's colNumeroSeccion. Rows
        /// showing 1,000.00 and 500.00 give a total of "1,500.00" and a count of "2".
        /// </summary>
        private void calcularTotalSecciones()
        {
            seccionesFactura.Clear();
            double total = 0;
            foreach (DataGridViewRow fila in dgvSecciones.Rows)
            {
                // A "$" sign is stripped before parsing for the displayed total only; the monto
                // property below parses the cell text as it is.
                total += double.Parse(fila.Cells["colMonto"].Value.ToString().Replace("$", "").Trim());
                seccionesFactura.Add(new SeccionFactura
                {
                    idSeccionFactura = long.Parse(fila.Cells["colIdSeccionFactura"].Value.ToString()),
                    numeroSeccion = int.Parse(fila.Cells["colNumeroSeccion"].Value.ToString()),
                    serie = fila.Cells["colSerie"].Value.ToString(),
                    folio = fila.Cells["colFolio"].Value.ToString(),
                    monto = double.Parse(fila.Cells["colMonto"].Value.ToString()),
                    timbrado = int.Parse(fila.Cells["colTimbrado"].Value.ToString()),
                    idDocumentoContpaq = long.Parse( fila.Cells["colIdDocumentoContpaq"].Value.ToString()),
                    productos = productosSeccion.Where(x => x.numeroSeccion == int.Parse(fila.Cells["colNumeroSeccion"].Value.ToString())).ToList()

                });
            }
            txtTotalSecciones.Text = total.ToString("N2");
            lblNumeroSecciones.Text = dgvSecciones.Rows.Count.ToString();
        }

        /// <summary>
        /// The limit is the typed amount minus 1, so "1,000.00" gives 999 and each section's amount
        /// is at most 999. The section grid and productosSeccion are cleared first, so repeating
        /// the calculation does not append to earlier sections. Refresh and error-skipping are
        /// enabled only when the split produced more than one section.
        /// </summary>
        private void seccionarCfdis()
        {
            double total = double.Parse(txtTotal.Text.Trim());
            double montoSeccionar = double.Parse(txtMontoSeccionar.Text.Trim())-1;
            int vueltas = (int)(total / montoSeccionar);
            double residuo = total % montoSeccionar;
            int NumeroSeccion = 1;
            int totalFilasProductos = dgvProductos.Rows.Count;
            if (residuo > 0)
            {
                vueltas++;
            }
            dgvSecciones.Rows.Clear();
            productosSeccion.Clear();

            calcularSeccionar(total, montoSeccionar);

            btnRefrescar.Enabled = dgvSecciones.Rows.Count > 1;
            chkOmitirMensajesError.Enabled = dgvSecciones.Rows.Count > 1;
        }

        /// <summary>
        /// Packs product rows greedily, in grid order, into sections no larger than montoSeccionar.
        /// A row is held as pending (numeroSeccion -1) while the running subtotal allows it. When
        /// the next row would overflow, the pending subtotal becomes a section row, the pending
        /// products take its number and the row starts a new subtotal. With limit 999 and amounts
        /// 600, 300 and 200: section 1 gets 900 (the first two rows) and the last row closes
        /// section 2 with 200.
        /// </summary>
        private void calcularSeccionar(double total, double montoSeccionar)
        {
            string codigo = "";
            double cantidad = 0;
            double cantidadVenta = 0;
            double precio = 0;
            long idProducto = 0;
            long idProductoReferenciado = 0;
            double cantidadMayor = 0;
            int NumeroSeccion = 0;
            double importe = 0;
            double subtotalSeccion = 0;
            double vueltas = 1;
            bool esUltimoProducto = false;
            string descripcion = "";
            DataGridViewRow filaAnterior = null;
            foreach (DataGridViewRow fila in dgvProductos.Rows)
            {
                idProducto = long.Parse(fila.Cells["colIdProducto"].Value.ToString());
                idProductoReferenciado = long.Parse(fila.Cells["colIdProductoReferenciado"].Value.ToString());
                codigo = fila.Cells["colCodigo"].Value.ToString();
                descripcion = fila.Cells["colDescripcion"].Value.ToString();
                cantidad = double.Parse(fila.Cells["colCantidad"].Value.ToString());
                precio = double.Parse(fila.Cells["colPrecio"].Value.ToString());
                importe = double.Parse(fila.Cells["colImporte"].Value.ToString());
                cantidadVenta = double.Parse(fila.Cells["colCantidadVenta"].Value.ToString());
                cantidadMayor += cantidad;
                if (filaAnterior == null)
                {
                    filaAnterior = fila;
                }
                // A single row above the limit is split on its own by
                // procesarProductoParaSeccionar, which adds its sections immediately; zeroing
                // importe keeps the row out of the running subtotal. Earlier pending products are
                // numbered only when their own section closes later, so they can get a higher
                // number than the sections created for this row.
                if (importe > montoSeccionar)
                {
                    procesarProductoParaSeccionar(fila, montoSeccionar);
                    filaAnterior = null;
                    importe = 0;
                }
                filaAnterior = fila;

                if (subtotalSeccion + importe > montoSeccionar)
                {
                    // After this Add, Rows.Count equals the new section's number (the Rows.Count +
                    // 1 value passed in), which is why the pending products are given Rows.Count.
                    dgvSecciones.Rows.Add(0, dgvSecciones.Rows.Count + 1, configuracion.serie, "", subtotalSeccion, 0, 0);
                    var productosActual = productosSeccion.Where(x => x.numeroSeccion == -1).ToList();
                    if (productosActual != null && productosActual.Count() > 0)
                    {
                        productosActual.ForEach(x => x.numeroSeccion = dgvSecciones.Rows.Count);
                    }
                    NumeroSeccion++;
                    // The overflowing row starts the next section's subtotal and is itself added
                    // as pending.
                    subtotalSeccion = importe;
                    productosSeccion.Add(new ProductoSeccionFactura
                    {
                        idSeccionFactura = -1,
                        numeroSeccion = -1,
                        idProducto = idProducto,
                        codigoInterno = codigo,
                        cantidad = cantidad,
                        descripcion = descripcion,
                        precio = precio,
                        iva = 0,
                        total = importe,
                        productoReferencia = idProductoReferenciado,
                        cantidadVenta = cantidadVenta,
                        consecutivoPromocion = 0,
                        idIncidenciaCliente = 0
                    });
                }
                else
                {
                    // Rows zeroed by the oversized branch fail the importe > 0 test and add
                    // nothing here.
                    if (importe > 0 && importe <= montoSeccionar)
                    {
                        productosSeccion.Add(new ProductoSeccionFactura
                        {
                            idSeccionFactura = -1,
                            numeroSeccion = -1,
                            idProducto = idProducto,
                            codigoInterno = codigo,
                            cantidad = cantidad,
                            descripcion = descripcion,
                            precio = precio,
                            iva = 0,
                            total = importe,
                            productoReferencia = idProductoReferenciado,
                            cantidadVenta = cantidadVenta,
                            consecutivoPromocion = 0,
                            idIncidenciaCliente = 0
                        });
                        subtotalSeccion = subtotalSeccion + importe;
                    }
                }
                // The last grid row closes whatever subtotal is still pending into a final
                // section.
                esUltimoProducto = dgvProductos.Rows.Count - 1 == fila.Index;
                if (esUltimoProducto && subtotalSeccion > 0)
                {
                    if (subtotalSeccion > montoSeccionar)
                    {
                        continue;
                    }
                    dgvSecciones.Rows.Add(0, dgvSecciones.Rows.Count + 1, configuracion.serie, "", subtotalSeccion, 0, 0);
                    var productosActual = productosSeccion.Where(x => x.numeroSeccion == -1).ToList();
                    if (productosActual != null && productosActual.Count() > 0)
                    {
                        productosActual.ForEach(x => x.numeroSeccion = dgvSecciones.Rows.Count);
                    }
                }
            }
        }

        /// <summary>
        /// Splits one product row whose amount exceeds the limit. A quantity text with a dot is
        /// split into a whole part and a fraction, so "3.5" gives cantidad 3 and cantidadContador
        /// 0.5; with "0.5" the whole part is not positive and cantidad stays 0.5. Quantities above
        /// 1 are packed unit by unit under the real product. Otherwise the amount is cut into
        /// full-limit sections plus a remainder under the fixed generic product. A leftover
        /// fraction is handled last.
        /// </summary>
        private void procesarProductoParaSeccionar(DataGridViewRow fila, double montoSeccionar)
        {
            bool esMasDeVenta = false;
            bool esUltimoProductoSeccion = false;
            double cantidad = double.Parse(fila.Cells["colCantidad"].Value.ToString());
            double cantidadContador = 0;
            double cantidadVenta = double.Parse(fila.Cells["colCantidadVenta"].Value.ToString());
            double precio = double.Parse(fila.Cells["colPrecio"].Value.ToString());
            double importe = double.Parse(fila.Cells["colImporte"].Value.ToString());
            long idProducto = long.Parse(fila.Cells["colIdProducto"].Value.ToString());
            long idProductoReferenciado = long.Parse(fila.Cells["colIdProductoReferenciado"].Value.ToString());
            string codigo = fila.Cells["colCodigo"].Value.ToString();
            string descripcion = fila.Cells["colDescripcion"].Value.ToString();
            double cantidadSeccion = 0;
            double subTotalSeccion = 0;
            double cantidadSeccionFinal = 0;
            int vueltas = (int)(importe / montoSeccionar);
            double residuo = importe % montoSeccionar;
            if (fila.Cells["colCantidad"].Value.ToString().Trim().Contains("."))
            {
                double checar = 0;

                string[] cantidades = fila.Cells["colCantidad"].Value.ToString().Trim().Split('.');
                if (cantidades.Length == 2)
                {
                    if (double.TryParse(cantidades[0], out checar))
                    {
                        if (checar > 0)
                        {
                            cantidad = checar;
                        }
                    }
                    if (double.TryParse("0." + cantidades[1], out checar))
                    {
                        if (checar > 0)
                        {
                            cantidadContador = checar;
                        }
                    }
                }
            }

            // Example with limit 999, price 400 and quantity 5: units accumulate 400 and 800. The
            // third unit would make 1200, so a section of 2 units for 800 is added and the count
            // restarts. This repeats once more, and the final unit forms a 400 section, giving 800
            // + 800 + 400 = 2000.
            if (cantidad > 1)
            {
                cantidadSeccion = 0;
                for (int i = 1; i <= cantidad; i++)
                {
                    cantidadSeccion++;
                    // A unit price above the limit cannot fit in any section. That unit is split
                    // by procesarMontoMayorASeccion, and the running subtotal is left as it was.
                    if (precio > montoSeccionar)
                    {
                        procesarMontoMayorASeccion(fila, montoSeccionar);
                        cantidadSeccionFinal = cantidad;
                        cantidadSeccion = 1;
                        continue;
                    }
                    // cantidadSeccion was already incremented for the unit that does not fit, so
                    // it is decremented before recording the section, then reset to 1 for the unit
                    // that starts the next one.
                    if (subTotalSeccion + precio > montoSeccionar)
                    {
                        cantidadSeccion--;
                        dgvSecciones.Rows.Add(0, dgvSecciones.Rows.Count + 1, configuracion.serie, "", subTotalSeccion, 0, 0);
                        productosSeccion.Add(new ProductoSeccionFactura
                        {
                            idSeccionFactura = dgvSecciones.Rows.Count,
                            numeroSeccion = dgvSecciones.Rows.Count,
                            idProducto = idProducto,
                            codigoInterno = codigo,
                            cantidad = cantidadSeccion,
                            descripcion = descripcion,
                            precio = precio,
                            iva = 0,
                            total = subTotalSeccion,
                            productoReferencia = idProductoReferenciado,
                            cantidadVenta = cantidadVenta,
                            consecutivoPromocion = 0,
                            idIncidenciaCliente = 0
                        });
                        subTotalSeccion = precio;
                        cantidadSeccionFinal = cantidad;
                        cantidadSeccion = 1;
                    }
                    else
                    {
                        subTotalSeccion += precio;
                        cantidadSeccionFinal += cantidad;
                    }
                    esUltimoProductoSeccion = i == cantidad;
                }
                // The flag is true only when the loop reached i == cantidad, so the last partial
                // group of units is recorded as its own section.
                if (esUltimoProductoSeccion && subTotalSeccion > 0)
                {
                    if (subTotalSeccion > montoSeccionar)
                    {
                        return;
                    }
                    dgvSecciones.Rows.Add(0, dgvSecciones.Rows.Count + 1, configuracion.serie, "", subTotalSeccion, 0, 0);
                    productosSeccion.Add(new ProductoSeccionFactura
                    {
                        idSeccionFactura = dgvSecciones.Rows.Count,
                        numeroSeccion = dgvSecciones.Rows.Count,
                        idProducto = idProducto,
                        codigoInterno = codigo,
                        cantidad = cantidadSeccion,
                        descripcion = descripcion,
                        precio = precio,
                        iva = 0,
                        total = subTotalSeccion,
                        productoReferencia = idProductoReferenciado,
                        cantidadVenta = cantidadVenta,
                        consecutivoPromocion = 0,
                        idIncidenciaCliente = 0
                    });
                    cantidadSeccion = 0;
                }
            }
            else
            {
                // For a quantity of 1 or less, the amount is cut into vueltas full sections plus
                // the remainder. With limit 999 and amount 2500 that is two sections of 999 and
                // one of 502. The esMasDeVenta flag then skips the fraction step below.
                esMasDeVenta = true;
                for (int i = 1; i <= vueltas; i++)
                {
                    dgvSecciones.Rows.Add(0, dgvSecciones.Rows.Count + 1, configuracion.serie, "", montoSeccionar, 0, 0);
                    productosSeccion.Add(new ProductoSeccionFactura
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
                        idIncidenciaCliente =0
                    });
                }
                if (residuo > 0)
                {
                    dgvSecciones.Rows.Add(0, dgvSecciones.Rows.Count + 1, configuracion.serie, "", residuo, 0, 0);
                    productosSeccion.Add(new ProductoSeccionFactura
                    {
                        idSeccionFactura = dgvSecciones.Rows.Count,
                        numeroSeccion = dgvSecciones.Rows.Count,
                        idProducto = 202018020514103786,
                        codigoInterno = "001",
                        cantidad = 1,
                        descripcion = "VENTAS VARIAS DE FERRETERIA Y MATERIALES",
                        precio = residuo,
                        iva = 0,
                        total = residuo,
                        productoReferencia = 202018020514103786,
                        cantidadVenta = 1,
                        consecutivoPromocion = 0,
                        idIncidenciaCliente = 0
                    });
                }
            }
            // The fractional quantity is priced separately. With price 400 and fraction 0.5 the
            // amount is 200, which fits, so it becomes one section under the real product with
            // quantity 0.5. An amount above the limit is split into generic full and remainder
            // sections instead.
            if (cantidadContador > 0 && esMasDeVenta == false)
            {
                importe = precio * cantidadContador;
                if (importe > montoSeccionar)
                {
                    vueltas = (int)(importe / montoSeccionar);
                    residuo = importe % montoSeccionar;
                    for (int i = 1; i <= vueltas; i++)
                    {
                        dgvSecciones.Rows.Add(0, dgvSecciones.Rows.Count + 1, configuracion.serie, "", montoSeccionar, 0, 0);
                        productosSeccion.Add(new ProductoSeccionFactura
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
                            idIncidenciaCliente = 0
                        });
                    }
                    if (residuo > 0)
                    {
                        dgvSecciones.Rows.Add(0, dgvSecciones.Rows.Count + 1, configuracion.serie, "", residuo, 0, 0);
                        productosSeccion.Add(new ProductoSeccionFactura
                        {
                            idSeccionFactura = dgvSecciones.Rows.Count,
                            numeroSeccion = dgvSecciones.Rows.Count,
                            idProducto = 202018020514103786,
                            codigoInterno = "001",
                            cantidad = 1,
                            descripcion = "VENTAS VARIAS DE FERRETERIA Y MATERIALES",
                            precio = residuo,
                            iva = 0,
                            total = residuo,
                            productoReferencia = 202018020514103786,
                            cantidadVenta = 1,
                            consecutivoPromocion = 0,
                            idIncidenciaCliente = 0
                        });
                    }
                }
                else
                {
                    dgvSecciones.Rows.Add(0, dgvSecciones.Rows.Count + 1, configuracion.serie, "", importe, 0, 0);
                    productosSeccion.Add(new ProductoSeccionFactura
                    {
                        idSeccionFactura = dgvSecciones.Rows.Count,
                        numeroSeccion = dgvSecciones.Rows.Count,
                        idProducto = idProducto,
                        codigoInterno = codigo,
                        cantidad = cantidadContador,
                        descripcion = descripcion,
                        precio = precio,
                        iva = 0,
                        total = importe,
                        productoReferencia = idProductoReferenciado,
                        cantidadVenta = cantidadVenta,
                        consecutivoPromocion = 0,
                        idIncidenciaCliente = 0
                    });
                }
            }
        }

        /// <summary>
        /// Splits one unit price that exceeds the limit into full-limit sections plus a remainder,
        /// each under the generic product with quantity 1. With limit 999 and price 1500, it adds a
        /// 999 section and a 501 section.
        /// </summary>
        private void procesarMontoMayorASeccion(DataGridViewRow fila, double montoSeccionar)
        {
            double importe = double.Parse(fila.Cells["colPrecio"].Value.ToString());
            int vueltas = (int)(importe / montoSeccionar);
            double residuo = importe % montoSeccionar;
            for (int i = 1; i <= vueltas; i++)
            {
                dgvSecciones.Rows.Add(0, dgvSecciones.Rows.Count + 1, configuracion.serie, "", montoSeccionar, 0, 0);
                productosSeccion.Add(new ProductoSeccionFactura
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
                    idIncidenciaCliente = 0
                });
            }
            if (residuo > 0)
            {
                dgvSecciones.Rows.Add(0, dgvSecciones.Rows.Count + 1, configuracion.serie, "", residuo, 0, 0);
                productosSeccion.Add(new ProductoSeccionFactura
                {
                    idSeccionFactura = dgvSecciones.Rows.Count,
                    numeroSeccion = dgvSecciones.Rows.Count,
                    idProducto = 202018020514103786,
                    codigoInterno = "001",
                    cantidad = 1,
                    descripcion = "VENTAS VARIAS DE FERRETERIA Y MATERIALES",
                    precio = residuo,
                    iva = 0,
                    total = residuo,
                    productoReferencia = 202018020514103786,
                    cantidadVenta = 1,
                    consecutivoPromocion = 0,
                    idIncidenciaCliente = 0
                });
            }
        }

        /// <summary>
        /// The amount field and the calculate and undo buttons follow the checkbox. Unchecking also
        /// calls deshacerSeccion to undo any sectioning.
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
        /// Text that does not parse is reset to "0.00". Valid text is reformatted with "N", so
        /// "1500" shows as "1,500.00" in a culture using comma grouping and two decimals.
        /// seccionarCfdis later parses that text back with double.Parse.
        /// </summary>
        private void txtMontoSeccionar_Leave(object sender, EventArgs e)
        {
            if (!double.TryParse(txtMontoSeccionar.Text.Trim(), out validaCantidad))
            {
                txtMontoSeccionar.Text = "0.00";
                return;
            }
            txtMontoSeccionar.Text = double.Parse(txtMontoSeccionar.Text).ToString("N");
        }
    }
}
