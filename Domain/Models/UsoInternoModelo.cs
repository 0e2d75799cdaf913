/*
 * Records internal uses of goods and reads them back. guardar numbers a new use under a per-branch
 * lock inside one transaction, writes the header and then each product line, and returns the
 * consecutivo it assigned. buscar and lista find uses by branch, type and consecutivo or date
 * rather than by the stored id. Product lines keep their own quantity and price, so buscar
 * recomputes each importe.
 */
using System;
using System.Data;
using System.Linq;
using Common.Entities;
using Common.ValueObjects;
using Dapper;

namespace Domain.Models
{
    /// <summary>Internal use of goods: what an area takes out of the branch's stock, numbered per branch and type.</summary>
    public class UsoInternoModelo
    {
        /// <summary>Stores the internal use with its products under the next consecutivo of its branch and type, which it returns.</summary>
        public int guardar(UsoInterno usoInterno, long idSucursal, string usuario)
        {
            using (var conexion = Conexion.abrir())
            {
                conexion.Open();
                using (var transaccion = conexion.BeginTransaction())
                {
                    // PostgreSQL advisory lock keyed by the branch id and held until commit or
                    // rollback. Two saves for the same branch wait on each other, so they cannot
                    // both read the same max consecutivo below.
                    conexion.Execute("select pg_advisory_xact_lock(@idSucursal)", new { idSucursal }, transaccion);
                    // Next number per branch and type: with stored consecutivos 1, 2 and 5 it
                    // yields 6, and coalesce makes the first one 1 when none exist.
                    usoInterno.consecutivo = conexion.ExecuteScalar<int>("select coalesce(max(consecutivo), 0) + 1 from usoInterno where idSucursal = @idSucursal and tipo = @tipo",
                        new { idSucursal, tipo = (int)usoInterno.tipo }, transaccion);
                    // The total is always recomputed from the lines, ignoring any total the caller
                    // set; an empty product list gives 0.
                    usoInterno.total = usoInterno.productosUsoInterno.Sum(p => p.importe);
                    // With no area the header is stored with a null idArea; the returned id links
                    // the product lines.
                    long idUsoInterno = conexion.ExecuteScalar<long>(@"insert into usoInterno (consecutivo, idSucursal, idArea, tipo, solicita, entrega, autoriza, comentarios,
                        total, usuarioCreacion) values (@consecutivo, @idSucursal, @idArea, @tipo, @solicita, @entrega, @autoriza, @comentarios, @total, @usuario)
                        returning idUsoInterno", new { usoInterno.consecutivo, idSucursal, idArea = usoInterno.area?.idArea, tipo = (int)usoInterno.tipo, usoInterno.solicita,
                        usoInterno.entrega, usoInterno.autoriza, usoInterno.comentarios, usoInterno.total, usuario }, transaccion);
                    foreach (ProductoUsoInterno producto in usoInterno.productosUsoInterno)
                    {
                        // idProducto is resolved from codigoInterno by a subquery. It takes the
                        // highest id when several products share the code, and null when none
                        // does.
                        conexion.Execute(@"insert into productoUsoInterno (idUsoInterno, idProducto, codigoInterno, descripcion, cantidad, precio)
                            values (@idUsoInterno, (select max(idProducto) from producto where codigoInterno = @codigoInterno), @codigoInterno, @descripcion, @cantidad, @precio)",
                            new { idUsoInterno, producto.codigoInterno, producto.descripcion, producto.cantidad, producto.precio }, transaccion);
                    }
                    // Any exception before this leaves the transaction uncommitted, so disposing
                    // it rolls back the header and every line together.
                    transaccion.Commit();
                    return usoInterno.consecutivo;
                }
            }
        }

        /// <summary>The internal use of the branch and type with that consecutivo, with its area and products; null if none.</summary>
        public UsoInterno buscar(int consecutivo, TipoUsoInterno tipo, long idSucursal)
        {
            using (var conexion = Conexion.abrir())
            {
                var datos = new { consecutivo, tipo = (int)tipo, idSucursal };
                // Dapper splits each row at idArea. Earlier columns fill the UsoInterno, while
                // idArea and descripcion fill the Area the lambda attaches; descripcion is empty
                // text for uses without an area.
                UsoInterno usoInterno = conexion.Query<UsoInterno, Area, UsoInterno>(@"select u.consecutivo, u.tipo, u.solicita, u.entrega, u.autoriza, u.comentarios, u.total,
                    u.fechaCreacion as ""fechaCreacion"", u.idArea as ""idArea"", coalesce(a.descripcion, '') as descripcion
                    from usoInterno u left join area a on a.idArea = u.idArea where u.consecutivo = @consecutivo and u.tipo = @tipo and u.idSucursal = @idSucursal",
                    (u, a) => { u.area = a; return u; }, datos, splitOn: "idArea").FirstOrDefault();
                if (usoInterno == null) return null;
                // The products are found again through consecutivo, type and branch because
                // idUsoInterno is not selected above. Ordering by their own id returns them in the
                // order guardar inserted them.
                usoInterno.productosUsoInterno = conexion.Query<ProductoUsoInterno>(@"select p.codigoInterno as ""codigoInterno"", p.descripcion, p.cantidad, p.precio,
                    p.cantidad * p.precio as importe from productoUsoInterno p join usoInterno u on u.idUsoInterno = p.idUsoInterno
                    where u.consecutivo = @consecutivo and u.tipo = @tipo and u.idSucursal = @idSucursal order by p.idProductoUsoInterno", datos).ToList();
                return usoInterno;
            }
        }
    

        /// <summary>The branch's internal uses of the type since the date, newest first, with how many products each holds.</summary>
        public DataTable lista(TipoUsoInterno tipo, long idSucursal, DateTime desde)
        {
            using (var conexion = Conexion.abrir())
            {
                var usos = new DataTable();
                // desde.Date drops the time, so a call made with 15:30 still includes that day's
                // earlier uses. Each row counts its lines by subquery and shows an empty area when
                // none is set.
                usos.Load(conexion.ExecuteReader(@"select u.consecutivo, u.fechaCreacion as ""fechaCreacion"", coalesce(a.descripcion, '') as area, u.solicita,
                    (select count(*) from productoUsoInterno p where p.idUsoInterno = u.idUsoInterno) as productos, u.total
                    from usoInterno u left join area a on a.idArea = u.idArea where u.tipo = @tipo and u.idSucursal = @idSucursal and u.fechaCreacion >= @desde
                    order by u.consecutivo desc", new { tipo = (int)tipo, idSucursal, desde = desde.Date }));
                return usos;
            }
        }
    }
}
