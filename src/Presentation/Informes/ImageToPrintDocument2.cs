/*
 * Renders sales tickets and stock requisitions as 280-pixel-wide PNG images in the temp folder,
 * then sends each image to a printer scaled to the paper width. ImprimirTickets renders every copy
 * first, then prints and deletes each file in turn. ImprimirRequisiciones goes through
 * PrintFullWidthRequisicion, which renders one image, prints it and deletes it. Both rendering
 * methods read the current branch from UsuarioLoginCache to pick a logo, and the ticket header
 * also takes its text from that branch's configuration values. PrintFullWidthImage does the
 * printing: its page handler passes images taller than one page to PrintTallImageFullWidth, which
 * keeps its progress in the _currentY field between pages.
 */
using Common.Cache;
using Common.Entities;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;


namespace Presentation.Informes
{
    /// <summary>
    /// Each instance keeps paging state in _currentY, so jobs printed through the same instance
    /// depend on running one after another.
    /// </summary>
    public class ImageToPrintDocument2 
    {
      
        /// <summary>
        /// Vertical offset, in page units of the scaled image, already printed for the job in
        /// progress. PrintTallImageFullWidth advances it on each page and sets it back to 0 after
        /// the last page, so the next job starts at the top. Locals with the same name in the
        /// rendering methods shadow it.
        /// </summary>
        int _currentY = 0;

        /// <summary>
        /// A first printing (numeroImpresion == 1) produces two images labelled ORIGINAL and COPIA;
        /// any other value produces a single REIMPRESION image. All images are rendered before any
        /// of them is printed.
        /// </summary>
        public void ImprimirTickets(Ticket ticket,string impresora)
        {
           
            // Dependiendo del ticket, usar funciones diferentes de creacion de imagen

            List<string> imagenesAImprimir = new List<string>();
          
            if (ticket.numeroImpresion == 1)
            {
                string rutaOriginal = PrintFullWidthTicket(ticket, "ORIGINAL", impresora);
                imagenesAImprimir.Add(rutaOriginal);

                string rutaCopia = PrintFullWidthTicket(ticket, "COPIA", impresora);
                imagenesAImprimir.Add(rutaCopia);
            }
            else
            {
                string rutaReimpresion = PrintFullWidthTicket(ticket, "REIMPRESION", impresora);
                imagenesAImprimir.Add(rutaReimpresion);
            }

            foreach(var ruta in imagenesAImprimir)
            {
                // The delete runs in finally, so the temp file is removed even when printing
                // throws, and a failed delete is ignored. If printing throws, the exception leaves
                // the loop once the delete has run.
                try { PrintFullWidthImage(ruta, impresora); }
                finally { try { if (File.Exists(ruta)) File.Delete(ruta); } catch { } }
            }
        }

    

        /// <summary>
        /// Prints on the printer named in the configuration. reimpresion only adds the print-count
        /// suffix to the origin line of the image.
        /// </summary>
        public void ImprimirRequisiciones(ConfiguracionImpresoras configuracionImpresoras, Requisicion requisicion, string textoEstatus,bool reimpresion)
        {
            PrintFullWidthRequisicion(requisicion,  textoEstatus, reimpresion, configuracionImpresoras.nombreImpresora);
        }

       


        private void PrintFullWidthRequisicion(Requisicion requisicion, string estatus, bool reimpresion, string printerName = null)
        {
            // The temp image is deleted even when printing throws, as in ImprimirTickets.
            string rutaImagen = ImprimirRequisicion(requisicion, estatus, reimpresion);
            try { PrintFullWidthImage(rutaImagen, printerName); }
            finally { try { if (File.Exists(rutaImagen)) File.Delete(rutaImagen); } catch { } }
        }

        /// <summary>
        /// Draws the requisition on a 280-pixel-wide white bitmap and returns the path of a new PNG
        /// in the temp folder. The file name is a fresh GUID, so separate calls get separate files,
        /// and the caller must delete the file.
        /// </summary>
        private string ImprimirRequisicion(Requisicion requisicion, string textoEstatus, bool reimpresion)
        {
            int longitudLinea = 280;

            // create fonts
            Font font_Encabezado = new Font("Courier New", 10, FontStyle.Bold);
            Font font_folio = new Font("Courier New", 8);


            float tamFont = 7f;
            float tamFont2 = 6f;
            float tamFont3 = 11f;

            float zoomImage = 160;
            float heightImage = 40;

            int salto = 15;
            // Not a vertical position: this is the 2 px left X margin for left-aligned lines, and
            // it shadows the field of the same name.
            int _currentY = 2;

            string text = "";
            Font robotoFont = new Font("Verdana", tamFont, FontStyle.Regular);
            Font robotoFont2 = new Font("Verdana", tamFont2, FontStyle.Regular);
            Font robotoFont3 = new Font("Verdana", tamFont3, FontStyle.Regular);
            Font font_Productos = new Font("Verdana", 7, FontStyle.Regular);

            SolidBrush brush = new SolidBrush(System.Drawing.Color.Black);

            // Each product takes two 15 px rows, so 30 px, and the area is sized for at least five
            // products. For example, 3 products give 150 and 8 give 240.
            int alto_Productos = 30 * requisicion.productosRequisicion.Count();

            if (requisicion.productosRequisicion.Count() <= 5)
            {
                alto_Productos = 5 * 30;
            }

            // Adds 230 px for the header and footer plus 100 spare. For example, 3 products give a
            // 480 px image and 8 give 570 px.
            int longitudAlto = 230 + alto_Productos + 100;

            Bitmap bmp = new Bitmap(longitudLinea, longitudAlto, PixelFormat.Format32bppArgb);

            using (Graphics g = Graphics.FromImage(bmp))
            {
                // Opcional, pero recomendado para mejor calidad
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

                g.Clear(System.Drawing.Color.White);
                // dibujar en bitmap

                StringFormat format = new StringFormat();
               format.Alignment = StringAlignment.Center;
                // Integer division gives 280/2 - 17 = 123, and with Center alignment each string
                // is centred on that X rather than on the image middle at 140.
                float startX = longitudLinea/2 - 17; // Posición X para el inicio del texto del Folio
                // Text starts below the logo, which is drawn at y = 7 with a height of 40.
                float currentY = 50; // Posición Y para el texto del Folio, puedes ajustarlo

               

                // The logo depends on the current branch id. An id in neither list draws no logo
                // and leaves the top band blank.
                string idSucursalActual=UsuarioLoginCache.sucursalActual.idSucursal.ToString();
                if(idSucursalActual=="100010" || idSucursalActual=="100020" || idSucursalActual=="100040")
                {
                    g.DrawImage(Properties.Resources.logoMa, 45, 7, zoomImage, heightImage);
                }else if(idSucursalActual == "100030" || idSucursalActual == "100050" || idSucursalActual == "100060" || idSucursalActual == "100070" ||
                        idSucursalActual == "100080" || idSucursalActual == "100090" || idSucursalActual == "101010" || idSucursalActual == "101020")
                {
                    g.DrawImage(Properties.Resources.logoTriunfoOficial, 45, 7, zoomImage, heightImage);
                }

               

                text = "________________________________________________________";
                g.DrawString(text, robotoFont, brush, startX, currentY, format);
                currentY += salto;

                text = "REQUISICIÓN DE MERCANCIA";
                SizeF Size = g.MeasureString(text.ToString(), robotoFont3);
                // Subtracting the measured width puts the title's centre at 125 px, close to the
                // 123 px centre used by the other centred lines.
                g.DrawString(text, robotoFont3, brush, (longitudLinea - Size.Width) / 2-15, currentY);
                currentY += salto;

                text = "________________________________________________________";
                g.DrawString(text, robotoFont, brush, startX, currentY, format);
                currentY += salto;


                text = "SOLICITA        : " + requisicion.solicita.ToUpper();
                g.DrawString(text, robotoFont, brush, _currentY, currentY);
                currentY += salto;

                text = "COMENTARIOS: " + requisicion.comentarios.ToUpper();
                g.DrawString(text, robotoFont, brush, _currentY, currentY);
                currentY += salto;
                // Shows the origin and the consecutive padded to six digits, so 42 becomes 000042.
                // On a reprint the suffix is numeroImpresion + 1, so a requisition printed once
                // shows -2.
                text = requisicion.origen.ToString() +": "+ requisicion.consecutivoOrigen.ToString("000000")+ (reimpresion? "-"+(requisicion.numeroImpresion+1).ToString() : "");
                g.DrawString(text, robotoFont3, brush, (longitudLinea - Size.Width) / 2 + 5, currentY);
                currentY += salto;

                text = "________________________________________________________";
                g.DrawString(text, robotoFont, brush, startX, currentY, format);
                currentY += salto;

                

                
                // Each product uses two rows: the code with its quantity 50 px to the right, then
                // the description. This matches the 30 px per product reserved in alto_Productos.
                foreach (var p in requisicion.productosRequisicion)
                {
                    text = p.codigoInterno;
                    g.DrawString(text, font_Productos, brush, _currentY, currentY);
                    // The N format uses group separators and, by default, two decimals in the
                    // current culture, so 12 becomes 12.00 under en-US.
                    text = " - "+ p.cantidadRequisicion.ToString("N");
                    g.DrawString(text, font_Productos, brush, _currentY+50, currentY);
                    currentY += salto;
                    text = p.descripcion;
                    g.DrawString(text, font_Productos, brush, _currentY, currentY);
                    currentY += salto;
                  
                }

                // Pads short lists to the height of five products so the footer lands in the same
                // place for any list of up to five. For example, 2 products skip 90 px.
                if (requisicion.productosRequisicion.Count() <= 5)
                {
                   int noProductos = 5 - requisicion.productosRequisicion.Count();
                    currentY += 30* noProductos;
                }


                text = "________________________________________________________";
                g.DrawString(text, robotoFont, brush, startX, currentY, format);
                currentY += salto;

                // Folio padded to five digits, so 7 becomes 00007.
                text = "FOLIO: " + requisicion.consecutivo.ToString("00000");
                g.DrawString(text, robotoFont, brush, startX, currentY, format);
                currentY += salto;

                text = requisicion.fechaCreacion.ToString(@"dd/MM/yyyy HH:mm:ss");
                g.DrawString(text, robotoFont, brush, startX, currentY, format);
                currentY += salto;

                text = "________________________________________________________";
                g.DrawString(text, robotoFont, brush, startX, currentY, format);
                currentY += salto;

                text = textoEstatus;
                g.DrawString(text, robotoFont, brush, startX, currentY, format);
                currentY += salto;

            }

            //Devolver un path temporal
            string tempPath = Path.Combine(Path.GetTempPath(), $"{Guid.NewGuid()}.png");
            // The file is written before the bitmap is released. The path goes back to
            // PrintFullWidthRequisicion, which prints and deletes it.
            bmp.Save(tempPath, ImageFormat.Png);
            bmp.Dispose();
            font_Encabezado.Dispose();
            font_folio.Dispose();

            return tempPath;
        }
        /// <summary>
        /// Only renders the ticket image and returns its path. ImprimirTickets does the printing
        /// and deletes the file.
        /// </summary>
        private string PrintFullWidthTicket(Ticket ticket, string estatus, string printerName = null)
        {
            string rutaImagen = ImprimirTicket(ticket, estatus);
            return rutaImagen;
        }

        /// <summary>
        /// Draws the ticket under one label (ORIGINAL, COPIA or REIMPRESION) and returns a temp PNG
        /// path that the caller must delete.
        /// </summary>
        private string ImprimirTicket(Ticket ticket, string estatus)
        {
            int longitudLinea = 280;

            // create fonts
            Font font_Encabezado = new Font("Courier New", 10, FontStyle.Bold);
            Font font_folio = new Font("Courier New", 8);


            float tamFont = 7f;
            float tamFont2 = 6f;
            float tamFont3 = 11f;

            float zoomImage = 160;
            float heightImage = 40;

            int salto = 15;
            int _currentY = 2;

            string text = "";
            Font robotoFont = new Font("Verdana", tamFont, FontStyle.Regular);
            Font robotoFont2 = new Font("Verdana", tamFont2, FontStyle.Regular);
            Font robotoFont3 = new Font("Verdana", tamFont3, FontStyle.Regular);

            SolidBrush brush = new SolidBrush(System.Drawing.Color.Black);

            // Each product uses three 15 px rows (45 px) and is given 47; 230 + 200 covers the
            // header and footer. For example, 2 products give 524 px and 10 give 900 px.
            int longitudAlto = 230+ 47 * ticket.productosTicket.Count()+200;

            Bitmap bmp = new Bitmap(longitudLinea, longitudAlto, PixelFormat.Format32bppArgb);

            using (Graphics g = Graphics.FromImage(bmp))
            {
                // Opcional, pero recomendado para mejor calidad
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

                g.Clear(System.Drawing.Color.White);
                // dibujar en bitmap

                StringFormat format = new StringFormat();
                format.Alignment = StringAlignment.Center; // Centra horizontalmente
                float startX = longitudLinea / 2 - 17; // Posición X para el inicio del texto del Folio
                float currentY = 50; // Posición Y para el texto del Folio, puedes ajustarlo


               

                string idSucursalActual = UsuarioLoginCache.sucursalActual.idSucursal.ToString();
                if (idSucursalActual == "100010" || idSucursalActual == "100020" || idSucursalActual == "100040")
                {
                    g.DrawImage(Properties.Resources.logoMa, 45, 7, zoomImage, heightImage);
                }
                else if (idSucursalActual == "100030" || idSucursalActual == "100050" || idSucursalActual == "100060" || idSucursalActual == "100070" ||
                        idSucursalActual == "100080" || idSucursalActual == "100090" || idSucursalActual == "101010" || idSucursalActual == "101020")
                {
                    g.DrawImage(Properties.Resources.logoTriunfoOficial, 45, 7, zoomImage, heightImage);
                }

                // The header lines come from the current branch's configuration values under fixed
                // keys and are drawn centred, one per 15 px row.
                string textoImpresionTitulo= UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["textoImpresionTitulo"];
                text = textoImpresionTitulo;
                g.DrawString(text, robotoFont, brush, startX, currentY, format);
                currentY += salto;

                string textoImpresionRfc = UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["textoImpresionRfc"];
                text = textoImpresionRfc;
                g.DrawString(text, robotoFont, brush, startX, currentY, format);
                currentY += salto;

               
                // Only branch 100080 draws the street line in the 6 pt font; every other branch
                // uses 7 pt.
                if (idSucursalActual=="100080")
                {
                    string textoImpresionCalleNumero = UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["textoImpresionCalleNumero"];
                    text = textoImpresionCalleNumero;
                    g.DrawString(text, robotoFont2, brush, startX, currentY, format);
                    currentY += salto;
                }else
                {
                    string textoImpresionCalleNumero = UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["textoImpresionCalleNumero"];
                    text = textoImpresionCalleNumero;
                    g.DrawString(text, robotoFont, brush, startX, currentY, format);
                    currentY += salto;
                }

                string textoImpresionColoniaCp = UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["textoImpresionColoniaCp"];
                text = textoImpresionColoniaCp;
                g.DrawString(text, robotoFont, brush, startX, currentY, format);
                currentY += salto;

                string textoImpresionMunicipio = UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["textoImpresionMunicipio"];
                text = textoImpresionMunicipio;
                g.DrawString(text, robotoFont, brush, startX, currentY, format);
                currentY += salto;

                string textoImpresionTelefonos = UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["textoImpresionTelefonos"];
                text = textoImpresionTelefonos;
                g.DrawString(text, robotoFont, brush, startX, currentY, format);
                currentY += salto;

                // Date and short time, separated by spaces. ToShortTimeString follows the current
                // culture.
                text = ticket.fechaCreacion.ToString("dd/MM/yyyy") + "          " + ticket.fechaCreacion.ToShortTimeString();
                g.DrawString(text, robotoFont, brush, startX, currentY, format);
                currentY += salto;

                // The label is measured in the 11 pt font and centred at 125 px, like the
                // requisition title.
                text = estatus;
                SizeF Size = g.MeasureString(text.ToString(), robotoFont3);
                g.DrawString(text, robotoFont3, brush, (longitudLinea - Size.Width) / 2 - 15, currentY);
                currentY += salto;

                text = "________________________________________________________";
                g.DrawString(text, robotoFont, brush, startX, currentY, format);
                currentY += salto;
                // Consecutive padded to six digits. The suffix appears only from the second
                // printing, so numeroImpresion 3 gives 000123-3. ORIGINAL and COPIA both show just
                // 000123.
                text = "TICKET #: " + ticket.consecutivo.ToString("000000") + (ticket.numeroImpresion > 1 ? "-" + (ticket.numeroImpresion).ToString() : "");
                g.DrawString(text, robotoFont, brush, startX, currentY, format);
                currentY += salto;

              

                // Each product uses three rows: code, upper-cased description, then quantity, unit
                // price and line amount at X = 2, 42 and 137.
                foreach (var x in ticket.productosTicket)
                {
                    g.DrawString(x.codigoInterno, robotoFont, brush,_currentY, currentY);
                    currentY += salto;
                    g.DrawString(x.descripcion.ToUpper(), robotoFont, brush, _currentY, currentY);
                    currentY += salto;

                    // Quantities of exactly 0.5 or 0.6 print as 1/2. Any other value prints its
                    // default text, so 2 prints as 2 and 1.5 as 1.5.
                    if(x.cantidad == 0.5 || x.cantidad == 0.6)
                    {
                        text = "1/2";
                    }else { text = x.cantidad.ToString(); }
                    g.DrawString(text, robotoFont, brush, _currentY, currentY);
                    text = "P.U. $" + x.precio.ToString("N");
                    g.DrawString(text, robotoFont, brush, _currentY + 40, currentY);
                    text = "$" + x.importe.ToString("N");
                    g.DrawString(text, robotoFont, brush, _currentY + 135, currentY);

                    currentY += salto;
                }
                text = "TOTAL: $" + ticket.monto.ToString("N");
                g.DrawString(text, robotoFont3, brush, startX, currentY, format);
                currentY += salto;

                text = "________________________________________________________";
                g.DrawString(text, robotoFont, brush, startX, currentY, format);
                currentY += salto;

                text = "LO ATENDIÓ: " + ticket.atiende.ToUpper();
                g.DrawString(text, robotoFont, brush, startX, currentY, format);
                // Advances only 5 px so the rule below sits just under the attendant line.
                currentY += salto-10;

                text = "________________________________________________________";
                g.DrawString(text, robotoFont, brush, startX, currentY, format);
                currentY += salto;

                text = "GRACIAS POR SU PREFERENCIA!";
                g.DrawString(text, robotoFont, brush, startX, currentY, format);
                currentY += salto;

                string textoImpresionUrlPedidoEnLinea = UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["textoImpresionUrlPedidoEnLinea"];
                text = textoImpresionUrlPedidoEnLinea;
                g.DrawString(text, robotoFont, brush, startX, currentY, format);
                currentY += salto;

                text = "VISITENOS EN FACEBOOK";
                g.DrawString(text, robotoFont, brush, startX, currentY, format);
                currentY += salto;

                string textoImpresionFacebook = UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["textoImpresionFacebook"];
                text = textoImpresionFacebook;
                g.DrawString(text, robotoFont, brush, startX, currentY, format);
                currentY += salto;

                string textoImpresionSucursal = UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["textoImpresionSucursal"];
                text = textoImpresionSucursal;
                g.DrawString(text, robotoFont, brush, startX, currentY, format);
                currentY += salto;


            }
            
            string tempPath = Path.Combine(Path.GetTempPath(), $"{Guid.NewGuid()}.png");
            // The finally block releases the bitmap, fonts and brush even if Save fails. The path
            // is returned only when Save succeeds.
            try { bmp.Save(tempPath, ImageFormat.Png); }
            finally { bmp?.Dispose(); font_Encabezado.Dispose(); font_folio.Dispose(); robotoFont.Dispose(); robotoFont2.Dispose(); robotoFont3.Dispose(); brush.Dispose(); }

            return tempPath;
        }
        /// <summary>
        /// Prints one image file on the named printer, or on the default printer when the name is
        /// null or empty. A missing file shows an alert and prints nothing.
        /// </summary>
        private void PrintFullWidthImage(string imagePath, string printerName)
        {
            if (!File.Exists(imagePath))
            {
                Mensajes.alert("Error: Archivo de elemento a imprimir no encontrado", "Alertas");
               
                return;
            }

            // The stream stays open for the whole print because GDI+ needs the source stream of an
            // image loaded with Image.FromStream for as long as the image is used. Both close
            // after Print returns.
            using (FileStream fs = new FileStream(imagePath, FileMode.Open, FileAccess.Read))
            using (Image image = Image.FromStream(fs))
            {
                PrintDocument pd = new PrintDocument();
                if (!string.IsNullOrEmpty(printerName))
                {
                    pd.PrinterSettings.PrinterName = printerName;
                }

                // With zero margins, the handler sizes everything from PageBounds, the full sheet.
                pd.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);

                 int imagePictureHeight = pd.DefaultPageSettings.PaperSize.Width;
                 int imagePictureWidth = pd.DefaultPageSettings.PaperSize.Height;

                // Runs once per page. scale maps image width to page width: a 280 px image on a
                // 315-unit-wide page gives 1.125, so a 600 px image becomes 675 units tall.
                pd.PrintPage += (sender, e) =>
                {
                    // Calcular escala para que la imagen ocupe todo el ancho
                    float scale = (float)e.PageBounds.Width / image.Width;
                    float scaledHeight = image.Height * scale;

                    // Si la imagen es más alta que la página, necesitaremos múltiples páginas
                    if (scaledHeight > e.PageBounds.Height)
                    {
                        // Imprimir por partes
                        PrintTallImageFullWidth(e, image, scale);
                    }
                    else
                    {
                        // La imagen cabe en una sola página
                        float x = (e.PageBounds.Width - image.Width * scale)/2;
                        // Because scale is page width divided by image width, x works out to 0.
                        // The image is drawn from the top, and the job ends after this page.
                        e.Graphics.DrawImage(image, x, 0, image.Width * scale, scaledHeight);
                        e.HasMorePages = false;
                    }
                };

                // Print runs the page events before returning, so the image and stream are still
                // open while pages are drawn.
                pd.Print();
            }
        }

        /// <summary>
        /// Draws the next page-height slice of a tall image and records progress in _currentY, in
        /// page units. Every page of a tall image comes here, because the height test in the
        /// handler gives the same result on each page.
        /// </summary>
        private void PrintTallImageFullWidth(PrintPageEventArgs e, Image image, float scale)
        {
            int pageHeight = e.PageBounds.Height;
            int scaledHeight = (int)(image.Height * scale);


            if (_currentY == 0)
            {
                _currentY = 0; // Reset al inicio
            }

            // The slice height is whatever remains of the scaled image, capped at one page. For
            // example, with a scaled height of 1125 and a page height of 1100, page one draws 1100
            // and page two draws 25.
            int remainingHeight = Math.Min(pageHeight, scaledHeight - _currentY);

            if (remainingHeight > 0)
            {
                // Source rows are page units divided by scale. With scale 1.125, offset 1100
                // starts at image row 977 and a 25-unit slice covers 22 rows; truncation to int
                // can drop part of a row.
                int sourceY = (int)(_currentY / scale);
                int sourceHeight = (int)(remainingHeight / scale);

                Rectangle sourceRect = new Rectangle(0, sourceY, image.Width, sourceHeight);
                // The slice fills the full page width, starting at the top of the page.
                Rectangle destRect = new Rectangle(0, 0, e.PageBounds.Width, remainingHeight);

                e.Graphics.DrawImage(image, destRect, sourceRect, GraphicsUnit.Pixel);
                _currentY += remainingHeight;

                // Determinar si hay más páginas
                e.HasMorePages = _currentY < scaledHeight;
                // Resetting after the last page lets the same instance print another tall image
                // from its top.
                if (!e.HasMorePages)
                {
                    _currentY = 0; // Para el próximo trabajo de impresión
                }
            }
            else
            {
                // Nothing is left to draw, so the job ends here and the offset is reset.
                e.HasMorePages = false;
                _currentY = 0; // Para el próximo trabajo de impresión
            }
        }
    }
}
