/*
 * Checks that frmPrincipal's side menu, quick-access labels and tabs follow a user's permissions.
 * The helpers create a user with sales permissions and a timer that answers the sign-in dialog the
 * main window raises. The tests pump messages until UsuarioLoginCache reports the sign-in, then
 * read private controls by reflection. Other tests call the menu handlers directly without signing
 * in, and measure each submenu against its heading. TicketsTests reuses usuarioVentas and
 * responderInicio.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Common.Cache;
using Common.Entities;
using Common.ValueObjects;
using Domain.Models;
using Npgsql;
using Presentation.Formularios;
using Xunit;

namespace Tests.Principal
{
    public class MenuPermisosTests
    {
        private const BindingFlags privado = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Reads a private instance field by name and casts it to T.
        /// </summary>
        private static T campo<T>(object objeto, string nombre) => (T)objeto.GetType().GetField(nombre, privado).GetValue(objeto);

        /// <summary>
        /// Asks for the overload with no parameters, so a name that has several overloads doesn't
        /// make GetMethod ambiguous.
        /// </summary>
        private static void ejecutar(object objeto, string metodo) => objeto.GetType().GetMethod(metodo, privado, null, Type.EmptyTypes, null).Invoke(objeto, null);

        // A new user holding MNU_VENT and MNU_VENT_PEDIDO, with password "clave".
        internal static string usuarioVentas(string prefijo)
        {
            string username = Catalogos.Datos.unico(prefijo);
            new UsuarioModelo().guardar(new Usuario
            {
                username = username, password = "clave", estatus = EstatusEntidad.ACTIVO, empleado = new Empleado { idEmpleado = 1 },
                usuarioCreacion = "TEST", fechaCreacion = DateTime.Now, usuarioModificacion = "TEST", fechaModificacion = DateTime.Now
            });
            using (var conexion = new NpgsqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["conexion"].ConnectionString))
            using (var comando = new NpgsqlCommand("insert into permisousuario (username, permiso) values (@u, 'MNU_VENT'), (@u, 'MNU_VENT_PEDIDO')", conexion))
            {
                conexion.Open();
                comando.Parameters.AddWithValue("u", username);
                comando.ExecuteNonQuery();
            }
            return username;
        }

        // Answers frmLogin as that user; every other modal dialog goes to responder, which closes it unless told otherwise.
        internal static Timer responderInicio(string username, Action<Form> responder = null)
        {
            // The timer checks every 200 ms and comes back unstarted, so the caller starts it just
            // before showing the window and stops it after the wait.
            var respuesta = new Timer { Interval = 200 };
            respuesta.Tick += (s, e) =>
            {
                // Only modal forms count. The list is copied first because accepting or closing a
                // dialog changes Application.OpenForms while it is walked.
                foreach (Form abierta in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    if (abierta is frmLogin login)
                    {
                        campo<TextBox>(login, "txtUsuario").Text = username;
                        campo<TextBox>(login, "txtPassword").Text = "clave";
                        // PerformClick goes through the button as a click would, so frmLogin's own
                        // accept handling runs.
                        campo<Button>(login, "btnAceptar").PerformClick();
                    }
                    else
                        (responder ?? (f => f.Close()))(abierta);
                }
            };
            return respuesta;
        }

        [Fact]
        public void AlIniciarSesionSoloSeActivanLosMenusYAccesosDeSusPermisos()
        {
            string username = usuarioVentas("M");
            // The sign-in dialog is answered as the user would; any other dialog the start opens is closed.
            Timer respuesta = responderInicio(username);
            // Forced to signed out, so the wait below can end only on this sign-in.
            UsuarioLoginCache.logged = false;
            using (var principal = new frmPrincipal())
            {
                // Showing the main window runs its Load and then its Shown, which checks for updates and
                // asks for the sign-in.
                respuesta.Start();
                principal.Show();
                DateTime limite = DateTime.Now.AddSeconds(30);
                // DoEvents lets the timer ticks and the window's Shown handling run during the
                // wait; after 30 seconds the loop gives up, and the assertion below fails instead
                // of hanging.
                while (!UsuarioLoginCache.logged && DateTime.Now < limite)
                    Application.DoEvents();
                respuesta.Stop();

                Assert.True(UsuarioLoginCache.logged);
                // The user holds only MNU_VENT and MNU_VENT_PEDIDO, so the sales and orders
                // buttons are enabled and the catalogs button is not; the orders label shows and
                // the customers label doesn't.
                Assert.True(campo<Button>(principal, "btnVentas").Enabled);
                Assert.True(campo<Button>(principal, "btnPedidos").Enabled);
                Assert.False(campo<Button>(principal, "btnCatalogos").Enabled);
                Assert.True(campo<Label>(principal, "lblPedidos").Visible);
                Assert.False(campo<Label>(principal, "lblClientes").Visible);
                Assert.IsType<frmTickets>(campo<TabControl>(principal, "tabPrincipal").TabPages["tabPageTickets"].Controls[0]);

                // cerrarSesion turns the permission-bound controls off again, while btnArchivo
                // stays available.
                ejecutar(principal, "cerrarSesion");
                Assert.False(UsuarioLoginCache.logged);
                Assert.False(campo<Button>(principal, "btnVentas").Enabled);
                Assert.True(campo<Button>(principal, "btnArchivo").Enabled);
                Assert.False(campo<Label>(principal, "lblPedidos").Visible);
            }
        }

        [Fact]
        public void UnaPantallaYaAbiertaDesdeElMenuNoSeAbreOtraVezEnSuPestanaNiSobreEllas()
        {
            // No sign-in happens here, so the cache gets a branch and an empty permission list
            // before the handlers run.
            UsuarioLoginCache.sucursalActual = new Sucursal { idSucursal = 1 };
            UsuarioLoginCache.permisos = new List<string>();
            using (var principal = new frmPrincipal())
            {
                // A tab with this name is added first, and the handler has to fill that tab rather
                // than open another.
                TabPage pestana = new TabPage { Name = "tabPageRemisionesSucursal" };
                campo<TabControl>(principal, "tabPrincipal").TabPages.Add(pestana);
                var panel = campo<Panel>(principal, "panelFormularios");
                // Each handler runs twice, and the second call has to find its screen already
                // open.
                foreach (string boton in new[] { "btnPedidosSucursal_Click", "btnPedidosSucursal_Click", "btnUbicaciones_Click", "btnUbicaciones_Click" })
                    principal.GetType().GetMethod(boton, privado).Invoke(principal, new object[] { null, EventArgs.Empty });

                Assert.Single(pestana.Controls.OfType<frmRemisionesSucursal>());
                Assert.Single(panel.Controls.OfType<frmUbicacion>());
            }
        }

        [Fact]
        public void CadaSubmenuDelMenuLateralCabeEnSuEncabezado()
        {
            using (var principal = new frmPrincipal())
            {
                // Every private field whose name starts with flpSubMenu, read from this form
                // instance.
                List<FlowLayoutPanel> submenus = typeof(frmPrincipal).GetFields(privado).Where(f => f.Name.StartsWith("flpSubMenu"))
                    .Select(f => (FlowLayoutPanel)f.GetValue(principal)).ToList();
                Assert.Equal(15, submenus.Count);
                // Each entry, placed in its heading's panel, lies within that panel: none is clipped off to the right.
                foreach (FlowLayoutPanel submenu in submenus)
                    foreach (Control opcion in submenu.Controls)
                    {
                        // The entry's bounds are moved into the heading's coordinates. A submenu
                        // at Left 10 holding an entry at Left 5 and 100 wide spans 15 to 115, and
                        // that must fit in the heading's client area.
                        var enEncabezado = new Rectangle(submenu.Left + opcion.Left, submenu.Top + opcion.Top, opcion.Width, opcion.Height);
                        Assert.True(submenu.Parent.ClientRectangle.Contains(enEncabezado), $"{submenu.Name}.{opcion.Name} {enEncabezado}");
                    }
            }
        }
    }
}
