using CrystalDecisions.CrystalReports.Engine;

namespace Presentation.Reportes
{
    /// <summary>
    /// The daily sales report: the DataSet of Impresiones.informacionVentaDiaria.
    /// </summary>
    public class ImpresionVentaDiaria : ReportClass
    {
        public ImpresionVentaDiaria() : base("Venta diaria")
        {
        }
    }
}
