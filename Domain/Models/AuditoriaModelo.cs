using Common.Cache;
using Common.Objetos;
using Dapper;

namespace Domain.Models
{
    public class AuditoriaModelo
    {
        /// <summary>
        /// Records what the session's user did, with the authorization (who and why) when one was given.
        /// </summary>
        public void guardar(CancelacionDTO autorizacion, string descripcion, string detalle = "")
        {
            using (var conexion = Conexion.abrir())
            {
                conexion.Execute(
                    @"insert into auditoria (descripcion, motivo, autorizo, idsucursal, detalle, usuariocreacion)
                      values (@descripcion, @motivo, @autorizo, @idSucursal, @detalle, @usuario)",
                    new
                    {
                        descripcion, motivo = autorizacion?.motivo ?? "", autorizo = autorizacion?.usuario?.ToString() ?? "",
                        idSucursal = UsuarioLoginCache.sucursalActual?.idSucursal, detalle = detalle ?? "", usuario = UsuarioLoginCache.username
                    });
            }
        }
    }
}
