/*
 * Drives the traspaso, branch-change and flow-rollback forms through their private controls and
 * handlers, then checks the rows they leave in the database. Each test seeds data through
 * DatosVentas and sets the static UsuarioLoginCache state that the forms read. It then starts a
 * 100 ms WinForms timer that closes any modal dialog with a fixed result, so handlers that ask
 * questions don't block. Handlers are invoked by reflection in the order a user would click. The
 * timer is stopped in finally so it can't answer dialogs shown later.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Common.Cache;
using Common.Entities;
using Common.ValueObjects;
using Presentation.Formularios;
using Xunit;

namespace Tests.Ventas
{
    public class TraspasoFormularioTests
    {
        /// <summary>
        /// Reads a private instance field by name; a wrong name makes GetField return null, so the
        /// test then fails with a NullReferenceException.
        /// </summary>
        private static T campo<T>(Form form, string nombre) =>
            (T)form.GetType().GetField(nombre, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        /// <summary>
        /// Calls a private handler with a null sender and the given event args; an exception thrown
        /// inside the handler comes back wrapped in a TargetInvocationException.
        /// </summary>
        private static void invocar(Form form, string metodo, EventArgs e) =>
            form.GetType().GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, e });

        [Fact]
        public void UnTraspasoDeDosProductosSeEnviaSeImprimeYSoloSuSucursalDestinoLoRecibe()
        {
            // These two ids act as origin and destination, and the lookup after saving filters on
            // both of them.
            long origen = DatosVentas.sucursal(), destino = DatosVentas.sucursal();
            string tubo = "TT" + DatosVentas.unico(), cople = "TC" + DatosVentas.unico();
            DatosVentas.ejecutar("insert into producto (codigoInterno, descripcion, precioVenta, peso) values (@tubo, 'TUBO', 10, 2), (@cople, 'COPLE', 5, 1)",
                new { tubo, cople });
            UsuarioLoginCache.sucursalActual = new Sucursal { idSucursal = origen };
            // A single printer entry, keyed by "impresoraTraspaso" with one copy, is in place for
            // the print step.
            UsuarioLoginCache.impresoras = new List<ConfiguracionImpresoras>
            {
                new ConfiguracionImpresoras { elementoImpresion = "impresoraTraspaso", nombreImpresora = "PDF", numeroCopias = (NumeroCopias)1 }
            };
            // Every question (and any error message) is answered yes as soon as it shows.
            var respuesta = new Timer { Interval = 100 };
            // Setting DialogResult on a modal form ends its ShowDialog loop; ToList snapshots
            // OpenForms first, because closing forms changes that collection while it is walked.
            respuesta.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => f.DialogResult = DialogResult.Yes);
            respuesta.Start();
            try
            {
                // The initializer sets tipo before Show raises Load.
                using (var envio = new frmTraspaso { tipo = TipoTraspaso.TraspasoEnviado })
                {
                    envio.Show();
                    // Cople is scanned twice, so the saved lines are tubo with quantity 1 and
                    // cople with quantity 2, as the array check below expects.
                    foreach (string codigo in new[] { tubo, cople, cople })
                    {
                        campo<TextBox>(envio, "txtCodigo").Text = codigo;
                        invocar(envio, "txtCodigo_KeyDown", new KeyEventArgs(Keys.Enter));
                    }
                    // The long id is matched against the combo's value member.
                    campo<ComboBox>(envio, "cboSucursalDestino").SelectedValue = destino;
                    invocar(envio, "btnGuardar_Click", EventArgs.Empty);
                    Assert.False(campo<Button>(envio, "btnRecibir").Enabled);
                    // Printing happens after saving; the checks below expect numeroImpresion 1 and
                    // the flow status IMPRESO.
                    invocar(envio, "btnImprimir_Click", EventArgs.Empty);
                }
                // The scalar read expects exactly one traspaso for this origin–destination pair.
                long id = DatosVentas.escalar<long>("select idTraspaso from traspaso where idSucursalOrigen = @origen and idSucursalDestino = @destino", new { origen, destino });
                Assert.Equal(1, DatosVentas.escalar<int>("select numeroImpresion from traspaso where idTraspaso = @id", new { id }));
                // Ordering by idProductoTraspaso keeps insertion order, giving [1, 2] for tubo
                // then cople.
                Assert.Equal(new[] { 1.0, 2.0 }, DatosVentas.escalar<double[]>("select array_agg(cantidad order by idProductoTraspaso) from productoTraspaso where idTraspaso = @id",
                    new { id }));
                Assert.Equal((int)FlujoPedido.IMPRESO, DatosVentas.escalar<int>("select estatus from flujoRemision where tipoElemento = @tipo and idRemision = @id",
                    new { tipo = (int)TipoElemento.TRASPASO, id }));

                // Switching the cached branch to the destination makes the same traspaso open on
                // the receiving side.
                UsuarioLoginCache.sucursalActual = new Sucursal { idSucursal = destino };
                // The saved traspaso is opened by its consecutivo, passed as text, instead of by
                // setting tipo.
                using (var recepcion = new frmTraspaso { vieneDeReporte = true, tmpConsecutivoReporte = DatosVentas.escalar<int>("select consecutivo from traspaso where idTraspaso = @id", new { id }).ToString() })
                {
                    recepcion.Show();
                    // There are two rows, one per distinct product, even though three scans were
                    // made.
                    Assert.Equal(2, campo<DataGridView>(recepcion, "dgvProductos").Rows.Count);
                    invocar(recepcion, "btnRecibir_Click", EventArgs.Empty);
                    Assert.False(campo<Button>(recepcion, "btnRecibir").Enabled);
                }
                // One query checks both the delivery date on traspaso and the ENTREGADO status of
                // its flow row, joined by element type and id.
                Assert.True(DatosVentas.escalar<bool>(@"select t.fechaEntrega is not null and f.estatus = @entregado from traspaso t
                    join flujoRemision f on f.tipoElemento = @tipo and f.idRemision = t.idTraspaso where t.idTraspaso = @id",
                    new { id, tipo = (int)TipoElemento.TRASPASO, entregado = (int)FlujoPedido.ENTREGADO }));
            }
            finally
            {
                respuesta.Stop();
            }
        }

        [Fact]
        public void SeleccioneNoSeGuardaComoSucursalNiDelTraspasoNiDeLaConfiguracion()
        {
            long origen = DatosVentas.sucursal();
            string tubo = "TS" + DatosVentas.unico();
            DatosVentas.ejecutar("insert into producto (codigoInterno, descripcion, precioVenta, peso) values (@tubo, 'TUBO', 10, 2)", new { tubo });
            UsuarioLoginCache.sucursalActual = new Sucursal { idSucursal = origen };
            // Each screen's message is answered as soon as it shows.
            var respuesta = new Timer { Interval = 100 };
            // Here dialogs are answered OK rather than Yes.
            respuesta.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => f.DialogResult = DialogResult.OK);
            respuesta.Start();
            try
            {
                using (var envio = new frmTraspaso { tipo = TipoTraspaso.TraspasoEnviado })
                {
                    envio.Show();
                    campo<TextBox>(envio, "txtCodigo").Text = tubo;
                    invocar(envio, "txtCodigo_KeyDown", new KeyEventArgs(Keys.Enter));
                    // The literal is long because SelectedValue is boxed, and a boxed int -1 would
                    // not equal a boxed long -1.
                    Assert.Equal(-1L, campo<ComboBox>(envio, "cboSucursalDestino").SelectedValue);
                    invocar(envio, "btnGuardar_Click", EventArgs.Empty);
                }
                // A count of zero shows that saving with the placeholder still selected wrote no
                // traspaso for this origin.
                Assert.Equal(0L, DatosVentas.escalar<long>("select count(*) from traspaso where idSucursalOrigen = @origen", new { origen }));

                using (var configurar = new frmCambiarSucursal())
                {
                    configurar.Show();
                    // Index 0 is the first entry, the same placeholder the test name refers to.
                    campo<ComboBox>(configurar, "cboSucursal").SelectedIndex = 0;
                    invocar(configurar, "btnGuardar_Click", EventArgs.Empty);
                    // The form did not close with OK, so the placeholder choice was refused.
                    Assert.NotEqual(DialogResult.OK, configurar.DialogResult);
                }
                // The cached branch still holds the origin set at the start of the test.
                Assert.Equal(origen, UsuarioLoginCache.sucursalActual.idSucursal);
            }
            finally
            {
                respuesta.Stop();
            }
        }

        [Fact]
        public void RegresarFlujoLlevaElTraspasoBuscadoANoEntregadoAunqueElComboCambieDespues()
        {
            long origen = DatosVentas.sucursal();
            UsuarioLoginCache.sucursalActual = new Sucursal { idSucursal = origen };
            UsuarioLoginCache.permisos = new List<string> { "VEN_FLU_ENTREGADO" };
            // The traspaso is saved directly through the model with no products; the returned
            // object supplies the consecutivo searched for and the idTraspaso queried for.
            var traspaso = new Domain.Models.TraspasoModelo().guardar(new Traspaso
            {
                idSucursalOrigen = origen, idSucursalDestino = DatosVentas.sucursal(), productosTraspaso = new List<ProductoTraspaso>()
            });
            // Every question and message is answered as soon as it shows.
            var respuesta = new Timer { Interval = 100 };
            respuesta.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => f.DialogResult = DialogResult.Yes);
            respuesta.Start();
            try
            {
                using (var flujo = new frmRegresarFlujo())
                {
                    flujo.Show();
                    campo<ComboBox>(flujo, "cboElemento").SelectedItem = Elemento.Traspaso;
                    campo<TextBox>(flujo, "txtConsecutivoElemento").Text = traspaso.consecutivo.ToString();
                    invocar(flujo, "txtConsecutivoElemento_KeyDown", new KeyEventArgs(Keys.Enter));
                    // The first change goes to NoEntregado, and the label then starts with "No
                    // entregado - [".
                    campo<ComboBox>(flujo, "cboEstatus").SelectedItem = FlujoPedido.NoEntregado;
                    invocar(flujo, "btnProcesar_Click", EventArgs.Empty);
                    Assert.StartsWith("No entregado - [", campo<Label>(flujo, "lblCintaVacia").Text);

                    // Switching the combo after the search still changes the traspaso that was searched.
                    campo<ComboBox>(flujo, "cboElemento").SelectedItem = Elemento.Remision;
                    // The second change targets EnCarga while the combo reads Remision; the final
                    // check on the TRASPASO flow row shows that the searched element was changed.
                    campo<ComboBox>(flujo, "cboEstatus").SelectedItem = FlujoPedido.EnCarga;
                    invocar(flujo, "btnProcesar_Click", EventArgs.Empty);
                }
                Assert.Equal((int)FlujoPedido.EnCarga, DatosVentas.escalar<int>("select estatus from flujoRemision where tipoElemento = @tipo and idRemision = @id",
                    new { tipo = (int)TipoElemento.TRASPASO, id = traspaso.idTraspaso }));
                // Two audit rows are expected, one per processed change; the trailing % lets the
                // pattern match whatever text follows the consecutivo.
                Assert.Equal(2, DatosVentas.escalar<int>("select count(*) from auditoria where descripcion like @texto",
                    new { texto = $"Cambio de estatus Elemento:{Elemento.Traspaso}, Consecutivo:{traspaso.consecutivo} %" }));
            }
            finally
            {
                respuesta.Stop();
            }
        }
    }
}
