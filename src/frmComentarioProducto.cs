using Domain.Models;
using System;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmComentarioProducto : Form
    {
        ProductoModelo productoModelo = new ProductoModelo();
        long idProducto;

        public frmComentarioProducto()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows and edits the product's comments. Returns the catalog's mark: "SI" when the
        /// product has comments, "" when it has none.
        /// </summary>
        public string inicializar(long idProducto, IWin32Window owner)
        {
            this.idProducto = idProducto;
            txtComentarios.Text = productoModelo.comentarios(idProducto);
            ShowDialog(owner);
            return productoModelo.comentarios(idProducto).Length > 0 ? "SI" : "";
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            productoModelo.guardarComentarios(idProducto, txtComentarios.Text.Trim());
            Close();
        }

        private void frmComentarioProducto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }
    }
}
