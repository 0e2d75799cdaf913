using Common.Entities;
using Common.Objetos;
using Domain.Models;
using System;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Asks for the user and password of someone who holds the permission (and, when asked for, the reason and the
    /// user who requests the action) before an action such as a cancellation goes on.
    /// </summary>
    public partial class frmConfirmarAccion : Form
    {
        public string motivo = "";
        private CancelacionDTO cancelacionDTO = new CancelacionDTO { autorizado = false };
        private string permiso;
        private bool requiereComentarios;
        private bool requiereUsuarioSolicita;

        public frmConfirmarAccion()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Never null: autorizado is false when the user closes the window or nobody authorised.
        /// </summary>
        public CancelacionDTO confirmarAccion(string permiso, bool requiereComentarios, IWin32Window owner, bool requiereUsuarioSolicita = false, bool esCancelacionRemision = false)
        {
            this.permiso = permiso;
            this.requiereComentarios = requiereComentarios;
            this.requiereUsuarioSolicita = requiereUsuarioSolicita;
            txtMotivo.Text = motivo;
            lblMotivo.Visible = txtMotivo.Visible = requiereComentarios;
            lblUsuarioSolicita.Visible = txtUsuarioSolicita.Visible = requiereUsuarioSolicita;
            if (esCancelacionRemision)
            {
                Text = "Autorización de cancelación";
            }
            AcceptButton = btnAutorizar;
            CancelButton = btnCancelar;
            ShowDialog(owner);
            return cancelacionDTO;
        }

        private void btnAutorizar_Click(object sender, EventArgs e)
        {
            string error = validar();
            if (error != null)
            {
                lblMensaje.Text = error;
                return;
            }
            cancelacionDTO.autorizado = true;
            cancelacionDTO.usuario = txtUsuario.Text.Trim();
            cancelacionDTO.motivo = txtMotivo.Text.Trim() + (requiereUsuarioSolicita ? $" [SOLICITA: {txtUsuarioSolicita.Text.Trim()}]" : "");
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The reason (when required) and the requester come first, then the user must sign in and hold the
        /// permission; null when everything is right.
        /// </summary>
        private string validar()
        {
            if (requiereComentarios && txtMotivo.Text.Trim().Length == 0)
            {
                return "Favor de especificar el motivo.";
            }
            if (requiereUsuarioSolicita && txtUsuarioSolicita.Text.Trim().Length == 0)
            {
                return "Favor de especificar el usuario que solicita.";
            }
            Usuario usuario = new UsuarioModelo().validarUsuario(txtUsuario.Text.Trim(), txtPassword.Text);
            if (usuario == null)
            {
                return "Usuario o contraseña incorrectos.";
            }
            if (!new SeguridadModelo().obtenerPermisos(usuario.username).Contains(permiso))
            {
                return "El usuario no tiene permiso para autorizar.";
            }
            return null;
        }
    }
}
