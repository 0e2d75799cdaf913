/*
 * Lets a user look up a remisión by its folio, pick a destination branch other than the current
 * one, and send it for collection there; it also lists the envíos for collection already sent and
 * handles their cancellation. A lookup runs on Enter: buscarPedido clears the form and calls
 * buscarRemision, which fills the customer, address and total and enables Enviar unless a
 * devolución exists. Enviar runs the form checks, refuses when a matching envío already exists,
 * then builds an Envio and sends it over the remote connection after copying any missing persona,
 * colonia, domicilio and cliente rows into the local database. Double-clicking a grid row either
 * opens the envío or, on the cancel column, moves it through the "Por Eliminar" status.
 */
using Common.Cache;
using Common.Catalogs;
using Common.Entities;
using Common.Objetos;
using Common.Utils;
using Common.ValueObjects;
using Domain.Models;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmEnviarCobro : Form
    {
        private RemisionModelo remisionModelo;
        private RemisionDTO remisionDTO;
        private Remision remision = null;
        private Envio envio = null;
        /// <summary>
        /// Shared by the send, the grid refresh and the double-click lookups; it starts on the
        /// local connection and enviar switches it to remote only around enviarParaCobro.
        /// </summary>
        private EnvioModelo envioModelo = new EnvioModelo(TipoConexion.Local);
        /// <summary>
        /// Id returned by the last enviarParaCobro call; a value above zero means the send
        /// succeeded, and each new lookup or folio edit resets it to 0.
        /// </summary>
        private long regreso = 0;

        public frmEnviarCobro()
        {
            InitializeComponent();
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
        /// Called from the title bar and control box mouse-move handlers; mouse capture is released
        /// first, then a message is sent to this form's own Handle.
        /// </summary>
        private void moverVentana()
        {
            Utils.ReleaseCapture();
            Utils.SendMessage(Handle, 0x112, 0xf012, 0);
        }


        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Clears the customer, address and total and disables Enviar before searching, so a failed
        /// or non-numeric lookup leaves nothing from the previous remisión on screen.
        /// </summary>
        private void buscarPedido()
        {
            txtCliente.Text = "";
            txtDireccion.Text = "";
            txtTotal.Text = "0.00";
            btnEnviar.Enabled = false;
            regreso = 0;

            buscarRemision(AccionesRemision.porUltimoCobro);
        }

        /// <summary>
        /// Looks up the remisión by folio only; the accionesRemision argument does not reach the
        /// query. Text such as " 123 " trims to 123, while text that is not a number returns at
        /// once and leaves remision unchanged. When buscar returns null nothing is filled in and
        /// Enviar stays disabled.
        /// </summary>
        private void buscarRemision(AccionesRemision accionesRemision)
        {
            remisionModelo = new RemisionModelo();
            remisionDTO = new RemisionDTO();

            int consecutivo;
            if (!int.TryParse(txtConsecutivo.Text.Trim(), out consecutivo))
                return;
            remisionDTO.consecutivo = consecutivo;

            remision = remisionModelo.buscar(remisionDTO);
            if (remision != null)
            {
                // The N2 text written here is parsed back by enviar for the envío total, so the
                // amount sent is rounded to two decimals, for example 1234.567 becomes 1234.57.
                txtTotal.Text = remision.total.ToString("N2");
                btnEnviar.Enabled = true;

                poblarInformacionRemision(remision);
                // Enviar is enabled first and turned off again here, so a remisión that has a
                // devolución can be viewed but not sent.
                var existeDevolucion = new DevolucionModelo().existeDevolucion(ElementoDevolucion.remision, remision.idRemision);
                if (existeDevolucion)
                {
                    Mensajes.alert("La remisión tiene una devolución, no se puede continuar con el envio para cobro.", this.Text);
                    btnEnviar.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Enter is the only key that starts a search; typing just clears the form through
        /// txtConsecutivo_TextChanged.
        /// </summary>
        private void txtConsecutivo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                buscarPedido();
        }

        private void txtConsecutivo_KeyPress(object sender, KeyPressEventArgs e)
        {
            Utils.soloNumeros(txtConsecutivo, e);
        }

        /// <summary>
        /// Fills the two read-only boxes from the remisión's customer and a fresh lookup of its
        /// domicilio; if that domicilio is not found, both boxes keep the empty text set by
        /// buscarPedido.
        /// </summary>
        private void poblarInformacionRemision(Remision remision)
        {
            var domicilio = new DomicilioModelo().domicilioPorId(remision.domicilio.idDomicilio);
            if (domicilio != null)
            {
                // A tipoPersona of "F" shows nombre plus both surnames; any other value shows
                // nombre alone.
                if (remision.cliente.persona.tipoPersona.tipoPersona.Equals("F"))
                {
                    txtCliente.Text = string.Format("{0} {1} {2}", remision.cliente.persona.nombre, remision.cliente.persona.apellidoPaterno, remision.cliente.persona.apellidoMaterno);
                }
                else
                {
                    txtCliente.Text = string.Format("{0}", remision.cliente.persona.nombre);
                }
                // Produces text such as "Calle #12, Colonia, Municipio, 12345", with the colonia's
                // postal code last.
                txtDireccion.Text = string.Format("{0} #{1}, {2}, {3}, {4}", domicilio.calle, domicilio.numero, domicilio.colonia.descripcion, domicilio.municipio.descripcion, domicilio.colonia.codigoPostal);
            }
            else
            {
                MessageBox.Show("Error al buscar el Domicilio del pedido/cotización", "Remisiones");
            }
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// AutoGenerateColumns is turned off before any data is bound, so the grid keeps only the
        /// designer columns; the code below reads cells by their index, which this order fixes.
        /// </summary>
        private void frmEnviarCobro_Load(object sender, EventArgs e)
        {
            dgvPedidosEnviados.AutoGenerateColumns = false;
            cargarSucursales();
            buscarEnviosCobro();
        }

        private void cargarSucursales()
        {
            cboSucursalDestino.DisplayMember = "descripcion";
            cboSucursalDestino.ValueMember = "idSucursal";
            var sucursales = new SucursalModelo().catalogo(true);
            // Removes the current branch from the list, so an envío can never be sent to the
            // branch it starts from.
            cboSucursalDestino.DataSource = sucursales.Where(i => !(new long[] { UsuarioLoginCache.sucursalActual.idSucursal }.Contains(i.idSucursal))).ToList();
        }

        private void btnEnviar_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            enviar();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// The order matters: validaciones guarantees remision is not null before
        /// validarEnvioExistente reads its fields, and nothing is built or sent until the user
        /// answers Yes.
        /// </summary>
        private void enviar()
        {
            if (!validaciones())
                return;

            if (validarEnvioExistente())
                return;

            var resultado = MessageBox.Show(string.Format("¿Confirma que desea enviar para cobro la remision {0} a la sucursal {1}?", txtConsecutivo.Text, cboSucursalDestino.Text), this.Text, MessageBoxButtons.YesNoCancel);

            if (resultado != DialogResult.Yes)
                return;

            envio = new Envio();
            envio.remision = remision;
            envio.productosEnvio = remision.productosRemision;
            envio.usuarioCreacion = UsuarioLoginCache.username;
            envio.fechaCreacion = DateTime.Now;
            envio.fechaEntrega = envio.remision.fechaEntrega;
            envio.fechaModificacion = DateTime.Now;
            envio.usuarioModificacion = UsuarioLoginCache.username;
            envio.sucursalOrigen = envio.remision.sucursal;
            envio.tipo = TipoEnvio.CobroIndividual;
            envio.modoEnvio = new CatalogoModoEnvio() { idModoEnvio = 1 };
            envio.total = double.Parse(txtTotal.Text);
            envio.abono = 0;
            envio.restante = double.Parse(txtTotal.Text);
            envio.montosCeros = false;
            // SelectedValue comes from the idSucursal ValueMember set in cargarSucursales.
            envio.sucursalDestino = new Sucursal() { idSucursal = long.Parse(cboSucursalDestino.SelectedValue.ToString()) };
            envio.envia = "SISTEMA";
            envio.comentarios = "Envio de pedido para cobro";
            envio.estatus = FlujoPedido.EnviadaParaCobroInicial;
            envio.numeroImpresion = 0;
            envio.accion = AccionesEnvio.Importar;
            // This switches the shared envioModelo to the remote connection for the send only.
            // It goes back to local afterwards, so later refreshes and double-click lookups use
            // the local connection.
            envioModelo.tipoConexion = TipoConexion.Remota;
            // Each helper it calls creates its own model with its own connection, so the remote
            // setting on envioModelo does not affect these checks.
            validarDatosNecesarios();
            regreso = envioModelo.enviarParaCobro(envio);
            envioModelo.tipoConexion = TipoConexion.Local;

            // After either result Enviar is disabled, so the same lookup cannot be sent twice;
            // only a success reloads the grid.
            if (regreso > 0)
            {
                Mensajes.alert("La Remisión ha sido enviada.", this.Text);
                btnEnviar.Enabled = false;
                buscarEnviosCobro();
            }
            else
            {
                Mensajes.alert("No se pudo enviar la Remisión, favor de intentarlo nuevamente.", this.Text);
                btnEnviar.Enabled = false;
            }
        }

        /// <summary>
        /// Colonia is checked before domicilio and persona before cliente, so each record the later
        /// one points to is handled first.
        /// </summary>
        private void validarDatosNecesarios()
        {
            validaPersona(envio.remision.cliente.persona.idPersona);
            validaColonia(envio.remision.domicilio.idDomicilio);
            validaDomicilio(envio.remision.domicilio.idDomicilio);
            validaCliente(envio.remision.cliente.idCliente);
        }

        /// <summary>
        /// Like the helpers below it, it searches locally first and only when the row is missing
        /// reads it remotely, switches back to local, attaches a DESCARGADO movimiento and saves it
        /// through guardaMigradoDescargado.
        /// </summary>
        private void validaCliente(long idCliente)
        {
            var clienteModelo = new ClienteModelo();
            clienteModelo.tipoConexion = TipoConexion.Local;
            var cliente = clienteModelo.clientePorId(idCliente);
            if (cliente == null)
            {
                clienteModelo.tipoConexion = TipoConexion.Remota;
                cliente = clienteModelo.clientePorId(idCliente);
                clienteModelo.tipoConexion = TipoConexion.Local;
                cliente.movimientoSucursal = movimientoSucursalInicializar(cliente.idCliente, cliente.CODIGO_MODELO, "Cliente Envio");
                clienteModelo.guardaMigradoDescargado(cliente, TipoMovimiento.DESCARGADO);
            }
        }

        private void validaDomicilio(long idDomicilio)
        {
            var domicilioModelo = new DomicilioModelo();
            domicilioModelo.tipoConexion = TipoConexion.Local;
            var domicilio = domicilioModelo.domicilioPorId(idDomicilio);
            if (domicilio == null)
            {
                domicilioModelo.tipoConexion = TipoConexion.Remota;
                domicilio = domicilioModelo.domicilioPorId(idDomicilio);
                domicilioModelo.tipoConexion = TipoConexion.Local;
                domicilio.movimientoSucursal = movimientoSucursalInicializar(domicilio.idDomicilio, domicilio.CODIGO_MODELO, "Domicilio Envio");
                domicilioModelo.guardaMigradoDescargado(domicilio, TipoMovimiento.DESCARGADO);
            }
        }

        /// <summary>
        /// Unlike the other helpers, the domicilio is always read from the remote connection here,
        /// and only its colonia is copied locally when absent.
        /// </summary>
        private void validaColonia(long idDomicilio)
        {
            var domicilioModelo = new DomicilioModelo();
            domicilioModelo.tipoConexion = TipoConexion.Remota;
            var domicilio = domicilioModelo.domicilioPorId(idDomicilio);
            if (domicilio != null)
            {
                var coloniaModelo = new ColoniaModelo();
                coloniaModelo.tipoConexion = TipoConexion.Local;
                var coloniaLocal = coloniaModelo.coloniaPorId(domicilio.colonia.idColonia);
                if (coloniaLocal == null)
                {
                    coloniaModelo.tipoConexion = TipoConexion.Remota;
                    var coloniaRemota = coloniaModelo.coloniaPorId(domicilio.colonia.idColonia);
                    coloniaModelo.tipoConexion = TipoConexion.Local;
                    coloniaRemota.movimientoSucursal = movimientoSucursalInicializar(coloniaRemota.idColonia, coloniaRemota.CODIGO_MODELO, "Colonia Envio");
                    coloniaModelo.guardaMigradoDescargado(coloniaRemota, TipoMovimiento.DESCARGADO);
                }
            }
        }

        private void validaPersona(long idPersona)
        {
            var personaModelo = new PersonaModelo();
            personaModelo.tipoConexion = TipoConexion.Local;
            var persona = personaModelo.personaPorId(idPersona);
            if (persona == null)
            {
                personaModelo.tipoConexion = TipoConexion.Remota;
                persona = personaModelo.personaPorId(idPersona);
                personaModelo.tipoConexion = TipoConexion.Local;
                persona.movimientoSucursal = movimientoSucursalInicializar(persona.idPersona, persona.CODIGO_MODELO, "Persona Envio");
                personaModelo.guardaMigradoDescargado(persona, TipoMovimiento.DESCARGADO);
            }
        }

        /// <summary>
        /// Collects every missing item into one message instead of stopping at the first. A
        /// SelectedValue of "-1" counts as no destination chosen.
        /// </summary>
        private bool validaciones()
        {
            var ok = true;
            var errores = new System.Text.StringBuilder();
            if (remision == null)
            {
                errores.Append("==>Un número de Remisión válido.\n");
            }
            if (cboSucursalDestino.SelectedValue.ToString() == "-1")
            {
                errores.Append("==>La Sucursal Destino.\n");
            }
            if (errores.ToString().Trim().Length > 0)
            {
                MessageBox.Show("Favor de especificar lo siguiente:\n\n" + errores.ToString(), this.Text);
                ok = false;
            }

            return ok;
        }

        private int validarFrenteEnvioCobro(long idRemision, int consecutivo, long idSucursalOrigen)
        {
            EnvioDTO envioDTO = new EnvioDTO()
            {
                idRemision = idRemision,
                consecutivo = consecutivo,
                idSucursalOrigen = idSucursalOrigen,
                tipo = TipoEnvio.Todos
            };

            EnvioModelo envioModelo = new EnvioModelo();
            envioModelo.tipoConexion = TipoConexion.Local;
            var respuesta = envioModelo.buscarEnvioExistente(envioDTO);

            return respuesta.Count();
        }

        /// <summary>
        /// Looks only for CobroIndividual envíos of this remisión from its own branch, copying the
        /// first match onto envioDTO. The warning is shown only when that match is not
        /// PedidoEliminado, while the return value is the match's existe flag whatever its status;
        /// enviar stops whenever it is true.
        /// </summary>
        private bool validarEnvioExistente()
        {
            EnvioDTO envioDTO = new EnvioDTO()
            {
                idRemision = remision.idRemision,
                consecutivo = remision.consecutivo,
                idSucursalOrigen = remision.sucursal.idSucursal,
                tipo = TipoEnvio.CobroIndividual
            };

            InformacionEnvioDTO envioExistente = new InformacionEnvioDTO() { existe = false, estatus = FlujoPedido.Todos };
            EnvioModelo envioModelo = new EnvioModelo();
            envioModelo.tipoConexion = TipoConexion.Local;
            var respuesta = envioModelo.buscarEnvioExistente(envioDTO);
            if (respuesta.Count() > 0)
            {
                envioExistente = respuesta.Where(x => x.tipo == TipoEnvio.CobroIndividual).FirstOrDefault();
                if (envioExistente != null)
                {
                    envioDTO.idEnvio = envioExistente.idEnvio;
                    envioDTO.estatus = envioExistente.estatus;
                    envioDTO.existe = envioExistente.existe;
                    envioDTO.pagado = envioExistente.pagado;
                    envioDTO.idSucursalDestino = envioExistente.idSucursalDestino;
                    envioDTO.idSucursalPago = envioExistente.idSucursalPago;
                    envioDTO.tipo = envioExistente.tipo;
                }
            }

            if (envioExistente != null && envioExistente.existe && envioExistente.estatus != FlujoPedido.PedidoEliminado)
            {
                MessageBox.Show("La Remisión actual contiene un frente o un envio para cobro con estatus " + envioDTO.estatus.ToString() + ".\nFavor de solicitar la cancelación para poder continuar.", "Remisiones");
            }

            return envioDTO.existe;
        }

        /// <summary>
        /// Builds the movimiento attached to a row copied from the remote database: UPDATE mode,
        /// DESCARGADO type, PENDIENTE status, origin set to the current branch. int.Parse throws a
        /// FormatException if codigoModelo is not numeric.
        /// </summary>
        private MovimientoSucursal movimientoSucursalInicializar(long idEntidad, string codigoModelo, string descripcion)
        {
            var movimientoSucursal = new MovimientoSucursal();
            movimientoSucursal.idEntidad = idEntidad;
            movimientoSucursal.modoMovimiento = ModoMovimiento.UPDATE;
            movimientoSucursal.tipoMovimiento = TipoMovimiento.DESCARGADO;
            movimientoSucursal.fechaModificacion = DateTime.Now;
            movimientoSucursal.usuarioModificacion = UsuarioLoginCache.username;
            movimientoSucursal.usuarioCreacion = UsuarioLoginCache.username;
            movimientoSucursal.fechaCreacion = DateTime.Now;
            movimientoSucursal.descripcion = "Registro de " + descripcion;
            movimientoSucursal.codigoModelo = int.Parse(codigoModelo);
            movimientoSucursal.idSucursalOrigen = UsuarioLoginCache.sucursalActual.idSucursal;
            movimientoSucursal.estatus = (int)MovimientoSucursal.Estatus.PENDIENTE;
            return movimientoSucursal;
        }

        /// <summary>
        /// Any edit to the folio drops the loaded remisión and envío, so Enviar can only act on a
        /// remisión found by the latest Enter.
        /// </summary>
        private void txtConsecutivo_TextChanged(object sender, EventArgs e)
        {
            txtCliente.Text = "";
            txtDireccion.Text = "";
            txtTotal.Text = "0.00";
            btnEnviar.Enabled = false;
            regreso = 0;
            remision = null;
            envio = null;
        }

        private void btnRefrescar_Click(object sender, EventArgs e)
        {
            buscarEnviosCobro();
        }

        /// <summary>
        /// Lists the envíos for collection of the current branch between the two date pickers; a
        /// null result leaves the grid showing its previous rows.
        /// </summary>
        private void buscarEnviosCobro()
        {   
            var result = envioModelo.buscarEnviosCobro(UsuarioLoginCache.sucursalActual.idSucursal, txtFechaInicio.Value, txtFechaFin.Value);
            if (result != null)
            {
                this.dgvPedidosEnviados.DataSource = result;
            }
        }



        /// <summary>
        /// Column indexes follow the designer order: 0 idEnvio, 1 folio, 7 destino, 8
        /// idSucursalOrigen, 14 estatus, 15 the cancel image and 16 idRemision. Any of the first
        /// fifteen columns opens the envío, and column 15 starts a cancel.
        /// </summary>
        private void dgvPedidosEnviados_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (dgvPedidosEnviados.CurrentRow == null)
                return;

            long idEnvio = 0;
            if (dgvPedidosEnviados.CurrentCell.ColumnIndex <= 14)
            {
                idEnvio = long.Parse(dgvPedidosEnviados.CurrentRow.Cells[0].Value.ToString());
                envio = envioModelo.obtenerInformacionEnvio(idEnvio, false);
                if (envio != null)
                {
                    // The envío's products are copied onto its remisión before frmRemision
                    // receives it, so that form shows the products that were sent.
                    envio.remision.productosRemision = envio.productosEnvio;
                    frmRemision f = new frmRemision();
                    f.inicializarEnvio(envio, this);
                }
                else
                    Mensajes.alert("No se pudo obtener el pedido enviado para cobro, favor de validar.", this.Text);
            }
            else if (dgvPedidosEnviados.CurrentCell.ColumnIndex == 15)
            {
                // ColumnCount is 17, so ColumnCount - 3 is 14, the estatus column.
                var estatus = dgvPedidosEnviados.CurrentRow.Cells[dgvPedidosEnviados.ColumnCount - 3].Value.ToString();
                var sucursal = long.Parse(dgvPedidosEnviados.CurrentRow.Cells[8].Value.ToString());
                if (estatus == "Pagado")
                {
                    Mensajes.alert("La remisión ya está pagada, la cancelacion ya no puede aplicarse.", this.Text);
                    return;
                }

                // The cancel runs in two steps. While the status is not "Por Eliminar" only the
                // destination branch may act, and once it is "Por Eliminar" only the origin branch
                // may act; an origin branch acting first is told which branch to ask, using the
                // destination name in column 7.
                if (estatus != "Por Eliminar" && sucursal == UsuarioLoginCache.sucursalActual.idSucursal)
                {
                    Mensajes.alert(string.Format("Para poder eliminar el Envio del cobro, Favor de solicitar a la sucursal [{0}] el cancelado.", dgvPedidosEnviados.CurrentRow.Cells[7].Value.ToString()), this.Text);
                    return;
                }

                if (estatus == "Por Eliminar" && sucursal != UsuarioLoginCache.sucursalActual.idSucursal)
                {
                    Mensajes.alert("La remisión ya está marcada para eliminar.", this.Text);
                    return;
                }

                DialogResult resultado = MessageBox.Show("¿Confirma que desea cancelar el envío para cobro seleccionado?", this.Text, MessageBoxButtons.YesNoCancel);
                if (resultado != DialogResult.Yes)
                    return;

                idEnvio = long.Parse(dgvPedidosEnviados.CurrentRow.Cells[0].Value.ToString());
                envio = envioModelo.obtenerInformacionEnvio(idEnvio, false);

                if (envio == null)
                {
                    Mensajes.alert("No se pudo obtener el envío para cobro, favor de validar.", this.Text);
                    return;
                }

                // The envío is marked PorEliminar in memory and
                // cambiarEstatusPorEliminarEnvioCobro receives it with the current branch and the
                // count from validarFrenteEnvioCobro; the grid is reloaded only when that call
                // returns true.
                envio.estatus = FlujoPedido.PorEliminar;
                envio.fechaModificacion = DateTime.Now;
                envio.usuarioModificacion = UsuarioLoginCache.username;
                Int32 frente = validarFrenteEnvioCobro(long.Parse(dgvPedidosEnviados.CurrentRow.Cells[16].Value.ToString()), int.Parse(dgvPedidosEnviados.CurrentRow.Cells[1].Value.ToString()), sucursal);
                var respuesta = envioModelo.cambiarEstatusPorEliminarEnvioCobro(envio, UsuarioLoginCache.sucursalActual.idSucursal, frente);
                if (!respuesta)
                {
                    Mensajes.alert("No fue posible procesar la accion solicitada, favor de intentarlo nuevamente.", this.Text);
                    return;
                }
                else
                {
                    Mensajes.alert("Acción terminada correctamente.", this.Text);
                    buscarEnviosCobro();
                }
            }
        }

    }
}
