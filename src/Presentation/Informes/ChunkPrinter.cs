/*
 * Splits a string array into groups of up to 60 and prints each group as its own one-page job,
 * numbering lines continuously across jobs. Print walks the array in steps of 60. PrintChunk
 * builds each group's text, with a full header only for the group that starts at item 1 and a
 * footer only for the last group. PrintSinglePage draws that text inside the page margins. An
 * empty array prints nothing.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;

namespace Presentation.Informes
{
    public class ChunkPrinter
    {
        public void Print(string[] listado, string printerName = null)
        {
            int chunkSize = 60; // Items por página (ajustable)

            for (int i = 0; i < listado.Length; i += chunkSize)
            {
                string[] chunk = listado.Skip(i).Take(chunkSize).ToArray();
                // For 130 items the passes start at 0, 60 and 120, and only the third, where 120 +
                // 60 >= 130, is marked last.
                bool isLastChunk = (i + chunkSize >= listado.Length);

                PrintChunk(chunk, i + 1, isLastChunk, printerName);
            }
        }

        private void PrintChunk(string[] chunk, int startNumber, bool isLastChunk, string printerName)
        {
            System.Text.StringBuilder ticket = new System.Text.StringBuilder();

            // Encabezado solo en el primer chunk
            if (startNumber == 1)
            {
                ticket.AppendLine("          MI NEGOCIO          ");
                ticket.AppendLine("      Ticket de Venta      ");
                ticket.AppendLine($"  {DateTime.Now:dd/MM/yyyy HH:mm:ss}  ");
                ticket.AppendLine(new string('=', 40));
                ticket.AppendLine("PRODUCTO            CANT   TOTAL");
                ticket.AppendLine(new string('-', 40));
            }
            else
            {
                ticket.AppendLine("--- CONTINUACIÓN ---");
                ticket.AppendLine();
            }

            // Contenido del chunk
            for (int i = 0; i < chunk.Length; i++)
            {
                int number = startNumber + i;
                ticket.AppendLine($"Linea {number} {chunk[i],3} {chunk[i],8:C}");
            }

            // Pie solo en el último chunk
            if (isLastChunk)
            {
                // This works out to the item count times 10: the last of 130 items starts at 121
                // with 10 lines, so (121 + 10 - 1) * 10 = 1300.
                decimal total =( startNumber + chunk.Length - 1) * 10;
                ticket.AppendLine(new string('-', 40));
                ticket.AppendLine($"TOTAL: {total,33:C}");
                ticket.AppendLine();
                ticket.AppendLine("     ¡Gracias por su compra!     ");
            }

            // Imprimir el chunk
            PrintSinglePage(ticket.ToString(), printerName);
        }

        private void PrintSinglePage(string text, string printerName)
        {
            // Each group becomes a separate print job.
            PrintDocument pd = new PrintDocument();
            if (!string.IsNullOrEmpty(printerName))
            {
                pd.PrinterSettings.PrinterName = printerName;
            }

            pd.PrintPage += (sender, e) =>
            {
                Font printFont = new Font("Courier New", 9);

                // Dibujar todo el texto (confiar en que caben)
                RectangleF textArea = new RectangleF(
                    e.MarginBounds.Left,
                    e.MarginBounds.Top,
                    e.MarginBounds.Width,
                    e.MarginBounds.Height);

                // Text beyond the margin rectangle is clipped, not carried over, since
                // HasMorePages is set to false.
                e.Graphics.DrawString(text, printFont, Brushes.Black, textArea);
                printFont.Dispose();

                e.HasMorePages = false; // Una página por chunk
            };

            pd.Print();
        }
    }
}
