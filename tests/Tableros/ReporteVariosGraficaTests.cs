/*
 * Tests frmReporteVarios in two ways. The first test asks it for the last seven days of orders and
 * checks the chart it opens: three remisions are inserted for a random branch, two today and one
 * yesterday, the combos are set, the private btnConsultar_Click is invoked, and a Timer catches
 * the frmGrafica it opens, reads the chart and closes the window. The second test reads the
 * display texts of the element combos on this form and on frmDevolucion.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Common.Cache;
using Common.Entities;
using Common.ValueObjects;
using Dapper;
using Npgsql;
using Presentation.Formularios;
using Xunit;

namespace Tests.Tableros
{
    /// <summary>The miscellaneous reports screen charts the branch's orders of the last seven days in the chart window.</summary>
    public class ReporteVariosGraficaTests
    {
        [Fact]
        public void LaGraficaDePedidosDeLosUltimosSieteDiasCuentaYSumaLosPedidosDeCadaDia()
        {
            long idSucursal = new Random().Next(1_000_000, int.MaxValue);
            // Today's remisions total 100 + 50 and yesterday's 70, all with estatus 0 and dates
            // relative to current_date.
            using (var db = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["conexion"].ConnectionString))
                db.Execute(@"insert into remision (consecutivo, idSucursal, total, estatus, fechaCreacion) values
                    (1, @idSucursal, 100, 0, current_date), (2, @idSucursal, 50, 0, current_date), (3, @idSucursal, 70, 0, current_date - 1)", new { idSucursal });
            UsuarioLoginCache.sucursalActual = new Sucursal { idSucursal = idSucursal };
            Chart grafica = null;
            // While the click handler runs, the tick checks every 100 ms for an open frmGrafica,
            // takes its private chart and closes it, so that the invoked call can return.
            var cerrar = new Timer { Interval = 100 };
            cerrar.Tick += (s, e) =>
            {
                var abierta = Application.OpenForms.OfType<frmGrafica>().FirstOrDefault();
                if (abierta != null)
                {
                    grafica = (Chart)typeof(frmGrafica).GetField("chartGrafica", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(abierta);
                    abierta.Close();
                }
            };
            using (var forma = new frmReporteVarios())
            {
                forma.Show();
                ((ComboBox)forma.Controls.Find("cboElemento", true)[0]).SelectedItem = Elemento.PEDIDO;
                ((ComboBox)forma.Controls.Find("cboPeriodo", true)[0]).SelectedItem = PeriodoGrafica.ULTIMOS_SIETE;
                // The timer runs only around the click, so every tick falls while the report is
                // being produced.
                cerrar.Start();
                typeof(frmReporteVarios).GetMethod("btnConsultar_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(forma, new object[] { null, EventArgs.Empty });
                cerrar.Stop();
            }

            // Points run from the older day: yesterday 1 order, today 2.
            Assert.Equal(new[] { 1.0, 2.0 }, grafica.Series["cuantos"].Points.Select(p => p.YValues[0]));
            // Yesterday totals 70, and today totals 100 + 50 = 150.
            Assert.Equal(new[] { 70.0, 150.0 }, grafica.Series["total"].Points.Select(p => p.YValues[0]));
        }

        // Elemento lleva alias (TODOS = todos, TRASPASO = Traspaso = Traspasos...): cada valor se lista una vez, con el texto que generarGeneral compara.
        [Fact]
        public void LosCombosDeElementoMuestranCadaValorUnaVez()
        {
            using (var forma = new frmReporteVarios())
            {
                forma.Show();
                Func<string, string[]> textos = nombre =>
                {
                    var combo = (ComboBox)forma.Controls.Find(nombre, true)[0];
                    // GetItemText gives the text the combo displays, so the checks cover what the
                    // user sees and not only the underlying values.
                    return combo.Items.Cast<object>().Select(combo.GetItemText).ToArray();
                };
                // Only these two elements, in this order, are offered for the chart.
                Assert.Equal(new[] { "FRENTE", "PEDIDO" }, textos("cboElemento"));
                Assert.Equal(new[] { "TODOS", "TRASPASO", "FRENTE", "PEDIDOS_FRENTES" }, textos("cboElementoReporte"));
            }
            // ElementoDevolucion.REMISION también se llama remision: se muestra con su nombre en mayúsculas.
            using (var devolucion = new frmDevolucion())
            {
                devolucion.Show();
                var combo = (ComboBox)devolucion.Controls.Find("cboElemento", true)[0];
                Assert.Equal(new[] { "PRODUCTO_EXTERNO", "TICKET", "FRENTE", "REMISION", "NONE" }, combo.Items.Cast<object>().Select(combo.GetItemText).ToArray());
            }
        }
    }
}
