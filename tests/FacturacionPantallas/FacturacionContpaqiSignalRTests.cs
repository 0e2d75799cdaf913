/*
 * Drives the SignalR invoicing screen from inside its own message loop. Each test first configures
 * the branch and the login cache through configurar, then starts a Windows Forms timer, then opens
 * the screen with a call that does not return until the window closes. Every check and every
 * simulated keystroke therefore runs in a timer tick. Private handlers such as buscarProducto,
 * dgvProductos_CellEndEdit and dgvProductos_KeyDown are invoked through reflection, and controls
 * are found by name, so renaming any of them breaks these tests. Values read in a tick are kept in
 * locals and asserted only after the window has closed.
 */
using System;
using System.Collections.Generic;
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
    /// The SignalR invoicing screen opened for a new remisión, as frmRemision opens it: its single section holds the
    /// remisión's total, worked out before the window is shown, so Facturar's total check can pass.
    /// </summary>
    public class FacturacionContpaqiSignalRTests
    {
        /// <summary>
        /// Saves a web-service ("WS") configuration for a fresh branch and this machine, then fills
        /// the static login cache that the screen reads: system PV, that branch, only the
        /// VEN_CFDI_GENERAR permission and no active parameters. The cache is static, so each test
        /// calls this first to overwrite whatever an earlier test left there. The returned branch
        /// id is used for the remisión.
        /// </summary>
        private static long configurar()
        {
            long idSucursal = DatosVentas.sucursal();
            new CFDIComprobanteModelo().guardarConfiguracionContpaq(new ConfiguracionContpaqi
            {
                sistema = "PV", maquina = Environment.MachineName, idSucursal = idSucursal, tipo = "WS", url = "http://127.0.0.1:8071/", serie = "S", codigoConcepto = "4", estatus = true
            });
            UsuarioLoginCache.sistema = "PV";
            UsuarioLoginCache.sucursalActual = new Sucursal { idSucursal = idSucursal, abreviatura = "PR" };
            UsuarioLoginCache.permisos = new List<string> { "VEN_CFDI_GENERAR" };
            UsuarioLoginCache.parametrosActivos = new List<string>();
            return idSucursal;
        }

        /// <summary>Types a code (or "NxCODE") into the screen as its product search does.</summary>
        private static void buscarProducto(frmFacturacionContpaqiSignalR pantalla, string codigo)
        {
            // Asks for the overload taking (string, bool, bool) explicitly so the lookup is
            // unambiguous; the two flags are passed as true and false. A code such as "3xABC" asks
            // for three units, and a bare code asks for one.
            pantalla.GetType().GetMethod("buscarProducto", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(string), typeof(bool), typeof(bool) }, null)
                .Invoke(pantalla, new object[] { codigo, true, false });
        }

        /// <summary>Opens an empty Factura Libre as the main window does, runs the steps on it once it shows, and closes it.</summary>
        private static void enUnaFacturaLibre(Action<frmFacturacionContpaqiSignalR> pasos)
        {
            // The timer ticks on the UI thread, so once the constructor below shows the window,
            // the tick runs inside its message loop.
            var teclear = new Timer { Interval = 500 };
            teclear.Tick += (s, e) =>
            {
                // Stopped before anything else so the steps run exactly once, even if they take
                // longer than the interval.
                teclear.Stop();
                // Single fails the test if no screen, or more than one, is open.
                var pantalla = Application.OpenForms.OfType<frmFacturacionContpaqiSignalR>().Single();
                pasos(pantalla);
                // Closing the window is what lets the blocked constructor call return; without it
                // the test would hang.
                pantalla.Close();
            };
            teclear.Start();
            // Stays blocked until the tick closes the window; the timer is disposed only after
            // that.
            new frmFacturacionContpaqiSignalR(0, 0, null);
            teclear.Dispose();
        }

        /// <summary>
        /// Stores a remisión of two units at 50 (total 100) and opens it through inicializar. The
        /// tick reads the first amount in the section grid and the sections-total box, then closes
        /// the window.
        /// </summary>
        [Fact]
        public void LaSeccionUnicaDeUnaRemisionNuevaLlevaSuTotal()
        {
            long idSucursal = configurar(), idCliente = DatosVentas.cliente("SECCION");
            var remisiones = new RemisionModelo();
            Remision nueva = RemisionTests.nueva(idSucursal, idCliente, AccionesRemision.Guardar);
            nueva.total = nueva.monto = 100;
            nueva.productosRemision = new List<ProductoRemision>
            {
                new ProductoRemision { idProducto = 9, codigoInterno = "AND-02", descripcion = "ANDAMIO", cantidad = 2, cantidadVenta = 2, precio = 50, importe = 100, subtotal = 100, total = 100 }
            };
            // guardar returns the new id, and buscar reloads the remisión from storage, so the
            // screen receives the stored copy.
            Remision remision = remisiones.buscar(new RemisionDTO { idRemision = remisiones.guardar(nueva).idRemision });

            var pantalla = new frmFacturacionContpaqiSignalR();
            // Both start as null so that, if the tick never runs, double.Parse throws instead of
            // the test passing.
            string monto = null, totalSecciones = null;
            var leer = new Timer { Interval = 500 };
            leer.Tick += (s, e) =>
            {
                leer.Stop();
                monto = ((DataGridView)pantalla.Controls.Find("dgvSecciones", true).Single()).Rows[0].Cells["colMonto"].Value.ToString();
                totalSecciones = pantalla.Controls.Find("txtTotalSecciones", true).Single().Text;
                pantalla.Close();
            };
            leer.Start();
            // Blocks while the window is shown, like the constructor in enUnaFacturaLibre; the two
            // flags are passed as false and true.
            pantalla.inicializar(remision, false, true, null, null);
            leer.Dispose();

            Assert.Equal(100, double.Parse(monto));
            // The box shows two decimals, so its text is compared exactly, while the grid cell is
            // parsed as a number.
            Assert.Equal("100.00", totalSecciones);
        }

        /// <summary>
        /// A Factura Libre made of typed codes, the last with quantity 1 and its quantity edit never ended: the total and the
        /// section count every row.
        /// </summary>
        [Fact]
        public void UnaFacturaLibreCuentaLosCodigosTecleados()
        {
            configurar();
            string codigo = "FL" + DatosVentas.unico();
            // A product priced 58 with a code unique to this run, so the search finds only it.
            DatosVentas.ejecutar("insert into producto (codigointerno, descripcion, precioventa, iva) values (@codigo, 'TABLA', 58, 0.16)", new { codigo });
            string total = null, monto = null;
            enUnaFacturaLibre(pantalla =>
            {
                // The "3x" prefix adds three units and the bare code adds one more: 4 × 58 = 232,
                // the total expected both in the box and in the single section's amount.
                buscarProducto(pantalla, "3x" + codigo);
                buscarProducto(pantalla, codigo);
                // Read while the last row's quantity may still be in edit, which is the case this
                // test covers.
                total = pantalla.Controls.Find("txtTotal", true).Single().Text;
                monto = ((DataGridView)pantalla.Controls.Find("dgvSecciones", true).Single()).Rows[0].Cells["colMonto"].Value.ToString();
            });

            Assert.Equal("232.00", total);
            Assert.Equal(232, double.Parse(monto));
        }

        /// <summary>A quantity edited to 0 takes the product out of the Factura Libre: its last row too, with the total and the section.</summary>
        [Fact]
        public void UnaCantidadEnCeroQuitaElProductoDeLaFacturaLibre()
        {
            configurar();
            string codigo = "FL" + DatosVentas.unico();
            DatosVentas.ejecutar("insert into producto (codigointerno, descripcion, precioventa, iva) values (@codigo, 'TABLA', 58, 0.16)", new { codigo });
            string total = null, monto = null;
            // -1 and the nulls cannot match the expected values, so a tick that fails before
            // reading them fails the asserts.
            int filas = -1;
            Exception error = null;
            enUnaFacturaLibre(pantalla =>
            {
                // Any exception is kept and asserted after the window closes, so a failing handler
                // shows up as a test failure with its message instead of escaping from the tick.
                try
                {
                    buscarProducto(pantalla, codigo);
                    var productos = (DataGridView)pantalla.Controls.Find("dgvProductos", true).Single();
                    // Ends any edit the search left open, so setting the cell below is a plain
                    // value change.
                    productos.EndEdit();
                    // Column 2 is the quantity column that the handler is told about below.
                    productos.CurrentCell = productos.Rows[0].Cells[2];
                    productos.CurrentCell.Value = "0";
                    // What the grid runs when the quantity edit ends.
                    pantalla.GetType().GetMethod("dgvProductos_CellEndEdit", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(pantalla, new object[] { productos, new DataGridViewCellEventArgs(2, 0) });
                    // Zero rows means the only product was removed; the total and the section
                    // amount must drop to zero while the section row itself stays.
                    filas = productos.Rows.Count;
                    total = pantalla.Controls.Find("txtTotal", true).Single().Text;
                    monto = ((DataGridView)pantalla.Controls.Find("dgvSecciones", true).Single()).Rows[0].Cells["colMonto"].Value.ToString();
                }
                catch (Exception ex) { error = ex; }
            });

            Assert.Null(error);
            Assert.Equal(0, filas);
            Assert.Equal("0.00", total);
            Assert.Equal(0, double.Parse(monto));
        }

        /// <summary>A product deleted with the Delete key leaves the Factura Libre: Deshacer brings back only what stays.</summary>
        [Fact]
        public void UnProductoBorradoNoVuelveAlDeshacerLaSeccion()
        {
            configurar();
            string codigo = "FL" + DatosVentas.unico();
            // Two products priced 1500 and 1000; the second code is the first with "B" appended by
            // the SQL || operator.
            DatosVentas.ejecutar("insert into producto (codigointerno, descripcion, precioventa, iva) values (@codigo, 'TABLA', 1500, 0.16), (@codigo || 'B', 'POLIN', 1000, 0.16)", new { codigo });
            string total = null;
            enUnaFacturaLibre(pantalla =>
            {
                buscarProducto(pantalla, codigo);
                buscarProducto(pantalla, codigo + "B");
                var productos = (DataGridView)pantalla.Controls.Find("dgvProductos", true).Single();
                productos.EndEdit();
                // Delete goes to the handler with the grid as sender. The expected total of
                // 1,500.00 means the 1000 product, added last, is the one removed.
                pantalla.GetType().GetMethod("dgvProductos_KeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(pantalla, new object[] { productos, new KeyEventArgs(Keys.Delete) });
                var seccionar = (CheckBox)pantalla.Controls.Find("chkSeccionar", true).Single();
                // Checking and then unchecking splits the invoice into sections and then undoes it
                // (Deshacer); the undo must rebuild from the remaining rows only.
                seccionar.Checked = true;
                seccionar.Checked = false;
                total = pantalla.Controls.Find("txtTotal", true).Single().Text;
            });

            // Expects a thousands separator and two decimals, as the box formats them.
            Assert.Equal("1,500.00", total);
        }

        /// <summary>Deshacer on a Factura Libre leaves it to be invoiced: Facturar stays, Enviar stays hidden.</summary>
        [Fact]
        public void DeshacerLaSeccionDeUnaFacturaLibreDejaFacturar()
        {
            configurar();
            string codigo = "FL" + DatosVentas.unico();
            DatosVentas.ejecutar("insert into producto (codigointerno, descripcion, precioventa, iva) values (@codigo, 'TABLA', 2500, 0.16)", new { codigo });
            // Both start at the opposite of the expected values, so the asserts fail if the tick
            // never reads the buttons.
            bool facturar = false, enviar = true;
            enUnaFacturaLibre(pantalla =>
            {
                buscarProducto(pantalla, codigo);
                var seccionar = (CheckBox)pantalla.Controls.Find("chkSeccionar", true).Single();
                // The same section-then-undo toggle; afterwards the screen must still offer
                // Facturar.
                seccionar.Checked = true;
                seccionar.Checked = false;
                facturar = pantalla.Controls.Find("btnFacturar", true).Single().Visible;
                enviar = pantalla.Controls.Find("btnEnviar", true).Single().Visible;
            });

            Assert.True(facturar);
            Assert.False(enviar);
        }

        /// <summary>Another client's confirmation on the shared hub leaves this screen connected, its Facturar enabled.</summary>
        [Fact]
        public void LaConfirmacionDeOtroClienteNoDesconectaLaPantalla()
        {
            configurar();
            bool? conectado = null, despues = null;
            // The screen gets up to 20 seconds to connect to the hub; an enabled Facturar button
            // is taken as connected.
            DateTime limite = DateTime.Now.AddSeconds(20);
            var esperar = new Timer { Interval = 300 };
            esperar.Tick += (s, e) =>
            {
                var pantalla = Application.OpenForms.OfType<frmFacturacionContpaqiSignalR>().Single();
                Control facturar = pantalla.Controls.Find("btnFacturar", true).Single();
                // First phase, run once: when connected or out of time, record the state and post
                // a confirmation from another client name to the local service. Then give the
                // screen 2 more seconds to react.
                if (conectado == null && (facturar.Enabled || DateTime.Now > limite))
                {
                    conectado = facturar.Enabled;
                    new System.Net.WebClient { Headers = { [System.Net.HttpRequestHeader.ContentType] = "application/json" } }
                        .UploadString("http://127.0.0.1:8071/Factura/ConexionClienteSignalR", "{\"nombreCliente\":\"OTRA_CAJA\",\"proceso\":1}");
                    limite = DateTime.Now.AddSeconds(2);
                }
                else if (conectado != null && DateTime.Now > limite)
                {
                    // Second phase: after those 2 seconds, read Facturar again and close the
                    // window so the constructor returns.
                    esperar.Stop();
                    despues = facturar.Enabled;
                    pantalla.Close();
                }
            };
            esperar.Start();
            // The screen's awaits go on through the synchronization context; under Mono every
            // WindowsFormsSynchronizationContext posts to the thread that first made one, which
            // need not be this test's thread, so they come back here through a control of its own.
            var hilo = new Control();
            // CreateControl gives the control its handle on this thread, which BeginInvoke and
            // Invoke need in order to marshal calls back here.
            hilo.CreateControl();
            System.Threading.SynchronizationContext anterior = System.Threading.SynchronizationContext.Current;
            // Stops Windows Forms from installing its own context over the one set below when the
            // screen is created.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            System.Threading.SynchronizationContext.SetSynchronizationContext(new ContextoDelHilo(hilo));
            try
            {
                new frmFacturacionContpaqiSignalR(0, 0, null);
            }
            finally
            {
                // Restored in finally so that later tests on this thread get the default behaviour
                // and the earlier context back.
                WindowsFormsSynchronizationContext.AutoInstall = true;
                System.Threading.SynchronizationContext.SetSynchronizationContext(anterior);
                esperar.Dispose();
                hilo.Dispose();
            }

            // Assert.True on a null bool? fails, so both phases must have run.
            Assert.True(conectado);
            Assert.True(despues);
        }

        /// <summary>
        /// Synchronization context that sends each continuation to the thread owning the given
        /// control: Post queues it with BeginInvoke and returns at once, while Send waits for it
        /// with Invoke.
        /// </summary>
        private sealed class ContextoDelHilo : System.Threading.SynchronizationContext
        {
            private readonly Control control;

            public ContextoDelHilo(Control control) { this.control = control; }

            public override void Post(System.Threading.SendOrPostCallback d, object state) => control.BeginInvoke(d, state);

            public override void Send(System.Threading.SendOrPostCallback d, object state) => control.Invoke(d, state);
        }
    }
}
