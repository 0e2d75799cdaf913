/*
 * Lets a user test a connection to the Contpaq SDK: open the SDK from an executables path and
 * credentials, list its companies, open one, and look up a product by code. Every SDK call goes
 * through one FacturaModelo instance. The two disabled checkboxes act as the shared state flags
 * (SDK open, company open) that each handler reads to decide whether a button press opens or
 * closes. The order is enforced by enabling buttons: the company button turns on only after the
 * SDK opens, and product search only after a company opens. The Cerrar button and form closing
 * both release the company before the SDK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Common.Contpaqi;
using Common.Cache;
using Domain.Models;
using Common.Catalogs;
using System.IO;

namespace Presentation.Formularios
{
    public partial class frmValidarContpaq : Form
    {

        /// <summary>
        /// Built during field initialization, so UsuarioLoginCache.sucursalActual must already be
        /// non-null when the form is constructed, or the constructor throws.
        /// </summary>
        FacturaModelo facturaModelo = new FacturaModelo(UsuarioLoginCache.sistema, UsuarioLoginCache.sucursalActual.idSucursal, null);
        /// <summary>
        /// Created in procesarSDK and later given the company path in procesarEmpresa. That is
        /// reached only through the company button, which procesarSDK enables.
        /// </summary>
        ConfiguracionContpaqi configuracion;
        /// <summary>
        /// Holds the string returned by the last SDK call. For the open calls a blank value means
        /// success, while for buscarProducto a blank value means not found.
        /// </summary>
        String SdkResultado;
        List<CatalogoEmpresasContpaq> empresas = new List<CatalogoEmpresasContpaq>();

        public frmValidarContpaq()
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterScreen;
            Inicializar();
        }

        private void Inicializar()
        {
            // Turned off so that only the designer's two columns appear, filled through their
            // DataPropertyName values "empresa" and "ruta".
            dgvEmpresas.AutoGenerateColumns = false;
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            // Clears both flags before Close, so the FormClosing handler that Close triggers finds
            // nothing open and does not close again.
            if(chkSdk.Checked)
            {
                facturaModelo.cerrarEmpresa();
                facturaModelo.cerrarSDK();
                chkSdk.Checked = false;
                chkEmpresa.Checked = false;
            }
            this.Close();
        }

        private void btnValidarConexion_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            procesarSDK();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Acts as a toggle. With the SDK flag set, it closes any open company and then the SDK and
        /// resets every dependent control. Otherwise it opens the SDK and loads the companies. The
        /// grid is emptied in both cases.
        /// </summary>
        private void procesarSDK()
        {

            //Limpiamos la lista de empresas en caso de estar llena
            empresas.Clear();
            dgvEmpresas.DataSource = null;

            // This runs before the toggle, so even closing the SDK needs an existing executables
            // directory.
            if (!Directory.Exists(txtEjecutables.Text))
            {
                MessageBox.Show("El directorio de los ejecutables no existe. Favor de validar.", this.Text);
                txtEjecutables.Focus();
                return;
            }

            //Configuracion para contpaq

            configuracion = new ConfiguracionContpaqi()
            {
                SdkRutaEjecutables = txtEjecutables.Text.Trim(),
                SdkSistema = "CONTPAQ I COMERCIAL",
                SdkUsuario = txtUsuario.Text,
                SdkClave = txtPassword.Text
            };

            if(chkSdk.Checked)
            {
                if(chkEmpresa.Checked)
                {
                    facturaModelo.cerrarEmpresa();
                }
                facturaModelo.cerrarSDK();
                chkSdk.Checked = false;
                chkEmpresa.Checked = false;
                btnAbreEmpresa.Enabled = false;
                btnValidarProducto.Enabled = false;
                btnAbreSdk.Text = "Abrir SDK";
                btnAbreEmpresa.Text = "Abrir Empresa";
                txtCodigo.Text = "";
                txtDescripcionProducto.Text = "";
                lblEmpresaAbierta.Text = "";
            }
            else
            {
                SdkResultado = facturaModelo.abrirSDK( configuracion);
                // Any non-blank result counts as an error code and leaves the flags unchanged.
                if(SdkResultado.Trim().Length > 0)
                {
                    MessageBox.Show("Error al abrir el SDK Código: " + SdkResultado.ToString(), this.Text);
                }
                else
                {
                    chkSdk.Checked = true;
                    btnAbreSdk.Text = "Cerrar SDK";
                    btnAbreEmpresa.Enabled = true;

                    cargarEmpresas();
                }
            }

        }

        private void cargarEmpresas()
        {
            empresas = facturaModelo.listarEmpresas();
            // Column index 0 shows the company name and index 1 its path; procesarEmpresa reads
            // the cells by these indexes.
            dgvEmpresas.DataSource = empresas;
        }

        private void btnAbreEmpresa_Click(object sender, EventArgs e) {
            Cursor.Current = Cursors.WaitCursor;
            procesarEmpresa();
            Cursor.Current = Cursors.Default;
        }

        private void procesarEmpresa()
        {

            // With no row selected, nothing happens and no message is shown.
            if(dgvEmpresas.CurrentRow == null)
            {
                return;
            }

            String rutaEmpresa = dgvEmpresas.CurrentRow.Cells[1].Value.ToString();

            //Validamos que la ruta de la empresa exista
            if (!Directory.Exists(rutaEmpresa))
            {
                MessageBox.Show("El directorio de la empresa no existe. Favor de validar.", this.Text);
                txtEjecutables.Focus();
                return;
            }

            //Limpiamos los controles
            txtCodigo.Text = "";
            txtDescripcionProducto.Text = "";

            // The path is stored before the toggle, so it is set even when this press closes the
            // company.
            configuracion.SdkRutaEmpresa = rutaEmpresa;

            // Same toggle pattern as procesarSDK, one level down: an open company is closed and
            // product search is disabled again.
            if(chkEmpresa.Checked)
            {
                facturaModelo.cerrarEmpresa();
                chkEmpresa.Checked = false;
                btnAbreEmpresa.Text = "Abrir Empresa";
                btnValidarProducto.Enabled = false;
                lblEmpresaAbierta.Text = "";
            }
            else
            {
                SdkResultado = facturaModelo.abrirEmpresa( configuracion);
                if(SdkResultado.Trim().Length > 0)
                {
                    MessageBox.Show("Error al abrir la empresa Código: " + SdkResultado.ToString(), this.Text);
                }
                else
                {
                    btnAbreEmpresa.Text = "Cerrar Empresa";
                    chkEmpresa.Checked = true;
                    btnValidarProducto.Enabled = true;
                    lblEmpresaAbierta.Text = String.Format("Empresa abierta: {0}", dgvEmpresas.CurrentRow.Cells[0].Value.ToString());
                }
            }

        }

        private void chkSdk_CheckedChanged(object sender, EventArgs e)
        {
            chkSdk.BackColor = chkSdk.Checked ? System.Drawing.Color.DarkCyan : System.Drawing.Color.Transparent;
        }

        private void chkEmpresa_CheckedChanged(object sender, EventArgs e)
        {
            chkEmpresa.BackColor = chkEmpresa.Checked ? System.Drawing.Color.DarkCyan : System.Drawing.Color.Transparent;
        }

        private void btnValidarProducto_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            buscarProducto();
            Cursor.Current = Cursors.Default;
        }

        private void buscarProducto()
        {
            txtDescripcionProducto.Text = "";
            String codigoProducto = txtCodigo.Text.Trim();

            SdkResultado = facturaModelo.buscarProducto( codigoProducto);
            // Here the meaning is reversed from the open calls: non-blank is the product
            // description.
            if(SdkResultado.Trim().Length == 0)
            {
                txtDescripcionProducto.Text = "PRODUCTO NO ENCONTRADO";
            }
            else
            {
                txtDescripcionProducto.Text = SdkResultado;
            }
        }

        private void txtCodigo_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyData == Keys.Return)
            {
                // Enter searches only while a company is open, the same condition that enables the
                // search button.
                if(chkEmpresa.Checked)
                {
                    buscarProducto();
                }
            }
        }

        private void frmValidarContpaq_FormClosing(object sender, FormClosingEventArgs e)
        {
            if(chkSdk.Checked)
            {
                if(chkEmpresa.Checked)
                {
                    facturaModelo.cerrarEmpresa();
                }
                facturaModelo.cerrarSDK();
                chkSdk.Checked = false;
                chkEmpresa.Checked = false;
            }
            // Runs after the company and SDK have been released, so the SDK is closed before the
            // form's resources are freed.
            Dispose(true);
        }

    }
}
