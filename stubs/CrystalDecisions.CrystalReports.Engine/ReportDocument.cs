// Stand-in for Crystal Reports' ReportDocument and ReportClass (the engine is a native Windows runtime, not
// served here): a report prints the DataSet it is given as plain tables, pages and copies through
// System.Drawing.Printing, and exports the same pages to a PDF file.
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : IDisposable
    {
        internal string titulo = "";
        internal string columnaPagina;
        internal DataSet datos = new DataSet();

        public PrintOptions PrintOptions { get; } = new PrintOptions();

        public void SetDataSource(DataSet dataSet)
        {
            datos = dataSet;
        }

        /// <summary>Prints pages startPage to endPage (both 0: all) on PrintOptions.PrinterName, on letter paper.</summary>
        public void PrintToPrinter(int nCopies, bool collated, int startPage, int endPage)
        {
            var impresora = new PrinterSettings();
            if (!string.IsNullOrEmpty(PrintOptions.PrinterName))
                impresora.PrinterName = PrintOptions.PrinterName;
            imprimir(impresora, carta, startPage, endPage, nCopies, collated);
        }

        /// <summary>Prints on the printer, copies and page range of printerSettings, on the paper of pageSettings; the report keeps its own margins.</summary>
        public void PrintToPrinter(PrinterSettings printerSettings, PageSettings pageSettings, bool reformatReportPageSettings)
        {
            bool algunas = printerSettings.PrintRange == PrintRange.SomePages;
            imprimir(new PrinterSettings { PrinterName = printerSettings.PrinterName }, pageSettings.PaperSize,
                algunas ? printerSettings.FromPage : 0, algunas ? printerSettings.ToPage : 0, printerSettings.Copies, printerSettings.Collate);
        }

        public void ExportToDisk(ExportFormatType formatType, string fileName)
        {
            var diseno = new Diseno(this, carta);
            using (var archivo = File.Create(fileName))
                Pdf.escribir(archivo, diseno, Enumerable.Range(0, diseno.paginas.Count));
        }

        private static readonly PaperSize carta = new PaperSize("Letter", 850, 1100);

        private void imprimir(PrinterSettings impresora, PaperSize papel, int desde, int hasta, int copias, bool intercaladas)
        {
            using (PrintDocument documento = crearDocumento(impresora, papel, desde, hasta, Math.Max(1, copias), intercaladas))
                documento.Print();
        }

        /// <summary>The pages to print in order: copies of each page side by side, or of the whole range when collated.</summary>
        internal PrintDocument crearDocumento(PrinterSettings impresora, PaperSize papel, int desde, int hasta, int copias, bool intercaladas)
        {
            var diseno = new Diseno(this, papel);
            int primera = desde <= 0 ? 1 : desde, ultima = hasta <= 0 ? diseno.paginas.Count : Math.Min(hasta, diseno.paginas.Count);
            var paginas = Enumerable.Range(primera - 1, Math.Max(0, ultima - primera + 1)).ToList();
            var orden = intercaladas ? Enumerable.Repeat(paginas, copias).SelectMany(p => p).ToList() : paginas.SelectMany(p => Enumerable.Repeat(p, copias)).ToList();
            var documento = new PrintDocument { DocumentName = titulo };
            if (impresora != null)
                documento.PrinterSettings = impresora;
            documento.DefaultPageSettings.PaperSize = papel;
            int siguiente = 0;
            documento.BeginPrint += (s, e) => siguiente = 0;
            documento.PrintPage += (s, e) =>
            {
                if (orden.Count > 0)
                {
                    using (Bitmap pagina = diseno.imagen(orden[siguiente++]))
                        e.Graphics.DrawImage(pagina, 0, 0, papel.Width, papel.Height);
                }
                e.HasMorePages = siguiente < orden.Count;
            };
            return documento;
        }

        public void Dispose()
        {
        }
    }

    public class ReportClass : ReportDocument
    {
        /// <summary>A typed report: its title, and the column of its DataSet whose value starts a new page (null: pages just fill up).</summary>
        protected ReportClass(string titulo, string columnaPagina = null)
        {
            this.titulo = titulo;
            this.columnaPagina = columnaPagina;
        }
    }

    public class PrintOptions
    {
        internal PageMargins margenes = new PageMargins(0, 0, 0, 0);

        public string PrinterName { get; set; }

        public void ApplyPageMargins(PageMargins margins)
        {
            margenes = margins;
        }
    }
}
