/*
 * Drives the frmFacturacionContpaqiNueva form end to end with a WS setup stored for this machine
 * and branch. The constructor gives every test a new branch, client, product code and RFC. It
 * stores the product, a WS setup with serie N, the client's fiscal data, and the session values:
 * system, branch, user, permissions and the active parameter. facturar opens the form under a
 * WinForms timer that answers each new dialog with Yes, runs an optional preparation once and
 * clicks Facturar. It waits until the invoicing and its progress picture are done, or 60 seconds
 * pass, then reports the serie and folio and which buttons are visible. The tests check the XML
 * under /tmp/ventas/cfdi or the stored section.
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
using Domain.Models;
using Presentation.Formularios;
using Tests.Ventas;
using Xunit;

namespace Tests.FacturacionPantallas
{
    /// <summary>
    /// The Nueva invoicing screen through the web service, every question answered yes: a stored, paid remisión with no
    /// sections, as frmRemision opens it, is stamped as one document; a Factura Libre, as the main window opens it.
    /// </summary>
    public class FacturacionContpaqiNuevaTests
    {
        /// <summary>
        /// New rows for every test instance.
        /// </summary>
        private readonly long idSucursal = DatosVentas.sucursal(), idCliente = DatosVentas.cliente("NUEVA");
        /// <summary>
        /// The product code is unique per instance. The RFC is NUE + 6 digits from a unique number
        /// + AB1.
        /// </summary>
        private readonly string codigo = "NUE-" + DatosVentas.unico(), rfc = "NUE" + (DatosVentas.unico() % 1000000).ToString("D6") + "AB1";

        public FacturacionContpaqiNuevaTests()
        {
            // The product row the screen invoices, priced at 50.
            DatosVentas.ejecutar("insert into producto (codigointerno, descripcion, precioventa) values (@codigo, 'ANDAMIO', 50)", new { codigo });
            new CFDIComprobanteModelo().guardarConfiguracionContpaq(new ConfiguracionContpaqi
            {
                sistema = "PV", maquina = Environment.MachineName, idSucursal = idSucursal, tipo = "WS", url = "http://127.0.0.1:8071/", serie = "N", codigoConcepto = "4", estatus = true
            });
            // The client's fiscal data. The tests later find its RFC in the XML or look the record
            // up by it.
            new ClienteModelo().guardarDatosFiscales(new DatosFiscales
            {
                idCliente = idCliente, rfc = rfc, nombreRazonSocial = "NUEVA SA", regimenFiscal = "601", usoCfdi = "G03", codigoPostal = "44100",
                pais = new Pais { idPais = 1 }, estado = new Estado { idEstado = 14 }, municipio = new Municipio { idMunicipio = 1 }, correo = "nueva@prueba.mx", usuarioCreacion = "prueba", fechaCreacion = DateTime.Now
            });
            UsuarioLoginCache.sistema = "PV";
            UsuarioLoginCache.sucursalActual = new Sucursal { idSucursal = idSucursal, abreviatura = "PR" };
            UsuarioLoginCache.username = "prueba";
            // Permissions to generate, view and send documents, plus the NUEVA_FACTURACION
            // parameter.
            UsuarioLoginCache.permisos = new List<string> { "VEN_CFDI_GENERAR", "VEN_CFDI_VER_DOC", "VEN_CFDI_ENVI_DOC" };
            UsuarioLoginCache.parametrosActivos = new List<string> { Parametros.NUEVA_FACTURACION };
        }

        [Fact]
        public void FacturarUnaRemisionSinSeccionesLaTimbraEnElServicio()
        {
            var remisiones = new RemisionModelo();
            Remision nueva = RemisionTests.nueva(idSucursal, idCliente, AccionesRemision.Guardar);
            // Total 100 with no IVA and marked paid, which matches 2 × 50 on the single product
            // line.
            nueva.total = nueva.monto = 100;
            nueva.iva = 0;
            nueva.pagado = true;
            nueva.productosRemision = new List<ProductoRemision>
            {
                new ProductoRemision { idProducto = 9, codigoInterno = codigo, descripcion = "ANDAMIO", cantidad = 2, cantidadVenta = 2, precio = 50, importe = 100, subtotal = 100, total = 100 }
            };
            // Read back through buscar, so the form receives the remisión as it was stored.
            Remision remision = remisiones.buscar(new RemisionDTO { idRemision = remisiones.guardar(nueva).idRemision });

            // No preparation step is needed. The first space-separated word of the result is serie
            // and folio.
            string serieFolio = facturar(() => new frmFacturacionContpaqiNueva(remision, false, true, null, null, null), null).Split(' ')[0];

            // The stamped XML is expected at /tmp/ventas/cfdi/ + serie + folio + ".xml". The serie
            // and folio serve as the failure message.
            Assert.True(File.Exists("/tmp/ventas/cfdi/" + serieFolio + ".xml"), serieFolio);
            Assert.Contains(rfc, File.ReadAllText("/tmp/ventas/cfdi/" + serieFolio + ".xml"));
        }

        [Fact]
        public void UnaFacturaLibreTimbradaOfreceSusComprobantesYNoSeTimbraOtraVez()
        {
            // Created here so that the preparation step can reach it; inicializar(true, null) is
            // the opening action run inside facturar.
            var pantalla = new frmFacturacionContpaqiNueva();
            string estado = facturar(() => pantalla.inicializar(true, null), () =>
            {
                // The product is added by its code before the receptor is set.
                pantalla.buscarProducto(codigo, true);
                // The receptor chosen as Datos fiscales hands it in: by the record's id.
                pantalla.GetType().GetMethod("cargarDatosFiscales", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pantalla,
                    new object[] { idCliente, DatosVentas.escalar<long>("select iddatosfiscales from datosfiscales where rfc = @rfc", new { rfc }), true });
            });

            // After stamping, Facturar is hidden while Enviar and Comprobantes are shown, so the
            // same screen cannot stamp the document again.
            Assert.EndsWith(" Facturar:False Enviar:True Comprobantes:True", estado);
            // The latest section stored with this serie and folio must have timbrado = 1.
            Assert.Equal(1, DatosVentas.escalar<int>("select timbrado from seccionfactura where serie || folio = @serieFolio order by idseccionfactura desc limit 1", new { serieFolio = estado.Split(' ')[0] }));
        }

        /// <summary>Opens the screen, runs preparar on it, presses Facturar; gives back its serie+folio and buttons once it is done.</summary>
        private static string facturar(Action abrir, Action preparar)
        {
            // State the tick handler keeps across ticks: the screen once found, whether Facturar
            // was pressed, and the result text.
            frmFacturacionContpaqiNueva pantalla = null;
            string estado = null;
            // Forms that were open before the screen are never treated as dialogs to answer.
            var antes = Application.OpenForms.Cast<Form>().ToList();
            // A WinForms timer ticks on the UI thread, and only while messages are pumped. abrir
            // therefore has to run a message loop, as a modal form does, for any tick to happen.
            var paso = new Timer { Interval = 300 };
            bool facturado = false;
            // After 60 seconds the handler stops waiting and reports whatever state the screen
            // shows.
            DateTime limite = DateTime.Now.AddSeconds(60);
            paso.Tick += (s, e) =>
            {
                // Keeps the first screen found; until one exists, each tick does nothing.
                pantalla = pantalla ?? Application.OpenForms.OfType<frmFacturacionContpaqiNueva>().FirstOrDefault();
                if (pantalla == null)
                    return;
                // Any other new form counts as a question. Setting its DialogResult to Yes closes
                // a modal dialog with that answer.
                var dialogos = Application.OpenForms.Cast<Form>().Where(f => f != pantalla && !antes.Contains(f)).ToList();
                foreach (Form abierta in dialogos)
                    abierta.DialogResult = DialogResult.Yes;
                // On the first tick with the screen, preparar runs and then the click is queued
                // with BeginInvoke, so the tick returns before the click's work starts.
                if (!facturado)
                {
                    facturado = true;
                    preparar?.Invoke();
                    pantalla.BeginInvoke((Action)campo<Button>(pantalla, "btnFacturar").PerformClick);
                    return;
                }
                // The asyncrona of dFacturas holds the running invoicing. The check below treats
                // null as not finished.
                var proceso = campo<Common.Delegados.DFacturas>(pantalla, "dFacturas").asyncrona;
                // Finished when the invoicing has completed, the processing picture is hidden and
                // no dialog is open, or whenever the deadline has passed.
                if ((proceso != null && proceso.IsCompleted && !campo<PictureBox>(pantalla, "pbProcesando").Visible && dialogos.Count == 0) || DateTime.Now > limite)
                {
                    paso.Stop();
                    // Builds text such as "N5 Facturar:False Enviar:True Comprobantes:True": serie
                    // and folio joined, then each button's name without the "btn" prefix, with its
                    // visibility.
                    estado = pantalla.Controls.Find("txtSerie", true).Single().Text + pantalla.Controls.Find("txtFolio", true).Single().Text
                        + string.Concat(new[] { "btnFacturar", "btnEnviar", "btnComprobantes" }.Select(b => " " + b.Substring(3) + ":" + campo<Button>(pantalla, b).Visible));
                    // Closing the screen lets abrir return.
                    pantalla.Close();
                }
            };
            paso.Start();
            abrir();
            // Disposed once abrir has returned.
            paso.Dispose();
            return estado;
        }

        private static T campo<T>(object objeto, string nombre)
        {
            // Reads a private instance field by its name. A wrong name makes GetField return null,
            // so GetValue then throws.
            return (T)objeto.GetType().GetField(nombre, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(objeto);
        }
    }
}
