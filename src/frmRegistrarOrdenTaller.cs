/*
 * Registers a workshop logistics report for a truck, or shows an existing one read-only. The
 * caller uses inicializar, which fills the combos, optionally loads a saved report, shows the form
 * modally and returns the saved report id. While editing, F5 opens a truck picker, the radio
 * buttons switch the location fields on and off, and choosing a general fault reloads the possible
 * faults. Guardar validates, copies the controls into a ReporteLogisticaTaller, saves it and
 * closes the form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Domain.Models;
using Common.Entities;
using Common.Cache;
using Common.Catalogs;

namespace Presentation.Formularios
{
    public partial class frmRegistrarOrdenTaller : Form
    {
        OrdenTallerModelo ordenTallerModelo = new OrdenTallerModelo();
        CamionModelo camionModelo = new CamionModelo();
        /// <summary>
        /// Set only by abrirCamiones; validaciones treats null as no truck chosen.
        /// </summary>
        Camion camion = null;
        /// <summary>
        /// Null for a new report; obtenerInformacion sets it when an existing report is loaded.
        /// </summary>
        ReporteLogisticaTaller reporteLogisticaTaller = null;

        /// <summary>
        /// Stays 0 unless a save succeeds, so inicializar returns 0 when the dialog is closed
        /// without saving or when a report is only viewed.
        /// </summary>
        int idReporteLogisticaTaller = 0;

        public frmRegistrarOrdenTaller()
        {
            InitializeComponent();
        }
        /// <summary>
        /// cargarCombos must run before obtenerInformacion, because assigning SelectedValue only
        /// matches items once each combo has its DataSource. ShowDialog blocks, so the return value
        /// is read after the form closes.
        /// </summary>
        public int inicializar(int idReporteLogisticaTaller, IWin32Window owner)
        {

            cargarCombos();
            if (idReporteLogisticaTaller > 0)
            {
                obtenerInformacion(idReporteLogisticaTaller);
            }

            this.ShowDialog(owner);
            return this.idReporteLogisticaTaller;

        }

        /// <summary>
        /// If the model returns null, the form stays empty and editable. consecutivo is padded to
        /// five digits, so 42 becomes "00042". lugar 0 checks radioSucursal and 1 checks radioRuta,
        /// which fires radioRuta_CheckedChanged and enables the location fields before
        /// chkNoOrillado is set.
        /// </summary>
        private void obtenerInformacion(int idReporteLogisticaTaller)
        {
            var reporteTaller = ordenTallerModelo.obtenerReporteLogisticaTaller(idReporteLogisticaTaller);
            if (reporteTaller != null)
            {
                this.reporteLogisticaTaller = reporteTaller;
                txtNumeroReporte.Text = reporteTaller.consecutivo.ToString("00000");
                txtNumeroUnidad.Text = reporteTaller.codigoInternoCamion;
                lblFechaCreacion.Text = reporteTaller.fechaCreacion.ToString();
                lblUsuarioCreacion.Text = reporteTaller.usuarioCreacion;
                txtUbicacion.Text = reporteTaller.urlMaps;
                radioSucursal.Checked = reporteTaller.lugar == 0;
                radioRuta.Checked = reporteTaller.lugar == 1;
                cboChofer.SelectedValue = reporteTaller.idChofer;
                txtTelefono.Text = reporteTaller.telefono;
                chkCargado.Checked = reporteTaller.cargado;
                chkNoOrillado.Checked = reporteTaller.noOrillado;
                // Setting the general fault fires cboFallaGeneral_SelectedIndexChanged, which
                // loads the possible-fault list that the next line selects from. It also
                // overwrites the creation labels with the current user and time, so they are set
                // again below.
                cboFallaGeneral.SelectedValue = reporteTaller.fallaGeneral;
                cboPosiblesFallas.SelectedValue = reporteTaller.posibleFalla;
                txtComentarios.Text = reporteTaller.comentarios;
                lblFechaCreacion.Text = reporteTaller.fechaCreacion.ToString();
                lblUsuarioCreacion.Text = reporteTaller.usuarioCreacion;

                // Leaves the report read-only and disables Guardar, which also blocks F5.
                desactivarActivar(false);
            }
        }

        private void frmRegistrarOrdenTaller_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// ValueMember and DisplayMember are set before DataSource. Binding the faults fires
        /// SelectedIndexChanged, which fills cboPosiblesFallas with the first general fault's list.
        /// The fault combo is left unbound if the list is null or empty.
        /// </summary>
        private void cargarCombos()
        {
            List<FallaGeneralTaller> fallas = ordenTallerModelo.fallasTaller(new string[] { });
            if (fallas != null && fallas.Count() > 0)
            {
                cboFallaGeneral.ValueMember = "codigoFalla";
                cboFallaGeneral.DisplayMember = "descripcion";
                cboFallaGeneral.DataSource = fallas;
            }
            EmpleadoModelo empleadoModelo = new EmpleadoModelo();
            // Drivers are the employees returned for the Puesto whose idPuesto is 4.
            var empleados = empleadoModelo.catalogoEmpleadosPorPuesto(new Puesto() { idPuesto = 4 }, true);
            cboChofer.DisplayMember = "chofer";
            cboChofer.ValueMember = "idEmpleado";
            cboChofer.DataSource = empleados;
        }

        /// <summary>
        /// Runs on every selection change, including the ones caused by binding and by
        /// obtenerInformacion. Each time it also stamps the creation labels with the logged-in user
        /// and the current time.
        /// </summary>
        private void cboFallaGeneral_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboFallaGeneral.SelectedValue != null)
            {
                string falla = cboFallaGeneral.SelectedValue.ToString();
                List<FallaGeneralTaller> posiblesFallas = ordenTallerModelo.fallasTaller(new string[] { falla });
                // Keeps only the text between the first and second '-' of each description, so
                // "AB-Frenos" shows "Frenos". Every description must contain a '-'.
                posiblesFallas.ForEach(x => x.descripcion = x.descripcion.Split('-')[1].Trim());
                cboPosiblesFallas.ValueMember = "codigoFalla";
                cboPosiblesFallas.DisplayMember = "descripcion";
                cboPosiblesFallas.DataSource = posiblesFallas;
            }
            lblUsuarioCreacion.Text = UsuarioLoginCache.username;
            lblFechaCreacion.Text = DateTime.Now.ToString();

        }

        /// <summary>
        /// KeyPreview is on, so F5 reaches the form whichever control has focus. Checking
        /// btnGuardar.Enabled keeps the truck from changing on a read-only report.
        /// </summary>
        private void frmRegistrarOrdenTaller_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.F5 && btnGuardar.Enabled)
            {
                abrirCamiones();
            }
        }

        /// <summary>
        /// frmCamion returns a value above 0 only when a truck is chosen. If the lookup finds
        /// nothing, camion becomes null and the previous unit text stays on screen.
        /// </summary>
        private void abrirCamiones()
        {
            frmCamion f = new frmCamion();
            long consecutivoCamion = f.inicializar(this);
            if (consecutivoCamion > 0)
            {
                camion = camionModelo.camionPorId(consecutivoCamion);
                if (camion == null) return;
                txtNumeroUnidad.Text = camion.codigoInterno;
                txtCamion.Text = camion.descripcion;
            }
        }

        /// <summary>
        /// Runs on both check and uncheck. It resets both fields to disabled, so leaving En Ruta
        /// disables them again.
        /// </summary>
        private void radioRuta_CheckedChanged(object sender, EventArgs e)
        {
            txtUbicacion.Enabled = false;
            chkNoOrillado.Enabled = false;
            if (radioRuta.Checked)
            {
                txtUbicacion.Enabled = true; chkNoOrillado.Enabled = true;
            }

        }

        /// <summary>
        /// validaciones guarantees camion and the three SelectedValue values are not null before
        /// they are dereferenced below. lugar is 0 for En Sucursal and 1 for En Ruta.
        /// </summary>
        private void btnGuardar_Click(object sender, EventArgs e)
        {
            if (!validaciones())
            {
                return;
            }

            if (reporteLogisticaTaller == null)
                reporteLogisticaTaller = new ReporteLogisticaTaller();

            reporteLogisticaTaller.idCamion = camion.idCamion;
            reporteLogisticaTaller.lugar = radioSucursal.Checked ? 0 : 1;
            reporteLogisticaTaller.urlMaps = txtUbicacion.Text;
            reporteLogisticaTaller.fallaGeneral = cboFallaGeneral.SelectedValue.ToString();
            reporteLogisticaTaller.posibleFalla = cboPosiblesFallas.SelectedValue.ToString();
            reporteLogisticaTaller.comentarios = txtComentarios.Text;
            reporteLogisticaTaller.estatus = Common.ValueObjects.EstatusReporteLogistica.Pendiente;
            reporteLogisticaTaller.idChofer = long.Parse(cboChofer.SelectedValue.ToString());
            reporteLogisticaTaller.telefono = txtTelefono.Text.Trim();
            reporteLogisticaTaller.cargado = chkCargado.Checked;
            reporteLogisticaTaller.noOrillado = chkNoOrillado.Checked;
            reporteLogisticaTaller.fechaCreacion = DateTime.Now;
            reporteLogisticaTaller.usuarioCreacion = UsuarioLoginCache.username;
            reporteLogisticaTaller.fechaModificacion = DateTime.Now;
            reporteLogisticaTaller.usuarioModificacion = UsuarioLoginCache.username;


            // The form stays open and editable unless the save returns a record with a consecutivo
            // above 0.
            ReporteLogisticaTaller registroOrdenTaller = ordenTallerModelo.guardarReporteLogisticaTaller(reporteLogisticaTaller);

            if (registroOrdenTaller != null && registroOrdenTaller.consecutivo > 0)
            {
                txtNumeroReporte.Text = registroOrdenTaller.consecutivo.ToString("00000");
                lblFechaCreacion.Text = registroOrdenTaller.fechaCreacion.ToString();
                lblUsuarioCreacion.Text = registroOrdenTaller.usuarioCreacion;
                desactivarActivar(false);
                Common.Cache.Mensajes.alert("Reporte generado correctamente", this.Text);
                // Set before Close so that inicializar returns the new id.
                this.idReporteLogisticaTaller = registroOrdenTaller.idReporteLogisticaTaller;
                Close();
            }

        }

        /// <summary>
        /// Disabling a panel disables every control inside it.
        /// </summary>
        private void desactivarActivar(bool activaDesactiva)
        {
            btnGuardar.Enabled = activaDesactiva;
            panelHeader.Enabled = activaDesactiva;
            panelLugar.Enabled = activaDesactiva;
            panelFallas.Enabled = activaDesactiva;
        }

        /// <summary>
        /// Collects every missing item into a single message, not just the first one. The phone
        /// needs more than 9 trimmed characters; with MaxLength 10, that means exactly 10. The
        /// location needs more than 10 characters, and only when En Ruta is checked. A driver value
        /// of "-1" counts as no driver.
        /// </summary>
        private bool validaciones()
        {
            bool resul = true;
            StringBuilder error = new StringBuilder();

            if (camion == null)
            {
                error.Append("==>El camión\n");
            }
            if (cboChofer.SelectedValue == null || cboChofer.SelectedValue.ToString().Equals("-1"))
            {
                error.Append("==>Un chofer\n");

            }
            if (!(txtTelefono.Text.Trim().Length > 9))
            {
                error.Append("==>Número de teléfono correcto\n");
            }
            if (radioRuta.Checked && !(txtUbicacion.Text.Trim().Length > 10)) {

                error.Append("==>Ubicación corrrecta\n");
            }
            if (cboFallaGeneral.SelectedValue == null)
            {
                error.Append("==>Una falla general\n");
            }
            if (cboPosiblesFallas.SelectedValue == null)
            {
                error.Append("==>Una posible falla\n");
            }
            if (txtComentarios.Text.Trim().Length == 0)
            {
                error.Append("==>Unos comentarios\n");
            }

            if (error.ToString().Trim().Length > 0)
            {
                MessageBox.Show("Favor de especificar lo siguiente:\n\n" + error.ToString(), "Registro de Reportes");
                resul = false;
            }
            return resul;
        }

        /// <summary>
        /// Choosing En Sucursal clears and locks No Orillado. radioRuta_CheckedChanged, which fires
        /// as En Ruta is unchecked, disables the location text.
        /// </summary>
        private void radioSucursal_CheckedChanged(object sender, EventArgs e)
        {
            if (radioSucursal.Checked) { chkNoOrillado.Checked = false; chkNoOrillado.Enabled = false; }
        }
    }
}
