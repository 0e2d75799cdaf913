using Common.Cache;
using Common.Entities;
using Domain.Models;
using System;
using System.Configuration;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmLogin : Form
    {
        private bool logged;

        public frmLogin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the sign-in dialog; true once a user signed in, with the session in UsuarioLoginCache.
        /// </summary>
        public bool login(IWin32Window owner)
        {
            ShowDialog(owner);
            return logged;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            if (txtUsuario.Text.Trim().Length == 0 || txtPassword.Text.Length == 0)
            {
                lblMensaje.Text = "Capture el usuario y la contraseña.";
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            Usuario usuario = new UsuarioModelo().validarUsuario(txtUsuario.Text.Trim(), txtPassword.Text);
            Cursor.Current = Cursors.Default;

            if (usuario == null)
            {
                lblMensaje.Text = "Usuario o contraseña incorrectos.";
                txtPassword.Clear();
                txtPassword.Select();
                return;
            }

            Empleado empleado = usuario.empleado != null && usuario.empleado.idEmpleado > 0 ? new EmpleadoModelo().empleadoPorId(usuario.empleado.idEmpleado) : null;

            UsuarioLoginCache.username = usuario.username;
            UsuarioLoginCache.nombreUsuario = empleado?.persona != null ? $"{empleado.persona.nombre} {empleado.persona.apellidoPaterno}".Trim() : usuario.username;
            UsuarioLoginCache.idEmpleado = usuario.empleado != null ? usuario.empleado.idEmpleado : 0;
            UsuarioLoginCache.sistema = "PV";
            UsuarioLoginCache.permisos = new SeguridadModelo().obtenerPermisos(usuario.username);
            UsuarioLoginCache.sucursalActual = new SucursalModelo().sucursalPorId(long.Parse(frmCambiarSucursal.configuracion().AppSettings.Settings["idSucursal"].Value));
            UsuarioLoginCache.logged = true;
            logged = true;

            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
