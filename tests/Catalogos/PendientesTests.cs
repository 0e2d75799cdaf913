/*
 * Tests the pending QR-code notices of AccesoQrModelo and the cancellation requests of
 * NotificacionModelo. A saved remission becomes a pending code, seen by its creator, by an empty
 * user and by the LOGISTICA area until its code is saved or skipped. An applied cancellation
 * request stops being returned. Each test puts its remission in a branch id from Datos.idUnico and
 * counts only there.
 */
using System.Collections.Generic;
using Common.Entities;
using Common.ValueObjects;
using Domain.Models;
using Xunit;

namespace Tests.Catalogos
{
    public class PendientesTests
    {
        /// <summary>
        /// numeroViaje 2 is the trip that guardarCodigo later saves the code for.
        /// </summary>
        private static Remision remision(long idSucursal, string usuario) => new Remision
        {
            idRemision = Datos.idUnico(), consecutivo = 42, sucursal = new Sucursal { idSucursal = idSucursal },
            flujo = new FlujoRemision { numeroViaje = 2 }, usuarioCreacion = usuario
        };

        [Fact]
        public void UnCodigoPendienteLoVeSuCreadorYElAreaDeLogisticaHastaQueSeSube()
        {
            var modelo = new AccesoQrModelo();
            long idSucursal = Datos.idUnico();
            Remision pedido = remision(idSucursal, "VENDEDOR");
            modelo.guardar(pedido);

            Assert.Equal(1, modelo.cuantosCodigosPendientes("VENDEDOR", idSucursal, "REMISION"));
            Assert.Equal(0, modelo.cuantosCodigosPendientes("OTRO", idSucursal, "REMISION"));
            // An empty user counts every pending code of the branch, whoever created it.
            Assert.Equal(1, modelo.cuantosCodigosPendientes("", idSucursal, "REMISION"));
            // Another user sees the notice through the LOGISTICA area but not through TALLER.
            Assert.Single(modelo.listadoNotificaciones("OTRO", idSucursal, new List<string> { "LOGISTICA" }));
            Assert.Empty(modelo.listadoNotificaciones("OTRO", idSucursal, new List<string> { "TALLER" }));

            // Saving the code for trip 2 returns 1 and takes it out of the pending count.
            Assert.Equal(1, modelo.guardarCodigo(pedido.idRemision, 2, "CHOFER"));
            Assert.Equal(0, modelo.cuantosCodigosPendientes("", idSucursal, "REMISION"));
        }

        [Fact]
        public void OmitirUnCodigoLoQuitaDePendientes()
        {
            var modelo = new AccesoQrModelo();
            long idSucursal = Datos.idUnico();
            modelo.guardar(remision(idSucursal, "VENDEDOR"));
            AccesoQr acceso = modelo.listadoNotificaciones("VENDEDOR", idSucursal, new List<string>())[0];

            Assert.Equal(1, modelo.omitirCodigo(acceso.idAccesoQr, "VENDEDOR", "REMISION"));
            // Skipping the same code again returns 0, since it is no longer pending.
            Assert.Equal(0, modelo.omitirCodigo(acceso.idAccesoQr, "VENDEDOR", "REMISION"));
            Assert.Empty(modelo.listadoNotificaciones("VENDEDOR", idSucursal, new List<string>()));
        }

        [Fact]
        public void UnaSolicitudDeCancelacionAplicadaYaNoBloquea()
        {
            var modelo = new NotificacionModelo();
            long idRemision = Datos.idUnico();
            Datos.valor<int>(
                "insert into solicitudcancelacion (elemento, idelemento, motivo) values (@elemento, @idRemision, 'ERROR DE CAPTURA')",
                new { elemento = (int)Elemento.REMISION, idRemision });

            SolicitudCancelacion solicitud = modelo.obtenerSolicitudCancelacion(Elemento.REMISION, idRemision);
            Assert.Equal("ERROR DE CAPTURA", solicitud.motivo);
            solicitud.estatus = EstatusSolicitudCancelacion.APLICADA;
            solicitud.usuarioModificacion = "AUTORIZA";
            modelo.guardarSolicitudCancelacion(solicitud);

            // Once the request is marked APLICADA it is no longer returned, so null comes back.
            Assert.Null(modelo.obtenerSolicitudCancelacion(Elemento.REMISION, idRemision));
        }
    }
}
