/*
 * Shows a modal dialog that creates or edits one address belonging to a person and reports whether
 * a save succeeded. Callers use inicializar, which stores the ids, fills the Estado list, loads
 * the existing address when the id is positive, then blocks in ShowDialog and returns resultado.
 * The Estado, Municipio and Colonia lists cascade through their SelectedIndexChanged handlers, so
 * each selection reloads the list below it. Saving validates the inputs, builds a new Domicilio
 * from the controls plus a branch-movement record, and persists it through DomicilioModelo. The
 * domicilioTmp field keeps the loaded address so that its esPrincipal flag is carried into the
 * save.
 */
using Common.Cache;
using Common.Catalogs;
using Common.Entities;
using Common.ValueObjects;
using Common.Utils;
using Domain.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Text;

namespace Presentation.Formularios
{
    public partial class frmAgregarEditarDomicilio : Form
    {
        /// <summary>
        /// Zero or less means a new address; guardar replaces it with the id returned by the save.
        /// </summary>
        private long idDomicilio;
        private long idPersona;
        /// <summary>
        /// Becomes true only after a save returns a positive id, and inicializar returns it once
        /// the dialog closes.
        /// </summary>
        private bool resultado;
        /// <summary>
        /// Holds the address read by cargarDomicilio; guardar only reads esPrincipal from it.
        /// </summary>
        private Domicilio domicilioTmp;

        public frmAgregarEditarDomicilio()
        {
            InitializeComponent();
            resultado = false;
            // Starts as an empty Domicilio so a new address still has a default esPrincipal for
            // guardar to copy.
            domicilioTmp = new Domicilio();

            agregarTips();

        }

        private void agregarTips()
        {
            ToolTip t = new ToolTip();
            t.SetToolTip(btnSeleccionarColonia, "Seleccionar colonia");
        }

        private void moverVentana()
        {
            Utils.ReleaseCapture();
            Utils.SendMessage(Handle, 0x112, 0xF012, 0);
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            if (validaciones())
            {
                Cursor.Current = Cursors.WaitCursor;
                guardar();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Checks every rule and collects each problem into one list, so the user sees all missing
        /// fields in a single message box instead of one at a time.
        /// </summary>
        private bool validaciones()
        {
            bool continuar = true;
            StringBuilder sb = new StringBuilder();

            if (txtCalle.Text.Trim().Length == 0)
                sb.Append("==>La Calle de entrega\n");
            if (txtNumero.Text.Trim().Length == 0)
                sb.Append("==>El numero de la direccion de entrega\n");
            if (txtEntrecalles.Text.Trim().Length == 0)
                sb.Append("==>Las entrecalles\n");
            if (txtReferencias.Text.Trim().Length == 0)
                sb.Append("==>Las referencias\n");
            // A selected value of "-1" counts as no choice for this list and for the two lists
            // below.
            if (cboEstado.SelectedValue.ToString().Equals("-1"))
                sb.Append("==>El Estado del cliente\n");
            if (cboMunicipio.SelectedValue.ToString().Equals("-1"))
                sb.Append("==>El Municipio del cliente\n");
            if (cboColonia.SelectedValue.ToString().Equals("-1"))
                sb.Append("==>La Colonia del cliente\n");

            // The Maps URL is optional and is only checked when something was typed.
            if (txtUrlMaps.Text.Trim().Length > 0 && !Utils.validarUrl(txtUrlMaps.Text.Trim()))
                sb.Append("==>La dirección del Maps no es válida\n");

            if (sb.ToString().Trim().Length > 0)
            {
                if (sb.ToString().Trim().Length > 0)
                    sb.Insert(0, "**********Información del Domicilio**********\n");
                MessageBox.Show("Favor de especificar lo siguiente:\n\n" + sb.ToString(), "Registro de Clientes");
                continuar = false;
            }
            return continuar;
        }

        /// <summary>
        /// The local domicilioTmp hides the field of the same name, so "this.domicilioTmp" on the
        /// esPrincipal line reads the address loaded for editing.
        /// </summary>
        private void guardar()
        {
            DomicilioModelo dm = new DomicilioModelo();
            Domicilio domicilioTmp = new Domicilio();

            domicilioTmp.idDomicilio = idDomicilio;
            domicilioTmp.calle = txtCalle.Text.Trim();
            domicilioTmp.numero = txtNumero.Text.Trim();
            // The country is always 1, the same value cargarCatalogos uses to load states.
            domicilioTmp.pais = new Pais { idPais = 1 };
            domicilioTmp.estado = new Estado { idEstado = int.Parse(cboEstado.SelectedValue.ToString()) };
            domicilioTmp.municipio = new Municipio { idMunicipio = int.Parse(cboMunicipio.SelectedValue.ToString()) };
            domicilioTmp.colonia = new Colonia { idColonia = long.Parse(cboColonia.SelectedValue.ToString()) };
            domicilioTmp.entrecalles = txtEntrecalles.Text.Trim();
            domicilioTmp.referencias = txtReferencias.Text.Trim();
            domicilioTmp.tipoDomicilio = 0;

            domicilioTmp.persona = new Persona { idPersona = idPersona };
            domicilioTmp.origenDomicilio = int.Parse(new Cliente().CODIGO_MODELO);
            domicilioTmp.usuarioCreacion = UsuarioLoginCache.username;
            domicilioTmp.fechaCreacion = DateTime.Now;
            domicilioTmp.usuarioModificacion = UsuarioLoginCache.username;
            domicilioTmp.fechaModificacion = DateTime.Now;
            domicilioTmp.esPrincipal = this.domicilioTmp.esPrincipal;
            domicilioTmp.activa = chkActivo.Checked;
            domicilioTmp.esEmpresa = chkEsEmpresa.Checked;
            // The contact fields and the comments are stored in upper case, while the URL keeps
            // its case because links can depend on it.
            domicilioTmp.cliente = txtClienteContacto.Text.Trim().ToUpper();
            domicilioTmp.telefono = txtTelefono.Text.Trim().ToUpper();
            domicilioTmp.celular = txtCelular.Text.Trim().ToUpper();
            domicilioTmp.recibe = txtRecibe.Text.Trim().ToUpper();
            domicilioTmp.urlMaps = txtUrlMaps.Text.Trim();
            domicilioTmp.comentarios = txtComentariosDomicilio.Text.Trim().ToUpper();

            // The movement record is built from the id before the save, so an existing address is
            // recorded as a modification and a new one (id 0) is not.
            domicilioTmp.movimientoSucursal = movimientoSucursalInicializar(domicilioTmp.idDomicilio, domicilioTmp.CODIGO_MODELO, "Domicilio");
            // A positive return value is the saved address id; zero or less means the save failed
            // and the dialog stays open.
            idDomicilio = dm.guardar(domicilioTmp);

            if (idDomicilio > 0)
            {
                AuditoriaModelo auditoriaModelo = new AuditoriaModelo();
                // The audit entry combines the window title with the new id, for example "Editar
                // Domicilio de [X] - 57.".
                auditoriaModelo.guardar(null, $"{this.Text} - {idDomicilio}.", "");

                resultado = true;
                Close();
            }
            else
                Mensajes.alert("No se pudo guardar el Domicilio, favor de validar", "Domicilios");
        }

        /// <summary>
        /// Builds a branch-movement record stamped with the current user, time and branch. It
        /// starts as "Registro de Domicilio". When idEntidad is positive, for example 57, it
        /// becomes a Modificar movement described as "Modificación de Domicilio". With idEntidad 0,
        /// tipoMovimiento keeps its default value.
        /// </summary>
        private MovimientoSucursal movimientoSucursalInicializar(long idEntidad, string codigoModelo, string descripcion)
        {
            MovimientoSucursal ms = new MovimientoSucursal();
            ms.modoMovimiento = ModoMovimiento.Explicito;
            ms.fechaModificacion = DateTime.Now;
            ms.usuarioModificacion = UsuarioLoginCache.username;
            ms.usuarioCreacion = UsuarioLoginCache.username;
            ms.fechaCreacion = DateTime.Now;
            ms.descripcion = "Registro de " + descripcion;
            ms.codigoModelo = int.Parse(codigoModelo);
            ms.idEntidad = idEntidad;
            ms.idSucursalOrigen = UsuarioLoginCache.sucursalActual.idSucursal;
            if (idEntidad > 0)
            {
                ms.tipoMovimiento = TipoMovimiento.Modificar;
                ms.descripcion = "Modificación de " + descripcion;
            }
            return ms;
        }

        /// <summary>
        /// This is the form's entry point. The catalogs must be loaded before cargarDomicilio sets
        /// SelectedValue, because a value that is not in a combo's list would not be selected.
        /// </summary>
        public bool inicializar(long idDomicilio, long idPersona, string cliente, IWin32Window owner)
        {
            this.idDomicilio = idDomicilio;
            this.idPersona = idPersona;

            // New addresses are always active, and the box stays disabled unless cargarDomicilio
            // enables it.
            chkActivo.Enabled = false;
            chkActivo.Checked = true;
            cargarCatalogos();

            this.Text = "Nuevo Domicilio de [" + cliente + "]";
            if (idDomicilio > 0)
            {
                this.Text = "Editar Domicilio de [" + cliente + "]";
                cargarDomicilio();
            }

            // This call blocks until the dialog closes, so resultado already reflects whether
            // guardar succeeded.
            this.ShowDialog(owner);
            return resultado;
        }

        private void cargarCatalogos()
        {
            cargarEstados(1);
        }

        /// <summary>
        /// Setting DataSource selects an item and fires cboEstado_SelectedIndexChanged, which fills
        /// the municipalities and then the colonies. After that, the state of the current branch is
        /// preselected when the branch has one.
        /// </summary>
        private void cargarEstados(int idPais)
        {
            EstadoModelo modelo = new EstadoModelo();
            IEnumerable<CatalogoEstado> itemSource = modelo.catalogo(idPais, true);
            cboEstado.DisplayMember = "descripcion";
            cboEstado.ValueMember = "idEstado";
            cboEstado.DataSource = itemSource;

            if (UsuarioLoginCache.sucursalActual.estado != null)
            {
                cboEstado.SelectedValue = UsuarioLoginCache.sucursalActual.estado.idEstado;
            }
        }

        /// <summary>
        /// The three SelectedValue assignments must run in this order: each one reloads the next
        /// list, and setting it earlier would be undone by that reload.
        /// </summary>
        private void cargarDomicilio()
        {
            DomicilioModelo dm = new DomicilioModelo();
            domicilioTmp = dm.domicilioPorId(idDomicilio);
            if (domicilioTmp != null)
            {
                txtCalle.Text = domicilioTmp.calle;
                txtNumero.Text = domicilioTmp.numero;
                txtEntrecalles.Text = domicilioTmp.entrecalles;
                txtReferencias.Text = domicilioTmp.referencias;

                cboEstado.SelectedValue = domicilioTmp.estado.idEstado;
                cboMunicipio.SelectedValue = domicilioTmp.municipio.idMunicipio;
                cboColonia.SelectedValue = domicilioTmp.colonia.idColonia;

                chkActivo.Checked = domicilioTmp.activa;
                // On a non-principal address, only users holding this permission can change the
                // active flag.
                chkActivo.Enabled = UsuarioLoginCache.permisos.Contains("VEN_CLI_ACT_DESAC");

                chkEsEmpresa.Checked = domicilioTmp.esEmpresa;
                txtUrlMaps.Text = domicilioTmp.urlMaps;
                txtComentariosDomicilio.Text = domicilioTmp.comentarios;

                // A principal address cannot be deactivated and its contact fields are not
                // editable. Those fields are left empty on screen, so guardar sends blank contact
                // data for it.
                if (domicilioTmp.esPrincipal == 1)
                {
                    chkActivo.Enabled = false;
                    lblEstatus.Visible = true;
                    gbDatosContacto.Enabled = false;
                }
                else
                {
                    txtClienteContacto.Text = domicilioTmp.cliente;
                    txtTelefono.Text = domicilioTmp.telefono;
                    txtCelular.Text = domicilioTmp.celular;
                    txtRecibe.Text = domicilioTmp.recibe;
                }
            }
        }

        /// <summary>
        /// Reloading the municipalities also cascades into the colonies through cboMunicipio's own
        /// handler.
        /// </summary>
        private void cboEstado_SelectedIndexChanged(object sender, EventArgs e)
        {
            cargarMunicipios(int.Parse(cboEstado.SelectedValue.ToString()));
        }

        private void cargarMunicipios(int idEstado)
        {
            MunicipioModelo modelo = new MunicipioModelo();
            IEnumerable<CatalogoMunicipio> itemSource = modelo.catalogo(idEstado, true);
            cboMunicipio.DisplayMember = "descripcion";
            cboMunicipio.ValueMember = "idMunicipio";
            cboMunicipio.DataSource = itemSource;
        }

        private void cboMunicipio_SelectedIndexChanged(object sender, EventArgs e)
        {
            cargarColonias(int.Parse(cboMunicipio.SelectedValue.ToString()));
        }

        private void cargarColonias(int idMunicipio)
        {
            ColoniaModelo modelo = new ColoniaModelo();
            IEnumerable<CatalogoColonia> itemSource = modelo.catalogo(idMunicipio, true);
            cboColonia.DisplayMember = "descripcion";
            cboColonia.ValueMember = "idColonia";
            // Only colonies whose status is Activo are offered.
            cboColonia.DataSource = itemSource.Where(x => x.estatus == EstatusEntidad.Activo).ToList();
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Opens the colony picker with its return button visible. A non-null result is applied
        /// top-down so the cascading reloads already contain the chosen municipality and colony
        /// when they are selected.
        /// </summary>
        private void btnSeleccionarColonia_Click(object sender, EventArgs e)
        {
            frmColonias frm = new frmColonias();
            frm.btnRegresar.Visible = true;
            Colonia domicilioColonia = frm.inicializarRegresoColonia(this);

            if (domicilioColonia != null)
            {
                cboEstado.SelectedValue = domicilioColonia.estado.idEstado;
                cboMunicipio.SelectedValue = domicilioColonia.municipio.idMunicipio;
                cboColonia.SelectedValue = domicilioColonia.idColonia;
                cboColonia.Focus();
            }
        }

        /// <summary>
        /// An empty or invalid URL falls back to the general Google Maps page instead of failing.
        /// </summary>
        private void btnAbrirMaps_Click(object sender, EventArgs e)
        {
            string url = txtUrlMaps.Text.Trim();

            // Validar URL y si no es, usar Google Maps por defecto
            if (url.Length == 0 || !Common.Utils.Utils.validarUrl(url))
            {
                url = "https://www.google.com/maps";
            }

            OpenUrl(url);
        }

        /// <summary>
        /// Hands the URL to the operating system's default handler. UseShellExecute is required on
        /// Windows because .NET Core and later default it to false, and without it the URL would
        /// not open. On a platform other than the three checked, nothing happens. Any error from
        /// starting the process is shown to the user instead of being thrown.
        /// </summary>
        private void OpenUrl(string url)
        {
            try
            {
                if (System.Runtime.InteropServices.RuntimeInformation.IsOSPlatform(System.Runtime.InteropServices.OSPlatform.Windows))
                {
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(url) { UseShellExecute = true });
                }
                else if (System.Runtime.InteropServices.RuntimeInformation.IsOSPlatform(System.Runtime.InteropServices.OSPlatform.Linux))
                {
                    System.Diagnostics.Process.Start("xdg-open", url);
                }
                else if (System.Runtime.InteropServices.RuntimeInformation.IsOSPlatform(System.Runtime.InteropServices.OSPlatform.OSX))
                {
                    System.Diagnostics.Process.Start("open", url);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ocurrió un error: " + ex.Message);
            }
        }
    }
}
