/*
 * Tracks each user's cash on hand per branch and day in retiroDiario and records withdrawals from
 * it in retiro. guardarRetiroDiario adds to the day's balance with one upsert, then re-reads the
 * row through buscarRetiroDiario. guardarRetiro locks the withdrawal table, inserts the withdrawal
 * under the branch's next consecutivo and lowers the matching balance in the same transaction.
 * Users are matched ignoring case, and balances store the user upper-cased.
 */
using System.Collections.Generic;
using System.Linq;
using Common.Entities;
using Dapper;

namespace Domain.Models
{
    public class RetiroModelo
    {
        /// <summary>
        /// The trailing idSucursal column is where Dapper splits off the Sucursal, so the attached
        /// branch carries only its id.
        /// </summary>
        private const string selectRetiro = "select r.*, r.idSucursal from retiroDiario r";

        /// <summary>The cash a user holds at a branch on one day (identificador yyMMdd); null when none.</summary>
        public RetiroDiario buscarRetiroDiario(RetiroDiario retiroDiario)
        {
            // retiroDiario.sucursal must be set. Both sides are upper-cased, so "ana" finds a row
            // saved as "ANA".
            using (var conexion = Conexion.abrir())
                return conexion.Query<RetiroDiario, Sucursal, RetiroDiario>(selectRetiro + @" where r.identificador = @identificador and r.idSucursal = @idSucursal
                    and upper(r.usuarioReportar) = upper(@usuarioReportar)", (r, s) => { r.sucursal = s; return r; },
                    new { retiroDiario.identificador, retiroDiario.sucursal.idSucursal, retiroDiario.usuarioReportar }, splitOn: "idSucursal").FirstOrDefault();
        }

        /// <summary>Adds montoAumentar to the user's cash of the day (starting it when there is none); returns the stored row.</summary>
        public RetiroDiario guardarRetiroDiario(RetiroDiario retiroDiario)
        {
            // The upper-cased user meets the conflict key, so a repeat call for the same day,
            // branch and user adds to the balance: 500 stored plus 200 gives 700. Creation data
            // keeps its first values, while description and modification data take the new ones.
            using (var conexion = Conexion.abrir())
                conexion.Execute(@"insert into retiroDiario (identificador, idSucursal, usuarioReportar, montoActual, descripcion, usuarioCreacion, fechaCreacion,
                    usuarioModificacion, fechaModificacion) values (@identificador, @idSucursal, upper(@usuarioReportar), @montoAumentar, @descripcion,
                    @usuarioCreacion, @fechaCreacion, @usuarioModificacion, @fechaModificacion)
                    on conflict (identificador, idSucursal, usuarioReportar) do update set montoActual = retiroDiario.montoActual + excluded.montoActual,
                    descripcion = excluded.descripcion, usuarioModificacion = excluded.usuarioModificacion, fechaModificacion = excluded.fechaModificacion",
                    new { retiroDiario.identificador, retiroDiario.sucursal.idSucursal, retiroDiario.usuarioReportar, retiroDiario.montoAumentar, retiroDiario.descripcion,
                        usuarioCreacion = retiroDiario.usuarioCreacion?.ToString(), retiroDiario.fechaCreacion,
                        usuarioModificacion = retiroDiario.usuarioModificacion?.ToString(), retiroDiario.fechaModificacion });
            // The row is read back on a new connection after the upsert, so the balance returned
            // is the stored total, not just the amount added.
            var guardado = buscarRetiroDiario(retiroDiario);
            // The amount added is copied onto the read row so the caller still has it.
            if (guardado != null)
                guardado.montoAumentar = retiroDiario.montoAumentar;
            return guardado;
        }

        /// <summary>The cash each user holds at the branch on the day (identificador yyMMdd).</summary>
        public List<RetiroDiario> retirosDiarios(int identificador, long idSucursal)
        {
            using (var conexion = Conexion.abrir())
                return conexion.Query<RetiroDiario>("select * from retiroDiario where identificador = @identificador and idSucursal = @idSucursal order by usuarioReportar",
                    new { identificador, idSucursal }).ToList();
        }

        /// <summary>The withdrawals made at the branch on the day, in their order.</summary>
        public List<Retiro> retiros(int identificador, long idSucursal)
        {
            using (var conexion = Conexion.abrir())
                return conexion.Query<Retiro>("select * from retiro where identificador = @identificador and idSucursal = @idSucursal order by consecutivo",
                    new { identificador, idSucursal }).ToList();
        }

        /// <summary>
        /// Stores a withdrawal of the user's cash of the day under the branch's next consecutivo and takes its amount off
        /// that cash, both or neither; returns the stored withdrawal.
        /// </summary>
        public Retiro guardarRetiro(Retiro retiro, RetiroDiario retiroDiario)
        {
            using (var conexion = Conexion.abrir())
            {
                // BeginTransaction needs an open connection.
                conexion.Open();
                using (var transaccion = conexion.BeginTransaction())
                {
                    // One parameter object serves both statements. The identifier and branch of
                    // the withdrawal come from the day's balance, not from retiro.
                    var valores = new { retiroDiario.identificador, retiroDiario.sucursal.idSucursal, retiroDiario.usuarioReportar, retiro.montoRetirado,
                        retiro.usuarioAutoriza, retiro.usuarioCreacion };
                    // The exclusive lock holds other writers of retiro back until commit or
                    // rollback, so two simultaneous withdrawals cannot read the same highest
                    // consecutivo.
                    conexion.Execute("lock table retiro in exclusive mode", null, transaccion);
                    // The consecutivo counts across all days of the branch: after 41 comes 42.
                    // returning * gives back the row as stored, with its generated values.
                    Retiro guardado = conexion.QuerySingle<Retiro>(@"insert into retiro (identificador, idSucursal, consecutivo, montoRetirado, usuarioAutoriza, usuarioCreacion)
                        values (@identificador, @idSucursal, (select coalesce(max(consecutivo), 0) + 1 from retiro where idSucursal = @idSucursal), @montoRetirado,
                        @usuarioAutoriza, @usuarioCreacion) returning *", valores, transaccion);
                    // The balance drops by the amount withdrawn, so 700 less 150 leaves 450. The
                    // authorizing user is recorded as the modifier.
                    conexion.Execute(@"update retiroDiario set montoActual = montoActual - @montoRetirado, usuarioModificacion = @usuarioAutoriza, fechaModificacion = now()
                        where identificador = @identificador and idSucursal = @idSucursal and upper(usuarioReportar) = upper(@usuarioReportar)", valores, transaccion);
                    // Committing releases the lock. An exception before this point disposes the
                    // transaction and undoes both statements.
                    transaccion.Commit();
                    return guardado;
                }
            }
        }
    }
}
