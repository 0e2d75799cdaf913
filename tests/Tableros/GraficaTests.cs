/*
 * Passes hand-built DataTables to frmGrafica.crearGrafica and reads the private chart back to
 * check its series, point labels and values. graficar creates the form, lets crearGrafica run,
 * closes the form as soon as it is shown, and returns the chart by reflection before disposal. The
 * first test uses the per-user sales mode, with true as the last argument. The second uses a table
 * whose second text column names the series.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Common.Objetos;
using Presentation.Formularios;
using Xunit;

namespace Tests.Tableros
{
    /// <summary>The report chart window: what it draws from the tables the reports hand it.</summary>
    public class GraficaTests
    {
        /// <summary>
        /// If crearGrafica shows the form, the Shown handler closes it at once, so the test never
        /// waits on the window. The chart is taken before the using block disposes the form.
        /// </summary>
        private static Chart graficar(Action<frmGrafica> crear)
        {
            using (var forma = new frmGrafica())
            {
                forma.Shown += (s, e) => forma.Close();
                crear(forma);
                return (Chart)typeof(frmGrafica).GetField("chartGrafica", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(forma);
            }
        }

        /// <summary>
        /// Returns the first Y value of each point, in point order.
        /// </summary>
        private static double[] valores(Series serie) => serie.Points.Select(p => p.YValues[0]).ToArray();

        [Fact]
        public void LasVentasPorUsuarioSumanVentasYCancelacionesDeCadaUsuario()
        {
            var ventas = new DataTable();
            ventas.Columns.Add("atiende");
            ventas.Columns.Add("monto", typeof(double));
            ventas.Columns.Add("estatus");
            ventas.Rows.Add("ANA", 100.0, "PAGADO");
            ventas.Rows.Add("ANA", 50.0, "CANCELADO");
            ventas.Rows.Add("LUIS", 30.0, "NOPAGADO");
            ventas.Rows.Add("LUIS", 20.0, "DEVUELTO");
            ventas.Rows.Add("ANA", 25.0, "NOPAGADO");

            Chart grafica = graficar(f => f.crearGrafica(new ReporteDTO { reporte = ventas }, null, "Ventas", true));

            Assert.Equal(new[] { "Ventas", "Cancelaciones" }, grafica.Series.Select(s => s.Name));
            // There is one point per user, in order of first appearance.
            Assert.Equal(new[] { "ANA", "LUIS" }, grafica.Series[0].Points.Select(p => p.AxisLabel));
            // Sales for the first user are 100 PAGADO + 25 NOPAGADO = 125, and for the second only
            // the 30 NOPAGADO. The DEVUELTO 20 is counted nowhere.
            Assert.Equal(new[] { 125.0, 30.0 }, valores(grafica.Series["Ventas"]));
            // The CANCELADO 50 goes to Cancelaciones, and a user with no cancellation gets a 0
            // point.
            Assert.Equal(new[] { 50.0, 0.0 }, valores(grafica.Series["Cancelaciones"]));
        }

        [Fact]
        public void UnaSegundaColumnaDeTextoNombraLasSeriesYUnaFechaSinValorVaEnCero()
        {
            var movimientos = new DataTable();
            movimientos.Columns.Add("fecha");
            movimientos.Columns.Add("tipo");
            movimientos.Columns.Add("cantidad", typeof(double));
            movimientos.Rows.Add("01/12/2026", "ENTRADA", 5.0);
            movimientos.Rows.Add("01/12/2026", "SALIDA", 2.0);
            movimientos.Rows.Add("02/12/2026", "ENTRADA", 3.0);

            Chart grafica = graficar(f => f.crearGrafica(new ReporteDTO { reporte = movimientos }, null, "Movimientos"));

            // The values of the tipo column become series names, in order of first appearance.
            Assert.Equal(new[] { "ENTRADA", "SALIDA" }, grafica.Series.Select(s => s.Name));
            Assert.Equal(new[] { 5.0, 3.0 }, valores(grafica.Series["ENTRADA"]));
            // SALIDA has no row for the second date, so that point is 0 and both series stay the
            // same length.
            Assert.Equal(new[] { 2.0, 0.0 }, valores(grafica.Series["SALIDA"]));
        }
    }
}
