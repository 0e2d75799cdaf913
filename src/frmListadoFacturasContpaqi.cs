/*
 * Lists invoice records for a date range, an optional folio and an optional fiscal-data filter,
 * binds them to the grid, and narrows them in memory by free text and by creating user.
 * obtenerComprobantes is the central query: form load, the search button, Enter in the date or
 * folio boxes, picking fiscal data with F7, unlinking and cancelling all call it. Each call resets
 * the export, unlink and error buttons and rebuilds the user list. Double-clicking a row picks a
 * window from the clicked column's position and the row's element type, and a selection change
 * recolors cells and enables buttons by permission. The fields catalogoComprobantes, configuracion
 * and seBuscoFolio carry state between the query, the filter and the exports.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Common.Catalogs;
using Common.Entities;
using Common.Objetos;
using Common.Utils;
using Common.Contpaqi;
using Common.ValueObjects;
using Domain.Models;
using Common.Cache;
using System.Drawing;
using System.ComponentModel;
using System.IO;

namespace Presentation.Formularios
{
    public partial class frmListadoFacturasContpaqi : Form
    {
        /// <summary>
        /// One model instance serves every query on this form: configuration lookup, list and
        /// report queries, element lookups, document checks and unlinking.
        /// </summary>
        private CFDIComprobanteModelo cFDIComprobanteModelo = new CFDIComprobanteModelo();
        /// <summary>
        /// Holds the result of the last grid query; filtrarCatalogo and inicializarListaUsuario
        /// read it without querying again, and an export query leaves it unchanged.
        /// </summary>
        IEnumerable<CatalogoComprobantes> catalogoComprobantes;
        /// <summary>
        /// Filled by validarExistenciaComprobantes and passed on to the documents window when it is
        /// not empty.
        /// </summary>
        List<string> comprobantesRemision = null;
        /// <summary>
        /// Loaded on form load and reloaded by validarConfiguracion before documents are opened; it
        /// is null when the lookup throws or finds nothing.
        /// </summary>
        ConfiguracionContpaqi configuracion;
        ReporteSqlModelo reporteSqlModelo = new ReporteSqlModelo();
        ReporteSqlDTO reporteSqlDTO;
        /// <summary>
        /// Used only to find shipment data for ticket or remision rows whose origin branch differs
        /// from the current branch.
        /// </summary>
        EnvioModelo envioModelo = new EnvioModelo { tipoConexion = Common.ValueObjects.TipoConexion.LOCAL };
        ClienteModelo clienteModelo = new ClienteModelo();
        AuditoriaModelo auditoriaModelo = new AuditoriaModelo();
        /// <summary>
        /// Stays empty when no configuration loads; datosReporte sends it as the concept filter of
        /// the closing export.
        /// </summary>
        string codigoConcepto = "";
        /// <summary>
        /// Records whether the last query was a folio search, so the data export repeats the same
        /// mode.
        /// </summary>
        private bool seBuscoFolio = false;
        private List<string> listaUsuarios = new List<string>();

        public frmListadoFacturasContpaqi()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The query runs synchronously on the UI thread, so the wait cursor stays up for the whole
        /// call.
        /// </summary>
        private void btnBuscar_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            obtenerComprobantes();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Configuration comes first so the concept code and window title are ready before the
        /// query; the query also rebuilds the user list, and the last call here rebuilds it once
        /// more.
        /// </summary>
        private void frmFacturas_Load(object sender, EventArgs e)
        {
            obtenerConfiguracion();
            obtenerComprobantes();
            // The designer keeps this button hidden, so only its Enabled state follows the
            // permission.
            btnCancelar.Enabled = UsuarioLoginCache.permisos.Contains("VEN_FACTU_CANCEL");
            agregarTips();
            inicializarListaUsuario();
        }

        private void inicializarListaUsuario()
        {
            //se inicializa la lista de usuarios desde la lista del catalogo y se elimina repetidos
            listaUsuarios = new List<string> { "TODOS" };
            if (catalogoComprobantes != null && catalogoComprobantes.Count() > 0)
            {
                listaUsuarios.AddRange(catalogoComprobantes.Select(x => x.usuarioCreacion).Distinct());
            }

            cboUsuario.DataSource = listaUsuarios;
        }

        /// <summary>
        /// Called once from load; each call creates a new ToolTip.
        /// </summary>
        private void agregarTips()
        {
            ToolTip tipInformacion = new ToolTip();
            tipInformacion.SetToolTip(btnBuscar, "Buscar información");
            tipInformacion.SetToolTip(btnExportarCierre, "Exportar Información para cierre");
            tipInformacion.SetToolTip(btnExportarDatos, "Exportar solo datos");
            tipInformacion.SetToolTip(btnCancelar, "Cancelar factura");
            tipInformacion.SetToolTip(btnDesligar, "Desligar para cancelar");
            tipInformacion.SetToolTip(btnError, "Solucionar errores");
        }

        /// <summary>
        /// Any exception from the lookup is swallowed and leaves configuracion null, so the form
        /// still opens, without the closing export.
        /// </summary>
        private void obtenerConfiguracion()
        {
            // Hidden first so the closing export appears only when a configuration loads.
            btnExportarCierre.Visible = false;
            try
            {
                configuracion = cFDIComprobanteModelo.obtenerConfiguracionContpaqi(
                    UsuarioLoginCache.sistema,
                    Environment.MachineName,
                    UsuarioLoginCache.sucursalActual.idSucursal
                    );
                if (configuracion != null)
                {
                    codigoConcepto = configuracion.codigoConcepto;
                    btnExportarCierre.Visible = true;
                    // Path.GetFileName keeps only the last segment of the company path, so the
                    // title shows the company folder name and the concept code.
                    this.Text += " - [Empresa:" + Path.GetFileName(configuracion.SdkRutaEmpresa) + ", Concepto:" + configuracion.codigoConcepto + "]";
                }
            }
            catch
            {
                configuracion = null;
            }
        }

        /// <summary>
        /// Has two modes. With exportarExcel it fetches a report table, drops internal columns and
        /// writes a spreadsheet, leaving the grid and the cache alone. Otherwise it replaces the
        /// cached catalogue, rebinds the grid and resets the buttons and the user list.
        /// </summary>
        private void obtenerComprobantes(bool buscarFolio = false, bool exportarExcel = false)
        {
            int consecutivo = 0;
            dgvFacturas.AutoGenerateColumns = false;
            btnExportarCierre.Enabled = false;
            btnExportarDatos.Enabled = false;
            Common.Objetos.ReporteDTO reporteDTO = new Common.Objetos.ReporteDTO();
            reporteDTO.fechaInicio = txtFechaInicio.Value;
            reporteDTO.fechaFin = txtFechaFin.Value;
            reporteDTO.desdeInicio = chkDesdeInicio.Checked;

            // When the folio text is not an integer, including an empty box, the folio search is
            // switched off and consecutivo stays 0.
            if (!int.TryParse(txtFolio.Text, out consecutivo))
            {
                buscarFolio = false;
            }

            if (!buscarFolio)
            {
                // Clearing the box makes it show the mode actually used. The parsed number is
                // still sent: text "45" on a normal search sends consecutivo 45 with buscarFolio
                // false.
                txtFolio.Text = "";
            }
            reporteDTO.buscarFolio = buscarFolio;
            reporteDTO.consecutivo = consecutivo;
            // The label Tag carries the fiscal-data id as a string; "0" is its designer value and
            // the value set when the filter is cleared. A Tag that is not numeric makes long.Parse
            // throw.
            reporteDTO.idDatosFiscales = long.Parse(lblRazonSocial.Tag.ToString());
            seBuscoFolio = buscarFolio;
            if (exportarExcel)
            {

                // The returned DTO replaces the request and may be null, which the check below
                // covers.
                reporteDTO = cFDIComprobanteModelo.obtenerComprobantesContpaqReporte(reporteDTO);

                if (reporteDTO != null && reporteDTO.reporte != null && reporteDTO.reporte.Rows.Count > 0)
                {
                    btnExportarCierre.Enabled = true;
                    btnExportarDatos.Enabled = true;
                    // A DataTable refuses to remove a column that belongs to its primary key, so
                    // the key is cleared before the columns are dropped.
                    reporteDTO.reporte.PrimaryKey = null;
                    //se eliminan las columnas que no son necesarias para el xls
                    Common.Utils.Utils.eliminarColumnaDatatable(reporteDTO.reporte, "idElemento", "correo", "idDocumento", "rutaDocumentos", "elemento", "idCliente", "idDocumentoContpaqi", "idSucursalOrigen", "seccionada", "timbrado", "idDatosFiscales");

                    // The spreadsheet holds whatever columns remain after the removal above.
                    Common.Utils.Utils.exportarTablaExcel(reporteDTO.reporte, "informacionFacturas", "informacionFacturas");
                }

            }
            else
            {
                // The grid is bound straight to the new result, which drops any text or user
                // filter until the combo reset reruns filtrarCatalogo.
                catalogoComprobantes = cFDIComprobanteModelo.obtenerComprobantesContpaq(reporteDTO);
                dgvFacturas.DataSource = catalogoComprobantes;
                // The grid does not allow an add row, so its row count equals the number of
                // records bound.
                txtRegistros.Text = dgvFacturas.Rows.Count.ToString();
                // The export buttons are enabled only when the query returned rows; both were
                // disabled at the start of the call.
                if (catalogoComprobantes.Count() > 0)
                {
                    btnExportarCierre.Enabled = true;
                    btnExportarDatos.Enabled = true;
                }
                inicializarListaUsuario();
                // Binding can raise SelectionChanged and enable the unlink or error button, so
                // both are switched off again after the selection is cleared.
                dgvFacturas.ClearSelection();
                btnDesligar.Enabled = false;
                btnError.Enabled = false;
            }
        }


        private void txtFiltro_TextChanged(object sender, EventArgs e)
        {
            // The filter is trimmed and uppercased once here; filtrarCatalogo uppercases each
            // record's filtro text, so the match ignores case.
            filtrarCatalogo(txtFiltro.Text.Trim().ToUpper());
        }

        private void filtrarCatalogo(string tmpFiltro)
        {
            // TODOS is the first user; none chosen yet (the combo rebinding its list) shows every user too.
            if (cboUsuario.SelectedIndex <= 0)
            {
                // The match is a substring test on each record's filtro text, so an empty filter
                // keeps every record; "ab" becomes "AB" and matches a filtro of "Cliente ab".
                // ToArray binds a fixed snapshot, not a live query.
                dgvFacturas.DataSource = catalogoComprobantes
                    .Where(i => i.filtro.ToUpper().Contains(tmpFiltro))
                    .ToArray();
            }
            else
            {
                // The user match is exact and case-sensitive against the trimmed combo text.
                dgvFacturas.DataSource = catalogoComprobantes
                    .Where(i => i.filtro.ToUpper().Contains(tmpFiltro) && i.usuarioCreacion == cboUsuario.Text.Trim())
                    .ToArray();
            }

            // The counter shows the filtered count, not the size of the cached catalogue.
            txtRegistros.Text = dgvFacturas.Rows.Count.ToString();
        }

        /// <summary>
        /// Starts a worker whose DoWork starts an STA thread, which calls OpenDialog; OpenDialog
        /// then marshals back to the UI thread, so the invoice window is built there. The
        /// completion handler does nothing.
        /// </summary>
        private void abrirVentanaFacturas(long idElementoConsolidado)
        {
            using (BackgroundWorker bw = new BackgroundWorker())
            {
                bw.DoWork += (s, e) =>
                {
                    Thread thread = new Thread(obj =>
                    {
                        OpenDialog(idElementoConsolidado);
                    });
                    // The apartment state has to be set before Start; .NET refuses to change it
                    // once the thread is running.
                    thread.SetApartmentState(ApartmentState.STA);
                    thread.Start();
                };
                bw.RunWorkerCompleted += (s, e) =>
                {
                };
                bw.RunWorkerAsync();
            }
        }

        /// <summary>
        /// On the helper thread InvokeRequired is true, so the call goes back onto the UI thread
        /// through Invoke and the helper thread waits until the window's initializer returns.
        /// </summary>
        void OpenDialog(long idElementoConsolidado)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action(() => { OpenDialog(idElementoConsolidado); }));
            }
            else
            {
                Cursor.Current = Cursors.WaitCursor;
                frmFacturacionContpaqiNueva frmFacturas = new frmFacturacionContpaqiNueva();
                // Passes the consolidated element id and this form as owner.
                frmFacturas.inicializar(idElementoConsolidado, this);

                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Builds the invoice window for the id and runs a message loop for it on the calling
        /// thread; a window disposed during construction is not run.
        /// </summary>
        [STAThread]
        void StartForm(long idElementoConsolidado)
        {
            var form = new frmFacturacionContpaqiNueva(idElementoConsolidado, this);

            if (!form.IsDisposed)
            {
                Application.Run(form);
            }
        }

        /// <summary>
        /// With nuevoProceso the lookup and window run synchronously on the UI thread, and the kind
        /// of window depends on the element the control record says was invoiced. Otherwise it
        /// follows the same worker and STA thread route as the single-id overload.
        /// </summary>
        private void abrirVentanaFacturas(long idDocumentoContpaqi, long idElemento, bool nuevoProceso = false, TipoElemento tipoElemento = TipoElemento.REMISION)
        {
            if (nuevoProceso)
            {
                // Looks up the control record from the document id, the element id and the element
                // type passed by the caller.
                ControlFacturaDTO controlFactura = cFDIComprobanteModelo.obtenerDocumentoPrincipal(idDocumentoContpaqi, idElemento, tipoElemento);
                if (controlFactura != null)
                {
                    frmFacturacionContpaqiSignalR frmFacturas = new frmFacturacionContpaqiSignalR();

                    //ticket
                    if (controlFactura.elementoFacturado == TipoElemento.TICKET)
                    {
                        // A ticket that is not found opens no window and shows no message; the
                        // remision branch below behaves the same way.
                        Ticket ticket = new TicketModelo().buscarTicket(new Ticket { idTicket = controlFactura.idElemento });
                        if (ticket != null)
                        {
                            frmFacturas.inicializar(ticket, this);
                        }
                    }
                    //remision
                    else if (controlFactura.elementoFacturado == TipoElemento.REMISION)
                    {

                        Remision remision = new RemisionModelo().buscar(new RemisionDTO { idRemision = controlFactura.idElemento });
                        if (remision != null)
                        {
                            // Passes the remision with both flags false and no extra object.
                            frmFacturas.inicializar(remision, false, false, null, this);
                        }
                    }
                    //consolidado
                    else if (controlFactura.elementoFacturado == TipoElemento.CONSOLIDADO)
                    {
                        // A consolidated element needs no lookup; the window gets 0 and the
                        // control record id.
                        frmFacturas.inicializar(0, controlFactura.idControlFactura, this);
                    }
                }
                else
                {
                    // Shown only when no control record comes back; element types other than the
                    // three handled open nothing and show nothing.
                    Mensajes.alert("No se encontró información del elemento.", Text);
                }
            }
            else
            {
                using (BackgroundWorker bw = new BackgroundWorker())
                {
                    bw.DoWork += (s, e) =>
                    {
                        Thread thread = new Thread(obj =>
                        {
                            OpenDialog(idDocumentoContpaqi, idElemento);
                        });
                        thread.SetApartmentState(ApartmentState.STA);
                        thread.Start();
                    };
                    bw.RunWorkerCompleted += (s, e) =>
                    {
                    };
                    bw.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Same marshalling as the single-id OpenDialog, with the document and element ids.
        /// </summary>
        void OpenDialog(long idDocumentoContpaqi, long idElemento)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action(() => { OpenDialog(idDocumentoContpaqi, idElemento); }));
            }
            else
            {
                Cursor.Current = Cursors.WaitCursor;
                frmFacturacionContpaqiNueva frmFacturas = new frmFacturacionContpaqiNueva();
                frmFacturas.inicializar(idDocumentoContpaqi, idElemento, this);

                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Document and element id form of the single-id StartForm.
        /// </summary>
        [STAThread]
        void StartForm(long idDocumentoContpaqi, long idElemento)
        {
            var form = new frmFacturacionContpaqiNueva(idDocumentoContpaqi, idElemento, this);

            if (!form.IsDisposed)
            {
                Application.Run(form);
            }
        }

        /// <summary>
        /// The branch depends on CurrentCell.ColumnIndex, which is a position in the Columns
        /// collection: 13 is conMensajes, 2 is colTipoElemento and 3 is colConsecutivo, hidden
        /// columns included. Reordering or inserting columns in the designer changes which branch a
        /// double-click takes.
        /// </summary>
        private void dgvFacturas_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (dgvFacturas.CurrentRow != null)
            {
                // The element type is read from the cell text, which CellFormatting shows as the
                // enum name.
                TipoElemento elemento = Utils.ParseEnum<TipoElemento>(dgvFacturas.CurrentRow.Cells["colTipoElemento"].Value.ToString());

                if (dgvFacturas.CurrentCell.ColumnIndex == 13)
                {
                    // Shows the full message text of the row.
                    frmMensajeGenerico congifContpaqi = new frmMensajeGenerico();
                    congifContpaqi.inicializar(dgvFacturas.CurrentRow.Cells["conMensajes"].Value.ToString(), this);
                }
                else if (dgvFacturas.CurrentCell.ColumnIndex == 2 && elemento == TipoElemento.NONE)
                {
                    // Reached from the element column on a NONE row; the list of elements is
                    // titled with serie and folio joined, so serie "A" and folio "15" give "A15".
                    DataTable elementosFactura = cFDIComprobanteModelo.consultaElementosFactura(long.Parse(dgvFacturas.CurrentRow.Cells["colIdElemento"].Value.ToString()));

                    if (elementosFactura != null && elementosFactura.Rows.Count > 0)
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        frmElementoFactura congifContpaqi = new frmElementoFactura();
                        congifContpaqi.inicializar(elementosFactura, dgvFacturas.CurrentRow.Cells["colSerie"].Value.ToString() + dgvFacturas.CurrentRow.Cells["colFolio"].Value.ToString(), this);
                        Cursor.Current = Cursors.Default;
                    }
                    else
                    {
                        Mensajes.alert("No se encontraron los elementos de la factura.", Text);
                    }
                }
                else if (dgvFacturas.CurrentCell.ColumnIndex == 3 && (elemento == TipoElemento.TICKET || elemento == TipoElemento.REMISION || elemento == TipoElemento.CONSOLIDADO || elemento == TipoElemento.NONE))
                {
                    // Rows flagged "1" in the hidden colNuevoProceso column go to the new process
                    // whatever their element type.
                    if (dgvFacturas.CurrentRow.Cells["colNuevoProceso"].Value.ToString().Equals("1"))
                    {
                        abrirVentanaFacturas(long.Parse(dgvFacturas.CurrentRow.Cells["colIdDocumentoContpaqi"].Value.ToString()), long.Parse(dgvFacturas.CurrentRow.Cells["colIdElemento"].Value.ToString()), true, elemento);
                    }
                    else
                    {
                        // For a consolidated row the NUEVA_FACTURACION parameter picks the
                        // threaded window, passed as REMISION; without it the older window opens
                        // modally here.
                        if (elemento == TipoElemento.CONSOLIDADO)
                        {
                            Cursor.Current = Cursors.WaitCursor;

                            if(UsuarioLoginCache.parametrosActivos != null && UsuarioLoginCache.parametrosActivos.Contains(Parametros.NUEVA_FACTURACION))
                            {
                                abrirVentanaFacturas(long.Parse(dgvFacturas.CurrentRow.Cells["colIdDocumentoContpaqi"].Value.ToString()), long.Parse(dgvFacturas.CurrentRow.Cells["colIdElemento"].Value.ToString()), false, TipoElemento.REMISION);
                            }
                            else
                            {
                                frmFacturacionContpaqi congifContpaqi = new frmFacturacionContpaqi();
                                congifContpaqi.inicializar(long.Parse(dgvFacturas.CurrentRow.Cells["colIdDocumentoContpaqi"].Value.ToString()), long.Parse(dgvFacturas.CurrentRow.Cells["colIdElemento"].Value.ToString()), this);

                            }

                            Cursor.Current = Cursors.Default;
                        }
                        else if (elemento == TipoElemento.NONE)
                        {
                            Cursor.Current = Cursors.WaitCursor;
                            // A NONE row with a positive element id opens the consolidated window
                            // only when NUEVA_FACTURACION is active and otherwise does nothing;
                            // ids of zero or below are treated as unlinked.
                            if (long.Parse(dgvFacturas.CurrentRow.Cells["colIdElemento"].Value.ToString()) > 0)
                            {
                                if (UsuarioLoginCache.parametrosActivos != null && UsuarioLoginCache.parametrosActivos.Contains(Parametros.NUEVA_FACTURACION))
                                {
                                    abrirVentanaFacturas(long.Parse(dgvFacturas.CurrentRow.Cells["colIdElemento"].Value.ToString()));

                                }
                            }
                            else
                            {
                                Mensajes.alert("Los elementos desligados no se pueden consultar.", Text);
                            }

                            Cursor.Current = Cursors.Default;
                        }
                        else
                        {
                            Cursor.Current = Cursors.WaitCursor;
                            // Tickets and remisiones from the current branch open the remision
                            // window directly; others are looked up among shipments.
                            if (long.Parse(dgvFacturas.CurrentRow.Cells["colIdSucursalOrigen"].Value.ToString()) == UsuarioLoginCache.sucursalActual.idSucursal)
                            {
                                frmRemision remision = new frmRemision();
                                remision.vieneDePresupuestos = true;
                                // This branch runs only for column 3, so the current cell holds
                                // the raw consecutive value, not its "000000" display: 42 goes in
                                // as "42".
                                remision.txtConsecutivo.Text = dgvFacturas.CurrentCell.Value.ToString();
                                remision.Show();
                                Cursor.Current = Cursors.Default;
                            }
                            else
                            {
                                // hay que buscar en envios
                                EnvioDTO envioDTO = new EnvioDTO
                                {
                                    idRemision = long.Parse(dgvFacturas.CurrentRow.Cells["colIdElemento"].Value.ToString()),
                                    consecutivo = int.Parse(dgvFacturas.CurrentRow.Cells["colConsecutivo"].Value.ToString()),
                                    idSucursalOrigen = long.Parse(dgvFacturas.CurrentRow.Cells["colIdSucursalOrigen"].Value.ToString()),
                                    tipo = TipoEnvio.REMISION
                                };

                                // The shipment is looked up by remision id, consecutive and origin
                                // branch; only the first match is used.
                                List<InformacionEnvioDTO> lista = envioModelo.buscarEnvioExistente(envioDTO);
                                if (lista != null && lista.Count() > 0)
                                {
                                    InformacionEnvioDTO infEnvio = lista.FirstOrDefault();
                                    if (infEnvio == null)
                                    {
                                        Cursor.Current = Cursors.Default;
                                        Mensajes.alert("No se pudo cargar la información del frente. Favor de validar.", Text);
                                        return;
                                    }

                                    Envio envio = envioModelo.obtenerInformacionEnvio(infEnvio.idEnvio, false);
                                    if (envio != null)
                                    {
                                        Cursor.Current = Cursors.WaitCursor;
                                        // The shipment's product list is copied onto its remision
                                        // before the remision window loads it.
                                        envio.remision.productosRemision = envio.productosEnvio;
                                        frmRemision frm = new frmRemision();
                                        frm.inicializarEnvio(envio, this);
                                        Cursor.Current = Cursors.Default;
                                    }
                                    else
                                    {
                                        Cursor.Current = Cursors.Default;
                                        Mensajes.alert("No se pudo cargar la información del frente. Favor de validar.", Text);
                                    }
                                }
                                else
                                {
                                    Cursor.Current = Cursors.Default;
                                    Mensajes.alert("No se pudo cargar la información del frente. Favor de validar.", Text);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Any other column opens the row's stamped documents, and the configuration
                    // must load first because the document path comes from it.
                    Cursor.Current = Cursors.WaitCursor;
                    if (!validarConfiguracion())
                    {
                        Cursor.Current = Cursors.Default;
                        return;
                    }

                    // Cells 0 and 2 are colIdElemento and colTipoElemento by position.
                    validarExistenciaComprobantes(dgvFacturas.CurrentRow.Cells[0].Value.ToString().Trim(), Utils.ParseEnum<TipoElemento>(dgvFacturas.CurrentRow.Cells[2].Value.ToString()));
                    Cursor.Current = Cursors.Default;
                }
            }

        }

        /// <summary>
        /// Reloads the configuration on every call and overwrites the shared field; a failure or
        /// empty result shows an alert and returns false, and callers must stop.
        /// </summary>
        private bool validarConfiguracion()
        {
            try
            {
                configuracion = cFDIComprobanteModelo.obtenerConfiguracionContpaqi(UsuarioLoginCache.sistema, System.Environment.MachineName, UsuarioLoginCache.sucursalActual.idSucursal);

            }
            catch
            {
                configuracion = null;
            }

            if (configuracion == null)
            {
                Mensajes.alert("No se pudo cargar la configuración del Contpaqi. Favor de validar.", Text);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Asks for the element's stored documents and opens them only when matching files also
        /// exist under the configured folder.
        /// </summary>
        private void validarExistenciaComprobantes(string idElemento, TipoElemento tipoElemento)
        {
            comprobantesRemision = cFDIComprobanteModelo.comprobanteElemento(long.Parse(idElemento), tipoElemento);
            if (comprobantesRemision != null && comprobantesRemision.Count() > 0)
            {
                // Plain concatenation of the folder with serie (cell 4) and folio (cell 5), with
                // no separator added: serie "A" and folio "15" append "A15".
                string rutaComprobantes = configuracion.SdkRutaComprobantes + dgvFacturas.CurrentRow.Cells[4].Value.ToString().Trim() + dgvFacturas.CurrentRow.Cells[5].Value.ToString().Trim();
                if (Utils.validarArchivosExistentesCFDI(rutaComprobantes))
                {
                    // Joins consecutive (cell 3) and serie (cell 4): 42 and "A" give "42A".
                    string nombreGenerico = dgvFacturas.CurrentRow.Cells[3].Value.ToString().Trim() + dgvFacturas.CurrentRow.Cells[4].Value.ToString().Trim();
                    long idDatosFiscales = long.Parse(dgvFacturas.CurrentRow.Cells["colIdDatosFiscales"].Value.ToString().Trim());
                    frmDocumentosRemisionContpaqi docFactura = new frmDocumentosRemisionContpaqi();
                    docFactura.inicializar(int.Parse(dgvFacturas.CurrentRow.Cells[3].Value.ToString().Trim()), comprobantesRemision, dgvFacturas.CurrentRow.Cells["colCorreo"].Value.ToString().Trim(), configuracion, nombreGenerico, long.Parse(dgvFacturas.CurrentRow.Cells["colIdCliente"].Value.ToString().Trim()), tipoElemento, this, idDatosFiscales);

                }
                else
                {
                    Mensajes.alert("No se encontraron los comprobantes en el repositorio.\nFavor de regenerarlos.", Text);
                }
            }
            else
            {
                // With no documents, a timbrado value of "no" in any case gets the not-stamped
                // message, and anything else gets the missing-files message.
                if (dgvFacturas.CurrentRow.Cells["colTimbrado"].Value.ToString().Trim().ToLower().Equals("no"))
                {
                    Mensajes.alert("Elemento no timbrado.\nFavor de validar", Text);
                }
                else
                {
                    Mensajes.alert("No se encontraron los comprobantes en el repositorio.\nFavor de validar", Text);
                }
            }
        }

        /// <summary>
        /// Stops with no current row or status SIN_ESTATUS, asks for confirmation only for
        /// INTENTO_TIMBRADO, and reloads the list when the cancel window reports success.
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {

            if (dgvFacturas.CurrentRow == null)
            {
                return;
            }

            EstatusCfdi estatus = Utils.ParseEnum<EstatusCfdi>(dgvFacturas.CurrentRow.Cells["colEstatus"].Value.ToString());

            if (estatus == EstatusCfdi.SIN_ESTATUS)
            {
                Mensajes.alert(string.Format("No se puede continuar con la cancelacion estatus actual: {0}.", estatus.ToString()), Text);
                return;
            }

            if (estatus == EstatusCfdi.INTENTO_TIMBRADO)
            {
                if (MessageBox.Show("La Factura se cancelará .\n¿Confirma que Desea continuar?.", Text, MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
            }

            frmCancelarFacturas cancelFactura = new frmCancelarFacturas();
            bool cancelado = cancelFactura.inicializar(long.Parse(dgvFacturas.CurrentRow.Cells["colIdComprobante"].Value.ToString()), this);

            if (cancelado)
            {
                obtenerComprobantes();
            }
        }

        /// <summary>
        /// Both date pickers use this handler; Enter runs a normal search, which also clears the
        /// folio box.
        /// </summary>
        private void txtFechaInicio_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                Cursor.Current = Cursors.WaitCursor;
                obtenerComprobantes();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Each column checkbox shows or hides one grid column and paints itself cyan when checked;
        /// the Contains guard skips a missing column name.
        /// </summary>
        private void chkElemento_CheckedChanged(object sender, EventArgs e)
        {
            if (dgvFacturas.Columns.Contains("colTipoElemento"))
            {
                dgvFacturas.Columns["colTipoElemento"].Visible = chkElemento.Checked;
            }
            chkElemento.BackColor = chkElemento.Checked ? Color.DarkCyan : Color.Transparent;
            chkElemento.ForeColor = chkElemento.Checked ? Color.White : Color.Black;
        }

        private void chkFecha_CheckedChanged(object sender, EventArgs e)
        {
            if (dgvFacturas.Columns.Contains("colFechaCreacion"))
            {
                dgvFacturas.Columns["colFechaCreacion"].Visible = chkFecha.Checked;
            }

            chkFecha.BackColor = chkFecha.Checked ? Color.DarkCyan : Color.Transparent;
            chkFecha.ForeColor = chkFecha.Checked ? Color.White : Color.Black;
        }

        private void chkTimbrado_CheckedChanged(object sender, EventArgs e)
        {
            if (dgvFacturas.Columns.Contains("colTimbrado"))
            {
                dgvFacturas.Columns["colTimbrado"].Visible = chkTimbrado.Checked;
            }
            chkTimbrado.BackColor = chkTimbrado.Checked ? Color.DarkCyan : Color.Transparent;
            chkTimbrado.ForeColor = chkTimbrado.Checked ? Color.White : Color.Black;
        }

        private void chkFechaElemento_CheckedChanged(object sender, EventArgs e)
        {
            if (dgvFacturas.Columns.Contains("colFechaElemento"))
            {
                dgvFacturas.Columns["colFechaElemento"].Visible = chkFechaElemento.Checked;
            }
            chkFechaElemento.BackColor = chkFechaElemento.Checked ? Color.DarkCyan : Color.Transparent;
            chkFechaElemento.ForeColor = chkFechaElemento.Checked ? Color.White : Color.Black;
        }

        /// <summary>
        /// The closing export uses only the two dates and the concept code, not the grid, the
        /// fiscal filter or the folio.
        /// </summary>
        private void btnExportar_Click(object sender, EventArgs e)
        {
            reporteSqlDTO = datosReporte();
            reporteSqlDTO = reporteSqlModelo.reporteFacturas(reporteSqlDTO);

            if (reporteSqlDTO != null && reporteSqlDTO.reporte != null && reporteSqlDTO.reporte.Rows.Count > 0)
            {
                // Dates use abbreviated month names for the current culture, with periods removed
                // and uppercased, so an abbreviation written with a trailing period loses it.
                Utils.exportarTablaExcelCFDI(reporteSqlDTO.reporte, "reporteFacturas", "reporteFacturas", "Del: " + txtFechaInicio.Value.ToString("dd/MMM/yyyy").Replace(".", "").ToUpper() + " Al: " + txtFechaFin.Value.ToString("dd/MMM/yyyy").Replace(".", "").ToUpper());
            }
        }

        private ReporteSqlDTO datosReporte()
        {
            return new ReporteSqlDTO()
            {
                fechaInicio = txtFechaInicio.Value,
                fechaFin = txtFechaFin.Value,
                concepto = codigoConcepto
            };
        }

        /// <summary>
        /// Runs after every DataSource assignment, filtering included, and colors cells by status:
        /// consecutive and origin green, other-branch rows orange, split rows plum, timbrado green
        /// for "Si" and red otherwise. SelectionChanged later reads these colors back, hidden cells
        /// included.
        /// </summary>
        private void dgvFacturas_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewRow row in dgvFacturas.Rows)
            {
                row.Cells["colConsecutivo"].Style.BackColor = Color.SeaGreen;
                row.Cells["colIdSucursalOrigen"].Style.BackColor = Color.SeaGreen;

                // Orange marks rows whose origin branch is set (above 0) and differs from the
                // current branch.
                if (long.Parse(row.Cells["colIdSucursalOrigen"].Value.ToString()) > 0 && long.Parse(row.Cells["colIdSucursalOrigen"].Value.ToString()) != UsuarioLoginCache.sucursalActual.idSucursal)
                {
                    row.Cells["colSucursal"].Style.BackColor = Color.Orange;
                    row.Cells["colIdDocumentoContpaqi"].Style.BackColor = Color.Orange;
                }

                if (row.Cells["colSeccionada"].Value.ToString().Equals("1"))
                {
                    row.Cells["colSeccionada"].Style.BackColor = Color.Plum;
                    row.Cells["colSerie"].Style.BackColor = Color.Plum;
                    row.Cells["colFolio"].Style.BackColor = Color.Plum;
                }

                row.Cells["colTimbrado"].Style.BackColor = row.Cells["colTimbrado"].Value.ToString().Equals("Si") ? Color.MediumSeaGreen : Color.IndianRed;

                // Ids below zero override the green set at the top of the loop with orange-red.
                if (long.Parse(row.Cells["colIdElemento"].Value.ToString()) < 0)
                {
                    row.Cells["colConsecutivo"].Style.BackColor = Color.OrangeRed;
                    row.Cells["colIdSucursalOrigen"].Style.BackColor = Color.OrangeRed;
                }
            }
        }

        // The element shows under the name its combos give it (LIBRE, REMISION), not any alias of its value.
        private void dgvFacturas_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // The value is replaced only for display; the bound record keeps the enum.
            if (e.Value is TipoElemento)
            {
                e.Value = Utils.nombreEnum(e.Value);
            }
        }

        /// <summary>
        /// Copies each status color into SelectionBackColor so the selected row keeps its colors,
        /// then enables unlink and error solving by row content and permission. Consecutive takes
        /// its color from the hidden origin cell and sucursal from the hidden document cell.
        /// </summary>
        private void dgvFacturas_SelectionChanged(object sender, EventArgs e)
        {
            btnError.Enabled = false;
            if (dgvFacturas.CurrentRow == null)
            {
                btnDesligar.Enabled = false;
                return;
            }
            dgvFacturas.CurrentRow.Cells["colConsecutivo"].Style.SelectionBackColor = dgvFacturas.CurrentRow.Cells["colIdSucursalOrigen"].Style.BackColor;
            dgvFacturas.CurrentRow.Cells["colSucursal"].Style.SelectionBackColor = dgvFacturas.CurrentRow.Cells["colIdDocumentoContpaqi"].Style.BackColor;

            if (dgvFacturas.CurrentRow.Cells["colSeccionada"].Value.ToString().Equals("1"))
            {
                dgvFacturas.CurrentRow.Cells["colSerie"].Style.SelectionBackColor = dgvFacturas.CurrentRow.Cells["colSeccionada"].Style.BackColor;
                dgvFacturas.CurrentRow.Cells["colFolio"].Style.SelectionBackColor = dgvFacturas.CurrentRow.Cells["colSeccionada"].Style.BackColor;
            }

            dgvFacturas.CurrentRow.Cells["colTimbrado"].Style.SelectionBackColor = dgvFacturas.CurrentRow.Cells["colTimbrado"].Style.BackColor;

            btnDesligar.Enabled = false;
            TipoElemento tipoElemento = Utils.ParseEnum<TipoElemento>(dgvFacturas.CurrentRow.Cells["colTipoElemento"].Value.ToString());
            // Unlinking needs a ticket, remision or NONE row with a positive element id, plus the
            // VEN_FACTU_DESLIGAR permission.
            if ((tipoElemento == TipoElemento.TICKET || tipoElemento == TipoElemento.REMISION || tipoElemento == TipoElemento.NONE) && long.Parse(dgvFacturas.CurrentRow.Cells["colIdElemento"].Value.ToString()) > 0)
            {
                btnDesligar.Enabled = UsuarioLoginCache.permisos.Contains("VEN_FACTU_DESLIGAR");
            }

            // Error solving needs timbrado exactly "No", a non-blank message and the
            // VEN_FACTU_ERRORES permission.
            if (dgvFacturas.CurrentRow.Cells["colTimbrado"].Value.ToString().Equals("No") &&
                dgvFacturas.CurrentRow.Cells["conMensajes"].Value.ToString().Trim().Length > 0)
            {
                btnError.Enabled = UsuarioLoginCache.permisos.Contains("VEN_FACTU_ERRORES");
            }
        }

        private void btnDesligar_Click(object sender, EventArgs e)
        {
            if (dgvFacturas.CurrentRow != null)
            {
                TipoElemento tipoElemento = Utils.ParseEnum<TipoElemento>(dgvFacturas.CurrentRow.Cells["colTipoElemento"].Value.ToString());

                if (tipoElemento == TipoElemento.TICKET || tipoElemento == TipoElemento.REMISION || tipoElemento == TipoElemento.NONE)
                {
                    // The label reads type-consecutive serie-folio: REMISION, 42, "A", "15" give
                    // "REMISION-000042 A-15".
                    string elementoSeleccionado = string.Format("{0}-{1} {2}-{3}", tipoElemento, int.Parse(dgvFacturas.CurrentRow.Cells["colConsecutivo"].Value.ToString()).ToString("000000"),
                                            dgvFacturas.CurrentRow.Cells["colSerie"].Value, dgvFacturas.CurrentRow.Cells["colFolio"].Value);
                    //se debe confirmar con el usuario el desligue del elemento
                    if (MessageBox.Show("Se desligará el elemento [" + elementoSeleccionado + "] para generar un nuevo CFDI.\n¿Confirma que Desea continuar?.", Text, MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        return;
                    }

                    // After the user confirms, a second authorization with required comments is
                    // asked for; the returned DTO is later stored in the audit log.
                    CancelacionDTO autorizaCancelacion = autorizar("VEN_FACTU_DESLIGAR", true);

                    if (autorizaCancelacion.autorizado == false)
                    {
                        return;
                    }

                    // The element id is read before the list reloads, while the current row is
                    // still the one confirmed.
                    bool seGuardo = cFDIComprobanteModelo.desligarFacturaElemento(long.Parse(dgvFacturas.CurrentRow.Cells["colIdElemento"].Value.ToString()), tipoElemento);

                    if (seGuardo == true)
                    {
                        Mensajes.alert("Elemento desligado correctamente.", Text);
                        obtenerComprobantes();
                        // The audit uses the label built before the reload, because the current
                        // row no longer points to the unlinked element afterwards.
                        auditoriaModelo.guardar(autorizaCancelacion, "Desligue de [" + elementoSeleccionado + "]", "");
                    }
                    else
                    {
                        Mensajes.alert("El Elemento no se pudo desligar.", Text);
                    }
                }
            }
        }

        /// <summary>
        /// Returns whatever the confirmation window gives; callers check its autorizado flag.
        /// </summary>
        private CancelacionDTO autorizar(string permisoValidar, bool requiereComentarios)
        {
            frmConfirmarAccion conAccion = new frmConfirmarAccion();
            CancelacionDTO autorizaCorte = conAccion.confirmarAccion(permisoValidar, requiereComentarios, this);
            return autorizaCorte;
        }

        private void txtFolio_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                // Enter asks for a folio search; obtenerComprobantes drops back to a normal search
                // when the text is not numeric.
                obtenerComprobantes(true);
            }
        }

        private void txtFolio_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Limits the folio box to the characters Utils.soloNumeros lets through.
            Utils.soloNumeros(sender, e);
        }

        private void frmListadoFacturasContpaqi_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview on the form lets F7 reach this handler whichever control has focus.
            if (e.KeyData == Keys.F7)
            {
                frmCatalogoDatosFiscales consultaCatalogo = new frmCatalogoDatosFiscales();
                (long idDatosFiscales, long idCliente, bool datosNuevos) = consultaCatalogo.inicializar(this);

                // An id of 0 means no fiscal data was picked, so the filter and the list stay as
                // they are; the other tuple values are not used.
                if (idDatosFiscales == 0)
                {
                    return;
                }

                cargarDatosFiscales(idDatosFiscales);
            }
        }

        /// <summary>
        /// Clears the filter first, so a failed lookup leaves no fiscal filter and no reload; on
        /// success the name and id are stored and the list is queried again.
        /// </summary>
        private void cargarDatosFiscales(long idDatosFiscales)
        {
            //limpiar datos fiscales.
            datosFiscalesBuscar("", "0");

            //metodo para optner los datos fiscales;
            DatosFiscales datosFiscales = clienteModelo.obtenerDatosFiscales(0, idDatosFiscales, true);

            if (datosFiscales == null)
            {
                Mensajes.alert("Error al buscar los datos fiscales. Favor de validar.", Text);
            }
            else
            {
                datosFiscalesBuscar(datosFiscales.nombreRazonSocial, datosFiscales.idDatosFiscales.ToString());
                obtenerComprobantes();
            }
        }

        /// <summary>
        /// Clears the fiscal filter without querying; the next search runs without it.
        /// </summary>
        private void btnBorrarDatosFiscales_Click(object sender, EventArgs e)
        {
            datosFiscalesBuscar("", "0");
        }

        /// <summary>
        /// The Tag must stay a numeric string, because obtenerComprobantes parses it.
        /// </summary>
        private void datosFiscalesBuscar(string razonSocial, string tag)
        {
            lblRazonSocial.Text = razonSocial;
            lblRazonSocial.Tag = tag;
        }

        private void btnExportarDatos_Click(object sender, EventArgs e)
        {
            // Repeats the folio mode of the last grid query but reads the dates, folio and fiscal
            // filter from the controls again; the text and user filters do not apply.
            obtenerComprobantes(seBuscoFolio, true);
        }

        private void chkMensaje_CheckedChanged(object sender, EventArgs e)
        {
            if (dgvFacturas.Columns.Contains("conMensajes"))
            {
                dgvFacturas.Columns["conMensajes"].Visible = chkMensaje.Checked;
            }
            chkMensaje.BackColor = chkMensaje.Checked ? Color.DarkCyan : Color.Transparent;
            chkMensaje.ForeColor = chkMensaje.Checked ? Color.White : Color.Black;
        }

        private void chkSucursal_CheckedChanged(object sender, EventArgs e)
        {
            if (dgvFacturas.Columns.Contains("colSucursal"))
            {
                dgvFacturas.Columns["colSucursal"].Visible = chkSucursal.Checked;
            }
            chkSucursal.BackColor = chkSucursal.Checked ? Color.DarkCyan : Color.Transparent;
            chkSucursal.ForeColor = chkSucursal.Checked ? Color.White : Color.Black;
        }

        private void chkUsuario_CheckedChanged(object sender, EventArgs e)
        {
            if (dgvFacturas.Columns.Contains("colUsuario"))
            {
                dgvFacturas.Columns["colUsuario"].Visible = chkUsuario.Checked;
            }
            chkUsuario.BackColor = chkUsuario.Checked ? Color.DarkCyan : Color.Transparent;
            chkUsuario.ForeColor = chkUsuario.Checked ? Color.White : Color.Black;
        }

        private void cboUsuario_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reapplies the current text filter together with the newly chosen user.
            filtrarCatalogo(txtFiltro.Text.Trim().ToUpper());
        }

        private void frmListadoFacturasContpaqi_Shown(object sender, EventArgs e)
        {
            // Clears any row selected when the form first shows and turns unlink off again.
            dgvFacturas.ClearSelection();
            btnDesligar.Enabled = false;
        }

        /// <summary>
        /// Same column toggle as the other checkboxes, for colFormaPago.
        /// </summary>
        private void chkFormaPago_CheckedChanged_1(object sender, EventArgs e)
        {
            if (dgvFacturas.Columns.Contains("colFormaPago"))
            {
                dgvFacturas.Columns["colFormaPago"].Visible = chkFormaPago.Checked;
            }
            chkFormaPago.BackColor = chkFormaPago.Checked ? Color.DarkCyan : Color.Transparent;
            chkFormaPago.ForeColor = chkFormaPago.Checked ? Color.White : Color.Black;
        }

        private void btnError_Click(object sender, EventArgs e)
        {
            DataGridViewRow currenRow = dgvFacturas.CurrentRow;
            // Checks again the conditions that enable the button, because the row may have changed
            // since it was enabled.
            if (currenRow != null
                && currenRow.Cells["colTimbrado"].Value.ToString().Equals("No")
                && currenRow.Cells["conMensajes"].Value.ToString().Trim().Length > 0)
            {

                frmErroresContpaq frmserrores = new frmErroresContpaq();
                // Opens the error window with the row's serie, folio and message text.
                frmserrores.inicializar(currenRow.Cells["colSerie"].Value.ToString(),
                    currenRow.Cells["colFolio"].Value.ToString(),
                    currenRow.Cells["conMensajes"].Value.ToString(),
                    this);

            }
            else
            {
                Mensajes.alert("No se ha seleccionado un registro válido o no se encontraron errores.", Text);
            }
        }
    }
}
