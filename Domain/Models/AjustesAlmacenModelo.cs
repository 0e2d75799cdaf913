using System.Collections.Generic;
using System.Linq;
using Common.Cache;
using Common.Objetos;
using Dapper;

namespace Domain.Models
{
    public class AjustesAlmacenModelo
    {
        /// <summary>
        /// Posts the adjustments of one capture under the branch's next consecutivo of the day (identificador yyMMdd) and
        /// adds each signed quantity to the branch's stock of the product, all or none; returns the consecutivo.
        /// </summary>
        public int guardarAjustes(List<MovimientoContrarioDTO> ajustes)
        {
            using (var conexion = Conexion.abrir())
            {
                conexion.Open();
                using (var transaccion = conexion.BeginTransaction())
                {
                    conexion.Execute("lock table ajusteAlmacen in exclusive mode", null, transaccion);
                    int consecutivo = conexion.ExecuteScalar<int>(@"select coalesce(max(consecutivo), 0) + 1 from ajusteAlmacen
                        where idSucursal = @idSucursal and identificador = @identificador", new { ajustes[0].idSucursal, ajustes[0].identificador }, transaccion);
                    foreach (var a in ajustes)
                    {
                        conexion.Execute(@"insert into ajusteAlmacen (identificador, consecutivo, idSucursal, idProducto, productoReferenciado, cantidad, cantidadVenta,
                            descripcion, idCatalogoMovimiento, tipo, origen, idOrigen, usuarioCreacion) values (@identificador, @consecutivo, @idSucursal, @idProducto,
                            @productoReferenciado, @cantidad, @cantidadVenta, @descripcion, @idCatalogoMovimiento, @tipo, @origen, @idOrigen, @usuario)",
                            new { a.identificador, consecutivo, a.idSucursal, a.idProducto, a.productoReferenciado, a.cantidad, a.cantidadVenta, a.descripcion,
                                a.idCatalogoMovimiento, tipo = (int)a.tipo, origen = (int)a.origen, a.idOrigen, usuario = UsuarioLoginCache.username }, transaccion);
                        conexion.Execute(@"insert into productoSucursal (idProducto, idSucursal, existencia) values (@idProducto, @idSucursal, @cantidad)
                            on conflict (idProducto, idSucursal) do update set existencia = productoSucursal.existencia + excluded.existencia",
                            new { a.idProducto, a.idSucursal, a.cantidad }, transaccion);
                    }
                    transaccion.Commit();
                    return consecutivo;
                }
            }
        }

        /// <summary>
        /// Posts, for each stock adjustment given, the adjustment that undoes it: the same product and reason with
        /// the quantities negated, pointing at the original, and takes the original quantity back out of the branch's
        /// stock of the product; returns the number of adjustments posted.
        /// </summary>
        public int guardarMovimientosContrarios(List<MovimientoContrarioDTO> movimientos)
        {
            using (var conexion = Conexion.abrir())
            {
                conexion.Open();
                using (var transaccion = conexion.BeginTransaction())
                {
                    int guardados = 0;
                    foreach (var m in movimientos)
                        guardados += conexion.Execute(@"insert into ajusteAlmacen (identificador, consecutivo, idSucursal, idProducto, productoReferenciado, cantidad,
                            cantidadVenta, descripcion, idCatalogoMovimiento, tipo, origen, idOrigen)
                            select identificador, consecutivo, idSucursal, idProducto, productoReferenciado, -cantidad, -cantidadVenta, @descripcion,
                            idCatalogoMovimiento, tipo, origen, idAjusteAlmacen from ajusteAlmacen where idAjusteAlmacen = @idAjusteAlmacen",
                            new { m.descripcion, m.idAjusteAlmacen }, transaccion);
                    conexion.Execute(@"update productoSucursal ps set existencia = ps.existencia - a.cantidad from ajusteAlmacen a
                        where a.idAjusteAlmacen = any(@ajustes) and ps.idProducto = a.idProducto and ps.idSucursal = a.idSucursal",
                        new { ajustes = movimientos.Select(x => x.idAjusteAlmacen).ToArray() }, transaccion);
                    transaccion.Commit();
                    return guardados;
                }
            }
        }
    }
}
