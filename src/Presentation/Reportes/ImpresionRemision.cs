using CrystalDecisions.CrystalReports.Engine;

namespace Presentation.Reportes
{
    /// <summary>
    /// The remisión slip: the DataSet of Impresiones.informacionRemision, one page per agrupadorPagina.
    /// </summary>
    public class ImpresionRemision : ReportClass
    {
        public ImpresionRemision() : base("Remisión", "agrupadorPagina")
        {
        }
    }
}
