/*
 * Database tests for returns and red folios. Two returns of one remision are saved on one day in a
 * fresh branch. They are numbered within that day, and their returned quantities are summed until
 * one of them is cancelled. In the second test, red folio sheets are registered for a remision and
 * then registered again, which adds nothing. One sheet then has its folio captured.
 */
using Common.Cache;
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
    public class DevolucionFolioTests
    {
        /// <summary>
        /// Each return has one product line with 2 sold and cantidadDevolver to return, at price
        /// 58. fecha becomes the creation date, and that date sets the day's identifier.
        /// </summary>
        private static Devolucion devolucion(long idSucursal, long idElemento, double cantidadDevolver, DateTime fecha)
        {
            return new Devolucion
            {
                elemento = ElementoDevolucion.REMISION, idElemento = idElemento, consecutivoElemento = 1, fechaElemento = DateTime.Today,
                sucursal = new Sucursal { idSucursal = idSucursal }, sucursalOrigen = new Sucursal { idSucursal = -1 }, motivo = "DAÑADO", monto = 58,
                usuarioCreacion = "prueba", fechaCreacion = fecha,
                productosDevolucion = new List<ProductoDevolucion> { new ProductoDevolucion { idProducto = 7L, codigoInterno = "A7", cantidad = 2, cantidadDevolver = cantidadDevolver, precio = 58 } }
            };
        }

        [Fact]
        public void LasDevolucionesSeNumeranPorDiaYSumanLoDevueltoHastaQueSeCancelan()
        {
            DevolucionModelo modelo = new DevolucionModelo();
            long idSucursal = DatosVentas.sucursal(), idElemento = DatosVentas.unico();
            Assert.False(modelo.existeDevolucion(ElementoDevolucion.REMISION, idElemento));

            // The day is picked from a unique number, up to about 82 years after 2000, so earlier
            // returns are unlikely to share it.
            DateTime dia = new DateTime(2000, 1, 1).AddDays(DatosVentas.unico() % 30000);
            DevolucionDTO primera = modelo.guardar(devolucion(idSucursal, idElemento, 1, dia));
            Devolucion segunda = devolucion(idSucursal, idElemento, 0.5, dia);
            DevolucionDTO registro = modelo.guardar(segunda);

            Assert.Equal(new[] { 1, 2 }, new[] { primera.consecutivo, registro.consecutivo });
            // The identifier is the day written as yyMMdd and parsed as an int, so a leading zero
            // in the year is dropped.
            Assert.Equal(int.Parse(dia.ToString("yyMMdd")), registro.identificador);
            Assert.True(modelo.existeDevolucion(ElementoDevolucion.REMISION, idElemento));
            // The quantities returned so far add up to 1 + 0.5 = 1.5.
            Assert.Equal(1.5, Convert.ToDouble(modelo.cantidadDevueltaProducto(ElementoDevolucion.REMISION, idElemento).Rows[0]["cantidadDevueltaProducto"]));
            // buscar takes the branch from the login cache, so the cache is set first.
            UsuarioLoginCache.sucursalActual = new Sucursal { idSucursal = idSucursal };
            Devolucion guardada = modelo.buscar(new DevolucionDTO { consecutivo = 2, identificador = registro.identificador });
            Assert.Equal("A7", guardada.productosDevolucion.Single().codigoInterno);
            // A newly saved return starts as PENDIENTE.
            Assert.Equal(EstatusVentas.PENDIENTE, guardada.estatus);

            segunda.estatus = EstatusVentas.CANCELADO;
            segunda.motivoCancelacion = "ERROR";
            Assert.Equal(EstatusVentas.CANCELADO, modelo.cancelar(segunda).estatus);
            // Once the second return is cancelled, only the first return's 1 still counts.
            Assert.Equal(1.0, Convert.ToDouble(modelo.cantidadDevueltaProducto(ElementoDevolucion.REMISION, idElemento).Rows[0]["cantidadDevueltaProducto"]));
        }

        [Fact]
        public void LosFoliosRojosSeRegistranUnaVezPorHojaYSeCapturanSinRepetirse()
        {
            FolioRojoModelo modelo = new FolioRojoModelo();
            long idRemision = DatosVentas.unico();
            // The folio is kept below 1,000,000,000 so that it fits in an int.
            int folio = (int)(DatosVentas.unico() % 1000000000);
            var hojas = new FolioRojo { idElemento = idRemision, elemento = Elemento.REMISION, numeroFolios = 2, consecutivoElemento = 5, usuarioCreacion = "prueba", fechaCreacion = DateTime.Now };

            // The first save registers numeroFolios sheets and returns 2. The repeat returns 0
            // because sheets for this remision already exist.
            Assert.Equal(2, modelo.guardar(hojas));
            Assert.Equal(0, modelo.guardar(hojas));
            Assert.Equal(2, modelo.validarFolioRojo(idRemision, Elemento.REMISION));
            // The sheets count only for the element type they were registered under.
            Assert.Equal(0, modelo.validarFolioRojo(idRemision, Elemento.ENVIOS));

            FolioRojo hoja = modelo.obtenerFoliosRemision(idRemision, Elemento.REMISION).First();
            // Comments come back as an empty string, not null.
            Assert.Equal("", hoja.comentarios);
            hoja.folioRojo = folio;
            hoja.usuarioCaptura = "prueba";
            // With folioRojo set, saving one of the read sheets records the capture and returns 1.
            Assert.Equal(1, modelo.guardar(hoja));

            Assert.Equal(1, modelo.validarFolioCapturado(idRemision, Elemento.REMISION));
            // The captured number is now found as an existing folio.
            Assert.Equal(1, modelo.validarFolioRojoExistente(folio));
        }
    }
}
