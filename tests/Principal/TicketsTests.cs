/*
 * Tests frmTickets on a ticket written straight into the database for branch 1. Typing the
 * ticket's number shows its line and total. The convert button opens each kind of sale or order
 * preloaded with the ticket's products. The conversion test signs in through frmPrincipal with
 * MenuPermisosTests' helpers, so the tickets tab is built as it is at run time, and the shared
 * dialog timer steers frmConvertir.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Common.Cache;
using Common.Entities;
using Common.ValueObjects;
using Domain.Models;
using Npgsql;
using Presentation.Formularios;
using Xunit;

namespace Tests.Principal
{
    public class TicketsTests
    {
        /// <summary>
        /// Reads a private control of the form by its field name.
        /// </summary>
        private static T control<T>(Form form, string nombre) =>
            (T)form.GetType().GetField(nombre, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        private static int ticket()
        {
            // Next's upper bound is exclusive, so the number has six digits, from 100000 to
            // 999998; it is both the ticket's consecutivo and part of the product code.
            int consecutivo = new Random().Next(100000, 999999);
            using (var conexion = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["conexion"].ConnectionString))
            using (var comando = new NpgsqlCommand(@"with t as (insert into ticket (consecutivo, identificador, idSucursal, monto, estatus)
                values (@consecutivo, @identificador, 1, 150, 0) returning idTicket),
                p as (insert into producto (codigoInterno, descripcion, peso) values ('TICKET' || @consecutivo, 'ANDAMIO', 12.5) returning idProducto)
                insert into productoTicket (idTicket, idProducto, codigoInterno, descripcion, cantidad, precio, total) select idTicket, idProducto, 'ANDAMIO', 'ANDAMIO', 3, 50, 150 from t, p", conexion))
            {
                conexion.Open();
                comando.Parameters.AddWithValue("consecutivo", consecutivo);
                // The identificador is today's date written yyMMdd and parsed as a number.
                comando.Parameters.AddWithValue("identificador", int.Parse(DateTime.Today.ToString("yyMMdd")));
                comando.ExecuteNonQuery();
            }
            return consecutivo;
        }

        [Fact]
        public void ElNumeroCapturadoMuestraElTicketDelDiaYSoloUnoSinPagarSeCobra()
        {
            // The ticket belongs to branch 1, so the session's branch is set to match.
            UsuarioLoginCache.sucursalActual = new Sucursal { idSucursal = 1 };
            int consecutivo = ticket();

            using (var tickets = new frmTickets())
            {
                // The consecutivo is what gets typed, as the ticket number would be.
                tickets.buscarProducto(consecutivo.ToString(), false);

                // The expected total is formatted with "N2" in the current culture.
                Assert.Equal(150.ToString("N2"), control<Label>(tickets, "lblTotal").Text);
                Assert.Equal(1, control<DataGridView>(tickets, "dgvProductos").Rows.Count);
                // The unpaid ticket can be charged, and clearing the screen for a sign-out turns
                // charging off again.
                Assert.True(control<Button>(tickets, "btnCobrar").Enabled);

                tickets.limpiarControlesCerrarSesion();
                Assert.False(control<Button>(tickets, "btnCobrar").Enabled);
            }
        }

        [Fact]
        public void CadaOpcionDeConvertirAbreConLosProductosDelTicketLoQueDiceSuEtiqueta()
        {
            int consecutivo = ticket();
            string username = MenuPermisosTests.usuarioVentas("T");
            // MNU_INVE_ORDENCOMPRA and MNU_INVE_ORDENTRASPA are added on top of the sales
            // permissions for the two order conversions.
            Catalogos.Datos.valor<int>("insert into permisousuario (username, permiso) values (@username, 'MNU_INVE_ORDENCOMPRA'), (@username, 'MNU_INVE_ORDENTRASPA')",
                new { username });
            // convertir sets this before each conversion, and the dialog timer clicks the
            // frmConvertir button with this name.
            string boton = null;
            // The user signs in and, in frmConvertir, picks the button named in boton; any other dialog is closed.
            Timer respuesta = MenuPermisosTests.responderInicio(username, f =>
            {
                if (f is frmConvertir)
                    control<Button>(f, boton).PerformClick();
                else
                    f.Close();
            });
            UsuarioLoginCache.logged = false;
            using (var principal = new frmPrincipal())
            {
                try
                {
                    respuesta.Start();
                    principal.Show();
                    DateTime limite = DateTime.Now.AddSeconds(30);
                    while (!UsuarioLoginCache.logged && DateTime.Now < limite)
                        Application.DoEvents();
                    TabControl pestanias = control<TabControl>(principal, "tabPrincipal");
                    // The tickets screen is the one frmPrincipal placed in its tickets tab after
                    // the sign-in.
                    var tickets = (frmTickets)pestanias.TabPages["tabPageTickets"].Controls[0];
                    Action<string> convertir = opcion =>
                    {
                        boton = opcion;
                        // The ticket is looked up again before each conversion, so every option
                        // starts from the same loaded ticket.
                        tickets.buscarProducto(consecutivo.ToString(), false);
                        tickets.GetType().GetMethod("btnConvertir_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tickets, new object[] { null, EventArgs.Empty });
                    };

                    convertir("btnPedidos");
                    // Each conversion to a remisión opens its own numbered tab: the first lands in
                    // tabPagePedidos_1, the next in tabPagePedidos_2.
                    frmRemision remision = Assert.IsType<frmRemision>(pestanias.TabPages["tabPagePedidos_1"].Controls[0]);
                    DataGridViewRow producto = Assert.Single(control<DataGridView>(remision, "dgvProductos").Rows.Cast<DataGridViewRow>());
                    Assert.Equal("ANDAMIO", producto.Cells[1].Value);
                    Assert.Equal(3.0, producto.Cells[2].Value);
                    // Each line carries its product's weight, so the remisión weighs what it carries.
                    Assert.Equal(12.5.ToString("N"), producto.Cells["colPeso"].Value);
                    // Total weight is quantity times unit weight: 3 × 12.5 = 37.5, compared as "N"
                    // text.
                    Assert.Equal(37.5.ToString("N"), producto.Cells["colPesoTotal"].Value);

                    convertir("btnClienteSeLoLleva");
                    remision = Assert.IsType<frmRemision>(pestanias.TabPages["tabPagePedidos_2"].Controls[0]);
                    Assert.Equal(TipoRemision.CLIENTE_SE_LO_LLEVA, control<ComboBox>(remision, "cboTipoRemision").SelectedValue);

                    foreach (var (opcion, tipoOrden) in new[] { ("btnOrdenCompra", TipoOrden.Compra), ("btnOrdenTraspaso", TipoOrden.Traspaso) })
                    {
                        convertir(opcion);
                        // Single needs the order window of the previous pass to have been closed
                        // at the end of the loop.
                        frmOrden orden = Application.OpenForms.OfType<frmOrden>().Single();
                        Assert.Equal(tipoOrden, orden.tipoOrden);
                        Assert.Equal("ANDAMIO", Assert.Single(control<DataGridView>(orden, "dgvProductos").Rows.Cast<DataGridViewRow>()).Cells[1].Value);
                        orden.Close();
                    }
                }
                finally
                {
                    // Stopped even when an assertion fails, so the timer doesn't go on answering
                    // dialogs after the test.
                    respuesta.Stop();
                }
            }
        }
    }
}
