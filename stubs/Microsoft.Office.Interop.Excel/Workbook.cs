// Stand-in for Excel's COM interop (no Excel nor COM here): a workbook read with ExcelDataReader, giving its sheets' names.
using System.Collections.Generic;
using System.IO;
using ExcelDataReader;

namespace Microsoft.Office.Interop.Excel
{
    public class Workbook
    {
        private readonly List<Worksheet> sheets = new List<Worksheet>();

        internal Workbook(string fileName)
        {
            using (var archivo = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var lector = ExcelReaderFactory.CreateReader(archivo))
            {
                do
                {
                    sheets.Add(new Worksheet { Name = lector.Name });
                }
                while (lector.NextResult());
            }
        }

        /// <summary>The application that opened the workbook.</summary>
        public Application Application { get; internal set; }
        public IEnumerable<Worksheet> Sheets => sheets;

        /// <summary>The file was read whole when opened: there is nothing left to save or release.</summary>
        public void Close(object saveChanges = null, object fileName = null, object routeWorkbook = null)
        {
        }
    }

    public class Worksheet
    {
        public string Name { get; internal set; }
    }
}
