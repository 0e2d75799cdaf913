using Common.Entities;
using Dapper;

namespace Domain.Models
{
    public class ImpresionSucursalModelo
    {
        /// <summary>
        /// The header data that the branch's printed documents carry, or null.
        /// </summary>
        public ImpresionSucursal datosImpresionSucursal(long idSucursal)
        {
            using (var conexion = Conexion.abrir())
            {
                return conexion.QueryFirstOrDefault<ImpresionSucursal>("select * from impresionsucursal where idsucursal = @idSucursal", new { idSucursal });
            }
        }
    }
}
