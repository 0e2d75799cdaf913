/*
 * Builds, stores and reads employee loans and their weekly instalments. calcularAmortizacion
 * builds an unsaved schedule in memory. guardar inserts the loan, writes the new id into the
 * Prestamo and hands it to guardarMovimientos, which inserts or updates each instalment in one
 * transaction. prestamosEmpleado counts only processed instalments as paid, and
 * movimientosPrestamo reads a schedule back in date order. Each method opens its own connection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Common.Entities;
using Common.ValueObjects;
using Dapper;

namespace Domain.Models
{
    public class PrestamoModelo
    {
        /// <summary>
        /// The weekly instalments of a loan of monto at montoDescuento a week from the first day: as many as the amount
        /// needs (1000 at 300 gives 300, 300, 300 and a last one of 100), each week seven days long, the balance before
        /// and after each one. Each is PENDIENTE, as frmAmortizacion expects of an instalment it may shift.
        /// </summary>
        public static List<MovimientoPrestamo> calcularAmortizacion(double monto, double montoDescuento, DateTime fechaInicio, string usuario)
        {
            var movimientos = new List<MovimientoPrestamo>();
            // A zero or negative amount or discount returns an empty schedule, which also keeps
            // the division below from running on zero.
            if (monto <= 0 || montoDescuento <= 0)
            {
                return movimientos;
            }
            // Rounding the quotient to six decimals first stops floating error from adding a
            // payment. For example, 0.9 / 0.3 gives 3.0000000000000004, which would ceil to 4 but
            // rounds to 3. For 1000 at 300, the quotient 3.333333 ceils to 4.
            int pagos = (int)Math.Ceiling(Math.Round(monto / montoDescuento, 6));
            double saldo = monto;
            for (int pago = 1; pago <= pagos; pago++)
            {
                // The last instalment takes only what is left. With 1000 at 300, the balance
                // before the fourth is 100, so it charges 100 and its montoFinal is 0.
                double cobrar = Math.Min(montoDescuento, Math.Round(saldo, 2));
                // Week n runs from fechaInicio plus 7(n-1) days to fechaInicio plus 7n-1 days, so
                // the first covers days 0 to 6 and the second days 7 to 13. periodoInicial is the
                // payment number and periodoFinal the payment count, both cast to PeriodoSemanas.
                movimientos.Add(new MovimientoPrestamo
                {
                    descripcion = string.Format("Pago {0} de {1}", pago, pagos),
                    montoInicial = saldo, montoCobrar = cobrar, montoFinal = Math.Round(saldo - cobrar, 2),
                    periodoInicial = (PeriodoSemanas)pago, periodoFinal = (PeriodoSemanas)pagos,
                    fechaInicial = fechaInicio.Date.AddDays(7 * (pago - 1)), fechaFinal = fechaInicio.Date.AddDays(7 * pago - 1),
                    estatus = EstatusMovimientoPrestamoAhorro.PENDIENTE,
                    usuarioCreacion = usuario, fechaCreacion = DateTime.Now, usuarioModificacion = usuario, fechaModificacion = DateTime.Now
                });
                // The balance is rounded to cents after each step, so the next montoInicial
                // carries no floating residue.
                saldo = Math.Round(saldo - cobrar, 2);
            }
            return movimientos;
        }

        /// <summary>Stores a new loan of the branch with its instalments; returns its id.</summary>
        public long guardar(Prestamo prestamo, long idSucursal, string usuario)
        {
            using (var conexion = Conexion.abrir())
            {
                // Storing the returned key in prestamo lets guardarMovimientos give it to
                // instalments whose idPrestamo is still 0.
                prestamo.idPrestamo = conexion.ExecuteScalar<long>(@"insert into prestamo (idEmpleado, idSucursal, monto, descripcion, fechaPrestamo, usuarioCreacion)
                    values (@idEmpleado, @idSucursal, @monto, @descripcion, @fechaPrestamo, @usuario) returning idPrestamo",
                    new { prestamo.idEmpleado, idSucursal, prestamo.monto, prestamo.descripcion, prestamo.fechaPrestamo, usuario });
            }
            guardarMovimientos(prestamo);
            return prestamo.idPrestamo;
        }

        /// <summary>The employee's loans with what their processed instalments have paid and the balance left.</summary>
        public DataTable prestamosEmpleado(long idEmpleado)
        {
            using (var conexion = Conexion.abrir())
            {
                var tabla = new DataTable();
                // Quoted aliases keep camelCase column names in the DataTable, because PostgreSQL
                // folds unquoted names to lower case. The left join keeps loans with no
                // instalments; for them coalesce makes pagado 0 and saldo the full monto.
                tabla.Load(conexion.ExecuteReader(@"select p.idPrestamo as ""idPrestamo"", p.fechaPrestamo as ""fechaPrestamo"", p.descripcion, p.monto,
                    coalesce(sum(m.montoCobrar) filter (where m.estatus = @procesado), 0) as pagado,
                    p.monto - coalesce(sum(m.montoCobrar) filter (where m.estatus = @procesado), 0) as saldo
                    from prestamo p left join movimientoPrestamo m on m.idPrestamo = p.idPrestamo
                    where p.idEmpleado = @idEmpleado group by p.idPrestamo order by p.fechaPrestamo desc",
                    new { idEmpleado, procesado = (int)EstatusMovimientoPrestamoAhorro.PROCESADO }));
                return tabla;
            }
        }

        public List<MovimientoPrestamo> movimientosPrestamo(long idPrestamo)
        {
            using (var conexion = Conexion.abrir())
                return conexion.Query<MovimientoPrestamo>("select * from movimientoPrestamo where idPrestamo = @idPrestamo order by fechaInicial, idMovimientoPrestamo",
                    new { idPrestamo }).ToList();
        }

        /// <summary>Stores the edited instalments of a loan's schedule (new ones are added).</summary>
        public bool guardarMovimientos(Prestamo prestamo)
        {
            using (var conexion = Conexion.abrir())
            {
                conexion.Open();
                using (var transaccion = conexion.BeginTransaction())
                {
                    // An instalment with an id is updated in place, and its creation fields and
                    // loan are left untouched. One without an id is inserted and its new id is
                    // written back into the object, so saving the same list again updates rather
                    // than duplicates. Instalments missing from the list are not deleted.
                    foreach (var m in prestamo.movimientos)
                    {
                        var valores = new
                        {
                            m.idMovimientoPrestamo, idPrestamo = m.idPrestamo > 0 ? m.idPrestamo : prestamo.idPrestamo, m.descripcion, m.montoInicial, m.montoCobrar,
                            m.montoFinal, periodoInicial = (int)m.periodoInicial, periodoFinal = (int)m.periodoFinal, m.fechaInicial, m.fechaFinal,
                            estatus = (int)m.estatus, m.usuarioCreacion, m.fechaCreacion, m.usuarioModificacion, m.fechaModificacion
                        };
                        if (m.idMovimientoPrestamo > 0)
                            conexion.Execute(@"update movimientoPrestamo set descripcion = @descripcion, montoInicial = @montoInicial, montoCobrar = @montoCobrar,
                                montoFinal = @montoFinal, periodoInicial = @periodoInicial, periodoFinal = @periodoFinal, fechaInicial = @fechaInicial,
                                fechaFinal = @fechaFinal, estatus = @estatus, usuarioModificacion = @usuarioModificacion, fechaModificacion = @fechaModificacion
                                where idMovimientoPrestamo = @idMovimientoPrestamo", valores, transaccion);
                        else
                            m.idMovimientoPrestamo = conexion.ExecuteScalar<long>(@"insert into movimientoPrestamo (idPrestamo, descripcion, montoInicial, montoCobrar,
                                montoFinal, periodoInicial, periodoFinal, fechaInicial, fechaFinal, estatus, usuarioCreacion, fechaCreacion, usuarioModificacion,
                                fechaModificacion) values (@idPrestamo, @descripcion, @montoInicial, @montoCobrar, @montoFinal, @periodoInicial, @periodoFinal,
                                @fechaInicial, @fechaFinal, @estatus, @usuarioCreacion, @fechaCreacion, @usuarioModificacion, @fechaModificacion)
                                returning idMovimientoPrestamo", valores, transaccion);
                    }
                    // If any statement throws, Commit is never reached and the transaction is
                    // rolled back on disposal, so no instalment is stored. The method returns true
                    // only on this path; failures surface as exceptions.
                    transaccion.Commit();
                    return true;
                }
            }
        }
    }
}
