using CrystalDecisions.CrystalReports.Engine;

namespace Presentation.Reportes
{
    /// <summary>
    /// The transfer slip: the DataSet of Impresiones.informacionTraspaso, one page per agrupadorPagina.
    /// </summary>
    public class ImpresionTraspaso : ReportClass
    {
        public ImpresionTraspaso() : base("Traspaso", "agrupadorPagina")
        {
        }
    }
}
