/*
 * Lets the user open an .xlsx workbook, pick one of its sheets and write the sheet's purchase and
 * sale prices to the products. Opening a file lists only its sheet names. Choosing a sheet runs a
 * query on that sheet and binds the rows that have both prices to the grid. Procesar walks the
 * grid rows and updates each product whose id and prices parse, recording a movement for each one.
 * nombreArchivo carries the chosen path from the file load to the sheet query, and cerrarArchivo
 * resets the title, sheet list, grid, counter and Procesar button before each new file, on Nuevo
 * and on closing.
 */
using Common.Cache;
using Common.Entities;
using Common.Utils;
using Common.ValueObjects;
using Domain.Models;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Loads the price sheet that frmListaProductos exports ("actualizarPrecios": idProducto,
    /// codigoInterno, descripcion, precioCompra, precioVenta) and writes its prices to the products.
    /// </summary>
    public partial class frmActualizarPrecios : Form
    {
        /// <summary>
        /// One model instance serves every row update made in btnProcesar_Click.
        /// </summary>
        private ProductoModelo productoModelo = new ProductoModelo();
        /// <summary>
        /// Set when a file is opened and read by cargar to build the sheet query.
        /// </summary>
        private string nombreArchivo = "";

        public frmActualizarPrecios()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ShowDialog makes the call modal, so it returns only after the form closes.
        /// </summary>
        public void inicializar(IWin32Window owner)
        {
            ShowDialog(owner);
        }

        private void btnCargarArchivo_Click(object sender, EventArgs e)
        {
            // The reset runs before the dialog, so a cancelled choice leaves an empty sheet list
            // and a disabled Procesar button, not the previous file's data.
            cerrarArchivo();
            OpenFileDialog dialogoDeArchivo = new OpenFileDialog
            {
                Filter = "Excel 2010|*.xlsx",
                Title = "Seleccione el Archivo de Carga"
            };
            if (dialogoDeArchivo.ShowDialog() != DialogResult.OK)
            {
                Mensajes.mostrarOcultarMensaje(true, lblEstatus, "No se seleccionó archivo.", Color.DarkRed);
                return;
            }
            try
            {
                nombreArchivo = dialogoDeArchivo.FileName;
                Text = "Actualización de Precios [" + nombreArchivo + "]";
                // Excel is used here only to read the sheet names; the rows are read later by
                // HojaExcel.llenar in cargar.
                Microsoft.Office.Interop.Excel.Workbook libro = new Microsoft.Office.Interop.Excel.Application().Workbooks.Open(nombreArchivo);
                foreach (Microsoft.Office.Interop.Excel.Worksheet hoja in libro.Sheets)
                {
                    cboHoja.Items.Add(hoja.Name);
                }
                // The workbook is closed without saving changes, then its Excel application is
                // quit.
                libro.Close(false);
                libro.Application.Quit();
                Mensajes.mostrarOcultarMensaje(true, lblEstatus, "Archivo cargado correctamente - Favor de seleccionar la hoja", Color.MediumSeaGreen);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Text);
                Mensajes.mostrarOcultarMensaje(true, lblEstatus, "No se pudo cargar el archivo, favor de validar.", Color.DarkRed);
            }
        }

        private void cboHoja_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips the call when the combo has no text, such as after its items are cleared.
            if (cboHoja.Text.Trim().Length > 0)
            {
                cargar(cboHoja.Text);
            }
        }

        private void cargar(string nombreHoja)
        {
            // With generation off, only the designed columns show, and btnProcesar reads cells by
            // their names colIdProducto, colPrecioCompra and colPrecioVenta.
            dgvProductos.AutoGenerateColumns = false;
            System.Data.DataTable dt = new System.Data.DataTable("datos");
            try
            {
                // The sheet is queried as [name$]. Rows missing either price are dropped and the
                // rest are sorted by codigoInterno, so a sheet of 10 rows with 2 blank sale prices
                // loads 8 rows.
                HojaExcel.llenar(dt, nombreArchivo, "select idProducto,codigoInterno,descripcion,precioCompra,precioVenta from [" + nombreHoja + "$] where precioCompra is not null and precioVenta is not null order by codigoInterno");
                dgvProductos.DataSource = dt;
                // This count is shown later as the total in the Procesar summary.
                txtRegistros.Text = dgvProductos.Rows.Count.ToString();
                btnProcesar.Enabled = dgvProductos.Rows.Count > 0;
                Mensajes.mostrarOcultarMensaje(true, lblEstatus, string.Format("Hoja cargada correctamente con {0} registros.", dgvProductos.Rows.Count), Color.MediumSeaGreen);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error " + ex.Message, Text);
                Mensajes.mostrarOcultarMensaje(true, lblEstatus, "Ocurrió un error al cargar los datos de la hoja. Favor de validar el formato.", Color.DarkRed);
            }
        }

        /// <summary>
        /// Rows whose id or prices don't parse are painted red and counted as wrong; the others
        /// update the product's purchase and sale prices.
        /// </summary>
        private void btnProcesar_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            int correctos = 0, erroneos = 0;
            foreach (DataGridViewRow fila in dgvProductos.Rows)
            {
                // All three values must parse, and the checks short-circuit. A row with id "A12"
                // is painted red and counted as wrong, and its prices are never parsed.
                if (long.TryParse(fila.Cells["colIdProducto"].Value.ToString(), out long idProducto)
                    && double.TryParse(fila.Cells["colPrecioCompra"].Value.ToString(), out double precioCompra)
                    && double.TryParse(fila.Cells["colPrecioVenta"].Value.ToString(), out double precioVenta))
                {
                    // Each updated row gets its own movement that names the product id, the
                    // logged-in user and the current branch.
                    MovimientoSucursal movimiento = new MovimientoSucursal
                    {
                        tipoMovimiento = TipoMovimiento.actualizacion,
                        modoMovimiento = ModoMovimiento.manual,
                        descripcion = "Actualizacion de precios",
                        idEntidad = idProducto,
                        usuarioCreacion = UsuarioLoginCache.username,
                        usuarioModificacion = UsuarioLoginCache.username,
                        fechaCreacion = DateTime.Now,
                        fechaModificacion = DateTime.Now,
                        idSucursalOrigen = UsuarioLoginCache.sucursalActual.idSucursal
                    };
                    // The sale price is passed before the purchase price.
                    productoModelo.actualizarPrecioProducto(idProducto, precioVenta, precioCompra, movimiento, DateTime.Now);
                    fila.DefaultCellStyle.BackColor = Color.Silver;
                    correctos++;
                }
                else
                {
                    fila.DefaultCellStyle.BackColor = Color.IndianRed;
                    erroneos++;
                }
            }
            // Disabled after one pass so the rows aren't applied twice; choosing a sheet again
            // runs cargar, which enables it again.
            btnProcesar.Enabled = false;
            Cursor.Current = Cursors.Default;
            // With 8 rows and 1 bad one, this reads 7 correct, 1 incorrect, total 8. The total is
            // the text that cargar put in txtRegistros.
            Mensajes.mostrarOcultarMensaje(true, lblEstatus, string.Format("{0} registro(s) correcto(s), {1} registro(s) incorrecto(s), Total de registros: {2}", correctos, erroneos, txtRegistros.Text), Color.MediumSeaGreen);
        }

        private void cerrarArchivo()
        {
            Mensajes.mostrarOcultarMensaje(false, lblEstatus, ".", Color.DarkRed);
            Text = "Actualización de Precios";
            cboHoja.Items.Clear();
            txtRegistros.Text = "0";
            dgvProductos.DataSource = null;
            btnProcesar.Enabled = false;
        }

        private void btnNuevo_Click(object sender, EventArgs e)
        {
            cerrarArchivo();
        }

        private void frmActualizarPrecios_FormClosing(object sender, FormClosingEventArgs e)
        {
            cerrarArchivo();
        }

        private void frmActualizarPrecios_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the form, and closing runs cerrarArchivo through FormClosing.
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }
    }
}
