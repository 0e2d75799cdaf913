/*
 * A Windows Forms client catalogue. It loads every client from ClienteModelo into dgvClientes,
 * narrows that list with a filter of space-separated words, and when a client row is chosen it
 * loads that person's addresses into dgvDomicilios. Toolbar buttons and key shortcuts open other
 * forms to edit the client, its addresses, phones, incidents, balance and fiscal data, or to
 * export the catalogue. When the form is used to pick a client, accionRegresar passes the chosen
 * client and address to opener and closes the form. Many cells are read by column index, so the
 * designer's column order matters: client 0 is idCliente, 1 the name, 6 idPersona, and address 0
 * is idDomicilio, 5 esPrincipal and 8 the map column.
 */
using Common.Cache;
using Common.Catalogs;
using Common.Contracts;
using Common.Entities;
using Common.Objetos;
using Common.ValueObjects;
using Domain.Models;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Presentation.Objetos;
using Common.Utils;

namespace Presentation.Formularios
{
    public partial class frmClientes : Form
    {
        /// <summary>
        /// The full list returned by the model. Every client filter starts again from it, so it
        /// must be loaded before filtrarCatalogo runs.
        /// </summary>
        private IEnumerable<CatalogoCliente> catalogoClientes;
        /// <summary>
        /// Window position saved by WndProc when its flag is first set. It is put back on the next
        /// matching message.
        /// </summary>
        private Point diffPoint;
        /// <summary>
        /// The working copy that filtrarCatalogo narrows one word at a time before binding it to
        /// the grid.
        /// </summary>
        IEnumerable<CatalogoCliente> tmpList = new List<CatalogoCliente>();
        /// <summary>
        /// Row to scroll back to after a reload. -1 means none; btnEditar and btnDatosFiscales set
        /// it, and registrarActualizarCliente resets it.
        /// </summary>
        private int indexSeleccionado = -1;
        /// <summary>
        /// When true, accionRegresar skips the client and address alert window.
        /// </summary>
        public bool vieneDeDatosFiscalesCreditos = false;
        /// <summary>
        /// When true, cargarDomicilios clears the preselected address, and accionRegresar does not
        /// require an address to be selected.
        /// </summary>
        public bool vieneDeReportes = false;
        /// <summary>
        /// Only one of the two conditions for showing the Pedidos button column. The user also
        /// needs the VEN_CLI_PEDIDOS permission.
        /// </summary>
        public bool mostrarColumnaPedidos = false;
        /// <summary>
        /// The unfiltered addresses of the current client. filtrarDomicilios always filters from
        /// this list, not from what the grid currently shows.
        /// </summary>
        IEnumerable<CatalogoDomicilio> domiciliosCliente = new List<CatalogoDomicilio>();
        /// <summary>
        /// Set on the first message of one kind and cleared on the first of the other, so each
        /// saved position is restored once.
        /// </summary>
        private bool mouseDown = false;

        public IOpenerRegreso opener { get; set; }
        public frmClientes()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passed to ClienteModelo.catalogo to choose which client list is loaded.
        /// </summary>
        public bool aplicaCredito { get; set; }
        /// <summary>
        /// When true, the filter box becomes read-only and filtrarCatalogo shows only the client
        /// idClienteRemision. accionRegresar also passes its negation to opener.
        /// </summary>
        public bool modificandoCotizacion { get; set; }
        /// <summary>
        /// Filter text applied once on Load, so the list opens already narrowed.
        /// </summary>
        public string filtroActual { get; set; }
        /// <summary>
        /// Client id used by filtrarCatalogo only while modificandoCotizacion is true and the id is
        /// greater than 0.
        /// </summary>
        public long idClienteRemision { get; set; }

        private void frmClientes_Load(object sender, EventArgs e)
        {
            // The catalogue must load before the filter below is applied, because filtrarCatalogo
            // reads catalogoClientes.
            Cursor.Current = Cursors.WaitCursor;
            cargarClientes();
            Cursor.Current = Cursors.Default;

            // Each button's Enabled state comes from its permission code, whatever the designer
            // set. Upload is the exception: it is hidden rather than disabled.
            btnNuevo.Enabled = UsuarioLoginCache.permisos.Contains("VEN_CLI_NUEVO");
            btnEditar.Enabled = UsuarioLoginCache.permisos.Contains("VEN_CLI_EDITAR");
            btnDireccion.Enabled = UsuarioLoginCache.permisos.Contains("VEN_CLI_DIRECCION");
            btnTelefonos.Enabled = UsuarioLoginCache.permisos.Contains("VEN_CLI_TELEFONO");
            btnIncidencias.Enabled = UsuarioLoginCache.permisos.Contains("VEN_CLI_INC");
            btnSaldoFavor.Enabled = UsuarioLoginCache.permisos.Contains("VEN_CLI_S_FAV");
            btnDatosFiscales.Enabled = UsuarioLoginCache.permisos.Contains("VEN_CLI_D_FISC");
            btnExportar.Enabled = UsuarioLoginCache.permisos.Contains("VEN_CLI_EXPORTAR");
            btnCargarClientesContpaq.Visible = UsuarioLoginCache.permisos.Contains("VEN_CLI_CARGA_EXCEL");
            if (filtroActual != null && filtroActual.Trim().Length > 0)
            {
                // Setting the text already raises TextChanged, which filters once. The call below
                // filters again with the untrimmed text.
                this.txtFiltro.Text = filtroActual;
                filtrarCatalogo(this.txtFiltro.Text.ToUpper());
            }
            this.txtFiltro.ReadOnly = modificandoCotizacion;
            // Columns are looked up by the designer Name, not by their DataPropertyName.
            dgvClientes.Columns["colUsuarioAlta"].Visible = UsuarioLoginCache.permisos.Contains("VEN_CLI_U_ALTA");
            dgvClientes.Columns["colUsuarioModificacion"].Visible = UsuarioLoginCache.permisos.Contains("VEN_CLI_U_MODI");
            dgvClientes.Columns["colPedidos"].Visible = mostrarColumnaPedidos && UsuarioLoginCache.permisos.Contains("VEN_CLI_PEDIDOS");
            dgvDomicilios.Columns["colUsuarioCreacion"].Visible = UsuarioLoginCache.permisos.Contains("VEN_CLI_U_ALTA");
            //AGREGAR TIPS
            agregarTips();
        }

        /// <summary>
        /// A new ToolTip is created each time this runs. Only the icon-only buttons get tips.
        /// </summary>
        private void agregarTips()
        {
            var toolTip1 = new ToolTip();
            toolTip1.SetToolTip(btnNuevo, "Nuevo Cliente");
            toolTip1.SetToolTip(btnRegresar, "Regresar cliente");
            toolTip1.SetToolTip(btnExportar, "Exportar a Excel");
            toolTip1.SetToolTip(btnCargarClientesContpaq, "Cargar clientes a contpaq");
        }

        private void cargarClientes()
        {
            // With AutoGenerateColumns off, only the designer columns appear, each bound by its
            // DataPropertyName. The count label equals the item count because users cannot add
            // rows.
            ClienteModelo clienteModelo = new ClienteModelo();
            dgvClientes.AutoGenerateColumns = false;
            catalogoClientes = clienteModelo.catalogo(this.aplicaCredito);
            dgvClientes.DataSource = catalogoClientes;
            lblNumeroRegistros.Text = dgvClientes.Rows.Count.ToString();
        }


        private void btnCerrar_Click_1(object sender, EventArgs e)
        {
            Close();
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

        /// <summary>
        /// Releases mouse capture and sends a system message to this window's handle, so the OS
        /// takes over the drag. It is called from the mouse-move handlers of the title bar and the
        /// control-box panel.
        /// </summary>
        private void moverVentana()
        {
            Utils.ReleaseCapture();
            Utils.SendMessage(Handle, 0x112, 0xf012, 0);
        }

        private void btnNuevo_Click(object sender, EventArgs e)
        {
            // Id 0 with an empty name tells the edit form to create a new client.
            registrarActualizarCliente(0, "");
        }

        /// <summary>
        /// The edit form returns a pair: whether something was saved, and a text that becomes the
        /// new filter. Setting the filter text filters the old list first; cargarClientesRefrescar
        /// then reloads and filters again. indexSeleccionado is reset only after that reload, so an
        /// edit can still scroll back to its row.
        /// </summary>
        private void registrarActualizarCliente(long idCliente, string nombreCliente)
        {
            frmAgregarEditarCliente frm = new frmAgregarEditarCliente();
            var resp = frm.inicializar(idCliente, nombreCliente, this);
            if (resp.Item1)
            {
                this.txtFiltro.Text = resp.Item2;
                cargarClientesRefrescar();
            }
            indexSeleccionado = -1;
        }

        private void cargarClientesRefrescar()
        {
            // Every reload hides the phone warning; selecting a row shows it again if needed.
            lblMensaje.Visible = false;
            Cursor.Current = Cursors.WaitCursor;
            // Any exception in the reload, the filter or the scroll restore is caught here. For
            // example, an index beyond the filtered rows fails when assigned, so the cursor is
            // always reset.
            try
            {
                cargarClientes();
                if (this.txtFiltro.Text.Trim().Length > 0)
                {
                    filtrarCatalogo(txtFiltro.Text.ToUpper());
                }
                if (indexSeleccionado >= 0)
                {
                    this.dgvClientes.FirstDisplayedScrollingRowIndex = indexSeleccionado;
                    // Column 1 is used because column 0 (idCliente) is hidden, and a hidden cell
                    // cannot be the current cell.
                    this.dgvClientes.CurrentCell = this.dgvClientes[1, indexSeleccionado];
                }
            }
            catch
            { }
            Cursor.Current = Cursors.Default;
        }


        private void btnEditar_Click(object sender, EventArgs e)
        {
            if (this.dgvClientes.CurrentRow == null)
            {
                Mensajes.alert("Favor de seleccionar un cliente.", this.Text);
            }
            else
            {
                // Saved before the edit form opens, so the refresh afterwards can scroll back to
                // this row.
                indexSeleccionado = this.dgvClientes.CurrentRow.Index;
                registrarActualizarCliente(long.Parse(this.dgvClientes.CurrentRow.Cells[0].Value.ToString()), this.dgvClientes.CurrentRow.Cells[1].Value.ToString());
            }
        }


        /// <summary>
        /// The argument is the value from client column 6 (idPersona). The grid is rebound when at
        /// least one address exists and cleared otherwise, and the address button follows that count.
        /// </summary>
        private void cargarDomicilios(long idDomicilio)
        {
            // Uses the designer columns only; no columns are generated from the address objects.
            DomicilioModelo domicilioModelo = new DomicilioModelo();
            dgvDomicilios.AutoGenerateColumns = false;
            domiciliosCliente = domicilioModelo.domiciliosPersonaCatalogo(idDomicilio);
            if (domiciliosCliente.Count() > 0)
            {
                dgvDomicilios.DataSource = domiciliosCliente;
                this.btnDireccion.Enabled = true;
            }
            else
            {
                dgvDomicilios.DataSource = null;
                this.btnDireccion.Enabled = false;
            }
            // Rebinding raises DataBindingComplete, which already clears the selection. This
            // second clear covers the case where no rebinding happened.
            if (vieneDeReportes)
            {
                this.dgvDomicilios.ClearSelection();
            }
            procesarTextoDomicilios();
            // More than 7 addresses reveals the address filter box. procesarFiltroDomicilios also
            // empties it, so the full list stays shown.
            if (this.dgvDomicilios.Rows.Count > 7)
            {
                procesarFiltroDomicilios(true);
            }
        }

        /// <summary>
        /// The count appears only with two or more rows. For example, 3 rows give "Domicilios del
        /// Cliente [3]", while 1 or 0 rows give the plain title.
        /// </summary>
        private void procesarTextoDomicilios()
        {
            lblDomicilios.Text = "Domicilios del Cliente";
            if (dgvDomicilios.Rows.Count > 1)
            {
                lblDomicilios.Text = string.Format("Domicilios del Cliente [{0}]", dgvDomicilios.Rows.Count);
            }
        }

        private void txtFiltro_TextChanged(object sender, EventArgs e)
        {
            // Input is trimmed and upper-cased before filtering; the words themselves are matched
            // case-sensitively.
            filtrarCatalogo(this.txtFiltro.Text.Trim().ToUpper());
        }

        private void filtrarCatalogo(string tmpFiltro)
        {
            // Each new filter drops the previous client's addresses and hides the address filter,
            // because the selected client may change.
            lblMensaje.Visible = false;
            dgvDomicilios.DataSource = null;
            procesarFiltroDomicilios(false);
            if (idClienteRemision > 0 && modificandoCotizacion)
            {
                // Quote-editing mode ignores the typed text and shows only the remission client.
                // The click handler is called with null arguments, which loads its addresses and
                // skips the Pedidos branch because e is null.
                dgvClientes.DataSource = (catalogoClientes.Where(i => i.idCliente == idClienteRemision)).ToArray();
                dgvClientes.Select();
                dgvClientes_CellClick(null, null);
                dgvDomicilios.Select();
            }
            else
            {
                tmpList = catalogoClientes;
                // "%" counts as a word separator. Each word must appear in the client's filtro
                // value, in any order. For example, "JUAN%PEREZ" becomes the words JUAN and PEREZ,
                // and a row stays only if its filtro contains both. Empty words from repeated
                // spaces are skipped.
                tmpFiltro = tmpFiltro.Replace("%", " ");
                string[] likeValues = tmpFiltro.Split(' ');
                foreach (string likeVal in likeValues)
                {
                    if (likeVal.Trim().Length > 0)
                    {
                        // ToArray applies each step right away, so the lambda uses the current
                        // word and not a later one.
                        tmpList = (tmpList.Where(i => i.filtro.ToString().Contains(likeVal))).ToArray();
                    }
                }
                dgvClientes.DataSource = tmpList;
            }
            // Recounted after binding, so the label shows how many clients matched.
            lblNumeroRegistros.Text = dgvClientes.Rows.Count.ToString();
        }

        /// <summary>
        /// Called with true only when there are more than 7 addresses. Clearing the text raises
        /// TextChanged, which rebinds the full address list.
        /// </summary>
        void procesarFiltroDomicilios(bool visible)
        {
            this.txtFiltroDomicilio.Visible = visible;
            this.txtFiltroDomicilio.Text = "";
        }

        private void dgvDomicilios_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (dgvDomicilios.CurrentRow != null)
            {

                // Read before the column check, so every double-click needs a non-null colUrlMaps
                // cell.
                var urlMapsValue = dgvDomicilios.CurrentRow.Cells["colUrlMaps"].Value.ToString().Trim();
                // Column 8 is the Mapa image column. A double-click there opens a URL only if it
                // is non-empty and passes Utils.validarUrl. A double-click anywhere else, or on a
                // map cell without a usable URL, opens the address editor.
                if (dgvDomicilios.CurrentCell.ColumnIndex == 8 && urlMapsValue.Length > 0 && Utils.validarUrl(urlMapsValue.Trim()))
                {
                    OpenUrl(urlMapsValue);
                }
                else
                {
                    // Takes the address id from address column 0, and the idPersona and client
                    // name from client columns 6 and 1.
                    registrarActualizarDomicilio(long.Parse(dgvDomicilios.CurrentRow.Cells[0].Value.ToString()),
                                                long.Parse(dgvClientes.CurrentRow.Cells[6].Value.ToString()),
                                                dgvClientes.CurrentRow.Cells[1].Value.ToString());
                }
            }
        }

        private void OpenUrl(string url)
        {
            try
            {
                // On Linux or macOS the URL goes to xdg-open or open. On any other platform
                // nothing happens.
                if (System.Runtime.InteropServices.RuntimeInformation.IsOSPlatform(System.Runtime.InteropServices.OSPlatform.Windows))
                {
                    // Para Windows, necesitamos establecer UseShellExecute en true para abrir la URL en el navegador por defecto
                    ProcessStartInfo psInfo = new ProcessStartInfo
                    {
                        FileName = url,
                        UseShellExecute = true
                    };
                    System.Diagnostics.Process.Start(psInfo);
                }
                else if (System.Runtime.InteropServices.RuntimeInformation.IsOSPlatform(System.Runtime.InteropServices.OSPlatform.Linux))
                {
                    // Any failure to start the process is caught below and shown to the user, so
                    // the form stays open.
                    System.Diagnostics.Process.Start("xdg-open", url);
                }
                else if (System.Runtime.InteropServices.RuntimeInformation.IsOSPlatform(System.Runtime.InteropServices.OSPlatform.OSX))
                {
                    System.Diagnostics.Process.Start("open", url);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Ocurrió un error: " + e.Message);
            }
        }

        /// <summary>
        /// An idDomicilio of 0, as sent by btnDireccion, asks the form for a new address. The grid
        /// reloads only when the form reports a save.
        /// </summary>
        private void registrarActualizarDomicilio(long idDomicilio, long idPersona, string cliente)
        {
            frmAgregarEditarDomicilio frm = new frmAgregarEditarDomicilio();
            bool resp = frm.inicializar(idDomicilio, idPersona, cliente, this);
            if (resp)
            {
                // Reloads using client column 6, the same idPersona the address was saved under,
                // so the list and its count update.
                cargarDomicilios(long.Parse(dgvClientes.CurrentRow.Cells[6].Value.ToString()));
            }
        }

        private void registrarActualizarTelefonos(long idEntidad)
        {
            if (this.dgvClientes.CurrentRow == null)
            {
                Mensajes.alert("Favor de seleccionar un cliente.", this.Text);
            }
            else
            {
                // Passes idCliente (client column 0) and the client name to the phone form.
                frmTelefonosCliente frm = new frmTelefonosCliente();
                int resp = frm.inicializar(idEntidad, this.dgvClientes.CurrentRow.Cells[1].Value.ToString(), this);
            }
        }

        private void dgvClientes_CellClick(object sender, DataGridViewCellEventArgs e)
        {

            // Also called directly by filtrarCatalogo with null arguments. Every use of e is
            // guarded by the null check below.
            Cursor.Current = Cursors.WaitCursor;
            //VER SI EL CLIENTE SE PASA DE LOS 12 MESES y MOSTRAR ETIQUETA DE CONFIRMAR TELEFONOS
            lblMensaje.Visible = false;
            // The address filter is hidden on each click. cargarDomicilios shows it again if the
            // client has more than 7 addresses.
            procesarFiltroDomicilios(false);
            if (dgvClientes.CurrentRow != null)
            {
                cargarDomicilios(long.Parse(dgvClientes.CurrentRow.Cells[6].Value.ToString()));
            }
            // Column 13 is the Pedidos button column. The report selector returns 0 for the order
            // report and 1 for the order-by-product report; any other value opens nothing.
            if (dgvClientes.Rows.Count > 0 && dgvClientes.CurrentRow != null && e != null && e.ColumnIndex == 13)
            {
                long idCliente = long.Parse(dgvClientes.CurrentRow.Cells["idCliente"].Value.ToString());
                string nombreCliente = dgvClientes.CurrentRow.Cells["colCliente"].Value.ToString();
                frmSeleccionarReporteCliente frm = new frmSeleccionarReporteCliente();
                var resp = frm.inicializar(this);
                if (resp == 0)
                {
                    frmReportePedidosCliente frmRepCliente = new frmReportePedidosCliente(idCliente, nombreCliente);
                    frmRepCliente.Show(this);
                }
                else if (resp == 1)
                {
                    frmReportePedidosClienteProducto frmRepCliente = new frmReportePedidosClienteProducto(idCliente, nombreCliente);
                    frmRepCliente.Show(this);
                }
            }

            if (dgvClientes.CurrentRow != null)
            {
                // The warning shows when the last edit is at least 365 days old. For example, a
                // client last edited 400 days ago shows it, while one edited 364 days ago does
                // not.
                DateTime fechaUltMod = Convert.ToDateTime(dgvClientes.CurrentRow.Cells["colFechaModificacion"].Value);
                TimeSpan diferencia = Utils.CalculateTimeDifference(fechaUltMod, DateTime.Now);
                if (diferencia.TotalDays >= 365)
                {
                    lblMensaje.Visible = true;
                }
            }
            Cursor.Current = Cursors.Default;
        }

        private void btnDireccion_Click(object sender, EventArgs e)
        {
            // Passes id 0, so registrarActualizarDomicilio opens the form for a new address for
            // this person.
            if (this.dgvClientes.CurrentRow == null)
            {
                Mensajes.alert("Favor de seleccionar un cliente.", this.Text);
            }
            else
                registrarActualizarDomicilio(0, long.Parse(this.dgvClientes.CurrentRow.Cells[6].Value.ToString()), this.dgvClientes.CurrentRow.Cells[1].Value.ToString());
        }

        private void btnRegresar_Click(object sender, EventArgs e)
        {
            accionRegresar();
        }

        private void accionRegresar()
        {
            // An address must be selected unless vieneDeReportes is true. In that case dom below
            // is null when no address is current.
            if (dgvDomicilios.CurrentRow == null && !vieneDeReportes)
            {
                MessageBox.Show("Favor de seleccionar un domicilio.", "Clientes");
            }
            else
            {

                ClienteModelo cliModelo = new ClienteModelo();
                // The client and address are read again from the models by id, so opener gets full
                // entities, not grid rows.
                Cliente cliente = cliModelo.clientePorId(long.Parse(dgvClientes.CurrentRow.Cells[0].Value.ToString()));
                if (cliente != null)
                {
                    DomicilioModelo domModelo = new DomicilioModelo();
                    Domicilio dom = dgvDomicilios.CurrentRow != null ? domModelo.domicilioPorId(long.Parse(dgvDomicilios.CurrentRow.Cells[0].Value.ToString())) : null;

                    // The client is handed back before any alert is shown, and the form closes
                    // after the alert returns.
                    opener.regresarCliente(cliente, dom, !modificandoCotizacion);

                    // For example, an alert "A" and address comment "B" give "A", a new line, the
                    // header line, and "B". With no client alert the text starts at the header.
                    if ((cliente.alerta.Trim().Length > 0 || (dom != null && dom.comentarios.Trim().Length > 0)) && !vieneDeDatosFiscalesCreditos)
                    {
                        string tmpAlerta = cliente.alerta;
                        if (dom != null && dom.comentarios.Trim().Length > 0)
                        {
                            if (tmpAlerta.Trim().Length > 0)
                            {
                                tmpAlerta += "\n";
                            }
                            tmpAlerta += "******COMENTARIO DOMICILIO******\n" + dom.comentarios;
                        }

                        frmAlerta frm = new frmAlerta();
                        frm.inicializar(tmpAlerta, "¡¡¡ALERTA CLIENTE!!!", this);
                    }
                    Close();
                }
                else
                {
                    // Without a client the form stays open so the user can choose again.
                    MessageBox.Show("No se pudo obtener la información del Cliente", Text);
                }
            }
        }

        private void txtFiltro_KeyDown(object sender, KeyEventArgs e)
        {
            // Down arrow moves focus from the filter box to the client grid.
            if (e.KeyData == Keys.Down)
            {
                dgvClientes.Focus();
            }
        }

        private void dgvClientes_KeyDown(object sender, KeyEventArgs e)
        {
            // Handled stops the grid's default Enter move to the next row. Otherwise the selection
            // would move past the client whose addresses were just loaded.
            if (e.KeyData == Keys.Enter)
            {
                if (dgvClientes.CurrentRow != null)
                {
                    cargarDomicilios(long.Parse(dgvClientes.CurrentRow.Cells[6].Value.ToString()));
                    dgvDomicilios.Focus();
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// KeyPreview is on, so these shortcuts work whichever control has focus.
        /// </summary>
        private void frmClientes_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.F2)
            {
                this.txtFiltro.Focus();
            }
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
            // Ctrl+D opens an address search. Text it returns is put in the filter box, and
            // TextChanged then filters the catalogue.
            if (e.Modifiers == Keys.Control && e.KeyCode == Keys.D)
            {
                Cursor.Current = Cursors.WaitCursor;
                frmClienteDomicilio frm = new frmClienteDomicilio();
                string resp = frm.inicializar(this);
                Cursor.Current = Cursors.Default;
                if (resp.Trim().Length > 0)
                {
                    this.txtFiltro.Text = resp;
                }
            }
        }

        private void dgvDomicilios_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter picks the address only when btnRegresar is visible; it starts hidden in the
            // designer.
            if (e.KeyData == Keys.Enter)
            {
                if (this.btnRegresar.Visible)
                {
                    accionRegresar();
                    e.Handled = true;
                }
            }
        }

        private void btnTelefonos_Click(object sender, EventArgs e)
        {
            if (this.dgvClientes.CurrentRow == null)
            {
                Mensajes.alert("Favor de seleccionar un cliente", this.Text);
            }
            else
                registrarActualizarTelefonos(long.Parse(this.dgvClientes.CurrentRow.Cells[0].Value.ToString()));
        }

        private void btnIncidencias_Click(object sender, EventArgs e)
        {
            if (this.dgvClientes.CurrentRow == null)
            {
                Mensajes.alert("Favor de seleccionar un cliente.", this.Text);
            }
            else registrarActualizarIncidencias(this.dgvClientes.CurrentRow);
        }

        void registrarActualizarIncidencias(DataGridViewRow filaCliente)
        {
            frmIncidenciaCliente frm = new frmIncidenciaCliente();
            frm.inicializar(long.Parse(filaCliente.Cells[0].Value.ToString()), filaCliente.Cells[1].Value.ToString(), false, null, this);
        }

        private void btnSaldoFavor_Click(object sender, EventArgs e)
        {
            if (this.dgvClientes.CurrentRow == null)
            {
                Mensajes.alert("Favor de seleccionar un cliente.", this.Text);
            }
            else saldofavorCliente(this.dgvClientes.CurrentRow);
        }

        /// <summary>
        /// Passes idCliente (column 0) and the client's name (column 1) to the balance form.
        /// </summary>
        void saldofavorCliente(DataGridViewRow filaCliente)
        {
            frmSaldoFavor frm = new frmSaldoFavor();
            frm.inicializar(long.Parse(filaCliente.Cells[0].Value.ToString()), filaCliente.Cells[1].Value.ToString(), false, this);
        }

        private void btnDatosFiscales_Click(object sender, EventArgs e)
        {
            // Starts as Yes so that, when already elevated, the code goes on to the branches that
            // open the fiscal form.
            DialogResult dr = DialogResult.Yes;
            bool isAdmin = Utils.IsRunAsAdministrator();
            if (!isAdmin)
            {
                // Yes restarts elevated, No opens the fiscal form read-only, and Cancel does
                // nothing.
                dr = MessageBox.Show("Ésta acción requiere permisos de Administrador. Favor de selecciona la opción deseada.\n\nSi: Reiniciar la aplicación como Administrador.\nNo: Continuar en modo de consulta.\nCancelar:Cerrar la ventana actual.", "",
                        MessageBoxButtons.YesNoCancel);
                if (dr == DialogResult.Cancel)
                {
                    return;
                }
            }
            if (!isAdmin && dr == DialogResult.Yes)
            {
                ProcessStartInfo proccesInfo = new ProcessStartInfo();
                proccesInfo.UseShellExecute = true;
                proccesInfo.WorkingDirectory = Environment.CurrentDirectory;
                proccesInfo.FileName = Application.ExecutablePath;
                // "runas" asks Windows to start the same executable with administrator rights.
                proccesInfo.Verb = "runas";
                try
                {
                    Process.Start(proccesInfo);
                    // The cache flag is set only after the new process starts; the current one
                    // then exits. If the start throws, for example when the elevation prompt is
                    // declined, the app keeps running and shows a message.
                    UsuarioLoginCache.actualizandoAplicacion = true;
                    Application.Exit();
                }
                catch
                {
                    MessageBox.Show("Ésta acción requiere permisos de Administrador.", this.Text);
                }
            }
            else if (this.dgvClientes.CurrentRow == null)
            {
                Mensajes.alert("Favor de seleccionar un cliente.", this.Text);
            }
            else
            {
                this.indexSeleccionado = this.dgvClientes.CurrentRow.Index;
                // isAdmin decides whether the fiscal form may edit and save. In query mode it is
                // false.
                datosFiscales(long.Parse(dgvClientes.CurrentRow.Cells[0].Value.ToString()),
                            dgvClientes.CurrentRow.Cells[1].Value.ToString(), isAdmin);
            }
        }

        private void datosFiscales(long idCliente, string nombreCliente, bool permiteEditarGuardar)
        {
            frmDatosFiscales frmFiscales = new frmDatosFiscales();
            frmFiscales.inicializar(idCliente, permiteEditarGuardar, this);
        }




        private void btnRefrescar_Click(object sender, EventArgs e)
        {
            this.cargarClientesRefrescar();

        }

        private void btnExportar_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            exportar();
            Cursor.Current = Cursors.Default;
        }

        private void exportar()
        {
            ReporteModelo repModelo = new ReporteModelo();
            ReporteDTO catalogos = new ReporteDTO
            {
                catalogoReporte = CatalogoReporte.CLIENTES,
            };
            var clientes = repModelo.reporteCatalogos(catalogos);
            if (clientes.reporte.Rows.Count > 0)
            {
                // The key is cleared first because DataTable will not remove a column that is part
                // of its primary key.
                clientes.reporte.PrimaryKey = null;
                if (clientes.reporte.Columns.Contains("idCliente"))
                {
                    clientes.reporte.Columns.Remove("idCliente");
                }
                if (clientes.reporte.Columns.Contains("idPersona"))
                {
                    clientes.reporte.Columns.Remove("idPersona");
                }
                if (clientes.reporte.Columns.Contains("creditoMaximo"))
                {
                    clientes.reporte.Columns.Remove("creditoMaximo");
                }
                // In the format the lowercase "mm" is minutes, so the name has day-month-year
                // followed by the current minute.
                Utils.exportarTablaExcel(clientes.reporte, "Clientes_[" + String.Format("{0:dd-MM-yyyy-mm}", DateTime.Now) + "]",
                    "Reporte de Clientes", new string[0]);
            }
            else
            {
                Mensajes.alert("No existen registros para exportar.", this.Text);
            }
        }

        private void frmClientes_Shown(object sender, EventArgs e)
        {
            // Forces a layout pass when the address grid opens with no rows.
            if (dgvDomicilios.Rows.Count == 0)
            {
                dgvDomicilios.PerformLayout();
            }
        }

        /// <summary>
        /// Rows whose hidden esPrincipal value (column 5) is "1" get a highlight color. This runs
        /// after every rebinding, including address filtering.
        /// </summary>
        private void dgvDomicilios_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewRow row in dgvDomicilios.Rows)
            {
                if (row.Cells[5].Value.ToString().Equals("1"))
                {
                    row.DefaultCellStyle.BackColor = Color.MediumAquamarine;
                }
            }
            // Leaves no address selected after binding, so a selection only comes from the user.
            dgvDomicilios.ClearSelection();
        }

        private void dgvDomicilios_Leave(object sender, EventArgs e)
        {
            // Clears the highlight when focus leaves. accionRegresar reads CurrentRow, which is
            // not the selection.
            dgvDomicilios.ClearSelection();
        }


        protected override void WndProc(ref Message m)
        {
            // Both a system parameter and the VEN_PRI_MOVI permission are required; otherwise
            // every message passes through unchanged.
            if (UsuarioLoginCache.parametrosActivos.Contains(Parametros.EVITAR_MOVIMIENTO_VENTANA)
                && UsuarioLoginCache.permisos.Contains("VEN_PRI_MOVI"))
            {
                // On message 0xa1 the current location is saved once. On the next 0xa0 it is
                // restored, so the window returns to where it was when the first message arrived.
                if (m.Msg == 0xa0)
                {
                    if (this.mouseDown)
                    {
                        this.mouseDown = false;
                        this.Location = this.diffPoint;
                    }
                }
                else if (m.Msg == 0xa1)
                {
                    if (!this.mouseDown)
                    {
                        this.mouseDown = true;
                        this.diffPoint = Location;
                    }
                }
            }
            // Every message still reaches the base handler, after any position change.
            base.WndProc(ref m);
        }

        private void btnCargarClientesContpaq_Click(object sender, EventArgs e)
        {
            frmCargarClientesContpaq frm = new frmCargarClientesContpaq();
            frm.inicializar(this);
        }

        private void txtFiltroDomicilio_TextChanged(object sender, EventArgs e)
        {
            filtrarDomicilios(txtFiltroDomicilio.Text.Trim().ToUpper());
        }

        /// <summary>
        /// Matching is case-sensitive against the upper-cased input. With an empty filter, or no
        /// addresses, the full unfiltered list is bound again.
        /// </summary>
        private void filtrarDomicilios(string filtro)
        {
            if (filtro.Length > 0 && domiciliosCliente.Count() > 0)
            {
                dgvDomicilios.DataSource = (domiciliosCliente.Where(i => i.direccion.Contains(filtro))).ToArray();
            }
            else
            {
                dgvDomicilios.DataSource = domiciliosCliente;
            }
            // Recomputes the title count from the rows left after filtering.
            procesarTextoDomicilios();
        }

        private void txtFiltroDomicilio_KeyDown(object sender, KeyEventArgs e)
        {
            // Down arrow moves focus from the address filter into the address grid.
            if (e.KeyData == Keys.Down)
            {
                dgvDomicilios.Focus();
            }
        }
    }
}
