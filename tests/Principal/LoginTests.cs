/*
 * Drives frmLogin through reflection as a person would: it types into the private text boxes and
 * runs the accept handler. It then checks what a failed and a successful sign-in leave in the
 * static UsuarioLoginCache. The user who signs in is created for the test with password "clave".
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Common.Cache;
using Common.Entities;
using Common.ValueObjects;
using Domain.Models;
using Presentation.Formularios;
using Xunit;

namespace Tests.Principal
{
    public class LoginTests
    {
        /// <summary>
        /// Reads a private instance field of the form by name, such as a designer control; a wrong
        /// name makes GetField return null and the call throw.
        /// </summary>
        private static T control<T>(Form form, string nombre) =>
            (T)form.GetType().GetField(nombre, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        /// <summary>Types the user and password into frmLogin and runs what its accept button runs.</summary>
        private static bool aceptar(string username, string password)
        {
            using (var login = new frmLogin())
            {
                control<TextBox>(login, "txtUsuario").Text = username;
                control<TextBox>(login, "txtPassword").Text = password;
                // The handler is called directly with a null sender, so it runs without the button
                // being clicked.
                login.GetType().GetMethod("btnAceptar_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(login, new object[] { null, EventArgs.Empty });
                // The form's private logged flag is the result, read before the form is disposed.
                return (bool)login.GetType().GetField("logged", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(login);
            }
        }

        [Fact]
        public void LaContraseniaCorrectaLlenaLaSesionYLaIncorrectaNo()
        {
            string username = Catalogos.Datos.unico("L");
            new UsuarioModelo().guardar(new Usuario
            {
                username = username, password = "clave", estatus = EstatusEntidad.ACTIVO, empleado = new Empleado { idEmpleado = 1 },
                usuarioCreacion = "TEST", fechaCreacion = DateTime.Now, usuarioModificacion = "TEST", fechaModificacion = DateTime.Now
            });
            // The cache is preset to signed out under a placeholder name, so the failed attempt
            // can be seen leaving it untouched.
            UsuarioLoginCache.logged = false;
            UsuarioLoginCache.username = "NADIE";

            Assert.False(aceptar(username, "otra"));
            Assert.False(UsuarioLoginCache.logged);
            Assert.Equal("NADIE", UsuarioLoginCache.username);

            // The lowercased name still signs in, and the cache then holds the name as it was
            // stored, not as it was typed.
            Assert.True(aceptar(username.ToLower(), "clave"));
            Assert.True(UsuarioLoginCache.logged);
            Assert.Equal(username, UsuarioLoginCache.username);
            Assert.Equal("PV", UsuarioLoginCache.sistema);
            Assert.Equal(1, UsuarioLoginCache.idEmpleado);
            Assert.Equal(1, UsuarioLoginCache.sucursalActual.idSucursal);
            Assert.Equal(new SeguridadModelo().obtenerPermisos(username), UsuarioLoginCache.permisos);
            // The cache is static and outlives the test, so the sign-in is undone for the tests
            // that follow.
            UsuarioLoginCache.logged = false;
        }
    }
}
