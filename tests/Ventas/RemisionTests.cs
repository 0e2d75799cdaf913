/*
 * Tests RemisionModelo: numbering on save, search, turning a quote into a remisión, payment,
 * cancellation, printing, trips (flujo) with their products, pending deliveries, comments, invoice
 * concepts and personal-key lookup. guardar fills idRemision on the object it is given, and later
 * calls rely on that. registrarFlujo, or a flujo set before saving, creates trip 1. The other trip
 * methods work on trips numbered from 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Catalogs;
using Common.Entities;
using Common.Objetos;
using Common.ValueObjects;
using Domain.Models;
using Xunit;

namespace Tests.Ventas
{
    public class RemisionTests
    {
        private readonly RemisionModelo modelo = new RemisionModelo();

        /// <summary>
        /// OtrasVentasTests also builds remisiones with this helper, so changing it affects those
        /// tests. One product: quantity 2 at 58 gives importe 116, which is subtotal 100 plus iva
        /// 16, and the header totals match. The default status is Pendiente; quotes pass
        /// COTIZACION.
        /// </summary>
        internal static Remision nueva(long idSucursal, long idCliente, AccionesRemision accion, EstatusVentas estatus = EstatusVentas.Pendiente)
        {
            return new Remision
            {
                accion = accion, estatus = estatus, usuarioCreacion = "prueba", fechaCreacion = DateTime.Now, fechaEntrega = DateTime.Today,
                entrega = DateTime.Today, cliente = new Cliente { idCliente = idCliente }, domicilio = new Domicilio { idDomicilio = 0 },
                sucursal = new Sucursal { idSucursal = idSucursal }, tipo = new CatalogoTipoRemision { idTipo = 1 }, total = 116, iva = 16, monto = 100,
                productosRemision = new List<ProductoRemision>
                {
                    new ProductoRemision { idProducto = 7, codigoInterno = "A7", descripcion = "ANDAMIO", cantidad = 2, precio = 58, iva = 16.0, importe = 116, subtotal = 100, total = 116 }
                }
            };
        }

        [Fact]
        public void GuardarNumeraLasRemisionesYLasCotizacionesDeCadaSucursalPorSeparado()
        {
            long idSucursal = DatosVentas.sucursal(), idCliente = DatosVentas.cliente("ANA");

            // Two remisiones in one branch get consecutivos 1 and 2. The quote gets consecutivo 0
            // and its own numeroCotizacion 1, and a new branch starts again at 1.
            RemisionDTO primera = modelo.guardar(nueva(idSucursal, idCliente, AccionesRemision.Guardar));
            RemisionDTO segunda = modelo.guardar(nueva(idSucursal, idCliente, AccionesRemision.Guardar));
            RemisionDTO cotizacion = modelo.guardar(nueva(idSucursal, idCliente, AccionesRemision.Cotizar, EstatusVentas.COTIZACION));

            Assert.Equal(new[] { 1, 2 }, new[] { primera.consecutivo, segunda.consecutivo });
            Assert.Equal(0, cotizacion.consecutivo);
            Assert.Equal(1, cotizacion.numeroCotizacion);
            Assert.Equal(1, modelo.guardar(nueva(DatosVentas.sucursal(), idCliente, AccionesRemision.Guardar)).consecutivo);
        }

        [Fact]
        public void BuscarDevuelveLaRemisionConClienteSucursalYProductos()
        {
            long idSucursal = DatosVentas.sucursal(), idCliente = DatosVentas.cliente("BETO");
            RemisionDTO guardada = modelo.guardar(nueva(idSucursal, idCliente, AccionesRemision.Guardar));

            Remision remision = modelo.buscar(new RemisionDTO { idRemision = guardada.idRemision });

            Assert.Equal("BETO", remision.cliente.persona.nombre);
            Assert.Equal(idSucursal, remision.sucursal.idSucursal);
            Assert.Equal(116, remision.total);
            Assert.Equal("A7", remision.productosRemision.Single().codigoInterno);
            // An id that cannot exist, -1, gives null rather than an empty remisión.
            Assert.Null(modelo.buscar(new RemisionDTO { idRemision = -1 }));
        }

        [Fact]
        public void GenerarRemisionConvierteLaCotizacionEnRemisionPendienteYLaQuitaDeLasVigentes()
        {
            long idSucursal = DatosVentas.sucursal(), idCliente = DatosVentas.cliente("CARLA");
            // A remisión saved first takes consecutivo 1, so converting the quote returns 2.
            modelo.guardar(nueva(idSucursal, idCliente, AccionesRemision.Guardar));
            Remision cotizacion = nueva(idSucursal, idCliente, AccionesRemision.Cotizar, EstatusVentas.COTIZACION);
            modelo.guardar(cotizacion);
            Assert.Single(modelo.buscarCotizacionesVigentes(idCliente));

            Assert.Equal(2, modelo.generarRemision(cotizacion));

            Assert.Equal(EstatusVentas.Pendiente, modelo.obtenerEstatusRemision(cotizacion.idRemision, idSucursal));
            Assert.Empty(modelo.buscarCotizacionesVigentes(idCliente));
            // Once converted it is no longer a quote, so a second conversion returns 0.
            Assert.Equal(0, modelo.generarRemision(cotizacion));
        }

        [Fact]
        public void PagarMarcaPagadaSoloConEstatusPagadoYRecuerdaLaSucursalDePago()
        {
            long idSucursal = DatosVentas.sucursal(), idCliente = DatosVentas.cliente("DORA");
            long idRemision = modelo.guardar(nueva(idSucursal, idCliente, AccionesRemision.Guardar)).idRemision;

            // A PARCIAL status still returns true, but the remisión is not marked paid.
            Assert.True(modelo.pagar(idRemision, "cajero", idSucursal, EstatusVentas.PARCIAL, Elemento.REMISION, TipoElemento.REMISION, false));
            Assert.False(modelo.obtenerInformacionPago(idRemision, idSucursal).pagado);

            modelo.pagar(idRemision, "cajero", idSucursal, EstatusVentas.PAGADO, Elemento.REMISION, TipoElemento.REMISION, false);
            InformacionPagoDTO pago = modelo.obtenerInformacionPago(idRemision, idSucursal);
            Assert.True(pago.pagado);
            // The branch of payment is read back by its description, which the test expects to
            // start with SUCURSAL.
            Assert.StartsWith("SUCURSAL", pago.sucursalPago);
        }

        [Fact]
        public void CancelarGuardaElMotivoYCancelaLosViajes()
        {
            long idSucursal = DatosVentas.sucursal();
            Remision remision = nueva(idSucursal, DatosVentas.cliente("EVA"), AccionesRemision.Guardar);
            modelo.guardar(remision);
            // Registering the trip gives cancellation a trip 1 to move to CANCELADO.
            modelo.registrarFlujo(remision);
            remision.estatus = EstatusVentas.CANCELADA;
            remision.motivoCancelacion = "ERROR DE CAPTURA";
            remision.fechaCancelacion = DateTime.Now;

            // cancelar returns the cancelled remisión's id.
            Assert.Equal(remision.idRemision, modelo.cancelar(remision, new RemisionDTO { idRemision = remision.idRemision, estatus = remision.estatus }));

            Assert.Equal(EstatusVentas.CANCELADA, modelo.obtenerEstatusRemision(remision.idRemision, idSucursal));
            Assert.Equal(FlujoPedido.CANCELADO, modelo.obtenerFlujoRemision(remision.idRemision, 1, false).estatus);
        }

        [Fact]
        public void ImprimirCuentaSoloRemisionesYPasaElViajeCreadoAImpreso()
        {
            long idSucursal = DatosVentas.sucursal(), idCliente = DatosVentas.cliente("FER");
            Remision cotizacion = nueva(idSucursal, idCliente, AccionesRemision.Cotizar, EstatusVentas.COTIZACION);
            modelo.guardar(cotizacion);
            Remision remision = nueva(idSucursal, idCliente, AccionesRemision.Guardar);
            modelo.guardar(remision);
            modelo.registrarFlujo(remision, false);

            // A quote printed with -1 does not count as printed, as the check below shows.
            modelo.actualizarNumeroImpresion(cotizacion.idRemision, "PDF", cotizacion.estatus, -1);
            // frmRemision sends the remisión's tipo (here CLIENTE SE LO LLEVA), not a trip.
            modelo.actualizarNumeroImpresion(remision.idRemision, "PDF", remision.estatus, TipoRemision.CLIENTE_SE_LO_LLEVA);

            Assert.False(modelo.remisionImpresa(cotizacion.idRemision));
            Assert.True(modelo.remisionImpresa(remision.idRemision));
            Assert.Equal(FlujoPedido.IMPRESO, modelo.obtenerFlujoRemision(remision.idRemision, 1, false).estatus);
        }

        [Fact]
        public void LosViajesSeAgreganSeConfiguranConSusProductosYSeEliminan()
        {
            Remision remision = nueva(DatosVentas.sucursal(), DatosVentas.cliente("GIL"), AccionesRemision.Guardar);
            modelo.guardar(remision);
            // The first registered trip starts in CREADO.
            FlujoRemision flujo = modelo.registrarFlujo(remision);
            Assert.Equal(FlujoPedido.CREADO, flujo.estatus);

            flujo.numeroViaje = 3;
            // Replicating to trip 3 gives three trips, the third INCOMPLETA. Replicating the same
            // number again returns null.
            Assert.NotNull(modelo.replicarFlujo(flujo));
            Assert.Equal(3, modelo.numeroViajesActual(remision.idRemision));
            Assert.Equal("INCOMPLETA", modelo.obtenerFlujosRemision(remision.idRemision, 0)[2].viajeCompleto);
            Assert.Null(modelo.replicarFlujo(flujo));

            // One of the two units is sent on trip 2, with the 58 amounts, which makes that trip
            // COMPLETA.
            var productos = new List<ProductoEnvio> { new ProductoEnvio { idProducto = 7, idProductoRemision = (int)remision.productosRemision.First().idProductoRemision, cantidad = 2, cantidadEnviar = 1 } };
            Assert.Equal(1, modelo.guardarProductosEnvioRemision(remision.idRemision, 2, productos, TipoElemento.REMISION, 58, 0, 58));
            Assert.Equal("COMPLETA", modelo.obtenerFlujosRemision(remision.idRemision, 0)[1].viajeCompleto);
            Assert.Equal(1, modelo.productosEnvioTotales(remision.idRemision, 0).Sum(p => p.cantidadEnviar));

            // Deleting trip 3 and marking trip 2 incomplete each return 1, and trip 2 loses its
            // products. Deleting every trip returns 1 and leaves only trip 1.
            Assert.Equal(1, modelo.eliminarFlujoEnvio(remision.idRemision, 3, TipoElemento.REMISION));
            Assert.Equal(1, modelo.marcarIncompletoFlujoEnvio(remision.idRemision, 2, TipoElemento.REMISION));
            Assert.Empty(modelo.obtenerFlujoRemision(remision.idRemision, 2, false).productosViaje);
            Assert.Equal(1, modelo.eliminarTodoFlujoEnvio(remision.idRemision, TipoElemento.REMISION));
            Assert.Equal(1, modelo.numeroViajesActual(remision.idRemision));
        }

        [Fact]
        public void RegresarFlujoYPagarUnViajeCambianSoloEseViaje()
        {
            Remision remision = nueva(DatosVentas.sucursal(), DatosVentas.cliente("HUGO"), AccionesRemision.Guardar);
            modelo.guardar(remision);
            FlujoRemision flujo = modelo.registrarFlujo(remision);
            flujo.numeroViaje = 2;
            modelo.replicarFlujo(flujo);

            // Only trip 2 is moved back to EnProceso and marked paid; trip 1 stays CREADO and
            // unpaid.
            Assert.Equal(1, modelo.regresarFlujoRemisiones(remision.idRemision, FlujoPedido.EnProceso, 2));
            modelo.pagarNoPagarViaje(remision.idRemision, 2, TipoElemento.REMISION, true);

            List<FlujoRemision> viajes = modelo.obtenerFlujosRemision(remision.idRemision, 0);
            Assert.Equal(FlujoPedido.CREADO, viajes[0].estatus);
            Assert.Equal(FlujoPedido.EnProceso, viajes[1].estatus);
            Assert.Equal(new[] { false, true }, viajes.Select(v => v.pagado).ToArray());
        }

        [Fact]
        public void LasEntregasPendientesSonLasRemisionesQueElFlujoNoHaEntregado()
        {
            Remision remision = nueva(DatosVentas.sucursal(), DatosVentas.cliente("OSCAR"), AccionesRemision.Guardar);
            // A fresh product id means only this remisión can show up in the pending deliveries
            // for it.
            long idProducto = DatosVentas.unico();
            remision.productosRemision.Single().idProducto = idProducto;
            // Setting the flujo before guardar makes the save create trip 1 in CREADO.
            remision.flujo = new FlujoRemision { numeroViaje = 1, estatus = FlujoPedido.CREADO };
            int consecutivo = modelo.guardar(remision).consecutivo;

            EntregaPendiente pendiente = Assert.Single(new ProductoModelo().entregasPendientes(idProducto));
            // The pending delivery carries the remisión's consecutivo and the product's quantity,
            // 2. Moving trip 1 to Entregado removes it from the list.
            Assert.Equal(new[] { consecutivo, 2 }, new[] { pendiente.consecutivo, pendiente.cantidad });
            modelo.regresarFlujoRemisiones(remision.idRemision, FlujoPedido.Entregado, 1);
            Assert.Empty(new ProductoModelo().entregasPendientes(idProducto));
        }

        [Fact]
        public void LosComentariosSeGuardanListanYEliminanPorElemento()
        {
            long idRemision = modelo.guardar(nueva(DatosVentas.sucursal(), DatosVentas.cliente("IVAN"), AccionesRemision.Guardar)).idRemision;
            int idComentario = modelo.guardarComentarios(new ComentarioRemision { idRemision = idRemision, elemento = Elemento.REMISION, comentarios = "LLAMAR ANTES", usuarioCreacion = "prueba" });
            // The ENVIO comment is not listed under REMISION, so listing filters by kind.
            modelo.guardarComentarios(new ComentarioRemision { idRemision = idRemision, elemento = Elemento.ENVIO, comentarios = "OTRO", usuarioCreacion = "prueba" });

            Assert.Equal("LLAMAR ANTES", modelo.listaComentarios(idRemision, Elemento.REMISION).Single().comentarios);
            Assert.Equal(1, modelo.eliminarComentarios(idComentario));
            Assert.Empty(modelo.listaComentarios(idRemision, Elemento.REMISION));
        }

        [Fact]
        public void LosConceptosAFacturarVanSinImpuesto()
        {
            long idRemision = modelo.guardar(nueva(DatosVentas.sucursal(), DatosVentas.cliente("JOSE"), AccionesRemision.Guardar)).idRemision;

            var concepto = modelo.conceptosFacturarRemision(idRemision).Single();

            // Importe is the subtotal 100 without the 16 of tax, and the unit value is 100 / 2 =
            // 50.
            Assert.Equal(100m, concepto.Importe);
            Assert.Equal(50m, concepto.ValorUnitario);
        }

        [Fact]
        public void LaClavePersonalDevuelveElUsuarioQueLaTiene()
        {
            string clave = "K" + DatosVentas.unico();
            DatosVentas.ejecutar("insert into usuario (username, password, clavePersonal) values (@username, 'x', @clave)", new { username = "u" + clave, clave });

            Assert.Equal("u" + clave, modelo.obtenerBuscarClavePersonal(clave));
            // A key that no user has returns null.
            Assert.Null(modelo.obtenerBuscarClavePersonal("NO" + clave));
        }
    }
}
