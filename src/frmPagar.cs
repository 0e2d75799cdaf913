/*
 * Windows Forms dialog that takes payment for tickets, remisiones, rentas and remisiones tied to a
 * shipment, and also shows payments already recorded. An entry method (pagar, pagarTablero,
 * cargarPagosFrente or verPagos) fills the shared fields and elementosPagar, then loads stored
 * payments or starts a new session, and blocks in ShowDialog. While the dialog is open,
 * agregarPago adds rows after validarEntradas passes, and calcularTotales keeps the totals, the
 * change and Guardar in step. Guardar runs the checks, and guardar saves the new rows, marks the
 * elements paid, may issue a vale, updates the daily withdrawal record, audits and closes.
 */
using Common.Catalogs;
using Common.Enums;
using Common.Entities;
using Common.Objetos;
using Common.ValueObjects;
using Domain.Models;
using Presentation.Informes;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Common.Utils;
using Common.Cache;

namespace Presentation.Formularios
{
    public partial class frmPagar : Form
    {
        /// <summary>
        /// Payment-method catalog loaded by cargarFormasPago. cambioFormaPago looks up the
        /// requiereReferencia flag in it by idFormaPago, so every id offered by the combo must be
        /// present here.
        /// </summary>
        private IEnumerable<FormaPago> catalogo;
        private FormaPagoModelo formaPagoModelo = new FormaPagoModelo();
        /// <summary>
        /// Kind of record being paid. The entry method sets it, and it switches to ENVIO or
        /// PAQUETERIA when a shipment is passed. guardar switches it to PAGO_CONSOLIDADO when
        /// several elements are paid together. It becomes Pago.elemento for every saved row and
        /// picks the vale origin.
        /// </summary>
        private Elemento elemento;
        /// <summary>
        /// Id stored in every saved Pago. It is the record's own id, or the id returned by
        /// pagoConsolidado when several elements share one payment.
        /// </summary>
        private long idElemento = 0;
        /// <summary>
        /// Creation date of the record, copied into each Pago. guardar replaces it with the current
        /// time for a consolidated payment.
        /// </summary>
        private DateTime fechaElemento;
        /// <summary>
        /// Last loaded remision, ticket and renta. generarNuevoVale reads them for the vale origin
        /// outside a consolidated payment, and buscarElemento overwrites remision or ticket with
        /// each element it looks up.
        /// </summary>
        private Remision remision;
        private Ticket ticket;
        private Renta renta;
        /// <summary>
        /// Elements covered by this payment, bound to dgvElementosNoPagados. Entries with esOrigen
        /// 1 come from the entry method and cannot be deleted. Entries added by buscarElemento
        /// carry esOrigen 0.
        /// </summary>
        private List<CatalogoElementosPago> elementosPagar;
        /// <summary>
        /// Outcome of pagoModelo.pagar in guardar. The bool-returning entry methods hand it back
        /// after the dialog closes, so it stays false when the dialog is closed without saving.
        /// </summary>
        private bool resultadoPago = false;

        private RetiroModelo retiroModelo = new RetiroModelo();
        private RetiroDiario retiroDiario = null;
        /// <summary>
        /// Withdrawal threshold and reminder limit, read by retiros from the branch configuration.
        /// recordatorioRetiro is the running reminder count, which procesarRetiro also persists in
        /// the application config file.
        /// </summary>
        private double montoRetiros = 0;
        private int recordatorioRetiro = 0;
        private int intentosPermitidosRetiro = 0;

        /// <summary>
        /// Shipment passed to an entry method. When it is set, cargarPagos reads payments over the
        /// LOCALHOST connection, and pagarElementos updates this object's payment status in place.
        /// </summary>
        private Envio envio = null;

        /// <summary>
        /// Paid flag of the record as received from the caller. While it is true, dgvPagos_KeyDown
        /// refuses to delete payment rows.
        /// </summary>
        private bool pagado = false;

        /// <summary>
        /// Status of the record. It starts as the status received from the caller, and guardar sets
        /// it to PAGADO or PARCIAL. The pagar overloads write it back onto the record after
        /// ShowDialog returns. frmPagar_Load and generarNuevoVale test it for PAGADO.
        /// </summary>
        private EstatusVentas estatusElemento = 0;

        private DevolucionModelo devolucionModelo = new DevolucionModelo();
        private ValeModelo valeModelo = new ValeModelo();
        /// <summary>
        /// Set in frmPagar_Load from the MNU_VENT_PAG_CERO permission. It lets validarEntradas
        /// accept a zero amount.
        /// </summary>
        private bool permitePagoCero = false;
        /// <summary>
        /// esDivisionViaje is set by pagar(Remision, Envio, ...) when the shipment is not a VIAJE
        /// and viajeCompleto holds. numeroViaje then takes the shipment's trip number for an unpaid
        /// remision and goes into every saved Pago; otherwise it stays -1.
        /// </summary>
        private bool esDivisionViaje = false;
        private int numeroViaje = -1;
        private AuditoriaModelo auditoriaModelo = new AuditoriaModelo();
        /// <summary>
        /// Copied from remision.mejoravit. When it is true, validarEntradas accepts only payment
        /// form 4; when it is false, form 4 is refused.
        /// </summary>
        private bool esMejoravit = false;

        /// <summary>
        /// Turning off column generation keeps the element grid to the designer columns, which bind
        /// to CatalogoElementosPago properties through their DataPropertyName.
        /// </summary>
        public frmPagar()
        {
            InitializeComponent();
            this.dgvElementosNoPagados.AutoGenerateColumns = false;
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs the pre-save checks in a fixed order and calls guardar only if all of them pass. At
        /// least one payment row must exist, and the full amount must be covered unless the payment
        /// is partial. A partial payment must be confirmed. A full payment must not cover an
        /// element with a devolución, and no listed element may already be paid. The already-paid
        /// check is skipped for a trip division.
        /// </summary>
        private void btnGuardar_Click(object sender, EventArgs e)
        {
            // Payments are allowed only from CAJA and MOSTRADOR stations.
            if (UsuarioLoginCache.tipoEquipo.tipoEquipo.idTipo != (int)TiposEquipo.CAJA && UsuarioLoginCache.tipoEquipo.tipoEquipo.idTipo != (int)TiposEquipo.MOSTRADOR)
            {
                Mensajes.alert("El equipo no está configurado para realizar pagos. Favor de validar.", this.Text);
                return;
            }

            if (this.dgvPagos.Rows.Count == 0)
            {
                Mensajes.alert("No se han especificado pagos, no se puede continuar. Favor de validar.", this.Text);
                return;
            }

            // lblCambio reads 'Restan' only when calcularTotales found the payments below the
            // total, so this check stops a short full payment. With chkPagoParcial checked, the
            // shortfall is allowed.
            if (this.lblCambio.Text.Trim().Equals("Restan") && !chkPagoParcial.Checked)            
            {
                MessageBox.Show("El monto abonado es menor que el monto Total.", "Pagos");
                txtAbono.Focus();
                txtAbono.SelectAll();
                return;
            }          

            if (chkPagoParcial.Checked)
            {
                if (MessageBox.Show("¿Confirma que desea realizar un pago parcial?.", this.Text, MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }                
            }

            if (!chkPagoParcial.Checked)
            {
                // Devoluciones block only a full payment; a partial payment skips this check.
                if (!validarDevoluciones())
                {
                    return;
                }
            }            

            if (!esDivisionViaje)
            {
                if (!validarPagos())
                {
                    return;
                }
            }            

            // The wait cursor covers the database calls in guardar, including the per-element
            // shipment lookups and the follow-up steps.
            Cursor.Current = Cursors.WaitCursor;
            guardar();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Works out from the payments already stored for the shipment's remision whether this trip
        /// leaves the remision partly paid. It returns the partial flag, the sum paid so far, the
        /// amount still missing and the total counted. Example: a total of 1000, stored payments of
        /// 300 and 200, and an envio.restante of 300 give 500 paid and 800 counted. That leaves 200
        /// missing, so the flag is true. With no stored payments the flag is true and both amounts
        /// equal restante. When an exception is thrown, the values reached so far are returned.
        /// </summary>
        private (bool, double, double, double) validarPagosDivisionEnvios()
        {
            bool esPagoParcial = false;
            double pagado = 0;
            double faltanteCalculado = 0, totalRealCalculado = 0;
            try
            {
                StringBuilder sBuilder = new StringBuilder("");
                PagoModelo pagoModelo = new PagoModelo();
                DataTable dtPagos = pagoModelo.pagosElemento(this.envio.remision.idRemision);
                if (dtPagos != null && dtPagos.Rows.Count > 0)
                {
                    pagado = 0;
                    foreach(DataRow row in dtPagos.Rows)
                    {
                        // Each stored monto is parsed from its text, so every row must hold a
                        // number.
                        pagado += Double.Parse(row["monto"].ToString());
                    }

                    totalRealCalculado = this.envio.restante + pagado;
                    faltanteCalculado = this.envio.remision.total - totalRealCalculado;
                    if(faltanteCalculado > 0)
                    {
                        esPagoParcial = true;
                    }
                }
                else
                {
                    esPagoParcial = true;
                    pagado = 0;
                    faltanteCalculado = this.envio.restante;
                    totalRealCalculado = this.envio.restante;
                }
            }
            catch(Exception ex)
            {

            }
            return (esPagoParcial, pagado, faltanteCalculado, totalRealCalculado);
        }

        /// <summary>
        /// Asks PagoModelo whether each listed element is already paid and reports every hit in one
        /// alert. Cells are read by index in designer column order: 0 is colIdElemento, 1 is
        /// conConsecutivo and 5 is colElemento. It returns false only when at least one element is
        /// reported as paid.
        /// </summary>
        private bool validarPagos()
        {
            try
            {
                StringBuilder sBuilder = new StringBuilder("");
                PagoModelo pagoModelo = new PagoModelo();

                foreach (DataGridViewRow row in this.dgvElementosNoPagados.Rows)
                {
                    bool existePago = pagoModelo.elementoPagado(Int64.Parse(row.Cells[0].Value.ToString()), Common.Utils.Utils.ParseEnum<Elemento>(row.Cells[5].Value.ToString()), Int32.Parse(row.Cells[1].Value.ToString()));
                    if (existePago)
                    {
                        sBuilder.Append(string.Format("El elemento {0} {1} ya está pagado\n", Common.Utils.Utils.ParseEnum<Elemento>(row.Cells[5].Value.ToString()), Int32.Parse(row.Cells[1].Value.ToString())));
                    }
                }

                if(sBuilder.ToString().Trim().Length > 0)
                {
                    Mensajes.alert("Favor de validar lo siguiente\n\n" + sBuilder.ToString(), this.Text);
                    return false;
                }
            }
            catch(Exception ex)
            {

            }
            return true;
        }

        /// <summary>
        /// Collects a message for every remision or ticket in the element grid that has a
        /// devolución and shows them together. It returns false if any was found. The locals
        /// idElemento and elemento shadow the form's fields, so those fields are not changed here.
        /// </summary>
        private bool validarDevoluciones()
        {
            bool contieneDevolucion = false;
            ElementoDevolucion elementoDevolucion = default(ElementoDevolucion);
            Elemento elemento;
            StringBuilder sb = new StringBuilder("");
            string mensaje = "";
            long idElemento = 0;

            foreach (DataGridViewRow row in dgvElementosNoPagados.Rows)
            {
                elemento = Common.Utils.Utils.ParseEnum<Elemento>(row.Cells["colElemento"].Value.ToString());
                idElemento = Int64.Parse(row.Cells["colIdElemento"].Value.ToString());
                if(elemento == Elemento.REMISION)
                {
                    elementoDevolucion = ElementoDevolucion.REMISION;
                    mensaje = "La Remisión " + row.Cells["conConsecutivo"].Value.ToString() + " contiene una devolución.";
                }
                else if (elemento == Elemento.TICKET)
                {
                    elementoDevolucion = ElementoDevolucion.TICKET;
                    mensaje = "El Ticket " + row.Cells["conConsecutivo"].Value.ToString() + " contiene una devolución.";
                }
                contieneDevolucion = devolucionModelo.existeDevolucion(elementoDevolucion, idElemento);
                if (contieneDevolucion)
                {
                    sb.Append(mensaje + "\n");
                }
            }

            if (sb.ToString().Trim().Length > 0)
            {
                Mensajes.alert("No se puede continuar con el pago total debido a lo siguiente:\n\n" + sb.ToString(), this.Text);
                return false;
            }            

            return true;
        }

        /// <summary>
        /// Looks up existing shipments for an element over the LOCALHOST connection and summarises
        /// them. It reports whether any exist, whether an ENVIO and a VIAJE exist, and the first id
        /// of each type, with 0 when absent. tipoEnvio only goes into the search DTO; the matches
        /// are split by type regardless. guardar uses Item1 as the element's frente flag, and
        /// pagarElementos uses Item3 and Item5 to reach the trip.
        /// </summary>
        private (bool enviosExistentes, bool existeEnvio, bool existeViaje, long idEnvio, long idViaje) validarEnvioExistente(TipoEnvio tipoEnvio, long idElemento, int consecutivoElemento, long idSucursalOrigen)
        {
            bool enviosExistentes = false;
            bool esUnEnvio = false;
            bool esUnViaje = false;
            long idEnvio = 0, idViaje = 0;

            EnvioDTO envioDTO = new EnvioDTO() { idRemision = idElemento, consecutivo = consecutivoElemento, idSucursalOrigen = idSucursalOrigen, tipo = tipoEnvio };
            InformacionEnvioDTO envioExistenteDTO = new InformacionEnvioDTO() { existe = false, estatus = (FlujoPedido)(-1) };

            // An empty result leaves every flag false and both ids at 0.
            List<Common.Objetos.InformacionEnvioDTO> enviosExistentesLista = new EnvioModelo(TipoConexion.LOCALHOST).buscarEnvioExistente(envioDTO);
            if (enviosExistentesLista.Count() > 0)
            {
                enviosExistentes = true;
            }            
            esUnViaje = enviosExistentesLista.Where(x => x.tipo == TipoEnvio.VIAJE).Count() > 0;
            if (esUnViaje)
            {
                idViaje = enviosExistentesLista.Where(x => x.tipo == TipoEnvio.VIAJE).FirstOrDefault().idEnvio;
            }
            esUnEnvio = enviosExistentesLista.Where(x => x.tipo == TipoEnvio.ENVIO).Count() > 0;
            if (esUnEnvio)
            {
                idEnvio = enviosExistentesLista.Where(x => x.tipo == TipoEnvio.ENVIO).FirstOrDefault().idEnvio;
            }

            return (enviosExistentes, esUnEnvio, esUnViaje, idEnvio, idViaje);
        }

        /// <summary>
        /// Turns the unsaved rows of dgvPagos into Pago records and saves them in one call. On
        /// success, the follow-up steps run in a fixed order: pagarElementos, generarNuevoVale,
        /// procesarRetiro, registrarAuditoria, then Close. Several elements paid in full first
        /// become one consolidated payment, and its id replaces idElemento, so every Pago points at
        /// it. On failure the form stays open with its rows, so the cashier can try again.
        /// </summary>
        private void guardar()
        {            
            List<Pago> pagos = new List<Pago>();
            PagoModelo pagoModelo = new PagoModelo();
            int consecutivoElemento = 0;
            long sucursalElemento = 0;
            string consecutivoString = "";

            // For a trip division, the partial flag comes from the stored payment history rather
            // than from calcularTotales, so the checkbox may change here just before the status is
            // chosen.
            if (esDivisionViaje)
            {
                var check = validarPagosDivisionEnvios();
                this.chkPagoParcial.Checked = check.Item1;
            }

            // Both statuses follow the partial checkbox. A partial payment gives PARCIAL for the
            // element and the payment rows. Otherwise the element gets PAGADO and the payment rows
            // get NORMAL.
            estatusElemento = this.chkPagoParcial.Checked ? EstatusVentas.PARCIAL : EstatusVentas.PAGADO;
            EstatusPago estatusPago = this.chkPagoParcial.Checked ? EstatusPago.PARCIAL : EstatusPago.NORMAL;

            bool elementoConFrente = false;
            bool esElementoConFrente = false;
            // A consolidated record is made only for more than one element and a full payment.
            // calcularTotales checks the partial box only when a single element is listed.
            if (dgvElementosNoPagados.Rows.Count > 1 && estatusElemento != EstatusVentas.PARCIAL)
            {
                elemento = Elemento.PAGO_CONSOLIDADO;
                List<PagoConsolidado> elementosConsolidados = new List<PagoConsolidado>();
                if (this.elementosPagar != null && this.elementosPagar.Count() > 0)
                {
                    // Builds the compact reference list. Example: a REMISION-type element 15 and a
                    // ticket 7 give 'REMISION15,TICKET7_' plus the ticket's date as dd/MM/yyyy.
                    // The replacements then shorten this to 'R15,T7_' plus that date. Only tickets
                    // carry a date.
                    consecutivoString = string.Join(",", this.elementosPagar.Select(x => x.tipoElemento.ToString() + x.consecutivo.ToString() + (x.tipoElemento.ToString().Equals("TICKET") ? "_" + x.fecha.ToString("dd/MM/yyyy") : "")).ToList());
                    consecutivoString = consecutivoString.Replace((TipoElemento.TICKET).ToString(), "T").Replace((TipoElemento.REMISION).ToString(), "R").Replace((TipoElemento.CREDITO).ToString(), "C")
                        .Replace((TipoElemento.NOTA_SIN_ENVIO).ToString(), "N").Replace((TipoElemento.CLIENTE_SE_LO_LLEVA).ToString(), "CL").Replace((TipoElemento.TRASPASO).ToString(), "TR").Replace((TipoElemento.ANDAMIO).ToString(), "A");
                }
                foreach (CatalogoElementosPago element in elementosPagar)
                {
                    esElementoConFrente = false;
                    // Only these element types are checked for an existing shipment. The result is
                    // stored on the element so that pagarElementos also pays it through the
                    // LOCALHOST connection.
                    if ((element.tipoElemento == TipoElemento.REMISION || element.tipoElemento == TipoElemento.MOSTRADOR || element.tipoElemento == TipoElemento.CREDITO) || element.tipoElemento == TipoElemento.NOTA_SIN_ENVIO)
                    {
                        esElementoConFrente = validarEnvioExistente(TipoEnvio.ENVIO, element.idElemento, element.consecutivo, element.idSucursalElemento).Item1;
                        // elementoConFrente keeps the flag of the last element checked, and that
                        // value is later copied into every Pago of this payment.
                        elementoConFrente = esElementoConFrente;
                    }
                    element.contieneFrente = esElementoConFrente;
                    elementosConsolidados.Add(new PagoConsolidado()
                    {
                        idElemento = element.idElemento,
                        monto = element.monto,
                        elemento = element.elemento,
                        fecha = DateTime.Now,
                        fechaElemento = element.fecha,
                        estatus = estatusPago,
                        consecutivoElemento = element.consecutivo,
                        tipoElemento = element.tipoElemento,
                        totalConsolidado = Double.Parse(this.txtTotal.Text),
                        usuarioReportar = UsuarioLoginCache.username,
                        usuario = UsuarioLoginCache.username,
                        referencia = consecutivoString,
                        idSucursalElemento = element.idSucursalElemento,
                        esFrente = esElementoConFrente
                    });                    
                }
                // The returned id becomes idElemento for every Pago built below, and fechaElemento
                // becomes the current time.
                idElemento = pagoModelo.pagoConsolidado(elementosConsolidados);
                this.fechaElemento = DateTime.Now;
            }

            // With one element, its consecutivo and branch go into each Pago; otherwise the
            // current branch is used. For a single remision the shipment check runs here, because
            // the consolidated loop above did not run.
            if (dgvElementosNoPagados.Rows.Count == 1)
            {
                consecutivoElemento = this.elementosPagar.Select(x => x.consecutivo).FirstOrDefault();
                sucursalElemento = this.elementosPagar.Select(x => x.idSucursalElemento).FirstOrDefault();
                if (elemento == Elemento.REMISION)
                {
                    elementoConFrente = validarEnvioExistente(TipoEnvio.ENVIO, idElemento, consecutivoElemento, sucursalElemento).Item1;
                }
                // Stores the flag on the element so that pagarElementos can read it.
                elementosPagar.FirstOrDefault().contieneFrente = elementoConFrente;
            }
            else
            {
                sucursalElemento = UsuarioLoginCache.sucursalActual.idSucursal;
            }

            string consecutivoStringVales = "";
            if(elementosPagar != null)
            {
                // Per-element reference such as '[TICKET_7_<short date>]'. For a consolidated
                // payment, the compact list built earlier replaces it. It is saved as
                // consecutivoString on each Pago and written to the audit entry.
                consecutivoStringVales =  string.Join(",", this.elementosPagar.Select(x => "[" + x.tipoElemento.ToString() + "_" + x.consecutivo.ToString() + "_" + x.fecha.ToShortDateString() + "]").ToList());
            } 
            if(elemento == Elemento.PAGO_CONSOLIDADO)
            {
                consecutivoStringVales = consecutivoString;
            }
            foreach (DataGridViewRow row in dgvPagos.Rows)
            {
                // Only rows added in this session carry estatus '0' (see agregarPago). Rows loaded
                // from stored payments keep their saved status and are not saved again. Cells are
                // read by index in dgvPagos column order: 0 is the form id, 2 the amount, 3 the
                // reference, 4 the commission and 5 the change.
                if (row.Cells["colEstatus"].Value.ToString().Equals("0"))
                {
                    pagos.Add(new Pago
                    {
                        idPago = 0,
                        elemento = elemento,
                        idElemento = this.idElemento,
                        formaPago = new FormaPago { idFormaPago = Int32.Parse(row.Cells[0].Value.ToString()) },
                        monto = Double.Parse(row.Cells[2].Value.ToString()),
                        fecha = DateTime.Now,
                        fechaElemento = fechaElemento,
                        maquina = Environment.MachineName,
                        estatus = estatusPago,
                        comision = Double.Parse(row.Cells[4].Value.ToString()),
                        cambio = Double.Parse(row.Cells[5].Value.ToString()),
                        referencia = row.Cells[3].Value.ToString(),
                        usuarioReportar = UsuarioLoginCache.username,
                        usuario = UsuarioLoginCache.username,
                        consecutivoElemento = consecutivoElemento,
                        idSucursalElemento = sucursalElemento,
                        consecutivoString = consecutivoStringVales,
                        contieneFrente = elementoConFrente,
                        numeroViaje = numeroViaje,
                        idSucursal = UsuarioLoginCache.sucursalActual.idSucursal
                    });
                }
            }
            // Saves all new rows in one call. The follow-up steps run only if this reports
            // success.
            resultadoPago = pagoModelo.pagar(pagos, false);
            if (resultadoPago)
            {
                // Sets the status that generarNuevoVale tests and that the entry method writes
                // back to the record after the dialog closes.
                estatusElemento = estatusPago == EstatusPago.PARCIAL ? EstatusVentas.PARCIAL : EstatusVentas.PAGADO;
                pagarElementos(elementosPagar, estatusElemento);
                generarNuevoVale(pagos, false);
                procesarRetiro(pagos, false);
                registrarAuditoria(consecutivoStringVales);
                Close();
            }
            else
            {
                MessageBox.Show("El pago no se pudo realizar, favor de intentar nuevamente.", "Pagos");
            }
            pagoModelo = null;
        }

        /// <summary>
        /// Writes one audit line with the displayed total, the amount paid, the change, the element
        /// reference list and the machine name. Any exception is caught, so a failed audit write
        /// does not stop the dialog from closing.
        /// </summary>
        private void registrarAuditoria(string consecutivoStringVales)
        {
            try
            {
                auditoriaModelo.guardar(null, "Total:" + txtTotal.Text 
                    + ", Monto Abonado:" + txtTotalAbonado.Text 
                    + ", Cambio:" + txtCambio.Text 
                    + ", Pago de elemento(s):" + consecutivoStringVales
                    + ", MAQUINA:" + Environment.MachineName, "");
            }
            catch
            {

            }
        }

        /// <summary>
        /// Marks each element paid or partly paid according to its elemento. Tickets, remisiones
        /// and rentas go through their own models. Shipment-linked remisiones update the shared
        /// envio first, then the remision over LOCALHOST. A remision with contieneFrente is paid
        /// again over LOCALHOST, and if a VIAJE exists for it, that trip is set to PAGADO. A
        /// failure raises an alert for that element, and the loop continues.
        /// </summary>
        private void pagarElementos(List<CatalogoElementosPago> elementosPagar, EstatusVentas estatusVentas)
        {
            bool pagado = false;
            foreach (CatalogoElementosPago element in elementosPagar)
            {
                if (element.elemento == Elemento.TICKET)
                {
                    pagado = (new TicketModelo()).pagar(element.idElemento, estatusVentas);
                }
                else if (element.elemento == Elemento.REMISION)
                {
                    pagado = (new RemisionModelo()).pagar(element.idElemento, UsuarioLoginCache.username, UsuarioLoginCache.sucursalActual.idSucursal, estatusVentas, element.elemento, element.tipoElemento, false);
                    if (pagado)
                    {
                        if (element.contieneFrente)
                        {
                            // A second RemisionModelo on the LOCALHOST connection records the same
                            // payment there, and its result overwrites pagado.
                            RemisionModelo remisionModelo = new RemisionModelo() { tipoConexion = TipoConexion.LOCALHOST };
                            pagado = remisionModelo.pagar(element.idElemento, UsuarioLoginCache.username, UsuarioLoginCache.sucursalActual.idSucursal, estatusVentas, element.elemento, element.tipoElemento, false);
                            (bool, bool, bool, long, long) validacionEnvio = validarEnvioExistente(TipoEnvio.ENVIO, element.idElemento, element.consecutivo, element.idSucursalElemento);
                            if (validacionEnvio.Item3)
                            {
                                // Sets the VIAJE found above to PAGADO with the current user and
                                // time.
                                bool se = new EnvioModelo().cambiarEstatusPago(new Envio() { idEnvio = validacionEnvio.Item5, usuarioPago = UsuarioLoginCache.username, fechaPago = DateTime.Now, estatus = FlujoPedido.PAGADO, tipo = TipoEnvio.VIAJE, remision = new Remision() { idRemision = element.idElemento }, sucursalOrigen = new Sucursal() });
                            }
                        }
                    }
                }
                else if (element.elemento == Elemento.PAQUETERIA || element.elemento == Elemento.ENVIO)
                {
                    // The shared envio object is updated in place, so the caller that passed it
                    // sees these values after the dialog closes.
                    envio.usuarioPago = UsuarioLoginCache.username;
                    envio.fechaPago = DateTime.Now;
                    envio.estatus = FlujoPedido.PAGADO;
                    envio.remision.estatus = EstatusVentas.PAGADO;
                    envio.remision.pagado = true;
                    // On a partial payment the remision stays unpaid. For a trip division, the
                    // trip counts as paid once txtTotalAbonado reaches envio.restante, for example
                    // 300 paid against a restante of 300.
                    if (this.chkPagoParcial.Checked)
                    {
                        envio.remision.estatus = EstatusVentas.PARCIAL;
                        envio.remision.pagado = false;
                        if (esDivisionViaje)
                        {
                            envio.viajePagado = Double.Parse(this.txtTotalAbonado.Text) >= this.envio.restante;
                        }
                    }
                    pagado = (new EnvioModelo()).cambiarEstatusPago(envio);

                    if (pagado)
                    {
                        RemisionModelo remisionModelo = new RemisionModelo() { tipoConexion = TipoConexion.LOCALHOST };
                        // Uses the field estatusElemento, which guardar has already set to the
                        // same value passed in as estatusVentas.
                        pagado = remisionModelo.pagar(element.idElemento, UsuarioLoginCache.username, UsuarioLoginCache.sucursalActual.idSucursal, estatusElemento, element.elemento, element.tipoElemento, false);
                        if (pagado)
                        {
                            envio.remision.estatus = estatusElemento;
                            envio.remision.usuarioPago = UsuarioLoginCache.username;
                            envio.remision.fechaPago = DateTime.Now;
                            envio.remision.sucursalPago = UsuarioLoginCache.sucursalActual;
                        }
                    }
                }
                else if (element.elemento == Elemento.RENTAS)
                {
                    pagado = (new RentaModelo()).pagar(element.idElemento, UsuarioLoginCache.username, UsuarioLoginCache.sucursalActual.idSucursal, estatusVentas, element.elemento, element.tipoElemento, false);
                }

                if (!pagado)
                {
                    Mensajes.alert(string.Format("El/La {0} {1} no se pudo pagar. Favor de validar o reportarlo.", element.tipoElemento, element.consecutivo), this.Text);
                }
            }
        }

        /// <summary>
        /// Creates a pending vale for the change shown in txtCambio. After a save, this happens
        /// only when every row in dgvPagos was added in this session with form 9, the change is
        /// above zero and the status is PAGADO. From the button it always happens. Example: a total
        /// of 80 paid with one vale of 100 gives a new vale of 20. Origin data come from the
        /// consolidated id or from the loaded ticket, remision or renta.
        /// </summary>
        private void generarNuevoVale(List<Pago> pagos, bool vieneDeBoton)
        {
            string referenciaMensaje = "mediante vale";
            if (vieneDeBoton)
            {
                referenciaMensaje = "";
            }

            // Counts the new payments made with form 9. Comparing this count with all grid rows
            // requires every row to be a new form-9 row.
            int idFormaPagoVale = pagos.Where(pago => pago.formaPago.idFormaPago == 9).Count();
            if (((idFormaPagoVale == dgvPagos.Rows.Count && Double.Parse(txtCambio.Text.Trim()) > 0 && estatusElemento == EstatusVentas.PAGADO)) || vieneDeBoton)
            {
                Vale vale = new Vale();
                vale.fechaCreacion = DateTime.Now;
                vale.usuarioCreacion = UsuarioLoginCache.username;
                vale.identificador = UsuarioLoginCache.sucursalActual.abreviatura;
                vale.fechaModificacion = DateTime.Now;
                vale.autoriza = UsuarioLoginCache.username;
                vale.estatus = EstatusMovimientoFinanciero.PENDIENTE;
                if (elemento == Elemento.PAGO_CONSOLIDADO)
                {
                    vale.origen = OrigenMovimientoFinanciero.PAGO_CONSOLIDADO;
                    vale.fechaOrigen = DateTime.Now;
                    vale.consecutivoOrigen = 0;
                    vale.idOrigen = this.idElemento;
                    vale.concepto = string.Format("Cambio del pago de [{0}] {1}", string.Join(",", elementosPagar.Select(x => x.tipoElemento.ToString() + " " + x.consecutivo.ToString()).ToList()), referenciaMensaje);
                }
                else
                {
                    // Outside a consolidated payment, only TICKET is told apart. Every other
                    // element type takes its origin data from the remision field, or from the
                    // renta field when no remision is loaded.
                    vale.origen = elemento == Elemento.TICKET ? OrigenMovimientoFinanciero.TICKET : OrigenMovimientoFinanciero.REMISION;
                    vale.fechaOrigen = elemento == Elemento.TICKET ? ticket.fechaCreacion : (remision != null ? remision.fechaCreacion : renta.fechaCreacion);
                    vale.consecutivoOrigen = elemento == Elemento.TICKET ? ticket.consecutivo : (remision != null ? remision.consecutivo : renta.consecutivo);
                    vale.idOrigen = elemento == Elemento.TICKET ? ticket.idTicket : (remision != null ? remision.idRemision : renta.idRenta);
                    vale.concepto = string.Format("Cambio del pago de [{0}-{1}] {2}", vale.origen.ToString(), vale.consecutivoOrigen, referenciaMensaje);
                }
                vale.montoVale = Double.Parse(txtCambio.Text.Trim());
                vale.comentarioEstatus = "";
                vale.sucursal = UsuarioLoginCache.sucursalActual;
                // vale.idVale is read before saving, so the movement record gets whatever the new
                // Vale object holds at that point.
                vale.movimientoSucursal = movimientoSucursalInicializar(vale.idVale, vale.CODIGO_MODELO, "Vale: " + vale.concepto);

                // A positive id means the vale was saved; only then is printing offered.
                long idVale = valeModelo.guardar(vale, false);
                if (idVale > 0)
                {
                    if (vale.estatus == EstatusMovimientoFinanciero.PENDIENTE)
                    {
                        DialogResult resultado = MessageBox.Show(string.Format("Se ha generado el vale [{0}-{1}].\n¿Desea imprimir el vale?", vale.identificador, vale.consecutivo), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        if (resultado == DialogResult.Yes)
                        {
                            imprimirVale(vale);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the branch movement record for a new entity. It uses CREACION mode, the current
        /// user and time for both creation and modification, and the current branch as origin.
        /// codigoModelo must be a numeric string, because it is parsed to int.
        /// </summary>
        private MovimientoSucursal movimientoSucursalInicializar(long idEntidad, string codigoModelo, string descripcion)
        {
            MovimientoSucursal movimientoSucursal = new MovimientoSucursal();
            movimientoSucursal.modoMovimiento = ModoMovimiento.CREACION;
            movimientoSucursal.fechaModificacion = DateTime.Now;
            movimientoSucursal.usuarioModificacion = UsuarioLoginCache.username;
            movimientoSucursal.usuarioCreacion = UsuarioLoginCache.username;
            movimientoSucursal.fechaCreacion = DateTime.Now;
            movimientoSucursal.descripcion = "Registro de " + descripcion;
            movimientoSucursal.codigoModelo = Int32.Parse(codigoModelo);
            movimientoSucursal.idEntidad = idEntidad;
            movimientoSucursal.idSucursalOrigen = UsuarioLoginCache.sucursalActual.idSucursal;
            return movimientoSucursal;
        }

        /// <summary>
        /// Looks up the printer configured under 'impresoraVales' for the logged user. If none is
        /// configured, it only shows an alert.
        /// </summary>
        private void imprimirVale(Vale vale)
        {
            ConfiguracionImpresoras configuracionImpresora = UsuarioLoginCache.impresoras.Where(i => i.elementoImpresion.Equals("impresoraVales")).FirstOrDefault();
            if (configuracionImpresora != null)
            {
                ImpresionTicket.impresionVale(configuracionImpresora, vale, false);
            }
            else
            {
                Mensajes.alert("No se ha configurado una impresora para los vales, favor de validar.", this.Text);
            }
        }

        /// <summary>
        /// Tracks money toward a branch withdrawal. After a save (validarRetiro false), it adds the
        /// form-1 payments, minus the change on a full payment, to the daily withdrawal record. If
        /// something was added, or when called with true, it compares the record's montoActual with
        /// montoRetiros. Reaching the threshold raises a counted reminder. Once
        /// intentosPermitidosRetiro is exceeded, the payment panel is disabled instead.
        /// </summary>
        private void procesarRetiro(List<Pago> pagos, bool validarRetiro)
        {
            retiroDiario = new RetiroDiario();
            bool retiroRealizado = false;
            // The daily record is keyed by the date as a yyMMdd number together with the current
            // branch.
            retiroDiario.identificador = int.Parse(DateTime.Now.ToString("yyMMdd"));
            retiroDiario.sucursal = UsuarioLoginCache.sucursalActual;
            if (!validarRetiro)
            {
                // Example: a form-1 payment of 500 on a total of 420 leaves 80 change, so 420 is
                // added. A partial payment gives no change, so its full amount is added.
                double montoEfectivo = pagos.Where(pago => pago.formaPago.idFormaPago == 1).Sum(pago => pago.monto);
                if (!chkPagoParcial.Checked)
                {
                    montoEfectivo -= Double.Parse(txtCambio.Text.Trim());
                }
                if (montoEfectivo > 0)
                {
                    retiroDiario.montoAumentar = montoEfectivo;
                    retiroDiario.montoActual = montoEfectivo;
                    retiroDiario.usuarioCreacion = UsuarioLoginCache.username.ToUpper();
                    retiroDiario.fechaCreacion = DateTime.Now;
                    retiroDiario.usuarioModificacion = UsuarioLoginCache.username.ToUpper();
                    retiroDiario.fechaModificacion = DateTime.Now;
                    retiroDiario.usuarioReportar = UsuarioLoginCache.username;
                    // The description is the reference string of the first form-1 payment.
                    // montoEfectivo above zero means such a payment exists.
                    retiroDiario.descripcion = pagos.Where(pago => pago.formaPago.idFormaPago == 1).FirstOrDefault().consecutivoString;
                    retiroDiario = retiroModelo.guardarRetiroDiario(retiroDiario);
                    validarRetiro = true;
                    retiroRealizado = true;
                }
            }

            if (validarRetiro)
            {
                if (!retiroRealizado)
                {
                    // When nothing was added above, the record is read back so its montoActual can
                    // be compared.
                    retiroDiario = retiroModelo.buscarRetiroDiario(retiroDiario);
                }
                if (montoRetiros > 0 && retiroDiario != null)
                {
                    if (montoRetiros <= retiroDiario.montoActual)
                    {
                        // The pre-increment counts this reminder before comparing. With 3 allowed,
                        // reminders 1 to 3 are shown and saved, and the fourth check disables
                        // panelFormasPago.
                        if ((++this.recordatorioRetiro) <= this.intentosPermitidosRetiro)
                        {
                            Mensajes.alert(string.Format("Recordatorio de retiro {0} de {1}.", recordatorioRetiro, intentosPermitidosRetiro), "Retiros");
                            var configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                            // The count is saved to the recordatorioRetiro app setting and the
                            // section is refreshed, so retiros reads the new value the next time
                            // the dialog opens.
                            configuration.AppSettings.Settings["recordatorioRetiro"].Value = recordatorioRetiro.ToString();
                            configuration.Save(ConfigurationSaveMode.Modified, true);
                            ConfigurationManager.RefreshSection(configuration.AppSettings.SectionInformation.Name);
                        }
                        else
                        {
                            Mensajes.alert("Favor de realizar retiro. Las opciones de pago no estarán disponibles", "Retiros");
                            this.panelFormasPago.Enabled = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks the payment about to be added and shows every problem in one message, returning
        /// false if there is any. For forms 9 and 11 it also fills txtAbono from the referenced
        /// vale or remision, so the amount checks further down use the value that was looked up.
        /// </summary>
        private bool validarEntradas()
        {
            bool resultado = true;
            double montoAbonar = 0;
            StringBuilder sb = new StringBuilder();

            if (txtReferencia.Enabled && txtReferencia.Text.Trim().Length == 0)
            {
                sb.Append("==>La Referencia del pago\n");
            }

            if (this.cboFormaPago.SelectedValue == null)
            {
                sb.Append("==>Especificar una forma de pago\n");
            }
            else if (this.cboFormaPago.SelectedValue.ToString().Equals("9"))//PAGO CON VALE
            {
                // The amount is cleared first, so a failed lookup leaves zero. The amount check
                // below then rejects it unless zero payments are allowed.
                this.txtAbono.Text = "0.00";
                Vale vale = validarReferenciaVale();
                if (vale != null)
                {
                    if (vale.estatus != EstatusMovimientoFinanciero.PENDIENTE)
                    {
                        sb.Append(string.Format("==>El vale especificado está en estatus {0}\n", vale.estatus.ToString()));
                    }
                    else
                    {
                        this.txtAbono.Text = vale.montoVale.ToString("N");
                    }
                }
                else
                {
                    sb.Append("==>El vale especificado no se encontró o ya se agregó\n");
                }
            }
            else if (this.cboFormaPago.SelectedValue.ToString().Equals("11"))
            {
                // Form 11 takes a remision as payment, and the reference must be that remision's
                // numeric consecutivo.
                int consecutivo = 0;
                if (!Int32.TryParse(this.txtReferencia.Text.Trim(), out consecutivo))
                {
                    sb.Append("==>La referencia debe de ser numérica y debe de ser el número de una remisión.\n");
                }
                else
                {
                    this.txtAbono.Text = "0.00";
                    Remision remision = validarReferenciaRemision(consecutivo);
                    if (remision != null)
                    {
                        // A remision used as payment must be both CANCELADO and pagado; failing
                        // either condition rejects it.
                        if (remision.estatus != EstatusVentas.CANCELADO || !remision.pagado)
                        {
                            sb.Append(string.Format("==>La remisión debe de estar cancelada y pagada.\n"));
                        }
                        else
                        {
                            this.txtAbono.Text = remision.total.ToString("N");
                        }
                    }
                    else
                    {
                        sb.Append("==>La remisión especificada no se encontró o ya está agregada\n");
                    }
                }
            } else if(this.cboFormaPago.SelectedValue.ToString().Equals("4"))
            {
                // Form 4 is accepted only when the record is marked mejoravit.
                if (!esMejoravit)
                {
                    sb.Append("==>La remisión no está marcada como Mejoravit.\n");
                }
            }

            // With esMejoravit set, every form other than 4 is refused.
            if (esMejoravit)
            {
                if (this.cboFormaPago.SelectedValue != null && !this.cboFormaPago.SelectedValue.ToString().Equals("4"))
                {
                    sb.Append("==>Ésta remisión solo acepta pagos de Mejoravit\n");
                }
            }

            // An amount that does not parse counts as zero here.
            Double.TryParse(this.txtAbono.Text, out montoAbonar);
            if (montoAbonar <= 0 && !permitePagoCero)
            {
                sb.Append("==>Un abono válido y mayor a cero\n");
            }
            int idFormaPago = Int32.Parse(this.cboFormaPago.SelectedValue.ToString());
            // Once something is already paid, forms other than 1 and 9 may not push the total paid
            // above the amount due; the sum is rounded to 3 decimals. Example: with 100 due and 80
            // paid, a form-2 entry of 30 gives 110 and is refused. The same 30 as a first payment
            // passes this test. A form in Listas.formasPagoValidacionExcedente is refused whenever
            // the new sum exceeds the amount due.
            if ((idFormaPago == 1 || idFormaPago == 9) ? false : (Math.Round(Double.Parse(this.txtTotalAbonado.Text) + montoAbonar, 3) > Double.Parse(this.txtTotal.Text) && Double.Parse(this.txtTotalAbonado.Text) > 0))
            {
                sb.Append("==>La forma de pago seleccionada no permite exceder el total.\n");
            }else if(Listas.formasPagoValidacionExcedente().Contains(idFormaPago) && (Double.Parse(this.txtTotalAbonado.Text) + montoAbonar) > Double.Parse(this.txtTotal.Text))
            {
                sb.Append("==>La forma de pago seleccionada no permite exceder el total.\n");
            }

            // Form 1 is refused once the amount paid already covers the total. Before that it may
            // exceed the total, and the surplus becomes change.
            if (idFormaPago == 1 && (Double.Parse(this.txtTotalAbonado.Text) >= Double.Parse(this.txtTotal.Text) && Double.Parse(this.txtTotalAbonado.Text) > 0))
            {
                sb.Append("==>El total abonado ya excede el total a pagar.\n");
            }

            if (sb.ToString().Trim().Length > 0)
            {
                MessageBox.Show("Favor de especificar/validar lo siguiente:\n\n" + sb.ToString(), this.Text);
                resultado = false;
            }

            return resultado;
        }

        /// <summary>
        /// Returns the remision whose consecutivo is typed as the reference. It returns null when
        /// the remision is not found or the same reference is already in dgvPagos. On success it
        /// fills txtAbono with the remision total and uppercases the reference, so the stored
        /// reference matches this comparison next time.
        /// </summary>
        private Remision validarReferenciaRemision(int consecutivo)
        {
            bool yaExistePago = false;
            Remision remision;
            foreach (DataGridViewRow row in this.dgvPagos.Rows)
            {
                // Stored grid references are compared with the uppercased input, so they match
                // only if they were stored in the same case.
                if (row.Cells[3].Value.ToString().Trim().Equals(this.txtReferencia.Text.Trim().ToUpper()))
                {
                    yaExistePago = true;
                    break;
                }
            }
            if (!yaExistePago)
            {
                remision = new RemisionModelo().buscar(new Common.Objetos.RemisionDTO() { consecutivo = consecutivo, accion = AccionesRemision.REFERENCIA_PAGO });
                if (remision != null)
                {
                    this.txtAbono.Text = remision.total.ToString("N");
                    this.txtReferencia.Text = this.txtReferencia.Text.ToUpper();
                    return remision;
                }
                else
                {
                    return null;
                }
            }

            return null;
        }

        /// <summary>
        /// Vale counterpart of validarReferenciaRemision. It returns null when the reference is
        /// already used in dgvPagos or no vale matches. Otherwise txtAbono takes the vale amount
        /// and the reference is uppercased.
        /// </summary>
        private Vale validarReferenciaVale()
        {
            ValeModelo valeModelo = new ValeModelo();
            bool yaExistePago = false;
            Vale vale;
            foreach (DataGridViewRow row in this.dgvPagos.Rows)
            {
                // Like the remision check, the stored reference is trimmed here before
                // comparing.
                if (row.Cells[3].Value.ToString().Trim().Equals(this.txtReferencia.Text.Trim().ToUpper()))
                {
                    yaExistePago = true;
                    break;
                }
            }
            if (!yaExistePago)
            {
                vale = valeModelo.buscarPorReferencia(this.txtReferencia.Text.Trim());
                if (vale != null)
                {
                    this.txtAbono.Text = vale.montoVale.ToString("N");
                    this.txtReferencia.Text = this.txtReferencia.Text.ToUpper();
                    return vale;
                }
                else
                {
                    return null;
                }
            }

            return null;
        }

        /// <summary>
        /// Opens the dialog for a ticket and returns whether a payment was saved. A ticket that is
        /// paid or partly paid is reloaded and its stored payments are shown, and a fully paid one
        /// is read-only. Otherwise the ticket becomes the single origin element, and retiros checks
        /// the withdrawal state before the dialog appears.
        /// </summary>
        public bool pagar(Ticket ticket, IWin32Window owner)
        {
            this.dgvElementosNoPagados.AutoGenerateColumns = false;
            this.elemento = Elemento.TICKET;
            this.idElemento = ticket.idTicket;
            this.fechaElemento = ticket.fechaCreacion;
            this.pagado = ticket.pagado;
            this.ticket = ticket;
            this.txtTotal.Text = ticket.monto.ToString("N");
            // Until payments are added, the full amount shows as still owed under the 'Restan'
            // label.
            this.txtCambio.Text = ticket.monto.ToString("N");
            this.lblCambio.Text = "Restan";
            this.txtUsuarioPago.Text = UsuarioLoginCache.username;
            estatusElemento = ticket.estatus;
            cargarFormasPago();

            // From here the parameter refers to the reloaded ticket. The status set after
            // ShowDialog therefore lands on that reloaded object rather than on the one the caller
            // passed.
            ticket = new TicketModelo().buscarTicket(ticket);
            if (ticket.pagado || ticket.estatus == EstatusVentas.PARCIAL)
            {
                this.lblFechaPago.Text = ticket.fechaPago.ToShortDateString();
                // elementosPagar is not built in this branch; cargarPagos rebuilds it from the
                // stored record.
                cargarPagos(ticket.idTicket, Elemento.TICKET);
                if (ticket.estatus == EstatusVentas.PAGADO)
                {
                    this.btnGuardar.Enabled = false;
                    this.cboFormaPago.Enabled = false;
                    this.txtReferencia.Enabled = false;
                    this.txtAbono.Enabled = false;
                }
                this.chkAgregar.Enabled = false;
                this.txtUsuarioPago.Text = ticket.usuarioPago;
            }
            else
            {
                this.lblFechaPago.Text = DateTime.Now.ToShortDateString();
                elementosPagar = new List<CatalogoElementosPago>();
                elementosPagar.Add(new CatalogoElementosPago()
                {
                    idElemento = ticket.idTicket,
                    consecutivo = ticket.consecutivo,
                    monto = ticket.monto,
                    elemento = Elemento.TICKET,
                    fecha = ticket.fechaCreacion,
                    tipoElemento = TipoElemento.TICKET,
                    esOrigen = 1,
                    idSucursalElemento = ticket.idSucursal
                });

                this.dgvElementosNoPagados.DataSource = elementosPagar;
                retiros();
            }
            // ShowDialog blocks until the form closes, so the lines below run after guardar closes
            // it or the user leaves with Salir.
            this.ShowDialog(owner);
            ticket.estatus = estatusElemento;
            return resultadoPago;
        }

        /// <summary>
        /// Opens the dialog for a remision, optionally tied to a shipment, and returns the remision
        /// with its status updated after the dialog closes. Without envio, the remision is reloaded
        /// and that copy is returned. With envio, the caller's object is used, and elemento becomes
        /// ENVIO for a VIAJE or PAQUETERIA otherwise. Paid or partial cases show stored payments;
        /// all others start a new payment.
        /// </summary>
        public Remision pagar(Remision remision, Envio envio, IWin32Window owner)
        {
            Cursor.Current = Cursors.WaitCursor;
            this.envio = envio;
            this.dgvElementosNoPagados.AutoGenerateColumns = false;
            this.elemento = Elemento.REMISION;
            this.idElemento = remision.idRemision;
            this.fechaElemento = remision.fechaCreacion;
            this.pagado = remision.pagado;
            this.remision = remision;
            this.txtTotal.Text = remision.total.ToString("N");
            this.txtCambio.Text = remision.total.ToString("N");
            // Trip division applies to a non-VIAJE shipment with viajeCompleto. For an unpaid
            // remision only envio.restante is charged, and the trip number is saved with each
            // payment. btnGuardar_Click then skips validarPagos, and guardar derives the partial
            // flag from the stored payments.
            if (this.envio != null && this.envio.tipo != TipoEnvio.VIAJE && this.envio.viajeCompleto)
            {
                this.esDivisionViaje = true;
                if (!this.remision.pagado)
                {
                    this.txtTotal.Text = this.envio.restante.ToString("N");
                    this.txtCambio.Text = this.envio.restante.ToString("N");
                    this.numeroViaje = this.envio.numeroViaje;
                }
            }
            this.esMejoravit = this.remision.mejoravit;
            this.lblCambio.Text = "Restan";
            this.txtUsuarioPago.Text = UsuarioLoginCache.username;
            estatusElemento = remision.estatus;
            cargarFormasPago();
            if (envio == null)
            {
                // The reloaded object replaces the parameter and is the one returned at the end.
                remision = new RemisionModelo().buscar(new Common.Objetos.RemisionDTO() { idRemision = remision.idRemision, numeroViaje = 1 });
            }
            else
            {
                if (this.envio.tipo == TipoEnvio.VIAJE)
                {
                    this.Text = "Pago de Remisiones - [Solo para Cobro]";
                    this.chkAgregar.Enabled = false;
                    this.elemento = Elemento.ENVIO;
                    if (this.envio.estatus == FlujoPedido.PAGADO)
                    {
                        remision.fechaPago = envio.fechaPago;
                        remision.pagado = true;
                    }
                }
                else
                {
                    this.chkAgregar.Enabled = false;
                    this.elemento = Elemento.PAQUETERIA;
                }
            }

            // History mode applies when the remision is paid, is partly paid at the current
            // branch, or is partly paid with a shipment attached.
            if (remision.pagado || (remision.estatus == EstatusVentas.PARCIAL && remision.sucursalPago.idSucursal == UsuarioLoginCache.sucursalActual.idSucursal) || (remision.estatus == EstatusVentas.PARCIAL && envio != null))
            {
                this.lblFechaPago.Text = remision.fechaPago.ToShortDateString();
                cargarPagos(remision.idRemision, this.elemento);
                if(remision.estatus == EstatusVentas.PARCIAL && envio != null)
                {
                    // For a new trip of a divided shipment, the earlier trips' payments are
                    // cleared, so this trip starts from zero paid.
                    if(this.envio.viajeCompleto && !this.envio.viajePagado)
                    {
                        this.dgvPagos.Rows.Clear();
                        calcularTotales();
                    }
                }
                // Input is locked for a fully paid remision, or for a partial one whose current
                // trip is already paid.
                if (remision.estatus == EstatusVentas.PAGADO || (remision.estatus == EstatusVentas.PARCIAL && envio != null && this.envio.viajePagado))
                {
                    this.btnGuardar.Enabled = false;
                    this.cboFormaPago.Enabled = false;
                    this.txtReferencia.Enabled = false;
                    this.txtAbono.Enabled = false;
                }
                this.chkAgregar.Enabled = false;
                this.txtUsuarioPago.Text = remision.usuarioPago;
            }
            else
            {
                this.lblFechaPago.Text = DateTime.Now.ToShortDateString();
                elementosPagar = new List<CatalogoElementosPago>();
                elementosPagar.Add(new CatalogoElementosPago()
                {
                    idElemento = remision.idRemision,
                    consecutivo = remision.consecutivo,
                    monto = remision.total,
                    elemento = this.elemento,
                    fecha = remision.fechaCreacion,
                    tipoElemento = (TipoElemento)remision.tipo.idTipo,
                    esOrigen = 1,
                    idSucursalElemento = remision.sucursal.idSucursal
                });

                this.dgvElementosNoPagados.DataSource = elementosPagar;
                retiros();
            }
            Cursor.Current = Cursors.Default;
            this.ShowDialog(owner);
            // Applies the status chosen by guardar, or the received status if guardar never ran.
            // PAGADO also sets pagado.
            remision.estatus = estatusElemento;
            if (remision.estatus == EstatusVentas.PAGADO)
            {
                remision.pagado = true;
            }
            return remision;
        }

        /// <summary>
        /// Shows, read-only, the payments stored for a remision over the LOCALHOST connection. When
        /// esConsolidado is set and there are no direct payments, it finds the consolidated payment
        /// that includes the remision, lists all its elements and shows that payment's rows. The
        /// user and date shown come from the last payment row.
        /// </summary>
        public void cargarPagosFrente(Remision remision, bool esConsolidado, IWin32Window owner)
        {
            this.dgvElementosNoPagados.AutoGenerateColumns = false;
            PagoModelo pagoModelo = new PagoModelo() { tipoConexion = TipoConexion.LOCALHOST };
            this.idElemento = remision.idRemision;
            DataTable dtPagos = pagoModelo.pagosElemento(this.idElemento);
            string usuarioCobro = "";
            string fechaCobro = "";
            // A consolidated lookup is tried only when the caller asks for it and the remision has
            // no direct payments.
            if ((dtPagos == null || dtPagos.Rows.Count == 0) & esConsolidado)
            {
                dtPagos = pagoModelo.buscarPagoConsolidado(this.idElemento);
                if (dtPagos == null || dtPagos.Rows.Count == 0)
                {
                    return;
                }
                elementosPagar = new List<CatalogoElementosPago>();
                foreach (DataRow row in dtPagos.Rows)
                {
                    elementosPagar.Add(new CatalogoElementosPago()
                    {
                        idElemento = Int64.Parse(row["idElemento"].ToString()),
                        consecutivo = Int32.Parse(row["consecutivoElemento"].ToString()),
                        monto = Double.Parse(row["monto"].ToString()),
                        elemento = (Elemento)Int32.Parse(row["elemento"].ToString()),
                        fecha = Convert.ToDateTime(row["fechaElemento"].ToString()),
                        tipoElemento = (TipoElemento)Int32.Parse(row["tipoElemento"].ToString()),
                        esOrigen = 1,
                        idSucursalElemento = Int64.Parse(row["idSucursalElemento"].ToString())
                    });
                }

                // idElemento switches from the remision id to the consolidated payment id, under
                // which the payments are stored.
                this.idElemento = Int64.Parse(dtPagos.Rows[0]["idPagoConsolidado"].ToString());
                dtPagos = pagoModelo.pagosElemento(this.idElemento);
            }

            // The non-consolidated view lists only the remision itself, tagged with the current
            // elemento field.
            if (!esConsolidado)
            {
                elementosPagar = new List<CatalogoElementosPago>();
                elementosPagar.Add(new CatalogoElementosPago()
                {
                    idElemento = remision.idRemision,
                    consecutivo = remision.consecutivo,
                    monto = remision.total,
                    elemento = this.elemento,
                    fecha = remision.fechaCreacion,
                    tipoElemento = (TipoElemento)remision.tipo.idTipo,
                    esOrigen = 1,
                    idSucursalElemento = remision.sucursal.idSucursal
                });
            }

            this.dgvElementosNoPagados.DataSource = elementosPagar;
            if (dtPagos.Rows.Count > 0)
            {
                foreach (DataRow row in dtPagos.Rows)
                {
                    this.dgvPagos.Rows.Add(new object[]
                    {
                            row["idFormaPago"].ToString(),
                            row["descripcion"].ToString(),
                            Double.Parse(row["monto"].ToString()).ToString("N2"),
                            row["referencia"].ToString(),
                            Double.Parse(row["comision"].ToString()).ToString("N2"),
                            Double.Parse(row["cambio"].ToString()).ToString("N2"),
                            row["estatus"].ToString(),
                            row["fecha"].ToString(),
                            row["usuario"].ToString(),
                            row["abreviatura"].ToString()
                    });
                    usuarioCobro = row["usuario"].ToString();
                    fechaCobro = Convert.ToDateTime(row["fecha"].ToString()).ToShortDateString();
                }
            }            
            // The total shown is the sum of the listed element amounts, not of the stored
            // payments.
            this.txtTotal.Text = elementosPagar.Sum(x => x.monto).ToString("N2");
            calcularTotales();
            this.lblFechaPago.Text = fechaCobro;
            this.btnGuardar.Enabled = false;
            this.cboFormaPago.Enabled = false;
            this.txtReferencia.Enabled = false;
            this.txtAbono.Enabled = false;
            this.chkAgregar.Enabled = false;
            this.txtUsuarioPago.Text = usuarioCobro;
            this.dgvPagos.ReadOnly = true;
            this.ShowDialog(owner);
        }

        /// <summary>
        /// Loads stored payments for an element into dgvPagos and rebuilds elementosPagar from the
        /// stored record. If there are no direct payments, it looks for a consolidated payment that
        /// includes the element. The parameters elemento and idElemento then become
        /// PAGO_CONSOLIDADO and the consolidated id, and the total becomes totalConsolidado; the
        /// form's fields stay unchanged. calcularTotales runs at the end of every path except the
        /// early return.
        /// </summary>
        private void cargarPagos(long idElemento, Elemento elemento)
        {
            // Payments are read over LOCALHOST when a shipment is attached, and over the default
            // connection otherwise.
            PagoModelo pagoModelo = new PagoModelo() { tipoConexion = default(TipoConexion) };
            if (envio != null)
            {
                pagoModelo.tipoConexion = TipoConexion.LOCALHOST;
            }
            DataTable dtPagos = pagoModelo.pagosElemento(idElemento);
            if (dtPagos == null || dtPagos.Rows.Count == 0) //Validar si es CONSOLIDADO, buscar los pagos de otra manera
            {
                dtPagos = pagoModelo.buscarPagoConsolidado(idElemento);
                if (dtPagos == null || dtPagos.Rows.Count == 0)
                {
                    Mensajes.alert("No fue posible cargar los pagos del " + elemento.ToString() + " favor de validar o reportarlo.", this.Text);
                    return;
                }
                elementosPagar = new List<CatalogoElementosPago>();
                foreach (DataRow row in dtPagos.Rows)
                {
                    elementosPagar.Add(new CatalogoElementosPago()
                    {
                        idElemento = Int64.Parse(row["idElemento"].ToString()),
                        consecutivo = Int32.Parse(row["consecutivoElemento"].ToString()),
                        monto = Double.Parse(row["monto"].ToString()),
                        elemento = (Elemento)Int32.Parse(row["elemento"].ToString()),
                        fecha = Convert.ToDateTime(row["fechaElemento"].ToString()),
                        tipoElemento = (TipoElemento)Int32.Parse(row["tipoElemento"].ToString()),
                        esOrigen = 1,
                        idSucursalElemento = Int64.Parse(row["idSucursalElemento"].ToString())
                    });
                }
                this.dgvElementosNoPagados.DataSource = elementosPagar;
                elemento = Elemento.PAGO_CONSOLIDADO;
                idElemento = Int64.Parse(dtPagos.Rows[0]["idPagoConsolidado"].ToString());
                // The amount due becomes the consolidated total stored with the first row.
                this.txtTotal.Text = Double.Parse(dtPagos.Rows[0]["totalConsolidado"].ToString()).ToString("N");
                dtPagos = pagoModelo.pagosElemento(idElemento);
            }
            if (dtPagos != null && dtPagos.Rows.Count > 0)
            {
                foreach (DataRow row in dtPagos.Rows)
                {
                    // For a divided shipment in partial status, only the payments of the current
                    // trip number are listed.
                    if (esDivisionViaje && remision.estatus == EstatusVentas.PARCIAL && envio.viajeCompleto)
                    {
                        if (!row["numeroViaje"].ToString().Equals(this.envio.numeroViaje.ToString()))
                        {
                            continue;
                        }
                    }
                    this.dgvPagos.Rows.Add(new object[]
                    {
                        row["idFormaPago"].ToString(),
                        row["descripcion"].ToString(),
                        Double.Parse(row["monto"].ToString()).ToString("N2"),
                        row["referencia"].ToString(),
                        Double.Parse(row["comision"].ToString()).ToString("N2"),
                        Double.Parse(row["cambio"].ToString()).ToString("N2"),
                        row["estatus"].ToString(),
                        row["fecha"].ToString(),
                        row["usuario"].ToString(),
                        row["abreviatura"].ToString()
                    });
                }

                // Reloads the element to rebuild elementosPagar from stored data. In the
                // consolidated case none of these branches match, so the list built above stays.
                if (elemento == Elemento.TICKET)
                {
                    this.ticket = new Ticket() { idTicket = idElemento };
                    this.ticket = new TicketModelo().buscarTicket(this.ticket);
                    if (this.ticket != null)
                    {
                        this.elementosPagar = new List<CatalogoElementosPago>();
                        this.elementosPagar.Add(new CatalogoElementosPago()
                        {
                            idElemento = this.ticket.idTicket,
                            consecutivo = this.ticket.consecutivo,
                            monto = this.ticket.monto,
                            elemento = Elemento.TICKET,
                            fecha = this.ticket.fechaCreacion,
                            tipoElemento = TipoElemento.TICKET,
                            esOrigen = 1,
                            idSucursalElemento = this.ticket.idSucursal
                        });
                        this.dgvElementosNoPagados.DataSource = elementosPagar;
                    }
                }
                else if (elemento == Elemento.REMISION)
                {
                    Remision remision = new RemisionModelo().buscar(new Common.Objetos.RemisionDTO() { idRemision = idElemento, soloRemision = true });
                    if (remision != null)
                    {
                        this.elementosPagar = new List<CatalogoElementosPago>();
                        this.elementosPagar.Add(new CatalogoElementosPago()
                        {
                            idElemento = remision.idRemision,
                            consecutivo = remision.consecutivo,
                            monto = remision.total,
                            elemento = Elemento.REMISION,
                            fecha = remision.fechaCreacion,
                            tipoElemento = (TipoElemento)remision.tipo.idTipo,
                            esOrigen = 1,
                            idSucursalElemento = remision.sucursal.idSucursal
                        });
                        this.dgvElementosNoPagados.DataSource = elementosPagar;
                    }
                }
                else if(elemento == Elemento.ENVIO || elemento == Elemento.PAQUETERIA)
                {
                    if(this.envio.remision != null)
                    {
                        this.elementosPagar = new List<CatalogoElementosPago>();
                        Elemento elementoTipo = Elemento.REMISION;
                        // A trip division or an ENVIO shipment is listed as PAQUETERIA, a VIAJE as
                        // ENVIO, and anything else as REMISION.
                        if (esDivisionViaje || (envio != null && envio.tipo == TipoEnvio.ENVIO))
                        {
                            elementoTipo = Elemento.PAQUETERIA;
                        }
                        else if(envio != null && envio.tipo == TipoEnvio.VIAJE)
                        {
                            elementoTipo = Elemento.ENVIO;
                        }
                        this.elementosPagar.Add(new CatalogoElementosPago()
                        {
                            idElemento = this.envio.remision.idRemision,
                            consecutivo = this.envio.remision.consecutivo,
                            monto = this.envio.remision.total,
                            elemento = elementoTipo,
                            fecha = this.envio.remision.fechaCreacion,
                            tipoElemento = (TipoElemento)this.envio.remision.tipo.idTipo,
                            esOrigen = 1,
                            idSucursalElemento = this.envio.remision.sucursal.idSucursal                            
                        });
                        this.dgvElementosNoPagados.DataSource = elementosPagar;
                    }                    
                }
                else if (elemento == Elemento.RENTAS)
                {
                    this.renta = new RentaModelo().buscar(new RentaDTO() { idRenta = idElemento });
                    if (this.renta != null)
                    {
                        this.elementosPagar = new List<CatalogoElementosPago>();
                        this.elementosPagar.Add(new CatalogoElementosPago()
                        {
                            idElemento = this.renta.idRenta,
                            consecutivo = this.renta.consecutivo,
                            monto = this.renta.total,
                            elemento = Elemento.RENTAS,
                            fecha = this.renta.fechaCreacion,
                            tipoElemento = TipoElemento.RENTAS,
                            esOrigen = 1,
                            idSucursalElemento = this.renta.sucursal.idSucursal
                        });
                        this.dgvElementosNoPagados.DataSource = elementosPagar;
                    }
                }
            }
            else
            {
                Mensajes.alert("No se encontraron pagos para mostrar.\nFavor de validar.", this.Text);
            }
            calcularTotales();
        }

        /// <summary>
        /// Read-only view of payments the caller already fetched. It fills dgvPagos from the table,
        /// lists the remision as the only element, recomputes the totals and disables every input
        /// before showing the dialog. Any exception closes the form.
        /// </summary>
        public void verPagos(Remision remision, DataTable pagos, IWin32Window owner)
        {
            try
            {
                string usuarioCobro = "";
                string fechaCobro = "";
                foreach (DataRow row in pagos.Rows)
                {
                    this.dgvPagos.Rows.Add(new object[]
                    {
                    row["idFormaPago"].ToString(),
                    row["descripcion"].ToString(),
                    Double.Parse(row["monto"].ToString()).ToString("N2"),
                    row["referencia"].ToString(),
                    Double.Parse(row["comision"].ToString()).ToString("N2"),
                    Double.Parse(row["cambio"].ToString()).ToString("N2"),
                    row["estatus"].ToString(),
                    row["fecha"].ToString(),
                    row["usuario"].ToString(),
                    row["abreviatura"].ToString()
                    });
                    usuarioCobro = row["usuario"].ToString();
                    fechaCobro = Convert.ToDateTime(row["fecha"].ToString()).ToShortDateString();
                }

                cargarFormasPago();

                elementosPagar = new List<CatalogoElementosPago>();
                elementosPagar.Add(new CatalogoElementosPago()
                {
                    idElemento = remision.idRemision,
                    consecutivo = remision.consecutivo,
                    monto = remision.total,
                    elemento = this.elemento,
                    fecha = remision.fechaCreacion,
                    tipoElemento = (TipoElemento)remision.tipo.idTipo,
                    esOrigen = 1,
                    idSucursalElemento = remision.sucursal.idSucursal
                });
                this.dgvElementosNoPagados.DataSource = elementosPagar;

                this.txtTotal.Text = remision.total.ToString("N2");
                calcularTotales();
                this.btnGuardar.Enabled = false;
                this.cboFormaPago.Enabled = false;
                this.txtReferencia.Enabled = false;
                this.txtAbono.Enabled = false;
                this.chkAgregar.Enabled = false;
                this.txtUsuarioPago.Text = usuarioCobro;
                this.dgvElementosNoPagados.Enabled = false;
                this.dgvPagos.Enabled = false;
                this.lblFechaPago.Text = DateTime.Now.ToShortDateString();
                this.ShowDialog(owner);
            }
            catch (Exception ex)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Read-only view for a renta, following verPagos(Remision); the element type comes from
        /// renta.tipo.
        /// </summary>
        public void verPagos(Renta renta, DataTable pagos, IWin32Window owner)
        {
            try
            {
                string usuarioCobro = "";
                string fechaCobro = "";
                foreach (DataRow row in pagos.Rows)
                {
                    this.dgvPagos.Rows.Add(new object[]
                    {
                    row["idFormaPago"].ToString(),
                    row["descripcion"].ToString(),
                    Double.Parse(row["monto"].ToString()).ToString("N2"),
                    row["referencia"].ToString(),
                    Double.Parse(row["comision"].ToString()).ToString("N2"),
                    Double.Parse(row["cambio"].ToString()).ToString("N2"),
                    row["estatus"].ToString(),
                    row["fecha"].ToString(),
                    row["usuario"].ToString(),
                    row["abreviatura"].ToString()
                    });
                    usuarioCobro = row["usuario"].ToString();
                    fechaCobro = Convert.ToDateTime(row["fecha"].ToString()).ToShortDateString();
                }

                cargarFormasPago();

                elementosPagar = new List<CatalogoElementosPago>();
                elementosPagar.Add(new CatalogoElementosPago()
                {
                    idElemento = renta.idRenta,
                    consecutivo = renta.consecutivo,
                    monto = renta.total,
                    elemento = this.elemento,
                    fecha = renta.fechaCreacion,
                    tipoElemento = (TipoElemento)renta.tipo.idTipo,
                    esOrigen = 1,
                    idSucursalElemento = renta.sucursal.idSucursal
                });
                this.dgvElementosNoPagados.DataSource = elementosPagar;

                this.txtTotal.Text = renta.total.ToString("N2");
                calcularTotales();
                this.btnGuardar.Enabled = false;
                this.cboFormaPago.Enabled = false;
                this.txtReferencia.Enabled = false;
                this.txtAbono.Enabled = false;
                this.chkAgregar.Enabled = false;
                this.txtUsuarioPago.Text = usuarioCobro;
                this.dgvElementosNoPagados.Enabled = false;
                this.dgvPagos.Enabled = false;
                this.lblFechaPago.Text = DateTime.Now.ToShortDateString();
                this.ShowDialog(owner);
            }
            catch (Exception ex)
            {
                this.Close();
            }
        }


        /// <summary>
        /// Renta counterpart of pagar(Remision). Without envio the renta is reloaded. With envio,
        /// elemento becomes ENVIO or PAQUETERIA, and for modoEnvio id 2 the amount due becomes
        /// envio.restante. The status set by guardar is written back after the dialog closes.
        /// </summary>
        public Renta pagar(Renta renta, Envio envio, IWin32Window owner)
        {
            this.envio = envio;
            this.dgvElementosNoPagados.AutoGenerateColumns = false;
            this.elemento = Elemento.RENTAS;
            this.idElemento = renta.idRenta;
            this.fechaElemento = renta.fechaCreacion;
            this.pagado = renta.pagado;
            this.renta = renta;
            this.txtTotal.Text = renta.total.ToString("N");
            this.txtCambio.Text = renta.total.ToString("N");
            this.lblCambio.Text = "Restan";
            this.txtUsuarioPago.Text = UsuarioLoginCache.username;
            estatusElemento = renta.estatus;
            cargarFormasPago();
            if (envio == null)
            {
                renta = new RentaModelo().buscar(new RentaDTO() { idRenta = renta.idRenta });
            }
            else
            {
                if (this.envio.tipo == TipoEnvio.VIAJE)
                {
                    this.Text = "Pago de Remisiones - [Solo para Cobro]";
                    this.chkAgregar.Enabled = false;
                    this.elemento = Elemento.ENVIO;
                    if (this.envio.estatus == FlujoPedido.PAGADO)
                    {
                        renta.fechaPago = envio.fechaPago;
                        renta.pagado = true;
                    }
                }
                else
                {
                    this.chkAgregar.Enabled = false;
                    this.elemento = Elemento.PAQUETERIA;
                }

                if (this.envio.modoEnvio.idModoEnvio == 2)
                {
                    this.txtTotal.Text = this.envio.restante.ToString("N");
                    this.txtCambio.Text = this.envio.restante.ToString("N");
                }
            }

            // History mode covers a paid renta, or a partial one paid at the current branch. A
            // partial renta from another branch opens as a new payment.
            if (renta.pagado || (renta.estatus == EstatusVentas.PARCIAL && renta.sucursalPago.idSucursal == UsuarioLoginCache.sucursalActual.idSucursal))
            {
                this.lblFechaPago.Text = renta.fechaPago.ToShortDateString();
                cargarPagos(renta.idRenta, this.elemento);
                if (renta.estatus == EstatusVentas.PAGADO)
                {
                    this.btnGuardar.Enabled = false;
                    this.cboFormaPago.Enabled = false;
                    this.txtReferencia.Enabled = false;
                    this.txtAbono.Enabled = false;
                }
                this.chkAgregar.Enabled = false;
                this.txtUsuarioPago.Text = renta.usuarioPago;
            }
            else
            {
                this.lblFechaPago.Text = DateTime.Now.ToShortDateString();
                elementosPagar = new List<CatalogoElementosPago>();
                elementosPagar.Add(new CatalogoElementosPago()
                {
                    idElemento = renta.idRenta,
                    consecutivo = renta.consecutivo,
                    monto = renta.total,
                    elemento = this.elemento,
                    fecha = renta.fechaCreacion,
                    tipoElemento = TipoElemento.RENTAS,
                    esOrigen = 1,
                    idSucursalElemento = renta.sucursal.idSucursal
                });

                this.dgvElementosNoPagados.DataSource = elementosPagar;
                retiros();
            }
            this.ShowDialog(owner);
            renta.estatus = estatusElemento;
            if (renta.estatus == EstatusVentas.PAGADO)
            {
                renta.pagado = true;
            }
            return renta;
        }

        /// <summary>
        /// Remision entry that returns the save result instead of the remision. Unlike
        /// pagar(Remision, ...), it has no trip-division handling and opens history mode for any
        /// partial remision, whatever its branch. Without envio, the parameter is replaced by the
        /// reloaded remision.
        /// </summary>
        public bool pagarTablero(Remision remision, Envio envio, IWin32Window owner)
        {
            this.envio = envio;
            this.dgvElementosNoPagados.AutoGenerateColumns = false;
            this.elemento = Elemento.REMISION;
            this.idElemento = remision.idRemision;
            this.fechaElemento = remision.fechaCreacion;
            this.pagado = remision.pagado;
            this.remision = remision;
            this.txtTotal.Text = remision.total.ToString("N");
            this.txtCambio.Text = remision.total.ToString("N");
            this.lblCambio.Text = "Restan";
            this.txtUsuarioPago.Text = UsuarioLoginCache.username;
            estatusElemento = remision.estatus;
            cargarFormasPago();
            if (envio == null)
            {
                remision = new RemisionModelo().buscar(new Common.Objetos.RemisionDTO() { idRemision = remision.idRemision });
            }
            else
            {
                if (this.envio.tipo == TipoEnvio.VIAJE)
                {
                    this.Text = "Pago de Remisiones - [Solo para Cobro]";
                    this.chkAgregar.Enabled = false;
                    this.elemento = Elemento.ENVIO;
                    if (this.envio.estatus == FlujoPedido.PAGADO)
                    {
                        remision.fechaPago = envio.fechaPago;
                        remision.pagado = true;
                    }
                }
                else
                {
                    this.chkAgregar.Enabled = false;
                    this.elemento = Elemento.PAQUETERIA;
                }
            }

            if (remision.pagado || remision.estatus == EstatusVentas.PARCIAL)
            {
                this.lblFechaPago.Text = remision.fechaPago.ToShortDateString();
                cargarPagos(remision.idRemision, this.elemento);
                if (remision.estatus == EstatusVentas.PAGADO)
                {
                    this.btnGuardar.Enabled = false;
                    this.cboFormaPago.Enabled = false;
                    this.txtReferencia.Enabled = false;
                    this.txtAbono.Enabled = false;
                }
                this.chkAgregar.Enabled = false;
                this.txtUsuarioPago.Text = remision.usuarioPago;
            }
            else
            {
                this.lblFechaPago.Text = DateTime.Now.ToShortDateString();
                elementosPagar = new List<CatalogoElementosPago>();
                elementosPagar.Add(new CatalogoElementosPago()
                {
                    idElemento = remision.idRemision,
                    consecutivo = remision.consecutivo,
                    monto = remision.total,
                    elemento = this.elemento,
                    fecha = remision.fechaCreacion,
                    tipoElemento = (TipoElemento)remision.tipo.idTipo,
                    esOrigen = 1,
                    idSucursalElemento = remision.sucursal.idSucursal
                });

                this.dgvElementosNoPagados.DataSource = elementosPagar;
                retiros();
            }
            this.ShowDialog(owner);
            return resultadoPago;
        }

        /// <summary>
        /// Recomputes from dgvPagos the amount paid, the 'Cambio' or 'Restan' label, the
        /// difference, Guardar's state and the partial flag. Example: with 100 due, rows of 60 and
        /// 50 give 110.00 paid and 'Cambio' 10.00. A single row of 60 gives 'Restan' 40.00 and
        /// disables Guardar. If the user may pay partially and one element is listed, the partial
        /// box is checked and Guardar re-enabled instead.
        /// </summary>
        private void calcularTotales()
        {
            double total = 0, cambio;
            foreach (DataGridViewRow row in dgvPagos.Rows)
            {
                total += Double.Parse(row.Cells[2].Value.ToString());
            }
            txtTotalAbonado.Text = total.ToString("N2");
            // The sum is rounded to 2 decimals before comparing, so 99.999999 against 100 counts
            // as covered.
            if (Math.Round(total, 2) >= Double.Parse(txtTotal.Text))
            {
                // Guardar needs either paying permission; covering the total alone is not enough.
                btnGuardar.Enabled = UsuarioLoginCache.permisos.Contains("VEN_TICKETS_PAGAR") || UsuarioLoginCache.permisos.Contains("VEN_REM_PAGAR");
                lblCambio.Text = "Cambio";
            }
            else
            {
                btnGuardar.Enabled = false;
                lblCambio.Text = "Restan";
            }
            // A positive value is change and a negative value is what remains; only the absolute
            // value is displayed.
            cambio = Math.Round(total - Double.Parse(txtTotal.Text), 2);
            txtCambio.Text = Math.Abs(cambio).ToString("N2");
            // Cleared on every recalculation, so the partial state is always derived again from
            // the current rows.
            chkPagoParcial.Checked = false;

            if (this.dgvPagos.Rows.Count > 0)
            {
                // Partial payment is turned on automatically only with payment rows present, an
                // amount still owed, the MNU_VENT_PAG_PARCIAL permission and a single listed
                // element.
                if (cambio < 0 && UsuarioLoginCache.permisos.Contains("MNU_VENT_PAG_PARCIAL") && this.dgvElementosNoPagados.Rows.Count == 1)
                {
                    chkPagoParcial.Checked = true;
                    this.btnGuardar.Enabled = UsuarioLoginCache.permisos.Contains("VEN_TICKETS_PAGAR") || UsuarioLoginCache.permisos.Contains("VEN_REM_PAGAR");
                }
            }
        }

        /// <summary>
        /// ValueMember and DisplayMember are set before DataSource, so SelectedValue holds an
        /// idFormaPago from the first binding.
        /// </summary>
        private void cargarFormasPago()
        {
            this.catalogo = this.formaPagoModelo.catalogo();
            this.cboFormaPago.ValueMember = "idFormaPago";
            this.cboFormaPago.DisplayMember = "descripcion";
            this.cboFormaPago.DataSource = this.catalogo;
        }

        /// <summary>
        /// Every change of form clears the reference and amount, including the reset to form 1 that
        /// agregarPago performs.
        /// </summary>
        private void cboFormaPago_SelectedValueChanged(object sender, EventArgs e)
        {
            this.txtReferencia.Text = "";
            this.txtAbono.Text = "0.00";
            if (this.cboFormaPago.SelectedValue == null)
            {
                return;
            }
            this.cambioFormaPago(int.Parse(this.cboFormaPago.SelectedValue.ToString()));
        }

        /// <summary>
        /// Enables the reference box only for forms whose catalog entry requires one, and moves
        /// focus to the first field to fill. Forms 9 and 11 take their amount from the referenced
        /// vale or remision in validarEntradas, so the amount box is locked for them.
        /// </summary>
        private void cambioFormaPago(int idFormaPago)
        {
            bool requiereReferencia = this.catalogo.Where(i => i.idFormaPago == idFormaPago).FirstOrDefault().requiereReferencia;
            this.txtReferencia.Enabled = requiereReferencia;
            this.txtAbono.Enabled = true;
            if (requiereReferencia)
            {
                this.txtReferencia.Focus();
            }
            else
            {
                this.txtAbono.Focus();
            }
            if(idFormaPago == 9 || idFormaPago == 11)
            {
                this.txtAbono.Enabled = false;
            }
        }

        /// <summary>
        /// Wired to both txtReferencia and txtAbono, so pressing Enter in either box adds the
        /// payment.
        /// </summary>
        private void txtReferencia_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                agregarPago();
            }
        }

        /// <summary>
        /// Validates the entry, then appends a row with the form id and its text, the amount, the
        /// reference and zero commission. The row also holds the change it causes, estatus '0'
        /// marking it unsaved, and the current time, user and branch abbreviation. The totals are
        /// then recalculated, and the inputs are reset to form 1 for the next amount.
        /// </summary>
        private void agregarPago()
        {
            if (!validarEntradas())
            {
                return;
            }

            double cambio = 0;

            // Change is the part of this amount above the total due. Example: with 100 due and 80
            // already paid, a new amount of 50 gives 30 change.
            if (Double.Parse(this.txtAbono.Text) + Double.Parse(this.txtTotalAbonado.Text) > Double.Parse(this.txtTotal.Text))
            {
                cambio = Double.Parse(this.txtAbono.Text) + Double.Parse(this.txtTotalAbonado.Text) - Double.Parse(this.txtTotal.Text);
            }

            this.dgvPagos.Rows.Add(new object[]
            {
                this.cboFormaPago.SelectedValue.ToString(),
                this.cboFormaPago.Text,
                double.Parse(this.txtAbono.Text).ToString("N2"),
                this.txtReferencia.Text,
                "0.00",
                cambio.ToString("N"),
                "0",
                DateTime.Now.ToString(),
                UsuarioLoginCache.username,
                UsuarioLoginCache.sucursalActual.abreviatura
            });

            this.calcularTotales();
            this.txtReferencia.Text = "";
            this.txtReferencia.Enabled = false;
            // When this changes the selection, cboFormaPago_SelectedValueChanged clears the
            // reference and amount again and sets the reference box from the catalog.
            this.cboFormaPago.SelectedValue = 1;
            this.txtAbono.Text = "0.00";
            this.txtAbono.Focus();
            this.txtAbono.SelectAll();
            return;
        }

        private void txtAbono_KeyPress(object sender, KeyPressEventArgs e)
        {
            Common.Utils.Utils.soloNumerosDecimal(sender, e);
        }

        /// <summary>
        /// Normalises the amount when focus leaves the box. Text that does not parse becomes 0.00,
        /// and anything else is reformatted with the 'N' format: two decimals and group separators
        /// in the current culture.
        /// </summary>
        private void txtAbono_Leave(object sender, EventArgs e)
        {
            double abono = 0;
            if (!double.TryParse(this.txtAbono.Text.Trim(), out abono))
            {
                this.txtAbono.Text = "0.00";
            }
            else
            {
                this.txtAbono.Text = double.Parse(this.txtAbono.Text).ToString("N");
            }
        }

        /// <summary>
        /// Reads the withdrawal threshold and reminder limit from branch configuration entries
        /// '00001' and '00002'. The current reminder count comes from the recordatorioRetiro app
        /// setting. procesarRetiro then checks the daily record. The paying entry methods call this
        /// before ShowDialog in their new-payment branch, so the payment panel may already be
        /// disabled when the dialog appears.
        /// </summary>
        private void retiros()
        {
            ConfiguracionSucursal configuracionSucursal = new ConfiguracionSucursalModelo().obtenerConfiguracionPorId("00001", UsuarioLoginCache.sucursalActual.idSucursal);
            if (configuracionSucursal != null)
            {
                this.montoRetiros = double.Parse(configuracionSucursal.valor);
            }

            configuracionSucursal = new ConfiguracionSucursalModelo().obtenerConfiguracionPorId("00002", UsuarioLoginCache.sucursalActual.idSucursal);
            if (configuracionSucursal != null)
            {
                this.intentosPermitidosRetiro = int.Parse(configuracionSucursal.valor);
            }

            // The app setting must exist and hold an integer, namely the count persisted by
            // procesarRetiro.
            this.recordatorioRetiro = int.Parse(ConfigurationManager.AppSettings["recordatorioRetiro"].ToString());
            procesarRetiro(null, true);
        }

        /// <summary>
        /// Runs as ShowDialog first loads the form, after the entry method has set the fields. It
        /// reads the zero-payment permission and shows the commission column only with
        /// MOSTRAR_COMISION_PAGOS. The vale-from-change button appears only for a PAGADO element
        /// whose displayed change is above zero, and only for a user with MNU_VENT_PAG_GEN_VAL.
        /// </summary>
        private void frmPagar_Load(object sender, EventArgs e)
        {
            this.txtAbono.Focus();
            this.txtAbono.Select();
            this.permitePagoCero = UsuarioLoginCache.permisos.Contains("MNU_VENT_PAG_CERO");
            this.dgvPagos.Columns["colComision"].Visible = UsuarioLoginCache.parametrosActivos.Contains(Parametros.MOSTRAR_COMISION_PAGOS);
            double cambio = 0;
            if (estatusElemento == EstatusVentas.PAGADO && Double.TryParse(this.txtCambio.Text.Trim(), out cambio) && cambio > 0 && UsuarioLoginCache.permisos.Contains("MNU_VENT_PAG_GEN_VAL"))
            {                
                this.btnGenerarValeDeCambio.Visible = true;
            }            
        }

        /// <summary>
        /// Delete removes a payment row only when the grid is editable, the element was not already
        /// paid when the dialog opened, and the row is unsaved (estatus '0').
        /// </summary>
        private void dgvPagos_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.dgvPagos.CurrentRow != null)
            {
                if (!this.dgvPagos.ReadOnly)
                {
                    if (e.KeyData == Keys.Delete && !this.pagado
                     && this.dgvPagos.CurrentRow.Cells["colEstatus"].Value.ToString().Equals("0"))
                    {
                        this.eliminarFila(this.dgvPagos.CurrentRow);
                    }
                }
            }
        }

        /// <summary>
        /// Removes the row and recalculates the totals. When no rows remain, focus returns to the
        /// amount box.
        /// </summary>
        private void eliminarFila(DataGridViewRow fila)
        {
            this.dgvPagos.Rows.Remove(fila);
            this.calcularTotales();
            if (this.dgvPagos.Rows.Count == 0)
            {
                this.txtAbono.Focus();
                this.txtAbono.SelectAll();
            }
        }

        /// <summary>
        /// Enter with a numeric ticket consecutivo adds that ticket to the elements to pay; any
        /// other text is ignored.
        /// </summary>
        private void txtTicketAgregar_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                int consecutivo = 0;
                if (Int32.TryParse(this.txtTicketAgregar.Text.Trim(), out consecutivo))
                {
                    buscarElemento(Elemento.TICKET, consecutivo, txtTicketAgregar);
                }
            }
        }

        /// <summary>
        /// Adds a ticket or remision to elementosPagar by consecutivo, then recomputes the total
        /// due from all listed elements. A ticket is searched in the current branch under today's
        /// yyMMdd identifier and must be unpaid. A remision must be unpaid and printed. Added
        /// elements carry esOrigen 0 so they can be removed again. The record found also replaces
        /// the ticket or remision field.
        /// </summary>
        private void buscarElemento(Elemento elemento, int consecutivo, TextBox txtConsecutivo)
        {
            // Uniqueness is checked on consecutivo and elemento together, so a ticket and a
            // remision with the same number can both be listed.
            int buscarConsecutivo = this.elementosPagar.Where(x => x.consecutivo == consecutivo && x.elemento == elemento).Count();
            if (buscarConsecutivo > 0)
            {
                MessageBox.Show("El Consecutivo especificado ya se encuentra en los elementos a pagar. Favor de validar", this.Text);
                txtConsecutivo.SelectAll();
                return;
            }

            if (elemento == Elemento.TICKET)
            {
                this.txtRemisionAgregar.Text = "";
                this.ticket = new Ticket() { consecutivo = consecutivo, idSucursal = UsuarioLoginCache.sucursalActual.idSucursal, identificador = Int32.Parse(DateTime.Now.ToString("yyMMdd")) };
                this.ticket = new TicketModelo().buscarTicket(this.ticket);
                if (this.ticket != null)
                {
                    if (this.ticket.pagado)
                    {
                        Mensajes.alert("El Ticket especificado ya está pagado. Favor de validar.", this.Text);
                        txtConsecutivo.SelectAll();
                        return;
                    }
                    // The data source is cleared before the list changes and set again at the end.
                    // A List<T> raises no change events, so the grid would not show the new entry
                    // otherwise.
                    this.dgvElementosNoPagados.DataSource = null;
                    this.elementosPagar.Add(new CatalogoElementosPago()
                    {
                        idElemento = this.ticket.idTicket,
                        consecutivo = this.ticket.consecutivo,
                        monto = this.ticket.monto,
                        elemento = elemento,
                        fecha = this.ticket.fechaCreacion,
                        tipoElemento = TipoElemento.TICKET,
                        esOrigen = 0,
                        idSucursalElemento = ticket.idSucursal
                    });
                    this.txtTicketAgregar.Text = "";
                }
                else
                {
                    Mensajes.alert("El Ticket especificado no se encontró. Favor de validar.", this.Text);
                }
            }
            else if (elemento == Elemento.REMISION)
            {
                this.txtTicketAgregar.Text = "";
                this.remision = new RemisionModelo().buscar(new Common.Objetos.RemisionDTO() { consecutivo = consecutivo });
                if (this.remision != null)
                {
                    if (this.remision.pagado)
                    {
                        Mensajes.alert("La Remisión especificada ya está pagada. Favor de validar.", this.Text);
                        txtConsecutivo.SelectAll();
                        return;
                    }
                    // A remision must be printed before it can be paid from here.
                    if (!this.remision.impreso)
                    {
                        Mensajes.alert("Favor de imprimir la remisión antes de pagarla.", this.Text);
                        txtConsecutivo.SelectAll();
                        return;
                    }
                    this.dgvElementosNoPagados.DataSource = null;
                    this.elementosPagar.Add(new CatalogoElementosPago()
                    {
                        idElemento = this.remision.idRemision,
                        consecutivo = this.remision.consecutivo,
                        monto = this.remision.total,
                        elemento = Elemento.REMISION,
                        fecha = this.remision.fechaCreacion,
                        tipoElemento = (TipoElemento)this.remision.tipo.idTipo,
                        esOrigen = 0,
                        idSucursalElemento = this.remision.sucursal.idSucursal
                    });
                    txtConsecutivo.Text = "";
                }
                else
                {
                    Mensajes.alert("La Remisión especificada no se encontró. Favor de validar.", this.Text);
                }
            }
            this.dgvElementosNoPagados.DataSource = this.elementosPagar;
            // Example: an origin ticket of 150 plus an added remision of 250 makes the total due
            // 400.00, and calcularTotales then updates the change and Guardar.
            double total = this.elementosPagar.Select(x => x.monto).Sum();
            this.txtTotal.Text = total.ToString("N");
            calcularTotales();
            txtConsecutivo.SelectAll();
        }

        private void txtRemisionAgregar_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                int consecutivo = 0;
                if (Int32.TryParse(this.txtRemisionAgregar.Text.Trim(), out consecutivo))
                {
                    buscarElemento(Elemento.REMISION, consecutivo, txtRemisionAgregar);
                }
            }
        }

        private void txtTicketAgregar_KeyPress(object sender, KeyPressEventArgs e)
        {
            Common.Utils.Utils.soloNumeros(this.txtTicketAgregar, e);
        }

        private void txtRemisionAgregar_KeyPress(object sender, KeyPressEventArgs e)
        {
            Common.Utils.Utils.soloNumeros(this.txtRemisionAgregar, e);
        }

        /// <summary>
        /// The add boxes are usable only while Agregar is checked; entry methods that open history
        /// mode disable the checkbox itself.
        /// </summary>
        private void chkAgregar_CheckedChanged(object sender, EventArgs e)
        {
            this.txtTicketAgregar.Enabled = this.chkAgregar.Checked;
            this.txtRemisionAgregar.Enabled = this.chkAgregar.Checked;
            if (this.chkAgregar.Checked)
            {
                this.txtTicketAgregar.Focus();
                this.txtTicketAgregar.SelectAll();
            }
        }

        /// <summary>
        /// The status label mirrors the partial checkbox, which calcularTotales and guardar set in
        /// code.
        /// </summary>
        private void chkPagoParcial_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkPagoParcial.Checked)
            {
                this.lblEstatusPago.Visible = true;
            }
            else
            {
                this.lblEstatusPago.Visible = false;
            }
        }

        private void dgvElementosNoPagados_Leave(object sender, EventArgs e)
        {
            this.dgvElementosNoPagados.ClearSelection();
        }

        private void dgvPagos_Leave(object sender, EventArgs e)
        {
            this.dgvPagos.ClearSelection();
        }

        /// <summary>
        /// Offers a vale for the change of an element that is already paid. If a vale already
        /// exists for idElemento and its origin, the user may reprint it. Otherwise a new vale is
        /// made with an empty payment list; generarNuevoVale treats this as coming from the button,
        /// so its conditions are skipped.
        /// </summary>
        private void btnGenerarValeDeCambio_Click(object sender, EventArgs e)
        {
            OrigenMovimientoFinanciero origenMovimiento = obtenerOrigenVale(elemento);
            Vale vale = valeModelo.validarValeExistente(this.idElemento, origenMovimiento);
            if (vale != null)
            {
                DialogResult resultado = MessageBox.Show(string.Format("El elemento ya cuenta con un vale generado con identificador [{0}-{1}].\n¿Desea imprimir el vale?", vale.identificador, vale.consecutivo), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (resultado == DialogResult.Yes)
                {
                    imprimirVale(vale);
                }
                else
                {
                    return;
                }
            }
            else
            {
                generarNuevoVale(new List<Pago>(), true);
            }
        }

        /// <summary>
        /// Maps the element kind to a vale origin. ENVIO and PAQUETERIA share ENVIO, and every kind
        /// not listed, RENTAS included, gives NINGUNO.
        /// </summary>
        private OrigenMovimientoFinanciero obtenerOrigenVale(Elemento elemento)
        {
            switch (elemento)
            {
                case Elemento.TICKET:
                    return OrigenMovimientoFinanciero.TICKET;
                case Elemento.REMISION:
                    return OrigenMovimientoFinanciero.REMISION;
                case Elemento.ENVIO:
                case Elemento.PAQUETERIA:
                    return OrigenMovimientoFinanciero.ENVIO;
                case Elemento.PAGO_CONSOLIDADO:
                    return OrigenMovimientoFinanciero.PAGO_CONSOLIDADO;
                default:
                    return OrigenMovimientoFinanciero.NINGUNO;
            }
        }

        /// <summary>
        /// Updates the element count label after each rebinding of the grid.
        /// </summary>
        private void dgvElementosNoPagados_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            this.lblNumeroElementos.Text = this.dgvElementosNoPagados.Rows.Count.ToString();
        }

        /// <summary>
        /// Delete removes a non-origin element, one whose colEsOrigen is not '1', from
        /// elementosPagar. The match is on both id and elemento. The grid is rebound and the total
        /// due recomputed, and the origin element is never removed.
        /// </summary>
        private void dgvElementosNoPagados_KeyDown(object sender, KeyEventArgs e)
        {
            DataGridViewRow row = this.dgvElementosNoPagados.CurrentRow;
            if(e.KeyData == Keys.Delete && row != null && this.elementosPagar != null && this.elementosPagar.Count() > 0)
            {
                long idElementoBorrar = Int64.Parse(row.Cells["colIdElemento"].Value.ToString());
                Elemento elementoBorrar = Common.Utils.Utils.ParseEnum<Elemento>(row.Cells["colElemento"].Value.ToString());
                if(row.Cells["colEsOrigen"].Value.ToString().Equals("1"))
                {
                    Mensajes.alert("No se puede eliminar al elemento principal.", this.Text);
                }else if(idElementoBorrar > 0)
                {
                    var ignore = this.elementosPagar.Where(x => x.idElemento == idElementoBorrar && x.elemento == elementoBorrar);
                    if(ignore != null && ignore.Count() > 0)
                    {
                        this.dgvElementosNoPagados.DataSource = null;
                        this.elementosPagar.RemoveAll(x => x.idElemento == idElementoBorrar && x.elemento == elementoBorrar);
                        this.dgvElementosNoPagados.DataSource = this.elementosPagar;

                        double total = this.elementosPagar.Select(x => x.monto).Sum();
                        this.txtTotal.Text = total.ToString("N");
                        this.calcularTotales();
                    }
                }
            }
        }
    }
}
