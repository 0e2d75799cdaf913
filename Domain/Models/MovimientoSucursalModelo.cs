/*
 * Reads and writes the branch replication tables: the movement log, the register of which branch
 * each remision came from, and traspaso summaries. Each public method opens and disposes its own
 * connection and copies query results into lists before returning. registrar instead works on the
 * caller's connection and optional transaction, so the movement is stored together with the entity
 * save. listaMovimientos picks EnProceso rows for SUBIDA and Descargado rows otherwise, actualizar
 * writes whatever status the caller set, and validarEjecucionExistente reports whether a movement
 * already reached Ejecutado.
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
    /// <summary>
    /// Branch movements: each change of a replicated entity is recorded here, uploaded (SUBIDA) and then
    /// applied on the other side (DESCARGA) by the batch screen.
    /// </summary>
    public class MovimientoSucursalModelo
    {
        public TipoConexion tipoConexion { get; set; }

        /// <summary>Stores the movement's status, mode and who changed it.</summary>
        public void actualizar(MovimientoSucursal movimientoSucursal)
        {
            using (var conexion = Conexion.abrir())
            {
                // The row is found by idMovimientoSucursal; an id with no row changes nothing and
                // raises no error, since the affected count is ignored.
                conexion.Execute(@"update movimientoSucursal set estatus = @estatus, modoMovimiento = @modoMovimiento,
                    fechaModificacion = @fechaModificacion, usuarioModificacion = @usuarioModificacion where idMovimientoSucursal = @id",
                    new { movimientoSucursal.estatus, modoMovimiento = (int)movimientoSucursal.modoMovimiento, movimientoSucursal.fechaModificacion,
                        movimientoSucursal.usuarioModificacion, id = movimientoSucursal.idMovimientoSucursal });
            }
        }

        /// <summary>
        /// Movements created since the day given as yyMMdd: still to upload (EnProceso) for SUBIDA, uploaded and
        /// waiting to be applied (Descargado) for DESCARGA.
        /// </summary>
        public IEnumerable<MovimientoSucursal> listaMovimientos(ModoMovimiento modoMovimiento, int fecha)
        {
            // The day arrives as a yyMMdd number, and the six-digit pad restores a leading zero,
            // so 50107 becomes "050107" (year 05, month 01, day 07). A value that is no valid
            // date, or a negative one, makes ParseExact throw FormatException.
            DateTime desde = DateTime.ParseExact(fecha.ToString("000000"), "yyMMdd", null);
            // Any mode other than SUBIDA, not only DESCARGA, selects Descargado rows.
            int estatus = (int)(modoMovimiento == ModoMovimiento.SUBIDA ? EstatusMoSucursal.EnProceso : EstatusMoSucursal.Descargado);
            using (var conexion = Conexion.abrir())
            {
                // desde is midnight of that day, so movements created on it or later are included,
                // oldest id first.
                return conexion.Query<MovimientoSucursal>(@"select * from movimientoSucursal where fechaCreacion >= @desde and estatus = @estatus
                    order by idMovimientoSucursal", new { desde, estatus }).ToList();
            }
        }

        /// <summary>Registers the branch's remisiones created since the date that are not registered yet.</summary>
        public void registrarRemisionSucursal(DateTime fecha, long idSucursal)
        {
            using (var conexion = Conexion.abrir())
            {
                // One statement copies only remisiones with consecutivo above 0, created from
                // midnight of the given day, that are not yet in remisionSucursal, so running it
                // again over the same days adds nothing twice.
                conexion.Execute(@"insert into remisionSucursal (idRemision, idSucursalOrigen)
                    select r.idRemision, r.idSucursal from remision r where r.idSucursal = @idSucursal and r.consecutivo > 0
                    and r.fechaCreacion >= @fecha and not exists (select 1 from remisionSucursal x where x.idRemision = r.idRemision)",
                    new { fecha = fecha.Date, idSucursal });
            }
        }

        /// <summary>How many registered remisiones of the customer came from a branch other than the one given.</summary>
        public int remisionesSucursalPorCliente(long idCliente, long idSucursal)
        {
            using (var conexion = Conexion.abrir())
            {
                // A customer with no registered remisiones, or only ones from idSucursal, gives 0.
                return conexion.ExecuteScalar<int>(@"select count(*) from remisionSucursal rs join remision r on r.idRemision = rs.idRemision
                    where r.idCliente = @idCliente and rs.idSucursalOrigen <> @idSucursal",
                    new { idCliente, idSucursal });
            }
        }

        /// <summary>Registered remisiones of every branch since the date, newest first.</summary>
        public IEnumerable<RemisionSucursal> remisionesSucursal(DateTime fecha, TipoConexion tipoConexion)
        {
            using (var conexion = Conexion.abrir())
            {
                // The lateral subquery keeps only the newest envio (highest idEnvio), so a
                // remision shipped several times still yields one row, with destination 0 and an
                // empty name when it has none. The status comes from the first trip (numeroViaje
                // 1) in flujoRemision, defaulting to CREADO, and is cast to text to land in the
                // string estatusStr. Double-quoted aliases keep their camelCase because PostgreSQL
                // lowercases unquoted names; filtro joins consecutivo, customer, street and origin
                // branch in upper case.
                List<RemisionSucursal> remisiones = conexion.Query<RemisionSucursal>(@"select r.idRemision as ""idRemision"", r.consecutivo,
                    r.fechaCreacion as fecha, coalesce(p.nombre, '') as cliente, coalesce(d.calle, '') as direccion, rs.idSucursalOrigen as ""idSucursalOrigen"",
                    lower(coalesce(so.descripcion, '')) as ""sucursalOrigen"", coalesce(e.idSucursalDestino, 0) as ""idSucursalDestino"",
                    coalesce(sd.descripcion, '') as ""sucursalDestino"", coalesce(f.estatus, @creado)::text as ""estatusStr"",
                    upper(r.consecutivo || ' ' || coalesce(p.nombre, '') || ' ' || coalesce(d.calle, '') || ' ' || coalesce(so.descripcion, '')) as filtro
                    from remisionSucursal rs join remision r on r.idRemision = rs.idRemision
                    left join cliente c on c.idCliente = r.idCliente left join persona p on p.idPersona = c.idPersona
                    left join domicilio d on d.idDomicilio = r.idDomicilio left join sucursal so on so.idSucursal = rs.idSucursalOrigen
                    left join lateral (select idSucursalDestino from envio where envio.idRemision = r.idRemision order by idEnvio desc limit 1) e on true
                    left join sucursal sd on sd.idSucursal = e.idSucursalDestino
                    left join flujoRemision f on f.tipoElemento = @tipo and f.idRemision = r.idRemision and f.numeroViaje = 1
                    where r.fechaCreacion >= @fecha order by r.idRemision desc",
                    new { fecha = fecha.Date, tipo = (int)TipoElemento.REMISION, creado = (int)FlujoPedido.CREADO }).ToList();
                // Turns the numeric text into the FlujoPedido member name; a number with no
                // matching member stays as its digits.
                remisiones.ForEach(r => r.estatusStr = ((FlujoPedido)int.Parse(r.estatusStr)).ToString());
                return remisiones;
            }
        }

        /// <summary>Traspasos since the date (only the one with that consecutivo when it is above 0).</summary>
        public IEnumerable<TraspasoSucursal> traspasoSucursal(DateTime fecha, int consecutivo, TipoConexion tipoConexion)
        {
            using (var conexion = Conexion.abrir())
            {
                // A consecutivo of 0 or less disables the number filter, so 0 lists every traspaso
                // since the day while 15 lists only traspaso 15. Each row sums
                // productoTraspaso.total (0 with no products), counts the products, and counts
                // distinct agrupadorPagina values as pages.
                return conexion.Query<TraspasoSucursal>(@"select t.idTraspaso as ""idTraspaso"", t.consecutivo, t.fechaCreacion as fecha,
                    t.idSucursalOrigen as ""idSucursalOrigen"", lower(coalesce(so.descripcion, '')) as ""sucursalOrigen"", t.fechaEntrega as ""fechaEntrega"",
                    coalesce(sd.descripcion, '') as ""sucursalDestino"",
                    coalesce((select sum(total) from productoTraspaso p where p.idTraspaso = t.idTraspaso), 0) as total,
                    (select count(*) from productoTraspaso p where p.idTraspaso = t.idTraspaso) as productos,
                    (select count(distinct agrupadorPagina) from productoTraspaso p where p.idTraspaso = t.idTraspaso) as paginas,
                    upper(t.consecutivo || ' ' || coalesce(so.descripcion, '') || ' ' || coalesce(sd.descripcion, '')) as filtro
                    from traspaso t left join sucursal so on so.idSucursal = t.idSucursalOrigen
                    left join sucursal sd on sd.idSucursal = t.idSucursalDestino
                    where t.fechaCreacion >= @fecha and (@consecutivo <= 0 or t.consecutivo = @consecutivo) order by t.idTraspaso desc",
                    new { fecha = fecha.Date, consecutivo }).ToList();
            }
        }

        /// <summary>Whether the movement was already applied here.</summary>
        public bool validarEjecucionExistente(long idMovimientoSucursal)
        {
            using (var conexion = Conexion.abrir())
            {
                // A missing id, or a row in any other status, gives false.
                return conexion.ExecuteScalar<bool>("select exists (select 1 from movimientoSucursal where idMovimientoSucursal = @id and estatus = @estatus)",
                    new { id = idMovimientoSucursal, estatus = (int)EstatusMoSucursal.Ejecutado });
            }
        }

        /// <summary>
        /// Records the movement that a save carries for the entity: a new one is inserted with the entity's id,
        /// a known one (it came with a download) takes the status it was given.
        /// </summary>
        internal static void registrar(IDbConnection conexion, MovimientoSucursal movimiento, long idEntidad, IDbTransaction transaccion = null)
        {
            // A save that carries no movement records nothing.
            if (movimiento == null) return;
            long id = movimiento.idMovimientoSucursal;
            // One parameter object feeds both the update and the insert; a default fechaCreacion
            // becomes the current local time.
            var datos = new
            {
                id, movimiento.codigoModelo, idEntidad, movimiento.descripcion, movimiento.idSucursalOrigen,
                modoMovimiento = (int)movimiento.modoMovimiento, tipoMovimiento = (int)movimiento.tipoMovimiento, movimiento.estatus,
                movimiento.usuarioCreacion, fechaCreacion = movimiento.fechaCreacion == default(DateTime) ? DateTime.Now : movimiento.fechaCreacion,
                movimiento.usuarioModificacion, movimiento.fechaModificacion
            };
            // The update runs only for a positive id and counts only if it matched a row. It
            // changes just status, mode and modification date, keeping the stored entity and
            // description. An id with no row here, for example one created in another database,
            // falls through to the insert.
            if (id > 0 && conexion.Execute(@"update movimientoSucursal set estatus = @estatus, modoMovimiento = @modoMovimiento,
                fechaModificacion = @fechaModificacion where idMovimientoSucursal = @id", datos, transaccion) > 0)
            {
                return;
            }
            // The insert lets the database generate the id and writes it back to the movement, so
            // a movement that came with another id ends with a new local one. When a transaction
            // is passed, the row commits or rolls back with the entity save.
            movimiento.idMovimientoSucursal = conexion.ExecuteScalar<long>(@"insert into movimientoSucursal (codigoModelo, idEntidad, descripcion,
                idSucursalOrigen, modoMovimiento, tipoMovimiento, estatus, usuarioCreacion, fechaCreacion, usuarioModificacion, fechaModificacion)
                values (@codigoModelo, @idEntidad, @descripcion, @idSucursalOrigen, @modoMovimiento, @tipoMovimiento, @estatus, @usuarioCreacion,
                @fechaCreacion, @usuarioModificacion, @fechaModificacion) returning idMovimientoSucursal", datos, transaccion);
        }
    }
}
