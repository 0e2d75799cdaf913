/*
 * Keeps the workshop's fault catalog, its orders with their faults, revision and spare parts, and
 * the breakdown reports sent in by logistics. The catalog is a two-level tree keyed by
 * codigoFalla, where general faults have a null padre. Orders copy the fault code and text into
 * their own rows, so later catalog edits do not change existing orders. Saving an order or a
 * revision replaces its child rows (faults, parts) by delete and re-insert inside one transaction.
 * ordenes reads everything back with one query for the orders plus up to three per order, and
 * reports are stored first and linked to an order later by asignarOrdenTaller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Entities;
using Common.ValueObjects;
using Dapper;

namespace Domain.Models
{
    public class OrdenTallerModelo
    {
        /// <summary>The faults under the given general faults; with none, the general faults themselves.</summary>
        public List<FallaGeneralTaller> fallasTaller(params string[] padres)
        {
            // With no codes the array is empty, cardinality is 0, and the first branch returns the
            // general faults, whose padre is null or empty. With codes, only their direct children
            // come back.
            using (var conexion = Conexion.abrir())
                return conexion.Query<FallaGeneralTaller>(@"select * from fallaGeneralTaller
                    where (cardinality(@padres) = 0 and coalesce(padre, '') = '') or padre = any(@padres) order by codigoFalla", new { padres }).ToList();
        }

        /// <summary>
        /// Stores a fault under its general fault (padre "" for a general one); a code already stored gets the new text, parent and status.
        /// A fault can't be its own parent. Returns the fault's id, or 0 when it was not stored.
        /// </summary>
        public int guardarFalla(FallaGeneralTaller falla, string padre)
        {
            // Checked before any database work: a code equal to its parent would make a fault its
            // own child, so nothing is stored and 0 is returned.
            if (falla.codigoFalla == padre)
            {
                return 0;
            }
            // Upsert on codigoFalla: an existing code keeps its id and takes the new parent, text
            // and status, so saving a fault again can move it under another parent. An empty padre
            // is stored as null, which fallasTaller reads as a general fault. returning gives the
            // id on both insert and update.
            using (var conexion = Conexion.abrir())
                return conexion.ExecuteScalar<int>(@"insert into fallaGeneralTaller (codigoFalla, padre, descripcion, estatus) values (@codigoFalla, @padre, @descripcion, @estatus)
                    on conflict (codigoFalla) do update set padre = excluded.padre, descripcion = excluded.descripcion, estatus = excluded.estatus
                    returning idFallaGeneralTaller", new { falla.codigoFalla, padre = padre == "" ? null : padre, falla.descripcion, falla.estatus });
        }

        /// <summary>
        /// Returns null when the code is not in the catalog.
        /// </summary>
        public FallaGeneralTaller fallaPorCodigo(string codigoFalla)
        {
            using (var conexion = Conexion.abrir())
                return conexion.Query<FallaGeneralTaller>("select * from fallaGeneralTaller where codigoFalla = @codigoFalla", new { codigoFalla }).FirstOrDefault();
        }

        /// <summary>
        /// One order (idOrdenTaller), or the orders made up to fechaFinal (from fechaInicial when it is an earlier
        /// day), without the closed ones unless mostrarCerradas, of one type (any type for a value that is none or
        /// INVALIDO). Each comes with its truck, faults, revision and parts, and a filtro text in upper case.
        /// </summary>
        public List<OrdenTaller> ordenes(long idOrdenTaller, DateTime fechaInicial, DateTime fechaFinal, bool mostrarCerradas, bool mostrarCanceladas, TipoOrdenTaller tipoOrden)
        {
            // Any value outside TipoOrdenTaller, or INVALIDO, becomes -1, which the query reads as
            // no type filter. For example, (TipoOrdenTaller)99 lists every type.
            int tipo = Enum.IsDefined(typeof(TipoOrdenTaller), tipoOrden) && tipoOrden != TipoOrdenTaller.INVALIDO ? (int)tipoOrden : -1;
            // The statuses treated as closed; orders in them are left out unless mostrarCerradas
            // is set.
            var cerradas = new[] { (int)EstatusOrdenTaller.SERVICIO_RAPIDO_TERMINADO, (int)EstatusOrdenTaller.finalizado, (int)EstatusOrdenTaller.entregado };
            using (var conexion = Conexion.abrir())
            {
                // An id above 0 returns only that order and ignores dates, status and type.
                // Otherwise dates are compared by day: orders up to fechaFinal, and from
                // fechaInicial only when it is an earlier day, so an initial day on or after the
                // final one removes the lower bound. filtro joins the consecutivo padded to five
                // digits (42 becomes 00042), the truck code and description, the notes and the
                // user, skipping nulls, in upper case.
                var ordenes = conexion.Query<OrdenTaller, Camion, Sucursal, OrdenTaller>(@"select o.*, upper(concat_ws(' ', lpad(o.consecutivo::text, 5, '0'), c.codigoInterno,
                    c.descripcion, o.observaciones, o.usuarioCreacion)) as filtro, c.*, o.idSucursal
                    from ordenTaller o join camion c on c.idCamion = o.idCamion
                    where (@idOrdenTaller > 0 and o.idOrdenTaller = @idOrdenTaller) or (@idOrdenTaller <= 0 and o.fechaOrden::date <= @fechaFinal::date
                    and (@fechaInicial::date >= @fechaFinal::date or o.fechaOrden::date >= @fechaInicial::date)
                    and (@mostrarCerradas or o.estatus <> all(@cerradas)) and (@tipo = -1 or o.tipoOrden = @tipo))
                    order by o.idOrdenTaller desc",
                    (o, c, s) => { o.camion = c; o.sucursal = s; return o; },
                    new { idOrdenTaller, fechaInicial, fechaFinal, mostrarCerradas, cerradas, tipo }, splitOn: "idCamion,idSucursal").ToList();
                // Children are loaded per order on the same open connection: faults, then the
                // revision, then parts only when a revision exists.
                foreach (var orden in ordenes)
                {
                    // Code, description, origin and comments come from the order's own rows. The
                    // left join adds the catalog id and status, which stay at their defaults when
                    // the code is no longer in the catalog.
                    orden.fallas = conexion.Query<FallaGeneralTaller>(@"select f.idFallaGeneralTaller, o.codigoFalla, o.descripcion, f.estatus, o.origen, o.comentarios
                        from ordenTallerFalla o left join fallaGeneralTaller f on f.codigoFalla = o.codigoFalla where o.idOrdenTaller = @idOrdenTaller
                        order by o.idOrdenTallerFalla", new { orden.idOrdenTaller }).ToList();
                    // Only one revision per order is used. It is null when none was saved, and
                    // then no parts are loaded.
                    orden.ordenTallerRevision = conexion.Query<OrdenTallerRevision>("select * from ordenTallerRevision where idOrdenTaller = @idOrdenTaller",
                        new { orden.idOrdenTaller }).FirstOrDefault();
                    // cantidadAnterior starts equal to cantidad, so the quantity as loaded travels
                    // alongside the one that may be edited.
                    if (orden.ordenTallerRevision != null)
                        orden.ordenTallerRevision.refacciones = conexion.Query<RefaccionEnTaller>(@"select rt.idOrdenTaller, rt.idRefaccion, r.codigo, r.descripcion,
                            rt.cantidad, rt.cantidad as cantidadAnterior from refaccionEnTaller rt join refaccion r on r.idRefaccion = rt.idRefaccion
                            where rt.idOrdenTaller = @idOrdenTaller order by rt.idRefaccionEnTaller", new { orden.idOrdenTaller }).ToList();
                }
                return ordenes;
            }
        }

        /// <summary>Stores a new order or the changes to one, and its faults unless noAgregarFallas; returns its id and sets its folio.</summary>
        public long guardar(OrdenTaller orden)
        {
            // Built before the connection opens. orden.camion must not be null or this throws
            // before anything is written, while a null sucursal stores a null branch.
            // fechaModificacion is always the local clock at save time, not the object's value.
            var valores = new
            {
                orden.idOrdenTaller, orden.camion.idCamion, idSucursal = orden.sucursal?.idSucursal, orden.idChofer, orden.fechaOrden, estatus = (int)orden.estatus,
                tipoOrden = (int)orden.tipoOrden, tipoProgramacion = (int)orden.tipoProgramacion, lugarRevision = (int)orden.lugarRevision,
                clasificacion = (int)orden.clasificacion, estatusUnidad = (int)orden.estatusUnidad, orden.observaciones, orden.diagnosticoRapido,
                orden.tiempoEspera, orden.usuarioCreacion, orden.fechaCreacion, orden.usuarioModificacion, fechaModificacion = DateTime.Now
            };
            using (var conexion = Conexion.abrir())
            {
                // Opened explicitly so every statement below shares the transaction.
                conexion.Open();
                using (var transaccion = conexion.BeginTransaction())
                {
                    // An existing order updates only status, type, scheduling, classification,
                    // unit status, notes, quick diagnosis, wait time and the modification fields.
                    // Truck, branch, driver, date, lugarRevision and the creation fields keep
                    // their first stored values.
                    if (orden.idOrdenTaller > 0)
                        conexion.Execute(@"update ordenTaller set estatus = @estatus, tipoOrden = @tipoOrden, tipoProgramacion = @tipoProgramacion,
                            clasificacion = @clasificacion, estatusUnidad = @estatusUnidad, observaciones = @observaciones, diagnosticoRapido = @diagnosticoRapido,
                            tiempoEspera = @tiempoEspera, usuarioModificacion = @usuarioModificacion, fechaModificacion = @fechaModificacion
                            where idOrdenTaller = @idOrdenTaller", valores, transaccion);
                    else
                        orden.idOrdenTaller = conexion.ExecuteScalar<long>(@"insert into ordenTaller (idCamion, idSucursal, idChofer, fechaOrden, estatus, tipoOrden,
                            tipoProgramacion, lugarRevision, clasificacion, estatusUnidad, observaciones, diagnosticoRapido, tiempoEspera, usuarioCreacion,
                            fechaCreacion, usuarioModificacion, fechaModificacion) values (@idCamion, @idSucursal, @idChofer, @fechaOrden, @estatus, @tipoOrden,
                            @tipoProgramacion, @lugarRevision, @clasificacion, @estatusUnidad, @observaciones, @diagnosticoRapido, @tiempoEspera,
                            @usuarioCreacion, @fechaCreacion, @usuarioModificacion, @fechaModificacion) returning idOrdenTaller", valores, transaccion);
                    // Neither statement above sets consecutivo, so the folio is read back from the
                    // stored row inside the same transaction and written onto the caller's object.
                    orden.consecutivo = conexion.ExecuteScalar<int>("select consecutivo from ordenTaller where idOrdenTaller = @idOrdenTaller", new { orden.idOrdenTaller }, transaccion);
                    // Faults are replaced as a whole: a null list or noAgregarFallas leaves the
                    // stored ones untouched, while an empty list deletes them all.
                    if (!orden.noAgregarFallas && orden.fallas != null)
                    {
                        conexion.Execute("delete from ordenTallerFalla where idOrdenTaller = @idOrdenTaller", new { orden.idOrdenTaller }, transaccion);
                        foreach (var falla in orden.fallas)
                            conexion.Execute(@"insert into ordenTallerFalla (idOrdenTaller, codigoFalla, descripcion, origen, comentarios)
                                values (@idOrdenTaller, @codigoFalla, @descripcion, @origen, @comentarios)",
                                new { orden.idOrdenTaller, falla.codigoFalla, falla.descripcion, origen = (int)falla.origen, falla.comentarios }, transaccion);
                    }
                    // Order and faults are kept only at this commit; any failure before it rolls
                    // both back when the transaction is disposed.
                    transaccion.Commit();
                    return orden.idOrdenTaller;
                }
            }
        }

        /// <summary>Stores the order's revision and replaces its parts; returns the revision's id.</summary>
        public int guardarTallerRevision(OrdenTallerRevision revision)
        {
            using (var conexion = Conexion.abrir())
            {
                conexion.Open();
                using (var transaccion = conexion.BeginTransaction())
                {
                    // Upsert on idOrdenTaller, so each order has one revision. Saving again
                    // changes the working fields but keeps usuarioCreacion and fechaCreacion from
                    // the first save, and returns the same id.
                    int id = conexion.ExecuteScalar<int>(@"insert into ordenTallerRevision (idOrdenTaller, mecanicoAsignado, tiempoEstimado, trabajoRealizar,
                        seUsaronRefacciones, comentarios, usuarioCreacion, fechaCreacion, usuarioModificacion, fechaModificacion) values (@idOrdenTaller,
                        @mecanicoAsignado, @tiempoEstimado, @trabajoRealizar, @seUsaronRefacciones, @comentarios, @usuarioCreacion, @fechaCreacion,
                        @usuarioModificacion, @fechaModificacion) on conflict (idOrdenTaller) do update set mecanicoAsignado = excluded.mecanicoAsignado,
                        tiempoEstimado = excluded.tiempoEstimado, trabajoRealizar = excluded.trabajoRealizar, seUsaronRefacciones = excluded.seUsaronRefacciones,
                        comentarios = excluded.comentarios, usuarioModificacion = excluded.usuarioModificacion, fechaModificacion = excluded.fechaModificacion
                        returning idOrdenTallerRevision",
                        new { revision.idOrdenTaller, revision.mecanicoAsignado, revision.tiempoEstimado, revision.trabajoRealizar, revision.seUsaronRefacciones,
                            revision.comentarios, revision.usuarioCreacion, revision.fechaCreacion, revision.usuarioModificacion, revision.fechaModificacion }, transaccion);
                    // Parts are tied to the order id, not the revision id. A null list leaves them
                    // as they are; an empty list clears them.
                    if (revision.refacciones != null)
                    {
                        conexion.Execute("delete from refaccionEnTaller where idOrdenTaller = @idOrdenTaller", new { revision.idOrdenTaller }, transaccion);
                        foreach (var refaccion in revision.refacciones)
                            conexion.Execute("insert into refaccionEnTaller (idOrdenTaller, idRefaccion, cantidad) values (@idOrdenTaller, @idRefaccion, @cantidad)",
                                new { revision.idOrdenTaller, refaccion.idRefaccion, refaccion.cantidad }, transaccion);
                    }
                    transaccion.Commit();
                    return id;
                }
            }
        }

        /// <summary>Stores a new workshop report from logistics; returns it with its id and folio.</summary>
        public ReporteLogisticaTaller guardarReporteLogisticaTaller(ReporteLogisticaTaller reporte)
        {
            using (var conexion = Conexion.abrir())
            {
                // The insert runs without a transaction, so it is committed when it returns. The
                // separate connection used by the read below can therefore see it.
                int id = conexion.ExecuteScalar<int>(@"insert into reporteLogisticaTaller (idCamion, idChofer, lugar, urlMaps, telefono, cargado, noOrillado,
                    fallaGeneral, posibleFalla, comentarios, estatus, usuarioCreacion, fechaCreacion, usuarioModificacion, fechaModificacion) values (@idCamion,
                    @idChofer, @lugar, @urlMaps, @telefono, @cargado, @noOrillado, @fallaGeneral, @posibleFalla, @comentarios, @estatus, @usuarioCreacion,
                    @fechaCreacion, @usuarioModificacion, @fechaModificacion) returning idReporteLogisticaTaller",
                    new { reporte.idCamion, reporte.idChofer, reporte.lugar, reporte.urlMaps, reporte.telefono, reporte.cargado, reporte.noOrillado,
                        reporte.fallaGeneral, reporte.posibleFalla, reporte.comentarios, estatus = (int)reporte.estatus, reporte.usuarioCreacion,
                        reporte.fechaCreacion, reporte.usuarioModificacion, reporte.fechaModificacion });
                // Reads the row back to return the database-filled columns along with the truck's
                // codigoInterno.
                return obtenerReporteLogisticaTaller(id);
            }
        }

        /// <summary>
        /// The left join keeps a report whose truck is missing, with a null codigoInternoCamion.
        /// Returns null when the id does not exist.
        /// </summary>
        public ReporteLogisticaTaller obtenerReporteLogisticaTaller(int idReporteLogisticaTaller)
        {
            using (var conexion = Conexion.abrir())
                return conexion.Query<ReporteLogisticaTaller>(@"select r.*, c.codigoInterno as codigoInternoCamion from reporteLogisticaTaller r
                    left join camion c on c.idCamion = r.idCamion where r.idReporteLogisticaTaller = @idReporteLogisticaTaller",
                    new { idReporteLogisticaTaller }).FirstOrDefault();
        }

        /// <summary>Links the report to an order (0: none) with the report's new status; returns the rows changed.</summary>
        public int asignarOrdenTaller(long idOrdenTaller, ReporteLogisticaTaller reporte)
        {
            // The status comes from the report object, while the order id is a separate argument.
            // fechaModificacion comes from the database clock. Returns 0 when the report id does
            // not exist.
            using (var conexion = Conexion.abrir())
                return conexion.Execute(@"update reporteLogisticaTaller set idOrdenTaller = @idOrdenTaller, estatus = @estatus, usuarioModificacion = @usuarioModificacion,
                    fechaModificacion = now() where idReporteLogisticaTaller = @idReporteLogisticaTaller",
                    new { idOrdenTaller, estatus = (int)reporte.estatus, reporte.usuarioModificacion, reporte.idReporteLogisticaTaller });
        }
    }
}
