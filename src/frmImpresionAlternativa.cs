/*
 * Shows a modal dialog that prints a remision to an installed printer, either with prices or with
 * all amounts at zero, and can also export it to PDF. inicializar must be called first: it stores
 * the remision, envio and DTO in fields, fills the read-only text boxes and combos, and blocks on
 * ShowDialog. Both print buttons go through imprimir. imprimir confirms with the user, asks for
 * authorization on reprints and raises remision.numeroImpresion. It then builds a DataSet through
 * Impresiones.informacionRemision and prints each page group. The new print count is saved either
 * against the envio or against the remision, depending on vieneDeEnvio.
 */
using Common.Cache;
using Common.ValueObjects;
using CrystalDecisions.Shared;
using Domain.Models;
using System;
using System.Data;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Common.Entities;
using Common.Objetos;
using Common.Utils;

namespace Presentation.Formularios
{
    public partial class frmImpresionAlternativa : Form
    {
        #region "Atributos"
        /// <summary>
        /// Set by inicializar and changed in place by imprimir (numeroImpresion, flujo.estatus,
        /// impreso); inicializar returns this same object once the dialog closes.
        /// </summary>
        private Remision remision = null;
        private Envio envio = null;
        private EnvioDTO envioDTO = null;
        private AuditoriaModelo auditoriaModelo = new AuditoriaModelo();
        private RemisionModelo remisionModelo = new RemisionModelo();
        private EnvioModelo envioModelo = new EnvioModelo();
        /// <summary>
        /// When true, print data comes from the envio's origin branch and the print count is
        /// recorded against the envio instead of the remision.
        /// </summary>
        private bool vieneDeEnvio = false;
        #endregion

        public frmImpresionAlternativa()
        {
            InitializeComponent();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Escape reaches this handler even while a combo or text box has focus, because KeyPreview
        /// is set on the form.
        /// </summary>
        private void frmImpresionAlternativa_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }

        /// <summary>
        /// Sends the remision straight to the printer with prices: no PDF, no zero amounts, no
        /// folder opening, no mail.
        /// </summary>
        private void btnImprimir_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            imprimir(false, false, false, false);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// The fields must be set before cargarCombos, which reads remision.tipo and envio.
        /// ShowDialog blocks, so the returned remision already carries any print-count and status
        /// changes made while the dialog was open.
        /// </summary>
        public Remision inicializar(Remision remision, string cliente, string direccion, string entrecalles,
            string referencias, Envio envio, bool vieneDeEnvio, EnvioDTO envioDTO, IWin32Window owner)
        {
            this.remision = remision;
            this.envio = envio;
            this.vieneDeEnvio = vieneDeEnvio;
            this.envioDTO = envioDTO;
            this.txtCliente.Text = cliente;
            this.txtDireccion.Text = direccion;
            this.txtEntrecalles.Text = entrecalles;
            this.txtReferencias.Text = referencias;
            cargarCombos();
            ShowDialog(owner);
            return this.remision;
        }

        /// <summary>
        /// The copies combo is bound to the NumeroCopias enum values, so its SelectedItem is a
        /// boxed enum value, which imprimir later casts to int.
        /// </summary>
        private void cargarCombos()
        {
            //Cargar numeros de copias
            cboNumeroCopias.DataSource = Enum.GetValues(typeof(NumeroCopias));

            //Cargar tipos de remisión
            this.cboTipoRemision.DisplayMember = "descripcion";
            this.cboTipoRemision.ValueMember = "idTipo";
            this.cboTipoRemision.DataSource = Listas.catalogoTipoRemision();
            // Preselects the remision's own type; the combo is disabled in the designer, and its
            // Text feeds both the report and the PDF file name.
            this.cboTipoRemision.SelectedValue = remision.tipo.idTipo;

            //Cargar tipos de impresoras
            try
            {
                // Lists every printer installed on the machine so the user can pick a different
                // one from the configured default.
                foreach (string impresoraInstalada in PrinterSettings.InstalledPrinters)
                {
                    cboImpresoras.Items.Add(impresoraInstalada);
                }
                if (cboImpresoras.Items.Count == 0)
                {
                    MessageBox.Show("No se encontró ninguna impresora instalada en el equipo.",
                        "Configuración de Impresoras");
                }
                else
                {
                    // Home-delivery shipments use the printer configured under impresoraReportes
                    // and everything else uses impresoraRemision. For example, when envio is null
                    // the impresoraRemision entry is used.
                    string nombreImpresora = envio != null && envio.tipo == TipoEnvio.DOMICILIO ?
                        "impresoraReportes" : "impresoraRemision";
                    // If no cached printer entry matches, FirstOrDefault yields null, the next
                    // line throws, and the catch below shows the generic error message.
                    var impresora = UsuarioLoginCache.impresoras
                        .Where(i => i.elementoImpresion.Equals(nombreImpresora))
                        .FirstOrDefault();
                    // Setting Text selects the list entry with that exact name, when it is
                    // present.
                    cboImpresoras.Text = impresora.nombreImpresora;
                    cboNumeroCopias.SelectedItem = impresora.numeroCopias;
                }
            }
            catch
            {
                MessageBox.Show("Ocurrió un error mientras se buscaban las impresoras instaladas en el equipo.",
                        "Configuración de Impresoras");
            }
        }

        /// <summary>
        /// Opens the confirmation dialog for the given permission; the caller checks the returned
        /// autorizado flag, and the DTO is also passed to the audit log.
        /// </summary>
        private CancelacionDTO autorizar(string permisoValidar, bool requiereComentarios)
        {
            frmConfirmarAccion formAutorizacion = new frmConfirmarAccion();
            return formAutorizacion.confirmarAccion(permisoValidar, requiereComentarios, this, false, false);
        }

        /// <summary>
        /// Returns the PDF path when exporting; on every other path, printed or not, it returns an
        /// empty string.
        /// </summary>
        private string imprimir(bool imprimirPdf, bool montosCeros, bool abrirDirectorio, bool enviarCorreo)
        {
            StringBuilder mensaje = new StringBuilder("¿Confirma que desea imprimir la remisión con los siguientes datos?\n");
            mensaje.Append("IMPRESORA: " + cboImpresoras.Text + "\n");
            mensaje.Append("COPIAS: " + cboNumeroCopias.Text + "\n");
            if (montosCeros)
            {
                mensaje.Append("IMPRIMIR EN CEROS\n");
            }
            else
            {
                mensaje.Append("IMPRIMIR PRECIOS\n");
            }
            // Answering No leaves the remision untouched.
            if (MessageBox.Show(mensaje.ToString(), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
            {
                return "";
            }
            else
            {
                // When no authorization is asked for, this empty DTO is what gets written to the
                // audit log.
                CancelacionDTO autorizacion = new CancelacionDTO();
                // The first print (numeroImpresion 0) needs no permission; any later print to
                // paper needs VEN_REM_REIMPRIM, while PDF export skips the check.
                if (remision.numeroImpresion >= 1 && !imprimirPdf)
                {
                    autorizacion = autorizar("VEN_REM_REIMPRIM", false);
                    if (!autorizacion.autorizado)
                    {
                        return "";
                    }
                }
                Cursor.Current = Cursors.WaitCursor;
                //Se incrementa el numero de impresion
                if (!enviarCorreo)
                {
                    // The counter is raised before the report is built, and each failure exit
                    // below decrements it again to undo this step.
                    remision.numeroImpresion++;
                }

                ImpresionSucursal impresionSucursal = UsuarioLoginCache.impresionSucursal;
                // For a shipment, branch header data comes from the envio's origin branch instead
                // of the logged-in user's cached branch.
                if (vieneDeEnvio)
                {
                    impresionSucursal = new ImpresionSucursalModelo().datosImpresionSucursal(envio.sucursalOrigen.idSucursal);
                }
                // envioDTO is dereferenced here on every path, so inicializar must receive a
                // non-null envioDTO even when vieneDeEnvio is false.
                DataSet dsRemision = Impresiones.informacionRemision(remision, this.cboTipoRemision.Text,
                    this.txtCliente.Text, this.txtDireccion.Text, this.txtEntrecalles.Text, this.txtReferencias.Text,
                    vieneDeEnvio, envioDTO.leyendaModoEnvio, montosCeros, envio, impresionSucursal, remision.domicilio, false,
                    "", remision.equipoDeSeguridad, 1, "", ((int)remision.canal).ToString());
                if (dsRemision == null)
                {
                    Cursor.Current = Cursors.Default;
                    Mensajes.alert("No se pudo obtener la información para imprimir la Remisión, favor de intentarlo nuevamente.", Text);
                    remision.numeroImpresion--;
                    return "";
                }

                try
                {
                    PrintLayoutSettings pls = new PrintLayoutSettings();
                    PrinterSettings ps = new PrinterSettings();
                    Presentation.Reportes.ImpresionRemision impresionRemision = new Reportes.ImpresionRemision();
                    impresionRemision.SetDataSource(dsRemision);


                    #region "Creando objeto PageSettings global de margen y tamaño de pagina"
                    PageSettings pageSettingsPapel = new PageSettings(ps);
                    // PaperSize is in hundredths of an inch, so 850 by 1100 is an 8.5 by 11 inch
                    // sheet.
                    pageSettingsPapel.PaperSize = new PaperSize("Letter", 850, 1100);
                    pageSettingsPapel.Margins.Left = 1;
                    pageSettingsPapel.Margins.Top = 0;
                    pageSettingsPapel.Margins.Right = 1;
                    pageSettingsPapel.Margins.Bottom = 1;
                    PageMargins pageMarginsGlobal = new PageMargins(1, 0, 1, 1);
                    impresionRemision.PrintOptions.ApplyPageMargins(pageMarginsGlobal);
                    #endregion

                    if (imprimirPdf)
                    {
                        string directorioRemisiones = System.Configuration.ConfigurationManager.AppSettings["rutaRemisiones"];
                        // A consecutivo of 42 gives <rutaRemisiones>\<tipo>_00042.pdf, where <tipo>
                        // is the type combo's text. A consecutivo of 0 marks a quote and switches
                        // to COT_<tipo>_ plus the quote number.
                        string pdfRemision = string.Format(@"{0}\{1}_{2}.pdf", directorioRemisiones, cboTipoRemision.Text, remision.consecutivo.ToString("00000"));
                        if (!Directory.Exists(directorioRemisiones))
                        {
                            Directory.CreateDirectory(directorioRemisiones);
                        }
                        //Cotizacion
                        if (remision.consecutivo == 0)
                        {
                            pdfRemision = string.Format(@"{0}\COT_{1}_{2}.pdf", directorioRemisiones, cboTipoRemision.Text,
                                remision.numeroCotizacion.ToString("00000"));
                        }
                        // An existing PDF is not regenerated; the returned path then points to the
                        // file written earlier.
                        if (!File.Exists(pdfRemision))
                        {
                            impresionRemision.ExportToDisk(ExportFormatType.PortableDocFormat, pdfRemision);
                        }
                        if (abrirDirectorio)
                        {
                            Utils.abrirArchivo(directorioRemisiones);
                        }
                        auditoriaModelo.guardar(autorizacion, string.Format("Generación de PDF de Remisión:{0}, Cotización:{1}",
                            remision.consecutivo, remision.numeroCotizacion), "");
                        return pdfRemision;
                    }
                    string nombreImpresora = cboImpresoras.Text;
                    // The cast works because the combo holds NumeroCopias enum values.
                    int numeroCopias = (int)cboNumeroCopias.SelectedItem;
                    if (nombreImpresora == null || nombreImpresora.Trim().Length == 0)
                    {
                        Mensajes.alert("Favor de seleccionar una impresora", Text);
                        Cursor.Current = Cursors.Default;
                        remision.numeroImpresion--;
                        return "";
                    }
                    #region validacion de impresora
                    // When the printer status check fails, the attempt is audited as failed and
                    // the counter is rolled back without printing.
                    if (!Utils.validarEstatusImpresora(nombreImpresora))
                    {
                        auditoriaModelo.guardar(autorizacion, string.Format("Impresión Fallida de Remisión:{0}, Cotización:{1} {2}",
                            remision.consecutivo, remision.numeroCotizacion, montosCeros ? " MONTOS CEROS" : ""), nombreImpresora);

                        remision.numeroImpresion--;
                        return "";
                    }
                    #endregion
                    // The successful print is audited before PrintToPrinter runs, so an exception
                    // during printing still leaves this entry in the log.
                    auditoriaModelo.guardar(autorizacion, string.Format("Impresión de Remisión:{0}, Cotización:{1} {2}",
                            remision.consecutivo, remision.numeroCotizacion, montosCeros ? " MONTOS CEROS" : ""), nombreImpresora);
                    impresionRemision.PrintOptions.PrinterName = nombreImpresora;
                    // Each distinct agrupadorPagina is printed as a one-page range with collated
                    // copies. For example, products in groups 1, 1 and 2 give two calls, for pages
                    // 1 to 1 and 2 to 2.
                    foreach (int agrupador in remision.productosRemision.Select(x => x.agrupadorPagina).Distinct())
                    {
                        impresionRemision.PrintToPrinter(numeroCopias, true, agrupador, agrupador);
                    }
                    if (vieneDeEnvio)
                    {
                        // The envio print count is always updated on the local connection.
                        envioModelo.tipoConexion = TipoConexion.LOCAL;
                        int registros = envioModelo.actualizarNumeroImpresionEnvioRemision(envioDTO.idEnvio, envioDTO.idRemision);
                        // The in-memory envio is marked printed only when the database update
                        // touched at least one row.
                        if (registros > 0)
                        {
                            envio.numeroImpresion++;
                            envio.remision.impreso = true;
                        }
                    }
                    else
                    {
                        // A consecutivo of 0 marks a quote, whose print count is not saved.
                        if (remision.consecutivo > 0)
                        {
                            remisionModelo.actualizarNumeroImpresion(remision.idRemision, nombreImpresora, remision.estatus, -1);
                            // Only the first successful print moves the order flow to IMPRESO.
                            if (remision.numeroImpresion == 1)
                            {
                                remision.flujo.estatus = FlujoPedido.IMPRESO;
                                remision.impreso = true;
                            }
                        }
                    }
                }
                catch (Exception error)
                {
                    // Any failure while building or printing the report shows the full exception
                    // and undoes the counter increment.
                    Mensajes.alert("Error al Imprimir el pedido: \n" + error, Text);
                    remision.numeroImpresion--;
                }
                Cursor.Current = Cursors.Default;
                return "";
            }
        }

        /// <summary>
        /// Same path as the price button, but the report is built with montosCeros set so amounts
        /// print as zero.
        /// </summary>
        private void btnImprimeCeros_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            imprimir(false, true, false, false);
            Cursor.Current = Cursors.Default;
        }
    }
}
