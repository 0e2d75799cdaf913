/*
 * Lets the user pick an active uniform that has a product, see the product's stock at the current
 * branch beside the uniform's stock, and transfer a quantity between them. Loading fills the
 * combo; each selection change queries the product's stock for the branch in UsuarioLoginCache;
 * the transfer button validates the quantity, calls the model's traspasar, writes an audit entry
 * only on success and reloads the list so both figures refresh with the same uniform still chosen.
 */
using Common.Cache;
using Common.Entities;
using Common.Utils;
using Common.ValueObjects;
using Domain.Models;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Moves pieces from the stock of a uniform's product at this branch to the uniform's own stock.
    /// </summary>
    public partial class frmTraspasoUniforme : Form
    {
        UniformeModelo uniformeModelo = new UniformeModelo();

        public frmTraspasoUniforme()
        {
            InitializeComponent();
        }

        private void frmTraspasoUniforme_Load(object sender, EventArgs e)
        {
            cargarUniformes();
        }

        private void cargarUniformes()
        {
            // Kept before rebinding so that after a transfer the same uniform is reselected; on
            // the first load it is null and the combo keeps whatever binding selects.
            object seleccionado = cboUniforme.SelectedValue;
            cboUniforme.DisplayMember = "descripcion";
            cboUniforme.ValueMember = "idUniforme";
            // Only active uniforms with a positive idProducto are listed, since the stock lookup
            // and transfer work from that product; a fresh catalogo() call brings the updated
            // existencia after a transfer.
            cboUniforme.DataSource = uniformeModelo.catalogo().Where(u => u.estatus == EstatusEntidad.Activo && u.idProducto > 0).ToList();
            if (seleccionado != null)
            {
                // Setting SelectedValue raises SelectedIndexChanged, which refreshes
                // lblExistencias with the new figures.
                cboUniforme.SelectedValue = seleccionado;
            }
        }

        private void cboUniforme_SelectedIndexChanged(object sender, EventArgs e)
        {
            Uniforme uniforme = cboUniforme.SelectedItem as Uniforme;
            if (uniforme == null)
            {
                lblExistencias.Text = "";
                return;
            }
            // Stock is read for the current branch only; a null product is shown as 0 below.
            Producto producto = new ProductoModelo().productoPorId(uniforme.idProducto, UsuarioLoginCache.sucursalActual.idSucursal);
            // For example product stock 12.5 and uniform stock 3 show as "12.50" and "3.00".
            lblExistencias.Text = string.Format("Producto {0}: {1:N2}    Uniforme: {2:N2}", uniforme.codigoProducto, producto?.existencia ?? 0, uniforme.existencia);
        }

        private void btnTraspasar_Click(object sender, EventArgs e)
        {
            Uniforme uniforme = cboUniforme.SelectedItem as Uniforme;
            // Rejects no selection, empty or non-numeric text and quantities such as the default
            // "0" or "-2".
            if (uniforme == null || !double.TryParse(txtCantidad.Text.Trim(), out double cantidad) || cantidad <= 0)
            {
                Mensajes.alert("Favor de seleccionar el uniforme y una cantidad mayor a cero.", Text);
                return;
            }
            // A false result is reported as short product stock; nothing is audited or reloaded in
            // that case.
            if (!uniformeModelo.traspasar(uniforme.idUniforme, cantidad, UsuarioLoginCache.sucursalActual.idSucursal))
            {
                Mensajes.alert("No hay existencia suficiente del producto " + uniforme.codigoProducto + " para el traspaso.", Text);
                return;
            }
            new AuditoriaModelo().guardar(null, "Traspaso de " + cantidad.ToString("N2") + " piezas al uniforme " + uniforme.codigo + ".", "");
            txtCantidad.Text = "0";
            cargarUniformes();
        }

        private void txtCantidad_KeyPress(object sender, KeyPressEventArgs e)
        {
            Utils.soloNumerosDecimal(sender, e);
        }

        private void frmTraspasoUniforme_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }
    }
}
