/*
 * Checks the report queries of ReporteModelo used by the report screens for staff, credit, cash,
 * transfers, orders, vouchers, internal use, incidents and promotions. Most tests store the same
 * kind of row three times: in a new branch today, in that branch ten days back, and in a second
 * branch today. A query run through filtro, which covers yesterday and today, must return only the
 * first of these. Results are read as string columns or as whole rows, and enums are checked as
 * the names the reports show. The static constructor runs before any test, so the withdrawals
 * table exists by the time a test inserts into it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Common.Entities;
using Common.Objetos;
using Common.ValueObjects;
using Common.Views;
using Domain.Models;
using Tests.Personal;
using Tests.Ventas;
using Xunit;

namespace Tests.ReportesPantallas
{
    /// <summary>The report queries the report screens add: each takes its branch, date range and flags.</summary>
    public class ReportesPantallasTests
    {
        private readonly ReporteModelo modelo = new ReporteModelo();
        /// <summary>
        /// Ten days back lies outside filtro's range of yesterday and today, so rows dated here
        /// must never show; static, so it stays the same for the whole class.
        /// </summary>
        private static readonly DateTime antes = DateTime.Now.AddDays(-10);

        /// <summary>The withdrawals table of part tableros, created here when this part's database alone lacks it.</summary>
        static ReportesPantallasTests()
        {
            // "if not exists" leaves an existing table untouched, so running this again does no
            // harm.
            DatosVentas.ejecutar(@"create table if not exists retiro (idRetiro bigserial primary key, identificador int not null, idSucursal bigint not null, consecutivo int not null,
                montoRetirado double precision not null, numeroImpresion int not null default 0, usuarioAutoriza text, usuarioCreacion text, fechaCreacion timestamp not null default now())");
        }

        private static ReporteDTO filtro(long idSucursal) => new ReporteDTO
        {
            sucursal = new Sucursal { idSucursal = idSucursal }, fechaInicio = DateTime.Today.AddDays(-1), fechaFin = DateTime.Today
        };

        /// <summary>
        /// Returns the column's values as strings in the table's row order, so the order a query
        /// returns is part of what a test checks.
        /// </summary>
        private static string[] columna(DataTable tabla, string nombre) => tabla.Rows.Cast<DataRow>().Select(r => r[nombre].ToString()).ToArray();

        [Fact]
        public void LosReportesDePersonalTomanLaSucursalYElRango()
        {
            long idSucursal = DatosVentas.sucursal(), otra = DatosVentas.sucursal();
            long idEmpleado = DatosPersonal.empleado(idSucursal);
            // Consecutivo 1 is in range in the branch, 2 is ten days back, 3 is in the other
            // branch; only 1 should show.
            foreach (var (sucursal, fecha, consecutivo) in new[] { (idSucursal, DateTime.Now, 1), (idSucursal, antes, 2), (otra, DateTime.Now, 3) })
            {
                DatosVentas.ejecutar(@"insert into adquisicion (consecutivo, idSucursal, idEmpleado, descripcionConcepto, monto, periodos, fechaCreacion)
                    values (@consecutivo, @sucursal, @idEmpleado, 'BOTAS', 300, 3, @fecha)", new { consecutivo, sucursal, idEmpleado, fecha });
                // Each payroll gets week "S" plus its consecutivo, so week S1 marks the only
                // payroll in range.
                long idNomina = DatosVentas.escalar<long>(@"insert into nomina (fechaBase, idSucursal, fechaInicio, fechaFin, semana, identificador, estatus)
                    values (@fecha, @sucursal, @fecha, @fecha, @semana, 1, 0) returning idNomina", new { fecha, sucursal, semana = "S" + consecutivo });
                // Each payroll gets two movements: an extra day income of 1000 and a savings
                // deduction of 50.
                DatosVentas.ejecutar(@"insert into movimientoNomina (idNomina, idEmpleado, codigoConcepto, descripcionConcepto, modo, monto, origen, idEntidad)
                    values (@idNomina, @idEmpleado, null, 'DIA EXTRA', @ingreso, 1000, 'DIA_EXTRA', 0), (@idNomina, @idEmpleado, null, 'AHORRO', @egreso, 50, 'AHORRO', 0)",
                    new { idNomina, idEmpleado, ingreso = (int)TipoMovimientoFinanciero.INGRESO, egreso = (int)TipoMovimientoFinanciero.EGRESO });
            }
            // A unique truck code, because the logistics report is searched by truck below and may
            // hold rows of other tests.
            string camion = "C" + DatosVentas.unico();
            long idCamion = DatosVentas.escalar<long>("insert into camion (codigoInterno) values (@camion) returning idCamion", new { camion });
            // The LLANTAS report is finished and dated now; the FRENOS report has estatus 0 and is
            // dated ten days back, outside the range.
            DatosVentas.ejecutar(@"insert into reporteLogisticaTaller (idCamion, idChofer, fallaGeneral, estatus, fechaCreacion)
                values (@idCamion, @idEmpleado, 'LLANTAS', @finalizado, now()), (@idCamion, @idEmpleado, 'FRENOS', 0, @antes)",
                new { idCamion, idEmpleado, finalizado = (int)EstatusReporteLogistica.FINALIZADO, antes });

            DataTable adquisiciones = modelo.reporteAdquisiciones(filtro(idSucursal)).reporte;
            Assert.Equal(new[] { "1" }, columna(adquisiciones, "consecutivo"));
            Assert.Contains("PEREZ", adquisiciones.Rows[0]["empleado"].ToString());
            DataTable nomina = modelo.reporteMovimientosNomina(filtro(idSucursal)).reporte;
            // Both movements of payroll S1, one per row.
            Assert.Equal(new[] { "S1", "S1" }, columna(nomina, "semana"));
            // Concept and mode are joined and sorted, so the order of the query does not matter;
            // the mode shows by its name.
            Assert.Equal(new[] { "AHORRO EGRESO", "DIA EXTRA INGRESO" }, nomina.Rows.Cast<DataRow>().Select(r => r["concepto"] + " " + r["modo"]).OrderBy(m => m).ToArray());
            DataRow logistica = Assert.Single(modelo.reporteTallerLogistica(filtro(idSucursal)).reporte.Rows.Cast<DataRow>(), r => r["camion"].Equals(camion));
            Assert.Equal("LLANTAS", logistica["falla"]);
            // The estatus shows by its name.
            Assert.Equal("FINALIZADO", logistica["estatus"]);
        }

        [Fact]
        public void LosReportesDeVentasTomanLaSucursalYElRango()
        {
            string nombre = "ROSA " + DatosVentas.unico();
            long idSucursal = DatosVentas.sucursal(), otra = DatosVentas.sucursal(), idCliente = DatosVentas.cliente(nombre);
            string folio = "F" + DatosVentas.unico();
            // One credit with a current balance of 500 and one credit in favor of 80 for the same
            // new client; the movements below hang off these two.
            long idCredito = DatosVentas.escalar<long>("insert into credito (idCliente, creditoActual) values (@idCliente, 500) returning idCredito", new { idCliente });
            long idSaldoFavor = DatosVentas.escalar<long>("insert into saldoFavor (idCliente, monto) values (@idCliente, 80) returning idSaldoFavor", new { idCliente });
            foreach (var (sucursal, fecha, numero) in new[] { (idSucursal, DateTime.Now, 1), (idSucursal, antes, 2), (otra, DateTime.Now, 3) })
            {
                // Per round: a credit payment whose folio is the round number; a credit in favor
                // movement whose monto is the round number (1, 2, 3); a withdrawal; and damaged
                // material. The credit in favor movement has no branch column.
                DatosVentas.ejecutar(@"insert into movimientosCredito (idCredito, tipo, folio, idSucursal, monto, fechaCreacion) values (@idCredito, @abono, @numero, @sucursal, 100, @fecha);
                    insert into movimientosSaldoFavor (idSaldoFavor, monto, fechaCreacion) values (@idSaldoFavor, @numero, @fecha);
                    insert into retiro (identificador, idSucursal, consecutivo, montoRetirado, fechaCreacion) values (1, @sucursal, @numero, 200, @fecha);
                    insert into materialDaniado (consecutivo, idSucursal, codigoInterno, descripcion, cantidad, fechaCreacion) values (@numero, @sucursal, @folio, 'TABLA ROTA', 2, @fecha)",
                    new { idCredito, abono = (int)TipoMovimientoFinanciero.ABONO, numero, sucursal, fecha, idSaldoFavor, folio });
                // A front sale of the round's branch and client, with two ANDAMIO lines (3 for 30,
                // 1 for 10), a flow row naming the other branch as its front, and an ENTREGA
                // survey rated 9.
                long idRemision = DatosVentas.escalar<long>(@"insert into remision (consecutivo, idSucursal, idCliente, esFrente, fechaCreacion) values (@numero, @sucursal, @idCliente, true, @fecha) returning idRemision",
                    new { numero, sucursal, idCliente, fecha });
                DatosVentas.ejecutar(@"insert into productoRemision (idRemision, codigoInterno, descripcion, cantidad, total) values (@idRemision, @folio, 'ANDAMIO', 3, 30), (@idRemision, @folio, 'ANDAMIO', 1, 10);
                    insert into flujoRemision (tipoElemento, idRemision, idSucursalFrente) values (@tipoRemision, @idRemision, @otra);
                    insert into encuesta (idRemision, tipo, calificacion, fechaCreacion) values (@idRemision, 'ENTREGA', 9, @fecha)",
                    new { idRemision, folio, tipoRemision = (int)TipoElemento.REMISION, otra, fecha });
                // A transfer from the other branch into the round's branch; its two lines total 25
                // + 50 = 75 and its flow is EN_RUTA.
                long idTraspaso = DatosVentas.escalar<long>("insert into traspaso (consecutivo, idSucursalOrigen, idSucursalDestino, fechaCreacion) values (@numero, @otra, @sucursal, @fecha) returning idTraspaso",
                    new { numero, otra, sucursal, fecha });
                DatosVentas.ejecutar(@"insert into productoTraspaso (idTraspaso, cantidad, total) values (@idTraspaso, 1, 25), (@idTraspaso, 2, 50);
                    insert into flujoRemision (tipoElemento, idRemision, estatus) values (@tipoTraspaso, @idTraspaso, @enRuta)",
                    new { idTraspaso, tipoTraspaso = (int)TipoElemento.TRASPASO, enRuta = (int)FlujoPedido.EN_RUTA });
            }

            DataRow credito = Assert.Single(modelo.reporteCreditos(filtro(idSucursal)).reporte.Rows.Cast<DataRow>());
            // Only the payment with folio 1 is in range in the branch; the credit's current
            // balance comes with it.
            Assert.Equal(new object[] { 1, "ABONO", 500d }, new[] { credito["folio"], credito["tipo"], credito["creditoActual"] });
            // The client's rows hold movements 1 and 3, since that table has no branch and only
            // movement 2 is ten days back, and the row with 80 matches the client's balance;
            // values are sorted as strings.
            Assert.Equal(new[] { "1", "3", "80" }, modelo.reporteSaldoFavor(filtro(idSucursal)).reporte.Rows.Cast<DataRow>()
                .Where(r => r["cliente"].ToString() == nombre).Select(r => r["monto"].ToString()).OrderBy(m => m).ToArray());
            Assert.Equal(new[] { "1" }, columna(modelo.reporteRetiros(filtro(idSucursal)).reporte, "consecutivo"));
            Assert.Equal(new[] { "1" }, columna(modelo.reporteMaterialDaniado(filtro(idSucursal)).reporte, "consecutivo"));
            // The two lines of the one sale in range are grouped into one row: front is the other
            // branch's abbreviation, quantity 3 + 1 = 4, total 30 + 10 = 40.
            DataRow frente = Assert.Single(modelo.reporteProductosFrente(filtro(idSucursal)).reporte.Rows.Cast<DataRow>());
            Assert.Equal(new object[] { DatosVentas.escalar<string>("select abreviatura from sucursal where idSucursal = @otra", new { otra }), 4d, 40d }, new[] { frente["frente"], frente["cantidad"], frente["total"] });
            DataRow encuesta = Assert.Single(modelo.reporteEncuestas(filtro(idSucursal)).reporte.Rows.Cast<DataRow>());
            // The survey row carries the sale's folio, the client's name and the rating.
            Assert.Equal(new object[] { 1, nombre, 9 }, new[] { encuesta["remision"], encuesta["cliente"], encuesta["calificacion"] });
            DataTable traspasos = modelo.reporteTraspasos(filtro(idSucursal)).reporte;
            Assert.Equal(new[] { "1" }, columna(traspasos, "consecutivo"));
            // Estatus shows by name, and the total adds the transfer's two lines: 25 + 50 = 75.
            Assert.Equal(new object[] { nameof(FlujoPedido.EN_RUTA), 75d }, new[] { traspasos.Rows[0]["estatus"], traspasos.Rows[0]["total"] });
            // For the other branch, transfer 1 shows because it is the origin and transfer 3
            // because it is both origin and destination; so a transfer counts for its origin or
            // its destination branch.
            Assert.Equal(new[] { "1", "3" }, columna(modelo.reporteTraspasos(filtro(otra)).reporte, "consecutivo"));
        }

        [Fact]
        public void LasOrdenesSonLasDeLaSucursalDelUsuarioAunqueElComboDeSucursalTengaOtra()
        {
            long idSucursal = DatosVentas.sucursal(), otra = DatosVentas.sucursal();
            // Two purchase orders in the branch with different supply methods, and one in another
            // branch.
            foreach (var (sucursal, metodo) in new[] { (idSucursal, MetodoSurtido.ENTREGA_PROVEEDOR), (idSucursal, MetodoSurtido.RECOLECCION), (otra, MetodoSurtido.ENTREGA_PROVEEDOR) })
                new OrdenModelo().guardar(new Orden { tipoOrden = TipoOrden.Compra, metodoSurtido = metodo, sucursal = new Sucursal { idSucursal = sucursal } }, new List<ProductoVenta>(), "ADMIN");

            // As frmReporteOrdenes sends it: the disabled branch combo holds another branch, the supply method its first item.
            ReporteDTO reporteDTO = filtro(idSucursal);
            // The order in the filter names the other branch, yet the single row found belongs to
            // filtro's branch, and the RECOLECCION order is left out by the supply method.
            reporteDTO.orden = new Orden { sucursal = new Sucursal { idSucursal = otra }, metodoSurtido = MetodoSurtido.ENTREGA_PROVEEDOR };
            DataRow orden = Assert.Single(modelo.reporteOrdenes(reporteDTO).reporte.Rows.Cast<DataRow>());
            // The columns have spaced headers, and the supply method shows by its name.
            Assert.Equal(new object[] { DatosVentas.escalar<string>("select descripcion from sucursal where idSucursal = @idSucursal", new { idSucursal }), "ENTREGA_PROVEEDOR" },
                new[] { orden["Sucursal"], orden["Metodo de surtido"] });
        }

        [Fact]
        public void LosValesSonLosDeLaSucursalConSuFolioIdentificadorConsecutivo()
        {
            long idSucursal = DatosVentas.sucursal(), otra = DatosVentas.sucursal();
            string identificador = "V" + DatosVentas.unico();
            // Two vouchers with the same identifier: 7 in the branch and 8 in the other branch.
            DatosVentas.ejecutar("insert into vale (consecutivo, identificador, idSucursal, montoVale) values (7, @identificador, @idSucursal, 50), (8, @identificador, @otra, 60)",
                new { identificador, idSucursal, otra });

            // The consecutivo column shows identifier, a dash, then the number.
            Assert.Equal(new[] { identificador + "-7" }, columna(modelo.reporteVales(filtro(idSucursal)).reporte, "consecutivo"));
            // The folio box finds it by the folio as the report shows it, whatever the dates.
            ReporteDTO porFolio = filtro(idSucursal);
            // The range is moved ten days back, yet the folio alone still finds the voucher.
            porFolio.fechaInicio = porFolio.fechaFin = antes;
            porFolio.folio = identificador + "-7";
            Assert.Equal(new[] { identificador + "-7" }, columna(modelo.reporteVales(porFolio).reporte, "consecutivo"));
        }

        [Fact]
        public void ElUsoInternoMuestraElDeInventarioOElDeTallerSegunLosPermisosQueMandaLaPantalla()
        {
            long idSucursal = DatosVentas.sucursal();
            // One internal use of each type in the same branch.
            foreach (var tipo in new[] { TipoUsoInterno.USO_INTERNO, TipoUsoInterno.Produccion })
                new UsoInternoModelo().guardar(new UsoInterno { tipo = tipo, productosUsoInterno = new List<ProductoUsoInterno>() }, idSucursal, "ADMIN");

            // Tipo and estatus show by name.
            string[] tipos(params string[] permisos)
            {
                ReporteDTO reporteDTO = filtro(idSucursal);
                reporteDTO.usuariosPermisos = permisos.ToList();
                return modelo.reporteUsoInterno(reporteDTO).reporte.Rows.Cast<DataRow>().Select(r => r["tipo"] + " " + r["estatus"]).ToArray();
            }
            // Permission "0" shows only USO_INTERNO, "1" only Produccion, and both show both.
            Assert.Equal(new[] { "USO_INTERNO ACTIVO" }, tipos("0"));
            Assert.Equal(new[] { "Produccion ACTIVO" }, tipos("1"));
            Assert.Equal(2, tipos("0", "1").Length);
        }

        [Fact]
        public void IncidenciasYPromocionesSeFiltranPorSuEstatus()
        {
            string cliente = "CLIENTE " + DatosVentas.unico(), codigo = "P" + DatosVentas.unico();
            long idCliente = DatosVentas.cliente(cliente);
            // Two incidents for the same client: estatus 0 for 10 and estatus 1 for 20.
            DatosVentas.ejecutar("insert into incidenciacliente (idCliente, tipo, monto, estatus) values (@idCliente, 0, 10, 0), (@idCliente, 0, 20, 1)", new { idCliente });
            long idProducto = DatosVentas.escalar<long>("insert into producto (codigoInterno, descripcion) values (@codigo, 'CLAVO') returning idProducto", new { codigo });
            // Two combo promotions on the same product, one active and one not.
            DatosVentas.ejecutar(@"insert into promocion (tipoPromocion, idProductoBase, idProductoPromocion, activa) values (@combo, @idProducto, @idProducto, true), (@combo, @idProducto, @idProducto, false)",
                new { combo = (int)TipoPromocion.COMBO, idProducto });

            string[] incidencias(bool soloGeneradas) => modelo.reporteIncidencias(new ReporteDTO { soloGeneradas = soloGeneradas }).reporte.Rows.Cast<DataRow>()
                .Where(r => r["cliente"].ToString() == cliente).Select(r => r["estatus"] + " " + r["monto"]).ToArray();
            // Estatus 0 shows as GENERADA and is the only one kept when soloGeneradas is set;
            // estatus 1 shows as APLICADA.
            Assert.Equal(new[] { "GENERADA 10" }, incidencias(true));
            Assert.Equal(new[] { "GENERADA 10", "APLICADA 20" }, incidencias(false));
            string[] promociones(bool esTodos) => modelo.reportePromociones(new ReporteDTO { esTodos = esTodos }).reporte.Rows.Cast<DataRow>()
                .Where(r => r["productoBase"].ToString() == codigo + " - CLAVO").Select(r => r["tipo"] + " " + r["activa"]).ToArray();
            // Without esTodos only the active promotion shows; with it both show, with activa
            // shown as SI or NO.
            Assert.Equal(new[] { "COMBO SI" }, promociones(false));
            Assert.Equal(new[] { "COMBO SI", "COMBO NO" }, promociones(true));
        }
    }
}
