/*
 * Renders the whole list onto one tall bitmap 300 pixels wide, then prints it as a run of narrow
 * horizontal slices, one slice per page. PrintSuperLongTicket draws a bold heading, one numbered
 * row per item and an item count. PrintBitmapInChunks then hooks a page handler whose captured
 * currentY carries the next source row from one page to the next.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;

namespace Presentation.Informes
{
    public class ContinuousSimulationPrinter
    {
        public void PrintSuperLongTicket(string[] listado, string printerName = null)
        {
            PrintDocument pd = new PrintDocument();
            if (!string.IsNullOrEmpty(printerName))
            {
                pd.PrinterSettings.PrinterName = printerName;
            }

            // Crear un bitmap de ticket completo
            Font printFont = new Font("Courier New", 8);
            float lineHeight = printFont.GetHeight();

            // Altura total del ticket
            float totalHeight = (listado.Length + 10) * lineHeight;

            using (Bitmap fullTicket = new Bitmap(300, (int)totalHeight))
            {
                using (Graphics g = Graphics.FromImage(fullTicket))
                {
                    g.Clear(Color.White);
                    float y = 0;

                    // Encabezado
                    g.DrawString("TICKET COMPLETO", new Font("Courier New", 10, FontStyle.Bold),
                                Brushes.Black, 80, y);
                    y += lineHeight * 2;

                    // Línea de items
                    for (int i = 0; i < listado.Length; i++)
                    {
                        g.DrawString($"{i + 1,4}. Item {listado[i]}", printFont, Brushes.Black, 10, y);
                        y += lineHeight;
                    }

                    y += lineHeight;
                    g.DrawString($"Total items: {listado.Length}", printFont, Brushes.Black, 10, y);

                    // Imprimir en partes
                    PrintBitmapInChunks(pd, fullTicket, printFont.Height);
                }
            }

            printFont.Dispose();
        }

        private void PrintBitmapInChunks(PrintDocument pd, Bitmap fullTicket, int chunkHeight)
        {
            int currentY = 0;
            int totalHeight = fullTicket.Height;

            pd.PrintPage += (sender, e) =>
            {
                // Each page takes one font height plus 10 pixels, starting at the current row, so
                // the page count grows with the bitmap height divided by that slice.
                int heightToDraw = Math.Min(chunkHeight, totalHeight - currentY) + 10;

                if (heightToDraw > 0)
                {
                    Rectangle sourceRect = new Rectangle(0, currentY, fullTicket.Width, heightToDraw);
                    e.Graphics.DrawImage(fullTicket, 0, 0, sourceRect, GraphicsUnit.Pixel);

                    currentY += heightToDraw;
                    e.HasMorePages = currentY < totalHeight;
                }
                else
                {
                    e.HasMorePages = false;
                }
            };

            pd.Print();
        }
    }
}
