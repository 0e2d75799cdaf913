using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    // Asistente por pasos: pestañas sin encabezados; la pantalla cambia de paso con SelectedIndex.
    public class WizardControl : TabControl
    {
        public WizardControl()
        {
            Appearance = TabAppearance.FlatButtons;
            ItemSize = new Size(0, 1);
            SizeMode = TabSizeMode.Fixed;
        }
    }
}
