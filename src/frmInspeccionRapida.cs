/*
 * Runs a three-step quick-service inspection of a truck (Revisión, Ajuste, Final) on a tabbed
 * wizard. Every step edits one OrdenTaller kept in a field. inicializar fills the catalogs, loads
 * a saved order when given a positive id, sets the status image and shows the form modally. The
 * Load handler then sets the creation labels and the button captions. Each save button copies its
 * tab's controls into ordenTaller and persists it through OrdenTallerModelo.guardar; the revision
 * and adjustment saves also persist the nested OrdenTallerRevision with guardarTallerRevision.
 * Those saves move the status from REVISION to AJUSTE to TERMINADO, and procesarEstatus reflects
 * each step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Common;
using Common.Cache;
using Common.Catalogs;
using Common.Entities;
using Common.ValueObjects;
using Domain.Models;

namespace Presentation.Formularios
{
    public partial class frmInspeccionRapida : Form
    {
        /// <summary>
        /// Truck chosen with F5 or taken from a loaded order. validaciones requires it on the first
        /// tab before a new order can be built.
        /// </summary>
        private Camion camion = null;
        /// <summary>
        /// Stays null until a saved order is loaded or the first revision save creates one. The
        /// adjustment and final saves refuse to run while it is null, and the grid key handlers and
        /// ActualizarBotones branch on it.
        /// </summary>
        private OrdenTaller ordenTaller = null;
        private CamionModelo camionModelo = new CamionModelo();
        private OrdenTallerModelo ordenTallerModelo = new OrdenTallerModelo();
        private RefaccionModelo refaccionModelo = new RefaccionModelo();

        /// <summary>
        /// Id passed to inicializar. A value of zero or less means a new inspection, and no order
        /// is loaded.
        /// </summary>
        long idOrdenTaller = 0;
        public frmInspeccionRapida()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the controls, then shows the form modally; ShowDialog blocks the caller until the
        /// form closes.
        /// </summary>
        public void inicializar(long idOrdenTaller, IWin32Window owner)
        {
            this.idOrdenTaller = idOrdenTaller;

            // Combos must be bound first, because cargarInformacion selects values and items
            // against their data sources.
            cargarCombos();

            if (idOrdenTaller > 0)
            {
                cargarInformacion();
            }

            // For a new inspection ordenTaller is still null here, so the status image falls to
            // the empty default.
            procesarEstatus(ordenTaller);

            this.ShowDialog(owner);
        }

        private void cargarInformacion()
        {
            // Takes only the first order returned for this id. If none is returned, ordenTaller
            // stays null and the form behaves as for a new inspection.
            ordenTaller = ordenTallerModelo.ordenes(idOrdenTaller, DateTime.Now, DateTime.Now, false, true, TipoOrdenTaller.INVALIDO).FirstOrDefault();

            if (ordenTaller != null)
            {
                camion = ordenTaller.camion;
                lblUsuarioCreacion.Text = ordenTaller.usuarioCreacion;
                lblFechaCreacion.Text = ordenTaller.fechaCreacion.ToString();
                // Pads the consecutive to five digits, so 42 shows as 00042.
                lblFolio.Text = ordenTaller.consecutivo.ToString("00000");

                txtCodigoInterno.Text = ordenTaller.camion.codigoInterno;
                txtNombre.Text = ordenTaller.camion.descripcion;

                // The chofer and mecánico combos are bound with idEmpleado as ValueMember, so
                // these ids select by employee.
                cboChofer.SelectedValue = ordenTaller.idChofer;
                // ordenTallerRevision is read without a null check here and below, so a loaded
                // order is expected to carry its revision.
                cboMecanico.SelectedValue = ordenTaller.ordenTallerRevision.mecanicoAsignado;
                cboLugarRevision.SelectedItem = ordenTaller.lugarRevision;
                txtFallaReportada.Text = ordenTaller.observaciones;
                txtDiagnosticoRapido.Text = ordenTaller.diagnosticoRapido;



                if (ordenTaller.fallas != null)
                {
                    foreach (FallaGeneralTaller falla in ordenTaller.fallas)
                    {
                        // Values fill the five columns in order; the first goes to the hidden id
                        // column and the last to the Comentarios column.
                        dgvFallas.Rows.Add(falla.idFallaGeneralTaller, falla.codigoFalla, falla.descripcion, falla.estatus, falla.comentarios);
                    }
                }

                txtAccionRealizada.Text = ordenTaller.ordenTallerRevision.trabajoRealizar;
                chkSeUsaronRefacciones.Checked = ordenTaller.ordenTallerRevision.seUsaronRefacciones;

                if (ordenTaller.ordenTallerRevision.refacciones != null)
                {
                    foreach (RefaccionEnTaller refaccion in ordenTaller.ordenTallerRevision.refacciones)
                    {
                        // cantidadAnterior goes to a hidden column and the trailing 0 to the
                        // hidden considerar column.
                        dgvMaterialUtilizado.Rows.Add(refaccion.idRefaccion, refaccion.codigo, refaccion.descripcion, refaccion.cantidad, refaccion.cantidadAnterior, 0);
                    }
                }

                cboEstatusUnidad.SelectedItem = ordenTaller.estatusUnidad;
                cboClasificacion.SelectedItem = ordenTaller.clasificacion;
                txtTiempoAtencion.Text = ordenTaller.ordenTallerRevision.tiempoEstimado;
                txtComentarios.Text = ordenTaller.ordenTallerRevision.comentarios;

                // generarResumen reads the text boxes and combos filled above, so it has to run
                // after them.
                generarResumen();
            }

        }

        /// <summary>
        /// The parameter hides the field of the same name. Null maps to the empty image. Only the
        /// terminado case hides the three save buttons, and no branch makes them visible again.
        /// </summary>
        private void procesarEstatus(OrdenTaller ordenTaller)
        {
            var estatus = EstatusOrdenTaller.SERVICIO_RAPIDO_VACIO;

            if(ordenTaller != null)
            {
                estatus = ordenTaller.estatus;
            }

            switch (estatus)
            {
                case EstatusOrdenTaller.SERVICIO_RAPIDO_REVISION:
                    pbEstatus.Image = Properties.Resources.rapidaRevision1;
                    break;
                case EstatusOrdenTaller.SERVICIO_RAPIDO_AJUSTE:
                    pbEstatus.Image = Properties.Resources.rapidaAjuste1;
                    break;
                case EstatusOrdenTaller.SERVICIO_RAPIDO_TERMINADO:
                    pbEstatus.Image = Properties.Resources.rapidaFinal1;
                    btnGuardarRevision.Visible = false;
                    btnGuardarAjuste.Visible = false;
                    btnGuardarFinal.Visible = false;

                    break;
                default:
                    pbEstatus.Image = Properties.Resources.rapidaVacio1;
                    break;
            }
        }

        /// <summary>
        /// Moves one tab forward, bounded by TabCount - 1. With three tabs, a click on index 2 does
        /// nothing.
        /// </summary>
        private void btnSiguiente_Click(object sender, EventArgs e)
        {
            if (wizardServicioRapido.SelectedIndex < (wizardServicioRapido.TabCount - 1))
            {
                wizardServicioRapido.SelectedIndex++;
                ActualizarBotones();
            }
        }

        /// <summary>
        /// Moves one tab back and stops at index 0.
        /// </summary>
        private void btnAnterior_Click(object sender, EventArgs e)
        {
            if (wizardServicioRapido.SelectedIndex > 0)
            {
                wizardServicioRapido.SelectedIndex--;
                ActualizarBotones();
            }
        }

        /// <summary>
        /// Enables Anterior everywhere but the first tab, and Siguiente everywhere but the last.
        /// The captions and the status label are then set by index. On the first tab the label
        /// reads REVISIÓN only once an order exists.
        /// </summary>
        private void ActualizarBotones()
        {
            btnAnterior.Enabled = wizardServicioRapido.SelectedIndex > 0;
            btnSiguiente.Enabled = !(wizardServicioRapido.SelectedIndex == (wizardServicioRapido.TabCount - 1));
            lblEstatus.Text = "";

            if (wizardServicioRapido.SelectedIndex == 0)
            {
                btnAnterior.Text = "Revisión";
                btnSiguiente.Text = "Ajuste";
                lblEstatus.Text = "";
                if (ordenTaller != null)
                {
                    lblEstatus.Text = "REVISIÓN";
                }
            }
            else if (wizardServicioRapido.SelectedIndex == 1)
            {
                btnAnterior.Text = "Revisión";
                btnSiguiente.Text = "Final";
                lblEstatus.Text = "AJUSTE";
            }
            else if (wizardServicioRapido.SelectedIndex == 2)
            {
                btnAnterior.Text = "Ajuste";
                btnSiguiente.Text = "Final";
                lblEstatus.Text = "TERMINADO";
            }
        }

        /// <summary>
        /// Handler wired to the form's Load event in the designer.
        /// </summary>
        private void frmInspeccionRapida_Load(object sender, EventArgs e)
        {
            // Load runs after inicializar has filled these labels from a saved order, so they are
            // set to the current user and time only for a new inspection.
            if (ordenTaller == null)
            {
                lblUsuarioCreacion.Text = UsuarioLoginCache.username;
                lblFechaCreacion.Text = DateTime.Now.ToString();
            }

            ActualizarBotones();
        }

        /// <summary>
        /// Both employee lists come from the same catalog call, filtered by puesto. DisplayMember
        /// and ValueMember are set before DataSource so the binding uses them from the start. The
        /// three enum lists make SelectedValue the enum value itself, which the casts in the save
        /// handlers rely on.
        /// </summary>
        private void cargarCombos()
        {
            var modelo = new EmpleadoModelo();
            IEnumerable<CatalogoChofer> catalogoEmpleados = modelo.catalogoEmpleadosPorPuesto(new Puesto { idPuesto = (int)TipoPuesto.CHOFER }, true);
            cboChofer.DisplayMember = "chofer";
            cboChofer.ValueMember = "idEmpleado";
            cboChofer.DataSource = catalogoEmpleados;

            IEnumerable<CatalogoChofer> catalogo = modelo.catalogoEmpleadosPorPuesto(new Puesto { idPuesto = (int)TipoPuesto.MECANICO }, true);
            cboMecanico.DisplayMember = "chofer";
            cboMecanico.ValueMember = "idEmpleado";
            cboMecanico.DataSource = catalogo;

            cboLugarRevision.DataSource = Enum.GetValues(typeof(LugarRevision)).OfType<LugarRevision>().ToList();
            cboEstatusUnidad.DataSource = Enum.GetValues(typeof(EstatusUnidadRevisionRapida)).OfType<EstatusUnidadRevisionRapida>().ToList();
            cboClasificacion.DataSource = Enum.GetValues(typeof(ClasificacionRevisionRapida)).OfType<ClasificacionRevisionRapida>().ToList();

            List<FallaGeneralTaller> componenteFallasGenerales = ordenTallerModelo.fallasTaller();

            // cboFallaGeneral is bound only when at least one general falla comes back; otherwise
            // it stays empty and cboSubFalla never gets items.
            if (componenteFallasGenerales != null && componenteFallasGenerales.Count() > 0)
            {
                cboFallaGeneral.ValueMember = "codigoFalla";
                cboFallaGeneral.DisplayMember = "descripcion";

                cboFallaGeneral.DataSource = componenteFallasGenerales;
            }
        }

        /// <summary>
        /// The designer sets KeyPreview, so these keys reach the form whatever control has focus.
        /// KeyData includes modifiers, so Shift+F5 or Ctrl+F9 do not match.
        /// </summary>
        private void frmInspeccionRapida_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == (Keys.F5))
            {
                abrirCamiones();
            }
            if (e.KeyData == (Keys.F9))
            {
                asignarRefacciones();
            }
        }

        /// <summary>
        /// frmRefacciones returns the chosen part id. An id of zero or less, or a part not found by
        /// refaccionPorId, adds nothing.
        /// </summary>
        private void asignarRefacciones()
        {
            frmRefacciones frm = new frmRefacciones();
            long idRefaccion = frm.inicializar(this);
            if (idRefaccion > 0)
            {
                Refaccion refaccion = refaccionModelo.refaccionPorId(idRefaccion);
                if (refaccion != null)
                {
                    agregarRefaccion(refaccion);
                }
            }
        }


        /// <summary>
        /// Opens the grid for editing but keeps only Cantidad editable. Each call adds a new row,
        /// even for a part already listed, starting at quantity and previous quantity 1.00 and
        /// considerar "1".
        /// </summary>
        private void agregarRefaccion(Refaccion refaccion)
        {
            dgvMaterialUtilizado.ReadOnly = false;
            dgvMaterialUtilizado.Columns["colCantidad"].ReadOnly = false;
            dgvMaterialUtilizado.Columns["colCodigo"].ReadOnly = true;
            dgvMaterialUtilizado.Columns["colDescripcion"].ReadOnly = true;
            dgvMaterialUtilizado.Rows.Add(refaccion.idRefaccion, refaccion.codigo, refaccion.descripcion, "1.00", "1.00", "1");
        }

        /// <summary>
        /// F5 truck picker. An id of zero or less returns before anything changes.
        /// </summary>
        private void abrirCamiones()
        {
            frmCamion frm = new frmCamion();
            long id = frm.inicializar(this);

            if (id <= 0)
            { 
                return; 
            }
            // camion is replaced before the null check. An id with no truck therefore clears it,
            // and validaciones will then ask for a truck again.
            camion = camionModelo.camionPorId(id);
            if (camion == null)
            {
                return;
            }

            txtCodigoInterno.Text = camion.codigoInterno;
            txtNombre.Text = camion.descripcion;

            return;
        }

        /// <summary>
        /// Loads the sub-fallas for the selected general falla code. When the lookup is null or
        /// empty, cboSubFalla keeps whatever list it had before.
        /// </summary>
        private void cboFallaGeneral_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboFallaGeneral.SelectedValue != null)
            {
                var subFallas = ordenTallerModelo.fallasTaller(cboFallaGeneral.SelectedValue.ToString());

                if (subFallas != null && subFallas.Count() > 0)
                {
                    cboSubFalla.ValueMember = "codigoFalla";
                    cboSubFalla.DisplayMember = "descripcion";

                    cboSubFalla.DataSource = subFallas;
                }
            }
        }

        /// <summary>
        /// Adds the selected sub-falla to the grid, or alerts when none is selected.
        /// </summary>
        private void btnAgregarFalla_Click(object sender, EventArgs e)
        {
            if (cboSubFalla.SelectedValue != null)
            {
                agregarFallaOrden(cboSubFalla.SelectedValue.ToString());
            }
            else
            {
                Mensajes.alert("Favor de seleccionar una falla.", Text);
            }
        }

        /// <summary>
        /// agregar turns true when the code is already in the grid. In that case the existing row
        /// is selected instead of a duplicate being added.
        /// </summary>
        private void agregarFallaOrden(string codigoFalla)
        {
            bool agregar = false;

            foreach (DataGridViewRow fila in dgvFallas.Rows)
            {
                if (fila.Cells["colCodigoFalla"].Value.ToString().Equals(codigoFalla))
                {
                    fila.Selected = true;
                    agregar = true;
                    break;
                }
            }
            if (!agregar)
            {
                // Looks the falla up from the current sub-falla selection, which is the same code
                // btnAgregarFalla_Click passed in. Only four values are given, so Comentarios
                // starts empty.
                FallaGeneralTaller falla = ordenTallerModelo.fallaPorCodigo(cboSubFalla.SelectedValue.ToString());
                if (falla != null)
                {
                    dgvFallas.Rows.Add(falla.idFallaGeneralTaller, falla.codigoFalla, falla.descripcion, falla.estatus);
                }
            }
        }

        private void dgvFallas_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DataGridViewCell clickedCell = dgvFallas.CurrentCell;
            DataGridViewRow clickedRow = dgvFallas.CurrentRow;

            // Column index 4 is colComentarios, counting the hidden id column as 0. For code A and
            // description B the dialog title suffix is " - [A-B]".
            if (clickedCell != null && clickedCell.ColumnIndex == 4)
            {
                var frm = new frmComentariosTaller();
                var resultado = frm.inicializar(string.Format(" - [{0}-{1}]", clickedRow.Cells["colCodigoFalla"].Value, clickedRow.Cells["colDescripcionFalla"].Value), string.Format("{0}", clickedCell.Value), this);

                // An Item1 of 1 accepts the dialog, and Item2 becomes the new comment text.
                if (resultado.Item1 == 1)
                {
                    clickedCell.Value = resultado.Item2;
                }
            }
        }


        /// <summary>
        /// Saves the Revisión tab. The order is created only on the first save, with truck, chofer
        /// and lugar; later saves keep those three fields from creation. The falla list is rebuilt
        /// from the grid on every save. The order is saved first, and then the revision, linked to
        /// the id guardar returned.
        /// </summary>
        private void btnGuardar_Click(object sender, EventArgs e)
        {
            if (!validaciones(wizardServicioRapido.SelectedIndex))
            {
                return;
            }

            if (ordenTaller == null)
            {
                ordenTaller = new OrdenTaller
                {
                    camion = camion,
                    fechaOrden = DateTime.Now,
                    usuarioCreacion = UsuarioLoginCache.username,
                    fechaCreacion = DateTime.Now,
                    sucursal = UsuarioLoginCache.sucursalActual,
                    estatus = EstatusOrdenTaller.SERVICIO_RAPIDO_REVISION,
                    idChofer = long.Parse(cboChofer.SelectedValue.ToString()),
                    lugarRevision = (LugarRevision)cboLugarRevision.SelectedValue,
                };
            }

            ordenTaller.tipoOrden = TipoOrdenTaller.SERVICIO_RAPIDO;
            // The list is replaced rather than merged, so fallas removed from the grid are not
            // sent.
            ordenTaller.fallas = new List<FallaGeneralTaller>();
            foreach (DataGridViewRow fila in dgvFallas.Rows)
            {
                ordenTaller.fallas.Add(new FallaGeneralTaller
                {
                    codigoFalla = fila.Cells["colCodigoFalla"].Value.ToString(),
                    descripcion = fila.Cells["colDescripcionFalla"].Value.ToString(),
                    origen = OrigenFallaOrdenTaller.TALLER,
                    comentarios = string.Format("{0}", fila.Cells["colComentarios"].Value)
                });
            }

            ordenTaller.observaciones = txtFallaReportada.Text.Trim().ToUpper();
            ordenTaller.tipoProgramacion = TipoProgramacionTaller.POR_LLEGAR;
            ordenTaller.tiempoEspera = -1;
            ordenTaller.noAgregarFallas = false;
            ordenTaller.usuarioModificacion = UsuarioLoginCache.username;
            ordenTaller.fechaModificacion = DateTime.Now;
            ordenTaller.diagnosticoRapido = txtDiagnosticoRapido.Text.Trim().ToUpper();


            long resultado = ordenTallerModelo.guardar(ordenTaller);
            // A result of zero or less ends the handler with no message.
            if (resultado > 0)
            {
                lblFolio.Text = ordenTaller.consecutivo.ToString("00000");
                // The revision is created only once, tied to the saved order id; later saves
                // update the same object.
                if (ordenTaller.ordenTallerRevision == null)
                {
                    ordenTaller.ordenTallerRevision = new OrdenTallerRevision();
                    ordenTaller.ordenTallerRevision.idOrdenTaller = resultado;
                    ordenTaller.ordenTallerRevision.usuarioCreacion = UsuarioLoginCache.username;
                    ordenTaller.ordenTallerRevision.fechaCreacion = DateTime.Now;
                }

                ordenTaller.ordenTallerRevision.usuarioModificacion = UsuarioLoginCache.username;
                ordenTaller.ordenTallerRevision.fechaModificacion = DateTime.Now;

                ordenTaller.ordenTallerRevision.tiempoEstimado = txtTiempoAtencion.Text.Trim();
                ordenTaller.ordenTallerRevision.trabajoRealizar = txtAccionRealizada.Text.Trim();
                ordenTaller.ordenTallerRevision.mecanicoAsignado = (long)cboMecanico.SelectedValue;





                int revision = ordenTallerModelo.guardarTallerRevision(ordenTaller.ordenTallerRevision);

                // A positive revision id is stored so later revision saves carry it, and the
                // summary and status image are refreshed.
                if (revision > 0)
                {
                    ordenTaller.ordenTallerRevision.idOrdenTallerRevision = revision;

                    btnSiguiente.Enabled = true;
                    ActualizarBotones();
                    generarResumen();
                    procesarEstatus(ordenTaller);
                    Mensajes.alert("Guardado correctamente.", Text);
                }
                else
                {
                    Mensajes.alert("Ocurrió un error al guardar los datos.\nFavor de validar o intentarlo nuevamente.", Text);
                }
            }
        }

        /// <summary>
        /// Collects every missing item for the given tab index into one message instead of stopping
        /// at the first. For example, no truck and an empty diagnóstico produce two lines. A
        /// selected value of -1 counts as no chofer or mecánico. Tab 2 has no checks. Returns false
        /// whenever anything was collected.
        /// </summary>
        private bool validaciones(int pestania)
        {
            bool retorno = true;
            StringBuilder sb = new StringBuilder();

            if (pestania == 0)
            {
                if (camion == null)
                {
                    sb.Append("==>Un camión\n");
                }

                if (cboChofer.SelectedValue == null || cboChofer.SelectedValue.ToString() == "-1")
                {
                    sb.Append("==>Un Chofer\n");
                }

                if (cboMecanico.SelectedValue == null || cboMecanico.SelectedValue.ToString() == "-1")
                {
                    sb.Append("==>Un Mecánico\n");
                }

                if (txtFallaReportada.Text.Trim().Length == 0)
                {
                    sb.Append("==>La falla reportada\n");
                }
                if (txtDiagnosticoRapido.Text.Trim().Length == 0)
                {
                    sb.Append("==>El diagnóstico\n");
                }

                if (dgvFallas.Rows.Count == 0)
                {
                    sb.Append("==>Al menos una falla\n");
                }
            }
            else if (pestania == 1)
            {
                // ordenTaller is dereferenced here. btnGuardarAjuste_Click checks it for null
                // before calling, and this branch relies on that.
                if (ordenTaller.ordenTallerRevision == null)
                {
                    sb.Append("==>No se tiene una orden para la acción\n");
                }

                // Parts are required only when the checkbox is ticked.
                if (chkSeUsaronRefacciones.Checked && dgvMaterialUtilizado.Rows.Count == 0)
                {
                    sb.Append("==>Al menos una refacción utilizada\n");
                }
                if (cboEstatusUnidad.SelectedValue == null)
                {
                    sb.Append("==>El estatus de la unidad\n");
                }
                if (cboClasificacion.SelectedValue == null)
                {
                    sb.Append("==>La clasificacion de la revisión\n");
                }

                if (txtTiempoAtencion.Text.Trim().Length == 0)
                {
                    sb.Append("==>El tiempo de atención\n");
                }
                if (txtComentarios.Text.Trim().Length == 0)
                {
                    sb.Append("==>Unos comentarios\n");
                }

            }
            else if (pestania == 2)
            {

            }

            if (sb.ToString().Trim().Length > 0)
            {
                MessageBox.Show("Favor de especificar lo siguiente:\n\n" + sb.ToString(), "Registro Inspecciones rápidas");
                retorno = false;
            }

            return retorno;
        }


        /// <summary>
        /// Saves the Ajuste tab into the existing order and its revision, then persists both, order
        /// first. Status becomes AJUSTE and noAgregarFallas is set before guardar.
        /// </summary>
        private void btnGuardarAjuste_Click(object sender, EventArgs e)
        {
            if (ordenTaller == null)
            {
                Mensajes.alert("Se necesita una orden.", Text);
                return;
            }

            if (!validaciones(wizardServicioRapido.SelectedIndex))
            {
                return;
            }

            ordenTaller.ordenTallerRevision.tiempoEstimado = txtTiempoAtencion.Text.Trim().ToUpper();
            ordenTaller.ordenTallerRevision.trabajoRealizar = txtAccionRealizada.Text.Trim().ToUpper();
            ordenTaller.ordenTallerRevision.mecanicoAsignado = long.Parse(cboMecanico.SelectedValue.ToString());
            ordenTaller.ordenTallerRevision.comentarios = txtComentarios.Text.Trim().ToUpper();

            ordenTaller.ordenTallerRevision.seUsaronRefacciones = chkSeUsaronRefacciones.Checked;
            // The part list is rebuilt on each save and filled only when the checkbox is ticked.
            // With it unticked an empty list is sent, whatever rows the grid holds.
            ordenTaller.ordenTallerRevision.refacciones = new List<RefaccionEnTaller>();

            if (chkSeUsaronRefacciones.Checked)
            {
                foreach (DataGridViewRow fila in dgvMaterialUtilizado.Rows)
                {
                    ordenTaller.ordenTallerRevision.refacciones.Add(new RefaccionEnTaller
                    {
                        idOrdenTaller = ordenTaller.idOrdenTaller,
                        codigo = fila.Cells["colCodigo"].Value.ToString(),
                        descripcion = fila.Cells["colDescripcion"].Value.ToString(),
                        idRefaccion = long.Parse(fila.Cells["colIdRefaccion"].Value.ToString()),
                        cantidad = double.Parse(fila.Cells["colCantidad"].Value.ToString())
                    });
                }
            }

            ordenTaller.estatusUnidad = (EstatusUnidadRevisionRapida)cboEstatusUnidad.SelectedValue;
            ordenTaller.clasificacion = (ClasificacionRevisionRapida)cboClasificacion.SelectedValue;
            ordenTaller.usuarioModificacion = UsuarioLoginCache.username;

            ordenTaller.estatus = EstatusOrdenTaller.SERVICIO_RAPIDO_AJUSTE;
            ordenTaller.noAgregarFallas = true;

            long resultado = ordenTallerModelo.guardar(ordenTaller);
            if (resultado > 0)
            {
                int revision = ordenTallerModelo.guardarTallerRevision(ordenTaller.ordenTallerRevision);
                if (revision > 0)
                {
                    generarResumen();
                    procesarEstatus(ordenTaller);
                    Mensajes.alert("Guardado correctamente.", Text);
                }
            }
        }

        /// <summary>
        /// Fills the read-only Final tab from ordenTaller and the current controls, and so needs
        /// both the order and its revision to be non-null. Items are joined with " / ", so fallas A
        /// (desc a) and B (desc b) read "A-desc a / B-desc b". The parts and falla summaries are
        /// written only when their lists are non-empty, so an emptied list leaves the earlier text
        /// in place.
        /// </summary>
        private void generarResumen()
        {

            txtEstadoUnidad.Text = ordenTaller.estatusUnidad.ToString();
            txtTrabajoRealizado.Text = txtAccionRealizada.Text;

            if (ordenTaller.ordenTallerRevision.refacciones != null && ordenTaller.ordenTallerRevision.refacciones.Count() > 0)
            {
                txtRefacciones.Text = string.Join(" / ", ordenTaller.ordenTallerRevision.refacciones.Select(x => x.codigo + "-" + x.descripcion));
            }

            txtTiempo.Text = txtTiempoAtencion.Text.Trim().ToUpper();
            txtMecanico.Text = cboMecanico.Text;
            txtClasificacionTrabajo.Text = cboClasificacion.Text;

            if (ordenTaller.fallas != null && ordenTaller.fallas.Count() > 0)
            {
                txtFallaResumen.Text = string.Join(" / ", ordenTaller.fallas.Select(x => x.codigoFalla + "-" + x.descripcion));
            }
        }

        /// <summary>
        /// Finishes the order with no validation: status becomes TERMINADO, the order is saved, and
        /// on success the summary and image are refreshed and the form closes.
        /// </summary>
        private void btnGuardarFinal_Click(object sender, EventArgs e)
        {
            if (ordenTaller == null)
            {
                Mensajes.alert("Se necesita una orden.", Text);
                return;
            }

            ordenTaller.usuarioModificacion = UsuarioLoginCache.username;

            ordenTaller.estatus = EstatusOrdenTaller.SERVICIO_RAPIDO_TERMINADO;
            ordenTaller.noAgregarFallas = true;

            long resultado = ordenTallerModelo.guardar(ordenTaller);
            if (resultado > 0)
            {
                generarResumen();
                procesarEstatus(ordenTaller);
                Mensajes.alert("Guardado correctamente.", Text);
                this.Close();
            }
        }

        /// <summary>
        /// Requires an order that has an id, asks for confirmation, then opens the work-order form
        /// for it.
        /// </summary>
        private void btnGenerarOrden_Click(object sender, EventArgs e)
        {
            if (ordenTaller == null || (ordenTaller != null && ordenTaller.idOrdenTaller == 0))
            {
                Mensajes.alert("No existe una órden válida.", Text);
                return;
            }

            DialogResult result = MessageBox.Show("¿Confirma que desea generar la orden para de servicio para el taller?.", "Confirmación de pedidos", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);

            if (result == DialogResult.No)
            {
                return;
            }

            long resultado = abrirOrden(ordenTaller.idOrdenTaller);
            if (resultado > 0)
            {
            }
        }

        /// <summary>
        /// Opens frmOrdenTrabajo for the given order id and returns the value its inicializar
        /// returns.
        /// </summary>
        private long abrirOrden(long idOrdenTaller)
        {
            frmOrdenTrabajo frm = new frmOrdenTrabajo();
            long resultado = frm.inicializar(0, this, 0, idOrdenTaller);
            return resultado;
        }

        /// <summary>
        /// The Generar Orden button is hidden on each change and shown only when the unit status is
        /// A_TALLER. This also runs when cargarCombos binds the list and when a loaded order sets
        /// its value.
        /// </summary>
        private void cboEstatusUnidad_SelectedValueChanged(object sender, EventArgs e)
        {
            btnGenerarOrden.Visible = false;

            if (cboEstatusUnidad.SelectedValue != null && (EstatusUnidadRevisionRapida)cboEstatusUnidad.SelectedItem == EstatusUnidadRevisionRapida.A_TALLER)
            {
                btnGenerarOrden.Visible = true;
            }
        }

        /// <summary>
        /// Delete removes the current falla row unless the order is terminado. New, unsaved
        /// inspections always allow it.
        /// </summary>
        private void dgvFallas_KeyDown(object sender, KeyEventArgs e)
        {
            if ((ordenTaller != null && ordenTaller.estatus != EstatusOrdenTaller.SERVICIO_RAPIDO_TERMINADO) ||
                (ordenTaller == null))
            {
                DataGridViewRow filaActual = dgvFallas.CurrentRow;
                if (filaActual != null)
                {
                    if (e.KeyData == (Keys.Delete))
                    {
                        eliminarFalla(dgvFallas, filaActual);
                    }
                }
            }
        }
        /// <summary>
        /// Removes the given row from whichever grid is passed. Both the fallas grid and the parts
        /// grid use it.
        /// </summary>
        private void eliminarFalla(DataGridView datagrid, DataGridViewRow fila)
        {
            datagrid.Rows.Remove(fila);
        }

        /// <summary>
        /// Same rule as the fallas grid: Delete removes the current part row unless the order is
        /// terminado.
        /// </summary>
        private void dgvMaterialUtilizado_KeyDown(object sender, KeyEventArgs e)
        {
            if ((ordenTaller != null && ordenTaller.estatus != EstatusOrdenTaller.SERVICIO_RAPIDO_TERMINADO) ||
                (ordenTaller == null))
            {
                DataGridViewRow filaActual = dgvMaterialUtilizado.CurrentRow;
                if (filaActual != null)
                {
                    if (e.KeyData == (Keys.Delete))
                    {
                        eliminarFalla(dgvMaterialUtilizado, filaActual);
                    }
                }
            }
        }
    }
}
