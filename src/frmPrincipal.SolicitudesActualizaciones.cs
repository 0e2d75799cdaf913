/*
 * Runs the main form's cancellation-request tiles, its Squirrel install, uninstall and update
 * hooks, and the menu buttons that open child windows. The request flow goes from
 * buscarSolicitudesCancelacion to procesarSolicitudes, which builds one button per request, and
 * BtnTmp_Click reads back each button's Tag to open the matching remision. UpdateApp checks for a
 * new release, can download and apply it and exit, and otherwise ends by retitling the form and
 * calling iniciarSesion. Most menu handlers call abrirFormulario<T> and ocultarSubmenu, and the
 * payroll handlers first pass validarClavePersonal. Permissions, active parameters and the version
 * string are shared through the static UsuarioLoginCache.
 */
using Common.Cache;
using Common.Catalogs;
using Common.Contracts;
using Common.Entities;
using Common.Factory;
using Common.Objetos;
using Common.Utils;
using Common.ValueObjects;
using Domain.Models;
using NuGet;
using Squirrel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Presentation.Properties;
using Common;

namespace Presentation.Formularios
{
    public partial class frmPrincipal : Form, IOpenerPrincipal, IOpenerRegresoProducto, IOpenerConversion, IOpenerPrincipalRemision, IOpenerTablero
    {
        /// <summary>
        /// Opens the fiscal data catalog only in an elevated process. Otherwise it relaunches the
        /// same executable with the "runas" verb and closes this instance, so the user has to click
        /// the button again in the new elevated window.
        /// </summary>
        private void btnDatosFiscales_Click(object sender, EventArgs e)
        {
            if (!Utils.IsRunAsAdministrator())
            {
                MessageBox.Show("Ésta acción requiere permisos de Administrador.", this.Text);
                ProcessStartInfo processInfo = new ProcessStartInfo();
                // The "runas" verb only takes effect through the shell, so UseShellExecute must
                // stay true.
                processInfo.UseShellExecute = true;
                processInfo.WorkingDirectory = Environment.CurrentDirectory;
                processInfo.FileName = Application.ExecutablePath;
                processInfo.Verb = "runas";
                try
                {
                    Process elevatedProcess = Process.Start(processInfo);
                    // The flag is set before Application.Exit, so it already reads true while the
                    // forms close during shutdown.
                    UsuarioLoginCache.actualizandoAplicacion = true;
                    Application.Exit();
                }
                catch
                {
                    MessageBox.Show("Ésta acción requiere permisos de Administrador.", this.Text);
                }
                return;
            }
            this.ocultarSubmenu();
            this.abrirFormulario<frmCatalogoDatosFiscales>(false, null, null, TipoOrden.Ninguna, false, "", TipoUsoInterno.Ninguna, TipoTraspaso.Ninguna);
        }

        /// <summary>
        /// Double-clicking the logo runs notification processing on demand.
        /// </summary>
        private void imgLogoPrincipal_DoubleClick(object sender, EventArgs e)
        {
            procesarNotificaciones();
        }

        /// <summary>
        /// Resets the warning icon and the tile panel through dRemisiones, reloads the pending
        /// requests into the solicitudes field and rebuilds the tiles. It also runs after a
        /// remision dialog closes and when the panel is resized.
        /// </summary>
        private void buscarSolicitudesCancelacion()
        {
            this.dRemisiones.modificarControles(5, this.pbWarning, null, null, this.pbSolicitudes, false, null, "");
            this.dRemisiones.modificarControles(7, this.pbWarning, null, null, this.flpSolicitudesCancelaciones, true, null, "");
            this.solicitudes = this.notificacionModelo.listaSolicitudesCancelacion();
            this.procesarSolicitudes(this.solicitudes);
        }

        /// <summary>
        /// A null list returns at once, and an empty list skips the block below. Either way the
        /// panel keeps whatever state the caller's reset left it in, and pbSolicitudes is only
        /// switched back on when at least one request exists.
        /// </summary>
        private void procesarSolicitudes(List<SolicitudCancelacion> solicitudes)
        {
            if (solicitudes == null)
            {
                return;
            }
            // Fits two tiles per row by taking half the panel width minus 14 pixels for margins; a
            // 300-pixel panel gives tiles 136 wide and always 120 high.
            int tamanio = (this.flpSolicitudesCancelaciones.Width / 2) - 14;
            Image img = Properties.Resources.cancelacion32x32;
            string mensaje = "";
            List<Button> listaSolicitudes = new List<Button>();

            if (solicitudes != null && solicitudes.Count() > 0)
            {
                this.dRemisiones.modificarControles(5, this.pbWarning, null, null, this.pbSolicitudes, true, null, "");
                foreach (var item in solicitudes)
                {
                    // Builds the tile text from the first three letters of the element name, a
                    // dash and the six-digit padded consecutive, so REMISION 42 becomes
                    // "REM-000042". The creation timestamp, the creating user and the notified
                    // person follow on their own lines. An element name under three characters
                    // would make Substring throw.
                    mensaje = item.elemento.ToString().Substring(0, 3) + "-" + item.consecutivo.ToString("000000") +
                                    "\n" + item.fechaCreacion.ToString("dd/MM/yyyy HH:mm:ss") +
                                    "\n" + item.usuarioCreacion +
                                    "\nPA:" + item.personaAvisada;                                    
                    // Tag packs element#consecutive#idElemento, which BtnTmp_Click splits on '#'
                    // and reads by position, so the field order must not change. The control name
                    // is also made unique per idElemento.
                    Button btnTmp = new Button()
                    {
                        Cursor = Cursors.Hand,                        
                        Font = new System.Drawing.Font("Arial Black", 9F, FontStyle.Bold),
                        Image = img,
                        ImageAlign = System.Drawing.ContentAlignment.TopCenter,
                        Name = String.Format("btnSolicitud{0}", item.idElemento),
                        Padding = new Padding(0, 5, 0, 0),
                        Margin = new Padding(3, 2, 0, 0),
                        Size = new System.Drawing.Size(tamanio, 120),
                        Text = mensaje,
                        TextAlign = System.Drawing.ContentAlignment.BottomCenter,
                        TextImageRelation = TextImageRelation.ImageAboveText,
                        UseVisualStyleBackColor = true,
                        TabStop = false,
                        BackColor = SystemColors.Control,                        
                        Tag = String.Format("{0}#{1}#{2}", item.elemento, item.consecutivo, item.idElemento)
                    };
                    // The tooltip repeats the tile text and adds the request reason after a blank
                    // line, because the reason does not fit on the tile.
                    tt.SetToolTip(btnTmp, mensaje + "\n\n" + item.motivo);
                    btnTmp.Click += BtnTmp_Click;
                    listaSolicitudes.Add(btnTmp);
                }
                // Repeats the reset call from buscarSolicitudesCancelacion when the panel still
                // holds controls. After that, the new buttons are handed over in listaSolicitudes.
                if (this.flpSolicitudesCancelaciones.Controls.Count > 0)
                {
                    this.dRemisiones.modificarControles(7, this.pbWarning, null, null, this.flpSolicitudesCancelaciones, true, null, "");
                }
                this.dRemisiones.modificarControles(6, this.pbWarning, null, null, this.flpSolicitudesCancelaciones, true, null, "", listaSolicitudes);                            
            }
        }

        /// <summary>
        /// Requires the MNU_VENT_PEDIDO permission. It recovers the element type and consecutive
        /// from the clicked button's Tag; only a remision opens a window, and package or unknown
        /// types do nothing.
        /// </summary>
        private void BtnTmp_Click(object sender, EventArgs e)
        {
            if (!UsuarioLoginCache.permisos.Contains("MNU_VENT_PEDIDO"))
            {
                Mensajes.alert("El usuario actual no tiene permisos de ver remisiones.", "Cancelación de remisiones");
                return;
            }
            Cursor.Current = Cursors.WaitCursor;            
            string[] infoMensaje = ((Button)sender).Tag.ToString().Split(new char[] { '#' });
            Elemento tipo = Utils.ParseEnum<Elemento>(infoMensaje[0]);
            // int.Parse throws if the Tag's second field is not numeric. The Tag always holds a
            // number when built in procesarSolicitudes.
            int consecutivo = int.Parse(infoMensaje[1]);
            switch (tipo)
            {
                case Elemento.REMISION:                    
                    // The consecutive is written into the remision form's text box before
                    // ShowDialog, so the form opens on that record. ShowDialog blocks until it
                    // closes, and then the request list is reloaded to show the state after the
                    // dialog.
                    frmRemision opcionRemision = new frmRemision() { vieneDePresupuestos = true };
                    opcionRemision.txtConsecutivo.Text = consecutivo.ToString();
                    opcionRemision.ShowDialog(this);
                    this.buscarSolicitudesCancelacion();
                    break;
                case Elemento.PAQUETE:
                    break;
                case Elemento.NINGUNO:
                default:
                    break;
            }
            // Restores the cursor set to wait before the switch, after any modal dialog has
            // closed.
            Cursor.Current = Cursors.Default;
        }

        public static void OnAppUpdate(Version version)
        {
        }

        /// <summary>
        /// Squirrel hook for the first install. It creates Start Menu and Desktop shortcuts for the
        /// entry assembly's file name, using the static updatePath and packageId. Failures are
        /// shown in an alert and not rethrown.
        /// </summary>
        public static void OnInitialInstall(Version version)
        {
            try
            {
                string location = System.Reflection.Assembly.GetEntryAssembly().Location;
                string nomAssembly = System.IO.Path.GetFileName(location);
                using (var mgr = new UpdateManager(updatePath, packageId))
                {
                    // Crear los accesos directos
                    mgr.CreateShortcutsForExecutable(nomAssembly, ShortcutLocation.StartMenu | ShortcutLocation.Desktop, false);
                }
                    
            }
            catch (Exception ex)
            {
                Common.Cache.Mensajes.alert("Error al intentar inicializar OnInitialInstall.\n" + updatePath + "\n" + ex.Message, "Alertas");
            }
        }

        /// <summary>
        /// Disabling turns off the three top buttons and replaces the logo with a centred progress
        /// image. Enabling only turns the buttons back on; the logo is left as it is.
        /// </summary>
        void habilitaDeshabilita(bool habilitar)
        {
            this.btnArchivo.Enabled = habilitar;
            this.btnAyuda.Enabled = habilitar;
            this.btnIniciarSesion.Enabled = habilitar;
            if (!habilitar)
            {
                this.logoPrincipal.Image = Properties.Resources.progreso1;
                this.logoPrincipal.SizeMode = PictureBoxSizeMode.CenterImage;
            }
            
        }

        /// <summary>
        /// If the install was not made by Squirrel, CurrentlyInstalledVersion is null and
        /// everything is skipped, including VERSION_APP. If releases are pending and the user
        /// agrees, only the newest one is downloaded before the application closes. A decline, no
        /// pending release or any exception all fall through to the tail, which re-enables the UI
        /// and starts the login.
        /// </summary>
        public async Task UpdateApp()
        {
            bool aplicarActualizacion = false;
            try
            { 
                using (var mgr = new UpdateManager(updatePath, packageId))
                {
                    UpdateInfo updates = await mgr.CheckForUpdate();
                    if (updates.CurrentlyInstalledVersion != null)
                    {
                        UsuarioLoginCache.VERSION_APP = updates.CurrentlyInstalledVersion.Version.ToString();
                        if (updates.ReleasesToApply.Any())
                        {
                            // Picks the highest pending release by version order; with 1.2.0 and
                            // 1.3.0 pending, 1.3.0 is downloaded and offered.
                            var lastVersion = updates.ReleasesToApply.OrderBy(x => x.Version).Last();
                            if (MessageBox.Show("Existe una nueva versión de la Aplicación.\nVersión Actual:[" + updates.CurrentlyInstalledVersion.Version.ToString() + "]\nVersión disponible:[" + lastVersion.Version.ToString() + "]\n\n¿Desea actualizar la aplicacion en este momento?."
                                , "Actualización disponible", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                aplicarActualizacion = true;
                            }
                            if (aplicarActualizacion)
                            {
                                // The buttons are disabled before the awaits so the user cannot
                                // start a login or open menus while the update runs.
                                this.habilitaDeshabilita(false);
                                Cursor.Current = Cursors.WaitCursor;
                                // Download must finish before ApplyReleases, which works from the
                                // packages already on disk.
                                await mgr.DownloadReleases(new[] { lastVersion });
                                await mgr.ApplyReleases(updates);
                                await mgr.UpdateApp();
                                MessageBox.Show("La Aplicación se ha actualizado. Es requerido el reinicio de la aplicación.\n\nLa Aplicación se cerrará, favor de iniciar nuevamente", "Actualizaciones");
                                Application.Exit();
                                // Returns so the tail below does not start a login in a process
                                // that is exiting.
                                return;
                            }
                        }
                    }                    
                }
            }
            catch (Exception ex)
            {
                Common.Cache.Mensajes.alert("Error al intentar inicializar OnInitialInstall.\n" + updatePath + "\n" + ex.Message, "Alertas");
            }
            
            this.habilitaDeshabilita(true);
            Cursor.Current = Cursors.Default;
            // The title becomes the bar text, the no-session marker and the suffix from
            // appVersion. VERSION_APP stays at its previous value if the update check failed.
            this.Text = string.Format("{0} - [{1}]", Mensajes.BARRA_TITULO, Mensajes.SESION_NO_INICIADA) + appVersion(UsuarioLoginCache.VERSION_APP);
            this.iniciarSesion();            
        }

        /// <summary>
        /// Builds the title suffix. Version "1.0.5", logged into branch "Centro" and elevated gives
        /// " - [Version: 1.0.5] - [Centro] - [Administrador]" followed by Utils.CONEXION. The space
        /// in the format string separates the branch part, which has none of its own.
        /// </summary>
        private string appVersion(string version)
        {
            string sucursal = UsuarioLoginCache.logged ? "- [" + UsuarioLoginCache.sucursalActual.descripcion + "]" : "";
            string esAdministrador = "";
            if (Utils.IsRunAsAdministrator())
            {
                esAdministrador = " - [Administrador]";
            }
            return string.Format(" - [Version: {0}] {1}{2}{3}", version, sucursal, esAdministrador, Utils.CONEXION);
        }

        /// <summary>
        /// Squirrel hook for uninstall that removes the same two shortcut locations
        /// OnInitialInstall creates. It has no try/catch, so any exception reaches the hook's
        /// caller.
        /// </summary>
        public static void OnAppUninstall(Version version)
        {
            string location = System.Reflection.Assembly.GetEntryAssembly().Location;
            string nomAssembly = System.IO.Path.GetFileName(location);
            using (var mgr = new UpdateManager(updatePath, packageId))
            {
                mgr.RemoveShortcutsForExecutable(nomAssembly, ShortcutLocation.StartMenu | ShortcutLocation.Desktop);
            }
        }

        /// <summary>
        /// Menu handlers in this file open a child window through abrirFormulario&lt;T&gt; with
        /// default order, internal-use and transfer arguments, then hide the open submenu.
        /// </summary>
        private void btnPaquetes_Click(object sender, EventArgs e)
        {
            this.abrirFormulario<frmPaquetes>(true, null, null, TipoOrden.Ninguna, false, "", TipoUsoInterno.Ninguna, TipoTraspaso.Ninguna);
            this.ocultarSubmenu();
        }

        private void btnCambiarPassword_Click(object sender, EventArgs e)
        {
            this.abrirFormulario<frmCambiarPassword>(true, null, null, TipoOrden.Ninguna, false, "", TipoUsoInterno.Ninguna, TipoTraspaso.Ninguna);
            this.ocultarSubmenu();
        }

        /// <summary>
        /// Group buttons like this one only show their submenu panel; the entries inside it open
        /// the windows.
        /// </summary>
        private void btnNominas_Click(object sender, EventArgs e)
        {
            this.mostrarSubmenu(this.flpSubMenuNominas);
        }

        /// <summary>
        /// The submenu is hidden first, so it closes even when the personal-key check below cancels
        /// the action.
        /// </summary>
        private void btnPrestamo_Click(object sender, EventArgs e)
        {
            this.ocultarSubmenu();
            if (!this.validarClavePersonal())
                return;
            this.abrirFormulario<frmMovimientoNomina>(false, null, null, TipoOrden.Ninguna, false, "", TipoUsoInterno.Ninguna, TipoTraspaso.Ninguna);
        }

        private void btnRegistroNomina_Click(object sender, EventArgs e)
        {
            this.ocultarSubmenu();
            if (!this.validarClavePersonal())
                return;            
            this.abrirFormulario<frmRegistrarNomina>(false, null, null, TipoOrden.Ninguna, false, "", TipoUsoInterno.Ninguna, TipoTraspaso.Ninguna);
        }

        /// <summary>
        /// Asks for a personal key only when USO_CLAVE_PERSONAL_NOMINA is active; otherwise it
        /// always allows. Blank input cancels without a message, and a key the employee model
        /// cannot match (null result) is rejected with an alert. The dialog must return a non-null
        /// string, because Trim is called on it directly.
        /// </summary>
        private bool validarClavePersonal()
        {
            if (UsuarioLoginCache.parametrosActivos.Contains(Parametros.USO_CLAVE_PERSONAL_NOMINA))
            {
                string nipAutorizacionCorto = new frmClavePersonal().inicializar(this);
                if (nipAutorizacionCorto.Trim().Length == 0)
                    return false;

                nipAutorizacionCorto = this.empleadoModelo.obtenerBuscarClavePersonal(nipAutorizacionCorto);
                if (nipAutorizacionCorto == null)
                {
                    Mensajes.alert("Clave personal no autorizada para éste módulo.", this.Text);
                    return false;
                }
            }
            return true;
        }

        private void btnNominaPrestamo_Click(object sender, EventArgs e)
        {
            this.abrirFormulario<frmPrestamoEmpleado>(false, null, null, TipoOrden.Ninguna, false, "", TipoUsoInterno.Ninguna, TipoTraspaso.Ninguna);
            this.ocultarSubmenu();
        }

        private void btnMovimientosEmpleado_Click(object sender, EventArgs e)
        {
            this.abrirFormulario<frmConsumosEmpleado>(false, null, null, TipoOrden.Ninguna, false, "", TipoUsoInterno.Ninguna, TipoTraspaso.Ninguna);
            this.ocultarSubmenu();
        }

        private void btnMisPendientes_Click(object sender, EventArgs e)
        {
            // Opens the notifications only when at least one of type 0 or 1 was created by the
            // current user; otherwise the click does nothing.
            if (this.notificaciones == null || this.notificaciones.Where(x => (x.tipo == 0 || x.tipo == 1) && x.usuarioCreacion == UsuarioLoginCache.username).Count() == 0)
                return;
            abrirNotificaciones(true);
        }

        /// <summary>
        /// Ignored while pestaniaAbierta is Ninguna, so tab changes only count once some tab has
        /// been marked open. Each known page name sets the matching enum; unknown names leave the
        /// previous value. Renaming a tab page in the designer silently stops its case from
        /// matching.
        /// </summary>
        private void tabPrincipal_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.pestaniaAbierta == PestaniaAbierta.Ninguna)
            {
                return;
            }
            if (this.tabPrincipal.SelectedTab != null)
            {
                switch (this.tabPrincipal.SelectedTab.Name)
                {
                    case "tabPageTickets":
                        this.pestaniaAbierta = PestaniaAbierta.PedidosPendientes;
                        break;
                    case "tabPageTablero":
                        this.pestaniaAbierta = PestaniaAbierta.TableroPedidos;
                        break;
                    case "tabPageFrentes":
                        this.pestaniaAbierta = PestaniaAbierta.Frentes;
                        break;
                    case "tabPagePagos":
                        this.pestaniaAbierta = PestaniaAbierta.Pagos;
                        break;
                    case "tabPageRemisionesSucursal":
                        this.pestaniaAbierta = PestaniaAbierta.Terminados;
                        break;
                    case "tabPageGrafica":
                        this.pestaniaAbierta = PestaniaAbierta.GraficaCorrugado;
                        break;
                    case "tabPageExtensiones":
                        this.pestaniaAbierta = PestaniaAbierta.OrdenCompra;
                        // The extensions and new-board tabs refresh through
                        // openerActualizacionExtensiones, while the three tabs below refresh
                        // through openerActualizacionPedidosQuemados.
                        this.openerActualizacionExtensiones.ejecutarActualizacion();
                        break;
                    case "tabPageTableroNuevo":
                        this.pestaniaAbierta = PestaniaAbierta.TableroOrdenes;
                        this.openerActualizacionExtensiones.ejecutarActualizacion();
                        break;

                    case "tabPageInventarioSucursales":
                        this.pestaniaAbierta = PestaniaAbierta.InvertarioSucursal;
                        this.openerActualizacionPedidosQuemados.ejecutarActualizacion();
                        break;

                    case "tabPagePrecioSucursal":
                        this.pestaniaAbierta = PestaniaAbierta.PrecioSucursal;
                        this.openerActualizacionPedidosQuemados.ejecutarActualizacion();
                        break;
                    case "tabTableroPendientes":
                        this.pestaniaAbierta = PestaniaAbierta.TableroPendientes;
                        this.openerActualizacionPedidosQuemados.ejecutarActualizacion();
                        break;                    
                    default:
                        break;
                }
            }
        }

        private void btnReporteMovimientosNomina_Click(object sender, EventArgs e)
        {
            this.abrirFormulario<frmReporteMovimientosNomina>(false, null, null, TipoOrden.Ninguna, false, "", TipoUsoInterno.Ninguna, TipoTraspaso.Ninguna);
            this.ocultarSubmenu();
        }

        private void btnCatalogoUniformes_Click(object sender, EventArgs e)
        {
            this.abrirFormulario<frmUniformes>(false, null, null, TipoOrden.Ninguna, false, "", TipoUsoInterno.Ninguna, TipoTraspaso.Ninguna);
            this.ocultarSubmenu();
        }

        private void btnVacaciones_Click(object sender, EventArgs e)
        {
            this.abrirFormulario<frmVacacionesIncapacidades>(false, null, null, TipoOrden.Ninguna, false, "", TipoUsoInterno.Ninguna, TipoTraspaso.Ninguna);
            this.ocultarSubmenu();
        }

        private void btnExtras_Click(object sender, EventArgs e)
        {
            this.abrirFormulario<frmExtras>(false, null, null, TipoOrden.Ninguna, false, "", TipoUsoInterno.Ninguna, TipoTraspaso.Ninguna);
            this.ocultarSubmenu();
        }

        private void btnTallerRefacciones_Click(object sender, EventArgs e)
        {
            this.abrirFormulario<frmRefacciones>(false, null, null, TipoOrden.Ninguna, false, "", TipoUsoInterno.Ninguna, TipoTraspaso.Ninguna);
            this.ocultarSubmenu();
        }

        private void btnMenuAndamios_Click(object sender, EventArgs e)
        {
            this.mostrarSubmenu(this.flpSubMenuAndamio);
        }

        private void btnRentaAndamios_Click(object sender, EventArgs e)
        {
            this.abrirFormulario<frmAndamios>(false, null, null, TipoOrden.Ninguna, false, "", TipoUsoInterno.Ninguna, TipoTraspaso.Ninguna);
            this.ocultarSubmenu();
        }

        /// <summary>
        /// Rebuilding on resize recomputes the tile width from the new panel width. It is skipped
        /// while panelEnviadosAbierto is set.
        /// </summary>
        private void flpSolicitudesCancelaciones_SizeChanged(object sender, EventArgs e)
        {
            if (!this.panelEnviadosAbierto)
            {
                this.buscarSolicitudesCancelacion();
            } 
        }

        private void pbSolicitudes_Click(object sender, EventArgs e)
        {
            // Toggles the panel by passing the opposite of the current panelEnviadosAbierto value.
            this.ocultarMostrarPedidos(!this.panelEnviadosAbierto);
        }

        /// <summary>
        /// Chooses among three invoicing windows. The SignalR parameter or the VEN_CFDI_SIGNAL
        /// permission constructs the SignalR form. NUEVA_FACTURACION goes through
        /// abrirVentanaFacturas, and anything else, including null parameters, opens the Contpaqi
        /// form. The permission list is read without a null check in the first condition.
        /// </summary>
        private void btnFacturaLibre_Click(object sender, EventArgs e)
        {
            this.ocultarSubmenu();
            if(UsuarioLoginCache.parametrosActivos != null && 
                (UsuarioLoginCache.parametrosActivos.Contains(Parametros.FACTURACION_SIGNAL_R) || 
                    UsuarioLoginCache.permisos.Contains("VEN_CFDI_SIGNAL")))
            {                
                frmFacturacionContpaqiSignalR formulario = new frmFacturacionContpaqiSignalR(0, 0, this);
            }
            else
            {      
                if (UsuarioLoginCache.parametrosActivos != null && UsuarioLoginCache.parametrosActivos.Contains(Parametros.NUEVA_FACTURACION))
                {
                    this.abrirVentanaFacturas();
                    return;
                }
                else
                {
                    this.abrirFormulario<frmFacturacionContpaqi>(false, null, null, TipoOrden.Ninguna, false, "", TipoUsoInterno.Ninguna, TipoTraspaso.Ninguna);
                }                
            }            
        }
        /// <summary>
        /// DoWork runs on a pool thread and starts a separate STA thread that calls OpenDialog.
        /// OpenDialog marshals back to this form's thread, so the invoice window is created on the
        /// UI thread.
        /// </summary>
        private void abrirVentanaFacturas()
        {
            using (BackgroundWorker backgroundWorker = new BackgroundWorker())
            {
                backgroundWorker.DoWork += (s, e) =>
                {
                    Thread t = new Thread((obj) =>
                    {
                        OpenDialog();
                    });
                    t.SetApartmentState(ApartmentState.STA);
                    t.Start();
                };

                backgroundWorker.RunWorkerCompleted += (s, e) =>
                {
                };
                backgroundWorker.RunWorkerAsync();
            }
        }

        private void OpenDialog()
        {
            // Off the UI thread, Invoke reruns this method on the form's thread and blocks the
            // calling thread until it finishes; the return stops the off-thread call from creating
            // the form.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(OpenDialog));
                return;
            }
            frmFacturacionContpaqiNueva facturaLibre = new frmFacturacionContpaqiNueva();
            // Hands control to the invoice form's inicializar with true and this form as its owner
            // argument.
            facturaLibre.inicializar(true, this);
        }

        /// <summary>
        /// Application.Run starts a message loop on the calling thread and blocks until the form
        /// closes. esLibre is set before that loop starts.
        /// </summary>
        private void StartForm()
        {
            var DTE = new frmFacturacionContpaqiNueva();
            DTE.esLibre = true;
            if (!DTE.IsDisposed)
            {
                Application.Run(DTE);
            }            
        }

        private void btnReporteDespago_Click(object sender, EventArgs e)
        {
            this.ocultarSubmenu();
            this.abrirFormulario<frmReporteDespago>(false, null, null, TipoOrden.Ninguna, false, "", TipoUsoInterno.Ninguna, TipoTraspaso.Ninguna);
        }

        private void btnTallerOrdenTrabajo_Click(object sender, EventArgs e)
        {
            this.ocultarSubmenu();
            this.abrirFormulario<frmOrdenesTaller>(false, null, null, TipoOrden.Ninguna, false, "", TipoUsoInterno.Ninguna, TipoTraspaso.Ninguna);
        }

        private void btnInventarioNegativo_Click(object sender, EventArgs e)
        {
            this.ocultarSubmenu();
            this.abrirFormulario<frmInventarioNegativo>(false, null, null, TipoOrden.Ninguna, false, "", TipoUsoInterno.Ninguna, TipoTraspaso.Ninguna);
        }

        private void btnAhorro_Click(object sender, EventArgs e)
        {
            this.ocultarSubmenu();
            // Same personal-key gate as the other payroll options, checked after the submenu is
            // hidden.
            if (!this.validarClavePersonal())
                return;
            this.abrirFormulario<frmAhorro>(false, null, null, TipoOrden.Ninguna, false, "", TipoUsoInterno.Ninguna, TipoTraspaso.Ninguna);
        }

        private void btnReporteControl_Click(object sender, EventArgs e)
        {
            this.ocultarSubmenu();
            if (!this.validarClavePersonal())
                return;
            // After the same key check, this handler opens frmAhorro, the same window as
            // btnAhorro_Click.
            this.abrirFormulario<frmAhorro>(false, null, null, TipoOrden.Ninguna, false, "", TipoUsoInterno.Ninguna, TipoTraspaso.Ninguna);
        }

        private void btnReporteFrentesProductos_Click(object sender, EventArgs e)
        {
            this.ocultarSubmenu();
            this.abrirFormulario<frmReporteProductoFrente>(false, null, null, TipoOrden.Ninguna, false, "", TipoUsoInterno.Ninguna, TipoTraspaso.Ninguna);
        }

        /// <summary>
        /// Does nothing when no one is logged in. SequenceEqual compares in order, so the same
        /// permissions returned in a different order still count as a change and replace the cached
        /// list.
        /// </summary>
        private void btnActualizarPermisos_Click(object sender, EventArgs e)
        {
            if (UsuarioLoginCache.logged)
            {
                List<string> permisosActualizados = new SeguridadModelo().obtenerPermisos(UsuarioLoginCache.username);
                if (!UsuarioLoginCache.permisos.SequenceEqual(permisosActualizados))
                {
                    UsuarioLoginCache.permisos = permisosActualizados;
                    Mensajes.alert("Permisos Actualizados correctamente.", this.Text);
                }
                else
                {
                    Mensajes.alert("No se encontraron cambios en los permisos.", this.Text);
                }
            }
        }

        private void btnTallerFalla_Click(object sender, EventArgs e)
        {
            this.ocultarSubmenu();
            this.abrirFormulario<frmTallerFallas>(false, null, null, TipoOrden.Ninguna, false, "", TipoUsoInterno.Ninguna, TipoTraspaso.Ninguna);
        }

        private void btnAjustarRetiro_Click(object sender, EventArgs e)
        {
            this.ocultarSubmenu();
            this.abrirFormulario<frmAjusteRetiro>(false, null, null, TipoOrden.Ninguna, false, "", TipoUsoInterno.Ninguna, TipoTraspaso.Ninguna);
        }

        private void btnDiaFestivo_Click(object sender, EventArgs e)
        {
            this.ocultarSubmenu();
            this.abrirFormulario<frmDiaFestivo>(false, null, null, TipoOrden.Ninguna, false, "", TipoUsoInterno.Ninguna, TipoTraspaso.Ninguna);
        }

        private void btnUniformes_Click(object sender, EventArgs e)
        {
            this.abrirFormulario<frmUniformes>(false, null, null, TipoOrden.Ninguna, false, "", TipoUsoInterno.Ninguna, TipoTraspaso.Ninguna);
            this.ocultarSubmenu();
        }

        private void btnMenuUniformes_Click(object sender, EventArgs e)
        {            
            this.mostrarSubmenu(this.flpSubMenuUniformes);            
        }

        private void btnOrdenTraspasoUniforme_Click(object sender, EventArgs e)
        {
            // Unlike the other handlers, passes TipoOrden.Ordenes, so frmOrden opens in its orders
            // mode.
            this.abrirFormulario<frmOrden>(true, null, null, TipoOrden.Ordenes, false, "", TipoUsoInterno.Ninguna, TipoTraspaso.Ninguna);
            this.ocultarSubmenu();
        }

        private void btnTraspasoUniforme_Click(object sender, EventArgs e)
        {
            this.abrirFormulario<frmTraspasoUniforme>(true, null, null, TipoOrden.Ninguna, false, "", TipoUsoInterno.Ninguna, TipoTraspaso.Ninguna);
            this.ocultarSubmenu();
        }
    }
}
