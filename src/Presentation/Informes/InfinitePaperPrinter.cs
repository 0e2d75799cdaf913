/*
 * Prints a list as one text ticket on a single very tall page, going on to more pages only if the
 * text outgrows it. PrintLongTicket builds the text with BuildLongTicket, picks a tall paper size
 * with GetContinuousPaperSize and splits the text into lines. The page handler draws those lines
 * top to bottom. The captured currentLine index carries over between pages, and the font is
 * released in EndPrint after the last page.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Text;

namespace Presentation.Informes
{
    public class InfinitePaperPrinter
    {
        public void PrintLongTicket(string[] listado, string printerName = null)
        {
            // Construir el ticket
            string ticketCompleto = BuildLongTicket(listado);

            PrintDocument pd = new PrintDocument();
            if (!string.IsNullOrEmpty(printerName))
            {
                pd.PrinterSettings.PrinterName = printerName;
            }

            // Configurar papel continuo
            pd.DefaultPageSettings.PaperSize = GetContinuousPaperSize(pd.PrinterSettings);

            // Preparar texto línea por línea
            string[] allLines = ticketCompleto.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
            int currentLine = 0;
            int totalLines = allLines.Length;

            Font printFont = new Font("Courier New", 8);
            pd.PrintPage += (sender, e) =>
            {
                float yPos = 0;
                float xPos = 10;
                float lineHeight = printFont.GetHeight();
                float pageHeight = e.PageBounds.Height;

                // Dibujar líneas hasta llenar la página
                while (currentLine < totalLines && yPos + lineHeight <= pageHeight)
                {
                    e.Graphics.DrawString(allLines[currentLine], printFont, Brushes.Black, xPos, yPos);
                    yPos += lineHeight;
                    currentLine++;
                }

                // Verificar si hay más páginas
                e.HasMorePages = currentLine < totalLines;

                if (!e.HasMorePages)
                {
                    // The reset lets the same handler start from the top if the document is
                    // printed again.
                    currentLine = 0; // Resetear para próxima impresión
                }
            };

            // Evento para limpiar recursos después de imprimir todas las páginas
            pd.EndPrint += (sender, e) =>
            {
                printFont.Dispose();
            };

            pd.Print();
        }

        private PaperSize GetContinuousPaperSize(PrinterSettings settings)
        {
            // Buscar tamaño personalizado que tenga mucha altura
            foreach (PaperSize ps in settings.PaperSizes)
            {
                // The first size in the printer's list that matches wins: its upper-cased name
                // contains CONTINUOUS, ROLL or CUSTOM, or its height exceeds 5000 hundredths of an
                // inch (50 inches).
                string nombre = ps.PaperName.ToUpper();

                // Buscar términos relacionados con papel continuo
                if (nombre.Contains("CONTINUOUS") ||
                    nombre.Contains("ROLL") ||
                    nombre.Contains("CUSTOM") ||
                    ps.Height > 5000)
                {
                    Console.WriteLine($"Usando papel: {ps.PaperName} ({ps.Height} unidades)");
                    return ps;
                }
            }

            // Si no se encuentra, crear tamaño personalizado
            Console.WriteLine("Usando tamaño personalizado de 20000 unidades");
            // The fallback size is in hundredths of an inch: 283 wide (2.83 in) by 20000 tall (200
            // in).
            return new PaperSize("CustomLong", 283, 20000);
        }

        private string BuildLongTicket(string[] listado)
        {
            StringBuilder sb = new StringBuilder();

            // Encabezado
            sb.AppendLine("=".PadRight(48, '='));
            sb.AppendLine("MI NEGOCIO".PadLeft(25));
            sb.AppendLine("TICKET LARGO".PadLeft(26));
            sb.AppendLine(DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss").PadLeft(30));
            sb.AppendLine("=".PadRight(48, '='));

            // Cabecera
            sb.AppendLine("#   VALOR   DESCRIPCION");
            sb.AppendLine("-".PadRight(48, '-'));

            // Contenido principal
            for (int i = 0; i < listado.Length; i++)
            {
                // Each item's string fills both the value column and the description. Item "7" at
                // index 0 prints as "  1  $    7   Producto número 7".
                sb.AppendLine($"{i + 1,3}  ${listado[i],5}   Producto número {listado[i]}");
            }

            // Pie
            sb.AppendLine("-".PadRight(48, '-'));
            // The total is a flat 10 per item, so 25 items give 250.00.
            decimal total = listado.Length * 10.0m;
            sb.AppendLine("TOTAL: $" + total.ToString("0.00").PadLeft(40));
            sb.AppendLine();
            sb.AppendLine("¡GRACIAS POR SU COMPRA!".PadLeft(32));

            // Espacio para cortar
            sb.AppendLine();

            return sb.ToString();
        }
    }
}
