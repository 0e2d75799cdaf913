/*
 * Looks up a ticket or a remission, lists its products in a grid with a checkbox per row, and
 * saves the checked products as an atypical sale with comments. Pressing Enter in the consecutive
 * box runs buscarTicket or buscarRemision, chosen by cboElemento. Each search clears the form
 * through limpiar and, when it finds the element, builds the ventaAtipica field and fills the
 * grid; habilitarEncontrado then enables Guardar. The ticket, remision and ventaAtipica fields are
 * shared by all handlers and reset by limpiar, which also runs on every edit of the consecutive
 * box. Guardar confirms, then guardar reads the checked rows and passes the sale to
 * VentaAtipicaModelo.
 */
using Common.Cache;
using Common.Entities;
using Common.ValueObjects;
using Domain.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmVentaAtipica : Form
    {
        /// <summary>
        /// Search criteria for a remission; only the consecutive number is set, in buscarRemision.
        /// </summary>
        private Common.Objetos.RemisionDTO remisionDTO;
        /// <summary>
        /// Null until a search finds an element. guardar writes to it without a null check, so it
        /// depends on Guardar being enabled only by habilitarEncontrado, which runs after this
        /// field is assigned.
        /// </summary>
        private VentaAtipica ventaAtipica = null;
        private DevolucionModelo devolucionModelo = new DevolucionModelo();
        /// <summary>
        /// Holds the search criteria first, then is replaced by the result of
        /// ticketModelo.buscarTicket, which may be null.
        /// </summary>
        private Ticket ticket = null;
        private TicketModelo ticketModelo = new TicketModelo();
        private Remision remision = null;
        private RemisionModelo remisionModelo = new RemisionModelo();
        private VentaAtipicaModelo ventaAtipicaModelo = new VentaAtipicaModelo();
        public frmVentaAtipica()
        {
            InitializeComponent();
        }

        #region Metodos

        #region Eventos Generales

        private void btnCerrar_Click_1(object sender, EventArgs e)
        {
            Close();
        }

        private void btnMinimizar_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }
        private void panelControlBox_MouseMove(object sender, MouseEventArgs e)
        {
            moverVentana();
        }
        private void lblBarraTitulo_MouseMove(object sender, MouseEventArgs e)
        {
            moverVentana();
        }
        /// <summary>
        /// Releases mouse capture and sends the Windows system-command message to the form's own
        /// handle, so the form is dragged by the mouse from whatever control calls this.
        /// </summary>
        private void moverVentana()
        {
            Common.Utils.Utils.ReleaseCapture();
            Common.Utils.Utils.SendMessage(Handle, 0x112, 0xF012, 0);
        }
        /// <summary>
        /// KeyPreview is true in the designer, so Escape closes the form even while a child control
        /// has focus.
        /// </summary>
        private void frmDevolucion_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }

        private void btnNueva_Click(object sender, EventArgs e)
        {
            limpiar(true);
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            DialogResult dlgRespuesta = MessageBox.Show("Confirma que desea marcar como atípicos los productos seleccionados.", this.Text, MessageBoxButtons.YesNoCancel);

            // No, Cancel and closing the dialog all leave without saving.
            if (dlgRespuesta != DialogResult.Yes)
                return;

            Cursor.Current = Cursors.WaitCursor;
            guardar();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Completes the sale object from the login cache and the form, then collects the checked
        /// rows. Only the product id is sent per row, and only one of the two product lists gets
        /// rows, chosen by ventaAtipica.elemento.
        /// </summary>
        private void guardar()
        {
            bool hayAtipicos = false;
            ventaAtipica.fechaCreacion = DateTime.Now;
            ventaAtipica.usuarioCreacion = UsuarioLoginCache.username;
            ventaAtipica.sucursal = new Sucursal() { idSucursal = UsuarioLoginCache.sucursalActual.idSucursal };
            // The box only takes digits through soloNumeros and is limited to 10 characters.
            ventaAtipica.consecutivoElemento = int.Parse(txtConsecutivoElemento.Text);
            ventaAtipica.fechaElemento = txtFechaElemento.Value;
            ventaAtipica.comentarios = txtComentarios.Text.Trim();
            List<ProductoTicket> productosTicket = new List<ProductoTicket>();
            List<ProductoRemision> productoRemision = new List<ProductoRemision>();
            List<ProductoDevolucion> productosDevolucion = new List<ProductoDevolucion>();

            foreach (DataGridViewRow dgvRow in dgvProductos.Rows)
            {
                // Convert.ToBoolean turns a null cell value into false, so an unticked,
                // never-edited checkbox counts as not selected.
                if (Convert.ToBoolean(dgvRow.Cells["colAtipica"].Value))
                {
                    hayAtipicos = true;
                    if (ventaAtipica.elemento == Elemento.TICKET)
                    {
                        // Cell 1 is the hidden colIdProducto column, going by the designer's
                        // column order.
                        productosTicket.Add(new ProductoTicket()
                        {
                            idProducto = long.Parse(dgvRow.Cells[1].Value.ToString())
                        });
                    }
                    else //remision
                    {
                        productoRemision.Add(new ProductoRemision()
                        {
                            idProducto = long.Parse(dgvRow.Cells[1].Value.ToString())
                        });
                    }
                }
            }

            // Checks run in order: a selection is required first, then non-blank comments; the
            // model is only called when both pass.
            if (!hayAtipicos)
            {
                Mensajes.alert("No se han seleccionado productos para marcar como atípicos, favor de validar.", this.Text);
            }
            else if (txtComentarios.Text.Trim().Length == 0)
            {
                Mensajes.alert("Favor de especificar los comentarios.", this.Text);
                txtComentarios.Focus();
            }
            else
            {
                // Both lists are assigned, so the list for the other element type is sent empty
                // rather than null.
                ventaAtipica.productosRemision = productoRemision;
                ventaAtipica.productosTicket = productosTicket;

                long resultado = ventaAtipicaModelo.guardar(ventaAtipica);

                // On success Guardar stays disabled until a later search calls habilitarEncontrado
                // again.
                if (resultado > 0)
                {
                    Mensajes.alert("Venta atípica guardada correctamente.", this.Text);
                    btnGuardar.Enabled = false;
                }
                else
                {
                    Mensajes.alert("No se pudo guardar la Venta atípica. Favor de intentar nuevamente o reportar el incidente", this.Text);
                }
            }
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            Common.Objetos.CancelacionDTO cancelacionDTO = autorizar("VEN_DEVO_REIMPRIME", false);

            if (!cancelacionDTO.autorizado)
                return;
        }
        /// <summary>
        /// Opens frmConfirmarAccion with this form as owner and returns the CancelacionDTO it
        /// produces; callers check its autorizado flag.
        /// </summary>
        private Common.Objetos.CancelacionDTO autorizar(string permisoValidar, bool requiereComentarios)
        {
            frmConfirmarAccion confirmarAccion = new frmConfirmarAccion();

            return confirmarAccion.confirmarAccion(permisoValidar, requiereComentarios, this, false, false);
        }
        #endregion
        private void frmDevolucion_Load(object sender, EventArgs e)
        {
            // Keeps only TICKET and REMISION, in ascending numeric order, so the lower-valued of
            // the two is first in the list. Distinct merges enum names that share a value.
            cboElemento.DataSource = Enum.GetValues(typeof(Elemento)).Cast<Elemento>().Distinct().OrderBy(x => (int)x).Where(x => x == Elemento.TICKET || x == Elemento.REMISION).ToList();            
        }
        private void txtConsecutivoElemento_KeyPress(object sender, KeyPressEventArgs e)
        {
            Common.Utils.Utils.soloNumeros(sender, e);
        }

        /// <summary>
        /// Enter starts the search; an empty box does nothing. Both searches call limpiar(false)
        /// first, so earlier results and comments are gone before anything new is loaded.
        /// </summary>
        private void txtConsecutivoElemento_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                if (txtConsecutivoElemento.Text.Trim().Length == 0)
                    return;

                if ((Elemento)cboElemento.SelectedValue == Elemento.TICKET)
                    buscarTicket();
                else
                    buscarRemision();

                // ventaAtipica stays null when nothing was found, so the check for an existing
                // record only runs after a successful search. A cancelled element still leaves it
                // set.
                if (ventaAtipica != null)
                {
                    VentaAtipica ventaAtipicaTmp = ventaAtipicaModelo.validarVentaAtipicaExistente(ventaAtipica.idElemento);
                    if (ventaAtipicaTmp != null && ventaAtipicaTmp.idVentaAtipica > 0)
                    {
                        // The stored comments are loaded back, and the existing idVentaAtipica is
                        // copied onto the current object, so a later guardar sends that id to the
                        // model.
                        Mensajes.alert("El elemento especificado ya contiene una venta atípica.", this.Text);
                        txtComentarios.Text = ventaAtipicaTmp.comentarios;
                        ventaAtipica.idVentaAtipica = ventaAtipicaTmp.idVentaAtipica;
                        ventaAtipicaTmp = null;
                    }
                }

            }
        }

        private void buscarRemision()
        {
            limpiar(false);
            // The search key is only the consecutive number, with no date and no branch, unlike
            // the ticket search.
            remisionModelo = new RemisionModelo();
            remisionDTO = new Common.Objetos.RemisionDTO();
            remisionDTO.consecutivo = int.Parse(txtConsecutivoElemento.Text.Trim());
            remision = remisionModelo.buscar(remisionDTO);
            if(remision != null)
            {
                poblarInformacionRemision(remision);
                // This check runs after poblarInformacionRemision has enabled Guardar. It must
                // stay after that call to turn Guardar back off for a cancelled remission, while
                // its products stay visible.
                if(remision.estatus == EstatusVentas.CANCELADA)
                {
                    Mensajes.alert("La remisión especificada se encuentra CANCELADA, no se puede proceder", this.Text);
                    btnGuardar.Enabled = false;
                }
            }
            else
            {
                Mensajes.alert("La remisión especificada no se encontró", this.Text);
            }            
        }

        /// <summary>
        /// Everything depends on finding the remission's address: if it is missing, ventaAtipica
        /// stays null and the grid stays empty. A remission with no products builds the sale object
        /// but never enables Guardar or shows the total.
        /// </summary>
        private void poblarInformacionRemision(Common.Entities.Remision remision)
        {
            DomicilioModelo modelo = new DomicilioModelo();
            Domicilio domicilio = modelo.domicilioPorId(remision.domicilio.idDomicilio);
            if (domicilio != null)
            {
                ventaAtipica = new VentaAtipica();
                ventaAtipica.consecutivoElemento = remision.consecutivo;
                ventaAtipica.idElemento = remision.idRemision;
                ventaAtipica.elemento = Elemento.REMISION;
                txtFechaElemento.Value = remision.fechaCreacion;

                if (remision.productosRemision.Count() > 0)
                {
                    foreach (ProductoRemision producto in remision.productosRemision)
                    {                        
                        // The values go in designer column order. The first value feeds the
                        // checkbox, so products already marked atypical show as ticked. The price
                        // and amount are stored as "N"-formatted strings, for example 1234.5 as
                        // "1,234.50" under a culture that groups with commas.
                        dgvProductos.Rows.Add(producto.atipica,
                                              producto.idProducto,
                                              producto.codigoInterno,
                                              producto.cantidad,
                                              producto.descripcion,
                                              producto.precio.ToString("N"),
                                              producto.iva,
                                              producto.importe.ToString("N"),
                                              producto.productoReferencia,
                                              producto.cantidadVenta);
                    }

                    habilitarEncontrado(remision.total);
                }
            }
            else
            {
                Mensajes.alert("Error al buscar el Domicilio de la Remisión", this.Text);
            }
        }        

        /// <summary>
        /// N2 shows two decimals with group separators, for example 1500 as "1,500.00" under such a
        /// culture.
        /// </summary>
        private void habilitarEncontrado(double total)
        {
            txtTotalElemento.Text = total.ToString("N2");
            btnGuardar.Enabled = true;
            btnNueva.Enabled = true;
            lblTotalElemento.Visible = true;
            txtTotalElemento.Visible = true;
        }
        private void txtConsecutivo_KeyPress(object sender, KeyPressEventArgs e)
        {
            Common.Utils.Utils.soloNumeros(sender, e);
        }        
        
        /// <summary>
        /// Searches pass false so the typed number and the chosen type survive. Only Nueva passes
        /// true, which also resets those two controls.
        /// </summary>
        private void limpiar(bool vieneDeBotonNuevo)
        {
            ticket = null;
            ventaAtipica = null;
            remision = null;
            // The grid is made editable, but every column except the checkbox is ReadOnly in the
            // designer, so only the selection can change.
            dgvProductos.ReadOnly = false;
            btnGuardar.Enabled = false;
            txtComentarios.Text = "";

            if (vieneDeBotonNuevo)
            {
                cboElemento.SelectedItem = Elemento.TICKET;
                // Clearing the text raises TextChanged, which calls limpiar(false) again and
                // repeats the same reset.
                txtConsecutivoElemento.Text = "";
            }

            dgvProductos.Rows.Clear();

            txtTotalElemento.Text = "0.00";
            lblTotalElemento.Visible = false;
            txtTotalElemento.Visible = false;
        }
        private void buscarTicket()
        {
            limpiar(false);
            ticket = new Ticket();
            // Builds the ticket identifier from the picker's date as yyMMdd digits read as an
            // integer, so leading zeros are lost; for example the text "090105" becomes 90105.
            ticket.identificador = int.Parse(txtFechaElemento.Value.ToString("yyMMdd"));
            ticket.consecutivo = int.Parse(txtConsecutivoElemento.Text);
            // Tickets are looked up by identifier, consecutive number and the logged-in user's
            // current branch.
            ticket.idSucursal = UsuarioLoginCache.sucursalActual.idSucursal;

            ticket = ticketModelo.buscarTicket(ticket);

            if (ticket != null)
            {
                ventaAtipica = new VentaAtipica();
                ventaAtipica.consecutivoElemento = ticket.consecutivo;
                ventaAtipica.idElemento = ticket.idTicket;
                ventaAtipica.elemento = Elemento.TICKET;

                foreach(ProductoTicket producto in ticket.productosTicket)
                {
                    dgvProductos.Rows.Add(producto.atipica,
                                          producto.idProducto,
                                          producto.codigoInterno,
                                          producto.cantidad,
                                          producto.descripcion,
                                          producto.precio.ToString("N"),
                                          producto.iva.ToString("N"),
                                          producto.importe.ToString("N"),
                                          producto.productoReferencia,
                                          producto.cantidadVenta);
                }

                // The total is shown and Guardar enabled before the status check, which switches
                // Guardar off again for a cancelled ticket; the order of these two steps matters.
                habilitarEncontrado(ticket.monto);
                if (ticket.estatus == EstatusVentas.CANCELADA)
                {
                    Mensajes.alert("El ticket especificado se encuentra CANCELADO, no se puede proceder", this.Text);
                    btnGuardar.Enabled = false;
                }
            }
            else
            {
                Mensajes.alert("El ticket para la fecha especificada no se encontró, favor de validar.", this.Text);
                txtConsecutivoElemento.Focus();
            }
        }
        /// <summary>
        /// Changing the type drops the listed products. The date picker is only editable for
        /// tickets, whose search reads it.
        /// </summary>
        private void cboElemento_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo is bound to a list of Elemento values, so SelectedValue is the enum value
            // itself.
            Elemento elemento = (Elemento)cboElemento.SelectedValue;            

            dgvProductos.Rows.Clear();
            if (elemento == Elemento.TICKET)
            {
                txtConsecutivoElemento.Enabled = true;
                txtFechaElemento.Enabled = true;
            }
            else
            {
                txtConsecutivoElemento.Enabled = true;
                txtFechaElemento.Enabled = false;
                txtConsecutivoElemento.Focus();
            }

            txtTotalElemento.Text = "0.00";
        }

        /// <summary>
        /// Unlike the Guardar button, Enter here saves with no confirmation dialog and no wait
        /// cursor, and only while Guardar is enabled.
        /// </summary>
        private void txtAtendio_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyData == Keys.Return && btnGuardar.Enabled)
            {
                guardar();
            }
        }

        /// <summary>
        /// Any change to the number, typed or set in code, drops the loaded element, grid, comments
        /// and total, so a stale element cannot be saved under a new number.
        /// </summary>
        private void txtConsecutivoElemento_TextChanged(object sender, EventArgs e)
        {
            limpiar(false);
        }

        #endregion

        private void btnSalir_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmVentaAtipica_Shown(object sender, EventArgs e)
        {
            // Forces a layout pass on the grid when it is shown with no rows.
            if(dgvProductos.Rows.Count == 0)
            {
                dgvProductos.PerformLayout();
            }
        }
    }
}
