/*
 * Runs UsuarioModelo and SeguridadModelo against the database. It covers saving users, password
 * storage and login checks, rejection of repeated usernames, and the rule that a password changes
 * only when actualizarPassword is set. It also covers permissions copied from a base user or
 * replaced by the default profile, and how activarControles enables buttons by their Tag. Each
 * test builds its own user through nuevo with a username from Datos.unico and works only with the
 * id or name it gets back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Common.Entities;
using Common.Utils;
using Common.ValueObjects;
using Domain.Models;
using Xunit;

namespace Tests.Catalogos
{
    public class UsuariosTests
    {
        /// <summary>
        /// Builds an active user linked to employee 1 with every audit field filled in. tipoPermiso
        /// and usuarioBase default to empty; the permission tests pass values for them.
        /// </summary>
        private static Usuario nuevo(string username, string password, string tipoPermiso = "", string usuarioBase = "") => new Usuario
        {
            username = username, password = password, estatus = EstatusEntidad.ACTIVO, empleado = new Empleado { idEmpleado = 1 },
            clavePersonal = "1234", tipoPermiso = tipoPermiso, usuarioBase = usuarioBase, usuarioCreacion = "TEST",
            fechaCreacion = DateTime.Now, usuarioModificacion = "TEST", fechaModificacion = DateTime.Now
        };

        [Fact]
        public void ElUsuarioGuardadoIniciaSesionSoloConSuContrasenia()
        {
            var modelo = new UsuarioModelo();
            string username = Datos.unico("U");
            long id = modelo.guardar(nuevo(username, "secreta"));

            Assert.True(id > 0);
            // The stored password must differ from the plain text, yet validarUsuario still
            // accepts the plain text for this username and returns null for a wrong one.
            Assert.NotEqual("secreta", modelo.usuarioPorId(id).password);
            Assert.Equal(id, modelo.validarUsuario(username, "secreta").idUsuario);
            Assert.Null(modelo.validarUsuario(username, "otra"));
        }

        [Fact]
        public void UnNombreDeUsuarioRepetidoDevuelveMenosDiez()
        {
            var modelo = new UsuarioModelo();
            string username = Datos.unico("U");
            modelo.guardar(nuevo(username, "uno"));

            Assert.Equal(-10, modelo.guardar(nuevo(username, "dos")));
        }

        [Fact]
        public void AlEditarLaContraseniaSoloCambiaConActualizarPassword()
        {
            var modelo = new UsuarioModelo();
            string username = Datos.unico("U");
            long id = modelo.guardar(nuevo(username, "primera"));

            Usuario usuario = modelo.usuarioPorId(id);
            // The stored value is cut to 15 characters and saved without actualizarPassword, and
            // the original password still logs in. This shows such a save leaves the stored
            // password as it was.
            usuario.password = usuario.password.Substring(0, 15);
            modelo.guardar(usuario);
            Assert.NotNull(modelo.validarUsuario(username, "primera"));

            usuario.password = "segunda";
            usuario.actualizarPassword = true;
            modelo.guardar(usuario);
            Assert.Null(modelo.validarUsuario(username, "primera"));
            Assert.NotNull(modelo.validarUsuario(username, "segunda"));
        }

        [Fact]
        public void ElPerfilUsuarioCopiaLosPermisosDelUsuarioBase()
        {
            var modelo = new UsuarioModelo();
            string username = Datos.unico("U");
            modelo.guardar(nuevo(username, "clave", Constantes.TIPO_PERMISO_USUARIO, "ADMIN"));

            List<string> permisos = new SeguridadModelo().obtenerPermisos(username);
            // A user created with ADMIN as its base must end up with exactly ADMIN's permission
            // list, in the same order, including the user catalogue permission.
            Assert.Equal(new SeguridadModelo().obtenerPermisos("ADMIN"), permisos);
            Assert.Contains("MNU_CATA_USUARIO", permisos);
        }

        [Fact]
        public void ElPerfilDefaultReemplazaLosPermisosPorLosDelPerfil()
        {
            var modelo = new UsuarioModelo();
            string username = Datos.unico("U");
            long id = modelo.guardar(nuevo(username, "clave", Constantes.TIPO_PERMISO_USUARIO, "ADMIN"));

            Usuario usuario = modelo.usuarioPorId(id);
            // Switching an existing user to the default profile replaces the copied ADMIN
            // permissions. The user catalogue entry disappears and the profile's remission
            // permission appears.
            usuario.tipoPermiso = Constantes.TIPO_PERMISO_DEFAULT;
            modelo.guardar(usuario);

            List<string> permisos = new SeguridadModelo().obtenerPermisos(username);
            Assert.Contains("VEN_REM_GEN_REM", permisos);
            Assert.DoesNotContain("MNU_CATA_USUARIO", permisos);
        }

        [Fact]
        public void ActivarControlesHabilitaSoloLosBotonesCuyoTagTieneElUsuario()
        {
            var panel = new Panel();
            var submenu = new FlowLayoutPanel();
            var permitido = new Button { Tag = "MNU_CATA_USUARIO", Enabled = false };
            var negado = new Button { Tag = "MNU_NOMINA" };
            var sinTag = new Button { Enabled = false };
            submenu.Controls.Add(permitido);
            // The allowed button sits inside a nested FlowLayoutPanel, so enabling it shows that
            // activarControles reaches controls in child containers. The untagged button and the
            // one with a tag outside the list stay disabled.
            panel.Controls.AddRange(new Control[] { submenu, negado, sinTag });

            new SeguridadModelo().activarControles(panel, new List<string> { "MNU_CATA_USUARIO" });

            Assert.True(permitido.Enabled);
            Assert.False(negado.Enabled);
            Assert.False(sinTag.Enabled);
        }
    }
}
