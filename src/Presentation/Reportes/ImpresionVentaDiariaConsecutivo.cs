using CrystalDecisions.CrystalReports.Engine;

namespace Presentation.Reportes
{
    /// <summary>
    /// The daily sales report by consecutive number: the DataSet of Impresiones.informacionVentaDiaria.
    /// </summary>
    public class ImpresionVentaDiariaConsecutivo : ReportClass
    {
        public ImpresionVentaDiariaConsecutivo() : base("Venta diaria por consecutivo")
        {
        }
    }
}
