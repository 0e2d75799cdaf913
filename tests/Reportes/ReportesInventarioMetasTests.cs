/*
 * Tests three reports. The first is stock movements, filtered by product, movement type and date,
 * plus the kardex that adds movements of a product that points to the product being viewed. The
 * second compares the sales of each user in an area with that user's goal. The third is the stored
 * invoices query in ReporteSqlModelo. Products, adjustments, area goals and documents are written
 * straight into the tables with SQL. Orders go through RemisionModelo. Every product code, area
 * and concept gets a unique suffix, and movements use a fresh branch, so each report only sees the
 * rows created by its test.
 */
using System;
using System.Data;
using System.Linq;
using Common.Entities;
using Common.Objetos;
using Common.ValueObjects;
using Domain.Models;
using Tests.Ventas;
using Xunit;

namespace Tests.Reportes
{
    /// <summary>The stock movements report's filters, the sales goals of an area, and the stored invoices query.</summary>
    public class ReportesInventarioMetasTests
    {
        private readonly ReporteModelo modelo = new ReporteModelo();

        /// <summary>
        /// Inserts a product with the code as both code and description. The optional referencia is
        /// stored as idProductoReferencia. Returns the new id.
        /// </summary>
        private static long producto(string codigo, long? referencia = null) => DatosVentas.escalar<long>(
            "insert into producto (codigoInterno, descripcion, idProductoReferencia) values (@codigo, @codigo, @referencia) returning idProducto", new { codigo, referencia });

        /// <summary>
        /// Inserts one adjustment with a fixed identificador, consecutivo and catalog movement. The
        /// fecha becomes fechaCreacion, which the date filter of the report reads. referenciado
        /// fills productoReferenciado and is 0 unless given.
        /// </summary>
        private static void ajuste(long idSucursal, long idProducto, TipoAjuste tipo, double cantidad, DateTime fecha, long referenciado = 0) => DatosVentas.ejecutar(
            @"insert into ajusteAlmacen (identificador, consecutivo, idSucursal, idProducto, productoReferenciado, cantidad, idCatalogoMovimiento, tipo, usuarioCreacion, fechaCreacion)
              values (1, 1, @idSucursal, @idProducto, @referenciado, @cantidad, 1, @tipo, 'almacen', @fecha)",
            new { idSucursal, idProducto, referenciado, cantidad, tipo = (int)tipo, fecha });

        [Fact]
        public void LosMovimientosSeFiltranPorProductoTipoYFechaYElKardexSumaLosDelProductoReferenciado()
        {
            long idSucursal = DatosVentas.sucursal(), tubo = producto("TUBO" + DatosVentas.unico()), otro = producto("OTRO" + DatosVentas.unico());
            // TRAMO points to TUBO, which is how its movement enters the kardex of TUBO.
            long tramo = producto("TRAMO" + DatosVentas.unico(), tubo);
            ajuste(idSucursal, tubo, TipoAjuste.ENTRADA, 10, DateTime.Now);
            ajuste(idSucursal, tubo, TipoAjuste.NINGUNO, 3, DateTime.Now);
            // Dated five days back, so it falls outside the one-day window and must never appear.
            ajuste(idSucursal, tubo, TipoAjuste.ENTRADA, 99, DateTime.Now.AddDays(-5));
            ajuste(idSucursal, otro, TipoAjuste.ENTRADA, 4, DateTime.Now);
            ajuste(idSucursal, tramo, TipoAjuste.ENTRADA, 2, DateTime.Now, tubo);
            // Runs the report for today on this branch. The quantity column is "cantidad" when
            // operacion is 1 and "CANT." otherwise. Values are sorted so row order does not
            // matter.
            Func<long, TipoAjuste, bool, int, double[]> cantidades = (idProducto, tipo, kardex, operacion) => modelo.reporteMovimientos(new ReporteDTO
            {
                sucursal = new Sucursal { idSucursal = idSucursal }, idProducto = idProducto, tipo = (int)tipo, esKardex = kardex, operacion = operacion,
                fechaInicio = DateTime.Today, fechaFin = DateTime.Today
            }).reporte.Rows.Cast<DataRow>().Select(r => Convert.ToDouble(r[operacion == 1 ? "cantidad" : "CANT."])).OrderBy(x => x).ToArray();

            // TUBO today has 10 (ENTRADA) and 3 (NINGUNO); the 99 is excluded by date.
            Assert.Equal(new[] { 3d, 10d }, cantidades(tubo, TipoAjuste.TODOS, false, 0));
            // The ENTRADA filter drops the NINGUNO movement of 3.
            Assert.Equal(new[] { 10d }, cantidades(tubo, TipoAjuste.ENTRADA, false, 0));
            // The kardex adds TRAMO's 2, because that row names TUBO as its referenced product.
            Assert.Equal(new[] { 2d, 3d, 10d }, cantidades(tubo, TipoAjuste.TODOS, true, 2));
            // idProducto 0 applies no product filter, so all four movements of today on the branch
            // appear.
            Assert.Equal(new[] { 2d, 3d, 4d, 10d }, cantidades(0, TipoAjuste.TODOS, false, 0));
            // With operacion 1, quantities are summed per type: ENTRADA 10 + 4 + 2 = 16, and
            // NINGUNO stays 3.
            Assert.Equal(new[] { 3d, 16d }, cantidades(0, TipoAjuste.TODOS, false, 1));
        }

        [Fact]
        public void LasMetasComparanLasVentasDeCadaUsuarioDelAreaConSuMetaYLasExpressConLaSuya()
        {
            int idArea = DatosVentas.escalar<int>("insert into area (descripcion) values (@d) returning idArea", new { d = "AREA " + DatosVentas.unico() });
            string ana = "ana" + DatosVentas.unico(), beto = "beto" + DatosVentas.unico();
            // ana has a goal of 1000 and an express goal of 50; beto has 500 and 20.
            DatosVentas.ejecutar("insert into metaArea (idArea, username, meta, metaExpress) values (@idArea, @ana, 1000, 50), (@idArea, @beto, 500, 20)", new { idArea, ana, beto });
            long idSucursal = DatosVentas.sucursal();
            var remisiones = new RemisionModelo();
            // ana gets a normal order of 100 and an express order of 30; beto gets one normal
            // order of 70.
            foreach (var (usuario, total, express) in new[] { (ana, 100.0, false), (ana, 30.0, true), (beto, 70.0, false) })
            {
                Remision remision = RemisionTests.nueva(idSucursal, DatosVentas.cliente("FER"), AccionesRemision.Guardar);
                (remision.usuarioCreacion, remision.total, remision.envioExpress) = (usuario, total, express);
                remisiones.guardar(remision);
            }
            // Each row is turned into user|count|total|goal, and the flag chooses the normal or
            // the express comparison.
            Func<bool, string[]> metas = express => modelo.reporteMetas(new ReporteDTO { idElemento = idArea, esExpress = express, fechaInicio = DateTime.Today, fechaFin = DateTime.Today })
                .reporte.Rows.Cast<DataRow>().Select(r => $"{r["usuarioCreacion"]}|{r["cuantos"]}|{r["total"]}|{r["meta"]}").ToArray();

            // The normal comparison counts all of ana's orders, including the express one: 2
            // orders, 100 + 30 = 130.
            Assert.Equal(new[] { $"{ana}|2|130|1000", $"{beto}|1|70|500" }, metas(false));
            // beto has no express order but still gets a row, with 0 orders and 0 total against
            // his goal of 20.
            Assert.Equal(new[] { $"{ana}|1|30|50", $"{beto}|0|0|20" }, metas(true));
        }

        [Fact]
        public void ElReporteDeFacturasCorreLaConsultaGuardadaConElPeriodoYElConcepto()
        {
            string concepto = "C" + DatosVentas.unico();
            // Three documents: one matches the concept today, one matches but is three days old,
            // and one has another concept.
            DatosVentas.ejecutar(@"insert into documento (elemento, idElemento, serie, folio, codigoConcepto, monto, razonSocialGenerica, fechaCreacion) values
                (1, 1, 'A', 7, @concepto, 116, 'PUBLICO', now()), (1, 2, 'A', 8, @concepto, 50, 'PUBLICO', now() - interval '3 days'), (1, 3, 'B', 9, 'OTRO', 10, 'PUBLICO', now())",
                new { concepto });

            DataTable facturas = new ReporteSqlModelo().reporteFacturas(new ReporteSqlDTO { concepto = concepto, fechaInicio = DateTime.Today, fechaFin = DateTime.Today }).reporte;

            // Only the first document passes both the period and the concept filter.
            DataRow factura = Assert.Single(facturas.Rows.Cast<DataRow>());
            // The razonSocial column carries the razonSocialGenerica value.
            Assert.Equal(("A", 7, 116d, "PUBLICO"), (factura["Serie"].ToString(), (int)factura["Folio"], (double)factura["Monto"], factura["razonSocial"].ToString()));
        }
    }
}
