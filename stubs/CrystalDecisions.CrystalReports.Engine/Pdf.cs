// Stand-in for Crystal Reports' PDF export (not served here): each page, as the printer gets it, is written
// as one JPEG image per page of a plain PDF file.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;

namespace CrystalDecisions.CrystalReports.Engine
{
    internal static class Pdf
    {
        internal static void escribir(Stream salida, Diseno diseno, IEnumerable<int> paginas)
        {
            var lista = paginas.ToList();
            var posiciones = new List<long>();
            void texto(string cadena)
            {
                byte[] bytes = Encoding.ASCII.GetBytes(cadena);
                salida.Write(bytes, 0, bytes.Length);
            }
            void objeto(FormattableString cabecera, byte[] flujo = null)
            {
                posiciones.Add(salida.Position);
                texto(posiciones.Count + " 0 obj\n" + FormattableString.Invariant(cabecera) + "\n");
                if (flujo != null)
                {
                    texto("stream\n");
                    salida.Write(flujo, 0, flujo.Length);
                    texto("\nendstream\n");
                }
                texto("endobj\n");
            }
            float ancho = diseno.papel.Width * 0.72f, alto = diseno.papel.Height * 0.72f;
            texto("%PDF-1.4\n");
            objeto($"<< /Type /Catalog /Pages 2 0 R >>");
            objeto($"<< /Type /Pages /Kids [{string.Join(" ", lista.Select((p, i) => (3 + 3 * i) + " 0 R"))}] /Count {lista.Count} >>");
            for (int i = 0; i < lista.Count; i++)
            {
                byte[] jpeg;
                int anchoImagen, altoImagen;
                // Each page goes in as a single JPEG of the whole sheet, so the PDF has no text
                // that can be selected or searched, unlike Crystal Reports' PDF export, which
                // writes the report's text as text.
                using (var imagen = diseno.imagen(lista[i]))
                using (var memoria = new MemoryStream())
                {
                    imagen.Save(memoria, ImageFormat.Jpeg);
                    jpeg = memoria.ToArray();
                    anchoImagen = imagen.Width;
                    altoImagen = imagen.Height;
                }
                byte[] contenido = Encoding.ASCII.GetBytes(FormattableString.Invariant($"q {ancho} 0 0 {alto} 0 0 cm /Im0 Do Q"));
                objeto($"<< /Type /Page /Parent 2 0 R /MediaBox [0 0 {ancho} {alto}] /Resources << /XObject << /Im0 {5 + 3 * i} 0 R >> >> /Contents {4 + 3 * i} 0 R >>");
                objeto($"<< /Length {contenido.Length} >>", contenido);
                objeto($"<< /Type /XObject /Subtype /Image /Width {anchoImagen} /Height {altoImagen} /ColorSpace /DeviceRGB /BitsPerComponent 8 /Filter /DCTDecode /Length {jpeg.Length} >>", jpeg);
            }
            long inicioTabla = salida.Position;
            texto("xref\n0 " + (posiciones.Count + 1) + "\n0000000000 65535 f \n");
            foreach (long posicion in posiciones)
                texto(posicion.ToString("D10") + " 00000 n \n");
            texto("trailer\n<< /Size " + (posiciones.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + inicioTabla + "\n%%EOF\n");
        }
    }
}
