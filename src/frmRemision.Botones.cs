using Common.Cache;
using Common.Contracts;
using Common.Entities;
using Common.Objetos;
using Common.Utils;
using Common.ValueObjects;
using Domain.Models;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// The members of frmRemision that its other files call or wire but that no file held.
    /// </summary>
    public partial class frmRemision : Form, IOpenerRegreso, IOpenerRegresoProducto, IOpenerImagenes, IOpenerFacturas
    {
        /// <summary>
        /// The invoicing screen tells when it closes: the buttons come back as they were.
        /// </summary>
        public void modificarControl(bool habilitar)
        {
            layoutBotones.Enabled = habilitar;
        }

        public void cambiarTextoEstatus(string texto, Color colorFondo)
        {
            Mensajes.mostrarOcultarMensaje(texto.Trim().Length > 0, lblMensaje, texto, colorFondo);
        }

        public long seleccionarRegistroGrid(bool esDerecha, Control adelante, Control atras)
        {
            return Utils.seleccionarRegistroGrid(dgvProductos, esDerecha, adelante, atras);
        }

        /// <summary>
        /// The CFDI of the remisión is made on the invoicing screen that the parameters or the user's permission choose,
        /// as the main window does for a free invoice.
        /// </summary>
        private void btnCfdi_Click(object sender, EventArgs e)
        {
            modificarControl(false);
            if (UsuarioLoginCache.parametrosActivos != null && (UsuarioLoginCache.parametrosActivos.Contains(Parametros.FACTURACION_SIGNAL_R) ||
                UsuarioLoginCache.permisos.Contains("VEN_CFDI_SIGNAL")))
            {
                new frmFacturacionContpaqiSignalR(remision, vieneDeEnvio, frenteEnvioCobroPagado, envio, this, this);
            }
            else if (UsuarioLoginCache.parametrosActivos != null && UsuarioLoginCache.parametrosActivos.Contains(Parametros.NUEVA_FACTURACION))
            {
                new frmFacturacionContpaqiNueva(remision, vieneDeEnvio, frenteEnvioCobroPagado, envio, this, this);
            }
            else
            {
                new frmFacturacionContpaqi().inicializar(remision, vieneDeEnvio, frenteEnvioCobroPagado, this);
            }
            modificarControl(true);
        }

        /// <summary>
        /// Shown only when the screen stands in a tab of the main window (verBotonCerrar): it closes that tab.
        /// </summary>
        private void btnCerrar_Click(object sender, EventArgs e)
        {
            iOpenerPrincipalRemision.cerrarPestania(Tag.ToString());
        }

        private void btnEnviar_Click(object sender, EventArgs e)
        {
            enviar();
        }

        /// <summary>
        /// The status strip and the status image (wired by quitarAgregarEventos while the flow may go on) send the
        /// remisión, like the send button.
        /// </summary>
        private void lblCintaVacia_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            enviar();
        }

        private void imgEstatus_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            enviar();
        }

        /// <summary>
        /// The service survey is answered outside this program; the button only shows that one is due.
        /// </summary>
        private void btnEncuestaServicio_Click(object sender, EventArgs e)
        {
        }

        private void btnNumeroViajes_Click(object sender, EventArgs e)
        {
            new frmNumeroViajes().inicializar(remision, new DatosViajeDTO
            {
                tipoRemision = cboTipoRemision.Text, cliente = txtCliente.Text, direccion = txtDireccion.Text, entrecalles = txtEntrecalles.Text,
                referencias = txtReferencias.Text, leyendaModoEnvio = envioDTO?.leyendaModoEnvio, domicilio = domicilio, envio = envio
            }, this);
        }

        private void btnFolioRojo_Click(object sender, EventArgs e)
        {
            new frmFolioRojo().inicializar(remision.idRemision, Elemento.REMISION, "VEN_REM_F_ROJO", this);
        }

        private void btnImpresionAlternativa_Click(object sender, EventArgs e)
        {
            remision = new frmImpresionAlternativa().inicializar(remision, txtCliente.Text, txtDireccion.Text, txtEntrecalles.Text, txtReferencias.Text,
                envio, vieneDeEnvio, envioDTO, this);
            Utils.pintarEstatus(remision.estatus, lblEstatus, remision.impreso);
        }

        /// <summary>
        /// The follow-up comments of the remisión (of the shipment, when the screen comes from one), as cargarComentarios shows them.
        /// </summary>
        private void btnComentarios_Click(object sender, EventArgs e)
        {
            int.TryParse(cboNumeroViajes.Text, out int viaje);
            new frmComentarioRemision().inicializar(remision.idRemision, vieneDeEnvio ? Elemento.ENVIO : Elemento.REMISION, this,
                vieneDeEnvio ? cboNumeroViajes.Items.Count : remision.numeroDeViajes, viaje, remision.consecutivo,
                vieneDeEnvio ? envio.sucursalOrigen.idSucursal : remision.sucursal.idSucursal, false);
        }

        private void btnIncidencias_Click(object sender, EventArgs e)
        {
            new frmIncidenciaCliente().inicializar(cliente.idCliente, txtCliente.Text, false, this, this);
        }

        private void btnSaldoFavor_Click(object sender, EventArgs e)
        {
            new frmSaldoFavor().inicializar(cliente.idCliente, txtCliente.Text, false, this);
        }

        /// <summary>
        /// The incident (or saldo a favor) chosen in frmIncidenciaCliente or frmSaldoFavor enters as a read-only row of the
        /// product INCIDENCIA of the first-start data, at its amount; the remisión's save stores the incident as applied.
        /// </summary>
        public void regresarIncidencia(IncidenciaCliente incidenciaCliente)
        {
            buscarProducto("INCIDENCIA", false, true, incidenciaCliente);
        }

        /// <summary>
        /// The remisión's PDF (as btnPdf makes it, without counting a print) goes to the customer's e-mail.
        /// </summary>
        private void btnEnviarPorCorreo_Click(object sender, EventArgs e)
        {
            string correo = remision.cliente?.correo ?? cliente?.correo ?? "";
            ConfiguracionCorreo configuracionCorreo = new ConfiguracionModelo().configuracionCorreo("001");
            if (correo.Trim().Length == 0 || configuracionCorreo == null)
            {
                Mensajes.alert(correo.Trim().Length == 0 ? "El cliente no tiene un correo registrado." : "No se ha cargado la configuración del correo favor de validar el codigo '001'.", Text);
                return;
            }
            string rutaPDF = imprimir(true, chkMontosCeros.Checked, false, true);
            if (rutaPDF.Length > 0)
            {
                Utils.enviarCorreo(Text, ElementoMail.COBRO_ELEMENTO, correo, new List<string> { rutaPDF }, configuracionCorreo, true, true, true, txtCliente.Text);
            }
        }

        /// <summary>
        /// A cancellation request, with its reason and the person who signs it as told, goes to the main window's side panel.
        /// </summary>
        private void btnSolicitudCancelacion_Click(object sender, EventArgs e)
        {
            CancelacionDTO solicitud = autorizar("VEN_REM_SOL_CANC", true);
            if (!solicitud.autorizado)
            {
                return;
            }
            notificacionModelo.registrarSolicitudCancelacion(new SolicitudCancelacion
            {
                elemento = Elemento.REMISION, idElemento = remision.idRemision, consecutivo = remision.consecutivo, motivo = solicitud.motivo,
                personaAvisada = solicitud.usuario, usuarioCreacion = UsuarioLoginCache.username
            });
            auditoriaModelo.guardar(solicitud, $"Solicitud de cancelación de Remisión:{remision.consecutivo}", "");
            btnSolicitudCancelacion.Visible = false;
            Mensajes.alert("La solicitud de cancelación fue registrada.", Text);
        }

        /// <summary>
        /// A saved quotation is opened for changes; "Act. Cotización" then stores them.
        /// </summary>
        private void btnModificar_Click(object sender, EventArgs e)
        {
            modificandoCotizacion = true;
            btnModificar.Visible = false;
            btnGenerarRemision.Visible = false;
            btnCotizar.Visible = UsuarioLoginCache.permisos.Contains("VEN_REM_COTIZA");
            txtCodigo.Enabled = true;
            dgvProductos.ReadOnly = false;
            cboTipoRemision.Enabled = cboCanal.Enabled = txtFechaEntrega.Enabled = true;
            txtComentarios.ReadOnly = txtRecibe.ReadOnly = false;
        }

        /// <summary>
        /// The first click opens the delivery date and the Sunday flag; the second stores them (RemisionModelo.cambiarDatos).
        /// </summary>
        private void btnCambiarDatos_Click(object sender, EventArgs e)
        {
            if (!txtFechaEntrega.Enabled)
            {
                txtFechaEntrega.Enabled = chkEnvioDomingo.Enabled = true;
                txtFechaEntrega.Focus();
                return;
            }
            if (MessageBox.Show("¿Confirma que desea cambiar los datos de la Remisión?.", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                return;
            }
            new RemisionModelo().cambiarDatos(remision.idRemision, chkEnvioDomingo.Checked, txtFechaEntrega.Value);
            auditoriaModelo.guardar((CancelacionDTO)null, $"Cambio de datos de Remisión:{remision.consecutivo}, entrega {txtFechaEntrega.Value:dd/MM/yyyy HH:mm}", "");
            txtFechaEntrega.Enabled = chkEnvioDomingo.Enabled = false;
        }

        private void btnImprimeCeros_Click(object sender, EventArgs e)
        {
            imprimir(false, true, false, false);
        }

        /// <summary>
        /// A new remisión for the same customer, address and type with the same products at today's prices (the rows that
        /// promotions, incidents and the delivery fee add come back by themselves).
        /// </summary>
        private void btnCopiar_Click(object sender, EventArgs e)
        {
            Remision original = remision;
            List<string> productos = dgvProductos.Rows.Cast<DataGridViewRow>()
                .Where(f => !Listas.productosEnvio().Contains(f.Cells[1].Value.ToString()) && f.Cells[12].Value.ToString() == "0" && f.Cells[17].Value.ToString() == "0")
                .Select(f => f.Cells[2].Value + "x" + f.Cells[1].Value).ToList();
            cargarCliente(original.cliente.idCliente, original.domicilio.idDomicilio);
            cboTipoRemision.SelectedValue = original.tipo.idTipo;
            foreach (string producto in productos)
            {
                buscarProducto(producto, false, true);
            }
        }

        /// <summary>
        /// True when a row of the grid already carries an applied incident of the customer (column 12).
        /// </summary>
        private bool existenIncidencias()
        {
            return dgvProductos.Rows.Cast<DataGridViewRow>().Any(fila => fila.Cells[12].Value != null && long.TryParse(fila.Cells[12].Value.ToString(), out long id) && id > 0);
        }

        /// <summary>
        /// The type of remisión decides whether the delivery fee applies (validarEnvios), so the totals are worked out
        /// again whenever the type, the customer or the delivery date changes.
        /// </summary>
        private void procesarTiposRemision()
        {
            if (cboTipoRemision.SelectedValue != null && dgvProductos.Rows.Count > 0)
            {
                validarEnvios(true);
            }
        }

        /// <summary>
        /// Express charges the colony's fee tripled, above its threshold too: ticking or unticking it works the envío and the
        /// total out again at once, with vieneDeCheckExpress telling validarEnvios that the change came from the box.
        /// </summary>
        private void chkEnvioExpress_CheckedChanged(object sender, EventArgs e)
        {
            vieneDeCheckExpress = true;
            procesarTiposRemision();
            vieneDeCheckExpress = false;
        }

        /// <summary>
        /// Shows (or, with limpiar, takes away) a notice chip in flpAnuncios, one per key.
        /// </summary>
        private void procesarAvisos(bool limpiar, string clave, string texto = "", bool estrellita = false)
        {
            if (limpiar)
            {
                avisos.Clear();
                flpAnuncios.Controls.Clear();
                return;
            }

            avisos[clave] = texto;
            flpAnuncios.Controls.RemoveByKey(clave);
            flpAnuncios.Controls.Add(new Label
            {
                Name = clave,
                Text = estrellita ? "★ " + texto : texto,
                AutoSize = true,
                BackColor = estrellita ? Color.Gold : Color.LightSteelBlue,
                Padding = new Padding(3)
            });
        }

        /// <summary>
        /// Flags the customer's remisiones that other branches sent up to this one.
        /// </summary>
        private void remisionesSucursalPorCliente(long idCliente)
        {
            int remisiones = movimientoSucursalModelo.remisionesSucursalPorCliente(idCliente, UsuarioLoginCache.sucursalActual.idSucursal);
            panelPedidosClientes.Visible = remisiones > 0;
            tip.SetToolTip(pbPedidosClientes, $"Cliente con {remisiones} remisión(es) de otras sucursales");
        }

        /// <summary>
        /// The red folios of the remisión must be captured before it goes on (validacionFoliosRojos).
        /// </summary>
        private bool procesarFoliosRojos(bool validar)
        {
            return !validar || validacionFoliosRojos();
        }
    }
}
