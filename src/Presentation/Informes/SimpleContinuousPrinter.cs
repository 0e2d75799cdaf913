using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Text;

namespace Presentation.Informes
{
    public class SimpleContinuousPrinter
    {
        /// <summary>
        /// Each entry of listado becomes one numbered line. A null listado throws when the foreach
        /// starts, and an empty one prints a ticket with no item lines and a total of zero.
        /// </summary>
        public void Print(string[] listado, string printerName = null)
        {
            // Crear el contenido del ticket
            StringBuilder ticketContent = new StringBuilder();

            // Encabezado
            ticketContent.AppendLine("          MI NEGOCIO          ");
            ticketContent.AppendLine("      Ticket de Venta      ");
            ticketContent.AppendLine($"  {DateTime.Now:dd/MM/yyyy HH:mm:ss}  ");
            ticketContent.AppendLine(new string('=', 40));
            ticketContent.AppendLine("PRODUCTO            CANT   TOTAL");
            ticketContent.AppendLine(new string('-', 40));

            // Items
            decimal total = 0;
            int numero = 1;
            
            foreach (var linea in listado)
            {
                // linea is a string, so ",3" only right-aligns it within at least 3 characters. The
                // amount is the same 10 added to the total, shown as currency in 8 characters.
                ticketContent.AppendLine($"Linea {numero++} {linea,3} {10m,8:C}");
                total += 10;
            }
            
            ticketContent.AppendLine(new string('-', 40));
            // "TOTAL: " is 7 characters and the amount is padded to 33, so the line fills the same
            // 40 columns as the separators.
            ticketContent.AppendLine($"TOTAL: {total,33:C}");
            ticketContent.AppendLine();
            ticketContent.AppendLine("     ¡Gracias por su compra!     ");

            // The text already starts with the header block; PrintText draws GetHeaderLines in its
            // place on the first page.
            PrintText(ticketContent.ToString(), printerName);
        }

        private void PrintText(string text, string printerName)
        {
            PrintDocument pd = new PrintDocument();
            if (!string.IsNullOrEmpty(printerName))
            {
                pd.PrinterSettings.PrinterName = printerName;
            }

            // Variable para controlar el texto restante entre páginas
            string remainingText = text;
            int pageNumber = 1;

            // PrintPage is raised once per page. remainingText and pageNumber are captured by the
            // lambda, so they carry state from one page to the next.
            pd.PrintPage += (sender, e) =>
            {
                // A new font is created for every page and disposed at the end of the handler, so
                // it must not be kept or used outside this handler.
                Font printFont = new Font("Courier New", 9);
                float lineHeight = printFont.GetHeight();
                float y = e.MarginBounds.Top;
                float pageBottom = e.MarginBounds.Bottom;

                // Si es la primera página, imprimir el encabezado completo
                if (pageNumber == 1)
                {
                    string[] headerLines = GetHeaderLines();
                    foreach (string headerLine in headerLines)
                    {
                        e.Graphics.DrawString(headerLine, printFont,
                            Brushes.Black, e.MarginBounds.Left, y);
                        y += lineHeight;
                    }
                    remainingText = string.Join("\n", remainingText.Split(new[] { "\r\n", "\r", "\n" }, StringSplitOptions.None).Skip(headerLines.Length));
                }
                else
                {
                    // En páginas siguientes, indicar continuación
                    e.Graphics.DrawString("--- CONTINUACIÓN ---", printFont,
                        Brushes.Black, e.MarginBounds.Left, y);
                    // The continuation marker takes two line heights, one for the text and one as
                    // a blank gap.
                    y += lineHeight * 2;
                }

                // Calcular líneas disponibles en esta página
                int linesAvailable = (int)((pageBottom - y) / lineHeight);

                // Dividir el texto restante en líneas
                string[] allLines = remainingText.Split(new[] { "\r\n", "\r", "\n" }, StringSplitOptions.None);

                // Tomar las líneas que caben en esta página
                int linesToPrint = Math.Min(linesAvailable, allLines.Length);

                // Imprimir las líneas
                for (int i = 0; i < linesToPrint; i++)
                {
                    e.Graphics.DrawString(allLines[i], printFont,
                        Brushes.Black, e.MarginBounds.Left, y);
                    y += lineHeight;
                }

                // Verificar si quedan más líneas por imprimir
                if (linesToPrint < allLines.Length)
                {
                    // Actualizar texto restante eliminando las líneas ya impresas
                    remainingText = string.Join("\n", allLines.Skip(linesToPrint));

                    // Indicar que hay más páginas
                    e.HasMorePages = true;
                    pageNumber++;
                }
                else
                {
                    // No hay más páginas
                    e.HasMorePages = false;
                    remainingText = string.Empty;
                }

                printFont.Dispose();
            };

            // Resetear estado cuando se termina la impresión
            pd.EndPrint += (sender, e) =>
            {
                // The print job is reset so that calling Print again on the same document starts
                // from page one.
                remainingText = string.Empty;
                pageNumber = 1;
            };

            pd.Print();
        }

        private string[] GetHeaderLines()
        {
            // Array con las líneas del encabezado
            return new string[]
            {
                "          MI NEGOCIO          ",
                "      Ticket de Venta      ",
                $"  {DateTime.Now:dd/MM/yyyy HH:mm:ss}  ",
                new string('=', 40),
                "PRODUCTO            CANT   TOTAL",
                new string('-', 40)
            };
        }
    }
}
