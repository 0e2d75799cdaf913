/*
 * Prints a fixed sample sales ticket on a receipt printer, either drawn as graphics through a
 * PrintDocument or sent as a raw ESC/POS byte stream. The constructor settles the printer name
 * once, and both print paths then use it. PrintWithPrintDocument validates the name and draws a
 * single page in PrintTicketPage. PrintRawEscPos builds the byte stream with CreateEscPosTicket,
 * writes it to a temporary file and passes that file to PrintRawFile, which reads it back and
 * hands it to RawPrinterHelper as a string. UtilsPOS holds named ESC/POS command sequences.
 */
using Common.Utils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;

namespace Presentation.Informes
{
    public class NamedTicketPrinter
    {
        /// <summary>
        /// Set only in the constructor and read by both PrintWithPrintDocument and PrintRawEscPos.
        /// </summary>
        private string _printerName;

        public NamedTicketPrinter(string printerName = null)
        {
            // A null or empty name both trigger auto-detection.
            if (string.IsNullOrEmpty(printerName))
            {
                _printerName = GetDefaultThermalPrinter();
            }
            else
            {
                _printerName = printerName;
            }
            Console.WriteLine($"Usando impresora: {_printerName}");
        }
        
        /// <summary>
        /// The outer loop walks installed printers in the order the system lists them, so the first
        /// printer matching any keyword wins. Uppercasing the name makes the match case-insensitive
        /// against the uppercase keywords; for example, a printer named "pos-58" matches "POS".
        /// </summary>
        private string GetDefaultThermalPrinter()
        {
            // Palabras clave para impresoras térmicas
            var keywords = new List<string>() { 
                "EPSON", "TM-", "TMT", "THERMAL", "TICKET", "POS", 
                "RECEIPT", "CITIZEN", "STAR", "BIXOLON"
            };
            
            foreach (string printerName in PrinterSettings.InstalledPrinters)
            {
                foreach (string keyword in keywords)
                {
                    if (printerName.ToUpper().Contains(keyword))
                    {
                        return printerName;
                    }
                }
            }
            // When no name matches, a fresh PrinterSettings carries the system default printer's
            // name.
            return new PrinterSettings().PrinterName;
        }
        
        public void PrintWithPrintDocument()
        {
            PrintDocument pd = new PrintDocument();
            pd.PrinterSettings.PrinterName = _printerName;
            
            // IsValid is false when the name matches no installed printer, and the method throws
            // before any page handler is attached or anything is printed.
            if (!pd.PrinterSettings.IsValid)
            {
                throw new Exception($"Impresora '{_printerName}' no válida.");
            }
            
            // Print raises PrintPage for each page, and the handler sets HasMorePages to false, so
            // exactly one page is produced.
            pd.PrintPage += PrintTicketPage;
            pd.Print();
        }
        
        private void PrintTicketPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            Font font = new Font("Courier New", 9);
            float y = 10;
            float x = 10;
            // This 9-point line height is used to advance after every row, including the 12-point
            // header and the bold total.
            float lineHeight = font.GetHeight();
            
            // Centrar texto
            StringFormat sf = new StringFormat();
            // With Center alignment, the x passed to DrawString is the text's midpoint, so half
            // the page width centres the header.
            sf.Alignment = StringAlignment.Center;
            
            // Encabezado
            g.DrawString("MI NEGOCIO", new Font("Courier New", 12, FontStyle.Bold), 
                        Brushes.Black, e.PageBounds.Width / 2, y, sf);
            // The header advances two line heights to leave room for its larger font.
            y += lineHeight * 2;
            
            g.DrawString($"Fecha: {DateTime.Now:dd/MM/yyyy HH:mm:ss}", font, Brushes.Black, x, y);
            y += lineHeight * 1.5f;
            
            // PadLeft pads the single dash on the left to length 42, giving a rule of 42 dashes.
            g.DrawString("-".PadLeft(42, '-'), font, Brushes.Black, x, y);
            y += lineHeight;
            
            // Productos
            g.DrawString("PRODUCTO           CANT   TOTAL", font, Brushes.Black, x, y);
            y += lineHeight;
            
            g.DrawString("Producto 1           2   $100.00", font, Brushes.Black, x, y);
            y += lineHeight;
            
            g.DrawString("Producto 2           1    $50.00", font, Brushes.Black, x, y);
            y += lineHeight;
            
            g.DrawString("-".PadLeft(42, '-'), font, Brushes.Black, x, y);
            y += lineHeight;
            
            // Total
            Font boldFont = new Font("Courier New", 10, FontStyle.Bold);
            g.DrawString("TOTAL: $150.00", boldFont, Brushes.Black, x, y);
            
            e.HasMorePages = false;
        }
        
        // Método alternativo con ESC/POS directo
        public void PrintRawEscPos()
        {
            byte[] ticketData = CreateEscPosTicket();
            // GetTempFileName creates an empty file with a unique name, and WriteAllBytes then
            // overwrites it.
            string tempFile = Path.GetTempFileName();
            
            File.WriteAllBytes(tempFile, ticketData);
            
            try
            {
                PrintRawFile(tempFile, _printerName);
            }
            finally
            {
                // The temporary file is deleted whether or not printing succeeds.
                File.Delete(tempFile);
            }
        }
        
        private byte[] CreateEscPosTicket()
        {
            // Commands and text are appended in print order, which matters because each alignment
            // and bold command applies to all text after it until another command changes it.
            var ticket = new List<byte>();
            
            // Inicializar impresora
            ticket.AddRange(new byte[] { 0x1B, 0x40 }); // ESC @
            
            // Centrar
            ticket.AddRange(new byte[] { 0x1B, 0x61, 0x01 }); // ESC a 1
            
            // Encabezado
            ticket.AddRange(Encoding.ASCII.GetBytes("MI NEGOCIO\n"));
            ticket.AddRange(Encoding.ASCII.GetBytes("Ticket de Venta\n"));
            ticket.AddRange(Encoding.ASCII.GetBytes($"{DateTime.Now:dd/MM/yyyy HH:mm:ss}\n"));
            
            // Alinear izquierda
            ticket.AddRange(new byte[] { 0x1B, 0x61, 0x00 }); // ESC a 0
            
            // Same PadLeft pattern as the drawn ticket, giving 32 dashes.
            ticket.AddRange(Encoding.ASCII.GetBytes("-".PadLeft(32, '-') + "\n"));
            
            // Encabezados de columnas
            ticket.AddRange(new byte[] { 0x1B, 0x45, 0x01 }); // ESC E 1 (negrita ON)
            ticket.AddRange(Encoding.ASCII.GetBytes("PRODUCTO       CANT   TOTAL\n"));
            ticket.AddRange(new byte[] { 0x1B, 0x45, 0x00 }); // ESC E 0 (negrita OFF)
            
            // Productos
            ticket.AddRange(Encoding.ASCII.GetBytes("Producto 1     2      $100\n"));
            ticket.AddRange(Encoding.ASCII.GetBytes("Producto 2     1       $50\n"));
            
            ticket.AddRange(Encoding.ASCII.GetBytes("-".PadLeft(32, '-') + "\n"));
            
            // Total
            ticket.AddRange(new byte[] { 0x1B, 0x61, 0x02 }); // ESC a 2 (alinear derecha)
            ticket.AddRange(new byte[] { 0x1B, 0x45, 0x01 }); // ESC E 1 (negrita ON)
            ticket.AddRange(Encoding.ASCII.GetBytes("TOTAL: $150.00\n"));
            ticket.AddRange(new byte[] { 0x1B, 0x45, 0x00 }); // ESC E 0 (negrita OFF)
            
            // Espacios y cortar papel
            ticket.AddRange(Encoding.ASCII.GetBytes("\n\n\n"));
            // The three blank lines before this command feed the printed text past the cutting
            // point.
            ticket.AddRange(new byte[] { 0x1D, 0x56, 0x41, 0x00 }); // GS V A 0 (cortar)
            
            // Cortar (algunos modelos)
            ticket.AddRange(new byte[] { 0x1D, 0x56, 0x41, 0x00 });
            
            return ticket.ToArray();
        }
        
        private void PrintRawFile(string filePath, string printerName)
        {
            // Enviar el contenido en crudo a la cola de impresión
            try
            {
                // The bytes go to the print queue as they are, so the printer receives the
                // ESC/POS control bytes as commands.
                byte[] fileBytes = File.ReadAllBytes(filePath);
                
                // Every byte CreateEscPosTicket emits is below 0x80, so the ASCII round trip from
                // bytes to string keeps each one unchanged.
                RawPrinterHelper.SendStringToPrinter(printerName, Encoding.ASCII.GetString(fileBytes));
            }
            catch (Exception ex)
            {
                // Failures are only written to the console, so callers of PrintRawEscPos never see
                // an exception from sending.
                Console.WriteLine($"Error: {ex.Message}");
                Console.WriteLine("Recomiendo instalar: Install-Package RawPrint");
            }
        }
    }
    
    // Clase utilitaria para comandos ESC/POS
    public static class UtilsPOS
    {
        /// <summary>
        /// Each field is a complete command ready to append; INIT, CUT, the ALIGN fields and the
        /// BOLD fields hold the same bytes that CreateEscPosTicket writes inline.
        /// </summary>
        public static readonly byte[] INIT = { 0x1B, 0x40 };
        public static readonly byte[] CUT = { 0x1D, 0x56, 0x41, 0x00 };
        public static readonly byte[] CUT_PARTIAL = { 0x1D, 0x56, 0x42, 0x00 };
        public static readonly byte[] ALIGN_LEFT = { 0x1B, 0x61, 0x00 };
        public static readonly byte[] ALIGN_CENTER = { 0x1B, 0x61, 0x01 };
        public static readonly byte[] ALIGN_RIGHT = { 0x1B, 0x61, 0x02 };
        public static readonly byte[] BOLD_ON = { 0x1B, 0x45, 0x01 };
        public static readonly byte[] BOLD_OFF = { 0x1B, 0x45, 0x00 };
        public static readonly byte[] DOUBLE_HEIGHT_ON = { 0x1B, 0x21, 0x10 };
        public static readonly byte[] DOUBLE_WIDTH_ON = { 0x1B, 0x21, 0x20 };
        public static readonly byte[] NORMAL_TEXT = { 0x1B, 0x21, 0x00 };
        public static readonly byte[] OPEN_DRAWER = { 0x1B, 0x70, 0x00, 0x60, 0x60 };
    }
}
