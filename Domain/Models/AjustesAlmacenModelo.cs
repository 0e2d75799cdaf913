using System.Collections.Generic;
using System.Linq;
using Common.Objetos;
using Dapper;

namespace Domain.Models
{
    public class AjustesAlmacenModelo
    {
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
