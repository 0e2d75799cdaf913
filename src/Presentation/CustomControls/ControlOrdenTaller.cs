using System.Drawing;
using System.Windows.Forms;

namespace Presentation.CustomControls
{
    /// <summary>
    /// Work-order tile of the workshop board: the status image and the number on the left, a one-column grid of
    /// details (one row per header) on the right.
    /// </summary>
    public class ControlOrdenTaller : UserControl
    {
        public PictureBox ImagenEstatus;
        public Label Consecutivo;
        public DataGridView Informacion;

        public ControlOrdenTaller()
        {
            ImagenEstatus = new PictureBox { Location = new Point(5, 5), Size = new Size(64, 64), SizeMode = PictureBoxSizeMode.Zoom, Cursor = Cursors.Hand };
            Consecutivo = new Label { Location = new Point(5, 72), Size = new Size(64, 20), Font = new Font("Arial", 10F, FontStyle.Bold), TextAlign = ContentAlignment.MiddleCenter };
            Informacion = new DataGridView
            {
                Location = new Point(75, 5), Size = new Size(300, 88), ColumnHeadersVisible = false, RowHeadersWidth = 130,
                AllowUserToAddRows = false, AllowUserToDeleteRows = false, ReadOnly = true, BackgroundColor = Color.White,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, ScrollBars = ScrollBars.None
            };
            Informacion.Columns.Add("colValor", "");
            Controls.AddRange(new Control[] { ImagenEstatus, Consecutivo, Informacion });
            BackColor = Color.WhiteSmoke;
            BorderStyle = BorderStyle.FixedSingle;
            Size = new Size(382, 100);
        }
    }
}
