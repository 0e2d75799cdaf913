/*
 * Renders sales tickets and merchandise requisitions as bitmaps, writes each one to a temporary
 * file, prints it scaled to the full page width and then deletes the file. ImprimirTickets decides
 * whether a ticket yields one or two slips, and ImprimirRequisiciones prints one. Each slip is
 * drawn row by row, mostly in 15-pixel steps, on a canvas 280 pixels wide. The current branch in
 * UsuarioLoginCache picks the logo and, on tickets, the header and footer texts.
 * PrintFullWidthImage prints the file on one page or, when the scaled image is taller than the
 * page, hands page-by-page slicing to PrintTallImageFullWidth, which keeps its position in
 * _currentY between page events.
 */
using Common.Cache;
using Common.Entities;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;

namespace Presentation.Informes
{
    public class ImageToPrintDocument
    {
        public void ImprimirTickets(Ticket ticket, string impresora)
        {
            // A first printing yields two slips, ORIGINAL then COPIA, each rendered and printed as
            // its own job. Any other numeroImpresion yields a single REIMPRESION slip.
            if (ticket.numeroImpresion == 1)
            {
                PrintFullWidthTicket(ticket, "ORIGINAL", impresora);
                PrintFullWidthTicket(ticket, "COPIA", impresora);
            }
            else
            {
                PrintFullWidthTicket(ticket, "REIMPRESION", impresora);
            }
        }

        /// <summary>
        /// The reimpresion argument decides whether the slip carries the reprint suffix.
        /// </summary>
        public void ImprimirRequisiciones(ConfiguracionImpresoras configuracionImpresoras, Requisicion requisicion, string textoEstatus, bool reimpresion)
        {
            // Only the printer name is taken from the configuration object.
            PrintFullWidthRequisicion(requisicion, textoEstatus, reimpresion, configuracionImpresoras.nombreImpresora);
        }

        private void PrintFullWidthRequisicion(Requisicion requisicion, string estatus, bool reimpresion, string printerName = null)
        {
            // The image path returned here is a temporary file that is printed and then deleted.
            string imagePath = ImprimirRequisicion(requisicion, estatus, reimpresion);

            // 3. Configurar impresión SIN márgenes
            PrintFullWidthImage(imagePath, printerName);
            // Deleting only after PrintFullWidthImage returns is required: that method loads the
            // image from this file, and the file stays open until it disposes the image.
            File.Delete(imagePath);
        }

        private void PrintFullWidthTicket(Ticket ticket, string estatus, string printerName = null)
        {
            // The estatus word is drawn on the slip as a large heading.
            string imagePath = ImprimirTicket(ticket, estatus);

            // 3. Configurar impresión SIN márgenes
            PrintFullWidthImage(imagePath, printerName);
            File.Delete(imagePath);
        }

        private string ImprimirRequisicion(Requisicion requisicion, string textoEstatus, bool reimpresion)
        {

            // Layout is in pixels on a canvas 280 pixels wide, and most rows advance yInicial by
            // espacioVertical, which is 15.
            var anchoMaximoImpresion = 280;
            Font fuenteTotales = new Font("Courier New", 10, FontStyle.Bold);
            Font fuenteGeneral = new Font("Courier New", 8);
            float fontSizeTicket =  7;  
            float fontSizeTicketPequeño = 6;        // Pequeño
            float fontSizeTicketGrande = 11;        // Grande
            float ancho = 160;              // Ancho de la imagen (en píxeles)
            float alto = 40;

            int espacioVertical = 15;  // margin vertical
            int margenHorizontal = 2;   // margin horizontal
            var txt = "";
    
            Font font = new Font("Verdana", fontSizeTicket, FontStyle.Regular);
            Font fontPequeño = new Font("Verdana", fontSizeTicketPequeño, FontStyle.Regular);
            Font fontGrande = new Font("Verdana", fontSizeTicketGrande, FontStyle.Regular);
            Font fontProductos = new Font("Verdana", 7, FontStyle.Regular);

            SolidBrush brush = new SolidBrush(Color.Black);
            // The 1x1 bitmap only supplies a Graphics for font measurement; the real canvas is
            // bmp.
            using (Graphics g = Graphics.FromImage(new Bitmap(1, 1)))
            {
                float _boldHeight = fuenteTotales.GetHeight(g);
                float _normalHeight = fuenteGeneral.GetHeight(g);
                // Each product uses two 15-pixel rows, hence 30 per product. Lists of up to five
                // reserve a fixed 150 pixels, so short slips keep the same length.
                int alturaProducto = 30 * requisicion.productosRequisicion.Count();
                if (requisicion.productosRequisicion.Count() <= 5)
                    alturaProducto = 150;
                // The fixed 230 and 100 leave room for the logo, the rows above the products and
                // the rows below them. For 8 products the bitmap is 230 + 240 + 100 = 570 pixels
                // tall; for 3 products it is 230 + 150 + 100 = 480.
                int alturaTicket = 230 + alturaProducto + 100;
                Bitmap bmp = new Bitmap(anchoMaximoImpresion, alturaTicket);
                using (Graphics g1 = Graphics.FromImage(bmp))
                {
                    g1.Clear(Color.White);

                    StringFormat drawFormatnuevo = new StringFormat();
                    drawFormatnuevo.Alignment = StringAlignment.Center;

                    // Integer division gives 280 / 2 - 17 = 123. With the centered StringFormat,
                    // text drawn at this x is centered on 123, not on the canvas midpoint of 140.
                    float xIndicador = anchoMaximoImpresion / 2 - 17;
                    SizeF stringSize;
                    float yInicial = 50;

                    // The branch comes from the login cache, so the logo follows the user's
                    // current branch, not any field of the requisition.
                    var sucursalId = UsuarioLoginCache.sucursalActual.idSucursal.ToString();
                    // Branch ids are compared as strings, and an id in neither list gets no logo.
                    if (sucursalId == "100010" || sucursalId == "100020" || sucursalId == "100040")
                    {
                        g1.DrawImage(Properties.Resources.logoMa, 45, 7, ancho, alto);
                    }
                    else if (sucursalId == "100030" || sucursalId == "100050" || sucursalId == "100060" || sucursalId == "100070" || sucursalId == "100080" || sucursalId == "100090" || sucursalId == "101010" || sucursalId == "101020")
                    {
                        g1.DrawImage(Properties.Resources.logoTriunfoOficial, 45, 7, ancho, alto);
                    }

                    txt = $"________________________________________________________";
                    g1.DrawString(txt, font, brush, xIndicador, yInicial, drawFormatnuevo);

                    yInicial += espacioVertical;
                    txt = $"REQUISICIÓN DE MERCANCIA";
                    stringSize = g1.MeasureString(txt.ToString(), fontGrande);
                    // Centered by hand: x = (280 - measured width) / 2 - 15, using the width
                    // measured in the large font.
                    g1.DrawString(txt, fontGrande, brush, (anchoMaximoImpresion - stringSize.Width) / 2 - 15, yInicial);

                    yInicial += espacioVertical;
                    txt = $"________________________________________________________";
                    g1.DrawString(txt, font, brush, xIndicador, yInicial, drawFormatnuevo);
                    yInicial += espacioVertical;
                    txt = $"SOLICITA        : {requisicion.solicita.ToUpper()}";
                    g1.DrawString(txt, font, brush, margenHorizontal, yInicial);

                    yInicial += espacioVertical;
                    txt = $"COMENTARIOS: {requisicion.comentarios.ToUpper()}";
                    g1.DrawString(txt, font, brush, margenHorizontal, yInicial);

                    yInicial += espacioVertical;
                    // Prints the origin and its number padded to six digits, plus a suffix only on
                    // reprints. For example, consecutivoOrigen 42 with numeroImpresion 1 and
                    // reimpresion true ends in 000042-2.
                    txt = $"{requisicion.origen.ToString()}: {requisicion.consecutivoOrigen.ToString("000000")}{(reimpresion ? "-" + (requisicion.numeroImpresion + 1).ToString() : "")}";
                    // The x position reuses the title's measured width from above, so this row
                    // starts 20 pixels to the right of where the title starts.
                    g1.DrawString(txt, fontGrande, brush, (anchoMaximoImpresion - stringSize.Width) / 2 + 5, yInicial);

                    yInicial += espacioVertical;
                    txt = $"________________________________________________________";
                    g1.DrawString(txt, font, brush, xIndicador, yInicial, drawFormatnuevo);

                    yInicial += espacioVertical;
                    foreach (var producto in requisicion.productosRequisicion)
                    {
                        txt = $"{producto.codigoInterno}";
                        g1.DrawString(txt, fontProductos, brush, margenHorizontal, yInicial);
                        // The quantity sits 50 pixels to the right of the code on the same row;
                        // yInicial advances only after both are drawn.
                        txt = $" - {producto.cantidadRequisicion.ToString("N")}";
                        g1.DrawString(txt, fontProductos, brush, margenHorizontal + 50, yInicial);
                        yInicial += espacioVertical;
                        txt = $"{producto.descripcion}";
                        g1.DrawString(txt, fontProductos, brush, margenHorizontal, yInicial);
                        yInicial += espacioVertical;
                    }
                    // The padding puts the footer where a five-product slip would have it. With 3
                    // products, 30 * (5 - 3) = 60 pixels are added to the 90 already used.
                    if (requisicion.productosRequisicion.Count() <= 5)
                        yInicial += (30 * (5 - requisicion.productosRequisicion.Count()));
                    txt = $"________________________________________________________";
                    g1.DrawString(txt, font, brush, xIndicador, yInicial, drawFormatnuevo);
                    yInicial += espacioVertical;
                    // The folio is padded to five digits, so 7 prints as 00007.
                    txt = $"FOLIO: {requisicion.consecutivo.ToString("00000")}";
                    g1.DrawString(txt, font, brush, xIndicador, yInicial, drawFormatnuevo);
                    yInicial += espacioVertical;
                    txt = $"{requisicion.fechaCreacion.ToString("dd/MM/yyyy HH:mm:ss")}";
                    g1.DrawString(txt, font, brush, xIndicador, yInicial, drawFormatnuevo);

                    yInicial += espacioVertical;
                    txt = $"________________________________________________________";
                    g1.DrawString(txt, font, brush, xIndicador, yInicial, drawFormatnuevo);
                    yInicial += espacioVertical;
                    txt = $"{textoEstatus}";
                    g1.DrawString(txt, font, brush, xIndicador, yInicial, drawFormatnuevo);
                    yInicial += espacioVertical;

                }
                // A unique name in the temp folder; the caller deletes the file after printing.
                string tempPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString() + ".bmp");
                bmp.Save(tempPath, ImageFormat.Bmp);
                bmp.Dispose();
                fuenteTotales.Dispose();
                fuenteGeneral.Dispose();
                return tempPath;
            }
        }


        private string ImprimirTicket(Ticket ticket, string estatus)
        {
            // Uses the same canvas and spacing as the requisition layout, but each product takes
            // three rows instead of two.
            var anchoMaximoImpresion = 280;
            Font fuenteTotales = new Font("Courier New", 10, FontStyle.Bold);
            Font fuenteGeneral = new Font("Courier New", 8);
            float fontSizeTicket = 7;  
            float fontSizeTicketPequeño = 6;        // Pequeño
            float fontSizeTicketGrande = 11;        // Grande
            float ancho = 160;              // Ancho de la imagen (en píxeles)
            float alto = 40;



            int espacioVertical = 15;  // margin vertical
            int margenHorizontal = 2;   // margin horizontal
            var txt = "";

            Font font = new Font("Verdana", fontSizeTicket, FontStyle.Regular);
            Font fontPequeño = new Font("Verdana", fontSizeTicketPequeño, FontStyle.Regular);
            Font fontGrande = new Font("Verdana", fontSizeTicketGrande, FontStyle.Regular);


            SolidBrush brush = new SolidBrush(Color.Black);
            using (Graphics g = Graphics.FromImage(new Bitmap(1, 1)))
            {
                float _boldHeight = fuenteTotales.GetHeight(g);
                float _normalHeight = fuenteGeneral.GetHeight(g);
                // Each product draws three 15-pixel rows (45 pixels) but is budgeted 47. For
                // example, 4 products give 230 + 188 + 200 = 618 pixels.
                int alturaTicket = 230 + (47 * ticket.productosTicket.Count()) + 200;
                Bitmap bmp = new Bitmap(anchoMaximoImpresion, alturaTicket);
                using (Graphics g1 = Graphics.FromImage(bmp))
                {
                    g1.Clear(Color.White);

                    StringFormat drawFormatnuevo = new StringFormat();
                    drawFormatnuevo.Alignment = StringAlignment.Center;

                    float xIndicador = anchoMaximoImpresion / 2 - 17;
                    SizeF stringSize;
                    float yInicial = 50;

                    var sucursalId = UsuarioLoginCache.sucursalActual.idSucursal.ToString();
                    if (sucursalId == "100010" || sucursalId == "100020" || sucursalId == "100040")
                    {
                        g1.DrawImage(Presentation.Properties.Resources.logoMa, 45, 7, ancho, alto);
                    }
                    else if (sucursalId == "100030" || sucursalId == "100050" || sucursalId == "100060" || sucursalId == "100070" || sucursalId == "100080" || sucursalId == "100090" || sucursalId == "101010" || sucursalId == "101020")
                    {
                        g1.DrawImage(Properties.Resources.logoTriunfoOficial, 45, 7, ancho, alto);
                    }

                    // Header texts are read by fixed key from the current branch's configuration
                    // values, each on its own centered row.
                    txt = UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["textoImpresionTitulo"];
                    g1.DrawString(txt, font, brush, xIndicador, yInicial, drawFormatnuevo);

                    yInicial += espacioVertical;
                    txt = UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["textoImpresionRfc"];
                    g1.DrawString(txt, font, brush, xIndicador, yInicial, drawFormatnuevo);

                    yInicial += espacioVertical;
                    // One branch id prints the street line in the 6-point font and all others use
                    // the 7-point font; both advance by the same 15 pixels.
                    if (sucursalId == "100080")
                    {
                        txt = UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["textoImpresionCalleNumero"];
                        g1.DrawString(txt, fontPequeño, brush, xIndicador, yInicial, drawFormatnuevo);
                        yInicial += espacioVertical;
                    }
                    else
                    {
                        txt = UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["textoImpresionCalleNumero"];
                        g1.DrawString(txt, font, brush, xIndicador, yInicial, drawFormatnuevo);
                        yInicial += espacioVertical;
                    }

                    txt = UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["textoImpresionColoniaCp"];
                    g1.DrawString(txt, font, brush, xIndicador, yInicial, drawFormatnuevo);

                    yInicial += espacioVertical;
                    txt = UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["textoImpresionMunicipio"];
                    g1.DrawString(txt, font, brush, xIndicador, yInicial, drawFormatnuevo);

                    yInicial += espacioVertical;
                    txt = UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["textoImpresionTelefonos"];
                    g1.DrawString(txt, font, brush, xIndicador, yInicial, drawFormatnuevo);

                    yInicial += espacioVertical;
                    txt = $"{ticket.fechaCreacion.ToString("dd/MM/yyyy")}          {ticket.fechaCreacion.ToShortTimeString()}";
                    g1.DrawString(txt, font, brush, xIndicador, yInicial, drawFormatnuevo);

                    yInicial += espacioVertical;
                    txt = $"{estatus}";
                    stringSize = g1.MeasureString(txt.ToString(), fontGrande);
                    // The estatus word (ORIGINAL, COPIA or REIMPRESION from ImprimirTickets) is
                    // set in the large font and centered by hand from its measured width.
                    g1.DrawString(txt, fontGrande, brush, (anchoMaximoImpresion - stringSize.Width) / 2 - 15, yInicial);

                    yInicial += espacioVertical;
                    txt = $"________________________________________________________";
                    g1.DrawString(txt, font, brush, xIndicador, yInicial, drawFormatnuevo);
                    yInicial += espacioVertical;
                    // The consecutive is padded to six digits, with a -n suffix only after the
                    // first printing. Consecutivo 123 with numeroImpresion 3 prints TICKET #:
                    // 000123-3; with 1 it prints just 000123.
                    txt = $"TICKET #: {ticket.consecutivo.ToString("000000")}{(ticket.numeroImpresion > 1 ? "-" + ticket.numeroImpresion.ToString() : "")}";
                    g1.DrawString(txt, font, brush, xIndicador, yInicial, drawFormatnuevo);

                    yInicial += espacioVertical;
                    foreach (var producto in ticket.productosTicket)
                    {
                        g1.DrawString(producto.codigoInterno, font, brush, margenHorizontal, yInicial);
                        yInicial += espacioVertical;
                        g1.DrawString(producto.descripcion, font, brush, margenHorizontal, yInicial);
                        yInicial += espacioVertical;
                        // A quantity of exactly 0.5 or 0.6 is shown as 1/2; any other value prints
                        // with its default ToString.
                        txt = (producto.cantidad == 0.5 || producto.cantidad == 0.6 ? "1/2" : producto.cantidad.ToString());
                        g1.DrawString(txt, font, brush, margenHorizontal, yInicial);
                        // Quantity, unit price at +40 and line amount at +135 share one row. The N
                        // format groups digits according to the current culture.
                        txt = $"P.U. ${producto.precio.ToString("N")}";
                        g1.DrawString(txt, font, brush, margenHorizontal + 40, yInicial);
                        txt = $"${producto.importe.ToString("N")}";
                        g1.DrawString(txt, font, brush, margenHorizontal + 135, yInicial);
                        yInicial += espacioVertical;
                    }

                    // The total comes from ticket.monto, not from a sum of the product amounts.
                    txt = $"TOTAL: ${ticket.monto.ToString("N")}";
                    g1.DrawString(txt, fontGrande, brush, xIndicador, yInicial, drawFormatnuevo);
                    yInicial += espacioVertical;
                    txt = $"________________________________________________________";
                    g1.DrawString(txt, font, brush, xIndicador, yInicial, drawFormatnuevo);
                    yInicial += espacioVertical;
                    txt = $"LO ATENDIÓ: {ticket.atiende.ToUpper()}";
                    g1.DrawString(txt, font, brush, xIndicador, yInicial, drawFormatnuevo);

                    // The step is only 5 pixels here, so the next rule sits close under the
                    // attendant's name.
                    yInicial += (espacioVertical - 10);
                    txt = $"________________________________________________________";
                    g1.DrawString(txt, font, brush, xIndicador, yInicial, drawFormatnuevo);
                    yInicial += espacioVertical;
                    txt = "GRACIAS POR SU PREFERENCIA!";
                    g1.DrawString(txt, font, brush, xIndicador, yInicial, drawFormatnuevo);
                    yInicial += espacioVertical;
                    txt = UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["textoImpresionUrlPedidoEnLinea"];
                    g1.DrawString(txt, font, brush, xIndicador, yInicial, drawFormatnuevo);
                    yInicial += espacioVertical;
                    txt = "VISITENOS EN FACEBOOK";
                    g1.DrawString(txt, font, brush, xIndicador, yInicial, drawFormatnuevo);
                    yInicial += espacioVertical;
                    txt = UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["textoImpresionFacebook"];
                    g1.DrawString(txt, font, brush, xIndicador, yInicial, drawFormatnuevo);
                    yInicial += espacioVertical;
                    txt = UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["textoImpresionSucursal"];
                    g1.DrawString(txt, font, brush, xIndicador, yInicial, drawFormatnuevo);
                    yInicial += espacioVertical;

                }
                string tempPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString() + ".bmp");
                bmp.Save(tempPath, ImageFormat.Bmp);
                bmp.Dispose();
                fuenteTotales.Dispose();
                fuenteGeneral.Dispose();
                return tempPath;
            }
        }        

        /// <summary>
        /// Holds how far down the scaled image PrintTallImageFullWidth has printed, in page units.
        /// It lives on the instance so it survives from one PrintPage event to the next, and it
        /// returns to 0 when a tall image finishes, so the next slip printed through the same
        /// instance starts at the top.
        /// </summary>
        private int _currentY = 0;
        private void PrintFullWidthImage(string imagePath, string printerName)
        {
            // A missing file shows an alert and prints nothing. The caller still runs File.Delete,
            // which does not throw for a missing file.
            if (!File.Exists(imagePath))
            {
                Mensajes.alert("Error: Archivo de elemento a imprimir no encontrado", "Alertas");
                return;
            }

            using (Image image = Image.FromFile(imagePath))
            {
                PrintDocument pd = new PrintDocument();

                if (!string.IsNullOrEmpty(printerName))
                {
                    pd.PrinterSettings.PrinterName = printerName;
                }

                // 1. Configurar márgenes a CERO
                pd.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);

                // 2. Obtener tamaño máximo del papel (ajustar para tu impresora)
                int paperWidth = pd.DefaultPageSettings.PaperSize.Width;
                // These sizes are only written to the console; the layout below uses each page's
                // PageBounds instead.
                int paperHeight = pd.DefaultPageSettings.PaperSize.Height;

                Console.WriteLine($"Ancho papel: {paperWidth}, Alto: {paperHeight}");

                pd.PrintPage += (sender, e) =>
                {
                    // 3. Calcular escala para que la imagen TENGA el mismo ancho que el papel
                    float imageWidth = e.PageBounds.Width;
                    // The scale maps the bitmap's pixel width onto the page width. With a
                    // 280-pixel image and a page 300 units wide, scale is about 1.071, and a
                    // 618-pixel image becomes about 662 units tall.
                    float scale = imageWidth / image.Width;
                    float scaledHeight = image.Height * scale;

                    Console.WriteLine($"Imagen: {image.Width}x{image.Height}");
                    Console.WriteLine($"Escala: {scale}, Nueva altura: {scaledHeight}");

                    // 5. Dibujar la imagen con el ancho completo
                    if (scaledHeight > e.PageBounds.Height)
                    {
                        // A scaled image taller than the page is sliced across pages, and the
                        // helper sets HasMorePages.
                        PrintTallImageFullWidth(e, image, scale);
                    }
                    else
                    {// Centrar la imagen
                        // Because the scaled width equals the page width, xPos works out to 0 up
                        // to rounding, and the image spans the page.
                        float xPos = (e.PageBounds.Width - (image.Width * scale)) / 2;
                        e.Graphics.DrawImage(image, xPos, 0, image.Width * scale, scaledHeight);
                        e.HasMorePages = false;
                    }
                };

                pd.Print();
            }
        }


        private void PrintTallImageFullWidth(PrintPageEventArgs e, Image image, float scale)
        {
            // Usar un enfoque diferente que preserve la relación de aspecto
            int pageHeight = e.PageBounds.Height;
            int scaledImageHeight = (int)(image.Height * scale);

            // Calcular qué porción mostrar en la página actual
            if (_currentY == 0)
            {
                // Primera página - mostrar desde el inicio
                _currentY = 0;
            }

            // Each page draws at most one page height of the scaled image. Continuing the example
            // with a 500-unit page: page 1 shows 500 units from source row 0 for 466 rows, page 2
            // shows the remaining 162 units from source row 466 for 151 rows, and then the offset
            // resets.
            int visiblePortion = Math.Min(pageHeight, scaledImageHeight - _currentY);

            if (visiblePortion > 0)
            {
                // Coordenadas en la imagen ORIGINAL (sin escalar)
                int sourceY = (int)(_currentY / scale);
                // Both offsets are divided by scale to turn scaled page units back into rows of
                // the original bitmap, and the int casts drop any fraction.
                int sourceHeight = (int)(visiblePortion / scale);

                // Rectángulo fuente (en píxeles de la imagen original)
                Rectangle sourceRect = new Rectangle(0, sourceY, image.Width, sourceHeight);

                // Rectángulo destino (en la página, ancho COMPLETO)
                Rectangle destRect = new Rectangle(0, 0, e.PageBounds.Width, visiblePortion);

                // Dibujar sin distorsión
                e.Graphics.DrawImage(image, destRect, sourceRect, GraphicsUnit.Pixel);

                _currentY += visiblePortion;
                e.HasMorePages = _currentY < scaledImageHeight;
                if (!e.HasMorePages)
                {
                    // The reset matters because ImprimirTickets prints ORIGINAL and COPIA back to
                    // back through the same instance.
                    _currentY = 0;
                }
            }
            else
            {
                // With nothing left to draw, the job ends and the offset is cleared the same way.
                e.HasMorePages = false;
                _currentY = 0;
            }
        }
    }
}
