// Stand-in for FontAwesome.Sharp's IconPictureBox (package not served here): a PictureBox whose Image is the icon's glyph.
using System.Drawing;
using System.Windows.Forms;

namespace FontAwesome.Sharp
{
    public class IconPictureBox : PictureBox
    {
        private IconChar iconChar;
        private Color iconColor = Color.Black;
        private int iconSize = 32;

        public IconPictureBox()
        {
            redibujar();
        }

        public IconChar IconChar { get => iconChar; set { iconChar = value; redibujar(); } }

        public Color IconColor { get => iconColor; set { iconColor = value; redibujar(); } }

        public int IconSize { get => iconSize; set { iconSize = value; redibujar(); } }

        /// <summary>The glyph is always drawn with GDI+ here.</summary>
        public bool UseGdi { get; set; }

        private void redibujar()
        {
            var anterior = Image;
            Image = Glifo.dibujar(iconChar, iconColor, iconSize, 0);
            anterior?.Dispose();
        }
    }
}
