/*
 * Handles the sales-note form's keyboard shortcuts, its client and product lookups, and how typed
 * products are entered into the product grid, along with the freight that is added to the total.
 * The key handler opens lookup forms through abrirFormulario, which hands them this form as their
 * opener. A chosen client returns through regresarCliente, which fills the client and address
 * fields and then calls procesarAnuncios for the notices. A product code goes through
 * buscarProducto, which adds a grid row, recalculates totals with Utils.calcularTotales and then
 * calls validarEnvios. The methods share the fields remision, cliente, domicilio, vieneDeEnvio,
 * contieneEnvio and aplicarFlete, and freight is added onto the text of txtTotal, so totals must
 * be recalculated before each freight pass.
 */
using Common.Cache;
using Common.Contracts;
using Common.Entities;
using Common.Objetos;
using Common.Utils;
using Common.ValueObjects;
using Common.Views;
using CrystalDecisions.CrystalReports.Engine;
using Domain.Models;
using Newtonsoft.Json;
using Presentation.AccesoDatos;
using Presentation.Archivos;
using Presentation.Clases;
using Presentation.Informes;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static Common.Utils.Utils;
using static Presentation.MensajesToast.ToastManager;
using System.Data;
using Domain.DTO;

namespace Presentation.Formularios
{
    public partial class frmRemision : Form, IOpenerRegreso, IOpenerRegresoProducto, IOpenerImagenes, IOpenerFacturas
    {
        /// <summary>
        /// Each shortcut is checked by its own if rather than else-if, so the checks run in order
        /// on every key press, and a key that matches none of them does nothing beyond clearing the
        /// message.
        /// </summary>
        private void frmRemision_KeyDown(object sender, KeyEventArgs e)
        {
            // Clears the status label on every key, so any message from an earlier action
            // disappears as soon as the user presses a key.
            Mensajes.mostrarOcultarMensaje(false, lblMensaje, "", Color.DarkRed);

            // F7 opens the client lookup only when the form was not opened from an acquisition;
            // obtenerClientes also does nothing when it was opened from a shipment.
            if (e.KeyData == Keys.F7 && !vieneDeAdquisicion)
            {
                obtenerClientes();
            }

            if (e.KeyData == Keys.F9)
            {
                obtenerProductos();
            }

            if (e.KeyData == Keys.F2)
            {
                txtConsecutivo.Focus();
                txtConsecutivo.SelectAll();
            }

            // Ctrl+Alt+M calls the survey button handler directly, passing null for both the
            // sender and the event arguments.
            if (e.Control && e.Alt && e.KeyCode == Keys.M)
            {
                btnEncuestaServicio_Click(null, null);
            }

            // Ctrl+P prints only a record that has a quotation number and is still in COTIZACION
            // status; for any other record the shortcut does nothing.
            if (e.Modifiers == Keys.Control && e.KeyCode == Keys.P && !vieneDeAdquisicion)
            {
                if (remision != null && remision.numeroCotizacion > 0 && remision.estatus == EstatusVentas.COTIZACION)
                {
                    if (MessageBox.Show("¿Confirma que desea imprimir la COTIZACIÓN como un ticket?.", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                    {
                        return;
                    }

                    bool cotizacionCliente = false;
                    MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                    MessageBoxIcon icono = MessageBoxIcon.Exclamation;
                    DialogResult result;
                    // The default button is the second one (No), so pressing Enter prints the
                    // quotation without the customer's data.
                    result = MessageBox.Show("¿Desea imprimir la cotización con datos del cliente?.", this.Text, buttons, icono, MessageBoxDefaultButton.Button2);
                    if (result == DialogResult.Yes)
                    {
                        cotizacionCliente = true;
                    }

                    // The ticket printer is found by the element name "impresoraTicket" among the
                    // logged-in user's configured printers, and the first match is used.
                    ConfiguracionImpresoras impresoraTicket = UsuarioLoginCache.impresoras.Where(i => i.elementoImpresion.Equals("impresoraTicket")).FirstOrDefault();
                    if (impresoraTicket == null)
                    {
                        Mensajes.alert("No se encontró impresora configurada para imprimir cotizaciones en formato ticket. Favor de validar ['impresoraTicket']", this.Text);
                        Cursor.Current = Cursors.Default;
                        return;
                    }

                    // Name and address come from the text boxes as they are displayed, so an
                    // alternate name set from the address in regresarCliente is the one that gets
                    // printed.
                    Informes.ImpresionTicket.impresionCotizacionTicket(impresoraTicket, remision, cotizacionCliente, txtCliente.Text, txtDireccion.Text);
                }
            }

            // Ctrl+Shift+M opens the data-change dialog with its first flag set, only for users in
            // the super-user list and never when the form came from a shipment; the record is
            // searched again only when the dialog returns true.
            bool cambioDomingo = e.Modifiers == (Keys.Shift | Keys.Control) && e.KeyCode == Keys.M;
            if (cambioDomingo && remision != null && remision.consecutivo > 0 && Listas.superUsuarios().Contains(UsuarioLoginCache.username) && !vieneDeEnvio)
            {
                frmCambioDatos modification = new frmCambioDatos();
                bool resultado = modification.inicializar(remision.consecutivo, this, true, false, false, null);
                if (resultado)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    busquedaRemision();
                    Cursor.Current = Cursors.Default;
                }
            }

            // Mofidicación F. Entrega
            bool cambioFecha = e.Modifiers == (Keys.Shift | Keys.Control) && e.KeyCode == Keys.F;
            // Ctrl+Shift+F opens the same dialog with its second flag set and passes the shipment
            // context; it needs the VEN_REM_CAMBIA_FECHA permission and an already saved note.
            if (cambioFecha && remision != null && remision.consecutivo > 0 && UsuarioLoginCache.permisos.Contains("VEN_REM_CAMBIA_FECHA"))
            {
                frmCambioDatos modification = new frmCambioDatos();
                bool resultado = modification.inicializar(remision.consecutivo, this, false, true, vieneDeEnvio, envio);
                if (resultado)
                {
                    // The old delivery date is captured before any reload, so the saved comment
                    // reads "REM - consecutivo - [REPROGRAMACIÓN] - old -> new", with both dates
                    // in dd/MM/yyyy.
                    string fechaAnterior = remision.entrega.ToString("dd/MM/yyyy");

                    if (vieneDeEnvio)
                    {
                        // From a shipment, the shipment is read again over the remote connection,
                        // and its note replaces remision with the refreshed data.
                        envioModelo.tipoConexion = TipoConexion.REMOTA;
                        envio = envioModelo.obtenerInformacionEnvio(envio.idEnvio, true);
                        if (envio != null)
                        {
                            // Only shipment lines whose quantity is not zero become the note's
                            // products.
                            envio.remision.productosRemision = envio.productosEnvio.Where(i => i.cantidad != 0);
                            remision = envio.remision;
                            txtFechaEntrega.Value = remision.entrega;

                            // The comment is saved with the QR and shipment flags set to true. If
                            // the shipment could not be read again, nothing is saved and the form
                            // stays open.
                            int resultadoComentarios = remisionModelo.guardarComentarios(new ComentarioRemision()
                            {
                                idRemision = remision.idRemision,
                                comentarios = $"REM - {remision.consecutivo} - [REPROGRAMACIÓN] - {fechaAnterior} -> {remision.entrega.ToString("dd/MM/yyyy")}",
                                usuarioCreacion = UsuarioLoginCache.username,
                                fechaCreacion = DateTime.Now,
                                elemento = Elemento.REMISION,
                                esCodigoQR = true,
                                tieneEnvio = true
                            });

                            // The form closes once the reprogramming comment has been saved.
                            Close();
                        }
                    }
                    else
                    {
                        // The new date in the comment is read from remision after busquedaRemision
                        // runs, so the search has to come first or the comment would not record
                        // the date the dialog stored.
                        Cursor.Current = Cursors.WaitCursor;
                        busquedaRemision();

                        int resultadoComentarios = remisionModelo.guardarComentarios(new ComentarioRemision()
                        {
                            idRemision = remision.idRemision,
                            comentarios = $"REM - {remision.consecutivo} - [REPROGRAMACIÓN] - {fechaAnterior} -> {remision.entrega.ToString("dd/MM/yyyy")}",
                            usuarioCreacion = UsuarioLoginCache.username,
                            fechaCreacion = DateTime.Now,
                            elemento = Elemento.REMISION,
                            esCodigoQR = false,
                            tieneEnvio = false
                        });

                        Cursor.Current = Cursors.Default;
                    }
                }
            }

            // Ctrl+Shift+V reprints a saved note. The prompt defaults to No, so zero amounts are
            // printed only if the user chooses them.
            if (remision != null && remision.consecutivo > 0 && e.Modifiers == (Keys.Shift | Keys.Control) && e.KeyCode == Keys.V)
            {
                bool montoCeros = false;
                MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                MessageBoxIcon icono = MessageBoxIcon.Exclamation;
                DialogResult result;
                result = MessageBox.Show("¿Montos Ceros?.", this.Text, buttons, icono, MessageBoxDefaultButton.Button2);
                if (result == DialogResult.Yes)
                {
                    montoCeros = true;
                }

                imprimir(false, montoCeros, false, false, true);
            }
        }

        /// <summary>
        /// Product lookup is not offered for notes opened from a shipment.
        /// </summary>
        private void obtenerProductos()
        {
            if (vieneDeEnvio)
            {
                return;
            }
            this.abrirFormulario<frmProductos>(true, false);
        }

        /// <summary>
        /// Client lookup is likewise blocked for notes opened from a shipment.
        /// </summary>
        private void obtenerClientes()
        {
            if (vieneDeEnvio)
            {
                return;
            }
            // aplicaCredito is true only when the selected note type value is 2 and no note is
            // loaded; for example, type 2 on a blank form gives true, and type 2 with a loaded
            // note gives false.
            this.abrirFormulario<frmClientes>(true, int.Parse(cboTipoRemision.SelectedValue.ToString()) == 2 && remision == null);
        }

        /// <summary>
        /// Opens a lookup form as a form owned by this one, reusing an instance that is already
        /// open instead of creating a second one.
        /// </summary>
        private void abrirFormulario<MyForm>(bool permiteRegreso, bool aplicaCredito) where MyForm : Form, new()
        {
            // Show(this) below makes the form owned, which is how OwnedForms finds the same
            // instance on the next call.
            Form formulario = OwnedForms.OfType<MyForm>().FirstOrDefault();
            if (formulario == null)
            {
                formulario = new MyForm();
            }
            else
            {
                if (formulario.WindowState != FormWindowState.Normal)
                {
                    formulario.WindowState = FormWindowState.Normal;
                }
                // A reused form is centred on the primary screen's working area; for example, a
                // 1920x1040 area and an 800x600 form put it at (560, 220).
                formulario.Location = new System.Drawing.Point((Screen.PrimaryScreen.WorkingArea.Width - formulario.Width) / 2, (Screen.PrimaryScreen.WorkingArea.Height - formulario.Height) / 2);
            }

            // Options are set on every call, including for a reused instance, so the lookup always
            // reflects the current client and note. Which branch applies depends on the form's
            // Name string.
            if (permiteRegreso)
            {
                // The client lookup gets this form as its opener plus the current client id. When
                // the alternate-name icon is visible, its filter starts from the principal client
                // name rather than the name tied to the address.
                if (formulario.Name.Equals("frmClientes"))
                {
                    (formulario as frmClientes).btnRegresar.Visible = permiteRegreso;
                    (formulario as frmClientes).aplicaCredito = aplicaCredito;
                    (formulario as frmClientes).modificandoCotizacion = modificandoCotizacion;
                    (formulario as frmClientes).idClienteRemision = cliente == null ? 0 : cliente.idCliente;
                    (formulario as frmClientes).filtroActual = pbClienteAlternativo.Visible ? nombrePrincipalCliente : txtCliente.Text;
                    (formulario as frmClientes).opener = this;
                    (formulario as frmClientes).mostrarColumnaPedidos = true;
                }

                // The product lookup shows its return button and quantity entry only while the
                // code box is enabled, that is, while products can still be added.
                if (formulario.Name.Equals("frmProductos"))
                {
                    (formulario as frmProductos).btnRegresar.Visible = txtCodigo.Enabled;
                    (formulario as frmProductos).lblCantidad.Visible = txtCodigo.Enabled;
                    (formulario as frmProductos).txtCantidad.Visible = txtCodigo.Enabled;
                    (formulario as frmProductos).iOpenerRegresoProducto = this;
                }
            }

            // Show is called only for a hidden form; a visible one is just restored and brought to
            // the front.
            if (!formulario.Visible)
            {
                formulario.Show(this);
            }
            formulario.WindowState = FormWindowState.Normal;
            formulario.BringToFront();
        }

        /// <summary>
        /// Callback from the client lookup. The current client and the indicator icons are cleared
        /// first, so if the checks below reject the selection, the form is left with no client.
        /// </summary>
        public void regresarCliente(Cliente cliente, Domicilio domicilio, bool nuevaRemision)
        {
            this.cliente = null;
            pbClienteAlternativo.Visible = false;
            pbComentarioDomicilio.Visible = false;

            if (nuevaRemision && !modificandoCotizacion)
            {
                // A new note is started only when the lookup asks for one and no quotation is
                // being modified.
                nueva("", "", true, remision != null, false);
                // The reset empties Comentarios; a type it keeps writes its delivery note again.
                cboTipoRemision_SelectedIndexChanged(null, null);

                // If the grid still has rows after the reset, the buttons and column states are
                // set again.
                if (dgvProductos.Rows.Count > 0)
                {
                    activarControles();
                }
            }

            this.domicilio = domicilio;
            // The zone label changes only when the colony has a zone; otherwise it keeps its
            // previous text.
            if (domicilio.colonia.zona != null)
            {
                lblZona.Text = domicilio.colonia.zona.zona.ToUpper();
            }
            // The star flag needs a colony distance greater than 0 and at most 10 km, plus the
            // IMPRIMIR_ESTRELLITA parameter: 7.5 km gives true, while 0 or 12 km gives false.
            // procesarAnuncios uses it to choose the delivery-time notice.
            this.domicilio.estrellita = (domicilio != null && domicilio.colonia != null && domicilio.colonia.kilometros > 0 && domicilio.colonia.kilometros <= 10) && UsuarioLoginCache.parametrosActivos.Contains(Parametros.IMPRIMIR_ESTRELLITA);

            // An inactive colony blocks loading only for a new note (remision null); a loaded note
            // fills the fields anyway.
            if (this.domicilio.colonia != null && this.domicilio.colonia.estatus == EstatusEntidad.INACTIVO && remision == null)
            {
                Mensajes.alert("La colonia " + this.domicilio.colonia.descripcion + " del domicilio seleccionado está INACTIVA.\nFavor de validar.", this.Text);
            }
            else if (cliente != null)
            {
                // Current quotations are fetched every time a client is chosen, and
                // procesarAnuncios counts them for its notice.
                cliente.cotizaciones = new RemisionModelo().buscarCotizacionesVigentes(cliente.idCliente);
                this.cliente = cliente;

                procesarTiposRemision();
                txtTelefono.Text = cliente.telefono;

                // Person type "F" is shown with both surnames; any other type shows only nombre.
                if (cliente.persona.tipoPersona.tipoPersona.Equals("F"))
                {
                    txtCliente.Text = string.Format("{0} {1} {2}", cliente.persona.nombre, cliente.persona.apellidoPaterno, cliente.persona.apellidoMaterno);
                }
                else
                {
                    txtCliente.Text = string.Format("{0}", cliente.persona.nombre);
                }

                // The Tags keep the client and address ids next to the displayed text.
                txtCliente.Tag = cliente.idCliente.ToString();
                txtDireccion.Tag = domicilio.idDomicilio;

                if (this.domicilio.colonia != null)
                {
                    // For QR-protected colonies, a new or unsaved note appends a request line to
                    // accesoColonia before the toast shows its full text.
                    if (this.domicilio.colonia.tipo == TipoColonia.PROTEGIDA_CODIGO_QR)
                    {
                        if (remision == null || remision != null && remision.consecutivo == 0)
                        {
                            accesoColonia.Append($"\nFavor de solicitarlo al final del pedido.");
                        }
                        Presentation.MensajesToast.ToastManager.Show("Código QR necesario", accesoColonia.ToString(), Presentation.MensajesToast.ToastType.Info, this, true, "REMISIONES", false, false, null, true);
                    }
                }

                txtCelular.Text = cliente.celular;
                // The address is shown as "street #number, colony, municipality, postal code".
                txtDireccion.Text = string.Format("{0} #{1}, {2}, {3}, {4}", domicilio.calle, domicilio.numero, domicilio.colonia.descripcion, domicilio.municipio.descripcion, domicilio.colonia.codigoPostal);
                txtEntrecalles.Text = domicilio.entrecalles;
                txtReferencias.Text = domicilio.referencias;
                txtRecibe.Text = cliente.recibe;
                txtRecibe.ReadOnly = false;
                chkAplicaCredito.Checked = cliente.aplicaCredito;

                // Threshold and freight are not touched for shipment notes; validarEnvios also
                // returns early for them.
                if (!vieneDeEnvio)
                {
                    // The colony's parameter is the minimum total below which freight is charged;
                    // a saved note overrides it with its own stored values just below.
                    txtParametro.Text = domicilio.colonia.parametro.ToString("N");

                    if (remision != null && remision.consecutivo > 0)
                    {
                        txtParametro.Text = remision.parametro.ToString("N");
                        txtEnvio.Text = remision.envio.ToString("N");

                        // Saved notes flagged fleteDomingo show the Sunday freight instead of the
                        // normal one.
                        if (remision.fleteDomingo)
                        {
                            txtEnvio.Text = remision.envioDomingo.ToString("N");
                        }
                    }
                    else
                    {
                        // Comments become editable only for a brand-new note.
                        if (remision == null)
                        {
                            txtComentarios.ReadOnly = false;
                        }

                        // Unsaved notes take their freight from the colony, using the Sunday rate
                        // on Sundays and holidays.
                        if (esDomingoFestivo)
                        {
                            txtEnvio.Text = this.domicilio.colonia.fleteDomingo.ToString("N");
                        }
                        else
                        {
                            txtEnvio.Text = this.domicilio.colonia.flete.ToString("N");
                        }
                    }

                    // The incidence and credit-balance buttons appear only for new notes, and both
                    // share one message.
                    bool mostrar = false;
                    if (cliente.tieneIncidencia && remision == null)
                    {
                        mostrar = true;
                        btnIncidencias.Visible = true;
                    }

                    if (cliente.saldoFavor != 0 && remision == null)
                    {
                        mostrar = true;
                        btnSaldoFavor.Visible = true;
                    }

                    if (mostrar)
                    {
                        Mensajes.mostrarOcultarMensaje(true, lblMensaje, "Validar Botones de Incidencia/Saldo a Favor.", Color.DarkRed);
                    }
                }

                if (nuevaRemision)
                {
                    // A transformed note already has rows, so its controls are enabled and its
                    // totals and freight are recalculated before code entry opens.
                    if (vieneTransformado)
                    {
                        activarControles();
                        Utils.calcularTotales(dgvProductos, 6, txtIva, txtSubtotal, txtTotal, txtDescuento, 13, lblPeso);
                        validarEnvios(false);
                    }

                    txtCodigo.Enabled = true;
                    txtAtiende.Enabled = true;
                    txtCodigo.Focus();
                }

                // The company-shipment alert appears only for new or unsaved notes.
                if (this.domicilio.esEmpresa && (remision == null || (remision != null && remision.consecutivo == 0)))
                {
                    frmAlerta modal = new frmAlerta();
                    modal.inicializar("Domicilio con envío de Empresa.", "¡¡¡ALERTA ENVÍOS!!!", this);
                }

                // Any exception in this block is caught and ignored, so the steps that follow
                // still run even if an alternate field cannot be read.
                try
                {
                    // The principal name is saved before it might be replaced; abrirFormulario and
                    // the tooltip below both use it.
                    nombrePrincipalCliente = txtCliente.Text.Trim();
                    pbClienteAlternativo.Visible = false;

                    // A non-principal address (esPrincipal 0) replaces the name, phones and
                    // receiver, each one only when its value is not blank after trimming.
                    if (this.domicilio.esPrincipal == 0)
                    {
                        if (this.domicilio.cliente.Trim().Length > 0)
                        {
                            txtCliente.Text = this.domicilio.cliente;
                            nombreAlternativoCliente = txtCliente.Text.Trim();
                            pbClienteAlternativo.Visible = true;
                            tip.SetToolTip(pbClienteAlternativo, $"Cliente Original: {nombrePrincipalCliente}\nCliente Domicilio: {nombreAlternativoCliente}");
                        }

                        if (this.domicilio.telefono.Trim().Length > 0)
                        {
                            txtTelefono.Text = this.domicilio.telefono;
                        }

                        if (this.domicilio.celular.Trim().Length > 0)
                        {
                            txtCelular.Text = this.domicilio.celular;
                        }

                        if (this.domicilio.recibe.Trim().Length > 0)
                        {
                            txtRecibe.Text = this.domicilio.recibe;
                        }
                    }
                }
                catch
                {
                }

                // The map panel shows only when the address URL is not blank and passes
                // Utils.validarUrl.
                panelMaps.Visible = (domicilio != null && this.domicilio.urlMaps.Trim().Length > 0 && Utils.validarUrl(this.domicilio.urlMaps.Trim()));
                remisionesSucursalPorCliente(cliente.idCliente);

                pbComentarioDomicilio.Visible = (domicilio != null && this.domicilio.comentarios.Trim().Length > 0);

                // Notices are rebuilt after every field is filled, because they depend on
                // domicilio, cliente and remision.
                procesarAnuncios();
            }
        }

        /// <summary>
        /// With limpiar set, every notice is cleared. Otherwise notices are added under the keys
        /// "tiempoEntrega", "cotizaciones" and "numeroViajes", and the trip combo box is filled.
        /// </summary>
        private void procesarAnuncios(bool limpiar = false)
        {
            if (limpiar)
            {
                procesarAvisos(true, "", "");
            }
            else
            {
                if (domicilio != null)
                {
                    // The star flag from regresarCliente chooses between the 1 to 6 hour estimate
                    // and the same-day estimate.
                    string tiempoEntrega = domicilio.estrellita ? "Tiempo estimado de entrega: 1 a 6 horas" : "Tiempo estimado de entrega: Transcurso del día";

                    procesarAvisos(false, "tiempoEntrega", tiempoEntrega, domicilio.estrellita);
                }

                if (cliente != null && cliente.cotizaciones != null && cliente.cotizaciones.Count() > 0)
                {
                    string descripcion = cliente.cotizaciones.Count() > 1 ? "cotizaciones vigentes" : "cotización vigente";
                    // For example, three quotations give "Cliente con 3 cotizaciones vigentes - [7
                    // días]", and one gives "Cliente con 1 cotización vigente - [7 días]".
                    descripcion = $"Cliente con {cliente.cotizaciones.Count()} {descripcion} - [7 días]";
                    procesarAvisos(false, "cotizaciones", descripcion);
                }

                if (remision != null && remision.numeroDeViajes > 1)
                {
                    // viajesEntregados is appended right after the text, with no separator.
                    string motivoViajes = $"Remisión con {remision.numeroDeViajes} viajes" + remision.viajesEntregados;
                    procesarAvisos(false, "numeroViajes", motivoViajes);
                    if (remision.numeroDeViajes > 1)
                    {
                        // A note with n trips offers 0 through n; for example, 3 trips give 0, 1,
                        // 2, 3. The flow then moves on with FlujoPedido.SIGUIENTE_PROCESO.
                        cboNumeroViajes.DataSource = Enumerable.Range(0, remision.numeroDeViajes + 1).ToList();
                        cargarFlujo(FlujoPedido.SIGUIENTE_PROCESO);

                    }
                }
                else if (remision != null && remision.numeroDeViajes == 1)
                {
                    // A single-trip note offers only trip 1.
                    cboNumeroViajes.DataSource = Enumerable.Range(1, 1).ToList();
                }
                else if (remision != null && vieneDeEnvio && envio != null)
                {
                    // A multi-trip shipment flagged viajesMultiples offers only its own trip
                    // number; otherwise it shows a notice and offers 0 through n, the same as a
                    // note.
                    if (envio.numeroDeViajes > 1)
                    {
                        if (envio.viajesMultiples)
                        {
                            cboNumeroViajes.DataSource = Enumerable.Range(envio.numeroViaje, 1).ToList();
                        }
                        else
                        {
                            string motivoViajes = $"Frente con {envio.numeroDeViajes} viajes" + envio.viajesEntregados;
                            procesarAvisos(false, "numeroViajes", motivoViajes);

                            cboNumeroViajes.DataSource = Enumerable.Range(0, envio.numeroDeViajes + 1).ToList();
                        }
                    }
                    else
                    {
                        cboNumeroViajes.DataSource = Enumerable.Range(1, 1).ToList();
                    }
                }
            }
        }

        /// <summary>
        /// Returns false only when the code is already in the grid and the user declines to add it
        /// again; a code that is not in the grid returns true without any prompt.
        /// </summary>
        private bool agregarProductoExistente(string codigoInterno)
        {
            bool resultado = true;
            int rowIndex = 0;
            // A prefix before X is a quantity, and it is dropped before comparing: "3x1050"
            // becomes "3X1050" and then "1050", which is matched against column 1 of each row
            // after trimming.
            string codigo = codigoInterno.Replace("x", "X");

            if (codigo.Contains("X"))
            {
                string[] codigos = codigo.Split('X');
                codigo = codigos.Last();
            }

            foreach (DataGridViewRow row in dgvProductos.Rows)
            {
                if (row.Cells[1].Value.ToString().Trim().Equals(codigo))
                {
                    rowIndex++;
                }
            }

            // One prompt covers any number of matches, and it defaults to No.
            if (rowIndex > 0)
            {
                MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                MessageBoxIcon icono = MessageBoxIcon.Exclamation;
                DialogResult result;
                result = MessageBox.Show("El codigo " + codigo + " ya se encuentra en la lista de productos.\n¿Desea continuar agregándolo?.", "Productos", buttons, icono, MessageBoxDefaultButton.Button2);
                if (result == DialogResult.No)
                {
                    return false;
                }
            }

            return resultado;
        }

        /// <summary>
        /// Agrega un producto a la colección de productos de la remisión
        /// </summary>
        /// <param name="codigoInterno">Código interno/descripción generado por el usuario</param>
        /// <returns>true si el proceso se realizó exitosamente, false en caso contrario</returns>
        public bool buscarProducto(string codigoInterno, bool vieneDeCodigo, bool vieneDeRegreso, IncidenciaCliente incidenciaCliente = null)
        {
            // Runs the authorization, duplicate check and lookup before touching the grid; after
            // the row is added, it recalculates totals and then freight.
            Mensajes.mostrarOcultarMensaje(false, lblMensaje, "", Color.DarkRed);

            // Codes 001 and 002 need the VEN_REM_001_002 authorization; if it is denied, the
            // method returns false and the grid is unchanged.
            if (codigoInterno.Equals("001") || codigoInterno.Equals("002"))
            {
                Autorizacion autorizacion = autorizar("VEN_REM_001_002", false, false, false);
                if (!autorizacion.autorizado)
                {
                    return false;
                }
            }

            // The duplicate check comes before the lookup, so declining it avoids a call to the
            // product model.
            if (!this.agregarProductoExistente(codigoInterno))
            {
                return false;
            }

            // The raw text is passed unchanged, including any quantity prefix.
            ProductoVenta producto = productoModelo.productoVenta(codigoInterno);

            if (producto != null)
            {
                // Shipping products cannot be typed into the code box, but they can still be added
                // by callers that pass vieneDeCodigo as false.
                if (vieneDeCodigo && Listas.productosEnvio().Contains(producto.codigoInterno))
                {
                    Mensajes.mostrarOcultarMensaje(true, lblMensaje, "El código no está permitido para venta.", Color.DarkRed);
                    txtCodigo.SelectAll();
                    return false;
                }

                // A shipping product is priced at the freight currently shown and sets
                // contieneEnvio. That field then skips validarEnvios for this call and for later
                // ones, so the freight is not added a second time.
                if (Listas.productosEnvio().Contains(producto.codigoInterno))
                {
                    contieneEnvio = true;
                    producto.precioVenta = double.Parse(txtEnvio.Text);
                }

                bool incidenciaOSaldo = false;

                if (incidenciaCliente != null)
                {
                    // A FAVOR incidence becomes a negative price, so a monto of 150 becomes -150
                    // and lowers the total; any other type charges the amount as it is.
                    producto.precioVenta = incidenciaCliente.tipo == TipoIncidenciaCliente.FAVOR ? (incidenciaCliente.monto * -1) : incidenciaCliente.monto;
                    producto.idIncidenciaCliente = incidenciaCliente.idIncidenciaCliente;
                    producto.descripcion += incidenciaCliente.tipo == TipoIncidenciaCliente.FAVOR ? " - [A FAVOR]" : "";
                    // Only the local parameter is cleared here.
                    incidenciaCliente = null;
                    incidenciaOSaldo = true;
                }

                txtCodigo.Text = "";
                // Columns 4 and 6 hold the displayed price and total, which are 0.00 when zero
                // amounts is checked, while columns 9 and 10 keep the real values. Column 13 is
                // the one calcularTotales receives with txtDescuento, and column 14 holds the
                // promotion marker. For example, price 25 with quantity 4 gives "100.00", and
                // weight 1.5 gives a line weight of "6.00".
                dgvProductos.Rows.Add(producto.idProducto, producto.codigoInterno, producto.cantidad, producto.descripcion, chkMontosCeros.Checked ? "0.00" : producto.precioVenta.ToString("N"), producto.iva, chkMontosCeros.Checked ? "0.00" : (producto.precioVenta * producto.cantidad).ToString("N"), producto.productoReferencia, producto.cantidadVenta, producto.precioVenta.ToString("N"), (producto.precioVenta * producto.cantidad).ToString("N"), producto.cuantasPromociones, producto.idIncidenciaCliente, "0.00", producto.cuantasPromociones > 0 ? "a" : "", "0", "0", "0", producto.precioCompra, producto.peso.ToString("N"), (producto.cantidad * producto.peso).ToString("N"));
                dgvProductos.Rows[dgvProductos.Rows.Count - 1].Cells["colCodigo"].ReadOnly = true;
                // | ° | Cod* |  Cant  |   Descripcion | P.V | IVA | TOTAL | ProductoReferencia (oculta)

                // Si el producto tiene una existencia menor a 4, marcar la celda del código de producto en rojo y mostrar la existencia restante en el tooltip del código de producto.
                if (producto.existencia < 4)
                {
                    dgvProductos.Rows[dgvProductos.Rows.Count - 1].Cells["colCodigo"].ToolTipText = producto.existencia.ToString("N");
                    dgvProductos.Rows[dgvProductos.Rows.Count - 1].Cells["colCodigo"].Style.BackColor = Color.PaleVioletRed;
                }

                // The buttons and column states are set only when the first row is added.
                if (dgvProductos.Rows.Count == 1)
                {
                    activarControles();
                }

                dgvProductos.Rows[dgvProductos.Rows.Count - 1].Cells[14].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvProductos.Rows[dgvProductos.Rows.Count - 1].Cells[14].Style.Font = new Font("Webdings", 25);

                // Rows for 001 and 002 get an editable price and a locked quantity, with the price
                // cell selected. Incidence or balance rows are fully read-only, and every other
                // row gets an editable, selected quantity.
                if (codigoInterno.Equals("001") || codigoInterno.Equals("002"))
                {
                    dgvProductos.Rows[dgvProductos.Rows.Count - 1].Cells[4].ReadOnly = false;
                    dgvProductos.Rows[dgvProductos.Rows.Count - 1].Cells[2].ReadOnly = true;
                    dgvProductos.Rows[dgvProductos.Rows.Count - 1].Cells[4].Selected = true;
                }
                else
                {
                    if (incidenciaOSaldo)
                    {
                        dgvProductos.Rows[dgvProductos.Rows.Count - 1].ReadOnly = true;
                    }
                    else
                    {
                        dgvProductos.Rows[dgvProductos.Rows.Count - 1].Cells[2].ReadOnly = false;
                        dgvProductos.Rows[dgvProductos.Rows.Count - 1].Cells[2].Selected = true;
                    }
                }

                // With quantity 1 and a typed code, editing starts on the selected cell. Totals
                // and fees are recalculated right away either way, since the edit may never end.
                if (producto.cantidad == 1 && !vieneDeRegreso)
                {
                    dgvProductos.BeginEdit(true);
                }

                Utils.calcularTotales(dgvProductos, 6, txtIva, txtSubtotal, txtTotal, txtDescuento, 13, lblPeso);

                // validarEnvios runs only when no shipping line has been added.
                if (!contieneEnvio)
                {
                    validarEnvios(false);
                }

                // Row 987654 is locked, and focus returns to the code box.
                if (codigoInterno.Equals("987654"))
                {
                    dgvProductos.Rows[dgvProductos.Rows.Count - 1].ReadOnly = true;
                    txtCodigo.Focus();
                }

                if (producto.cuantasPromociones > 0)
                {
                    string activas = producto.cuantasPromociones == 1 ? $"{producto.cuantasPromociones} promoción activa" : $"{producto.cuantasPromociones} promociones activas";
                    Mensajes.mostrarOcultarMensaje(true, lblMensaje, $"El producto {codigoInterno} cuenta con {activas}", Color.MediumSeaGreen);

                }

                // When the product comes back from the list with promotions and the
                // CARGAR_PROMOCIONES_DESDE_PRODUCTOS parameter is active, the row is reset and its
                // promotions are applied again for the typed quantity.
                if (producto.cuantasPromociones > 0 && vieneDeRegreso)
                {
                    if (UsuarioLoginCache.parametrosActivos.Contains(Parametros.CARGAR_PROMOCIONES_DESDE_PRODUCTOS))
                    {
                        double cantidad = 1;
                        // The quantity is the part before X, so "3X1050" gives 3.
                        string parteCantidad = codigoInterno.ToUpper().Split('X').First();
                        double.TryParse(parteCantidad, out cantidad);
                        DataGridViewRow rowProducto = dgvProductos.Rows[dgvProductos.Rows.Count - 1];
                        if (rowProducto != null)
                        {
                            // The row is reset to its base state: the promotion text is removed,
                            // the discount and flag columns are zeroed, and the price is restored
                            // from column 9. The total is then recomputed, for example 3 × 25.00 =
                            // "75.00".
                            rowProducto.Cells[3].Value = rowProducto.Cells[3].Value.ToString().Replace(textoPromocion, "");
                            rowProducto.Cells[13].Value = "0.00";
                            rowProducto.Cells[15].Value = "0";
                            rowProducto.Cells[14].Style.BackColor = rowProducto.Cells[15].Style.BackColor;
                            rowProducto.Cells[4].Value = rowProducto.Cells[9].Value;
                            rowProducto.Cells[6].Value = (cantidad * double.Parse(rowProducto.Cells[4].Value.ToString())).ToString("N2");
                            // Promotions are applied after the reset, and only then are totals and
                            // freight recalculated, so the final figures include the promotion.
                            int idProducto = procesarPromociones(long.Parse(rowProducto.Cells[0].Value.ToString()), cantidad);
                            Utils.calcularTotales(dgvProductos, 6, txtIva, txtSubtotal, txtTotal, txtDescuento, 13, lblPeso);
                            validarEnvios(false);
                        }
                    }
                }

                #region Validar Descripción

                // The description is locked unless the code is 001, 002 or 003 and the user has
                // VEN_PROD_MOD_0123; the original text is kept in the Tag.
                DataGridViewRow row = dgvProductos.Rows[dgvProductos.Rows.Count - 1];
                row.Cells["colDescripcion"].ReadOnly = true;

                if (Utils.inList(row.Cells["colCodigo"].Value.ToString(), new string[] { "001", "002", "003" }) && UsuarioLoginCache.permisos.Contains("VEN_PROD_MOD_0123"))
                {
                    row.Cells["colDescripcion"].Tag = producto.descripcion;
                    row.Cells["colDescripcion"].ReadOnly = false;
                }

                #endregion
            }
            else
            {
                // A code that is not found leaves its text selected so it can be typed over.
                Mensajes.mostrarOcultarMensaje(true, lblMensaje, "El código no fue encontrado.", Color.DarkRed);
                txtCodigo.SelectAll();
                return false;
            }

            return true;
        }

        /// <summary>
        /// aplicarFlete is reset first, so it ends up true only when this pass adds freight to
        /// txtTotal. Freight is added onto txtTotal's text, so callers must recalculate totals
        /// before each call, or the freight would be counted twice.
        /// </summary>
        private void validarEnvios(bool calcularTotales = false)
        {
            aplicarFlete = false;
            if (calcularTotales)
            {
                Utils.calcularTotales(dgvProductos, 6, txtIva, txtSubtotal, txtTotal, txtDescuento, 13, lblPeso);
            }

            // Shipment notes, zero-amount notes and note types -1, 3 and 4 leave the total without
            // freight.
            if (vieneDeEnvio)
            {
                return;
            }

            if (chkMontosCeros.Checked)
            {
                return;
            }

            if (cboTipoRemision.SelectedValue.ToString().Equals("-1") || cboTipoRemision.SelectedValue.ToString().Equals("3") || cboTipoRemision.SelectedValue.ToString().Equals("4"))
            {
                return;
            }

            // Saved notes only display their stored threshold and freight; nothing is added to the
            // total.
            if (remision != null && remision.consecutivo > 0)
            {
                txtParametro.Text = remision.parametro.ToString("N");
                txtEnvio.Text = remision.envio.ToString("N");

                if (remision.fleteDomingo)
                {
                    txtEnvio.Text = remision.envioDomingo.ToString("N");
                }
            }
            else if ((double.Parse(txtTotal.Text) < double.Parse(txtParametro.Text) || esDomingoFestivo || chkEnvioCredito.Checked || vieneDeCheckExpress || chkEnvioExpress.Checked) && domicilio != null)
            {
                // Unsaved notes with an address enter here when the total is below the threshold,
                // on Sundays or holidays, or with credit or express shipping.
                if (esDomingoFestivo)
                {
                    txtEnvio.Text = domicilio.colonia.fleteDomingo.ToString("N");
                }
                else
                {
                    txtEnvio.Text = domicilio.colonia.flete.ToString("N");
                }
                // Express shipping triples the freight, from 60.00 to 180.00 for example, unless
                // the grid has a line with code 99999999.
                if (chkEnvioExpress.Checked)
                {
                    bool esFerreteria = false;
                    for (int i = 0; i < dgvProductos.Rows.Count; i++)
                    {
                        if (dgvProductos.Rows[i].Cells[1].Value.ToString().Equals("99999999"))
                        {
                            esFerreteria = true;
                            break;
                        }
                    }
                    if (!esFerreteria)
                    {
                        txtEnvio.Text = (double.Parse(txtEnvio.Text) * 3).ToString("N");
                    }
                }

                // Type 2 stops here unless a shipping checkbox is checked; the freight box is
                // updated but not added to the total.
                if (cboTipoRemision.SelectedValue.ToString().Equals("2") && !(chkEnvioCredito.Checked || chkEnvioDomingo.Checked || chkEnvioExpress.Checked))
                {
                    return;
                }

                bool tieneEnvio = Utils.remisionTieneEnvio(dgvProductos);

                // The freight is added only when the grid has no shipping line. For example, a
                // total of 450 with a threshold of 500 and freight of 60 becomes 510.00.
                // vieneDeCheckExpress alone updates txtEnvio but does not add it.
                if (((double.Parse(txtTotal.Text) < double.Parse(txtParametro.Text)) || esDomingoFestivo || chkEnvioCredito.Checked || (chkEnvioExpress.Checked)) && !tieneEnvio)
                {
                    aplicarFlete = true;
                    txtTotal.Text = (double.Parse(txtTotal.Text) + (double.Parse(txtEnvio.Text))).ToString("N2");
                }
            }
        }

        /// <summary>
        /// The generate and quote buttons follow the user's permissions. The code column becomes
        /// editable, while description, total and discount stay read-only.
        /// </summary>
        private void activarControles()
        {
            btnGenerarRemision.Visible = UsuarioLoginCache.permisos.Contains("VEN_REM_GEN_REM");
            btnCotizar.Visible = UsuarioLoginCache.permisos.Contains("VEN_REM_COTIZA");
            dgvProductos.Columns[1].ReadOnly = false;
            dgvProductos.Columns[3].ReadOnly = true;
            // The price column is editable only when the user has both VEN_REM_MODIF_PRECIO and
            // VEN_REM_MODIF_PREC_N and no note is loaded; with only the first permission on a new
            // note, it stays read-only.
            dgvProductos.Columns[4].ReadOnly = !(UsuarioLoginCache.permisos.Contains("VEN_REM_MODIF_PRECIO") && remision == null) || (!UsuarioLoginCache.permisos.Contains("VEN_REM_MODIF_PREC_N") || remision != null);
            dgvProductos.Columns[6].ReadOnly = true;
            dgvProductos.Columns[13].ReadOnly = true;
        }
    }
}
