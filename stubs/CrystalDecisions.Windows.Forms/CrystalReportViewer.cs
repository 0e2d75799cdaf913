// Stand-in for Crystal Reports' Windows Forms viewer (not served here): shows a report's pages as they print.
using System.Drawing.Printing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Windows.Forms
{
    public class CrystalReportViewer : PrintPreviewControl
    {
        private object reportSource;

        /// <summary>The ReportDocument to show, on letter paper, every page once.</summary>
        public object ReportSource
        {
            get => reportSource;
            set
            {
                reportSource = value;
                Document = (value as ReportDocument)?.crearDocumento(null, new PaperSize("Letter", 850, 1100), 0, 0, 1, true);
            }
        }
    }
}

namespace CrystalDecisions.CrystalReports.ViewerObjectModel
{
    // Keeps `using CrystalDecisions.CrystalReports.ViewerObjectModel;` of the program valid; nothing of it is used.
    internal static class Marca { }
}
