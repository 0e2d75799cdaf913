/*
 * Modal picker whose grid rows are added in the same order as the promociones list, so a row's
 * index also serves as its index in the list. inicializar loads and fills the grid, then blocks in
 * ShowDialog and returns whatever seleccionar stored. The button, a double-click and Enter all go
 * through seleccionar, which does nothing while the select button is hidden.
 */
using Common.Entities;
using Domain.Models;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Lists the promotions of a product; the user picks one for the quantity sold, or only looks at them.
    /// </summary>
    public partial class frmSeleccionarPromocion : Form
    {
        private List<Promocion> promociones = new List<Promocion>();
        private Promocion seleccionada = null;

        public frmSeleccionarPromocion()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The promotion chosen, or null when the user chose none (always null in soloConsulta).
        /// </summary>
        public Promocion inicializar(long idProducto, string descripcion, bool soloConsulta, double cantidad, IWin32Window owner)
        {
            // A null result becomes an empty list, so the loop and the indexing in seleccionar
            // never meet null.
            promociones = new PromocionModelo().buscarPromocionProducto(idProducto) ?? new List<Promocion>();
            lblProducto.Text = soloConsulta ? descripcion : $"{descripcion} - Cantidad: {cantidad:N2}";
            foreach (Promocion promocion in promociones)
            {
                // When productoPromocion is null the last cell stays empty.
                dgvPromociones.Rows.Add(promocion.consecutivo, promocion.tipoPromocion, promocion.cantidadBase.ToString("N2"),
                    promocion.procentajePromocion.ToString("N2"), promocion.productoPromocion?.descripcion);
            }
            btnSeleccionar.Visible = !soloConsulta;
            // Escape and the Ninguna button close with Cancel, leaving seleccionada null.
            CancelButton = btnNinguna;
            ShowDialog(owner);
            return seleccionada;
        }

        private void seleccionar()
        {
            if (!btnSeleccionar.Visible || dgvPromociones.CurrentRow == null)
            {
                return;
            }
            // Relies on the rows having been added in list order.
            seleccionada = promociones[dgvPromociones.CurrentRow.Index];
            // Setting DialogResult closes the modal form and returns control to inicializar.
            DialogResult = DialogResult.OK;
        }

        private void btnSeleccionar_Click(object sender, System.EventArgs e)
        {
            seleccionar();
        }

        private void dgvPromociones_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                seleccionar();
            }
        }

        private void frmSeleccionarPromocion_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                seleccionar();
                // Marked handled so the grid does not also act on the Enter key.
                e.Handled = true;
            }
        }
    }
}
