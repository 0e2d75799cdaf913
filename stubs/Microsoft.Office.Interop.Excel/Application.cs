// Stand-in for Excel's COM interop (no Excel nor COM here): the application only opens workbooks.
namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public Workbooks Workbooks { get; } = new Workbooks();
    }

    public class Workbooks
    {
        /// <summary>Opens the workbook file; the optional arguments of Excel's Open change nothing here.</summary>
        public Workbook Open(string fileName, params object[] opciones)
        {
            return new Workbook(fileName);
        }
    }
}
