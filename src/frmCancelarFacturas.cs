/*
 * Shows one stored invoice in a modal dialog and, when the user confirms, asks the issuer's web
 * service to cancel it, then records the result locally. inicializar must be called to load the
 * invoice and the branch's issuer settings, fill the read-only fields and open the dialog; its
 * return value is the regreso field. The confirm button runs validaciones, a Yes/No prompt and
 * then cancelar. cancelar builds a JSON request with the issuer's certificate files, posts it and
 * logs the reply through guardarMensajes; on code "200" it writes the status change and the
 * cancellation record. The comprobante and emisorComprobante fields are shared by every step after
 * loading.
 */
using System;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using Common;
using Common.Cache;
using Common.ValueObjects;
using Common.Utils;
using Common.FacturacionCommon;
using Newtonsoft.Json;
using Common.Facturacion40;
using RestSharp;
using System.IO;

namespace Presentation.Formularios
{
    /// <summary>
    /// The constructor only builds the layout; all data loading happens in inicializar.
    /// </summary>
    public class frmCancelarFacturas : Form
    {
        private FlowLayoutPanel layoutBotones;
        private Panel panelEmisor;
        private TextBox txtUuid;
        private Label lblUuid;
        private TextBox txtRfcEmisor;
        private Label lblRfcEmisor;
        private TextBox txtRfcReceptor;
        private Label lblRfcReceptor;
        private Label lblTotal;
        private TextBox txtTotal;
        private ComboBox cboMotivo;
        private Label lblMotivo;
        private TextBox txtFechaComprobante;
        private Label lblFecha;
        private TextBox txtNombre;
        private Label lblNombre;
        private Button btnConfirmarCancelacion;
        private TextBox txtReceptorNombre;
        private TextBox txtEmisorNombre;
        private Panel panelParametro;
        private TextBox txtEstatus;
        private Label lblEstatus;
        private TextBox txtComentariosCancelacion;
        private Label lblComentarios;

        /// <summary>
        /// Returned by inicializar after the dialog closes; set to true only in cancelar, when both
        /// database writes report changed rows.
        /// </summary>
        bool regreso = false;
        /// <summary>
        /// One data-access instance serves the invoice lookup, the cancellation record, the status
        /// update and the message log.
        /// </summary>
        Domain.Models.CFDIComprobanteModelo comprobanteModelo = new Domain.Models.CFDIComprobanteModelo();
        Domain.Models.CatalogosFacturacionModelo catalogosFacturacionModelo = new Domain.Models.CatalogosFacturacionModelo();
        /// <summary>
        /// Both stay null until inicializar loads them, and later methods read them without checks,
        /// so the dialog is meant to be opened only through inicializar.
        /// </summary>
        CfdiEmisor emisorComprobante = null;
        Comprobante40 comprobante = null;

        private System.ComponentModel.IContainer components = null;

        public frmCancelarFacturas()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns false without showing the dialog when the invoice or the issuer cannot be
        /// loaded; otherwise it blocks in ShowDialog and returns regreso once the form closes.
        /// </summary>
        public bool inicializar(long idComprobante, IWin32Window owner)
        {
            comprobante = obtenerInformacionComprobante(idComprobante);

            if (comprobante == null)
            {
                Mensajes.alert("No se pudo cargar la información del comprobante", this.Text);
                return false;
            }
            // The issuer is looked up by the logged-in user's current branch, not by the invoice,
            // so the certificate paths, key and service url come from that branch.
            emisorComprobante = catalogosFacturacionModelo.emisorCfdi(UsuarioLoginCache.sucursalActual.idSucursal);

            if (emisorComprobante == null)
            {
                Mensajes.alert("No se pudo cargar la información del Emisor, favor de validar o reportarlo.", this.Text);
                return false;
            }

            // The motive list must be bound before buscarInformacionCancelacion selects a stored
            // motive by its key.
            cargarMotivosCancelacion();

            txtNombre.Text = comprobante.Receptor.Nombre;
            txtUuid.Text = comprobante.TimbreFiscalDigital.UUID;
            txtFechaComprobante.Text = comprobante.Fecha;
            txtEmisorNombre.Text = comprobante.Emisor.Nombre;
            txtRfcEmisor.Text = comprobante.Emisor.Rfc;
            txtRfcReceptor.Text = comprobante.Receptor.Rfc;
            txtReceptorNombre.Text = comprobante.Receptor.Nombre;
            // The total is shown rounded to two decimals with group separators, and cancelar
            // parses this text back, so the amount sent is the rounded one: 1234.567 shows as
            // "1,234.57" under an en-US culture and is sent as 1234.57.
            txtTotal.Text = comprobante.Total.ToString("N2");
            txtEstatus.Text = comprobante.estatus.ToString();
            // Cancellation is offered only for a stamped invoice and only to users holding the
            // "VEN_FACTU_CANCEL" permission; any other status leaves the button disabled.
            btnConfirmarCancelacion.Enabled = ((comprobante.estatus.Equals(EstatusCfdi.TIMBRADO))&& (UsuarioLoginCache.permisos.Contains("VEN_FACTU_CANCEL")));

            // For an invoice already cancelled, the stored motive and comments are shown and
            // locked.
            if (comprobante.estatus == EstatusCfdi.CANCELADO)
            {
                buscarInformacionCancelacion();
            }

            ShowDialog(owner);
            return regreso;
        }

        private void buscarInformacionCancelacion()
        {
            CfdiComprobanteCancelacion cancelacion = comprobanteModelo.obtenerComprobanteCancelacion(comprobante.idComprobante);

            // With no stored cancellation record, the motive and comments stay editable with their
            // default values.
            if (cancelacion != null)
            {
                cboMotivo.SelectedValue = cancelacion.motivoCancelacion.claveMotivo;
                txtComentariosCancelacion.Text = cancelacion.comentariosCancelacion;
                cboMotivo.Enabled = txtComentariosCancelacion.Enabled = false;
            }
        }

        private void cargarMotivosCancelacion()
        {
            // With ValueMember set, SelectedValue yields the chosen item's claveMotivo, which
            // validaciones and cancelar read as a string.
            cboMotivo.DisplayMember = "descripcion";
            cboMotivo.ValueMember = "claveMotivo";
            cboMotivo.DataSource = new Domain.Models.CatalogosFacturacionModelo().catalogoMotivoCancelacion(true);
        }

        private Comprobante40 obtenerInformacionComprobante(long idComprobante)
        {
            Comprobante40 comprobante =comprobanteModelo.obtenerComprobantePorId(idComprobante);            
            return comprobante;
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
            Utils.ReleaseCapture();
            // Both title-area MouseMove handlers route here; mouse capture is released before the
            // message is sent to this form's own window handle.
            Utils.SendMessage(this.Handle, 0x112, 0xf012, 0);
        }

        private void btnConfirmarCancelacion_Click(object sender, EventArgs e)
        {
            // Stops before the prompt when any setting or input is missing, after validaciones has
            // shown the list of problems.
            if (!validaciones())
            {
                return;
            }

            if (MessageBox.Show("La Factura se cancelará .\n¿Confirma que Desea continuar?.", this.Text, MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }

            // The HTTP call in cancelar runs synchronously on the UI thread, so the wait cursor
            // stays until it returns.
            Cursor.Current = Cursors.WaitCursor;
            cancelar();
            Cursor.Current = Cursors.Default;
        }

        private void cancelar()
        {
            string urlServicio = emisorComprobante.urlServicio + "/cancelar2";
            string dataCancelacion = "";

            RequestCancelar cancelacion = new RequestCancelar();
            cancelacion.apikey = emisorComprobante.apiKey;
            // The certificate and key files are read from disk on each request, and validaciones
            // has just checked that both paths exist.
            cancelacion.cerCSD = Utils.archivoABase64(emisorComprobante.rutaCsdCer);
            cancelacion.keyCSD = Utils.archivoABase64(emisorComprobante.rutaCsdKey);
            cancelacion.passCSD = emisorComprobante.clavePrivada;
            // Identifiers come from the read-only boxes filled by inicializar, trimmed of
            // surrounding spaces.
            cancelacion.uuid = txtUuid.Text.Trim();
            cancelacion.rfcEmisor = txtRfcEmisor.Text.Trim();
            cancelacion.rfcReceptor = txtRfcReceptor.Text.Trim();
            cancelacion.total = double.Parse(txtTotal.Text);
            cancelacion.motivo = cboMotivo.SelectedValue.ToString();

            dataCancelacion = JsonConvert.SerializeObject(cancelacion);


            var client = new RestClient(urlServicio);
            var request = new RestRequest();
            request.Method = Method.Post;
            request.AddHeader("content-type", "application/json");
            request.AddParameter("application/json", dataCancelacion, ParameterType.RequestBody);
            // The body is read as JSON whatever the HTTP status, so only the service's own code
            // field decides success.
            RestResponse response = client.Execute(request);

            ResponseCancelar resp = null;
            try
            {
                // A null body becomes an empty string and a JsonException is swallowed. When resp
                // ends up null, the method returns without any message.
                resp = JsonConvert.DeserializeObject<ResponseCancelar>(response.Content ?? "");
            }
            catch (JsonException) { }

            if (resp != null)
            {
                // Every parsed reply is logged before its code is checked, whether it reports
                // success or not.
                guardarMensajes(comprobante, resp);
                if (resp.code == "200")
                {
                    CfdiComprobanteCancelacion cfdiComprobanteCancelacion = new CfdiComprobanteCancelacion();
                    cfdiComprobanteCancelacion.idComprobante = comprobante.idComprobante;
                    cfdiComprobanteCancelacion.motivoCancelacion = new CfdiMotivoCancelacion { claveMotivo = cboMotivo.SelectedValue.ToString() };
                    cfdiComprobanteCancelacion.comentariosCancelacion = txtComentariosCancelacion.Text.Trim();
                    cfdiComprobanteCancelacion.usuarioCancelacion = UsuarioLoginCache.username;
                    cfdiComprobanteCancelacion.fechaCancelacion = DateTime.Now;
                    // The status is changed in memory first because cancelarComprobante receives
                    // the whole invoice object. It stays CANCELADO even if the database writes
                    // then fail.
                    comprobante.estatus = EstatusCfdi.CANCELADO;

                    // The writes run in order; the cancellation record is saved only after the
                    // status update reports at least one row.
                    int update =  comprobanteModelo.cancelarComprobante(comprobante);

                    if (update > 0)
                    {
                        update =  comprobanteModelo.guardarCancelacion(cfdiComprobanteCancelacion);
                        if (update > 0)
                        {
                            Mensajes.alert("La cancelación se llevo a cabo correctamente.", this.Text);
                            regreso = true;
                            this.Close();
                            return;
                        }
                    }
                    // Reached when either write reports no rows. The service has already accepted
                    // the cancellation, so the button is disabled to block a second request and
                    // the status box shows the new status.
                    Mensajes.alert("La cancelación se llevo a cabo correctamente sin embargo no pudo aactualizarse la BD, favor de reportar.", this.Text);
                    btnConfirmarCancelacion.Enabled = false;
                    txtEstatus.Text = comprobante.estatus.ToString();                    
                }
                else
                {
                    // Any other code is shown with its message, and the form stays open so the
                    // user can retry.
                    Mensajes.alert(string.Format("Favor de validar la siguiente información:\nCódigo:{0},\nMensaje:{1}", resp.code, resp.message), this.Text);
                }
            }
        }

        private void guardarMensajes(Comprobante40 comprobante, ResponseCancelar responseCancelar)
        {
            // Any failure while logging is swallowed, so logging never interrupts the cancellation
            // flow.
            try
            {
                CfdiMensajes cfdiMensajes = new CfdiMensajes();
                cfdiMensajes.idComprobante = comprobante.idComprobante;
                cfdiMensajes.idRemision = comprobante.idRemision;
                cfdiMensajes.serie = comprobante.Serie;
                // Folio is text on the invoice but an integer in the log, so "00125" becomes 125.
                // Non-numeric text makes int.Parse throw, and the catch below discards the log
                // entry.
                cfdiMensajes.folio = int.Parse(comprobante.Folio);
                cfdiMensajes.codigoMensaje = responseCancelar.code;
                cfdiMensajes.mensaje = responseCancelar.message;
                cfdiMensajes.fecha = DateTime.Now;
                cfdiMensajes.usuario = UsuarioLoginCache.username;
                comprobanteModelo.guardarMensaje(cfdiMensajes);
            }
            catch { }
        }

        private bool validaciones()
        {
            // This local shadows the regreso field and only reports whether validation passed.
            bool regreso = true;
            StringBuilder sb = new StringBuilder();
            // Each check appends a line instead of returning, so the user sees all problems in one
            // message.
            if (emisorComprobante.rutaComprobantes.Trim().Length == 0 || !Directory.Exists(emisorComprobante.rutaComprobantes))
            {
                sb.Append("No se ha especificado una ruta para los comprobantes válida.\n");
            }
            if (emisorComprobante.rutaCsdCer.Trim().Length == 0 || !File.Exists(emisorComprobante.rutaCsdCer))
            {
                sb.Append("La ruta especificada para el archivo .cer del CSD.\n");
            }
            if (emisorComprobante.rutaCsdKey.Trim().Length == 0 || !File.Exists(emisorComprobante.rutaCsdKey))
            {
                sb.Append("La ruta especificada para el archivo .key del CSD.\n");
            }
            if (emisorComprobante.clavePrivada.Trim().Length == 0)
            {
                sb.Append("No se ha especificado una clave privada para el CSD.\n");
            }
            if (emisorComprobante.urlServicio.Trim().Length == 0)
            {
                sb.Append("No se ha especificado la url del servicio de Cancelación.\n");
            }

            // The key "00" is treated as no motive chosen.
            if (cboMotivo.SelectedValue.ToString().Equals("00"))
            {
                sb.Append("Un motivo para la Cancelación.\n");
            }
            if (txtComentariosCancelacion.Text.Trim().Length == 0)
            {
                sb.Append("Unos comentarios de la cancelación.\n");
            }
            // Any appended text means at least one check failed.
            if (sb.ToString().Trim().Length > 0)
            {
                MessageBox.Show("Favor de validar o reportar lo siguiente:\n\n" + sb.ToString(), this.Text);
                regreso = false;
            }
            return regreso;
        }

        #region Código generado por el Diseñador de Windows Forms

       
        /// <summary>
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call runs whether or not disposing is true.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCancelarFacturas));
            this.layoutBotones = new System.Windows.Forms.FlowLayoutPanel();
            this.btnConfirmarCancelacion = new System.Windows.Forms.Button();
            this.panelParametro = new System.Windows.Forms.Panel();
            this.txtEstatus = new System.Windows.Forms.TextBox();
            this.lblEstatus = new System.Windows.Forms.Label();
            this.panelEmisor = new System.Windows.Forms.Panel();
            this.txtComentariosCancelacion = new System.Windows.Forms.TextBox();
            this.lblComentarios = new System.Windows.Forms.Label();
            this.txtReceptorNombre = new System.Windows.Forms.TextBox();
            this.txtEmisorNombre = new System.Windows.Forms.TextBox();
            this.txtNombre = new System.Windows.Forms.TextBox();
            this.lblNombre = new System.Windows.Forms.Label();
            this.txtFechaComprobante = new System.Windows.Forms.TextBox();
            this.lblFecha = new System.Windows.Forms.Label();
            this.cboMotivo = new System.Windows.Forms.ComboBox();
            this.lblMotivo = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.txtTotal = new System.Windows.Forms.TextBox();
            this.txtRfcReceptor = new System.Windows.Forms.TextBox();
            this.lblRfcReceptor = new System.Windows.Forms.Label();
            this.txtRfcEmisor = new System.Windows.Forms.TextBox();
            this.lblRfcEmisor = new System.Windows.Forms.Label();
            this.txtUuid = new System.Windows.Forms.TextBox();
            this.lblUuid = new System.Windows.Forms.Label();
            this.layoutBotones.SuspendLayout();
            this.panelParametro.SuspendLayout();
            this.panelEmisor.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutBotones
            // 
            this.layoutBotones.Controls.Add(this.btnConfirmarCancelacion);
            this.layoutBotones.Controls.Add(this.panelParametro);
            this.layoutBotones.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutBotones.Location = new System.Drawing.Point(0, 0);
            this.layoutBotones.Name = "layoutBotones";
            this.layoutBotones.Size = new System.Drawing.Size(569, 45);
            this.layoutBotones.TabIndex = 0;
            // 
            // btnConfirmarCancelacion
            // 
            this.btnConfirmarCancelacion.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConfirmarCancelacion.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnConfirmarCancelacion.Image = ((System.Drawing.Image)(resources.GetObject("btnConfirmarCancelacion.Image")));
            this.btnConfirmarCancelacion.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConfirmarCancelacion.Location = new System.Drawing.Point(3, 3);
            this.btnConfirmarCancelacion.Name = "btnConfirmarCancelacion";
            this.btnConfirmarCancelacion.Size = new System.Drawing.Size(229, 39);
            this.btnConfirmarCancelacion.TabIndex = 0;
            this.btnConfirmarCancelacion.Text = "&Confirmar Cancelación";
            this.btnConfirmarCancelacion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConfirmarCancelacion.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnConfirmarCancelacion.UseVisualStyleBackColor = true;
            this.btnConfirmarCancelacion.Click += new System.EventHandler(this.btnConfirmarCancelacion_Click);
            // 
            // panelParametro
            // 
            this.panelParametro.Controls.Add(this.txtEstatus);
            this.panelParametro.Controls.Add(this.lblEstatus);
            this.panelParametro.Location = new System.Drawing.Point(3, 48);
            this.panelParametro.Name = "panelParametro";
            this.panelParametro.Size = new System.Drawing.Size(331, 39);
            this.panelParametro.TabIndex = 126;
            // 
            // txtEstatus
            // 
            this.txtEstatus.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtEstatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEstatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtEstatus.Location = new System.Drawing.Point(187, 8);
            this.txtEstatus.MaxLength = 7;
            this.txtEstatus.Name = "txtEstatus";
            this.txtEstatus.ReadOnly = true;
            this.txtEstatus.Size = new System.Drawing.Size(132, 24);
            this.txtEstatus.TabIndex = 0;
            this.txtEstatus.TabStop = false;
            this.txtEstatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblEstatus
            // 
            this.lblEstatus.AutoSize = true;
            this.lblEstatus.BackColor = System.Drawing.Color.Transparent;
            this.lblEstatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEstatus.Location = new System.Drawing.Point(110, 10);
            this.lblEstatus.Name = "lblEstatus";
            this.lblEstatus.Size = new System.Drawing.Size(71, 20);
            this.lblEstatus.TabIndex = 30;
            this.lblEstatus.Text = "Estatus";
            // 
            // panelEmisor
            // 
            this.panelEmisor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelEmisor.Controls.Add(this.txtComentariosCancelacion);
            this.panelEmisor.Controls.Add(this.lblComentarios);
            this.panelEmisor.Controls.Add(this.txtReceptorNombre);
            this.panelEmisor.Controls.Add(this.txtEmisorNombre);
            this.panelEmisor.Controls.Add(this.txtNombre);
            this.panelEmisor.Controls.Add(this.lblNombre);
            this.panelEmisor.Controls.Add(this.txtFechaComprobante);
            this.panelEmisor.Controls.Add(this.lblFecha);
            this.panelEmisor.Controls.Add(this.cboMotivo);
            this.panelEmisor.Controls.Add(this.lblMotivo);
            this.panelEmisor.Controls.Add(this.lblTotal);
            this.panelEmisor.Controls.Add(this.txtTotal);
            this.panelEmisor.Controls.Add(this.txtRfcReceptor);
            this.panelEmisor.Controls.Add(this.lblRfcReceptor);
            this.panelEmisor.Controls.Add(this.txtRfcEmisor);
            this.panelEmisor.Controls.Add(this.lblRfcEmisor);
            this.panelEmisor.Controls.Add(this.txtUuid);
            this.panelEmisor.Controls.Add(this.lblUuid);
            this.panelEmisor.Location = new System.Drawing.Point(9, 52);
            this.panelEmisor.Name = "panelEmisor";
            this.panelEmisor.Size = new System.Drawing.Size(555, 412);
            this.panelEmisor.TabIndex = 131;
            this.panelEmisor.TabStop = true;
            // 
            // txtComentariosCancelacion
            // 
            this.txtComentariosCancelacion.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtComentariosCancelacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtComentariosCancelacion.Location = new System.Drawing.Point(6, 322);
            this.txtComentariosCancelacion.MaxLength = 200;
            this.txtComentariosCancelacion.Multiline = true;
            this.txtComentariosCancelacion.Name = "txtComentariosCancelacion";
            this.txtComentariosCancelacion.Size = new System.Drawing.Size(540, 79);
            this.txtComentariosCancelacion.TabIndex = 10;
            this.txtComentariosCancelacion.Tag = "";
            // 
            // lblComentarios
            // 
            this.lblComentarios.AutoSize = true;
            this.lblComentarios.BackColor = System.Drawing.Color.Transparent;
            this.lblComentarios.Location = new System.Drawing.Point(6, 306);
            this.lblComentarios.Name = "lblComentarios";
            this.lblComentarios.Size = new System.Drawing.Size(65, 13);
            this.lblComentarios.TabIndex = 92;
            this.lblComentarios.Text = "Comentarios";
            // 
            // txtReceptorNombre
            // 
            this.txtReceptorNombre.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtReceptorNombre.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtReceptorNombre.Location = new System.Drawing.Point(144, 172);
            this.txtReceptorNombre.MaxLength = 15;
            this.txtReceptorNombre.Name = "txtReceptorNombre";
            this.txtReceptorNombre.ReadOnly = true;
            this.txtReceptorNombre.Size = new System.Drawing.Size(402, 24);
            this.txtReceptorNombre.TabIndex = 7;
            this.txtReceptorNombre.Tag = "";
            // 
            // txtEmisorNombre
            // 
            this.txtEmisorNombre.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtEmisorNombre.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtEmisorNombre.Location = new System.Drawing.Point(144, 121);
            this.txtEmisorNombre.MaxLength = 15;
            this.txtEmisorNombre.Name = "txtEmisorNombre";
            this.txtEmisorNombre.ReadOnly = true;
            this.txtEmisorNombre.Size = new System.Drawing.Size(402, 24);
            this.txtEmisorNombre.TabIndex = 5;
            this.txtEmisorNombre.Tag = "";
            // 
            // txtNombre
            // 
            this.txtNombre.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtNombre.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtNombre.Location = new System.Drawing.Point(6, 23);
            this.txtNombre.MaxLength = 250;
            this.txtNombre.Name = "txtNombre";
            this.txtNombre.ReadOnly = true;
            this.txtNombre.Size = new System.Drawing.Size(540, 24);
            this.txtNombre.TabIndex = 1;
            this.txtNombre.Tag = "";
            // 
            // lblNombre
            // 
            this.lblNombre.AutoSize = true;
            this.lblNombre.BackColor = System.Drawing.Color.Transparent;
            this.lblNombre.Location = new System.Drawing.Point(6, 7);
            this.lblNombre.Name = "lblNombre";
            this.lblNombre.Size = new System.Drawing.Size(44, 13);
            this.lblNombre.TabIndex = 90;
            this.lblNombre.Text = "Nombre";
            // 
            // txtFechaComprobante
            // 
            this.txtFechaComprobante.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtFechaComprobante.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtFechaComprobante.Location = new System.Drawing.Point(360, 73);
            this.txtFechaComprobante.MaxLength = 15;
            this.txtFechaComprobante.Name = "txtFechaComprobante";
            this.txtFechaComprobante.ReadOnly = true;
            this.txtFechaComprobante.Size = new System.Drawing.Size(186, 24);
            this.txtFechaComprobante.TabIndex = 3;
            this.txtFechaComprobante.Tag = "";
            // 
            // lblFecha
            // 
            this.lblFecha.AutoSize = true;
            this.lblFecha.BackColor = System.Drawing.Color.Transparent;
            this.lblFecha.Location = new System.Drawing.Point(360, 57);
            this.lblFecha.Name = "lblFecha";
            this.lblFecha.Size = new System.Drawing.Size(76, 13);
            this.lblFecha.TabIndex = 88;
            this.lblFecha.Text = "Fecha Factura";
            // 
            // cboMotivo
            // 
            this.cboMotivo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMotivo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboMotivo.FormattingEnabled = true;
            this.cboMotivo.Location = new System.Drawing.Point(6, 270);
            this.cboMotivo.Name = "cboMotivo";
            this.cboMotivo.Size = new System.Drawing.Size(540, 24);
            this.cboMotivo.TabIndex = 9;
            // 
            // lblMotivo
            // 
            this.lblMotivo.AutoSize = true;
            this.lblMotivo.BackColor = System.Drawing.Color.Transparent;
            this.lblMotivo.Location = new System.Drawing.Point(3, 254);
            this.lblMotivo.Name = "lblMotivo";
            this.lblMotivo.Size = new System.Drawing.Size(39, 13);
            this.lblMotivo.TabIndex = 86;
            this.lblMotivo.Text = "Motivo";
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.BackColor = System.Drawing.Color.Transparent;
            this.lblTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblTotal.Location = new System.Drawing.Point(360, 203);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(31, 13);
            this.lblTotal.TabIndex = 84;
            this.lblTotal.Text = "Total";
            // 
            // txtTotal
            // 
            this.txtTotal.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.txtTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotal.Location = new System.Drawing.Point(360, 219);
            this.txtTotal.MaxLength = 35;
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.ReadOnly = true;
            this.txtTotal.Size = new System.Drawing.Size(186, 29);
            this.txtTotal.TabIndex = 8;
            this.txtTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtRfcReceptor
            // 
            this.txtRfcReceptor.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtRfcReceptor.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtRfcReceptor.Location = new System.Drawing.Point(6, 172);
            this.txtRfcReceptor.MaxLength = 15;
            this.txtRfcReceptor.Name = "txtRfcReceptor";
            this.txtRfcReceptor.ReadOnly = true;
            this.txtRfcReceptor.Size = new System.Drawing.Size(138, 24);
            this.txtRfcReceptor.TabIndex = 6;
            this.txtRfcReceptor.Tag = "";
            // 
            // lblRfcReceptor
            // 
            this.lblRfcReceptor.AutoSize = true;
            this.lblRfcReceptor.BackColor = System.Drawing.Color.Transparent;
            this.lblRfcReceptor.Location = new System.Drawing.Point(6, 156);
            this.lblRfcReceptor.Name = "lblRfcReceptor";
            this.lblRfcReceptor.Size = new System.Drawing.Size(71, 13);
            this.lblRfcReceptor.TabIndex = 79;
            this.lblRfcReceptor.Text = "Rfc Receptor";
            // 
            // txtRfcEmisor
            // 
            this.txtRfcEmisor.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtRfcEmisor.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtRfcEmisor.Location = new System.Drawing.Point(6, 121);
            this.txtRfcEmisor.MaxLength = 15;
            this.txtRfcEmisor.Name = "txtRfcEmisor";
            this.txtRfcEmisor.ReadOnly = true;
            this.txtRfcEmisor.Size = new System.Drawing.Size(138, 24);
            this.txtRfcEmisor.TabIndex = 4;
            this.txtRfcEmisor.Tag = "";
            // 
            // lblRfcEmisor
            // 
            this.lblRfcEmisor.AutoSize = true;
            this.lblRfcEmisor.BackColor = System.Drawing.Color.Transparent;
            this.lblRfcEmisor.Location = new System.Drawing.Point(6, 105);
            this.lblRfcEmisor.Name = "lblRfcEmisor";
            this.lblRfcEmisor.Size = new System.Drawing.Size(58, 13);
            this.lblRfcEmisor.TabIndex = 77;
            this.lblRfcEmisor.Text = "Rfc Emisor";
            // 
            // txtUuid
            // 
            this.txtUuid.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtUuid.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtUuid.Location = new System.Drawing.Point(6, 73);
            this.txtUuid.MaxLength = 40;
            this.txtUuid.Name = "txtUuid";
            this.txtUuid.ReadOnly = true;
            this.txtUuid.Size = new System.Drawing.Size(348, 24);
            this.txtUuid.TabIndex = 2;
            this.txtUuid.Tag = "";
            // 
            // lblUuid
            // 
            this.lblUuid.AutoSize = true;
            this.lblUuid.BackColor = System.Drawing.Color.Transparent;
            this.lblUuid.Location = new System.Drawing.Point(6, 57);
            this.lblUuid.Name = "lblUuid";
            this.lblUuid.Size = new System.Drawing.Size(34, 13);
            this.lblUuid.TabIndex = 75;
            this.lblUuid.Text = "UUID";
            // 
            // frmCancelarFacturas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(569, 472);
            this.Controls.Add(this.panelEmisor);
            this.Controls.Add(this.layoutBotones);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCancelarFacturas";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cancelación de facturas";
            this.layoutBotones.ResumeLayout(false);
            this.panelParametro.ResumeLayout(false);
            this.panelParametro.PerformLayout();
            this.panelEmisor.ResumeLayout(false);
            this.panelEmisor.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
