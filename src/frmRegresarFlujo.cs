/*
 * Looks up a remisión, frente (envío) or traspaso by its folio and sets its order-flow status to a
 * value picked by the user. Pressing Enter in the folio box resets the form through nuevo, then
 * buscarElemento calls the search for the selected element kind. Each search stores the found
 * entity in a field and passes its status to cargarFlujo, which draws the status image and decides
 * whether the status and trip controls are unlocked. Picking a status other than the -1
 * placeholder enables Procesar. btnProcesar_Click checks the input in validaciones, then runs the
 * status change for the same element kind, writes an audit entry and redraws the new status.
 */
using Common.Cache;
using Common.Entities;
using Common.Objetos;
using Common.Utils;
using Common.ValueObjects;
using Domain.Models;
using Presentation.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmRegresarFlujo : Form
    {
        /// <summary>
        /// Set by the last lookup. It decides which search and which status change
        /// run, and it is not re-read from the combo in between.
        /// </summary>
        private Elemento elemento;
        /// <summary>
        /// Id of the last entity found; buscarRemision passes it to numeroViajesActual to get the
        /// trip count. nuevo does not reset it, and a failed lookup leaves the old value.
        /// </summary>
        private long idElemento = 0;
        /// <summary>
        /// Reused by every remisión search; only consecutivo and numeroViaje are overwritten each
        /// time.
        /// </summary>
        private RemisionDTO remisionDTO = new RemisionDTO();
        private Remision remision = null;
        private RemisionModelo remisionModelo = new RemisionModelo();
        /// <summary>
        /// Frente lookups and frente status changes both use this instance with the Global
        /// connection type.
        /// </summary>
        private EnvioModelo envioModelo = new EnvioModelo() { tipoConexion = TipoConexion.Global };
        private EnvioDTO envioDTO = new EnvioDTO();
        /// <summary>
        /// Scratch target for every Int32.TryParse in the form, so it holds whatever was parsed
        /// last: the folio, or the trip number.
        /// </summary>
        private int validacionConsecutivo = 0;

        /// <summary>
        /// Status shown when the last lookup or change finished; validaciones rejects a new status
        /// equal to it.
        /// </summary>
        private FlujoPedido estatusActual;
        
        /// <summary>
        /// envio, traspaso and remision keep the last entities found, and nuevo does not clear
        /// them.
        /// </summary>
        private Envio envio = null;
        private Traspaso traspaso = null;
        private TraspasoModelo traspasoModelo = new TraspasoModelo();
        private bool buscando = false;

        public frmRegresarFlujo()
        {
            InitializeComponent();
        }

        private void frmRegresarFlujo_Load(object sender, EventArgs e)
        {
            Utils.mostrarNombresEnum(cboEstatus);
            // Users with VEN_FLU_ENTREGADO can also choose EnRuta, Entregado and NoEntregado;
            // everyone else can choose at most up to EnCarga.
            if (UsuarioLoginCache.permisos.Contains("VEN_FLU_ENTREGADO"))
            {
                // Distinct drops enum names that share a value, and the list is sorted by numeric
                // value. The -1 value is kept as the "no status" entry that nuevo selects and that
                // keeps Procesar disabled.
                this.cboEstatus.DataSource = Enum.GetValues(typeof(FlujoPedido)).OfType<FlujoPedido>().Distinct().OrderBy(x => (int)x).Where(x=> ((int)x == -1 || x == FlujoPedido.Impreso || x == FlujoPedido.EnPreparacion || x == FlujoPedido.EnCarga || x == FlujoPedido.EnRuta || x == FlujoPedido.Entregado || x == FlujoPedido.NoEntregado)).ToList();
            }
            else
            {
                this.cboEstatus.DataSource = Enum.GetValues(typeof(FlujoPedido)).OfType<FlujoPedido>().Distinct().OrderBy(x => (int)x).Where(x => ((int)x == -1 || x == FlujoPedido.Impreso || x == FlujoPedido.EnPreparacion || x == FlujoPedido.EnCarga )).ToList();

            }
            // Only three element kinds can be searched, so the switches in buscarElemento and
            // btnProcesar_Click cover every option in this list.
            this.cboElemento.DataSource = Enum.GetValues(typeof(Elemento)).OfType<Elemento>().Distinct().OrderBy(x => (int)x)
                .Where(x => x == Elemento.Remision 
                || x == Elemento.Frente 
                || x == Elemento.Traspaso).ToList();

            cargarSucursales();
        }


        private void cargarSucursales()
        {
            var sucursales = new SucursalModelo().catalogo(true);
            cboSucursal.DisplayMember = "descripcion";
            cboSucursal.ValueMember = "idSucursal";
            cboSucursal.DataSource = sucursales;

        }

        /// <summary>
        /// The branch combo is used only for frentes; any other kind locks it again.
        /// </summary>
        private void cboElemento_SelectedIndexChanged(object sender, EventArgs e)
        {
            var elemento = (Elemento)cboElemento.SelectedValue;
            cboSucursal.Enabled = false;
            if (elemento == Elemento.Frente) {

                cboSucursal.Enabled = true;
                // A frente is found by origin branch, so the choice is reset to -1 here and the
                // user must pick a branch before searching. The trip is fixed at 1.
                cboSucursal.SelectedValue = -1L;
                txtNumeroViaje.Text = "1";
                txtNumeroViaje.Enabled = false;
            }
        }

        /// <summary>
        /// Only a plain Enter starts a search; Enter held with a modifier key does not match
        /// KeyData.
        /// </summary>
        private void txtConsecutivoElemento_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                // Reset comes first, so the controls, banner and trip count from the previous
                // result are cleared even when the new folio turns out to be invalid.
                nuevo();
                // The folio box only accepts digits but allows 10 of them. "9999999999" is larger
                // than Int32.MaxValue (2147483647), so it fails here and shows the alert.
                if (Int32.TryParse(this.txtConsecutivoElemento.Text.Trim(), out validacionConsecutivo))
                {
                    buscando = true;
                    this.buscarElemento();
                    buscando = false;
                }
                else
                {
                    Mensajes.alert("Favor de especificar un consecutivo válido.", this.Text);
                }
            }
        }

        /// <summary>
        /// Restores the state from before a search: placeholder status, locked status and trip
        /// controls, hidden banner, default image, trip count 0 and trip 1. It does not clear the
        /// found entities or the banner text.
        /// </summary>
        private void nuevo()
        {
            this.estatusActual = (FlujoPedido)(-1);
            this.cboEstatus.SelectedItem = (FlujoPedido)(-1);
            this.validacionConsecutivo = 0;
            this.cboEstatus.Enabled = false;
            this.txtNumeroViaje.Enabled = false;
            this.lblCintaVacia.Visible = false;
            this.imgEstatus.Image = Resources.envio;
            this.txtViajes.Text = "0";
            txtNumeroViaje.Text = "1";
        }

        /// <summary>
        /// Uses the element kind selected at search time. btnProcesar_Click uses this same kind,
        /// so changing the combo has no effect until the next search.
        /// </summary>
        private void buscarElemento()
        {
            elemento = (Elemento)cboElemento.SelectedValue;
            switch (elemento)
            {
                case Elemento.Remision:
                    buscarRemision(1);
                    break;
                case Elemento.Frente:
                    buscarFrente();
                    break;
                case Elemento.Traspaso:
                    buscarTraspaso();
                    break;
            }

        }

        /// <summary>
        /// El consecutivo es el consecutivo del Traspaso
        /// </summary>
        private void buscarTraspaso()
        {
            // Always looks up trip 1 of the traspaso. When nothing is found there is no message,
            // and the previous status stays on screen.
            traspaso = this.traspasoModelo.buscar(new TraspasoDTO()
            {
                consecutivo = Int32.Parse(txtConsecutivoElemento.Text.Trim()),
                numeroViaje = 1
            });

            if (traspaso != null)
            {
                cargarFlujo(traspaso.flujo.estatus);
                idElemento = traspaso.idTraspaso;
            }
        }

        private void buscarFrente()
        {
            // The destination is always the user's current branch and the origin comes from
            // cboSucursal, so the same folio can resolve to different envíos depending on the
            // branch picked.
            envio = envioModelo.obtenerEnvioPorConsecutivo(new EnvioDTO()
            {
                consecutivo = Int32.Parse(txtConsecutivoElemento.Text.Trim()),
                idSucursalDestino = UsuarioLoginCache.sucursalActual.idSucursal,
                idSucursalOrigen = long.Parse(cboSucursal.SelectedValue.ToString())
            });

            if (envio == null)
            {
                Mensajes.alert("El frente especificado no se encontró.", this.Text);
            }
            else
            {
                // The remisión is kept because the frente prompt and messages show its folio, and
                // cargarFlujo reads its dates.
                remision = envio.remision;

                // If an envío has no remisión, no status is loaded and no message is shown;
                // idElemento keeps its old value.
                if (remision != null)
                {
                    
                    cargarFlujo(envio.estatus);
                    idElemento = envio.idEnvio;
                    txtNumeroViaje.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Every caller passes 1, so only the first trip is looked up; the trip count shown
        /// afterwards comes from a separate query.
        /// </summary>
        private void buscarRemision(int numeroViaje)
        {

            remisionDTO.consecutivo = Int32.Parse(this.txtConsecutivoElemento.Text.Trim());
            remisionDTO.numeroViaje = numeroViaje;
            remision = remisionModelo.buscar(remisionDTO);
            // Cleared before the lookup so a failed search does not leave the previous remisión's
            // trip count on screen.
            txtViajes.Text = "0";

            if (remision != null)
            {
                cargarFlujo(remision.flujo.estatus);
                idElemento = remision.idRemision;

                var viajes = new RemisionModelo().numeroViajesActual(idElemento);
                txtViajes.Text = viajes.ToString();
            }
            else {
                Mensajes.alert("La remisión especificada no se encontró.", this.Text);
            }
        }

        /// <summary>
        /// Sets estatusActual and only ever enables controls, never disables them. Locking depends
        /// on nuevo running first, so after a status change the controls that were unlocked stay
        /// unlocked.
        /// </summary>
        private void cargarFlujo(FlujoPedido flujoPedido)
        {
            estatusActual = flujoPedido;
            this.lblCintaVacia.Visible = false;

            switch (flujoPedido)
            {
                case FlujoPedido.Captura:
                    this.imgEstatus.Image = Properties.Resources.envio;
                    // For Captura the status controls stay locked. The image is enabled only for a
                    // remisión printed at least once and only for users with VEN_FLU_VENT.
                    this.imgEstatus.Enabled = this.remision!=null && this.remision.numeroImpresion > 0 && UsuarioLoginCache.permisos.Contains("VEN_FLU_VENT");
                    break;
                case FlujoPedido.Impreso:
                    this.imgEstatus.Image = Properties.Resources.impreso;
                    // Reads the trip box, not the folio. After nuevo it holds "1", which keeps the
                    // controls locked; "2", left over from an earlier change, unlocks them.
                    // VEN_FLU_ENTREGADO unlocks them either way.
                    if (Int32.TryParse(this.txtNumeroViaje.Text.Trim(), out validacionConsecutivo))
                    {
                        if (validacionConsecutivo > 1)
                        {
                            this.cboEstatus.Enabled = true;
                            this.txtNumeroViaje.Enabled = true;
                        }
                    }

                    if (UsuarioLoginCache.permisos.Contains("VEN_FLU_ENTREGADO")) {
                        this.cboEstatus.Enabled = true;
                        this.txtNumeroViaje.Enabled = true;
                    }
                    break;
                case FlujoPedido.EnPreparacion:
                    this.cboEstatus.Enabled = true;
                    this.txtNumeroViaje.Enabled = true;
                    this.imgEstatus.Image = Properties.Resources.preceso;
                    break;
                case FlujoPedido.EnCarga:
                    this.cboEstatus.Enabled = true;
                    this.txtNumeroViaje.Enabled = true;
                    this.imgEstatus.Image = Properties.Resources.cargando;
                    break;
                case FlujoPedido.EnRuta:
                    this.cboEstatus.Enabled = true;
                    this.txtNumeroViaje.Enabled = true;
                    this.imgEstatus.Image = Properties.Resources.ruta;
                    break;
                case FlujoPedido.Entregado:
                    this.cboEstatus.Enabled = true;
                    this.txtNumeroViaje.Enabled = true;
                    this.imgEstatus.Image = Properties.Resources.entregado;
                    break;
                // Cancelado and Bloqueado only change the image, so from a fresh search their
                // status cannot be changed here.
                case FlujoPedido.Cancelado:
                    this.imgEstatus.Image = Properties.Resources.canceladoRojoGris;
                    break;
                case FlujoPedido.Bloqueado:
                    this.imgEstatus.Image = Properties.Resources.bloqueado;
                    break;
                case FlujoPedido.ClienteSeLoLLeva:
                    this.cboEstatus.Enabled = true;
                    this.txtNumeroViaje.Enabled = true;
                    this.imgEstatus.Image = Properties.Resources.envio;
                    // Reads the combo's current kind, not the elemento field. Frente takes the
                    // date from the envío, and every other kind takes it from the last remisión
                    // found.
                    if ((Elemento)(cboElemento.SelectedValue) == Elemento.Frente)
                    {
                        this.lblCintaVacia.Text = "Cliente se lo lleva - [" + envio.fechaClienteLleva.ToString() + "]";
                    }
                    else {
                        this.lblCintaVacia.Text = "Cliente se lo lleva - [" + remision.flujo.fechaClienteLleva.ToString() + "]";
                    }
                    this.lblCintaVacia.Visible = true;
                    break;
                case FlujoPedido.Frente:
                    this.imgEstatus.Image = Properties.Resources.envio;
                    // Keeps the shipment details in envioDTO and fills in the banner text. If no
                    // frente exists, the banner shows whatever text it had before.
                    this.envioDTO = obtenerInformacionEnvio(TipoEnvio.Frente);
                    this.lblCintaVacia.Visible = true;
                    break;

                case FlujoPedido.NoEntregado:
                    this.cboEstatus.Enabled = true;
                    this.txtNumeroViaje.Enabled = true;
                    this.imgEstatus.Image = Resources.envio;
                    // Uses the kind fixed at search time. A traspaso shows its own status date,
                    // and any other kind shows the remisión's not-delivered date.
                    if (elemento == Elemento.Traspaso)
                    {
                        this.lblCintaVacia.Text = "No entregado - [" + traspaso.flujo.fechaEstatus.ToString() + "]";
                    }
                    else
                    {
                        this.lblCintaVacia.Text = "No entregado - [" + remision.flujo.fechaNoEntregado.ToString() + "]";
                    }
                    this.lblCintaVacia.Visible = true;
                    break;
            }

        }

        /// <summary>
        /// Builds the query from the current remisión and the requested shipment type, then copies
        /// the chosen match into envioDTO. When nothing is found, the default info stays with
        /// existe false and status -1.
        /// </summary>
        private EnvioDTO obtenerInformacionEnvio(TipoEnvio tipoEnvio)
        {
            envioDTO = new EnvioDTO
            {
                idRemision = this.remision.idRemision,
                consecutivo = this.remision.consecutivo,
                idSucursalOrigen = this.remision.sucursal.idSucursal,
                tipo = tipoEnvio
            };
            InformacionEnvioDTO info = new InformacionEnvioDTO
            {
                existe = false,
                estatus = (FlujoPedido)(-1)
            };

            var envioModelo = new EnvioModelo(TipoConexion.Global);
            List<InformacionEnvioDTO> infos = envioModelo.buscarEnvioExistente(this.envioDTO);

            if (infos.Count() > 0)
            {
                // Takes the first shipment of the requested type, or the first shipment of any
                // type when none matches or the requested type is -1. For example, with results of
                // types [X, Frente] and Frente requested, the second one is used.
                info = infos.Where(x => x.tipo == tipoEnvio).FirstOrDefault();
                if (info == null || (int)tipoEnvio == -1)
                {
                    info = infos.FirstOrDefault();
                }

                this.envioDTO.idEnvio = info.idEnvio;
                this.envioDTO.estatus = info.estatus;
                this.envioDTO.existe = info.existe;
                this.envioDTO.pagado = info.pagado;
                this.envioDTO.idSucursalDestino = info.idSucursalDestino;
                this.envioDTO.idSucursalPago = info.idSucursalPago;
                this.envioDTO.tipo = info.tipo;
            }

            // The branch comes from the remisión's flow, not from the shipment found; its
            // description goes into the banner.
            var sucursalFrente = new SucursalModelo().sucursalPorId(this.remision.flujo.idSucursalFrente);

            if (info != null && info.existe == true)
            {
                this.lblCintaVacia.Text = string.Format("Frente - [{0}] - [{1}] - [{2}] ", sucursalFrente.descripcion, this.remision.flujo.fechaFrente.ToString(), info.estatus);
            }


            // Returns the same object already assigned to this.envioDTO, so the caller's
            // assignment changes nothing.
            return envioDTO;
        }

        private void cboEstatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.btnProcesar.Enabled = true;
            var estatusSelec = (FlujoPedido)this.cboEstatus.SelectedValue;

            // The -1 placeholder means no target status, so Procesar stays disabled until a real
            // status is picked.
            if ((int)estatusSelec == -1)
            {
                this.btnProcesar.Enabled = false;
            }

        }

        private void txtConsecutivoElemento_KeyPress(object sender, KeyPressEventArgs e)
        {
            Utils.soloNumeros(sender, e);
        }

        private void btnNueva_Click(object sender, EventArgs e)
        {
            this.nuevo();
        }

        private void btnProcesar_Click(object sender, EventArgs e)
        {
            if (!validaciones())
            {
                return;
            }

            // Dispatches on the kind stored by the last search, not on the combo's current value.
            switch (elemento)
            {
                case Elemento.Remision:
                    regresarFlujoRemision();
                    break;
                case Elemento.Frente:
                    regresarFlujoFrente();
                    break;
                case Elemento.Traspaso:
                    regresarFlujoTraspaso();
                    break;
            }

        }

        private void regresarFlujoTraspaso()
        {
            if (traspaso == null)
            {
                Mensajes.alert("Favor de especificar un Traspaso válido", this.Text);
                return;
            }

            if (MessageBox.Show(string.Format("¿Confirma que desea cambiar el estatus de {0} a {1} del Traspaso {2}?.", traspaso.flujo.estatus, cboEstatus.Text, traspaso.consecutivo), this.Text, MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }

            // The trip is always 1 for traspasos. A count above 0 means the change was stored;
            // otherwise nothing is shown.
            var registros = this.traspasoModelo.regresarFlujoTraspasos(traspaso.idTraspaso, (FlujoPedido)cboEstatus.SelectedItem,1);

            if (registros > 0)
            {
                // Captured before the local status is overwritten below, so the audit records the
                // old value. Traspaso changes are audited with no authorization.
                var anterior = traspaso.flujo.estatus.ToString();
                Mensajes.alert(string.Format("Se regresó flujo al Traspaso {0}", traspaso.consecutivo), this.Text);
                this.btnProcesar.Enabled = false;
                new AuditoriaModelo().guardar(null, "Cambio de estatus Elemento:" + elemento + ", Consecutivo:" + txtConsecutivoElemento.Text + " Estatus anterior:" + anterior + ", Estatus Nuevo:" + cboEstatus.Text + ".", "");
                // The local status is updated and redrawn so the next validaciones compares
                // against the new value without a new search.
                traspaso.flujo.estatus = (FlujoPedido)cboEstatus.SelectedItem;
                cargarFlujo(traspaso.flujo.estatus);
            }
        }

        private void regresarFlujoFrente()
        {

            if (envio == null)
            {
                Mensajes.alert("Favor de especificar un Frente válido", this.Text);
                return;
            }

            // The prompt shows the linked remisión's folio, not the envío id.
            if (MessageBox.Show(string.Format("¿Confirma que desea cambiar el estatus de {0} a {1} del Frente {2}?.", envio.estatus, cboEstatus.Text, remision.consecutivo), this.Text, MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }

            var registros = this.envioModelo.regresarFlujoRemisiones(envio.idEnvio, (FlujoPedido)cboEstatus.SelectedItem);

            if (registros > 0)
            {
                // Same order as for traspasos: read the old status, audit it without
                // authorization, then store and redraw the new one.
                var anterior = envio.estatus.ToString();
                Mensajes.alert(string.Format("Se regresó flujo al frente {0}", remision.consecutivo), this.Text);
                this.btnProcesar.Enabled = false;
                new AuditoriaModelo().guardar(null, "Cambio de estatus Elemento:" + elemento + ", Consecutivo:" + txtConsecutivoElemento.Text + " Estatus anterior:" + anterior + ", Estatus Nuevo:" + cboEstatus.Text + ".", "");
                envio.estatus = (FlujoPedido)cboEstatus.SelectedItem;
                cargarFlujo(envio.estatus);
            }
        }

        /// <summary>
        /// Opens the confirmation form for the given permission and returns its result. The caller
        /// must check autorizado and passes the same object to the audit.
        /// </summary>
        private CancelacionDTO autorizar(string permisoValidar, bool requiereComentarios)
        {
            frmConfirmarAccion frmConfirmar = new frmConfirmarAccion();
            var cancelacionDTO = frmConfirmar.confirmarAccion(permisoValidar, requiereComentarios, this, false, false);

            return cancelacionDTO;
        }

        private void regresarFlujoRemision()
        {

            if (remision == null)
            {
                Mensajes.alert("Favor de especificar una remisión válida.", this.Text);
                return;
            }

            if (MessageBox.Show(string.Format("¿Confirma que desea cambiar el estatus de {0} a {1} de la remisión {2}?.", remision.estatus, cboEstatus.Text, remision.consecutivo), this.Text, MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }

            // Of the three kinds, only remisiones need this extra authorization, and comments are
            // required; a refusal ends the change silently.
            var autorizacionDTO = autorizar("MNU_ADMON_FLUJO", true);
            if (!autorizacionDTO.autorizado)
            {
                return;
            }

            // The trip number is parsed again here; validaciones already confirmed that it parses.
            var registros = remisionModelo.regresarFlujoRemisiones(remision.idRemision, (FlujoPedido)cboEstatus.SelectedItem, Int32.Parse(txtNumeroViaje.Text.Trim()));

            if (registros > 0)
            {
                var anterior = remision.flujo.estatus.ToString();
                Mensajes.alert(string.Format("Se regresó flujo a la remisión {0}", remision.consecutivo), this.Text);
                this.btnProcesar.Enabled = false;
                // The new status is stored before the audit call, so anterior must already hold
                // the old one.
                remision.flujo.estatus = (FlujoPedido)cboEstatus.SelectedItem;
                new AuditoriaModelo().guardar(autorizacionDTO, "Cambio de estatus Elemento:" + elemento + ", Consecutivo:" + txtConsecutivoElemento.Text + " Estatus anterior:" + anterior + ", Estatus Nuevo:" + cboEstatus.Text + ".", "");
                cargarFlujo(remision.flujo.estatus);
            }
        }

        /// <summary>
        /// Collects every problem into one message, so a repeated status and a bad trip number are
        /// reported together; the focus moves to the trip box when the trip is wrong.
        /// </summary>
        private bool validaciones()
        {
            bool result = true;
            StringBuilder mensaje = new StringBuilder();

            if (this.estatusActual == (FlujoPedido)this.cboEstatus.SelectedItem)
            {
                mensaje.Append("==>El nuevo estatus debe ser distinto al actual.\n");
            }

            // Empty text or a 10-digit value above 2147483647 fails here; the KeyPress filter does
            // not stop either case.
            if (!Int32.TryParse(txtNumeroViaje.Text.Trim(), out validacionConsecutivo))
            {
                mensaje.Append("==>Un Número de viaje correcto.\n");
                txtNumeroViaje.Focus();
            }

            if (mensaje.ToString().Trim().Length > 0)
            {
                MessageBox.Show("Favor de especificar lo siguiente:\n\n" + mensaje.ToString(), this.Text);
                result = false;
            }

            return result;
        }

        private void txtNumeroViaje_KeyPress(object sender, KeyPressEventArgs e)
        {
            Utils.soloNumeros(sender, e);
        }

        /// <summary>
        /// Any unparseable trip number, such as an empty box or "9999999999", falls back to 1 when
        /// the box loses focus.
        /// </summary>
        private void txtNumeroViaje_Leave(object sender, EventArgs e)
        {
            if (!Int32.TryParse(txtNumeroViaje.Text.Trim(), out validacionConsecutivo))
            {
                txtNumeroViaje.Text = "1";
            }
        }
    }
}
