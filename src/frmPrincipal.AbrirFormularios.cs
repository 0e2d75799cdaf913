/*
 * Sets up the main window and opens every other window of the application. procesosIniciales loads
 * the menu data, sets the title, embeds the clock form and applies control security at startup.
 * WndProc, OnSizeChanged and OnPaint work together to give the window a bottom-right resize grip.
 * Of the two abrirFormulario overloads, the one without arguments embeds each form type once, in a
 * tab page or in panelFormularios. The other opens separate owned windows or modal dialogs. Both
 * configure the new form according to its Name, and store opener fields that let this window call
 * into the child later.
 */
using Common.Cache;
using Common.Catalogs;
using Common.Contracts;
using Common.Loggers;
using Common.EliminarInformacionInicial;
using Common.Models;
using Common.Resources;
using Common.Utils.Globales;
using Common.Utils;
using Common.ValueObjects;
using Common.Views;
using Domain.Models;
using Presentation.catalogos;
using Presentation.configuraciones;
using Presentation.content;
using Presentation.pedidos;
using Presentation.procesos;
using Presentation.catalogos_sat;
using Newtonsoft.Json;
using Presentation.content.Historial;
using Presentation.ShowConfirms;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static Common.Resources.Constantes;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;
using static Common.Cache.UsuarioLogin;
using Presentation.Clasess.Forms;
using CrystalDecisions.CrystalReports.ViewerObjectModel;
using Common.ShowConfirms;
using Presentation.content.Pedidos;
using Common.Static;
using static Common.Utils.DatosLocalesUtils;

namespace Presentation.Formularios
{
    public partial class frmPrincipal : Form, IOpenerPrincipal, IOpenerRegresoProducto, IOpenerConversion, IOpenerPrincipalRemision, IOpenerTablero
    {
        /// <summary>
        /// Built once by joining the updates base URL with the updates folder constant from Utils.
        /// </summary>
        private static string updatePath = $"{Utils.URL_ACTUALIZACIONES}{Utils.CARPETA_ACTUALIZACION}";
        private static string packageId = "Presentation";
        private static bool isRunning = false;
        private static int intervalMinutes = 5;

        /// <summary>
        /// The menu dictionary is loaded before ocultarMostrarMenu runs, and the always-active menu
        /// list is loaded before controls are enabled, so each step sees the cache it reads.
        /// </summary>
        private void procesosIniciales()
        {
            UsuarioLoginCache.dictionaryMenu = Menus.getListaMenu();
            ocultarMostrarMenu();

            // No user is logged in yet, so the title shows the session-not-started text followed
            // by the formatted application version.
            this.Text = $"{Mensajes.BARRA_TITULO} - [{Mensajes.SESION_NO_INICIADA}]" + appVersion(UsuarioLoginCache.VERSION_APP);

            // Passing false means the clock form is only created; with true, the same call would
            // close an instance already in the panel.
            abrirFormularioPropiedades<frmHoraFecha>(panelFechaHora, false);

            ocultarTodosSubmenus();

            UsuarioLoginCache.listaMenuSiempreActivos = Menus.getListaMenuSiempreActivos();

            // An empty list is passed, so activarControles receives no permitted menu keys for
            // panelBotones at this point.
            seguridadModelo.activarControles(panelBotones, new List<string>());
        }

        /// <summary>
        /// Hit-testing is intercepted so the painted grip square acts as a resize corner.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case WM_NCHITTEST:
                    // The base handler runs first so the default hit result is computed, and it is
                    // only overridden when the cursor is over the grip.
                    base.WndProc(ref m);
                    // LParam packs screen coordinates, with x in the low 16 bits and y in the high
                    // 16 bits; for example 0x00C80064 gives x=100 and y=200, which are then
                    // converted to client coordinates.
                    Point pt = PointToClient(new Point(m.LParam.ToInt32() & 0xFFFF, m.LParam.ToInt32() >> 16));
                    if (sizeGripRectangle.Contains(pt))
                        m.Result = new IntPtr(HTBOTTOMRIGHT);
                    break;
                default:
                    base.WndProc(ref m);
                    break;
            }
        }

        /// <summary>
        /// Moves the grip square so that it stays in the bottom-right corner after every resize.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            Region r = new Region(new Rectangle(0, 0, this.ClientRectangle.Width, this.ClientRectangle.Height));
            // The grip is a tolerance-by-tolerance square in the corner; with a client area of
            // 800x600 and a tolerance of 15 it would be (785, 585, 15, 15).
            sizeGripRectangle = new Rectangle(this.ClientRectangle.Width - tolerance, this.ClientRectangle.Height - tolerance, tolerance, tolerance);
            r.Exclude(sizeGripRectangle);
            // Forces a repaint, so OnPaint draws the grip at its new position and the old spot is
            // cleared.
            this.Invalidate();
        }

        /// <summary>
        /// Paints the grip background in the bottom panel's color first, lets the base class paint,
        /// and then draws the grip glyph on top.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            SolidBrush blueBrush = new SolidBrush(panelInferior.BackColor);
            e.Graphics.FillRectangle(blueBrush, sizeGripRectangle);
            base.OnPaint(e);
            ControlPaint.DrawSizeGrip(e.Graphics, Color.Transparent, sizeGripRectangle);
        }

        /// <summary>
        /// Toggles an embedded form of type MyForm inside the given panel. An existing instance is
        /// removed and closed whatever cerrar is. Otherwise a new instance is created and filled
        /// into the panel, unless cerrar is true, in which case nothing happens.
        /// </summary>
        private void abrirFormularioPropiedades<MyForm>(Panel panel, bool cerrar) where MyForm : Form, new()
        {
            Form formularioOpen = panel.Controls.OfType<MyForm>().FirstOrDefault();

            if (formularioOpen == null)
            {
                if (!cerrar)
                {
                    formularioOpen = new MyForm();
                    // TopLevel must be false before a Form can be added as a child control of a
                    // panel.
                    formularioOpen.TopLevel = false;
                    formularioOpen.Dock = DockStyle.Fill;
                    panel.Controls.Add(formularioOpen);
                    formularioOpen.Show();
                }
            }
            else
            {
                panel.Controls.Remove(formularioOpen);
                formularioOpen.Close();
            }
        }

        /// <summary>
        /// Attached by abrirFormulario to the FormClosed event of each embedded form it creates; it
        /// checks Application.OpenForms by form name.
        /// </summary>
        private void cerrarFormulario(object sender, FormClosedEventArgs e)
        {
            if (Application.OpenForms["frmPedidos"] == null)
            {
            }

            if (Application.OpenForms["frmProductos"] == null)
            {
            }

            if (Application.OpenForms["frmClientes"] == null)
            {
            }
        }

        /// <summary>
        /// Opens a form embedded inside the main window, and keeps at most one instance per form
        /// type across panelFormularios and all tab pages.
        /// </summary>
        private void abrirFormulario<MyForm>() where MyForm : Form, new()
        {
            // The search covers panelFormularios and every tab page's controls, so a form already
            // hosted anywhere is reused rather than created again.
            Form formularioOpen = panelFormularios.Controls.OfType<MyForm>().Concat(tabPrincipal.TabPages.Cast<System.Windows.Forms.TabPage>().SelectMany(t => t.Controls.OfType<MyForm>())).FirstOrDefault();

            if (formularioOpen == null)
            {
                formularioOpen = new MyForm();
                formularioOpen.TopLevel = false;
                formularioOpen.Dock = DockStyle.Fill;

                // Placement depends on the form's Name: each listed name goes to its own tab page,
                // and some also store the form in an opener field for later calls from this
                // window.
                if (formularioOpen.Name.Equals("frmTickets"))
                {
                    // frmTickets gets this window as its principal and conversion opener, and the
                    // general opener field keeps a reference to the tickets form.
                    opener = formularioOpen as IOpener;
                    (formularioOpen as frmTickets).iOpenerPrincipal = this;
                    (formularioOpen as frmTickets).iOpenerCoversion = this;
                    tabPrincipal.TabPages["tabPageTickets"].Controls.Add(formularioOpen);
                }

                if (formularioOpen.Name.Equals("frmTablero"))
                {
                    tabPrincipal.TabPages["tabPageTablero"].Controls.Add(formularioOpen);
                }

                if (formularioOpen.Name.Equals("frmEnviosEnviadosRecibidos"))
                {
                    openerActualizacionFrentes = formularioOpen as IOpenerActualizaciones;
                    tabPrincipal.TabPages["tabPageFrentes"].Controls.Add(formularioOpen);
                }

                if (formularioOpen.Name.Equals("frmTableroPagos"))
                {
                    tabPrincipal.TabPages["tabPagePagos"].Controls.Add(formularioOpen);
                }

                if (formularioOpen.Name.Equals("frmRemisionesSucursal"))
                {
                    openerActualizacionRemisiones = formularioOpen as IOpenerActualizaciones;
                    tabPrincipal.TabPages["tabPageRemisionesSucursal"].Controls.Add(formularioOpen);
                }

                if (formularioOpen.Name.Equals("frmTableroAndamios"))
                {
                    tabPrincipal.TabPages["tabPageAndamios"].Controls.Add(formularioOpen);
                }

                if (formularioOpen.Name.Equals("frmGraficaTablero"))
                {
                    openerActualizacionDashboard = formularioOpen as IOpenerActualizaciones;
                    tabPrincipal.TabPages["tabPageGrafica"].Controls.Add(formularioOpen);
                }

                if (formularioOpen.Name.Equals("frmGraficaWeb"))
                {
                    tabPrincipal.TabPages["tabPageGraficaWeb"].Controls.Add(formularioOpen);
                }

                if (formularioOpen.Name.Equals("frmExtensiones"))
                {
                    openerActualizacionExtensiones = formularioOpen as IOpenerExtensiones;
                    tabPrincipal.TabPages["tabPageExtensiones"].Controls.Add(formularioOpen);
                }

                if (formularioOpen.Name.Equals("frmTableroTaller"))
                {
                    // openerActualizacionExtensiones is also assigned for frmExtensiones, so it
                    // holds whichever of the two forms was created most recently.
                    openerActualizacionExtensiones = formularioOpen as IOpenerExtensiones;
                    tabPrincipal.TabPages["tabPageTaller"].Controls.Add(formularioOpen);
                }

                if (formularioOpen.Name.Equals("frmGraficaTickets"))
                {
                    tabPrincipal.TabPages["tabPageGraficaTickets"].Controls.Add(formularioOpen);
                }

                if (formularioOpen.Name.Equals("frmTableroNuevo"))
                {
                    // Several forms below assign openerActualizacionPedidosQuemados, so after
                    // several of them have opened, it refers to the last one created.
                    openerActualizacionPedidosQuemados = formularioOpen as IOpenerActualizaciones;
                    tabPrincipal.TabPages["tabPageTableroNuevo"].Controls.Add(formularioOpen);
                }

                if (formularioOpen.Name.Equals("frmTraspasosSucursal"))
                {
                    openerActualizacionPedidosQuemados = formularioOpen as IOpenerActualizaciones;
                    tabPrincipal.TabPages["tabPageTraspasosSucursal"].Controls.Add(formularioOpen);
                }

                if (formularioOpen.Name.Equals("frmInventarioSucursal"))
                {
                    // ControlBox is turned off for the forms hosted in inventory, price, income
                    // and board tabs, so the tab hosts the window without its system buttons.
                    formularioOpen.ControlBox = false;
                    openerActualizacionPedidosQuemados = formularioOpen as IOpenerActualizaciones;
                    tabPrincipal.TabPages["tabPageInventarioSucursales"].Controls.Add(formularioOpen);
                }
                if (formularioOpen.Name.Equals("frmInventarioBerel"))
                {
                    formularioOpen.ControlBox = false;
                    openerActualizacionPedidosQuemados = formularioOpen as IOpenerActualizaciones;
                    tabPrincipal.TabPages["tabPageInventarioBerel"].Controls.Add(formularioOpen);
                }

                if (formularioOpen.Name.Equals("frmPrecioSucursal"))
                {
                    formularioOpen.ControlBox = false;
                    openerActualizacionPedidosQuemados = formularioOpen as IOpenerActualizaciones;
                    tabPrincipal.TabPages["tabPagePrecioSucursal"].Controls.Add(formularioOpen);
                }

                if (formularioOpen.Name.Equals("frmMisIngresos"))
                {
                    formularioOpen.ControlBox = false;
                    openerActualizacionPedidosQuemados = formularioOpen as IOpenerActualizaciones;
                    tabPrincipal.TabPages["tabPageIngresos"].Controls.Add(formularioOpen);
                }

                if (formularioOpen.Name.Equals("TableroPendientesForm"))
                {
                    formularioOpen.ControlBox = false;
                    formularioOpen.FormBorderStyle = FormBorderStyle.FixedSingle;
                    (formularioOpen as Presentation.tableros.TableroPendientesForm).iOpenerTablero = this;
                    openerActualizacionPedidosQuemados = formularioOpen as IOpenerActualizaciones;
                    tabPrincipal.TabPages["tabTableroPendientes"].Controls.Add(formularioOpen);
                }

                if (formularioOpen.Name.Equals("frmGraficaPendientesEntregados"))
                {
                    formularioOpen.ControlBox = false;
                    formularioOpen.FormBorderStyle = FormBorderStyle.None;
                    tabPrincipal.TabPages["tabGraficaPedientesEntregados"].Controls.Add(formularioOpen);
                }

                if (formularioOpen.Name.Equals("frmTableroAsignacion"))
                {
                    formularioOpen.ControlBox = false;
                    formularioOpen.FormBorderStyle = FormBorderStyle.None;
                    tabPrincipal.TabPages["tabTableroAsignacion"].Controls.Add(formularioOpen);
                }

                // A form with no tab page of its own opens over the tabs, in panelFormularios,
                // where the lookup above finds it again.
                if (formularioOpen.Parent == null)
                    panelFormularios.Controls.Add(formularioOpen);

                formularioOpen.Show();
                formularioOpen.BringToFront();
                // The close handler is attached only when a new instance is created, so each form
                // gets exactly one subscription.
                formularioOpen.FormClosed += new FormClosedEventHandler(cerrarFormulario);
            }
            else
            {
                // An instance that already exists is only raised within its container; it is not
                // recreated or reconfigured.
                formularioOpen.BringToFront();
            }
        }

        /// <summary>
        /// Opens a form as a separate window owned by this one, or as a modal dialog. The optional
        /// arguments only matter for the form names that read them.
        /// </summary>
        private void abrirFormulario<MyForm>(bool permiteRegreso, List<ProductoVenta> listaProductos = null, CatalogoTipoRemision catalogoTipoRemision = null, TipoOrden tipoOrden = TipoOrden.OrdenServicio, bool pestaniaPedidos = false, string nombreTabRemisiones = "", TipoUsoInterno tipoUsoInterno = TipoUsoInterno.OficinaLocal, TipoTraspaso tipoTraspaso = TipoTraspaso.TraspasoEnviado) where MyForm : Form, new()
        {
            // Only owned forms are searched; forms shown with Show(this) further down become
            // owned, which is how a second call finds them again.
            Form formularioOpen = OwnedForms.OfType<MyForm>().FirstOrDefault();

            // frmRemision opened with pestaniaPedidos always gets a fresh instance, so each
            // remission tab can host its own copy.
            if (formularioOpen == null || (formularioOpen.Name.Equals("frmRemision") & pestaniaPedidos))
            {
                formularioOpen = new MyForm();
                formularioOpen.WindowState = FormWindowState.Normal;

                // frmProductos shows its return button and quantity fields only when
                // permiteRegreso is true, and reports back through IOpenerRegresoProducto.
                if (formularioOpen.Name.Equals("frmProductos"))
                {
                    (formularioOpen as frmProductos).btnRegresar.Visible = permiteRegreso;
                    (formularioOpen as frmProductos).lblCantidad.Visible = permiteRegreso;
                    (formularioOpen as frmProductos).txtCantidad.Visible = permiteRegreso;

                    (formularioOpen as frmProductos).iOpenerRegresoProducto = this;
                }

                // A remission is marked as coming from a transformation only when both the product
                // list and the remission type are supplied.
                if (formularioOpen.Name.Equals("frmRemision") && listaProductos != null && catalogoTipoRemision != null)//Congregar transformar
                {
                    (formularioOpen as frmRemision).listaProductos = listaProductos;
                    (formularioOpen as frmRemision).catalogoTipoRemision = catalogoTipoRemision;
                    (formularioOpen as frmRemision).vieneTransformado = true;
                }

                if (formularioOpen.Name.Equals("frmCatalogoDatosFiscales"))
                {
                    (formularioOpen as frmCatalogoDatosFiscales).permiteRegreso = permiteRegreso;
                }

                if (formularioOpen.Name.Equals("frmFacturacionContpaqi"))
                {
                    (formularioOpen as frmFacturacionContpaqi).esLibre = true;
                }

                if (formularioOpen.Name.Equals("TableroPendientesForm"))
                {
                    (formularioOpen as Presentation.tableros.TableroPendientesForm).iOpenerTablero = this;
                    formularioOpen.WindowState = FormWindowState.Maximized;
                }

                if (formularioOpen.Name.Equals("frmGraficaDesempenio"))
                {
                    formularioOpen.WindowState = FormWindowState.Maximized;
                }

                if (formularioOpen.Name.Equals("frmGraficaLogistica"))
                {
                    formularioOpen.WindowState = FormWindowState.Maximized;
                }

                if (formularioOpen.Name.Equals("frmClientes"))
                {
                    (formularioOpen as frmClientes).mostrarColumnaPedidos = true;
                }

                // When products and a remission type are given, the order type is derived from the
                // remission type: Traspaso_recibido gives OrdenServicio, and Traspaso_enviado
                // gives Taller. Any other type keeps the caller's tipoOrden, which defaults to
                // OrdenServicio.
                if (formularioOpen.Name.Equals("frmOrden"))
                {
                    if (listaProductos != null && catalogoTipoRemision != null)
                    {
                        if (catalogoTipoRemision.idTipo == (int)TipoRemisiones.Traspaso_recibido)
                            tipoOrden = TipoOrden.OrdenServicio;
                        if (catalogoTipoRemision.idTipo == (int)TipoRemisiones.Traspaso_enviado)
                            tipoOrden = TipoOrden.Taller;
                        (formularioOpen as frmOrden).listaProductos = listaProductos;
                    }

                    (formularioOpen as frmOrden).tipoOrden = tipoOrden;
                }
                // The transfer type is always set, but the product list is passed only when the
                // remission type is also given.
                if (formularioOpen.Name.Equals("frmTraspaso"))
                {
                    (formularioOpen as frmTraspaso).tipo = tipoTraspaso;

                    if (listaProductos != null && catalogoTipoRemision != null)
                    {
                        (formularioOpen as frmTraspaso).listaProductos = listaProductos;
                    }
                }

                if (formularioOpen.Name.Equals("frmMercanciaUsoInterno"))
                {
                    (formularioOpen as frmMercanciaUsoInterno).tipo = tipoUsoInterno;
                }

                // These two forms are modal. The early return keeps them from being shown again
                // below. A successful branch change reloads the logo and restarts the session.
                if (formularioOpen.Name.Equals("frmConfiguracionEquipo") || formularioOpen.Name.Equals("frmCambiarSucursal"))
                {
                    DialogResult result = formularioOpen.ShowDialog(this);
                    if (result == DialogResult.OK && formularioOpen.Name.Equals("frmCambiarSucursal"))
                    {
                        cambiarLogoInicial();
                        iniciarSesion();
                    }
                    return;
                }

                // Embedded remission: nombreTabRemisiones must name an existing tab page, because
                // its caption is read and the form is added to it. The tab name is also stored in
                // Tag, and that tab is selected.
                if (formularioOpen.Name.Equals("frmRemision") & pestaniaPedidos)
                {
                    formularioOpen.TopLevel = false;
                    formularioOpen.FormBorderStyle = FormBorderStyle.None;
                    formularioOpen.Dock = DockStyle.Fill;

                    (formularioOpen as frmRemision).iOpenerPrincipalRemision = this;
                    (formularioOpen as frmRemision).verBotonCerrar = true;
                    (formularioOpen as frmRemision).textTabPage = tabPrincipal.TabPages[nombreTabRemisiones].Text;
                    (formularioOpen as frmRemision).Tag = nombreTabRemisiones;

                    tabPrincipal.TabPages[nombreTabRemisiones].Controls.Add(formularioOpen);

                    formularioOpen.Show();
                    formularioOpen.BringToFront();
                    tabPrincipal.SelectedTab = tabPrincipal.TabPages[nombreTabRemisiones];
                }
                else
                {
                    // The password change is modal. After a successful change the user is asked
                    // whether to close the session now; Yes calls cerrrarSesionActiva.
                    if (formularioOpen.Name.Equals("frmCambiarPassword"))
                    {
                        DialogResult result = formularioOpen.ShowDialog(this);

                        if (result == DialogResult.OK && formularioOpen.Name.Equals("frmCambiarPassword"))
                        {
                            if (MessageBox.Show("El password se ha cambiado correctamente\n¿Desea cerrar sesión en este momento?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                            {
                                cerrrarSesionActiva();
                            }
                        }
                    }
                    else
                    {
                        // Only frmReporteMetas and frmEstructuraSelloSucursal open maximized;
                        // every other form opens in the normal state.
                        formularioOpen.WindowState = Utils.inList(formularioOpen.Name, new string[] { "frmReporteMetas", "frmEstructuraSelloSucursal" }) ? FormWindowState.Maximized : FormWindowState.Normal;
                        formularioOpen.Show(this);
                    }
                }
            }
            else
            {
                // An owned form that already exists is shown again and centered on the primary
                // screen's working area; for a 1920x1040 area and an 800x600 form, it lands at
                // (560, 220).
                formularioOpen.WindowState = formularioOpen.Name.Equals("TableroPendientesForm") ? FormWindowState.Maximized : FormWindowState.Normal;
                formularioOpen.Show();
                formularioOpen.BringToFront();
                formularioOpen.Location = new Point(
                    (Screen.PrimaryScreen.WorkingArea.Width - formularioOpen.Width) / 2,
                    (Screen.PrimaryScreen.WorkingArea.Height - formularioOpen.Height) / 2
                );
            }
        }

        /// <summary>
        /// Callback from IOpenerTablero, through which the board form reports whether it is open;
        /// it only stores the flag in this window's tableroAbierto field.
        /// </summary>
        public void tableroAbiertoCerrado(bool tableroAbierto)
        {
            this.tableroAbierto = tableroAbierto;
        }
    }
}
