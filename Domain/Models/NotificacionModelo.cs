/*
 * Reads and writes branch notices and cancellation requests; each method opens its own connection
 * through Conexion.abrir and runs one parameterized statement with Dapper. Notices get a stored
 * number per destination branch when inserted, but are renumbered 1, 2, 3 when read. Cancellation
 * requests keep their estatus as the enum's name text. Every query and update here skips rows
 * whose estatus is APLICADA, so an applied request drops out of all of them. Branch scoping comes
 * from UsuarioLoginCache.sucursalActual, which gives 0 or null when no branch is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Cache;
using Common.Entities;
using Common.ValueObjects;
using Dapper;

namespace Domain.Models
{
    public class NotificacionModelo
    {
        public TipoConexion tipoConexion { get; set; }

        /// <summary>
        /// Stores a notice from one branch to another, numbered per destination branch.
        /// </summary>
        public void guardar(Notificacion notificacion)
        {
            using (var conexion = Conexion.abrir())
            {
                // The consecutivo is computed inside the insert as the highest one already stored
                // for the same destination branch plus one, or 1 for that branch's first notice.
                // For example, notices 1 to 4 stored for branch 7 make the next one 5. A null
                // destination makes the where clause match no row, so such a notice also gets 1. A
                // null mensaje or comentarioEstatus is stored as empty text, and enums are stored
                // as their int values.
                conexion.Execute(
                    @"insert into notificacion (consecutivo, mensaje, tipo, estatus, comentarioestatus, idsucursalorigen, idsucursaldestino, idremision,
                      iniciovigencia, finvigencia, usuariocreacion, fechacreacion, usuariomodificacion, fechamodificacion)
                      values ((select coalesce(max(consecutivo), 0) + 1 from notificacion where idsucursaldestino = @idSucursalDestino),
                      @mensaje, @tipo, @estatus, @comentarioEstatus, @idSucursalOrigen, @idSucursalDestino, @idRemision, @inicioVigencia, @finVigencia,
                      @usuarioCreacion, @fechaCreacion, @usuarioModificacion, @fechaModificacion)",
                    new
                    {
                        mensaje = notificacion.mensaje?.ToString() ?? "", tipo = (int)notificacion.tipo, estatus = (int)notificacion.estatus,
                        comentarioEstatus = notificacion.comentarioEstatus ?? "", idSucursalOrigen = notificacion.sucursalOrigen?.idSucursal,
                        idSucursalDestino = notificacion.sucursalDestino?.idSucursal, idRemision = notificacion.remision?.idRemision,
                        notificacion.inicioVigencia, notificacion.finVigencia, notificacion.usuarioCreacion, notificacion.fechaCreacion,
                        notificacion.usuarioModificacion, notificacion.fechaModificacion
                    });
            }
        }

        /// <summary>
        /// The notices of the given types in force on that date, numbered from 1 in that order.
        /// </summary>
        public List<Notificacion> notificaciones(DateTime fecha, List<TipoNotificacion> tipos)
        {
            using (var conexion = Conexion.abrir())
            {
                // The consecutivo returned here is not the stored one but a row_number over
                // idnotificacion among the matching rows, so the first matching notice always
                // reads as 1 whatever its branch. The types go in as an int array for = any(), so
                // an empty list matches nothing. between includes both ends, so a notice counts as
                // in force at its first and last vigencia instants.
                return conexion.Query<Notificacion>(
                    @"select row_number() over (order by idnotificacion)::int as consecutivo, mensaje, tipo, estatus, iniciovigencia, finvigencia,
                      usuariocreacion, fechacreacion from notificacion
                      where tipo = any(@tipos) and @fecha between iniciovigencia and finvigencia order by idnotificacion",
                    new { fecha, tipos = tipos.Select(t => (int)t).ToArray() }).ToList();
            }
        }

        /// <summary>
        /// The open (not APLICADA) cancellation requests of the session's branch, oldest first.
        /// </summary>
        public List<SolicitudCancelacion> listaSolicitudesCancelacion()
        {
            using (var conexion = Conexion.abrir())
            {
                // estatus is compared as the enum's name text, the form
                // guardarSolicitudCancelacion writes. With no current branch the parameter is 0,
                // and the @idSucursal = 0 test then drops the branch filter, so open requests of
                // every branch are listed.
                return conexion.Query<SolicitudCancelacion>(
                    @"select elemento, idelemento, consecutivo, motivo, personaavisada, usuariocreacion, fechacreacion
                      from solicitudcancelacion where estatus <> @aplicada and (@idSucursal = 0 or idsucursal = @idSucursal) order by fechacreacion",
                    new { aplicada = EstatusSolicitudCancelacion.APLICADA.ToString(), idSucursal = UsuarioLoginCache.sucursalActual?.idSucursal ?? 0 }).ToList();
            }
        }

        /// <summary>
        /// The open cancellation request of the element, or null.
        /// </summary>
        public SolicitudCancelacion obtenerSolicitudCancelacion(Elemento elemento, long idElemento)
        {
            using (var conexion = Conexion.abrir())
            {
                // Several open rows can exist for one element; the one with the highest id wins.
                // Returns null when the element has no request that is not APLICADA.
                return conexion.QueryFirstOrDefault<SolicitudCancelacion>(
                    @"select elemento, idelemento, consecutivo, motivo, personaavisada, usuariocreacion, fechacreacion
                      from solicitudcancelacion where elemento = @elemento and idelemento = @idElemento and estatus <> @aplicada
                      order by idsolicitudcancelacion desc limit 1",
                    new { elemento = (int)elemento, idElemento, aplicada = EstatusSolicitudCancelacion.APLICADA.ToString() });
            }
        }

        /// <summary>
        /// Stores a new (PENDIENTE) cancellation request of the element, for the session's branch.
        /// </summary>
        public void registrarSolicitudCancelacion(SolicitudCancelacion solicitud)
        {
            using (var conexion = Conexion.abrir())
            {
                // estatus is not written by this insert. idSucursal is null when no branch is set
                // in the session, and a null motivo or personaAvisada is stored as empty text.
                conexion.Execute(
                    @"insert into solicitudcancelacion (elemento, idelemento, consecutivo, idsucursal, motivo, personaavisada, usuariocreacion)
                      values (@elemento, @idElemento, @consecutivo, @idSucursal, @motivo, @personaAvisada, @usuarioCreacion)",
                    new
                    {
                        elemento = (int)solicitud.elemento, solicitud.idElemento, solicitud.consecutivo, idSucursal = UsuarioLoginCache.sucursalActual?.idSucursal,
                        motivo = solicitud.motivo ?? "", personaAvisada = solicitud.personaAvisada ?? "", solicitud.usuarioCreacion
                    });
            }
        }

        /// <summary>
        /// Stores the status change of the element's open request (APLICADA when its cancellation was made).
        /// </summary>
        public void guardarSolicitudCancelacion(SolicitudCancelacion solicitud)
        {
            using (var conexion = Conexion.abrir())
            {
                // Updates every row of the element that is not yet APLICADA, matched by element
                // rather than by request id. Once a row becomes APLICADA, later calls leave it
                // alone. fechamodificacion comes from the database clock, not from the object.
                conexion.Execute(
                    @"update solicitudcancelacion set estatus = @estatus, usuariomodificacion = @usuarioModificacion, fechamodificacion = now()
                      where elemento = @elemento and idelemento = @idElemento and estatus <> @aplicada",
                    new
                    {
                        estatus = solicitud.estatus.ToString(), solicitud.usuarioModificacion, elemento = (int)solicitud.elemento, solicitud.idElemento,
                        aplicada = EstatusSolicitudCancelacion.APLICADA.ToString()
                    });
            }
        }
    }
}
