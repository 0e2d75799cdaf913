/*
 * Shows one product's image, name, description and sale price in a modal dialog, and lets users
 * with the image permission pick a replacement picture. `inicializar` sets which arrows are
 * visible and which controls the permissions allow, fills the form through `cargarImagen`, then
 * blocks in `ShowDialog` and returns the chosen file path. The arrow buttons and arrow keys ask
 * the opener to move its selection and hand back the next product id, which is then reloaded in
 * catalog mode. A picked image is saved through `ProductoModelo` on Accept only when the form came
 * from the catalog and the image was changed.
 */
using Common;
using Common.Cache;
using Common.Constants;
using Common.Contracts;
using Common.Entities;
using Common.Enums;
using Common.Extensions;
using Common.Helpers;
using Domain.Models;
using System;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmImagenProducto : Form
    {
        /// <summary>
        /// Opener callback used by `procesarImagen`; it must be assigned before the arrows or arrow
        /// keys are used.
        /// </summary>
        public IOpenerImagenes iOpenerImagenes;
        /// <summary>
        /// Path of the image picked by double-click, returned by `inicializar`; Escape and each new
        /// double-click reset it to null.
        /// </summary>
        private String nombreRegreso = null;
        private ProductoModelo productoModelo = new ProductoModelo();
        /// <summary>
        /// Folder of product images, read when the form is built; each image is named after a
        /// product id, as in 42.jpg.
        /// </summary>
        private String servidorLocal = ConfigurationManager.AppSettings["servidorLocal"].ToString() + "images" + Path.DirectorySeparatorChar;
        private bool vieneDeCatalogo = false;
        /// <summary>
        /// Set only when a file was loaded in catalog mode; together with `vieneDeCatalogo` it
        /// decides whether Accept saves.
        /// </summary>
        private bool cambioImagen = false;
        /// <summary>
        /// Catalog product id, later replaced by the id each navigation step returns; Accept saves
        /// under this id.
        /// </summary>
        private long idProducto = 0;

        public frmImagenProducto()
        {
            InitializeComponent();
        }

        private Producto buscarProducto(long idProducto)
        {
            return productoModelo.productoPorId(idProducto, UsuarioLoginCache.sucursalActual.idSucursal);
        }

        public string inicializar(bool vieneDeCatalogo, long idProducto, string codigoInterno, string nombreProducto, string descripcionProducto, int totalProductos, int indexSeleccionado, IWin32Window owner)
        {
            this.vieneDeCatalogo = vieneDeCatalogo;
            // For 5 products, index 0 hides the back arrow, index 4 hides the forward arrow, and
            // -1 hides both.
            this.iconAtras.Visible = (indexSeleccionado == 0 || indexSeleccionado == -1) ? false : true;
            this.iconAdelante.Visible = (indexSeleccionado + 1 == totalProductos || indexSeleccionado == -1) ? false : true;
            this.cargarImagen(vieneDeCatalogo, idProducto, codigoInterno, nombreProducto, descripcionProducto);
            this.flowPanelControles.Visible = UsuarioLoginCache.permisos.Contains("VEN_PROD_MOD_IMAGE");
            this.imagenProducto.Enabled = UsuarioLoginCache.permisos.Contains("VEN_PROD_MOD_IMAGE");
            this.lblPrecioVenta.Visible = !UsuarioLoginCache.permisos.Contains("VEN_PROD_OCUL_PRECIO");
            // Blocks until the form closes, so the value returned below is the path left when the
            // dialog ended.
            this.ShowDialog(owner);
            return nombreRegreso;
        }
        /// <summary>
        /// Outside catalog mode the caller's texts are shown and the price stays 0. In catalog mode
        /// the texts and price come from the looked-up product, and `idProducto` is replaced by its
        /// reference product's id.
        /// </summary>
        private void cargarImagen(bool vieneDeCatalogo, long idProducto, string codigoInterno, string nombreProducto, string descripcionProducto)
        {
            Cursor.Current = Cursors.WaitCursor;
            double precioVenta = 0;
            long idProducto2 = 0;
            if (vieneDeCatalogo)
            {
                this.idProducto = idProducto;
                Producto producto = this.buscarProducto(idProducto);
                if (producto != null)
                {
                    idProducto2 = producto.idProducto;
                    codigoInterno = producto.codigoInterno;
                    nombreProducto = producto.descripcion;
                    descripcionProducto = producto.descripcion2;
                    string productoReferencia = producto.productoReferencia.idProducto;
                    // `long.Parse` throws if the reference id is not numeric text.
                    idProducto = long.Parse(productoReferencia);
                    precioVenta = producto.precioVenta;
                }
            }
            lblPrecioVenta.Text = precioVenta.ToString("C2");
            // Image lookup order: the reference product's jpg first, then the product's own jpg,
            // then the built-in placeholder shown centered.
            if (idProducto > 0 && File.Exists(this.servidorLocal + string.Format("{0}.jpg", idProducto)))
            {
                // `Image.FromFile` keeps the file open for as long as the image is used.
                this.imagenProducto.Image = Image.FromFile(this.servidorLocal + string.Format("{0}.jpg", idProducto));
                this.imagenProducto.SizeMode = PictureBoxSizeMode.StretchImage;
            }
            else if (idProducto2 > 0 && File.Exists(this.servidorLocal + string.Format("{0}.jpg", idProducto2)))
            {
                this.imagenProducto.Image = Image.FromFile(this.servidorLocal + string.Format("{0}.jpg", idProducto2));
                this.imagenProducto.SizeMode = PictureBoxSizeMode.StretchImage;
            }
            else
            {
                this.imagenProducto.Image = (Image)(new ComponentResourceManager(typeof(frmImagenProducto))).GetObject("imagenProducto.Image");
                this.imagenProducto.SizeMode = PictureBoxSizeMode.CenterImage;
            }
            this.imagenProducto.Refresh();
            this.txtNombreProducto.Text = (codigoInterno + " - " + nombreProducto).ToUpper();
            this.txtDescripcionProducto.Text = (descripcionProducto).ToUpper();
            Cursor.Current = Cursors.Default;
        }
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.nombreRegreso = null;
            this.Close();
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Clearing the path makes `inicializar` return null, which signals that no image was
        /// chosen.
        /// </summary>
        private void frmImagenProducto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                this.nombreRegreso = null;
                this.Close();
            }
        }

        private void imagenProducto_DoubleClick(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Jpg|*.jpg";
            dlg.FileName = null;
            nombreRegreso = null;
            cambioImagen = false;
            DialogResult result = dlg.ShowDialog();
            if (result != DialogResult.Cancel)
            {
                try
                {
                    if (File.Exists(dlg.FileName))
                    {
                        // Releasing the current image and running finalizers frees any file handle
                        // it still holds before the new picture is read.
                        this.imagenProducto.Image?.Dispose();
                        this.imagenProducto.Image = null;
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        using (var fs = new System.IO.FileStream(dlg.FileName, FileMode.Open, FileAccess.Read))
                        {
                            this.imagenProducto.Image = Image.FromStream(fs);
                        }
                        this.imagenProducto.SizeMode = PictureBoxSizeMode.StretchImage;
                        nombreRegreso = dlg.FileName;
                        // Outside catalog mode the path is only returned to the caller and nothing
                        // is saved here.
                        if (vieneDeCatalogo)
                        {
                            cambioImagen = true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("La imagen no se pudo cargar. Favor de validar\n" + ex.Message, this.Text);
                }
            }
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            // Saves the picked file under the current `idProducto`; in both cases closing returns
            // `nombreRegreso` from `inicializar`.
            if (vieneDeCatalogo && cambioImagen)
            {
                ProductoModelo modelo = new ProductoModelo();
                bool validacion = false;
                validacion = modelo.guardarImagen(idProducto, nombreRegreso);
            }
            this.Close();
        }

        private void iconDerecha_Click(object sender, EventArgs e)
        {
            procesarImagen(true);
        }

        /// <summary>
        /// Ids of zero or less leave the current display as it is. Empty texts are passed because
        /// catalog mode overwrites them from the product.
        /// </summary>
        private void validarImagen(long idProducto)
        {
            if (idProducto > 0)
            {
                cambioImagen = false;
                this.cargarImagen(true, this.idProducto, "", "", "");
            }
        }
        private void iconIzquierda_Click(object sender, EventArgs e)
        {
            procesarImagen(false);
        }
        /// <summary>
        /// Both arrow buttons go to the opener together with the direction; the id it returns
        /// becomes the form's current product.
        /// </summary>
        private void procesarImagen(Boolean esDerecha)
        {
            idProducto = iOpenerImagenes.seleccionarRegistroGrid(esDerecha, iconAdelante, iconAtras);
            validarImagen(idProducto);
        }

        /// <summary>
        /// `KeyPreview` is on, so the form sees these keys first: Right and Down move forward, Left
        /// and Up move back.
        /// </summary>
        private void frmImagenProducto_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Right || e.KeyData == Keys.Down)
            {
                this.procesarImagen(true);
            }
            if (e.KeyData == Keys.Left || e.KeyData == Keys.Up)
            {
                this.procesarImagen(false);
            }
        }
    }
}
