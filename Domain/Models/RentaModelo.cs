using Common.Catalogs;
using Common.Entities;
using Common.Objetos;
using Common.ValueObjects;
using Dapper;

namespace Domain.Models
{
    /// <summary>
    /// Rentals (scaffolding hire) that are paid at the counter.
    /// </summary>
    public class RentaModelo
    {
        /// <summary>Finds a rental by idRenta, or else by consecutivo; null if none.</summary>
        public Renta buscar(RentaDTO rentaDTO)
        {
            using (var conexion = Conexion.abrir())
            {
                Renta renta = conexion.QueryFirstOrDefault<Renta>(@"select * from renta where (@idRenta > 0 and idRenta = @idRenta)
                    or (@idRenta <= 0 and consecutivo = @consecutivo) order by idRenta desc limit 1", new { rentaDTO.idRenta, rentaDTO.consecutivo });
                if (renta == null) return null;
                var ids = conexion.QueryFirst<(long? idSucursal, long? idSucursalPago, int? idTipo)>(
                    "select idSucursal, idSucursalPago, idTipo from renta where idRenta = @idRenta", new { renta.idRenta });
                renta.sucursal = Relaciones.sucursal(conexion, ids.idSucursal);
                renta.sucursalPago = Relaciones.sucursal(conexion, ids.idSucursalPago);
                renta.tipo = ids.idTipo == null ? null : new CatalogoTipoRemision { idTipo = ids.idTipo.Value };
                return renta;
            }
        }

        /// <summary>Sets the rental's status and who paid it, where and when; it counts as paid when PAGADO.</summary>
        public bool pagar(long idRenta, string usuario, long idSucursal, EstatusVentas estatus, Elemento elemento, TipoElemento tipoElemento, bool replicar)
        {
            using (var conexion = Conexion.abrir())
            {
                return conexion.Execute(@"update renta set estatus = @estatus, pagado = @pagado, usuarioPago = @usuario, idSucursalPago = @idSucursal,
                    fechaPago = now() where idRenta = @idRenta", new { idRenta, usuario, idSucursal, estatus = (int)estatus, pagado = estatus == EstatusVentas.PAGADO }) > 0;
            }
        }
    }
}
