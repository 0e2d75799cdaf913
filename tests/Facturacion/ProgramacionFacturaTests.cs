/*
 * Tests invoice schedules (ProgramacionFactura) and the batch form frmBatch that processes them.
 * The programacion helper builds a scheduled remisión entry for a code and a branch. The tests
 * register it through CFDIComprobanteModelo, read it back by element or by code, and update its
 * status and attempts. frmBatch is driven through reflection on its private members: the
 * configuracion field and the inicializar, procesarRespuesta and procesarProgramacion methods. The
 * static session values in UsuarioLoginCache are set before the form is built. Several tests
 * insert remisión, ticket and product rows with SQL through Ventas.DatosVentas.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Common.Cache;
using Common.Catalogs;
using Common.Contpaqi;
using Common.Entities;
using Common.Objetos;
using Common.Response;
using Common.ValueObjects;
using Domain.Models;
using Newtonsoft.Json;
using Presentation.Formularios;
using Xunit;

namespace Tests.Facturacion
{
    public class ProgramacionFacturaTests
    {
        private readonly CFDIComprobanteModelo modelo = new CFDIComprobanteModelo();

        /// <summary>
        /// A REMISION schedule with status Programado. delCliente marks it as a client request, and
        /// the element id is left unset so that each test sets it only where the schedule is its
        /// own.
        /// </summary>
        private static ProgramacionFactura programacion(string codigo, long idSucursal, bool delCliente) => new ProgramacionFactura
        {
            codigoFacturacion = codigo, elemento = TipoElemento.REMISION, idSucursal = idSucursal, estatus = EstatusCfdi.Programado, metodoPago = "PUE",
            formaPago = "01", regimenFiscal = "616", usoCfdi = "S01", moneda = 1, programacionCliente = delCliente, enviarCorreo = true,
            usuarioCreacion = "admin", fechaCreacion = DateTime.Now
        };

        [Fact]
        public void LaSolicitudDelClienteRecibeSuElementoYSeProgramaUnaSolaVez()
        {
            // "R" followed by 8 random digits. Datos.texto pads a random number to 10 digits and
            // keeps the last 8, so 12345 becomes "0000012345" and then "00012345".
            string codigo = "R" + Datos.texto(8);
            long idSucursal = Datos.id();
            // A bare remisión row with consecutivo 42; the insert returns its new id.
            long idElemento = Ventas.DatosVentas.escalar<long>("insert into remision (consecutivo, idSucursal, total) values (42, @idSucursal, 116) returning idRemision", new { idSucursal });
            // Registered as a client request that has no element yet.
            modelo.registrarProgramacionFactura(programacion(codigo, idSucursal, true));
            // The filter keeps only today's client requests for this new branch.
            var filtro = new ReporteDTO { fechaInicio = DateTime.Today, fechaFin = DateTime.Now, programacionCliente = true, sucursal = new Sucursal { idSucursal = idSucursal } };

            // This branch has exactly one client request, and it cannot yet be found by its code.
            ProgramacionFactura solicitud = modelo.listadoProgramacion(filtro).Single();
            Assert.Null(modelo.buscarProgramacionCodigoFactura(codigo));
            // The request is given the remisión and turned into a schedule of the branch's own.
            // The update must touch exactly one row.
            solicitud.idElemento = idElemento;
            solicitud.programacionCliente = false;
            Assert.Equal(1, modelo.actualizarProgramacionFacturaIdElementoCliente(solicitud));
            // Registering the completed request again must not leave it pending more data.
            Assert.NotEqual(EstatusCfdi.PendienteMasDatos, modelo.registrarProgramacionFactura(solicitud).estatus);

            Assert.Equal(idElemento, modelo.listadoProgramacion(filtro).Single().idElemento);
            Assert.Equal(idElemento, modelo.buscarProgramacionCodigoFactura(codigo).idElemento);
            // The batch's copy carries only the element's id: the schedule takes the remisión's consecutivo, by which it is invoiced.
            Assert.Equal(42, modelo.buscarProgramacionCodigoFactura(codigo).consecutivo);
        }

        [Fact]
        public void ElLoteGuardaComoTimbradaLaFacturaQueTimbraElServicioWeb()
        {
            // Random branch and element ids. The element has no row of its own, only the schedule.
            long idSucursal = Datos.id(), idElemento = Datos.id();
            ProgramacionFactura propia = programacion("R" + Datos.texto(8), idSucursal, false);
            propia.idElemento = idElemento;
            modelo.registrarProgramacionFactura(propia);
            UsuarioLoginCache.sucursalActual = new Sucursal { idSucursal = idSucursal };
            var lote = new frmBatch();
            var privado = BindingFlags.Instance | BindingFlags.NonPublic;
            // Gives the form a WS setup directly through its private field, without storing a
            // setup in the database.
            typeof(frmBatch).GetField("configuracion", privado).SetValue(lote, new ConfiguracionContpaqi { tipo = "WS" });
            // The web service answers with the stamped document as JSON.
            var respuesta = new Respuesta { Exito = 1, Mensage = "Documento A1 timbrado correctamente.",
                Data = JsonConvert.SerializeObject(new Documento { idDocumentoContpaqi = 9, timbrado = true, documentosGenerados = true }) };
            // procesarRespuesta receives the answer, the schedule as read from the database, the
            // element kind, 1 and an empty string. The test expects the schedule to become
            // TIMBRADO and to take document id 9 from the JSON in Data.
            typeof(frmBatch).GetMethod("procesarRespuesta", privado).Invoke(lote,
                new object[] { respuesta, modelo.validarElementoProgramacionFactura(TipoElemento.REMISION, idElemento), TipoElemento.REMISION, 1, "" });

            ProgramacionFactura timbrada = modelo.validarElementoProgramacionFactura(TipoElemento.REMISION, idElemento);
            Assert.Equal(EstatusCfdi.TIMBRADO, timbrada.estatus);
            Assert.Equal(9, timbrada.idDocumentoContpaq);
        }

        [Fact]
        public void ElLoteTimbraLaRemisionYElTicketProgramadosPorSuTotalYLosListaConMontoYFecha()
        {
            // Real branch and client rows from the sales helpers, because this batch invoices
            // actual remisión and ticket rows.
            long idSucursal = Ventas.DatosVentas.sucursal(), idCliente = Ventas.DatosVentas.cliente("LOTE");
            // The trailing "/" lets the XML path be built as folder + serie + folio + ".xml".
            string carpeta = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "lote-" + Guid.NewGuid().ToString("N"))).FullName + "/";
            // A WS setup for this machine and branch, with serie B and a local service URL.
            // SdkRutaComprobantes is the temp folder where the test later reads the stamped XML.
            modelo.guardarConfiguracionContpaq(new ConfiguracionContpaqi { sistema = "PV", maquina = Environment.MachineName, idSucursal = idSucursal, tipo = "WS",
                url = "http://127.0.0.1:8071/", serie = "B", codigoConcepto = "4", SdkRutaComprobantes = carpeta, estatus = true });
            // Fiscal data for the client, with the RFC built as LOT + 6 random digits + AB1. Its
            // id links both schedules and filters the final listing.
            long idDatosFiscales = new ClienteModelo().guardarDatosFiscales(new DatosFiscales { idCliente = idCliente, rfc = "LOT" + Datos.texto(6) + "AB1",
                nombreRazonSocial = "LOTE SA", regimenFiscal = "601", usoCfdi = "G03", codigoPostal = "44100", pais = new Pais { idPais = 1 }, usuarioCreacion = "prueba" });
            // The rows as frmRemision stores them: the quantity sold in cantidad, the product's sale unit in cantidadVenta.
            Remision remision = Ventas.RemisionTests.nueva(idSucursal, idCliente, AccionesRemision.Guardar);
            // 3 × 100 + 1 × 50 = 350, the same total as the ticket.
            remision.productosRemision = new List<ProductoRemision>
            {
                new ProductoRemision { codigoInterno = "RJ01", descripcion = "ANDAMIO", cantidad = 3, cantidadVenta = 1, precio = 100, importe = 300, total = 300 },
                new ProductoRemision { codigoInterno = "RJ02", descripcion = "TABLA", cantidad = 1, cantidadVenta = 1, precio = 50, importe = 50, total = 50 }
            };
            // Saved through RemisionModelo rather than raw SQL, so the remisión is stored together
            // with its product rows.
            long idRemision = new RemisionModelo().guardar(remision).idRemision;
            // A ticket with monto 350. Its identificador is today's date formatted yyMMdd and
            // parsed as a number.
            long idTicket = Ventas.DatosVentas.escalar<long>(@"insert into ticket (consecutivo, identificador, idSucursal, monto) values (7, @identificador, @idSucursal, 350)
                returning idTicket", new { identificador = int.Parse(DateTime.Today.ToString("yyMMdd")), idSucursal });
            // The same two product lines as the remisión, which also total 350.
            Ventas.DatosVentas.ejecutar(@"insert into productoTicket (idTicket, codigoInterno, cantidad, cantidadVenta, precio, total)
                values (@idTicket, 'RJ01', 3, 1, 100, 300), (@idTicket, 'RJ02', 1, 1, 50, 50)", new { idTicket });
            // Session values are set before the form is built.
            UsuarioLoginCache.sistema = "PV";
            UsuarioLoginCache.sucursalActual = new Sucursal { idSucursal = idSucursal };
            UsuarioLoginCache.username = "prueba";
            var lote = new frmBatch();
            var privado = BindingFlags.Instance | BindingFlags.NonPublic;
            // Runs the form's private setup step once, before either schedule is processed.
            typeof(frmBatch).GetMethod("inicializar", privado).Invoke(lote, null);
            var fechas = new List<DateTime>();
            // The remisión and the ticket go through the same steps. Each gets a schedule of its
            // own, tied to the fiscal data, which is then read back, has its element date
            // recorded, and is processed by the batch.
            foreach (var (elemento, idElemento) in new[] { (TipoElemento.REMISION, idRemision), (TipoElemento.TICKET, idTicket) })
            {
                ProgramacionFactura propia = programacion("R" + Datos.texto(8), idSucursal, false);
                propia.elemento = elemento;
                propia.idElemento = idElemento;
                propia.idDatosFiscales = idDatosFiscales;
                modelo.registrarProgramacionFactura(propia);
                // The schedule is read back from the database, so the one passed to the batch
                // carries the stored values, including fechaElemento.
                ProgramacionFactura programada = modelo.validarElementoProgramacionFactura(elemento, idElemento);
                fechas.Add(programada.fechaElemento);
                typeof(frmBatch).GetMethod("procesarProgramacion", privado).Invoke(lote, new object[] { programada });
            }

            // Lists today's documents for this fiscal data. Both are expected, each with monto 350
            // and one of the recorded element dates.
            var listadas = modelo.obtenerComprobantesContpaq(new ReporteDTO { fechaInicio = DateTime.Today, fechaFin = DateTime.Today, idDatosFiscales = idDatosFiscales }).ToList();
            Assert.Equal(2, listadas.Count);
            foreach (CatalogoComprobantes listada in listadas)
            {
                Assert.Equal(350, listada.monto);
                Assert.Contains(listada.fechaElemento, fechas);
                // Total="350.00" in each XML shows that the element was invoiced by its full
                // total. The file is named folder + serie + folio + ".xml".
                Assert.Contains("Total=\"350.00\"", File.ReadAllText($"{carpeta}{listada.serie}{listada.folio}.xml"));
            }
        }

        [Fact]
        public void CadaIntentoSeCuentaYLasTimbradasSalenDelListado()
        {
            // Random branch and element ids; only the schedule row exists.
            long idSucursal = Datos.id(), idElemento = Datos.id();
            ProgramacionFactura propia = programacion("R" + Datos.texto(8), idSucursal, false);
            propia.idElemento = idElemento;
            modelo.registrarProgramacionFactura(propia);
            // The filter excludes stamped schedules and sets excluirIntentos, yet a schedule with
            // one failed attempt is still expected in the list. fechaFin is one minute ahead, so
            // rows created just now fall inside the range.
            var filtro = new ReporteDTO { fechaInicio = DateTime.Today, fechaFin = DateTime.Now.AddMinutes(1), excluirTimbradas = true, excluirIntentos = true, sucursal = new Sucursal { idSucursal = idSucursal } };

            ProgramacionFactura existente = modelo.validarElementoProgramacionFactura(TipoElemento.REMISION, idElemento);
            // Saving with status ERROR and a message counts as an attempt, so intentos goes from 0
            // to 1.
            existente.estatus = EstatusCfdi.ERROR;
            existente.mensaje = "Sin conexión";
            modelo.actualizarProgramacionFactura(existente);
            ProgramacionFactura intentada = modelo.validarElementoProgramacionFactura(TipoElemento.REMISION, idElemento);
            Assert.Equal(1, intentada.intentos);
            Assert.Equal(EstatusCfdi.ERROR, intentada.estatus);
            // Still listed after one failed attempt.
            Assert.Single(modelo.listadoProgramacion(filtro));

            // Once it is saved as TIMBRADO, the schedule drops out of the filtered list.
            intentada.estatus = EstatusCfdi.TIMBRADO;
            modelo.actualizarProgramacionFactura(intentada);
            Assert.Empty(modelo.listadoProgramacion(filtro));
        }

        [Fact]
        public void UnaProgramacionQueNoSePuedeGuardarQuedaPendienteDeDatos()
        {
            // A 60-character code, which the test expects cannot be stored. The returned schedule
            // must then carry PendienteMasDatos.
            ProgramacionFactura invalida = programacion(new string('R', 60), Datos.id(), true);
            Assert.Equal(EstatusCfdi.PendienteMasDatos, modelo.registrarProgramacionFactura(invalida).estatus);
        }

        [Fact]
        public void SinLaConfiguracionDeContpaqiElLoteDejaLaProgramacionParaOtroCiclo()
        {
            long idSucursal = Ventas.DatosVentas.sucursal();
            UsuarioLoginCache.sucursalActual = new Sucursal { idSucursal = idSucursal };
            // A real branch and a bare remisión row with consecutivo 43.
            long idRemision = Ventas.DatosVentas.escalar<long>("insert into remision (consecutivo, idSucursal, total) values (43, @idSucursal, 116) returning idRemision", new { idSucursal });
            ProgramacionFactura propia = programacion("R" + Datos.texto(8), idSucursal, false);
            propia.idElemento = idRemision;
            modelo.registrarProgramacionFactura(propia);
            // As after a form load that found no setup for the branch: configuracion stays null.
            typeof(frmBatch).GetMethod("procesarProgramacion", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(new frmBatch(), new object[] { modelo.validarElementoProgramacionFactura(TipoElemento.REMISION, idRemision) });

            // No attempt is counted: intentos stays 0 after processing without a setup.
            Assert.Equal(0, modelo.validarElementoProgramacionFactura(TipoElemento.REMISION, idRemision).intentos);
        }
    }
}
