/*
 * Builds and manages a sales document form. It reads product and package codes typed by the user,
 * resets the form for a new document, prints the document or exports it to PDF through a Crystal
 * Reports report, records a red folio after printing, and shows the document's flow state with
 * matching buttons. The shared fields `remision`, `envio`, `envioDTO` and `vieneDeEnvio` steer
 * which branch each method takes. `nueva` clears those fields and calls `cargarFlujo`. `imprimir`
 * depends on `remision` being loaded, then calls `validarFolioRojo` and `cargarFlujo` once a first
 * print succeeds.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Presentation.Properties;
using Presentation.Reportes;
using Common.Entities;
using Domain.Models;
using Common.Cache;
using Common.Utils;
using Common.Delegates;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Media;
using Common.Objetos;
using Common.ValueObjects;
using Common.Contracts;
using Common.Enums;
using System.Net.Http;
using System.Xml.Serialization;
using Presentation.Formularios;
using Presentation.Clases.POSTERMICO;
using Presentation.MensajesToast;
using Common.Models;
using System.Dynamic;

namespace Presentation.Formularios
{
    public partial class frmRemision : Form,
                                       IOpenerRegreso,
                                       IOpenerRegresoProducto,
                                       IOpenerImagenes,
                                       IOpenerFacturas
    {
        /// <summary>
        /// The message label is cleared on every key press, including keys other than Enter. Only
        /// Enter triggers a lookup: blank or whitespace-only text shows a warning, text holding
        /// "PAQ-" goes to the package path, and anything else is searched as a single product.
        /// </summary>
        private void txtCodigo_KeyDown(object sender, KeyEventArgs e)
        {
            Mensajes.mostrarOcultarMensaje(false, lblMensaje, "", Color.DarkRed);
            if (e.KeyCode == Keys.Return)
            {
                if (txtCodigo.Text.Trim().Length == 0)
                {
                    Mensajes.mostrarOcultarMensaje(true, lblMensaje, "Favor de especificar un código.", Color.DarkRed);
                }
                else
                {
                    // The test uses Contains on the trimmed, upper-cased text, so "paq-12" and
                    // even "XPAQ-12" both take the package path. The original untrimmed text is
                    // passed on.
                    if (txtCodigo.Text.Trim().ToUpper().Contains("PAQ-"))
                    {
                        procesarPaquetes(txtCodigo.Text);
                    }
                    else
                    {
                        buscarProducto(txtCodigo.Text, true, false);
                    }
                }
            }
        }

        /// <summary>
        /// Trims and upper-cases the code, removes every "PAQ-", and looks up the package with id 0
        /// and that code. The result is kept in the `paquete` field. Each item of the package is
        /// then fed to `buscarProducto` as if the user had typed "cantidadxcodigo".
        /// </summary>
        private void procesarPaquetes(string codigoInterno)
        {
            paquete = paqueteModelo.buscarPaquetePorIdCodigo(0, codigoInterno.Trim().ToUpper().Replace("PAQ-", ""));

            if (paquete != null)
            {
                foreach (ProductoPaquete p in paquete.productosPaquete)
                {
                    // Builds the quantity-times-code form. For example, an item with cantidad 3
                    // and codigo "A10" becomes "3xA10".
                    buscarProducto(string.Format("{0}x{1}", p.cantidad, p.codigo), true, false);
                    // Clears the label after each item, so a message left by one item's lookup is
                    // not shown while the rest are added. After the loop the label is empty.
                    Mensajes.mostrarOcultarMensaje(false, lblMensaje, "", Color.DarkRed);
                    txtCodigo.Focus();
                }
            }
            else
            {
                Mensajes.mostrarOcultarMensaje(true, lblMensaje, "EL paquete especificado no existe.", Color.DarkRed);
            }
        }

        /// <summary>
        /// Resets the form to a blank document and returns true. If `validarLimpiado` is set and
        /// the user answers No, it returns false before any field or control is touched.
        /// `numeroCotizacion` and `consecutivo` are written to their text boxes as given.
        /// `vieneDeClientes` and `borrarProductos` decide whether product-related state and grid
        /// rows survive the reset.
        /// </summary>
        private bool nueva(String numeroCotizacion, String consecutivo,
                           bool vieneDeClientes, bool borrarProductos,
                           bool validarLimpiado)
        {
            if (validarLimpiado)
            {
                DialogResult dialogResult = MessageBox.Show("Existe información sin guardar y se perderá.\n¿Desea continuar?.", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                if (dialogResult == DialogResult.No)
                {
                    return false;
                }
            }

            lblZona.Text = "";
            procesarAnuncios(true);
            cboNumeroViajes.DataSource = null;

            btnValidarPrecios.Visible = false;
            // Stays true while the fields below are cleared and while it is passed to
            // `Utils.diaSemanaString`. It is set back to false near the end of the method.
            limpiandoDatos = true;
            diaEntregaRemision = null;
            modificandoCotizacion = false;
            domicilio = null;
            remision = null;
            cliente = null;
            txtCliente.Tag = null;
            txtDireccion.Tag = null;
            btnCotizar.Visible = false;
            btnImprimir.Visible = false;
            btnImprimeCeros.Visible = false;

            btnImpresionAlternativa.Enabled = false;
            btnImpresionAlternativa.Visible = btnImpresionAlternativa.Enabled;

            btnComentarios.Visible = false;
            btnEncuestaEntrega.Visible = false;
            btnEncuestaPostVenta.Visible = false;
            btnEncuestaServicio.Visible = false;
            btnCambiarDatos.Visible = false;
            btnEnviar.Visible = false;
            btnPagar.Visible = false;
            btnCancelar.Visible = false;
            btnSolicitudCancelacion.Visible = false;
            btnPdf.Visible = false;

            txtCodigo.Enabled = false;
            txtAtiende.Enabled = false;

            btnCotizar.Text = "Gen. &Cotización";

            btnModificar.Visible = false;

            btnGenerarRemision.Visible = false;
            btnCfdi.Visible = false;
            btnNumeroViajes.Visible = false;

            cboTipoRemision.Enabled = true;
            cboCanal.Enabled = true;
            txtFechaEntrega.Enabled = true;
            chkEnvioExpress.Enabled = true;
            chkTransferencia.Enabled = true;
            chkEquipoDeSeguridad.Enabled = true;
            chkMejoravit.Enabled = true;
            chkMontosCeros.Enabled = true;
            contieneEnvio = false;

            Mensajes.mostrarOcultarMensaje(false, lblEstatus, "", Color.DarkRed);

            // The single `|` is a non-short-circuit OR on two bools. The type, date, product list
            // and catalog are kept only when `vieneDeClientes` is true and `borrarProductos` is
            // false.
            if (!vieneDeClientes | borrarProductos)
            {
                cboTipoRemision.SelectedValue = -1;
                txtFechaEntrega.Value = DateTime.Now;
                vieneTransformado = false;
                listaProductos = null;
                catalogoTipoRemision = null;
            }

            chkEnvioExpress.Checked = false;
            chkTransferencia.Checked = false;
            chkMejoravit.Checked = false;
            chkMontosCeros.Checked = false;
            chkEnvioCredito.Checked = false;

            cambiarFechaCreacion(false, DateTime.Now.ToShortDateString());
            cambiarUsuarioCreacion(false, "");

            txtCotizacion.Text = numeroCotizacion;
            txtConsecutivo.Text = consecutivo;
            txtTelefono.Text = "";
            txtCliente.Text = "";
            txtCelular.Text = "";
            txtDireccion.Text = "";
            txtEntrecalles.Text = "";
            txtReferencias.Text = "";
            txtRecibe.Text = "";
            txtRecibe.ReadOnly = true;

            // The last argument is true only when the selected type value's text is "4". The
            // comments box receives the computed delivery day through `diaEntregaRemision`, passed
            // by ref after being nulled above.
            Utils.diaSemanaString(txtFechaEntrega.Value, chkEnvioExpress.Checked, chkTransferencia.Checked, chkMejoravit.Checked, txtComentarios, ref diaEntregaRemision, limpiandoDatos, cboTipoRemision.SelectedValue != null && cboTipoRemision.SelectedValue.ToString().Equals("4"));

            txtComentarios.ReadOnly = true;
            txtCodigo.Text = "";

            procesarClavePersonal(false, UsuarioLoginCache.atiende, false);

            // Rows are removed only when `borrarProductos` is set and `vieneTransformado` is
            // false. For example, the New button passes (false, true), so the block above resets
            // `vieneTransformado` and the grid is cleared.
            if (!vieneTransformado & borrarProductos)
            {
                dgvProductos.Rows.Clear();
            }

            txtParametro.Text = "0.00";
            txtEnvio.Text = "0.00";
            txtSubtotal.Text = "0.00";
            txtIva.Text = "0.00";
            txtTotal.Text = "0.00";
            dgvProductos.ReadOnly = false;
            remisionDTO = null;
            chkEnvioExpress.Enabled = false;
            chkTransferencia.Enabled = false;
            chkEquipoDeSeguridad.Enabled = false;
            chkMejoravit.Enabled = false;
            chkEnvioCredito.Enabled = false;
            chkMontosCeros.Enabled = false;
            // With `remision` already null, the Ninguno branch leaves `imgEstatus` disabled. It
            // also re-subscribes the double-click handlers and clears `lblCintaVacia`'s color.
            cargarFlujo(FlujoPedido.Ninguno);
            imgEstatus.Enabled = false;
            lblCintaVacia.Visible = false;
            btnPagar.Text = "&Pagar";
            btnIncidencias.Visible = false;
            btnSaldoFavor.Visible = false;
            numeroViaje = 0;
            btnCopiar.Visible = false;
            btnFolioRojo.Visible = false;
            buscando = false;
            Mensajes.mostrarOcultarMensaje(false, lblMensaje, "", Color.DarkRed);
            limpiandoDatos = false;
            panelPedidosClientes.Visible = false;
            panelMaps.Visible = false;
            panelVale.Visible = false;
            btnRehabilitar.Visible = false;
            pbClienteAlternativo.Visible = false;
            pbComentarioDomicilio.Visible = false;
            nombreAlternativoCliente = "";
            nombrePrincipalCliente = "";
            lblPeso.Text = "0.00\nkg";
            cboCanal.SelectedItem = CanalVenta.Ninguno;
            MensajesToast.ToastManager.Show("", "", Presentation.MensajesToast.ToastType.Info, this, false, "REMISIONES", true, false, null, false);
            // A fresh builder is created on every reset, so text appended for a previous document
            // does not carry over.
            accesoColonia = new StringBuilder("Para el acceso a la colonia se requiere un Código QR.");
            return true;
        }

        /// <summary>
        /// Confirmation is asked when the grid has rows but no document is loaded, when a client is
        /// set but no document is loaded, or while a quotation is being modified. `&amp;&amp;`
        /// binds tighter than `||`. The tab is renamed whenever `verBotonCerrar` is set, because
        /// the result of `nueva` is not checked.
        /// </summary>
        private void btnNueva_Click(object sender, EventArgs e)
        {
            nueva("", "", false, true,
                  (dgvProductos.Rows.Count > 0 && remision == null || cliente != null && remision == null) || modificandoCotizacion);

            if (verBotonCerrar)
            {
                iOpenerPrincipalRemision.setTabName(Tag.ToString(), AccionesRemision.Ninguna, textTabPage);
            }
        }


        private void btnImprimir_Click(object sender, EventArgs e)
        {
            // A quotation must be confirmed before printing. Answering No, the default button,
            // stops here.
            if (remision.estatus == EstatusVentas.Cotizacion &&
                DialogResult.No == MessageBox.Show("¿Confirma que desea imprimir la COTIZACIÓN?.", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2))
            {
                return;
            }

            // Documents of type CLIENTE_SE_LO_LLEVA that have a consecutivo and are not Pagado
            // need the VEN_REM_IMP_C_LLEVA permission plus a confirmation. Without the permission
            // the print is refused with an alert.
            if (remision != null && remision.consecutivo > 0 && remision.tipo.idTipo == TipoRemision.CLIENTE_SE_LO_LLEVA &&
                remision.estatus != EstatusVentas.Pagado)
            {
                if (UsuarioLoginCache.permisos.Contains("VEN_REM_IMP_C_LLEVA"))
                {
                    if (DialogResult.No == MessageBox.Show("¿Confirma que desea imprimir la remisión tipo 'CLIENTE SE LO LLEVA'?.", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2))
                    {
                        return;
                    }
                }
                else
                {
                    Mensajes.alert(string.Format("Las remisiones de tipo 'CLIENTE SE LO LLEVA' deben de estar pagadas antes de imprimirlas."), Text);
                    return;
                }
            }

            // Sends to the physical printer, not to PDF, and uses the state of the zero-amounts
            // checkbox.
            imprimir(false, chkMontosCeros.Checked, false, false);
        }

        /// <summary>
        /// Prints `remision` or exports it to PDF. It returns the PDF path in the export case and
        /// "" in every other case. `numeroImpresion` is raised before printing, unless
        /// `enviarCorreo` is set, and lowered again on each failure path and after a PDF export.
        /// The stored count therefore grows only when a printer job went out. `traza` collects step
        /// markers that are shown in the error alert, so a failure can be located.
        /// </summary>
        private string imprimir(bool imprimirPdf, bool montosCeros, bool abrirDirectorio, bool enviarCorreo, bool visualizar = false)
        {
            string impresora = "";
            StringBuilder traza = new StringBuilder("");
            CancelacionDTO cancelacionDTO = new CancelacionDTO();

            bool impreso = new RemisionModelo().remisionImpresa(remision.idRemision);

            // A reprint requires authorization. That applies when the local count is already at
            // least 1, or when the document has a consecutivo and the server reports it as
            // printed. PDF export never asks. A denied authorization returns before the count is
            // touched.
            if ((remision.numeroImpresion >= 1 || (remision.consecutivo > 0 && impreso)) && !imprimirPdf)
            {
                traza.Append("01-Autorizar");
                cancelacionDTO = autorizar("VEN_REM_REIMPRIM");
                traza.Append("02-Autorizar");
                if (!cancelacionDTO.autorizado)
                {
                    return "";
                }
            }

            Cursor.Current = Cursors.WaitCursor;

            if (!enviarCorreo)
            {
                remision.numeroImpresion++;
            }

            traza.Append("03-Impresión sucursal");
            ImpresionSucursal impresionSucursal = UsuarioLoginCache.impresionSucursal;

            // The print data source is replaced in order. It starts from the logged-in branch
            // data. It is then switched to the shipment's origin branch when coming from a
            // shipment. Finally it is switched to the data for a fixed id when the MEJORAVIT
            // parameter is active and the document is marked mejoravit. The last match wins.
            if (vieneDeEnvio)
            {
                traza.Append("04-Impresión sucursal");
                impresionSucursal = new ImpresionSucursalModelo().datosImpresionSucursal(envio.sucursalOrigen.idSucursal);
            }

            if (UsuarioLoginCache.parametrosActivos.Contains(Parametros.IMPRIMIR_MEJORAVIT_DATOS_MATRIZ) && remision.mejoravit)
            {
                impresionSucursal = new ImpresionSucursalModelo().datosImpresionSucursal(100010);
            }

            traza.Append("05-Información remisión");
            DataSet dataSetRemision = Impresiones.informacionRemision(remision, cboTipoRemision.Text, txtCliente.Text, txtDireccion.Text, txtEntrecalles.Text, txtReferencias.Text, vieneDeEnvio,
                                                                      envioDTO.leyendaModoEnvio, montosCeros, envio, impresionSucursal, domicilio, false, "", remision.equipoDeSeguridad, 1, lblPeso.Text.Trim().Replace("\n", " "), ((int)remision.canal).ToString());
            traza.Append("06-Información remisión");
            // No data means nothing to print. The raised count is rolled back and the cursor is
            // restored before returning.
            if (dataSetRemision == null)
            {
                Cursor.Current = Cursors.Default;
                Mensajes.alert("No se pudo obtener la información para imprimir la Remisión, favor de intentarlo nuevamente.", Text);
                remision.numeroImpresion--;
                return "";
            }
            try
            {
                PrintLayoutSettings printLayoutSettings = new PrintLayoutSettings();
                PrinterSettings printerSettings = new PrinterSettings();

                var reporteRemision = new ImpresionRemision();
                reporteRemision.SetDataSource(dataSetRemision);

                // Configurar el tamaño del papel y los márgenes
                PageSettings pageSettings = new PageSettings(printerSettings);
                // PaperSize takes hundredths of an inch, so 850 x 1100 is 8.5 x 11 inches.
                pageSettings.PaperSize = new PaperSize("Letter", 850, 1100);
                pageSettings.Margins.Left = 1;
                pageSettings.Margins.Top = 0;
                pageSettings.Margins.Right = 1;
                pageSettings.Margins.Bottom = 1;
                PageMargins margins = new PageMargins(1, 0, 1, 1);
                reporteRemision.PrintOptions.ApplyPageMargins(margins);

                if (imprimirPdf)
                {
                    string directorioRemision = "C:\\Remisiones";
                    string nombrePdfRemision = "{0}\\{1}_{2}.pdf";

                    // For example, a type shown as "A" with consecutivo 42 gives
                    // C:\Remisiones\A_00042.pdf. The folder is created first if it is missing.
                    var nombreArchivo = string.Format(nombrePdfRemision, directorioRemision, cboTipoRemision.Text, remision.consecutivo.ToString("00000"));

                    //Si el directorio de salida no existe se creará
                    if (!Directory.Exists(directorioRemision))
                    {
                        Directory.CreateDirectory(directorioRemision);
                    }


                    //Si es cotización
                    if (remision.consecutivo == 0)
                    {
                        nombrePdfRemision = "{0}\\COT_{1}_{2}.pdf";
                        directorioRemision = "C:\\Remisiones";
                        nombreArchivo = string.Format(nombrePdfRemision, directorioRemision, cboTipoRemision.Text, remision.numeroCotizacion.ToString("00000"));
                    }

                    bool pdfIncorrecto = false;
                    string validacion = "";
                    // An existing file is deleted before export. If deletion fails, the export is
                    // skipped and the audit text gets an error suffix, but the path is still
                    // returned.
                    if (File.Exists(nombreArchivo))
                    {
                        try
                        {
                            File.Delete(nombreArchivo);
                        }
                        catch (Exception ex)
                        {
                            Mensajes.alert("Error al sustituir el archivo " + nombreArchivo + "\n\nInformación:" + ex.Message, Text);
                            pdfIncorrecto = true;
                            validacion = " ,Error en generación de PDF";
                        }
                    }

                    if (pdfIncorrecto == false)
                    {
                        reporteRemision.ExportToDisk(ExportFormatType.PortableDocFormat, nombreArchivo);
                        if (abrirDirectorio)
                        {
                            Process.Start(directorioRemision);
                        }
                    }

                    // Every export attempt is audited, whether or not the file was written. The
                    // count raised earlier is then rolled back, unless `enviarCorreo` skipped the
                    // raise.
                    auditoriaModelo.guardar(cancelacionDTO, string.Format("Generación de PDF de Remisión:{0}, Cotización:{1}{2}", remision.consecutivo, remision.numeroCotizacion, validacion), "");
                    if (!enviarCorreo)
                    {
                        remision.numeroImpresion--;
                    }

                    return nombreArchivo;
                }
                else
                {

                    // Foreign shipments use the printer configured as "impresoraReportes", and
                    // everything else uses "impresoraRemision". A transfer not coming from a
                    // shipment switches to "impresoraTransferencias" when that parameter is active
                    // and such a printer is configured.
                    string nombreImpresora = envio != null && envio.tipo == TipoEnvio.FORANEO ? "impresoraReportes" : "impresoraRemision";
                    ConfiguracionImpresoras configuracionImpresoras = UsuarioLoginCache.impresoras.Where(i => i.elementoImpresion.Equals(nombreImpresora)).FirstOrDefault();

                    if (UsuarioLoginCache.parametrosActivos.Contains(Parametros.IMPRESORA_TRANSFERENCIAS) &&
                        remision.esTransferencia && !vieneDeEnvio)
                    {
                        ConfiguracionImpresoras configuracionImpresora = UsuarioLoginCache.impresoras.Where(i => i.elementoImpresion.Equals("impresoraTransferencias")).FirstOrDefault();
                        if (configuracionImpresora != null)
                        {
                            configuracionImpresoras = configuracionImpresora;
                        }
                    }

                    if (configuracionImpresoras == null)
                    {
                        Mensajes.alert("No se encontró impresora configurada para las remisiones. Favor de validar", Text);
                        Cursor.Current = Cursors.Default;
                        remision.numeroImpresion--;
                        return "";
                    }

                    impresora = configuracionImpresoras.nombreImpresora;
                    traza.Append("07-Validación de estatus");
                    // If the printer status check fails, the attempt is audited as failed and the
                    // count is rolled back. The method then returns without an alert of its own.
                    if (!Utils.validarEstatusImpresora(configuracionImpresoras.nombreImpresora))
                    {
                        auditoriaModelo.guardar(cancelacionDTO, string.Format("Impresión Fallida de Remisión:{0}, Cotización:{1} {2}", remision.consecutivo, remision.numeroCotizacion, montosCeros == true ? " MONTOS CEROS" : ""), configuracionImpresoras.nombreImpresora);
                        remision.numeroImpresion--;
                        return "";
                    }

                    traza.Append("08-Auditoria");
                    // The audit entry names "Visor" instead of the printer when the report is only
                    // being viewed. The post-print updates below still run in that case.
                    var impresoraAuditoria = visualizar ? "Visor" : configuracionImpresoras.nombreImpresora;
                    auditoriaModelo.guardar(cancelacionDTO, string.Format("Impresión de Remisión:{0}, Cotización:{1} {2}", remision.consecutivo, remision.numeroCotizacion, montosCeros == true ? " MONTOS CEROS" : ""), impresoraAuditoria);
                    traza.Append("09-Para cobro");
                    if (envio != null && envio.tipo == TipoEnvio.FORANEO)
                    {
                        // Foreign shipments always print two copies, whatever the configured count
                        // is.
                        configuracionImpresoras.numeroCopias = NumeroCopias.DOS_COPIAS;
                    }
                    traza.Append("10-Asignación de Impresora");
                    reporteRemision.PrintOptions.PrinterName = configuracionImpresoras.nombreImpresora;

                    traza.Append("11-Agrupador de pagina");

                    if (visualizar)
                    {
                        frmVisorReportes visorReportes = new frmVisorReportes();
                        visorReportes.inicializar(reporteRemision, this);
                    }
                    else
                    {
                        // Each distinct `agrupadorPagina` value is printed as its own one-page
                        // range, collated, with the configured copies. For example, groups {1, 2}
                        // produce two calls covering pages 1–1 and 2–2.
                        foreach (int agrupadorPagina in remision.productosRemision.Select(x => x.agrupadorPagina).Distinct())
                        {
                            traza.Append(string.Format("12-Impresión {0} de {1}", agrupadorPagina, configuracionImpresoras.numeroCopias));
                            reporteRemision.PrintToPrinter((int)configuracionImpresoras.numeroCopias, true, agrupadorPagina, agrupadorPagina);
                        }
                    }


                    // A print coming from a shipment is recorded on the local connection. Only
                    // when a row was updated does it raise the shipment's count, mark its document
                    // printed and repaint the status.
                    if (vieneDeEnvio)
                    {
                        traza.Append("13-Actualizar número de impresión");
                        envioModelo.tipoConexion = TipoConexion.Local;
                        int datos = envioModelo.actualizarNumeroImpresionEnvioRemision(envioDTO.idEnvio, envioDTO.idRemision);
                        if (datos > 0)
                        {
                            envio.numeroImpresion++;
                            envio.remision.impreso = true;
                            traza.Append("14-Pintar Estatus");
                            Utils.pintarEstatus(envio.remision.estatus, lblEstatus, envio.remision.impreso);
                            btnNumeroViajes.Visible = UsuarioLoginCache.permisos.Contains("VEN_REM_VIAJES");
                        }
                    }
                    else
                    {
                        // Quotations (consecutivo 0) are not recorded on the server. On the first
                        // print, when the count has just reached 1, the flow moves to Impreso,
                        // creating a flow with numeroViaje 1 if none exists yet.
                        if (remision.consecutivo > 0)
                        {
                            traza.Append("15-Actualizar número de impresión");
                            remisionModelo.actualizarNumeroImpresion(remision.idRemision, configuracionImpresoras.nombreImpresora, remision.estatus, remision.tipo.idTipo);
                            if (remision.numeroImpresion == 1)
                            {
                                traza.Append("16-Actualizar estatus");
                                if (remision.flujo == null)
                                {
                                    remision.flujo = new FlujoRemision { numeroViaje = 1, estatus = FlujoPedido.Ninguno };
                                }
                                remision.flujo.estatus = FlujoPedido.Impreso;
                                remision.impreso = true;
                                traza.Append("17-Pintar estatus");
                                Utils.pintarEstatus(remision.estatus, lblEstatus, remision.impreso);
                                traza.Append("18-Cargar estatus");
                                cargarFlujo(FlujoPedido.Impreso);
                            }
                        }

                    }
                }
                traza.Append("19-Validar Folio Rojo");
                // Reached only on the printer or viewer path, because the PDF branch has already
                // returned.
                validarFolioRojo(remision.idRemision);

                btnCambiarDatos.Visible = false;
            }
            catch (Exception ex)
            {
                // Any exception rolls back the count and shows the exception, the step trace and
                // the printer name when one was chosen.
                if (impresora.Trim().Length > 0)
                {
                    impresora = "\nImpresora:" + impresora;
                }
                Mensajes.alert("Error al Imprimir el pedido: \n" + ex + "\n" + traza.ToString() + impresora, Text);
                remision.numeroImpresion--;
            }
            Cursor.Current = Cursors.Default;
            return "";
        }

        /// <summary>
        /// Registers a red folio for a printed document. It does nothing when the
        /// FOLIO_ROJO_REMISIONES parameter is off, for foreign shipments, or for a quotation
        /// (consecutivo 0 with a quotation number). A new record is saved only when the server
        /// check returns 0. The Folio button is shown when the save affects at least one row.
        /// </summary>
        private void validarFolioRojo(long idRemision)
        {
            if (!UsuarioLoginCache.parametrosActivos.Contains(Parametros.FOLIO_ROJO_REMISIONES))
            {
                return;
            }
            if (vieneDeEnvio && envio != null && envio.tipo == TipoEnvio.FORANEO)
            {
                return;
            }
            if (remision != null && remision.consecutivo == 0 && remision.numeroCotizacion > 0)
            {
                return;
            }
            Common.ValueObjects.Elemento elemento = vieneDeEnvio == false ? Common.ValueObjects.Elemento.REMISION : Common.ValueObjects.Elemento.ENVIO;
            int datos = folioRojoModelo.validarFolioRojo(idRemision, elemento);
            if (datos == 0)
            {
                // The folio count is the highest page group. For example, groups 1, 2 and 3 give 3
                // folios. Max throws InvalidOperationException on an empty product list.
                int numeroFolios = remision.productosRemision.Max(x => x.agrupadorPagina);
                ImpresionSucursal impresionSucursal = UsuarioLoginCache.impresionSucursal;
                // The branch abbreviation comes from the shipment's origin branch when coming from
                // a shipment, matching how `imprimir` chooses its print data.
                if (vieneDeEnvio)
                {
                    impresionSucursal = new ImpresionSucursalModelo().datosImpresionSucursal(envio.sucursalOrigen.idSucursal);
                }
                FolioRojo folioRojo = new FolioRojo
                {
                    idElemento = idRemision,
                    numeroFolios = numeroFolios,
                    usuarioCreacion = UsuarioLoginCache.username,
                    fechaCreacion = DateTime.Now,
                    elemento = elemento,
                    consecutivoElemento = remision.consecutivo,
                    abreviaturaSucursal = impresionSucursal.abreviatura
                };
                datos = folioRojoModelo.guardar(folioRojo);
                if (datos > 0)
                {
                    btnFolioRojo.Visible = true;
                }
            }
        }

        /// <summary>
        /// Shows the flow state by setting the status image, the ribbon label and the Send, Cancel,
        /// Cancellation-request and Re-enable buttons. The common settings are reset first, so each
        /// case only changes what differs. Permissions decide whether a button may appear. The
        /// CLIENTE_SE_LO_LLEVA and NO_ENTREGADO cases read dates from `remision.flujo`, so both
        /// `remision` and its flow must be set.
        /// </summary>
        private void cargarFlujo(FlujoPedido flujoPedido)
        {
            lblCintaVacia.Visible = false;
            imgEstatus.Enabled = UsuarioLoginCache.permisos.Contains("VEN_FLU_VENT");
            btnEnviar.Visible = false;
            btnRehabilitar.Visible = false;
            quitarAgregarEventos(true);
            switch (flujoPedido)
            {
                case FlujoPedido.Ninguno:
                    imgEstatus.Image = Resources.envio;
                    // In the Ninguno state the status image can be clicked only when a document is
                    // loaded, has been printed at least once and the user holds VEN_FLU_VENT.
                    imgEstatus.Enabled = remision != null && remision.numeroImpresion > 0 && UsuarioLoginCache.permisos.Contains("VEN_FLU_VENT");
                    break;
                case FlujoPedido.Impreso:
                    btnEnviar.Visible = UsuarioLoginCache.permisos.Contains("VEN_REM_ENVIAR");
                    imgEstatus.Image = Resources.impreso;
                    break;
                case FlujoPedido.Preceso:
                    btnEnviar.Visible = UsuarioLoginCache.permisos.Contains("VEN_REM_ENVIAR");
                    imgEstatus.Image = Resources.preceso;
                    break;
                case FlujoPedido.CargaSucursal:
                    imgEstatus.Image = Resources.cargando;
                    break;
                case FlujoPedido.Ruta:
                    imgEstatus.Image = Resources.ruta;
                    break;
                case FlujoPedido.Entregado:
                    imgEstatus.Image = Resources.entregado;
                    btnCancelar.Visible = false;
                    btnSolicitudCancelacion.Visible = false;
                    break;
                case FlujoPedido.Cancelado:
                    imgEstatus.Image = Resources.canceladoRojoGris;
                    btnCancelar.Visible = false;
                    btnSolicitudCancelacion.Visible = false;
                    btnRehabilitar.Visible = UsuarioLoginCache.permisos.Contains("VEN_REM_REHABILITAR");
                    break;
                case FlujoPedido.Bloqueado:
                    imgEstatus.Image = Resources.bloqueado;
                    imgEstatus.Enabled = false;
                    btnCancelar.Visible = false;
                    btnSolicitudCancelacion.Visible = false;
                    break;
                case FlujoPedido.CLIENTE_SE_LO_LLEVA:
                    imgEstatus.Image = Resources.envio;
                    lblCintaVacia.Text = "Cliente se lo lleva - [" + remision.flujo.fechaClienteLleva.ToString() + "]";
                    lblCintaVacia.Visible = true;
                    btnCancelar.Visible = false;
                    btnSolicitudCancelacion.Visible = false;
                    btnEnviar.Visible = false;
                    break;
                case FlujoPedido.ENVIADO_SUCURSAL:
                    btnEnviar.Visible = UsuarioLoginCache.permisos.Contains("VEN_REM_ENVIAR");
                    imgEstatus.Image = Resources.envio;
                    // Fetches the shipment data for this sale. Cancel is offered only when a
                    // shipment exists and is already Cancelado. A cancellation request is offered
                    // only when one exists and is not cancelled. The ribbon is shown with whatever
                    // text it already had.
                    envioDTO = obtenerInformacionEnvio(TipoEnvio.PEDIDO_VENTA);
                    lblCintaVacia.Visible = true;
                    btnCancelar.Visible = envioDTO != null && envioDTO.existe && envioDTO.estatus == FlujoPedido.Cancelado;
                    btnSolicitudCancelacion.Visible = envioDTO != null && envioDTO.existe && !(envioDTO.estatus == FlujoPedido.Cancelado);
                    break;
                case FlujoPedido.NO_ENTREGADO:
                    imgEstatus.Image = Resources.envio;
                    lblCintaVacia.Text = "No entregado - [" + remision.flujo.fechaNoEntregado.ToString() + "]";
                    lblCintaVacia.Visible = true;
                    btnCancelar.Visible = false;
                    btnSolicitudCancelacion.Visible = false;
                    btnEnviar.Visible = false;
                    break;
                default:
                    // Any other state looks for an announcement label named "numeroViajes". When
                    // found, its text and the document's delivered color go on the ribbon,
                    // cancelling is hidden and both double-click handlers are removed.
                    Label etiqueta = flpAnuncios.Controls.OfType<Label>().FirstOrDefault(label => label.Name == "numeroViajes");
                    if (etiqueta != null)
                    {
                        imgEstatus.Image = Resources.envio;
                        lblCintaVacia.Text = etiqueta.Text;
                        lblCintaVacia.Visible = true;
                        lblCintaVacia.BackColor = remision.colorEntregados;
                        btnCancelar.Visible = false;
                        btnSolicitudCancelacion.Visible = false;
                        quitarAgregarEventos(false);
                    }
                    btnEnviar.Visible = UsuarioLoginCache.permisos.Contains("VEN_REM_ENVIAR");
                    break;
            }
        }

        /// <summary>
        /// With `agregar` true, each handler is removed and then added, so repeated calls leave
        /// exactly one subscription and a double click fires once. That branch also resets the
        /// ribbon color to Transparent. With false, the handlers are only removed.
        /// </summary>
        private void quitarAgregarEventos(bool agregar)
        {
            if (agregar)
            {
                lblCintaVacia.BackColor = Color.Transparent;
                lblCintaVacia.MouseDoubleClick -= lblCintaVacia_MouseDoubleClick;
                lblCintaVacia.MouseDoubleClick += lblCintaVacia_MouseDoubleClick;
                imgEstatus.MouseDoubleClick -= imgEstatus_MouseDoubleClick;
                imgEstatus.MouseDoubleClick += imgEstatus_MouseDoubleClick;
            }
            else
            {
                lblCintaVacia.MouseDoubleClick -= lblCintaVacia_MouseDoubleClick;
                imgEstatus.MouseDoubleClick -= imgEstatus_MouseDoubleClick;
            }
        }
    }
}
