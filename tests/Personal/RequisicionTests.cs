/*
 * Covers RequisicionModelo and the frmRequisicion screen. The nueva helper saves a GENERADA
 * requisition with one product line, and the tests check per-branch numbering and lookup by folio,
 * origin and remision. They also check cancelling and reverting status. The screen test answers
 * every modal dialog with a timer, records its text, and drives private KeyDown handlers by
 * reflection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Common.Cache;
using Common.Entities;
using Common.ValueObjects;
using Domain.Models;
using Presentation.Formularios;
using Xunit;

namespace Tests.Personal
{
    public class RequisicionTests
    {
        private readonly RequisicionModelo modelo = new RequisicionModelo();

        /// <summary>
        /// The same branch is used as both owner and origin, with area 7 and one product P1 on row
        /// 1. guardar fills idRequisicion and consecutivo on the object.
        /// </summary>
        private Requisicion nueva(long idSucursal, long idOrigen)
        {
            var requisicion = new Requisicion
            {
                sucursal = new Sucursal { idSucursal = idSucursal }, sucursalOrigen = new Sucursal { idSucursal = idSucursal }, idOrigen = idOrigen, areaDestino = new Area { idArea = 7 },
                origen = OrigenRequisicion.ALMACEN, estatus = EstatusRequisicion.GENERADA, fechaCreacion = DateTime.Now,
                productosRequisicion = new List<ProductoRequisicion> { new ProductoRequisicion { idProducto = 1, codigoInterno = "P1", cantidadRequisicion = 2, renglon = 1 } }
            };
            modelo.guardar(requisicion);
            return requisicion;
        }

        [Fact]
        public void CadaSucursalNumeraSusRequisicionesYSeBuscanPorFolio()
        {
            long idSucursal = DatosPersonal.unico();

            // A fresh branch starts its folios at 1 and the next one gets 2, so numbering is
            // counted per branch.
            Assert.Equal(1, nueva(idSucursal, DatosPersonal.unico()).consecutivo);
            var segunda = nueva(idSucursal, DatosPersonal.unico());

            Assert.Equal(2, segunda.consecutivo);
            // The folio and the branch identify the requisition, and the lookup loads its product
            // lines, origin branch and destination area.
            var encontrada = modelo.buscarRequisicion(new Requisicion { consecutivo = 2, sucursal = new Sucursal { idSucursal = idSucursal } });
            Assert.Equal(segunda.idRequisicion, encontrada.idRequisicion);
            Assert.Equal("P1", encontrada.productosRequisicion.Single().codigoInterno);
            Assert.Equal(idSucursal, encontrada.sucursalOrigen.idSucursal);
            Assert.Equal(7, encontrada.areaDestino.idArea);
        }

        [Fact]
        public void PorOrigenSeEncuentraLaVigenteYUnaCanceladaSoloSiNoHayOtra()
        {
            long idSucursal = DatosPersonal.unico();
            long idOrigen = DatosPersonal.unico();
            var primera = nueva(idSucursal, idOrigen);
            primera.comentariosEstatus = "CANCELADA";
            // Cancelling reports one changed row; while no other requisition has this origin, the
            // cancelled one is still found.
            Assert.Equal(1, modelo.cancelarRequisicion(primera));
            Assert.Equal(EstatusRequisicion.CANCELADA, modelo.buscarPorIdOrigen(idOrigen).estatus);

            var segunda = nueva(idSucursal, idOrigen);
            nueva(idSucursal, DatosPersonal.unico());

            // Once a new requisition with the same origin exists, it is returned instead of the
            // cancelled one; the requisition with another origin has no effect.
            Assert.Equal(segunda.idRequisicion, modelo.buscarPorIdOrigen(idOrigen).idRequisicion);
            Assert.Null(modelo.buscarPorIdOrigen(DatosPersonal.unico()));
        }

        [Fact]
        public void SoloUnaRequisicionSurtidaRegresaAGenerada()
        {
            var requisicion = nueva(DatosPersonal.unico(), DatosPersonal.unico());

            // A GENERADA requisition is not reverted, so 0 is returned; once it is SURTIDA, the
            // revert returns 1 and sets it back to GENERADA.
            Assert.Equal(0, modelo.regresarEstatus(requisicion));
            requisicion.estatus = EstatusRequisicion.SURTIDA;
            modelo.guardar(requisicion);
            Assert.Equal(1, modelo.regresarEstatus(requisicion));
            Assert.Equal(EstatusRequisicion.GENERADA, modelo.buscarPorIdOrigen(requisicion.idOrigen).estatus);
        }

        [Fact]
        public void ElOrigenEsLaRemisionDeLaSucursalConSusProductos()
        {
            long idSucursal = DatosPersonal.unico();
            // Keeps the last six digits so the folio fits the int consecutivo.
            int folio = (int)(DatosPersonal.unico() % 1000000);
            long idRemision = DatosPersonal.escalar<long>("insert into remision (consecutivo, idSucursal) values (@folio, @idSucursal) returning idRemision", new { folio, idSucursal });
            // Two lines are inserted in this order: product 5 with quantity 3 and product 6 with
            // quantity 1.
            DatosPersonal.ejecutar("insert into productoRemision (idRemision, idProducto, codigoInterno, cantidad, precio) values (@idRemision, 5, 'A', 3, 10), (@idRemision, 6, 'B', 1, 20)", new { idRemision });

            // The remision is found by its folio within the origin branch, and its lines become
            // cantidadOrigen values numbered 1 and 2 in load order.
            var origen = modelo.buscarOrigen(new Requisicion { consecutivoOrigen = folio, sucursalOrigen = new Sucursal { idSucursal = idSucursal } });

            Assert.Equal(idRemision, origen.idOrigen);
            Assert.Equal(new[] { 3.0, 1.0 }, origen.productosRequisicion.Select(x => x.cantidadOrigen));
            Assert.Equal(new[] { 1, 2 }, origen.productosRequisicion.Select(x => x.renglon));
            // The same folio in another branch finds nothing.
            Assert.Null(modelo.buscarOrigen(new Requisicion { consecutivoOrigen = folio, sucursalOrigen = new Sucursal { idSucursal = idSucursal + 1 } }));
        }

        [Fact]
        public void EnLaPantallaEnterConFolioVacioNoBuscaYElFolioDeOrigenSePide()
        {
            long idSucursal = DatosPersonal.escalar<long>("insert into sucursal (descripcion) values ('REQUISICION') returning idSucursal");
            // The screen is built after sucursalActual points to a real branch.
            UsuarioLoginCache.sucursalActual = new Sucursal { idSucursal = idSucursal };
            // Each message is noted and closed.
            var mensajes = new List<string>();
            var respuesta = new Timer { Interval = 100 };
            respuesta.Tick += (s, e) =>
            {
                foreach (Form abierta in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    // Uses the dialog's private msgbox_text when it has one, or else its caption,
                    // and then closes it with OK.
                    mensajes.Add(abierta.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(abierta) as string ?? abierta.Text);
                    abierta.DialogResult = DialogResult.OK;
                }
            };
            // Calls the named private handler with a null sender and an Enter key, as a key press
            // would.
            void enter(Form pantalla, string manejador) =>
                pantalla.GetType().GetMethod(manejador, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pantalla, new object[] { null, new KeyEventArgs(Keys.Enter) });
            respuesta.Start();
            try
            {
                using (var pantalla = new frmRequisicion())
                {
                    pantalla.Show();
                    enter(pantalla, "txtConsecutivo_KeyDown");
                    // Enter on an empty folio shows no message at all.
                    Assert.Empty(mensajes);

                    pantalla.Controls.Find("cboOrigen", true).OfType<ComboBox>().Single().SelectedItem = OrigenRequisicion.ALMACEN;
                    enter(pantalla, "txtConsecutivoOrigen_KeyDown");
                    // With an origin chosen, Enter on an empty origin folio gives exactly one
                    // message that asks for a folio above zero.
                    Assert.Equal("Favor de especificar lo siguiente:\n\n==>Un Folio mayor a cero\n", mensajes.Single());
                    pantalla.Close();
                }
            }
            finally
            {
                // Stopped in finally so dialogs of later tests are not answered.
                respuesta.Stop();
            }
        }
    }
}
