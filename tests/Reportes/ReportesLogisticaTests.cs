/*
 * Tests the logistics chart of delivered, pending and cancelled orders for one branch. It also
 * tests the query behind each bar, which lists the orders the bar counted. Orders are saved and
 * flowed through RemisionModelo, then moved to delivered or cancelled. One order is set to a front
 * branch by a direct table update.
 */
using System;
using System.Collections.Generic;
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
    /// <summary>The delivered, pending and cancelled orders chart and the rows behind each bar.</summary>
    public class ReportesLogisticaTests
    {
        private readonly ReporteModelo modelo = new ReporteModelo();
        private readonly RemisionModelo remisiones = new RemisionModelo();

        /// <summary>
        /// Saves an order due at noon today and registers its flow. Both the id and the consecutivo
        /// are copied back, because the bar assertions compare consecutivos.
        /// </summary>
        private Remision guardar(long idSucursal, bool esFrente = false)
        {
            Remision remision = RemisionTests.nueva(idSucursal, DatosVentas.cliente("ELENA"), AccionesRemision.Guardar);
            remision.esFrente = esFrente;
            remision.fechaEntrega = DateTime.Today.AddHours(12);
            RemisionDTO guardada = remisiones.guardar(remision);
            remision.idRemision = guardada.idRemision;
            remision.consecutivo = guardada.consecutivo;
            remisiones.registrarFlujo(remision, false);
            return remision;
        }

        [Fact]
        public void LaGraficaCuentaPorDiaLasEntregadasPendientesYCanceladasYCadaBarraDaSusRemisiones()
        {
            // The second fresh branch plays the front branch, so its abbreviation identifies the
            // FRENTES bar.
            long idSucursal = DatosVentas.sucursal(), idFrente = DatosVentas.sucursal();
            Remision entregada = guardar(idSucursal), pendiente = guardar(idSucursal), cancelada = guardar(idSucursal), frente = guardar(idSucursal, true);
            remisiones.regresarFlujoRemisiones(entregada.idRemision, FlujoPedido.ENTREGADO, 1);
            remisiones.cancelar(new Remision { fechaCancelacion = DateTime.Now }, new RemisionDTO { idRemision = cancelada.idRemision, estatus = EstatusVentas.CANCELADO });
            // Setting idSucursalFrente moves this order's flow from the LOCALES counts to the
            // FRENTES counts.
            DatosVentas.ejecutar("update flujoRemision set idSucursalFrente = @idFrente where idRemision = @idRemision", new { idFrente, frente.idRemision });
            var filtro = new ReporteDTO { sucursal = new Sucursal { idSucursal = idSucursal }, fechaInicio = DateTime.Today, fechaFin = DateTime.Today, usuariosPermisos = new List<string>() };

            Dictionary<string, DataTable> grafica = modelo.graficaPedidosLocalesFrentes(filtro);

            string hoy = DateTime.Today.ToString("yyyy-MM-dd");
            // Each status counts exactly one order with tipo 0. PENDIENTES is 1 because the front
            // order is not counted among the local orders.
            Assert.Equal(new[] { $"{hoy}|1|CANCELADOS|0", $"{hoy}|1|ENTREGADOS|0", $"{hoy}|1|PENDIENTES|0" },
                grafica["LOCALES"].Rows.Cast<DataRow>().Select(r => $"{r["fechaEntrega"]}|{r["cuantos"]}|{r["estatus"]}|{r["tipo"]}").OrderBy(x => x));
            DataRow barraFrente = Assert.Single(grafica["FRENTES"].Rows.Cast<DataRow>());
            // The count is compared as long, the type the FRENTES column is expected to hold.
            Assert.Equal((DatosVentas.escalar<string>("select abreviatura from sucursal where idSucursal = @idFrente", new { idFrente }), "PENDIENTES", 1L),
                (barraFrente["abreviatura"].ToString(), barraFrente["estatus"].ToString(), (long)barraFrente["cuantos"]));

            // Lists the consecutivos behind today's bar. The first flag asks for delivered orders
            // and the second for cancelled ones.
            Func<bool, bool, int[]> barra = (entregados, cancelados) => modelo.informacionPendientesEntregados(new ReporteDTO
            {
                sucursal = filtro.sucursal, fechaInicio = DateTime.Today, esEntregados = entregados, esCancelados = cancelados, usuariosPermisos = new List<string>()
            }).Rows.Cast<DataRow>().Select(r => (int)r["consecutivo"]).ToArray();
            Assert.Equal(new[] { entregada.consecutivo }, barra(true, false));
            Assert.Equal(new[] { pendiente.consecutivo }, barra(false, false));
            // When both flags are true the cancelled order is returned, not the delivered one, so
            // the cancelled flag takes precedence.
            Assert.Equal(new[] { cancelada.consecutivo }, barra(true, true));
        }
    }
}
