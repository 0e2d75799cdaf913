using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Common.Objetos;
using Common.Utils;

namespace Presentation.Formularios
{
    /// <summary>
    /// Chart window of the reports: draws a report's table and shows it as a dialog; the caller disposes it.
    /// </summary>
    public partial class frmGrafica : Form
    {
        public frmGrafica()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Charts the report's table. porUsuario charts a sales listing as the sales and the cancellations of each
        /// attending user.
        /// </summary>
        public void crearGrafica(ReporteDTO reporteDTO, IWin32Window owner, string titulo, bool porUsuario = false)
        {
            crearGrafica(owner, titulo, porUsuario ? ventasPorUsuario(reporteDTO.reporte) : reporteDTO.reporte);
        }

        public void crearGrafica(IWin32Window owner, string titulo, DataTable datos)
        {
            Text = titulo;
            llenarGrafica(chartGrafica, titulo, datos);
            ShowDialog(owner);
        }

        /// <summary>
        /// The amount sold and the amount cancelled by each attending user (columns atiende, estatus, monto of the
        /// sales listing); returned goods count in neither.
        /// </summary>
        internal static DataTable ventasPorUsuario(DataTable ventas)
        {
            DataTable tabla = new DataTable();
            tabla.Columns.Add("usuario", typeof(string));
            tabla.Columns.Add("Ventas", typeof(double));
            tabla.Columns.Add("Cancelaciones", typeof(double));
            foreach (var usuario in ventas.Rows.Cast<DataRow>().GroupBy(f => f["atiende"].ToString()))
            {
                tabla.Rows.Add(usuario.Key,
                    usuario.Where(f => !Utils.inList(f["estatus"].ToString(), new[] { "CANCELADO", "DEVUELTO" })).Sum(f => Convert.ToDouble(f["monto"])),
                    usuario.Where(f => f["estatus"].ToString() == "CANCELADO").Sum(f => Convert.ToDouble(f["monto"])));
            }
            return tabla;
        }

        /// <summary>
        /// Draws a table whose first column labels the X axis. When the second column is text too, it names the
        /// series and the first number column gives each point (rows such as fecha, tipo, cantidad); otherwise every
        /// number column is a series of its own. An X value a series lacks is drawn as 0.
        /// </summary>
        internal static void llenarGrafica(Chart grafica, string titulo, DataTable datos)
        {
            grafica.Series.Clear();
            grafica.Titles.Clear();
            grafica.Titles.Add(titulo);
            var numericas = datos.Columns.Cast<DataColumn>().Skip(1).Where(c => esNumero(c.DataType)).ToList();
            if (numericas.Count == 0)
            {
                return;
            }
            var filas = datos.Rows.Cast<DataRow>().ToList();
            var etiquetas = filas.Select(f => etiqueta(f[0])).Distinct().ToList();
            bool porSerie = datos.Columns.Count > 2 && !esNumero(datos.Columns[1].DataType);
            var series = porSerie ? filas.Select(f => f[1].ToString()).Distinct().ToList() : numericas.Select(c => c.ColumnName).ToList();
            foreach (string nombre in series)
            {
                Series serie = new Series(nombre) { ChartType = SeriesChartType.Column, ChartArea = grafica.ChartAreas[0].Name, IsValueShownAsLabel = true };
                foreach (string x in etiquetas)
                {
                    var valores = porSerie
                        ? filas.Where(f => etiqueta(f[0]) == x && f[1].ToString() == nombre).Select(f => f[numericas[0]])
                        : filas.Where(f => etiqueta(f[0]) == x).Select(f => f[nombre]);
                    serie.Points.AddXY(x, valores.Where(v => v != DBNull.Value).Sum(v => Convert.ToDouble(v)));
                }
                grafica.Series.Add(serie);
            }
        }

        private static bool esNumero(Type tipo)
        {
            return Utils.inList(Type.GetTypeCode(tipo), new[] { TypeCode.Int16, TypeCode.Int32, TypeCode.Int64, TypeCode.Decimal, TypeCode.Double, TypeCode.Single });
        }

        private static string etiqueta(object valor)
        {
            return valor is DateTime fecha ? fecha.ToShortDateString() : valor.ToString();
        }

        private void frmGrafica_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }
    }
}
