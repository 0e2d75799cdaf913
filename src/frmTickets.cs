/*
 * Looks up one ticket of the signed-in branch by the picked day and a typed number, and shows its
 * lines, amount and status. It then hands the ticket to frmPagar for payment, or turns its lines
 * into sale products for the IOpenerConversion callback. Every search, logout and payment ends in
 * mostrarTicket, which rebuilds the grid, labels and both buttons from the single ticket field.
 * The main window drives the form at sign-in, at logout and through buscarProducto.
 */
using Common.Cache;
using Common.Catalogs;
using Common.Contracts;
using Common.Entities;
using Common.ValueObjects;
using Common.Views;
using Domain.Models;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// The first tab after sign-in: finds a ticket of the branch by day and number, lists its
    /// products and collects its payment.
    /// </summary>
    public partial class frmTickets : Form, IOpener, IOpenerRegresoProducto
    {
        public IOpenerPrincipal iOpenerPrincipal { get; set; }
        public IOpenerConversion iOpenerCoversion { get; set; }

        private TicketModelo ticketModelo = new TicketModelo();
        private ProductoModelo productoModelo = new ProductoModelo();
        /// <summary>
        /// The ticket on screen, or null; null empties the grid and labels and disables both
        /// buttons.
        /// </summary>
        private Ticket ticket;
        /// <summary>
        /// Kept from sign-in so logout can hide the same message; it is null until
        /// activarControlesInicioSesion runs, hence the check at logout.
        /// </summary>
        private Label lblMensaje;

        public frmTickets()
        {
            InitializeComponent();
            // With auto-generation off, only the five columns below show, each bound by
            // DataPropertyName to a ticket line property.
            dgvProductos.AutoGenerateColumns = false;
            dgvProductos.Columns.Add(new DataGridViewTextBoxColumn() { DataPropertyName = "codigoInterno", HeaderText = "Código", Width = 120 });
            dgvProductos.Columns.Add(new DataGridViewTextBoxColumn() { DataPropertyName = "descripcion", HeaderText = "Descripción", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            dgvProductos.Columns.Add(new DataGridViewTextBoxColumn() { DataPropertyName = "cantidad", HeaderText = "Cantidad", Width = 90 });
            dgvProductos.Columns.Add(new DataGridViewTextBoxColumn() { DataPropertyName = "precio", HeaderText = "Precio", Width = 100, DefaultCellStyle = { Format = "N2" } });
            dgvProductos.Columns.Add(new DataGridViewTextBoxColumn() { DataPropertyName = "total", HeaderText = "Total", Width = 110, DefaultCellStyle = { Format = "N2" } });
            btnCobrar.Enabled = btnConvertir.Enabled = false;
        }

        public void activarControlesInicioSesion(TextBox txtCodigo, Label lblMensaje)
        {
            this.lblMensaje = lblMensaje;
            lblMensaje.ForeColor = Color.White;
            Mensajes.mostrarOcultarMensaje(true, lblMensaje, "Capture el número de ticket");
        }

        public void limpiarControlesCerrarSesion()
        {
            ticket = null;
            txtConsecutivo.Clear();
            mostrarTicket();
            if (lblMensaje != null)
                Mensajes.mostrarOcultarMensaje(false, lblMensaje);
        }

        /// <summary>
        /// The number typed in the main window's code box is the ticket of the chosen day.
        /// </summary>
        public void buscarProducto(string codigoInterno, bool vieneDeRegreso)
        {
            txtConsecutivo.Text = codigoInterno;
            buscarTicket();
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            buscarTicket();
        }

        private void txtConsecutivo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                buscarTicket();
                // Stops the Enter key from also reaching the text box as a keystroke.
                e.SuppressKeyPress = true;
            }
        }

        private void buscarTicket()
        {
            // Empty or non-numeric text stops here, before any lookup.
            if (!int.TryParse(txtConsecutivo.Text.Trim(), out int consecutivo))
            {
                Mensajes.alert("Capture un número de ticket válido.", Text);
                return;
            }
            // The key is the picked day written as two-digit year, month and day and read as one
            // integer, plus the number and the current branch, so the same number on another day
            // or branch is a different ticket.
            ticket = ticketModelo.buscarTicket(new Ticket()
            {
                identificador = int.Parse(dtpFecha.Value.ToString("yyMMdd")),
                consecutivo = consecutivo,
                idSucursal = UsuarioLoginCache.sucursalActual.idSucursal
            });
            // With no match the field is now null, so mostrarTicket also clears what an earlier
            // search showed.
            if (ticket == null)
                Mensajes.alert("No se encontró el ticket capturado.", Text);
            mostrarTicket();
        }

        private void mostrarTicket()
        {
            dgvProductos.DataSource = ticket?.productosTicket;
            lblTotal.Text = ticket != null ? ticket.monto.ToString("N2") : "";
            lblEstatus.Text = ticket != null ? ticket.estatus.ToString() : "";
            // Payment is offered only while the ticket is CREADO or PARCIAL; converting is allowed
            // in any status.
            btnCobrar.Enabled = ticket != null && (ticket.estatus == EstatusVentas.CREADO || ticket.estatus == EstatusVentas.PARCIAL);
            btnConvertir.Enabled = ticket != null;
        }

        private void btnCobrar_Click(object sender, EventArgs e)
        {
            if (ticket == null)
                return;
            new frmPagar().pagar(ticket, this);
            // Reloads with the same ticket as the search key, so the status and amount reflect
            // what frmPagar recorded.
            ticket = ticketModelo.buscarTicket(ticket);
            mostrarTicket();
        }

        /// <summary>
        /// The ticket's products go on, as sale lines at the ticket's prices, to what frmConvertir picks.
        /// </summary>
        private void btnConvertir_Click(object sender, EventArgs e)
        {
            // A null type from frmConvertir means nothing is converted.
            CatalogoTipoRemision catalogoTipoRemision = ticket != null ? new frmConvertir().inicializar(this) : null;
            if (catalogoTipoRemision == null)
                return;
            // Base and sale price are both the ticket price, and the weight comes from the product
            // catalog of the ticket's branch, 0 when the product is not found.
            iOpenerCoversion.convertir(ticket.productosTicket.Select(p => new ProductoVenta
            {
                idProducto = p.idProducto, codigoInterno = p.codigoInterno, descripcion = p.descripcion, cantidad = p.cantidad, cantidadVenta = p.cantidadVenta,
                precioVenta = p.precio, precioVentaBase = p.precio, iva = p.iva, importe = p.total, productoReferencia = p.productoReferencia,
                consecutivoPromocion = p.consecutivoPromocion, peso = productoModelo.productoPorId(p.idProducto, ticket.idSucursal)?.peso ?? 0
            }).ToList(), catalogoTipoRemision);
        }
    }
}
