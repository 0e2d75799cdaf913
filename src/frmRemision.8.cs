using Common.Cache;
using Common.Contracts;
using Common.Objetos;
using Common.Utils;
using Common.ValueObjects;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// The members of frmRemision that its other files call or wire but that no file held.
    /// </summary>
    public partial class frmRemision : Form, IOpenerRegreso, IOpenerRegresoProducto, IOpenerImagenes, IOpenerFacturas
    {
        /// <summary>
        /// The invoicing screen tells when it closes: the buttons come back as they were.
        /// </summary>
        public void modificarControl(bool habilitar)
        {
            layoutBotones.Enabled = habilitar;
        }

        public void cambiarTextoEstatus(string texto, Color colorFondo)
        {
            Mensajes.mostrarOcultarMensaje(texto.Trim().Length > 0, lblMensaje, texto, colorFondo);
        }

        public long seleccionarRegistroGrid(bool esDerecha, Control adelante, Control atras)
        {
            return Utils.seleccionarRegistroGrid(dgvProductos, esDerecha, adelante, atras);
        }

        /// <summary>
        /// The CFDI of the remisión is made on the invoicing screen that the parameters or the user's permission choose,
        /// as the main window does for a free invoice.
        /// </summary>
        private void btnCfdi_Click(object sender, EventArgs e)
        {
            modificarControl(false);
            if (UsuarioLoginCache.parametrosActivos != null && (UsuarioLoginCache.parametrosActivos.Contains(Parametros.FACTURACION_SIGNAL_R) ||
                UsuarioLoginCache.permisos.Contains("VEN_CFDI_SIGNAL")))
            {
                new frmFacturacionContpaqiSignalR(remision, vieneDeEnvio, frenteEnvioCobroPagado, envio, this, this);
            }
            else if (UsuarioLoginCache.parametrosActivos != null && UsuarioLoginCache.parametrosActivos.Contains(Parametros.NUEVA_FACTURACION))
            {
                new frmFacturacionContpaqiNueva(remision, vieneDeEnvio, frenteEnvioCobroPagado, envio, this, this);
            }
            else
            {
                new frmFacturacionContpaqi().inicializar(remision, vieneDeEnvio, frenteEnvioCobroPagado, this);
            }
            modificarControl(true);
        }

        /// <summary>
        /// Shown only when the screen stands in a tab of the main window (verBotonCerrar): it closes that tab.
        /// </summary>
        private void btnCerrar_Click(object sender, EventArgs e)
        {
            iOpenerPrincipalRemision.cerrarPestania(Tag.ToString());
        }

        private void btnEnviar_Click(object sender, EventArgs e)
        {
            enviar();
        }

        /// <summary>
        /// The status strip and the status image (wired by quitarAgregarEventos while the flow may go on) send the
        /// remisión, like the send button.
        /// </summary>
        private void lblCintaVacia_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            enviar();
        }

        private void imgEstatus_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            enviar();
        }

        /// <summary>
        /// The service survey is answered outside this program; the button only shows that one is due.
        /// </summary>
        private void btnEncuestaServicio_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// True when a row of the grid already carries an applied incident of the customer (column 12).
        /// </summary>
        private bool existenIncidencias()
        {
            return dgvProductos.Rows.Cast<DataGridViewRow>().Any(fila => fila.Cells[12].Value != null && long.TryParse(fila.Cells[12].Value.ToString(), out long id) && id > 0);
        }

        /// <summary>
        /// The type of remisión decides whether the delivery fee applies (validarEnvios), so the totals are worked out
        /// again whenever the type, the customer or the delivery date changes.
        /// </summary>
        private void procesarTiposRemision()
        {
            if (cboTipoRemision.SelectedValue != null && dgvProductos.Rows.Count > 0)
            {
                validarEnvios(true);
            }
        }

        /// <summary>
        /// Shows (or, with limpiar, takes away) a notice chip in flpAnuncios, one per key.
        /// </summary>
        private void procesarAvisos(bool limpiar, string clave, string texto = "", bool estrellita = false)
        {
            if (limpiar)
            {
                avisos.Clear();
                flpAnuncios.Controls.Clear();
                return;
            }

            avisos[clave] = texto;
            flpAnuncios.Controls.RemoveByKey(clave);
            flpAnuncios.Controls.Add(new Label
            {
                Name = clave,
                Text = estrellita ? "★ " + texto : texto,
                AutoSize = true,
                BackColor = estrellita ? Color.Gold : Color.LightSteelBlue,
                Padding = new Padding(3)
            });
        }

        /// <summary>
        /// Flags the customer's remisiones that other branches sent up to this one.
        /// </summary>
        private void remisionesSucursalPorCliente(long idCliente)
        {
            int remisiones = movimientoSucursalModelo.remisionesSucursalPorCliente(idCliente, UsuarioLoginCache.sucursalActual.idSucursal);
            panelPedidosClientes.Visible = remisiones > 0;
            tip.SetToolTip(pbPedidosClientes, $"Cliente con {remisiones} remisión(es) de otras sucursales");
        }

        /// <summary>
        /// The red folios of the remisión must be captured before it goes on (validacionFoliosRojos).
        /// </summary>
        private bool procesarFoliosRojos(bool validar)
        {
            return !validar || validacionFoliosRojos();
        }
    }
}
