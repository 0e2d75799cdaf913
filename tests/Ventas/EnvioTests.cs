/*
 * Tests EnvioModelo on the local connection through a shipment's life. Covered steps are saving
 * and reading, lookups by consecutive, printing, delivery, charging shipments, trip replication,
 * cancellation and payment. envio saves a new remision for a test customer in the origin branch
 * before building each shipment, and fresh branches from DatosVentas keep every query to the
 * test's own rows. One test goes through frmRemisionesSucursal, where a Timer notes the next step
 * offered by the frmEnvios window that opens and then closes it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Common.Cache;
using Common.Catalogs;
using Common.Entities;
using Common.Objetos;
using Common.ValueObjects;
using Domain.Models;
using Presentation.Formularios;
using Xunit;

namespace Tests.Ventas
{
    public class EnvioTests
    {
        /// <summary>
        /// xUnit creates a new instance per test, so every test gets its own model.
        /// </summary>
        private readonly EnvioModelo modelo = new EnvioModelo(TipoConexion.LOCAL);

        /// <summary>
        /// The remision is saved first, so the shipment refers to a stored remision with its id and
        /// consecutive. Total and restante are 116, for one trip.
        /// </summary>
        private static Envio envio(long idOrigen, long idDestino, TipoEnvio tipo, FlujoPedido estatus, string cliente = "KARLA")
        {
            Remision remision = RemisionTests.nueva(idOrigen, DatosVentas.cliente(cliente), AccionesRemision.Guardar);
            new RemisionModelo().guardar(remision);
            return new Envio
            {
                remision = remision, sucursalOrigen = new Sucursal { idSucursal = idOrigen }, sucursalDestino = new Sucursal { idSucursal = idDestino },
                tipo = tipo, estatus = estatus, modoEnvio = new CatalogoModoEnvio { idModoEnvio = 1 }, total = 116, restante = 116, numeroViaje = 1,
                usuarioCreacion = "prueba", fechaCreacion = DateTime.Now, usuarioModificacion = "prueba", fechaModificacion = DateTime.Now
            };
        }

        [Fact]
        public void GuardarDejaElEnvioConSuRemisionYLoListaEntreLosDeLaRemision()
        {
            long idOrigen = DatosVentas.sucursal(), idDestino = DatosVentas.sucursal();
            Envio nuevo = envio(idOrigen, idDestino, TipoEnvio.Normal, FlujoPedido.NoAsignado, "LUIS");
            // A single product line is added, and the read-back must return exactly this line.
            nuevo.productosEnvio = new List<ProductoRemision> { new ProductoRemision { idProducto = 7, codigoInterno = "A7", cantidad = 1, precio = 58, total = 58 } };
            // guardar returns the new id, which is stored for the later lookups.
            nuevo.idEnvio = modelo.guardar(nuevo);

            Envio leido = modelo.obtenerInformacionEnvio(nuevo.idEnvio, false);
            // The read follows the remision to its customer's persona.
            Assert.Equal("LUIS", leido.remision.cliente.persona.nombre);
            Assert.Equal(idDestino, leido.sucursalDestino.idSucursal);
            Assert.Equal(1, Assert.Single(leido.productosEnvio).cantidad);

            // Search by remision consecutive and origin returns this shipment flagged existe.
            var existentes = modelo.buscarEnvioExistente(new EnvioDTO { consecutivo = nuevo.remision.consecutivo, idSucursalOrigen = idOrigen });
            Assert.Equal(nuevo.idEnvio, existentes.Single().idEnvio);
            Assert.True(existentes.Single().existe);
            Assert.Equal(nuevo.idEnvio, modelo.obtenerEnvioPorConsecutivo(new EnvioDTO { consecutivo = nuevo.remision.consecutivo, idSucursalDestino = idDestino, idSucursalOrigen = idOrigen }).idEnvio);
            // With the origin passed as destination and no origin given, nothing matches, so the
            // result is null.
            Assert.Null(modelo.obtenerEnvioPorConsecutivo(new EnvioDTO { consecutivo = nuevo.remision.consecutivo, idSucursalDestino = idOrigen }));
        }

        [Fact]
        public void ElDestinoAbreDesdeRemisionesSucursalElEnvioQueGuardoElOrigenYPuedeAvanzarlo()
        {
            long idOrigen = DatosVentas.sucursal(), idDestino = DatosVentas.sucursal();
            Envio nuevo = envio(idOrigen, idDestino, TipoEnvio.Normal, FlujoPedido.NoAsignado);
            modelo.guardar(nuevo);
            // Registers the origin's remisions of today for branch movements, which the
            // destination's screen lists.
            new MovimientoSucursalModelo().registrarRemisionSucursal(DateTime.Today, idOrigen);
            // The destination becomes the current branch, loaded from the database.
            UsuarioLoginCache.sucursalActual = new SucursalModelo().sucursalPorId(idDestino);
            // The shipment window opens as a dialog: its next step is noted and it is closed.
            string siguiente = null;
            // Every 100 ms the tick records btnGuardar's text if the button is enabled, or an
            // empty string if not, and closes each open frmEnvios so the blocking call returns.
            var respuesta = new Timer { Interval = 100 };
            respuesta.Tick += (s, e) =>
            {
                foreach (frmEnvios abierta in Application.OpenForms.OfType<frmEnvios>().ToList())
                {
                    var guardar = (Button)abierta.Controls.Find("btnGuardar", true)[0];
                    siguiente = guardar.Enabled ? guardar.Text : "";
                    abierta.Close();
                }
            };
            using (var forma = new frmRemisionesSucursal())
            {
                forma.Show();
                var grid = (DataGridView)forma.Controls.Find("dgvPedidos", true)[0];
                DataGridViewRow fila = null;
                // Pumps messages with DoEvents for up to 30 seconds until the new remision's row
                // appears, because the grid can fill after Show returns.
                for (DateTime limite = DateTime.Now.AddSeconds(30); fila == null && DateTime.Now < limite; Application.DoEvents())
                    fila = grid.Rows.Cast<DataGridViewRow>().FirstOrDefault(f => Convert.ToInt64(f.Cells["colIdRemision"].Value) == nuevo.remision.idRemision);
                // cargarInformacionRemision works on the row of the current cell.
                grid.CurrentCell = fila.Cells["colConsecutivo"];
                respuesta.Start();
                forma.GetType().GetMethod("cargarInformacionRemision", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(forma, null);
                respuesta.Stop();
            }
            // From NoAsignado the offered step is Impreso, and & marks the button's access key.
            Assert.Equal("&Impreso", siguiente);
        }

        [Fact]
        public void SoloUnEnvioImpresoPasaAImpresoYLosEstatusGuardanSusDatos()
        {
            Envio nuevo = envio(DatosVentas.sucursal(), DatosVentas.sucursal(), TipoEnvio.Normal, FlujoPedido.NoAsignado);
            nuevo.idEnvio = modelo.guardar(nuevo);

            // Before the print count is updated, the status change touches 0 rows.
            Assert.Equal(0, modelo.cambiarEstatusImpreso(nuevo));
            Assert.Equal(1, modelo.actualizarNumeroImpresionEnvioRemision(nuevo.idEnvio, nuevo.remision.idRemision));
            // The destination's user marks it printed, not the sender that the shipment carries.
            UsuarioLoginCache.username = "DESTINO";
            // After the count is updated, one row moves to Impreso.
            Assert.Equal(1, modelo.cambiarEstatusImpreso(nuevo));
            Assert.Equal(FlujoPedido.Impreso, modelo.obtenerInformacionEnvio(nuevo.idEnvio, false).estatus);
            // The printing user is taken from the login cache.
            Assert.Equal("DESTINO", modelo.obtenerInformacionEnvio(nuevo.idEnvio, false).usuarioImpreso);

            nuevo.estatus = FlujoPedido.Entregado;
            nuevo.kmFinal = 42;
            nuevo.llegadaCliente = new TimeSpan(10, 30, 0);
            // Delivery stores the new status along with kmFinal and llegadaCliente.
            modelo.cambiarEstatusEntregado(nuevo);
            Envio leido = modelo.obtenerInformacionEnvio(nuevo.idEnvio, false);
            Assert.Equal(FlujoPedido.Entregado, leido.estatus);
            Assert.Equal(42, leido.kmFinal);
            Assert.Equal(new TimeSpan(10, 30, 0), leido.llegadaCliente);
        }

        [Fact]
        public void ElEnvioParaCobroLoMarcaElDestinoYLoCancelaElOrigen()
        {
            long idOrigen = DatosVentas.sucursal(), idDestino = DatosVentas.sucursal();
            Envio cobro = envio(idOrigen, idDestino, TipoEnvio.CobroIndividual, FlujoPedido.EnviadaParaCobroInicial);
            cobro.idEnvio = modelo.enviarParaCobro(cobro);
            // In the destination's list for today, the shipment shows as Enviado.
            DataTable enviados = modelo.buscarEnviosCobro(idDestino, DateTime.Today, DateTime.Today);
            Assert.Equal("Enviado", enviados.Rows[0]["estatus"]);

            cobro.estatus = FlujoPedido.PorEliminar;
            // The destination's request leaves the shipment in the origin's list as Por Eliminar.
            Assert.True(modelo.cambiarEstatusPorEliminarEnvioCobro(cobro, idDestino, 0));
            Assert.Equal("Por Eliminar", modelo.buscarEnviosCobro(idOrigen, DateTime.Today, DateTime.Today).Rows[0]["estatus"]);

            // The origin's own call removes the shipment from its list.
            Assert.True(modelo.cambiarEstatusPorEliminarEnvioCobro(cobro, idOrigen, 0));
            Assert.Equal(0, modelo.buscarEnviosCobro(idOrigen, DateTime.Today, DateTime.Today).Rows.Count);
        }

        [Fact]
        public void ReplicarUnEnvioAgregaLosViajesQueFaltanYCancelarLosDescuenta()
        {
            Envio nuevo = envio(DatosVentas.sucursal(), DatosVentas.sucursal(), TipoEnvio.Normal, FlujoPedido.NoAsignado);
            nuevo.idEnvio = modelo.guardar(nuevo);

            // Asking for 3 trips when 1 exists adds 2 copies and returns them.
            Assert.Equal(2, modelo.replicarEnvioViaje(nuevo.idEnvio, nuevo.remision.idRemision, 3, false).Count);
            Assert.Equal(3, modelo.numeroViajesActual(nuevo.remision.idRemision));
            // Asking again for the same 3 trips gives null, since none are missing.
            Assert.Null(modelo.replicarEnvioViaje(nuevo.idEnvio, nuevo.remision.idRemision, 3, false));

            nuevo.estatus = FlujoPedido.Cancelado;
            // Cancelling one shipment changes 1 row, and the trip count drops from 3 to 2.
            Assert.Equal(1, modelo.cancelarEnvio(nuevo));
            Assert.Equal(2, modelo.numeroViajesActual(nuevo.remision.idRemision));
        }

        [Fact]
        public void PagarUnEnvioGuardaQuienYDondeSePago()
        {
            long idOrigen = DatosVentas.sucursal();
            Envio nuevo = envio(idOrigen, DatosVentas.sucursal(), TipoEnvio.Normal, FlujoPedido.Entregado);
            nuevo.idEnvio = modelo.guardar(nuevo);

            // Only the id, payer, payment date, PAGADO status, type VIAJE, an empty remision and
            // the origin branch are passed.
            Assert.True(modelo.cambiarEstatusPago(new Envio { idEnvio = nuevo.idEnvio, usuarioPago = "cajero", fechaPago = DateTime.Now, estatus = FlujoPedido.PAGADO,
                tipo = TipoEnvio.VIAJE, remision = new Remision(), sucursalOrigen = new Sucursal { idSucursal = idOrigen } }));

            // Lookup by the remision id returns the paid shipment.
            InformacionEnvioDTO pagado = modelo.buscarEnvioExistente(new EnvioDTO { idRemision = nuevo.remision.idRemision }).Single();
            Assert.True(pagado.pagado);
            Assert.Equal(FlujoPedido.PAGADO, pagado.estatus);

            // Any other shipment, paid at the destination on its way (frmPagar marks it PAGADO), keeps its step to be delivered.
            Envio enCamino = envio(idOrigen, DatosVentas.sucursal(), TipoEnvio.Pedido, FlujoPedido.EnCamino);
            enCamino.idEnvio = modelo.guardar(enCamino);
            enCamino.estatus = FlujoPedido.PAGADO;
            Assert.True(modelo.cambiarEstatusPago(enCamino));
            // PAGADO was passed, yet the shipment keeps EnCamino.
            Assert.Equal(FlujoPedido.EnCamino, modelo.obtenerInformacionEnvio(enCamino.idEnvio, false).estatus);
        }
    }
}
