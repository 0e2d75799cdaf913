/*
 * Database tests for several models: branch folder structures, counting calendars, contrary
 * inventory movements, movement reasons, uniforms and the purchase calculator. Each test keeps its
 * rows apart with a value from DatosPersonal.unico, used as a code prefix or as a branch id.
 * Results are checked through the models themselves or through direct SQL.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Common.Entities;
using Common.Objetos;
using Common.ValueObjects;
using Domain.Models;
using Presentation.Formularios;
using Xunit;

namespace Tests.Personal
{
    public class DocumentosInventarioTests
    {
        [Fact]
        public void LaEstructuraDeUnaSucursalSeRecorreDesdeSuRaizYLoEliminadoDesaparece()
        {
            var modelo = new SelloModelo();
            string abreviatura = "S" + DatosPersonal.unico();
            string raiz = abreviatura + "_CP000", anio = abreviatura + "_CP001";
            // The root has no parent, level -1 and its own code as principal code; the year folder
            // hangs under it as a DIRECTORIO.
            modelo.guardarEstructuraSucursal(new EstructuraSucursal { codigo = raiz, codigoPrincipal = raiz, nombreArchivoCarpeta = abreviatura, padre = "", nivel = -1 });
            var carpeta = modelo.guardarEstructuraSucursal(new EstructuraSucursal { codigo = anio, codigoPrincipal = raiz, nombreArchivoCarpeta = "2026", padre = raiz, tipoArchivo = TipoArchivo.DIRECTORIO });

            Assert.NotNull(carpeta);
            // Saving again under an existing code returns null instead of a record.
            Assert.Null(modelo.guardarEstructuraSucursal(new EstructuraSucursal { codigo = anio, nombreArchivoCarpeta = "OTRA" }));
            // Given an abbreviation and no parent, the lookup finds the root; given a parent code,
            // it lists that parent's children.
            Assert.Equal(raiz, modelo.obtenerEstructuraSucursal(abreviatura, "", false).Single().codigo);
            Assert.Equal(anio, modelo.obtenerEstructuraSucursal("", raiz, false).Single().codigo);
            // A folder of Estructura Archivos (DIRECTORIO) is one that Documentación navigates (Carpeta).
            Assert.Equal(TipoArchivo.Carpeta, modelo.obtenerEstructuraSucursal("", raiz, false).Single().tipoArchivo);
            // A progress of 40 is saved and then found again through filtroEstructuraSucursal,
            // whose text "202" matches the start of the year folder's name.
            Assert.True(modelo.actualizarEstructuraAvance(new EstructuraSucursal { codigo = anio, porcentaje = 40 }));
            Assert.Equal(40, modelo.filtroEstructuraSucursal("202", raiz).Single(x => x.codigo == anio).porcentaje);

            Assert.True(modelo.actualizarEstructuraEliminar(new EstructuraSucursal { codigo = anio }));
            // After deletion, the single-code lookup returns null and the root lists no children.
            Assert.Null(modelo.obtenerEstructuraSucursal(anio));
            Assert.Empty(modelo.obtenerEstructuraSucursal("", raiz, false));
        }

        [Fact]
        public void GenerarOtraVezLaEstructuraDeUnaSucursalYAnioNoRepiteSusRegistros()
        {
            string abreviatura = "G" + DatosPersonal.unico();
            // Counts rows whose rutaFisica begins with this run's abbreviation followed by a
            // slash, i.e. everything generated for it.
            long registros() => DatosPersonal.escalar<long>("select count(*) from estructuraSucursal where rutaFisica like @ruta", new { ruta = abreviatura + "/%" });
            using (var pantalla = new frmEstructuraSello())
            {
                // generarEstructura is private, so it is called through reflection with the
                // abbreviation and a year.
                MethodInfo generar = typeof(frmEstructuraSello).GetMethod("generarEstructura", BindingFlags.NonPublic | BindingFlags.Instance);
                generar.Invoke(pantalla, new object[] { abreviatura, "2026" });
                long primera = registros();
                generar.Invoke(pantalla, new object[] { abreviatura, "2026" });

                // The first run must create more than two rows, and the second must add none.
                Assert.True(primera > 2);
                Assert.Equal(primera, registros());
            }
        }

        [Fact]
        public void ElCatalogoDeCarpetasSeLeePorNiveles()
        {
            var modelo = new SelloModelo();

            Assert.Contains(modelo.obtenerEstructura(""), x => x.codigo.ToString() == "CP100");
            // The children of CP100 come back exactly as CP110 then CP120, in that order.
            Assert.Equal(new[] { "CP110", "CP120" }, modelo.obtenerEstructura("CP100").Select(x => x.codigo.ToString()));
        }

        [Fact]
        public void ReemplazarUnaFechaDeConteoRetiraLaAnterior()
        {
            var modelo = new CalendarioConteoModelo();
            var sucursal = new Sucursal { idSucursal = DatosPersonal.unico() };
            var conteo = new CalendarioConteo { clave = "Z1", sucursal = sucursal, fecha = new DateTime(2026, 8, 3), fechaConteo = new DateTime(2026, 8, 3), parametro = 7, estatus = 1 };
            modelo.guardar(conteo);

            // actualizar on the saved entry reports one row changed.
            Assert.Equal(1, modelo.actualizar(conteo));
            // Moving the date a week later and saving again must replace the old entry: the lookup
            // by Z1 returns the new date, and an unused key returns null.
            conteo.fecha = new DateTime(2026, 8, 10);
            Assert.True(modelo.guardar(conteo) > 0);

            var actual = modelo.listadoCalendario(new CalendarioConteo { clave = "Z1", sucursal = sucursal });
            Assert.Equal(new DateTime(2026, 8, 10), actual.fecha);
            Assert.Null(modelo.listadoCalendario(new CalendarioConteo { clave = "Z2", sucursal = sucursal }));
        }

        [Fact]
        public void ElMovimientoContrarioInvierteLasCantidadesDelAjusteOriginal()
        {
            long idSucursal = DatosPersonal.unico();
            // The original adjustment moves 4 units of product 9; the stock row below starts at
            // 10.
            int idAjuste = DatosPersonal.escalar<int>(@"insert into ajusteAlmacen (identificador, consecutivo, idSucursal, idProducto, cantidad, cantidadVenta, idCatalogoMovimiento, tipo)
                values (5, 12, @idSucursal, 9, 4, 4, 1, 2) returning idAjusteAlmacen", new { idSucursal });
            DatosPersonal.ejecutar("insert into productoSucursal (idProducto, idSucursal, existencia) values (9, @idSucursal, 10)", new { idSucursal });

            int guardados = new AjustesAlmacenModelo().guardarMovimientosContrarios(new List<MovimientoContrarioDTO> { new MovimientoContrarioDTO { idAjusteAlmacen = idAjuste, descripcion = "MOV. CONTRARIO" } });

            Assert.Equal(1, guardados);
            Assert.Equal(-4.0, DatosPersonal.escalar<double>("select cantidad from ajusteAlmacen where idOrigen = @idAjuste", new { idAjuste }));
            Assert.Equal(0.0, DatosPersonal.escalar<double>("select sum(cantidad) from ajusteAlmacen where idSucursal = @idSucursal", new { idSucursal }));
            // The contrary row holds -4 and points back through idOrigen, so the branch's
            // adjustments sum to 4 + (-4) = 0 and stock must read 6.
            Assert.Equal(6.0, DatosPersonal.escalar<double>("select existencia from productoSucursal where idSucursal = @idSucursal", new { idSucursal }));
        }

        [Fact]
        public void LosMotivosDeUnTipoIncluyenElDeTodos()
        {
            // Reasons for ENTRADA must include both -1 and 1, while those for NINGUNO must not
            // include 1.
            var motivos = new CatalogoMovimientosModelo().catalogo(TipoAjuste.ENTRADA).Select(x => x.idCatalogoMovimiento).ToList();

            Assert.Contains(-1, motivos);
            Assert.Contains(1, motivos);
            Assert.DoesNotContain(1, new CatalogoMovimientosModelo().catalogo(TipoAjuste.NINGUNO).Select(x => x.idCatalogoMovimiento));
        }

        [Fact]
        public void UnUniformeSeEncuentraPorSuCodigoConLoGuardado()
        {
            var modelo = new UniformeModelo();
            string codigo = "UNI" + DatosPersonal.unico();
            var uniforme = new Uniforme { codigo = codigo, descripcion = "PLAYERA", costo = 120.0, estatus = EstatusEntidad.ACTIVO };

            long id = modelo.guardar(uniforme);
            uniforme.costo = 150.0;
            // Saving the same code again returns the same id, and the stored cost changes from 120
            // to 150.
            Assert.Equal(id, modelo.guardar(uniforme));

            var guardado = modelo.uniformePorCodigo(codigo);
            Assert.Equal(id, guardado.idUniforme);
            Assert.Equal(150.0, guardado.costo);
            Assert.Null(modelo.uniformePorCodigo(codigo + "X"));
        }

        [Fact]
        public void ElCalculadorDeComprasEsElDeLaEjecucionYSucursalDadas()
        {
            long idSucursal = DatosPersonal.unico();
            // A classification run whose id comes back through RETURNING.
            int idEjecucion = DatosPersonal.escalar<int>("insert into calendarioClasificacion (fechaInicio, fechaFin) values ('2026-01-01', '2026-01-31') returning idCalendarioClasificacion");
            // One product with 10 units sold and 4 in stock; the asserts expect its COMPRAR to be
            // 6.
            DatosPersonal.ejecutar("insert into clasificacionProducto (idCalendarioClasificacion, idSucursal, idProducto, codigoInterno, clasificacion, cantidadVendida, existencia) values (@idEjecucion, @idSucursal, 1, 'P1', 'A', 10, 4)",
                new { idEjecucion, idSucursal });
            var modelo = new CalendarioClasificacionModelo();

            // listaEjecuciones is expected to start with an entry of id -1.
            Assert.Equal(-1, modelo.listaEjecuciones().First().idCalendarioClasificacion);
            var calculador = modelo.obtenerCalculadorCompras(new CalendarioClasificacion { idCalendarioClasificacion = idEjecucion, idSucursal = idSucursal });
            Assert.Equal(6.0, calculador.Rows.Cast<System.Data.DataRow>().Single()["COMPRAR"]);
            // Asked for another branch id, the same run gives no rows.
            Assert.Equal(0, modelo.obtenerCalculadorCompras(new CalendarioClasificacion { idCalendarioClasificacion = idEjecucion, idSucursal = idSucursal + 1 }).Rows.Count);
        }
    }
}
