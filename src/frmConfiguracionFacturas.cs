/*
 * Loads, edits and saves the invoice issuer configuration for the logged-in user's current branch.
 * On Load, cargarCatalogos binds the version, currency and tax-regime lists, then looks up the
 * branch's existing issuer record and fills the controls from it. If no record exists, it sets the
 * version to 4.0 instead. Saving runs btnGuardar_Click, then validaciones, then guardar. guardar
 * asks for confirmation, copies the input controls into the shared cfdiEmisor field and closes the
 * form only when the returned id is positive. Double-clicking any of the three path boxes opens a
 * folder or file picker that writes the chosen path back into that box.
 */
using Common.FacturacionCommon;
using Common.Cache;
using System;
using System.Windows.Forms;
using Common.Utils;
using Domain.Models;

namespace Presentation.Formularios
{
    public partial class frmConfiguracionFacturas : Form
    {

        /// <summary>
        /// Supplies the lists bound in cargarCatalogos and the lookup of the branch's stored issuer
        /// record.
        /// </summary>
        CatalogosFacturacionModelo catalogosFacturacionModelo = new CatalogosFacturacionModelo();
        /// <summary>
        /// Set by cargarCatalogos and reused by guardar. When it is null, guardar builds a new
        /// record with creation stamps. Otherwise it updates the loaded instance, keeping that
        /// instance's creation fields.
        /// </summary>
        CfdiEmisor cfdiEmisor = null;
        CFDIComprobanteModelo cFDIComprobanteModelo = new CFDIComprobanteModelo();

        public frmConfiguracionFacturas()
        {
            InitializeComponent();
        }

        private void btnCerrar_Click_1(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnMinimizar_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void panelControlBox_MouseMove(object sender, MouseEventArgs e)
        {
            moverVentana();
        }

        private void lblBarraTitulo_MouseMove(object sender, MouseEventArgs e)
        {
            moverVentana();
        }

        private void moverVentana()
        {
            Common.Utils.Utils.ReleaseCapture();
            Common.Utils.Utils.SendMessage(this.Handle, 0x112, 0xF012, 0);
        }


        #region Botones y Botonoes 
        /// <summary>
        /// validaciones has already shown its own message when it fails, so this handler just
        /// stops. The wait cursor covers the confirmation dialog and the save inside guardar.
        /// </summary>
        private void btnGuardar_Click(object sender, EventArgs e)
        {
            if (!validaciones())
            {
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            guardar();
            Cursor.Current = Cursors.Default;
        }

        

        #endregion

        #region Métodos

        private void guardar()
        {

            // Answering No leaves both the record and the form untouched.
            if (MessageBox.Show("¿Confirma que desea guardar la configuración?", this.Text, MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }

            // Creation date and user are set only when the record is first created here, not on
            // later saves of a loaded record.
            if (cfdiEmisor == null)
            {
                cfdiEmisor = new CfdiEmisor();
                cfdiEmisor.fechaCreacion = DateTime.Now;
                cfdiEmisor.usuarioCreacion = UsuarioLoginCache.username;                
            }

            // The branch id comes from the session cache on every save, so the record belongs to
            // whichever branch is current.
            cfdiEmisor.idSucursal =UsuarioLoginCache.sucursalActual.idSucursal;
            cfdiEmisor.rfc = txtRfcEmisor.Text;
            cfdiEmisor.nombre = txtNombreEmisor.Text;
            // Calling ToString on the selected value depends on validaciones having rejected a
            // null regime.
            cfdiEmisor.regimen = cboRegimenFiscalEmisor.SelectedValue.ToString();
            cfdiEmisor.version = cboVersion.Text;
            cfdiEmisor.monedaDefault = cboMoneda.SelectedValue.ToString();
            // Only the postal code, series, API key and URL are trimmed. Name, place, paths and
            // private key are stored exactly as typed.
            cfdiEmisor.lugarExpedicionCp = txtLugarExpedicionCp.Text.Trim();
            cfdiEmisor.lugarExpedicion = txtLugarExpedicion.Text;
            cfdiEmisor.serie = txtSerie.Text.Trim();
            cfdiEmisor.rutaComprobantes = txtRutaComprobantes.Text;
            cfdiEmisor.rutaCsdCer = txtRutaCsdCer.Text;
            cfdiEmisor.rutaCsdKey = txtRutaCsdKey.Text;
            cfdiEmisor.clavePrivada = txtClavePrivada.Text;
            cfdiEmisor.apiKey = txtApiKey.Text.Trim();
            cfdiEmisor.urlServicio = txtUrlServicio.Text.Trim();
            cfdiEmisor.fechaModificacion = DateTime.Now;
            cfdiEmisor.usuarioModificacion = UsuarioLoginCache.username;

            // A positive id means success. Zero or less keeps the form open with the entered
            // values, so the user can retry.
            int idGuardado= cFDIComprobanteModelo.guardarCfdiEmisor(cfdiEmisor);
            if (idGuardado >0)
            {
                Mensajes.alert("Configuración guardada correctamente.", this.Text);
                this.Close();
            }
            else
            {
                Mensajes.alert("No se pudo guardar la configuración para la generación de Comprobantes Fiscales.\nFavor de intentarlo nuevamente o reportarlo.", this.Text);
            }


            
        }

        private bool validaciones()
        {
            bool valido = true;
            System.Text.StringBuilder errores = new System.Text.StringBuilder();

            // The RFC needs at least 12 characters after trimming; for example, an 11-character
            // value fails. The designer caps the box at 15 characters.
            if (txtRfcEmisor.Text.Trim().Length ==0 || txtRfcEmisor.Text.Trim().Length <12)
            {
                errores.Append("Un Rfc válido.\n");
            }

            if (txtNombreEmisor.Text.Trim().Length == 0)
            {
                errores.Append("Un Nombre o Razón Social válidos.\n");
            }

            // The value "00" counts as no regime chosen, the same as a null selection.
            if (cboRegimenFiscalEmisor.SelectedValue == null || cboRegimenFiscalEmisor.SelectedValue.ToString().Equals("00"))
            {
                errores.Append("Un Régimen Fiscal.\n");
            }

            // With the box's MaxLength of 5, this check requires exactly 5 characters after
            // trimming. Digits are not checked.
            if (txtLugarExpedicionCp.Text.Trim().Length == 0 || txtLugarExpedicionCp.Text.Trim().Length < 5)
            {
                errores.Append("Un Código Postal válido.\n");
            }
            
            if (txtLugarExpedicion.Text.Trim().Length == 0)
            {
                errores.Append("Un Lugar de expedición válido.\n");
            }

            if (txtSerie.Text.Trim().Length == 0)
            {
                errores.Append("Una serie.\n");
            }

            // The value "---" counts as no currency chosen.
            if (cboMoneda.SelectedValue.ToString().Equals("---"))
            {
                errores.Append("Una Moneda default.\n");
            }

            if (txtRutaComprobantes.Text.Trim().Length ==0)
            {
                errores.Append("Una ruta para los comprobantes.\n");
            }

            if (txtRutaCsdCer.Text.Trim().Length == 0)
            {
                errores.Append("Una ruta del archivo .cer del CSD.\n");
            }

            if (txtRutaCsdKey.Text.Trim().Length == 0)
            {
                errores.Append("Una ruta del archivo .key del CSD.\n");
            }

            if (txtClavePrivada.Text.Trim().Length == 0)
            {
                errores.Append("La clave privada.\n");
            }

            if (txtUrlServicio.Text.Trim().Length == 0)
            {
                errores.Append("La url del servicio de timbrado.\n");
            }
            if (txtApiKey.Text.Trim().Length == 0)
            {
                errores.Append("El API Key del servicio de timbrado.\n");
            }

            // Each failed check adds one line, so every problem appears together in a single
            // dialog.
            if (errores.ToString().Trim().Length>0)
            {
                MessageBox.Show("Favor de validar o reportar lo siguiente:\n\n"+ errores.ToString(), this.Text);
                valido = false;
            }

            return valido;
        }

        private void frmConfiguracionFacturas_Load(object sender, EventArgs e)
        {
            cargarCatalogos();
        }

        /// <summary>
        /// DisplayMember and ValueMember are set before DataSource so each binding uses those
        /// properties from the start. The lists are bound before the issuer is fetched so that
        /// assigning SelectedValue below can match an item.
        /// </summary>
        private void cargarCatalogos()
        {
            cboVersion.DataSource = Listas.versionCFDI();

            cboMoneda.DisplayMember= "descripcion";
            cboMoneda.ValueMember = "moneda";
            cboMoneda.DataSource = catalogosFacturacionModelo.catalogoMoneda(true);

            cboRegimenFiscalEmisor.DisplayMember = "descripcion";
            cboRegimenFiscalEmisor.ValueMember = "regimenFiscal";
            cboRegimenFiscalEmisor.DataSource = catalogosFacturacionModelo.catalogoRegimenFiscal(true);

            // Looks up the stored issuer record for the current branch; null means none exists
            // yet.
            cfdiEmisor= catalogosFacturacionModelo.emisorCfdi(UsuarioLoginCache.sucursalActual.idSucursal);
            if (cfdiEmisor!=null)
            {
                txtRfcEmisor.Text = cfdiEmisor.rfc;
                txtNombreEmisor.Text = cfdiEmisor.nombre;
                // SelectedValue is assigned only when the list has items to match against.
                if (cboRegimenFiscalEmisor.Items.Count>0)
                {
                    cboRegimenFiscalEmisor.SelectedValue = cfdiEmisor.regimen;
                }
                txtLugarExpedicionCp.Text = cfdiEmisor.lugarExpedicionCp;
                txtLugarExpedicion.Text = cfdiEmisor.lugarExpedicion;
                txtSerie.Text = cfdiEmisor.serie;
                if (cboMoneda.Items.Count > 0)
                {
                    cboMoneda.SelectedValue = cfdiEmisor.monedaDefault;
                }                
                // cboVersion is disabled in the designer, so its text comes only from here: the
                // stored version or "4.0".
                cboVersion.Text = cfdiEmisor.version;
                txtRutaComprobantes.Text = cfdiEmisor.rutaComprobantes;
                txtRutaCsdCer.Text = cfdiEmisor.rutaCsdCer;
                txtRutaCsdKey.Text = cfdiEmisor.rutaCsdKey;
                txtClavePrivada.Text = cfdiEmisor.clavePrivada;
                txtUrlServicio.Text = cfdiEmisor.urlServicio;
                txtApiKey.Text = cfdiEmisor.apiKey;
                // The branch label is updated only when a record was found; otherwise it keeps its
                // designer text.
                lblSucursal.Text = string.Format("Sucursal - {0}", UsuarioLoginCache.sucursalActual.descripcion);
            }
            else
            {
                cboVersion.Text = "4.0";
            }
            
        }


        /// <summary>
        /// Starts the picker at the current path. On OK, a trailing backslash is added, so
        /// C:\Facturas is stored as C:\Facturas\.
        /// </summary>
        private void txtRutaComprobantes_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();
            folderBrowserDialog1.Description= "Seleccione una ruta para almacenar los comprobantes fiscales";
            folderBrowserDialog1.SelectedPath = txtRutaComprobantes.Text;
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                txtRutaComprobantes.Text = folderBrowserDialog1.SelectedPath+"\\";
            }
        }

        /// <summary>
        /// InitialDirectory is set only when the box already names an existing file; otherwise the
        /// dialog opens in its default location. The filter shows only .cer files.
        /// </summary>
        private void txtRutaCsdCer_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            System.Windows.Forms.OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Title = "Seleccione una ruta para almacenar los comprobantes fiscales";
            if (System.IO.File.Exists(txtRutaCsdCer.Text))
            {
                openFileDialog1.InitialDirectory = System.IO.Path.GetDirectoryName(txtRutaCsdCer.Text);
            }
            openFileDialog1.Filter = "Certificados (*.cer)|*.cer";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                txtRutaCsdCer.Text = openFileDialog1.FileName;
            }


        }

        /// <summary>
        /// Works the same way as the .cer picker, but the filter shows only .key files.
        /// </summary>
        private void txtRutaCsdKey_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            System.Windows.Forms.OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Title = "Seleccione una ruta para almacenar los comprobantes fiscales";
            if (System.IO.File.Exists(txtRutaCsdKey.Text))
            {
                openFileDialog1.InitialDirectory = System.IO.Path.GetDirectoryName(txtRutaCsdKey.Text);
            }
            openFileDialog1.Filter = "Archivos key (*.key)|*.key";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                txtRutaCsdKey.Text = openFileDialog1.FileName;
            }
        }
        #endregion
    }
}
