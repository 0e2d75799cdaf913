/*
 * Tests how CFDIComprobanteModelo stores CONTPAQi documents in the database and reads them back.
 * Each test builds sections and documents with the seccion and documento helpers. It stores them
 * through guardarDocumentoFactura, wrapped in a new invoice control with its own GUID code, and
 * then queries them by element kind and id. Element ids come from Datos.id, so each test works on
 * rows of its own. The tests cover five cases: reading a document with its sections and products,
 * redirecting an element to the stamped consolidated document that contains it, unlinking an
 * element, listing an unstamped document, and recovering a whole control by the element it names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Catalogs;
using Common.Contpaqi;
using Common.Entities;
using Common.Objetos;
using Common.ValueObjects;
using Domain.Models;
using Xunit;

namespace Tests.Facturacion
{
    public class DocumentosContpaqiTests
    {
        /// <summary>
        /// xUnit creates the class anew for every test, so each test gets its own model instance.
        /// </summary>
        private readonly CFDIComprobanteModelo modelo = new CFDIComprobanteModelo();

        /// <summary>
        /// Builds a remisión section with one product line of quantity 2 at half the amount, so the
        /// line total equals the section amount: for monto 100 the line is 2 × 50 = 100. The folio
        /// starts empty, and the first test expects it to come back holding the document's folio.
        /// </summary>
        private static SeccionFactura seccion(long idElemento, int numero, double monto) => new SeccionFactura
        {
            elemento = TipoElemento.REMISION, idElemento = idElemento, numeroSeccion = numero, serie = "A", folio = "", monto = monto,
            usuarioCreacion = "admin", fechaCreacion = DateTime.Now,
            productos = new List<ProductoSeccionFactura> { new ProductoSeccionFactura { codigoInterno = "AND-01", descripcion = "ANDAMIO", cantidad = 2, precio = monto / 2, total = monto, considerar = "1", numeroSeccion = numero } }
        };

        /// <summary>
        /// Builds a document of any element kind with serie A, concept "4" and the fiscal data id
        /// 5_000_000_005, which the first test expects back unchanged. The timbrado flag marks the
        /// document as already stamped.
        /// </summary>
        private static Documento documento(TipoElemento elemento, long idElemento, int folio, bool timbrado) => new Documento
        {
            elemento = elemento, idElemento = idElemento, serie = "A", folio = folio, timbrado = timbrado, codigoConcepto = "4",
            datosFiscales = new DatosFiscales { idDatosFiscales = 5_000_000_005 }, usuarioCreacion = "admin"
        };

        // Stores the document the way the invoicing screen does: as the document of a section of an invoice control.
        private ControlFactura guardar(params SeccionFactura[] secciones)
        {
            // Every call makes a fresh control with a new GUID as its codigoFacturacion and an
            // empty element list, so the element is named only on the sections and two calls do
            // not share a control code.
            return modelo.guardarDocumentoFactura(new ControlFactura
            {
                codigoFacturacion = Guid.NewGuid().ToString("D"), usuarioCreacion = "admin", fechaCreacion = DateTime.Now,
                elementos = new List<ControlFacturaElemento>(), secciones = secciones.ToList()
            });
        }

        /// <summary>
        /// Wraps one document in a single section numbered 1 with amount 10 and stores it. The same
        /// Documento object is returned, and the tests rely on the save writing idDocumentoContpaqi
        /// back into it.
        /// </summary>
        private Documento guardar(Documento documento)
        {
            SeccionFactura seccion = DocumentosContpaqiTests.seccion(documento.idElemento, 1, 10);
            // The section helper always builds a REMISION section, so the kind is overwritten to
            // match the document, for example TICKET in DesligarLiberaAlElementoDeSusFacturas.
            seccion.elemento = documento.elemento;
            seccion.documento = documento;
            guardar(seccion);
            return documento;
        }

        [Fact]
        public void LasSeccionesGuardadasVuelvenConSuDocumentoYSusProductos()
        {
            long idElemento = Datos.id();
            // Stores sections 1 and 2, with amounts 100 and 50, for one element. Every returned
            // section is expected to carry a database id and to have exito set.
            List<SeccionFactura> secciones = modelo.procesarSecciones(new List<SeccionFactura> { seccion(idElemento, 1, 100), seccion(idElemento, 2, 50) }, false);
            Assert.All(secciones, s => Assert.True(s.idSeccionFactura > 0 && s.exito));

            Documento generado = documento(TipoElemento.REMISION, idElemento, 12, true);
            // Only the first stored section gets the stamped document with folio 12. The lookup
            // below still expects both sections under that document.
            secciones[0].documento = generado;
            guardar(secciones[0]);

            Documento guardado = modelo.obtenerDocumentoContpaqi(new Documento { elemento = TipoElemento.REMISION, idElemento = idElemento });
            Assert.Equal(generado.idDocumentoContpaqi, guardado.idDocumentoContpaqi);
            Assert.Equal(5_000_000_005, guardado.datosFiscales.idDatosFiscales);
            // The sections are expected in the order they were numbered (100, then 50). The first
            // one's folio now holds the document folio 12 as text.
            Assert.Equal(new[] { 100.0, 50.0 }, guardado.secciones.Select(s => s.monto));
            Assert.Equal("12", guardado.secciones[0].folio);
            Assert.Equal("AND-01", guardado.secciones[1].productos.Single().codigoInterno);
            // The same id under another element kind finds nothing, so the lookup depends on kind
            // and id together.
            Assert.Null(modelo.obtenerDocumentoContpaqi(new Documento { elemento = TipoElemento.TICKET, idElemento = idElemento }));
        }

        [Fact]
        public void UnElementoDentroDeUnDocumentoConsolidadoTimbradoSeRedirigeAlConsolidado()
        {
            // The consolidated document takes its id from obtenerIdFacturaLibre(true), and the
            // test only requires that id to start with "85". The remisión inside it and a separate
            // remisión get random ids.
            long idConsolidado = modelo.obtenerIdFacturaLibre(true), idRemision = Datos.id(), idSuelta = Datos.id();
            Documento consolidado = documento(TipoElemento.SIN_ELEMENTO, idConsolidado, 30, true);
            // The consolidated document has no element kind of its own. It lists the remisión as
            // its principal element.
            consolidado.elementos = new List<ElementoFactura> { new ElementoFactura { idElemento = idRemision, tipoElemento = TipoElemento.REMISION, esPrincipal = 1, fechaElemento = DateTime.Today } };
            guardar(consolidado);
            // A separate remisión with an unstamped document of its own. It is not redirected, yet
            // validarExistenciaFactura still finds its document with concept "4".
            guardar(documento(TipoElemento.REMISION, idSuelta, 31, false));

            Assert.StartsWith("85", idConsolidado.ToString());
            ElementoFacturaDTO encontrado = modelo.validarElementoExistenteTimbrado(idRemision, TipoElemento.REMISION);
            Assert.True(encontrado.consolidado);
            Assert.Equal(idConsolidado, encontrado.idElementoConsolidado);
            // comprobanteElemento lists the element's documents as serie, then folio, then "#";
            // here that gives "A30#" from the consolidated document, not a document of the
            // remisión itself.
            Assert.Equal(new[] { "A30#" }, modelo.comprobanteElemento(idRemision, TipoElemento.REMISION));
            Assert.Null(modelo.validarElementoExistenteTimbrado(idSuelta, TipoElemento.REMISION));
            Assert.Equal("4", modelo.validarExistenciaFactura(new FacturaElementoDTO { idElemento = idSuelta, elemento = TipoElemento.REMISION }).codigoConcepto);
        }

        [Fact]
        public void DesligarLiberaAlElementoDeSusFacturas()
        {
            long idElemento = Datos.id();
            // A stamped ticket document, stored as the only one for this element.
            guardar(documento(TipoElemento.TICKET, idElemento, 40, true));

            // Unlinking returns true the first time and false once nothing is left to unlink. In
            // between, the element has no listed documents and the document lookup gives null.
            Assert.True(modelo.desligarFacturaElemento(idElemento, TipoElemento.TICKET));
            Assert.Empty(modelo.comprobanteElemento(idElemento, TipoElemento.TICKET));
            Assert.Null(modelo.obtenerDocumentoContpaqi(new Documento { elemento = TipoElemento.TICKET, idElemento = idElemento }));
            Assert.False(modelo.desligarFacturaElemento(idElemento, TipoElemento.TICKET));
        }

        [Fact]
        public void UnDocumentoSoloGuardadoSeListaConMensajeVacio()
        {
            // As the SignalR screen's Guardar stores it: not stamped, with no message; the list reads its message as text.
            Documento guardado = guardar(documento(TipoElemento.LIBRE, modelo.obtenerIdFacturaLibre(true), 0, false));
            // Lists documents from the start up to today and picks out the stored one by its id.
            // Assert.Equal against "" also fails on null, so the message must be an empty string.
            CatalogoComprobantes listado = modelo.obtenerComprobantesContpaq(new ReporteDTO { desdeInicio = true, fechaFin = DateTime.Today })
                .Single(c => c.idDocumentoContpaqi == guardado.idDocumentoContpaqi);
            Assert.Equal("", listado.mensaje);
        }

        [Fact]
        public void ElControlDeFacturaGuardadoSeRecuperaPorSuElemento()
        {
            long idElemento = Datos.id();
            // As the SignalR screen sends them: the section and its document name no element, the control does.
            SeccionFactura primera = seccion(0, 1, 80);
            primera.documento = documento(TipoElemento.REMISION, 0, 0, false);
            var control = new ControlFactura
            {
                codigoFacturacion = Guid.NewGuid().ToString("D"), tipoElemento = TipoElemento.REMISION, usuarioCreacion = "admin", fechaCreacion = DateTime.Now,
                elementos = new List<ControlFacturaElemento> { new ControlFacturaElemento { idElemento = idElemento, tipoElemento = TipoElemento.REMISION, folio = "R-00001", esPrincipal = 1, monto = 80.0, codigoFacturacion = "", fechaElemento = DateTime.Today } },
                secciones = new List<SeccionFactura> { primera }
            };

            // The document went in with folio 0, so saving is expected to give the section a
            // document id and a positive numeric folio.
            ControlFactura guardado = modelo.guardarDocumentoFactura(control);
            Assert.True(guardado.secciones.Single().idDocumentoContpaq > 0);
            Assert.True(int.Parse(guardado.secciones.Single().folio) > 0);

            // The control is read back by the element id alone. Its code, element, product total
            // and folio must match what was saved.
            ControlFactura leido = modelo.obtenerControlFactura(idElemento, false);
            Assert.Equal(control.codigoFacturacion, leido.codigoFacturacion);
            Assert.Equal(idElemento, Convert.ToInt64(leido.elementos.Single().idElemento));
            Assert.Equal(80.0, leido.secciones.Single().productos.Single().total);
            Assert.Equal(guardado.secciones.Single().folio, leido.secciones.Single().folio);
            Assert.Equal(guardado.secciones[0].idDocumentoContpaq, modelo.obtenerDocumentoContpaqi(new Documento { elemento = TipoElemento.REMISION, idElemento = idElemento }).idDocumentoContpaqi);
            // obtenerDocumentoPrincipal must report the remisión as the invoiced element of the
            // saved document.
            Assert.Equal(TipoElemento.REMISION, modelo.obtenerDocumentoPrincipal(guardado.secciones[0].idDocumentoContpaq, idElemento, TipoElemento.REMISION).elementoFacturado);
            // An element id that no control names yields null, not an empty control.
            Assert.Null(modelo.obtenerControlFactura(Datos.id(), false));
        }
    }
}
