/*
 * Checks the ReporteModelo queries behind the sales report, the payments board, payments by user,
 * the daily trips board and client incidents against rows the tests store themselves. Each test
 * first makes a new branch or client through DatosVentas, so rows left by other tests cannot
 * change its sums or counts. Sales are saved and paid through RemisionModelo and PagoModelo, and
 * returns, tickets, transfers and incidents are inserted with plain SQL. Each result is read from
 * the returned DataTable, either summed with DataTable.Compute or turned into strings so a whole
 * row can be checked at once.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Common.Cache;
using Common.Catalogs;
using Common.Entities;
using Common.Objetos;
using Common.ValueObjects;
using Domain.Models;
using Tests.Ventas;
using Xunit;

namespace Tests.Reportes
{
    /// <summary>The sales report, the payments board and the payments by user, computed from the stored sales.</summary>
    public class ReportesVentasTests
    {
        private readonly ReporteModelo modelo = new ReporteModelo();
        private readonly RemisionModelo remisiones = new RemisionModelo();

        /// <summary>
        /// Saves a new sale for the given branch and client DIANA with the given total, and returns
        /// the stored DTO, whose idRemision and consecutivo later steps use to pay, cancel, print
        /// or filter that sale.
        /// </summary>
        private RemisionDTO remision(long idSucursal, double total)
        {
            Remision nueva = RemisionTests.nueva(idSucursal, DatosVentas.cliente("DIANA"), AccionesRemision.Guardar);
            nueva.total = total;
            return remisiones.guardar(nueva);
        }

        /// <summary>
        /// The date range starts and ends today, so only rows stored during the test fall in it.
        /// </summary>
        private static ReporteDTO filtro(long idSucursal, int idDocumento = 2) => new ReporteDTO
        {
            sucursal = new Sucursal { idSucursal = idSucursal }, elemento = new CatalogoElementoReporte { idDocumento = idDocumento },
            fechaInicio = DateTime.Today, fechaFin = DateTime.Today, atiende = ""
        };

        /// <summary>
        /// When no row matches the filter, Compute yields DBNull, which does not parse as a number,
        /// so the sum comes back as 0 and does not throw.
        /// </summary>
        private static double suma(DataTable tabla, string filtro) => double.TryParse(tabla.Compute("SUM(monto)", filtro).ToString(), out double monto) ? monto : 0;

        [Fact]
        public void ElReporteDeVentasMarcaPagadasCanceladasYDevueltasDeLaSucursalYFiltraPorFolio()
        {
            long idSucursal = DatosVentas.sucursal();
            // Each sale has a different total (100, 40, 7), so every sum below can be traced to
            // one sale.
            RemisionDTO pagada = remision(idSucursal, 100), pendiente = remision(idSucursal, 40), cancelada = remision(idSucursal, 7);
            // Saved in a second new branch; its 1000 must not appear in any sum for the first
            // branch.
            remision(DatosVentas.sucursal(), 1000);
            remisiones.pagar(pagada.idRemision, "caja", idSucursal, EstatusVentas.PAGADO, Elemento.REMISION, TipoElemento.REMISION, false);
            remisiones.cancelar(new Remision { fechaCancelacion = DateTime.Now }, new RemisionDTO { idRemision = cancelada.idRemision, estatus = EstatusVentas.CANCELADO });
            // A return of 15 against the paid sale; the report is expected to show it as its own
            // row with estatus DEVUELTO.
            DatosVentas.ejecutar(@"insert into devolucion (consecutivo, elemento, idElemento, consecutivoElemento, idSucursal, monto)
                values (1, @elemento, @idRemision, @consecutivo, @idSucursal, 15)",
                new { elemento = (int)ElementoDevolucion.REMISION, pagada.idRemision, pagada.consecutivo, idSucursal });

            DataTable ventas = modelo.reporteVentas(filtro(idSucursal)).reporte;

            // Four rows: the three sales of the branch plus the return row; the other branch's
            // sale is left out.
            Assert.Equal(4, ventas.Rows.Count);
            Assert.Equal(100, suma(ventas, "[pagado] = 'SI' and [estatus] not in ('CANCELADO')"));
            // The pending sale is not a front sale, so its frente is empty.
            Assert.Equal(40, suma(ventas, "[pagado] = 'NO' and [estatus] not in ('CANCELADO') and [frente] = ''"));
            Assert.Equal(7, suma(ventas, "[pagado] = 'NO' and [estatus] = 'CANCELADO'"));
            Assert.Equal(15, suma(ventas, "[estatus] = 'DEVUELTO'"));
            // Filtering by the pending sale's folio leaves exactly one row, and its monto comes
            // back as a double, hence 40d.
            ReporteDTO porFolio = filtro(idSucursal);
            porFolio.consecutivo = pendiente.consecutivo;
            Assert.Equal(40d, Assert.Single(modelo.reporteVentas(porFolio).reporte.Rows.Cast<DataRow>())["monto"]);
        }

        [Fact]
        public void ElTableroDePagosMuestraLoPendienteDePagoConSuLetraYFolio()
        {
            long idSucursal = DatosVentas.sucursal();
            // Ticket 31 is unpaid and must appear on the board; ticket 32 is stored already paid
            // and must not.
            long idTicket = DatosVentas.escalar<long>("insert into ticket (consecutivo, idSucursal, monto) values (31, @idSucursal, 50) returning idTicket", new { idSucursal });
            DatosVentas.ejecutar("insert into ticket (consecutivo, idSucursal, monto, pagado) values (32, @idSucursal, 60, true)", new { idSucursal });
            RemisionDTO porPagar = remision(idSucursal, 80);
            // Marks the pending sale as printed, which the board shows as impreso 1.
            remisiones.actualizarNumeroImpresion(porPagar.idRemision, "PDF", EstatusVentas.Pendiente, 1);
            // This sale is paid right away, so it must not appear on the board.
            remisiones.pagar(remision(idSucursal, 90).idRemision, "caja", idSucursal, EstatusVentas.PAGADO, Elemento.REMISION, TipoElemento.REMISION, false);

            // The board takes its branch from the session in UsuarioLoginCache, not from the
            // ReporteDTO, so the test sets it and restores it in finally so later tests see the
            // session they started with.
            Sucursal sesion = UsuarioLoginCache.sucursalActual;
            UsuarioLoginCache.sucursalActual = new Sucursal { idSucursal = idSucursal };
            List<string> pendientes;
            try
            {
                pendientes = modelo.reportePedidosTableroPagos(new ReporteDTO()).reporte.Rows.Cast<DataRow>()
                    .Select(r => $"{r["referencia"]}|{r["tipo"]}|{r["impreso"]}|{r["idElemento"]}|{r["Monto"]}").ToList();
            }
            finally
            {
                UsuarioLoginCache.sucursalActual = sesion;
            }

            // The ticket comes first with reference T#31, tipo 0 and impreso 0, then the sale with
            // R# plus its folio, tipo 1 and impreso 1.
            Assert.Equal(new[] { $"T#31|0|0|{idTicket}|50", $"R#{porPagar.consecutivo}|1|1|{porPagar.idRemision}|80" }, pendientes);
        }

        [Fact]
        public void LosCobrosSonLosPagosDeLaSucursalEnElPeriodoConSuUsuarioYFormaDePago()
        {
            long idSucursal = DatosVentas.sucursal();
            // Every payment gets its own idElemento but the same consecutivo 5, so each report row
            // reads "REMISION 5".
            Func<string, double, DateTime, long, Pago> pago = (usuario, monto, fecha, sucursal) => new Pago
            {
                idElemento = DatosVentas.unico(), elemento = Elemento.REMISION, consecutivoElemento = 5, fechaElemento = fecha, idSucursal = sucursal,
                formaPago = new FormaPago { idFormaPago = 1 }, monto = monto, usuario = usuario, fecha = fecha
            };
            // Ana pays 10 and 5 and beto pays 7 today in the branch; ana's 100 from three days
            // back and her 1000 in another branch must be left out.
            new PagoModelo().pagar(new List<Pago>
            {
                pago("ana", 10, DateTime.Now, idSucursal), pago("ana", 5, DateTime.Now, idSucursal), pago("beto", 7, DateTime.Now, idSucursal),
                pago("ana", 100, DateTime.Now.AddDays(-3), idSucursal), pago("ana", 1000, DateTime.Now, DatosVentas.sucursal())
            }, false);

            DataTable cobros = modelo.reporteCobrosUsuario(new ReporteDTO { sucursal = new Sucursal { idSucursal = idSucursal }, fechaInicio = DateTime.Today, fechaFin = DateTime.Today }).reporte;

            // 10 + 5 + 7 = 22 for the branch today, of which ana's share is 10 + 5 = 15.
            Assert.Equal(22, suma(cobros, ""));
            Assert.Equal(15, suma(cobros, "usuario = 'ana'"));
            Assert.All(cobros.Rows.Cast<DataRow>(), r => Assert.Equal("REMISION 5", r["elemento"]));
        }
        [Fact]
        public void ElTableroMuestraLosViajesDelDiaConSuEstatusYConElPermisoSoloLosTraspasos()
        {
            long idSucursal = DatosVentas.sucursal();
            RemisionDTO hoy = remision(idSucursal, 10);
            // The sale first gets a flow row, which is then set to EN_RUTA.
            remisiones.registrarFlujo(new Remision { idRemision = hoy.idRemision }, false);
            remisiones.regresarFlujoRemisiones(hoy.idRemision, FlujoPedido.EN_RUTA, 1);
            // A transfer whose origin and destination are both the branch, with a CREADO flow row
            // whose idRemision column holds the transfer id.
            long idTraspaso = DatosVentas.escalar<long>("insert into traspaso (consecutivo, idSucursalOrigen, idSucursalDestino) values (9, @idSucursal, @idSucursal) returning idTraspaso", new { idSucursal });
            DatosVentas.ejecutar("insert into flujoRemision (tipoElemento, idRemision, estatus) values (@tipo, @idTraspaso, @estatus)",
                new { tipo = (int)TipoElemento.TRASPASO, idTraspaso, estatus = (int)FlujoPedido.CREADO });
            // The board can hold rows of other tests, so each row is matched by id: "R-" rows
            // against the sale, all others against the transfer. Each is turned into
            // type+folio|flow|client and sorted so the order of the query does not matter.
            Func<bool, string[]> tablero = soloTraspasos => modelo.reportePedidosTablero(new ReporteDTO { fechaInicio = DateTime.Today, soloTraspasos = soloTraspasos })
                .reporte.Rows.Cast<DataRow>().Where(r => (long)r["idRemision"] == (r["tipo"].ToString() == "R-" ? hoy.idRemision : idTraspaso))
                .Select(r => $"{r["tipo"]}{r["consecutivo"]}|{r["flujoPedido"]}|{r["cliente"]}").OrderBy(x => x).ToArray();

            string sucursal = DatosVentas.escalar<string>("select descripcion from sucursal where idSucursal = @idSucursal", new { idSucursal });
            // For the transfer, the cliente column holds the branch description rather than a
            // client name.
            Assert.Equal(new[] { $"R-{hoy.consecutivo}|{(int)FlujoPedido.EN_RUTA}|DIANA", $"T-9|{(int)FlujoPedido.CREADO}|{sucursal}" }, tablero(false));
            // With soloTraspasos set, only the transfer is left of these two rows.
            Assert.Single(tablero(true));
        }

        [Fact]
        public void LasIncidenciasGeneradasDelClienteSonLasPendientesConElNombreDeSuTipo()
        {
            long idCliente = DatosVentas.cliente("GABY");
            // One CARGO incident with estatus 0 and one FAVOR incident with estatus 1 for the same
            // client.
            DatosVentas.ejecutar("insert into incidenciacliente (idCliente, tipo, monto, estatus) values (@idCliente, @cargo, 10, 0), (@idCliente, @favor, 20, 1)",
                new { idCliente, cargo = (int)TipoIncidenciaCliente.CARGO, favor = (int)TipoIncidenciaCliente.FAVOR });

            Func<bool, string[]> tipos = soloGeneradas => modelo.reporteIncidenciasCliente(new ReporteDTO { idCliente = idCliente, soloGeneradas = soloGeneradas })
                .reporte.Rows.Cast<DataRow>().Select(r => r["tipo"].ToString()).ToArray();

            // Only the estatus 0 incident counts as generated, and its tipo is shown by its name.
            Assert.Equal(new[] { "CARGO" }, tipos(true));
            Assert.Equal(2, tipos(false).Length);
        }
    }
}
