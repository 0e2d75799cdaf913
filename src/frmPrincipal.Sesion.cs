/*
 * Main-window session logic: ClickOnce update checks, sidebar and submenu toggling, login and
 * logout, a timer that polls pending work, and the title-bar version text. After a successful
 * login, iniciarSesion fills the shared UsuarioLoginCache (parameters, printers, branch printing,
 * equipment type). It then adds one tab per granted permission or active parameter and, when
 * notifications are enabled, starts the static scheduler timer. That timer calls
 * ExecuteScheduledTask, which queries pending counts and shows toasts whose click selects the
 * pending tab. cerrarSesion undoes this: it clears the cache login flag, closes hosted and owned
 * forms, removes every tab and stops the scheduler, so a later login starts from an empty tab set.
 */
using Common;
using Common.Cache;
using Common.Catalogs;
using Common.Contracts;
using Common.Entities;
using Common.Models;
using Common.Objetos;
using Common.Views;
using Domain.Contracts;
using Domain.Models;
using FontAwesome.Sharp;
using Microsoft.AspNetCore.SignalR.Client;
using Newtonsoft.Json;
using Presentation.Formularios.Andamios;
using Presentation.Formularios.Batch;
using Presentation.Formularios.Berel;
using Presentation.Formularios.Catalogos;
using Presentation.Formularios.Catalogos.Imagenes;
using Presentation.Formularios.Configuraciones;
using Presentation.Formularios.Dashboards;
using Presentation.Formularios.Dashboards.Reporte;
using Presentation.Formularios.Facturacion;
using Presentation.Formularios.Inventario;
using Presentation.Formularios.Remisiones;
using Presentation.Formularios.Seguridad;
using Presentation.Formularios.Taller;
using Presentation.Formularios.Traspasos;
using Presentation.Formularios.Uniformes;
using Presentation.Helper;
using Presentation.Helpers;
using Presentation.Helpers.Cache;
using Presentation.Serivicios;
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Deployment.Application;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Security.Policy;
using System.Threading;
using System.Windows.Forms;
using Presentation.Formularios.Dashboards.Logistica;
using Presentation.Sockets;
using Presentation.tableros;
using Presentation.MensajesToast;
using Newtonsoft.Json.Linq;
using Common.Utils;
using Presentation.Formularios.Sello;
using Common.ValueObjects;
using Presentation.Formularios.Progresos;
using Presentation.Configuracion;
using Presentation.Location;
using System.Net.Http;

namespace Presentation.Formularios
{
    public partial class frmPrincipal : Form, IOpenerPrincipal, IOpenerRegresoProducto, 
        IOpenerConversion, IOpenerPrincipalRemision, IOpenerTablero
    {
        /// <summary>
        /// Checks for and applies a ClickOnce update. It does nothing when the app was not
        /// network-deployed. Any failure while checking shows a message and returns. An optional
        /// update asks the user first, while a mandatory one is only announced and then installed.
        /// A successful install sets the cache flag and restarts the application.
        /// </summary>
        public void validarActualizacionExistente()
        {
            // The flag starts false on every call and becomes true only just before
            // Application.Restart, so other code can tell a restart caused by an update.
            UsuarioLoginCache.actualizandoAplicacion = false;

            UpdateCheckInfo info = null;

            if (System.Deployment.Application.ApplicationDeployment.IsNetworkDeployed)
            {
                ApplicationDeployment ad = ApplicationDeployment.CurrentDeployment;

                try
                {
                    // CheckForDetailedUpdate contacts the deployment server and can throw any of
                    // the three exceptions caught below.
                    info = ad.CheckForDetailedUpdate();

                }
                catch (DeploymentDownloadException dde)
                {
                    MessageBox.Show("La nueva versión no se pudo descargar en este momento. \n\nFavor de validar la conexión a Internet, o volver a validar.\n" + "Error: " + dde.Message);
                    return;
                }
                catch (InvalidDeploymentException ide)
                {
                    MessageBox.Show("No se pudo validar la nueva versión de la Aplicación. " + "Error: " + ide.Message);
                    return;
                }
                catch (InvalidOperationException ioe)
                {
                    MessageBox.Show("Esta aplicación no se puede actualizar. No es una aplicacion ClickOnce . " + "Error: " + ioe.Message);
                    return;
                }

                // info is non-null here, because every catch above returns before this point.
                if (info.UpdateAvailable)
                {
                    // IsUpdateRequired is true when the installed version is below the
                    // deployment's minimum required version; only then is the Yes/No prompt
                    // skipped.
                    if (!info.IsUpdateRequired)
                    {
                        DialogResult dr = MessageBox.Show("Existe una nueva versión de la Aplicación.\n" +
                            "Versión Actual:[" + ad.CurrentVersion.ToString() + "]\n" +
                            "Versión disponible:[" + info.AvailableVersion.ToString() + "]\n" +
                            "\n" +
                            "¿Desea actualizar la aplicacion en este momento?."
                            , "Actualización disponible",
                            MessageBoxButtons.YesNo);

                        // Choosing No leaves the current version running with no further action,
                        // and the same prompt appears on the next check.
                        if (DialogResult.No == dr)
                        {
                            return;
                        }
                    }
                    else
                    {
                        // A mandatory update is announced with only an OK button, so the user
                        // cannot decline it.
                        MessageBox.Show("Se ha detectado una versión Mandatoria. Version "
                            + info.MinimumRequiredVersion.ToString()
                            + ". Se instalará la actualización y la aplicación se reiniciará.",
                            "Actualización disponible", MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                    }

                    // The wait cursor covers the synchronous ad.Update call, which blocks the UI
                    // thread while the new version downloads.
                    Cursor.Current = Cursors.WaitCursor;
                    try
                    {
                        // Update installs the new version in place, but the running process keeps
                        // the old code until Application.Restart below.
                        ad.Update();
                        MessageBox.Show("La Aplicación se ha actualizado, ahora se reiniciará.");
                        // Set before Restart so that code reacting to the shutdown while the
                        // restart happens sees that an update is in progress.
                        UsuarioLoginCache.actualizandoAplicacion = true;
                        Application.Restart();
                    }
                    catch (DeploymentDownloadException dde)
                    {
                        // A download failure during the install leaves the current version in
                        // place; the full exception text is appended to the message.
                        MessageBox.Show("No se pudo instalar la ultima version de la Aplicación. \n\nFavor de validar la conexión a Internet, O intente nuevamente. " +
                            "Error: " + dde);
                        return;
                    }
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Toggles the sidebar between its two widths. Only an exact width of 200 counts as
        /// expanded; any other width, including 40, takes the default branch and expands to 200.
        /// The collapsed field records the result for mostrarSubmenu.
        /// </summary>
        private void ocultarMostrarMenu()
        {
            // Example: a width of 200 hides the button captions, shrinks the panel to 40, and sets
            // collapsed to true with a right-pointing arrow icon.
            switch (panelBotones.Width)
            {
                case 200:
                    ocultarMostrarMenu(true);
                    panelBotones.Width = 40;
                    iconSidebar.IconChar = IconChar.AngleDoubleRight;
                    iconSidebar.ImageAlign = ContentAlignment.MiddleCenter;
                    collapsed = true;
                    break;
                default:
                    ocultarMostrarMenu(false);
                    panelBotones.Width = 200;
                    iconSidebar.IconChar = IconChar.AngleDoubleLeft;
                    iconSidebar.ImageAlign = ContentAlignment.MiddleRight;
                    collapsed = false;
                    break;
            }
        }
        /// <summary>
        /// Opens or closes the side panel of shipments. Open means a width of 330 with the embedded
        /// container visible; closed means a width of 40 with it hidden. panelEnviadosAbierto
        /// mirrors the state, and the background color of the requests image changes with it.
        /// </summary>
        private void ocultarMostrarPedidos(bool abrir)
        {
            if (abrir)
            {
                panelEnvios.Width = 330;
                iconSidebarPedidos.IconChar = IconChar.AngleDoubleRight;
                iconSidebarPedidos.ImageAlign = ContentAlignment.MiddleLeft;
                contenedorFrmEnvios.Visible = true;
                panelEnviadosAbierto = true;
                panelImagenSolicitudes.BackColor = Color.DarkSalmon;
            }
            else
            {
                panelEnvios.Width = 40;
                iconSidebarPedidos.IconChar = IconChar.AngleDoubleLeft;
                iconSidebarPedidos.ImageAlign = ContentAlignment.MiddleCenter;
                contenedorFrmEnvios.Visible = false;
                panelEnviadosAbierto = false;
                panelImagenSolicitudes.BackColor = Color.Tan;
            }
        }

        /// <summary>
        /// Clears or restores the captions of the sidebar buttons. Restored text comes from
        /// UsuarioLoginCache.dictionaryMenu, keyed by each button's Tag. It walks top-level
        /// controls and the children of top-level panels, one level deep.
        /// </summary>
        private void ocultarMostrarMenu(bool ocultar)
        {
            // elemento holds the last Tag seen, so the error message can name the control whose
            // key was missing from dictionaryMenu.
            string elemento = "";
            try
            {
                foreach (Control c in panelBotones.Controls)
                {
                    if (c.Tag != null)
                        elemento = c.Tag.ToString();
                    // This is an exact type comparison, so only plain Panel and FlowLayoutPanel
                    // controls are walked, not subclasses. The cast to Panel below works for both,
                    // because FlowLayoutPanel derives from Panel.
                    if (typeof(Panel) == c.GetType() || typeof(FlowLayoutPanel) == c.GetType())
                    {
                        Panel p = (Panel)c;
                        foreach (Control control in p.Controls)
                        {
                            if (control.Tag != null)
                            {
                                elemento = control.Tag.ToString();
                                // Only controls whose runtime type is exactly Button get their
                                // text changed; controls of derived button types keep their
                                // captions.
                                if (typeof(Button) == control.GetType())
                                {
                                    // The dictionary indexer throws KeyNotFoundException for a Tag
                                    // missing from the menu dictionary, which ends the whole loop
                                    // in the catch below. Buttons after that one keep their old
                                    // text.
                                    control.Text = ocultar ? "" : UsuarioLoginCache.dictionaryMenu[control.Tag.ToString()];
                                }
                            }
                        }
                    }
                    // Buttons placed directly on panelBotones are handled here, in addition to the
                    // buttons nested inside panels above.
                    if (typeof(Button) == c.GetType())
                    {
                        if (c.Tag != null)
                            c.Text = ocultar ? "" : UsuarioLoginCache.dictionaryMenu[c.Tag.ToString()];
                    }
                }
            }
            catch (Exception exception)
            {
                // A single error message reports the failure and the last Tag read, then the
                // method returns with only part of the captions updated.
                MessageBox.Show(exception.Message + "\nerror: " + exception + " Elemento no encontrado: " + elemento, Text);
            }
        }

        /// <summary>
        /// Hides every submenu panel that is currently visible. The effect is the same as
        /// ocultarTodosSubmenus; this version skips panels that are already hidden.
        /// </summary>
        private void ocultarSubmenu()
        {
            if (flpSubMenuArchivo.Visible)
                flpSubMenuArchivo.Visible = false;
            if (flpSubMenuVentas.Visible)
                flpSubMenuVentas.Visible = false;
            if (flpSubMenuCatalogos.Visible)
                flpSubMenuCatalogos.Visible = false;
            if (flpSubMenuFinanciero.Visible)
                flpSubMenuFinanciero.Visible = false;
            if (flpSubMenuInventario.Visible)
                flpSubMenuInventario.Visible = false;
            if (flpSubMenuReportes.Visible)
                flpSubMenuReportes.Visible = false;
            if (flpSubMenuFacturas.Visible)
                flpSubMenuFacturas.Visible = false;
            if (flpSubMenuAdministracion.Visible)
                flpSubMenuAdministracion.Visible = false;
            if (flpSubMenuTaller.Visible)
                flpSubMenuTaller.Visible = false;
            if (flpSubMenuAyuda.Visible)
                flpSubMenuAyuda.Visible = false;
            if (flpSubMenuNominas.Visible)
                flpSubMenuNominas.Visible = false;
            if (flpSubMenuAndamio.Visible)
                flpSubMenuAndamio.Visible = false;
            if (flpSubMenuUniformes.Visible)
                flpSubMenuUniformes.Visible = false;
            if (flpSubMenuSello.Visible)
                flpSubMenuSello.Visible = false;
            if (flpSubMenuReportesBerel.Visible)
                flpSubMenuReportesBerel.Visible = false;
        }

        /// <summary>
        /// Accordion-style submenu toggle. A collapsed sidebar is expanded first, so the submenu
        /// has room and captions. Opening one submenu closes all the others, and clicking an open
        /// submenu again just closes it.
        /// </summary>
        private void mostrarSubmenu(Panel flpSubMenu)
        {
            if (collapsed)
            {
                ocultarMostrarMenu();
            }
            if (flpSubMenu.Visible == false)
            {
                // Closing the others before showing this one keeps at most one submenu open at a
                // time.
                ocultarSubmenu();
                flpSubMenu.Visible = true;
            }
            else
            {
                flpSubMenu.Visible = false;
            }
        }

        /// <summary>
        /// Sets every submenu panel hidden unconditionally, covering the same fifteen panels as
        /// ocultarSubmenu.
        /// </summary>
        private void ocultarTodosSubmenus()
        {
            flpSubMenuArchivo.Visible = false;
            flpSubMenuVentas.Visible = false;
            flpSubMenuCatalogos.Visible = false;
            flpSubMenuFinanciero.Visible = false;
            flpSubMenuInventario.Visible = false;
            flpSubMenuReportes.Visible = false;
            flpSubMenuAyuda.Visible = false;
            flpSubMenuFacturas.Visible = false;
            flpSubMenuAdministracion.Visible = false;
            flpSubMenuTaller.Visible = false;
            flpSubMenuNominas.Visible = false;
            flpSubMenuAndamio.Visible = false;
            flpSubMenuUniformes.Visible = false;
            flpSubMenuSello.Visible = false;
            flpSubMenuReportesBerel.Visible = false;
        }

        /// <summary>
        /// Runs the login dialog and, on success, builds the session UI. The order of steps
        /// matters: the Tickets tab is added before anything else, permissions are applied to the
        /// sidebar, the cache is loaded with parameters, printers, branch printing and equipment
        /// type, and the extra tabs come last. Each extra tab is added only when its permission
        /// code or parameter is present and no tab with that name exists, so a repeated call does
        /// not duplicate tabs. Nothing changes when the login fails.
        /// </summary>
        private void iniciarSesion()
        {
            frmLogin login = new frmLogin();
            bool logged = login.login(this);
            if (logged)
            {
                iconSidebarPedidos.Enabled = true;
                timerNotificaciones.Enabled = true;
                btnTallerUsoInterno.Visible = true;
                // All tabs are removed first, so Tickets is always the first tab of a new session.
                tabPrincipal.TabPages.Clear();
                txtCodigo.Visible = true;
                tabPrincipal.Visible = true;
                tabPrincipal.TabPages.Add(new TabPage() { Name = "tabPageTickets", Text = "Tickets" });
                abrirFormulario<frmTickets>();
                pestaniaAbierta = PestaniaAbierta.Tickets;
                procesarAccesoDirecto();
                // Enables only the sidebar controls whose permission appears in the user's
                // permission list; the same call with an empty list in cerrarSesion reverses it.
                seguridadModelo.activarControles(panelBotones, UsuarioLoginCache.permisos);
                Text = string.Format("{0} - [{1}] - [{2}]", Mensajes.BARRA_TITULO, UsuarioLoginCache.nombreUsuario, UsuarioLoginCache.username) + appVersion(UsuarioLoginCache.VERSION_APP);
                btnIniciarSesion.Visible = false;
                btnCerrarSesion.Visible = true;
                btnMisPendientes.Visible = true;
                btnActualizarPermisos.Visible = true;
                // Active parameters must be loaded here, before the parameter checks further down
                // (extensions and the notification board) read them.
                UsuarioLoginCache.parametrosActivos = new ParametroGeneralModelo().parametrosActivos();
                // opener is optional; when set, it receives the code text box and the message
                // label, and the code box gets focus so the user can start typing at once.
                if (opener != null)
                {
                    opener.activarControlesInicioSesion(txtCodigo, lblMensaje);
                    txtCodigo.Enabled = true;
                    txtCodigo.Select();
                }
                // Printers are looked up by this computer's machine name, so the same user gets
                // different printers on different workstations.
                UsuarioLoginCache.impresoras = new ConfiguracionImpresorasModelo().impresorasEquipo(Environment.MachineName);
                // Relies on sucursalActual having been filled by the login dialog; it is also read
                // a few lines below for the logo choice.
                UsuarioLoginCache.impresionSucursal = new ImpresionSucursalModelo().datosImpresionSucursal(UsuarioLoginCache.sucursalActual.idSucursal);
                UsuarioLoginCache.tipoEquipo = new ConfiguracionModelo().obtenerTipoEquipo();
                btnTallerUsoInterno.Image = Properties.Resources.logoCuchillaOficial;
                logoPrincipal.Image = Properties.Resources.logoCuchillaOficial;
                // Two specific branch ids get the alternate logo on both the internal-use button
                // and the main logo; every other branch keeps the default set just above.
                if (UsuarioLoginCache.sucursalActual.idSucursal == 100030 || UsuarioLoginCache.sucursalActual.idSucursal == 100050)
                {
                    btnTallerUsoInterno.Image = Properties.Resources.logoTriunfoOficial;
                    logoPrincipal.Image = Properties.Resources.logoTriunfoOficial;
                }

                if (!tabPrincipal.TabPages.ContainsKey("tabPageTablero") && UsuarioLoginCache.permisos.Contains("MNU_VENT_TABLERO"))
                {
                    tabPrincipal.TabPages.Add(new TabPage() { Name = "tabPageTablero", Text = "Tablero" });
                    abrirFormulario<frmTablero>();
                }
                if (!tabPrincipal.TabPages.ContainsKey("tabPageFrentes") && UsuarioLoginCache.permisos.Contains("VEN_PRI_ENVIOS"))
                {
                    tabPrincipal.TabPages.Add(new TabPage() { Name = "tabPageFrentes", Text = "Frentes" });
                    abrirFormulario<frmEnviosEnviadosRecibidos>();
                }
                if (!tabPrincipal.TabPages.ContainsKey("tabPagePagos") && UsuarioLoginCache.permisos.Contains("MNU_VENT_TABLE_PAGO"))
                {
                    tabPrincipal.TabPages.Add(new TabPage() { Name = "tabPagePagos", Text = "Pagos" });
                    abrirFormulario<frmTableroPagos>();
                }
                if (!tabPrincipal.TabPages.ContainsKey("tabPageRemisionesSucursal") && UsuarioLoginCache.permisos.Contains("MNU_VENT_PED_SUC"))
                {
                    tabPrincipal.TabPages.Add(new TabPage() { Name = "tabPageRemisionesSucursal", Text = "Remisiones Sucursal" });
                    this.abrirFormulario<frmRemisionesSucursal>();
                }
                if (!tabPrincipal.TabPages.ContainsKey("tabPageAndamios") && UsuarioLoginCache.permisos.Contains("MNU_VENT_TABLE_ANDAM"))
                {
                    tabPrincipal.TabPages.Add(new TabPage() { Name = "tabPageAndamios", Text = "Andamios" });
                    abrirFormulario<frmTableroAndamios>();
                }
                validarPermisosAccesoDirecto(true);
                // With no equipment type configured, the user is warned and the configuration form
                // is opened. Because tipoEquipo stays null, the next check fails and control goes
                // to the else branch.
                if (UsuarioLoginCache.tipoEquipo is null)
                {
                    Mensajes.alert("Favor de especificar el tipo de uso para éste equipo.", "Configuración de Equipos");
                    this.abrirFormulario<frmConfiguracionEquipo>(false, null, null, 0, false, "", TipoUsoInterno.Sin_Uso, TipoTraspaso.BatchToBatch);
                }

                // Equipment type id 1 opens the batch form. For any other type, or when none is
                // configured, the updates button is turned off unless the special condition below
                // holds.
                if (!(UsuarioLoginCache.tipoEquipo is null) && UsuarioLoginCache.tipoEquipo.tipoEquipo.idTipo == 1)
                {
                    this.abrirFormulario<frmBatch>(false, null, null, 0, false, "", TipoUsoInterno.Sin_Uso, TipoTraspaso.BatchToBatch);
                }

                else
                {
                    btnActualizaciones.Enabled = false;
                    // The updates button stays enabled only for one specific user name while
                    // logged in with the cache version equal to 0.0.0.
                    if (UsuarioLoginCache.logged && UsuarioLoginCache.VERSION_APP == "0.0.0" && UsuarioLoginCache.username == "RENVEVIK")
                    {
                        btnActualizaciones.Enabled = true;
                    }
                }

                // Fetches announcement and news notifications for the current moment; one is
                // picked at random below and shown in frmAnuncios.
                var mensajes = new NotificacionModelo().notificaciones(DateTime.Now, new List<TipoNotificacion>
                {
                    TipoNotificacion.Anuncio,
                    TipoNotificacion.Novedades
                });

                if (mensajes.Count() > 0)
                {
                    Random random = new Random();
                    // Random.Next(1, n) returns a number from 1 up to n - 1. With 3 messages, the
                    // result is 1 or 2; with a single message, min equals max and it returns 1.
                    // The number is matched against each message's consecutivo, and FirstOrDefault
                    // passes null when no message has that number.
                    int numeroMensaje = random.Next(1, mensajes.Count());
                    frmAnuncios frmAnuncios = new frmAnuncios();
                    frmAnuncios.inicializar(UsuarioLoginCache.username, mensajes.Where(x => x.consecutivo == numeroMensaje).FirstOrDefault(), this);
                }

                if (!tabPrincipal.TabPages.ContainsKey("tabPageGrafica") && UsuarioLoginCache.permisos.Contains("MNU_VENT_GRAFICA"))
                {
                    tabPrincipal.TabPages.Add(new TabPage() { Name = "tabPageGrafica", Text = "Dashboard" });
                    this.abrirFormulario<frmGraficaTablero>();
                }
                // The Extensions tab depends on an active parameter, not a user permission, so it
                // applies to every user once the parameter is active.
                if (!tabPrincipal.TabPages.ContainsKey("tabPageExtensiones") && UsuarioLoginCache.parametrosActivos.Contains(Parametros.VER_EXTENSIONES))
                {
                    tabPrincipal.TabPages.Add(new TabPage() { Name = "tabPageExtensiones", Text = "Extensiones" });
                    abrirFormulario<frmExtensiones>();
                }
                if (!tabPrincipal.TabPages.ContainsKey("tabPageGraficaTickets") && UsuarioLoginCache.permisos.Contains("MNU_VENT_GRAFICA_TIC"))
                {
                    tabPrincipal.TabPages.Add(new TabPage() { Name = "tabPageGraficaTickets", Text = "Dashboard Tickets" });
                    abrirFormulario<frmGraficaTickets>();
                }

                if (!tabPrincipal.TabPages.ContainsKey("tabPageTaller") && UsuarioLoginCache.permisos.Contains("VEN_PRI_TALLER"))
                {
                    tabPrincipal.TabPages.Add(new TabPage() { Name = "tabPageTaller", Text = "Taller" });
                    abrirFormulario<frmTableroTaller>();
                }

                //Formulario para obtener el tablero nuevo de los vencimientos de los pedidos
                if (!tabPrincipal.TabPages.ContainsKey("tabPageTableroNuevo") && (UsuarioLoginCache.permisos.Contains("MNU_VENT_VENCIDO_NOR") || UsuarioLoginCache.permisos.Contains("MNU_VENT_VENCIDO_LOG")))
                {
                    tabPrincipal.TabPages.Add(new TabPage() { Name = "tabPageTableroNuevo", Text = "Vencimiento Pedidos" });
                    this.abrirFormulario<frmTableroNuevo>();
                }
                //Formulario para realizar los traspasos entre sucursales
                if (!tabPrincipal.TabPages.ContainsKey("tabPageTraspasosSucursal") && UsuarioLoginCache.permisos.Contains("MNU_VENT_TRAS_SUC"))
                {
                    tabPrincipal.TabPages.Add(new TabPage() { Name = "tabPageTraspasosSucursal", Text = "Traspasos Sucursal" });
                    this.abrirFormulario<frmTraspasosSucursal>();
                }
                //Formulario para mostrar los productos que no se tienen por sistema pero se tienen fisicamente en sucursal
                if (!tabPrincipal.TabPages.ContainsKey("tabPageInventarioSucursales") && UsuarioLoginCache.permisos.Contains("MNU_VENT_INVE_SUC"))
                {
                    tabPrincipal.TabPages.Add(new TabPage() { Name = "tabPageInventarioSucursales", Text = "Inventario Sucursal" });
                    this.abrirFormulario<frmInventarioSucursal>();
                }
                //Formulario para mostrar los productos que no se tienen por sistema pero se tienen fisicamente en berel
                if (!tabPrincipal.TabPages.ContainsKey("tabPageInventarioBerel") && UsuarioLoginCache.permisos.Contains("MNU_VENT_INVE_BER"))
                {
                    tabPrincipal.TabPages.Add(new TabPage() { Name = "tabPageInventarioBerel", Text = "Inventario Berel" });
                    this.abrirFormulario<frmInventarioBerel>();
                }
                //Formulario para mostrar los productos que se han actualizado de precio
                if (!tabPrincipal.TabPages.ContainsKey("tabPagePrecioSucursal") && UsuarioLoginCache.permisos.Contains("MNU_VENT_PREC_SUC"))
                {
                    tabPrincipal.TabPages.Add(new TabPage() { Name = "tabPagePrecioSucursal", Text = "Precios Sucursal" });
                    this.abrirFormulario<frmPrecioSucursal>();
                }
                //Formulario para mostrar mis ingrsos ticket y remision
                if (!tabPrincipal.TabPages.ContainsKey("tabPageIngresos") && UsuarioLoginCache.permisos.Contains("MNU_VENT_INGRESOS"))
                {
                    tabPrincipal.TabPages.Add(new TabPage() { Name = "tabPageIngresos", Text = "Mis Ingresos" });
                    this.abrirFormulario<frmMisIngresos>();
                }

                //Componente Toast-Mensajes
                ToastManager.SetDefaultTargetForm(this);

                // The pending-work tab and the polling timer both depend on this one parameter.
                // Without it, no timer is created, and Stop and Start do nothing because
                // schedulerTimer is null.
                if(UsuarioLoginCache.parametrosActivos.Contains(Parametros.VER_TABLERO_NOTIFICACIONES))
                {
                    if (!tabPrincipal.TabPages.ContainsKey("tabTableroPendientes"))
                    {
                        tabPrincipal.TabPages.Add(new TabPage() { Name = "tabTableroPendientes", Text = "Pendientes" });
                        abrirFormulario<TableroPendientesForm>();
                    }

                    inicializarNotificacionScheduler();
                }

                if (!tabPrincipal.TabPages.ContainsKey("tabGraficaPedientesEntregados") && UsuarioLoginCache.permisos.Contains("MNU_VENT_ESTADISTICA"))
                {
                    tabPrincipal.TabPages.Add(new TabPage() { Name = "tabGraficaPedientesEntregados", Text = "Estadísticas" });
                    abrirFormulario<frmGraficaPendientesEntregados>();
                }

                if (!tabPrincipal.TabPages.ContainsKey("tabTableroAsignacion") && UsuarioLoginCache.permisos.Contains("MNU_VENT_ASIGNACION"))
                {
                    tabPrincipal.TabPages.Add(new TabPage() { Name = "tabTableroAsignacion", Text = "Asignaciones" });
                    abrirFormulario<frmTableroAsignacion>();
                }
            }
        }

        /// <summary>
        /// Creates a new Windows Forms timer for the scheduler on every call, subscribes the task
        /// handler, and starts it. The tick interval converts intervalMinutes to milliseconds; for
        /// example, 5 minutes gives 5 × 60 × 1000 = 300000 ms.
        /// </summary>
        private void inicializarNotificacionScheduler()
        {
            schedulerTimer = new System.Windows.Forms.Timer();
            schedulerTimer.Interval = intervalMinutes * 60 * 1000;
            schedulerTimer.Tick += new EventHandler(ExecuteScheduledTask);
            Start();
        }

        /// <summary>
        /// Starts the timer only when one exists and isRunning is false, so calling Start twice
        /// neither restarts the timer nor repeats the task. The task also runs at once, so results
        /// appear without waiting a full interval.
        /// </summary>
        public void Start()
        {
            if (schedulerTimer != null && !isRunning)
            {
                schedulerTimer.Start();
                isRunning = true;
                ExecuteScheduledTask(null, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Stops the timer and clears isRunning so a later Start can run again. It does nothing
        /// when no timer exists or it is already stopped.
        /// </summary>
        public void Stop()
        {
            if (schedulerTimer != null && isRunning)
            {
                schedulerTimer.Stop();
                isRunning = false;
            }
        }

        /// <summary>
        /// Static, so it sets the interval shared by every instance. The value is stored for the
        /// next timer and applied to the live one if it exists. Zero or negative minutes give an
        /// interval below 1, which a Windows Forms Timer rejects with an exception. Above 35791
        /// minutes, the int product overflows.
        /// </summary>
        public static void SetInterval(int minutes)
        {
            intervalMinutes = minutes;
            if (schedulerTimer != null)
            {
                schedulerTimer.Interval = minutes * 60 * 1000;
            }
        }

        /// <summary>
        /// Polls only when the pending tab is not the selected tab and the window is not minimized,
        /// so users already looking at the board, or away from the window, get no toasts.
        /// </summary>
        private void ExecuteScheduledTask(object sender, EventArgs e)
        {
            try
            {
                // With no tab selected, SelectedTab is null and the property access throws. The
                // catch below turns that, or any query failure, into an error toast instead of an
                // unhandled timer exception.
                if (tabPrincipal.SelectedTab.Name != "tabTableroPendientes" && WindowState != FormWindowState.Minimized)
                {
                    BuscarYMostrarNotificaciones();
                }
            }
            catch (Exception ex)
            {
                ToastManager.Show("Error en Scheduler", $"No se pudo buscar notificaciones: {ex.Message}",
                    ToastType.Error, parentForm: null, autoClose: true, name: "SCHEDULER_ERROR");
            }
        }

        /// <summary>
        /// Runs three pending-code counts for the current branch: REMISION, then TRANSFERENCIA,
        /// then TALLER. Each count shows a toast whose fixed name keeps the three toasts apart. For
        /// each category, the user's own user name is passed, or an empty one when the employee
        /// belongs to the matching area. Clicking any of the toasts selects the pending tab.
        /// </summary>
        private void BuscarYMostrarNotificaciones()
        {
            // The area list is fetched once per poll; the three Contains checks below reuse it.
            var areas = areaModelo.empleadoAreas(UsuarioLoginCache.idEmpleado, true, true).Select(x => x.descripcion);
            var usuario = UsuarioLoginCache.username;

            // Example: an employee in LOGISTICA area queries REMISION codes with an empty user
            // name, while an employee outside it queries with their own user name.
            if (areas.Contains("LOGISTICA"))
                usuario = "";
            var codigosEsperaRemision = accesoQrModelo.cuantosCodigosPendientes(usuario,  UsuarioLoginCache.sucursalActual.idSucursal, "REMISION");
            // icon is true when the count is 0, so a zero result still shows a toast but with a
            // different icon setting from a non-zero count.
            ToastManager.Show("📋 Pendientes por Atender",
                $"Tienes {codigosEsperaRemision} tareas pendientes. Haz clic para ver el tablero.",
                ToastType.Warning, parentForm: null, autoClose: true, name: "PENDIENTES", icon: codigosEsperaRemision == 0,
                sonido: false,
                (name, msg, type) =>
                {
                    //aqui se procesara el clic en la notificacion
                    OpenTableroPendientes();
                });
            // usuario is reset to the logged user before each category, so one area's blank user
            // name does not carry into the next query.
            usuario = UsuarioLoginCache.username;
            if (areas.Contains("TRANSFERENCIAS"))
                usuario = "";
            codigosEsperaRemision = accesoQrModelo.cuantosCodigosPendientes(usuario, UsuarioLoginCache.sucursalActual.idSucursal, "TRANSFERENCIA");
            ToastManager.Show("📋 Pendientes por Atender",
                $"Tienes {codigosEsperaRemision} tareas pendientes. Haz clic para ver el tablero.",
                ToastType.Label, parentForm: null, autoClose: true, name: "TRANSFERENCIAS", icon: codigosEsperaRemision == 0, sonido: false,
                (name, msg, type) =>
                {
                    OpenTableroPendientes();
                });

            usuario = UsuarioLoginCache.username;
            if (areas.Contains("TALLER"))
                usuario = "";
            codigosEsperaRemision = accesoQrModelo.cuantosCodigosPendientes(usuario, UsuarioLoginCache.sucursalActual.idSucursal, "TALLER");
            ToastManager.Show("📋 Pendientes por Atender",
                $"Tienes {codigosEsperaRemision} tareas pendientes. Haz clic para ver el tablero.",
                ToastType.Info, parentForm: null, autoClose: true, name: "TALLER", icon: codigosEsperaRemision == 0, sonido: false,
                (name, msg, type) =>
                {
                    OpenTableroPendientes();
                });
        }

        /// <summary>
        /// Switches to the pending-work tab by name. Nothing happens when the tab was never added,
        /// which is the case without the notification parameter.
        /// </summary>
        public void OpenTableroPendientes()
        {
            if (tabPrincipal.TabPages.ContainsKey("tabTableroPendientes"))
            {
                tabPrincipal.SelectedTab = tabPrincipal.TabPages["tabTableroPendientes"];
            }
        }

        /// <summary>
        /// Reacts only to the toast named PENDIENTES and shows a message box with that name; any
        /// other toast name is ignored.
        /// </summary>
        private void ProcesarClicRemision(string toastName)
        {
            if (toastName == "PENDIENTES")
            {
                MessageBox.Show("Clickeaste: " + toastName + "\nMensaje: Clic desde principal");
            }
        }

        /// <summary>
        /// Ends the session and returns the window to its logged-out state. The cache login flag is
        /// cleared first, so appVersion drops the branch from the title. Forms hosted in tabs are
        /// closed before the tabs are removed, and owned windows are closed and disposed. The
        /// scheduler is stopped last, so no poll runs after logout.
        /// </summary>
        private void cerrarSesion()
        {
            tabPrincipal.Visible = false;
            btnTallerUsoInterno.Visible = false;
            UsuarioLoginCache.logged = false;
            // An empty permission list passed to the same routine used at login turns off the
            // permission-bound sidebar controls.
            seguridadModelo.activarControles(panelBotones, new List<string>());
            Text = string.Format("{0} - [{1}]", Mensajes.BARRA_TITULO, Mensajes.SESION_NO_INICIADA) + appVersion(UsuarioLoginCache.VERSION_APP);
            btnIniciarSesion.Visible = true;
            btnCerrarSesion.Visible = false;
            btnMisPendientes.Visible = false;
            btnMisPendientes.Image = Properties.Resources.green24x24;
            btnActualizarPermisos.Visible = false;
            txtCodigo.Enabled = false;
            notificaciones = null;
            // Gives the optional opener a chance to clear the controls it filled at login.
            if (opener != null)
            {
                opener.limpiarControlesCerrarSesion();
            }
            pestaniaAbierta = PestaniaAbierta.Sin_pestania;
            // Each tab hosts a form as its first control. Only forms whose direct base type is
            // named Form are closed here; a form that derives through another class is left out by
            // this check. Closing before Clear lets each form run its closing logic.
            foreach (TabPage tabPage in tabPrincipal.TabPages)
            {
                if (tabPage.Controls.Count > 0 && tabPage.Controls[0].GetType().BaseType.Name.Equals("Form"))
                    ((Form)tabPage.Controls[0]).Close();
            }
            // Clearing the tabs also resets the state that iniciarSesion's ContainsKey checks rely
            // on, so the next login adds its tabs again.
            tabPrincipal.TabPages.Clear();
            txtCodigo.Visible = false;
            panelLabelAcceso.Visible = false;
            validarPermisosAccesoDirecto(false);
            iconSidebarPedidos.Enabled = false;
            timerNotificaciones.Enabled = false;
            pbWarning.Visible = false;
            pbSolicitudes.Visible = false;
            solicitudes = null;
            flpSolicitudesCancelaciones.Controls.Clear();
            // Owned windows, such as dialogs left open, are both closed and disposed so they do
            // not outlive the session.
            foreach (Form frm in OwnedForms)
            {
                frm.Close();
                frm.Dispose();
            }
            Stop();
        }

        /// <summary>
        /// Builds the title-bar suffix in the form " - [Version: v] - [branch] - [Administrador]".
        /// The branch part appears only while logged in and the administrator part only when the
        /// process runs elevated. v is the ClickOnce deployment version when network-deployed,
        /// otherwise the executing assembly's version.
        /// </summary>
        private string appVersion()
        {
            // sucursalActual is read only when logged is true, so after cerrarSesion the title
            // does not touch the branch data.
            string sucursal = UsuarioLoginCache.logged ? "- [" + UsuarioLoginCache.sucursalActual.descripcion + "]" : "";
            string versionDesarrollo = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            if (ApplicationDeployment.IsNetworkDeployed)
            {
                versionDesarrollo = ApplicationDeployment.CurrentDeployment.CurrentVersion.ToString();
            }
            string esAdmin = "";
            if(Utils.IsRunAsAdministrator())
            {
                esAdmin = " - [Administrador]";
            }
            return string.Format(" - [Version: {0}] {1}{2}", versionDesarrollo, sucursal, esAdmin);
        }
    }
}
