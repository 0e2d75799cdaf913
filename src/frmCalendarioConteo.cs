/*
 * Public constructor builds the count-calendar grid, week buttons and context menu.
 */
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmCalendarioConteo : Form
    {
        public frmCalendarioConteo()
        {
            // Wires the Load handler that fills week columns and location rows.
            InitializeComponent();
        }
    }
}
