/*
 * Shows the weekday, date and time, refreshed each second.
 */
using System;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmHoraFecha : Form
    {
        public frmHoraFecha()
        {
            InitializeComponent();
            // Fills the label at once instead of leaving it blank until the first tick.
            timerHora_Tick(this, EventArgs.Empty);
        }

        private void timerHora_Tick(object sender, EventArgs e)
        {
            lblFecha.Text = DateTime.Now.ToString("dddd dd/MM/yyyy\nHH:mm:ss");
        }
    }
}
