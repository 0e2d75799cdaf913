/*
 * Tests delegate classes that change WinForms controls through modificarControles, whose first
 * argument chooses the action. DFacturas writes values into grid cells and text boxes,
 * DRemisionesSucursal toggles a button and binds a list, and DRemisiones shows a hidden control
 * from a background thread.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common.Delegados;
using Common.ValueObjects;
using Xunit;

namespace Tests.Comportamiento
{
    public class DelegadosTests
    {
        private class Pedido
        {
            public string folio { get; set; }
        }

        [Fact]
        public void LaFacturacionEscribeFolioDocumentoYTimbradoEnSusColumnasDeLaSeccion()
        {
            var dgv = new DataGridView { AllowUserToAddRows = false };
            foreach (string columna in new[] { "colIdSeccionFactura", "colNumeroSeccion", "colSerie", "colFolio", "colMonto", "colTimbrado", "colIdDocumento" })
                dgv.Columns.Add(columna, columna);
            var facturas = new DFacturas();
            // Action 0 adds a grid row from the object array, in column order.
            facturas.modificarControles(0, dgv, new object[] { 0, 1, "A", "", 116.0, "0", 0 });
            DataGridViewRow fila = dgv.Rows[0];
            var folio = new TextBox();
            // ESTIMULO.FILA writes the folio into the given row, and actions 5 and 6 write the
            // document id and the stamped flag into it. TEXTO and DESHABILITAR then act on the
            // text box.
            facturas.modificarControles(ESTIMULO.FILA, folio, true, "15", Color.Transparent, fila);
            facturas.modificarControles(5, folio, true, "9001", Color.Transparent, fila);
            facturas.modificarControles(6, folio, true, "1", Color.Transparent, fila);
            facturas.modificarControles(ESTIMULO.TEXTO, folio, true, "15");
            facturas.modificarControles(ESTIMULO.DESHABILITAR, folio, false);
            Assert.Equal("15", fila.Cells["colFolio"].Value);
            Assert.Equal("9001", fila.Cells["colIdDocumento"].Value);
            Assert.Equal("1", fila.Cells["colTimbrado"].Value);
            Assert.Equal("15", folio.Text);
            Assert.False(folio.Enabled);
            // Action 1 with true makes the whole grid read-only.
            facturas.modificarControles(1, dgv, null, true);
            Assert.True(dgv.ReadOnly);
        }

        [Fact]
        public void LasRemisionesDeSucursalAlternanControlesYLiganLaListaConSuTipo()
        {
            var sucursales = new DRemisionesSucursal();
            var boton = new Button();
            var dgv = new DataGridView();
            var pedidos = new[] { new Pedido { folio = "A1" } };
            // ENABLED flips the button on each call, from enabled to disabled and back.
            // LABELCOUNTER binds the array to the grid as a List of its element type.
            sucursales.modificarControles(DRemisionesSucursal.ENABLED, boton, null, null, "", dgv, pedidos);
            Assert.False(boton.Enabled);
            sucursales.modificarControles(DRemisionesSucursal.ENABLED, boton, null, null, "", dgv, pedidos);
            Assert.True(boton.Enabled);
            sucursales.modificarControles(DRemisionesSucursal.LABELCOUNTER, boton, null, null, "", dgv, pedidos);
            Assert.IsType<List<Pedido>>(dgv.DataSource);
        }

        // Como buscarNotificaciones: la alerta oculta (sin ventana propia aún) se muestra desde un hilo de fondo en cada ciclo.
        [Fact]
        public void LaAlertaOcultaSeMuestraDesdeOtroHiloCicloTrasCicloSinTrabarLaPantalla()
        {
            using (var forma = new Form { ShowInTaskbar = false })
            {
                var alerta = new PictureBox { Visible = false };
                forma.Controls.Add(alerta);
                forma.Show();
                var remisiones = new DRemisiones();
                for (int ciclo = 0; ciclo < 3; ciclo++)
                {
                    alerta.Visible = false;
                    // LongRunning runs the call on its own thread, off the thread that created the
                    // control.
                    Task busqueda = Task.Factory.StartNew(() => remisiones.modificarControles(1, alerta, null, null, null, false, null, ""), TaskCreationOptions.LongRunning);
                    // The UI thread keeps pumping messages while it waits, so work the call sends
                    // back to it can run. The wait is capped at 250 rounds of 20 ms, about 5
                    // seconds.
                    for (int espera = 0; espera < 250 && !busqueda.IsCompleted; espera++)
                    {
                        Application.DoEvents();
                        busqueda.Wait(20);
                    }
                    Assert.True(busqueda.IsCompleted);
                }
                Assert.True(alerta.Visible);
            }
        }
    }
}
