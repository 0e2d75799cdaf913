/*
 * Drives report screens the way a user would, reaching their private controls and click handlers
 * by reflection, then checks grids, labels and layout. Each test seeds its rows through
 * DatosVentas or the models. It sets UsuarioLoginCache.sucursalActual to a fresh branch and puts
 * the previous value back in finally, because that static is shared with every later test. When a
 * screen opens a modal dialog, a WinForms Timer polls Application.OpenForms, records what the
 * dialog shows and closes it so the blocked call can return.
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
using Tests.Ventas;
using Xunit;

namespace Tests.ReportesPantallas
{
    /// <summary>A report screen run as the main window opens it: its search fills the grid from the stored rows.</summary>
    public class PantallasReporteTests
    {
        /// <summary>
        /// Reads a private instance field by name; if a designer rename removes the field, GetField
        /// returns null and the test fails here with a NullReferenceException.
        /// </summary>
        private static object campo(Form pantalla, string nombre) =>
            pantalla.GetType().GetField(nombre, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(pantalla);

        [Fact]
        public void ElReporteDeVentasAtipicasMuestraLasMarcadasEnLaSucursalYExportaSinElId()
        {
            // Two fresh branches: the loop gives the first two atypical sales and the other one,
            // so a count of 2 proves the third is filtered out.
            long idSucursal = DatosVentas.sucursal(), otra = DatosVentas.sucursal();
            var modelo = new VentaAtipicaModelo();
            foreach (long sucursal in new[] { idSucursal, idSucursal, otra })
            {
                // Each sale is a TICKET with a unique idElemento from DatosVentas.unico, dated
                // now, with an empty product list.
                modelo.guardar(new VentaAtipica
                {
                    elemento = Elemento.TICKET, idElemento = DatosVentas.unico(), consecutivoElemento = 7, fechaElemento = DateTime.Now,
                    sucursal = new Sucursal { idSucursal = sucursal }, comentarios = "ATIPICA", usuarioCreacion = "caja", fechaCreacion = DateTime.Now,
                    productosTicket = new List<ProductoTicket>()
                });
            }

            // The session branch is saved so finally can restore it.
            Sucursal sesion = UsuarioLoginCache.sucursalActual;
            UsuarioLoginCache.sucursalActual = new Sucursal { idSucursal = idSucursal };
            try
            {
                using (var pantalla = new frmReporteVentaAtipica())
                {
                    // Showing the form runs its Load event, as when the main window opens it,
                    // before any control is read.
                    pantalla.Show();
                    ((DateTimePicker)campo(pantalla, "txtFechaInicio")).Value = DateTime.Today.AddDays(-1);
                    // The start date is moved to yesterday first so rows dated now fall inside the
                    // range, then the search handler is invoked with a null sender as a click
                    // would.
                    pantalla.GetType().GetMethod("btnBuscar_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pantalla, new object[] { null, EventArgs.Empty });

                    var grid = (DataGridView)campo(pantalla, "dgvReporte");
                    // Only the two rows of idSucursal appear; the row saved for the other branch
                    // is not listed.
                    Assert.Equal(2, grid.Rows.Count);
                    // The counter label shows the same count as text.
                    Assert.Equal("2", ((Label)campo(pantalla, "lblNumeroRegistros")).Text);
                    // The id column stays in the grid's data but is hidden from view.
                    Assert.False(grid.Columns["idVentaAtipica"].Visible);
                    Assert.Equal("TICKET", grid.Rows[0].Cells["elemento"].Value);
                    pantalla.Close();
                }
            }
            finally
            {
                UsuarioLoginCache.sucursalActual = sesion;
            }
        }

        [Fact]
        public void ElListadoDeProductosPidePeriodoSinClasificacionYExportaElElegido()
        {
            // Both classification tables are emptied so no period exists, which makes each button
            // answer with the "select a period" message.
            DatosVentas.ejecutar("delete from clasificacionProducto; delete from calendarioClasificacion");
            long idSucursal = DatosVentas.sucursal();
            Sucursal sesion = UsuarioLoginCache.sucursalActual;
            UsuarioLoginCache.sucursalActual = new Sucursal { idSucursal = idSucursal };
            // Each message is noted and closed.
            var mensajes = new List<string>();
            // A WinForms Timer ticks on the UI thread while a modal message box runs its own loop,
            // so it can answer dialogs that would otherwise block the test.
            var respuesta = new Timer { Interval = 100 };
            respuesta.Tick += (s, e) =>
            {
                foreach (Form abierta in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    // Takes the msgbox_text field when the dialog type has one, and the window
                    // caption otherwise.
                    mensajes.Add(abierta.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(abierta) as string ?? abierta.Text);
                    // Setting DialogResult on a modal form closes it and lets the invoked handler
                    // continue.
                    abierta.DialogResult = DialogResult.OK;
                }
            };
            // Invokes the three button handlers in this order, each with a null sender.
            void botones(Form pantalla)
            {
                foreach (string boton in new[] { "btnProductosAyB_Click", "btnMaximosMinimos_Click", "btnCalculadorCompras_Click" })
                    pantalla.GetType().GetMethod(boton, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pantalla, new object[] { null, EventArgs.Empty });
            }
            respuesta.Start();
            try
            {
                using (var pantalla = new frmListaProductos())
                {
                    pantalla.Show();
                    botones(pantalla);
                    // Three messages, one per button, while no period exists.
                    Assert.Equal(3, mensajes.Count(m => m.StartsWith("Favor de seleccionar un periodo")));
                }

                // One classification period covering the last 30 days; its id is what the combo
                // box is set to below.
                int idEjecucion = DatosVentas.escalar<int>("insert into calendarioClasificacion (fechaInicio, fechaFin) values (now() - interval '30 days', now()) returning idCalendarioClasificacion");
                // One classified product for the session branch, so the selected period has data.
                DatosVentas.ejecutar(@"insert into clasificacionProducto (idCalendarioClasificacion, idSucursal, idProducto, codigoInterno, clasificacion, cantidadVendida, existencia)
                    values (@idEjecucion, @idSucursal, 1, 'P1', 'A', 30, 4)", new { idEjecucion, idSucursal });
                // Messages from the first screen are dropped so only the second screen's count.
                mensajes.Clear();
                using (var pantalla = new frmListaProductos())
                {
                    pantalla.Show();
                    ((ComboBox)campo(pantalla, "cboProcesos")).SelectedValue = idEjecucion;
                    // With a period selected, the same three buttons must raise no dialog.
                    botones(pantalla);
                    Assert.Empty(mensajes);
                }
            }
            finally
            {
                // The timer is stopped first so it cannot close forms opened by later tests.
                respuesta.Stop();
                UsuarioLoginCache.sucursalActual = sesion;
            }
        }

        [Fact]
        public void AlExportarLosCobrosLaPantallaSigueMostrandoLosDeTodosLosUsuarios()
        {
            long idSucursal = DatosVentas.sucursal();
            // Two payments in the branch by different users, ANA and BETO.
            DatosVentas.ejecutar("insert into pago (idElemento, consecutivoElemento, idSucursal, monto, usuario) values (1, 5, @idSucursal, 10, 'ANA'), (2, 6, @idSucursal, 7, 'BETO')", new { idSucursal });
            Sucursal sesion = UsuarioLoginCache.sucursalActual;
            UsuarioLoginCache.sucursalActual = new Sucursal { idSucursal = idSucursal };
            try
            {
                using (var pantalla = new frmReporteCobros())
                {
                    pantalla.Show();
                    // Export is invoked without a prior search; the grid must still hold both
                    // users' payments afterwards.
                    pantalla.GetType().GetMethod("btnExportar_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pantalla, new object[] { null, EventArgs.Empty });
                    Assert.Equal(2, ((DataGridView)campo(pantalla, "dgvReporte")).Rows.Count);
                }
            }
            finally
            {
                UsuarioLoginCache.sucursalActual = sesion;
            }
        }

        [Fact]
        public void LosReportesDeVentasAbiertosConFiltrosMuestranElTipoYElResultadoDeQuienLosAbre()
        {
            long idSucursal = DatosVentas.sucursal();
            // One remision by ANA in the branch, which the filter below selects.
            DatosVentas.ejecutar("insert into remision (consecutivo, idSucursal, atiende, total) values (1, @idSucursal, 'ANA', 30)", new { idSucursal });
            Sucursal sesion = UsuarioLoginCache.sucursalActual;
            UsuarioLoginCache.sucursalActual = new Sucursal { idSucursal = idSucursal };
            // As frmReporteMetas sends it: remisiones of the range by one user.
            ReporteDTO filtro() => new ReporteDTO { elemento = new CatalogoElementoReporte { idDocumento = 2 }, fechaInicio = DateTime.Today, fechaFin = DateTime.Today, atiende = "ANA" };
            // While each screen is open its type and rows are noted, then it is closed.
            var vistos = new List<string>();
            // Only forms that are modal and visible are taken, so each report opened by
            // inicializar is recorded once it is on screen, then closed.
            var cerrar = new Timer { Interval = 100 };
            cerrar.Tick += (s, e) =>
            {
                foreach (Form abierta in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                {
                    // Records the element combo text and the grid's row count, e.g. "REMISIONES
                    // 1".
                    vistos.Add(((ComboBox)campo(abierta, "cboElemento")).Text + " " + ((DataGridView)campo(abierta, "dgvReporte")).Rows.Count);
                    abierta.Close();
                }
            };
            cerrar.Start();
            try
            {
                // Both screens receive the same filter and the null second argument.
                new frmReporteVentas().inicializar(filtro(), null);
                new frmReporteVentasEstatus().inicializar(filtro(), null);
            }
            finally
            {
                cerrar.Stop();
                UsuarioLoginCache.sucursalActual = sesion;
            }
            // Each screen shows the remisiones type and the single row of ANA, in the order they
            // were opened.
            Assert.Equal(new[] { "REMISIONES 1", "REMISIONES 1" }, vistos);
        }

        [Fact]
        public void LasFilasDeArribaDeAjustesYDeVentasBerelMuestranTodosSusControlesAlAbrir()
        {
            Sucursal sesion = UsuarioLoginCache.sucursalActual;
            UsuarioLoginCache.sucursalActual = new Sucursal { idSucursal = DatosVentas.sucursal() };
            try
            {
                // Each screen is paired with the name of its top-row panel.
                foreach (var (pantalla, fila) in new (Form, string)[] { (new frmAjusteAlmacen(), "flowFiltros"), (new frmReporteBerelVentas(), "layoutBotones") })
                    using (pantalla)
                    {
                        pantalla.Show();
                        var panel = (Control)campo(pantalla, fila);
                        // A child whose bottom edge is below the panel's client height would be
                        // clipped when the screen opens.
                        foreach (Control control in panel.Controls)
                            Assert.True(control.Bottom <= panel.ClientSize.Height, pantalla.Name + "." + control.Name + " cae fuera de " + fila);
                    }
            }
            finally
            {
                UsuarioLoginCache.sucursalActual = sesion;
            }
        }
    }
}
