/*
 * Checks stamping and client saving along the web-service route. Each test first stores a
 * configuration of tipo WS for a fresh branch on this machine, then opens a FacturaModelo for that
 * branch, and its checks rely on the model using that stored configuration. Answers come back as a
 * Respuesta whose Data is the stamped Documento as JSON, so the tests rebuild it with
 * Newtonsoft.Json before checking serie, folio or the stamped flag. The folio test first saves a
 * Factura Libre through CFDIComprobanteModelo, so saving and stamping must draw on one numbering.
 */
using System;
using System.Collections.Generic;
using Common.Contpaqi;
using Common.Entities;
using Common.Response;
using Common.ValueObjects;
using Common.Views;
using Domain.Models;
using Newtonsoft.Json;
using Xunit;

namespace Tests.Facturacion
{
    /// <summary>The WS way: CONTPAQi through the invoicing web service (its stand-in server, started by the test command).</summary>
    public class FacturaServicioTests
    {
        [Fact]
        public void UnDocumentoSinSerieSeTimbraEnElServicioConLaSerieDeLaConfiguracion()
        {
            // Fresh ids keep this branch's configuration and this element apart from rows left by
            // earlier runs.
            long idSucursal = Datos.id(), idElemento = Datos.id();
            // guardarConfiguracionContpaq must return 1. The serie W stored here is the one the
            // stamped document must carry, since the Documento below sets no serie.
            Assert.Equal(1, new CFDIComprobanteModelo().guardarConfiguracionContpaq(new ConfiguracionContpaqi
            {
                sistema = "PV", maquina = Environment.MachineName, idSucursal = idSucursal, tipo = "WS", url = "http://127.0.0.1:8071/",
                serie = "W", codigoConcepto = "4", SdkRutaComprobantes = "/tmp/ventas/cfdi/", estatus = true
            }));
            // FacturaModelo is disposable, and the using block disposes it once the assertions
            // have run.
            using (var factura = new FacturaModelo("PV", idSucursal, null))
            {
                // No serie is set here, so the W checked below can only come from the stored
                // configuration. The single line is 2 units at 50.
                Respuesta respuesta = factura.GenerarDocumento(new Documento
                {
                    elemento = TipoElemento.REMISION, idElemento = idElemento, metodoPago = "PUE", formaPago = "01", usuarioCreacion = "admin",
                    datosFiscales = new DatosFiscales { rfc = "XAXX010101000", nombreRazonSocial = "PUBLICO" },
                    productos = new List<ProductoVenta> { new ProductoVenta { codigoInterno = "AND-01", cantidadVenta = 2.0, precioVenta = 50 } }
                });

                Assert.Equal(1, respuesta.Exito);
                // Data holds the generated document as a JSON string, so ToString followed by
                // DeserializeObject rebuilds it for inspection.
                Documento generado = JsonConvert.DeserializeObject<Documento>(respuesta.Data.ToString());
                Assert.Equal("W", generado.serie);
                Assert.True(generado.timbrado);
            }
        }

        /// <summary>
        /// One numbering for saved documents and stamps: the folio a Factura Libre took at Guardar goes to no stamp made in
        /// between, and is the one that document is stamped with later.
        /// </summary>
        [Fact]
        public void UnFolioTomadoAlGuardarSeConservaAlTimbrarYNoSeDaAOtro()
        {
            long idSucursal = Datos.id();
            // A random serie gives this test a folio sequence of its own, so stamps made by other
            // tests cannot shift the +1 check below.
            string serie = "G" + Datos.texto(8);
            new CFDIComprobanteModelo().guardarConfiguracionContpaq(new ConfiguracionContpaqi
            {
                sistema = "PV", maquina = Environment.MachineName, idSucursal = idSucursal, tipo = "WS", url = "http://127.0.0.1:8071/",
                serie = serie, codigoConcepto = "4", SdkRutaComprobantes = "/tmp/ventas/cfdi/", estatus = true
            });
            // This is a factory because each call must yield a new Documento: one copy goes into
            // the saved section and another is stamped fresh.
            Func<Documento> libre = () => new Documento
            {
                elemento = TipoElemento.LIBRE, serie = serie, metodoPago = "PUE", formaPago = "01", usuarioCreacion = "admin",
                datosFiscales = new DatosFiscales { rfc = "XAXX010101000", nombreRazonSocial = "PUBLICO" },
                productos = new List<ProductoVenta> { new ProductoVenta { codigoInterno = "AND-01", cantidadVenta = 1.0, precioVenta = 100 } }
            };
            // With soloGuardar true the section is only saved. The empty folio is filled in by the
            // save and is read back through secciones[0].documento.
            Documento guardado = new CFDIComprobanteModelo().guardarDocumentoFactura(new ControlFactura
            {
                codigoFacturacion = Guid.NewGuid().ToString("D"), tipoElemento = TipoElemento.LIBRE, soloGuardar = true, usuarioCreacion = "admin",
                fechaCreacion = DateTime.Now, elementos = new List<ControlFacturaElemento>(),
                secciones = new List<SeccionFactura> { new SeccionFactura { elemento = TipoElemento.LIBRE, numeroSeccion = 1, serie = serie, folio = "", monto = 100,
                    usuarioCreacion = "admin", productos = new List<ProductoSeccionFactura>(), documento = libre() } }
            }).secciones[0].documento;
            using (var factura = new FacturaModelo("PV", idSucursal, null))
            {
                // Stamps a document and gives back the folio it was stamped with.
                Func<Documento, int> folio = d => JsonConvert.DeserializeObject<Documento>(factura.GenerarDocumento(d).Data.ToString()).folio;

                // Order matters. The new document is stamped first and must get the folio after
                // the saved one, so a saved folio of 5 gives 6. Only then is the saved document
                // stamped, and it must keep 5.
                Assert.Equal(guardado.folio + 1, folio(libre()));
                Assert.Equal(guardado.folio, folio(guardado));
            }
        }

        [Fact]
        public void UnClienteSeGuardaEnElServicio()
        {
            long idSucursal = Datos.id();
            // The random middle makes the RFC unique, so the file checked below can only have been
            // written by this call.
            string rfc = "SRV" + Datos.texto(6) + "AB1";
            new CFDIComprobanteModelo().guardarConfiguracionContpaq(new ConfiguracionContpaqi
            {
                sistema = "PV", maquina = Environment.MachineName, idSucursal = idSucursal, tipo = "WS", url = "http://127.0.0.1:8071/", serie = "W", estatus = true
            });
            using (var factura = new FacturaModelo("PV", idSucursal, null))
            {
                Respuesta respuesta = factura.GuardarCliente(new Cliente { datosFiscales = new DatosFiscales { rfc = rfc, nombreRazonSocial = "SERVICIO SA" } });

                Assert.Equal(1, respuesta.Exito);
                // Success is judged by the file the service writes under this branch and RFC.
                // Mensage is shown if the file is missing.
                Assert.True(System.IO.File.Exists($"/tmp/ventas/servidor-datos/PV/{idSucursal}/clientes/{rfc}.json"), respuesta.Mensage);
            }
        }
    }
}
