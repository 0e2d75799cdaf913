// Stand-in for FontAwesome.Sharp (not served here): the icons the program names, drawn as plain text glyphs.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace FontAwesome.Sharp
{
    public enum IconChar { AngleDoubleLeft, AngleDoubleRight, AnglesLeft, Eye }

    public enum FlipOrientation { Normal }

    internal static class Glifo
    {
        private static string texto(IconChar icono)
        {
            switch (icono)
            {
                case IconChar.AngleDoubleRight: return "»";
                case IconChar.Eye: return "◉";
                default: return "«";
            }
        }

        /// <summary>Draws the icon's glyph, centred and turned by the given degrees, in a square image of the given size.</summary>
        internal static Bitmap dibujar(IconChar icono, Color color, int tamano, double rotacion)
        {
            var imagen = new Bitmap(tamano, tamano);
            using (var g = Graphics.FromImage(imagen))
            using (var fuente = new Font(FontFamily.GenericSansSerif, tamano * 0.6f, FontStyle.Bold, GraphicsUnit.Pixel))
            using (var pincel = new SolidBrush(color))
            using (var formato = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                g.TextRenderingHint = TextRenderingHint.AntiAlias;
                g.TranslateTransform(tamano / 2f, tamano / 2f);
                g.RotateTransform((float)rotacion, MatrixOrder.Prepend);
                g.DrawString(texto(icono), fuente, pincel, 0, 0, formato);
            }
            return imagen;
        }
    }
}
