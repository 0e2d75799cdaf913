/*
 * A modal WinForms screen that moves one shipment of a remisión through its delivery flow: it
 * either prepares a new shipment from a remisión passed to inicializar or loads a stored one by id
 * in cargarEnvio, fills the combos and fields, and shows itself with ShowDialog. The envio field
 * is the shared state that the handlers read and edit. The main button calls validaEntradas and
 * then procesarGuardado, which advances envio.estatus one step (NoAsignado, Impreso, EnProceso,
 * Cargado, EnCamino, Entregado) and persists it through envioModelo. Separate buttons cancel,
 * block or mark the shipment as taken by the client. Before a first save, missing persona,
 * colonia, domicilio and cliente records are copied from the TipoConexion.Milabex connection to
 * the WebApi one, and cargarEstatus re-applies the status image, captions and editable fields
 * after each status change.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Common.Catalogs;
using Common.Entities;
using Common.Objetos;
using Common.Utils;
using MensajesToast = Presentation.MensajesToast;
using Presentation.Properties;
using Common.Cache;
using Domain.Models;
using Presentation.Informes;
using Common.ValueObjects;
using System.Globalization;

namespace Presentation.Formularios
{
    /// <summary>
    /// Holds one shipment for the life of the dialog; an instance is opened through inicializar or
    /// cargarEnvio, both of which end in ShowDialog and then return regreso.
    /// </summary>
    public class frmEnvios : Form
    {
        #region Miembros

        /// <summary>
        /// The shipment being shown and edited; set by inicializar or by obtenerInformacionEnvio,
        /// and read by most handlers, which assume it is non-null once the dialog is visible.
        /// </summary>
        Envio envio = null;
        /// <summary>
        /// Stays 0 unless guardar assigns the result of envioModelo.guardar; inicializar returns -6
        /// directly, not this field, when no client is found.
        /// </summary>
        long regreso = 0;
        /// <summary>
        /// Set only by cargarEnvio; it is null for shipments opened through inicializar, which
        /// makes cargarSucursales drop the current branch from the destination list.
        /// </summary>
        EnvioDTO envioDTO = null;
        /// <summary>
        /// Single model instance used for loading, the first save, every status change and the
        /// cancellation of the shipment.
        /// </summary>
        EnvioModelo envioModelo = new EnvioModelo(Common.ValueObjects.TipoConexion.WebApi);
        RemisionModelo remisionModelo = new RemisionModelo();
        /// <summary>
        /// Used by validacionFoliosRojos to count pending folios rojos before delivery or
        /// cancellation.
        /// </summary>
        FolioRojoModelo folioRojoModelo = new FolioRojoModelo();
        /// <summary>
        /// Kept from cargarCamiones so the Cargado step can look up the costoViaje of the truck
        /// picked in cboCamion, since the combo only exposes its id.
        /// </summary>
        IEnumerable<CatalogoCamion> camiones;
        DatosViajeDTO datosViajeDTO = null;
        /// <summary>
        /// WebApi payment model used by validaEntradas to list the payments of the remisión when
        /// checking that a trip is paid.
        /// </summary>
        PagoModelo pagoModelo = new PagoModelo { tipoConexion = Common.ValueObjects.TipoConexion.WebApi };
        /// <summary>
        /// True when the remisión has more than one trip (set in inicializar); guardar copies it to
        /// envio.viajesMultiples.
        /// </summary>
        bool viajesMultiples = false;
        /// <summary>
        /// Trip number passed by the caller of inicializar, -1 when omitted; forwarded to
        /// frmProductosEnvio and mapped by guardar so that 0 becomes 1.
        /// </summary>
        int numeroViaje = -1;
        #endregion "Miembros"

        #region Constructores

        /// <summary>
        /// Only builds the designer controls; no data is loaded until inicializar or cargarEnvio
        /// runs.
        /// </summary>
        public frmEnvios()
        {
            InitializeComponent();
        }

        #endregion "Constructores"

        #region Metodos

        #region Metodos Públicos

        /// <summary>
        /// Manda llamar la ventana de Envio de remisiones
        /// </summary>
        /// <param name="envio"></param>
        /// <param name="owner"></param>
        /// <returns></returns>
        public long inicializar(Envio envio, IWin32Window owner, int numeroViaje = -1)
        {
            this.numeroViaje = numeroViaje;
            // The combos are filled before any SelectedValue assignment below, because a bound
            // ComboBox can only select a value that is present in its DataSource.
            this.cargarCombos();
            this.envio = envio;

            // A shipment not yet assigned starts with the save button off;
            // btnVerSeleccionarProductos_Click turns it on only after products are chosen.
            if (envio.estatus == FlujoPedido.NoAsignado) { btnGuardar.Enabled = false; }

            cboTipoRemision.SelectedValue = envio.remision.tipo.idTipo;
            // The consecutivo is zero padded to five digits, so 42 is shown as 00042.
            lblFolioRemision.Text = envio.remision.consecutivo.ToString("00000");
            // The origin shown is the branch logged in, not the remisión's own branch; guardar
            // later stores envio.remision.sucursal as the origin.
            txtSucursalOrigen.Text = UsuarioLoginCache.sucursalActual.descripcion;
            txtFechaRemision.Text = envio.remision.fechaCreacion.ToShortDateString();
            txtFechaEntrega.Text = envio.remision.fechaEntrega.ToShortDateString();
            txtComentarios.Text = envio.remision.comentarios;

            // SI EL CLIENTE VIENE NULO POR WEBAPI BUSCAR EN MILABEX
            if (envio.remision.cliente.persona == null)
            {
                // Replaces the whole cliente object with the one read by id through
                // TipoConexion.Milabex; if that one also lacks a persona the method stops just
                // below.
                envio.remision.cliente = new ClienteModelo { tipoConexion = Common.ValueObjects.TipoConexion.Milabex }.clientePorId(envio.remision.cliente.idCliente);
            }

            //Si todavia viene nulo regresamos
            if (envio.remision.cliente.persona == null)
            {
                // Returns before ShowDialog, so the form is never shown and the caller receives -6
                // instead of regreso.
                return -6;
            }

            // When tipoPersona equals "F" the display name joins nombre with both apellidos; any
            // other value shows nombre alone. obtenerInformacionEnvio applies the same rule.
            if (envio.remision.cliente.persona.tipoPersona.tipoPersona.Equals("F"))
            {
                txtCliente.Text = string.Format("{0} {1} {2}", envio.remision.cliente.persona.nombre, 
                    envio.remision.cliente.persona.apellidoPaterno, envio.remision.cliente.persona.apellidoMaterno);
            }
            else
            {
                txtCliente.Text = string.Format("{0}", envio.remision.cliente.persona.nombre);
            }

            // A remisión with two or more trips flags the shipment as multi-trip; one trip or zero
            // leaves the flag false.
            if (envio.remision.numeroDeViajes > 1)
            {
                viajesMultiples = true;
            }

            // For a new shipment idEnvio is 0, so this only hides lblFechaEnvio and sets no
            // tooltip.
            mostrarFechas();

            // Blocks until the dialog closes; regreso is read afterwards, so any value set by
            // guardar while the dialog was open is what the caller gets.
            this.ShowDialog(owner);

            return regreso;
        }

        /// <summary>
        /// Manda llamar la ventana de Envio de remisiones
        /// </summary>
        /// <param name="envioDTO"></param>
        /// <param name="owner"></param>
        /// <returns></returns>
        public long cargarEnvio(EnvioDTO envioDTO, IWin32Window owner)
        {

            // envioDTO is stored before cargarCombos, because cargarSucursales reads it to decide
            // whether the current branch stays in the destination list, and before
            // obtenerInformacionEnvio, which reads its idEnvio.
            this.envioDTO = envioDTO;
            // A stored shipment cannot change its products or the origin and destination panels;
            // only the status actions stay available.
            btnVerSeleccionarProductos.Enabled = false;
            btnGuardar.Enabled = true;
            btnCancelarEnvio.Enabled = true;
            btnVerPedido.Enabled = true;
            panelOrigen.Enabled = false;
            panelDestino.Enabled = false;
            cargarCombos();
            // Passing true marks the load as coming from this window; the result replaces the
            // envio field and may be null.
            obtenerInformacionEnvio(true);

            // When no shipment is found the dialog is never shown and the method returns 0.
            if (envio != null)
            {
                // Applies the per-status buttons and fields first; the block below may then switch
                // some of them off again.
                cargarEstatus(envio.estatus);

                // When the branch logged in sent the shipment, the status panel and the save and
                // cancel buttons are disabled; together with cargarEstatus, which enables bloquear
                // and cliente only for a different origin, the sending branch cannot advance the
                // flow.
                if (envio.sucursalOrigen.idSucursal == UsuarioLoginCache.sucursalActual.idSucursal)
                {
                    panelEnvio.Enabled = false;
                    btnCancelarEnvio.Enabled = false;
                    btnGuardar.Enabled = false;
                }

                mostrarFechas();

                this.ShowDialog(owner);
            }

            return regreso;
        }
        #endregion Metodos Públicos

        #region Metodos Privados

        /// <summary>
        /// Shows the creation timestamp and the status history only for a stored shipment (idEnvio
        /// above 0); otherwise the label is hidden.
        /// </summary>
        private void mostrarFechas()
        {
            if (envio!=null && envio.idEnvio > 0)
            {
                lblFechaEnvio.Text = string.Format("{0}", envio.fechaCreacion);
                cargarFechas(envio.estatus);
            }
            else
            {
                lblFechaEnvio.Visible = false;
            }
        }

        /// <summary>
        /// Builds the tooltip of imgEstatus from the stamps collected so far: each forward status
        /// repeats the lines of the earlier ones and adds its own, so Entregado lists five lines,
        /// while Cancelado and Bloqueo show only their own stamp.
        /// </summary>
        private void cargarFechas(FlujoPedido estatusEnvio)
        {
            var strBuilder = new StringBuilder();
            // A new ToolTip is created on every call and attached to imgEstatus.
            var mytooltip = new ToolTip();

            switch (estatusEnvio)
            {
                case FlujoPedido.Impreso:
                    strBuilder.Append(string.Format("Fecha Impreso: {0} - Usuario:{1}\n", envio.fechaImpreso, envio.usuarioImpreso));
                    break;

                case FlujoPedido.EnProceso:
                    strBuilder.Append(string.Format("Fecha Impreso: {0} - Usuario:{1}\n", envio.fechaImpreso, envio.usuarioImpreso));
                    strBuilder.Append(string.Format("Fecha Proceso: {0} - Usuario:{1}\n", envio.fechaProceso, envio.usuarioProceso));
                    break;

                case FlujoPedido.Cargado:
                    strBuilder.Append(string.Format("Fecha Impreso: {0} - Usuario:{1}\n", envio.fechaImpreso, envio.usuarioImpreso));
                    strBuilder.Append(string.Format("Fecha Proceso: {0} - Usuario:{1}\n", envio.fechaProceso, envio.usuarioProceso));
                    strBuilder.Append(string.Format("Fecha Cargando: {0} - Usuario:{1}\n", envio.fechaCargado, envio.usuarioCargado));
                    break;

                case FlujoPedido.EnCamino:
                    strBuilder.Append(string.Format("Fecha Impreso: {0} - Usuario:{1}\n", envio.fechaImpreso, envio.usuarioImpreso));
                    strBuilder.Append(string.Format("Fecha Proceso: {0} - Usuario:{1}\n", envio.fechaProceso, envio.usuarioProceso));
                    strBuilder.Append(string.Format("Fecha Cargando: {0} - Usuario:{1}\n", envio.fechaCargado, envio.usuarioCargado));
                    strBuilder.Append(string.Format("Fecha Ruta: {0} - Usuario:{1}\n", envio.fechaEnRuta, envio.usuarioEnRuta));
                    break;

                case FlujoPedido.Entregado:
                    strBuilder.Append(string.Format("Fecha Impreso: {0} - Usuario:{1}\n", envio.fechaImpreso, envio.usuarioImpreso));
                    strBuilder.Append(string.Format("Fecha Proceso: {0} - Usuario:{1}\n", envio.fechaProceso, envio.usuarioProceso));
                    strBuilder.Append(string.Format("Fecha Cargando: {0} - Usuario:{1}\n", envio.fechaCargado, envio.usuarioCargado));
                    strBuilder.Append(string.Format("Fecha Ruta: {0} - Usuario:{1}\n", envio.fechaEnRuta, envio.usuarioEnRuta));
                    strBuilder.Append(string.Format("Fecha Entrega: {0} - Usuario:{1}\n", envio.fechaEntregado, envio.usuarioEntregado));
                    break;

                // The cancellation entry also lists the motive entered in frmConfirmarAccion.
                case FlujoPedido.Cancelado:
                    strBuilder.Append(string.Format("Fecha Cancelación: {0} - Usuario:{1}\n", envio.fechaCancelacion, envio.usuarioCancelacion));
                    strBuilder.Append("Motivo Cancelación: " + envio.motivoCancelacion + "\n");
                    break;
                case FlujoPedido.Bloqueo:
                    strBuilder.Append(string.Format("Fecha Bloqueo: {0} - Usuario:{1}\n", envio.fechaBloqueo, envio.usuarioBloqueo));
                    break;
            }

            // NoAsignado, EntregaCliente and any status without a case leave the builder empty, so
            // no tooltip is set for them.
            if (strBuilder.ToString().Trim().Length > 0)
            {
                mytooltip.SetToolTip(imgEstatus, strBuilder.ToString());
            }
        }

        /// <summary>
        /// Busca la información del envio si es que existe
        /// </summary>
        /// <param name="vieneDeVentana"></param>
        private void obtenerInformacionEnvio(bool vieneDeVentana)
        {
            // Loads the full shipment by the DTO's id and replaces the envio field; every field
            // below is filled from that fresh copy.
            envio = envioModelo.obtenerInformacionEnvio(envioDTO.idEnvio, vieneDeVentana);

            if (envio != null)
            {
                // Trip numbers above 1 get a suffix: consecutivo 42 on trip 3 gives 00042-3, while
                // trip 1 or 0 gives just 00042.
                var ordenViaje = string.Format("{0}{1}", envio.remision.consecutivo.ToString("00000"), 
                    (envio.numeroViaje > 1 ? string.Format("-{0}", envio.numeroViaje) : ""));

                // Appends to the current caption instead of replacing it, so for the same example
                // the title becomes Envío de remisiones - [Pedido 00042 Número de viaje 3].
                this.Text = this.Text + " - [Pedido " + envio.remision.consecutivo.ToString("00000") + 
                    (envio.numeroViaje > 1 ? string.Format(" Número de viaje {0}", envio.numeroViaje) : "")
                    + "]";

                lblFolioRemision.Text = ordenViaje;
                cboTipoRemision.SelectedValue = envio.remision.tipo.idTipo;
                // Unlike inicializar, the origin shown is the shipment's stored branch, not the
                // one logged in.
                txtSucursalOrigen.Text = envio.sucursalOrigen.descripcion;
                txtFechaRemision.Text = envio.remision.fechaCreacion.ToShortDateString();

                if (envio.remision.cliente.persona.tipoPersona.tipoPersona.Equals("F"))
                {
                    txtCliente.Text = string.Format("{0} {1} {2}", envio.remision.cliente.persona.nombre, 
                        envio.remision.cliente.persona.apellidoPaterno, envio.remision.cliente.persona.apellidoMaterno);
                }
                else
                {
                    txtCliente.Text = string.Format("{0}", envio.remision.cliente.persona.nombre);
                }

                // The delivery date here comes from the shipment, whereas inicializar shows the
                // remisión's date.
                txtFechaEntrega.Text = envio.fechaEntrega.ToShortDateString();
                // The N format uses the current culture with group separators and two decimals,
                // e.g. 1234.5 becomes 1,234.50 under en-US; guardar reads these texts back with
                // double.Parse, whose default style accepts the separators.
                txtTotal.Text = envio.total.ToString("N");
                cboModoEnvio.SelectedValue = envio.modoEnvio.idModoEnvio;
                txtAbono.Text = envio.abono.ToString("N");
                txtRestan.Text = envio.restante.ToString("N");
                chkMontosCeros.Checked = envio.montosCeros;
                // cargarSucursales keeps every branch in the list for a stored shipment, so the
                // saved destination can be matched here even when it is the current branch.
                cboSucursalDestino.SelectedValue = envio.sucursalDestino.idSucursal;
                txtEnvia.Text = envio.envia;
                txtComentarios.Text = envio.comentarios;

                txtObservacionesSalida.Text = envio.observacionesSalida;
                cboChofer.SelectedValue = envio.chofer.idEmpleado;
                cboCamion.SelectedValue = envio.camion.idCamion;
                cboChecador.SelectedValue = envio.checador.idEmpleado;
                
                txtObservacionesEntrega.Text = envio.observacionesEntrega;
                // Kilometres use N2, so 12345.6 shows as 12,345.60 under en-US.
                txtKmInicial.Text = envio.kmInicial.ToString("N2");
                txtKmFinal.Text = envio.kmFinal.ToString("N2");
                // Times are written as hh:mm:ss, e.g. 1 h 5 min 9 s shows 01:05:09, the same
                // pattern procesarGuardado parses back at delivery.
                txtLlegadaCliente.Text = envio.llegadaCliente.ToString(@"hh\:mm\:ss");
                txtSalidaCliente.Text = envio.salidaCliente.ToString(@"hh\:mm\:ss");

                btnVerPedido.Enabled = true;

                if (envio.productosEnvio != null)
                {
                    // The remisión's product list is replaced by the shipment's products with
                    // non-zero cantidad, which is what btnVerPedido later passes on.
                    envio.remision.productosRemision = envio.productosEnvio.Where(i => i.cantidad != 0);
                }

                // The paid-at-branch banner appears only when the remisión is paid, in Procesado
                // status and has a sucursalPago; double-clicking it opens the payments.
                if (envio.remision.pagado && envio.remision.estatus == EstatusVentas.Procesado && envio.remision.sucursalPago != null)
                {
                    lblEstatus.Visible = true;
                    lblEstatus.Text = "Remisión Pagada en sucursal - [" + envio.remision.sucursalPago.descripcion + "]";
                }

                // Any exception in this block, such as a null domicilio or a null cliente text, is
                // caught and ignored, leaving the persona name in txtCliente.
                try
                {
                    // For a delivery address that is not the principal one (esPrincipal 0) and has
                    // a non-blank cliente text, that text is shown instead of the client's name.
                    if (envio.remision.domicilio.esPrincipal == 0)
                    {
                        if (envio.remision.domicilio.cliente.Trim().Length > 0)
                        {
                            txtCliente.Text = envio.remision.domicilio.cliente;
                        }
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Carga los combos
        /// </summary>
        private void cargarCombos()
        {
            // Fills all six combos from their catalogs; both entry points call it before they
            // assign any SelectedValue.
            cargarTiposRemision();
            cargarModosEnvio();
            cargarSucursales();
            cargarChoferes();
            cargarCamiones();
            cargarChecadores();
        }

        private void cargarChoferes()
        {
            EmpleadoModelo empleadoModelo = new EmpleadoModelo { tipoConexion = Common.ValueObjects.TipoConexion.WebApi };
            // Drivers are the employees of position id 4; the checker combo uses position id 5
            // with the same display and value members.
            IEnumerable<CatalogoChofer> choferes = empleadoModelo.catalogoEmpleadosPorPuesto(new Puesto { idPuesto = 4 }, true);
            cboChofer.DisplayMember = "chofer";
            cboChofer.ValueMember = "idEmpleado";
            cboChofer.DataSource = choferes;
        }

        private void cargarCamiones()
        {
            CamionModelo camionModelo = new CamionModelo { tipoConexion = Common.ValueObjects.TipoConexion.WebApi };
            // The list is also stored in camiones for the costoViaje lookup in the Cargado step.
            camiones = camionModelo.catalogo(true);
            cboCamion.DisplayMember = "codigoInterno";
            cboCamion.ValueMember = "idCamion";
            cboCamion.DataSource = camiones;
        }

        private void cargarChecadores()
        {
            EmpleadoModelo empleadoModelo = new EmpleadoModelo { tipoConexion = Common.ValueObjects.TipoConexion.WebApi };
            IEnumerable<CatalogoChofer> choferes = empleadoModelo.catalogoEmpleadosPorPuesto(new Puesto { idPuesto = 5 }, true);
            cboChecador.DisplayMember = "chofer";
            cboChecador.ValueMember = "idEmpleado";
            cboChecador.DataSource = choferes;
        }

        /// <summary>
        /// Carga las sucursales
        /// </summary>
        private void cargarSucursales()
        {
            cboSucursalDestino.DisplayMember = "descripcion";
            cboSucursalDestino.ValueMember = "idSucursal";
            // Reads the full branch catalog on every call through a new SucursalModelo.
            IEnumerable<Sucursal> sucursales = new SucursalModelo().catalogo(true);

            // Only a stored shipment (envioDTO with idEnvio above 0) keeps the current branch; a
            // new one, or any call without envioDTO, lists only the other branches, so a shipment
            // cannot be sent to the branch creating it.
            if (envioDTO != null)
            {
                if (envioDTO.idEnvio > 0)
                {
                    cboSucursalDestino.DataSource = sucursales;
                }
                else
                {
                    // The one-element array filter is the same as idSucursal not equal to the
                    // current id; ToList turns the result into a list, unlike the branch above.
                    cboSucursalDestino.DataSource = sucursales.Where(i => !(new long[] { UsuarioLoginCache.sucursalActual.idSucursal }).Contains(i.idSucursal)).ToList();
                }
            }
            else
            {
                cboSucursalDestino.DataSource = sucursales.Where(i => !(new long[] { UsuarioLoginCache.sucursalActual.idSucursal }).Contains(i.idSucursal)).ToList(); ;
            }
        }

        /// <summary>
        /// Carga Tipos remisión
        /// </summary>
        private void cargarTiposRemision()
        {
            cboTipoRemision.DisplayMember = "descripcion";
            cboTipoRemision.ValueMember = "idTipo";
            // The catalogs come straight from Listas, without a model or connection.
            cboTipoRemision.DataSource = Listas.catalogoTipoRemision();
        }

        /// <summary>
        /// Carga modos envío
        /// </summary>
        private void cargarModosEnvio()
        {
            cboModoEnvio.DisplayMember = "descripcion";
            cboModoEnvio.ValueMember = "idModoEnvio";
            cboModoEnvio.DataSource = Listas.catalogoModoEnvio();
        }

        #endregion Metodos Privados

        #region Eventos
        #region Eventos de la forma

        /// <summary>
        /// Permite cerrar la ventana cuando se presiona la tecla Escape
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmEnvios_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in InitializeComponent, so Escape reaches this handler from any
            // focused control and closes the dialog without saving.
            if (e.KeyData == Keys.Escape)
            {
                this.Close();
            }
        }

        #endregion Eventos de la forma

        #region Eventos de Botones

        /// <summary>
        /// Guarda la información del envío
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGuardar_Click(object sender, EventArgs e)
        {
            // Any missing or invalid data for the current status shows one message box listing it
            // and stops here, before the cursor changes.
            if (!validaEntradas())
            {
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            // The branch taken depends on the status the shipment has now; see procesarGuardado.
            procesarGuardado(envio.estatus);

            // The wait cursor is reset only when procesarGuardado returns normally.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Procesa los guardados
        /// </summary>
        /// <param name="estatusEnvio"></param>
        private void procesarGuardado(FlujoPedido estatusEnvio)
        {
            // Each call moves the shipment at most one step: a new shipment (id 0) is inserted by
            // guardar; a stored NoAsignado one is marked Impreso and the form stays open; later
            // statuses are set on envio, stamped with DateTime.Now, sent through the matching
            // envioModelo call, and the dialog closes. Bloqueo and EntregaCliente come from their
            // own buttons, which pass that status instead of the current one.
            if (estatusEnvio == FlujoPedido.NoAsignado && envio.idEnvio == 0)
            {
                guardar();
            }
            else if (estatusEnvio == FlujoPedido.NoAsignado)
            {
                // A shipment whose destination is the logged-in branch is saved as
                // TipoEnvio.Pedido; the same rule is repeated for Impreso, EnProceso and
                // cancellation.
                if (envio.sucursalDestino.idSucursal == UsuarioLoginCache.sucursalActual.idSucursal)
                {
                    envio.tipo = TipoEnvio.Pedido;
                }

                // Only a positive result counts as printed; the new status is then shown by
                // cargarEstatus without closing the form, so the next press moves on to EnProceso.
                var r = envioModelo.cambiarEstatusImpreso(envio);
                if (r > 0)
                {
                    envio.estatus = FlujoPedido.Impreso;
                    cargarEstatus(envio.estatus);
                }
                else
                {
                    MessageBox.Show("El envío aun no se ha impreso", "Envío de Remisiones");
                }
            }
            else if (estatusEnvio == FlujoPedido.Impreso)
            {
                // Status and stamp are set on envio before cambiarEstatusProceso sends it, and the
                // dialog closes right after.
                envio.estatus = FlujoPedido.EnProceso;
                envio.fechaProceso = DateTime.Now;

                if (envio.sucursalDestino.idSucursal == UsuarioLoginCache.sucursalActual.idSucursal)
                {
                    envio.tipo = TipoEnvio.Pedido;
                }

                envioModelo.cambiarEstatusProceso(envio);
                Close();
            }
            else if (estatusEnvio == FlujoPedido.EnProceso)
            {
                var fechaEntrega = envio.remision.fechaEntrega;
                // Both dates become yyyyMMdd integers and are subtracted. Within one month this
                // equals the day count, so a delivery three days ahead gives -3; across a month or
                // year the magnitude is larger, but a negative value still means the delivery date
                // is after today.
                var diferencia = int.Parse(DateTime.Now.ToString("yyyyMMdd")) - int.Parse(fechaEntrega.ToString("yyyyMMdd"));
                if (diferencia < 0)
                {
                    // A difference of -1 uses the singular día and any other negative value días,
                    // so -3 reads dentro de 3 días.
                    var textoDias = string.Format("dentro de {0}", Math.Abs(diferencia)) + (diferencia == -1 ? " día " : " días ");
                    // Answering No leaves the status at EnProceso and the form open.
                    if (MessageBox.Show(string.Format("La remisión tiene fecha de entrega {0}, {1}." +
                            "\n\n¿Confirma que desea continuar al estatus {2}?.", fechaEntrega.ToShortDateString(), textoDias, FlujoPedido.Cargado), this.Text, MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        return;
                    }
                }

                envio.estatus = FlujoPedido.Cargado;
                envio.fechaCargado = DateTime.Now;

                if (envio.sucursalDestino.idSucursal == UsuarioLoginCache.sucursalActual.idSucursal)
                {
                    envio.tipo = TipoEnvio.Pedido;
                }

                envioModelo.cambiarEstatusCargado(envio);
                Close();

            }
            else if (estatusEnvio == FlujoPedido.Cargado)
            {
                envio.estatus = FlujoPedido.EnCamino;
                envio.fechaEnRuta = DateTime.Now;
                envio.observacionesSalida = txtObservacionesSalida.Text.ToUpper();
                // Selected ids are parsed from the combos; validaEntradas has already rejected
                // null and -1 selections for this status.
                envio.chofer = new Empleado() { idEmpleado = long.Parse(cboChofer.SelectedValue.ToString()) };
                envio.checador = new Empleado() { idEmpleado = long.Parse(cboChecador.SelectedValue.ToString()) };

                // The truck is found in the cached catalog so costoViaje travels with the
                // shipment; the new Camion carries only the id and that cost.
                CatalogoCamion camionSel = camiones
                    .Where(x => x.idCamion == long.Parse(cboCamion.SelectedValue.ToString()))
                    .FirstOrDefault();

                envio.camion = new Camion() { idCamion = camionSel.idCamion, costoViaje = camionSel.costoViaje };

                envioModelo.cambiarEstatusEnRuta(envio);
                Close();
            }
            else if (estatusEnvio == FlujoPedido.EnCamino)
            {
                // Delivery needs the folios rojos of the remisión captured first; if the user does
                // not capture them the status stays EnCamino.
                if (!validacionFoliosRojos()) { return; };

                envio.estatus = FlujoPedido.Entregado;
                envio.fechaEntregado = DateTime.Now;
                envio.observacionesEntrega = txtObservacionesEntrega.Text.ToUpper();
                // These parses rely on validaEntradas, which already checked the same texts with
                // TryParse and TryParseExact under the same cultures.
                envio.kmInicial = double.Parse(txtKmInicial.Text);
                envio.kmFinal = double.Parse(txtKmFinal.Text);
                // Invariant culture with escaped colons matches the hh:mm:ss text written in
                // obtenerInformacionEnvio.
                envio.llegadaCliente = TimeSpan.ParseExact(txtLlegadaCliente.Text, @"hh\:mm\:ss", CultureInfo.InvariantCulture);
                envio.salidaCliente = TimeSpan.ParseExact(txtSalidaCliente.Text, @"hh\:mm\:ss", CultureInfo.InvariantCulture);

                envioModelo.cambiarEstatusEntregado(envio);
                Close();
            }
            else if (estatusEnvio == FlujoPedido.Bloqueo)
            {
                // Reached from btnBloquear_Click; the shipment is stamped with the time of
                // blocking.
                envio.estatus = FlujoPedido.Bloqueo;
                envio.fechaBloqueo = DateTime.Now;

                envioModelo.cambiarEstatusBloqueo(envio);
                Close();
            }
            else if (estatusEnvio == FlujoPedido.EntregaCliente)
            {
                // Reached from btnClienteLleva_Click; records the logged-in user as the one who
                // handed the shipment to the client.
                envio.estatus = FlujoPedido.EntregaCliente;
                envio.usuarioClienteLleva = UsuarioLoginCache.username;
                envio.fechaClienteLleva = DateTime.Now;
                envioModelo.cambiarEstatusCliente(envio);
                Close();
            }
        }

        /// <summary>
        /// Guarda la información solamente
        /// </summary>
        private void guardar()
        {
            // Creation user and date and the delivery date are set only for an unsaved shipment; a
            // stored one keeps its originals.
            if (envio.idEnvio == 0)
            {
                envio.usuarioCreacion = UsuarioLoginCache.username;
                envio.fechaCreacion = DateTime.Now;
                envio.fechaEntrega = envio.remision.fechaEntrega;
            }

            envio.fechaModificacion = DateTime.Now;
            envio.usuarioModificacion = UsuarioLoginCache.username;
            // The origin is taken from the remisión's branch, and the type is reset to Normal.
            envio.sucursalOrigen = envio.remision.sucursal;
            envio.tipo = TipoEnvio.Normal;
            // Mode, amounts and destination are read back from the controls; total, abono and
            // restante are each stored twice, as current and original values.
            envio.modoEnvio = new CatalogoModoEnvio { idModoEnvio = int.Parse(cboModoEnvio.SelectedValue.ToString()) };
            envio.total = double.Parse(txtTotal.Text);
            envio.montoOriginal = double.Parse(txtTotal.Text);            
            envio.abono = double.Parse(txtAbono.Text);
            envio.abonoOriginal = double.Parse(txtAbono.Text);
            envio.restante = double.Parse(txtRestan.Text);
            envio.faltanteOriginal = double.Parse(txtRestan.Text);
            envio.montosCeros = chkMontosCeros.Checked;
            envio.sucursalDestino = new Sucursal { idSucursal = long.Parse(cboSucursalDestino.SelectedValue.ToString()) };
            envio.envia = txtEnvia.Text.Trim();
            envio.comentarios = txtComentarios.Text.Trim();
            envio.estatus = FlujoPedido.NoAsignado;
            envio.numeroImpresion = 0;
            envio.accion = Common.ValueObjects.AccionesEnvio.Insert;
            // A trip number of 0 is saved as 1; any other value, including the default -1, is
            // saved unchanged.
            envio.numeroViaje = numeroViaje == 0 ? 1 : numeroViaje;
            envio.viajesMultiples = viajesMultiples;

            // The save goes through the Milabex connection, and the envioModelo field keeps that
            // connection for every later call on this form instance.
            envioModelo.tipoConexion = Common.ValueObjects.TipoConexion.Milabex;

            //Verificar existencia de los datos
            validarDatosNecesarios();

            // regreso keeps the model's result, which the caller of inicializar receives once the
            // dialog closes; a positive value counts as success for the toast.
            regreso = envioModelo.guardar(envio);
            //Mostrar mensaje de éxito
            if (regreso > 0)
            {
                MensajesToast.ToastManager.Show("Envío de Remisiones",
                    "La Remisión " + envio.remision.consecutivo.ToString("00000") + " ha sido enviada a la sucursal " + cboSucursalDestino.Text + ".",
                    MensajesToast.ToastType.Success, null, true, "REMISION_ENVIADA", false, false, null, true);
            }
            else
            {
                MensajesToast.ToastManager.Show("Envío de Remisiones", "La Remisión " + envio.remision.consecutivo.ToString("00000") + " no se pudo enviar.",
                    MensajesToast.ToastType.Success, null, true, "REMISION_ENVIADA", false, false, null, true);
            }

            // The dialog closes whether or not the save succeeded.
            Close();
        }

        /// <summary>
        /// Checks the records the shipment depends on in a fixed order, persona, colonia,
        /// domicilio, cliente; each check reads WebApi first and only touches TipoConexion.Milabex
        /// when the record is absent there.
        /// </summary>
        private void validarDatosNecesarios()
        {
            validaPersona(envio.remision.cliente.persona.idPersona);
            validaColonia(envio.remision.domicilio.idDomicilio);
            validaDomicilio(envio.remision.domicilio.idDomicilio);
            validaCliente(envio.remision.cliente.idCliente);
        }

        private void validaCliente(long idCliente)
        {
            // Each validator follows one pattern: look the record up on WebApi and, only if it is
            // absent, read it from TipoConexion.Milabex, attach a MovimientoSucursal and insert it
            // through guardaMigradoDescargado.
            ClienteModelo clienteModelo = new ClienteModelo { tipoConexion = Common.ValueObjects.TipoConexion.WebApi };
            var c = clienteModelo.clientePorId(idCliente);
            if (c == null)
            {
                clienteModelo.tipoConexion = Common.ValueObjects.TipoConexion.Milabex;
                c = clienteModelo.clientePorId(idCliente);
                // The connection is switched back before the insert, so guardaMigradoDescargado
                // runs on WebApi.
                clienteModelo.tipoConexion = Common.ValueObjects.TipoConexion.WebApi;
                // This line is reached only when the WebApi lookup returned null. It assumes
                // Milabex has the record, since c is used without a null check. CODIGO_MODELO
                // must hold an integer string because movimientoSucursalInicializar parses it.
                c.movimientoSucursal = movimientoSucursalInicializar(c.idCliente, c.CODIGO_MODELO, "Cliente Envio");
                // The insert is marked TipoMovimiento.Insertar, matching the movement built just
                // above.
                clienteModelo.guardaMigradoDescargado(c, Common.ValueObjects.TipoMovimiento.Insertar);
            }
        }

        private void validaDomicilio(long idDomicilio)
        {
            DomicilioModelo domicilioModelo = new DomicilioModelo { tipoConexion = Common.ValueObjects.TipoConexion.WebApi };
            // Same WebApi-then-Milabex pattern as validaCliente, keyed by the remisión's domicilio
            // id.
            var d = domicilioModelo.domicilioPorId(idDomicilio);

            if (d == null)
            {
                domicilioModelo.tipoConexion = Common.ValueObjects.TipoConexion.Milabex;
                d = domicilioModelo.domicilioPorId(idDomicilio);
                domicilioModelo.tipoConexion = Common.ValueObjects.TipoConexion.WebApi;
                d.movimientoSucursal = movimientoSucursalInicializar(d.idDomicilio, d.CODIGO_MODELO, "Domicilio Envio"); ;
                domicilioModelo.guardaMigradoDescargado(d, Common.ValueObjects.TipoMovimiento.Insertar);
            }

        }

        private void validaColonia(long idDomicilio)
        {
            // The domicilio is read from Milabex rather than WebApi, because the colonia id is
            // needed even when the domicilio has not been copied yet. validaColonia runs before
            // validaDomicilio for the same reason.
            DomicilioModelo domicilioModelo = new DomicilioModelo { tipoConexion = Common.ValueObjects.TipoConexion.Milabex };
            // A domicilio missing from the Milabex side skips the colonia check entirely.
            var domicilio = domicilioModelo.domicilioPorId(idDomicilio);
            if (domicilio != null)
            {
                ColoniaModelo coloniaModelo = new ColoniaModelo { tipoConexion = Common.ValueObjects.TipoConexion.WebApi };
                // The colonia id comes from the Milabex copy of the domicilio, while the colonia
                // itself is looked up on WebApi first.
                Colonia c = coloniaModelo.coloniaPorId(domicilio.colonia.idColonia);
                if (c == null)
                {
                    coloniaModelo.tipoConexion = Common.ValueObjects.TipoConexion.Milabex;
                    c = coloniaModelo.coloniaPorId(domicilio.colonia.idColonia);
                    coloniaModelo.tipoConexion = Common.ValueObjects.TipoConexion.WebApi;
                    c.movimientoSucursal = movimientoSucursalInicializar(c.idColonia, c.CODIGO_MODELO, "Colonia Envio");
                    coloniaModelo.guardaMigradoDescargado(c, Common.ValueObjects.TipoMovimiento.Insertar);
                }
            }
        }

        private void validaPersona(long idPersona)
        {
            PersonaModelo personaModelo = new PersonaModelo { tipoConexion = Common.ValueObjects.TipoConexion.WebApi };
            // Same pattern, keyed by the persona id of the remisión's client.
            var p = personaModelo.personaPorId(idPersona);
            if (p == null)
            {
                personaModelo.tipoConexion = Common.ValueObjects.TipoConexion.Milabex;
                p = personaModelo.personaPorId(idPersona);
                personaModelo.tipoConexion = Common.ValueObjects.TipoConexion.WebApi;
                p.movimientoSucursal = movimientoSucursalInicializar(p.idPersona, p.CODIGO_MODELO, "Persona Envio");
                personaModelo.guardaMigradoDescargado(p, Common.ValueObjects.TipoMovimiento.Insertar);
            }
        }

        /// <summary>
        /// Builds the movement that goes with a copied record: one Unico Insertar entry from the
        /// current branch, stamped with the current user and time, whose descripcion is "Registro
        /// de " plus the given text, e.g. "Registro de Cliente Envio".
        /// </summary>
        private MovimientoSucursal movimientoSucursalInicializar(long idEntidad, string codigoModelo, string descripcion)
        {
            MovimientoSucursal m = new MovimientoSucursal();
            m.idEntidad = idEntidad;
            m.modoMovimiento = ModoMovimiento.Unico;
            m.tipoMovimiento = TipoMovimiento.Insertar;
            m.fechaModificacion = DateTime.Now;
            m.usuarioModificacion = UsuarioLoginCache.username;
            m.usuarioCreacion = UsuarioLoginCache.username;
            m.fechaCreacion = DateTime.Now;
            m.descripcion = "Registro de " + descripcion;
            m.codigoModelo = int.Parse(codigoModelo);
            m.idSucursalOrigen = UsuarioLoginCache.sucursalActual.idSucursal;
            m.estatus = -2;
            return m;
        }

        /// <summary>
        /// Valida las entradas de la forma
        /// </summary>
        /// <returns></returns>
        private bool validaEntradas()
        {
            // Collects one line per problem for the current status and shows them together,
            // returning false if there is any; statuses other than NoAsignado, Cargado and
            // EnCamino need no input here.
            bool continuar = true;
            StringBuilder cadena = new StringBuilder();

            if (envio.estatus == FlujoPedido.NoAsignado)
            {

                if (envio.productosEnvio == null || envio.productosEnvio.Count() == 0)
                {
                    cadena.Append("==>El Modo de envío\n");
                }

                if (cboModoEnvio.SelectedValue == null || cboModoEnvio.SelectedValue.ToString().Equals("-1"))
                {
                    cadena.Append("==>El Modo de envío\n");
                }

                if (cboSucursalDestino.SelectedValue == null || cboSucursalDestino.SelectedValue.ToString().Equals("-1"))
                {
                    cadena.Append("==>La sucursal destino\n");
                }

                if (txtEnvia.Text.Trim().Length == 0)
                {
                    cadena.Append("==>La persona que envía\n");
                }

                // Mode 2 requires an abono strictly between 0 and the total: with a total of 1000,
                // both 0 and 1000 are rejected while 250 passes.
                if (int.Parse(cboModoEnvio.SelectedValue.ToString()) == 2)
                {
                    if (double.Parse(txtAbono.Text.Trim()) == 0 ||
                       double.Parse(txtAbono.Text.Trim()) >= envio.total)
                    {
                        cadena.Append("==>El abono debe ser mayor a 0.00 y menor al total de la Remisión (" + txtTotal.Text + ")\n");
                    }
                }
            }

            // Moving to EnCamino needs departure notes plus a driver, truck and checker; a -1
            // value or no selection counts as missing.
            if (envio.estatus == FlujoPedido.Cargado)
            {
                if (txtObservacionesSalida.Text.Trim().Length == 0)
                {
                    cadena.Append("==>Las Observaciones de salida\n");
                }

                if (cboChofer.SelectedValue == null || cboChofer.SelectedValue.ToString().Equals("-1"))
                {
                    cadena.Append("==>El chofer\n");
                }

                if (cboCamion.SelectedValue == null || cboCamion.SelectedValue.ToString().Equals("-1"))
                {
                    cadena.Append("==>El Camión\n");
                }

                if (cboChecador.SelectedValue == null || cboChecador.SelectedValue.ToString().Equals("-1"))
                {
                    cadena.Append("==>El Checador\n");
                }
            }

            if (envio.estatus == FlujoPedido.EnCamino)
            {
                if (txtObservacionesEntrega.Text.Trim().Length == 0)
                {
                    cadena.Append("==>Las Observaciones de Entrega\n");
                }

                if (envio.remision != null)
                {
                    // Payment is required unless the remisión is already paid, is of tipo 2, or
                    // comes from the Interfranquicia channel; btnClienteLleva_Click uses the same
                    // rule.
                    if (!envio.remision.pagado && envio.remision.tipo.idTipo != 2 && envio.remision.canal != CanalVenta.Interfranquicia)
                    {
                        // For a complete trip the payments list must contain a row whose
                        // numeroViaje column, compared as text, equals this trip's number; a trip
                        // number of 0 or below never matches and adds the message.
                        if (envio.viajeCompleto)
                        {
                            //Validar que el número de viaje: envio.numeroViaje se encuentre en la lista de lista de pagos
                            bool esEncontrado = false;

                            // pagosElemento is queried by remisión id on the form's WebApi payment
                            // model.
                            DataTable dtPagos = pagoModelo.pagosElemento(envio.remision.idRemision);

                            if (dtPagos != null && dtPagos.Rows.Count > 0)
                            {
                                foreach (DataRow dr in dtPagos.Rows)
                                {
                                    if (envio.numeroViaje > 0)
                                    {
                                        if (dr["numeroViaje"].ToString().Equals(envio.numeroViaje.ToString()))
                                        {
                                            esEncontrado = true;
                                            break;
                                        }
                                    }
                                }
                            }

                            if (!esEncontrado)
                            {
                                cadena.Append(string.Format("==>El número de envío {0} debe de marcarse como pagado.\n", envio.numeroViaje));
                            }                            
                        }
                        else
                        {
                            // An unpaid shipment that is not a complete trip cannot be delivered
                            // at all.
                            cadena.Append("==>La remisión debe de pagarse antes de entregarla\n");
                        }
                    }
                }

                // The parsed values are discarded; these checks only ensure the later Parse and
                // ParseExact calls succeed. Times need two-digit fields and seconds, so 09:30:00
                // passes and 9:30 fails.
                double kmI, kmF;
                TimeSpan tLlegada, tSalida;
                if (!double.TryParse(txtKmInicial.Text.Trim(), out kmI))
                {
                    cadena.Append("==>Km Inicial válido\n");
                }
                if (!double.TryParse(txtKmFinal.Text.Trim(), out kmF))
                {
                    cadena.Append("==>Km Final válido\n");
                }
                if (!TimeSpan.TryParseExact(txtLlegadaCliente.Text, @"hh\:mm\:ss", CultureInfo.InvariantCulture, out tLlegada))
                {
                    cadena.Append("==>Hora de llegada cliente '00:00:00'\n");
                }
                if (!TimeSpan.TryParseExact(txtSalidaCliente.Text, @"hh\:mm\:ss", CultureInfo.InvariantCulture, out tSalida))
                {
                    cadena.Append("==>Hora de salida cliente '00:00:00'\n");
                }
            }

            if (cadena.ToString().Trim().Length > 0)
            {
                if (cadena.ToString().Trim().Length > 0)
                {
                    // A header line is put before the list and a blank line after it, and the
                    // whole text is shown in one message box.
                    cadena.Insert(0, "***********Información del Envío***********\n");
                    cadena.Append("\n");
                }

                MessageBox.Show("Favor de especificar lo siguiente:\n\n" + cadena.ToString(), "Envío de Remisiones");
                continuar = false;
            }

            return continuar;
        }

        /// <summary>
        /// Muestra la forma de productos
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnVerSeleccionarProductos_Click(object sender, EventArgs e)
        {
            frmProductosEnvio ventana = new frmProductosEnvio();
            // Returns whether products were chosen; the same flag enables or disables saving and
            // both data panels, and only when it is true are the amounts refreshed from
            // envio.total.
            bool seleccionados = ventana.inicializar(envio, this, numeroViaje);
            btnGuardar.Enabled = seleccionados;
            panelOrigen.Enabled = seleccionados;
            panelDestino.Enabled = seleccionados;

            if (seleccionados)
            {
                txtTotal.Text = envio.total.ToString("N");
                txtAbono.Text = "0.00";
                txtRestan.Text = "0.00";
                chkMontosCeros.Checked = false;

                // Refreshes the remisión's status from the server, ignoring a Cancelado result, so
                // the payment mode chosen below follows the latest status other than cancellation.
                var EstatusRemision = remisionModelo.obtenerEstatusRemision(envio.remision.idRemision, envio.remision.sucursal.idSucursal);

                if (EstatusRemision != EstatusVentas.Cancelado)
                {
                    if (EstatusRemision != envio.remision.estatus)
                    {
                        envio.remision.estatus = EstatusRemision;
                    }
                }

                // A SelectedValue change raises cboModoEnvio_SelectedIndexChanged, which rewrites
                // abono and restan; the amounts are therefore filled after the selection, and the
                // combo is then locked so the user cannot pick another mode.
                if (envio.remision.estatus == EstatusVentas.Procesado || envio.remision.estatus == EstatusVentas.PagoParcial)
                {
                    if (envio.remision.estatus == EstatusVentas.Procesado)
                    {
                        // A Procesado remisión is sent with mode 3, for which the handler sets
                        // abono to the total and restan to 0.00.
                        cboModoEnvio.SelectedValue = Listas.catalogoModoEnvio().Where(x => x.idModoEnvio == 3).FirstOrDefault().idModoEnvio;
                    }
                    else if (envio.remision.estatus == EstatusVentas.PagoParcial)
                    {
                        // PagoParcial uses mode 2 and then overwrites abono with the sum of the
                        // payments, e.g. payments of 300 and 200 on a total of 1000 give abono
                        // 500.00 and restan 500.00, and locks the abono box.
                        cboModoEnvio.SelectedValue = Listas.catalogoModoEnvio().Where(x => x.idModoEnvio == 2).FirstOrDefault().idModoEnvio;

                        Domain.Models.PagoModelo pagoModelo = new PagoModelo();
                        DataTable pagos = pagoModelo.pagosElemento(envio.remision.idRemision);

                        if (pagos != null && pagos.Rows.Count > 0)
                        {
                            // DataTable.Compute with SUM(monto) and an empty filter adds the monto
                            // of every row.
                            var montoAbono = Convert.ToDouble(pagos.Compute("SUM(monto)", string.Empty));
                            txtAbono.Text = montoAbono.ToString("N");
                            txtRestan.Text = (envio.total - montoAbono).ToString("N");
                            txtAbono.Enabled = false;
                        }

                    }

                    cboModoEnvio.Enabled = false;

                }
                else
                {
                    var modoEnvio = 1; // 1.-Por Cobrar

                    if (envio.remision.tipo.idTipo == 2) modoEnvio = 4;  // 4.- POR FIRMA

                    // The handler already set restan to the total for modes 1 and 4; it is set
                    // again here and the abono box is locked.
                    cboModoEnvio.SelectedValue = Listas.catalogoModoEnvio().Where(x => x.idModoEnvio == modoEnvio).FirstOrDefault().idModoEnvio;
                    cboModoEnvio.Enabled = false;
                    txtRestan.Text = envio.total.ToString("N");
                    txtAbono.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Permite operar con el combo si seleccionan alguna opción
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboModoEnvio_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Maps the selected mode id to the amount boxes: 1 and 4 leave abono at 0.00 and
            // restan at the total, 2 does the same but lets the user type an abono, 3 puts the
            // whole total in abono, and any other id zeroes both. It reads envio.total, so envio
            // must already be set.
            switch (int.Parse(cboModoEnvio.SelectedValue.ToString()))
            {
                case 1:
                    {
                        txtAbono.Enabled = false;
                        txtAbono.Text = "0.00";
                        txtRestan.Enabled = false;
                        txtRestan.Text = envio.total.ToString("N");
                        break;
                    }
                case 2:
                    {
                        txtAbono.Enabled = true;
                        txtAbono.Text = "0.00";
                        txtRestan.Enabled = false;
                        txtRestan.Text = envio.total.ToString("N");
                        break;
                    }
                case 3:
                    {
                        txtAbono.Enabled = false;
                        txtAbono.Text = envio.total.ToString("N");
                        txtRestan.Enabled = false;
                        txtRestan.Text = "0.00";
                        break;
                    }
                case 4:
                    {
                        txtAbono.Enabled = false;
                        txtAbono.Text = "0.00";
                        txtRestan.Enabled = false;
                        txtRestan.Text = envio.total.ToString("N");
                        break;
                    }
                default:
                    {
                        txtAbono.Enabled = false;
                        txtAbono.Text = "0.00";
                        txtRestan.Enabled = false;
                        txtRestan.Text = "0.00";
                        break;
                    }
            }
        }

        /// <summary>
        /// Acepta en la caja de texto solo números y punto decimal
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtAbono_KeyPress(object sender, KeyPressEventArgs e)
        {
            Utils.soloNumerosDecimal(sender, e);
        }

        /// <summary>
        /// Calcula el restan
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtAbono_Leave(object sender, EventArgs e)
        {
            // Normalises the abono text and recomputes restan when the box loses focus: with a
            // total of 1000, typing 250 gives 250.00 and restan 750.00; text that does not parse
            // becomes 0.00 and restan returns to the full total, because TryParse leaves abono at
            // 0.
            double abono = 0;

            if (!double.TryParse(txtAbono.Text.Trim(), out abono))
            {
                txtAbono.Text = "0.00";
            }
            else
            {
                txtAbono.Text = abono.ToString("N");
            }

            txtRestan.Text = (envio.total - (abono)).ToString("N");
        }

        /// <summary>
        /// Muestra la pantalla de venta/remisión
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnVerPedido_Click(object sender, EventArgs e)
        {
            frmRemision ventana = new frmRemision();

            // When the remisión has no products yet they are taken from the shipment, skipping
            // zero quantities, before frmRemision is opened with the whole envio.
            if (envio.remision.productosRemision.Count() == 0)
            {
                envio.remision.productosRemision = envio.productosEnvio.Where(i => i.cantidad != 0);
            }

            ventana.inicializarEnvio(envio, this);
        }

        /// <summary>
        /// Ajusta botones, imagen y campos según el estatus del envío
        /// </summary>
        /// <param name="estatusEnvio"></param>
        private void cargarEstatus(FlujoPedido estatusEnvio)
        {
            // Resets the shared defaults before the switch: save on, bloquear off, cliente enabled
            // only when another branch sent the shipment, faltante hidden. Each case then sets the
            // image, the caption of btnGuardar naming the next step, and the fields that step
            // needs.
            btnGuardar.Enabled = true;
            btnBloquear.Enabled = false;
            btnClienteLleva.Enabled = envio.sucursalOrigen.idSucursal != UsuarioLoginCache.sucursalActual.idSucursal;
            btnFaltante.Visible = false;

            switch (estatusEnvio)
            {
                case FlujoPedido.NoAsignado:
                    imgEstatus.Image = Resources.envio;
                    btnGuardar.Text = "&Impreso";
                    // Blocking is offered only on a shipment not yet printed that was sent by a
                    // different branch.
                    btnBloquear.Enabled = envio.sucursalOrigen.idSucursal != UsuarioLoginCache.sucursalActual.idSucursal;
                    break;

                case FlujoPedido.Impreso:
                    // btnClienteLleva starts hidden in the designer; Impreso and EnProceso are the
                    // cases that make it visible.
                    btnClienteLleva.Visible = true;
                    imgEstatus.Image = Resources.impreso;
                    btnGuardar.Text = "&Proceso";
                    break;

                case FlujoPedido.EnProceso:
                    btnClienteLleva.Visible = true;
                    imgEstatus.Image = Resources.preceso;
                    btnGuardar.Text = "&Cargando";
                    break;

                case FlujoPedido.Cargado:
                    imgEstatus.Image = Resources.cargando;
                    btnGuardar.Text = "&En Ruta";
                    // Only in Cargado do the departure fields unlock, matching the checks
                    // validaEntradas makes for this status.
                    txtObservacionesSalida.Enabled = true;
                    cboChofer.Enabled = true;
                    cboChecador.Enabled = true;
                    cboCamion.Enabled = true;
                    break;

                case FlujoPedido.EnCamino:
                    imgEstatus.Image = Resources.ruta;
                    btnGuardar.Text = "&Entregado";
                    // EnCamino unlocks the delivery notes, kilometre and time boxes that
                    // validaEntradas checks and procesarGuardado parses.
                    txtObservacionesEntrega.Enabled = true;
                    txtKmInicial.Enabled = true;
                    txtKmFinal.Enabled = true;
                    txtLlegadaCliente.Enabled = true;
                    txtSalidaCliente.Enabled = true;

                    // The faltante button shows only at the receiving branch, for a shipment that
                    // is not itself a faltante, when the remisión is paid or of tipo 2 and the
                    // user holds the VEN_FLU_FALTANTE permission.
                    if (envio.sucursalOrigen.idSucursal != UsuarioLoginCache.sucursalActual.idSucursal && !envio.esFaltante)
                    {
                        btnFaltante.Visible = (envio.remision.pagado || envio.remision.tipo.idTipo == 2)
                            && UsuarioLoginCache.permisos.Contains("VEN_FLU_FALTANTE");
                    }
                    break;

                case FlujoPedido.Entregado:
                    imgEstatus.Image = Resources.entregado;
                    // Entregado, Cancelado, Bloqueo and EntregaCliente each turn off both save and
                    // cancel.
                    btnCancelarEnvio.Enabled = false;
                    btnGuardar.Enabled = false;
                    break;

                case FlujoPedido.Cancelado:
                    imgEstatus.Image = Resources.canceladoGris;
                    btnGuardar.Enabled = false;
                    btnCancelarEnvio.Enabled = false;
                    break;

                case FlujoPedido.Bloqueo:
                    imgEstatus.Image = Resources.bloqueado;
                    btnGuardar.Enabled = false;
                    btnCancelarEnvio.Enabled = false;
                    break;

                case FlujoPedido.EntregaCliente:
                    imgEstatus.Image = Resources.envio;
                    // The ribbon label shows when the client took the shipment, using the default
                    // string form of fechaClienteLleva.
                    lblCintaVacia.Text = "Cliente se lo lleva - [" + envio.fechaClienteLleva.ToString() + "]";
                    lblCintaVacia.Visible = true;
                    btnGuardar.Enabled = false;
                    btnCancelarEnvio.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Ver si existen folios rojos capturados
        /// </summary>
        /// <returns></returns>
        private bool validacionFoliosRojos()
        {
            // A positive count means folios rojos are still missing for the remisión as a Factura
            // element; zero lets the flow continue without opening anything.
            int folios = folioRojoModelo.validarFolioCapturado(envio.remision.idRemision, Elemento.Factura);

            if (folios > 0)
            {
                MessageBox.Show("No se han capturado los folios rojos de la remisión actual. Éste proceso es necesario para poder terminar el flujo.", this.Text);

                frmFolioRojo ventana = new frmFolioRojo();
                // frmFolioRojo receives the VEN_REM_F_ROJO permission code and reports whether the
                // folios were captured.
                bool resultado = ventana.inicializar(envio.remision.idRemision, Elemento.Factura, "VEN_REM_F_ROJO", this);

                if (!resultado)
                {
                    MessageBox.Show("No se capturaron los folios rojos para la remisión, no se puede continuar con el proceso.", this.Text);

                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Permite cancelar el envio
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancelarEnvio_Click(object sender, EventArgs e)
        {
            // Cancellation requires the same folios rojos check as delivery and is refused for any
            // trip number above 1.
            if (!validacionFoliosRojos()) { return; }

            if(envio.numeroViaje > 1)
            {
                MessageBox.Show("Solo se puede cancelar el Número de Viaje 1.", this.Text);
                return;
            }

            this.cancelar();
        }
        #endregion Eventos de Botones

        #region Cancelar envío
        private void cancelar()
        {
            // frmConfirmarAccion asks for authorization under VEN_ENV_CANCELAR with
            // requiereComentarios set; the returned motive and user are stamped on the shipment.
            var a = this.autorizar("VEN_ENV_CANCELAR", true);
            if (!a.autorizado) { return; }

            //Se cargan valores por defecto para hacer la cancelación
            envio.estatusAnterior = envio.estatus;
            envio.estatus = FlujoPedido.Cancelado;
            envio.motivoCancelacion = a.motivo;
            envio.usuarioCancelacion = a.usuario;
            envio.fechaCancelacion = DateTime.Now;

            if (envio.sucursalDestino.idSucursal == UsuarioLoginCache.sucursalActual.idSucursal)
            {
                envio.tipo = TipoEnvio.Pedido;
            }

            // Only a positive result cancels the linked requisition and refreshes the buttons; the
            // dialog stays open either way.
            var r = envioModelo.cancelarEnvio(envio);
            if (r > 0)
            {
                cancelarRequisiciones(envio.idEnvio);
                cargarEstatus(envio.estatus);
            }
        }

        /// <summary>
        /// Cancela la requisición dependiendo del envio dado
        /// </summary>
        /// <param name="idEnvio"></param>
        private void cancelarRequisiciones(long idEnvio)
        {
            var requisicionModelo = new RequisicionModelo();
            // The requisition is found by the shipment id as its origin; when none is found
            // nothing else is cancelled.
            var r = requisicionModelo.buscarPorIdOrigen(idEnvio);
            if (r != null)
            {
                Common.Cache.Mensajes.alert(string.Format("La requisición {0:00000} será cancelada.", r.consecutivo), this.Text);
                r.estatus = EstatusRequisicion.Cancelada;
                // The status comment names the remisión's consecutivo, padded to five digits in
                // the same way the alert above pads the requisition's.
                r.comentariosEstatus = string.Format("Cancelacion de frente {0:00000}", envio.remision.consecutivo);
                r.fechaModificacion = DateTime.Now;
                r.usuarioModificacion = UsuarioLoginCache.username;
                // Printing happens only when the save returns a positive value, and prints the
                // requisition labelled CANCELADA as a first print, not a reprint.
                var t = requisicionModelo.guardar(r);
                if (t > 0)
                {
                    if (r.estatus == EstatusRequisicion.Cancelada)
                    {
                        imprimir("CANCELADA", false, r);
                    }
                }
            }
        }

        /// <summary>
        /// Imprime
        /// </summary>
        /// <param name="textoEstatus"></param>
        /// <param name="reimpresion"></param>
        /// <param name="requisicion"></param>
        private void imprimir(string textoEstatus, bool reimpresion, Requisicion requisicion)
        {
            // Uses the first printer configured for impresoraRequisicion in the logged-in user's
            // cache; without one the user is only alerted and nothing prints.
            var configuracionImpresora = UsuarioLoginCache.impresoras.Where(i => i.elementoImpresion.Equals("impresoraRequisicion")).FirstOrDefault();
            if (configuracionImpresora != null)
            {
                ImpresionTicket.impresionRequisicion(configuracionImpresora, requisicion, textoEstatus, reimpresion);
            }
            else
            {
                Common.Cache.Mensajes.alert("No se ha configurado una impresora para las requisiciones, favor de validar.", this.Text);
            }
        }

        /// <summary>
        /// Manda los datos al frmConfirmarAccion
        /// </summary>
        /// <param name="permisoValidar"></param>
        /// <returns></returns>
        private CancelacionDTO autorizar(string permisoValidar, bool requiereComentarios)
        {
            // Returns the CancelacionDTO from frmConfirmarAccion as is; the caller checks
            // autorizado before using motivo and usuario.
            frmConfirmarAccion ventana = new frmConfirmarAccion();
            return ventana.confirmarAccion(permisoValidar, requiereComentarios, this);
        }
        #endregion Cancelar envío

        private void btnBloquear_Click(object sender, EventArgs e)
        {
            // Blocking is allowed while the shipment is NoAsignado, Cancelado or already Bloqueo;
            // any other status is refused with a message.
            if (envio.estatus != FlujoPedido.NoAsignado && envio.estatus != FlujoPedido.Cancelado && envio.estatus != FlujoPedido.Bloqueo)
            {
                Common.Cache.Mensajes.alert("El Bloqueo solo puede realizarse cuando el Envio no ha sido Impreso. \nFavor de validar", this.Text);
                return;
            }

            if (MessageBox.Show(string.Format("¿Confirma que desea bloquear el envio {0}?.", lblFolioRemision.Text), this.Text, MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }

            // Passes Bloqueo explicitly, so procesarGuardado takes its blocking branch regardless
            // of the current status.
            procesarGuardado(FlujoPedido.Bloqueo);
        }

        private void btnClienteLleva_Click(object sender, EventArgs e)
        {
            if (envio.remision != null)
            {
                // Same payment rule as delivery: an unpaid remisión stops this action unless it is
                // tipo 2 or from the Interfranquicia channel; a null remisión skips the check.
                if (!envio.remision.pagado && envio.remision.tipo.idTipo != 2 && envio.remision.canal != CanalVenta.Interfranquicia)
                {
                    Common.Cache.Mensajes.alert("Ésta acción requiere que la remisión esté pagada.", this.Text);
                    return;
                }
            }

            if (MessageBox.Show("¿Confirma que desea marcar el flujo del envío como Cliente se lo Lleva?.", this.Text, MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }
            procesarGuardado(FlujoPedido.EntregaCliente);
        }

        private void lblEstatus_DoubleClick(object sender, EventArgs e)
        {
            // The banner is only made visible for paid remisiones, so a double-click is ignored
            // otherwise.
            if (lblEstatus.Visible)
            {
                Cursor.Current = Cursors.WaitCursor;
                bool abrirPagos = false;
                bool esConsolidado = false;
                PagoModelo pagoModelo = new PagoModelo { tipoConexion = Common.ValueObjects.TipoConexion.WebApi };

                // Direct payments of the remisión are tried first; only when there are none are
                // consolidated payments searched, and esConsolidado tells frmPagar which kind it
                // receives.
                DataTable dtPagos = pagoModelo.pagosElemento(envio.remision.idRemision);

                Cursor.Current = Cursors.Default;

                if (dtPagos != null && dtPagos.Rows.Count > 0)
                {
                    abrirPagos = true;
                }
                else
                {
                    dtPagos = pagoModelo.buscarPagoConsolidado(envio.remision.idRemision);

                    if (dtPagos != null && dtPagos.Rows.Count > 0)
                    {
                        abrirPagos = true;
                        esConsolidado = true;
                    }
                }


                // With no payments of either kind nothing opens.
                if (abrirPagos)
                {
                    frmPagar ventana = new frmPagar();
                    ventana.cargarPagosFrente(envio.remision, esConsolidado, this);
                }
            }
        }

        /// <summary>
        /// Evento llamado cuando el botón faltante de la remisión sea presionado.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFaltante_Click(object sender, EventArgs e)
        {
            // Builds the data for a new faltante trip from what the form already shows; direccion
            // joins calle, número, colonia, municipio and código postal as "calle #número,
            // colonia, municipio, CP". It reads envioDTO.leyendaModoEnvio, so it relies on the
            // form having been opened through cargarEnvio.
            frmNumeroViajes ventana = new frmNumeroViajes();
            //aprovechar que están los detalles de la remisión
            Domicilio domicilio = envio.remision.domicilio;
            //preparar el dto con el dato de remisión
            DatosViajeDTO datos = new DatosViajeDTO()
            {
                tipoRemision = cboTipoRemision.Text,
                cliente = txtCliente.Text,
                direccion = string.Format("{0} #" + "{1}, {2}, {3}, {4}", domicilio.calle, domicilio.numero, domicilio.colonia.descripcion, domicilio.municipio.descripcion, domicilio.colonia.codigoPostal),
                entrecalles = domicilio.entrecalles,
                referencias = domicilio.referencias,
                leyendaModoEnvio = envioDTO.leyendaModoEnvio,
                domicilio = domicilio,
                vieneDeEnvio = true,
                envio = envio,
                esFaltante = true
            };

            // frmNumeroViajes receives the remisión plus the DTO flagged vieneDeEnvio and
            // esFaltante.
            ventana.inicializar(envio.remision, datos, this);
        }

        /// <summary>
        /// Quita el enter en el textbox de comentarios
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtComentarios_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marks Enter as handled so the multiline comment box does not take a line break from
            // the keyboard.
            if (e.KeyChar == (char)Keys.Enter)
            {
                e.Handled = true;
            }
        }
        #endregion Eventos
        #endregion "Metodos"

        #region Diseñador

        /// <summary>
        /// Container for designer components, disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Main action button; cargarEstatus rewrites its caption to name the next status (Impreso,
        /// Proceso, Cargando, En Ruta, Entregado).
        /// </summary>
        private System.Windows.Forms.Button btnGuardar;
        /// <summary>
        /// Holds the origin data and amounts; starts disabled and is enabled once products are
        /// picked for a new shipment.
        /// </summary>
        private System.Windows.Forms.Panel panelOrigen;
        private System.Windows.Forms.TextBox txtTotal;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.TextBox txtSucursalOrigen;
        private System.Windows.Forms.Label lblSucursalOrigen;
        private System.Windows.Forms.CheckBox chkMontosCeros;
        private System.Windows.Forms.TextBox txtCliente;
        private System.Windows.Forms.Label lblCliente;
        private System.Windows.Forms.ComboBox cboTipoRemision;
        private System.Windows.Forms.Label lblTipoRemision;
        /// <summary>
        /// Shows the padded consecutivo, with a -N suffix for trips above 1.
        /// </summary>
        private System.Windows.Forms.Label lblFolioRemision;
        private System.Windows.Forms.TextBox txtFechaRemision;
        private System.Windows.Forms.Label lblfechaRemision;
        private System.Windows.Forms.TextBox txtFechaEntrega;
        private System.Windows.Forms.Label lblFechaEntrega;
        private System.Windows.Forms.Label lblModoEnvio;
        private System.Windows.Forms.ComboBox cboModoEnvio;
        private System.Windows.Forms.TextBox txtRestan;
        private System.Windows.Forms.Label lblRestan;
        private System.Windows.Forms.TextBox txtAbono;
        private System.Windows.Forms.Label lblAbono;
        private System.Windows.Forms.Panel panelDestino;
        private System.Windows.Forms.Label lblSucursalDestino;
        private System.Windows.Forms.ComboBox cboSucursalDestino;
        private System.Windows.Forms.TextBox txtComentarios;
        private System.Windows.Forms.Label lblComentarios;
        private System.Windows.Forms.TextBox txtEnvia;
        private System.Windows.Forms.Label lblEnvia;
        /// <summary>
        /// Departure and delivery fields; the inputs inside start disabled and cargarEstatus
        /// unlocks the ones needed for Cargado or EnCamino.
        /// </summary>
        private System.Windows.Forms.Panel panelEnvio;
        private System.Windows.Forms.TextBox txtObservacionesSalida;
        private System.Windows.Forms.Label lblObservacionesSalida;
        private System.Windows.Forms.TextBox txtObservacionesEntrega;
        private System.Windows.Forms.Label lblObservacionesEntrega;
        private System.Windows.Forms.Button btnCancelarEnvio;
        private System.Windows.Forms.Button btnVerPedido;
        /// <summary>
        /// Status image, also the tooltip target for the status history.
        /// </summary>
        private System.Windows.Forms.PictureBox imgEstatus;
        private System.Windows.Forms.FlowLayoutPanel layoutBotones;
        private System.Windows.Forms.Button btnVerSeleccionarProductos;
        private System.Windows.Forms.Button btnBloquear;
        private System.Windows.Forms.ComboBox cboChecador;
        private System.Windows.Forms.ComboBox cboCamion;
        private System.Windows.Forms.ComboBox cboChofer;
        private System.Windows.Forms.Label lblCamion;
        private System.Windows.Forms.Label lblChecador;
        private System.Windows.Forms.Label lblChofer;
        /// <summary>
        /// Paid-at-branch banner, hidden until obtenerInformacionEnvio shows it.
        /// </summary>
        private System.Windows.Forms.Label lblEstatus;
        /// <summary>
        /// Ribbon made visible only for EntregaCliente.
        /// </summary>
        private System.Windows.Forms.Label lblCintaVacia;
        private System.Windows.Forms.Button btnClienteLleva;
        private System.Windows.Forms.Label lblFechaEnvio;
        /// <summary>
        /// Hidden by default; only the EnCamino case of cargarEstatus can show it.
        /// </summary>
        private System.Windows.Forms.Button btnFaltante;
        private System.Windows.Forms.TextBox txtKmInicial;
        private System.Windows.Forms.Label lblKmInicial;
        private System.Windows.Forms.TextBox txtKmFinal;
        private System.Windows.Forms.Label lblKmFinal;
        private System.Windows.Forms.TextBox txtSalidaCliente;
        private System.Windows.Forms.Label lblSalidaCliente;
        private System.Windows.Forms.TextBox txtLlegadaCliente;
        private System.Windows.Forms.Label lblLlegadaCliente;

        /// <summary>
        /// Disposes the designer container when disposing is true; the base Form then disposes its
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out every control in its starting state: the origin and destination
        /// panels and the status inputs disabled, save, cancel, Ver and bloquear off, cliente and
        /// faltante hidden, and KeyPreview on so the Escape handler sees keys from any control.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEnvios));
            this.panelOrigen = new System.Windows.Forms.Panel();
            this.txtRestan = new System.Windows.Forms.TextBox();
            this.lblRestan = new System.Windows.Forms.Label();
            this.txtAbono = new System.Windows.Forms.TextBox();
            this.lblAbono = new System.Windows.Forms.Label();
            this.lblModoEnvio = new System.Windows.Forms.Label();
            this.cboModoEnvio = new System.Windows.Forms.ComboBox();
            this.txtFechaEntrega = new System.Windows.Forms.TextBox();
            this.lblFechaEntrega = new System.Windows.Forms.Label();
            this.txtFechaRemision = new System.Windows.Forms.TextBox();
            this.lblfechaRemision = new System.Windows.Forms.Label();
            this.txtTotal = new System.Windows.Forms.TextBox();
            this.lblTotal = new System.Windows.Forms.Label();
            this.txtSucursalOrigen = new System.Windows.Forms.TextBox();
            this.lblSucursalOrigen = new System.Windows.Forms.Label();
            this.chkMontosCeros = new System.Windows.Forms.CheckBox();
            this.txtCliente = new System.Windows.Forms.TextBox();
            this.lblCliente = new System.Windows.Forms.Label();
            this.cboTipoRemision = new System.Windows.Forms.ComboBox();
            this.lblTipoRemision = new System.Windows.Forms.Label();
            this.lblFolioRemision = new System.Windows.Forms.Label();
            this.panelDestino = new System.Windows.Forms.Panel();
            this.txtEnvia = new System.Windows.Forms.TextBox();
            this.lblEnvia = new System.Windows.Forms.Label();
            this.lblSucursalDestino = new System.Windows.Forms.Label();
            this.cboSucursalDestino = new System.Windows.Forms.ComboBox();
            this.txtComentarios = new System.Windows.Forms.TextBox();
            this.lblComentarios = new System.Windows.Forms.Label();
            this.panelEnvio = new System.Windows.Forms.Panel();
            this.txtSalidaCliente = new System.Windows.Forms.TextBox();
            this.lblSalidaCliente = new System.Windows.Forms.Label();
            this.txtLlegadaCliente = new System.Windows.Forms.TextBox();
            this.lblLlegadaCliente = new System.Windows.Forms.Label();
            this.txtKmFinal = new System.Windows.Forms.TextBox();
            this.lblKmFinal = new System.Windows.Forms.Label();
            this.txtKmInicial = new System.Windows.Forms.TextBox();
            this.lblKmInicial = new System.Windows.Forms.Label();
            this.cboChecador = new System.Windows.Forms.ComboBox();
            this.cboCamion = new System.Windows.Forms.ComboBox();
            this.cboChofer = new System.Windows.Forms.ComboBox();
            this.lblCamion = new System.Windows.Forms.Label();
            this.lblChecador = new System.Windows.Forms.Label();
            this.lblChofer = new System.Windows.Forms.Label();
            this.txtObservacionesEntrega = new System.Windows.Forms.TextBox();
            this.lblObservacionesEntrega = new System.Windows.Forms.Label();
            this.txtObservacionesSalida = new System.Windows.Forms.TextBox();
            this.lblObservacionesSalida = new System.Windows.Forms.Label();
            this.layoutBotones = new System.Windows.Forms.FlowLayoutPanel();
            this.lblEstatus = new System.Windows.Forms.Label();
            this.lblCintaVacia = new System.Windows.Forms.Label();
            this.lblFechaEnvio = new System.Windows.Forms.Label();
            this.btnVerSeleccionarProductos = new System.Windows.Forms.Button();
            this.btnGuardar = new System.Windows.Forms.Button();
            this.btnCancelarEnvio = new System.Windows.Forms.Button();
            this.btnVerPedido = new System.Windows.Forms.Button();
            this.btnBloquear = new System.Windows.Forms.Button();
            this.btnClienteLleva = new System.Windows.Forms.Button();
            this.btnFaltante = new System.Windows.Forms.Button();
            this.imgEstatus = new System.Windows.Forms.PictureBox();
            this.panelOrigen.SuspendLayout();
            this.panelDestino.SuspendLayout();
            this.panelEnvio.SuspendLayout();
            this.layoutBotones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgEstatus)).BeginInit();
            this.SuspendLayout();
            // 
            // panelOrigen
            // 
            this.panelOrigen.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelOrigen.Controls.Add(this.txtRestan);
            this.panelOrigen.Controls.Add(this.lblRestan);
            this.panelOrigen.Controls.Add(this.txtAbono);
            this.panelOrigen.Controls.Add(this.lblAbono);
            this.panelOrigen.Controls.Add(this.lblModoEnvio);
            this.panelOrigen.Controls.Add(this.cboModoEnvio);
            this.panelOrigen.Controls.Add(this.txtFechaEntrega);
            this.panelOrigen.Controls.Add(this.lblFechaEntrega);
            this.panelOrigen.Controls.Add(this.txtFechaRemision);
            this.panelOrigen.Controls.Add(this.lblfechaRemision);
            this.panelOrigen.Controls.Add(this.txtTotal);
            this.panelOrigen.Controls.Add(this.lblTotal);
            this.panelOrigen.Controls.Add(this.txtSucursalOrigen);
            this.panelOrigen.Controls.Add(this.lblSucursalOrigen);
            this.panelOrigen.Controls.Add(this.chkMontosCeros);
            this.panelOrigen.Controls.Add(this.txtCliente);
            this.panelOrigen.Controls.Add(this.lblCliente);
            this.panelOrigen.Enabled = false;
            this.panelOrigen.Location = new System.Drawing.Point(9, 42);
            this.panelOrigen.Name = "panelOrigen";
            this.panelOrigen.Size = new System.Drawing.Size(671, 145);
            this.panelOrigen.TabIndex = 25;
            this.panelOrigen.TabStop = true;
            // 
            // txtRestan
            // 
            this.txtRestan.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtRestan.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtRestan.Location = new System.Drawing.Point(361, 109);
            this.txtRestan.MaxLength = 9;
            this.txtRestan.Name = "txtRestan";
            this.txtRestan.ReadOnly = true;
            this.txtRestan.Size = new System.Drawing.Size(138, 24);
            this.txtRestan.TabIndex = 7;
            this.txtRestan.Text = "0.00";
            this.txtRestan.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblRestan
            // 
            this.lblRestan.AutoSize = true;
            this.lblRestan.BackColor = System.Drawing.Color.Transparent;
            this.lblRestan.Location = new System.Drawing.Point(358, 93);
            this.lblRestan.Name = "lblRestan";
            this.lblRestan.Size = new System.Drawing.Size(41, 13);
            this.lblRestan.TabIndex = 118;
            this.lblRestan.Text = "Restan";
            // 
            // txtAbono
            // 
            this.txtAbono.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtAbono.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtAbono.Location = new System.Drawing.Point(207, 109);
            this.txtAbono.MaxLength = 9;
            this.txtAbono.Name = "txtAbono";
            this.txtAbono.Size = new System.Drawing.Size(138, 24);
            this.txtAbono.TabIndex = 6;
            this.txtAbono.Text = "0.00";
            this.txtAbono.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAbono.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAbono_KeyPress);
            this.txtAbono.Leave += new System.EventHandler(this.txtAbono_Leave);
            // 
            // lblAbono
            // 
            this.lblAbono.AutoSize = true;
            this.lblAbono.BackColor = System.Drawing.Color.Transparent;
            this.lblAbono.Location = new System.Drawing.Point(204, 93);
            this.lblAbono.Name = "lblAbono";
            this.lblAbono.Size = new System.Drawing.Size(38, 13);
            this.lblAbono.TabIndex = 116;
            this.lblAbono.Text = "Abono";
            // 
            // lblModoEnvio
            // 
            this.lblModoEnvio.AutoSize = true;
            this.lblModoEnvio.BackColor = System.Drawing.Color.Transparent;
            this.lblModoEnvio.Location = new System.Drawing.Point(7, 93);
            this.lblModoEnvio.Name = "lblModoEnvio";
            this.lblModoEnvio.Size = new System.Drawing.Size(66, 13);
            this.lblModoEnvio.TabIndex = 114;
            this.lblModoEnvio.Text = "Modo Envío";
            // 
            // cboModoEnvio
            // 
            this.cboModoEnvio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboModoEnvio.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboModoEnvio.FormattingEnabled = true;
            this.cboModoEnvio.Items.AddRange(new object[] {
            "Por Cobrar",
            "Pago parcial",
            "Pagado",
            "Por Firma"});
            this.cboModoEnvio.Location = new System.Drawing.Point(10, 109);
            this.cboModoEnvio.Name = "cboModoEnvio";
            this.cboModoEnvio.Size = new System.Drawing.Size(191, 24);
            this.cboModoEnvio.TabIndex = 5;
            this.cboModoEnvio.SelectedIndexChanged += new System.EventHandler(this.cboModoEnvio_SelectedIndexChanged);
            // 
            // txtFechaEntrega
            // 
            this.txtFechaEntrega.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtFechaEntrega.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtFechaEntrega.Location = new System.Drawing.Point(376, 23);
            this.txtFechaEntrega.MaxLength = 6;
            this.txtFechaEntrega.Name = "txtFechaEntrega";
            this.txtFechaEntrega.ReadOnly = true;
            this.txtFechaEntrega.Size = new System.Drawing.Size(141, 24);
            this.txtFechaEntrega.TabIndex = 2;
            // 
            // lblFechaEntrega
            // 
            this.lblFechaEntrega.AutoSize = true;
            this.lblFechaEntrega.BackColor = System.Drawing.Color.Transparent;
            this.lblFechaEntrega.Location = new System.Drawing.Point(373, 7);
            this.lblFechaEntrega.Name = "lblFechaEntrega";
            this.lblFechaEntrega.Size = new System.Drawing.Size(76, 13);
            this.lblFechaEntrega.TabIndex = 52;
            this.lblFechaEntrega.Text = "Fecha entrega";
            // 
            // txtFechaRemision
            // 
            this.txtFechaRemision.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtFechaRemision.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtFechaRemision.Location = new System.Drawing.Point(252, 23);
            this.txtFechaRemision.MaxLength = 6;
            this.txtFechaRemision.Name = "txtFechaRemision";
            this.txtFechaRemision.ReadOnly = true;
            this.txtFechaRemision.Size = new System.Drawing.Size(118, 24);
            this.txtFechaRemision.TabIndex = 1;
            // 
            // lblfechaRemision
            // 
            this.lblfechaRemision.AutoSize = true;
            this.lblfechaRemision.BackColor = System.Drawing.Color.Transparent;
            this.lblfechaRemision.Location = new System.Drawing.Point(249, 7);
            this.lblfechaRemision.Name = "lblfechaRemision";
            this.lblfechaRemision.Size = new System.Drawing.Size(37, 13);
            this.lblfechaRemision.TabIndex = 50;
            this.lblfechaRemision.Text = "Fecha";
            // 
            // txtTotal
            // 
            this.txtTotal.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtTotal.Location = new System.Drawing.Point(523, 23);
            this.txtTotal.MaxLength = 9;
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.ReadOnly = true;
            this.txtTotal.Size = new System.Drawing.Size(139, 24);
            this.txtTotal.TabIndex = 3;
            this.txtTotal.Text = "0.00";
            this.txtTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.BackColor = System.Drawing.Color.Transparent;
            this.lblTotal.Location = new System.Drawing.Point(520, 7);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(31, 13);
            this.lblTotal.TabIndex = 46;
            this.lblTotal.Text = "Total";
            // 
            // txtSucursalOrigen
            // 
            this.txtSucursalOrigen.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtSucursalOrigen.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtSucursalOrigen.Location = new System.Drawing.Point(10, 23);
            this.txtSucursalOrigen.MaxLength = 6;
            this.txtSucursalOrigen.Name = "txtSucursalOrigen";
            this.txtSucursalOrigen.ReadOnly = true;
            this.txtSucursalOrigen.Size = new System.Drawing.Size(236, 24);
            this.txtSucursalOrigen.TabIndex = 0;
            // 
            // lblSucursalOrigen
            // 
            this.lblSucursalOrigen.AutoSize = true;
            this.lblSucursalOrigen.BackColor = System.Drawing.Color.Transparent;
            this.lblSucursalOrigen.Location = new System.Drawing.Point(7, 7);
            this.lblSucursalOrigen.Name = "lblSucursalOrigen";
            this.lblSucursalOrigen.Size = new System.Drawing.Size(80, 13);
            this.lblSucursalOrigen.TabIndex = 40;
            this.lblSucursalOrigen.Text = "Sucursal origen";
            // 
            // chkMontosCeros
            // 
            this.chkMontosCeros.AutoSize = true;
            this.chkMontosCeros.BackColor = System.Drawing.Color.Transparent;
            this.chkMontosCeros.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkMontosCeros.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.chkMontosCeros.Location = new System.Drawing.Point(523, 110);
            this.chkMontosCeros.Name = "chkMontosCeros";
            this.chkMontosCeros.Size = new System.Drawing.Size(132, 23);
            this.chkMontosCeros.TabIndex = 8;
            this.chkMontosCeros.Text = "Montos Ceros";
            this.chkMontosCeros.UseVisualStyleBackColor = false;
            // 
            // txtCliente
            // 
            this.txtCliente.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtCliente.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtCliente.Location = new System.Drawing.Point(10, 66);
            this.txtCliente.MaxLength = 110;
            this.txtCliente.Name = "txtCliente";
            this.txtCliente.ReadOnly = true;
            this.txtCliente.Size = new System.Drawing.Size(652, 24);
            this.txtCliente.TabIndex = 4;
            // 
            // lblCliente
            // 
            this.lblCliente.AutoSize = true;
            this.lblCliente.BackColor = System.Drawing.Color.Transparent;
            this.lblCliente.Location = new System.Drawing.Point(7, 50);
            this.lblCliente.Name = "lblCliente";
            this.lblCliente.Size = new System.Drawing.Size(39, 13);
            this.lblCliente.TabIndex = 9;
            this.lblCliente.Text = "Cliente";
            // 
            // cboTipoRemision
            // 
            this.cboTipoRemision.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTipoRemision.Enabled = false;
            this.cboTipoRemision.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F);
            this.cboTipoRemision.FormattingEnabled = true;
            this.cboTipoRemision.Location = new System.Drawing.Point(58, 7);
            this.cboTipoRemision.Name = "cboTipoRemision";
            this.cboTipoRemision.Size = new System.Drawing.Size(154, 28);
            this.cboTipoRemision.TabIndex = 27;
            // 
            // lblTipoRemision
            // 
            this.lblTipoRemision.AutoSize = true;
            this.lblTipoRemision.BackColor = System.Drawing.Color.Transparent;
            this.lblTipoRemision.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTipoRemision.Location = new System.Drawing.Point(6, 9);
            this.lblTipoRemision.Name = "lblTipoRemision";
            this.lblTipoRemision.Size = new System.Drawing.Size(43, 20);
            this.lblTipoRemision.TabIndex = 28;
            this.lblTipoRemision.Text = "Tipo";
            // 
            // lblFolioRemision
            // 
            this.lblFolioRemision.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.lblFolioRemision.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Bold);
            this.lblFolioRemision.Location = new System.Drawing.Point(567, 5);
            this.lblFolioRemision.Name = "lblFolioRemision";
            this.lblFolioRemision.Size = new System.Drawing.Size(113, 31);
            this.lblFolioRemision.TabIndex = 112;
            this.lblFolioRemision.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelDestino
            // 
            this.panelDestino.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelDestino.Controls.Add(this.txtEnvia);
            this.panelDestino.Controls.Add(this.lblEnvia);
            this.panelDestino.Controls.Add(this.lblSucursalDestino);
            this.panelDestino.Controls.Add(this.cboSucursalDestino);
            this.panelDestino.Controls.Add(this.txtComentarios);
            this.panelDestino.Controls.Add(this.lblComentarios);
            this.panelDestino.Enabled = false;
            this.panelDestino.Location = new System.Drawing.Point(9, 208);
            this.panelDestino.Name = "panelDestino";
            this.panelDestino.Size = new System.Drawing.Size(671, 144);
            this.panelDestino.TabIndex = 113;
            this.panelDestino.TabStop = true;
            // 
            // txtEnvia
            // 
            this.txtEnvia.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtEnvia.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtEnvia.Location = new System.Drawing.Point(320, 23);
            this.txtEnvia.MaxLength = 20;
            this.txtEnvia.Name = "txtEnvia";
            this.txtEnvia.Size = new System.Drawing.Size(342, 24);
            this.txtEnvia.TabIndex = 11;
            // 
            // lblEnvia
            // 
            this.lblEnvia.AutoSize = true;
            this.lblEnvia.BackColor = System.Drawing.Color.Transparent;
            this.lblEnvia.Location = new System.Drawing.Point(317, 7);
            this.lblEnvia.Name = "lblEnvia";
            this.lblEnvia.Size = new System.Drawing.Size(36, 13);
            this.lblEnvia.TabIndex = 120;
            this.lblEnvia.Text = "Envía";
            // 
            // lblSucursalDestino
            // 
            this.lblSucursalDestino.AutoSize = true;
            this.lblSucursalDestino.BackColor = System.Drawing.Color.Transparent;
            this.lblSucursalDestino.Location = new System.Drawing.Point(7, 7);
            this.lblSucursalDestino.Name = "lblSucursalDestino";
            this.lblSucursalDestino.Size = new System.Drawing.Size(85, 13);
            this.lblSucursalDestino.TabIndex = 114;
            this.lblSucursalDestino.Text = "Sucursal destino";
            // 
            // cboSucursalDestino
            // 
            this.cboSucursalDestino.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSucursalDestino.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboSucursalDestino.FormattingEnabled = true;
            this.cboSucursalDestino.Location = new System.Drawing.Point(10, 23);
            this.cboSucursalDestino.Name = "cboSucursalDestino";
            this.cboSucursalDestino.Size = new System.Drawing.Size(304, 24);
            this.cboSucursalDestino.TabIndex = 9;
            // 
            // txtComentarios
            // 
            this.txtComentarios.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtComentarios.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtComentarios.Location = new System.Drawing.Point(10, 66);
            this.txtComentarios.MaxLength = 140;
            this.txtComentarios.Multiline = true;
            this.txtComentarios.Name = "txtComentarios";
            this.txtComentarios.Size = new System.Drawing.Size(652, 66);
            this.txtComentarios.TabIndex = 12;
            this.txtComentarios.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtComentarios_KeyPress);
            // 
            // lblComentarios
            // 
            this.lblComentarios.AutoSize = true;
            this.lblComentarios.BackColor = System.Drawing.Color.Transparent;
            this.lblComentarios.Location = new System.Drawing.Point(7, 50);
            this.lblComentarios.Name = "lblComentarios";
            this.lblComentarios.Size = new System.Drawing.Size(65, 13);
            this.lblComentarios.TabIndex = 9;
            this.lblComentarios.Text = "Comentarios";
            // 
            // panelEnvio
            // 
            this.panelEnvio.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelEnvio.Controls.Add(this.txtSalidaCliente);
            this.panelEnvio.Controls.Add(this.lblSalidaCliente);
            this.panelEnvio.Controls.Add(this.txtLlegadaCliente);
            this.panelEnvio.Controls.Add(this.lblLlegadaCliente);
            this.panelEnvio.Controls.Add(this.txtKmFinal);
            this.panelEnvio.Controls.Add(this.lblKmFinal);
            this.panelEnvio.Controls.Add(this.txtKmInicial);
            this.panelEnvio.Controls.Add(this.lblKmInicial);
            this.panelEnvio.Controls.Add(this.cboChecador);
            this.panelEnvio.Controls.Add(this.cboCamion);
            this.panelEnvio.Controls.Add(this.cboChofer);
            this.panelEnvio.Controls.Add(this.lblCamion);
            this.panelEnvio.Controls.Add(this.lblChecador);
            this.panelEnvio.Controls.Add(this.lblChofer);
            this.panelEnvio.Controls.Add(this.txtObservacionesEntrega);
            this.panelEnvio.Controls.Add(this.lblObservacionesEntrega);
            this.panelEnvio.Controls.Add(this.txtObservacionesSalida);
            this.panelEnvio.Controls.Add(this.lblObservacionesSalida);
            this.panelEnvio.Location = new System.Drawing.Point(9, 404);
            this.panelEnvio.Name = "panelEnvio";
            this.panelEnvio.Size = new System.Drawing.Size(671, 187);
            this.panelEnvio.TabIndex = 115;
            this.panelEnvio.TabStop = true;
            // 
            // txtSalidaCliente
            // 
            this.txtSalidaCliente.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtSalidaCliente.Enabled = false;
            this.txtSalidaCliente.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtSalidaCliente.Location = new System.Drawing.Point(505, 155);
            this.txtSalidaCliente.MaxLength = 9;
            this.txtSalidaCliente.Name = "txtSalidaCliente";
            this.txtSalidaCliente.Size = new System.Drawing.Size(155, 24);
            this.txtSalidaCliente.TabIndex = 21;
            // 
            // lblSalidaCliente
            // 
            this.lblSalidaCliente.AutoSize = true;
            this.lblSalidaCliente.BackColor = System.Drawing.Color.Transparent;
            this.lblSalidaCliente.Location = new System.Drawing.Point(502, 139);
            this.lblSalidaCliente.Name = "lblSalidaCliente";
            this.lblSalidaCliente.Size = new System.Drawing.Size(71, 13);
            this.lblSalidaCliente.TabIndex = 153;
            this.lblSalidaCliente.Text = "Salida Cliente";
            // 
            // txtLlegadaCliente
            // 
            this.txtLlegadaCliente.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtLlegadaCliente.Enabled = false;
            this.txtLlegadaCliente.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtLlegadaCliente.Location = new System.Drawing.Point(338, 155);
            this.txtLlegadaCliente.MaxLength = 9;
            this.txtLlegadaCliente.Name = "txtLlegadaCliente";
            this.txtLlegadaCliente.Size = new System.Drawing.Size(155, 24);
            this.txtLlegadaCliente.TabIndex = 20;
            // 
            // lblLlegadaCliente
            // 
            this.lblLlegadaCliente.AutoSize = true;
            this.lblLlegadaCliente.BackColor = System.Drawing.Color.Transparent;
            this.lblLlegadaCliente.Location = new System.Drawing.Point(335, 139);
            this.lblLlegadaCliente.Name = "lblLlegadaCliente";
            this.lblLlegadaCliente.Size = new System.Drawing.Size(80, 13);
            this.lblLlegadaCliente.TabIndex = 151;
            this.lblLlegadaCliente.Text = "Llegada Cliente";
            // 
            // txtKmFinal
            // 
            this.txtKmFinal.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtKmFinal.Enabled = false;
            this.txtKmFinal.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtKmFinal.Location = new System.Drawing.Point(173, 155);
            this.txtKmFinal.MaxLength = 11;
            this.txtKmFinal.Name = "txtKmFinal";
            this.txtKmFinal.Size = new System.Drawing.Size(155, 24);
            this.txtKmFinal.TabIndex = 19;
            // 
            // lblKmFinal
            // 
            this.lblKmFinal.AutoSize = true;
            this.lblKmFinal.BackColor = System.Drawing.Color.Transparent;
            this.lblKmFinal.Location = new System.Drawing.Point(170, 139);
            this.lblKmFinal.Name = "lblKmFinal";
            this.lblKmFinal.Size = new System.Drawing.Size(47, 13);
            this.lblKmFinal.TabIndex = 149;
            this.lblKmFinal.Text = "Km Final";
            // 
            // txtKmInicial
            // 
            this.txtKmInicial.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtKmInicial.Enabled = false;
            this.txtKmInicial.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtKmInicial.Location = new System.Drawing.Point(11, 155);
            this.txtKmInicial.MaxLength = 11;
            this.txtKmInicial.Name = "txtKmInicial";
            this.txtKmInicial.Size = new System.Drawing.Size(155, 24);
            this.txtKmInicial.TabIndex = 18;
            // 
            // lblKmInicial
            // 
            this.lblKmInicial.AutoSize = true;
            this.lblKmInicial.BackColor = System.Drawing.Color.Transparent;
            this.lblKmInicial.Location = new System.Drawing.Point(8, 139);
            this.lblKmInicial.Name = "lblKmInicial";
            this.lblKmInicial.Size = new System.Drawing.Size(52, 13);
            this.lblKmInicial.TabIndex = 147;
            this.lblKmInicial.Text = "Km Inicial";
            // 
            // cboChecador
            // 
            this.cboChecador.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboChecador.Enabled = false;
            this.cboChecador.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboChecador.FormattingEnabled = true;
            this.cboChecador.Location = new System.Drawing.Point(392, 67);
            this.cboChecador.Name = "cboChecador";
            this.cboChecador.Size = new System.Drawing.Size(270, 24);
            this.cboChecador.TabIndex = 16;
            // 
            // cboCamion
            // 
            this.cboCamion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCamion.Enabled = false;
            this.cboCamion.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboCamion.FormattingEnabled = true;
            this.cboCamion.Location = new System.Drawing.Point(304, 67);
            this.cboCamion.Name = "cboCamion";
            this.cboCamion.Size = new System.Drawing.Size(82, 24);
            this.cboCamion.TabIndex = 15;
            // 
            // cboChofer
            // 
            this.cboChofer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboChofer.Enabled = false;
            this.cboChofer.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboChofer.FormattingEnabled = true;
            this.cboChofer.Location = new System.Drawing.Point(9, 67);
            this.cboChofer.Name = "cboChofer";
            this.cboChofer.Size = new System.Drawing.Size(289, 24);
            this.cboChofer.TabIndex = 14;
            // 
            // lblCamion
            // 
            this.lblCamion.AutoSize = true;
            this.lblCamion.BackColor = System.Drawing.Color.Transparent;
            this.lblCamion.Location = new System.Drawing.Point(301, 51);
            this.lblCamion.Name = "lblCamion";
            this.lblCamion.Size = new System.Drawing.Size(42, 13);
            this.lblCamion.TabIndex = 142;
            this.lblCamion.Text = "Camión";
            // 
            // lblChecador
            // 
            this.lblChecador.AutoSize = true;
            this.lblChecador.BackColor = System.Drawing.Color.Transparent;
            this.lblChecador.Location = new System.Drawing.Point(389, 51);
            this.lblChecador.Name = "lblChecador";
            this.lblChecador.Size = new System.Drawing.Size(53, 13);
            this.lblChecador.TabIndex = 141;
            this.lblChecador.Text = "Checador";
            // 
            // lblChofer
            // 
            this.lblChofer.AutoSize = true;
            this.lblChofer.BackColor = System.Drawing.Color.Transparent;
            this.lblChofer.Location = new System.Drawing.Point(8, 51);
            this.lblChofer.Name = "lblChofer";
            this.lblChofer.Size = new System.Drawing.Size(38, 13);
            this.lblChofer.TabIndex = 140;
            this.lblChofer.Text = "Chofer";
            // 
            // txtObservacionesEntrega
            // 
            this.txtObservacionesEntrega.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtObservacionesEntrega.Enabled = false;
            this.txtObservacionesEntrega.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtObservacionesEntrega.Location = new System.Drawing.Point(10, 109);
            this.txtObservacionesEntrega.MaxLength = 140;
            this.txtObservacionesEntrega.Name = "txtObservacionesEntrega";
            this.txtObservacionesEntrega.Size = new System.Drawing.Size(652, 24);
            this.txtObservacionesEntrega.TabIndex = 17;
            // 
            // lblObservacionesEntrega
            // 
            this.lblObservacionesEntrega.AutoSize = true;
            this.lblObservacionesEntrega.BackColor = System.Drawing.Color.Transparent;
            this.lblObservacionesEntrega.Location = new System.Drawing.Point(7, 93);
            this.lblObservacionesEntrega.Name = "lblObservacionesEntrega";
            this.lblObservacionesEntrega.Size = new System.Drawing.Size(133, 13);
            this.lblObservacionesEntrega.TabIndex = 13;
            this.lblObservacionesEntrega.Text = "Observaciones de Entrega";
            // 
            // txtObservacionesSalida
            // 
            this.txtObservacionesSalida.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtObservacionesSalida.Enabled = false;
            this.txtObservacionesSalida.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtObservacionesSalida.Location = new System.Drawing.Point(10, 23);
            this.txtObservacionesSalida.MaxLength = 140;
            this.txtObservacionesSalida.Name = "txtObservacionesSalida";
            this.txtObservacionesSalida.Size = new System.Drawing.Size(651, 24);
            this.txtObservacionesSalida.TabIndex = 13;
            // 
            // lblObservacionesSalida
            // 
            this.lblObservacionesSalida.AutoSize = true;
            this.lblObservacionesSalida.BackColor = System.Drawing.Color.Transparent;
            this.lblObservacionesSalida.Location = new System.Drawing.Point(7, 7);
            this.lblObservacionesSalida.Name = "lblObservacionesSalida";
            this.lblObservacionesSalida.Size = new System.Drawing.Size(125, 13);
            this.lblObservacionesSalida.TabIndex = 11;
            this.lblObservacionesSalida.Text = "Observaciones de Salida";
            // 
            // layoutBotones
            // 
            this.layoutBotones.Controls.Add(this.btnGuardar);
            this.layoutBotones.Controls.Add(this.btnCancelarEnvio);
            this.layoutBotones.Controls.Add(this.btnVerPedido);
            this.layoutBotones.Controls.Add(this.btnBloquear);
            this.layoutBotones.Controls.Add(this.btnClienteLleva);
            this.layoutBotones.Controls.Add(this.btnFaltante);
            this.layoutBotones.Location = new System.Drawing.Point(1, 597);
            this.layoutBotones.Name = "layoutBotones";
            this.layoutBotones.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.layoutBotones.Size = new System.Drawing.Size(679, 45);
            this.layoutBotones.TabIndex = 120;
            // 
            // lblEstatus
            // 
            this.lblEstatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblEstatus.BackColor = System.Drawing.Color.SeaGreen;
            this.lblEstatus.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblEstatus.Font = new System.Drawing.Font("Arial Black", 12F, System.Drawing.FontStyle.Bold);
            this.lblEstatus.ForeColor = System.Drawing.Color.White;
            this.lblEstatus.Location = new System.Drawing.Point(9, 182);
            this.lblEstatus.Name = "lblEstatus";
            this.lblEstatus.Size = new System.Drawing.Size(671, 33);
            this.lblEstatus.TabIndex = 122;
            this.lblEstatus.Text = "Pagado en sucursal destino ";
            this.lblEstatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblEstatus.Visible = false;
            this.lblEstatus.DoubleClick += new System.EventHandler(this.lblEstatus_DoubleClick);
            // 
            // lblCintaVacia
            // 
            this.lblCintaVacia.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCintaVacia.BackColor = System.Drawing.Color.Transparent;
            this.lblCintaVacia.Font = new System.Drawing.Font("Arial Black", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCintaVacia.ForeColor = System.Drawing.Color.Black;
            this.lblCintaVacia.Location = new System.Drawing.Point(15, 366);
            this.lblCintaVacia.Name = "lblCintaVacia";
            this.lblCintaVacia.Size = new System.Drawing.Size(658, 26);
            this.lblCintaVacia.TabIndex = 142;
            this.lblCintaVacia.Text = "Cliente se lo Lleva";
            this.lblCintaVacia.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCintaVacia.Visible = false;
            // 
            // lblFechaEnvio
            // 
            this.lblFechaEnvio.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.lblFechaEnvio.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFechaEnvio.Location = new System.Drawing.Point(337, 5);
            this.lblFechaEnvio.Name = "lblFechaEnvio";
            this.lblFechaEnvio.Size = new System.Drawing.Size(225, 31);
            this.lblFechaEnvio.TabIndex = 143;
            this.lblFechaEnvio.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnVerSeleccionarProductos
            // 
            this.btnVerSeleccionarProductos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnVerSeleccionarProductos.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnVerSeleccionarProductos.Image = ((System.Drawing.Image)(resources.GetObject("btnVerSeleccionarProductos.Image")));
            this.btnVerSeleccionarProductos.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnVerSeleccionarProductos.Location = new System.Drawing.Point(215, 4);
            this.btnVerSeleccionarProductos.Name = "btnVerSeleccionarProductos";
            this.btnVerSeleccionarProductos.Size = new System.Drawing.Size(119, 33);
            this.btnVerSeleccionarProductos.TabIndex = 121;
            this.btnVerSeleccionarProductos.Text = "Productos";
            this.btnVerSeleccionarProductos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnVerSeleccionarProductos.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnVerSeleccionarProductos.UseVisualStyleBackColor = true;
            this.btnVerSeleccionarProductos.Click += new System.EventHandler(this.btnVerSeleccionarProductos_Click);
            // 
            // btnGuardar
            // 
            this.btnGuardar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGuardar.Enabled = false;
            this.btnGuardar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnGuardar.Image = ((System.Drawing.Image)(resources.GetObject("btnGuardar.Image")));
            this.btnGuardar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGuardar.Location = new System.Drawing.Point(548, 3);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(128, 41);
            this.btnGuardar.TabIndex = 24;
            this.btnGuardar.Text = "&Aceptar";
            this.btnGuardar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnGuardar.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnGuardar.UseVisualStyleBackColor = true;
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            // 
            // btnCancelarEnvio
            // 
            this.btnCancelarEnvio.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancelarEnvio.Enabled = false;
            this.btnCancelarEnvio.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnCancelarEnvio.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelarEnvio.Image")));
            this.btnCancelarEnvio.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancelarEnvio.Location = new System.Drawing.Point(424, 3);
            this.btnCancelarEnvio.Name = "btnCancelarEnvio";
            this.btnCancelarEnvio.Size = new System.Drawing.Size(118, 41);
            this.btnCancelarEnvio.TabIndex = 23;
            this.btnCancelarEnvio.Text = "Cancela&r";
            this.btnCancelarEnvio.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancelarEnvio.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnCancelarEnvio.UseVisualStyleBackColor = true;
            this.btnCancelarEnvio.Click += new System.EventHandler(this.btnCancelarEnvio_Click);
            // 
            // btnVerPedido
            // 
            this.btnVerPedido.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnVerPedido.Enabled = false;
            this.btnVerPedido.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnVerPedido.Image = ((System.Drawing.Image)(resources.GetObject("btnVerPedido.Image")));
            this.btnVerPedido.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnVerPedido.Location = new System.Drawing.Point(338, 3);
            this.btnVerPedido.Name = "btnVerPedido";
            this.btnVerPedido.Size = new System.Drawing.Size(80, 41);
            this.btnVerPedido.TabIndex = 22;
            this.btnVerPedido.Text = "&Ver";
            this.btnVerPedido.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnVerPedido.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnVerPedido.UseVisualStyleBackColor = true;
            this.btnVerPedido.Click += new System.EventHandler(this.btnVerPedido_Click);
            // 
            // btnBloquear
            // 
            this.btnBloquear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBloquear.Enabled = false;
            this.btnBloquear.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnBloquear.Image = ((System.Drawing.Image)(resources.GetObject("btnBloquear.Image")));
            this.btnBloquear.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBloquear.Location = new System.Drawing.Point(206, 3);
            this.btnBloquear.Name = "btnBloquear";
            this.btnBloquear.Size = new System.Drawing.Size(126, 41);
            this.btnBloquear.TabIndex = 25;
            this.btnBloquear.Text = "&Bloquear";
            this.btnBloquear.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBloquear.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnBloquear.UseVisualStyleBackColor = true;
            this.btnBloquear.Click += new System.EventHandler(this.btnBloquear_Click);
            // 
            // btnClienteLleva
            // 
            this.btnClienteLleva.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClienteLleva.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnClienteLleva.Image = ((System.Drawing.Image)(resources.GetObject("btnClienteLleva.Image")));
            this.btnClienteLleva.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClienteLleva.Location = new System.Drawing.Point(96, 3);
            this.btnClienteLleva.Name = "btnClienteLleva";
            this.btnClienteLleva.Size = new System.Drawing.Size(104, 41);
            this.btnClienteLleva.TabIndex = 26;
            this.btnClienteLleva.Text = "&Cliente";
            this.btnClienteLleva.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClienteLleva.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnClienteLleva.UseVisualStyleBackColor = true;
            this.btnClienteLleva.Visible = false;
            this.btnClienteLleva.Click += new System.EventHandler(this.btnClienteLleva_Click);
            // 
            // btnFaltante
            // 
            this.btnFaltante.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFaltante.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnFaltante.Image = ((System.Drawing.Image)(resources.GetObject("btnFaltante.Image")));
            this.btnFaltante.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFaltante.Location = new System.Drawing.Point(562, 50);
            this.btnFaltante.Name = "btnFaltante";
            this.btnFaltante.Size = new System.Drawing.Size(114, 41);
            this.btnFaltante.TabIndex = 23;
            this.btnFaltante.Text = "&Faltante";
            this.btnFaltante.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnFaltante.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnFaltante.UseVisualStyleBackColor = true;
            this.btnFaltante.Visible = false;
            this.btnFaltante.Click += new System.EventHandler(this.btnFaltante_Click);
            // 
            // imgEstatus
            // 
            this.imgEstatus.BackColor = System.Drawing.Color.Transparent;
            this.imgEstatus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.imgEstatus.Image = global::Presentation.Properties.Resources.envio;
            this.imgEstatus.Location = new System.Drawing.Point(9, 358);
            this.imgEstatus.Name = "imgEstatus";
            this.imgEstatus.Size = new System.Drawing.Size(676, 42);
            this.imgEstatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgEstatus.TabIndex = 118;
            this.imgEstatus.TabStop = false;
            // 
            // frmEnvios
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(689, 649);
            this.Controls.Add(this.lblFechaEnvio);
            this.Controls.Add(this.lblCintaVacia);
            this.Controls.Add(this.lblEstatus);
            this.Controls.Add(this.btnVerSeleccionarProductos);
            this.Controls.Add(this.layoutBotones);
            this.Controls.Add(this.imgEstatus);
            this.Controls.Add(this.panelEnvio);
            this.Controls.Add(this.panelDestino);
            this.Controls.Add(this.lblFolioRemision);
            this.Controls.Add(this.cboTipoRemision);
            this.Controls.Add(this.lblTipoRemision);
            this.Controls.Add(this.panelOrigen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEnvios";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Envío de remisiones";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmEnvios_KeyDown);
            this.panelOrigen.ResumeLayout(false);
            this.panelOrigen.PerformLayout();
            this.panelDestino.ResumeLayout(false);
            this.panelDestino.PerformLayout();
            this.panelEnvio.ResumeLayout(false);
            this.panelEnvio.PerformLayout();
            this.layoutBotones.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgEstatus)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
