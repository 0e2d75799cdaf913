using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Common.Cache;
using Common.Contracts;
using Common.Objetos;
using Common.ValueObjects;
using Common.Views;
using Domain.Models;

namespace Presentation.Formularios
{
    /// <summary>
    /// Stock adjustments of the branch: a type and reason, products added by code ("3X CODE") or picked in the product
    /// catalogue (F9), saved under one consecutivo; an entry adds to the stock, any other type takes away.
    /// </summary>
    public partial class frmAjusteAlmacen : Form, IOpenerRegresoProducto
    {
        private ProductoModelo productoModelo = new ProductoModelo();
        private AjustesAlmacenModelo ajustesAlmacenModelo = new AjustesAlmacenModelo();
        private CatalogoMovimientosModelo catalogoMovimientosModelo = new CatalogoMovimientosModelo();
        private List<ProductoVenta> productos = new List<ProductoVenta>();

        public frmAjusteAlmacen()
        {
            InitializeComponent();
        }

        private void frmAjusteAlmacen_Load(object sender, EventArgs e)
        {
            dgvProductos.Columns.Add("colCodigo", "Código");
            dgvProductos.Columns.Add("colDescripcion", "Descripción");
            dgvProductos.Columns.Add("colCantidad", "Cantidad");
            cboMotivo.DisplayMember = "descripcion";
            cboMotivo.ValueMember = "idCatalogoMovimiento";
            cboTipo.SelectedIndexChanged += (s, a) => cboMotivo.DataSource = catalogoMovimientosModelo.catalogo((TipoAjuste)cboTipo.SelectedItem)
                .Where(m => m.idCatalogoMovimiento > -1).ToList();
            cboTipo.DataSource = Enum.GetValues(typeof(TipoAjuste)).OfType<TipoAjuste>().Where(t => t != TipoAjuste.NO_APLICA_TIPO_MOVIMIENTO && (int)t != -1).ToList();
            txtCodigo.KeyDown += txtCodigo_KeyDown;
        }

        private void txtCodigo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return && txtCodigo.Text.Trim().Length > 0)
            {
                buscarProducto(txtCodigo.Text.Trim(), false);
                txtCodigo.Clear();
            }
        }

        /// <summary>Adds the product: "3X CODE" (as the catalogue returns it) gives the quantity, a bare code 1.</summary>
        public void buscarProducto(string codigoInterno, bool vieneDeRegreso)
        {
            double cantidad = 1;
            string[] partes = codigoInterno.ToUpper().Split('X');
            if (partes.Length > 1 && double.TryParse(partes[0], out double cantidadCapturada))
            {
                cantidad = cantidadCapturada;
                codigoInterno = partes.Last().Trim();
            }
            ProductoVenta producto = productoModelo.productoVenta(codigoInterno);
            if (producto == null || cantidad <= 0)
            {
                Mensajes.alert("No existe el producto " + codigoInterno + " o la cantidad no es válida.", Text);
                return;
            }
            producto.cantidad = cantidad;
            productos.Add(producto);
            dgvProductos.Rows.Add(producto.codigoInterno, producto.descripcion, producto.cantidad);
            lblNumeroRegistros.Text = productos.Count.ToString();
        }

        private void btnProductos_Click(object sender, EventArgs e)
        {
            frmProductos frm = OwnedForms.OfType<frmProductos>().FirstOrDefault() ?? new frmProductos();
            frm.btnRegresar.Visible = true;
            frm.iOpenerRegresoProducto = this;
            frm.vieneDeAjustesAlmacen = true;
            frm.Show(this);
            frm.BringToFront();
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            if (productos.Count == 0 || cboMotivo.SelectedItem == null || txtDescripcion.Text.Trim().Length == 0)
            {
                Mensajes.alert("Agregue los productos, seleccione el motivo y capture el comentario.", Text);
                return;
            }
            TipoAjuste tipo = (TipoAjuste)cboTipo.SelectedItem;
            int identificador = int.Parse(DateTime.Now.ToString("yyMMdd"));
            int consecutivo = ajustesAlmacenModelo.guardarAjustes(productos.Select(p => new MovimientoContrarioDTO
            {
                identificador = identificador,
                idSucursal = UsuarioLoginCache.sucursalActual.idSucursal,
                idProducto = p.idProducto,
                productoReferenciado = p.productoReferencia,
                cantidad = tipo == TipoAjuste.ENTRADA ? p.cantidad : -p.cantidad,
                cantidadVenta = (tipo == TipoAjuste.ENTRADA ? p.cantidad : -p.cantidad) * p.cantidadVenta,
                descripcion = txtDescripcion.Text.Trim(),
                idCatalogoMovimiento = (int)cboMotivo.SelectedValue,
                tipo = tipo
            }).ToList());
            productos.Clear();
            dgvProductos.Rows.Clear();
            txtDescripcion.Clear();
            lblNumeroRegistros.Text = "0";
            Mensajes.alert("Ajuste guardado con el folio " + identificador + "-" + consecutivo + ".", Text);
        }

        private void frmAjusteAlmacen_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.F9)
            {
                btnProductos_Click(sender, e);
            }
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }
    }
}
