/*
 * Reads, creates and cancels customer returns and their product lines, and answers how much of a
 * sale has already been returned. Every method opens its own connection through Conexion.abrir, so
 * calls share no state. guardar is the only multi-statement write: it inserts the header and every
 * product line in one transaction and numbers the header in the same insert. Callers use
 * existeDevolucion and cantidadDevueltaProducto to see earlier returns before building a new one,
 * and cancelar updates only the header, so its product lines stay stored. Cancelled returns drop
 * out of both of those checks.
 */
using System;
using System.Data;
using System.Linq;
using Common.Cache;
using Common.Entities;
using Common.Objetos;
using Common.ValueObjects;
using Dapper;

namespace Domain.Models
{
    /// <summary>
    /// Devoluciones: products a customer returns from a remisión, ticket, front or an outside sale. They are
    /// numbered per branch and day (identificador yyMMdd) and carry a folio that runs over all of them.
    /// </summary>
    public class DevolucionModelo
    {
        /// <summary>The signed-in branch's return with that consecutivo on that day, with its products and branches; null if none.</summary>
        public Devolucion buscar(DevolucionDTO devolucionDTO)
        {
            using (var conexion = Conexion.abrir())
            {
                // When no branch is signed in, idSucursal becomes 0 and the filter matches returns
                // of any branch. If several rows share the consecutivo and identificador, the
                // newest idDevolucion wins.
                Devolucion devolucion = conexion.QueryFirstOrDefault<Devolucion>(@"select * from devolucion where consecutivo = @consecutivo
                    and identificador = @identificador and (@idSucursal = 0 or idSucursal = @idSucursal) order by idDevolucion desc limit 1",
                    new { devolucionDTO.consecutivo, devolucionDTO.identificador, idSucursal = UsuarioLoginCache.sucursalActual?.idSucursal ?? 0 });
                if (devolucion == null) return null;
                // The branch ids are read again as plain columns because select * maps into
                // objects that hold sucursal and sucursalOrigen as entities, not as ids.
                var ids = conexion.QueryFirst<(long? idSucursal, long? idSucursalOrigen)>("select idSucursal, idSucursalOrigen from devolucion where idDevolucion = @idDevolucion",
                    new { devolucion.idDevolucion });
                devolucion.sucursal = Relaciones.sucursal(conexion, ids.idSucursal);
                devolucion.sucursalOrigen = Relaciones.sucursal(conexion, ids.idSucursalOrigen);
                // Product lines come back in insertion order.
                devolucion.productosDevolucion = conexion.Query<ProductoDevolucion>("select * from productoDevolucion where idDevolucion = @idDevolucion order by idProductoDevolucion",
                    new { devolucion.idDevolucion }).ToList();
                return devolucion;
            }
        }

        /// <summary>Stores the cancellation (status, who, when, why); null if the return was not found.</summary>
        public DevolucionDTO cancelar(Devolucion devolucion)
        {
            using (var conexion = Conexion.abrir())
            {
                // The returning clause gives back the stored numbers and new status.
                // QueryFirstOrDefault yields null when no row has that idDevolucion. The product
                // lines are left untouched.
                return conexion.QueryFirstOrDefault<DevolucionDTO>(@"update devolucion set estatus = @estatus, motivoCancelacion = @motivoCancelacion,
                    usuarioCancelacion = @usuarioCancelacion, fechaCancelacion = @fechaCancelacion where idDevolucion = @idDevolucion
                    returning consecutivo, folio, identificador, estatus",
                    new { estatus = (int)devolucion.estatus, devolucion.motivoCancelacion, devolucion.usuarioCancelacion,
                        devolucion.fechaCancelacion, devolucion.idDevolucion });
            }
        }

        /// <summary>How much of each product of the element has already been returned (returns not cancelled).</summary>
        public DataTable cantidadDevueltaProducto(ElementoDevolucion elemento, long idElemento)
        {
            using (var conexion = Conexion.abrir())
            {
                var tabla = new DataTable();
                // The aliases are quoted so the DataTable columns keep their mixed case in
                // PostgreSQL. A product missing from the table has not been returned yet. For
                // example, two open returns of 2 and 3 units of product 5 give the row (5, 5).
                tabla.Load(conexion.ExecuteReader(@"select p.idProducto as ""idProducto"", sum(p.cantidadDevolver) as ""cantidadDevueltaProducto""
                    from productoDevolucion p join devolucion d on d.idDevolucion = p.idDevolucion
                    where d.elemento = @elemento and d.idElemento = @idElemento and d.estatus <> @cancelado group by p.idProducto",
                    new { elemento = (int)elemento, idElemento, cancelado = (int)EstatusVentas.CANCELADO }));
                return tabla;
            }
        }

        /// <summary>Whether the element has a return that is not cancelled.</summary>
        public bool existeDevolucion(ElementoDevolucion elemento, long idElemento)
        {
            using (var conexion = Conexion.abrir())
            {
                // A cancelled return does not count, so an element whose returns were all
                // cancelled can be returned again.
                return conexion.ExecuteScalar<bool>(@"select exists (select 1 from devolucion where elemento = @elemento and idElemento = @idElemento
                    and estatus <> @cancelado)", new { elemento = (int)elemento, idElemento, cancelado = (int)EstatusVentas.CANCELADO });
            }
        }

        /// <summary>Stores a new return, PENDIENTE, with its products, numbered after the branch's last one of the day; returns its numbers.</summary>
        public DevolucionDTO guardar(Devolucion devolucion)
        {
            using (var conexion = Conexion.abrir())
            {
                conexion.Open();
                using (var transaccion = conexion.BeginTransaction())
                {
                    // An unset creation date falls back to the current time. Both the stored date
                    // and the day number come from this one value.
                    DateTime fechaCreacion = devolucion.fechaCreacion == default(DateTime) ? DateTime.Now : devolucion.fechaCreacion;
                    // The day number is the two-digit year, month and day read as one integer, and
                    // it is what groups consecutivos per day.
                    int identificador = int.Parse(fechaCreacion.ToString("yyMMdd"));
                    long? idSucursal = devolucion.sucursal?.idSucursal;
                    // consecutivo restarts at 1 for each branch and day, while folio counts over
                    // the whole table. Both are computed inside the insert itself. The status is
                    // always stored as PENDIENTE, whatever the entity holds.
                    devolucion.idDevolucion = conexion.ExecuteScalar<int>(@"insert into devolucion (consecutivo, folio, identificador, elemento, idElemento,
                        consecutivoElemento, fechaElemento, idSucursal, idSucursalOrigen, atiende, motivo, monto, estatus, estatusFinanciero, usuarioCreacion,
                        fechaCreacion) values ((select coalesce(max(consecutivo), 0) + 1 from devolucion where identificador = @identificador and idSucursal = @idSucursal),
                        (select coalesce(max(folio), 0) + 1 from devolucion), @identificador, @elemento, @idElemento, @consecutivoElemento, @fechaElemento,
                        @idSucursal, @idSucursalOrigen, @atiende, @motivo, @monto, @estatus, @estatusFinanciero, @usuarioCreacion, @fechaCreacion)
                        returning idDevolucion",
                        new { identificador, elemento = (int)devolucion.elemento, devolucion.idElemento, devolucion.consecutivoElemento, devolucion.fechaElemento,
                            idSucursal, idSucursalOrigen = devolucion.sucursalOrigen?.idSucursal, devolucion.atiende, devolucion.motivo, devolucion.monto,
                            estatus = (int)EstatusVentas.PENDIENTE, estatusFinanciero = (int)devolucion.estatusFinanciero, devolucion.usuarioCreacion, fechaCreacion },
                        transaccion);
                    // A null product list stores a return with no lines. Every line uses the
                    // transaction, so a failing line leaves no header behind, because the
                    // transaction is disposed without a commit.
                    foreach (ProductoDevolucion producto in devolucion.productosDevolucion ?? new ProductoDevolucion[0])
                    {
                        conexion.Execute(@"insert into productoDevolucion (idDevolucion, idProducto, codigoInterno, descripcion, cantidad, cantidadDevolver,
                            cantidadVenta, precio, iva, importe, subtotal, descuento, total, productoReferencia) values (@idDevolucion, @idProducto,
                            @codigoInterno, @descripcion, @cantidad, @cantidadDevolver, @cantidadVenta, @precio, @iva, @importe, @subtotal, @descuento,
                            @total, @productoReferencia)",
                            new { devolucion.idDevolucion, producto.idProducto, producto.codigoInterno, producto.descripcion,
                                producto.cantidad, producto.cantidadDevolver, producto.cantidadVenta, producto.precio,
                                producto.iva, producto.importe, producto.subtotal, producto.descuento, producto.total,
                                producto.productoReferencia }, transaccion);
                    }
                    // The numbers are read back inside the transaction, before the commit, so they
                    // match the row just inserted.
                    DevolucionDTO registro = conexion.QueryFirst<DevolucionDTO>("select consecutivo, folio, identificador, estatus from devolucion where idDevolucion = @idDevolucion",
                        new { devolucion.idDevolucion }, transaccion);
                    transaccion.Commit();
                    // The entity is updated only after the commit succeeds, so it never holds
                    // numbers from a rolled-back insert.
                    devolucion.consecutivo = registro.consecutivo;
                    devolucion.folio = registro.folio;
                    devolucion.identificador = identificador;
                    return registro;
                }
            }
        }
    }
}
