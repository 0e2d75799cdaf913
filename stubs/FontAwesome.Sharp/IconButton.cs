// Stand-in for FontAwesome.Sharp's IconButton (package not served here): a Button whose Image is the icon's glyph.
using System.Drawing;
using System.Windows.Forms;

namespace FontAwesome.Sharp
{
    public class IconButton : Button
    {
        private IconChar iconChar;
        private Color iconColor = Color.Black;
        private int iconSize = 48;
        private double rotation;

        public IconButton()
        {
            redibujar();
        }

        public IconChar IconChar { get => iconChar; set { iconChar = value; redibujar(); } }

        public Color IconColor { get => iconColor; set { iconColor = value; redibujar(); } }

        public int IconSize { get => iconSize; set { iconSize = value; redibujar(); } }

        /// <summary>
        /// Flip is stored but never used when the glyph is drawn, unlike FontAwesome.Sharp, where
        /// it mirrors the icon.
        /// </summary>
        public FlipOrientation Flip { get; set; }

        public double Rotation { get => rotation; set { rotation = value; redibujar(); } }

        private void redibujar()
        {
            var anterior = Image;
            Image = Glifo.dibujar(iconChar, iconColor, iconSize, rotation);
            anterior?.Dispose();
        }
    }
}
