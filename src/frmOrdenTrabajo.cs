/*
 * Edits one workshop work order in a modal dialog and returns the id from the last save.
 * inicializar loads the catalogs first and then fills the controls from one of three sources. The
 * faults go into the shared fallas list that the grid shows. The add button and the Delete key
 * change that list, and each change rebinds the grid. btnGuardar copies the controls and the list
 * into orden, saves it through the model and closes the dialog only when the save returns an id
 * above 0.
 */
using Common.Cache;
using Common.Entities;
using Common.ValueObjects;
using Domain.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmOrdenTrabajo : Form
    {
        /// <summary>
        /// orden stays null for a new order until the first save builds it; a loaded order is
        /// reused, so a save updates that same object.
        /// </summary>
        OrdenTallerModelo ordenTallerModelo = new OrdenTallerModelo();
        OrdenTaller orden;
        /// <summary>
        /// This list is the grid's data source, and every add, remove and save works on it.
        /// </summary>
        List<FallaGeneralTaller> fallas = new List<FallaGeneralTaller>();
        /// <summary>
        /// inicializar returns this value after the dialog closes; it stays 0 when no save took
        /// place.
        /// </summary>
        long idGuardado = 0;

        public frmOrdenTrabajo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens a work order: an existing one (idOrdenTaller), a new one for a logistics report
        /// (idAccesoQr) or a new one from a quick inspection (idOrigen), which hands on its truck,
        /// driver and faults. Returns the saved order's id, or 0 when nothing was saved.
        /// </summary>
        public long inicializar(long idOrdenTaller, IWin32Window owner, int idAccesoQr, long idOrigen)
        {
            // The combos need their data sources before SelectedValue can pick an item, so the
            // catalogs load before any branch fills them.
            cargarCatalogos();
            if (idOrdenTaller > 0)
            {
                // FirstOrDefault gives null when the model returns no order for the id.
                orden = ordenTallerModelo.ordenes(idOrdenTaller, DateTime.Now, DateTime.Now, true, true, TipoOrdenTaller.INVALIDO).FirstOrDefault();
                if (orden == null)
                {
                    Mensajes.alert("No se encontró la orden de taller.", Text);
                    return 0;
                }
                // The "00000" format pads the folio, so 42 shows as "00042".
                lblFolio.Text = "Folio: " + orden.consecutivo.ToString("00000");
                cboCamion.SelectedValue = orden.camion.idCamion;
                cboChofer.SelectedValue = orden.idChofer;
                dtpFechaOrden.Value = orden.fechaOrden;
                cboEstatus.SelectedItem = orden.estatus;
                txtObservaciones.Text = orden.observaciones;
                // This takes the order's own list reference, so grid edits change orden.fallas
                // directly.
                fallas = orden.fallas;
            }
            else if (idOrigen > 0)
            {
                OrdenTaller origen = ordenTallerModelo.ordenes(idOrigen, DateTime.Now, DateTime.Now, true, true, TipoOrdenTaller.INVALIDO).FirstOrDefault();
                if (origen != null)
                {
                    cboCamion.SelectedValue = origen.camion.idCamion;
                    cboChofer.SelectedValue = origen.idChofer;
                    txtObservaciones.Text = origen.diagnosticoRapido;
                    // The origin's faults and its quick diagnosis carry over; the new order is
                    // stored only when it is saved.
                    fallas = origen.fallas;
                }
            }
            else if (idAccesoQr > 0)
            {
                ReporteLogisticaTaller reporte = ordenTallerModelo.obtenerReporteLogisticaTaller(idAccesoQr);
                if (reporte != null)
                {
                    cboCamion.SelectedValue = reporte.idCamion;
                    cboChofer.SelectedValue = reporte.idChofer;
                    // Blank parts are dropped, so "FRENOS", "" and "RUIDO" join as "FRENOS RUIDO".
                    txtObservaciones.Text = string.Join(" ", new[] { reporte.fallaGeneral, reporte.posibleFalla, reporte.comentarios }.Where(x => !string.IsNullOrWhiteSpace(x)));
                }
            }
            mostrarFallas();
            ShowDialog(owner);
            // ShowDialog blocks until the form closes, so this returns whatever the last save
            // left.
            return idGuardado;
        }

        private void cargarCatalogos()
        {
            cboCamion.DisplayMember = "codigoInterno";
            cboCamion.ValueMember = "idCamion";
            cboCamion.DataSource = new CamionModelo().catalogo(true).ToList();
            cboChofer.DisplayMember = "chofer";
            cboChofer.ValueMember = "idEmpleado";
            // Only employees whose position is CHOFER are listed.
            cboChofer.DataSource = new EmpleadoModelo().catalogoEmpleadosPorPuesto(new Puesto { idPuesto = (int)TipoPuesto.CHOFER }, true).ToList();
            // A work order goes from its start to its delivery; the quick-inspection states belong to frmInspeccionRapida.
            cboEstatus.DataSource = ((EstatusOrdenTaller[])Enum.GetValues(typeof(EstatusOrdenTaller))).Where(x => x >= EstatusOrdenTaller.inicial).ToList();
            cboFalla.DisplayMember = "descripcion";
            cboFalla.ValueMember = "codigoFalla";
            cboFalla.DataSource = ordenTallerModelo.fallasTaller();
        }

        private void mostrarFallas()
        {
            dgvFallas.AutoGenerateColumns = false;
            // Setting the same List again does not refresh the grid; clearing the source first
            // forces it to rebind.
            dgvFallas.DataSource = null;
            dgvFallas.DataSource = fallas;
        }

        private void btnAgregarFalla_Click(object sender, EventArgs e)
        {
            FallaGeneralTaller falla = cboFalla.SelectedItem as FallaGeneralTaller;
            // Nothing happens when no catalog item is selected or a fault with the same
            // codigoFalla is already listed.
            if (falla == null || fallas.Any(x => x.codigoFalla == falla.codigoFalla))
            {
                return;
            }
            // A new object is added rather than the catalog item itself, so comments typed in the
            // grid stay out of the catalog list.
            fallas.Add(new FallaGeneralTaller { codigoFalla = falla.codigoFalla, descripcion = falla.descripcion, origen = OrigenFallaOrdenTaller.TALLER, comentarios = "" });
            mostrarFallas();
        }

        private void dgvFallas_KeyDown(object sender, KeyEventArgs e)
        {
            // The grid is bound straight to fallas, so the row index is the list position. The key
            // is ignored while a cell is being edited.
            if (e.KeyData == Keys.Delete && dgvFallas.CurrentRow != null && !dgvFallas.IsCurrentCellInEditMode)
            {
                fallas.RemoveAt(dgvFallas.CurrentRow.Index);
                mostrarFallas();
                e.Handled = true;
            }
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            if (cboCamion.SelectedValue == null)
            {
                Mensajes.alert("Favor de seleccionar un camión.", Text);
                return;
            }
            // This commits a pending cell edit into fallas before the list is copied into the
            // order.
            dgvFallas.EndEdit();
            if (orden == null)
            {
                orden = new OrdenTaller
                {
                    sucursal = UsuarioLoginCache.sucursalActual,
                    usuarioCreacion = UsuarioLoginCache.username,
                    fechaCreacion = DateTime.Now
                };
            }
            orden.camion = new Camion { idCamion = long.Parse(cboCamion.SelectedValue.ToString()) };
            // Without a selected driver the order is saved with idChofer 0.
            orden.idChofer = cboChofer.SelectedValue == null ? 0 : long.Parse(cboChofer.SelectedValue.ToString());
            orden.fechaOrden = dtpFechaOrden.Value;
            orden.estatus = (EstatusOrdenTaller)cboEstatus.SelectedItem;
            orden.observaciones = txtObservaciones.Text.Trim();
            orden.fallas = fallas;
            orden.usuarioModificacion = UsuarioLoginCache.username;
            idGuardado = ordenTallerModelo.guardar(orden);
            // When the save does not return a positive id, the form stays open with its data for
            // another try.
            if (idGuardado > 0)
            {
                Mensajes.alert("Se guardó la orden de trabajo con el folio " + orden.consecutivo.ToString("00000") + ".", Text);
                Close();
            }
        }

        private void frmOrdenTrabajo_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes without saving, and inicializar then returns the id of any earlier
            // save.
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }
    }
}
