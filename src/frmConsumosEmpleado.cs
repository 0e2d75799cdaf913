/*
 * Windows Forms screen for recording, approving and cancelling payroll "consumos" (charges
 * deducted from an employee's pay), one employee at a time. Picking an employee with the button or
 * F1 loads that employee's consumos into the grid. Double-clicking a row or typing a folio loads
 * one consumo back into the editing controls through poblarConsumo. The form fields empleado,
 * consumo, productosConsumo and idEntidad carry state between handlers, and limpiar resets them.
 * The concept, discount-type and period combos drive one another through change handlers that
 * recompute the discount amount and the start and end collection dates. guardar reads every
 * control, builds the Consumo with the schedule from calcularAmortizacion, and passes it to
 * ConsumoModelo.
 */
using Common.Cache;
using Common.Catalogs;
using Common.Entities;
using Common.Objetos;
using Common.Utils;
using Common.ValueObjects;
using Domain.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmConsumosEmpleado : Form
    {
        public frmConsumosEmpleado()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Data-access models are created once per form instance and shared by every handler below.
        /// </summary>
        ClienteModelo clienteModelo = new ClienteModelo();
        EmpleadoModelo empleadoModelo = new EmpleadoModelo();
        NominaModelo nominaModelo = new NominaModelo();
        RetiroModelo retiroModelo = new RetiroModelo();
        RemisionModelo remisionModelo = new RemisionModelo();

        //catalogos
        List<ConceptoNomina> conceptoNominas = new List<ConceptoNomina>();
        /// <summary>
        /// The currently selected employee. It is null until buscarEmpleado or poblarConsumo sets
        /// it. buscarEmpleado sets it back to null when the employee fails the branch or status
        /// check, so null means no usable employee is selected.
        /// </summary>
        Empleado empleado = null;
        /// <summary>
        /// Overwritten by calcularInicioFin each time the collection dates are recomputed.
        /// </summary>
        ProcesoDiasPeriodoNomina procesoDiasPeriodoNomina = null;
        /// <summary>
        /// The consumo being edited. When it is null, guardar creates a new one. It is set by a
        /// grid double-click or a folio search and cleared by limpiar.
        /// </summary>
        Consumo consumo = null;
        /// <summary>
        /// Set only in btnAgregarProductos_Click for concept "013": either fetched from the
        /// employee's linked client or created by generarClienteEmpleado.
        /// </summary>
        Cliente cliente = null;

        /// <summary>
        /// Performs the consumo reads and writes: listado, consumoPorId, consumoPorConsecutivo and
        /// guardar.
        /// </summary>
        ConsumoModelo consumoModelo = new ConsumoModelo();

        //controles
        double validacionNumerica = 0;
        /// <summary>
        /// This field and validacionNumerica just above it are only out targets for TryParse calls.
        /// Their values are read right after the parse and never carried between handlers.
        /// </summary>
        int validacionesEnteras = 0;
        /// <summary>
        /// Product list returned by frmMercanciaAdquisicion or taken from a loaded consumo. It is
        /// null when nothing was picked. guardar attaches it to the consumo only for concepts
        /// "008", "014" and "026".
        /// </summary>
        List<ProductoConsumo> productosConsumo = null;
        /// <summary>
        /// Id of the remisión linked to a "013" consumo. A value of 0 means none is linked, and
        /// validaciones rejects "013" in that case. It is reset whenever the concept changes or a
        /// new remisión lookup starts.
        /// </summary>
        long idEntidad = 0;
        /// <summary>
        /// A single search object reused for every remisión lookup. busquedaRemision overwrites all
        /// three of its fields before each search, so no earlier criteria leak into the next one.
        /// </summary>
        RemisionDTO remisionDTO = new RemisionDTO();
        /// <summary>
        /// True only while a double-clicked grid row is being loaded. It stops
        /// cboConcepto_SelectedValueChanged from replacing the loaded "007" values with the
        /// defaults for a new entry.
        /// </summary>
        bool buscandoConsumo = false;

        /// <summary>
        /// Concepts assigned to the logged-in user, loaded on form Load. They are passed as a
        /// filter to both the concept list and the consumo listing, so both show the same subset.
        /// </summary>
        List<UsuarioConcepto> conceptosUsuario = null;

        private void btnGuardar_Click(object sender, EventArgs e) { }

        /// <summary>
        /// Order matters here. conceptosUsuario must be loaded before cargarCombos uses it.
        /// cargarCombos must bind cboTipoDescuento before its SelectedItem is unboxed to an enum,
        /// because unboxing a null item would throw.
        /// </summary>
        private void frmCalcularNomina_Load(object sender, EventArgs e)
        {
            conceptosUsuario = nominaModelo.conceptosUsuario(UsuarioLoginCache.username);
            cargarCombos();
            calcularInicioFin((TipoDescuentoPrestamo)cboTipoDescuento.SelectedItem);
            agregarTips();
        }

        private void agregarTips()
        {
            ToolTip toolTip = new ToolTip();
            toolTip.SetToolTip(btnRefrescar, "Refrescar información");
        }

        /// <summary>
        /// Binds every combo. DisplayMember and ValueMember are set before the concept DataSource,
        /// so the binding uses descripcion and codigoConcepto from the start. Binding the concept
        /// list also fires cboConcepto_SelectedValueChanged for the first item.
        /// </summary>
        private void cargarCombos()
        {
            cboPeriodo.DataSource = Enum.GetValues(typeof(PeriodoSemanas));
            cboTipoDescuento.DataSource = Enum.GetValues(typeof(TipoDescuentoPrestamo)).OfType<TipoDescuentoPrestamo>().ToList();
            // Distinct drops enum names that share the same underlying value, so each status
            // appears only once in the list.
            cboEstatus.DataSource = Enum.GetValues(typeof(EstatusPrestamo)).Cast<EstatusPrestamo>().Distinct().ToList();

            // The second argument is true when the user's permissions do not contain that code,
            // changing which concepts the model returns.
            List<ConceptoNomina> conceptos = nominaModelo.listaConceptosNomina(true, !UsuarioLoginCache.permisos.Contains("VEN_NOMI_VER_PERCE"), conceptosUsuario);
            cboConcepto.DisplayMember = "descripcion";
            cboConcepto.ValueMember = "codigoConcepto";

            // With this permission, only "000" and "007" remain. "000" is the neutral entry that
            // limpiar selects and that validaciones rejects as not a valid concept.
            if (UsuarioLoginCache.permisos.Contains("VEN_NOMI_SOLO_PRESTA"))
            {
                cboConcepto.DataSource = conceptos.Where(x => x.codigoConcepto.Equals("000") || x.codigoConcepto.ToString().Equals("007")).ToList();
            }
            else
            {
                cboConcepto.DataSource = conceptos;
            }
        }

        private void btnSeleccionarEmpleado_Click(object sender, EventArgs e)
        {
            seleccionarEmpleado();
        }

        /// <summary>
        /// The Procesar button is disabled first, so it stays off if the picker is closed without a
        /// choice. The picker returns the id as a string. A blank string means nothing was chosen;
        /// any other value is parsed as a long.
        /// </summary>
        private void seleccionarEmpleado()
        {
            btnProcesarEmpleado.Enabled = false;
            frmEmpleados wfrmEmpleados = new frmEmpleados();
            string idEmpleado = wfrmEmpleados.seleccionarEmpleado(true, this);
            if (idEmpleado.Trim().Length > 0)
            {
                buscarEmpleado(long.Parse(idEmpleado));
            }
        }

        /// <summary>
        /// Runs three checks in order: the employee exists, belongs to the logged-in user's branch,
        /// and has status AC. Each failure shows a red message in lblEstatus and leaves empleado
        /// null. poblarConsumo passes buscarConsumos=false because it refreshes the grid itself or
        /// not at all.
        /// </summary>
        private void buscarEmpleado(long idEmpleado, bool buscarConsumos = true)
        {
            empleado = empleadoModelo.empleadoPorId(idEmpleado);
            if (empleado == null)
            {
                Mensajes.mostrarOcultarMensaje(true, lblEstatus, "No se ha seleccionado ningun empleado", System.Drawing.Color.DarkRed);
            }
            else
            {
                // A missing sucursal counts as a branch mismatch. The return skips the status
                // check and leaves the name boxes showing whatever they held before.
                if (empleado.sucursal == null || !empleado.sucursal.idSucursal.Equals(UsuarioLoginCache.sucursalActual.idSucursal))
                {
                    Mensajes.mostrarOcultarMensaje(true, lblEstatus, "La sucursal del empleado no corresponde a la sucursal actual.", System.Drawing.Color.DarkRed);
                    empleado = null;
                    return;
                }

                if (!empleado.estatus.Equals(EstatusEmpleado.AC))
                {
                    Mensajes.mostrarOcultarMensaje(true, lblEstatus, string.Format("El estatus del empleado es {0}", empleado.estatus), System.Drawing.Color.DarkRed);
                    empleado = null;
                }
                else
                {
                    txtCodigoInterno.Text = empleado.codigo;
                    txtEmpleado.Text = $"{empleado.persona.nombre} {empleado.persona.apellidoPaterno} {empleado.persona.apellidoMaterno}";
                    txtCodigoInterno.Focus();
                    btnProcesarEmpleado.Enabled = true;
                    if (buscarConsumos)
                    {
                        // The grid is filtered by the employee's own branch. At this point that
                        // branch equals the current branch because of the check above.
                        this.buscarConsumos(empleado.idEmpleado, empleado.sucursal.idSucursal);
                    }
                }
            }
        }

        /// <summary>
        /// AutoGenerateColumns is turned off, so only the designer's columns appear. They bind by
        /// DataPropertyName. The same two-concept filter used for the combo is applied, so
        /// restricted users see only "000" and "007" rows.
        /// </summary>
        private void buscarConsumos(long idEmpleado, long idSucursal)
        {
            dgvRegistros.AutoGenerateColumns = false;
            List<Consumo> consumos = consumoModelo.listadoConsumos(idEmpleado, idSucursal, null, true, conceptosUsuario);
            if (UsuarioLoginCache.permisos.Contains("VEN_NOMI_SOLO_PRESTA"))
            {
                dgvRegistros.DataSource = consumos.Where(x => x.codigoConcepto.Equals("000") || x.codigoConcepto.ToString().Equals("007")).ToList();
            }
            else
            {
                dgvRegistros.DataSource = consumos;
            }
        }

        /// <summary>
        /// KeyPreview is enabled on the form, so any key pressed in any control hides the status
        /// banner. F1 is a shortcut for choosing an employee.
        /// </summary>
        private void frmCalcularNomina_KeyDown(object sender, KeyEventArgs e)
        {
            Mensajes.mostrarOcultarMensaje(false, lblEstatus, "", System.Drawing.Color.DarkRed);
            if (e.KeyData == Keys.F1)
            {
                seleccionarEmpleado();
            }
        }

        private void btnGuardar_Click_1(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Saving always uses status AC. Approval and cancellation go through the same guardar
            // path with AP or EL.
            guardar(EstatusPrestamo.AC);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Validates first. It then either creates a new Consumo or asks for confirmation to change
        /// an existing one, copies every control into the consumo, computes the schedule, and
        /// saves. On success it clears the form but keeps the employee, and reloads the grid. The
        /// concept code is read from the combo only when the consumo is created.
        /// </summary>
        private void guardar(EstatusPrestamo estatusConsumo)
        {
            if (!validaciones(estatusConsumo)) { return; }

            string mensaje = "";

            if (estatusConsumo.Equals(EstatusPrestamo.AC))
            {
                mensaje = "¿Confirma que desea actualizar la información del consumo?.";
                // A new consumo gets its creation fields, concept and linked remisión id once. The
                // message is cleared, so a first save asks for no confirmation.
                if (consumo == null)
                {
                    consumo = new Consumo();
                    consumo.usuarioCreacion = UsuarioLoginCache.username;
                    consumo.fechaCreacion = DateTime.Now;
                    consumo.codigoConcepto = cboConcepto.SelectedValue.ToString();
                    consumo.idEntidad = idEntidad;
                    consumo.usuarioCorte = "";
                    mensaje = "";
                }
            }
            else
            {
                // For AP or EL, confirmation is asked only when a consumo is loaded. The message
                // shows the current status text and the target status.
                if (consumo != null)
                {
                    mensaje = String.Format("¿Confirma que desea cambiar el estatus del consumo de {0} a {1}?.", cboEstatus.Text, estatusConsumo);
                }
            }

            // A blank message means no confirmation is needed. Answering No leaves the consumo
            // object in memory exactly as it was before this call.
            if (mensaje.Trim().Length > 0)
            {
                if (MessageBox.Show(mensaje, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No) { return; }
            }

            // Every editable field is copied from the controls on each save, including approve and
            // cancel, so what is on screen replaces whatever was loaded.
            consumo.usuarioModificacion = UsuarioLoginCache.username;
            consumo.fechaModificacion = DateTime.Now;

            consumo.empleado = empleado;
            consumo.fechaConsumo = dtFechaConsumo.Value;
            consumo.fechaInicio = dtFechaInicio.Value;
            consumo.fechaFin = dtFechaFin.Value;
            // The text may carry group separators from the "N" format, for example "1,500.00".
            // double.Parse's default number style accepts them in the current culture.
            consumo.monto = double.Parse(txtMontoConsumo.Text.Trim());
            consumo.montoDescuento = double.Parse(txtMontoDescuento.Text.Trim());
            consumo.tipoDescuento = (TipoDescuentoPrestamo)cboTipoDescuento.SelectedItem;
            consumo.periodoSemanas = (PeriodoSemanas)cboPeriodo.SelectedItem;
            consumo.sucursal = empleado.sucursal;
            consumo.autoriza = txtAutoriza.Text.Trim().ToUpper();
            consumo.comentarios = txtComentarios.Text.Trim().ToUpper();
            consumo.estatus = estatusConsumo;

            // Products are attached only for these three concepts. For "026", importe and precio
            // are zeroed on every item, so the products carry no value. This matches the 0.00
            // amount forced for that concept.
            if (consumo.codigoConcepto.Equals("008") || consumo.codigoConcepto.Equals("014") || consumo.codigoConcepto.Equals("026"))
            {
                if (consumo.codigoConcepto.Equals("026"))
                {
                    productosConsumo.ForEach(x => x.importe =0);
                    productosConsumo.ForEach(x => x.precio = 0);
                }
                consumo.productos = productosConsumo;
            }

            // Concepts listed by Listas.conceptosAprobados skip the AC stage. Saving one as AC
            // stores it directly as AP, which also changes the printing check below.
            if (Listas.conceptosAprobados().Contains(consumo.codigoConcepto) && consumo.estatus.Equals(EstatusPrestamo.AC))
            {
                consumo.estatus = EstatusPrestamo.AP;
            }

            // Only "007" stores the cut-off user. Other new consumos keep the empty string set at
            // creation.
            if (consumo.codigoConcepto.Equals("007"))
            {
                consumo.usuarioCorte = txtUsuarioCorte.Text.Trim().ToUpper();
            }

            // The schedule is rebuilt from the current controls on every save, not taken from any
            // previously loaded movimientos.
            consumo.movimientos = calcularAmortizacion(false, (TipoDescuentoPrestamo)cboTipoDescuento.SelectedItem);
            // A positive return value is treated as success. Any other value shows the error
            // banner and keeps the form as it is.
            long regreso = consumoModelo.guardar(consumo);
            if (regreso > 0)
            {
                // An approved "007" prints its tickets right after saving. The employee name and
                // concept text are copied from the form first, so the printed consumo carries
                // them.
                if (consumo.estatus.Equals(EstatusPrestamo.AP) && consumo.codigoConcepto.Equals("007"))
                {
                    consumo.empleadoStr = txtEmpleado.Text.Trim();
                    consumo.conceptoStr = cboConcepto.Text;
                    imprimirAdquisicion(true);
                }
                Mensajes.mostrarOcultarMensaje(true, lblEstatus, "Movimiento guardado correctamente.", System.Drawing.Color.MediumSeaGreen);
                // limpiar(false) keeps the selected employee, so the grid can be reloaded for the
                // same employee and branch.
                limpiar(false);
                buscarConsumos(empleado.idEmpleado, empleado.sucursal.idSucursal);
            }
            else
            {
                Mensajes.mostrarOcultarMensaje(true, lblEstatus, "Ocurrió un error al guardar el movimiento.", System.Drawing.Color.DarkRed);
            }
        }

        /// <summary>
        /// Collects every failing rule into one message and shows it in a single box. It returns
        /// false if anything failed. The employee and payroll checks run only for AC saves. The
        /// concept, amount and text checks apply to approve and cancel as well.
        /// </summary>
        private bool validaciones(EstatusPrestamo estatusPrestamo)
        {
            bool regreso = true;
            System.Text.StringBuilder mensaje = new System.Text.StringBuilder();
            if (estatusPrestamo.Equals(EstatusPrestamo.AC))
            {
                if (empleado == null)
                {
                    mensaje.Append("==>Un empleado.\n");
                }

                // Looks up the payroll covering the start date for the current branch. A missing
                // payroll passes. Only statuses LI and AU block the save.
                Nomina nominaInicio = nominaModelo.nominaPorFecha(dtFechaInicio.Value, UsuarioLoginCache.sucursalActual.idSucursal);
                if (nominaInicio != null)
                {
                    if (nominaInicio.estatus.Equals(EstatusNomina.LI) || nominaInicio.estatus.Equals(EstatusNomina.AU))
                    {
                        mensaje.Append(String.Format("==>La nómina inicial tiene estatus {0}.\n", nominaInicio.estatus));
                    }
                }
            }

            // These checks convert SelectedValue to a string, so they assume the concept combo has
            // a selection.
            if (cboConcepto.SelectedValue.ToString().Equals("000"))
            {
                mensaje.Append("==>Un Concepto válido.\n");
            }

            if (cboConcepto.SelectedValue.ToString().Equals("020"))
            {
                mensaje.Append("==>El retiro solo esta disponible en la ventana de movimientos.\n");
            }

            // "007" requires the consumo date to fall on a Wednesday.
            if (cboConcepto.SelectedValue.ToString().Equals("007") && !dtFechaConsumo.Value.DayOfWeek.Equals(DayOfWeek.Wednesday))
            {
                mensaje.Append(String.Format("==>Para el concepto '{0}' el día debe ser Miércoles\n", cboConcepto.SelectedValue));
            }

            // Duplicate check for "007", skipped when cancelling. It fails if the grid already
            // holds a "007" row on the same date whose status is not EL. Dates are compared as
            // short-date strings, so the time of day is ignored. The loop stops at the first
            // match.
            if (cboConcepto.SelectedValue.ToString().Equals("007") && !estatusPrestamo.Equals(EstatusPrestamo.EL))
            {
                foreach (DataGridViewRow row in dgvRegistros.Rows)
                {
                    if (row.Cells["colCodigoConcepto"].Value.ToString().Equals("007") && dtFechaConsumo.Value.ToShortDateString().Equals(Convert.ToDateTime(row.Cells["colFechaConsumo"].Value.ToString()).ToShortDateString())
                        && !Common.Utils.Utils.ParseEnum<EstatusPrestamo>(row.Cells["colEstatus"].Value.ToString()).Equals(EstatusPrestamo.EL))
                    {
                        mensaje.Append(String.Format("==>Ya existe un registro '{0}' con la fecha especificada '{1}'.\n", cboConcepto.SelectedValue, dtFechaConsumo.Value.ToShortDateString()));
                        break;
                    }
                }

                //Validación de monto maximo por fecha
                if (double.Parse(txtMontoConsumo.Text.Trim()) > 300)
                {
                    // The limit is strictly greater than 300: 300.00 passes and 300.01 is
                    // rejected. The concept's default amount of "300" sits exactly at the limit.
                    mensaje.Append("==>El monto máximo para el concepto '007' es de 300.\n");
                }

                //Validación de disponible en caja 
                if (UsuarioLoginCache.parametrosActivos.Contains(Parametros.VALIDAR_CORTE_PRESTAMO_MIERCOLES))
                {
                    // This check applies only when the parameter is active. It needs a cut-off
                    // user, and the amount must not exceed that user's cash available today.
                    // buscarRetiroDiario returns 0 when no record exists, so any positive amount
                    // then fails.
                    if (txtUsuarioCorte.Text.Trim().Length == 0)
                    {
                        mensaje.Append("==>Un usuario para el corte.\n");
                    }
                    else
                    {
                        double montoDisponible = buscarRetiroDiario();
                        if (montoDisponible < double.Parse(txtMontoConsumo.Text.Trim()))
                        {
                            mensaje.Append("==>Monto excede el disponible en caja para usuario especificado.\n");
                        }
                    }
                }
            }

            // "013" needs idEntidad, which is set only by a successful remisión lookup or by the
            // remisión window.
            if (cboConcepto.SelectedValue.ToString().Equals("013") && idEntidad == 0)
            {
                mensaje.Append("==>Debe de existir una remisión válida.\n");
            }

            // Every concept except "026" needs a non-zero amount. "026" instead needs at least one
            // product, because its amount is always forced to 0.00.
            if (!cboConcepto.SelectedValue.ToString().Equals("026"))
            {
                if (double.Parse(txtMontoConsumo.Text.Trim()) == 0)
                {
                    mensaje.Append("==>Un monto de consumo mayor a cero.\n");
                }
            }
            else
            {
                if (productosConsumo == null || (productosConsumo != null && productosConsumo.Count() == 0))
                {
                    mensaje.Append("==>Agregar al menos un producto tipo 'UNIFORME'.\n");
                }
            }

            // The PE discount type divides the amount by the period, so the NA period is rejected.
            if ((TipoDescuentoPrestamo)cboTipoDescuento.SelectedItem == TipoDescuentoPrestamo.PE)
            {
                if ((PeriodoSemanas)cboPeriodo.SelectedItem == PeriodoSemanas.NA)
                {
                    mensaje.Append("==>Un periodo mayor a cero.\n");
                }
            }

            // "026" skips this check because its discount is always forced to 0.00.
            if (!cboConcepto.SelectedValue.ToString().Equals("026"))
            {
                if (double.Parse(txtMontoDescuento.Text.Trim()) == 0)
                {
                    mensaje.Append("==>Un monto de descuento mayor a cero.\n");
                }
            }

            if (txtAutoriza.Text.Trim().Length == 0)
            {
                mensaje.Append("==>Quien autoriza.\n");
            }

            if (txtComentarios.Text.Trim().Length == 0)
            {
                mensaje.Append("==>Unos comentarios.\n");
            }

            // The header is added only when at least one rule failed. Each collected line starts
            // with "==>".
            if (mensaje.ToString().Trim().Length > 0)
            {
                MessageBox.Show("Favor de validar/especificar lo siguiente:\n\n" + mensaje.ToString(), this.Text);
                regreso = false;
            }

            return regreso;
        }

        /// <summary>
        /// Builds today's identifier from the two-digit year, month and day ("yyMMdd") as an
        /// integer. It is combined with the current branch and the upper-cased cut-off user.
        /// Returns that record's montoActual, or 0 when none is found.
        /// </summary>
        private double buscarRetiroDiario()
        {
            int identificador = int.Parse(DateTime.Now.ToString("yyMMdd"));
            RetiroDiario nuevoRetiroDiario = new RetiroDiario();
            nuevoRetiroDiario.identificador = identificador;
            nuevoRetiroDiario.sucursal = UsuarioLoginCache.sucursalActual;
            nuevoRetiroDiario.usuarioReportar = txtUsuarioCorte.Text.Trim().ToUpper();

            nuevoRetiroDiario = retiroModelo.buscarRetiroDiario(nuevoRetiroDiario);

            if (nuevoRetiroDiario != null)
            {
                return nuevoRetiroDiario.montoActual;
            }

            return 0;
        }

        private void btnNueva_Click(object sender, EventArgs e)
        {
            limpiar(true);
        }

        /// <summary>
        /// Resets the editing area. With limpiarEmpleado it also drops the employee and unbinds the
        /// grid. Setting the dates, discount type and concept fires their change handlers, which
        /// recompute the dates and the discount. The "000" concept handler then resets the
        /// comments, authoriser and amount again.
        /// </summary>
        private void limpiar(bool limpiarEmpleado)
        {
            buscandoConsumo = false;
            Mensajes.mostrarOcultarMensaje(false, lblEstatus, "", System.Drawing.Color.DarkRed);
            if (limpiarEmpleado)
            {
                empleado = null;
                dgvRegistros.DataSource = null;
                txtCodigoInterno.Text = "";
                txtEmpleado.Text = "";
            }

            txtConsecutivo.Text = "";
            idEntidad = 0;
            // consumo is cleared before activarDesactivarControles runs, so the concept combo is
            // enabled again instead of staying locked for a persisted consumo.
            consumo = null;
            productosConsumo = null;

            btnGuardar.Enabled = true;
            btnAprovarPrestamo.Enabled = false;
            btnCancelarPrestamo.Enabled = false;
            btnAmortizacion.Enabled = false;
            btnImprimir.Enabled = false;
            // The amount is reset to "0.00" before the dates change. The date handler parses this
            // box, so it must hold a number at that point.
            txtMontoConsumo.Text = "0.00";
            dtFechaConsumo.Value = DateTime.Now;
            dtFechaInicio.Value = DateTime.Now;
            dtFechaFin.Value = DateTime.Now;
            cboTipoDescuento.SelectedItem = TipoDescuentoPrestamo.MO;
            cboPeriodo.SelectedItem = PeriodoSemanas.NA;
            txtMontoDescuento.Text = "0.00";
            txtAutoriza.Text = "";
            txtComentarios.Text = "";
            cboEstatus.SelectedItem = EstatusPrestamo.AC;
            cboConcepto.SelectedValue = "000";
            activarDesactivarControles(true);
            chkNominaActual.Enabled = true;
            chkNominaActual.Checked = false;
            txtUsuarioCorte.Text = "";
            txtFolio.Text = "";
            txtUsuarioCorte.Enabled = true;

            btnProcesarEmpleado.Enabled = false;
        }

        private void txtMonto_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key filtering is delegated to Utils.soloNumerosDecimal. Leave still normalises the
            // value, because pasted text can bypass KeyPress.
            Utils.soloNumerosDecimal(sender, e);
        }

        /// <summary>
        /// Text that does not parse becomes "0.00". Text that parses is reformatted with "N", for
        /// example "1500" becomes "1,500.00" under en-US. The discount is then recomputed. For
        /// "007", focus moves to the cut-off user, which is the next required input.
        /// </summary>
        private void txtMonto_Leave(object sender, EventArgs e)
        {
            if (!double.TryParse(txtMontoConsumo.Text.Trim(), out validacionNumerica))
            {
                txtMontoConsumo.Text = "0.00";
            }
            else
            {
                txtMontoConsumo.Text = double.Parse(txtMontoConsumo.Text).ToString("N");
            }

            calcularMontoDescuento();

            if (cboConcepto.SelectedValue != null && cboConcepto.SelectedValue.ToString().Equals("007"))
            {
                txtUsuarioCorte.Focus();
            }
        }

        /// <summary>
        /// With no employee, the whole form is cleared. Otherwise only the editing area is cleared
        /// and the grid is reloaded.
        /// </summary>
        private void btnRefrescar_Click(object sender, EventArgs e)
        {
            if (empleado == null)
            {
                limpiar(true);
            }
            else
            {
                limpiar(false);
                buscarConsumos(empleado.idEmpleado, empleado.sucursal.idSucursal);
            }
        }

        /// <summary>
        /// One handler is shared by all column checkboxes in panelColumnas. Each box's Tag holds
        /// the name of the grid column it toggles.
        /// </summary>
        private void chkUsuarioCreacion_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox control = (CheckBox)sender;
            if (control != null)
            {
                mostrarOcultarColumna(control);
            }
        }

        /// <summary>
        /// The Contains guard makes a Tag with no matching column do nothing instead of throwing.
        /// </summary>
        private void mostrarOcultarColumna(CheckBox control)
        {
            if (dgvRegistros.Columns.Contains(control.Tag.ToString()))
            {
                dgvRegistros.Columns[control.Tag.ToString()].Visible = control.Checked;
            }
        }

        /// <summary>
        /// buscandoConsumo stays true for the whole load, so the concept handler keeps the loaded
        /// "007" values. empleado and productosConsumo are cleared so poblarConsumo takes both from
        /// the stored consumo. Cells[0] is the hidden colIdConsumo column.
        /// </summary>
        private void dgvRegistros_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            buscandoConsumo = true;
            if (dgvRegistros.CurrentRow != null)
            {
                productosConsumo = null;
                empleado = null;
                consumo = consumoModelo.consumoPorId(long.Parse(dgvRegistros.CurrentRow.Cells[0].Value.ToString()));
                if (consumo != null)
                {
                    poblarConsumo();
                }
                else
                {
                    Mensajes.mostrarOcultarMensaje(true, lblEstatus, "No se pudo cargar el registro.", System.Drawing.Color.DarkRed);
                }
            }
            buscandoConsumo = false;
        }

        /// <summary>
        /// Fills the editing controls from consumo. The concept is set first because its change
        /// handler resets many fields; the stored values then overwrite those defaults. The start
        /// and end dates are set last, because the earlier date and combo changes recompute them
        /// through calcularInicioFin.
        /// </summary>
        private void poblarConsumo()
        {
            if (empleado == null)
            {
                empleado = consumo.empleado;
                // Both callers clear empleado beforehand, so this branch always runs for them.
                // buscarEmpleado may reject the employee for branch or status. The direct lookup
                // below skips those checks, so such consumos can still be displayed.
                buscarEmpleado(consumo.empleado.idEmpleado, false);
                if (empleado == null)
                {
                    empleado = empleadoModelo.empleadoPorId(consumo.empleado.idEmpleado);
                }
            }

            // Fires cboConcepto_SelectedValueChanged, which resets idEntidad, the amounts and the
            // text fields before the lines below restore them.
            cboConcepto.SelectedValue = consumo.codigoConcepto;

            txtMontoConsumo.Text = consumo.monto.ToString("N");
            dtFechaConsumo.Value = consumo.fechaConsumo;
            cboTipoDescuento.SelectedItem = consumo.tipoDescuento;
            cboPeriodo.SelectedItem = consumo.periodoSemanas;
            txtMontoDescuento.Text = consumo.montoDescuento.ToString("N");

            txtAutoriza.Text = consumo.autoriza;
            txtComentarios.Text = consumo.comentarios;
            cboEstatus.SelectedItem = consumo.estatus;
            cambiarEstatus(consumo.estatus);

            // Unchecked and disabled so the stored dates are kept and are not replaced by the
            // current payroll period.
            chkNominaActual.Enabled = false;
            chkNominaActual.Checked = false;

            dtFechaInicio.Value = consumo.fechaInicio;
            dtFechaFin.Value = consumo.fechaFin;

            if (consumo.productos != null && consumo.productos.Count() > 0)
            {
                productosConsumo = consumo.productos;
            }

            // For "013", the linked remisión is looked up by id and its number is shown padded to
            // five digits, for example 42 becomes "00042". The box is locked, so the link cannot
            // be changed.
            if (consumo.codigoConcepto.Equals("013"))
            {
                Remision remisionPorId = busquedaRemision(consumo.idEntidad, 0);
                if (remisionPorId != null)
                {
                    txtConsecutivo.Text = remisionPorId.consecutivo.ToString("00000");
                    idEntidad = remisionPorId.idRemision;
                }
                txtConsecutivo.Enabled = false;
            }
            else if (consumo.codigoConcepto.Equals("007"))
            {
                // A stored "007" is shown with its cut-off user, and the amount, authoriser and
                // comments are locked.
                txtUsuarioCorte.Text = consumo.usuarioCorte;
                txtUsuarioCorte.Enabled = false;
                txtMontoConsumo.Enabled = false;
                txtAutoriza.Enabled = false;
                txtComentarios.Enabled = false;
            }
        }

        /// <summary>
        /// Enables or disables the editable inputs as a group. The concept combo stays disabled
        /// whenever the consumo is already persisted (idConsumo &gt; 0), even when activar is true.
        /// </summary>
        private void activarDesactivarControles(bool activar)
        {
            cboConcepto.Enabled = activar;
            if (consumo != null && consumo.idConsumo > 0)
            {
                cboConcepto.Enabled = false;
            }

            dtFechaConsumo.Enabled = activar;
            txtMontoConsumo.Enabled = activar;

            cboPeriodo.Enabled = activar;
            cboTipoDescuento.Enabled = activar;
            txtMontoDescuento.Enabled = activar;
            txtComentarios.Enabled = activar;
            txtAutoriza.Enabled = activar;
        }

        /// <summary>
        /// Clears the three action buttons, then enables them according to status. AC allows save,
        /// approve and cancel. AP and BA allow only cancel and lock the inputs. Any other status,
        /// such as EL, enables none of the three but leaves the inputs editable. Amortization and
        /// print are always enabled after a load.
        /// </summary>
        private void cambiarEstatus(EstatusPrestamo estatus)
        {
            btnGuardar.Enabled = false;
            btnAprovarPrestamo.Enabled = false;
            btnCancelarPrestamo.Enabled = false;
            btnAmortizacion.Enabled = true;
            btnImprimir.Enabled = true;
            activarDesactivarControles(true);
            switch (estatus)
            {
                case EstatusPrestamo.AC:
                    //Preparado
                    btnGuardar.Enabled = true;
                    btnAprovarPrestamo.Enabled = true;
                    btnCancelarPrestamo.Enabled = true;
                    break;
                // AP has no break, so it falls through and shares BA's handling.
                case EstatusPrestamo.AP:
                    //Aprobado
                case EstatusPrestamo.BA:
                    //Saldado
                    btnCancelarPrestamo.Enabled = true;
                    activarDesactivarControles(false);
                    break;
            }
        }

        private void btnAprovarPrestamo_Click(object sender, EventArgs e)
        {
            // Approval reuses guardar with target status AP. Validation runs first and still skips
            // the AC-only checks.
            guardar(EstatusPrestamo.AP);
        }

        private void btnCancelarPrestamo_Click(object sender, EventArgs e)
        {
            // Cancellation saves with status EL. That status is what lets the "007" duplicate
            // check skip the record's own date.
            guardar(EstatusPrestamo.EL);
        }

        private void txtMontoDescuento_KeyPress(object sender, KeyPressEventArgs e)
        {
            Utils.soloNumerosDecimal(sender, e);
        }

        /// <summary>
        /// Normalises the text the same way as the amount box. For the MO type it calls the period
        /// handler directly, which recomputes the discount, the dates and whether amortization is
        /// available.
        /// </summary>
        private void txtMontoDescuento_Leave(object sender, EventArgs e)
        {
            if (!double.TryParse(txtMontoDescuento.Text.Trim(), out validacionNumerica))
            {
                txtMontoDescuento.Text = "0.00";
            }
            else
            {
                txtMontoDescuento.Text = double.Parse(txtMontoDescuento.Text).ToString("N");
            }

            if (cboTipoDescuento.SelectedItem != null && ((TipoDescuentoPrestamo)cboTipoDescuento.SelectedItem).Equals(TipoDescuentoPrestamo.MO))
            {
                cboPeriodo_SelectedIndexChanged(null, null);
            }
        }

        private void cboTipoDescuento_SelectedIndexChanged(object sender, EventArgs e)
        {
            calcularMontoDescuento();
        }

        /// <summary>
        /// Recomputes the discount from the amount. Under PE, the discount is read-only and equals
        /// the amount divided by the period's numeric value; if that value is 4, an amount of 600
        /// gives 150.00. Under any other type, the period combo is disabled. "007" forces the
        /// discount to equal the amount, and "026" forces it to 0.00.
        /// </summary>
        private void calcularMontoDescuento()
        {
            txtMontoDescuento.ReadOnly = false;
            cboPeriodo.Enabled = true;
            if (cboTipoDescuento.SelectedItem != null)
            {
                if (((TipoDescuentoPrestamo)cboTipoDescuento.SelectedItem).Equals(TipoDescuentoPrestamo.PE))
                {
                    txtMontoDescuento.ReadOnly = true;
                    double montoDescuento = 0;
                    // With a zero amount or the NA period, the discount stays 0. This also avoids
                    // dividing by the NA value.
                    if (double.Parse(txtMontoConsumo.Text.Trim()) > 0 && (PeriodoSemanas)cboPeriodo.SelectedItem != PeriodoSemanas.NA)
                    {
                        montoDescuento = double.Parse(txtMontoConsumo.Text.Trim()) / (int)cboPeriodo.SelectedItem;
                    }
                    txtMontoDescuento.Text = montoDescuento.ToString("N");
                }
                else
                {
                    cboPeriodo.Enabled = false;
                }

                if (cboConcepto.SelectedValue != null && cboConcepto.SelectedValue.ToString().Equals("007"))
                {
                    txtMontoDescuento.ReadOnly = true;
                    // The amount is copied only when it parses to a positive number, so a zero
                    // amount leaves the previous discount in place.
                    if (double.TryParse(txtMontoConsumo.Text.Trim(), out validacionNumerica) && validacionNumerica > 0)
                    {
                        txtMontoDescuento.Text = txtMontoConsumo.Text;
                    }
                }

                if (cboConcepto.SelectedValue != null && cboConcepto.SelectedValue.ToString().Equals("026"))
                {
                    txtMontoDescuento.ReadOnly = true;
                    txtMontoDescuento.Text = "0.00";
                }
            }
        }

        /// <summary>
        /// Amortization stays disabled unless the dates could be computed. That means PE with a
        /// real period, or any non-PE type.
        /// </summary>
        private void cboPeriodo_SelectedIndexChanged(object sender, EventArgs e)
        {
            calcularMontoDescuento();
            btnAmortizacion.Enabled = false;
            if (cboTipoDescuento.SelectedItem != null)
            {
                if (((TipoDescuentoPrestamo)cboTipoDescuento.SelectedItem).Equals(TipoDescuentoPrestamo.PE))
                {
                    if ((PeriodoSemanas)cboPeriodo.SelectedItem != PeriodoSemanas.NA)
                    {
                        calcularInicioFin((TipoDescuentoPrestamo)cboTipoDescuento.SelectedItem);
                        btnAmortizacion.Enabled = true;
                    }
                }
                else
                {
                    calcularInicioFin((TipoDescuentoPrestamo)cboTipoDescuento.SelectedItem);
                    btnAmortizacion.Enabled = true;
                }
            }
        }

        /// <summary>
        /// A change to the consumo date moves the start and end collection dates. This also happens
        /// when limpiar or poblarConsumo set the date in code.
        /// </summary>
        private void dtFechaPrestamo_ValueChanged(object sender, EventArgs e)
        {
            calcularInicioFin((TipoDescuentoPrestamo)cboTipoDescuento.SelectedItem);
        }

        /// <summary>
        /// A loaded consumo with stored movements shows them as saved. Otherwise a schedule is
        /// computed from the controls and shown without being stored.
        /// </summary>
        private void btnAmortizacion_Click(object sender, EventArgs e)
        {
            if (consumo != null && consumo.movimientos != null && consumo.movimientos.Count() > 0)
            {
                frmAmortizacion wfrmAmortizacion = new frmAmortizacion();
                wfrmAmortizacion.inicializar(consumo.movimientos, cboConcepto.SelectedValue.ToString(), this);
            }
            else
            {
                calcularAmortizacion(true, (TipoDescuentoPrestamo)cboTipoDescuento.SelectedItem);
            }
        }

        /// <summary>
        /// Builds one weekly movement per payment. Each row covers 7 days (the start plus
        /// periodoPago = 6), and the next row starts the day after. Under MO the count is the
        /// amount divided by the discount, rounded up. Example: 1000 with a discount of 300 gives 3
        /// rows with a remainder of 100, so 4 rows. The balances run 1000, 700, 400, 100, and the
        /// last row charges only 100.
        /// </summary>
        private List<MovimientoConsumo> calcularAmortizacion(bool abrirVentana, TipoDescuentoPrestamo tipoDescuento)
        {
            List<MovimientoConsumo> movimientosPrestamo = new List<MovimientoConsumo>();
            int periodoPago = 6;
            int periodoInicial = 1;
            int periodoFinal = (int)cboPeriodo.SelectedItem;
            double montoDescuento = double.Parse(txtMontoDescuento.Text.Trim());
            double montoConsumo = double.Parse(txtMontoConsumo.Text.Trim());

            double resto = 0;
            DateTime dtInicial = dtFechaInicio.Value;
            DateTime dtFinal = dtInicial.AddDays(periodoPago);

            // Under PE, the count stays the period's numeric value from the combo.
            if (tipoDescuento.Equals(TipoDescuentoPrestamo.MO))
            {
                periodoFinal = (int)(montoConsumo / montoDescuento);
                resto = montoConsumo % montoDescuento;
                if (resto > 0) { periodoFinal++; }

                // For "026" both amounts are 0. 0 % 0 is NaN, and the code treats the negative
                // result of converting 0/0 to int as this case, forcing exactly one row.
                if (cboConcepto.SelectedValue.ToString().Equals("026") && periodoFinal < 0 && resto.ToString().Equals("NaN"))
                {
                    periodoFinal = 1;
                }
            }

            while (periodoInicial <= periodoFinal)
            {
                // On the last row, the charge is capped at the remaining balance, so the schedule
                // never collects more than the amount.
                if (periodoInicial == periodoFinal && montoConsumo < montoDescuento)
                {
                    montoDescuento = montoConsumo;
                }

                // periodoFinal on each movement holds the combo's period, while the description
                // uses the computed count, for example "Pago 2 de 4".
                movimientosPrestamo.Add(new MovimientoConsumo()
                {
                    montoInicial = montoConsumo,
                    montoCobrar = montoDescuento,
                    montoFinal = Math.Abs(montoConsumo - montoDescuento),
                    periodoInicial = (PeriodoSemanas)periodoInicial,
                    periodoFinal = (PeriodoSemanas)cboPeriodo.SelectedItem,
                    fechaInicial = dtInicial,
                    fechaFinal = dtFinal,
                    descripcion = string.Format("Pago {0} de {1}", periodoInicial, periodoFinal),
                    estatus = EstatusMovimientoPrestamoAhorro.AC,
                    usuarioCreacion = UsuarioLoginCache.username,
                    fechaCreacion = DateTime.Now,
                    usuarioModificacion = UsuarioLoginCache.username,
                    fechaModificacion = DateTime.Now
                });
                dtInicial = dtFinal.AddDays(1);
                dtFinal = dtInicial.AddDays(periodoPago);
                // Math.Abs keeps the carried balance non-negative when a PE division leaves a
                // rounding overshoot.
                montoConsumo = Math.Abs(montoConsumo - montoDescuento);
                periodoInicial++;
            }

            if (abrirVentana)
            {
                frmAmortizacion wfrmAmortizacion = new frmAmortizacion();
                wfrmAmortizacion.inicializar(movimientosPrestamo, cboConcepto.SelectedValue.ToString(), this);
            }

            return movimientosPrestamo;
        }

        /// <summary>
        /// Fires on data binding, on user changes, and when limpiar or poblarConsumo set the value.
        /// It first restores neutral defaults, then applies per-concept presets. Setting the
        /// discount type to MO fires calcularMontoDescuento, and checking chkNominaActual fires its
        /// own date recalculation.
        /// </summary>
        private void cboConcepto_SelectedValueChanged(object sender, EventArgs e)
        {
            idEntidad = 0;
            chkNominaActual.Checked = false;
            chkNominaActual.Enabled = true;
            btnAgregarProductos.Enabled = false;
            txtConsecutivo.Enabled = false;
            cboPeriodo.Enabled = true;
            txtAutoriza.Enabled = true;
            txtComentarios.Enabled = true;
            txtAutoriza.Text = "";
            txtComentarios.Text = "";
            txtMontoConsumo.Text = "0.00";
            txtConsecutivo.Text = "";
            lblUsuarioCorte.Visible = false;
            txtUsuarioCorte.Visible = false;
            txtMontoDescuento.ReadOnly = false;
            txtMontoConsumo.ReadOnly = false;
            cboTipoDescuento.Enabled = true;
            cboTipoDescuento.SelectedItem = TipoDescuentoPrestamo.MO;

            if (cboConcepto.SelectedValue != null)
            {
                // These four concepts use the add button. Only "013" unlocks the consecutive box
                // for a remisión number. The other three start with the current-payroll box
                // checked.
                if (cboConcepto.SelectedValue.ToString().Equals("008") || cboConcepto.SelectedValue.ToString().Equals("013") || cboConcepto.SelectedValue.ToString().Equals("014")
                    || cboConcepto.SelectedValue.ToString().Equals("026"))
                {
                    btnAgregarProductos.Enabled = true;
                    txtConsecutivo.Enabled = cboConcepto.SelectedValue.ToString().Equals("013") ? true : false;
                    if (cboConcepto.SelectedValue.ToString().Equals("008") || cboConcepto.SelectedValue.ToString().Equals("014") || cboConcepto.SelectedValue.ToString().Equals("026"))
                    {
                        chkNominaActual.Checked = true;
                    }

                    // "026" locks both amounts at 0.00 and fixes the period to UNA. This matches
                    // the zero amount and single row used by validaciones and
                    // calcularAmortizacion.
                    if (cboConcepto.SelectedValue.ToString().Equals("026"))
                    {
                        txtMontoConsumo.Text = "0.00";
                        txtMontoConsumo.ReadOnly = true;
                        txtMontoDescuento.Text = "0.00";
                        txtMontoDescuento.ReadOnly = true;
                        cboPeriodo.SelectedItem = PeriodoSemanas.UNA;
                        cboPeriodo.Enabled = false;
                    }
                }
                else if (cboConcepto.SelectedValue.ToString().Equals("007")) //Prestamo miercoles
                {
                    // When an existing "007" is being loaded, the new-entry defaults are skipped.
                    // The cut-off user box and the discount-type lock still apply, because
                    // poblarConsumo fills and disables them afterwards.
                    if (!buscandoConsumo)
                    {
                        cboPeriodo.Enabled = false;
                        cboPeriodo.SelectedItem = PeriodoSemanas.UNA;
                        chkNominaActual.Checked = true;
                        chkNominaActual.Enabled = false;
                        txtAutoriza.Text = UsuarioLoginCache.username;
                        txtComentarios.Text = "PRESTAMO MIERCOLES";
                        txtAutoriza.Enabled = false;
                        txtComentarios.Enabled = false;
                        // The preset "300" equals the maximum that validaciones allows for this
                        // concept.
                        txtMontoConsumo.Text = "300";
                        txtMontoDescuento.ReadOnly = true;
                        txtMontoConsumo.Select();
                    }
                    lblUsuarioCorte.Visible = true;
                    txtUsuarioCorte.Visible = true;
                    cboTipoDescuento.Enabled = false;
                }
                else if (cboConcepto.SelectedValue.ToString().Equals("010")) //Retardos
                {
                    cboPeriodo.SelectedItem = PeriodoSemanas.UNA;
                    chkNominaActual.Checked = true;
                    txtAutoriza.Text = UsuarioLoginCache.username;
                    // The comment includes the consumo date as it stands when the concept is
                    // chosen. It is not updated if the date changes later.
                    txtComentarios.Text = "RETARDO " + dtFechaConsumo.Value.ToShortDateString();
                    txtMontoConsumo.Text = "100";
                    txtMontoConsumo.Select();
                }
                else if (cboConcepto.SelectedValue.ToString().Equals("005") || cboConcepto.SelectedValue.ToString().Equals("012")) //Faltas
                {
                    chkNominaActual.Checked = true;
                    // The amount comes from the employee record: montoFaltaJustificada for "005"
                    // and montoFalta for "012". With no employee selected, it stays "0.00".
                    if (empleado != null)
                    {
                        txtMontoConsumo.Text = empleado.montoFaltaJustificada.ToString("N");
                        if (cboConcepto.SelectedValue.ToString().Equals("012"))
                        {
                            txtMontoConsumo.Text = empleado.montoFalta.ToString("N");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// When checked for a new consumo, the dates are first taken from the current payroll.
        /// calcularInicioFin then runs in every case and sets the final start and end dates.
        /// </summary>
        private void chkNominaActual_CheckedChanged(object sender, EventArgs e)
        {
            if (chkNominaActual.Checked)
            {
                if (consumo == null) //Aplica solo desde la adquisición
                {
                    ProcesoDiasPeriodoNomina periodoNomina = cargarPeriodoNomina();
                }
            }

            calcularInicioFin((TipoDescuentoPrestamo)cboTipoDescuento.SelectedItem);
        }

        /// <summary>
        /// Utils.periodoNominaCalcular for now supplies a reference date plus atras and adelante
        /// day offsets. The start and end of the current payroll are that date shifted by each
        /// offset.
        /// </summary>
        private ProcesoDiasPeriodoNomina cargarPeriodoNomina()
        {
            ProcesoDiasPeriodoNomina procesoDiasPeriodoNomina = Utils.periodoNominaCalcular(DateTime.Now);
            dtFechaInicio.Value = procesoDiasPeriodoNomina.fecha.AddDays(procesoDiasPeriodoNomina.atras);
            dtFechaFin.Value = procesoDiasPeriodoNomina.fecha.AddDays(procesoDiasPeriodoNomina.adelante);
            return procesoDiasPeriodoNomina;
        }

        /// <summary>
        /// The span is the number of weeks times 7 minus 1, so a period value of 2 gives start + 13
        /// days. Under MO the weeks are the amount divided by the discount, rounded up, when that
        /// is at least 1. For example, 1000/300 gives 4 weeks and 27 days. If the amount is smaller
        /// than the discount, the period-based span is kept.
        /// </summary>
        private void calcularInicioFin(TipoDescuentoPrestamo tipoDescuentoPrestamo)
        {
            int valFinDias = (int)cboPeriodo.SelectedItem * 7 - 1;

            if (tipoDescuentoPrestamo.Equals(TipoDescuentoPrestamo.MO))
            {
                double montoConsumo = double.Parse(txtMontoConsumo.Text.Trim());
                double montoDescuento = double.Parse(txtMontoDescuento.Text.Trim());
                int numeroperiodosDescuento = (int)(montoConsumo / montoDescuento);

                if (numeroperiodosDescuento > 0)
                {
                    double resto = montoConsumo % montoDescuento;
                    if (resto > 0) { numeroperiodosDescuento++; }
                    valFinDias = (numeroperiodosDescuento * 7) - 1;
                }
            }

            procesoDiasPeriodoNomina = Utils.periodoNominaCalcular(dtFechaConsumo.Value);

            // With current payroll checked, collection starts at the current payroll's start.
            // Otherwise it starts adelante + 1 days after the consumo date. The end date from
            // cargarPeriodoNomina is then replaced by start plus valFinDias.
            if (chkNominaActual.Checked)
            {
                procesoDiasPeriodoNomina = cargarPeriodoNomina();
                dtFechaInicio.Value = procesoDiasPeriodoNomina.fecha.AddDays(procesoDiasPeriodoNomina.atras);
            }
            else
            {
                dtFechaInicio.Value = dtFechaConsumo.Value.AddDays(procesoDiasPeriodoNomina.adelante + 1);
            }

            dtFechaFin.Value = dtFechaInicio.Value.AddDays(valFinDias);
        }

        /// <summary>
        /// Each concept opens its own picker. "008", "014" and "026" use the product picker, which
        /// receives the existing list so earlier picks carry over. The amount becomes the sum of
        /// importe with two decimals, except "026", which stays 0.00. "013" opens the remisión
        /// window for the employee's client.
        /// </summary>
        private void btnAgregarProductos_Click(object sender, EventArgs e)
        {
            if (cboConcepto.SelectedValue.ToString().Equals("008"))
            {
                frmMercanciaAdquisicion frmMercanciaAdquisicion = new frmMercanciaAdquisicion();
                productosConsumo = frmMercanciaAdquisicion.agregarProductos(productosConsumo, "008", this);
                if (productosConsumo != null)
                {
                    txtMontoConsumo.Text = productosConsumo.Sum(x => x.importe).ToString("N2");
                }
            }
            else if (cboConcepto.SelectedValue.ToString().Equals("013"))
            {
                frmRemision wfrmRemision = new frmRemision();
                wfrmRemision.vieneTransformado = true;
                wfrmRemision.catalogoTipoRemision = new CatalogoTipoRemision() { idTipo = 2 };

                if (empleado == null)
                {
                    Mensajes.alert("Favor de seleccionar un empleado.", this.Text);
                    return;
                }

                // An employee without a linked client gets one created on the spot. Otherwise the
                // linked client is fetched by id.
                if (empleado.empleadoCliente == null)
                {
                    cliente = generarClienteEmpleado();
                }
                else
                {
                    cliente = clienteModelo.clientePorId(empleado.empleadoCliente.idCliente);
                }

                if (cliente != null)
                {
                    int consecutivoRemision = 0;
                    // A blank or non-numeric consecutive becomes 0 because TryParse fails. That
                    // value is passed to the remisión window.
                    int.TryParse(txtConsecutivo.Text, out consecutivoRemision);
                    Remision regresoRemision = wfrmRemision.inicializarAdquisicion(cliente, consecutivoRemision, this);
                    if (regresoRemision != null)
                    {
                        mostrarDatosRemision(regresoRemision);
                    }
                }
                else
                {
                    Mensajes.alert("No se tiene cliente ligado al empleado", this.Text);
                }
            }
            else if (cboConcepto.SelectedValue.ToString().Equals("014") || cboConcepto.SelectedValue.ToString().Equals("026"))
            {
                frmMercanciaAdquisicion frmMercanciaAdquisicion = new frmMercanciaAdquisicion();
                productosConsumo = frmMercanciaAdquisicion.agregarProductos(productosConsumo, cboConcepto.SelectedValue.ToString(), this);
                if (productosConsumo != null)
                {
                    txtMontoConsumo.Text = productosConsumo.Sum(x => x.importe).ToString("N2");
                    if (cboConcepto.SelectedValue.ToString().Equals("026"))
                    {
                        txtMontoConsumo.Text = "0.00";
                    }     
                }
            }
        }

        /// <summary>
        /// Copies the remisión into the form. The amount is its total. The comment carries the
        /// number padded to five digits, for example "REMISIÓN NUMERO 00042". Setting idEntidad
        /// satisfies the "013" rule in validaciones.
        /// </summary>
        private void mostrarDatosRemision(Remision regresoRemision)
        {
            txtMontoConsumo.Text = regresoRemision.total.ToString("N2");
            txtComentarios.Text = "REMISIÓN NUMERO " + regresoRemision.consecutivo.ToString("00000");
            txtConsecutivo.Text = regresoRemision.consecutivo.ToString();
            idEntidad = regresoRemision.idRemision;
        }

        /// <summary>
        /// Builds a client from the employee's phone, mobile, name and persona, and saves it linked
        /// to the employee. On success it reloads the employee, so empleadoCliente is filled in,
        /// and reloads the stored client. Otherwise it returns the unsaved object with idCliente
        /// still 0.
        /// </summary>
        private Cliente generarClienteEmpleado()
        {
            Cliente nuevoCliente = new Cliente();
            nuevoCliente.usuarioCreacion = UsuarioLoginCache.username;
            nuevoCliente.fechaCreacion = DateTime.Now;
            nuevoCliente.telefono = empleado.telefono;
            nuevoCliente.celular = empleado.celular;
            nuevoCliente.recibe = empleado.persona.nombre;
            nuevoCliente.alerta = "";
            nuevoCliente.segmentoCliente = new SegmentoCliente { idSegmentoCliente = 2 };
            nuevoCliente.correo = "";
            nuevoCliente.estatus = EstatusEntidad.AC;
            nuevoCliente.aplicaCredito = true;
            nuevoCliente.creditoMaximo = 0.0;
            nuevoCliente.fechaModificacion = DateTime.Now;
            nuevoCliente.usuarioModificacion = UsuarioLoginCache.username;
            nuevoCliente.persona = empleado.persona;
            // idCliente is still 0 here, so the movement keeps the "Registro de" description and
            // gets no tipoMovimiento.
            nuevoCliente.movimientoSucursal = movimientoSucursalInicializar(nuevoCliente.idCliente, nuevoCliente.CODIGO_MODELO, "Empleado Cliente");
            long regreso = clienteModelo.guardarEmpleadoCliente(nuevoCliente, empleado.idEmpleado);
            if (regreso > 0)
            {
                nuevoCliente.idCliente = regreso;
                empleado = empleadoModelo.empleadoPorId(empleado.idEmpleado);
                nuevoCliente = clienteModelo.clientePorId(regreso);
            }

            return nuevoCliente;
        }

        /// <summary>
        /// Builds a branch movement for the current user and branch. A positive idEntidad marks it
        /// as a change (CM) with a "Modificación de" description; otherwise it is described as a
        /// new record.
        /// </summary>
        private MovimientoSucursal movimientoSucursalInicializar(long idEntidad, string codigoModelo, string descripcion)
        {
            MovimientoSucursal nuevoMovimientoSucursal = new MovimientoSucursal();
            nuevoMovimientoSucursal.modoMovimiento = ModoMovimiento.AC;
            nuevoMovimientoSucursal.fechaModificacion = DateTime.Now;
            nuevoMovimientoSucursal.usuarioModificacion = UsuarioLoginCache.username;
            nuevoMovimientoSucursal.usuarioCreacion = UsuarioLoginCache.username;
            nuevoMovimientoSucursal.fechaCreacion = DateTime.Now;
            nuevoMovimientoSucursal.descripcion = "Registro de " + descripcion;
            nuevoMovimientoSucursal.codigoModelo = int.Parse(codigoModelo);
            nuevoMovimientoSucursal.idEntidad = idEntidad;
            nuevoMovimientoSucursal.idSucursalOrigen = UsuarioLoginCache.sucursalActual.idSucursal;
            if (idEntidad > 0)
            {
                nuevoMovimientoSucursal.tipoMovimiento = TipoMovimiento.CM;
                nuevoMovimientoSucursal.descripcion = "Modificación de " + descripcion;
            }
            return nuevoMovimientoSucursal;
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            imprimirAdquisicion(true);
        }

        private void imprimirAdquisicion(bool vieneDeBoton)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Uses the printer configured under "impresoraNomina" and prints two tickets of the
            // same consumo, one labelled ORIGINAL and one COPIA.
            ConfiguracionImpresoras impresoraConfigurada = UsuarioLoginCache.impresoras.Where(i => i.elementoImpresion.Equals("impresoraNomina")).FirstOrDefault();

            if (impresoraConfigurada != null)
            {
                Informes.ImpresionTicket.impresionConsumo(impresoraConfigurada, consumo, "ORIGINAL");
                Informes.ImpresionTicket.impresionConsumo(impresoraConfigurada, consumo, "COPIA");
            }
            else
            {
                Mensajes.alert("No se ha configurado una impresora para las Adquisiciones de Empleados. Favor de validar.", "Adquisición de Personal");
            }

            Cursor.Current = Cursors.Default;
        }

        private void txtConsecutivo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The same filter is reused for the folio box below.
            Utils.soloNumeros(sender, e);
        }

        /// <summary>
        /// Clears anything that is not a number, so buscarRemision's int.Parse only sees digits or
        /// an empty box.
        /// </summary>
        private void txtConsecutivo_Leave(object sender, EventArgs e)
        {
            if (!double.TryParse(txtConsecutivo.Text.Trim(), out validacionNumerica))
            {
                txtConsecutivo.Text = "";
            }
        }

        /// <summary>
        /// Enter starts the remisión lookup, but only when the box holds a number.
        /// </summary>
        private void txtConsecutivo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData.Equals(Keys.Enter))
            {
                if (double.TryParse(txtConsecutivo.Text.Trim(), out validacionNumerica))
                {
                    buscarRemision();
                }
            }
        }

        /// <summary>
        /// Callers pass either an id or a consecutive number and 0 for the other. numeroViaje is
        /// always 1.
        /// </summary>
        private Remision busquedaRemision(long idRemision, int consecutivo)
        {
            remisionDTO.idRemision = idRemision;
            remisionDTO.consecutivo = consecutivo;
            remisionDTO.numeroViaje = 1;
            return remisionModelo.buscar(remisionDTO);
        }

        /// <summary>
        /// Clears the amount, comments and idEntidad first, so a rejected lookup leaves no earlier
        /// remisión linked. The remisión is rejected if it is cancelled, belongs to another client,
        /// or is already used by a non-cancelled consumo in the grid. A conflicting row is
        /// highlighted orange.
        /// </summary>
        private void buscarRemision()
        {
            txtMontoConsumo.Text = "0.00";
            txtComentarios.Text = "";
            idEntidad = 0;
            Remision remisionPorId = busquedaRemision(0, int.Parse(txtConsecutivo.Text.Trim()));
            if (remisionPorId != null)
            {
                if (remisionPorId.estatus.Equals(EstatusVentas.EL))
                {
                    Mensajes.alert("La remisión se encuentra cancelada, no se puede continar con el proceso.", this.Text);
                    return;
                }

                if (empleado.empleadoCliente == null || !remisionPorId.cliente.idCliente.Equals(empleado.empleadoCliente.idCliente))
                {
                    Mensajes.alert("El cliente de la remisión no corresponde al empleado.", this.Text);
                    return;
                }

                foreach (DataGridViewRow row in dgvRegistros.Rows)
                {
                    if (!Utils.ParseEnum<EstatusPrestamo>(row.Cells["colEstatus"].Value.ToString()).Equals(EstatusPrestamo.EL)
                        && long.Parse(row.Cells["colIdEntidad"].Value.ToString()).Equals(remisionPorId.idRemision))
                    {
                        Mensajes.alert("La remisión especificada ya existe en los consumos.", this.Text);
                        row.DefaultCellStyle.BackColor = System.Drawing.Color.Orange;
                        return;
                    }
                }
                mostrarDatosRemision(remisionPorId);
            }
            else
            {
                Mensajes.alert("La remisión especificada no se encontró.", this.Text);
            }
        }

        private void txtUsuarioCorte_Leave(object sender, EventArgs e)
        {
            // Upper-cases the cut-off user. For "007" with a positive discount, the form is
            // complete, so focus moves to the save button.
            txtUsuarioCorte.Text = txtUsuarioCorte.Text.Trim().ToUpper();
            if (cboConcepto.SelectedValue != null && cboConcepto.SelectedValue.ToString().Equals("007") && double.TryParse(txtMontoDescuento.Text.Trim(), out validacionNumerica)
                    && validacionNumerica > 0)
            {
                btnGuardar.Focus();
            }
        }

        private void txtFolio_KeyPress(object sender, KeyPressEventArgs e)
        {
            Utils.soloNumeros(sender, e);
        }

        private void txtFolio_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData.Equals(Keys.Enter))
            {
                // Any exception from the search, including parsing of grid cells, is caught and
                // shown as a generic alert.
                if (int.TryParse(txtFolio.Text.Trim(), out validacionesEnteras))
                {
                    try
                    {
                        buscarConsumoConsecutivo(validacionesEnteras);
                    }
                    catch
                    {
                        Mensajes.alert("Ocurrió un error en la búsqueda del consumo.", this.Text);
                    }
                }
            }
        }

        /// <summary>
        /// Loads a consumo by its consecutive number, shows it, reloads the stored employee's grid,
        /// and selects the rows whose Folio column equals the number. When nothing is found, the
        /// whole form is cleared, and the typed folio is put back so it can be corrected.
        /// </summary>
        private void buscarConsumoConsecutivo(int consecutivoConsumo)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (consecutivoConsumo <= 0)
            {
                Mensajes.alert("Favor de especificar un consecutivo válido", this.Text);
                return;
            }

            productosConsumo = null;
            empleado = null;
            consumo = consumoModelo.consumoPorConsecutivo(consecutivoConsumo);
            if (consumo != null)
            {
                poblarConsumo();
                // poblarConsumo has set empleado from the consumo, so the grid shows that
                // employee's records even if the branch check failed.
                buscarConsumos(empleado.idEmpleado, empleado.sucursal.idSucursal);

                foreach (DataGridViewRow row in dgvRegistros.Rows)
                {
                    if (row.Cells["colConsecutivo"].Value.ToString().Equals(consecutivoConsumo.ToString()))
                    {
                        row.Selected = true;
                    }
                }

            }
            else
            {
                // limpiar empties txtFolio, so the searched number is restored on the next line.
                limpiar(true);
                txtFolio.Text = consecutivoConsumo.ToString();
                Mensajes.mostrarOcultarMensaje(true, lblEstatus, "No se pudo cargar el registro.", System.Drawing.Color.DarkRed);
            }
            txtFolio.Focus();
            txtFolio.SelectAll();
            Cursor.Current = Cursors.Default;
        }

        private void btnProcesarEmpleado_Click(object sender, EventArgs e)
        {
            if (empleado == null)
            {
                Mensajes.alert("Favor de seleccionar un empleado.", this.Text);
                return;
            }

            // Asks for confirmation before processing and does nothing if the answer is No.
            if (MessageBox.Show("¿Confirma que desea procesar los movimientos del empleado seleccionado para la Nómina Actual?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No) { return; }
            Cursor.Current = Cursors.WaitCursor;
            procesarEmpleado();
            Cursor.Current = Cursors.Default;
        }

        private void procesarEmpleado()
        {
            // Finds the payroll covering today for the current branch. Only status EA allows
            // processing this single employee; any other status, or a missing payroll, shows an
            // alert.
            Nomina nominaActual = nominaModelo.nominaPorFecha(DateTime.Now, UsuarioLoginCache.sucursalActual.idSucursal);
            if (nominaActual != null)
            {
                if (nominaActual.estatus.Equals(EstatusNomina.EA))
                {
                    long regreso = nominaModelo.procesarNomina(nominaActual, empleado.idEmpleado);
                }
                else
                {
                    Mensajes.alert($"El estatus {nominaActual.estatus} de la Nómina Actual no permite el procesamiento individual.", this.Text);
                }
            }
            else
            {
                Mensajes.alert("No se encontró Nómina activa para la fecha actual.", this.Text);
            }
        }
    }
}
