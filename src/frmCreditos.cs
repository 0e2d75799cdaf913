/*
 * Manages one customer's credit account. It loads the balance and movement history for a customer
 * picked through frmClientes (F7) or passed to inicializar, then records a single charge or
 * payment on save. A movement is either free-standing (NS origin) or tied to a remission found by
 * folio. Form state lives partly in controls: txtCliente.Tag holds the customer id and
 * txtSaldoActual.Tag the credit id, with "0" meaning none. The credito field holds the last loaded
 * account, which save, filtering and remission lookup all read. Grid rows ticked by the user are
 * totaled and, on an ABONO save, turned into Pago records; the form also exports the history and
 * prints the selected rows.
 */
using Common.Cache;
using Common.Entities;
using Common.Objetos;
using Common.Utils;
using Common.ValueObjects;
using CrystalDecisions.Shared;
using Domain.Models;
using Presentation.Reportes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmCreditos : Form, Common.Contracts.IOpenerRegreso
    {
        private CreditoModelo creditoModelo = new CreditoModelo();
        /// <summary>
        /// Last account returned by buscarSaldoCliente. It stays null until a customer with credit
        /// is loaded and is replaced after each save or refresh.
        /// </summary>
        private Credito credito = null;
        /// <summary>
        /// Result of the latest buscarTicket lookup, or null when nothing was found.
        /// </summary>
        private Ticket ticket = null;
        private TicketModelo ticketModelo = new TicketModelo();
        /// <summary>
        /// Set only by buscarRemisionFrente and kept until the next lookup assigns it. guardar
        /// attaches its idRemision to the new movement when that id is positive.
        /// </summary>
        private Remision remision = null;
        private RemisionModelo remisionModelo = new RemisionModelo();
        /// <summary>
        /// Set to true only by inicializar. While true, limpiar keeps the customer fields, Load
        /// skips combo loading and F7 is ignored.
        /// </summary>
        private bool vieneDeReporte = false;
        /// <summary>
        /// Running sum rebuilt from zero by every calcularTotalesSeleccionados call; limpiar also
        /// resets it.
        /// </summary>
        private double montoSeleccionado = 0;
        /// <summary>
        /// Holds the absolute valorRegistro of the row being summed in
        /// calcularTotalesSeleccionados.
        /// </summary>
        private double validacionMonto = 0;
        private FormaPagoModelo formaPagoModelo = new FormaPagoModelo();
        /// <summary>
        /// Payment methods bound to cboFormaPago; cambioFormaPago reads requiereReferencia from
        /// this list.
        /// </summary>
        private IEnumerable<FormaPago> catalogo;
        /// <summary>
        /// Checked state of the header checkbox. CellPainting draws it, CellClick toggles it and
        /// refrescar resets it to unchecked.
        /// </summary>
        private bool checkBoxHeaderState = false;

        public frmCreditos()
        {
            InitializeComponent();
            // Default history start is six months back. Every buscarSaldoCliente call and the
            // export use this picker as their start date.
            dtFechaInicio.Value = DateTime.Now.AddMonths(-6);
        }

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
        /// Called from the mouse-move handlers. It releases mouse capture first and then sends the
        /// fixed message values to the form's own handle through Utils.SendMessage.
        /// </summary>
        private void moverVentana()
        {
            Utils.ReleaseCapture();
            Utils.SendMessage(Handle, 0x112, 0xf012, 0);
        }
        private void btnSalir_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void btnGuardar_Click(object sender, EventArgs e)
        {
            // The wait cursor covers the whole save, including the server reload that follows a
            // successful guardar.
            Cursor.Current = Cursors.WaitCursor;
            guardar();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Builds exactly one MovimientosCredito from the entry fields and wraps it in a Credito,
        /// either new or the loaded one. For an ABONO it adds Pago entries for ticked grid rows,
        /// then saves through creditoModelo and reloads the account. Validation and the NS
        /// confirmation come first, so a rejected entry changes nothing.
        /// </summary>
        private void guardar()
        {
            if (!validaciones()) { return; }
            // An NS origin has no looked-up source document, so the user must confirm before
            // continuing.
            if ((OrigenMovimientoFinanciero)cboOrigen.SelectedValue == OrigenMovimientoFinanciero.NS)
            {           
                if (MessageBox.Show("El origen seleccionado es OTRO.\n¿Desea continuar?.", Text, MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
            }
            
            // A Tag of "0" means no credit record exists for this customer yet, so a new Credito
            // is created with creation audit fields. Otherwise the loaded credito gets
            // modification audit fields.
            if(txtSaldoActual.Tag.ToString().Equals("0"))//NUEVO
            {
                credito = new Credito();
                credito.fechaCreacion = DateTime.Now;
                credito.usuarioCreacion = UsuarioLoginCache.username;                
            }
            else
            {//UPD
                credito.fechaModificacion = DateTime.Now;
                credito.usuarioModificacion = UsuarioLoginCache.username;
            }

            // The customer id comes from the Tag that regresarCliente wrote.
            credito.cliente = new Cliente{ idCliente = long.Parse(txtCliente.Tag.ToString()) };
            MovimientosCredito movimientosCredito = new MovimientosCredito();
            movimientosCredito.tipo = (TipoMovimientoFinanciero)cboTipo.SelectedValue;
            movimientosCredito.origen = (OrigenMovimientoFinanciero)cboOrigen.SelectedValue;
            movimientosCredito.fechaOrigen = txtFechaOrigen.Value;
            // cboSucursal holds the current branch unless REMISIONSUCURSAL let the user choose one
            // (see cboOrigen_SelectedIndexChanged).
            movimientosCredito.sucursal = new Sucursal { idSucursal = long.Parse(cboSucursal.SelectedValue.ToString()) };
            // NS movements have no folio and store 0. Other origins parse the folio text, which
            // validaciones accepted only after a successful lookup.
            movimientosCredito.folio = (OrigenMovimientoFinanciero)cboOrigen.SelectedValue == OrigenMovimientoFinanciero.NS ? 0 : int.Parse(txtConsecutivoElemento.Text);
            movimientosCredito.comentarios = txtComentarios.Text.Trim();
            // The displayed balance text is parsed back as the starting balance. double.Parse
            // accepts the thousands separators that the "N" format wrote.
            movimientosCredito.montoInicial = double.Parse(txtSaldoActual.Text);
            // Charges are stored negative. Example: balance 1,000.00 and CARGO 250 give monto -250
            // and montoFinal 750; an ABONO of 250 gives montoFinal 1,250.
            movimientosCredito.monto = double.Parse(txtMontoFavor.Text) * ((TipoMovimientoFinanciero)cboTipo.SelectedValue == TipoMovimientoFinanciero.CARGO ? -1 : 1);
            movimientosCredito.montoFinal = movimientosCredito.montoInicial + movimientosCredito.monto;
            movimientosCredito.fechaCreacion = DateTime.Now;
            // These are the defaults when no payment method applies; an NS ABONO overwrites them
            // below.
            movimientosCredito.idFormaPago = -1;
            movimientosCredito.referencia = "";
            movimientosCredito.usuarioCreacion = UsuarioLoginCache.username;

            // Only payments record the branch that processed them.
            if(movimientosCredito.tipo == TipoMovimientoFinanciero.ABONO)
            {
                movimientosCredito.sucursalProceso = UsuarioLoginCache.sucursalActual;
            }

            // remision is the one from the latest folio lookup.
            if (remision != null && remision.idRemision > 0)
            {
                movimientosCredito.idRemision = remision.idRemision;
            }

            // The account's balance becomes this movement's final balance. The movements list sent
            // to the server contains only the new movement.
            credito.creditoActual = movimientosCredito.montoFinal;
            credito.movimientos = new List<MovimientosCredito> { movimientosCredito };
            long idResult;

            //VALIDAR SI VIENE DE SUCURSAL O FRENTE PARA CREAR MOVIMIENTO DE TIPO SALDO A FAVOR VS CREDITO
            if (movimientosCredito.tipo == TipoMovimientoFinanciero.ABONO)
            {
                // Only a free-standing payment carries its own method and reference;
                // remission-backed ones keep -1 and an empty reference.
                if ((OrigenMovimientoFinanciero)cboOrigen.SelectedItem == OrigenMovimientoFinanciero.NS)
                {
                    movimientosCredito.idFormaPago = int.Parse(cboFormaPago.SelectedValue.ToString());
                    movimientosCredito.referencia = txtReferencia.Text.Trim();
                } 

                //PARA EL PROCESO DE PAGOS DE CREDITO
                credito.creditosProcesar = new List<long>();
                // Sum of the absolute amounts of the rows being paid, compared against the payment
                // amount below.
                double  montoTotalSeleccionado = 0;
                List<Pago> pagos = new List<Pago>();
                // Each ticked, unprocessed row is one charge to settle. Its movement id goes to
                // creditosProcesar, and a Pago against the row's remission is created for the
                // row's full absolute amount, because charges are stored negative.
                foreach (DataGridViewRow row in dgvMovimientos.Rows)
                {
                    if (bool.Parse(row.Cells["colSeleccionar"].Value.ToString()) && !bool.Parse(row.Cells["colProcesado"].Value.ToString()))
                    {
                        credito.creditosProcesar.Add(long.Parse(row.Cells["colIdMovimientoSaldoFavor"].Value.ToString()));
                        montoTotalSeleccionado += Math.Abs(double.Parse(row.Cells["conMonto"].Value.ToString()));

                        // Each Pago takes the method and reference from the entry fields, the
                        // folio from the row, and the current branch and user.
                        pagos.Add(new Pago()
                        {
                            elemento = Elemento.REMISION,
                            idElemento = long.Parse(row.Cells["colIdRemision"].Value.ToString()),
                            formaPago = new FormaPago()
                            {
                                idFormaPago = int.Parse(cboFormaPago.SelectedValue.ToString()),
                            },
                            monto = Math.Abs(double.Parse(row.Cells["conMonto"].Value.ToString())),
                            fecha = DateTime.Now,
                            fechaElemento = DateTime.Now,
                            maquina = Environment.MachineName,
                            estatus = EstatusPago.ACTIVO,
                            comision = 0,
                            cambio = 0,
                            referencia = txtReferencia.Text.Trim(),
                            usuarioReportar = UsuarioLoginCache.username,
                            usuario = UsuarioLoginCache.username,
                            consecutivoElemento = int.Parse(row.Cells["colFolio"].Value.ToString()),
                            idSucursalElemento = UsuarioLoginCache.sucursalActual.idSucursal
                        });                                            
                    }                                     
                }
                
                // When no rows are ticked, pagos is empty and the movement is saved as a plain
                // payment.
                credito.pagos = pagos;
                
                // The payment must cover every ticked charge. Example: a payment of 500 with
                // ticked charges of 300 and 400 (total 700) shows the alert and returns without
                // saving.
                if (credito.pagos.Count > 0)
                {
                    if (movimientosCredito.monto < montoTotalSeleccionado)
                    {                        
                        Mensajes.alert("El monto especificado [" + movimientosCredito.monto.ToString("N2") + "] es menor al monto de los creditos seleccionados [" + montoTotalSeleccionado.ToString("N2") + "]. Favor de validar.", Text);
                        return;
                    }
                }
                
            }
            //EOVS CREDITO - SALDO A FAVOR

            idResult = creditoModelo.guardar(credito, false);
            // A positive id from the model means the save succeeded.
            if (idResult > 0)
            {
                Mensajes.alert("Movimiento guardado correctamente", Text);
                //En caso de ser de Credito de remision, deshabilitar el guardar
                btnGuardar.Enabled = ((OrigenMovimientoFinanciero)cboOrigen.SelectedValue == OrigenMovimientoFinanciero.NS);
                // Reloads the account so the grid, balance and Tag match what was stored. A newly
                // created credit's id lands in txtSaldoActual.Tag, so the next save updates that
                // credit instead of creating another.
                credito = creditoModelo.buscarSaldoCliente(credito.cliente.idCliente, dtFechaInicio.Value, 0,false);//ACTUALIZAR INFORMACION

                // The entry fields are cleared only when the reload returns an account; otherwise
                // the previous screen values stay.
                if (credito != null)
                {
                    txtSaldoActual.Text = credito.creditoActual.ToString("N");
                    txtSaldoActual.Tag = credito.idCredito.ToString();
                    // Available credit. Both branches equal creditoMaximo + creditoActual: with a
                    // maximum of 5,000, a balance of -1,200 gives 3,800.00 and a balance of 300
                    // gives 5,300.00.
                    txtMontoDisponible.Text = (credito.creditoActual < 0 ? credito.creditoMaximo - Math.Abs(credito.creditoActual) : credito.creditoMaximo + credito.creditoActual).ToString("N2");
                    dgvMovimientos.DataSource = credito.movimientos;
                    txtMontoFavor.Text = "0.00";                    
                    txtComentarios.Text = "";
                    txtMontoSeleccionado.Text = "0.00";
                }
            }
            else
            {
                // A non-positive id leaves the form as it was, so the user can retry.
                Mensajes.alert("Ocurrió un error en el guardado, favor de intentarlo nuevamente o reportarlo.", Text);
            }
        }

        /// <summary>
        /// Checks every rule, collects one message line per failure, and shows them together in a
        /// single dialog. Returns false when any line was added.
        /// </summary>
        private bool validaciones()
        {
            bool result = true;
            StringBuilder cadena = new StringBuilder();

            // "0" means regresarCliente has not stored a customer id yet.
            if (txtCliente.Tag.ToString().Equals("0") )
            {
                cadena.Append("==>Favor de seleccionar un cliente.\n");
            }

            // A non-NS movement needs a looked-up origin (its id is in the folio Tag), an amount
            // no larger than the origin total, and an amount above zero.
            if ((OrigenMovimientoFinanciero)cboOrigen.SelectedValue != OrigenMovimientoFinanciero.NS)
            {
                if (long.Parse(txtConsecutivoElemento.Tag.ToString()) == 0)
                {
                    cadena.Append("==>No se tiene un origen válido.\n");
                }

                // Example: an origin total of 1,000.00 with an amount of 1,200 adds this message.
                if (double.Parse(txtMontoFavor.Text.Trim()) > double.Parse(txtMontoOrigen.Text.Trim()))
                {
                    cadena.Append("==>El monto a favor no puede ser mayor al monto del Origen.\n");
                }

                if (double.Parse(txtMontoFavor.Text) <= 0)
                {
                    cadena.Append("==>Un Monto distinto a Cero.\n");
                }
                
            }
            else
            {
                // Only an exact zero is rejected for NS movements.
                if(double.Parse(txtMontoFavor.Text) == 0)
                {
                    cadena.Append("==>Un Monto distinto a Cero.\n");
                }

                // The reference box is enabled only when cambioFormaPago found that the chosen
                // method needs a reference.
                if(txtReferencia.Enabled && txtReferencia.Text.Trim().Length == 0)
                {
                    cadena.Append("==>Una referencia para el método de Abono .\n");
                }
            }

            // A charge may not push the balance below minus the maximum credit.
            if((TipoMovimientoFinanciero)cboTipo.SelectedValue == TipoMovimientoFinanciero.CARGO)
            {
                // Example: with a balance of -4,000 and a maximum of 5,000, a charge of 1,500
                // gives -5,500, which is below -5,000 and is rejected. A charge of 1,000 gives
                // exactly -5,000 and passes.
                if (double.Parse(txtSaldoActual.Text) + double.Parse(txtMontoFavor.Text)*-1 < double.Parse(txtCreditoMaximo.Text)*-1)
                {
                    cadena.Append("==>El monto total excede el monto del credito Máximo.\n");
                }
            }

            // Every movement needs comments, whatever its type or origin.
            if (txtComentarios.Text.Trim().Length == 0)
            {
                cadena.Append("==>Unos comentarios.\n");
            }

            if (cadena.ToString().Trim().Length > 0)
            {
                MessageBox.Show("Favor de especificar lo siguiente:\n\n" + cadena.ToString(), Text);
                result = false;
            }

            return result;
        }
        private void btnNueva_Click(object sender, EventArgs e)
        {
            limpiar(false);
        }
        /// <summary>
        /// Resets the movement entry fields. The customer and account fields are cleared too, but
        /// only for a plain "new" click. regresarCliente passes true so the account it just loaded
        /// survives, and report mode always keeps the customer.
        /// </summary>
        private void limpiar(bool vieneDeCliente)
        {
            if (!vieneDeReporte && !vieneDeCliente)
            {
                txtCliente.Text = "";
                txtCliente.Tag = "0";
                txtSaldoActual.Text = "0.00";
                txtSaldoActual.Tag = "0";
                dgvMovimientos.DataSource = null;
                txtCreditoMaximo.Text = "0.00";
                txtMontoDisponible.Text = "0.00";
                // Dropping credito makes filtrarCatalogo a no-op and forces guardar to create a
                // new account.
                credito = null;
            }
            
            txtConsecutivoElemento.Text = "";
            txtConsecutivoElemento.Tag = "0";
            txtMontoOrigen.Text = "0.00";
            txtMontoFavor.Text = "0.00";
            txtComentarios.Text = "";
            txtMontoSeleccionado.Text = "0.00";
            montoSeleccionado = 0;
            // Refresh stays disabled until regresarCliente loads a customer again.
            btnRefrescar.Enabled = false;
            
            // Save is re-enabled here only for NS; other origins need a successful folio lookup
            // first.
            if(!vieneDeReporte && (OrigenMovimientoFinanciero)cboOrigen.SelectedValue == OrigenMovimientoFinanciero.NS)
            {
                btnGuardar.Enabled = true;
            }
        }

        private void frmSaldoFavor_Load(object sender, EventArgs e)
        {            
            // In report mode inicializar has already loaded the combos before ShowDialog, so Load
            // skips them.
            if (!vieneDeReporte)
            {
                cargarCombos();
                cargarFormasPago();
            }

            agregarTips();
        }

        private void agregarTips()
        {
            ToolTip tips = new ToolTip();
            tips.SetToolTip(btnNueva, "Nuevo");
            tips.SetToolTip(btnGuardar, "Guardar");
            tips.SetToolTip(btnRefrescar, "Refrescar información");
        }

        private void cargarFormasPago()
        {
            // The catalogue is materialized with ToList, so cambioFormaPago can query it
            // repeatedly without calling the model again.
            catalogo = formaPagoModelo.catalogo().Where(x => x.idFormaPago != 9).ToList();
            // ValueMember is set before DataSource so SelectedValue returns the method id that
            // guardar parses.
            cboFormaPago.ValueMember = "idFormaPago";
            cboFormaPago.DisplayMember = "descripcion";
            cboFormaPago.DataSource = catalogo;
        }

        private void cargarCombos()
        {
            // cboOrigen_SelectedIndexChanged selects id -1 in this list for REMISIONSUCURSAL, and
            // validarBusqueda rejects -1 as no branch chosen.
            var lista = new SucursalModelo().catalogo(true);
            cboSucursal.DisplayMember = "descripcion";
            cboSucursal.ValueMember = "idSucursal";
            cboSucursal.DataSource = lista;

            // Binding the enum values makes SelectedValue the enum itself, which guardar and
            // validaciones cast directly.
            cboTipo.DataSource = Enum.GetValues(typeof(TipoMovimientoFinanciero)).OfType<TipoMovimientoFinanciero>().ToList();
            // Only NS and REMISION are offered, in ascending numeric order.
            cboOrigen.DataSource = Enum.GetValues(typeof(OrigenMovimientoFinanciero)).OfType<OrigenMovimientoFinanciero>().OrderBy(x => (int)x).Where(x => x == OrigenMovimientoFinanciero.NS || x == OrigenMovimientoFinanciero.REMISION).ToList();
        }

        /// <summary>
        /// Any key in the folio box discards the amounts and comments from the previous lookup.
        /// Enter starts a new lookup.
        /// </summary>
        private void txtFolio_KeyDown(object sender, KeyEventArgs e)
        {
            txtMontoOrigen.Text = "0.00";
            txtMontoFavor.Text = "0.00";
            txtComentarios.Text = "";

            if(e.KeyData == Keys.Return)
            {
                buscarOrigen();
            }
        }

        /// <summary>
        /// Runs before any folio lookup. It requires a real branch and a positive numeric folio,
        /// and lists every failure in one dialog.
        /// </summary>
        private bool validarBusqueda()
        {
            bool result = true;

            int consecutivo = 0;
            // A non-numeric folio or a numeric zero is rejected.
            bool isNumeric = int.TryParse(txtConsecutivoElemento.Text.Trim(), out consecutivo);

            StringBuilder cadena = new StringBuilder("");

            // -1 is the "no branch chosen" entry selected for REMISIONSUCURSAL.
            if (cboSucursal.SelectedValue.ToString().Equals("-1"))
            {
                cadena.Append("==>Especificar una Sucursal Origen\n");
            }

            if (!isNumeric || consecutivo == 0)
            {
                cadena.Append("==>Un Folio mayor a cero\n");
            }

            if (cadena.ToString().Trim().Length > 0)
            {
                MessageBox.Show("Favor de especificar lo siguiente:\n\n" + cadena.ToString(), Text);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Validates, clears previous results, then dispatches by origin. NS has no case, so
        /// nothing is looked up for it.
        /// </summary>
        private void buscarOrigen()
        {
            if (!validarBusqueda()) { return; }
            txtMontoOrigen.Text = "0.00";
            txtMontoFavor.Text = "0.00";
            txtComentarios.Text = "";

            switch ((OrigenMovimientoFinanciero)cboOrigen.SelectedValue)
            {
                case OrigenMovimientoFinanciero.TICKET:
                    buscarTicket();
                    break;
                case OrigenMovimientoFinanciero.REMISION:
                case OrigenMovimientoFinanciero.REMISIONSUCURSAL:
                    buscarRemisionFrente();
                    break;
            }

        }

        /// <summary>
        /// REMISION is looked up directly by folio. Otherwise the envío with that folio from the
        /// chosen branch to the current branch is fetched over the FRENTE connection, and its
        /// remission is used.
        /// </summary>
        private void buscarRemisionFrente()
        {
            if ((OrigenMovimientoFinanciero)cboOrigen.SelectedValue == OrigenMovimientoFinanciero.REMISION)
            {
                remision = remisionModelo.buscar(new RemisionDTO
                {
                    consecutivo = int.Parse(txtConsecutivoElemento.Text)
                });
            }
            else
            {
                Envio envioRemisionSucursal = new EnvioModelo(TipoConexion.FRENTE).obtenerEnvioPorConsecutivo(new EnvioDTO
                {
                    consecutivo = int.Parse(txtConsecutivoElemento.Text),
                    idSucursalDestino = UsuarioLoginCache.sucursalActual.idSucursal,
                    idSucursalOrigen = long.Parse(cboSucursal.SelectedValue.ToString())
                });

                // remision is assigned only when an envío is found.
                if (envioRemisionSucursal != null)
                {
                    remision = envioRemisionSucursal.remision;
                }
            }

            // The outcomes are tested in order: not found; no account loaded or a different
            // customer; then found.
            if(remision == null)
            {
                Mensajes.alert("No se encontró el consecutivo especificado. Favor de validar.", Text);
                txtConsecutivoElemento.Focus();
            }
            else if (credito == null || credito.cliente.idCliente != remision.cliente.idCliente)
            {
                Mensajes.alert("Favor de validar lo siguiente:\nEl cliente seleccionado no corresponde con el cliente de la remision.\nNo se ha seleccionado cliente.", Text);
                txtConsecutivoElemento.Focus();
            }
            else if (remision != null)
            {
                // The origin total shown here becomes the upper limit that validaciones applies to
                // the amount.
                txtMontoOrigen.Text = remision.total.ToString("N");
                // The Tag now holds idRemision, which validaciones treats as proof of a successful
                // lookup.
                txtConsecutivoElemento.Tag = remision.idRemision.ToString();
                btnGuardar.Enabled = true;
                // A remission marked for deletion shows the alert and disables save again.
                if(remision.estatus == EstatusVentas.MARCADOELIMINACION)
                {
                    Mensajes.alert("La remisión especificada se encuentra CANCELADA, no se puede proceder",Text);
                    btnGuardar.Enabled = false;
                }
            }
            else
            {
                Mensajes.alert("La remisión para la fecha especificada no se encontró, favor de validar.",Text);
                txtConsecutivoElemento.Focus();
            }
        }

        /// <summary>
        /// Tickets are found by the origin date's yyMMdd digits read as an integer, together with
        /// the folio and the current branch.
        /// </summary>
        private void buscarTicket()
        {

            ticket = new Ticket();
            ticket.identificador = int.Parse(txtFechaOrigen.Value.ToString("yyMMdd"));
            ticket.consecutivo = int.Parse(txtConsecutivoElemento.Text);
            ticket.idSucursal = UsuarioLoginCache.sucursalActual.idSucursal;
            ticket = ticketModelo.buscarTicket(ticket);

            if (ticket != null)
            {
                txtMontoOrigen.Text = ticket.monto.ToString("N");
                txtConsecutivoElemento.Tag = ticket.idTicket.ToString();
                // Save is enabled on success unless the ticket is marked for deletion.
                btnGuardar.Enabled = true;
                if (ticket.estatus == EstatusVentas.MARCADOELIMINACION)
                {
                    Mensajes.alert("El ticket especificado se encuentra CANCELADO, no se puede proceder", Text);
                    btnGuardar.Enabled = false;
                }
            }
            else
            {
                Mensajes.alert("El ticket para la fecha especificada no se encontró, favor de validar.", Text);
                txtConsecutivoElemento.Focus();
            }
        }

        /// <summary>
        /// Each origin change resets the looked-up amounts and re-enables the date and folio inputs
        /// before applying the rules for the new origin.
        /// </summary>
        private void cboOrigen_SelectedIndexChanged(object sender, EventArgs e)
        {
            cboSucursal.Enabled = false;
            txtMontoOrigen.Text = "0.00";
            txtMontoFavor.Text = "0.00";
            txtFechaOrigen.Enabled = true;
            txtConsecutivoElemento.Enabled = true;

            // Only REMISIONSUCURSAL lets the user pick the source branch, starting from the -1
            // "none" entry. Every other origin is pinned to the current branch.
            if(((OrigenMovimientoFinanciero)cboOrigen.SelectedValue) == OrigenMovimientoFinanciero.REMISIONSUCURSAL)
            {
                cboSucursal.SelectedValue = -1L;
                cboSucursal.Enabled = true;
            }
            else
            {
                cboSucursal.SelectedValue = UsuarioLoginCache.sucursalActual.idSucursal;
            }

            // NS has no source document, so the date is fixed to now, folio input is disabled and
            // save is allowed at once.
            if ((OrigenMovimientoFinanciero)cboOrigen.SelectedValue == OrigenMovimientoFinanciero.NS)
            {
                btnGuardar.Enabled = true;
                txtFechaOrigen.Enabled = false;
                txtFechaOrigen.Value = DateTime.Now;
                cboSucursal.Enabled = false;
                txtConsecutivoElemento.Enabled = false;
                txtMontoOrigen.Text = "0.00";
                txtMontoFavor.Text = "0.00";
                txtConsecutivoElemento.Text = "";
            }

            // Without a customer the folio box stays disabled, because a remission lookup requires
            // the loaded account.
            if(txtCliente.Tag.ToString().Equals("0"))
            {
                txtConsecutivoElemento.Enabled = false;
            }
        }

        /// <summary>
        /// The designer sets KeyPreview, so F7 reaches the form from any control; report mode
        /// ignores it.
        /// </summary>
        private void frmSaldoFavor_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyData == Keys.F7 && !vieneDeReporte)
            {
                obtenerClientes();
            }
        }

        private void obtenerClientes()
        {
            abrirFormulario<frmClientes>(true,true);
        }

        /// <summary>
        /// Reuses an already owned instance of MyForm if there is one, otherwise creates a new one.
        /// A frmClientes gets a return button and this form as opener, so its selection comes back
        /// through regresarCliente.
        /// </summary>
        private void abrirFormulario<MyForm>(bool permiteRegreso, bool aplicaCredito) where MyForm : Form, new()
        {
            Form formulario = OwnedForms.OfType<MyForm>().FirstOrDefault();
            formulario = formulario == null ? new MyForm() : formulario;

            if (permiteRegreso)
            {
                if (formulario.Name.Equals("frmClientes"))
                {
                    (formulario as frmClientes).btnRegresar.Visible = permiteRegreso;
                    (formulario as frmClientes).aplicaCredito = aplicaCredito;
                    (formulario as frmClientes).vieneDeDatosFiscalesCreditos = true;
                    (formulario as frmClientes).opener = this;
                }
            }

            formulario.WindowState = FormWindowState.Normal;
            formulario.Show(this);
            formulario.BringToFront();
        }

        /// <summary>
        /// Callback from frmClientes and from buscarCliente. Shows the customer's name, loads the
        /// account from dtFechaInicio onward, clears the entry fields while keeping the account,
        /// and stores the customer id in the Tag.
        /// </summary>
        public void regresarCliente(Cliente cliente, Domicilio domicilio, bool nuevaRemision)
        {
            if (cliente != null)
            {
                // For type "F" the full name with both surnames is shown; any other type shows
                // only nombre.
                if (cliente.persona.tipoPersona.tipoPersona.Equals("F"))
                {
                    txtCliente.Text = string.Format("{0} {1} {2}", cliente.persona.nombre, cliente.persona.apellidoPaterno, cliente.persona.apellidoMaterno);
                }
                else
                {
                    txtCliente.Text = string.Format("{0}", cliente.persona.nombre);
                }

                credito = creditoModelo.buscarSaldoCliente(cliente.idCliente, dtFechaInicio.Value, 0,false);

                // limpiar(true) runs after credito is loaded and does not touch it, so only the
                // entry fields are reset.
                limpiar(true);
                if (credito != null)
                {
                    // Only the designer columns are shown, bound through their DataPropertyName
                    // values.
                    dgvMovimientos.AutoGenerateColumns = false;
                    txtSaldoActual.Text = credito.creditoActual.ToString("N");
                    txtSaldoActual.Tag = credito.idCredito.ToString();
                    dgvMovimientos.DataSource = credito.movimientos;
                    txtCreditoMaximo.Text = credito.creditoMaximo.ToString("N");
                    txtMontoDisponible.Text = (credito.creditoActual < 0 ? credito.creditoMaximo - Math.Abs(credito.creditoActual) : credito.creditoMaximo + credito.creditoActual).ToString("N2");
                }
               
                else
                {
                    txtSaldoActual.Text = "0.00";
                    txtSaldoActual.Tag = "0";
                    dgvMovimientos.DataSource = null;
                    txtCreditoMaximo.Text = "0.00";
                    txtMontoDisponible.Text = "0.00";
                }
                // The Tag is written after limpiar, so the new customer id is in place when the
                // origin reset below runs its handlers.
                txtCliente.Tag = cliente.idCliente.ToString();
                // Every customer selection starts again from the NS origin.
                cboOrigen.SelectedItem = OrigenMovimientoFinanciero.NS;
                btnRefrescar.Enabled = true;
            }
        }

        private void txtConsecutivoElemento_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Keystroke filtering is delegated to Utils.soloNumeros.
            Utils.soloNumeros(txtConsecutivoElemento,e);
        }

        private void txtMontoFavor_KeyPress(object sender, KeyPressEventArgs e)
        {
            Utils.soloNumerosDecimal(txtMontoFavor, e);
        }

        /// <summary>
        /// Normalizes the amount when focus leaves. Unparseable text becomes "0.00", and valid text
        /// is reformatted with "N" (1500 becomes 1,500.00 in a culture that groups with commas).
        /// </summary>
        private void txtMontoFavor_Leave(object sender, EventArgs e)
        {
            double monto = 0;
            if (!double.TryParse(txtMontoFavor.Text.Trim(), out monto))
            {
                txtMontoFavor.Text = "0.00";
                return;
            }

            txtMontoFavor.Text = double.Parse(txtMontoFavor.Text).ToString("N");
        }

        /// <summary>
        /// Satisfies IOpenerRegreso; this form takes no incidence callbacks.
        /// </summary>
        public void regresarIncidencia(IncidenciaCliente incidenciaCliente)
        {
            //NO IMPLEMENTAR
        }

        /// <summary>
        /// Entry point for report mode. The flag is set first so limpiar keeps the customer and
        /// Load skips the combos, which are loaded here before the modal ShowDialog.
        /// </summary>
        public void inicializar(long idCliente, IWin32Window owner)
        {
            vieneDeReporte = true;
            buscarCliente(idCliente);
            cargarCombos();
            cargarFormasPago();
            ShowDialog(owner);
        }

        /// <summary>
        /// An unknown id leaves the form empty, because regresarCliente is called only for a found
        /// customer.
        /// </summary>
        private void buscarCliente(long idCliente)
        {
            Cliente cliente = new ClienteModelo().clientePorId(idCliente);

            if(cliente != null)
            {
                regresarCliente(cliente, null, false);
            }
        }

        /// <summary>
        /// Runs after every rebinding. Rows already selected, ABONO rows (cell 3 is conTipo) and
        /// AJUSTE rows get a locked checkbox and a color: BurlyWood for AJUSTE, LightSlateGray
        /// otherwise. calcularTotalesSeleccionados relies on that gray to skip rows.
        /// </summary>
        private void dgvMovimientos_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvMovimientos.ClearSelection();
            foreach (DataGridViewRow row in dgvMovimientos.Rows)
            {
                if(bool.Parse(row.Cells[0].Value.ToString()) || row.Cells[3].Value.ToString().Equals("ABONO") || row.Cells["colOrigen"].Value.ToString().Equals("AJUSTE"))
                {
                    (row.Cells["colSeleccionar"] as DataGridViewCheckBoxCell).IndeterminateValue = false;
                    row.Cells["colSeleccionar"].ReadOnly = true;
                    row.DefaultCellStyle.BackColor = row.Cells["colOrigen"].Value.ToString().Equals("AJUSTE") ? Color.BurlyWood : Color.LightSlateGray;
                }
            }

            // Shows the row count of the current binding.
            txtCantidad.Text = dgvMovimientos.Rows.Count.ToString();
        }

        /// <summary>
        /// Commits the checkbox edit as soon as the mouse is released, so CellEndEdit recalculates
        /// the total without leaving the cell.
        /// </summary>
        private void dgvMovimientos_MouseUp(object sender, MouseEventArgs e)
        {
            if(dgvMovimientos.CurrentRow != null && dgvMovimientos.CurrentCell.ColumnIndex == 0)
            {
                dgvMovimientos.EndEdit();
            }
        }

        /// <summary>
        /// Only edits in the selection column (index 0) change the total.
        /// </summary>
        private void dgvMovimientos_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvMovimientos.CurrentRow != null && e.ColumnIndex == 0)
            {
                calcularTotalesSeleccionados();
            }
        }

        /// <summary>
        /// Rebuilds the selected total from scratch by adding the absolute valorRegistro of every
        /// ticked row whose color is not LightSlateGray. Example: ticked rows of -200 and -350 show
        /// 550.00.
        /// </summary>
        private void calcularTotalesSeleccionados()
        {
            txtMontoSeleccionado.Text = "0.00";
            montoSeleccionado = 0;
            validacionMonto = 0;

            foreach (DataGridViewRow row in dgvMovimientos.Rows)
            {
                // The LightSlateGray color set in DataBindingComplete marks rows excluded from the
                // sum.
                if(row.DefaultCellStyle.BackColor != Color.LightSlateGray)
                {
                    bool isSelected = bool.Parse(row.Cells["colSeleccionar"].Value.ToString().ToLower());
                    validacionMonto = Math.Abs(double.Parse(row.Cells["colValorRegistro"].Value.ToString().ToLower()));

                    if (isSelected)
                    {
                        montoSeleccionado += validacionMonto;
                    }
                
                    // The text box is updated after each counted row, so it ends with the full
                    // sum.
                    txtMontoSeleccionado.Text = montoSeleccionado.ToString("N2");
                }                
            }
        }

        /// <summary>
        /// The reference is cleared on every change. SelectedValue is null during rebinding, so the
        /// lookup is skipped then.
        /// </summary>
        private void cboFormaPago_SelectedValueChanged(object sender, EventArgs e)
        {
            txtReferencia.Text = "";
            if (cboFormaPago.SelectedValue == null) { return; }
            cambioFormaPago(int.Parse(cboFormaPago.SelectedValue.ToString()));
        }

        /// <summary>
        /// The chosen method's requiereReferencia enables the reference box, which validaciones
        /// then requires to be non-empty.
        /// </summary>
        private void cambioFormaPago(int idFormaPago)
        {
            bool requerido = catalogo.Where(i => (i.idFormaPago == idFormaPago)).FirstOrDefault().requiereReferencia;
            txtReferencia.Enabled = requerido;

            if (requerido)
            {
                txtReferencia.Focus();
            }
        }

        /// <summary>
        /// A type change resets the method to id 1 and clears the reference. The method is
        /// selectable only for an ABONO with NS origin, the only case where guardar stores it on
        /// the movement.
        /// </summary>
        private void cboTipo_SelectedValueChanged(object sender, EventArgs e)
        {
            cboFormaPago.SelectedValue = 1;
            txtReferencia.Text = "";
            if (cboTipo.SelectedValue != null)
            {
                cboFormaPago.Enabled = ((TipoMovimientoFinanciero)cboTipo.SelectedItem) == TipoMovimientoFinanciero.ABONO && 
                    ((OrigenMovimientoFinanciero)cboOrigen.SelectedItem) == OrigenMovimientoFinanciero.NS;
            }
        }

        /// <summary>
        /// Applies the same rule as cboTipo_SelectedValueChanged when the origin changes.
        /// </summary>
        private void cboOrigen_SelectedValueChanged(object sender, EventArgs e)
        {
            cboFormaPago.SelectedValue = 1;
            txtReferencia.Text = "";
            if (cboOrigen.SelectedValue != null)
            {
                cboFormaPago.Enabled = ((TipoMovimientoFinanciero)cboTipo.SelectedItem) == TipoMovimientoFinanciero.ABONO &&
                    ((OrigenMovimientoFinanciero)cboOrigen.SelectedItem) == OrigenMovimientoFinanciero.NS;
            }
        }

        /// <summary>
        /// Keyboard counterpart of MouseUp: commits a checkbox toggled with the keyboard so the
        /// total updates.
        /// </summary>
        private void dgvMovimientos_KeyUp(object sender, KeyEventArgs e)
        {
            if (dgvMovimientos.CurrentRow != null && dgvMovimientos.CurrentCell.ColumnIndex == 0)
            {
                dgvMovimientos.EndEdit();
            }
        }

        private void btnRefrescar_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            refrescar();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Clears the header checkbox and the pending filter (unchecking it rebinds the full list),
        /// then reloads the account from dtFechaInicio. Changing the date and refreshing therefore
        /// changes how much history is shown. A null result leaves the previous data.
        /// </summary>
        private void refrescar()
        {
            checkBoxHeaderState = false;
            chkPendientes.Checked = false;
            txtMontoSeleccionado.Text = "0.00";
            if (txtCliente.Tag != null && !txtCliente.Tag.ToString().Equals("0"))
            {
                credito = creditoModelo.buscarSaldoCliente(long.Parse(txtCliente.Tag.ToString().Trim()), dtFechaInicio.Value, 0,false);

                if (credito != null)
                {
                    dgvMovimientos.AutoGenerateColumns = false;
                    txtSaldoActual.Text = credito.creditoActual.ToString("N");
                    txtSaldoActual.Tag = credito.idCredito.ToString();
                    dgvMovimientos.DataSource = credito.movimientos;
                    txtCreditoMaximo.Text = credito.creditoMaximo.ToString("N");
                    txtMontoDisponible.Text = (credito.creditoActual < 0 ? credito.creditoMaximo - Math.Abs(credito.creditoActual) : credito.creditoMaximo + credito.creditoActual).ToString("N2");
                }
            }
        }

        /// <summary>
        /// Forces a layout pass when the grid starts empty.
        /// </summary>
        private void frmCreditos_Shown(object sender, EventArgs e)
        {
            if(dgvMovimientos.Rows.Count == 0)
            {
                dgvMovimientos.PerformLayout();
            }
        }

        private void dgvMovimientos_Leave(object sender, EventArgs e)
        {
            dgvMovimientos.ClearSelection();
        }

        private void chkUsuario_CheckedChanged(object sender, EventArgs e)
        {
            // Each column toggle checks the column exists before changing its visibility.
            if (dgvMovimientos.Columns.Contains("colUsuarioCreacion")) dgvMovimientos.Columns["colUsuarioCreacion"].Visible = chkUsuario.Checked;
        }

        private void chkSucursalOrigen_CheckedChanged(object sender, EventArgs e)
        {
            if (dgvMovimientos.Columns.Contains("colSucursalOrigen")) dgvMovimientos.Columns["colSucursalOrigen"].Visible = chkSucursalOrigen.Checked;
        }

        private void chkSucursalPago_CheckedChanged(object sender, EventArgs e)
        {
            if (dgvMovimientos.Columns.Contains("colSucursalPago")) dgvMovimientos.Columns["colSucursalPago"].Visible = chkSucursalPago.Checked;
        }
        private void chkFechaPago_CheckedChanged(object sender, EventArgs e)
        {
            if (dgvMovimientos.Columns.Contains("colFechaProceso")) dgvMovimientos.Columns["colFechaProceso"].Visible = chkFechaPago.Checked;
        }

        private void btnExportar_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            exportarInformacion();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Needs a loaded credit id. The server report is cleaned of id and flag columns before the
        /// Excel export; an empty or null result exports nothing.
        /// </summary>
        private void exportarInformacion()
        {
            if (txtSaldoActual.Tag.ToString().Equals("0"))
            {
                Mensajes.alert("Favor de especificar un cliente valido y con credito", Text);
                return;
            }

            ReporteDTO reporteDTO = new ReporteDTO();
            reporteDTO.fechaInicio = dtFechaInicio.Value;
            reporteDTO.idCredito = long.Parse(txtSaldoActual.Tag.ToString());

            reporteDTO = new ReporteModelo().buscarSaldoClienteCredito(reporteDTO);

            if (reporteDTO != null && reporteDTO.reporte != null && reporteDTO.reporte.Rows.Count > 0)
            {
                if (reporteDTO.reporte.Columns.Contains("idMovimientoCredito")) reporteDTO.reporte.Columns.Remove("idMovimientoCredito");
                if (reporteDTO.reporte.Columns.Contains("idCredito")) reporteDTO.reporte.Columns.Remove("idCredito");
                if (reporteDTO.reporte.Columns.Contains("procesado")) reporteDTO.reporte.Columns.Remove("procesado");
                if (reporteDTO.reporte.Columns.Contains("seleccionado")) reporteDTO.reporte.Columns.Remove("seleccionado");
                if (reporteDTO.reporte.Columns.Contains("idSucursalPago")) reporteDTO.reporte.Columns.Remove("idSucursalPago");
                if (reporteDTO.reporte.Columns.Contains("idSucursal")) reporteDTO.reporte.Columns.Remove("idSucursal");
                if (reporteDTO.reporte.Columns.Contains("idRemision")) reporteDTO.reporte.Columns.Remove("idRemision");
                Utils.exportarTablaExcelCreditos(reporteDTO.reporte, "CreditosCliente", txtCliente.Text);
            }

           
        }

        private void chkFechaCreacion_CheckedChanged(object sender, EventArgs e)
        {
            if (dgvMovimientos.Columns.Contains("colFechaCreacion")) dgvMovimientos.Columns["colFechaCreacion"].Visible = chkFechaCreacion.Checked;
        }

        private void chkFechaOrigen_CheckedChanged(object sender, EventArgs e)
        {
            if (dgvMovimientos.Columns.Contains("colFechaOrigen")) dgvMovimientos.Columns["colFechaOrigen"].Visible = chkFechaOrigen.Checked;
        }

        private void txtFiltro_TextChanged(object sender, EventArgs e)
        {
            filtrarCatalogo(txtFiltro.Text.Trim().ToUpper());
        }

        /// <summary>
        /// Rebinds the grid from credito.movimientos. The checkbox path shows either unselected
        /// CARGO movements that are not RETORDESC, or all movements. The text path keeps movements
        /// whose filtro contains the upper-cased text. Each path replaces the other's result
        /// instead of combining with it.
        /// </summary>
        private void filtrarCatalogo(string tmpFiltro, bool vieneDeCheck = false)
        {
            if (credito == null) { return; }

            if(vieneDeCheck)
            {
                if (chkPendientes.Checked)
                {
                    dgvMovimientos.DataSource = credito.movimientos.Where(i => !i.seleccionado && i.tipo == TipoMovimientoFinanciero.CARGO && i.origen != OrigenMovimientoFinanciero.RETORDESC).ToList();
                }
                else
                {
                    dgvMovimientos.DataSource = credito.movimientos;
                }
            }
            else
            {
                dgvMovimientos.DataSource = credito.movimientos.Where(i => i.filtro.ToString().Contains(tmpFiltro)).ToList();
            }
            
            // Rebinding fires DataBindingComplete, which locks and colors rows again; the count is
            // updated here as well.
            dgvMovimientos.ClearSelection();
            txtCantidad.Text = dgvMovimientos.Rows.Count.ToString();
        }

        private void chkPendientes_CheckedChanged(object sender, EventArgs e)
        {
            filtrarCatalogo("",true);
        }

        /// <summary>
        /// Draws a checkbox in the header of column 0 to reflect checkBoxHeaderState. Example: a
        /// header 50 pixels wide with a 13-pixel glyph places the box at X + 18.
        /// </summary>
        private void dgvMovimientos_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex == -1 && e.ColumnIndex == 0)
            {
                e.PaintBackground(e.CellBounds, true);
                var checkBoxState = checkBoxHeaderState
                   ? System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal
                   : System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal;
                var glyphSize = CheckBoxRenderer.GetGlyphSize(e.Graphics, checkBoxState);
                var checkBoxPoint = new Point(
                   e.CellBounds.X + (e.CellBounds.Width - glyphSize.Width) / 2,
                   e.CellBounds.Y + (e.CellBounds.Height - glyphSize.Height) / 2);
                CheckBoxRenderer.DrawCheckBox(e.Graphics, checkBoxPoint, checkBoxState);
                // Setting Handled stops the default header text from painting over the glyph.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Clicking the header checkbox flips its state and applies it to every row that is not
        /// ABONO, not AJUSTE and not processed. It then redraws the header and recalculates the
        /// total.
        /// </summary>
        private void dgvMovimientos_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1 && e.ColumnIndex == 0)
            {
                checkBoxHeaderState = !checkBoxHeaderState;
                foreach (DataGridViewRow r in dgvMovimientos.Rows)
                {
                    if (!r.IsNewRow && !r.Cells["conTipo"].Value.ToString().Equals("ABONO") &&
                        !r.Cells["colOrigen"].Value.ToString().Equals("AJUSTE") && !Convert.ToBoolean(r.Cells["colProcesado"].Value))
                    {
                        r.Cells["colSeleccionar"].Value = checkBoxHeaderState;
                    }
                }
                // Invalidating the header cell makes CellPainting redraw the glyph in its new
                // state.
                dgvMovimientos.InvalidateCell(0, -1);
                calcularTotalesSeleccionados();
            }
        }

        /// <summary>
        /// Prints the ticked, unprocessed rows through a Crystal report built from
        /// Impresiones.impresionCreditos. The printer and copy count come from the user's
        /// "impresoraReportes" entry, and the user chooses between previewing and printing
        /// directly.
        /// </summary>
        private void btnImprimir_Click(object sender, EventArgs e)
        {
            var rows = dgvMovimientos.Rows
                        .Cast<DataGridViewRow>()
                        .Where(r => !r.IsNewRow)
                        .Where(r => (bool.Parse(r.Cells["colSeleccionar"].Value.ToString()) && !bool.Parse(r.Cells["colProcesado"].Value.ToString()))).ToList();

            // Nothing is printed unless at least one row qualifies.
            if(rows.Count()==0)
            {
                Mensajes.alert("Favor de seleccionar al menos se seleccione un registro.", Text);
                return;
            }

            DataSet dataSet = Impresiones.impresionCreditos(txtCliente.Text, rows);

            if (dataSet == null)
            {
                Mensajes.alert("No se pudo obtener la información.", Text);
                return;
            }
            
            try
            {
                PrintLayoutSettings layoutSetting = new PrintLayoutSettings();
                System.Drawing.Printing.PrinterSettings printerSetting = new System.Drawing.Printing.PrinterSettings();
                ImpresionCreditos reporte = new ImpresionCreditos();

                reporte.SetDataSource(dataSet);

                System.Drawing.Printing.PageSettings pageSetting = new System.Drawing.Printing.PageSettings(printerSetting);
                // PaperSize is in hundredths of an inch, so 850 by 1100 is 8.5 by 11 inches.
                pageSetting.PaperSize = new System.Drawing.Printing.PaperSize("Letter", 850, 1100);
                pageSetting.Margins.Left = 1;
                pageSetting.Margins.Top = 0;
                pageSetting.Margins.Right = 1;
                pageSetting.Margins.Bottom = 1;
                CrystalDecisions.Shared.PageMargins margins = new CrystalDecisions.Shared.PageMargins(1, 0, 1, 1);
                reporte.PrintOptions.ApplyPageMargins(margins);

                string nombreImpresora = "impresoraReportes";
                var impresoraAsignada = UsuarioLoginCache.impresoras.Where(i => i.elementoImpresion.Equals(nombreImpresora)).FirstOrDefault();

                // Without a configured report printer the method stops before printing or
                // previewing.
                if (impresoraAsignada == null)
                {
                    Mensajes.alert("No se encontró impresora configurada. Favor de validar", Text);
                    return;
                }
                reporte.PrintOptions.PrinterName = impresoraAsignada.nombreImpresora;
                printerSetting.PrinterName = impresoraAsignada.nombreImpresora;
                // The configured copy count is narrowed to short for PrinterSettings.Copies.
                pageSetting.PrinterSettings.Copies = (short)impresoraAsignada.numeroCopias;

                // "No" prints directly with the prepared settings; "Yes" opens the report viewer
                // instead.
                if (MessageBox.Show("¿Desea visualizar el reporte antes de imprimirlo?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    reporte.PrintToPrinter(printerSetting, pageSetting, false);
                }
                else
                {
                    frmVisorReportes frm = new frmVisorReportes();
                    frm.inicializar(reporte, this);
                }
            }
            catch (Exception ex)
            {
                // Any failure while preparing or printing is shown to the user instead of
                // propagating.
                Mensajes.alert("Error al imprimir:\n" + ex.Message, Text);
            }
        }
    }
}
