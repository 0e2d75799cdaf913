/*
 * Runs ticket, rental, atypical-sale, package, promotion, transfer and branch-movement models
 * against the database. Each test seeds rows with raw SQL through DatosVentas, or through other
 * models, and then checks what the model methods read back. Each test makes its own branch, ids or
 * codes, so its assertions only see rows it wrote. Calls build on each other: a later call reads
 * state an earlier one wrote. So order matters: pay before reading a status, and update a
 * movement's status before listing it again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Entities;
using Common.Objetos;
using Common.ValueObjects;
using Domain.Models;
using Xunit;

namespace Tests.Ventas
{
    public class OtrasVentasTests
    {
        [Fact]
        public void ElTicketSeBuscaPorSucursalDiaYConsecutivoYSePagaConEstatusPagado()
        {
            // The ticket starts as PENDIENTE and is found later by the trio consecutivo,
            // identificador and branch.
            TicketModelo modelo = new TicketModelo();
            long idSucursal = DatosVentas.sucursal();
            long idTicket = DatosVentas.escalar<long>("insert into ticket (consecutivo, identificador, idSucursal, monto, estatus) values (3, 240305, @idSucursal, 99, @estatus) returning idTicket",
                new { idSucursal, estatus = (int)EstatusVentas.PENDIENTE });
            // One product row makes productosTicket hold exactly one entry; Single() below throws
            // on zero or several.
            DatosVentas.ejecutar("insert into productoTicket (idTicket, idProducto, codigoInterno, cantidad) values (@idTicket, 7, 'A7', 1)", new { idTicket });

            Ticket ticket = modelo.buscarTicket(new Ticket { consecutivo = 3, identificador = 240305, idSucursal = idSucursal });
            Assert.Equal(idTicket, ticket.idTicket);
            Assert.Equal("A7", ticket.productosTicket.Single().codigoInterno);
            // Same consecutivo and branch but an identificador one higher gives null, so every
            // field of the trio must match.
            Assert.Null(modelo.buscarTicket(new Ticket { consecutivo = 3, identificador = 240306, idSucursal = idSucursal }));

            // pagar with PAGADO returns true, and the paid state shows both in
            // obtenerEstatusTicket and in the pagado flag of a search by id alone.
            Assert.True(modelo.pagar(idTicket, EstatusVentas.PAGADO));
            Assert.Equal(EstatusVentas.PAGADO, modelo.obtenerEstatusTicket(idTicket, idSucursal));
            Assert.True(modelo.buscarTicket(new Ticket { idTicket = idTicket }).pagado);
        }

        [Fact]
        public void LaRentaSeBuscaPorIdOConsecutivoYSePaga()
        {
            RentaModelo modelo = new RentaModelo();
            // The modulo keeps the value under 1,000,000,000, below int.MaxValue 2,147,483,647, so
            // the cast cannot overflow.
            int consecutivo = (int)(DatosVentas.unico() % 1000000000);
            long idSucursal = DatosVentas.sucursal();
            long idRenta = DatosVentas.escalar<long>("insert into renta (consecutivo, idSucursal, total) values (@consecutivo, @idSucursal, 500) returning idRenta", new { consecutivo, idSucursal });

            // A search by consecutivo alone, with no branch, finds the rental.
            Assert.Equal(idRenta, modelo.buscar(new RentaDTO { consecutivo = consecutivo }).idRenta);
            Assert.True(modelo.pagar(idRenta, "cajero", idSucursal, EstatusVentas.PAGADO, Elemento.RENTAS, TipoElemento.RENTAS, false));

            Renta renta = modelo.buscar(new RentaDTO { idRenta = idRenta });
            Assert.True(renta.pagado);
            // The branch read back is the one the rental row was inserted with.
            Assert.Equal(idSucursal, renta.sucursal.idSucursal);
        }

        [Fact]
        public void LaVentaAtipicaMarcaLosProductosElegidosYSeEncuentraPorElemento()
        {
            VentaAtipicaModelo modelo = new VentaAtipicaModelo();
            // The remisión is saved first so it has an idRemision; until an atypical sale exists
            // for it, the check returns null.
            Remision remision = RemisionTests.nueva(DatosVentas.sucursal(), DatosVentas.cliente("NORA"), AccionesRemision.Guardar);
            new RemisionModelo().guardar(remision);
            Assert.Null(modelo.validarVentaAtipicaExistente(remision.idRemision));

            // Only product 7 is chosen; it is the single product that RemisionTests.nueva puts on
            // the remisión.
            long id = modelo.guardar(new VentaAtipica
            {
                elemento = Elemento.REMISION, idElemento = remision.idRemision, comentarios = "PRECIO ESPECIAL", fechaCreacion = DateTime.Now,
                productosRemision = new List<ProductoRemision> { new ProductoRemision { idProducto = 7 } }, productosTicket = new List<ProductoTicket>()
            });

            Assert.Equal(id, modelo.validarVentaAtipicaExistente(remision.idRemision).idVentaAtipica);
            // Saving the atypical sale sets the atipica flag on the chosen remisión product.
            Assert.True(new RemisionModelo().buscar(new RemisionDTO { idRemision = remision.idRemision }).productosRemision.Single().atipica);
        }

        [Fact]
        public void ElPaqueteSeBuscaPorCodigoSinImportarMayusculasConSusProductos()
        {
            PaqueteModelo modelo = new PaqueteModelo();
            string codigo = "P" + DatosVentas.unico();
            long idPaquete = DatosVentas.escalar<long>("insert into paquete (codigo) values (@codigo) returning idPaquete", new { codigo });
            DatosVentas.ejecutar("insert into productoPaquete (idPaquete, codigo, cantidad) values (@idPaquete, 'A7', 3), (@idPaquete, 'B2', 1)", new { idPaquete });

            // The code is lowercased before the search, so a match shows the lookup ignores case.
            Paquete paquete = modelo.buscarPaquetePorIdCodigo(0, codigo.ToLower());

            // The products come back in insertion order, A7 before B2.
            Assert.Equal(new[] { "A7", "B2" }, paquete.productosPaquete.Select(p => p.codigo).ToArray());
            // A search by id alone, with a null code, still finds the package.
            Assert.NotNull(modelo.buscarPaquetePorIdCodigo(idPaquete, null, false));
            // Prefixing "NO" gives a code that no package has, so the result is null.
            Assert.Null(modelo.buscarPaquetePorIdCodigo(0, "NO" + codigo));
        }

        [Fact]
        public void LasPromocionesDeUnProductoSonLasActivas()
        {
            PromocionModelo modelo = new PromocionModelo();
            // A fresh value as product id means no promotion exists yet. The list search then
            // returns null rather than an empty list, and promocionExistente returns 0.
            long idProducto = DatosVentas.unico();
            Assert.Null(modelo.buscarPromocionProducto(idProducto));
            Assert.Equal(0, modelo.promocionExistente(idProducto));

            // Two promotions for the same product: consecutivo 4 active and 2 inactive. Only the
            // active one is returned, and promocionExistente reports its consecutivo 4.
            DatosVentas.ejecutar("insert into promocion (consecutivo, idProductoBase, activa) values (4, @idProducto, true), (2, @idProducto, false)", new { idProducto });

            Promocion promocion = Assert.Single(modelo.buscarPromocionProducto(idProducto));
            Assert.Equal(idProducto, promocion.productoBase.idProducto);
            // No promotional product was inserted, so productoPromocion is still present but with
            // idProducto 0.
            Assert.Equal(0, promocion.productoPromocion.idProducto);
            Assert.Equal(4, modelo.promocionExistente(idProducto));
        }

        [Fact]
        public void ElTraspasoGuardadoTieneSuPrimerViajeQueUnaBusquedaNoRegistraYSusViajesSeReplicanYRegresan()
        {
            TraspasoModelo modelo = new TraspasoModelo();
            int consecutivo = (int)(DatosVentas.unico() % 1000000000);
            long idBuscado = DatosVentas.escalar<long>("insert into traspaso (consecutivo) values (@consecutivo) returning idTraspaso", new { consecutivo });
            // Searching a transfer inserted by raw SQL yields a null flujo, and the trip count
            // stays 0, so the search writes no trip row.
            Assert.Null(modelo.buscar(new TraspasoDTO { consecutivo = consecutivo, numeroViaje = 1 }).flujo);
            Assert.Equal(0, modelo.numeroViajesActual(idBuscado));

            // Saving with an empty product list creates trip 1 in CREADO.
            Traspaso traspaso = modelo.guardar(new Traspaso { productosTraspaso = new List<ProductoTraspaso>() });
            long idTraspaso = traspaso.idTraspaso;
            Assert.Equal(FlujoPedido.CREADO, traspaso.flujo.estatus);

            // Renumbering the trip to 2 and replicating it adds a second trip; index 1 of the list
            // is that trip, typed FALTANTE.
            traspaso.flujo.numeroViaje = 2;
            Assert.NotNull(modelo.replicarFlujo(traspaso.flujo, true));
            Assert.Equal(2, modelo.numeroViajesActual(idTraspaso));
            Assert.Equal("FALTANTE", modelo.obtenerFlujosTraspaso(idTraspaso)[1].tipoViaje);

            // Only trip 1 moves back to Cargado, and printing affects only trip 2, as the two
            // reads below confirm.
            Assert.Equal(1, modelo.regresarFlujoTraspasos(idTraspaso, FlujoPedido.Cargado, 1));
            modelo.actualizarNumeroImpresion(idTraspaso, "PDF", FlujoPedido.IMPRESO, 2);
            Assert.Equal(FlujoPedido.Cargado, modelo.obtenerFlujoTraspaso(idTraspaso, 1).estatus);
            Assert.Equal(FlujoPedido.IMPRESO, modelo.obtenerFlujoTraspaso(idTraspaso, 2).estatus);
        }

        [Fact]
        public void LosMovimientosDeSucursalSeSubenSeDescarganYNoSeEjecutanDosVeces()
        {
            MovimientoSucursalModelo modelo = new MovimientoSucursalModelo();
            // The promotion row gives the movement an idEntidad to point at.
            long idPromocion = DatosVentas.escalar<long>("insert into promocion (consecutivo) values (1) returning idPromocion");
            var movimiento = new MovimientoSucursal { codigoModelo = (int)CodigoModelo.PROMOCIONES, idEntidad = idPromocion, descripcion = "Registro de Promoción", fechaCreacion = DateTime.Now };
            // The test reads idMovimientoSucursal from the same movement object afterwards, so the
            // save fills the id into it.
            new PromocionModelo().guardaMigradoDescargado(new Promocion { movimientoSucursal = movimiento }, TipoMovimiento.ALTA);
            // The date is packed as a six-digit integer, two digits each for year, month and day,
            // which is the form listaMovimientos takes.
            int hoy = int.Parse(DateTime.Today.ToString("yyMMdd"));
            // The lambda queries again on every call, so each assertion sees the current status.
            Func<ModoMovimiento, bool> listado = modo => modelo.listaMovimientos(modo, hoy).Any(m => m.idMovimientoSucursal == movimiento.idMovimientoSucursal);
            Assert.True(listado(ModoMovimiento.SUBIDA));

            // Marking the movement Descargado takes it off the SUBIDA list and puts it on the
            // DESCARGA list, while it does not yet count as executed.
            movimiento.estatus = (int)EstatusMoSucursal.Descargado;
            modelo.actualizar(movimiento);
            Assert.False(listado(ModoMovimiento.SUBIDA));
            Assert.True(listado(ModoMovimiento.DESCARGA));
            Assert.False(modelo.validarEjecucionExistente(movimiento.idMovimientoSucursal));

            // Saving the promotion again with the movement in Ejecutado makes it count as executed
            // and removes it from the DESCARGA list.
            movimiento.estatus = (int)EstatusMoSucursal.Ejecutado;
            Promocion promocion = new PromocionModelo().promocionPorId(idPromocion);
            promocion.movimientoSucursal = movimiento;
            new PromocionModelo().guardaMigradoDescargado(promocion, TipoMovimiento.ALTA);
            Assert.True(modelo.validarEjecucionExistente(movimiento.idMovimientoSucursal));
            Assert.False(listado(ModoMovimiento.DESCARGA));
        }

        [Fact]
        public void LasRemisionesDeSucursalSeRegistranUnaVezYSeListanConSuFiltro()
        {
            MovimientoSucursalModelo modelo = new MovimientoSucursalModelo();
            long idSucursal = DatosVentas.sucursal();
            long idRemision = new RemisionModelo().guardar(RemisionTests.nueva(idSucursal, DatosVentas.cliente("OSCAR"), AccionesRemision.Guardar)).idRemision;

            // The second call for the same day and branch adds no row; the count below stays at 1.
            modelo.registrarRemisionSucursal(DateTime.Today, idSucursal);
            modelo.registrarRemisionSucursal(DateTime.Today, idSucursal);

            Assert.Equal(1, DatosVentas.escalar<int>("select count(*) from remisionSucursal where idRemision = @idRemision", new { idRemision }));
            RemisionSucursal registrada = modelo.remisionesSucursal(DateTime.Today, TipoConexion.LOCAL).Single(r => r.idRemision == idRemision);
            Assert.Contains("OSCAR", registrada.filtro);
            // sucursalOrigen holds the branch description in lowercase.
            Assert.Equal(DatosVentas.escalar<string>("select lower(descripcion) from sucursal where idSucursal = @idSucursal", new { idSucursal }), registrada.sucursalOrigen);
            // estatusStr is the text of the trip's CREADO state.
            Assert.Equal(FlujoPedido.CREADO.ToString(), registrada.estatusStr);
        }
    }
}
