using Common.Cache;
using Common.Entities;
using Domain.Models;
using System;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmCambiarPassword : Form
    {
        public frmCambiarPassword()
        {
            InitializeComponent();
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            UsuarioModelo usuarioModelo = new UsuarioModelo();
            Usuario usuario = usuarioModelo.validarUsuario(UsuarioLoginCache.username, txtActual.Text);
            if (usuario == null)
            {
                Mensajes.alert("La contraseña actual no es correcta.", Text);
                return;
            }
            if (txtNueva.Text.Trim().Length == 0 || txtNueva.Text != txtConfirmar.Text)
            {
                Mensajes.alert("La nueva contraseña y su confirmación no coinciden.", Text);
                return;
            }

            usuario.password = txtNueva.Text;
            usuario.actualizarPassword = true;
            usuario.usuarioModificacion = UsuarioLoginCache.username;
            usuario.fechaModificacion = DateTime.Now;
            if (usuarioModelo.guardar(usuario) > 0)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
