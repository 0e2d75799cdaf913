using System.Collections.Generic;
using System.Linq;
using Common.Cache;
using Common.Entities;
using Dapper;

namespace Domain.Models
{
    /// <summary>
    /// Pending tasks of the dashboard: the access code of a delivery to a private colonia (REMISION),
    /// transfers (TRANSFERENCIA) and workshop jobs (TALLER). Each type is seen by its creator and by the
    /// staff of its area: LOGISTICA, TRANSFERENCIAS and TALLER.
    /// </summary>
    public class AccesoQrModelo
    {
        private const string PENDIENTE = "PENDIENTE";

        private const string DEL_USUARIO_O_SU_AREA = @"(usuariocreacion = @usuario or (case tipo when 'REMISION' then 'LOGISTICA'
            when 'TRANSFERENCIA' then 'TRANSFERENCIAS' else tipo end) = any(@areas))";

        /// <summary>
        /// Records that the delivery of the remisión (the trip its flow names) waits for its access code.
        /// </summary>
        public void guardar(Remision remision)
        {
            using (var conexion = Conexion.abrir())
            {
                conexion.Execute(
                    @"insert into accesoqr (idremision, numeroviaje, tipo, idsucursal, consecutivo, cliente, urlmaps, usuariocreacion)
                      values (@idRemision, @numeroViaje, 'REMISION', @idSucursal, @consecutivo, @cliente, @urlMaps, @usuario)",
                    new
                    {
                        remision.idRemision, numeroViaje = remision.flujo?.numeroViaje > 0 ? remision.flujo.numeroViaje : 1,
                        idSucursal = remision.sucursal?.idSucursal ?? UsuarioLoginCache.sucursalActual?.idSucursal ?? 0, remision.consecutivo,
                        cliente = remision.cliente?.persona == null ? "" : $"{remision.cliente.persona.nombre} {remision.cliente.persona.apellidoPaterno} {remision.cliente.persona.apellidoMaterno}".Trim(),
                        urlMaps = remision.domicilio?.urlMaps ?? "", usuario = remision.usuarioCreacion ?? UsuarioLoginCache.username
                    });
            }
        }

        /// <summary>
        /// Marks the trip's pending code as uploaded; returns the rows changed.
        /// </summary>
        public int guardarCodigo(long idRemision, int numeroViaje, string usuario)
        {
            using (var conexion = Conexion.abrir())
            {
                return conexion.Execute(
                    @"update accesoqr set estatus = 'SUBIDO', usuariomodificacion = @usuario, fechamodificacion = now()
                      where idremision = @idRemision and numeroviaje = @numeroViaje and tipo = 'REMISION' and estatus = @pendiente",
                    new { idRemision, numeroViaje, usuario, pendiente = PENDIENTE });
            }
        }

        /// <summary>
        /// Skips a pending task: a REMISION by its idAccesoQr, any other type by its idRemision.
        /// </summary>
        public int omitirCodigo(long id, string usuario, string tipo)
        {
            using (var conexion = Conexion.abrir())
            {
                return conexion.Execute(
                    @"update accesoqr set estatus = 'OMITIDO', usuariomodificacion = @usuario, fechamodificacion = now()
                      where tipo = @tipo and estatus = @pendiente and case when @tipo = 'REMISION' then idaccesoqr = @id else idremision = @id end",
                    new { id, usuario, tipo, pendiente = PENDIENTE });
            }
        }

        /// <summary>
        /// The branch's pending tasks that the user created or that belong to the user's areas.
        /// </summary>
        public List<AccesoQr> listadoNotificaciones(string usuario, long idSucursal, List<string> areas)
        {
            using (var conexion = Conexion.abrir())
            {
                return conexion.Query<AccesoQr>(
                    $@"select idaccesoqr, idremision, numeroviaje, tipo, idsucursal, consecutivo, cliente, detalles, titulo, prioridad,
                       urlmaps, textover, usuariocreacion, fechacreacion from accesoqr
                       where estatus = @pendiente and idsucursal = @idSucursal and {DEL_USUARIO_O_SU_AREA} order by fechacreacion",
                    new { usuario, idSucursal, areas = (areas ?? new List<string>()).ToArray(), pendiente = PENDIENTE }).ToList();
            }
        }

        /// <summary>
        /// How many tasks of the type wait in the branch: the user's own, or every one when usuario is empty.
        /// </summary>
        public int cuantosCodigosPendientes(string usuario, long idSucursal, string tipo)
        {
            using (var conexion = Conexion.abrir())
            {
                return conexion.ExecuteScalar<int>(
                    @"select count(*) from accesoqr where estatus = @pendiente and idsucursal = @idSucursal and tipo = @tipo
                      and (@usuario = '' or usuariocreacion = @usuario)",
                    new { usuario = usuario ?? "", idSucursal, tipo, pendiente = PENDIENTE });
            }
        }
    }
}
