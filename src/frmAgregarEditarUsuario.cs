/*
 * Adds or edits a user account in a modal dialog. A caller runs inicializar, which fills the
 * combos, loads the stored user when the id is not 0, shows the form and then returns resultado,
 * which only a successful guardar sets to true. The usuario field is shared state: while it is
 * null the form is in create mode, and once a user has been loaded it is in edit mode, which
 * changes how validaciones checks the passwords and whether guardar builds a new Usuario.
 * txtFocused links the two password boxes to the eye icon that shows their text.
 */
using Common;
using Common.Cache;
using Common.Entities;
using Common.Objetos;
using Common.Utils;
using Domain;
using Domain.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Common.ValueObjects;

namespace Presentation.Formularios
{
    public partial class frmAgregarEditarUsuario : Form
    {
        /// <summary>
        /// Becomes true only after modelo.guardar returns a positive id. inicializar returns it
        /// once ShowDialog has closed.
        /// </summary>
        private bool resultado = false;
        private long idUsuario;
        /// <summary>
        /// Holds the loaded user in edit mode and stays null for a new user until guardar creates
        /// one.
        /// </summary>
        private Usuario usuario = null;
        /// <summary>
        /// The password box that has focus right now, so the eye icon knows which box to unmask. It
        /// is null when neither has focus.
        /// </summary>
        private TextBox txtFocused = null;

        public frmAgregarEditarUsuario()
        {
            InitializeComponent();
        }

        private void btnCerrar_Click_1(object sender, EventArgs e)
        {
            Close();
        }

        private void panelControlBox_MouseMove(object sender, MouseEventArgs e)
        {
            moverVentana();
        }

        private void lblBarraTitulo_MouseMove(object sender, MouseEventArgs e)
        {
            moverVentana();
        }

        /// <summary>
        /// ReleaseCapture followed by a WM_SYSCOMMAND of SC_MOVE plus HTCAPTION makes the system
        /// treat the mouse drag as a drag on the title bar, so the window moves with the pointer.
        /// </summary>
        private void moverVentana()
        {
            Utils.ReleaseCapture();
            Utils.SendMessage(this.Handle, Constantes.WM_SYSCOMMAND, Constantes.SC_MOVE + Constantes.HTCAPTION, 0);
        }

        public bool inicializar(long idUsuario, String nombreUsuario, IWin32Window owner)
        {
            // The combos must be bound before cargarInformacionUsuario sets
            // cboEmpleado.SelectedValue, or there would be no item to select.
            cargarCatalogos();
            this.idUsuario = idUsuario;
            // An id of 0 means a new user, so the title reads "Nuevo usuario". Any other id, for
            // example 42 with name "ana", gives "Editar usuario [ana]" and loads that record.
            if (this.idUsuario == 0)
            {
                this.Text = "Nuevo usuario";
            }
            else
            {
                this.Text = "Editar usuario [" + nombreUsuario + "]";
                cargarInformacionUsuario();
            }
            // Blocks until the form closes, so resultado reflects what happened inside the dialog.
            this.ShowDialog(owner);
            return resultado;
        }

        private void cargarInformacionUsuario()
        {
            UsuarioModelo modelo = new UsuarioModelo();
            usuario = modelo.usuarioPorId(this.idUsuario);
            if (usuario != null)
            {
                // The username cannot be changed when editing.
                this.txtUsuario.Enabled = false;
                this.txtUsuario.Text = usuario.username;
                // The boxes get the first 15 characters of the stored password, which matches
                // their MaxLength of 15. They are only cleared when chkActualizarPassword is
                // checked.
                this.txtPassword.Text = usuario.password.Substring(0, 15);
                this.txtConfirmarPassword.Text = usuario.password.Substring(0, 15);
                this.cboEmpleado.SelectedValue = usuario.empleado.idEmpleado;
                this.chkActivo.Checked = usuario.estatus == EstatusEntidad.ACTIVO;
                // Only an existing user can have the password-update option switched on.
                this.chkActualizarPassword.Enabled = true;
                this.txtClavePersonal.Text = usuario.clavePersonal;
            }
            else
            {
                Mensajes.alert("No se pudo Obtener la informacion del cliente. Favor de intentar nuevamente", "Clientes");
            }
        }

        private void cargarCatalogos()
        {
            cargarCombos();
        }

        private void cargarCombos()
        {
            // Información de empleados.
            EmpleadoModelo empleadoModelo = new EmpleadoModelo();
            this.cboEmpleado.ValueMember = "idEmpleado";
            this.cboEmpleado.DisplayMember = "empleado";
            // Bound with idEmpleado as the value, which validaciones and guardar read back through
            // SelectedValue.
            this.cboEmpleado.DataSource = empleadoModelo.catalogo(0);

            cboTipoPermiso.DataSource = Listas.permisosUsuario();
            // The base-user list starts disabled. cboTipoPermiso_TextChanged enables it only for
            // one permission type.
            cboUsuarioBase.DataSource = new UsuarioModelo().usuariosPorPuesto(new List<int> { 0 }, true);
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            if (validaciones() == false)
                return;
            // The wait cursor covers only the save itself. Nothing is saved when validation fails.
            Cursor.Current = Cursors.WaitCursor;
            guardar();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Collects every missing or invalid field into one message instead of stopping at the
        /// first, then returns false if any were found.
        /// </summary>
        private bool validaciones()
        {
            bool resultado = true;
            StringBuilder errores = new StringBuilder();
            if (this.txtUsuario.Text.Trim().Length == 0)
            {
                errores.Append(Constantes.MARCA_MENSAJE + "El nombre de usuario" + Constantes.SALTO_LINEA);
            }
            // A new user always needs matching passwords. An existing user is checked only when
            // the update box is ticked, so the prefilled text is otherwise ignored.
            if (this.usuario == null)
            {
                if (this.txtPassword.Text.Trim().Length == 0)
                {
                    errores.Append(Constantes.MARCA_MENSAJE + "La contraseña" + Constantes.SALTO_LINEA);
                }
                if (this.txtConfirmarPassword.Text.Trim() != this.txtPassword.Text.Trim())
                {
                    errores.Append(Constantes.MARCA_MENSAJE + "Las contraseñas deben de coincidir" + Constantes.SALTO_LINEA);
                }
            }
            else
            {
                if (this.chkActualizarPassword.Checked)
                {
                    if (this.txtPassword.Text.Trim().Length == 0)
                    {
                        errores.Append(Constantes.MARCA_MENSAJE + "La contraseña" + Constantes.SALTO_LINEA);
                    }
                    if (this.txtConfirmarPassword.Text.Trim() != this.txtPassword.Text.Trim())
                    {
                        errores.Append(Constantes.MARCA_MENSAJE + "Las contraseñas deben de coincidir" + Constantes.SALTO_LINEA);
                    }
                }
            }
            // An employee whose value equals Constantes.ID_CHOOSEN_INT counts as nothing chosen.
            if (cboEmpleado.SelectedValue.ToString().Equals(Constantes.ID_CHOOSEN_INT))
            {
                errores.Append(Constantes.MARCA_MENSAJE + "El Empleado" + Constantes.SALTO_LINEA);
            }

            if(txtClavePersonal.Text.Trim().Length == 0)
            {
                errores.Append(Constantes.MARCA_MENSAJE + "Una Clave personal para el usuario" + Constantes.SALTO_LINEA);
            }

            if (errores.ToString().Trim().Length > 0)
            {
                if (errores.ToString().Trim().Length > 0)
                {
                    errores.Insert(0, "***********Información del Usuario***********" + Constantes.SALTO_LINEA);
                    errores.Append(Constantes.SALTO_LINEA);
                }
                MessageBox.Show("Favor de especificar lo siguiente:\n\n" + errores.ToString(), "Registro de Usuarios");
                resultado = false;
                return resultado;
            }

            return resultado;
        }

        private void guardar()
        {
            UsuarioModelo modelo = new UsuarioModelo();
            if (this.usuario == null)
            {
                // Creation audit fields are set once, for a new user. The modification fields
                // below are set on every save.
                this.usuario = new Usuario();
                usuario.usuarioCreacion = UsuarioLoginCache.username;
                usuario.fechaCreacion = DateTime.Now;
            }
            usuario.estatus = this.chkActivo.Checked ? EstatusEntidad.ACTIVO : EstatusEntidad.INACTIVO;
            usuario.fechaModificacion = DateTime.Now;
            usuario.usuarioModificacion = UsuarioLoginCache.username;
            usuario.username = this.txtUsuario.Text.Trim();
            // The password box text is stored as shown. In edit mode without an update this is the
            // prefilled 15-character text, and actualizarPassword is sent along with it.
            usuario.password = this.txtPassword.Text;
            usuario.intentos = 0;
            // Only the employee id is filled in, taken from the bound combo value.
            usuario.empleado = new Empleado() { idEmpleado = long.Parse(this.cboEmpleado.SelectedValue.ToString()) };
            usuario.actualizarPassword = chkActualizarPassword.Checked;
            usuario.tipoPermiso = cboTipoPermiso.Text;
            usuario.usuarioBase = cboUsuarioBase.Text;

            usuario.clavePersonal = txtClavePersonal.Text.Trim();

            usuario.movimientoSucursal = movimientoSucursalInicializar(usuario.idUsuario, usuario.CODIGO_MODELO, "Usuario");
            // For these three permission types, a user who already has permissions is asked to
            // confirm. Answering No returns without saving, leaving resultado false and the form
            // open.
            if (cboTipoPermiso.Text.Equals(Constantes.TIPO_PERMISO_DEFAULT) || cboTipoPermiso.Text.Equals(Constantes.TIPO_PERMISO_USUARIO) || cboTipoPermiso.Text.Equals(Constantes.TIPO_PERMISO_ENCARGADO_BEREL))
            {
                var permisosExistentes = new SeguridadModelo().obtenerPermisos(usuario.username);
                if (permisosExistentes.Count() > 0)
                {
                    if(MessageBox.Show(Constantes.ERR_USUARIO_CON_PERMISOS, Text, MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        return;
                    }
                }
            }
            // A positive id means the save succeeded. It is then audited and the dialog closes
            // with resultado true.
            long idRegistrado = modelo.guardar(usuario);
            if (idRegistrado > 0)
            {
                new AuditoriaModelo().guardar(null, "Guardado o Modificación del usuario " + this.usuario.username + " - " + cboEmpleado.Text + " " + (chkActualizarPassword.Checked ? "- PASSWORD" : "") + ".", "");

                this.resultado = true;
                Close();
            }
            else
            {
                // Only -10 gets a message here. Other non-positive results leave the form open
                // with no notice.
                if (idRegistrado == -10) //Nombre de usuario ya existe
                {
                    MessageBox.Show(String.Format("El usuario [{0}] ya existe, favor de proporcionar uno distinto.", this.usuario.username), "Registro de Usuarios");
                }
            }
        }

        /// <summary>
        /// Builds the branch change record. When idEntidad is 0 or less the description reads
        /// "Registro de Usuario". When it is above 0, for example 42, the type becomes UPDATE and
        /// it reads "Modificación de Usuario".
        /// </summary>
        private MovimientoSucursal movimientoSucursalInicializar(long idEntidad, String codigoModelo, String descripcion)
        {
            MovimientoSucursal movimiento = new MovimientoSucursal();
            movimiento.modoMovimiento = ModoMovimiento.NORMAL;
            movimiento.fechaModificacion = DateTime.Now;
            movimiento.usuarioModificacion = UsuarioLoginCache.username;
            movimiento.usuarioCreacion = UsuarioLoginCache.username;
            movimiento.fechaCreacion = DateTime.Now;
            movimiento.descripcion = "Registro de " + descripcion;
            // codigoModelo must be a numeric string, or int.Parse throws.
            movimiento.codigoModelo = int.Parse(codigoModelo);
            movimiento.idEntidad = idEntidad;
            movimiento.idSucursalOrigen = UsuarioLoginCache.sucursalActual.idSucursal;
            if (idEntidad > 0)
            {
                movimiento.tipoMovimiento = TipoMovimiento.UPDATE;
                movimiento.descripcion = "Modificación de " + descripcion;
            }
            return movimiento;
        }

        private void frmAgregarEditarUsuario_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Escape closes the form whichever control has focus.
            if (e.KeyData == Keys.Escape)
            {
                this.Close();
            }
        }

        private void cboTipoPermiso_TextChanged(object sender, EventArgs e)
        {
            // Disabled by default and re-enabled only for the TIPO_PERMISO_USUARIO type, so
            // changing to any other type turns it off again.
            cboUsuarioBase.Enabled = false;
            if (cboTipoPermiso.Text.Equals(Constantes.TIPO_PERMISO_USUARIO)){
                cboUsuarioBase.Enabled = true;
            }
        }

        private void txtPassword_Enter(object sender, EventArgs e)
        {
            txtFocused = (TextBox)sender;
            // The eye icon is visible only while one of the password boxes has focus.
            imgViewPassword.Visible = true;
        }

        private void txtPassword_Leave(object sender, EventArgs e)
        {
            txtFocused = null;
            imgViewPassword.Visible = false;
        }

        private void imgViewPassword_MouseDown(object sender, MouseEventArgs e)
        {
            // A PasswordChar of 0 shows plain text while the mouse is held down. MouseUp puts the
            // '*' mask back.
            if (txtFocused != null)
            {
                txtFocused.PasswordChar = (char)0;
            }
        }

        private void imgViewPassword_MouseUp(object sender, MouseEventArgs e)
        {
            if (txtFocused != null)
            {
                txtFocused.PasswordChar = '*';
            }
        }

        private void chkActualizarPassword_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking the box clears both fields for a new password. Unticking it restores the
            // prefilled text, but only when a user has been loaded.
            if (chkActualizarPassword.Checked)
            {
                txtPassword.Text = "";
                txtConfirmarPassword.Text = "";
            }
            else
            {
                if(usuario != null)
                {
                    txtPassword.Text = usuario.password.Substring(0, 15);
                    txtConfirmarPassword.Text = usuario.password.Substring(0, 15);
                }
            }
        }
    }
}
