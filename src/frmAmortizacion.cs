/*
 * Shows a loan's or a consumption's payment schedule in a grid and lets the user omit a processed
 * payment or change the amount charged for one. inicializar fills the grid from the caller's list
 * and opens the form modally, and the original list is kept so Refrescar can reload it. Omitir
 * builds adjusted copies in movimientosPrestamoAjustar or movimientosConsumoAjustar, pushing later
 * payments a week forward, and Guardar sends the flagged ones through the model. Editing the M.
 * Cobrar cell recalculates the remaining pending payments in the grid, and Modificar periodos
 * reads every flagged grid row back into entities and saves them. The fields esPrestamo and
 * idEntidad, set during load, omit or edit, decide which model and which parent id each save uses.
 */
using Common.Entities;
using Common.ValueObjects;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Domain.Models;
using Common.Objetos;
using Common.Utils;
using Common.Cache;

namespace Presentation.Formularios
{
    public partial class frmAmortizacion : Form
    {
        #region variables

        /// <summary>
        /// Recomputed on every read, so each row loaded in cargarMovimientosConsumo calls
        /// calcularNominaActual again; the result is a short date string that is compared against
        /// each row's start date.
        /// </summary>
        string fechaInicioNomina
        {
            get { return calcularNominaActual(); }
        }

        /// <summary>
        /// Chooses between the loan and consumption paths in every handler; only the loan overload
        /// of inicializar sets it, so the consumption overload leaves it false.
        /// </summary>
        bool esPrestamo = false;
        /// <summary>
        /// The lists passed to inicializar, kept unchanged so Refrescar and each new omit start
        /// from the data as first shown.
        /// </summary>
        List<MovimientoConsumo> movimientosConsumo = null;
        List<MovimientoPrestamo> movimientosPrestamo = null;

        PrestamoModelo prestamoModelo = new PrestamoModelo();
        ConsumoModelo consumoModelo = new ConsumoModelo();

        /// <summary>
        /// Results of the last omit: clones of the original movements with shifted dates, plus one
        /// new OMITIDO row. Cleared at the start of every omit and read by Guardar.
        /// </summary>
        List<MovimientoConsumo> movimientosConsumoAjustar = new List<MovimientoConsumo>();
        List<MovimientoPrestamo> movimientosPrestamoAjustar = new List<MovimientoPrestamo>();
        /// <summary>
        /// Used only by the consumption path, where actualizarRegistros copies it into each saved
        /// movement.
        /// </summary>
        string codigoConcepto = "";
        /// <summary>
        /// Parent loan or consumption id used when saving; set from the last movement walked in an
        /// omit, or from the edited row in CellEndEdit.
        /// </summary>
        long idEntidad = 0;

        #endregion

        #region constructor
        public frmAmortizacion()
        {
            InitializeComponent();
        }
        #endregion

        #region metodos iniciales

        /// <summary>
        /// Loan entry point: stores the list, loads it into the grid and blocks in ShowDialog until
        /// the form closes.
        /// </summary>
        public void inicializar(List<MovimientoPrestamo> movimientosPrestamo, IWin32Window owner)
        {
            this.movimientosPrestamo = movimientosPrestamo;
            esPrestamo = true;
            cargarMovimientosPrestamo(movimientosPrestamo);
            ShowDialog(owner);
        }

        void cargarMovimientosPrestamo(List<MovimientoPrestamo> movimientosPrestamo)
        {
            foreach (MovimientoPrestamo mov in movimientosPrestamo)
            {
                // Values go by position into the 18 designer columns; the 17th repeats montoCobrar
                // into the hidden colMontoOriginal so later edits can be compared with it, and the
                // 18th copies modificar into the hidden colModificada.
                dgvMovimientos.Rows.Add(
                    mov.idMovimientoPrestamo,
                    mov.idPrestamo,
                    mov.descripcion,
                    mov.fechaInicial,
                    mov.fechaFinal,
                    mov.montoInicial,
                    mov.montoCobrar,
                    mov.montoFinal,
                    mov.periodoInicial,
                    mov.periodoFinal,
                    mov.usuarioCreacion,
                    mov.fechaCreacion,
                    mov.fechaModificacion,
                    mov.usuarioModificacion,
                    mov.estatus,
                    mov.modificar,
                    mov.montoCobrar,
                    mov.modificar);
                // Each new row starts with its amount locked; only PROCESADO rows are unlocked for
                // editing below.
                dgvMovimientos.Rows[dgvMovimientos.Rows.Count - 1].Cells["colMontoCobrar"].ReadOnly = true;
                if (mov.estatus == EstatusMovimientoPrestamoAhorro.PROCESADO)
                {
                    dgvMovimientos.Rows[dgvMovimientos.Rows.Count - 1].Cells["colMontoCobrar"].ReadOnly = false;
                }
            }
        }

        /// <summary>
        /// Consumption entry point; codigoConcepto is kept for saving edited rows, and esPrestamo
        /// stays false.
        /// </summary>
        public void inicializar(List<MovimientoConsumo> movimientosConsumo, string codigoConcepto, IWin32Window owner)
        {
            this.codigoConcepto = codigoConcepto;
            this.movimientosConsumo = movimientosConsumo;
            cargarMovimientosConsumo(this.movimientosConsumo);
            ShowDialog(owner);
        }

        void cargarMovimientosConsumo(List<MovimientoConsumo> movimientosConsumo)
        {
            foreach (MovimientoConsumo item in movimientosConsumo)
            {
                // Rows are appended, not replaced, so callers clear the grid first when they
                // reload; CellEndEdit uses this to append recalculated rows after the rows that
                // remain.
                int RowAdd = dgvMovimientos.Rows.Add(
                    item.idMovimientoConsumo,
                    item.idConsumo,
                    item.descripcion,
                    item.fechaInicial,
                    item.fechaFinal,
                    item.montoInicial,
                    item.montoCobrar,
                    item.montoFinal,
                    item.periodoInicial,
                    item.periodoFinal,
                    item.usuarioCreacion,
                    item.fechaCreacion,
                    item.fechaModificacion,
                    item.usuarioModificacion,
                    item.estatus,
                    item.modificar,
                    item.montoCobrar,
                    item.modificar);


                dgvMovimientos.Rows[dgvMovimientos.Rows.Count - 1].Cells["colMontoCobrar"].ReadOnly = true;
                if (item.estatus == EstatusMovimientoPrestamoAhorro.PROCESADO)
                {
                    dgvMovimientos.Rows[RowAdd].Cells["colMontoCobrar"].ReadOnly = false;
                }
                // Rows whose start date matches the current payroll start, compared as short date
                // strings, get both date cells shaded green.
                if (item.fechaInicial.ToShortDateString().Equals(fechaInicioNomina))
                {
                    dgvMovimientos.Rows[dgvMovimientos.Rows.Count - 1].Cells["colFechaInicial"].Style.BackColor = Color.MediumSeaGreen;
                    dgvMovimientos.Rows[dgvMovimientos.Rows.Count - 1].Cells["colFechaFinal"].Style.BackColor = Color.MediumSeaGreen;
                }
            }
        }
        #endregion


        #region acciones

        private void frmAmortizacion_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is enabled on the form, so Escape closes it even while the grid has
            // focus.
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }

        private void btnOmitir_Click(object sender, EventArgs e)
        {
            if (dgvMovimientos.CurrentRow == null)
            {
                return;
            }

            // Only PROCESADO rows can be omitted; the status is parsed back from the cell text.
            EstatusMovimientoPrestamoAhorro estatus = Utils.ParseEnum<EstatusMovimientoPrestamoAhorro>(dgvMovimientos.CurrentRow.Cells["colEstatus"].Value.ToString());
            if (estatus != EstatusMovimientoPrestamoAhorro.PROCESADO)
            {
                Mensajes.alert("El estatus del movimiento a Omitir debe de ser 'PROCESADO'.", Text);
                return;
            }

            if (MessageBox.Show("¿Confirma que desea OMITIR el Movimiento seleccionado en la actual Nómina?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
            {
                return;
            }
            // The hidden id column holds either idMovimientoPrestamo or idMovimientoConsumo,
            // depending on how the grid was loaded.
            long idMovimiento = long.Parse(dgvMovimientos.CurrentRow.Cells["colIdMovimientoPrestamo"].Value.ToString());

            omitirMovimiento(idMovimiento);

        }

        /// <summary>
        /// Rebuilds the adjusted list from the original movements, not from earlier adjustments, so
        /// each omit replaces the effect of the previous one. Walking in order, the matched
        /// movement produces an extra OMITIDO copy with id 0, zero charge and unchanged balance;
        /// from that movement on, every clone becomes PENDIENTE and moves one week past the
        /// previous one. Example: if the omitted row starts on day D, it and the rows after it
        /// start on D+7, D+14 and so on, with end dates shifted the same way.
        /// </summary>
        void omitirMovimiento(long idMovimiento)
        {
            movimientosPrestamoAjustar.Clear();
            movimientosConsumoAjustar.Clear();

            bool agregar = false;
            DateTime nuevaFe_I = DateTime.MinValue;
            DateTime nuevaFe_F = DateTime.MinValue;
            int modificar = 0;

            if (esPrestamo)
            {
                foreach (MovimientoPrestamo mov in movimientosPrestamo)
                {
                    modificar = 0;
                    MovimientoPrestamo movimientoPrestamoAgregar = mov.Clone() as MovimientoPrestamo;
                    // Overwritten on every pass, so it ends as the id of the last movement in the
                    // list.
                    idEntidad = movimientoPrestamoAgregar.idPrestamo;

                    if (agregar == false)
                    {
                        agregar = false;
                    }

                    // The condition reduces to status PENDIENTE, PROCESADO or OMITIDO; those
                    // movements get modificar = 1, which is the flag Guardar filters on.
                    if (!(movimientoPrestamoAgregar.estatus != EstatusMovimientoPrestamoAhorro.PENDIENTE && movimientoPrestamoAgregar.estatus != EstatusMovimientoPrestamoAhorro.PROCESADO)
                        || movimientoPrestamoAgregar.estatus == EstatusMovimientoPrestamoAhorro.OMITIDO)
                    {
                        modificar = 1;

                    }

                    if (movimientoPrestamoAgregar.idMovimientoPrestamo == idMovimiento)
                    {
                        // Cloned again from the original so the OMITIDO record and the shifted
                        // copy of the same movement are separate objects; id 0 marks the OMITIDO
                        // one as a new record.
                        MovimientoPrestamo movPrestamo = mov.Clone() as MovimientoPrestamo;
                        movPrestamo.idMovimientoPrestamo = 0;
                        movPrestamo.estatus = EstatusMovimientoPrestamoAhorro.OMITIDO;
                        movPrestamo.descripcion = movPrestamo.descripcion + " - OMITIDO";
                        movPrestamo.montoCobrar = 0;
                        movPrestamo.montoFinal = movPrestamo.montoInicial;
                        movPrestamo.modificar = modificar;
                        movimientosPrestamoAjustar.Add(movPrestamo);

                        // Seeds the date chain with the omitted movement's own dates; the block
                        // below adds the first week to them in this same pass.
                        nuevaFe_I = movPrestamo.fechaInicial;
                        nuevaFe_F = movPrestamo.fechaFinal;
                        agregar = true;
                    }

                    // Runs for the matched movement and every one after it, so all of them are
                    // shifted and Refrescar and Guardar are enabled.
                    if (agregar == true)
                    {
                        nuevaFe_I = nuevaFe_I.AddDays(7);
                        nuevaFe_F = nuevaFe_F.AddDays(7);

                        movimientoPrestamoAgregar.estatus = EstatusMovimientoPrestamoAhorro.PENDIENTE;
                        movimientoPrestamoAgregar.fechaInicial = nuevaFe_I;
                        movimientoPrestamoAgregar.fechaFinal = nuevaFe_F;
                        movimientoPrestamoAgregar.modificar = modificar;
                        activaDesactivaBotones(true);

                    }
                    movimientosPrestamoAjustar.Add(movimientoPrestamoAgregar);
                }

                // The grid is cleared first because the load method only appends rows.
                dgvMovimientos.Rows.Clear();
                cargarMovimientosPrestamo(movimientosPrestamoAjustar);
            }
            else
            {
                // Same steps as the loan branch, applied to consumption movements and their ids.
                foreach (MovimientoConsumo mov in movimientosConsumo)
                {
                    modificar = 0;
                    MovimientoConsumo movimientoConsumoAgregar = mov.Clone() as MovimientoConsumo;
                    idEntidad = movimientoConsumoAgregar.idConsumo;

                    if (agregar == false)
                    {
                        agregar = false;
                    }

                    if (!(movimientoConsumoAgregar.estatus != EstatusMovimientoPrestamoAhorro.PENDIENTE && movimientoConsumoAgregar.estatus != EstatusMovimientoPrestamoAhorro.PROCESADO)
                        || movimientoConsumoAgregar.estatus == EstatusMovimientoPrestamoAhorro.OMITIDO)
                    {
                        modificar = 1;

                    }

                    if (movimientoConsumoAgregar.idMovimientoConsumo == idMovimiento)
                    {
                        MovimientoConsumo movConsumo = mov.Clone() as MovimientoConsumo;
                        movConsumo.idMovimientoConsumo = 0;
                        movConsumo.estatus = EstatusMovimientoPrestamoAhorro.OMITIDO;
                        movConsumo.descripcion = movConsumo.descripcion + " - OMITIDO";
                        movConsumo.montoCobrar = 0;
                        movConsumo.montoFinal = movConsumo.montoInicial;
                        movConsumo.modificar = modificar;
                        movimientosConsumoAjustar.Add(movConsumo);

                        nuevaFe_I = movConsumo.fechaInicial;
                        nuevaFe_F = movConsumo.fechaFinal;
                        agregar = true;
                    }

                    if (agregar == true)
                    {
                        nuevaFe_I = nuevaFe_I.AddDays(7);
                        nuevaFe_F = nuevaFe_F.AddDays(7);

                        movimientoConsumoAgregar.estatus = EstatusMovimientoPrestamoAhorro.PENDIENTE;
                        movimientoConsumoAgregar.fechaInicial = nuevaFe_I;
                        movimientoConsumoAgregar.fechaFinal = nuevaFe_F;
                        movimientoConsumoAgregar.modificar = modificar;
                        activaDesactivaBotones(true);

                    }
                    movimientosConsumoAjustar.Add(movimientoConsumoAgregar);
                }

                dgvMovimientos.Rows.Clear();
                cargarMovimientosConsumo(movimientosConsumoAjustar);


            }

        }

        /// <summary>
        /// Drops the adjusted list from the screen by reloading the original movements, and
        /// disables Refrescar and Guardar again.
        /// </summary>
        private void btnRefrescar_Click(object sender, EventArgs e)
        {
            if (esPrestamo)
            {
                dgvMovimientos.Rows.Clear();
                cargarMovimientosPrestamo(movimientosPrestamo);
            }
            else
            {
                dgvMovimientos.Rows.Clear();
                cargarMovimientosConsumo(movimientosConsumo);
            }
            activaDesactivaBotones(false);
        }

        /// <summary>
        /// Sends only movements flagged modificar == 1 from the last omit, with omitirMovimientos
        /// set, under the parent id kept in idEntidad. The form closes only when the model reports
        /// success; otherwise it stays open with the buttons enabled.
        /// </summary>
        private void btnGuardar_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("¿Confirma que desea guardar los cambios realizados?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
            {
                return;
            }

            bool guardado = false;
            activaDesactivaBotones(true);
            if (esPrestamo)
            {
                Prestamo prestamo = new Prestamo { idPrestamo = idEntidad, movimientos = movimientosPrestamoAjustar.Where(x => x.modificar == 1).ToList(), omitirMovimientos = true };

                guardado = prestamoModelo.guardarMovimientos(prestamo);
            }
            else
            {
                Consumo consumo = new Consumo { idConsumo = idEntidad, movimientos = movimientosConsumoAjustar.Where(x => x.modificar == 1).ToList(), omitirMovimientos = true };
                guardado = consumoModelo.guardarMovimientos(consumo);
            }

            if (guardado)
            {
                btnGuardar.Enabled = false;
                btnOmitir.Enabled = false;
                Close();
            }

        }

        /// <summary>
        /// Refrescar and Guardar are toggled together; Omitir and Modificar periodos are handled
        /// elsewhere.
        /// </summary>
        void activaDesactivaBotones(bool activar)
        {
            btnRefrescar.Enabled = activar;
            btnGuardar.Enabled = activar;
        }

        /// <summary>
        /// Reapplies the rule from the load methods: only PROCESADO rows keep M. Cobrar editable.
        /// </summary>
        private void dgvMovimientos_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewRow row in dgvMovimientos.Rows)
            {
                if (Utils.ParseEnum<EstatusMovimientoPrestamoAhorro>(row.Cells["colEstatus"].Value.ToString()) == EstatusMovimientoPrestamoAhorro.PROCESADO)
                {
                    row.Cells["colMontoCobrar"].ReadOnly = false;
                }
                else
                {
                    row.Cells["colMontoCobrar"].ReadOnly = true;
                }
            }
        }

        /// <summary>
        /// Handles the end of an edit on the M. Cobrar column. The new charge sets the row's final
        /// balance as M. Inicial minus the charge and flags the row when the charge differs from
        /// the value first loaded. It then replaces the pending rows after it with a schedule
        /// recalculated from that balance. Modificar periodos is hidden at the start and shown
        /// again only when the row was flagged and the recalculation produced rows.
        /// </summary>
        private void dgvMovimientos_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            var val = dgvMovimientos.CurrentCell.Value;
            if (val == null)
            {
                return;
            }

            double montoCobrar = 0;
            double montoConsumo = 0;
            double montoOriginal = 0;
            double montoConsumoNuevo = 0;
            long idConsumo = 0;
            bool modificada = false;

            btnModificarPeriodos.Enabled = false;
            btnModificarPeriodos.Visible = false;

            // A failed parse leaves montoCobrar at 0, so this branch runs whenever the text is not
            // a number, and it restores the value saved in Tag by CellBeginEdit.
            if (!double.TryParse(val.ToString().Trim(), out montoCobrar) && montoCobrar == 0)
            {
                dgvMovimientos.CurrentCell.Value = dgvMovimientos.CurrentCell.Tag;
                return;
            }

            // Index 6 is colMontoCobrar in the designer's column order.
            if (e.ColumnIndex == 6)
            {
                idConsumo = long.Parse(dgvMovimientos.CurrentRow.Cells["colIdPrestamo"].Value.ToString());
                idEntidad = idConsumo;
                montoConsumo = double.Parse(dgvMovimientos.CurrentRow.Cells["colMontoInicial"].Value.ToString());
                montoOriginal = double.Parse(dgvMovimientos.CurrentRow.Cells["colMontoOriginal"].Value.ToString());

                // The cell now holds currency text rather than a number, which is why
                // actualizarRegistros strips the dollar sign and commas before parsing.
                dgvMovimientos.CurrentCell.Value = montoCobrar.ToString("C2");
                // Example: M. Inicial 1000 with a new charge of 300 leaves 700 as M. Final and as
                // the balance to reschedule.
                montoConsumoNuevo = montoConsumo - montoCobrar;
                dgvMovimientos.CurrentRow.Cells["colMontoFinal"].Value = montoConsumoNuevo;

                // The flag is a string, "1" for a changed charge and "0" otherwise; rows from
                // calcularAmortizacion carry -1 instead, and both non-zero forms count as
                // modified.
                dgvMovimientos.CurrentRow.Cells["colModificada"].Value = "0";
                if (montoOriginal != montoCobrar)
                {
                    dgvMovimientos.CurrentRow.Cells["colModificada"].Value = "1";
                    modificada = true;
                }

                // The recalculated rows are built as consumption movements and appended with
                // cargarMovimientosConsumo in either mode; the schedule starts the day after the
                // edited row's end date.
                List<MovimientoConsumo> movimientosConsumo = calcularAmortizacion(
                    TipoDescuentoPrestamo.CANTIDADMAXIMA,
                    montoConsumoNuevo,
                    montoOriginal,
                    Convert.ToDateTime(dgvMovimientos.CurrentRow.Cells["colFechaFinal"].Value.ToString()),
                    e.RowIndex,
                    idConsumo,
                    montoCobrar);

                if (movimientosConsumo != null && movimientosConsumo.Count() > 0)
                {
                    cargarMovimientosConsumo(movimientosConsumo);
                    if (modificada)
                    {
                        btnModificarPeriodos.Enabled = true;
                        btnModificarPeriodos.Visible = true;
                    }
                }

            }
        }

        /// <summary>
        /// DataGridViewRow.Clone copies cells without their values, so each value is copied by
        /// index.
        /// </summary>
        private DataGridViewRow clonarFila(DataGridViewRow row)
        {
            DataGridViewRow newRow = (DataGridViewRow)row.Clone();
            for (int index = 0; index < row.Cells.Count; index++)
            {
                newRow.Cells[index].Value = row.Cells[index].Value;
            }
            return newRow;
        }

        /// <summary>
        /// Saves the value from before the edit in the cell's Tag so CellEndEdit can put it back
        /// when the new text does not parse.
        /// </summary>
        private void dgvMovimientos_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            //Lo que el usuario edita
            dgvMovimientos.CurrentCell.Tag = dgvMovimientos.CurrentCell.Value;
        }

        /// <summary>
        /// The editing TextBox is reused across cells, so the digit filter is detached first and
        /// reattached only for the M. Cobrar column; without the removal the handler would stack up
        /// or stay on other columns.
        /// </summary>
        private void dgvMovimientos_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            e.Control.KeyPress -= Utils.soloNumerosDecimal;
            if (dgvMovimientos.CurrentCell.ColumnIndex == 6) //Desired Column
            {
                TextBox tb = e.Control as TextBox;
                if (tb != null)
                {
                    tb.KeyPress += Utils.soloNumerosDecimal;
                }
            }
        }

        /// <summary>
        /// Counts rows flagged "1" (edited) or "-1" (recalculated) to show the number in the
        /// confirmation before they are saved.
        /// </summary>
        private void btnModificar_Click(object sender, EventArgs e)
        {
            int MovimientosModificar = 0;
            foreach (DataGridViewRow row in dgvMovimientos.Rows)
            {
                if (row.Cells["colModificada"].Value.ToString().Equals("1")
                    || row.Cells["colModificada"].Value.ToString().Equals("-1"))
                {
                    MovimientosModificar++;
                }
            }
            if (MessageBox.Show($"Se actualizará(n) {MovimientosModificar} registro(s) ¿Confirma que desea continuar?.", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
            {
                return;
            }

            actualizarRegistros();
        }

        /// <summary>
        /// Reads every flagged grid row back into a movement entity and saves them in one call for
        /// the current parent. The local idEntidad hides the field and ends as the id of the last
        /// grid row. Amount cells may hold numbers or currency text, so the dollar sign and commas
        /// are removed before double.Parse, and a cell that still cannot be parsed throws. The form
        /// closes only on a successful save, and nothing is sent when no row is flagged.
        /// </summary>
        void actualizarRegistros()
        {
            long idEntidad = 0;
            bool guardado = false;
            List<MovimientoConsumo> movimientosConsumo = new List<MovimientoConsumo>();
            List<MovimientoPrestamo> movimientosPrestamo = new List<Common.Entities.MovimientoPrestamo>();

            if (!esPrestamo)
            {
                foreach (DataGridViewRow row in dgvMovimientos.Rows)
                {
                    idEntidad = long.Parse(row.Cells["colIdPrestamo"].Value.ToString());

                    if (row.Cells["colModificada"].Value.ToString().Equals("1")
                    || row.Cells["colModificada"].Value.ToString().Equals("-1"))
                    {
                        // Modification user and time are stamped here; creation fields are carried
                        // over from the hidden columns.
                        movimientosConsumo.Add(new MovimientoConsumo
                        {
                            idMovimientoConsumo = long.Parse(row.Cells["colIdMovimientoPrestamo"].Value.ToString()),
                            idConsumo = long.Parse(row.Cells["colIdPrestamo"].Value.ToString()),
                            codigoConcepto = codigoConcepto,
                            montoInicial = double.Parse(row.Cells["colMontoInicial"].Value.ToString().Replace("$", "").Replace(",", "").Trim()),
                            montoCobrar = double.Parse(row.Cells["colMontoCobrar"].Value.ToString().Replace("$", "").Replace(",", "").Trim()),
                            montoFinal = double.Parse(row.Cells["colMontoFinal"].Value.ToString().Replace("$", "").Replace(",", "").Trim()),
                            periodoInicial = Utils.ParseEnum<PeriodoSemanas>(row.Cells["colPeriodoInicial"].Value.ToString()),
                            periodoFinal = Utils.ParseEnum<PeriodoSemanas>(row.Cells["colPeriodoFinal"].Value.ToString()),
                            fechaInicial = Convert.ToDateTime(row.Cells["colFechaInicial"].Value.ToString()),
                            fechaFinal = Convert.ToDateTime(row.Cells["colFechaFinal"].Value.ToString()),
                            descripcion = row.Cells["colDescripcion"].Value.ToString(),
                            estatus = Utils.ParseEnum<EstatusMovimientoPrestamoAhorro>(row.Cells["colEstatus"].Value.ToString()),
                            usuarioCreacion = row.Cells["colUsuarioCreacion"].Value.ToString(),
                            fechaCreacion = Convert.ToDateTime(row.Cells["colFechaCreacion"].Value.ToString()),
                            fechaModificacion = DateTime.Now,
                            usuarioModificacion = UsuarioLoginCache.username,
                        });
                    }
                }

                if (movimientosConsumo != null && movimientosConsumo.Count() > 0)
                {
                    Consumo consumo = new Consumo { idConsumo = idEntidad, movimientos = movimientosConsumo.ToList() };
                    guardado = consumoModelo.guardarMovimientos(consumo);
                }
            }
            else
            {
                foreach (DataGridViewRow row in dgvMovimientos.Rows)
                {
                    idEntidad = long.Parse(row.Cells["colIdPrestamo"].Value.ToString());

                    if (row.Cells["colModificada"].Value.ToString().Equals("1")
                    || row.Cells["colModificada"].Value.ToString().Equals("-1"))
                    {
                        movimientosPrestamo.Add(new MovimientoPrestamo
                        {
                            idMovimientoPrestamo = long.Parse(row.Cells["colIdMovimientoPrestamo"].Value.ToString()),
                            idPrestamo = long.Parse(row.Cells["colIdPrestamo"].Value.ToString()),
                            montoInicial = double.Parse(row.Cells["colMontoInicial"].Value.ToString().Replace("$", "").Replace(",", "").Trim()),
                            montoCobrar = double.Parse(row.Cells["colMontoCobrar"].Value.ToString().Replace("$", "").Replace(",", "").Trim()),
                            montoFinal = double.Parse(row.Cells["colMontoFinal"].Value.ToString().Replace("$", "").Replace(",", "").Trim()),
                            periodoInicial = Utils.ParseEnum<PeriodoSemanas>(row.Cells["colPeriodoInicial"].Value.ToString()),
                            periodoFinal = Utils.ParseEnum<PeriodoSemanas>(row.Cells["colPeriodoFinal"].Value.ToString()),
                            fechaInicial = Convert.ToDateTime(row.Cells["colFechaInicial"].Value.ToString()),
                            fechaFinal = Convert.ToDateTime(row.Cells["colFechaFinal"].Value.ToString()),
                            descripcion = row.Cells["colDescripcion"].Value.ToString(),
                            estatus = Utils.ParseEnum<EstatusMovimientoPrestamoAhorro>(row.Cells["colEstatus"].Value.ToString()),
                            usuarioCreacion = row.Cells["colUsuarioCreacion"].Value.ToString(),
                            fechaCreacion = Convert.ToDateTime(row.Cells["colFechaCreacion"].Value.ToString()),
                            fechaModificacion = DateTime.Now,
                            usuarioModificacion = UsuarioLoginCache.username,
                        });
                    }
                }

                if (movimientosPrestamo != null && movimientosPrestamo.Count() > 0)
                {
                    Prestamo prestamo = new Prestamo { idPrestamo = idEntidad, movimientos = movimientosPrestamo.ToList() };
                    guardado = prestamoModelo.guardarMovimientos(prestamo);
                }
            }

            if (guardado)
            {
                Close();
            }
        }

        private List<MovimientoConsumo> calcularAmortizacion(TipoDescuentoPrestamo tipoDescuento, double montoConsumoPar, double montoDescontarPar,
            DateTime fechaFinPeriodoSeleccionado, int indexFila, long idConsumo, double montoNuevo)
        {
            List<MovimientoConsumo> movimientosConsumoCalc = new List<MovimientoConsumo>();

            // Adding 6 days to a start date gives a seven-day period that ends the day before the
            // next one starts.
            int dias = 6;
            int periodo = 1;
            int periodosTranscurridosConsumo = 0;
            double montoDescontar = chkAplicarTodos.Checked ? montoNuevo : montoDescontarPar;
            // A zero or negative charge returns an empty list before any row is removed, so the
            // grid keeps its existing pending rows.
            if (montoDescontar <= 0)
            {
                return movimientosConsumoCalc;
            }
            double montoConsumo = montoConsumoPar;
            double modMovimiento = 0;
            DateTime fechaInicial = fechaFinPeriodoSeleccionado.AddDays(1);
            DateTime fechaFinal = fechaInicial.AddDays(dias);


            //GENERAMOS LISTA FINAL CON EL CALCULO REALIZADO
            for (int i = dgvMovimientos.Rows.Count - 1; i > indexFila; i--)
            {
                // Walks backwards so removing a row does not shift the indexes still to be
                // checked; non-pending rows after the edited one stay.
                if (Utils.ParseEnum<EstatusMovimientoPrestamoAhorro>(dgvMovimientos.Rows[i].Cells["colEstatus"].Value.ToString()) == EstatusMovimientoPrestamoAhorro.PENDIENTE)
                {
                    dgvMovimientos.Rows.RemoveAt(i);
                }
            }
            if (tipoDescuento == TipoDescuentoPrestamo.CANTIDADMAXIMA)
            {
                // The number of periods is the balance divided by the charge, rounded up when a
                // remainder is left.
                periodosTranscurridosConsumo = (int)(montoConsumo / montoDescontar);
                modMovimiento = montoConsumo % montoDescontar;
                if (modMovimiento > 0)
                {
                    periodosTranscurridosConsumo++;
                }
            }


            while (periodo <= periodosTranscurridosConsumo)
            {
                // Only the last period can charge less: it takes whatever balance remains.
                if (periodo == periodosTranscurridosConsumo)
                {
                    if (montoConsumo < montoDescontar)
                    {
                        montoDescontar = montoConsumo;
                    }
                }


                // modificar = -1 marks these rows so Modificar periodos counts and saves them
                // alongside edited ones; period numbers are cast straight to PeriodoSemanas.
                movimientosConsumoCalc.Add(new MovimientoConsumo
                {
                    idConsumo = idConsumo,
                    montoInicial = montoConsumo,
                    montoCobrar = montoDescontar,
                    montoFinal = Math.Abs(montoConsumo - montoDescontar),
                    periodoInicial = (PeriodoSemanas)periodo,
                    periodoFinal = (PeriodoSemanas)periodosTranscurridosConsumo,
                    fechaInicial = fechaInicial,
                    fechaFinal = fechaFinal,
                    descripcion = string.Format("Pago {0} de {1}", periodo, periodosTranscurridosConsumo),
                    estatus = EstatusMovimientoPrestamoAhorro.PENDIENTE,
                    usuarioCreacion = UsuarioLoginCache.username,
                    fechaCreacion = DateTime.Now,
                    usuarioModificacion = UsuarioLoginCache.username,
                    fechaModificacion = DateTime.Now,
                    modificar = -1
                });

                // The next period starts the day after this one ends, keeping the periods back to
                // back.
                fechaInicial = fechaFinal.AddDays(1);
                fechaFinal = fechaInicial.AddDays(dias);
                montoConsumo = Math.Abs(montoConsumo - montoDescontar);
                periodo++;
            }

            return movimientosConsumoCalc;
        }

        /// <summary>
        /// Counts flagged rows the same way as btnModificar_Click and asks for confirmation only
        /// when at least one exists.
        /// </summary>
        private void btnEditarTodos_Click(object sender, EventArgs e)
        {
            int MovimientosModificar = 0;
            foreach (DataGridViewRow row in dgvMovimientos.Rows)
            {
                if (row.Cells["colModificada"].Value.ToString().Equals("1")
                    || row.Cells["colModificada"].Value.ToString().Equals("-1"))
                {
                    MovimientosModificar++;
                }
            }
            if (MovimientosModificar > 0)
            {
                if (MessageBox.Show("Se actualizará el monto a descontar para los periodos pendientes\n¿Confirma que desea continuar?.", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    return;
                }
            }
        }
        #endregion

        #region metodos

        /// <summary>
        /// Asks Utils.periodoNominaCalcular for the period containing the current time and shifts
        /// its date by atras days; cargarMovimientosConsumo matches row start dates against the
        /// resulting short date string.
        /// </summary>
        string calcularNominaActual()
        {
            ProcesoDiasPeriodoNomina periodoActualCalculo = Utils.periodoNominaCalcular(DateTime.Now);
            DateTime fecha = periodoActualCalculo.fecha;
            fecha = fecha.AddDays(periodoActualCalculo.atras);

            return fecha.ToShortDateString();
        }
        #endregion


        /// <summary>
        /// Makes the selected row's date cells use their normal back color as the selection color,
        /// so the green current-payroll shading stays visible; both take colFechaInicial's color.
        /// </summary>
        private void dgvMovimientos_SelectionChanged(object sender, EventArgs e)
        {
            if (dgvMovimientos.CurrentRow == null)
            {
                return;
            }
            dgvMovimientos.CurrentRow.Cells["colFechaInicial"].Style.SelectionBackColor = dgvMovimientos.CurrentRow.Cells["colFechaInicial"].Style.BackColor;
            dgvMovimientos.CurrentRow.Cells["colFechaFinal"].Style.SelectionBackColor = dgvMovimientos.CurrentRow.Cells["colFechaInicial"].Style.BackColor;
        }

        /// <summary>
        /// Clears the grid's initial selection once the form is shown, so no row appears selected
        /// at start.
        /// </summary>
        private void frmAmortizacion_Shown(object sender, EventArgs e)
        {
            dgvMovimientos.ClearSelection();
        }
    }
}
