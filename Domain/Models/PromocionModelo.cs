using System.Collections.Generic;
using System.Linq;
using Common.Entities;
using Common.ValueObjects;
using Dapper;

namespace Domain.Models
{
    /// <summary>
    /// Promociones: buying a quantity of a base product gives another product or a discount.
    /// </summary>
    public class PromocionModelo
    {
        public TipoConexion tipoConexion { get; set; }

        /// <summary>The active promotions of the base product; null if it has none.</summary>
        public List<Promocion> buscarPromocionProducto(long idProducto)
        {
            using (var conexion = Conexion.abrir())
            {
                List<Promocion> promociones = conexion.Query<Promocion>("select * from promocion where productoBase = @idProducto and activa order by consecutivo",
                    new { idProducto }).ToList();
                return promociones.Count > 0 ? promociones : null;
            }
        }

        /// <summary>Records the movement that replicated the promotion (idEntidad names it).</summary>
        public void guardaMigradoDescargado(Promocion promocion, TipoMovimiento tipoMovimiento)
        {
            using (var conexion = Conexion.abrir())
            {
                MovimientoSucursalModelo.registrar(conexion, promocion.movimientoSucursal, promocion.movimientoSucursal?.idEntidad ?? 0);
            }
        }

        /// <summary>The consecutivo of the product's first active promotion, 0 if it has none.</summary>
        public int promocionExistente(long idProducto)
        {
            using (var conexion = Conexion.abrir())
            {
                return conexion.ExecuteScalar<int>("select coalesce(min(consecutivo), 0) from promocion where productoBase = @idProducto and activa", new { idProducto });
            }
        }

        public Promocion promocionPorId(long idPromocion)
        {
            using (var conexion = Conexion.abrir())
            {
                return conexion.QueryFirstOrDefault<Promocion>("select * from promocion where idPromocion = @idPromocion", new { idPromocion });
            }
        }
    }
}
