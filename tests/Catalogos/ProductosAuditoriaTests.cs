/*
 * Database-backed tests for two domain models. The first seeds a product and its stock in two
 * branches with raw SQL, changes its prices through ProductoModelo, and reads it back for branch
 * 2. The second saves a cancellation audit through AuditoriaModelo and reads the stored columns
 * directly.
 */
using System;
using Common.Entities;
using Common.Objetos;
using Domain.Models;
using Xunit;

namespace Tests.Catalogos
{
    public class ProductosAuditoriaTests
    {
        [Fact]
        public void ElNuevoPrecioSeGuardaYElProductoTraeLaExistenciaDeLaSucursalPedida()
        {
            string codigo = Datos.unico("P");
            long id = Datos.valor<long>("insert into producto (codigointerno, descripcion, precioventa) values (@codigo, 'BULTO CEMENTO', 200) returning idproducto", new { codigo });
            // Each branch gets a different stock, 35 in branch 1 and 7 in branch 2, so the 7
            // asserted below proves the stock comes from the requested branch and not from
            // whichever row comes first.
            Datos.valor<int>("insert into productosucursal (idproducto, idsucursal, existencia) values (@id, 1, 35), (@id, 2, 7)", new { id });
            var modelo = new ProductoModelo();

            modelo.actualizarPrecioProducto(id, 250, 180, new MovimientoSucursal { usuarioModificacion = "TEST" }, DateTime.Now);

            Producto producto = modelo.productoPorId(id, 2);
            Assert.Equal(250, producto.precioVenta);
            Assert.Equal(180.0, Convert.ToDouble(producto.precioCompra));
            Assert.Equal(7.0, Convert.ToDouble(producto.existencia));
        }

        [Fact]
        public void LaAuditoriaGuardaQuienAutorizoYPorQue()
        {
            string descripcion = Datos.unico("Cancelación de Devolucion:");

            new AuditoriaModelo().guardar(new CancelacionDTO { usuario = "GERENTE", motivo = "ERROR" }, descripcion);

            Assert.Equal("GERENTE|ERROR", Datos.valor<string>(
                "select autorizo || '|' || motivo from auditoria where descripcion = @descripcion", new { descripcion }));
        }
    }
}
