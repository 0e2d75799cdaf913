/*
 * Edits the invoice-emission settings for this machine and branch in one of two modes: local,
 * which drives the SDK through facturaModelo, or web service, which only needs a URL. On load the
 * saved settings are fetched into the shared configuracion field and copied into the controls, and
 * local mode opens the SDK again. Opening the SDK fills the company list; choosing a company opens
 * it and fills the concept list. Saving validates only the chosen mode, copies every control into
 * configuracion and persists it. Switching to web-service mode and closing the form both shut the
 * SDK, with sdkAbierto tracking whether it is open.
 */
using Common.Cache;
using Common.Catalogs;
using Common.Contpaqi;
using Domain.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Presentation.Formularios{
    public partial class frmConfiguracionFacturasContpaq : Form{
        /// <summary>
        /// Shared by load, SDK opening and saving. It is null until a saved setup loads or
        /// procesarSDK or guardar creates one.
        /// </summary>
        private Common.Contpaqi.ConfiguracionContpaqi configuracion;
        /// <summary>
        /// Set only after abrirSDK succeeds. procesarSDK reads it to close a previous session
        /// before opening another.
        /// </summary>
        private bool sdkAbierto = false;
        /// <summary>
        /// Built when the form is constructed from the login cache, so
        /// UsuarioLoginCache.sucursalActual must already be set by then.
        /// </summary>
        private FacturaModelo facturaModelo = new FacturaModelo(UsuarioLoginCache.sistema, UsuarioLoginCache.sucursalActual.idSucursal, null);
        private CFDIComprobanteModelo cFDIComprobanteModelo = new CFDIComprobanteModelo();
        List<CatalogoEmpresasContpaq> empresas = new List<CatalogoEmpresasContpaq>();
        List<CatalogoConceptosContpaq> conceptos = new List<CatalogoConceptosContpaq>();
        CatalogoEmpresasContpaq empresa = new CatalogoEmpresasContpaq();        
        /// <summary>
        /// Last message from the SDK calls. An empty or blank string means the call succeeded.
        /// </summary>
        string respuestaSdk = "";
        public frmConfiguracionFacturasContpaq(){
            InitializeComponent();
        }
        /// <summary>
        /// Validation runs first, so guardar can assume that the combos hold selections in local
        /// mode.
        /// </summary>
        private void btnGuardar_Click(object sender, EventArgs e){
            if (!validaciones())
                return;
            Cursor.Current = Cursors.WaitCursor;
            guardar();
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Returns without saving if the user answers No. A result above zero closes the form;
        /// anything else leaves it open so the user can retry.
        /// </summary>
        private void guardar(){
            if (MessageBox.Show("¿Confirma que desea guardar la configuración?", this.Text, MessageBoxButtons.YesNo) == DialogResult.No)
                return;
            if(configuracion == null)
                configuracion = new ConfiguracionContpaqi();
            inicializarObjectoConfiguracion();
            // The company id and concept code are copied only in local mode. In web-service mode
            // they keep whatever the loaded setup held.
            if (this.radioLocal.Checked)
                configuracion.idEmpresaContpaq = int.Parse(cboEmpresas.SelectedValue.ToString());
            if (this.radioLocal.Checked)
                configuracion.codigoConcepto = cboConceptos.SelectedValue.ToString();
            int respuesta = cFDIComprobanteModelo.guardarConfiguracionContpaq(configuracion);
            if (respuesta > 0){
                Mensajes.alert("Configuración guardada correctamente.", this.Text);
                this.Close();
            }else{
                Mensajes.alert("No se pudo guardar la configuración .\nFavor de intentarlo nuevamente o reportarlo.", this.Text);
                return;
            }            
        }
        /// <summary>
        /// Overwrites every field from the controls, plus fixed values for the system names and
        /// origin. The tipo strings "LOCAL" and "WS" are the same values cargarInformacion tests to
        /// restore the radio buttons.
        /// </summary>
        private void inicializarObjectoConfiguracion(){
            configuracion.SdkRutaEjecutables = this.txtRutaEjecutables.Text.Trim();            
            configuracion.SdkSistema = "CONTPAQ I COMERCIAL";
            configuracion.SdkUsuario = this.txtSdkUsuario.Text.Trim();
            configuracion.SdkClave = this.txtSdkClave.Text.Trim();
            configuracion.SdkRutaEmpresa = this.txtRutaEmpresa.Text.Trim();
            configuracion.SdkRutaReporte = this.txtRutaReporte.Text.Trim();
            configuracion.SdkRutaComprobantes = this.txtRutaComprobantes.Text.Trim();
            configuracion.sistemaOrigen = 205;
            configuracion.serie = this.txtSerie.Text.Trim();
            configuracion.passwordEmisor = this.txtClavePrivadaEmpresa.Text.Trim();
            configuracion.maquina = this.txtNombreEquipo.Text.Trim();
            configuracion.tipo = this.radioLocal.Checked?"LOCAL":"WS";
            configuracion.sistema = "PV";
            configuracion.url = this.txtUrlServicio.Text.Trim();
            configuracion.idSucursal = UsuarioLoginCache.sucursalActual.idSucursal;
            configuracion.estatus = true;
        }
        /// <summary>
        /// Gathers every problem into one message instead of stopping at the first. No mode
        /// selected yields a single message, and only the checked mode's fields are examined.
        /// </summary>
        private bool validaciones(){
            bool respuesta = true;
            System.Text.StringBuilder errores = new System.Text.StringBuilder();
            if (!this.radioLocal.Checked && !this.radioWs.Checked) {
                errores.Append("Favor de seleccionar el modo de operación para las facturas WS o Local.\n");
            } else {
                if (this.radioLocal.Checked){
                    if (this.txtRutaEjecutables.Text.Trim().Length == 0)                        
                        errores.Append("La ruta de instalacion del Contpaq.\n");
                    // This runs even when the text is empty, because Directory.Exists is false for
                    // an empty path. An empty executables path therefore adds two lines; the
                    // company path below behaves the same way.
                    if (!Directory.Exists(this.txtRutaEjecutables.Text.Trim()))
                        errores.Append("La Ruta de los Ejecutables no existe.\n");
                    if(this.cboEmpresas.SelectedValue == null || this.cboEmpresas.DataSource == null)
                        errores.Append("La Empresa a usar.\n");
                    if (this.txtRutaEmpresa.Text.Trim().Length == 0)
                        errores.Append("La ruta de la empresa de contpaq\n");
                    if (!Directory.Exists(this.txtRutaEmpresa.Text.Trim()))
                        errores.Append("La Ruta de la Empresa no existe.\n");                    
                    // The report must be an existing file, not a folder. The else keeps an empty
                    // path to a single message.
                    if (this.txtRutaReporte.Text.Trim().Length == 0)
                        errores.Append("La ruta del archivo para generar el PDF de Contpaq\n");
                    else if (!File.Exists(this.txtRutaReporte.Text.Trim()))
                        errores.Append("La Ruta del reporte no existe.\n");
                    if (this.txtRutaComprobantes.Text.Trim().Length == 0)
                        errores.Append("La ruta de los comprobantes pdf y xml\n");
                    else if (!Directory.Exists(this.txtRutaComprobantes.Text.Trim()))
                        errores.Append("La Ruta los comprobantes no existe.\n");

                    if (this.txtSdkUsuario.Text.Trim().Length == 0)
                        errores.Append("EL usuario del Contpaq.\n");
                    if (this.txtClavePrivadaEmpresa.Text.Trim().Length == 0)
                        errores.Append("La clave del certificado de la empresa.\n");
                    if (this.cboConceptos.SelectedValue == null || this.cboConceptos.Items.Count == 0)
                        errores.Append("El codigo del concepto a usar de Contpaq.\n");

                    if (this.txtSerie.Text.Trim().Length == 0)
                        errores.Append("La seria a usar.\n");
                }
                if (this.radioWs.Checked){
                    if (this.txtUrlServicio.Text.Trim().Length == 0)
                        errores.Append("La url del servicio de timbrado.\n");
                }
            }
            // Any collected text marks the form invalid and is shown after a fixed heading.
            if (errores.ToString().Trim().Length > 0){
                MessageBox.Show("Favor de validar o reportar lo siguiente:\n\n" + errores.ToString(), this.Text);
                respuesta = false;
            }
            return respuesta;
        }        
        private void frmConfiguracionFacturasContpaq_Load(object sender, EventArgs e){
            // The machine name is also one of the keys cargarInformacion uses, with the system and
            // branch, to look up saved settings.
            this.txtNombreEquipo.Text = Environment.MachineName;
            cargarInformacion();
        }
        private void cargarInformacion(){
            // Any failure to read the settings is treated like having no saved setup, leaving the
            // controls at their defaults.
            try {
                configuracion = cFDIComprobanteModelo.obtenerConfiguracionContpaqi(UsuarioLoginCache.sistema,Environment.MachineName, UsuarioLoginCache.sucursalActual.idSucursal);
            } catch {
                configuracion = null;
            }
            if (configuracion != null){
                this.txtRutaEjecutables.Text = configuracion.SdkRutaEjecutables;
                this.txtRutaEmpresa.Text = configuracion.SdkRutaEmpresa;
                this.txtRutaReporte.Text = configuracion.SdkRutaReporte;
                this.txtRutaComprobantes.Text = configuracion.SdkRutaComprobantes;
                this.txtSdkUsuario.Text = configuracion.SdkUsuario;
                this.txtSdkClave.Text = configuracion.SdkClave;
                this.txtClavePrivadaEmpresa.Text = configuracion.passwordEmisor;                
                this.cboConceptos.SelectedValue = configuracion.codigoConcepto;
                this.txtSerie.Text = configuracion.serie;
                this.txtUrlServicio.Text = configuracion.url;
                if (configuracion.tipo == "WS")
                    this.radioWs.Checked = true;
                // Checking radioLocal raises radioLocal_CheckedChanged, which already calls
                // procesarSDK(false). The explicit call then closes and reopens the SDK with
                // seleccionarEmpresa true, so the saved company is reselected.
                if (configuracion.tipo == "LOCAL") {
                    this.radioLocal.Checked = true;
                    procesarSDK(true);
                }
            }
        }
        /// <summary>
        /// Opens the file picker for .rdl reports in the folder of the current report when that
        /// file exists. When the report is empty, it starts in the parent of the company folder,
        /// e.g. C:\Empresas\Demo gives C:\Empresas.
        /// </summary>
        private void txtRutaReporte_MouseDoubleClick(object sender, MouseEventArgs e){
            OpenFileDialog dialogo = new OpenFileDialog();
            dialogo.Title = "Seleccione una ruta para almacenar los comprobantes fiscales";
            if (File.Exists(txtRutaReporte.Text)) {
                dialogo.InitialDirectory = Path.GetDirectoryName(txtRutaReporte.Text);
                dialogo.FileName = Path.GetFileName(txtRutaReporte.Text);
            }
            if (txtRutaReporte.Text.Trim().Length == 0 && txtRutaEmpresa.Text.Trim().Length > 0){
                dialogo.InitialDirectory = Directory.GetParent(txtRutaEmpresa.Text).FullName;
            }
            dialogo.Filter = "Archivos (*.rdl)|*.rdl";
            if (dialogo.ShowDialog() == DialogResult.OK)
                txtRutaReporte.Text = dialogo.FileName;
        }
        /// <summary>
        /// A trailing backslash is appended to the chosen folder, as in the executables picker
        /// below.
        /// </summary>
        private void txtRutaComprobantes_MouseDoubleClick_1(object sender, MouseEventArgs e){
            FolderBrowserDialog dialogo = new FolderBrowserDialog();
            dialogo.Description = "Seleccione la ruta de los comprobantes";
            dialogo.SelectedPath = txtRutaComprobantes.Text;
            if (dialogo.ShowDialog() == DialogResult.OK)
                txtRutaComprobantes.Text = dialogo.SelectedPath + "\\";
        }
        private void txtRutaEjecutables_MouseDoubleClick(object sender, MouseEventArgs e){
            FolderBrowserDialog dialogo = new FolderBrowserDialog();
            dialogo.Description = "Seleccione la carpeta de instalación de Contpaq";
            dialogo.SelectedPath = txtRutaEjecutables.Text;
            if (dialogo.ShowDialog() == DialogResult.OK)
                txtRutaEjecutables.Text = dialogo.SelectedPath + "\\";
        }

        /// <summary>
        /// Reopens the SDK without restoring the saved company.
        /// </summary>
        private void btnAbrirSdk_Click(object sender, EventArgs e){
            Cursor.Current = Cursors.WaitCursor;
            procesarSDK(false);
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Closes any open session first, then requires an existing executables folder and a user
        /// before calling the SDK. Each failed check shows a message, focuses the field and stops.
        /// </summary>
        private void procesarSDK(bool seleccionarEmpresa){
            if (sdkAbierto)
                cerrarSDK();
            if (!Directory.Exists(txtRutaEjecutables.Text)) {
                MessageBox.Show("El directorio de los ejecutables no existe. Favor de validar.", this.Text);
                txtRutaEjecutables.Focus();
                return;
            }
            if (txtSdkUsuario.Text.Trim().Length == 0) {
                MessageBox.Show("Favor de especificar el usuario del contpaq.",this.Text);
                txtSdkUsuario.Focus();
                return;
            }

            // When no saved setup exists, a minimal object is created here; guardar later reuses
            // it and overwrites every field. A loaded setup takes the entered executables path too.
            if(configuracion == null)
                configuracion = new ConfiguracionContpaqi() { SdkSistema = "CONTPAQ I COMERCIAL" };
            configuracion.SdkRutaEjecutables = this.txtRutaEjecutables.Text.Trim();
            configuracion.SdkUsuario = txtSdkUsuario.Text.Trim();
            configuracion.SdkClave = txtSdkClave.Text.Trim();
            // Only the executables path, user and password are taken from the controls here. The
            // rest of configuracion is filled in guardar.
            respuestaSdk = facturaModelo.abrirSDK(configuracion);
            if (respuestaSdk.Trim().Length == 0){
                sdkAbierto = true;
                empresas = facturaModelo.listarEmpresas();
                cboEmpresas.ValueMember = "idEmpresa";
                cboEmpresas.DisplayMember = "empresa";
                // Binding the list selects its first company, which raises
                // cboEmpresas_SelectedValueChanged, opening that company and loading its concepts.
                // The saved company, if any, is selected after that.
                cboEmpresas.DataSource = empresas;
                if (seleccionarEmpresa && configuracion.idEmpresaContpaq>0)
                    cboEmpresas.SelectedValue = configuracion.idEmpresaContpaq;
            }else
                Mensajes.alert(respuestaSdk.Trim(), this.Text);            
        }

        /// <summary>
        /// Shuts the SDK session before the form goes away.
        /// </summary>
        private void frmConfiguracionFacturasContpaq_FormClosing(object sender, FormClosingEventArgs e){
            cerrarSDK();
            Dispose(true);
        }
        /// <summary>
        /// Unlocks the document, closes the company, then closes the SDK, in that order. Exceptions
        /// are swallowed so the form can close even when nothing was open. sdkAbierto is reset only
        /// if all three calls finish.
        /// </summary>
        private void cerrarSDK(){
            try
            {                
                facturaModelo.desbloqueaDocumento();
                facturaModelo.cerrarEmpresa();
                facturaModelo.cerrarSDK();
                sdkAbierto = false;
            }catch{}
        }

        /// <summary>
        /// Ignores changes raised while the list is unbound or empty.
        /// </summary>
        private void cboEmpresas_SelectedValueChanged(object sender, EventArgs e){
            if (cboEmpresas.DataSource == null || cboEmpresas.Items.Count == 0)
                return;
            if (empresas.Count() > 0){
                // Opens the chosen company at its path and shows that path in txtRutaEmpresa,
                // which validation then checks.
                empresa = empresas.Where(x => x.idEmpresa == int.Parse(cboEmpresas.SelectedValue.ToString())).First();
                txtRutaEmpresa.Text = empresa.ruta;
                respuestaSdk = facturaModelo.abrirEmpresa(empresa.ruta);
                if(respuestaSdk.Trim().Length == 0) {                    
                    // Clearing DataSource drops the previous company's concepts before the new
                    // list is bound.
                    cboConceptos.DataSource = null;
                    conceptos = facturaModelo.listaConceptos();
                    cboConceptos.ValueMember = "codigoConcepto";
                    cboConceptos.DisplayMember = "descripcionConcepto";
                    cboConceptos.DataSource = conceptos;
                    // Reapplies the saved concept code once this company's concepts are listed.
                    if (configuracion != null) {
                        if (configuracion.codigoConcepto != null) {
                            cboConceptos.SelectedValue = configuracion.codigoConcepto;
                        }
                    }

                } else
                    Mensajes.alert(respuestaSdk, this.Text);                
            }
        }



        /// <summary>
        /// Web-service mode does not use the SDK, so the session is closed.
        /// </summary>
        private void radioWs_CheckedChanged(object sender, EventArgs e){
            if (this.radioWs.Checked)
                cerrarSDK();
        }

        /// <summary>
        /// Local mode opens the SDK at once so the company list is available.
        /// </summary>
        private void radioLocal_CheckedChanged(object sender, EventArgs e){
            if (this.radioLocal.Checked)
                procesarSDK(false);
        }
    }
}
