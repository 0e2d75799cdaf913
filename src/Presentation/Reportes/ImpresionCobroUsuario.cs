using CrystalDecisions.CrystalReports.Engine;

namespace Presentation.Reportes
{
    /// <summary>
    /// The collections report by user: the DataSet of Impresiones.informacionCobros.
    /// </summary>
    public class ImpresionCobroUsuario : ReportClass
    {
        public ImpresionCobroUsuario() : base("Cobros por usuario")
        {
        }
    }
}
