/*
 * Tests the notice lists of ReporteModelo. Each test first builds orders or red folios, through
 * RemisionModelo and FolioRojoModelo, and moves orders forward by printing or delivering them. It
 * then runs the report and checks the notice type each row gets. Each test works on a fresh branch
 * or a unique user name and filters the report by it, so rows left in the shared database by other
 * tests do not change the counts.
 */
using System;
using System.Linq;
using Common.Entities;
using Common.Objetos;
using Common.ValueObjects;
using Domain.Models;
using Tests.Ventas;
using Xunit;

namespace Tests.Reportes
{
    /// <summary>What the main window's notice timer finds: unprinted and express orders, red folios to capture, overdue orders.</summary>
    public class NotificacionesTests
    {
        /// <summary>
        /// xUnit builds a new instance of the class for every fact, so these models are never
        /// shared between tests.
        /// </summary>
        private readonly ReporteModelo modelo = new ReporteModelo();
        private readonly RemisionModelo remisiones = new RemisionModelo();

        /// <summary>
        /// Saves a new order with the given express flag, delivery date and creator. The generated
        /// id is copied back before registrarFlujo, so the flow step is registered for the saved
        /// order and not for id 0. The consecutivo is not copied back.
        /// </summary>
        private Remision guardar(long idSucursal, bool express, DateTime fechaEntrega, string usuario = "prueba")
        {
            Remision remision = RemisionTests.nueva(idSucursal, DatosVentas.cliente("CARLOS"), AccionesRemision.Guardar);
            remision.envioExpress = express;
            remision.fechaEntrega = fechaEntrega;
            remision.usuarioCreacion = usuario;
            remision.idRemision = remisiones.guardar(remision).idRemision;
            remisiones.registrarFlujo(remision, false);
            return remision;
        }

        [Fact]
        public void UnaRemisionSinImprimirEsTipoCeroYUnaExpressImpresaSinEntregarEsTipoUno()
        {
            long idSucursal = DatosVentas.sucursal();
            // Never printed, so this order is the one expected as tipo 0, with creator "ventas1".
            Remision sinImprimir = guardar(idSucursal, false, DateTime.Today, "ventas1");
            Remision express = guardar(idSucursal, true, DateTime.Today);
            // Printing with number 1 takes this express order out of the unprinted set, and it is
            // expected as tipo 1.
            remisiones.actualizarNumeroImpresion(express.idRemision, "PDF", EstatusVentas.Pendiente, 1);
            Remision entregada = guardar(idSucursal, true, DateTime.Today);
            remisiones.actualizarNumeroImpresion(entregada.idRemision, "PDF", EstatusVentas.Pendiente, 1);
            // Printed and then moved to ENTREGADO, this order must give no notice; the single tipo
            // 1 assertion below depends on that.
            remisiones.regresarFlujoRemisiones(entregada.idRemision, FlujoPedido.ENTREGADO, 1);

            // With both red folio flags false, no tipo 2 rows are expected here.
            var avisos = modelo.reporteNotificaciones(flojoRojo: false, flojoRojoTraspasos: false).Where(x => x.idSucursalOrigen == idSucursal).ToList();

            var aviso = Assert.Single(avisos, x => x.tipo == 0);
            // The consecutivo is read from the table because guardar only copies the id back.
            Assert.Equal(DatosVentas.escalar<int>("select consecutivo from remision where idRemision = @idRemision", new { sinImprimir.idRemision }), aviso.consecutivo);
            Assert.Equal(("ventas1", Elemento.Remisiones), (aviso.usuarioCreacion, aviso.elemento));
            Assert.True(Assert.Single(avisos, x => x.tipo == 1).esExpress);
        }

        [Fact]
        public void LosFoliosRojosSinCapturarSeAvisanSoloConElPermisoDeSuElementoYAlUsuarioQueLosRegistro()
        {
            // A unique creator means only the two folios saved here can match the filter.
            string usuario = "folios" + DatosVentas.unico();
            int consecutivoRemision = (int)DatosVentas.unico(), consecutivoTraspaso = (int)DatosVentas.unico();
            var folios = new FolioRojoModelo();
            // This folio has numeroFolios 2 but still gives one notice row, as the single-item
            // expected array below shows.
            folios.guardar(new FolioRojo { idElemento = DatosVentas.unico(), elemento = Elemento.REMISIONES, numeroFolios = 2, consecutivoElemento = consecutivoRemision, usuarioCreacion = usuario, fechaCreacion = DateTime.Now });
            folios.guardar(new FolioRojo { idElemento = DatosVentas.unico(), elemento = Elemento.Traspasos, numeroFolios = 1, consecutivoElemento = consecutivoTraspaso, usuarioCreacion = usuario, fechaCreacion = DateTime.Now });

            // Returns the sorted consecutivos of this user's tipo 2 notices. The first flag is
            // passed as flojoRojo and the second as flojoRojoTraspasos.
            Func<bool, bool, int[]> avisados = (remision, traspaso) => modelo.reporteNotificaciones(remision, traspaso)
                .Where(x => x.tipo == 2 && x.usuarioCreacion == usuario).Select(x => x.consecutivo).OrderBy(x => x).ToArray();

            // Only the remision permission is on, so only the remision folio is reported, and the
            // reverse holds on the next line.
            Assert.Equal(new[] { consecutivoRemision }, avisados(true, false));
            Assert.Equal(new[] { consecutivoTraspaso }, avisados(false, true));
            Assert.Empty(avisados(false, false));
            // The per-user query returns both folios regardless of any permission flag.
            var propios = modelo.reporteNotificacionesFoliosRojos(usuario).ToList();
            Assert.Equal(new[] { "REMISION", "TRASPASO" }, propios.OrderBy(x => x.consecutivo).Select(x => x.elemento.ToString()));
            // A different user name gets no folios.
            Assert.Empty(modelo.reporteNotificacionesFoliosRojos("otro" + usuario));
        }

        [Fact]
        public void UnPedidoQuemadoEsElDeEntregaVencidaQueNoSeHaEntregado()
        {
            long idSucursal = DatosVentas.sucursal();
            // One captured time is used both for the delivery dates and for the report, so the
            // elapsed time is exactly three hours.
            DateTime ahora = DateTime.Now;
            Remision vencida = guardar(idSucursal, false, ahora.AddHours(-3));
            Remision entregada = guardar(idSucursal, false, ahora.AddHours(-3));
            // Overdue like the first order, but delivered, so it must not count.
            remisiones.regresarFlujoRemisiones(entregada.idRemision, FlujoPedido.ENTREGADO, 1);
            // Due three hours from now, so it is not yet overdue.
            Remision aTiempo = guardar(idSucursal, false, ahora.AddHours(3));

            var quemados = modelo.reportePedidosQuemados(ahora).Select(x => x.idRemision).ToList();

            Assert.Contains(vencida.idRemision, quemados);
            Assert.DoesNotContain(entregada.idRemision, quemados);
            Assert.DoesNotContain(aTiempo.idRemision, quemados);
            // The elapsed time is ahora minus the delivery date, shown as hours:minutes: 3 hours
            // gives "03:00".
            Assert.Equal("03:00", modelo.reportePedidosQuemados(ahora).Single(x => x.idRemision == vencida.idRemision).tiempoTranscurrido);
        }
    }
}
