/*
 * Opens the invoicing dialogs the way their callers do and drives them while they are shown.
 * mostrar relies on the dialog's modal loop to keep WinForms timers ticking. One timer answers
 * every other open window with Yes and records its title; another runs the test's checks once and
 * then closes the dialog, which lets the opening call return. control reads a dialog's private
 * control fields by name so that tests can type into boxes and press buttons. The outcome is then
 * checked in the database, in files or in the mail folder.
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
using Common.ValueObjects;
using Domain.Models;
using Presentation.Formularios;
using Tests.Ventas;
using Xunit;

namespace Tests.FacturacionPantallas
{
    /// <summary>The invoicing dialogs, opened as their callers open them and closed once checked.</summary>
    public class DialogosFacturacionTests
    {
        /// <summary>
        /// Runs abrir (which shows the dialog modally); once the dialog is up, revisar runs on it and the
        /// dialog is closed. Every other window that opens meanwhile (a message box) is answered yes.
        /// </summary>
        internal static List<string> mostrar(Form dialogo, Action abrir, Action revisar)
        {
            var avisos = new List<string>();
            Exception error = null;
            // Every 100 ms any other open form is answered. The check timer fires once, at 300 ms,
            // once the dialog is up.
            var responder = new Timer { Interval = 100 };
            var revisarTimer = new Timer { Interval = 300 };
            responder.Tick += (s, e) =>
            {
                // ToList copies the forms first, because setting DialogResult closes a modal form
                // and changes Application.OpenForms while it is being walked.
                foreach (Form abierta in Application.OpenForms.Cast<Form>().Where(f => f != dialogo).ToList())
                {
                    avisos.Add(abierta.Text);
                    abierta.DialogResult = DialogResult.Yes;
                }
            };
            revisarTimer.Tick += (s, e) =>
            {
                // The timer is stopped first so revisar runs only once, even if a button it
                // presses opens a modal loop that keeps pumping ticks.
                revisarTimer.Stop();
                // Any exception is kept rather than thrown inside the timer callback. That way the
                // dialog still closes, and the test fails after abrir returns.
                try { revisar(); } catch (Exception ex) { error = ex; }
                dialogo.Close();
            };
            responder.Start();
            revisarTimer.Start();
            // Blocks until the dialog is closed, either by revisar's own actions or by the Close
            // call above.
            abrir();
            responder.Dispose();
            revisarTimer.Dispose();
            // The failure is rethrown only after both timers have been disposed.
            if (error != null) throw error;
            return avisos;
        }

        /// <summary>
        /// A wrong name makes GetField return null, and the GetValue call that follows then throws.
        /// </summary>
        internal static T control<T>(Form dialogo, string nombre) =>
            (T)dialogo.GetType().GetField(nombre, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialogo);

        [Fact]
        public void LosDocumentosDeCadaComprobanteSonSuPdfYSuXmlConSerieYFolio()
        {
            // A unique folder ending in the platform separator, since each grid row is compared as
            // folder plus file name.
            string carpeta = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "documentos-" + Guid.NewGuid().ToString("N"))).FullName + Path.DirectorySeparatorChar;
            // Only the PDF exists when the dialog opens, so its row must read Sí and the XML's row
            // must read No.
            File.WriteAllText(carpeta + "P7.pdf", "%PDF");
            var dialogo = new frmDocumentosRemisionContpaqi();
            var filas = new List<string>();

            // A unique address lets the sent message be picked out among the others in the mail
            // folder.
            string correo = "tecleado" + Guid.NewGuid().ToString("N") + "@b.mx";

            // Enviar mails both files to the address typed in the box, in the web-service setup too (as the list opens it).
            mostrar(dialogo,
                () => dialogo.inicializar(7, new List<string> { "P7#" + carpeta }, "a@b.mx", new ConfiguracionContpaqi { tipo = "WS", SdkRutaComprobantes = carpeta },
                    "7P", 1, TipoElemento.REMISION, null),
                () =>
                {
                    filas.AddRange(control<DataGridView>(dialogo, "dgvDocumentos").Rows.Cast<DataGridViewRow>()
                        .Select(r => r.Cells["colDocumento"].Value + " " + r.Cells["colExiste"].Value + " " + r.Cells["colRuta"].Value));
                    // The XML is written after the rows are read, so it exists by the time Enviar
                    // sends both files.
                    File.WriteAllText(carpeta + "P7.xml", "<cfdi/>");
                    control<TextBox>(dialogo, "txtCorreo").Text = correo;
                    control<Button>(dialogo, "btnEnviar").PerformClick();
                });

            Assert.Equal(new[] { "P7.pdf Sí " + carpeta + "P7.pdf", "P7.xml No " + carpeta + "P7.xml" }, filas);
            // Single fails unless exactly one message names the typed address in its To header.
            string enviado = Directory.GetFiles("/tmp/ventas/correo/new").Select(File.ReadAllText).Single(m => m.Contains("To: " + correo));
            Assert.Contains("P7.pdf", enviado);
            Assert.Contains("P7.xml", enviado);
        }

        [Fact]
        public void UnCorreoTecleadoSeAceptaYSeGuardaAunqueLosDatosFiscalesNoTenganCorreos()
        {
            UsuarioLoginCache.username = "prueba";
            var clientes = new ClienteModelo();
            // A fiscal record with no mail addresses. unico modulo 1000000 is padded to six
            // digits, so the RFC keeps a fixed length.
            long idDatosFiscales = clientes.guardarDatosFiscales(new DatosFiscales
            {
                idCliente = DatosVentas.cliente("CORREO"), rfc = "COR" + (DatosVentas.unico() % 1000000).ToString("D6") + "AB1", nombreRazonSocial = "CORREO SA"
            });
            string correo = "tecleado" + Guid.NewGuid().ToString("N").Substring(0, 8) + "@b.mx";
            var dialogo = new frmCorreoDatosFiscales();
            List<string> enviar = null;
            mostrar(dialogo, () => enviar = dialogo.inicializar(idDatosFiscales, null), () =>
            {
                control<TextBox>(dialogo, "txtNuevoCorreo").Text = correo;
                // Pressing Enter is simulated by calling the private KeyDown handler directly. The
                // new address is then ticked in the first grid row.
                dialogo.GetType().GetMethod("txtNuevoCorreo_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialogo, new object[] { null, new KeyEventArgs(Keys.Enter) });
                control<DataGridView>(dialogo, "dgvCorreos").Rows[0].Cells["colEnviar"].Value = true;
                control<Button>(dialogo, "btnAceptar").PerformClick();
            });
            // inicializar returns the ticked addresses once the dialog closes, and the typed
            // address must also be stored with the fiscal record.
            Assert.Equal(new[] { correo }, enviar);
            Assert.Contains(correo, clientes.obtenerDatosFiscales(0, idDatosFiscales, true).correos.Select(c => c.correo));
        }

        [Fact]
        public void ElProductoParaCONTPAQiVuelveCorregidoAlAceptarYNuloAlCancelar()
        {
            var producto = new Producto { codigoInterno = "AND-9", descripcion = "ANDAMIO", precioVenta = 10, unidad = new Common.FacturacionCommon.CfdiUnidad { unidad = "PIEZA" } };
            var dialogo = new frmProductoContpaqi();
            Producto aceptado = null;
            mostrar(dialogo, () => aceptado = dialogo.ValidarAltaProducto(producto, null), () =>
            {
                // The spaces are typed on purpose: the accepted product must come back trimmed,
                // with 12.5 parsed as its price.
                control<TextBox>(dialogo, "txtDescripcion").Text = " ANDAMIO TUBULAR ";
                control<TextBox>(dialogo, "txtPrecio").Text = "12.5";
                control<Button>(dialogo, "btnGuardar").PerformClick();
            });
            // Same instance: the dialog corrects the product it was given rather than returning
            // another one.
            Assert.Same(producto, aceptado);
            Assert.Equal("ANDAMIO TUBULAR", aceptado.descripcion);
            Assert.Equal(12.5, aceptado.precioVenta);

            var otro = new frmProductoContpaqi();
            // Starts out non-null so the Null check proves that Cancelar made ValidarAltaProducto
            // return null.
            Producto cancelado = producto;
            mostrar(otro, () => cancelado = otro.ValidarAltaProducto(producto, null), () => control<Button>(otro, "btnCancelar").PerformClick());
            Assert.Null(cancelado);
        }

        [Fact]
        public void AgregarColoniaSeCierraConSuBotonCancelar()
        {
            // Embedded as frmPrincipal.abrirFormulario opens it (no control box): Cancelar closes it and leaves the panel.
            var panel = new Panel();
            // As a non-top-level form inside a panel it is shown without a modal loop, so mostrar
            // is not needed. Cancelar must dispose it and remove it from the panel.
            var pantalla = new frmColoniaContpaqi { TopLevel = false, Dock = DockStyle.Fill };
            panel.Controls.Add(pantalla);
            pantalla.Show();
            control<Button>(pantalla, "btnCancelar").PerformClick();
            Assert.True(pantalla.IsDisposed);
            Assert.Empty(panel.Controls);
        }

        [Fact]
        public void LosDatosFiscalesDelClienteSeGuardanConSuLugarYUnRfcAjenoSeRechaza()
        {
            UsuarioLoginCache.username = "prueba";
            var clientes = new ClienteModelo();
            long idCliente = DatosVentas.cliente("DIANA"), idOtro = DatosVentas.cliente("ELSA");
            // The first six digits of unico form the RFC. The other client's RFC reuses the same
            // digits behind OTR, so only the prefix differs.
            string rfc = "DIA" + DatosVentas.unico().ToString().Substring(0, 6) + "AB1";
            clientes.guardarDatosFiscales(new DatosFiscales { idCliente = idOtro, rfc = "OTR" + rfc.Substring(3), nombreRazonSocial = "ELSA" });

            var dialogo = new frmDatosFiscales();
            List<string> avisos = mostrar(dialogo, () => dialogo.inicializar(idCliente, true, null), () =>
            {
                // The RFC is typed in lower case, and the saved RFC must match the upper-case
                // original.
                control<TextBox>(dialogo, "txtRfc").Text = rfc.ToLower();
                control<TextBox>(dialogo, "txtNombreRazonSocial").Text = "DIANA SA";
                control<ComboBox>(dialogo, "cboEstado").SelectedValue = 14;
                control<ComboBox>(dialogo, "cboMunicipio").SelectedValue = 2;
                control<Button>(dialogo, "btnGuardar").PerformClick();
            });
            DatosFiscales guardado = clientes.obtenerDatosFiscales(idCliente, 0, false);
            Assert.Equal(rfc, guardado.rfc);
            Assert.Equal("DIANA SA", guardado.nombreRazonSocial);
            Assert.Equal("ZAPOPAN", guardado.municipio.descripcion);
            Assert.Equal(14, guardado.estado.idEstado);

            var segundo = new frmDatosFiscales();
            // The second client tries the first client's RFC. The save must be refused, so the
            // stored RFC stays OTR plus the same digits.
            mostrar(segundo, () => segundo.inicializar(idOtro, true, null), () =>
            {
                control<TextBox>(segundo, "txtRfc").Text = rfc;
                control<ComboBox>(segundo, "cboEstado").SelectedValue = 14;
                control<ComboBox>(segundo, "cboMunicipio").SelectedValue = 1;
                control<Button>(segundo, "btnGuardar").PerformClick();
            });
            Assert.Equal("OTR" + rfc.Substring(3), clientes.obtenerDatosFiscales(idOtro, 0, false).rfc);
        }
    }
}
