/*
 * Calls the model methods behind the sales dialogs directly against the database, and drives two
 * dialogs, frmProductosEnvio and frmConfirmarAccion, through a timer that acts on each one once it
 * shows modally. Rows are written with Dapper through valor and keyed by large random ids from
 * unico, so each test's filters find only its own rows. The constructor starts every test with
 * branch 1 and user PRUEBA in the session.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Common.Cache;
using Common.Catalogs;
using Common.Entities;
using Common.Utils;
using Common.ValueObjects;
using Common.Views;
using Dapper;
using Domain.Models;
using Npgsql;
using Presentation.Formularios;
using Xunit;

namespace Tests.Remisiones
{
    /// <summary>
    /// The rules that the sales dialogs and the model methods written for them add.
    /// </summary>
    public class ReglasRemisionTests
    {
        /// <summary>
        /// Shared by all tests; Random is not thread-safe, so unico locks it.
        /// </summary>
        private static readonly Random azar = new Random();

        /// <summary>
        /// xUnit builds a new instance for every test, so this runs before each one.
        /// </summary>
        public ReglasRemisionTests()
        {
            UsuarioLoginCache.sucursalActual = new Sucursal { idSucursal = 1, abreviatura = "MAT" };
            UsuarioLoginCache.username = "PRUEBA";
        }

        /// <summary>
        /// Returns 5,000,000 plus a value from 1 to int.MaxValue / 2 - 1, used for customers,
        /// branches and codes that no other row should share.
        /// </summary>
        private static long unico() { lock (azar) return 5_000_000 + azar.Next(1, int.MaxValue / 2); }

        /// <summary>
        /// Dapper opens the connection for the call and returns the first column of the first row;
        /// inserts call it only to run the statement.
        /// </summary>
        private static T valor<T>(string sql, object parametros = null)
        {
            using (var conexion = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["conexion"].ConnectionString))
                return conexion.ExecuteScalar<T>(sql, parametros);
        }

        /// <summary>Runs the action on the dialog of type T once it shows modally; disposing the timer stops the wait.</summary>
        private static Timer responder<T>(Action<T> accion) where T : Form
        {
            var reloj = new Timer { Interval = 100 };
            reloj.Tick += (s, e) =>
            {
                // Only a modal instance counts, so a T form that is open but not shown modally is
                // ignored.
                T dialogo = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Modal);
                if (dialogo == null) return;
                // Stopped before acting, so a nested message loop inside the action can't run it a
                // second time.
                reloj.Stop();
                accion(dialogo);
            };
            reloj.Start();
            return reloj;
        }

        [Fact]
        public void CambiarDatosPasaElFleteALaColumnaDelDomingoYDeRegreso()
        {
            // A pending remisión with freight 50 and no products, for customer and branch ids
            // nothing else uses.
            var remision = new Remision
            {
                accion = AccionesRemision.Guardar, estatus = EstatusVentas.Pendiente, usuarioCreacion = "PRUEBA", cliente = new Cliente { idCliente = unico() },
                domicilio = new Domicilio(), sucursal = new Sucursal { idSucursal = unico() }, tipo = new CatalogoTipoRemision { idTipo = 1 }, envio = 50,
                productosRemision = new List<ProductoRemision>()
            };
            long idRemision = new RemisionModelo().guardar(remision).idRemision;
            // Three days ahead at 10:00.
            DateTime entrega = DateTime.Today.AddDays(3).AddHours(10);

            // With true, the 50 moves from envio to enviodomingo and the delivery is stored; the
            // call returns 1.
            Assert.Equal(1, new RemisionModelo().cambiarDatos(idRemision, true, entrega));
            Assert.Equal(0.0, valor<double>("select envio from remision where idremision = @idRemision", new { idRemision }));
            Assert.Equal(50.0, valor<double>("select enviodomingo from remision where idremision = @idRemision", new { idRemision }));
            Assert.Equal(entrega, valor<DateTime>("select entrega from remision where idremision = @idRemision", new { idRemision }));

            // With false, the 50 goes back to envio and enviodomingo drops to 0.
            new RemisionModelo().cambiarDatos(idRemision, false, entrega);
            Assert.Equal(50.0, valor<double>("select envio from remision where idremision = @idRemision", new { idRemision }));
            Assert.Equal(0.0, valor<double>("select enviodomingo from remision where idremision = @idRemision", new { idRemision }));
        }

        [Fact]
        public void LosTiposDeRemisionSeNombranComoLosUsaLaPantallaTrasSuSeleccione()
        {
            // frmRemision selects -1 on a new remisión, lists only credit customers for type 2 and charges no freight for type 3.
            Assert.Equal(new[] { "-1 SELECCIONE", "1 NORMAL", "2 CRÉDITO", "3 NOTA SIN ENVÍO", "4 CLIENTE SE LO LLEVA" },
                Listas.catalogoTipoRemision().Select(t => t.idTipo + " " + t.descripcion));
        }

        [Fact]
        public void LasRemisionesDeOtrasSucursalesDelClienteSeCuentanSinLasPropias()
        {
            long idCliente = unico(), propia = unico(), otra = unico();
            // One remisión from the own branch and two from the other, each with a
            // remisionsucursal row naming its origin.
            foreach (long sucursal in new[] { propia, otra, otra })
            {
                long idRemision = valor<long>("insert into remision (consecutivo, idsucursal, idcliente) values (1, @sucursal, @idCliente) returning idremision", new { sucursal, idCliente });
                valor<int>("insert into remisionsucursal (idremision, idsucursalorigen) values (@idRemision, @sucursal)", new { idRemision, sucursal });
            }

            // The count leaves out the branch passed: excluding propia leaves the two from otra,
            // and excluding otra leaves the one from propia.
            Assert.Equal(2, new MovimientoSucursalModelo().remisionesSucursalPorCliente(idCliente, propia));
            Assert.Equal(1, new MovimientoSucursalModelo().remisionesSucursalPorCliente(idCliente, otra));
        }

        [Fact]
        public void LasEntregasDelChoferSonLasDeSuDiaEnLaSucursal()
        {
            long idChofer = unico(), idSucursal = unico();
            DateTime hoy = DateTime.Today.AddHours(11);
            // Only the first row matches driver, branch and day. The others differ by day, driver
            // or branch, and each carries a total of 1 that would show up if the filter let it
            // through.
            var filas = new[] { (idChofer, idSucursal, hoy, 120.0), (idChofer, idSucursal, hoy.AddDays(-1), 1.0), (idChofer + 1, idSucursal, hoy, 1.0), (idChofer, idSucursal + 1, hoy, 1.0) };
            foreach (var (chofer, sucursal, fecha, total) in filas)
            {
                valor<int>("insert into envio (idchofer, idsucursalorigen, fechaentregado, total, estatus) values (@chofer, @sucursal, @fecha, @total, @estatus)",
                    new { chofer, sucursal, fecha, total, estatus = (int)FlujoPedido.ENTREGADO });
            }

            DataTable entregas = new EnvioModelo().entregasChofer(idChofer, hoy, idSucursal);

            Assert.Equal(120.0, Convert.ToDouble(entregas.Rows.Cast<DataRow>().Single()["total"]));
        }

        [Fact]
        public void ElUsoInternoSeNumeraPorSucursalYTipoYSeLeeConSusProductos()
        {
            var modelo = new UsoInternoModelo();
            long idSucursal = unico();
            Func<TipoUsoInterno, UsoInterno> uso = tipo => new UsoInterno
            {
                tipo = tipo, area = new Area { idArea = 2 }, solicita = "ANA",
                productosUsoInterno = new List<ProductoUsoInterno> { new ProductoUsoInterno { codigoInterno = "X1", descripcion = "CLAVO", cantidad = 3, precio = 2, importe = 6 } }
            };

            // Numbering runs per branch and type: two Produccion notes get 1 and 2, and the first
            // USO_INTERNO note gets 1 again.
            Assert.Equal(1, modelo.guardar(uso(TipoUsoInterno.Produccion), idSucursal, "PRUEBA"));
            Assert.Equal(2, modelo.guardar(uso(TipoUsoInterno.Produccion), idSucursal, "PRUEBA"));
            Assert.Equal(1, modelo.guardar(uso(TipoUsoInterno.USO_INTERNO), idSucursal, "PRUEBA"));

            UsoInterno leido = modelo.buscar(2, TipoUsoInterno.Produccion, idSucursal);
            // The total comes from the line, 3 × 2 = 6, and area 2 reads back as "VENTAS".
            Assert.Equal(6.0, leido.total);
            Assert.Equal("VENTAS", leido.area.descripcion);
            Assert.Equal(3.0, leido.productosUsoInterno.Single().cantidad);
            // Number 3 was never saved for this type and branch, so buscar returns null.
            Assert.Null(modelo.buscar(3, TipoUsoInterno.Produccion, idSucursal));
            // Today's Produccion list holds the two notes saved above.
            Assert.Equal(2, modelo.lista(TipoUsoInterno.Produccion, idSucursal, DateTime.Today).Rows.Count);
        }

        [Fact]
        public void LaOrdenQuedaPendienteConSuConsecutivoYSusProductos()
        {
            var modelo = new OrdenModelo();
            long idProducto = valor<long>("insert into producto (codigointerno, descripcion, preciocompra) values (@codigo, 'TABLA', 40) returning idproducto",
                new { codigo = "ORD" + unico() });
            var sucursal = new Sucursal { idSucursal = unico() };
            var productos = new List<ProductoVenta> { new ProductoVenta { idProducto = idProducto, cantidad = 5, precioCompra = 40 } };

            // Both are purchase orders of the same fresh branch, so their numbers must follow one
            // another.
            int primera = modelo.guardar(new Orden { tipoOrden = TipoOrden.Compra, sucursal = sucursal }, productos, "PRUEBA");
            int segunda = modelo.guardar(new Orden { tipoOrden = TipoOrden.Compra, sucursal = sucursal }, productos, "PRUEBA");

            Assert.Equal(primera + 1, segunda);
            Assert.Equal(EstatusOrden.Pendiente, modelo.buscar(segunda, TipoOrden.Compra).estatus);
            // The line's import is quantity by purchase price: 5 × 40 = 200.
            Assert.Equal(200.0, modelo.productosOrden(segunda, TipoOrden.Compra).Single().importe);
        }

        [Fact]
        public void ElPaqueteGuardadoSeEncuentraPorSuCodigoConSusProductosNuevos()
        {
            var modelo = new PaqueteModelo();
            string codigo = "P" + unico();
            long idPaquete = modelo.guardar(0, codigo, "ANDAMIO COMPLETO", new List<ProductoPaquete> { new ProductoPaquete { codigo = "A1", cantidad = 2 } });
            // Saving again with the id replaces the package's lines: A1 goes and only B2 remains.
            modelo.guardar(idPaquete, codigo, "ANDAMIO COMPLETO", new List<ProductoPaquete> { new ProductoPaquete { codigo = "B2", cantidad = 4 } });

            // With id 0 the package is found by its code.
            ProductoPaquete producto = modelo.buscarPaquetePorIdCodigo(0, codigo).productosPaquete.Single();
            Assert.Equal("B2", producto.codigo);
            Assert.Equal(4.0, producto.cantidad);
        }

        [Fact]
        public void LosProductosDelEnvioLlevanLaCantidadEnviadaYSusMontosEnProporcion()
        {
            var envio = new Envio
            {
                remision = new Remision
                {
                    consecutivo = 7,
                    productosRemision = new List<ProductoRemision>
                    {
                        new ProductoRemision { codigoInterno = "A1", cantidad = 4, importe = 400, iva = 64, subtotal = 336, total = 400 },
                        new ProductoRemision { codigoInterno = "B2", cantidad = 2, importe = 100, iva = 16, subtotal = 84, total = 100 }
                    }
                }
            };
            string mensaje = null;
            using (responder<frmProductosEnvio>(dialogo =>
            {
                var grid = (DataGridView)dialogo.Controls["dgvProductos"];
                // 5 is more than the 4 units of A1, so accepting is refused and the message gives
                // the range 0 to 4.
                grid.Rows[0].Cells["colEnviar"].Value = "5";
                ((Button)dialogo.Controls["btnAceptar"]).PerformClick();
                mensaje = dialogo.Controls["lblMensaje"].Text;
                // Then 1 of A1 and none of B2 are accepted.
                grid.Rows[0].Cells["colEnviar"].Value = "1";
                grid.Rows[1].Cells["colEnviar"].Value = "0";
                ((Button)dialogo.Controls["btnAceptar"]).PerformClick();
            }))
            {
                // inicializar shows the dialog modally; the timer fills it in, and true reports
                // that it was accepted.
                Assert.True(new frmProductosEnvio().inicializar(envio, null, 1));
            }

            Assert.Contains("entre 0 y 4", mensaje);
            // The line sent as 0 is left out, and A1's amounts scale by 1 of 4: the 400 becomes
            // 100 and the 64 of tax becomes 16.
            ProductoRemision enviado = envio.productosEnvio.Single();
            Assert.Equal(1.0, enviado.cantidad);
            Assert.Equal(16.0, enviado.iva);
            Assert.Equal(100.0, envio.total);
        }

        [Fact]
        public void SoloAutorizaQuienTienePermisoConSuContrasenaYElMotivo()
        {
            Func<string, string, string, (bool, string)> autorizar = (permiso, password, motivo) =>
            {
                using (responder<frmConfirmarAccion>(dialogo =>
                {
                    dialogo.Controls["txtUsuario"].Text = "ADMIN";
                    dialogo.Controls["txtPassword"].Text = password;
                    dialogo.Controls["txtMotivo"].Text = motivo;
                    ((Button)dialogo.Controls["btnAutorizar"]).PerformClick();
                    // A refused attempt leaves the dialog open; closing it ends ShowDialog, so
                    // confirmarAccion returns.
                    if (dialogo.Visible) dialogo.Close();
                }))
                {
                    var resultado = new frmConfirmarAccion().confirmarAccion(permiso, true, null);
                    return (resultado.autorizado, resultado.usuario);
                }
            };

            // ADMIN with password "admin" and a reason is authorized and named. A wrong password,
            // an empty reason or a permission nobody holds is each refused.
            Assert.Equal((true, "ADMIN"), autorizar("VEN_REM_CANCELAR", "admin", "CLIENTE"));
            Assert.False(autorizar("VEN_REM_CANCELAR", "mala", "CLIENTE").Item1);
            Assert.False(autorizar("VEN_REM_CANCELAR", "admin", "").Item1);
            Assert.False(autorizar("PERMISO_QUE_NADIE_TIENE", "admin", "CLIENTE").Item1);
        }
    }
}
