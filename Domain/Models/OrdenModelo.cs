/*
 * Stores orders with their product lines and reads them back by consecutivo and type. guardar
 * numbers each order as the highest consecutivo of its branch and type plus one. It writes the
 * order and its lines in one transaction while holding a per-branch advisory lock. buscar and
 * productosOrden both pick the row with the highest idOrden for that consecutivo and type, so they
 * agree on which order is meant when several branches share a number.
 */
using System.Collections.Generic;
using System.Linq;
using Common.Entities;
using Common.ValueObjects;
using Common.Views;
using Dapper;

namespace Domain.Models
{
    /// <summary>Purchase, transfer, service and workshop orders of a branch, numbered per branch and type of order.</summary>
    public class OrdenModelo
    {
        /// <summary>Stores the order (Pendiente) with its products at their purchase price under the next consecutivo, which it returns.</summary>
        public int guardar(Orden orden, List<ProductoVenta> productos, string usuario)
        {
            using (var conexion = Conexion.abrir())
            {
                // Opened explicitly so that the lock, the numbering query and the inserts all run
                // on one session inside one transaction.
                conexion.Open();
                using (var transaccion = conexion.BeginTransaction())
                {
                    long idSucursal = orden.sucursal.idSucursal;
                    // pg_advisory_xact_lock is held until the transaction ends, on commit or
                    // rollback. Two saves for the same branch, of any order type, therefore take
                    // turns and cannot both read the same max.
                    conexion.Execute("select pg_advisory_xact_lock(@idSucursal)", new { idSucursal }, transaccion);
                    // For example, a branch whose transfer orders reach 7 gets 8, and the first
                    // order of a type gets 1. This value and the Pendiente status are also written
                    // back into the caller's Orden.
                    orden.consecutivo = conexion.ExecuteScalar<int>("select coalesce(max(consecutivo), 0) + 1 from orden where idSucursal = @idSucursal and tipoOrden = @tipoOrden",
                        new { idSucursal, tipoOrden = (int)orden.tipoOrden }, transaccion);
                    orden.estatus = EstatusOrden.Pendiente;
                    long idOrden = conexion.ExecuteScalar<long>(@"insert into orden (consecutivo, idSucursal, idProveedor, tipoOrden, metodoSurtido, estatus, usuarioCreacion)
                        values (@consecutivo, @idSucursal, @idProveedor, @tipoOrden, @metodoSurtido, @estatus, @usuario) returning idOrden",
                        new { orden.consecutivo, idSucursal, idProveedor = orden.proveedor?.idProveedor, tipoOrden = (int)orden.tipoOrden,
                            metodoSurtido = (int)orden.metodoSurtido, estatus = (int)orden.estatus, usuario }, transaccion);
                    // If any line fails, Commit is never reached, and disposing the transaction
                    // rolls back the order row as well.
                    foreach (ProductoVenta producto in productos)
                    {
                        conexion.Execute("insert into productoOrden (idOrden, idProducto, cantidad, precioCompra) values (@idOrden, @idProducto, @cantidad, @precioCompra)",
                            new { idOrden, producto.idProducto, producto.cantidad, producto.precioCompra }, transaccion);
                    }
                    transaccion.Commit();
                    return orden.consecutivo;
                }
            }
        }

        /// <summary>The newest order of that type with that consecutivo; null if none.</summary>
        public Orden buscar(int consecutivo, TipoOrden tipoOrden)
        {
            using (var conexion = Conexion.abrir())
            {
                // Columns before o.idSucursal fill the Orden; from idSucursal on they fill the
                // Sucursal. When the branch row is missing, the Sucursal still exists with an
                // empty descripcion. No branch filter is applied, so the newest order with that
                // number across all branches is returned.
                return conexion.Query<Orden, Sucursal, Orden>(@"select o.consecutivo, o.estatus, o.metodoSurtido as ""metodoSurtido"", o.tipoOrden as ""tipoOrden"",
                    o.idSucursal as ""idSucursal"", coalesce(s.descripcion, '') as descripcion from orden o left join sucursal s on s.idSucursal = o.idSucursal
                    where o.consecutivo = @consecutivo and o.tipoOrden = @tipoOrden order by o.idOrden desc limit 1",
                    (o, s) => { o.sucursal = s; return o; }, new { consecutivo, tipoOrden = (int)tipoOrden }, splitOn: "idSucursal").FirstOrDefault();
            }
        }

        /// <summary>The products of the newest order of that type with that consecutivo.</summary>
        public List<ProductoVenta> productosOrden(int consecutivo, TipoOrden tipoOrden)
        {
            using (var conexion = Conexion.abrir())
            {
                // importe is computed per line; for example, 3 × 12.50 gives 37.50. When no order
                // matches, the subquery yields null and the list comes back empty.
                return conexion.Query<ProductoVenta>(@"select p.idProducto as ""idProducto"", p.codigoInterno as ""codigoInterno"", p.descripcion, po.cantidad,
                    po.precioCompra as ""precioCompra"", po.cantidad * po.precioCompra as importe from productoOrden po join producto p on p.idProducto = po.idProducto
                    where po.idOrden = (select max(idOrden) from orden where consecutivo = @consecutivo and tipoOrden = @tipoOrden) order by po.idProductoOrden",
                    new { consecutivo, tipoOrden = (int)tipoOrden }).ToList();
            }
        }
    }
}
