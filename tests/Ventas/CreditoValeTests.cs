/*
 * Database tests for customer credit and vouchers. The credit test creates a customer with a 1000
 * limit and saves a 250 charge tied to a remision. It then saves a 250 payment that settles that
 * charge and pays the remision, and reads the credit back between steps. The voucher test saves
 * two vouchers under one identifier, finds them by reference, by number and by origin, and then
 * applies the second. DatosVentas supplies customers, unique ids and scalar queries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Entities;
using Common.ValueObjects;
using Domain.Models;
using Xunit;

namespace Tests.Ventas
{
    public class CreditoValeTests
    {
        /// <summary>
        /// The movement's final balance is saldoAnterior + monto. For example, a -250 charge from 0
        /// ends at -250, and a 250 payment from -250 ends at 0.
        /// </summary>
        private static MovimientosCredito movimiento(TipoMovimientoFinanciero tipo, double monto, double saldoAnterior)
        {
            return new MovimientosCredito
            {
                tipo = tipo, origen = OrigenMovimientoFinanciero.NS, fechaOrigen = DateTime.Today, sucursal = new Sucursal { idSucursal = 1 },
                comentarios = tipo.ToString(), montoInicial = saldoAnterior, monto = monto, montoFinal = saldoAnterior + monto, idFormaPago = -1,
                referencia = "", usuarioCreacion = "prueba", fechaCreacion = DateTime.Now
            };
        }

        [Fact]
        public void UnAbonoLiquidaLosCargosElegidosYRegistraElPagoDeSusRemisiones()
        {
            CreditoModelo modelo = new CreditoModelo();
            long idCliente = DatosVentas.cliente("MARIO", 1000), idRemision = DatosVentas.unico();
            // Before any save the customer has no credit row, so the result carries id 0 together
            // with the customer's 1000 limit.
            Credito vacio = modelo.buscarSaldoCliente(idCliente);
            Assert.Equal(new[] { 0, 1000d }, new[] { vacio.idCredito, vacio.creditoMaximo });

            MovimientosCredito cargo = movimiento(TipoMovimientoFinanciero.CARGO, -250, 0);
            cargo.idRemision = idRemision;
            // Charges are negative, and creditoActual matches the movement's final balance of
            // -250.
            long idCredito = modelo.guardar(new Credito { cliente = new Cliente { idCliente = idCliente }, creditoActual = -250, movimientos = new List<MovimientosCredito> { cargo } }, false);

            // The credit is looked up by customer this time.
            Credito credito = modelo.buscarSaldoCliente(idCliente, DateTime.MinValue, 0, false);
            Assert.Equal(-250, credito.creditoActual);
            Assert.Equal(1000, credito.creditoMaximo);
            long idCargo = credito.movimientos.Single().idMovimientoCredito;

            // The payment brings the balance back to 0. creditosProcesar names the charge it
            // settles, and pagos holds the remision payment saved with it.
            credito.creditoActual = 0;
            credito.movimientos = new List<MovimientosCredito> { movimiento(TipoMovimientoFinanciero.ABONO, 250, -250) };
            credito.creditosProcesar = new List<long> { idCargo };
            credito.pagos = new List<Pago> { new Pago { idElemento = idRemision, elemento = Elemento.REMISION, monto = 250, formaPago = new FormaPago { idFormaPago = 1 }, fecha = DateTime.Now, fechaElemento = DateTime.Now } };
            // Saving an existing credit returns its same id instead of creating another.
            Assert.Equal(idCredito, modelo.guardar(credito, false));

            // Here the lookup goes by credit id, with customer 0 and the last flag true.
            credito = modelo.buscarSaldoCliente(0, DateTime.MinValue, idCredito, true);
            Assert.Equal(0, credito.creditoActual);
            Assert.Equal(2, credito.movimientos.Count);
            // The charge that was settled comes back marked seleccionado.
            Assert.True(credito.movimientos.Single(m => m.idMovimientoCredito == idCargo).seleccionado);
            // The 250 payment in pagos was recorded against the remision.
            Assert.True(new PagoModelo().elementoPagado(idRemision, Elemento.REMISION, 0));
        }

        /// <summary>
        /// Every voucher built here is worth 75, has one product line, and carries a
        /// movimientoSucursal record. idOrigen defaults to 0.
        /// </summary>
        private static Vale vale(string identificador, EstatusMovimientoFinanciero estatus, long idOrigen = 0)
        {
            return new Vale
            {
                identificador = identificador, sucursal = new Sucursal { idSucursal = 1 }, origen = OrigenMovimientoFinanciero.REMISION, idOrigen = idOrigen,
                montoVale = 75, concepto = "CAMBIO", estatus = estatus, usuarioCreacion = "prueba", fechaOrigen = DateTime.Today, fechaModificacion = DateTime.Now,
                productosVale = new List<ProductoVale> { new ProductoVale { idProducto = 7L, codigoInterno = "A7", cantidad = 1, precio = 75, importe = 75 } },
                movimientoSucursal = new MovimientoSucursal { codigoModelo = (int)CodigoModelo.VALE, descripcion = "Registro de Vale", idSucursalOrigen = 1, usuarioCreacion = "prueba" }
            };
        }

        [Fact]
        public void LosValesSeNumeranPorIdentificadorYSeEncuentranPorReferenciaSoloMientrasNoSeAplican()
        {
            ValeModelo modelo = new ValeModelo();
            // The identifier is unique per run, so its numbering starts at 1.
            string identificador = "V" + DatosVentas.unico();
            long idOrigen = DatosVentas.unico();
            Vale primero = vale(identificador, EstatusMovimientoFinanciero.EMITIDO);
            modelo.guardar(primero, false);
            Vale segundo = vale(identificador, EstatusMovimientoFinanciero.PENDIENTE, idOrigen);
            Assert.True(modelo.guardar(segundo, false) > 0);

            // The second voucher under the same identifier receives consecutive 2, written back
            // into the object.
            Assert.Equal(2, segundo.consecutivo);
            // The reference is the identifier, a dash and the consecutive padded to five digits,
            // and the identifier in lower case still matches.
            Assert.Equal(75, modelo.buscarPorReferencia(identificador.ToLower() + "-00002").montoVale);
            // Lookup by identifier, consecutive and branch returns the voucher with its product
            // lines.
            Assert.Equal("A7", modelo.buscar(new Vale { identificador = identificador, consecutivo = 1, sucursal = new Sucursal { idSucursal = 1 } }).productosVale.Single().codigoInterno);
            Assert.True(modelo.validarValeExistente(idOrigen));
            // Lookup by origin id alone only reports existence. With the origin kind it returns
            // the voucher, or null when the kind differs.
            Assert.Equal(segundo.idVale, modelo.validarValeExistente(idOrigen, OrigenMovimientoFinanciero.REMISION).idVale);
            Assert.Null(modelo.validarValeExistente(idOrigen, OrigenMovimientoFinanciero.TICKET));

            segundo.estatus = EstatusMovimientoFinanciero.APLICADO;
            // A fresh movimientoSucursal is attached, so the update writes its own movement row.
            segundo.movimientoSucursal = vale(identificador, segundo.estatus).movimientoSucursal;
            modelo.guardar(segundo, true);
            // After the voucher is applied, a lookup with the unpadded reference returns null.
            Assert.Null(modelo.buscarPorReferencia(identificador + "-2"));
            // One movement comes from the insert and one from the update, giving 2.
            Assert.Equal(2, DatosVentas.escalar<int>("select count(*) from movimientoSucursal where codigoModelo = @codigo and idEntidad = @idVale",
                new { codigo = (int)CodigoModelo.VALE, segundo.idVale }));
        }
    }
}
