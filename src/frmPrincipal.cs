/*
 * Runs the main window's menus, its open tabs, the polling for notifications, and the checks
 * before the window closes. Menu header buttons open a panel with mostrarSubmenu, and the entry
 * buttons open a child form through abrirFormulario and hide the panel with ocultarSubmenu. A
 * timer calls procesarNotificaciones, which runs buscarNotificaciones on a background thread
 * through delegate BeginInvoke. The flag buscandoProcesandoNotificaciones keeps a tick from
 * starting a search while another is running. Dialogs found by that search are opened back on the
 * UI thread with Invoke, and the tab that is open is asked to refresh through its opener.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using Common.Cache;
using System.Data.SqlClient;
using Common.Contracts;
using System.Security.Principal;
using System.Security;
using Common.Catalogs;
using Common.Views;
using Common.ValueObjects;
using Domain.Models;
using Common.Objetos;
using static System.Net.Mime.MediaTypeNames;
using Application = System.Windows.Forms.Application;
using Presentation.Properties;
using System.Security.Policy;

namespace Presentation.Formularios
{
    public partial class frmPrincipal : Form, IOpenerPrincipal, IOpenerRegresoProducto, IOpenerConversion, IOpenerPrincipalRemision, IOpenerTablero
    {
        #region Botones submenú INVENTARIO
        private void btnRetiros_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmRetiro>();
            ocultarSubmenu();
        }

        private void btnUbicaciones_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmUbicacion>();
            ocultarSubmenu();
        }

        private void btnVentaAtipica_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmVentaAtipica>();
            ocultarSubmenu();
        }

        private void btnUsoInterno_Click(object sender, EventArgs e)
        {
            // Unlike the other entries, this call passes a full argument list: false, two nulls,
            // the default TipoOrden, false, an empty string and the default TipoUsoInterno.
            abrirFormulario<frmMercanciaUsoInterno>(false, null, null, default(TipoOrden), false, "", default(TipoUsoInterno));
            ocultarSubmenu();
        }

        private void btnAreas_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmAreas>();
            ocultarSubmenu();
        }

        private void btnRequisicion_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmRequisicion>();
            ocultarSubmenu();
        }

        private void btnMaterialDaniado_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmMaterialDañado>();
            ocultarSubmenu();
        }

        private void btnReporteMaterialDaniado_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmReporteMaterialDaniado>();
            ocultarSubmenu();
        }

        private void btnSaldoFavor_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmReporteSaldoFavor>();
            ocultarSubmenu();
        }
        #endregion Botones submenú INVENTARIO

        #region Botones submenú ARCHIVO

        private void btnTablero_Click(object sender, EventArgs e)
        {
            // The dashboard tab is created only once. If the key already exists, the click only
            // hides the submenu and does not switch to that tab.
            if (!tabPrincipal.TabPages.ContainsKey("tabPageTablero"))
            {
                // The tab has to exist before abrirFormulario runs so that the form can be placed
                // in it. It is selected by key afterwards.
                tabPrincipal.TabPages.Add("tabPageTablero", "Tablero");//Crea la pestaña del tablero
                abrirFormulario<frmTablero>();
                tabPrincipal.SelectedTab = tabPrincipal.TabPages["tabPageTablero"]; //Selecciona la pestaña del tablero
            }
            ocultarSubmenu();
        }

        private void btnArchivo_Click(object sender, EventArgs e)
        {
            mostrarSubmenu(flpSubMenuArchivo);
        }

        private void btnReporteVales_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmReporteVales>();
            ocultarSubmenu();
        }

        private void btnPromociones_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmReportePromociones>();
            ocultarSubmenu();
        }

        private void btnReporteInicidencias_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmReporteIncidencias>();
            ocultarSubmenu();
        }

        private void btnReporteCreditos_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmReporteCreditos>();
            ocultarSubmenu();
        }

        private void btnVales_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmVales>();
            ocultarSubmenu();
        }

        private void btnReporteVentaAtipica_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmReporteVentaAtipica>();
            ocultarSubmenu();
        }

        private void btnReporteTraspasos_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmReporteTraspasos>();
            ocultarSubmenu();
        }

        private void btnCatPromociones_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmPromociones>();
            ocultarSubmenu();
        }

        private void btnConfigurarEquipo_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
            abrirFormulario<frmConfiguracionEquipo>();
        }

        private void btnReporteRetiros_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmReporteRetiros>();
            ocultarSubmenu();
        }

        private void btnReporteCobros_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmReporteCobros>();
            ocultarSubmenu();
        }

        #endregion Botones submenú ARCHIVO



        #region Botones submenú FACTURAS
        private void btnMenuFacturas_Click(object sender, EventArgs e)
        {
            mostrarSubmenu(flpSubMenuFacturas);
        }

        private void btnFacturas_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
            abrirFormulario<frmListadoFacturasContpaqi>();
        }

        /// <summary>
        /// Shown fires after the window is first displayed, so UpdateApp runs after startup and
        /// does not hold up loading. The handler is async void because it has the event-handler
        /// signature.
        /// </summary>
        private async void frmPrincipal_Shown(object sender, EventArgs e)
        {
            await UpdateApp();
        }

        private void btnFacturasConfiguracion_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
            // This configuration form needs an elevated process. If the process is not elevated,
            // the executable is started again with elevation and this instance exits, and the user
            // has to click the entry again in the new instance.
            if (!Common.Utils.Utils.IsRunAsAdministrator())
            {
                MessageBox.Show("Ésta acción requiere permisos de Administrador.", this.Text);
                ProcessStartInfo processInfo = new ProcessStartInfo();
                // The "runas" verb only works through shell execute, which shows the elevation
                // prompt for the same executable path.
                processInfo.UseShellExecute = true;
                processInfo.WorkingDirectory = Environment.CurrentDirectory;
                processInfo.FileName = Application.ExecutablePath;
                processInfo.Verb = "runas";
                try
                {
                    Process process = Process.Start(processInfo);
                    // Setting this flag before Application.Exit tells frmPrincipal_FormClosing to
                    // close without asking for confirmation.
                    UsuarioLoginCache.actualizandoAplicacion = true;
                    Application.Exit();
                }
                catch
                {
                    // Process.Start throws if the elevated start fails or the prompt is declined.
                    // This instance then shows the message again and stays open.
                    MessageBox.Show("Ésta acción requiere permisos de Administrador.", this.Text);
                }
            }
            else
            {
                abrirFormulario<frmConfiguracionFacturasContpaq>();
            }
        }

        private void btnEnviarParaCobro_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmEnviarCobro>();
            ocultarSubmenu();
        }
        #endregion Botones submenú FACTURAS

        #region Botones submenú ADMINISTRACIÓN
        private void btnPedidosSucursal_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmRemisionesSucursal>();
            ocultarSubmenu();
        }

        private void btnConfigurarRetiros_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
            abrirFormulario<frmConfigurarRetiros>();
        }

        private void btnMenuAdministracion_Click(object sender, EventArgs e)
        {
            mostrarSubmenu(flpSubMenuAdministracion);
        }
        #endregion Botones submenú ADMINISTRACIÓN

        #region Botones submenú ADMINISTRACIÓN Personal
        private void btnAdministracionPersonal_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
            abrirFormulario<frmAdquisicionEmpleado>();
        }
        #endregion Botones submenú ADMINISTRACIÓN Personal

        #region Botones submenú ADMINISTRACIÓN Camiones
        /// <summary>
        /// This entry only hides the submenu and opens no form.
        /// </summary>
        private void btnAdministracionCamiones_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
        }
        #endregion Botones submenú ADMINISTRACIÓN Camiones

        #region Botones submenú ADMINISTRACIÓN factura
        private void btnProgramarFactura_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
            abrirFormulario<frmProgramacionFacturaCliente>();
        }
        #endregion Botones submenú ADMINISTRACIÓN factura

        #region Botones submenú TALLER

        private void btnMenuTaller_Click(object sender, EventArgs e)
        {
            mostrarSubmenu(flpSubMenuTaller);
        }

        private void btnTallerCamiones_Click(object sender, EventArgs e)
        {
            // Opens frmCamion with false as the first argument and the pestaniaPedidos argument
            // set to true.
            abrirFormulario<frmCamion>(false, pestaniaPedidos: true);
            ocultarSubmenu();
        }

        #endregion Botones submenú TALLER

        #region Botones submenú REPORTES
        private void btnReporteAdquisicion_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
            abrirFormulario<frmReporteAdquisicion>();
        }

        private void btnReporteUsoInterno_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
            abrirFormulario<frmReporteUsoInterno>();
        }

        private void btnReporteClienteProducto_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
            abrirFormulario<frmReportePedidosClienteProducto>();
        }
        #endregion Botones submenú REPORTES

        private void button1_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
            // Opens the audit form from a button with the designer's default name.
            abrirFormulario<frmAuditoria>();
        }

        private void timerNotificaciones_Tick(object sender, EventArgs e)
        {
            // A tick is skipped while an earlier search is still running, so searches never
            // overlap. A search that takes longer than the timer interval just loses those ticks.
            if (!buscandoProcesandoNotificaciones)
                procesarNotificaciones();
        }

        private void procesarNotificaciones()
        {
            // The flag is set before the asynchronous call starts, so a tick that arrives while it
            // is starting sees the search as busy.
            buscandoProcesandoNotificaciones = true;
            // The warning picture stays hidden until buscarNotificaciones finds at least one
            // notification.
            pbWarning.Visible = false;
            dRemisiones.llamadaBuscarRemisiones = new Common.Delegados.DRemisiones.LlamadaBuscarRemisiones(buscarNotificaciones);
            // BeginInvoke runs buscarNotificaciones on a thread-pool thread. The callback clears
            // the flag only after the whole search has finished, including any modal dialog it
            // opened and waited on.
            dRemisiones.asyncrona = dRemisiones.llamadaBuscarRemisiones.BeginInvoke((res) =>
            {
                buscandoProcesandoNotificaciones = false;
            }, null);
        }

        /// <summary>
        /// Runs on a background thread. It changes controls only through
        /// dRemisiones.modificarControles or by marshalling to the UI with Invoke.
        /// </summary>
        private void buscarNotificaciones()
        {
            // The two permission checks decide whether the report includes the red-flagged entries
            // for remisiones and for traspasos. The result is kept in notificaciones for
            // pbWarning_Click to use.
            notificaciones = reporteModelo.reporteNotificaciones(flojoRojo: UsuarioLoginCache.permisos.Contains("VEN_REM_F_ROJO"), flojoRojoTraspasos: UsuarioLoginCache.permisos.Contains("VEN_TRAS_F_ROJO"));
            if (notificaciones.Count() > 0)
            {
                // opcion 1 acts on pbWarning, which procesarNotificaciones hid. When the list is
                // empty this block is skipped, so the picture stays hidden.
                dRemisiones.modificarControles(opcion: 1, picAlerta: pbWarning, btnMisPendientes: null, imagen: null, panelProgreso: null, visible: false, lblFiltrosProgreso: null, filtrosAplicados: "", listBtnFiltros: null);

                // The icon on btnMisPendientes turns red if any notification of tipo 0 or 1 was
                // created by the logged-in user, and green otherwise. Example: two tipo 2
                // notifications, or a tipo 0 notification from another user, give green.
                if (notificaciones.Where(x => (x.tipo == 0 || x.tipo == 1) && x.usuarioCreacion == UsuarioLoginCache.username).Count() > 0)
                {
                    dRemisiones.modificarControles(opcion: 3, picAlerta: pbWarning, btnMisPendientes: btnMisPendientes, imagen: Resources.red_anime24x24, panelProgreso: null, visible: false, lblFiltrosProgreso: null, filtrosAplicados: "", listBtnFiltros: null);
                }
                else
                {
                    dRemisiones.modificarControles(opcion: 3, picAlerta: pbWarning, btnMisPendientes: btnMisPendientes, imagen: Resources.green24x24, panelProgreso: null, visible: false, lblFiltrosProgreso: null, filtrosAplicados: "", listBtnFiltros: null);
                }
            }
            bool mostrarPedidosVencidos = true;
            // Only the tab recorded as open gets refreshed, and any other value of pestaniaAbierta
            // refreshes nothing. Three cases share the pedidos quemados opener.
            switch (pestaniaAbierta)
            {
                case PestaniaAbierta.Frentes:
                    openerActualizacionFrentes.ejecutarActualizacion();
                    break;
                case PestaniaAbierta.Remisiones:
                    openerActualizacionRemisiones.ejecutarActualizacion();
                    break;
                case PestaniaAbierta.Dashboard:
                    openerActualizacionDashboard.ejecutarActualizacion();
                    break;
                case PestaniaAbierta.DashboardCompacto:
                    openerActualizacionExtensiones.ejecutarActualizacion();
                    break;
                case PestaniaAbierta.PedidosVencidos:
                    openerActualizacionPedidosQuemados.ejecutarActualizacion();
                    // When the expired-orders tab is already open, the same expiry dialog is not
                    // opened on top of it.
                    mostrarPedidosVencidos = false;
                    break;
                case PestaniaAbierta.PedidosQuemados:
                    openerActualizacionPedidosQuemados.ejecutarActualizacion();
                    break;
                case PestaniaAbierta.PedidosQuemadosSucursal:
                    openerActualizacionPedidosQuemados.ejecutarActualizacion();
                    break;
            }

            // The expiry dialog opens only with the permission, when that tab is not open, and
            // when the dialog is not already showing.
            if (UsuarioLoginCache.permisos.Contains("MNU_VENT_VENCIDO_LOG") && mostrarPedidosVencidos && !pedidosVencidosAbiertos)
            {
                cargarListadoVigenciaPedidos();
            }

            if (UsuarioLoginCache.permisos.Contains("MNU_VENT_FOLIOS") && !listaFoliosRojosAbierta)
            {
                cargarFoliosNoCapturados();
            }
            // Runs on every pass, whatever permissions the user has and whatever tab is open.
            buscarSolicitudesCancelacion();
        }

        private void cargarFoliosNoCapturados()
        {
            IEnumerable<NotificacionDTO> foliosRojos = reporteModelo.reporteNotificacionesFoliosRojos(UsuarioLoginCache.username);
            // If the report is null or empty, nothing opens.
            if (foliosRojos != null && foliosRojos.Count() > 0)
            {
                // When this runs from the background search, Invoke moves the call to the UI
                // thread and waits until it returns.
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        abrirModalFoliosRojos(foliosRojos);
                    }));
                }
                else
                {
                    abrirModalFoliosRojos(foliosRojos);
                }
            }
        }

        private void abrirModalFoliosRojos(IEnumerable<NotificacionDTO> folios)
        {
            frmNotificaciones frmNotificaciones = new frmNotificaciones();//Abrir la ventana de notificaciones
            // The flag is true only while inicilizar runs, and that is the only time the check in
            // procesarNotificaciones can see it set.
            listaFoliosRojosAbierta = true;
            // Passing true as the third argument marks this as the folios rojos list.
            // abrirNotificaciones passes false there.
            frmNotificaciones.inicilizar(folios.ToList(), false, true, this);
            listaFoliosRojosAbierta = false;
        }

        private void cargarListadoVigenciaPedidos()
        {
            // The list is only tested for being empty. It is not handed to the dialog, so
            // frmTableroNuevo gets its own data.
            List<CatalogoPedidosQuemados> pedidosQuemados = reporteModelo.reportePedidosQuemados(DateTime.Now);
            if (pedidosQuemados != null && pedidosQuemados.Count() > 0)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        abrirModalPedidosVigentes();
                    }));
                }
                else
                {
                    abrirModalPedidosVigentes();
                }
            }
        }

        private void abrirModalPedidosVigentes()
        {
            // The dialog has a fixed border and no minimize or maximize box, so it keeps its
            // 1400×650 size.
            frmTableroNuevo frmTableroNuevo = new frmTableroNuevo()
            {
                ControlBox = true,
                FormBorderStyle = FormBorderStyle.FixedSingle,
                MaximizeBox = false,
                MinimizeBox = false,
                Size = new Size(1400, 650)
            };
            pedidosVencidosAbiertos = true;
            // ShowDialog blocks until the dialog closes. Because it is reached through Invoke, the
            // background search waits as well, and buscandoProcesandoNotificaciones stays true so
            // timer ticks skip.
            frmTableroNuevo.ShowDialog(this);
            pedidosVencidosAbiertos = false;
        }

        private void pbWarning_Click(object sender, EventArgs e)
        {
            // The flag is set before the window opens so that a tick during abrirNotificaciones
            // does not start a search. procesarNotificaciones then starts a new search without
            // checking the flag.
            buscandoProcesandoNotificaciones = true;
            pbWarning.Visible = false;
            abrirNotificaciones(false);
            procesarNotificaciones();
        }

        private void abrirNotificaciones(bool misPendientes)
        {
            frmNotificaciones frmNotificaciones = new frmNotificaciones();//Abrir la ventana de notificaciones
            // Shows the list from the last completed search, not fresh data. This relies on
            // notificaciones having been set by an earlier search.
            frmNotificaciones.inicilizar(notificaciones.ToList(), misPendientes, false, this);
        }

        #region Botones submenú VENTAS
        private void btnDespago_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
            abrirFormulario<frmDespago>();
        }

        private void btnCambiarFlujo_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
            abrirFormulario<frmRegresarFlujo>();
        }

        private void btnAgregarColonia_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
            abrirFormulario<frmColoniaContpaqi>();
        }
        #endregion Botones submenú VENTAS

        public void cerrarPestania(string nombrePestania)
        {
            // If no tab has this key, nothing changes.
            if (tabPrincipal.TabPages.ContainsKey(nombrePestania))
            {
                tabPrincipal.TabPages.RemoveByKey(nombrePestania);
                List<int> pestaniasAbiertas = new List<int>();
                foreach (TabPage tabPage in tabPrincipal.TabPages)
                {
                    // The parameter is reused to hold each remaining tab's name, since the name
                    // that was removed is no longer needed.
                    nombrePestania = tabPage.Name;
                    if (nombrePestania.Contains("tabPagePedidos_"))
                    {
                        // The number after the first underscore must parse as an integer, or
                        // int.Parse throws. For example, "tabPagePedidos_12" gives 12.
                        pestaniasAbiertas.Add(int.Parse(nombrePestania.Split('_')[1]));
                    }
                }
                if (pestaniasAbiertas.Count() > 0)
                {
                    // The last order tab in tab order gets selected. Example: with
                    // tabPagePedidos_3 and then tabPagePedidos_7 remaining, tabPagePedidos_7 is
                    // selected. If no order tab remains, the TabControl keeps its own choice.
                    tabPrincipal.SelectedTab = tabPrincipal.TabPages[string.Format("tabPagePedidos_{0}", pestaniasAbiertas.Last())];
                }
            }
        }

        public void setTabName(string nombrePestania, AccionesRemision accionesRemision, string texto)
        {
            if (tabPrincipal.TabPages.ContainsKey(nombrePestania))
            {
                // A folios rojos listing tab shows the text exactly as given, with no prefix.
                if (accionesRemision == AccionesRemision.listadoFolioRojo)
                {
                    tabPrincipal.TabPages[nombrePestania].Text = texto;
                }
                else
                {
                    TabPage tabPageResult = tabPrincipal.TabPages[nombrePestania];
                    // AltaRemision and ModificacionRemision get the prefix "REM ", and every other
                    // action gets "COT ". Example: ModificacionRemision with "1234" gives "REM
                    // 1234".
                    tabPageResult.Text = (accionesRemision == AccionesRemision.AltaRemision || accionesRemision == AccionesRemision.ModificacionRemision ? "REM " : "COT ") + texto;
                }
            }
        }

        #region Botones submenú REPORTES
        private void btnReporteFolioRojo_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
            abrirFormulario<frmReporteFolioRojo>();
        }
        #endregion Botones submenú REPORTES

        private void frmPrincipal_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The user is not asked when Application.Exit was called or when the update flag is
            // set. This covers the elevated restarts and updates.
            if (e.CloseReason != CloseReason.ApplicationExitCall && !UsuarioLoginCache.actualizandoAplicacion)
            {
                if (!validarCierre("Aplicación"))
                {
                    // Cancelling keeps the window and the application open.
                    e.Cancel = true;
                }
            }
        }

        private bool validarCierre(string objetoCerrar)
        {
            // Closing is allowed without a prompt when no user is logged in.
            if (UsuarioLoginCache.logged == false)
            {
                return true;
            }
            else
            {
                string texto = "";
                // One open order tab is enough to add the warning, so the loop stops at the first
                // match.
                foreach (TabPage tabPage in tabPrincipal.TabPages)
                {
                    string nombrePestania = tabPage.Name;
                    if (nombrePestania.Contains("tabPagePedidos_"))
                    {
                        texto = "Existen pestañas de pedido abiertas. ";
                        break;
                    }
                }
                // Button2 (No) is the default, so pressing Enter keeps the window open.
                // objetoCerrar is used in both the question and the caption.
                if (MessageBox.Show(texto + $"¿Confirma que desea cerrar la {objetoCerrar}?", $"Validación de cierre de {objetoCerrar}", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {

                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        private void btnValidarConfiguracionContpaqi_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
            // Uses the same elevation check as btnFacturasConfiguracion_Click. The validation form
            // opens only when the process is already elevated. Otherwise the executable starts
            // again with "runas" and this instance exits.
            if (!Common.Utils.Utils.IsRunAsAdministrator())
            {
                MessageBox.Show("Ésta acción requiere permisos de Administrador.", this.Text);
                ProcessStartInfo processInfo = new ProcessStartInfo();
                processInfo.UseShellExecute = true;
                processInfo.WorkingDirectory = Environment.CurrentDirectory;
                processInfo.FileName = Application.ExecutablePath;
                processInfo.Verb = "runas";
                try
                {
                    Process process = Process.Start(processInfo);
                    // Skips the closing confirmation for the Application.Exit call that follows.
                    UsuarioLoginCache.actualizandoAplicacion = true;
                    Application.Exit();
                }
                catch
                {
                    MessageBox.Show("Ésta acción requiere permisos de Administrador.", this.Text);
                }
            }
            else
            {
                abrirFormulario<frmValidarContpaq>();
            }
        }
    }
}
