using Common.Cache;
using Common.Entities;
using Common.Objetos;
using Domain.Models;
using System;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Changes the Sunday delivery flag or the delivery date of a saved remisión (of a shipment's remisión when it
    /// comes from one).
    /// </summary>
    public partial class frmCambioDatos : Form
    {
        private RemisionModelo remisionModelo = new RemisionModelo();
        private AuditoriaModelo auditoriaModelo = new AuditoriaModelo();
        private Remision remision = null;

        public frmCambioDatos()
        {
            InitializeComponent();
        }

        /// <summary>
        /// True when the change was stored.
        /// </summary>
        public bool inicializar(int consecutivo, IWin32Window owner, bool cambioDomingo = true, bool cambioFecha = false, bool vieneDeEnvio = false, Envio envio = null)
        {
            remision = vieneDeEnvio && envio != null && envio.remision != null
                ? remisionModelo.buscar(new RemisionDTO { idRemision = envio.remision.idRemision })
                : remisionModelo.buscar(new RemisionDTO { consecutivo = consecutivo });
            if (remision == null)
            {
                Mensajes.alert($"No se encontró la remisión {consecutivo:00000}.", Text);
                return false;
            }

            lblRemision.Text = $"Remisión {remision.consecutivo:00000}";
            chkEnvioDomingo.Checked = remision.fleteDomingo;
            chkEnvioDomingo.Enabled = cambioDomingo;
            txtFechaEntrega.Value = remision.entrega == default(DateTime) ? DateTime.Now : remision.entrega;
            txtFechaEntrega.Enabled = cambioFecha;
            return ShowDialog(owner) == DialogResult.OK;
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            if (remisionModelo.cambiarDatos(remision.idRemision, chkEnvioDomingo.Checked, txtFechaEntrega.Value) > 0)
            {
                auditoriaModelo.guardar(null, $"Cambio de datos de la Remisión {remision.consecutivo}: envío domingo {chkEnvioDomingo.Checked}, entrega {txtFechaEntrega.Value:dd/MM/yyyy HH:mm}", "");
                DialogResult = DialogResult.OK;
            }
            else
            {
                Mensajes.alert("No se pudieron guardar los cambios.", Text);
            }
        }
    }
}
