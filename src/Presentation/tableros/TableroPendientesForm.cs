/*
 * Shows the logged-in user's pending notifications as a wrapping grid of PendienteCard controls
 * and handles their button events. The constructor loads the employee's area names, then asks the
 * access-QR model for the notifications of that user, the current branch and those areas, turning
 * each AccesoQr into a Pendiente that keeps the raw record in DatosAdicionales. The card handlers
 * cast that record back and branch on its tipo (REMISION, TRANSFERENCIA, TALLER) to open dialogs
 * or call model methods. On success they remove the card from both the tarjetas list and the flow
 * panel and refresh the counter. Refreshing rebuilds every card, and showing or closing the form
 * reports that state to iOpenerTablero.
 */
using Common.Cache;
using Common.Catalogs;
using Common.Contracts;
using Common.Entities;
using Common.Objetos;
using Common.Utils;
using Common.ValueObjects;
using Domain.Models;
using Presentation.Formularios;
using Presentation.MensajesToast;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using static Presentation.tableros.PendienteCard;

namespace Presentation.tableros
{
    public class TableroPendientesForm : Form, IOpenerActualizaciones
    {
        /// <summary>
        /// Container for the cards. It is created in InitializeComponent, which must run before
        /// CargarPendientes clears and fills it.
        /// </summary>
        private FlowLayoutPanel flowPanel;
        /// <summary>
        /// OnShown and OnFormClosed call into this directly, so it must be assigned before the form
        /// is shown.
        /// </summary>
        public IOpenerTablero iOpenerTablero { get; set; }
        /// <summary>
        /// Mirrors the cards held in flowPanel. Its Count is the number the counter displays, so
        /// every removal updates both this list and the panel.
        /// </summary>
        private List<PendienteCard> tarjetas = new List<PendienteCard>();
        private AccesoQrModelo accesoQrModelo = new AccesoQrModelo();
        private AreaModelo areaModelo = new AreaModelo();
        /// <summary>
        /// Area descriptions filled by cargarCatalogos and passed as a filter to
        /// listadoNotificaciones; they are null until then.
        /// </summary>
        private List<string> areasEmpleado = null;
        private AuditoriaModelo auditoriaModelo = new AuditoriaModelo();
        /// <summary>
        /// The order matters: InitializeComponent creates flowPanel and the counter label, and
        /// cargarCatalogos fills areasEmpleado, before CargarPendientes uses all three.
        /// </summary>
        public TableroPendientesForm()
        {
            InitializeComponent();
            cargarCatalogos();
            CargarPendientes();
        }
        private void cargarCatalogos()
        {
            // Keeps only each area's descripcion, since that is what the notification query
            // receives.
            areasEmpleado = areaModelo.empleadoAreas(UsuarioLoginCache.idEmpleado, true, true).Select(x => x.descripcion).ToList();
        }
        /// <summary>
        /// Builds the layout in code: a padded main panel holding the title, the counter label, the
        /// flow panel and the refresh button. The flow panel size and the button position are
        /// computed from the form's size here and again on every Resize; for example, a 1000×700
        /// form gives a 940×550 flow panel and puts the button at x 840. The counter's initial "0
        /// pendiente(s)" text is how ActualizarContador later finds it.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TableroPendientesForm));

            Name = "TableroPendientesForm";
            KeyPreview = false;
            ShowIcon = false;
            ShowInTaskbar = false;

            ResumeLayout(false);
            PerformLayout();
            var mainPanel = new Panel
            {
                Dock = DockStyle.Fill,
                BackColor = Color.FromArgb(240, 242, 245),
                Padding = new Padding(20)
            };

            var headerLabel = new Label
            {
                Text = "📋 Tablero de Pendientes",
                Font = new Font("Segoe UI", 16, FontStyle.Bold),
                ForeColor = Color.FromArgb(33, 33, 33),
                Location = new Point(20, 20),
                AutoSize = true
            };

            var subtitleLabel = new Label
            {
                Text = $"0 pendiente(s)",
                Font = new Font("Segoe UI", 11),
                ForeColor = Color.FromArgb(100, 100, 100),
                Location = new Point(20, 60),
                AutoSize = true
            };

            flowPanel = new FlowLayoutPanel
            {
                Location = new Point(20, 90),
                Size = new Size(this.Width - 60, this.Height - 150),
                AutoScroll = true,
                BackColor = Color.Transparent,
                Padding = new Padding(0,0,15,15),
                WrapContents = true,
                FlowDirection = FlowDirection.LeftToRight,
                BorderStyle = BorderStyle.FixedSingle
            };

            var btnActualizar = new Button
            {
                Text = "🔄 Actualizar",
                Size = new Size(120, 35),
                Location = new Point(this.Width - 160, 20),
                Font = new Font("Segoe UI", 10),
                BackColor = Color.FromArgb(46, 204, 113),
                ForeColor = Color.White,
                FlatStyle = FlatStyle.Flat,
                Cursor = Cursors.Hand
            };
            btnActualizar.FlatAppearance.BorderSize = 0;
            btnActualizar.Click += (s, e) => ActualizarTablero();

            mainPanel.Controls.AddRange(new Control[] { headerLabel, subtitleLabel, flowPanel, btnActualizar });
            this.Controls.Add(mainPanel);

            this.Resize += (s, e) =>
            {
                flowPanel.Size = new Size(this.Width - 60, this.Height - 150);
                btnActualizar.Location = new Point(this.Width - 160, 20);
            };
        }

        /// <summary>
        /// Builds a panel with a type combo, preset to its first entry, and an urgent-only
        /// checkbox; each change of either calls AplicarFiltros.
        /// </summary>
        private Panel CrearFiltros()
        {
            var panel = new Panel
            {
                Dock = DockStyle.Fill,
                Padding = new Padding(15)
            };

            var tipoCombo = new ComboBox
            {
                Size = new Size(200, 30),
                Location = new Point(10, 10),
                Font = new Font("Segoe UI", 10),
                DropDownStyle = ComboBoxStyle.DropDownList
            };
            tipoCombo.Items.AddRange(new object[] { "Todos", "Remisiones", "Facturas", "Pagos", "Soporte", "Otros" });
            tipoCombo.SelectedIndex = 0;
            tipoCombo.SelectedIndexChanged += (s, e) => AplicarFiltros();

            var urgentesCheck = new CheckBox
            {
                Text = "Solo urgentes ⚠",
                Location = new Point(230, 12),
                Font = new Font("Segoe UI", 10),
                AutoSize = true
            };
            urgentesCheck.CheckedChanged += (s, e) => AplicarFiltros();

            panel.Controls.AddRange(new Control[] { tipoCombo, urgentesCheck });
            return panel;
        }

        /// <summary>
        /// A full rebuild: it disposes and drops every existing card, queries again, and creates
        /// one card per item with its handlers attached, then updates the counter.
        /// </summary>
        private void CargarPendientes()
        {
            // Limpiar tarjetas existentes
            foreach (var tarjeta in tarjetas)
            {
                // Releases each old card's window handle and child controls before the list and
                // the panel are cleared.
                tarjeta.Dispose();
            }
            tarjetas.Clear();
            flowPanel.Controls.Clear();

            // Obtener pendientes de la base de datos
            var pendientes = ObtenerPendientesDeBaseDeDatos();

            // Crear tarjetas
            foreach (var pendiente in pendientes)
            {
                var tarjeta = new PendienteCard(pendiente);
                tarjeta.OmitirClicked += OnOmitirClicked;
                tarjeta.AgregarCodigo += OnAgregarCodigo;
                tarjeta.VerPedido += OnVerPedido;
                // VerReporte is subscribed only for TALLER, matching the card, which wires its
                // title click only for that type.
                if(pendiente.Tipo == "TALLER")
                {
                    tarjeta.VerReporte += Tarjeta_VerReporte;
                }
                tarjetas.Add(tarjeta);
                flowPanel.Controls.Add(tarjeta);
            }

            ActualizarContador();
        }

        /// <summary>
        /// DatosAdicionales holds the AccesoQr stored by ObtenerPendientesDeBaseDeDatos. Its
        /// idAccesoQr, narrowed to int, opens the workshop order registration form, and the card
        /// stays on the board afterwards.
        /// </summary>
        private void Tarjeta_VerReporte(object sender, PendienteCardEventArgs e)
        {
            // Abrir detalles del Reporte TALLER
            AccesoQr acceso = (AccesoQr)e.Pendiente.DatosAdicionales;
            if(acceso!=null)
            {
                frmRegistrarOrdenTaller frmRegistrarOrdenTaller = new frmRegistrarOrdenTaller();
                int esExito = frmRegistrarOrdenTaller.inicializar((int)acceso.idAccesoQr, this);
            }
        }

        /// <summary>
        /// Converts each notification into a Pendiente and returns an empty list when the query
        /// gives null or nothing. By default the description reads like "[00042-3] [status] -
        /// Código QR pendiente." (consecutivo 42 padded to five digits, trip 3) and Id is
        /// idAccesoQr. TRANSFERENCIA drops the trip number and uses idRemision as Id. TALLER
        /// brackets the client name, uses idRemision and takes detalles as the description.
        /// </summary>
        private List<Pendiente> ObtenerPendientesDeBaseDeDatos()
        {
            string username = UsuarioLoginCache.username;
            List<Pendiente> pendientes = new List<Pendiente>();
            List<AccesoQr> notificaciones = accesoQrModelo.listadoNotificaciones(username, UsuarioLoginCache.sucursalActual.idSucursal, areasEmpleado);
            if (notificaciones != null && notificaciones.Count() > 0)
            {
                // Declared outside the loop but reassigned at the start of each iteration, so no
                // value carries over from one notification to the next.
                string titulo = "";
                string cliente = "";
                long idRemision = 0;
                foreach (AccesoQr acceso in notificaciones)
                {
                    titulo = $"[{(acceso.consecutivo.ToString("00000") + "-" + acceso.numeroViaje.ToString())}] [{acceso.estatusRemision}] - Código QR pendiente.";
                    cliente = acceso.cliente;
                    idRemision = acceso.idAccesoQr;
                    if (acceso.tipo == "TRANSFERENCIA")
                    {
                        titulo = $"[{ acceso.consecutivo.ToString("00000")}] [{acceso.estatusRemision}] - Transferencia pendiente.";
                        idRemision = acceso.idRemision;
                    }
                    else if (acceso.tipo == "TALLER")
                    {
                        cliente = $"[{cliente}]";
                        idRemision = acceso.idRemision;
                        titulo = acceso.detalles;
                    }

                    // The title comes from acceso.titulo, while the locally built string becomes
                    // Descripcion. FechaLimite is filled with the creation date, and
                    // DatosAdicionales keeps the raw record for the handlers.
                    pendientes.Add(new Pendiente
                    {
                        Id = idRemision,
                        Titulo = acceso.titulo,
                        Descripcion = titulo,
                        Tipo = acceso.tipo,
                        Prioridad = acceso.prioridad,
                        FechaCreacion = acceso.fechaCreacion,
                        FechaLimite = acceso.fechaCreacion,
                        AsignadoA = acceso.usuarioCreacion,
                        Estado = "PENDIENTE",
                        DatosAdicionales = acceso,
                        Cliente = cliente,
                        estatus = acceso.estatusRemision,
                        textoVer = acceso.textoVer,
                        urlMaps = acceso.urlMaps
                    });
                }
            }
            return pendientes;
        }

        /// <summary>
        /// Each known type first asks for confirmation, and "No" returns with nothing changed.
        /// REMISION omits by idAccesoQr. TRANSFERENCIA omits by idRemision and writes an audit
        /// entry. TALLER sets the report to FINALIZADO through asignarOrdenTaller with order 0 and
        /// also writes an audit entry. Any other type does nothing, and a card is removed only when
        /// the model returns a positive result.
        /// </summary>
        private void OnOmitirClicked(object sender, PendienteCardEventArgs e)
        {
            AccesoQr acceso = (AccesoQr)e.Pendiente.DatosAdicionales;
            if (acceso.tipo == "REMISION")
            {
                if (MessageBox.Show($"¿Confirma que desea omitir el código de acceso del pedido {acceso.consecutivo}-{acceso.numeroViaje}?.",
                 "Confirmación de Omisión", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No) return;
                int esExito = accesoQrModelo.omitirCodigo(acceso.idAccesoQr, UsuarioLoginCache.username, acceso.tipo);
                if (esExito > 0)
                {
                    // The sender is the card that raised the event; it leaves the list and the
                    // panel, is disposed, and then the counter is refreshed.
                    var tarjeta = sender as PendienteCard;
                    tarjetas.Remove(tarjeta);
                    flowPanel.Controls.Remove(tarjeta);
                    tarjeta.Dispose();
                    ActualizarContador();
                    ToastManager.Show("✅ Omitido",
                      $"El Código QR del pedido {acceso.consecutivo}-{acceso.numeroViaje} se ha omitido", ToastType.Success, null, true, $"OMITTED_{acceso.consecutivo}");
                }
            }
            else if (acceso.tipo == "TRANSFERENCIA")
            {
                if (MessageBox.Show($"¿Confirma que desea omitir la transferencia del pedido {acceso.consecutivo}?.",
                 "Confirmación de Omisión", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No) return;
                int esExito = accesoQrModelo.omitirCodigo(acceso.idRemision, UsuarioLoginCache.username, acceso.tipo);
                if (esExito > 0)
                {
                    var tarjeta = sender as PendienteCard;
                    tarjetas.Remove(tarjeta);
                    flowPanel.Controls.Remove(tarjeta);
                    tarjeta.Dispose();
                    ActualizarContador();
                    ToastManager.Show("✅ Omitido",
                      $"La transferencia del pedido {acceso.consecutivo} se ha omitido", ToastType.Success, null, true, $"OMITTED_{acceso.consecutivo}");
                    auditoriaModelo.guardar(null, $"OMISIÓN - Transferencia de remisión {acceso.consecutivo} omitida.", "");
                }
            }
            else if (acceso.tipo == "TALLER")
            {
                if (MessageBox.Show($"¿Confirma que desea omitir el reporte {acceso.consecutivo}?.",
                 "Confirmación de Omisión", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No) return;

                // The report id is idAccesoQr narrowed to int.
                ReporteLogisticaTaller reporteLogisticaTaller = new ReporteLogisticaTaller
                {
                    idReporteLogisticaTaller = (int)acceso.idAccesoQr,
                    estatus = EstatusReporteLogistica.FINALIZADO,
                    usuarioModificacion = UsuarioLoginCache.username
                };

                int esExito = asignarOrdenTaller(0, reporteLogisticaTaller);
                if (esExito > 0)
                {
                    var tarjeta = sender as PendienteCard;
                    tarjetas.Remove(tarjeta);
                    flowPanel.Controls.Remove(tarjeta);
                    tarjeta.Dispose();
                    ToastManager.Show("✅ Omitido",
                      $"El reporte {acceso.consecutivo} se ha omitido", ToastType.Success, null, true, $"OMITTED_{acceso.consecutivo}");
                    auditoriaModelo.guardar(null, $"OMISIÓN - Reporte de taller {acceso.consecutivo} omitida.", "");
                    ActualizarContador();
                }
            }
        }

        /// <summary>
        /// For TALLER it opens a new work order; only when a positive order id comes back is the
        /// report linked to it and set to ENPROCESO, and only if that succeeds is the card removed.
        /// Every other type opens the remission form modally with the consecutivo filled in, and
        /// the card stays.
        /// </summary>
        private void OnVerPedido(object sender, PendienteCardEventArgs e)
        {
            AccesoQr acceso = (AccesoQr)e.Pendiente.DatosAdicionales;
            if (acceso.tipo == "TALLER")
            {
                long idOrden = abrirOrden(0, acceso);
                if (idOrden > 0)
                {
                    ReporteLogisticaTaller reporteLogisticaTaller = new ReporteLogisticaTaller
                    {
                        idReporteLogisticaTaller = (int)acceso.idAccesoQr,
                        estatus = EstatusReporteLogistica.ENPROCESO,
                        usuarioModificacion = UsuarioLoginCache.username
                    };
                    int esExito = asignarOrdenTaller(idOrden, reporteLogisticaTaller);
                    if (esExito > 0)
                    {
                        var tarjeta = sender as PendienteCard;
                        tarjetas.Remove(tarjeta);
                        flowPanel.Controls.Remove(tarjeta);
                        tarjeta.Dispose();
                        ActualizarContador();
                    }
                }
            }
            else
            {
                // The flag and the consecutivo are set before ShowDialog, so the form already has
                // them when it opens.
                frmRemision a = new frmRemision();
                a.vieneDePresupuestos = true;
                a.txtConsecutivo.Text = acceso.consecutivo.ToString();
                a.ShowDialog(this);
            }
        }

        /// <summary>
        /// Creates a new model per call and returns its result unchanged; callers treat values
        /// above zero as success.
        /// </summary>
        private int asignarOrdenTaller(long idOrdenTaller, ReporteLogisticaTaller reporteLogisticaTaller)
        {
            OrdenTallerModelo ordenTallerModelo = new OrdenTallerModelo();
            int esExito = ordenTallerModelo.asignarOrdenTaller(idOrdenTaller, reporteLogisticaTaller);
            return esExito;
        }

        /// <summary>
        /// Passes 0 as the order id together with the access id narrowed to int, and returns
        /// whatever order id the work-order form reports.
        /// </summary>
        private long abrirOrden(long idOrdenTaller, AccesoQr accesoQR)
        {
            frmOrdenTrabajo frmOrdenTrabajo = new frmOrdenTrabajo();
            long lordenTaller = frmOrdenTrabajo.inicializar(idOrdenTaller, this, (int)accesoQR.idAccesoQr, 0);
            return lordenTaller;
        }

        /// <summary>
        /// UseShellExecute hands the URL to the system's default handler. Nothing happens on other
        /// platforms, and any exception is shown to the user instead of propagating.
        /// </summary>
        private void OpenUrl(string url)
        {
            try
            {
                // Para Windows
                if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
                {
                    Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Ocurrió un error: {ex.Message}");
            }
        }

        /// <summary>
        /// For TALLER the footer button is the Maps button, so a non-blank urlMaps is validated and
        /// opened, and a blank one does nothing. Every other type opens the remission comment
        /// dialog; only a true result completes the item, removes its card, updates the counter and
        /// shows a toast.
        /// </summary>
        private void OnAgregarCodigo(object sender, PendienteCardEventArgs e)
        {
            AccesoQr acceso = (AccesoQr)e.Pendiente.DatosAdicionales;
            if (acceso.tipo == "TALLER")
            {
                if (acceso.urlMaps != null && acceso.urlMaps.Trim().Length > 0)
                {
                    if (Utils.validarUrl(acceso.urlMaps))
                    {
                        OpenUrl(acceso.urlMaps);
                    }
                    else
                    {
                        Mensajes.alert("El domicilio actual no contiene un enlace válido.", this.Text);
                    }
                }
            }
            else
            {
                frmComentarioRemision frmComentarioRemision = new frmComentarioRemision();
                bool esExito = frmComentarioRemision.inicializar(acceso.idRemision, Elemento.FOLIO, this, 0, acceso.numeroViaje, acceso.consecutivo, acceso.idSucursal, true);
                if (esExito)
                {
                    MarcarComoCompletado(e.Pendiente.Id);

                    // Remover de la vista
                    var tarjeta = sender as PendienteCard;
                    tarjetas.Remove(tarjeta);
                    flowPanel.Controls.Remove(tarjeta);
                    tarjeta.Dispose();

                    ActualizarContador();

                    ToastManager.Show("✅ Completado",
                      $"El Código QR del pedido {acceso.consecutivo}-{acceso.numeroViaje} se ha agregado correctamente", ToastType.Success, null, true, $"COMPLETED_{acceso.consecutivo}");
                }
            }

        }

        private void MarcarComoCompletado(long id)
        {
        }

        /// <summary>
        /// Searches the first child of the form, the main panel, for the label containing
        /// "pendiente(s)". Because each update writes "N pendiente(s)", the label still matches on
        /// the next call; if none is found, nothing changes.
        /// </summary>
        private void ActualizarContador()
        {
            Label contadorLabel = null;

            if (this.Controls.Count > 0)
            {
                contadorLabel = this.Controls[0].Controls.OfType<Label>()
                    .FirstOrDefault(l => l.Text.Contains("pendiente(s)"));
            }

            if (contadorLabel != null)
            {
                contadorLabel.Text = $"{tarjetas.Count} pendiente(s)";
            }
        }

        private void AplicarFiltros()
        {
        }

        /// <summary>
        /// Rebuilds every card from the database and then shows an information toast.
        /// </summary>
        private void ActualizarTablero()
        {
            // Recargar desde base de datos
            CargarPendientes();

            ToastManager.Show("Tablero Actualizado", "Los pendientes se han actualizado correctamente", ToastType.Info, null, true, "ACTUALIZACION");
        }

        /// <summary>
        /// Tells the opener the board is open once the form is first displayed.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            iOpenerTablero.tableroAbiertoCerrado(true);
        }

        /// <summary>
        /// Tells the opener the board is closed after the form closes.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            iOpenerTablero.tableroAbiertoCerrado(false);
        }
        /// <summary>
        /// Entry point for IOpenerActualizaciones; it behaves exactly like the refresh button,
        /// toast included.
        /// </summary>
        public void ejecutarActualizacion()
        {
            ActualizarTablero();
        }
    }
}
