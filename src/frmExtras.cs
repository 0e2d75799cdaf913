/*
 * Manages employees' extra-day records in a Windows Forms window: it lists them in a grid for a
 * date range, creates new ones, moves existing ones to another status, prints tickets and exports
 * an Excel report. Three fields hold the shared state: empleado is the chosen employee, diaExtra
 * is the record being edited and is null while creating, and listadoDiasExtra is the grid source.
 * A record is created as SOLICITUD with Guardar. Double-clicking a row loads it, and only a
 * SOLICITUD record can be edited and saved again with another status. Loading and saving go
 * through the model classes, and the grid is reloaded after every successful save.
 */
using Common.Cache;
using Common.Entities;
using Common.Objetos;
using Common.Utils;
using Common.ValueObjects;
using Domain.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using static Common.Utils.Utils;

namespace Presentation.Formularios
{
    /// <summary>
    /// Se encarga de controlar los eventos para guardar, editar, imprimir y exportar los días extra de los empleados
    /// </summary>
    public partial class frmExtras : Form
    {
        /// <summary>
        /// Only receives the out value of TryParse in txtMonto_Leave; nothing else reads it.
        /// </summary>
        private double validacionNumerica = 0.0;
        EmpleadoModelo empleadoModelo = new EmpleadoModelo();
        /// <summary>
        /// Employee picked with F1 or the button, or taken from a loaded record; validaciones
        /// requires it to be non-null.
        /// </summary>
        Empleado empleado = null;
        DiaExtraModelo diaExtraModelo = new DiaExtraModelo();
        ReporteModelo reporteModelo = new ReporteModelo();
        RetiroModelo retiroModelo = new RetiroModelo();
        /// <summary>
        /// Null means a new record is being entered. Non-null means the record loaded by
        /// double-click, which switches validation and saving to the edit rules.
        /// </summary>
        DiaExtra diaExtra = null;
        List<DiaExtra> listadoDiasExtra = null;
        /// <summary>
        /// Filled by datosReporte and then replaced with the model's result in generarExcel.
        /// </summary>
        ReporteDTO reporteDTO = new ReporteDTO();

        public frmExtras()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs in this order: bind the status list, reset to new-record mode, then load the grid.
        /// </summary>
        private void frmExtras_Load(object sender, EventArgs e)
        {
            // The status list must exist before limpiar selects SOLICITUD in it.
            cargarCombos();
            // A new record starts as SOLICITUD, as after Nueva; the status list begins with CORTE.
            limpiar(false);
            // The first load uses the pickers' default values, which are the current date unless
            // changed.
            cargarInformacion();
        }

        /// <summary>
        /// Carga los registros de días extra dependiendo de los filtros aplicados
        /// </summary>
        private void cargarInformacion()
        {
            // Reset first, so the counter reads zero until the new list is bound.
            lblNumeroRegistros.Text = "0";
            // Columns come only from the designer and bind by DataPropertyName; properties without
            // a matching column are not shown.
            dgvDiasExtra.AutoGenerateColumns = false;
            // The date range comes from the two pickers and the checkbox sets the filter mode; the
            // status and the two flags are fixed values passed straight to the model.
            listadoDiasExtra = diaExtraModelo.listadoDiasExtra(dtFechaInicio.Value, dtFechaFin.Value, EstatusDiaExtra.CORTE, false, chkFiltroFechaDiaExtra.Checked, false);
            dgvDiasExtra.DataSource = listadoDiasExtra;
            // An empty result only shows a message; the grid still binds the empty list and the
            // counter shows 0.
            if (dgvDiasExtra.Rows.Count == 0)
            {
                //Se envía el mensaje
                Mensajes.mostrarOcultarMensaje(true, lblEstatus, "No existe información para mostrar.", Color.DarkRed);
            }
            lblNumeroRegistros.Text = dgvDiasExtra.Rows.Count.ToString();
        }

        /// <summary>
        /// Permite cargar todos los combos
        /// </summary>
        private void cargarCombos()
        {
            // Binds every value of the enum, so SelectedItem holds enum values, which the casts
            // elsewhere rely on.
            cboEstatus.DataSource = Enum.GetValues(typeof(EstatusDiaExtra));
        }

        private void btnSeleccionarEmpleado_Click(object sender, EventArgs e)
        {
            seleccionarEmpleado();
        }

        private void seleccionarEmpleado()
        {
            frmEmpleados frm = new frmEmpleados();
            // Opens the employee picker owned by this form; an empty or whitespace string means
            // nothing was chosen.
            string idEmpleado = frm.seleccionarEmpleado(true, this);
            if (idEmpleado.Trim().Length > 0)
            {
                // The returned id must be numeric, because long.Parse throws on other text.
                buscarEmpleado(long.Parse(idEmpleado));
            }
        }

        private void buscarEmpleado(long idEmpleado, bool buscarPrestamos = true)
        {
            // Only an existing ACTIVO employee is accepted. Otherwise the previous employee and
            // text boxes are kept and only a message is shown.
            Empleado encontrado = empleadoModelo.empleadoPorId(idEmpleado);
            if (encontrado == null)
            {
                //Se envía el mensaje
                Mensajes.mostrarOcultarMensaje(true, lblEstatus, "No se ha seleccionado ningun empleado", Color.DarkRed);
            }
            else if (encontrado.estatus != EstatusEmpleado.ACTIVO)
            {
                //Se envía el mensaje
                Mensajes.mostrarOcultarMensaje(true, lblEstatus, $"El estatus del empleado es {encontrado.estatus}", Color.DarkRed);
            }
            else
            {
                empleado = encontrado;
                txtCodigoInterno.Text = empleado.codigo;
                txtEmpleado.Text = $"{empleado.persona.nombre} {empleado.persona.apellidoPaterno} {empleado.persona.apellidoMaterno}";
                // When a record is loaded, its employee and display name are kept in step with the
                // chosen employee, so the save sends the new one.
                if (diaExtra != null)
                {
                    diaExtra.empleado = empleado;
                    diaExtra.empleadoStr = txtEmpleado.Text;
                }
                txtCodigoInterno.Focus();
            }
        }
        /// <summary>
        /// KeyPreview is on, so this runs before the focused control: every key press clears the
        /// status message and F1 opens the employee picker.
        /// </summary>
        private void frmExtras_KeyDown(object sender, KeyEventArgs e)
        {
            //Se limpia el mensaje
            Mensajes.mostrarOcultarMensaje(false, lblEstatus, "", Color.DarkRed);
            if (e.KeyData == Keys.F1)
            {
                seleccionarEmpleado();
            }
        }

        private void txtMonto_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Filters keystrokes to decimal input.
            Utils.soloNumerosDecimal(sender, e);
        }

        private void txtMonto_Leave(object sender, EventArgs e)
        {
            // On leaving the box, unparsable text becomes 0.00 and valid text is rewritten with
            // the N format: two decimals and current-culture group separators, so 1234.5 becomes
            // 1,234.50 under comma grouping. double.Parse later accepts those separators.
            if (!double.TryParse(txtMonto.Text.Trim(), out validacionNumerica))
            {
                txtMonto.Text = "0.00";
            }
            else
            {
                txtMonto.Text = double.Parse(txtMonto.Text).ToString("N");
            }
        }


        /// <summary>
        /// Validation runs first and stops the save if any message was collected.
        /// </summary>
        private void btnGuardar_Click(object sender, EventArgs e)
        {
            //Se limpia el mensaje
            Mensajes.mostrarOcultarMensaje(false, lblEstatus, "", Color.DarkRed);
            //Se valida el formulario
            if (!validaciones())
            {
                return;
            }
            guardar();
        }

        /// <summary>
        /// Valida el formulario
        /// </summary>
        private bool validaciones()
        {
            //Se declaran variables
            bool result = true;
            // Set only in edit mode for PAGADO or CORTE; only then must the amount be above zero.
            bool montoValido = false;
            // Collects every failed rule so all of them appear in one box instead of stopping at
            // the first.
            StringBuilder builder = new StringBuilder();
            //Se validan datos
            if (empleado == null)
            {
                builder.Append("==>Un empleado\n");
            }
            if (empleado != null && diaExtra == null)
            {
                // The duplicate check applies only to new records: one extra day per employee and
                // date.
                bool existe = diaExtraModelo.validaDiaExtraExistente(empleado.idEmpleado, dtFechaExtra.Value);
                if (existe)
                {
                    builder.Append($"==>El empleado ya tiene registro para la fecha indicada {dtFechaExtra.Value.ToShortDateString()}.\n");
                }
                //Validacion de fecha igual o mayor a la fecha actual
                double diasTranscurridos = Math.Round((DateTime.Now - dtFechaExtra.Value).TotalDays, 0);
                // Value includes the time, so the difference is rounded to whole days. A time
                // earlier today rounds to 0 and passes, the same time yesterday gives 1 and is
                // rejected, and future dates give negative values and pass.
                if (diasTranscurridos > 0)
                {
                    builder.Append("==>La fecha del día extra debe ser mayor o igual al día Actual.\n");
                }
            }
            //Validacion de estatus
            if ((EstatusDiaExtra)cboEstatus.SelectedItem != EstatusDiaExtra.SOLICITUD)
            {
                // A new record must start as SOLICITUD; choosing PAGADO before any row is loaded,
                // for example, adds this message.
                if (diaExtra == null)
                {
                    builder.Append("==>El estatus inicial debe de ser \'SOLICITUD\'" + ".\n");
                }
            }
            // Edit rules: a loaded record must move to another status, PAGADO needs comments, and
            // CORTE may need a cut user with enough cash.
            if (diaExtra != null)
            {
                //Validacion para cobrar dia extra
                if ((EstatusDiaExtra)cboEstatus.SelectedItem == EstatusDiaExtra.PAGADO)
                {
                    montoValido = true;
                    if (txtComentarios.Text.Trim().Length == 0)
                    {
                        builder.Append("==>Unos comentarios.\n");
                    }
                }
                //Validacion para hacer corte de dia extra
                else if ((EstatusDiaExtra)cboEstatus.SelectedItem == EstatusDiaExtra.CORTE)
                {
                    // With VALIDAR_CORTE_DIA_EXTRA active, a cut needs a user, and the amount is
                    // compared with that user's cash for today. buscarRetiroDiario returns 0 when
                    // nothing is found, so any positive amount is then rejected.
                    if (UsuarioLoginCache.parametrosActivos.Contains(Parametros.VALIDAR_CORTE_DIA_EXTRA))
                    {
                        if (txtUsuarioCorte.Text.Trim().Length == 0)
                        {
                            builder.Append("==>Un usuario para el corte.\n");
                        }
                        else
                        {
                            double dineroDisponible = buscarRetiroDiario();
                            // The test is strictly less: 500.00 requested against 300 available
                            // adds the message, while 300 against 300 passes.
                            if (dineroDisponible < double.Parse(txtMonto.Text.Trim()))
                            {
                                builder.Append("==>Monto excede el disponible en caja para usuario especificado.\n");
                            }
                        }
                    }
                    montoValido = true;
                }
                if ((EstatusDiaExtra)cboEstatus.SelectedItem == EstatusDiaExtra.SOLICITUD)
                {
                    // A loaded record can only be saved with a status other than SOLICITUD, so
                    // each save of an edit moves it on.
                    builder.Append("==>El estatus debe de ser distinto a \'SOLICITUD\'" + ".\n");
                }
            }
            //Validacion para el estatus NOMINA
            if ((EstatusDiaExtra)cboEstatus.SelectedItem == EstatusDiaExtra.NOMINA)
            {
                // NOMINA is rejected for both new and loaded records.
                builder.Append("==>El estatus \'NOMINA\'" + " no se puede usar en ésta ventana " + ".\n");
            }
            //Validacion de monto
            if (montoValido && double.Parse(txtMonto.Text.Trim()) == 0)
            {
                // Zero is only an error when montoValido is set; a new SOLICITUD record can be
                // saved with 0.00.
                builder.Append("==>Un Monto mayor a Cero.\n");
            }

            //Se comprueban los mensajes
            if (builder.ToString().Trim().Length > 0)
            {
                //Se envían los mensajes
                Mensajes.mostrarOcultarMensaje(true, lblEstatus, "Favor de validar los mensajes", Color.DarkRed);
                // Shows the short label message together with the full list and returns false, so
                // guardar is skipped.
                MessageBox.Show($"Favor de especificar lo siguiente:\n\n{builder.ToString()}", Text);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Método donde asigna valores al objeto de tipo diaextra y lo manda a guardar o actualizar al modelo
        /// </summary>
        private void guardar()
        {
            // Creation fields are set only for a new record. fechaNomina starts at
            // DateTime.MinValue and is replaced only on a PAGADO save.
            if (diaExtra == null)
            {
                diaExtra = new DiaExtra();
                diaExtra.usuarioCreacion = UsuarioLoginCache.username;
                diaExtra.fechaCreacion = DateTime.Now;
                diaExtra.sucursal = UsuarioLoginCache.sucursalActual;
                diaExtra.fechaNomina = DateTime.MinValue;
            }
            // The editable fields and the modification stamp are overwritten on every save, new or
            // edit.
            diaExtra.empleado = empleado;
            diaExtra.fechaDiaExtra = dtFechaExtra.Value;
            diaExtra.monto = double.Parse(txtMonto.Text);
            diaExtra.comentarios = txtComentarios.Text.ToUpper();
            diaExtra.estatus = (EstatusDiaExtra)cboEstatus.SelectedItem;
            diaExtra.usuarioModificacion = UsuarioLoginCache.username;
            diaExtra.fechaModificacion = DateTime.Now;
            // Cleared on every save and set again only for CORTE with the parameter active, so any
            // other status stores an empty cut user.
            diaExtra.usuarioCorte = "";
            if (diaExtra.estatus == EstatusDiaExtra.PAGADO)
            {
                diaExtra.fechaNomina = dtFechaNomina.Value;
            }
            else if(diaExtra.estatus == EstatusDiaExtra.CORTE)
            {
                if (UsuarioLoginCache.parametrosActivos.Contains(Parametros.VALIDAR_CORTE_DIA_EXTRA))
                {
                    diaExtra.usuarioCorte = txtUsuarioCorte.Text.ToUpper();
                }
            }
            //Se envía a guardar
            long resultado = diaExtraModelo.guardar(diaExtra);
            // A positive result counts as success and triggers a reload; zero or less only shows
            // the error, and the form keeps its values.
            if (resultado > 0)
            {
                //Se envían los mensajes de cambios realizados
                Mensajes.mostrarOcultarMensaje(true, lblEstatus, "Registro guardado correctamente.", Color.MediumSeaGreen);
                //Se cargan los registros
                cargarInformacion();
            }
            else
            {
                //Se envía el mensaje
                Mensajes.mostrarOcultarMensaje(true, lblEstatus, "Ocurrió un error al guardar la información.", Color.DarkRed);
            }
        }

        /// <summary>
        /// Obtiene el monto disponible en el retiro diario del usuario del corte
        /// </summary>
        private double buscarRetiroDiario()
        {
            //Se busca el retiro de la caja
            int identificador = int.Parse(DateTime.Now.ToString("yyMMdd"));
            // The daily withdrawal is looked up by today's date as a six-digit yyMMdd integer, the
            // current branch and the upper-cased cut user, so only today's record for that user
            // counts.
            RetiroDiario retiroDiario = new RetiroDiario()
            {
                identificador = identificador,
                sucursal = UsuarioLoginCache.sucursalActual,
                usuarioReportar = txtUsuarioCorte.Text.Trim().ToUpper()
            };
            retiroDiario = retiroModelo.buscarRetiroDiario(retiroDiario);
            if (retiroDiario != null)
            {
                return retiroDiario.montoActual;
            }
            // When nothing is found, the available cash counts as zero.
            return 0;
        }



        private void btnNueva_Click(object sender, EventArgs e)
        {
            // Full reset to new-record mode.
            limpiar(true);
        }

        /// <summary>
        /// Limpia los controles
        /// </summary>
        /// <param name="vieneDeBoton"></param>
        private void limpiar(bool vieneDeBoton)
        {
            txtUsuarioCorte.Text = "";
            // diaExtra is cleared before the status is set to SOLICITUD, so the
            // SelectedValueChanged handler sees a new record and keeps the payroll date and cut
            // user fields hidden.
            diaExtra = null;
            empleado = null;
            txtCodigoInterno.Text = "";
            txtEmpleado.Text = "";
            txtMonto.Text = "0.00";
            txtComentarios.Text = "";
            cboEstatus.SelectedItem = EstatusDiaExtra.SOLICITUD;
            // Re-enables the inputs and Guardar, which a loaded non-SOLICITUD record disables, and
            // turns off printing, which needs a loaded record.
            panelControles.Enabled = true;
            btnGuardar.Enabled = true;
            btnImprimir.Enabled = false;
            dtFechaNomina.Visible = false;
            lblFechaNomina.Visible = false;
            //Se limpia el mensaje
            Mensajes.mostrarOcultarMensaje(false, lblEstatus, "", Color.DarkRed);
        }

        private void btnRefrescar_Click(object sender, EventArgs e)
        {
            // Clears the cut user before reloading; the other form fields keep what was typed.
            txtUsuarioCorte.Text = "";
            obtenerInformacion();
        }

        /// <summary>
        /// Permite obtener la información
        /// </summary>
        private void obtenerInformacion()
        {
            btnGuardar.Enabled = true;
            // Dropping the loaded record means the next save creates a new one from the form's
            // current values.
            diaExtra = null;
            //Se limpia el mensaje
            Mensajes.mostrarOcultarMensaje(false, lblEstatus, "", Color.DarkRed);
            //Se cargan los registros
            cargarInformacion();
        }

        /// <summary>
        /// Permite seleccionar un registro del listado para su posterior edición
        /// </summary>
        private void dgvDiasExtra_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Inputs are reset first, so if no record is found the form stays editable with
            // printing off.
            txtUsuarioCorte.Text = "";
            panelControles.Enabled = true;
            btnImprimir.Enabled = false;
            if (dgvDiasExtra.CurrentRow != null)
            {
                // Cells[0] is the hidden idDiaExtra column, and the record is read again from the
                // model rather than taken from the bound list.
                diaExtra = diaExtraModelo.diaExtraPorId(long.Parse(dgvDiasExtra.CurrentRow.Cells[0].Value.ToString()));
                if (diaExtra != null)
                {
                    //Se busca el empleado
                    empleado = diaExtra.empleado;
                    // Fills the code and name boxes; because diaExtra is already set, it also
                    // writes the employee back into the record.
                    buscarEmpleado(diaExtra.empleado.idEmpleado);
                    txtComentarios.Text = diaExtra.comentarios;
                    txtMonto.Text = diaExtra.monto.ToString("N");
                    // Setting the status runs cboEstatus_SelectedValueChanged with diaExtra set,
                    // which can show the payroll date or cut user fields.
                    cboEstatus.SelectedItem = diaExtra.estatus;
                    txtUsuarioCorte.Text = diaExtra.usuarioCorte;
                    // Only SOLICITUD records stay editable; any other status makes the form
                    // read-only, though printing is still allowed.
                    panelControles.Enabled = diaExtra.estatus == EstatusDiaExtra.SOLICITUD;
                    btnGuardar.Enabled = diaExtra.estatus == EstatusDiaExtra.SOLICITUD;
                    btnImprimir.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Muestra y oculta la fecha de nomina y el usuario del corte según el estatus seleccionado
        /// </summary>
        private void cboEstatus_SelectedValueChanged(object sender, EventArgs e)
        {
            // Everything is hidden first and then at most one group is shown. Both groups need a
            // loaded record, so neither appears while creating.
            lblFechaNomina.Visible = false;
            dtFechaNomina.Visible = false;
            lblUsuarioCorte.Visible = false;
            txtUsuarioCorte.Visible = false;
            if ((EstatusDiaExtra)cboEstatus.SelectedItem == EstatusDiaExtra.PAGADO && diaExtra != null)
            {
                lblFechaNomina.Visible = true;
                dtFechaNomina.Visible = true;
            }
            if ((EstatusDiaExtra)cboEstatus.SelectedItem == EstatusDiaExtra.CORTE && diaExtra != null)
            {
                // The cut user field appears only with VALIDAR_CORTE_DIA_EXTRA active, matching
                // the checks in validaciones and guardar.
                lblUsuarioCorte.Visible = UsuarioLoginCache.parametrosActivos.Contains(Parametros.VALIDAR_CORTE_DIA_EXTRA);
                txtUsuarioCorte.Visible = UsuarioLoginCache.parametrosActivos.Contains(Parametros.VALIDAR_CORTE_DIA_EXTRA);
                txtUsuarioCorte.Focus();
            }
        }

        /// <summary>
        /// Reloads the grid, which also drops any loaded record, and then builds the report from
        /// the same date filters.
        /// </summary>
        private void btnExportar_Click(object sender, EventArgs e)
        {
            //Se limpia el mensaje
            Mensajes.mostrarOcultarMensaje(false, lblEstatus, "", Color.DarkRed);
            //Se realizan los filtros
            obtenerInformacion();
            //Se realiza el reporte
            generarExcel();
        }

        /// <summary>
        /// Genera un excel con el reporte
        /// </summary>
        private void generarExcel()
        {
            //Se obtiene el reporte
            this.reporteDTO = datosReporte();
            //Se generan los datos del reporte
            reporteDTO = reporteModelo.reporteDiasExtra(reporteDTO);
            //Se comprueba la información
            if (reporteDTO != null && reporteDTO.reporte != null && reporteDTO.reporte.Rows.Count > 0)
            {
                //Se eliminan las columnas innecesarias
                reporteDTO.reporte.PrimaryKey = null;
                // PrimaryKey is cleared just before this, because a DataTable refuses to remove a
                // column that belongs to its primary key; each column is removed only if present.
                if (reporteDTO.reporte.Columns.Contains("idDiaExtra"))
                {
                    reporteDTO.reporte.Columns.Remove("idDiaExtra");
                }
                if (reporteDTO.reporte.Columns.Contains("idEmpleado"))
                {
                    reporteDTO.reporte.Columns.Remove("idEmpleado");
                }
                if (reporteDTO.reporte.Columns.Contains("idSucursal"))
                {
                    reporteDTO.reporte.Columns.Remove("idSucursal");
                }
                if (reporteDTO.reporte.Columns.Contains("estatus"))
                {
                    reporteDTO.reporte.Columns.Remove("estatus");
                }
                //Se renombran columnas
                reporteDTO.reporte.Columns["empleadoStr"].ColumnName = "empleadoStr";
                // Renames the columns to the export headers. The report must contain empleadoStr
                // and estatusStr, because the indexer returns null for a missing name.
                reporteDTO.reporte.Columns["empleadoStr"].ColumnName = "Empleado";
                reporteDTO.reporte.Columns["estatusStr"].ColumnName = "Estatus";

                //Se exporta a excel
                Utils.exportarTablaExcel(reporteDTO.reporte, "Reporte Dias Extra", "diasExtra");
                //Se envía el mensaje
                Mensajes.mostrarOcultarMensaje(true, lblEstatus, "Exportado correctamente.", Color.MediumSeaGreen);
            }
            else
            {
                //Se envía el mensaje
                Mensajes.mostrarOcultarMensaje(true, lblEstatus, "No existe información para exportar.", Color.DarkRed);
            }
        }

        /// <summary>
        /// Se obtiene el rango de fechas para mostrar el reporte
        /// </summary>
        private ReporteDTO datosReporte()
        {
            // Fills and returns the shared field rather than a new object; only the branch id is
            // copied into a new Sucursal.
            reporteDTO.sucursal = new Sucursal() { idSucursal = UsuarioLoginCache.sucursalActual.idSucursal };
            reporteDTO.fechaInicio = this.dtFechaInicio.Value;
            reporteDTO.fechaFin = this.dtFechaFin.Value;
            // The date-filter checkbox value is passed as filtroFechaCreacion.
            reporteDTO.filtroFechaCreacion = chkFiltroFechaDiaExtra.Checked;
            return reporteDTO;
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            // Printing also needs a current row; the ticket content comes from diaExtra, the
            // record loaded by double-click.
            if (dgvDiasExtra.CurrentRow != null)
            {
                imprimirAdquisicion(true);
            }
        }

        /// <summary>
        /// Permite imprimir un ticket
        /// </summary>
        private void imprimirAdquisicion(bool vieneDeBoton)
        {
            //Se pone en modo de espera
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            //Se busca la configuración de la impresora
            ConfiguracionImpresoras impresora = UsuarioLoginCache.impresoras.Where(i => i.elementoImpresion.Equals("impresoraDiaExtra")).FirstOrDefault();
            // Looks for the printer configured under impresoraDiaExtra; without one, only an alert
            // is shown.
            if (impresora != null)
            {
                // Two tickets are printed in order, the first marked ORIGINAL and the second
                // COPIA.
                Presentation.Informes.ImpresionTicket.impresionExtra(impresora, this.diaExtra, "ORIGINAL");
                Presentation.Informes.ImpresionTicket.impresionExtra(impresora, this.diaExtra, "COPIA");
            }
            else
            {
                Common.Cache.Mensajes.alert("No se ha configurado una impresora para los días extra. Favor de validar.", this.Text);
            }
            //Se pone en modo por defecto
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        private void dgvDiasExtra_SelectionChanged(object sender, EventArgs e)
        {
            // Any selection change disables printing, so a ticket can only be printed right after
            // double-clicking the row it belongs to.
            btnImprimir.Enabled = false;
        }

        private void txtUsuarioCorte_Leave(object sender, EventArgs e)
        {
            // The cut user is also upper-cased in guardar and buscarRetiroDiario.
            txtUsuarioCorte.Text = txtUsuarioCorte.Text.ToUpper();
        }

        private void chkFechaCreacion_CheckedChanged(object sender, EventArgs e)
        {
            // Looked up by name, so the toggle does nothing if the column is missing; it only
            // hides or shows the creation date column, and the data stays bound.
            if (dgvDiasExtra.Columns.Contains("colFechaCreacion"))
            {
                dgvDiasExtra.Columns["colFechaCreacion"].Visible = chkFechaCreacion.Checked;
            }
        }
    }
}
