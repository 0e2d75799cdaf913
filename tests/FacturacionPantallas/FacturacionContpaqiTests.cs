/*
 * Runs the classic invoicing screen end to end. Each test writes a configuration for a fresh
 * branch, fills the static login cache and opens the screen modally. The first two tests drive the
 * screen from a Windows Forms timer that presses buttons, answers every new dialog with Yes, and
 * closes the screen when the asynchronous invoicing has finished or 60 seconds have passed. The
 * first test stamps a stored remisión through the local SDK, the second stamps a Factura Libre
 * through the web service, and the third checks quantity editing. Private fields are read by name
 * through campo, and outcomes are checked after the modal call returns.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Common.Cache;
using Common.Contpaqi;
using Common.Entities;
using Common.Objetos;
using Common.ValueObjects;
using ContpaqiSdk;
using Domain.Models;
using Presentation.Formularios;
using Tests.Ventas;
using Xunit;

namespace Tests.FacturacionPantallas
{
    /// <summary>
    /// The invoicing job of the CONTPAQi screen for a stored, paid remisión, the LOCAL way (CONTPAQi's SDK,
    /// its stand-in here): the screen is opened as its callers open it and its Facturar button is pressed,
    /// every question answered yes.
    /// </summary>
    public class FacturacionContpaqiTests
    {
        /// <summary>
        /// Shared model used to save each test's configuration and to read stamped documents back.
        /// </summary>
        private readonly CFDIComprobanteModelo comprobantes = new CFDIComprobanteModelo();

        [Fact]
        public void FacturarUnaRemisionPagadaLaTimbraYCopiaSusFormatosALosComprobantes()
        {
            long idSucursal = DatosVentas.sucursal(), idCliente = DatosVentas.cliente("CARLOS");
            // A unique temporary folder holds the SDK paths and the output folder, so runs do not
            // see each other's files.
            string carpeta = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "pantalla-" + Guid.NewGuid().ToString("N"))).FullName;
            // SdkRutaComprobantes ends with a directory separator because the file checks at the
            // end append the serie, folio and extension straight to it.
            var configuracion = new ConfiguracionContpaqi
            {
                sistema = "PV", maquina = Environment.MachineName, idSucursal = idSucursal, tipo = "LOCAL", serie = "P", codigoConcepto = "4",
                SdkRutaEjecutables = carpeta, SdkUsuario = "SUPERVISOR", SdkClave = "", SdkRutaEmpresa = Path.Combine(carpeta, "Empresas", "PANTALLA"),
                SdkRutaComprobantes = Directory.CreateDirectory(Path.Combine(carpeta, "comprobantes")).FullName + Path.DirectorySeparatorChar, estatus = true
            };
            comprobantes.guardarConfiguracionContpaq(configuracion);
            // Prepares the SDK company the screen will stamp in. The company is added and opened,
            // concept "4" is added to match codigoConcepto, and a product is saved under the same
            // code as the remisión's line. The asserts expect empty messages from the open calls
            // and Exito 1 from the product save.
            using (var factura = new FacturaModelo("PV", idSucursal, null))
            {
                Assert.Equal("", factura.abrirSDK(configuracion));
                Sdk.AgregarEmpresa("PANTALLA");
                Assert.Equal("", factura.abrirEmpresa(factura.listarEmpresas().Single().ruta));
                Sdk.AgregarConcepto("4", "FACTURA");
                Assert.Equal(1, factura.GuardarProducto(new Producto { codigoInterno = "AND-02", descripcion = "ANDAMIO", precioVenta = 50 }).Exito);
            }
            // Fiscal data for the client; the RFC takes six digits from a unique number, so each
            // run's RFC differs.
            new ClienteModelo().guardarDatosFiscales(new DatosFiscales
            {
                idCliente = idCliente, rfc = "CAR" + DatosVentas.unico().ToString().Substring(0, 6) + "AB1", nombreRazonSocial = "CARLOS SA",
                regimenFiscal = "601", usoCfdi = "G03", codigoPostal = "44100", pais = new Pais { idPais = 1 }, estado = new Estado { idEstado = 14 }, municipio = new Municipio { idMunicipio = 1 }, correo = "carlos@prueba.mx", usuarioCreacion = "prueba", fechaCreacion = DateTime.Now
            });
            UsuarioLoginCache.sistema = "PV";
            UsuarioLoginCache.sucursalActual = new Sucursal { idSucursal = idSucursal, abreviatura = "PR" };
            UsuarioLoginCache.username = "prueba";
            // Besides generating, the user may also view and send documents.
            UsuarioLoginCache.permisos = new List<string> { "VEN_CFDI_GENERAR", "VEN_CFDI_VER_DOC", "VEN_CFDI_ENVI_DOC" };
            UsuarioLoginCache.parametrosActivos = new List<string>();
            var remisiones = new RemisionModelo();
            Remision nueva = RemisionTests.nueva(idSucursal, idCliente, AccionesRemision.Guardar);
            nueva.total = nueva.monto = 100;
            // iva is 0 and the total of 100 comes from two units at 50, so the stamped amount is
            // expected to be exactly 100.
            nueva.iva = 0;
            nueva.productosRemision = new List<ProductoRemision>
            {
                new ProductoRemision { idProducto = 9, codigoInterno = "AND-02", descripcion = "ANDAMIO", cantidad = 2, cantidadVenta = 2, precio = 50, importe = 100, subtotal = 100, total = 100 }
            };
            Remision remision = remisiones.buscar(new RemisionDTO { idRemision = remisiones.guardar(nueva).idRemision });

            var pantalla = new frmFacturacionContpaqi();
            // Snapshot of the forms already open; any form that appears later, other than the
            // screen, counts as a dialog raised by the invoicing.
            var antes = Application.OpenForms.Cast<Form>().ToList();
            var preguntas = new List<string>();
            var responder = new Timer { Interval = 100 };
            var facturar = new Timer { Interval = 500 };
            DateTime limite = DateTime.Now.AddSeconds(60);
            responder.Tick += (s, e) =>
            {
                // Every 100 ms, each new dialog's caption is recorded and the dialog is answered
                // Yes by setting its DialogResult, which closes a modal form.
                var dialogos = Application.OpenForms.Cast<Form>().Where(f => f != pantalla && !antes.Contains(f)).ToList();
                foreach (Form abierta in dialogos)
                {
                    preguntas.Add(abierta.Text);
                    abierta.DialogResult = DialogResult.Yes;
                }
                // dFacturas holds the asynchronous invoicing call; asyncrona stays null until
                // Facturar starts it.
                var proceso = campo<Common.Delegados.DFacturas>(pantalla, "dFacturas").asyncrona;
                // Done when that call has completed, the processing picture is hidden and no
                // dialog was open in this tick; the 60-second limit keeps a stuck run from hanging
                // the test.
                if ((proceso != null && proceso.IsCompleted && !campo<PictureBox>(pantalla, "pbProcesando").Visible && dialogos.Count == 0) || DateTime.Now > limite)
                {
                    responder.Stop();
                    pantalla.Close();
                }
            };
            facturar.Tick += (s, e) =>
            {
                // Runs once, half a second after the screen shows. The responder starts before the
                // click so it is already polling when the first dialog opens.
                facturar.Stop();
                responder.Start();
                campo<Button>(pantalla, "btnFacturar").PerformClick();
            };
            facturar.Start();
            // Blocks while the screen is shown; the timers are disposed only after it closes.
            pantalla.inicializar(remision, false, true, null);
            responder.Dispose();
            facturar.Dispose();

            // The stamped document is looked up with the remisión as its element.
            Documento guardado = comprobantes.obtenerDocumentoContpaqi(new Documento { elemento = TipoElemento.REMISION, idElemento = remision.idRemision });
            Assert.NotNull(guardado);
            Assert.True(guardado.timbrado);
            Assert.Equal("P", guardado.serie);
            Assert.Equal(100, guardado.monto);
            // The recorded dialog captions become the failure message, showing which questions
            // came up if no PDF was written.
            Assert.True(File.Exists(configuracion.SdkRutaComprobantes + "P" + guardado.folio + ".pdf"), string.Join(" | ", preguntas));
            Assert.True(File.Exists(configuracion.SdkRutaComprobantes + "P" + guardado.folio + ".xml"));
        }

        /// <summary>
        /// Factura Libre on the classic screen, as the main window opens it, through the web service: a product from the
        /// picker, the datos fiscales chosen in their catalogue with the Datos fiscales button, Facturar.
        /// </summary>
        [Fact]
        public void UnaFacturaLibreSeTimbraEnElServicioConLosDatosFiscalesDelCatalogo()
        {
            long idSucursal = DatosVentas.sucursal(), idCliente = DatosVentas.cliente("LIBRE"), idDatosFiscales;
            string codigo = "LIB-" + DatosVentas.unico(), rfc;
            // A product priced 50 with a code unique to this run, for the screen's search to find.
            DatosVentas.ejecutar("insert into producto (codigointerno, descripcion, precioventa) values (@codigo, 'ANDAMIO', 50)", new { codigo });
            comprobantes.guardarConfiguracionContpaq(new ConfiguracionContpaqi
            {
                sistema = "PV", maquina = Environment.MachineName, idSucursal = idSucursal, tipo = "WS", url = "http://127.0.0.1:8071/", serie = "L", codigoConcepto = "4", estatus = true
            });
            do // the button's ids must differ for the test to tell them apart
            {
                rfc = "LIB" + DatosVentas.unico().ToString().Substring(0, 6) + "AB1";
                idDatosFiscales = new ClienteModelo().guardarDatosFiscales(new DatosFiscales
                {
                    idCliente = idCliente, rfc = rfc, nombreRazonSocial = "LIBRE SA", regimenFiscal = "601", usoCfdi = "G03", codigoPostal = "44100",
                    pais = new Pais { idPais = 1 }, correo = "libre@prueba.mx", usuarioCreacion = "prueba", fechaCreacion = DateTime.Now
                });
            } while (idDatosFiscales == idCliente);
            UsuarioLoginCache.sistema = "PV";
            UsuarioLoginCache.sucursalActual = new Sucursal { idSucursal = idSucursal, abreviatura = "PR" };
            UsuarioLoginCache.username = "prueba";
            UsuarioLoginCache.permisos = new List<string> { "VEN_CFDI_GENERAR", "VEN_CFDI_VER_DOC", "VEN_CFDI_ENVI_DOC" };
            UsuarioLoginCache.parametrosActivos = new List<string>();

            // esLibre opens the screen as a Factura Libre, with no remisión behind it.
            var pantalla = new frmFacturacionContpaqi { esLibre = true };
            var antes = Application.OpenForms.Cast<Form>().ToList();
            var paso = new Timer { Interval = 300 };
            // etapa counts the ticks that act on the screen: 0 adds the product and opens the
            // catalogue, 1 presses Facturar, and later ticks wait for the end.
            int etapa = 0;
            DateTime limite = DateTime.Now.AddSeconds(60);
            paso.Tick += (s, e) =>
            {
                var dialogos = Application.OpenForms.Cast<Form>().Where(f => f != pantalla && !antes.Contains(f)).ToList();
                var catalogo = dialogos.OfType<frmCatalogoDatosFiscales>().FirstOrDefault();
                // While the fiscal-data catalogue is open, the tick filters it by this run's RFC
                // and presses Regresar. It then returns without advancing etapa.
                if (catalogo != null)
                {
                    catalogo.Controls.Find("txtFiltro", true).Single().Text = rfc;
                    ((Button)catalogo.Controls.Find("btnRegresar", true).Single()).PerformClick();
                    return;
                }
                foreach (Form abierta in dialogos)
                    abierta.DialogResult = DialogResult.Yes;
                if (etapa == 0)
                {
                    pantalla.buscarProducto(codigo, true);
                    // BeginInvoke queues the click to run after this tick returns, so the
                    // catalogue's modal loop does not block the tick. Later ticks then run inside
                    // that loop and find the catalogue.
                    pantalla.BeginInvoke((Action)campo<Button>(pantalla, "btnDatosFiscales").PerformClick);
                }
                else if (etapa == 1)
                    pantalla.BeginInvoke((Action)campo<Button>(pantalla, "btnFacturar").PerformClick);
                else
                {
                    // Same finishing rule as in the remisión test.
                    var proceso = campo<Common.Delegados.DFacturas>(pantalla, "dFacturas").asyncrona;
                    if ((proceso != null && proceso.IsCompleted && !campo<PictureBox>(pantalla, "pbProcesando").Visible && dialogos.Count == 0) || DateTime.Now > limite)
                    {
                        paso.Stop();
                        pantalla.Close();
                    }
                }
                etapa++;
            };
            paso.Start();
            // ShowDialog returns once a tick closes the screen. A form closed after ShowDialog is
            // hidden, not disposed, so its controls can still be read below.
            pantalla.ShowDialog();
            paso.Dispose();

            // The stamped XML is named after the serie and folio that the screen shows.
            string serieFolio = pantalla.Controls.Find("txtSerie", true).Single().Text + pantalla.Controls.Find("txtFolio", true).Single().Text;
            Assert.Equal(rfc, pantalla.Controls.Find("txtRfcReceptor", true).Single().Text);
            Assert.True(File.Exists("/tmp/ventas/cfdi/" + serieFolio + ".xml"), serieFolio);
            Assert.Contains(rfc, File.ReadAllText("/tmp/ventas/cfdi/" + serieFolio + ".xml"));
            // Its documents are its own: the free invoice has an element id of its own, under which only it is stamped.
            long idElemento = campo<long>(pantalla, "idElementoFacturar");
            Assert.NotEqual(0, idElemento);
            // comprobanteElemento returns entries whose text before '#' is the serie plus folio;
            // exactly one is expected for this element under LIBRE.
            Assert.Equal(new[] { serieFolio }, comprobantes.comprobanteElemento(idElemento, TipoElemento.LIBRE).Select(c => c.Split('#')[0]));
        }

        /// <summary>
        /// A typed code of quantity 1 opens its own quantity for editing, and a quantity ended at 0 takes the product
        /// out of the Factura Libre, with its amount.
        /// </summary>
        [Fact]
        public void UnaCantidadEnCeroQuitaElProductoTecleadoDeLaFacturaLibre()
        {
            long idSucursal = DatosVentas.sucursal();
            string codigo = "CER-" + DatosVentas.unico();
            DatosVentas.ejecutar("insert into producto (codigointerno, descripcion, precioventa) values (@codigo, 'ANDAMIO', 50)", new { codigo });
            comprobantes.guardarConfiguracionContpaq(new ConfiguracionContpaqi
            {
                sistema = "PV", maquina = Environment.MachineName, idSucursal = idSucursal, tipo = "WS", url = "http://127.0.0.1:8071/", serie = "L", codigoConcepto = "4", estatus = true
            });
            UsuarioLoginCache.sistema = "PV";
            UsuarioLoginCache.sucursalActual = new Sucursal { idSucursal = idSucursal, abreviatura = "PR" };
            // Only system, branch and permission are set here; parametrosActivos keeps whatever an
            // earlier test left.
            UsuarioLoginCache.permisos = new List<string> { "VEN_CFDI_GENERAR" };

            var pantalla = new frmFacturacionContpaqi { esLibre = true };
            // The grid is fetched before the screen shows, and the same instance is used in the
            // steps.
            var productos = campo<DataGridView>(pantalla, "dgvProductos");
            int columnaEditada = -1, filas = -1;
            string total = null;
            DialogosFacturacionTests.mostrar(pantalla, () => pantalla.ShowDialog(), () =>
            {
                // With false, the typed code adds one unit and, per the first assert, leaves its
                // quantity cell in column 2 in edit.
                pantalla.buscarProducto(codigo, false);
                // -1 when no cell is in edit mode, which fails the first assert.
                columnaEditada = productos.IsCurrentCellInEditMode ? productos.CurrentCell.ColumnIndex : -1;
                productos.CurrentCell = productos.Rows[0].Cells[2];
                // BeginEdit(true) selects the cell's text so that the editing control's text can
                // be replaced with "0".
                productos.BeginEdit(true);
                productos.EditingControl.Text = "0";
                // EndEdit commits the zero through the grid's own end-edit events.
                productos.EndEdit();
                // Processes queued messages, so anything the screen posted after the edit has run
                // before the rows and total are read.
                Application.DoEvents();
                filas = productos.Rows.Count;
                total = campo<TextBox>(pantalla, "txtTotal").Text;
            });

            Assert.Equal(2, columnaEditada);
            Assert.Equal(0, filas);
            Assert.Equal("0.00", total);
        }

        /// <summary>
        /// Reads a private instance field by name and casts it to T; a misspelled name makes
        /// GetField return null and the call throw.
        /// </summary>
        private static T campo<T>(object objeto, string nombre)
        {
            return (T)objeto.GetType().GetField(nombre, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(objeto);
        }
    }
}
