/*
 * Handles the remission form's product-code entry, its reset to a blank order, and the printing or
 * PDF export of the current remission through a Crystal report. Codes typed in the code box go
 * either to package expansion or straight to product lookup, and a package adds one line per
 * product it contains. The reset clears the form's shared fields (remision, cliente, domicilio and
 * others), hides the action buttons and redraws the order flow as CREADO. Printing checks reprint
 * authorization, builds the report data, picks a printer, prints one job per page group, records
 * the print count and audit entry, moves a first print to IMPRESO and may register red folios. The
 * same cargarFlujo call, used by both the reset and the print paths, sets the status image and
 * buttons for the current flow state.
 */
using Common;
using Common.ActorSignalR;
using Common.Cache;
using Common.Contracts;
using Common.DTOs;
using Common.Entities;
using Common.Extensiones;
using Common.Objetos;
using Common.Utils;
using Common.ValueObjects;
using Microsoft.AspNetCore.SignalR.Client;
using Presentation.Documentos;
using Presentation.Formularios;
using Presentation.MensajesToast;
using Presentation.Paquetes;
using Presentation.Reportes;
using Presentation.RetiroProductos;
using Presentation.Vales;
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Windows.Forms;
using Domain.Models;
using Domain.DTOs;

namespace Presentation.Formularios {
    public partial class frmRemision : Form, IOpenerRegreso, IOpenerRegresoProducto, IOpenerImagenes, IOpenerFacturas {
        /// <summary>
        /// Clears the message label on every key, so only an Enter press with a blank code leaves
        /// an error visible.
        /// </summary>
        private void txtCodigo_KeyDown(object sender, KeyEventArgs e) {
            Mensajes.mostrarOcultarMensaje(false, lblMensaje, "", Color.DarkRed);
            if (e.KeyCode == Keys.Return) {
                if (txtCodigo.Text.Trim().Length == 0) {
                    Mensajes.mostrarOcultarMensaje(true, lblMensaje, "Favor de especificar un código.", Color.DarkRed);
                } else {
                    // The match uses Contains on the upper-cased text, so a package prefix
                    // anywhere in the code, in any case, sends it to package handling.
                    if (txtCodigo.Text.Trim().ToUpper().Contains("PAQ-")) {
                        procesarPaquetes(txtCodigo.Text);
                    } else {
                        buscarProducto(txtCodigo.Text, true, false);
                    }
                }
            }
        }

        /// <summary>
        /// Expands a package into its products by reusing the normal product lookup once per item,
        /// and keeps the found package in the shared paquete field.
        /// </summary>
        private void procesarPaquetes(string codigoInterno) {
            // Looks the package up by code with id 0, after removing every "PAQ-" and
            // upper-casing, so "paq-12" is searched as "12".
            paquete = paqueteModelo.buscarPaquetePorIdCodigo(0, codigoInterno.Trim().ToUpper().Replace("PAQ-", ""));
            if (paquete != null) {
                foreach (ProductoPaquete item in paquete.productosPaquete) {
                    // Builds the quantity-times-code form that buscarProducto accepts, for example
                    // quantity 3 and code "AB1" give "3xAB1".
                    buscarProducto(string.Format("{0}x{1}", item.cantidad, item.codigo), true, false);
                    // The message is cleared and focus returned after each item, so a lookup
                    // message from one product does not stay on screen for the next one.
                    Mensajes.mostrarOcultarMensaje(false, lblMensaje, "", Color.DarkRed);
                    txtCodigo.Focus();
                }
            } else {
                Mensajes.mostrarOcultarMensaje(true, lblMensaje, "EL paquete especificado no existe.", Color.DarkRed);
            }
        }

        /// <summary>
        /// Resets the form to a new order and returns false only when the user declines the
        /// unsaved-data prompt; otherwise it returns true after the reset.
        /// </summary>
        private bool nueva(string numeroCotizacion, string consecutivo, bool vieneDeClientes, bool borrarProductos, bool validarLimpiado) {
            // The confirmation is asked only when validarLimpiado is set, and No is the default
            // button, so pressing Enter keeps the current data.
            if (validarLimpiado)
                if (MessageBox.Show("Existe información sin guardar y se perderá.\n¿Desea continuar?.", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No) {
                    return false;
                }

            lblZona.Text = "";
            procesarAnuncios(true);
            cboNumeroViajes.DataSource = null;
            btnValidarPrecios.Visible = false;

            // Set for the duration of the reset, passed to diaSemanaString below, and cleared
            // again near the end of the method.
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

            // Non-short-circuit OR with the same result as ||; a call coming from clients with
            // borrarProductos false keeps the remission type, delivery date, product list and type
            // catalog.
            if (!vieneDeClientes | borrarProductos) {
                cboTipoRemision.SelectedValue = -1;
                txtFechaEntrega.Value = DateTime.Now;
                vieneTransformado = false;
                listaProductos = null;
                catalogoTipoRemision = null;
            }

            chkEnvioExpress.Checked = false;
            chkTransferencia.Checked = false;
            chkEquipoDeSeguridad.Checked = false;
            chkMejoravit.Checked = false;
            chkMontosCeros.Checked = false;
            chkEnvioCredito.Checked = false;

            // Shows today's date and an empty user as the creation data, with the editing flag
            // off.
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
            // Recomputes the delivery-day text from the just-reset date and checkboxes; the last
            // argument is true only when the selected remission type value is "4".
            Utils.diaSemanaString(txtFechaEntrega.Value, chkEnvioExpress.Checked, chkTransferencia.Checked, chkMejoravit.Checked, txtComentarios, ref diaEntregaRemision, limpiandoDatos, cboTipoRemision.SelectedValue != null && cboTipoRemision.SelectedValue.ToString().Equals("4"));
            txtComentarios.ReadOnly = true;
            txtCodigo.Text = "";

            // Restores the attending-staff key to the logged-in user's value from the login cache.
            procesarClavePersonal(false, UsuarioLoginCache.atiende);

            // When borrarProductos is true the block above has already set vieneTransformado to
            // false, so the grid rows are cleared exactly when borrarProductos is true.
            if (!vieneTransformado & borrarProductos) {
                dgvProductos.Rows.Clear();
            }

            txtParametro.Text = "0.00";
            txtEnvio.Text = "0.00";
            txtSubtotal.Text = "0.00";
            txtIva.Text = "0.00";
            txtTotal.Text = "0.00";
            dgvProductos.ReadOnly = false;
            remisionDTO = null;
            chkEnvioCredito.Enabled = false;
            // Redraws the status image and buttons as a newly created order, after remision was
            // set to null above.
            cargarFlujo(FlujoPedido.CREADO);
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
            // Reset finished, so later field changes are no longer treated as part of the
            // clean-up.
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
            cboCanal.SelectedItem = CanalVenta.NA;
            ToastManager.Show("", "", ToastType.Info, this, false, "REMISIONES");

            // A new builder with the default access text, so lines added for a previous order are
            // dropped.
            accesoColonia = new StringBuilder("Para el acceso a la colonia se requiere un Código QR.");

            return true;
        }

        private void btnNueva_Click(object sender, EventArgs e) {

            // && binds tighter than ||, so the unsaved-data prompt appears when there are grid
            // rows or a client but no saved remission, or while a quote is being modified; for
            // example two rows with remision null ask first.
            nueva("", "", false, true, (dgvProductos.Rows.Count > 0 && remision == null || cliente != null && remision == null) || modificandoCotizacion);
            if (verBotonCerrar) {
                // When the form shows a close button, the opener is told to close this tab after
                // the reset.
                iOpenerPrincipalRemision.setTabName(this.Tag.ToString(), AccionesRemision.CERRAR_TAB, textTabPage);
            }
        }

        /// <summary>
        /// Antes de imprimir, se valida si la remision es nueva o ya tiene cuando menos una impresión (reimpresiones).
        /// No se cuenta la generación de la cotización.
        /// </summary>  
        private void btnImprimir_Click(object sender, EventArgs e) {
            // A quote still in ACTIVO_COTIZACION needs an explicit Yes before it is printed.
            if (remision.estatus == EstatusVentas.ACTIVO_COTIZACION && MessageBox.Show("¿Confirma que desea imprimir la COTIZACIÓN?.", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No) {
                return;
            }

            // An unpaid CLIENTE_SE_LO_LLEVA remission with a consecutive number can be printed
            // only with the VEN_REM_IMP_C_LLEVA permission and a confirmation; without the
            // permission the user is told it must be paid first.
            if (remision != null && remision.consecutivo > 0 && remision.tipo.idTipo == TipoRemision.CLIENTE_SE_LO_LLEVA && remision.estatus != EstatusVentas.PAGADO) {
                if (UsuarioLoginCache.permisos.Contains(Permisos.VEN_REM_IMP_C_LLEVA)) {
                    if (MessageBox.Show("¿Confirma que desea imprimir la remisión tipo 'CLIENTE SE LO LLEVA'?.", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No) {
                        return;
                    }
                } else {
                    Mensajes.alert("Las remisiones de tipo 'CLIENTE SE LO LLEVA' deben de estar pagadas antes de imprimirlas.", this.Text);
                    return;
                }
            }

            // Sends a physical print, with zero amounts when the zero-amounts checkbox is checked.
            imprimir(false, chkMontosCeros.Checked, false, false);
        }

        /// <summary>
        /// Imprime el pedido enviado.
        /// </summary>
        /// <param name="imprimirPdf">Indica se se imprimira en un documento PDF.</param>
        /// <param name="montosCeros">Indica si se imprimira la remisión con montos en ceros.</param>
        private string imprimir(bool imprimirPdf, bool montosCeros, bool abrirDirectorio, bool enviarCorreo, bool visualizar = false) {
            // The printer name is kept outside the try so the catch block can add it to the error
            // message.
            string nombreImporesora = "";
            // Collects numbered step markers as printing advances; on an exception they show in
            // the alert how far the process got.
            StringBuilder bitacora = new StringBuilder("");
            CancelacionDTO autorizacion = new CancelacionDTO();
            /*No debe de tomarse en cuenta en numero de impreion, para aquellas remisiones que no tienen al menos una impresion. 
              y asi logonerles el atributo con el permisos de REIMPRESIONES.
             */
            bool reImpresion = new RemisionModelo().remisionImpresa(remision.idRemision);
            // Authorization with the reprint permission is needed when the remission was printed
            // before, either by its in-memory counter or, for remissions with a consecutive
            // number, by the stored record; PDF export never asks, and a denial returns an empty
            // string.
            if ((remision.numeroImpresion >= 1 || (remision.consecutivo > 0 && reImpresion)) && !imprimirPdf) {
                bitacora.Append("01-Autorizar");
                autorizacion = autorizar(Permisos.VEN_REM_REIMPRIM, false, false, false);
                bitacora.Append("02-Autorizar");
                if (!autorizacion.autorizado) {
                    return "";
                }
            }

            Cursor.Current = Cursors.WaitCursor;
            // The print counter is raised before printing and lowered again on each failure path
            // below, so it only stays raised after a successful print; email sends neither raise
            // nor lower it.
            if (!enviarCorreo) {
                remision.numeroImpresion++;
            }
            bitacora.Append("03-Impresión sucursal");
            ImpresionSucursal sucursal = UsuarioLoginCache.impresionSucursal;
            // Printing from a shipment uses the print data of the shipment's origin branch instead
            // of the user's branch.
            if (vieneDeEnvio) {
                bitacora.Append("04-Impresión sucursal");
                sucursal = new ImpresionSucursalModelo().datosImpresionSucursal(envio.sucursalOrigen.idSucursal);
            }

            // With the matching parameter active, Mejoravit remissions use the print data of a
            // fixed branch id, overriding both choices above.
            if (UsuarioLoginCache.parametrosActivos.Contains(Parametros.IMPRIMIR_MEJORAVIT_DATOS_MATRIZ) && remision.mejoravit) {
                sucursal = new ImpresionSucursalModelo().datosImpresionSucursal(100010);
            }

            bitacora.Append("05-Información remisión");
            // Builds the report data set from the remission, the form's current texts, the
            // shipment data and the weight label, with its line break turned into a space.
            DataSet ds = Impresiones.informacionRemision(remision, cboTipoRemision.Text, txtCliente.Text, txtDireccion.Text, txtEntrecalles.Text, txtReferencias.Text, vieneDeEnvio, envioDTO.leyendaModoEnvio, montosCeros, envio, sucursal, domicilio, false, "", remision.equipoDeSeguridad, 1, lblPeso.Text.Trim().Replace("\n", " "), ((int)remision.canal).ToString());
            bitacora.Append("06-Información remisión");
            // When no data set comes back, the cursor is restored, the counter raised above is
            // lowered and nothing is printed.
            if (ds == null) {
                Cursor.Current = Cursors.Default;
                Mensajes.alert("No se pudo obtener la información para imprimir la Remisión, favor de intentarlo nuevamente.", this.Text);
                remision.numeroImpresion--;
                return "";
            }
            try {
                CrystalDecisions.Shared.PrintLayoutSettings printLayoutSettings = new CrystalDecisions.Shared.PrintLayoutSettings();
                PrinterSettings printerSettings = new PrinterSettings();
                ImpresionRemision documentoReporte = new ImpresionRemision();
                documentoReporte.SetDataSource(ds);
                PageSettings pageSettings = new PageSettings(printerSettings);
                pageSettings.PaperSize = new PaperSize("Letter", 850, 1100);
                pageSettings.Margins.Left = 1;
                pageSettings.Margins.Top = 0;
                pageSettings.Margins.Right = 1;
                pageSettings.Margins.Bottom = 1;
                // Margins of 1, 0, 1 and 1 are applied to the report's print options.
                CrystalDecisions.Shared.PageMargins pageMargins = new CrystalDecisions.Shared.PageMargins(1, 0, 1, 1);
                documentoReporte.PrintOptions.ApplyPageMargins(pageMargins);

                if (imprimirPdf) {
                    string ruta = System.Configuration.ConfigurationManager.AppSettings["rutaRemisiones"];
                    string rutaPDF = "{0}\\{1}_{2}.pdf";
                    // File name is branch path, remission type text and a five-digit consecutive,
                    // for example path "D:\R", type "T" and consecutive 42 give
                    // "D:\R\T_00042.pdf".
                    rutaPDF = string.Format(rutaPDF, ruta, cboTipoRemision.Text, remision.consecutivo.ToString("00000"));

                    if (!Directory.Exists(ruta)) {
                        Directory.CreateDirectory(ruta);
                    }

                    // A quote without a consecutive number is named from its quote number with a
                    // COT_ prefix instead, for example "D:\R\COT_T_00007.pdf".
                    if (remision.consecutivo == 0) {
                        rutaPDF = string.Format("{0}\\COT_{1}_{2}.pdf", ruta, cboTipoRemision.Text, remision.numeroCotizacion.ToString("00000"));
                    }

                    bool error = false;
                    string mensajeCopiaPdf = "";

                    // An existing file is deleted before export; if that fails the export is
                    // skipped, and the audit note below gets an error suffix.
                    if (File.Exists(rutaPDF)) {
                        try {
                            File.Delete(rutaPDF);
                        } catch (Exception ex) {
                            Mensajes.alert("Error al sustituir el archivo " + rutaPDF + "\n\nInformación:" + ex.Message, this.Text);
                            error = true;
                            mensajeCopiaPdf = " ,Error en generación de PDF";
                        }
                    }
                    if (!error) {
                        documentoReporte.ExportToDisk(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat, rutaPDF);
                        if (abrirDirectorio) {
                            // Opens the output folder after a successful export when requested.
                            Utils.abrirArchivo(ruta);
                        }
                    }
                    // PDF generation is audited with no printer name, whether or not the export
                    // ran.
                    auditoriaModelo.guardar(autorizacion, string.Format("Generación de PDF de Remisión:{0}, Cotización:{1}{2}", remision.consecutivo, remision.numeroCotizacion, mensajeCopiaPdf), "");
                    // Undoes the counter raise for PDF exports, so an export alone never counts as
                    // a print.
                    if (!enviarCorreo) {
                        remision.numeroImpresion--;
                    }
                    return rutaPDF;
                } else {

                    // Restocking shipments use the reports printer key and everything else,
                    // including a null shipment, uses the remission printer key.
                    string nombreImpresora = envio?.tipo == TipoEnvio.RESURTIMIENTO ? "impresoraReportes" : "impresoraRemision";

                    ConfiguracionImpresoras impresora = UsuarioLoginCache.impresoras.Where(i => i.elementoImpresion.Equals(nombreImpresora)).FirstOrDefault();
                    // Transfer remissions not printed from a shipment switch to the transfer
                    // printer only when that parameter is active and such a printer is configured;
                    // otherwise the printer chosen above stays.
                    if (UsuarioLoginCache.parametrosActivos.Contains(Parametros.IMPRESORA_TRANSFERENCIAS) && remision.esTransferencia && !vieneDeEnvio) {
                        var impresoraTransferencia = UsuarioLoginCache.impresoras
                           .Where(i => i.elementoImpresion.Equals("impresoraTransferencias"))
                           .FirstOrDefault();

                        if (impresoraTransferencia != null) {
                            impresora = impresoraTransferencia;
                        }
                    }

                    // With no printer configured under the chosen key, the print stops with a
                    // message and the counter is lowered.
                    if (impresora == null) {
                        Mensajes.alert("No se encontró impresora configurada para las remisiones. Favor de validar", this.Text);
                        Cursor.Current = Cursors.Default;
                        remision.numeroImpresion--;
                        return "";
                    }
                    nombreImporesora = impresora.nombreImpresora;
                    bitacora.Append("07-Validación de estatus");
                    // A printer that fails the status check gets a failed-print audit entry and
                    // the counter is lowered; the method returns without printing.
                    if (!Utils.validarEstatusImpresora(impresora.nombreImpresora)) {
                        auditoriaModelo.guardar(autorizacion, string.Format("Impresión Fallida de Remisión:{0}, Cotización:{1} {2}", remision.consecutivo, remision.numeroCotizacion, montosCeros ? " MONTOS CEROS" : ""), impresora.nombreImpresora);
                        remision.numeroImpresion--;
                        return "";
                    }
                    bitacora.Append("08-Auditoria");
                    // The audit records "Visor" instead of the printer name when the report is
                    // only displayed on screen.
                    string nombreImpresoraAuditoria = visualizar ? "Visor" : impresora.nombreImpresora;
                    auditoriaModelo.guardar(autorizacion, string.Format("Impresión de Remisión:{0}, Cotización:{1} {2}", remision.consecutivo, remision.numeroCotizacion, montosCeros ? " MONTOS CEROS" : ""), nombreImpresoraAuditoria);
                    bitacora.Append("09-Para cobro");
                    // Restocking shipments print two copies.
                    if (envio?.tipo == TipoEnvio.RESURTIMIENTO) {
                        impresora.numeroCopias = NumeroCopias.DOS;
                    }

                    bitacora.Append("10-Asignación de Impresora");
                    documentoReporte.PrintOptions.PrinterName = impresora.nombreImpresora;
                    bitacora.Append("11-Agrupador de pagina");

                    // Viewing opens the report in the viewer instead of sending it to the printer.
                    if (visualizar) {
                        frmVisorReportes visor = new frmVisorReportes();
                        visor.inicializar(documentoReporte, this);
                    } else {
                        // One print job per distinct page group, printing only the page whose
                        // number equals the group value; groups {1, 2} print page 1, then page 2,
                        // each with the configured copies and collated.
                        foreach (int agrupadorPagina in remision.productosRemision.Select(x => x.agrupadorPagina).Distinct()) {

                            bitacora.Append(string.Format("12-Impresión {0} de {1}", agrupadorPagina, impresora.numeroCopias));
                            documentoReporte.PrintToPrinter((int)impresora.numeroCopias, true, agrupadorPagina, agrupadorPagina);
                        }
                    }

                    // For a shipment print, the stored shipment print count is updated first, and
                    // the in-memory count, printed flag, status label and trips button change only
                    // when the update reports a positive result.
                    if (vieneDeEnvio) {
                        bitacora.Append("13-Actualizar número de impresión");
                        envioModelo.tipoConexion = TipoConexion.IMPRESION_ENVIO;
                        int resultadoImpresion = envioModelo.actualizarNumeroImpresionEnvioRemision(envioDTO.idEnvio, envioDTO.idRemision);
                        if (resultadoImpresion > 0) {
                            envio.numeroImpresion++;
                            envio.remision.impreso = true;
                            bitacora.Append("14-Pintar Estatus");
                            Utils.pintarEstatus(envio.remision.estatus, lblEstatus, envio.remision.impreso, false);
                            btnNumeroViajes.Visible = UsuarioLoginCache.permisos.Contains(Permisos.VEN_REM_VIAJES);
                        }
                    } else {
                        // Only remissions with a consecutive number store their print count;
                        // quotes do not.
                        if (remision.consecutivo > 0) {
                            bitacora.Append("15-Actualizar número de impresión");
                            remisionModelo.actualizarNumeroImpresion(remision.idRemision, impresora.nombreImpresora, remision.estatus, remision.tipo.idTipo);

                            // The first counted print moves the order flow to IMPRESO, creating a
                            // first-trip CREADO flow record if none exists, then repaints the
                            // status and flow.
                            if (remision.numeroImpresion == 1) {
                                bitacora.Append("16-Actualizar estatus");
                                if (remision.flujo == null) {
                                    remision.flujo = new FlujoRemision() { numeroViaje = 1, estatus = FlujoPedido.CREADO };
                                }

                                remision.flujo.estatus = FlujoPedido.IMPRESO;

                                remision.impreso = true;
                                bitacora.Append("17-Pintar estatus");
                                Utils.pintarEstatus(remision.estatus, lblEstatus, remision.impreso, false);
                                bitacora.Append("18-Cargar estatus");
                                cargarFlujo(FlujoPedido.IMPRESO);
                            }

                        }
                    }
                    bitacora.Append("19-Validar Folio Rojo");

                    // Runs after a physical print or a view, inside the try, so an exception there
                    // is reported like a print error and lowers the counter.
                    validarFolioRojo(remision.idRemision);
                    btnCambiarDatos.Visible = false;
                }
            } catch (Exception err) {

                if (nombreImporesora.Trim().Length > 0) {
                    nombreImporesora = "\nImpresora:" + nombreImporesora;
                }

                // Shows the exception with the step markers and printer name, then lowers the
                // counter raised before printing.
                Mensajes.alert("Error al Imprimir el pedido: \n" + err.ToString() + "\n" + bitacora.ToString() + nombreImporesora, this.Text);
                remision.numeroImpresion--;
            }

            Cursor.Current = Cursors.Default;
            // Physical printing and viewing return an empty string; only the PDF path returns a
            // file path.
            return "";
        }

        /// <summary>
        /// Registers red folios for a remission once, after printing, when the folio-rojo parameter
        /// is active.
        /// </summary>
        private void validarFolioRojo(long idRemision) {

            if (!UsuarioLoginCache.parametrosActivos.Contains(Parametros.FOLIO_ROJO_REMISIONES)) {
                return;
            }

            // Restocking shipments and quotes without a consecutive number get no red folios.
            if (vieneDeEnvio && envio != null && envio.tipo == TipoEnvio.RESURTIMIENTO) {
                return;
            }

            if (remision != null && remision.consecutivo == 0 && remision.numeroCotizacion > 0) {
                return;
            }

            int folioRojo;
            Common.ValueObjects.Elemento elemento = vieneDeEnvio ? Common.ValueObjects.Elemento.ENVIOS : Common.ValueObjects.Elemento.REMISIONES;
            // Checks red folios for the id under the shipments or the remissions element,
            // depending on where the print came from; a result of 0 leads to creating the record.
            folioRojo = folioRojoModelo.validarFolioRojo(idRemision, elemento);

            if (folioRojo == 0) {

                // The folio count is the highest page group, for example groups 1 to 3 give 3
                // folios; Enumerable.Max throws InvalidOperationException on an empty product
                // list.
                int maxAgrupadorPagina = remision.productosRemision.Max(x => x.agrupadorPagina);
                ImpresionSucursal impresionSucursal = UsuarioLoginCache.impresionSucursal;
                if (vieneDeEnvio) {
                    // The branch abbreviation comes from the shipment's origin branch when
                    // printing from a shipment, as in imprimir.
                    impresionSucursal = new ImpresionSucursalModelo().datosImpresionSucursal(envio.sucursalOrigen.idSucursal);
                }

                FolioRojo folioRojoDatos = new FolioRojo() {
                    idElemento = idRemision,
                    numeroFolios = maxAgrupadorPagina,
                    usuarioCreacion = UsuarioLoginCache.username,
                    fechaCreacion = DateTime.Now,
                    elemento = elemento,
                    consecutivoElemento = remision.consecutivo,
                    abreviaturaSucursal = impresionSucursal.abreviatura
                };

                // The variable is reused for the save result, and a positive value shows the
                // red-folio button.
                maxAgrupadorPagina = folioRojoModelo.guardar(folioRojoDatos);
                if (maxAgrupadorPagina > 0) {
                    btnFolioRojo.Visible = true;
                }
            }
        }


        /// <summary>
        /// Sets the status image and the send, cancel and reactivate buttons for a flow state,
        /// always starting from the same baseline of hidden buttons and attached double-click
        /// handlers.
        /// </summary>
        private void cargarFlujo(FlujoPedido flujoPedido) {
            lblCintaVacia.Visible = false;
            imgEstatus.Enabled = UsuarioLoginCache.permisos.Contains(Permisos.VEN_FLU_VENT);
            btnEnviar.Visible = false;
            btnRehabilitar.Visible = false;
            // Double-click handlers are attached at the start of every call; only the trips case
            // in the default branch detaches them.
            quitarAgregarEventos(true);

            switch (flujoPedido) {
                // For a new order the status image can be clicked only after at least one print
                // and with the flow permission; it stays disabled while remision is null.
                case FlujoPedido.CREADO: imgEstatus.Image = Properties.Resources.envio; imgEstatus.Enabled = remision != null && remision.numeroImpresion > 0 && UsuarioLoginCache.permisos.Contains(Permisos.VEN_FLU_VENT); break;
                case FlujoPedido.IMPRESO: btnEnviar.Visible = UsuarioLoginCache.permisos.Contains(Permisos.VEN_REM_ENVIAR); imgEstatus.Image = Properties.Resources.impreso; break;
                case FlujoPedido.EN_PROCESO: btnEnviar.Visible = UsuarioLoginCache.permisos.Contains(Permisos.VEN_REM_ENVIAR); imgEstatus.Image = Properties.Resources.preceso; break;
                case FlujoPedido.EN_CARGA: imgEstatus.Image = Properties.Resources.cargando; break;
                case FlujoPedido.EN_RUTA: imgEstatus.Image = Properties.Resources.ruta; break;
                case FlujoPedido.ENTREGADO: imgEstatus.Image = Properties.Resources.entregado; btnCancelar.Visible = false; btnSolicitudCancelacion.Visible = false; break;
                case FlujoPedido.EN_ALMACEN: imgEstatus.Image = Properties.Resources.canceladoRojoGris; btnCancelar.Visible = false; btnSolicitudCancelacion.Visible = false; btnRehabilitar.Visible = UsuarioLoginCache.permisos.Contains(Permisos.VEN_REM_REHABILITAR); break;
                case FlujoPedido.BLOQUEADO: imgEstatus.Image = Properties.Resources.bloqueado; imgEstatus.Enabled = false; btnCancelar.Visible = false; btnSolicitudCancelacion.Visible = false; break;
                // Shows the date the client took the goods on the ribbon label and hides all
                // cancel and send actions.
                case FlujoPedido.CLIENTE_SE_LLEVA: imgEstatus.Image = Properties.Resources.envio; lblCintaVacia.Text = "Cliente se lo lleva - [" + remision.flujo.fechaClienteLleva + "]"; lblCintaVacia.Visible = true; btnCancelar.Visible = false; btnSolicitudCancelacion.Visible = false; btnEnviar.Visible = false; break;
                // Loads the normal shipment; cancel is offered when the shipment exists and is
                // EN_ALMACEN, and a cancellation request when it exists in any other state, so at
                // most one of them shows.
                case FlujoPedido.PENDIENTE_ENVIAR: btnEnviar.Visible = UsuarioLoginCache.permisos.Contains(Permisos.VEN_REM_ENVIAR); imgEstatus.Image = Properties.Resources.envio; envioDTO = obtenerInformacionEnvio(TipoEnvio.NORMAL); lblCintaVacia.Visible = true; btnCancelar.Visible = envioDTO != null && envioDTO.existe && envioDTO.estatus.Equals(FlujoPedido.EN_ALMACEN); btnSolicitudCancelacion.Visible = envioDTO != null && envioDTO.existe && !envioDTO.estatus.Equals(FlujoPedido.EN_ALMACEN); break;
                case FlujoPedido.NO_ENTREGADO: imgEstatus.Image = Properties.Resources.envio; lblCintaVacia.Text = "No entregado - [" + remision.flujo.fechaNoEntregado + "]"; lblCintaVacia.Visible = true; btnCancelar.Visible = false; btnSolicitudCancelacion.Visible = false; btnEnviar.Visible = false; break;
                // For other states, a "numeroViajes" label in the announcement panel, when
                // present, supplies the ribbon text, takes the remission's delivered color and
                // turns off double-click.
                default:
                    Label labelNumeroViajes = flpAnuncios.Controls.OfType<Label>().FirstOrDefault(label => label.Name == "numeroViajes");
                    if (labelNumeroViajes != null) {
                        imgEstatus.Image = Properties.Resources.envio;
                        lblCintaVacia.Text = labelNumeroViajes.Text;
                        lblCintaVacia.Visible = true;
                        lblCintaVacia.BackColor = remision.colorEntregados;
                        btnCancelar.Visible = false;
                        btnSolicitudCancelacion.Visible = false;
                        quitarAgregarEventos(false);
                    }
                    btnEnviar.Visible = UsuarioLoginCache.permisos.Contains(Permisos.VEN_REM_ENVIAR);
                    break;
            }
        }

        /// <summary>
        /// Removing before adding keeps each handler attached at most once, however often
        /// cargarFlujo runs, because delegates for the same method and target compare equal.
        /// </summary>
        private void quitarAgregarEventos(bool agregar) {
            if (agregar) {
                lblCintaVacia.BackColor = Color.Transparent;
                lblCintaVacia.MouseDoubleClick -= new MouseEventHandler(lblCintaVacia_MouseDoubleClick);
                lblCintaVacia.MouseDoubleClick += new MouseEventHandler(lblCintaVacia_MouseDoubleClick);
                imgEstatus.MouseDoubleClick -= new MouseEventHandler(imgEstatus_MouseDoubleClick);
                imgEstatus.MouseDoubleClick += new MouseEventHandler(imgEstatus_MouseDoubleClick);
            } else {
                lblCintaVacia.MouseDoubleClick -= new MouseEventHandler(lblCintaVacia_MouseDoubleClick);
                imgEstatus.MouseDoubleClick -= new MouseEventHandler(imgEstatus_MouseDoubleClick);
            }

        }
    }
}
