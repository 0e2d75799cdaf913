using CrystalDecisions.CrystalReports.Engine;

namespace Presentation.Informes
{
    /// <summary>
    /// The price list report.
    /// </summary>
    public class rptPrecios : ReportClass
    {
        public rptPrecios() : base("Precios")
        {
        }
    }
}
