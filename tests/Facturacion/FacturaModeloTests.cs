/*
 * Tests the LOCAL path, in which FacturaModelo drives the CONTPAQi SDK on this machine. Each test
 * instance gets its own branch id and a newly created temporary folder that serves as the SDK
 * paths. configurar stores a LOCAL setup for that branch and machine, opens the SDK, adds a
 * company PRUEBA and concept "4" through Sdk, and checks that both can be listed. Later
 * FacturaModelo instances for the same branch generate, stamp and save documents. The tests check
 * the folios, the PDF on disk, the saved record, the refusal of unknown products, the cases with
 * no setup or no executables folder, and which stored setup applies to a machine.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Common.Contpaqi;
using Common.Entities;
using Common.Response;
using Common.ValueObjects;
using Common.Views;
using ContpaqiSdk;
using Domain.Models;
using Xunit;

namespace Tests.Facturacion
{
    /// <summary>The LOCAL way: CONTPAQi through the SDK of this machine (its stand-in here).</summary>
    public class FacturaModeloTests
    {
        private readonly CFDIComprobanteModelo comprobantes = new CFDIComprobanteModelo();
        /// <summary>
        /// A new branch id for every test instance, so stored setups never mix between tests.
        /// </summary>
        private readonly long idSucursal = Datos.id();
        /// <summary>
        /// A uniquely named folder under the temp path, created per test instance. It serves as the
        /// executables path and the comprobantes path, and it holds the company folder.
        /// </summary>
        private readonly string ejecutables = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "contpaqi-" + Guid.NewGuid().ToString("N"))).FullName;

        // A company with concept "4" and product AND-01 in the SDK, and this machine's LOCAL setup pointing at it.
        private ConfiguracionContpaqi configurar()
        {
            // The setup is keyed by system, this machine's name and the branch. SdkRutaEmpresa
            // points at Empresas/PRUEBA inside the temp folder, and the first test expects the
            // generated PDF under its XML_SDK subfolder.
            var configuracion = new ConfiguracionContpaqi
            {
                sistema = "PV", maquina = Environment.MachineName, idSucursal = idSucursal, tipo = "LOCAL", serie = "L", codigoConcepto = "4",
                SdkRutaEjecutables = ejecutables, SdkUsuario = "SUPERVISOR", SdkClave = "", SdkRutaEmpresa = Path.Combine(ejecutables, "Empresas", "PRUEBA"),
                SdkRutaComprobantes = ejecutables, estatus = true
            };
            // Saving a setup reports 1.
            Assert.Equal(1, comprobantes.guardarConfiguracionContpaq(configuracion));
            // This model is disposed before configurar returns, so the tests open their own
            // FacturaModelo afterwards.
            using (var factura = new FacturaModelo("PV", idSucursal, null))
            {
                // An empty string from abrirSDK or abrirEmpresa means success;
                // ElSdkNoAbreSinLaCarpetaDeEjecutables checks the non-empty case.
                Assert.Equal("", factura.abrirSDK(configuracion));
                // The company has to be added first, so that listarEmpresas returns it as the
                // single entry whose ruta is opened.
                Sdk.AgregarEmpresa("PRUEBA");
                Assert.Equal("", factura.abrirEmpresa(factura.listarEmpresas().Single().ruta));
                // The concept code matches codigoConcepto in the setup and in every test document.
                Sdk.AgregarConcepto("4", "FACTURA");
                Assert.Equal("FACTURA", factura.listaConceptos().Single().descripcionConcepto);
            }
            return configuracion;
        }

        /// <summary>
        /// Each call gets a new fiscal data id and one product line of 2 units at 50.
        /// </summary>
        private static Documento documento(long idElemento, string codigoProducto) => new Documento
        {
            elemento = TipoElemento.REMISION, idElemento = idElemento, serie = "L", codigoConcepto = "4", metodoPago = "PUE", formaPago = "01",
            usuarioCreacion = "admin", datosFiscales = new DatosFiscales { idDatosFiscales = Datos.id(), rfc = "XAXX010101000", nombreRazonSocial = "PUBLICO" },
            productos = new List<ProductoVenta> { new ProductoVenta { codigoInterno = codigoProducto, cantidadVenta = 2.0, precioVenta = 50 } }
        };

        [Fact]
        public void UnDocumentoGeneradoSeTimbraConSusFormatosYQuedaGuardado()
        {
            ConfiguracionContpaqi configuracion = configurar();
            using (var factura = new FacturaModelo("PV", idSucursal, null))
            {
                // The product is stored before generating. The next test shows that a code
                // CONTPAQi lacks makes generation fail.
                Assert.Equal(1, factura.GuardarProducto(new Producto { codigoInterno = "AND-01", descripcion = "ANDAMIO", precioVenta = 50 }).Exito);
                long idElemento = Datos.id();
                // The document carries no folio of its own. Generation looks up this machine's
                // setup for the branch and assigns the next folio.
                Respuesta respuesta = factura.GenerarDocumento(documento(idElemento, "AND-01"));

                Assert.Equal(1, respuesta.Exito);
                Documento generado = (Documento)respuesta.Data;
                Assert.True(generado.timbrado && generado.documentosGenerados);
                // The first document in serie L gets folio 1, and its PDF is named from serie and
                // folio, giving L1.pdf.
                Assert.Equal(1, generado.folio);
                Assert.True(File.Exists(Path.Combine(configuracion.SdkRutaEmpresa, "XML_SDK", "L1.pdf")));
                Documento guardado = comprobantes.obtenerDocumentoContpaqi(new Documento { elemento = TipoElemento.REMISION, idElemento = idElemento });
                Assert.Equal(generado.idDocumentoContpaqi, guardado.idDocumentoContpaqi);
                Assert.True(guardado.timbrado);
                // A second document for another element takes the next folio, 2. If Data is not a
                // Documento, the comparison is against 0 and the test fails.
                Assert.Equal(2, factura.GenerarDocumento(documento(Datos.id(), "AND-01")).Data is Documento otro ? otro.folio : 0);
            }
        }

        [Fact]
        public void UnProductoQueCONTPAQiNoTieneRechazaElDocumento()
        {
            configurar();
            using (var factura = new FacturaModelo("PV", idSucursal, null))
            {
                Respuesta respuesta = factura.GenerarDocumento(documento(Datos.id(), "NO-EXISTE"));
                // Generation fails with Exito 0, and the message names the missing code.
                // buscarProducto gives an empty string for a code unknown to CONTPAQi.
                Assert.Equal(0, respuesta.Exito);
                Assert.Contains("NO-EXISTE", respuesta.Mensage);
                Assert.Equal("", factura.buscarProducto("NO-EXISTE"));
            }
        }

        [Fact]
        public void SinConfiguracionDelEquipoNoSeGeneraNada()
        {
            // A branch id with no stored setup, so nothing is generated and Exito is 0.
            using (var factura = new FacturaModelo("PV", Datos.id(), null))
                Assert.Equal(0, factura.GenerarDocumento(documento(Datos.id(), "AND-01")).Exito);
        }

        [Fact]
        public void ElSdkNoAbreSinLaCarpetaDeEjecutables()
        {
            // Only the executables path and the user are set, and the path names a folder that was
            // never created, so abrirSDK must return an error text.
            using (var factura = new FacturaModelo("PV", idSucursal, null))
                Assert.NotEqual("", factura.abrirSDK(new ConfiguracionContpaqi { SdkRutaEjecutables = Path.Combine(ejecutables, "no-existe"), SdkUsuario = "SUPERVISOR" }));
        }

        [Fact]
        public void LaConfiguracionDelEquipoPrevaleceSobreLaDeLaSucursal()
        {
            // An empty machine name makes this the setup for the whole branch, which any other
            // machine of the branch then gets.
            var general = new ConfiguracionContpaqi { sistema = "PV", maquina = "", idSucursal = idSucursal, tipo = "WS", url = "http://127.0.0.1:8071/", estatus = true };
            comprobantes.guardarConfiguracionContpaq(general);
            Assert.Equal("WS", comprobantes.obtenerConfiguracionContpaqi("PV", "OTRO-EQUIPO", idSucursal).tipo);

            // Once configurar stores a LOCAL setup for this machine, this machine gets LOCAL.
            // Other machines of the branch keep WS, and a different branch gets null.
            configurar();
            Assert.Equal("LOCAL", comprobantes.obtenerConfiguracionContpaqi("PV", Environment.MachineName, idSucursal).tipo);
            Assert.Equal("WS", comprobantes.obtenerConfiguracionContpaqi("PV", "OTRO-EQUIPO", idSucursal).tipo);
            Assert.Null(comprobantes.obtenerConfiguracionContpaqi("PV", "OTRO-EQUIPO", Datos.id()));
        }
    }
}
