/*
 * Looks up a scaffolding rental by the number typed in txtConsecutivo, shows its data and lets it
 * be paid or its payments viewed. Pressing Enter in the box, or Load when the opener set
 * vieneDePresupuestos, runs buscar. buscar fills the shared renta field and calls mostrar, or
 * clears the screen through nueva when nothing is found. After a payment the rental is searched
 * again by the same number.
 */
using Common.Cache;
using Common.Entities;
using Common.Objetos;
using Common.Utils;
using Domain.Models;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// A scaffolding rental found by its consecutivo: its data and its payment (frmPagar), as the boards open it.
    /// </summary>
    public partial class frmAndamios : Form
    {
        /// <summary>
        /// Set by the opener before the form is shown; Load searches once and then resets it.
        /// </summary>
        public bool vieneDePresupuestos = false;
        /// <summary>
        /// Null while nothing is shown; btnPagar becomes visible only in mostrar, so its click
        /// handler always finds a rental.
        /// </summary>
        private Renta renta = null;

        public frmAndamios()
        {
            InitializeComponent();
        }

        private void frmAndamios_Load(object sender, EventArgs e)
        {
            if (vieneDePresupuestos)
            {
                buscar();
                vieneDePresupuestos = false;
            }
        }

        private void buscar()
        {
            lblMensaje.Text = "";
            // A failed parse leaves 0, so empty or non-numeric text skips the lookup and takes the
            // not-found path.
            int.TryParse(txtConsecutivo.Text.Trim(), out int consecutivo);
            renta = consecutivo > 0 ? new RentaModelo().buscar(new RentaDTO { consecutivo = consecutivo }) : null;
            if (renta == null)
            {
                lblMensaje.Text = "No se encontró la renta.";
                // Passing false keeps the typed number and the not-found message on screen.
                nueva(false);
                return;
            }
            mostrar();
        }

        private void mostrar()
        {
            Utils.pintarEstatus(renta.estatus, lblEstatus, false);
            lblTipoValor.Text = Listas.catalogoTipoRemision().FirstOrDefault(t => t.idTipo == renta.tipo?.idTipo)?.descripcion ?? "";
            lblSucursalValor.Text = renta.sucursal?.descripcion ?? "";
            lblFechaValor.Text = renta.fechaCreacion.ToString("dd/MM/yyyy HH:mm");
            lblTotalValor.Text = renta.total.ToString("N2");
            lblPagoValor.Text = renta.pagado ? $"{renta.usuarioPago} - {renta.fechaPago:dd/MM/yyyy HH:mm} - {renta.sucursalPago?.descripcion}" : "";
            btnPagar.Text = renta.pagado ? "Ver pagos" : "Pagar";
            // A paid rental always shows the button so its payments can be viewed; an unpaid one
            // shows it only with the VEN_REM_PAGAR permission.
            btnPagar.Visible = renta.pagado || UsuarioLoginCache.permisos.Contains("VEN_REM_PAGAR");
        }

        private void nueva(bool limpiarConsecutivo)
        {
            renta = null;
            if (limpiarConsecutivo)
            {
                txtConsecutivo.Text = "";
                lblMensaje.Text = "";
            }
            lblEstatus.Text = lblTipoValor.Text = lblSucursalValor.Text = lblFechaValor.Text = lblTotalValor.Text = lblPagoValor.Text = "";
            btnPagar.Visible = false;
        }

        private void btnPagar_Click(object sender, EventArgs e)
        {
            if (renta.pagado)
            {
                new frmPagar().verPagos(renta, new PagoModelo().pagosElemento(renta.idRenta, Common.ValueObjects.Elemento.RENTAS), this);
                return;
            }
            // A null result from pagar keeps the current rental; buscar then reloads the rental by
            // the number in the box, so the screen shows the stored state.
            renta = new frmPagar().pagar(renta, null, this) ?? renta;
            buscar();
        }

        private void btnNueva_Click(object sender, EventArgs e)
        {
            nueva(true);
            txtConsecutivo.Focus();
        }

        private void txtConsecutivo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                buscar();
            }
        }

        private void txtConsecutivo_KeyPress(object sender, KeyPressEventArgs e)
        {
            Utils.soloNumeros(sender, e);
        }

        private void frmAndamios_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }
    }
}
