// Stand-in for Excel's COM interop (no Excel nor COM here): the application only opens workbooks.
namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public Application()
        {
            Workbooks.application = this;
        }

        /// <summary>No Excel process runs here: there is nothing to end.</summary>
        public void Quit()
        {
        }

        public Workbooks Workbooks { get; } = new Workbooks();
    }

    public class Workbooks
    {
        internal Application application;

        /// <summary>Opens the workbook file; the optional arguments of Excel's Open change nothing here.</summary>
        public Workbook Open(string fileName, params object[] opciones)
        {
            return new Workbook(fileName) { Application = application };
        }
    }
}
