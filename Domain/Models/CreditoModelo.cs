/*
 * Keeps one credit account per customer together with its movements. buscarSaldoCliente finds the
 * account by id or by customer and loads the customer and the movements through
 * consultaMovimientos. guardar writes the account, its new movements, the settling of chosen
 * charges and the payments in one transaction, and records a branch movement for each movement and
 * for the account. The two guardaMigradoDescargado overloads store an account or a movement's
 * state along with its branch movement. guardarCuenta is the shared upsert, in which the customer,
 * not idCredito, decides which account row is written.
 */
using System;
using System.Data;
using System.Linq;
using Common.Entities;
using Common.ValueObjects;
using Dapper;

namespace Domain.Models
{
    /// <summary>
    /// Customer credit: one account per customer whose balance (creditoActual) moves with charges (CARGO,
    /// negative) and payments (ABONO); a payment may settle chosen charges and pay their remisiones.
    /// </summary>
    public class CreditoModelo
    {
        public TipoConexion tipoConexion { get; set; }

        /// <summary>
        /// Display columns are coalesced to empty strings. seleccionado starts as procesado,
        /// tieneAjustes is always false here, valorRegistro copies monto, and filtro is folio,
        /// comments, branch and reference joined in upper case. The text ends with a space so a
        /// where clause can be appended.
        /// </summary>
        private const string consultaMovimientos = @"select m.*, m.procesado as seleccionado,
            coalesce(s.descripcion, '') as ""sucursalStr"", coalesce(sp.descripcion, '') as ""sucursalProcesoStr"",
            coalesce(to_char(m.fechaProceso, 'DD/MM/YYYY'), '') as ""fechaProcesoStr"", false as ""tieneAjustes"", m.monto as ""valorRegistro"",
            upper(m.folio || ' ' || coalesce(m.comentarios, '') || ' ' || coalesce(s.descripcion, '') || ' ' || coalesce(m.referencia, '')) as filtro
            from movimientosCredito m left join sucursal s on s.idSucursal = m.idSucursal left join sucursal sp on sp.idSucursal = m.idSucursalProceso ";

        public Credito buscarSaldoCliente(long idCliente)
        {
            // The minimum date is raised to 1900-01-01 below, so this returns every movement of
            // the customer's account.
            return buscarSaldoCliente(idCliente, DateTime.MinValue, 0, false);
        }

        /// <summary>
        /// The customer's credit account (or, with idCredito above 0, that account), with its movements since the
        /// date, newest first. A customer with no account yet gets an empty one (idCredito 0) with the customer's
        /// creditoMaximo; an account asked for by id that is missing gives null.
        /// </summary>
        public Credito buscarSaldoCliente(long idCliente, DateTime fechaInicio, long idCredito, bool porId)
        {
            using (var conexion = Conexion.abrir())
            {
                // With idCredito above 0 only that account is matched, otherwise the customer's
                // account; no row gives the default tuple (0, 0).
                var fila = conexion.QueryFirstOrDefault<(long idCredito, long idCliente)>(
                    "select idCredito, idCliente from credito where (@idCredito > 0 and idCredito = @idCredito) or (@idCredito <= 0 and idCliente = @idCliente)",
                    new { idCliente, idCredito });
                // Only a lookup by id can return null. A customer without an account goes on with
                // an empty new Credito whose idCredito is 0.
                if (fila.idCredito == 0 && idCredito > 0) return null;
                Credito credito = conexion.QueryFirstOrDefault<Credito>("select * from credito where idCredito = @idCredito", new { fila.idCredito }) ?? new Credito();
                credito.idCredito = fila.idCredito;
                // The customer comes from the row when one was found, and from the argument
                // otherwise. creditoMaximo is always copied from the customer over whatever the
                // credito row held.
                credito.cliente = Relaciones.cliente(conexion, fila.idCredito == 0 ? idCliente : fila.idCliente);
                credito.creditoMaximo = credito.cliente.creditoMaximo;
                // Dates before 1900-01-01, such as DateTime.MinValue, are raised to that date
                // before being sent.
                credito.movimientos = conexion.Query<MovimientosCredito>(consultaMovimientos + "where m.idCredito = @idCredito and m.fechaCreacion >= @fechaInicio order by m.idMovimientoCredito desc",
                    new { fila.idCredito, fechaInicio = fechaInicio < new DateTime(1900, 1, 1) ? new DateTime(1900, 1, 1) : fechaInicio }).ToList();
                return credito;
            }
        }

        /// <summary>Stores a credit account that comes from another branch's store, with its movement.</summary>
        public void guardaMigradoDescargado(Credito credito, TipoMovimiento tipoMovimiento)
        {
            using (var conexion = Conexion.abrir())
            {
                conexion.Open();
                using (var transaccion = conexion.BeginTransaction())
                {
                    // guardarCuenta returns the account's id whether it inserted or updated, and
                    // the branch movement is recorded against that id in the same transaction.
                    long id = guardarCuenta(conexion, credito, transaccion);
                    MovimientoSucursalModelo.registrar(conexion, credito.movimientoSucursal, id, transaccion);
                    transaccion.Commit();
                }
            }
        }

        /// <summary>Stores a credit movement that comes from another branch's store, with its branch movement.</summary>
        public void guardaMigradoDescargado(MovimientosCredito movimientosCredito, TipoMovimiento tipoMovimiento)
        {
            using (var conexion = Conexion.abrir())
            {
                conexion.Open();
                using (var transaccion = conexion.BeginTransaction())
                {
                    long id = movimientosCredito.idMovimientoCredito;
                    // A movement unknown locally gives 0, so nothing changes and the empty
                    // transaction just commits. For an existing movement, only procesado and
                    // comentarios are updated.
                    long idCredito = conexion.ExecuteScalar<long>("select idCredito from movimientosCredito where idMovimientoCredito = @id", new { id }, transaccion);
                    if (idCredito > 0)
                    {
                        conexion.Execute("update movimientosCredito set procesado = @procesado, comentarios = @comentarios where idMovimientoCredito = @id",
                            new { id, movimientosCredito.procesado, movimientosCredito.comentarios }, transaccion);
                        MovimientoSucursalModelo.registrar(conexion, movimientosCredito.movimientoSucursal, id, transaccion);
                    }
                    transaccion.Commit();
                }
            }
        }

        /// <summary>
        /// Stores the account with its new balance and movements; the charges chosen in creditosProcesar are marked
        /// as settled here and the payments of their remisiones are stored. Returns the account's id.
        /// </summary>
        public long guardar(Credito credito, bool replica)
        {
            using (var conexion = Conexion.abrir())
            {
                conexion.Open();
                using (var transaccion = conexion.BeginTransaction())
                {
                    // The account is written first because every movement row needs its id.
                    long idCredito = guardarCuenta(conexion, credito, transaccion);
                    foreach (MovimientosCredito movimiento in credito.movimientos ?? new System.Collections.Generic.List<MovimientosCredito>())
                    {
                        // Each movement is inserted and its new key written back, so the branch
                        // movement recorded next refers to it; a default fechaCreacion becomes the
                        // current time.
                        movimiento.idMovimientoCredito = conexion.ExecuteScalar<long>(@"insert into movimientosCredito (idCredito, tipo, origen, folio,
                            idRemision, idFormaPago, fechaOrigen, idSucursal, idSucursalProceso, comentarios, referencia, monto, montoInicial, montoFinal,
                            usuarioCreacion, fechaCreacion) values (@idCredito, @tipo, @origen, @folio, @idRemision, @idFormaPago, @fechaOrigen, @idSucursal,
                            @idSucursalProceso, @comentarios, @referencia, @monto, @montoInicial, @montoFinal, @usuarioCreacion, @fechaCreacion)
                            returning idMovimientoCredito",
                            new { idCredito, tipo = (int)movimiento.tipo, origen = (int)movimiento.origen, movimiento.folio, movimiento.idRemision,
                                movimiento.idFormaPago, movimiento.fechaOrigen, idSucursal = movimiento.sucursal?.idSucursal,
                                idSucursalProceso = movimiento.sucursalProceso?.idSucursal, movimiento.comentarios, movimiento.referencia, movimiento.monto,
                                movimiento.montoInicial, movimiento.montoFinal, movimiento.usuarioCreacion,
                                fechaCreacion = movimiento.fechaCreacion == default(DateTime) ? DateTime.Now : movimiento.fechaCreacion }, transaccion);
                        MovimientoSucursalModelo.registrar(conexion, movimiento.movimientoSucursal, movimiento.idMovimientoCredito, transaccion);
                    }
                    if (credito.creditosProcesar != null && credito.creditosProcesar.Count > 0)
                    {
                        // Chosen charges are marked settled with the processing branch of the
                        // first new movement, which is null when there are no movements. The
                        // idCredito condition leaves ids of other accounts untouched, and the ids
                        // go as an array for any().
                        long? idSucursalProceso = credito.movimientos?.Select(m => m.sucursalProceso?.idSucursal).FirstOrDefault();
                        conexion.Execute(@"update movimientosCredito set procesado = true, fechaProceso = now(), idSucursalProceso = @idSucursalProceso
                            where idCredito = @idCredito and idMovimientoCredito = any(@ids)",
                            new { idCredito, idSucursalProceso, ids = credito.creditosProcesar.ToArray() }, transaccion);
                    }
                    foreach (Pago pago in credito.pagos ?? new System.Collections.Generic.List<Pago>())
                    {
                        // Payments share the connection and transaction, so they are kept or
                        // dropped together with the account.
                        PagoModelo.insertar(conexion, pago, transaccion);
                    }
                    // The account's own branch movement is recorded last, against the account id.
                    MovimientoSucursalModelo.registrar(conexion, credito.movimientoSucursal, idCredito, transaccion);
                    transaccion.Commit();
                    // idCredito is set on the object only after Commit succeeds. creditoActual is
                    // stored as given, not recomputed here.
                    credito.idCredito = idCredito;
                    return idCredito;
                }
            }
        }

        public MovimientosCredito obtenerMovimientoCreditoPorId(long idMovimientoCredito)
        {
            using (var conexion = Conexion.abrir())
            {
                // Null when no movement has that id.
                return conexion.QueryFirstOrDefault<MovimientosCredito>(consultaMovimientos + "where m.idMovimientoCredito = @idMovimientoCredito",
                    new { idMovimientoCredito });
            }
        }

        /// <summary>Inserts the customer's account or updates its balance; returns its id.</summary>
        private static long guardarCuenta(IDbConnection conexion, Credito credito, IDbTransaction transaccion)
        {
            // The conflict on idCliente makes this an insert for a new customer and, for an
            // existing one, an update of creditoActual and the modification fields that keeps the
            // creation fields. Either way, returning gives the row's idCredito, so two saves for
            // customer 7 land on the same account whatever credito.idCredito holds. Default dates
            // become the current time, and credito.cliente must be set.
            return conexion.ExecuteScalar<long>(@"insert into credito (idCliente, creditoActual, usuarioCreacion, fechaCreacion)
                values (@idCliente, @creditoActual, @usuarioCreacion, @fechaCreacion)
                on conflict (idCliente) do update set creditoActual = excluded.creditoActual, usuarioModificacion = @usuarioModificacion,
                fechaModificacion = @fechaModificacion returning idCredito",
                new { idCliente = credito.cliente.idCliente, credito.creditoActual, credito.usuarioCreacion,
                    fechaCreacion = credito.fechaCreacion == default(DateTime) ? DateTime.Now : credito.fechaCreacion,
                    credito.usuarioModificacion, fechaModificacion = credito.fechaModificacion == default(DateTime) ? DateTime.Now : credito.fechaModificacion },
                transaccion);
        }
    }
}
