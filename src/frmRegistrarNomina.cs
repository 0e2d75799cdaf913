/*
 * Manages payroll periods for one branch and year: it lists them, creates a new one from a base
 * date, and moves a selected one through status changes. On load, the year and branch combos are
 * filled and the week is computed, then the list is fetched and the start and end dates are
 * derived. Double-clicking a row loads that record into the shared `nomina` field and turns the
 * action buttons on or off by its status. Each action button goes through procesar, which checks
 * the row against `nomina` and asks for confirmation. guardar then saves the record, reloads the
 * grid and resets the form.
 */
using Common.Catalogs;
using Common.Cache;
using Common.Utils;
using Common.ValueObjects;
using Domain.Models;
using Common.Entities;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using Common.Objetos;
using System.Drawing;
using Common.Constants;
using System.Globalization;

namespace Presentation.Formularios
{
    public class frmRegistrarNomina : System.Windows.Forms.Form
    {
        private FlowLayoutPanel layoutBotones;
        private Button btnNueva;
        private Button btnGuardar;
        private DataGridView dgvNominas;
        private ComboBox cboSucursal;
        private DateTimePicker dtFechaBase;
        private Label lblSucursal;
        private Label lblFechaBase;
        private Label lblFechaInicio;
        private DateTimePicker dtFechaInicio;
        private Label lblFechaFin;
        private DateTimePicker dtFechaFin;
        private Button btnRefrescar;
        private Button btnCancelar;
        private Button btnProcesar;
        private Button btnCerrar;
        private TextBox txtSemana;
        private Label lblEstatus;
        private Button btnMigrarMovimientos;
        private Button btnDescargarMovimientos;
        private DataGridViewTextBoxColumn colIdNomina;
        private DataGridViewTextBoxColumn colSemana;
        private DataGridViewTextBoxColumn colFechaInicio;
        private DataGridViewTextBoxColumn colDescripcionConcepto;
        private DataGridViewTextBoxColumn colSucursal;
        private DataGridViewTextBoxColumn colEstatus;
        private DataGridViewTextBoxColumn colUsuarioCreacion;
        private DataGridViewTextBoxColumn colFechaCreacion;
        private DataGridViewTextBoxColumn colUsuarioModificacion;
        private DataGridViewTextBoxColumn colFechaModificacion;
        private DataGridViewTextBoxColumn colFechaBase;
        private DataGridViewTextBoxColumn colIdentificador;
        private PictureBox imgCargar;
        private Button btnTerminar;
        private Label lblSemanaActual;
        private Label lblSemanaSeleccionada;
        private ComboBox cboSemana;
        private Label lblAnio;
        private ComboBox cboAnio;

        /// <summary>
        /// Every data call goes through this model; guardar sets its connection type to Local
        /// before each save.
        /// </summary>
        private global::Domain.Models.NominaModelo nominaModelo = new NominaModelo();
        /// <summary>
        /// The period being acted on. Null means guardar builds a new record from the controls.
        /// Double-clicking a row fills it, and limpiar clears it.
        /// </summary>
        private Nomina nomina = null;
        /// <summary>
        /// Every period for the chosen branch and year; the grid only ever shows the subset whose
        /// identificador matches the week combo.
        /// </summary>
        private List<Nomina> listadoNominas = null;
        /// <summary>
        /// True while cargarNominas rebinds, so the week combo's change events do not filter
        /// against a half-loaded list.
        /// </summary>
        private bool buscando = false;
        private System.ComponentModel.IContainer components = null;

        public frmRegistrarNomina()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters here. Binding cboAnio fires its change handler, whose cargarNominas
        /// returns early because no branch is bound yet. calcularSemana must also run before
        /// cargarNominas, which reads txtSemana.Tag to pick the week.
        /// </summary>
        private void frmCalcularNomina_Load(object sender, EventArgs e)
        {
            cboAnio.DisplayMember = "descripcion";
            cboAnio.ValueMember = "idCatalogoGenerico";
            cboAnio.DataSource = Common.Utils.Listas.listaAnioNomina();
            cboAnio.SelectedValue = (long)DateTime.Now.Year;

            cargarSucursales();
            calcularSemana();
            cargarNominas(false, false);
            cargarPeriodoNomina();
            agregarTips();

            // Migrate, download and terminate only appear for active parameters; Terminar shares
            // the download parameter.
            btnMigrarMovimientos.Visible = UsuarioLoginCache.parametrosActivos.Contains(Parametros.MIGRAR_NOMINAS);
            btnDescargarMovimientos.Visible = UsuarioLoginCache.parametrosActivos.Contains(Parametros.DESCARGAR_NOMINAS);
            btnTerminar.Visible = UsuarioLoginCache.parametrosActivos.Contains(Parametros.DESCARGAR_NOMINAS);
        }

        private void agregarTips()
        {
            var tipsSucursal = new ToolTip();
            tipsSucursal.SetToolTip(btnRefrescar, "Refrescar información");
        }

        /// <summary>
        /// Fetches periods for the selected branch and year, binds them, and narrows the grid to
        /// one week. It does nothing until both combos have a value, and an exception during
        /// loading is swallowed. When esDescargar is false, the week from txtSemana.Tag is selected
        /// afterwards; a Tag of "202402" becomes 202402. cargarBombo forces the week combo to be
        /// rebuilt.
        /// </summary>
        private void cargarNominas(bool esDescargar, bool cargarBombo = false)
        {
            if (cboAnio.SelectedValue == null || cboSucursal.SelectedValue == null)
                return;

            Cursor.Current = Cursors.WaitCursor;
            buscando = true;
            try
            {
                dgvNominas.AutoGenerateColumns = false;
                listadoNominas = nominaModelo.listaNomina(long.Parse(cboSucursal.SelectedValue.ToString()), false, -1, int.Parse(cboAnio.SelectedValue.ToString()));
                dgvNominas.DataSource = listadoNominas;
                // The week combo is rebuilt only when empty or forced, so its weeks persist across
                // reloads of the same year.
                if (cboSemana.Items.Count == 0 | cargarBombo)
                {
                    cargarComboSemanas();
                }
                filtrarSemanas();
            }
            catch (Exception)
            {
            }
            finally
            {
                buscando = false;
            }

            if (!esDescargar)
            {
                // This runs after buscando is reset, so the selection change also re-filters the
                // grid to this week.
                cboSemana.SelectedValue = int.Parse(txtSemana.Tag.ToString()); ;
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Builds one entry per distinct (identificador, semana) pair; anonymous types compare by
        /// value, so duplicate rows collapse. The ordering is by the semana text, so "Semana 9"
        /// sorts before "Semana 10".
        /// </summary>
        private void cargarComboSemanas()
        {
            cboSemana.ValueMember = "identificador";
            cboSemana.DisplayMember = "semana";
            cboSemana.DataSource = listadoNominas.OrderByDescending(x => x.semana).Select(x => new { x.identificador, x.semana }).Distinct().ToArray();
        }

        /// <summary>
        /// Users without VEN_NOMI_VER_SUCURSA see only their current branch, which also locks every
        /// query to it.
        /// </summary>
        private void cargarSucursales()
        {
            cboSucursal.ValueMember = "idCatalogoGenerico";
            cboSucursal.DisplayMember = "descripcion";

            var sucursales = Listas.catalogoSucursales(false);
            if (!UsuarioLoginCache.permisos.Contains("VEN_NOMI_VER_SUCURSA"))
            {
                sucursales = sucursales.Where(x => x.idCatalogoGenerico == UsuarioLoginCache.sucursalActual.idSucursal).ToList();
            }
            cboSucursal.DataSource = sucursales;
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            Mensajes.mostrarOcultarMensaje(false, lblEstatus, "", Color.DarkRed);

            guardar(EstatusNomina.NOMINA_NUEVA, "", cboSucursal.Text);
        }

        /// <summary>
        /// For a new period, it validates and confirms, then builds the record from the controls,
        /// but only when `nomina` is null. Every path then stamps the status and modifier.
        /// PROCESADA runs procesarNomina first, and MIGRAR first sends movements for the current
        /// branch. Both then fall through to nominaModelo.guardar, and a result above 0 counts as
        /// success.
        /// </summary>
        private void guardar(EstatusNomina estatusNomina, string accion, string sucursal)
        {
            nominaModelo.tipoConexion = TipoConexion.Local;

            if (estatusNomina == EstatusNomina.NOMINA_NUEVA)
            {
                if (!validaciones())
                    return;

                if (nomina == null)
                {
                    if (MessageBox.Show(string.Format("¿Confirma que desea generar la Nómina con periodo {0} - {1} ?.", dtFechaInicio.Value.ToShortDateString(), dtFechaFin.Value.ToShortDateString()), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                        return;

                    nomina = new Nomina();
                    nomina.fechaCreacion = DateTime.Now;
                    nomina.usuarioCreacion = UsuarioLoginCache.username;

                    nomina.fechaBase = dtFechaBase.Value;
                    nomina.sucursal = new Sucursal { idSucursal = long.Parse(cboSucursal.SelectedValue.ToString()) };
                    nomina.fechaInicio = dtFechaInicio.Value;
                    nomina.fechaFin = dtFechaFin.Value;
                    nomina.semana = txtSemana.Text.Trim();
                    // The week identificador comes from the Tag set by calcularSemana, e.g.
                    // "202402" becomes 202402.
                    nomina.identificador = int.Parse(txtSemana.Tag.ToString());
                }
            }

            Cursor.Current = Cursors.WaitCursor;

            nomina.estatus = estatusNomina;
            nomina.fechaModificacion = DateTime.Now;
            nomina.usuarioModificacion = UsuarioLoginCache.username;

            if (estatusNomina == EstatusNomina.NOMINA_PROCESADA)
            {
                nomina.estatus = estatusNomina;
                var procesar = nominaModelo.procesarNomina(nomina, 0);
            }
            else if (estatusNomina == EstatusNomina.NOMINA_MIGRAR)
            {
                nominaModelo.migrarDescargarMovimientosNomina(nomina, UsuarioLoginCache.sucursalActual.idSucursal, ModoMovimiento.Enviar, -1);
            }

            // The save runs whatever procesarNomina or the migration returned.
            long procesando = nominaModelo.guardar(nomina);

            Cursor.Current = Cursors.Default;

            if (procesando > 0)
            {
                // Only a new period can add a week, so only then is the week combo rebuilt.
                cargarNominas(false, estatusNomina == EstatusNomina.NOMINA_NUEVA);
                limpiar();
                Mensajes.mostrarOcultarMensaje(true, lblEstatus, string.Format("Periodo de Nómina {0} correctamente.", estatusNomina), Color.MediumSeaGreen);
            }
            else
            {
                Mensajes.alert("Ocurrió un error al registrar o procesar la información.", Text);
            }
        }

        private void migrarDescargarMovimientosNomina(Nomina nomina)
        {
            bool migrado = nominaModelo.migrarDescargarMovimientosNomina(nomina, UsuarioLoginCache.sucursalActual.idSucursal, ModoMovimiento.Enviar, -1);
        }

        /// <summary>
        /// Collects every problem before showing one message. Branch value "-1" is rejected. The
        /// duplicate check by base date and branch runs only when creating, since `nomina` is then
        /// null.
        /// </summary>
        private bool validaciones()
        {
            bool valido = true;
            System.Text.StringBuilder msj = new System.Text.StringBuilder();

            if (cboSucursal.SelectedValue.ToString().Equals("-1"))
            {
                msj.Append("==>Una sucursal.\n");
            }

            if (nomina == null)
            {
                Nomina nom = nominaModelo.nominaPorFecha(dtFechaBase.Value, long.Parse(cboSucursal.SelectedValue.ToString()));
                if (nom != null)
                {
                    msj.Append("==>Ya existe registrada una Nómina para el periodo y sucursal indicada.\n");
                }
            }

            if (msj.ToString().Trim().Length > 0)
            {
                MessageBox.Show("Favor de especificar/validar lo siguiente:\n\n" + msj.ToString(), Text);
                valido = false;
            }

            return valido;
        }

        private void btnNueva_Click(object sender, EventArgs e)
        {
            Mensajes.mostrarOcultarMensaje(false, lblEstatus, "", Color.DarkRed);
            limpiar();
        }

        /// <summary>
        /// Returns the form to creation mode: only Guardar is enabled, the edited record is
        /// dropped, and the week is recomputed from dtFechaInicio. The branch resets to -1 only for
        /// users who can see all branches.
        /// </summary>
        private void limpiar()
        {
            if (UsuarioLoginCache.permisos.Contains("VEN_NOMI_VER_SUCURSA"))
                cboSucursal.SelectedValue = -1L;

            btnGuardar.Enabled = true;
            btnProcesar.Enabled = false;
            btnCerrar.Enabled = false;
            btnCancelar.Enabled = false;
            btnMigrarMovimientos.Enabled = false;
            btnTerminar.Enabled = false;

            nomina = null;
            calcularSemana();
        }

        private void btnRefrescar_Click(object sender, EventArgs e)
        {
            limpiar();
            cargarNominas(false);
        }

        private void dtFechaPeriodo_ValueChanged(object sender, EventArgs e)
        {
            cargarPeriodoNomina();
        }

        /// <summary>
        /// Start and end are the helper's fecha shifted by atras and adelante days. Setting
        /// dtFechaInicio fires its ValueChanged, so the week text and Tag follow automatically.
        /// Both pickers are disabled, so the base date is their only driver.
        /// </summary>
        private void cargarPeriodoNomina()
        {
            ProcesoDiasPeriodoNomina prodiasnom = Common.Utils.Utils.periodoNominaCalcular(dtFechaBase.Value);

            dtFechaInicio.Value = prodiasnom.fecha.AddDays(prodiasnom.atras);
            dtFechaFin.Value = prodiasnom.fecha.AddDays(prodiasnom.adelante);
        }

        private void btnEditar_Click(object sender, EventArgs e)
        {
            if (dgvNominas.CurrentRow != null)
            {
                nomina = nominaModelo.nominaPorId(long.Parse(dgvNominas.CurrentRow.Cells[0].Value.ToString()));

                if (nomina != null)
                {
                    cboSucursal.SelectedValue = nomina.sucursal.idSucursal;
                    dtFechaBase.Value = nomina.fechaBase;
                    dtFechaInicio.Value = nomina.fechaInicio;
                    dtFechaFin.Value = nomina.fechaFin;
                }
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Mensajes.mostrarOcultarMensaje(false, lblEstatus, "", Color.DarkRed);
            procesar(EstatusNomina.NOMINA_CANCELADA, "Cancelar");
        }

        /// <summary>
        /// Runs only after a double-click has loaded `nomina`. The id in the current row's cell 0
        /// must equal nomina.idNomina, so a single click on another row is refused. Cells 4 and 5
        /// supply the branch and status for the confirmation text.
        /// </summary>
        private void procesar(EstatusNomina estatusNomina, string accion)
        {
            if (dgvNominas.CurrentRow != null && nomina != null)
            {
                if (long.Parse(dgvNominas.CurrentRow.Cells[0].Value.ToString()) != nomina.idNomina)
                {
                    Mensajes.alert("Favor de dar doble clic en la Nómina a modificar.", Text);
                    return;
                }
                if (MessageBox.Show(string.Format("¿Confirma que desea {2} la Nómina con periodo {0} - {1} de la sucursal {3} con estatus {4} ?.", nomina.fechaInicio.ToShortDateString(), nomina.fechaFin.ToShortDateString(), accion, dgvNominas.CurrentRow.Cells[4].Value.ToString(), dgvNominas.CurrentRow.Cells[5].Value.ToString()), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    return;

                guardar(estatusNomina, accion, dgvNominas.CurrentRow.Cells[3].Value.ToString());
            }
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Mensajes.mostrarOcultarMensaje(false, lblEstatus, "", Color.DarkRed);
            procesar(EstatusNomina.NOMINA_CERRADA, "Cerrar");
        }

        private void btnProcesar_Click(object sender, EventArgs e)
        {
            Mensajes.mostrarOcultarMensaje(false, lblEstatus, "", Color.DarkRed);
            procesar(EstatusNomina.NOMINA_PROCESADA, "Procesar");
        }

        /// <summary>
        /// The row's status text in cell 5 is parsed to the enum. NUEVA and PROCESADA allow
        /// process, close and cancel. CERRADA allows only migrate, DESCARGADA only terminate, and
        /// every other status leaves them all disabled. The week text and Tag come from the row, so
        /// later reloads reselect this record's week.
        /// </summary>
        private void dgvNominas_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            Mensajes.mostrarOcultarMensaje(false, lblEstatus, "", Color.DarkRed);

            nomina = null;
            if (dgvNominas.CurrentRow != null)
            {
                var estatus = Utils.ParseEnum<EstatusNomina>(dgvNominas.CurrentRow.Cells[5].Value.ToString());
                nomina = nominaModelo.nominaPorId(long.Parse(dgvNominas.CurrentRow.Cells[0].Value.ToString()));
                txtSemana.Text = dgvNominas.CurrentRow.Cells[1].Value.ToString();
                txtSemana.Tag = nomina.identificador.ToString();

                switch (estatus)
                {
                    case EstatusNomina.NOMINA_NUEVA:
                    case EstatusNomina.NOMINA_PROCESADA:
                        btnProcesar.Enabled = true;
                        btnCerrar.Enabled = true;
                        btnCancelar.Enabled = true;
                        btnGuardar.Enabled = false;
                        btnMigrarMovimientos.Enabled = false;
                        btnTerminar.Enabled = false;
                        break;

                    default:
                        btnProcesar.Enabled = false;
                        btnCerrar.Enabled = false;
                        btnCancelar.Enabled = false;
                        btnGuardar.Enabled = false;

                        btnMigrarMovimientos.Enabled = estatus == EstatusNomina.NOMINA_CERRADA;
                        btnTerminar.Enabled = estatus == EstatusNomina.NOMINA_DESCARGADA;
                        break;
                }
            }
        }

        private void dtFechaInicio_ValueChanged(object sender, EventArgs e)
        {
            calcularSemana();
        }

        /// <summary>
        /// Weeks start on Sunday, and week 1 is the one containing January 1. Under a Gregorian
        /// calendar, 2024-01-10 falls in week 2, because week 1 runs from Monday, January 1 to
        /// Saturday, January 6. That gives the text "Semana 2" and the Tag "202402". The year in
        /// the Tag comes from the date itself.
        /// </summary>
        private void calcularSemana()
        {
            DateTime date = dtFechaInicio.Value;
            CultureInfo ciCurr = CultureInfo.CurrentCulture;

            int weekNum = ciCurr.Calendar.GetWeekOfYear(date, CalendarWeekRule.FirstDay, DayOfWeek.Sunday);
            txtSemana.Text = string.Format("Semana {0}", weekNum);
            txtSemana.Tag = date.ToString("yyyy") + weekNum.ToString("00");
        }

        private void cboSucursal_SelectedValueChanged(object sender, EventArgs e)
        {
            Mensajes.mostrarOcultarMensaje(false, lblEstatus, "", Color.DarkRed);
        }

        private void frmRegistrarNomina_KeyDown(object sender, KeyEventArgs e)
        {
            Mensajes.mostrarOcultarMensaje(false, lblEstatus, "", Color.DarkRed);
        }

        /// <summary>
        /// Goes through procesar and guardar with NOMINA_MIGRAR, which sends the movements before
        /// saving the status.
        /// </summary>
        private void btnMigrarMovimientos_Click(object sender, EventArgs e)
        {
            Mensajes.mostrarOcultarMensaje(false, lblEstatus, "", Color.DarkRed);
            procesar(EstatusNomina.NOMINA_MIGRAR, "Migrar");
        }

        private void btnDescargarMovimientos_Click(object sender, EventArgs e)
        {
            if (cboSemana.SelectedValue == null)
            {
                Mensajes.alert("Favor de seleccionar la Semana a descargar.", Text);
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            descargarMovimientos();
            Cursor.Current = Cursors.Default;
        }


        /// <summary>
        /// Downloads without a record (null nomina) in Recibir mode for the selected week. On
        /// success, it passes esDescargar true so the reload keeps the chosen week instead of the
        /// Tag week that limpiar just recomputed.
        /// </summary>
        private void descargarMovimientos()
        {
            bool descargado = nominaModelo.migrarDescargarMovimientosNomina(null, UsuarioLoginCache.sucursalActual.idSucursal, ModoMovimiento.Recibir, int.Parse(cboSemana.SelectedValue.ToString()));

            if (descargado)
            {
                limpiar();
                cargarNominas(true, false);
            }
            else
            {
                Mensajes.alert("Ocurrió un error al descargar la información.", Text);
            }
        }

        private void btnTerminar_Click(object sender, EventArgs e)
        {
            Mensajes.mostrarOcultarMensaje(false, lblEstatus, "", Color.DarkRed);
            procesar(EstatusNomina.NOMINA_TERMINADA, "Terminar");
        }

        /// <summary>
        /// Ignored while cargarNominas is rebinding; otherwise each user pick re-filters the grid.
        /// </summary>
        private void cboSemana_SelectedValueChanged(object sender, EventArgs e)
        {
            if (buscando)
                return;

            filtrarSemanas();
        }

        /// <summary>
        /// With no week selected, the grid keeps whatever it last had bound.
        /// </summary>
        private void filtrarSemanas()
        {
            if (cboSemana.SelectedValue != null)
            {
                dgvNominas.DataSource = listadoNominas.Where(x => x.identificador.Equals(int.Parse(cboSemana.SelectedValue.ToString()))).ToList();
            }
        }

        /// <summary>
        /// Clearing the DataSource empties the week combo, so cargarNominas rebuilds it for the new
        /// year.
        /// </summary>
        private void cboAnio_SelectedValueChanged(object sender, EventArgs e)
        {
            cboSemana.DataSource = null;
            cargarNominas(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Code elsewhere reads grid cells by position: 0 is idNomina, 1 semana, 3 fechaFin (column
        /// colDescripcionConcepto), 4 sucursalStr and 5 estatus. Reordering these columns changes
        /// what procesar and the double-click handler read. idNomina, fechaBase and identificador
        /// are hidden but still bound. The Procesar, Cerrar, Migrar, Terminar and Cancelar buttons
        /// start disabled until a row is double-clicked.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRegistrarNomina));
            DataGridViewCellStyle estiloEncabezados = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloFilas = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloFechaInicio = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloFechaFin = new DataGridViewCellStyle();
            layoutBotones = new FlowLayoutPanel();
            btnNueva = new Button();
            btnGuardar = new Button();
            btnProcesar = new Button();
            btnCerrar = new Button();
            btnMigrarMovimientos = new Button();
            btnDescargarMovimientos = new Button();
            btnTerminar = new Button();
            btnCancelar = new Button();
            btnRefrescar = new Button();
            dgvNominas = new DataGridView();
            colIdNomina = new DataGridViewTextBoxColumn();
            colSemana = new DataGridViewTextBoxColumn();
            colFechaInicio = new DataGridViewTextBoxColumn();
            colDescripcionConcepto = new DataGridViewTextBoxColumn();
            colSucursal = new DataGridViewTextBoxColumn();
            colEstatus = new DataGridViewTextBoxColumn();
            colUsuarioCreacion = new DataGridViewTextBoxColumn();
            colFechaCreacion = new DataGridViewTextBoxColumn();
            colUsuarioModificacion = new DataGridViewTextBoxColumn();
            colFechaModificacion = new DataGridViewTextBoxColumn();
            colFechaBase = new DataGridViewTextBoxColumn();
            colIdentificador = new DataGridViewTextBoxColumn();
            cboSucursal = new ComboBox();
            dtFechaBase = new DateTimePicker();
            lblSucursal = new Label();
            lblFechaBase = new Label();
            lblFechaInicio = new Label();
            dtFechaInicio = new DateTimePicker();
            lblFechaFin = new Label();
            dtFechaFin = new DateTimePicker();
            txtSemana = new TextBox();
            lblEstatus = new Label();
            lblSemanaActual = new Label();
            lblSemanaSeleccionada = new Label();
            cboSemana = new ComboBox();
            imgCargar = new PictureBox();
            lblAnio = new Label();
            cboAnio = new ComboBox();
            layoutBotones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvNominas).BeginInit();
            ((System.ComponentModel.ISupportInitialize)imgCargar).BeginInit();
            SuspendLayout();
            // 
            // layoutBotones
            // 
            layoutBotones.Controls.Add(btnNueva);
            layoutBotones.Controls.Add(btnGuardar);
            layoutBotones.Controls.Add(btnProcesar);
            layoutBotones.Controls.Add(btnCerrar);
            layoutBotones.Controls.Add(btnMigrarMovimientos);
            layoutBotones.Controls.Add(btnDescargarMovimientos);
            layoutBotones.Controls.Add(btnTerminar);
            layoutBotones.Controls.Add(btnCancelar);
            layoutBotones.Controls.Add(btnRefrescar);
            layoutBotones.Dock = DockStyle.Top;
            layoutBotones.Location = new Point(0, 0);
            layoutBotones.Name = "layoutBotones";
            layoutBotones.Size = new Size(1084, 45);
            layoutBotones.TabIndex = 0;
            layoutBotones.TabStop = true;
            // 
            // btnNueva
            // 
            btnNueva.Cursor = Cursors.Hand;
            btnNueva.Font = new Font("Arial Black", 10F, FontStyle.Bold);
            btnNueva.Image = (Image)resources.GetObject("btnNueva.Image");
            btnNueva.ImageAlign = ContentAlignment.MiddleLeft;
            btnNueva.Location = new Point(3, 3);
            btnNueva.Name = "btnNueva";
            btnNueva.Size = new Size(43, 39);
            btnNueva.TabIndex = 59;
            btnNueva.TabStop = false;
            btnNueva.TextAlign = ContentAlignment.MiddleLeft;
            btnNueva.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnNueva.UseVisualStyleBackColor = true;
            btnNueva.Click += new EventHandler(btnNueva_Click);
            // 
            // btnGuardar
            // 
            btnGuardar.Cursor = Cursors.Hand;
            btnGuardar.Font = new Font("Arial Black", 10F, FontStyle.Bold);
            btnGuardar.Image = (Image)resources.GetObject("btnGuardar.Image");
            btnGuardar.ImageAlign = ContentAlignment.MiddleLeft;
            btnGuardar.Location = new Point(52, 3);
            btnGuardar.Name = "btnGuardar";
            btnGuardar.Size = new Size(116, 39);
            btnGuardar.TabIndex = 57;
            btnGuardar.TabStop = false;
            btnGuardar.Text = "&Guardar";
            btnGuardar.TextAlign = ContentAlignment.MiddleLeft;
            btnGuardar.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnGuardar.UseVisualStyleBackColor = true;
            btnGuardar.Click += new EventHandler(btnGuardar_Click);
            // 
            // btnProcesar
            // 
            btnProcesar.Cursor = Cursors.Hand;
            btnProcesar.Enabled = false;
            btnProcesar.Font = new Font("Arial Black", 10F, FontStyle.Bold);
            btnProcesar.Image = (Image)resources.GetObject("btnProcesar.Image");
            btnProcesar.ImageAlign = ContentAlignment.MiddleLeft;
            btnProcesar.Location = new Point(174, 3);
            btnProcesar.Name = "btnProcesar";
            btnProcesar.Size = new Size(121, 39);
            btnProcesar.TabIndex = 62;
            btnProcesar.Text = "&Procesar";
            btnProcesar.TextAlign = ContentAlignment.MiddleLeft;
            btnProcesar.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnProcesar.UseVisualStyleBackColor = true;
            btnProcesar.Click += new EventHandler(btnProcesar_Click);
            // 
            // btnCerrar
            // 
            btnCerrar.Cursor = Cursors.Hand;
            btnCerrar.Enabled = false;
            btnCerrar.Font = new Font("Arial Black", 10F, FontStyle.Bold);
            btnCerrar.Image = (Image)resources.GetObject("btnCerrar.Image");
            btnCerrar.ImageAlign = ContentAlignment.MiddleLeft;
            btnCerrar.Location = new Point(301, 3);
            btnCerrar.Name = "btnCerrar";
            btnCerrar.Size = new Size(101, 39);
            btnCerrar.TabIndex = 63;
            btnCerrar.TabStop = false;
            btnCerrar.Text = "&Cerrar";
            btnCerrar.TextAlign = ContentAlignment.MiddleLeft;
            btnCerrar.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnCerrar.UseVisualStyleBackColor = true;
            btnCerrar.Click += new EventHandler(btnCerrar_Click);
            // 
            // btnMigrarMovimientos
            // 
            btnMigrarMovimientos.Cursor = Cursors.Hand;
            btnMigrarMovimientos.Enabled = false;
            btnMigrarMovimientos.Font = new Font("Arial Black", 10F, FontStyle.Bold);
            btnMigrarMovimientos.Image = (Image)resources.GetObject("btnMigrarMovimientos.Image");
            btnMigrarMovimientos.ImageAlign = ContentAlignment.MiddleLeft;
            btnMigrarMovimientos.Location = new Point(408, 3);
            btnMigrarMovimientos.Name = "btnMigrarMovimientos";
            btnMigrarMovimientos.Size = new Size(100, 39);
            btnMigrarMovimientos.TabIndex = 64;
            btnMigrarMovimientos.TabStop = false;
            btnMigrarMovimientos.Text = "&Migrar";
            btnMigrarMovimientos.TextAlign = ContentAlignment.MiddleLeft;
            btnMigrarMovimientos.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnMigrarMovimientos.UseVisualStyleBackColor = true;
            btnMigrarMovimientos.Click += new EventHandler(btnMigrarMovimientos_Click);
            // 
            // btnDescargarMovimientos
            // 
            btnDescargarMovimientos.Cursor = Cursors.Hand;
            btnDescargarMovimientos.Font = new Font("Arial Black", 10F, FontStyle.Bold);
            btnDescargarMovimientos.Image = (Image)resources.GetObject("btnDescargarMovimientos.Image");
            btnDescargarMovimientos.ImageAlign = ContentAlignment.MiddleLeft;
            btnDescargarMovimientos.Location = new Point(514, 3);
            btnDescargarMovimientos.Name = "btnDescargarMovimientos";
            btnDescargarMovimientos.Size = new Size(129, 39);
            btnDescargarMovimientos.TabIndex = 65;
            btnDescargarMovimientos.TabStop = false;
            btnDescargarMovimientos.Text = "&Descargar";
            btnDescargarMovimientos.TextAlign = ContentAlignment.MiddleLeft;
            btnDescargarMovimientos.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnDescargarMovimientos.UseVisualStyleBackColor = true;
            btnDescargarMovimientos.Click += new EventHandler(btnDescargarMovimientos_Click);
            // 
            // btnTerminar
            // 
            btnTerminar.Cursor = Cursors.Hand;
            btnTerminar.Enabled = false;
            btnTerminar.Font = new Font("Arial Black", 10F, FontStyle.Bold);
            btnTerminar.Image = (Image)resources.GetObject("btnTerminar.Image");
            btnTerminar.ImageAlign = ContentAlignment.MiddleLeft;
            btnTerminar.Location = new Point(649, 3);
            btnTerminar.Name = "btnTerminar";
            btnTerminar.Size = new Size(120, 39);
            btnTerminar.TabIndex = 66;
            btnTerminar.TabStop = false;
            btnTerminar.Text = "&Terminar";
            btnTerminar.TextAlign = ContentAlignment.MiddleLeft;
            btnTerminar.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnTerminar.UseVisualStyleBackColor = true;
            btnTerminar.Click += new EventHandler(btnTerminar_Click);
            // 
            // btnCancelar
            // 
            btnCancelar.Cursor = Cursors.Hand;
            btnCancelar.Enabled = false;
            btnCancelar.Font = new Font("Arial Black", 10F, FontStyle.Bold);
            btnCancelar.Image = (Image)resources.GetObject("btnCancelar.Image");
            btnCancelar.ImageAlign = ContentAlignment.MiddleLeft;
            btnCancelar.Location = new Point(775, 3);
            btnCancelar.Name = "btnCancelar";
            btnCancelar.Size = new Size(120, 39);
            btnCancelar.TabIndex = 61;
            btnCancelar.TabStop = false;
            btnCancelar.Text = "Cancela&r";
            btnCancelar.TextAlign = ContentAlignment.MiddleLeft;
            btnCancelar.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnCancelar.UseVisualStyleBackColor = true;
            btnCancelar.Click += new EventHandler(btnCancelar_Click);
            // 
            // btnRefrescar
            // 
            btnRefrescar.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            btnRefrescar.Cursor = Cursors.Hand;
            btnRefrescar.Font = new Font("Arial Black", 10F, FontStyle.Bold);
            btnRefrescar.Image = (Image)resources.GetObject("btnRefrescar.Image");
            btnRefrescar.Location = new Point(901, 3);
            btnRefrescar.Name = "btnRefrescar";
            btnRefrescar.Size = new Size(43, 39);
            btnRefrescar.TabIndex = 60;
            btnRefrescar.TabStop = false;
            btnRefrescar.TextAlign = ContentAlignment.MiddleLeft;
            btnRefrescar.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnRefrescar.UseVisualStyleBackColor = true;
            btnRefrescar.Click += new EventHandler(btnRefrescar_Click);
            // 
            // dgvNominas
            // 
            dgvNominas.AllowUserToAddRows = false;
            dgvNominas.AllowUserToDeleteRows = false;
            dgvNominas.AllowUserToResizeColumns = false;
            dgvNominas.AllowUserToResizeRows = false;
            dgvNominas.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgvNominas.BackgroundColor = Color.Silver;
            dgvNominas.BorderStyle = BorderStyle.None;
            dgvNominas.CellBorderStyle = DataGridViewCellBorderStyle.None;
            estiloEncabezados.Alignment = DataGridViewContentAlignment.MiddleLeft;
            estiloEncabezados.BackColor = SystemColors.HotTrack;
            estiloEncabezados.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            estiloEncabezados.ForeColor = Color.White;
            estiloEncabezados.SelectionBackColor = SystemColors.Highlight;
            estiloEncabezados.SelectionForeColor = SystemColors.HighlightText;
            estiloEncabezados.WrapMode = DataGridViewTriState.True;
            dgvNominas.ColumnHeadersDefaultCellStyle = estiloEncabezados;
            dgvNominas.ColumnHeadersHeight = 35;
            dgvNominas.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvNominas.Columns.AddRange(new DataGridViewColumn[] {
                colIdNomina,
                colSemana,
                colFechaInicio,
                colDescripcionConcepto,
                colSucursal,
                colEstatus,
                colUsuarioCreacion,
                colFechaCreacion,
                colUsuarioModificacion,
                colFechaModificacion,
                colFechaBase,
                colIdentificador});
            dgvNominas.EnableHeadersVisualStyles = false;
            dgvNominas.Location = new Point(7, 98);
            dgvNominas.MultiSelect = false;
            dgvNominas.Name = "dgvNominas";
            dgvNominas.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dgvNominas.RowHeadersVisible = false;
            estiloFilas.BackColor = Color.Silver;
            estiloFilas.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            estiloFilas.ForeColor = Color.Black;
            estiloFilas.SelectionBackColor = Color.CadetBlue;
            estiloFilas.SelectionForeColor = Color.White;
            dgvNominas.RowsDefaultCellStyle = estiloFilas;
            dgvNominas.RowTemplate.Height = 24;
            dgvNominas.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvNominas.Size = new Size(1065, 562);
            dgvNominas.TabIndex = 138;
            dgvNominas.TabStop = false;
            dgvNominas.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(dgvNominas_CellMouseDoubleClick);
            // 
            // colIdNomina
            // 
            colIdNomina.DataPropertyName = "idNomina";
            colIdNomina.HeaderText = "idNomina";
            colIdNomina.Name = "colIdNomina";
            colIdNomina.ReadOnly = true;
            colIdNomina.Visible = false;
            // 
            // colSemana
            // 
            colSemana.DataPropertyName = "semana";
            colSemana.HeaderText = "Semana";
            colSemana.Name = "colSemana";
            colSemana.ReadOnly = true;
            // 
            // colFechaInicio
            // 
            colFechaInicio.DataPropertyName = "fechaInicio";
            estiloFechaInicio.Format = "d";
            estiloFechaInicio.NullValue = null;
            colFechaInicio.DefaultCellStyle = estiloFechaInicio;
            colFechaInicio.HeaderText = "Fecha Inicio";
            colFechaInicio.Name = "colFechaInicio";
            colFechaInicio.ReadOnly = true;
            colFechaInicio.Width = 110;
            // 
            // colDescripcionConcepto
            // 
            colDescripcionConcepto.DataPropertyName = "fechaFin";
            estiloFechaFin.Format = "d";
            colDescripcionConcepto.DefaultCellStyle = estiloFechaFin;
            colDescripcionConcepto.HeaderText = "Fecha Fin";
            colDescripcionConcepto.Name = "colDescripcionConcepto";
            colDescripcionConcepto.ReadOnly = true;
            colDescripcionConcepto.Resizable = DataGridViewTriState.True;
            colDescripcionConcepto.SortMode = DataGridViewColumnSortMode.NotSortable;
            colDescripcionConcepto.Width = 110;
            // 
            // colSucursal
            // 
            colSucursal.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colSucursal.DataPropertyName = "sucursalStr";
            colSucursal.HeaderText = "Sucursal";
            colSucursal.Name = "colSucursal";
            colSucursal.ReadOnly = true;
            // 
            // colEstatus
            // 
            colEstatus.DataPropertyName = "estatus";
            colEstatus.HeaderText = "Estatus";
            colEstatus.Name = "colEstatus";
            colEstatus.ReadOnly = true;
            // 
            // colUsuarioCreacion
            // 
            colUsuarioCreacion.DataPropertyName = "usuarioCreacion";
            colUsuarioCreacion.HeaderText = "U. Creación";
            colUsuarioCreacion.Name = "colUsuarioCreacion";
            colUsuarioCreacion.ReadOnly = true;
            colUsuarioCreacion.Width = 110;
            // 
            // colFechaCreacion
            // 
            colFechaCreacion.DataPropertyName = "fechaCreacion";
            colFechaCreacion.HeaderText = "Fecha Creacion";
            colFechaCreacion.Name = "colFechaCreacion";
            colFechaCreacion.ReadOnly = true;
            colFechaCreacion.Width = 145;
            // 
            // colUsuarioModificacion
            // 
            colUsuarioModificacion.DataPropertyName = "usuarioModificacion";
            colUsuarioModificacion.HeaderText = "U. Estatus";
            colUsuarioModificacion.Name = "colUsuarioModificacion";
            colUsuarioModificacion.ReadOnly = true;
            colUsuarioModificacion.Width = 110;
            // 
            // colFechaModificacion
            // 
            colFechaModificacion.DataPropertyName = "fechaModificacion";
            colFechaModificacion.HeaderText = "F. Modificacion";
            colFechaModificacion.Name = "colFechaModificacion";
            colFechaModificacion.ReadOnly = true;
            colFechaModificacion.Width = 145;
            // 
            // colFechaBase
            // 
            colFechaBase.DataPropertyName = "fechaBase";
            colFechaBase.HeaderText = "Fecha Base";
            colFechaBase.Name = "colFechaBase";
            colFechaBase.ReadOnly = true;
            colFechaBase.Visible = false;
            colFechaBase.Width = 110;
            // 
            // colIdentificador
            // 
            colIdentificador.DataPropertyName = "identificador";
            colIdentificador.HeaderText = "Identificador";
            colIdentificador.Name = "colIdentificador";
            colIdentificador.ReadOnly = true;
            colIdentificador.Visible = false;
            // 
            // cboSucursal
            // 
            cboSucursal.DropDownStyle = ComboBoxStyle.DropDownList;
            cboSucursal.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cboSucursal.FormattingEnabled = true;
            cboSucursal.Location = new Point(7, 68);
            cboSucursal.Name = "cboSucursal";
            cboSucursal.Size = new Size(194, 24);
            cboSucursal.TabIndex = 139;
            cboSucursal.SelectedValueChanged += new EventHandler(cboSucursal_SelectedValueChanged);
            // 
            // dtFechaBase
            // 
            dtFechaBase.Font = new Font("Microsoft Sans Serif", 11F);
            dtFechaBase.Format = DateTimePickerFormat.Short;
            dtFechaBase.Location = new Point(207, 68);
            dtFechaBase.Name = "dtFechaBase";
            dtFechaBase.Size = new Size(123, 24);
            dtFechaBase.TabIndex = 141;
            dtFechaBase.TabStop = false;
            dtFechaBase.ValueChanged += new EventHandler(dtFechaPeriodo_ValueChanged);
            // 
            // lblSucursal
            // 
            lblSucursal.AutoSize = true;
            lblSucursal.BackColor = Color.Transparent;
            lblSucursal.Location = new Point(4, 51);
            lblSucursal.Name = "lblSucursal";
            lblSucursal.Size = new Size(48, 13);
            lblSucursal.TabIndex = 145;
            lblSucursal.Text = "Sucursal";
            // 
            // lblFechaBase
            // 
            lblFechaBase.AutoSize = true;
            lblFechaBase.BackColor = Color.Transparent;
            lblFechaBase.Location = new Point(204, 51);
            lblFechaBase.Name = "lblFechaBase";
            lblFechaBase.Size = new Size(64, 13);
            lblFechaBase.TabIndex = 146;
            lblFechaBase.Text = "Fecha Base";
            // 
            // lblFechaInicio
            // 
            lblFechaInicio.AutoSize = true;
            lblFechaInicio.BackColor = Color.Transparent;
            lblFechaInicio.Location = new Point(333, 51);
            lblFechaInicio.Name = "lblFechaInicio";
            lblFechaInicio.Size = new Size(65, 13);
            lblFechaInicio.TabIndex = 148;
            lblFechaInicio.Text = "Fecha Inicio";
            // 
            // dtFechaInicio
            // 
            dtFechaInicio.Enabled = false;
            dtFechaInicio.Font = new Font("Microsoft Sans Serif", 11F);
            dtFechaInicio.Format = DateTimePickerFormat.Short;
            dtFechaInicio.Location = new Point(336, 68);
            dtFechaInicio.Name = "dtFechaInicio";
            dtFechaInicio.Size = new Size(123, 24);
            dtFechaInicio.TabIndex = 147;
            dtFechaInicio.TabStop = false;
            dtFechaInicio.ValueChanged += new EventHandler(dtFechaInicio_ValueChanged);
            // 
            // lblFechaFin
            // 
            lblFechaFin.AutoSize = true;
            lblFechaFin.BackColor = Color.Transparent;
            lblFechaFin.Location = new Point(462, 51);
            lblFechaFin.Name = "lblFechaFin";
            lblFechaFin.Size = new Size(54, 13);
            lblFechaFin.TabIndex = 150;
            lblFechaFin.Text = "Fecha Fin";
            // 
            // dtFechaFin
            // 
            dtFechaFin.Enabled = false;
            dtFechaFin.Font = new Font("Microsoft Sans Serif", 11F);
            dtFechaFin.Format = DateTimePickerFormat.Short;
            dtFechaFin.Location = new Point(465, 68);
            dtFechaFin.Name = "dtFechaFin";
            dtFechaFin.Size = new Size(123, 24);
            dtFechaFin.TabIndex = 149;
            dtFechaFin.TabStop = false;
            // 
            // txtSemana
            // 
            txtSemana.BackColor = SystemColors.ControlLight;
            txtSemana.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold);
            txtSemana.Location = new Point(594, 68);
            txtSemana.MaxLength = 6;
            txtSemana.Name = "txtSemana";
            txtSemana.ReadOnly = true;
            txtSemana.Size = new Size(162, 24);
            txtSemana.TabIndex = 151;
            // 
            // lblEstatus
            // 
            lblEstatus.BackColor = Color.SeaGreen;
            lblEstatus.Dock = DockStyle.Bottom;
            lblEstatus.Font = new Font("Arial Black", 11F, FontStyle.Bold);
            lblEstatus.ForeColor = Color.White;
            lblEstatus.Location = new Point(0, 670);
            lblEstatus.Name = "lblEstatus";
            lblEstatus.Size = new Size(1084, 30);
            lblEstatus.TabIndex = 152;
            lblEstatus.Text = "ESTATUS";
            lblEstatus.TextAlign = ContentAlignment.MiddleCenter;
            lblEstatus.Visible = false;
            // 
            // lblSemanaActual
            // 
            lblSemanaActual.AutoSize = true;
            lblSemanaActual.BackColor = Color.Transparent;
            lblSemanaActual.Location = new Point(591, 51);
            lblSemanaActual.Name = "lblSemanaActual";
            lblSemanaActual.Size = new Size(79, 13);
            lblSemanaActual.TabIndex = 153;
            lblSemanaActual.Text = "Semana Actual";
            // 
            // lblSemanaSeleccionada
            // 
            lblSemanaSeleccionada.AutoSize = true;
            lblSemanaSeleccionada.BackColor = Color.Transparent;
            lblSemanaSeleccionada.Font = new Font("Microsoft Sans Serif", 8.25F);
            lblSemanaSeleccionada.Location = new Point(887, 51);
            lblSemanaSeleccionada.Name = "lblSemanaSeleccionada";
            lblSemanaSeleccionada.Size = new Size(112, 13);
            lblSemanaSeleccionada.TabIndex = 155;
            lblSemanaSeleccionada.Text = "Semana seleccionada";
            // 
            // cboSemana
            // 
            cboSemana.DropDownStyle = ComboBoxStyle.DropDownList;
            cboSemana.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold);
            cboSemana.FormattingEnabled = true;
            cboSemana.Location = new Point(890, 68);
            cboSemana.Name = "cboSemana";
            cboSemana.Size = new Size(182, 26);
            cboSemana.TabIndex = 154;
            cboSemana.SelectedValueChanged += new EventHandler(cboSemana_SelectedValueChanged);
            // 
            // imgCargar
            // 
            imgCargar.Dock = DockStyle.Bottom;
            imgCargar.Image = (Image)resources.GetObject("imgCargar.Image");
            imgCargar.Location = new Point(0, 640);
            imgCargar.Name = "imgCargar";
            imgCargar.Size = new Size(1084, 30);
            imgCargar.SizeMode = PictureBoxSizeMode.StretchImage;
            imgCargar.TabIndex = 156;
            imgCargar.TabStop = false;
            imgCargar.Visible = false;
            // 
            // lblAnio
            // 
            lblAnio.AutoSize = true;
            lblAnio.BackColor = Color.Transparent;
            lblAnio.Font = new Font("Microsoft Sans Serif", 8.25F);
            lblAnio.Location = new Point(810, 51);
            lblAnio.Name = "lblAnio";
            lblAnio.Size = new Size(26, 13);
            lblAnio.TabIndex = 158;
            lblAnio.Text = "Año";
            // 
            // cboAnio
            // 
            cboAnio.DropDownStyle = ComboBoxStyle.DropDownList;
            cboAnio.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold);
            cboAnio.FormattingEnabled = true;
            cboAnio.Location = new Point(813, 68);
            cboAnio.Name = "cboAnio";
            cboAnio.Size = new Size(71, 26);
            cboAnio.TabIndex = 157;
            cboAnio.SelectedValueChanged += new EventHandler(cboAnio_SelectedValueChanged);
            // 
            // frmRegistrarNomina
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1084, 700);
            Controls.Add(lblAnio);
            Controls.Add(cboAnio);
            Controls.Add(imgCargar);
            Controls.Add(lblSemanaSeleccionada);
            Controls.Add(cboSemana);
            Controls.Add(lblSemanaActual);
            Controls.Add(lblEstatus);
            Controls.Add(txtSemana);
            Controls.Add(lblFechaFin);
            Controls.Add(dtFechaFin);
            Controls.Add(lblFechaInicio);
            Controls.Add(dtFechaInicio);
            Controls.Add(lblFechaBase);
            Controls.Add(lblSucursal);
            Controls.Add(dtFechaBase);
            Controls.Add(cboSucursal);
            Controls.Add(dgvNominas);
            Controls.Add(layoutBotones);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            MaximizeBox = false;
            Name = "frmRegistrarNomina";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Administración de Periodos de Nómina";
            Load += new EventHandler(frmCalcularNomina_Load);
            KeyDown += new KeyEventHandler(frmRegistrarNomina_KeyDown);
            layoutBotones.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgvNominas).EndInit();
            ((System.ComponentModel.ISupportInitialize)imgCargar).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }

}
