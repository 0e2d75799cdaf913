/*
 * Tests PagoModelo. pagar stores a list of payments. pagosElemento returns them as a DataTable
 * that also carries the branch abbreviation and the payment-form description. elementoPagado tells
 * whether an element of a given kind counts as paid. pagoConsolidado groups several elements under
 * one id, which buscarPagoConsolidado finds from any one of them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Common.Entities;
using Common.ValueObjects;
using Domain.Models;
using Xunit;

namespace Tests.Ventas
{
    public class PagoTests
    {
        /// <summary>
        /// xUnit builds a new class instance for each test, so each test gets its own PagoModelo.
        /// </summary>
        private readonly PagoModelo modelo = new PagoModelo();

        /// <summary>
        /// The helper builds an ACTIVO payment with payment form 1, which the first test inserts if
        /// missing.
        /// </summary>
        private static Pago pago(long idElemento, Elemento elemento, double monto, long idSucursal)
        {
            return new Pago
            {
                idElemento = idElemento, elemento = elemento, formaPago = new FormaPago { idFormaPago = 1 }, monto = monto, fecha = DateTime.Now,
                fechaElemento = DateTime.Now, estatus = EstatusPago.ACTIVO, referencia = "REF", usuario = "cajero", usuarioReportar = "cajero", idSucursal = idSucursal
            };
        }

        [Fact]
        public void LosPagosGuardadosSeLeenComoYaRegistradosYMarcanElElementoPagado()
        {
            long idSucursal = DatosVentas.sucursal(), idElemento = DatosVentas.unico();
            // "on conflict do nothing" lets the insert pass when form 1 already exists.
            DatosVentas.ejecutar("insert into formaPago (idFormaPago, descripcion) values (1, 'EFECTIVO') on conflict do nothing");
            Assert.False(modelo.elementoPagado(idElemento, Elemento.TICKET, 1));

            // Two payments, 60 and 40, for one ticket; the sum read back is 100.
            Assert.True(modelo.pagar(new List<Pago> { pago(idElemento, Elemento.TICKET, 60, idSucursal), pago(idElemento, Elemento.TICKET, 40, idSucursal) }, false));

            DataTable pagos = modelo.pagosElemento(idElemento);
            Assert.Equal(100.0, Convert.ToDouble(pagos.Compute("SUM(monto)", string.Empty)));
            // The stored status reads back as the text "1".
            Assert.Equal("1", pagos.Rows[0]["estatus"].ToString());
            Assert.Equal(DatosVentas.escalar<string>("select abreviatura from sucursal where idSucursal = @idSucursal", new { idSucursal }), pagos.Rows[0]["abreviatura"]);
            Assert.Equal("EFECTIVO", pagos.Rows[0]["descripcion"]);
            Assert.True(modelo.elementoPagado(idElemento, Elemento.TICKET, 1));
        }

        [Fact]
        public void UnPagoParcialNoDejaPagadoElElementoHastaQueSePagaElRestoYCadaElementoVeSusPagos()
        {
            long idSucursal = DatosVentas.sucursal(), idElemento = DatosVentas.unico();
            // A PARCIAL payment of 40 leaves the remisión unpaid. The 90 payment with the same id
            // but kind RENTAS does not count toward the remisión.
            Pago parcial = pago(idElemento, Elemento.REMISION, 40, idSucursal);
            parcial.estatus = EstatusPago.PARCIAL;
            Assert.True(modelo.pagar(new List<Pago> { parcial, pago(idElemento, Elemento.RENTAS, 90, idSucursal) }, false));
            Assert.False(modelo.elementoPagado(idElemento, Elemento.REMISION, 1));

            Pago resto = pago(idElemento, Elemento.REMISION, 60, idSucursal);
            // The rest of 60 with status NORMAL completes the remisión, 40 + 60 = 100.
            resto.estatus = EstatusPago.NORMAL;
            Assert.True(modelo.pagar(new List<Pago> { resto }, false));
            Assert.True(modelo.elementoPagado(idElemento, Elemento.REMISION, 1));
            // Filtering by RENTAS returns only the single 90 payment, even though the remisión
            // payments share its id.
            Assert.Equal("90", Assert.Single(modelo.pagosElemento(idElemento, Elemento.RENTAS).Rows.Cast<DataRow>())["monto"].ToString());
        }

        [Fact]
        public void ElPagoConsolidadoReuneSusElementosBajoUnMismoId()
        {
            long primero = DatosVentas.unico(), segundo = DatosVentas.unico();
            // The two elements, 30 and 50, add up to the totalConsolidado of 80.
            var elementos = new List<PagoConsolidado>
            {
                new PagoConsolidado { idElemento = primero, elemento = Elemento.REMISION, tipoElemento = TipoElemento.REMISION, monto = 30, totalConsolidado = 80, fecha = DateTime.Now, fechaElemento = DateTime.Now },
                new PagoConsolidado { idElemento = segundo, elemento = Elemento.TICKET, tipoElemento = TipoElemento.TICKET, monto = 50, totalConsolidado = 80, fecha = DateTime.Now, fechaElemento = DateTime.Now }
            };

            long idPagoConsolidado = modelo.pagoConsolidado(elementos);

            // Searching by the second element returns both rows; the ticket row comes second.
            DataTable consolidado = modelo.buscarPagoConsolidado(segundo);
            Assert.Equal(2, consolidado.Rows.Count);
            Assert.Equal(idPagoConsolidado, Convert.ToInt64(consolidado.Rows[0]["idPagoConsolidado"]));
            Assert.Equal((int)TipoElemento.TICKET, Convert.ToInt32(consolidado.Rows[1]["tipoElemento"]));
            Assert.True(modelo.elementoPagado(primero, Elemento.REMISION, 0));
        }
    }
}
