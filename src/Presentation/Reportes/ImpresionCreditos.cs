using CrystalDecisions.CrystalReports.Engine;

namespace Presentation.Reportes
{
    /// <summary>
    /// The credits report: the DataSet of Impresiones.impresionCreditos.
    /// </summary>
    public class ImpresionCreditos : ReportClass
    {
        public ImpresionCreditos() : base("Créditos")
        {
        }
    }
}
