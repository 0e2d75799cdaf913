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

        private const string consulta = @"select p.*, coalesce(p.idProductoBase, 0) as ""idProducto"", coalesce(p.idProductoPromocion, 0) as ""idProducto"" from promocion p ";

        private static Promocion armar(Promocion promocion, Producto productoBase, Producto productoPromocion)
        {
            promocion.productoBase = productoBase;
            promocion.productoPromocion = productoPromocion;
            return promocion;
        }

        /// <summary>The active promotions of the base product; null if it has none.</summary>
        public List<Promocion> buscarPromocionProducto(long idProducto)
        {
            using (var conexion = Conexion.abrir())
            {
                List<Promocion> promociones = conexion.Query<Promocion, Producto, Producto, Promocion>(consulta + "where p.idProductoBase = @idProducto and p.activa order by p.consecutivo",
                    armar, new { idProducto }, splitOn: "idProducto,idProducto").ToList();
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
                return conexion.ExecuteScalar<int>("select coalesce(min(consecutivo), 0) from promocion where idProductoBase = @idProducto and activa", new { idProducto });
            }
        }

        public Promocion promocionPorId(long idPromocion)
        {
            using (var conexion = Conexion.abrir())
            {
                return conexion.Query<Promocion, Producto, Producto, Promocion>(consulta + "where p.idPromocion = @idPromocion", armar, new { idPromocion },
                    splitOn: "idProducto,idProducto").FirstOrDefault();
            }
        }
    }
}
