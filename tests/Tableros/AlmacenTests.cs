/*
 * Integration tests, run against the PostgreSQL database named by the "conexion" connection
 * string, check that stock adjustments and damaged-goods captures are numbered per branch. Each
 * test gets a fresh product and a random branch id from producto, so the branch's numbering starts
 * at 1 and its stock row holds only what the test wrote. The adjustment test saves twice through
 * AjustesAlmacenModelo and reads productoSucursal and ajusteAlmacen back with Dapper. The
 * damaged-goods test drives frmMaterialDañado by reflection, takes the list it captured and saves
 * that list twice through ProductoModelo.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Common.Cache;
using Common.Entities;
using Common.Objetos;
using Common.ValueObjects;
using Common.Views;
using Dapper;
using Domain.Models;
using Npgsql;
using Presentation.Formularios;
using Xunit;

namespace Tests.Tableros
{
    /// <summary>Stock adjustments and damaged goods: numbered per branch, adjustments move the branch's stock.</summary>
    public class AlmacenTests
    {
        /// <summary>
        /// Each call returns a new, unopened connection, and callers dispose it with using.
        /// </summary>
        private static NpgsqlConnection conexion() => new NpgsqlConnection(ConfigurationManager.ConnectionStrings["conexion"].ConnectionString);

        /// <summary>
        /// Inserts one product and returns its id and code with a random branch id from 1,000,000
        /// up to int.MaxValue, so earlier rows are unlikely to share the branch.
        /// </summary>
        private static (long idProducto, string codigo, long idSucursal) producto()
        {
            // Eight upper-cased hex characters of a new GUID keep codigoInterno distinct between
            // runs.
            string codigo = "TAB" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
            using (var db = conexion())
                return (db.ExecuteScalar<long>("insert into producto (codigoInterno, descripcion) values (@codigo, 'PRODUCTO DE PRUEBA') returning idProducto", new { codigo }),
                    codigo, new Random().Next(1_000_000, int.MaxValue));
        }

        [Fact]
        public void CadaCapturaDeAjustesTomaSuConsecutivoYSumaLaCantidadConSignoALaExistencia()
        {
            var (idProducto, _, idSucursal) = producto();
            // Both product fields point at the test product, and cantidad and cantidadVenta carry
            // the same signed value, so an exit is passed as a negative quantity.
            MovimientoContrarioDTO ajuste(double cantidad, TipoAjuste tipo) => new MovimientoContrarioDTO
            {
                identificador = 261214, idSucursal = idSucursal, idProducto = idProducto, productoReferenciado = idProducto, cantidad = cantidad,
                cantidadVenta = cantidad, descripcion = "Conteo", idCatalogoMovimiento = 1, tipo = tipo
            };
            var modelo = new AjustesAlmacenModelo();

            // Both lines go in one call and share one consecutive number, and the next call takes
            // the following number.
            int primero = modelo.guardarAjustes(new List<MovimientoContrarioDTO> { ajuste(5, TipoAjuste.ENTRADA), ajuste(1, TipoAjuste.ENTRADA) });
            int segundo = modelo.guardarAjustes(new List<MovimientoContrarioDTO> { ajuste(-2, TipoAjuste.SALIDA) });

            Assert.Equal(new[] { 1, 2 }, new[] { primero, segundo });
            // The catalog for exits must list at least one movement with a positive id.
            Assert.Contains(new CatalogoMovimientosModelo().catalogo(TipoAjuste.SALIDA), m => m.idCatalogoMovimiento > 0);
            using (var db = conexion())
            {
                // The signed quantity of every line is added to existencia: 5 + 1 + (-2) = 4.
                Assert.Equal(4, db.ExecuteScalar<double>("select existencia from productoSucursal where idProducto = @idProducto and idSucursal = @idSucursal", new { idProducto, idSucursal }));
                // There is one ajusteAlmacen row per line, in insertion order: the two lines of
                // the first call carry 1 and the single line of the second call carries 2.
                Assert.Equal(new[] { 1, 1, 2 }, db.Query<int>("select consecutivo from ajusteAlmacen where idSucursal = @idSucursal order by idAjusteAlmacen", new { idSucursal }));
            }
        }

        [Fact]
        public void ElMaterialDanadoCapturadoComoCantidadPorCodigoSeGuardaConElConsecutivoDeLaSucursal()
        {
            var (idProducto, codigo, idSucursal) = producto();
            // The form reads the branch from the login cache, so the branch is set before the form
            // is created.
            UsuarioLoginCache.sucursalActual = new Sucursal { idSucursal = idSucursal };
            List<ProductoVenta> capturados;
            using (var forma = new frmMaterialDañado())
            {
                forma.Show();
                // "3X" followed by the code is quantity-by-code input. The private agregarProducto
                // receives it and must add one grid row with quantity 3.
                typeof(frmMaterialDañado).GetMethod("agregarProducto", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(forma, new object[] { "3X" + codigo });
                // The private productos list is read by reflection and used after the form is
                // disposed.
                capturados = (List<ProductoVenta>)typeof(frmMaterialDañado).GetField("productos", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(forma);
                Assert.Equal("3", ((DataGridView)forma.Controls["dgvProductos"]).Rows[0].Cells["colCantidad"].Value.ToString());
            }
            var modelo = new ProductoModelo();

            int primero = modelo.guardarMaterialDaniado(capturados, "Golpeado", "ALMACEN");
            int segundo = modelo.guardarMaterialDaniado(capturados, "Mojado", "ALMACEN");

            // Two saves of the same list take the branch's next two numbers, and both rows keep
            // quantity 3.
            Assert.Equal(new[] { 1, 2 }, new[] { primero, segundo });
            using (var db = conexion())
                Assert.Equal(new[] { 3.0, 3.0 }, db.Query<double>("select cantidad from materialDaniado where idSucursal = @idSucursal and idProducto = @idProducto order by consecutivo",
                    new { idSucursal, idProducto }));
        }
    }
}
