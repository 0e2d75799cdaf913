using Common.Cache;
using Common.Entities;
using Common.Objetos;
using Common.Utils;
using Common.ValueObjects;
using Domain.Models;
using Presentation.Reportes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmNumeroViajes : Form
    {
        /// <summary>
        /// Trips of a remission read from remisionModelo when the dialog does not come from an
        /// envío; used for counts, the INCOMPLETA checks and the highest trip number.
        /// </summary>
        private List<FlujoRemision> listadoViajesRemision;
        /// <summary>
        /// Trips read from envioModelo when vieneDeEnvio is true; cargarNumeroViajes drops the
        /// Futuro entries before binding them.
        /// </summary>
        private List<InformacionEnvioDTO> listadoViajesFrentes;
        /// <summary>
        /// Trips of a transfer; read in the same places as the remission list when tipoElemento is
        /// Traspaso.
        /// </summary>
        private List<FlujoTraspaso> listadoViajesTraspaso;
        /// <summary>
        /// Remission being split; it stays null in transfer mode, and printing works on a clone so
        /// the product list here is not replaced.
        /// </summary>
        private Common.Entities.Remision remision;
        private Traspaso traspaso;
        private RemisionModelo remisionModelo;
        private TraspasoModelo traspasoModelo;
        private AuditoriaModelo auditoriaModelo;
        private AccesoQrModelo accesoQrModelo;
        private DatosViajeDTO datosViajeDTO;
        private EnvioModelo envioModelo;
        /// <summary>
        /// Chooses the remission or transfer branch in almost every handler; it stays Remision
        /// unless the transfer overload of inicializar runs.
        /// </summary>
        private TipoElemento tipoElemento;
        /// <summary>
        /// Id of the remission or transfer; also the key passed to productosEnvioTotales and
        /// guardarProductosEnvioRemision, and eliminarTodo reassigns it.
        /// </summary>
        private long idElemento;
        /// <summary>
        /// Set to true in the envío path when the envío's mode is Normal or Devolucion.
        /// </summary>
        private bool actualizarTotalNumeroViaje;
        /// <summary>
        /// Total of the selected trip taken from txtTotal when products are saved from an envío;
        /// outside that path it keeps its initial 0.
        /// </summary>
        private double montoDivision;
        /// <summary>
        /// Legend copied from the DTO at start; imprimir writes it back into datosViajeDTO before
        /// each print because a FALTANTE trip overwrites that DTO field with "Faltante".
        /// </summary>
        private string leyendaModoEnvio;
        /// <summary>
        /// Value returned by inicializar. It starts at 1 and is overwritten by the TryParse calls
        /// in btnGuardar_Click and txtNumeroViajes_Leave, which leave 0 when the text is not an
        /// integer.
        /// </summary>
        private int regreso;
        /// <summary>
        /// Trip number of the element's own flujo, or 0 when the element has no flujo.
        /// </summary>
        private int numeroViajeFaltante;

        /// <summary>
        /// Creates the models once per dialog; envioModelo always uses the ECommerce connection,
        /// while remisionModelo has its connection switched before each call.
        /// </summary>
        public frmNumeroViajes()
        {
            listadoViajesRemision = null;
            listadoViajesFrentes = null;
            listadoViajesTraspaso = null;
            remision = null;
            traspaso = null;
            remisionModelo = new RemisionModelo();
            traspasoModelo = new TraspasoModelo();
            auditoriaModelo = new AuditoriaModelo();
            accesoQrModelo = new AccesoQrModelo();
            datosViajeDTO = new DatosViajeDTO();
            envioModelo = new EnvioModelo() { tipoConexion = TipoConexion.ECommerce };
            tipoElemento = TipoElemento.Remision;
            idElemento = 0;
            actualizarTotalNumeroViaje = false;
            montoDivision = 0;
            leyendaModoEnvio = "";
            regreso = 1;
            numeroViajeFaltante = 0;

            InitializeComponent();

            // Stops binding from adding a column per property of the bound entity, so only the
            // designer columns fill, matched by DataPropertyName; dgvProductos is filled by
            // position through Rows.Add and so depends on the designer column order.
            dgvFlujos.AutoGenerateColumns = false;
            dgvProductos.AutoGenerateColumns = false;
        }

        /// <summary>
        /// Shows only the current trip count, read through a new model of the requested type, and
        /// does not load the trip grid. The parameters are not stored in the fields, so the
        /// handlers keep the constructor defaults (Remision, id 0, an empty DatosViajeDTO).
        /// </summary>
        public int inicializar(TipoElemento tipoElemento, long idElemento, IWin32Window owner)
        {
            if (tipoElemento == TipoElemento.Remision)
            {
                txtNumeroViajes.Text = new RemisionModelo().numeroViajesActual(idElemento).ToString();
            }
            else
            {
                txtNumeroViajes.Text = new TraspasoModelo().numeroViajesActual(idElemento).ToString();
            }

            lblViajesActuales.Text = txtNumeroViajes.Text;

            // ShowDialog blocks until the form closes; regreso then holds 1 or the last value
            // parsed from the count box.
            ShowDialog(owner);
            return regreso;
        }

        /// <summary>
        /// Opens the dialog for a transfer; the fields must be set before cargarNumeroViajes, which
        /// reads traspaso and datosViajeDTO.
        /// </summary>
        public int inicializar(Common.Entities.Traspaso traspaso, DatosViajeDTO datosViajeDTO, IWin32Window owner)
        {
            tipoElemento = TipoElemento.Traspaso;
            this.traspaso = traspaso;
            this.idElemento = this.traspaso.idTraspaso;
            this.datosViajeDTO = datosViajeDTO;
            numeroViajeFaltante = this.traspaso.flujo != null ? this.traspaso.flujo.numeroViaje : 0;
            // This model count is shown first; cargarNumeroViajes replaces it with the length of
            // the trip list whenever that list is not null.
            txtNumeroViajes.Text = traspasoModelo.numeroViajesActual(traspaso.idTraspaso).ToString();
            lblViajesActuales.Text = txtNumeroViajes.Text;

            cargarNumeroViajes();

            ShowDialog(owner);
            return regreso;
        }

        /// <summary>
        /// Opens the dialog for a remission. cargarEstatusPagado needs this.remision, so it runs
        /// after the assignment, and the trip count comes from envioModelo or remisionModelo
        /// depending on where the call came from.
        /// </summary>
        public int inicializar(Common.Entities.Remision remision, DatosViajeDTO datosViajeDTO, IWin32Window owner)
        {
            tipoElemento = TipoElemento.Remision;
            this.remision = remision;
            this.idElemento = this.remision.idRemision;
            this.datosViajeDTO = datosViajeDTO;
            leyendaModoEnvio = datosViajeDTO.leyendaModoEnvio;
            lblPagadoEstatus.Visible = true;
            numeroViajeFaltante = this.remision.flujo != null ? this.remision.flujo.numeroViaje : 0;
            cargarEstatusPagado();

            // In the envío path the faltante flag is copied into the envío and the count is read
            // by the id of the envío's remission, not by this.remision.
            if (this.datosViajeDTO.vieneDeEnvio)
            {
                this.datosViajeDTO.envio.esFaltante = this.datosViajeDTO.esFaltante;
                // Only the Normal and Devolucion modes set this flag; every other mode leaves it
                // false.
                actualizarTotalNumeroViaje = this.datosViajeDTO.envio.modoEnvio.idModoEnvio == (int)LeyendaModoEnvio.Normal || this.datosViajeDTO.envio.modoEnvio.idModoEnvio == (int)LeyendaModoEnvio.Devolucion;

                txtNumeroViajes.Text = envioModelo.numeroViajesActual(this.datosViajeDTO.envio.remision.idRemision).ToString();
            }
            else
            {
                // Outside the envío path remision.flujo must not be null, because the faltante
                // flag is written into it here.
                this.remision.flujo.esFaltante = datosViajeDTO.esFaltante;

                txtNumeroViajes.Text = remisionModelo.numeroViajesActual(remision.idRemision).ToString();
            }

            lblViajesActuales.Text = txtNumeroViajes.Text;

            cargarNumeroViajes();

            // Retitles the window when the trips are for missing material; this title is also the
            // caption of every alert the form raises.
            if (datosViajeDTO != null && datosViajeDTO.esFaltante)
            {
                this.Text = $"Viajes para Material Faltante del pedido {remision.consecutivo}";
            }

            ShowDialog(owner);
            return regreso;
        }

        /// <summary>
        /// Sets the paid banner shown only in remission mode. The designer colour (dark green)
        /// stays for a paid remission, and an unpaid one turns the banner IndianRed with the text
        /// "NO PAGADO".
        /// </summary>
        private void cargarEstatusPagado()
        {
            lblPagadoEstatus.Text = "PAGADO";

            if (!remision.pagado)
            {
                lblPagadoEstatus.BackColor = Color.IndianRed;
                lblPagadoEstatus.Text = "NO PAGADO";
            }
        }

        /// <summary>
        /// Reloads the trip grid. Assigning DataSource rebinds the grid, which fires
        /// DataBindingComplete (status colours, button state) and can fire SelectionChanged
        /// (product grid), so every action calls this to refresh the whole form.
        /// </summary>
        private void cargarNumeroViajes()
        {
            if (datosViajeDTO.vieneDeEnvio)
            {
                // The lookup filter uses the remission's id, consecutive and origin branch and
                // asks only for external envíos.
                EnvioDTO filtros = new EnvioDTO()
                {
                    idRemision = remision.idRemision,
                    consecutivo = remision.consecutivo,
                    idSucursalOrigen = remision.sucursal.idSucursal,
                    tipo = TipoEnvio.Externo
                };

                listadoViajesFrentes = envioModelo.buscarEnvioExistente(filtros);

                // An empty or null lookup leaves the previous DataSource untouched, so the grid
                // keeps whatever rows it already had.
                if (listadoViajesFrentes != null && listadoViajesFrentes.Count() > 0)
                {
                    listadoViajesFrentes = listadoViajesFrentes.Where(x => x.tipo != TipoEnvio.Futuro).ToList();
                    dgvFlujos.DataSource = listadoViajesFrentes;
                }
            }
            else
            {
                if (tipoElemento == TipoElemento.Remision)
                {
                    listadoViajesRemision = remisionModelo.obtenerFlujosRemision(remision.idRemision, remision.sucursal.idSucursal);
                    dgvFlujos.DataSource = listadoViajesRemision;

                    // Outside the envío path the count boxes follow the list length; for example,
                    // 3 stored trips set both txtNumeroViajes and lblViajesActuales to "3".
                    if (listadoViajesRemision != null)
                    {
                        txtNumeroViajes.Text = listadoViajesRemision.Count().ToString();
                        lblViajesActuales.Text = listadoViajesRemision.Count().ToString();
                    }
                }
                else
                {
                    listadoViajesTraspaso = traspasoModelo.obtenerFlujosTraspaso(traspaso.idTraspaso);
                    dgvFlujos.DataSource = listadoViajesTraspaso;

                    if (listadoViajesTraspaso != null)
                    {
                        txtNumeroViajes.Text = listadoViajesTraspaso.Count().ToString();
                        lblViajesActuales.Text = listadoViajesTraspaso.Count().ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Fills the product grid for a trip that has no saved products, starting from the
        /// remission or transfer lines and deducting what other trips already carry. Rows are
        /// locked or coloured according to how much has been sent and the type of the selected
        /// trip.
        /// </summary>
        private void poblarProductos()
        {
            dgvProductos.Rows.Clear();

            if (dgvFlujos.SelectedRows.Count > 0)
            {
                double cantidadEnviar = 0;
                // Requested with trip number 0; summing its cantidadEnviar by product and
                // product-line id gives the quantity already assigned to trips.
                List<ProductoEnvio> productosViaje = remisionModelo.productosEnvioTotales(idElemento, 0);
                double cantidadARestar = 0;
                // True only when exactly one trip is INCOMPLETA. Only in that case does ENVIAR get
                // the remaining quantity; otherwise it stays 0 and the user fills it in.
                bool primerViajeEncontrado = false;

                if (tipoElemento == TipoElemento.Remision)
                {
                    if (datosViajeDTO.vieneDeEnvio)
                    {
                        primerViajeEncontrado = listadoViajesFrentes.Where(x => x.viajeCompleto.Equals("INCOMPLETA")).Count() == 1;
                    }
                    else
                    {
                        primerViajeEncontrado = listadoViajesRemision.Where(x => x.viajeCompleto.Equals("INCOMPLETA")).Count() == 1;
                    }

                    double precio = 0;
                    // Prices show as 0 only when the dialog comes from an envío that exists and
                    // has montosCeros set; every other case keeps the line price.
                    bool montosCeros = datosViajeDTO != null ? datosViajeDTO.vieneDeEnvio && datosViajeDTO.envio != null ? datosViajeDTO.envio.montosCeros : false : false;

                    foreach (ProductoRemision productoRemision in remision.productosRemision)
                    {
                        precio = montosCeros ? 0 : productoRemision.precio;

                        // When the trip lookup is null or empty, cantidadEnviar keeps its starting
                        // 0, so every line counts as not yet sent.
                        if (productosViaje != null && productosViaje.Count() > 0)
                        {
                            cantidadEnviar = productosViaje.Where(x => x.idProducto == productoRemision.idProducto && x.idProductoRemision == productoRemision.idProductoRemision).Sum(x => x.cantidadEnviar);
                        }

                        // Worked example: a line of 10 units with 4 already on other trips gives
                        // ENVIAR 6, C. Rest. 6 and a weight of 6 times the unit weight.
                        // cantidadARestar is not reset between lines, but with no single
                        // incomplete trip it stays 0.
                        if (primerViajeEncontrado)
                        {
                            cantidadARestar = productoRemision.cantidad - cantidadEnviar;
                        }

                        // Values are positional and follow the designer column order: id, code,
                        // quantity, ENVIAR, description, price, IVA, importe, referenced product,
                        // sale quantity, promotion consecutive, incident, discount, promo marker
                        // ("a" when the consecutive is above 0), applied promo, purchase price,
                        // line id, remaining and weight.
                        dgvProductos.Rows.Add(productoRemision.idProducto, productoRemision.codigoInterno, productoRemision.cantidad, cantidadARestar
                                                                , productoRemision.descripcion, precio.ToString("N"), productoRemision.iva, productoRemision.total.ToString("N"),
                                                                productoRemision.productoReferencia, productoRemision.cantidadVenta, productoRemision.consecutivoPromocion,
                                                                productoRemision.idIncidenciaCliente, productoRemision.descuento.ToString("N"), (productoRemision.consecutivoPromocion > 0 ? "a" : ""),
                                                                productoRemision.consecutivoPromocion, productoRemision.precioCompra.ToString("N"), productoRemision.idProductoRemision, productoRemision.cantidad - cantidadEnviar,
                                                                cantidadARestar * productoRemision.peso);

                        // Fully sent lines, and every line while a single trip is incomplete, are
                        // locked, except on FALTANTE trips. Fully sent lines on other trip types
                        // also get a red ENVIAR cell.
                        if (cantidadEnviar == productoRemision.cantidad || primerViajeEncontrado)
                        {
                            if (!dgvFlujos.CurrentRow.Cells["colTipoViaje"].Value.ToString().Equals("FALTANTE"))
                            {
                                dgvProductos.Rows[dgvProductos.Rows.Count - 1].ReadOnly = true;
                            }

                            if (cantidadEnviar == productoRemision.cantidad)
                            {
                                if (!dgvFlujos.CurrentRow.Cells["colTipoViaje"].Value.ToString().Equals("FALTANTE"))
                                {
                                    dgvProductos.Rows[dgvProductos.Rows.Count - 1].Cells["colCantidadEnviar"].Style.BackColor = Color.IndianRed;
                                }
                            }

                            if (primerViajeEncontrado)
                            {
                                // Passes column indexes 3, 5, 6 and 7 (ENVIAR, PRECIO, IVA,
                                // IMPORTE) so the row amount follows the prefilled quantity
                                // instead of the line's full total.
                                Utils.cambiarImporte(dgvProductos.Rows[dgvProductos.Rows.Count - 1], 3, 5, 6, 7);
                            }
                        }
                    }

                    if (primerViajeEncontrado)
                    {
                        // Only in this case is txtTotal recomputed from column 7; otherwise it
                        // keeps its previous text.
                        Utils.calcularTotales(dgvProductos, 7, null, null, txtTotal);
                    }
                }
                else
                {
                    // Transfer lines have no promotions, discounts or purchase price, so those
                    // columns get zeros or empty text and the line id goes into
                    // colIdProductoRemision.
                    primerViajeEncontrado = listadoViajesTraspaso.Where(x => x.viajeCompleto.Equals("INCOMPLETA")).Count() == 1;

                    foreach (ProductoTraspaso productoTraspaso in traspaso.productosTraspaso)
                    {
                        if (productosViaje != null && productosViaje.Count() > 0)
                        {
                            cantidadEnviar = productosViaje.Where(x => x.idProducto == productoTraspaso.idProducto && x.idProductoRemision == productoTraspaso.idProductoTraspaso)
                                                                   .Sum(x => x.cantidadEnviar);
                        }

                        if (primerViajeEncontrado)
                        {
                            // With a single trip row the whole quantity is prefilled; with more
                            // rows the already sent amount is deducted, so 10 units with 4 sent
                            // gives 10 or 6.
                            cantidadARestar = productoTraspaso.cantidad;

                            if (dgvFlujos.Rows.Count > 1)
                            {
                                cantidadARestar = productoTraspaso.cantidad - cantidadEnviar;
                            }
                        }

                        dgvProductos.Rows.Add(productoTraspaso.idProducto, productoTraspaso.codigoInterno, productoTraspaso.cantidad, cantidadARestar
                                                                , productoTraspaso.descripcion, productoTraspaso.precio.ToString("N"), productoTraspaso.iva, productoTraspaso.total.ToString("N"),
                                                                productoTraspaso.productoReferencia, productoTraspaso.cantidadVenta, 0,
                                                                0, 0, "",
                                                                0, 0, productoTraspaso.idProductoTraspaso, productoTraspaso.cantidad - cantidadEnviar,
                                                                cantidadARestar * productoTraspaso.peso);


                        // The transfer branch always locks these rows first. For a FALTANTE trip
                        // with a single incomplete trip it unlocks the row again and turns ENVIAR
                        // LimeGreen, so the red mark set just above is overwritten.
                        if (cantidadEnviar == productoTraspaso.cantidad || primerViajeEncontrado)
                        {
                            dgvProductos.Rows[dgvProductos.Rows.Count - 1].ReadOnly = true;

                            if (cantidadEnviar == productoTraspaso.cantidad)
                            {
                                dgvProductos.Rows[dgvProductos.Rows.Count - 1].Cells["colCantidadEnviar"].Style.BackColor = Color.IndianRed;
                            }

                            if (primerViajeEncontrado && dgvFlujos.CurrentRow.Cells["colTipoViaje"].Value.ToString().Equals("FALTANTE"))
                            {
                                dgvProductos.Rows[dgvProductos.Rows.Count - 1].ReadOnly = false;
                                dgvProductos.Rows[dgvProductos.Rows.Count - 1].Cells["colCantidadEnviar"].Style.BackColor = Color.LimeGreen;
                            }
                        }
                    }
                }

                // Leaves no product row highlighted after the grid is rebuilt.
                dgvProductos.ClearSelection();
            }
        }

        /// <summary>
        /// Shows frmConfirmarAccion owned by this form to check the given permission, optionally
        /// asking for comments, and returns its CancelacionDTO.
        /// </summary>
        private CancelacionDTO autorizar(string permisoValidar, bool requiereComentarios)
        {
            frmConfirmarAccion frmConfirmarAccion = new frmConfirmarAccion();

            return frmConfirmarAccion.confirmarAccion(permisoValidar, requiereComentarios, this, false, false);
        }

        /// <summary>
        /// Adds trips up to the count typed in txtNumeroViajes. A count that is not greater than
        /// the current one is rejected, and a text that does not parse leaves regreso at 0, which
        /// is also rejected.
        /// </summary>
        private void btnGuardar_Click(object sender, EventArgs e)
        {
            int.TryParse(txtNumeroViajes.Text, out regreso);

            if (regreso == int.Parse(lblViajesActuales.Text) || regreso < int.Parse(lblViajesActuales.Text))
            {
                Mensajes.alert("El Número de viajes no puede ser menor o igual al número de viajes actual.\n\nFavor de validar.", Text);
            }
            else
            {
                foreach (DataGridViewRow row in dgvFlujos.Rows)
                {
                    // When creating faltante trips, any trip still INCOMPLETA stops the save and
                    // names the trip that has to be completed first.
                    if (row.Cells["colConfiguracion"].Value.ToString().Equals("INCOMPLETA") && datosViajeDTO.esFaltante)
                    {
                        Mensajes.alert($"Configuración requerida para generar VIAJES FALTANTES\nFavor de marcar el viaje {row.Cells["colNumeroViaje"].Value} como completo.", Text);
                        return;
                    }
                }

                // Worked example: current 2 and typed 5 gives 3 new trips; the absolute value only
                // affects the message, since the check above already guarantees a positive
                // difference.
                int numeroDeViajes = Math.Abs(int.Parse(txtNumeroViajes.Text) - int.Parse(lblViajesActuales.Text));

                string mensaje = $"Se generarán {numeroDeViajes} VIAJES NORMALES para el elemento {tipoElemento}. ¿Desea continuar?";

                if (datosViajeDTO.esFaltante)
                {
                    mensaje = $"Se generarán {numeroDeViajes} VIAJES DE FALTANTE para el elemento {tipoElemento}. ¿Desea continuar?";
                }


                if (MessageBox.Show(mensaje, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    return;
                }

                if (tipoElemento == TipoElemento.Remision)
                {
                    object resultado = null;

                    if (datosViajeDTO.vieneDeEnvio)
                    {
                        // The envío path passes the total trip count (regreso), not the
                        // difference, together with the envío and remission ids and the faltante
                        // flag.
                        resultado = envioModelo.replicarEnvioViaje(datosViajeDTO.envio.idEnvio, datosViajeDTO.envio.remision.idRemision, regreso, datosViajeDTO.esFaltante);

                        // In the remission paths the audit entry is written before the result is
                        // checked, so it is logged whether or not replication succeeded; the
                        // transfer path logs only on success.
                        auditoriaModelo.guardar(null, $"Numero de Viajes - replicado de viaje {tipoElemento}:{datosViajeDTO.envio.remision.consecutivo}, No. Viajes:{regreso}", "");
                    }
                    else
                    {
                        // The flujo sent for replication carries the new total count and the
                        // remission's paid flag.
                        remision.flujo.numeroViaje = regreso;
                        remision.flujo.pagado = remision.pagado;
                        resultado = remisionModelo.replicarFlujo(remision.flujo);

                        auditoriaModelo.guardar(null, $"Numero de Viajes - replicado de viaje {tipoElemento}:{remision.consecutivo}, No. Viajes:{regreso}", "");
                    }

                    if (resultado != null)
                    {
                        // Reloading rebinds the grid, so the new trips appear and the button state
                        // is worked out again.
                        cargarNumeroViajes();
                    }
                    else
                    {
                        Mensajes.alert("No se pudo guardar la configuración.\nFavor de intentarlo nuevamente.", Text);
                    }
                }
                else
                {
                    // In the transfer path the faltante flag goes to the model call as an argument
                    // instead of inside the flujo.
                    traspaso.flujo.numeroViaje = regreso;
                    FlujoTraspaso resultado = traspasoModelo.replicarFlujo(traspaso.flujo, datosViajeDTO.esFaltante);

                    if (resultado != null)
                    {
                        auditoriaModelo.guardar(null, $"Numero de Viajes - replicado de viaje {tipoElemento}:{traspaso.consecutivo}, No. Viajes:{regreso}", "");
                        cargarNumeroViajes();
                    }
                    else
                    {
                        Mensajes.alert("No se pudo guardar la configuración.\nFavor de intentarlo nuevamente.", Text);
                    }
                }

            }
        }

        /// <summary>
        /// Runs inside ShowDialog, after inicializar has set datosViajeDTO. When the envío started
        /// at the branch the user is logged in to, the whole button bar is disabled.
        /// </summary>
        private void frmNumeroViajes_Load(object sender, EventArgs e)
        {
            agregarTips();
            cambiarTextoNumeroViaje(0, false, 0);

            if (datosViajeDTO.vieneDeEnvio)
            {
                if (UsuarioLoginCache.sucursalActual.idSucursal == datosViajeDTO.envio.sucursalOrigen.idSucursal)
                {
                    layoutBotones.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Worked example: (3, true, 5) gives "Productos para el viaje 3  - [5 productos]", while
        /// (0, false, 0) leaves just the prefix with trailing spaces.
        /// </summary>
        private void cambiarTextoNumeroViaje(int numeroViaje, bool completo, int productos)
        {
            lblProductos.Text = "Productos para el viaje " + (numeroViaje > 0 ? numeroViaje.ToString() : "") + " " + (completo ? $" - [{productos} productos]" : "");
        }

        /// <summary>
        /// Creates one ToolTip for the button bar; it runs only from Load, so the tips are not
        /// added twice.
        /// </summary>
        private void agregarTips()
        {
            ToolTip s = new ToolTip();
            s.SetToolTip(btnGuardar, "Guardar Número de viajes");
            s.SetToolTip(btnImprimir, "Imprimir");
            s.SetToolTip(btnGuardarProductos, "Guardar productos del Viaje");
            s.SetToolTip(btnRefrescar, "Actualizar información");
            s.SetToolTip(btnRegresarEnvio, "Marcar como incompleto");
        }

        /// <summary>
        /// Saves the quantities typed for the selected trip. Cells are read by index, so changes to
        /// the designer column order would break it. Rows with ENVIAR 0 are skipped, and a trip
        /// with no quantities only gets an alert.
        /// </summary>
        private void btnGuardarProductos_Click(object sender, EventArgs e)
        {
            List<ProductoEnvio> productosEnviar = new List<ProductoEnvio>();
            int numeroViaje = int.Parse(dgvFlujos.CurrentRow.Cells["colNumeroViaje"].Value.ToString());

            foreach (DataGridViewRow row in dgvProductos.Rows)
            {
                // Parses the displayed text, including amounts formatted with "N" by the fill
                // methods.
                if (double.Parse(row.Cells["colCantidadEnviar"].Value.ToString()) > 0)
                {
                    // subtotal is importe minus IVA and total adds them back: an importe of 116
                    // with IVA 16 gives subtotal 100 and total 116. The branch is the remission's
                    // branch or the transfer's origin branch.
                    productosEnviar.Add(new ProductoEnvio()
                    {
                        idProducto = long.Parse(row.Cells[0].Value.ToString()),
                        cantidad = double.Parse(row.Cells[2].Value.ToString()),
                        cantidadEnviar = double.Parse(row.Cells[3].Value.ToString()),
                        precio = double.Parse(row.Cells[5].Value.ToString()),
                        iva = double.Parse(row.Cells[6].Value.ToString()),
                        importe = double.Parse(row.Cells[7].Value.ToString()),
                        subtotal = double.Parse(row.Cells[7].Value.ToString()) - double.Parse(row.Cells[6].Value.ToString()),
                        descuento = double.Parse(row.Cells[12].Value.ToString()),
                        total = double.Parse(row.Cells[6].Value.ToString()) + (double.Parse(row.Cells[7].Value.ToString()) - double.Parse(row.Cells[6].Value.ToString())) - 0,
                        idSucursal = tipoElemento.Equals(TipoElemento.Remision) ? remision.sucursal.idSucursal : traspaso.idSucursalOrigen,
                        productoReferencia = long.Parse(row.Cells[8].Value.ToString()),
                        cantidadVenta = double.Parse(row.Cells[9].Value.ToString()),
                        precioCompra = double.Parse(row.Cells[15].Value.ToString()),
                        idProductoRemision = int.Parse(row.Cells[16].Value.ToString())
                    });
                }
            }

            if (productosEnviar.Count() > 0)
            {
                // The POS connection is the default; an envío switches it to ECommerce before the
                // save.
                remisionModelo.tipoConexion = TipoConexion.POS;
                double montoDividirConEnvio = 0;
                double montoDividirPrincipal = 0;

                if (datosViajeDTO.vieneDeEnvio)
                {
                    montoDivision = double.Parse(txtTotal.Text);

                    remisionModelo.tipoConexion = TipoConexion.ECommerce;

                    if (datosViajeDTO.envio != null)
                    {
                        // Guiado splits the trip total. Worked example: a faltanteOriginal of 300
                        // over 3 trip rows gives 100 for the principal part, and with a txtTotal
                        // of 250 the envío part is 150. Normal puts the whole total in the
                        // principal part, and any other mode leaves both parts at 0.
                        if (datosViajeDTO.envio.modoEnvio.idModoEnvio == (int)LeyendaModoEnvio.Guiado)
                        {
                            montoDividirPrincipal = double.Parse(dgvFlujos.CurrentRow.Cells["colFaltanteOriginal"].Value.ToString());
                            //Se divide en el numero total de viajes
                            montoDividirPrincipal = Math.Round((montoDividirPrincipal / dgvFlujos.Rows.Count), 2);
                            montoDividirConEnvio = montoDivision - montoDividirPrincipal;
                        }
                        else if (datosViajeDTO.envio.modoEnvio.idModoEnvio == (int)LeyendaModoEnvio.Normal)
                        {
                            montoDividirPrincipal = montoDivision;
                            montoDividirConEnvio = 0;
                        }
                    }
                }

                // A result above 0 counts as success; 0 or less ends the handler without a
                // message.
                int resultado = remisionModelo.guardarProductosEnvioRemision(idElemento, numeroViaje, productosEnviar, tipoElemento, montoDivision, montoDividirConEnvio, montoDividirPrincipal);

                if (resultado > 0)
                {
                    cargarNumeroViajes();

                    // For a remission delivered to a residential colonia, the QR access is
                    // registered from a clone whose flujo holds only the saved trip number, so the
                    // remission's own flujo is not replaced.
                    if (remision != null && remision.domicilio != null && remision.domicilio.colonia != null && remision.domicilio.colonia.tipo == TipoColonia.Residencial)
                    {
                        Common.Entities.Remision remisionParaQR = (Common.Entities.Remision)remision.Clone();
                        remisionParaQR.flujo = new Common.Entities.FlujoRemision()
                        {
                            numeroViaje = numeroViaje
                        };

                        accesoQrModelo.guardar(remisionParaQR);
                    }
                }
            }
            else
            {
                Mensajes.alert("No se especificó ningun producto para el viaje seleccionado.", Text);
            }
        }

        /// <summary>
        /// Reacts to a new current trip: resets the weight, fills the product grid, enables buttons
        /// by trip status and recomputes the weight. It also runs during rebinds, when CurrentRow
        /// can be null.
        /// </summary>
        private void dgvFlujos_SelectionChanged(object sender, EventArgs e)
        {
            DataGridViewRow rowElemento = dgvFlujos.CurrentRow;

            lblPeso.Text = "0.00 kg";

            if (rowElemento != null)
            {
                // Makes the selection colour equal the red or green status colour so the status
                // stays visible on the highlighted row.
                rowElemento.Cells["colConfiguracion"].Style.SelectionBackColor = rowElemento.Cells["colConfiguracion"].Style.BackColor;

                int numeroViaje = int.Parse(rowElemento.Cells["colNumeroViaje"].Value.ToString());
                cambiarTextoNumeroViaje(numeroViaje, false, 0);

                if (tipoElemento == TipoElemento.Remision)
                {
                    FlujoRemision flujoRemision = null;

                    // Envío trips have no FlujoRemision in the local data, so a bare one is built
                    // to hold the products read through the ECommerce connection for that trip
                    // number.
                    remisionModelo.tipoConexion = TipoConexion.POS;

                    if (datosViajeDTO.vieneDeEnvio)
                    {
                        remisionModelo.tipoConexion = TipoConexion.ECommerce;
                        flujoRemision = new FlujoRemision();
                        flujoRemision.productosViaje = remisionModelo.productosEnvioTotales(datosViajeDTO.envio.remision.idRemision, numeroViaje);
                    }
                    else
                    {
                        flujoRemision = remisionModelo.obtenerFlujoRemision(remision.idRemision, numeroViaje, false);
                    }

                    // A trip with saved products shows them and their count in the header;
                    // otherwise the grid is built from the element's lines by poblarProductos.
                    if (flujoRemision != null && flujoRemision.productosViaje != null && flujoRemision.productosViaje.Count() > 0)
                    {
                        poblarProductosSeleccionados(flujoRemision.productosViaje, rowElemento.Cells["colConfiguracion"].Value.ToString());
                        cambiarTextoNumeroViaje(numeroViaje, true, flujoRemision.productosViaje.Count());
                    }
                    else
                    {
                        poblarProductos();
                    }
                }
                else
                {
                    FlujoTraspaso flujoTraspaso = traspasoModelo.obtenerFlujoTraspaso(traspaso.idTraspaso, numeroViaje);

                    if (flujoTraspaso != null && flujoTraspaso.productosViaje != null && flujoTraspaso.productosViaje.Count() > 0)
                    {
                        poblarProductosSeleccionados(flujoTraspaso.productosViaje, rowElemento.Cells["colConfiguracion"].Value.ToString());
                        cambiarTextoNumeroViaje(numeroViaje, true, flujoTraspaso.productosViaje.Count());
                    }
                    else
                    {
                        poblarProductos();
                    }
                }

                // A COMPLETA trip can be printed or set back to incomplete but not edited or
                // deleted; an incomplete trip is the reverse.
                if (rowElemento.Cells["colConfiguracion"].Value.ToString().Equals("COMPLETA"))
                {
                    btnEliminar.Enabled = false;
                    btnImprimir.Enabled = true;
                    btnImprimeCeros.Enabled = true;
                    btnGuardarProductos.Enabled = false;
                    btnRegresarEnvio.Enabled = true;
                }
                else
                {
                    btnEliminar.Enabled = true;
                    btnImprimir.Enabled = false;
                    btnImprimeCeros.Enabled = false;
                    btnGuardarProductos.Enabled = true;
                    btnRegresarEnvio.Enabled = false;
                }

                // With a single trip every action is disabled, except saving products when that
                // trip is INCOMPLETA and the dialog is for faltante trips.
                if (dgvFlujos.Rows.Count == 1)
                {
                    btnEliminar.Enabled = false;
                    btnImprimir.Enabled = false;
                    btnImprimeCeros.Enabled = false;
                    btnGuardarProductos.Enabled = false;
                    btnRegresarEnvio.Enabled = false;

                    if (rowElemento.Cells["colConfiguracion"].Value.ToString().Equals("INCOMPLETA") && datosViajeDTO.esFaltante)
                    {
                        btnGuardarProductos.Enabled = true;
                    }
                }

                if (dgvProductos.Rows.Count > 0)
                {
                    calcularPeso();
                }
            }

            // ClearSelection during binding leaves no selected row, so the header, total and print
            // and delete buttons go back to their empty state.
            if (dgvFlujos.SelectedRows.Count == 0)
            {
                cambiarTextoNumeroViaje(0, false, 0);
                btnEliminar.Enabled = false;
                txtTotal.Text = "0.00";
                btnImprimir.Enabled = false;
                btnImprimeCeros.Enabled = false;
                btnRegresarEnvio.Enabled = false;
            }

            dgvProductos.ClearSelection();
        }

        /// <summary>
        /// Adds the weight column of all product rows and shows the sum with two decimals; a null
        /// cell adds 0, so 3.5 and 1.25 give "4.75 kg".
        /// </summary>
        private void calcularPeso()
        {
            double peso = 0;

            foreach (DataGridViewRow row in dgvProductos.Rows)
            {
                peso += Convert.ToDouble(row.Cells["colPeso"].Value);
            }

            lblPeso.Text = $"{peso.ToString("N2")} kg";
        }

        /// <summary>
        /// Prints the selected transfer trip from the rows now in the product grid. The report is
        /// sent page group by page group to the printer configured for transfers, and the print
        /// count is updated on the server.
        /// </summary>
        private void imprimirViajeTraspaso()
        {
            DataGridViewRow rowElemento = dgvFlujos.CurrentRow;

            if (rowElemento != null)
            {
                Common.Entities.Traspaso traspasoAImprimir = (Common.Entities.Traspaso)traspaso.Clone();
                traspasoAImprimir.productosTraspaso = null;
                // The total in "Viaje n de m" is the highest trip number in the list, not the row
                // count.
                int totalViaje = listadoViajesTraspaso.Max(x => x.numeroViaje);
                int numeroViaje = int.Parse(rowElemento.Cells["colNumeroViaje"].Value.ToString());
                // Turns the status text of the selected trip into a FlujoPedido, which is sent
                // back with the print count update.
                FlujoPedido estatusFlujo = Utils.ParseEnum<FlujoPedido>(rowElemento.Cells["colEstatus"].Value.ToString());
                List<ProductoTraspaso> productos = new List<ProductoTraspaso>();
                int paginaAgrupador = 1;
                int filasAgrupador = 1;

                foreach (DataGridViewRow row in dgvProductos.Rows)
                {
                    // A page change happens when the counter reaches numeroFilasPorPagina, and the
                    // counter then restarts at 1, so each page group holds one row fewer than that
                    // value; with a value of 3, rows 1–2 go to page 1 and rows 3–4 to page 2.
                    if (Mensajes.numeroFilasPorPagina - filasAgrupador == 0)
                    {
                        filasAgrupador = 1;
                        paginaAgrupador++;
                    }

                    // The printed quantity is the trip's ENVIAR value, and the importe column also
                    // serves as the total.
                    productos.Add(new ProductoTraspaso()
                    {
                        idProductoTraspaso = 0,
                        idProducto = long.Parse(row.Cells["colIdProducto"].Value.ToString()),
                        cantidad = double.Parse(row.Cells["colCantidadEnviar"].Value.ToString()),
                        precio = double.Parse(row.Cells["colPrecio"].Value.ToString()),
                        importe = double.Parse(row.Cells["colImporte"].Value.ToString()),
                        iva = 0,
                        subtotal = 0,
                        descuento = 0,
                        total = double.Parse(row.Cells["colImporte"].Value.ToString()),
                        idSucursal = datosViajeDTO.sucursal.idSucursal,
                        descripcion = row.Cells["colDescripcion"].Value.ToString(),
                        codigoInterno = row.Cells["colCodigo"].Value.ToString(),
                        agrupadorPagina = paginaAgrupador,
                        productoReferencia = 0,
                        cantidadVenta = 0
                    });

                    filasAgrupador++;
                }

                if (productos.Count() > 0)
                {
                    traspasoAImprimir.productosTraspaso = productos;
                }
                else
                {
                    Mensajes.alert("No existen productos para imprimir.", Text);
                    return;
                }

                string leyendaMensaje = "";

                // A FALTANTE trip prints with the "Faltante" legend; other trip types pass an
                // empty one.
                if (dgvFlujos.CurrentRow.Cells["colTipoViaje"].Value.ToString().Equals("FALTANTE"))
                {
                    leyendaMensaje = "Faltante";
                }

                DataSet ds = Impresiones.informacionTraspaso(traspasoAImprimir, datosViajeDTO.sucursal, datosViajeDTO.sucursalDestino, datosViajeDTO.direccion, true, $"Viaje {numeroViaje} de {totalViaje}", leyendaMensaje, lblPeso.Text.Trim());

                if (ds == null)
                {
                    MessageBox.Show("No se pudo obtener la información para imprimir el Traspaso, favor de intentarlo nuevamente.", Text);
                }
                else
                {
                    StringBuilder modo = new StringBuilder("");

                    try
                    {
                        CrystalDecisions.Shared.PrintLayoutSettings plSettings = new CrystalDecisions.Shared.PrintLayoutSettings();
                        PrinterSettings printerSettings = new PrinterSettings();
                        PageSettings pageSettings = new PageSettings(printerSettings);

                        pageSettings.Margins.Left = 1; //0.01 inch
                        pageSettings.Margins.Top = 0;
                        pageSettings.Margins.Right = 1;
                        pageSettings.Margins.Bottom = 1;

                        CrystalDecisions.Shared.PageMargins margins = new CrystalDecisions.Shared.PageMargins(1, 0, 1, 1);

                        ImpresionTraspaso rpt = new ImpresionTraspaso();
                        rpt.SetDataSource(ds);
                        rpt.PrintOptions.ApplyPageMargins(margins);
                        modo.Append("01-configuracionImpresoras - ");

                        // Without a printer configured for "impresoraTraspaso" the print stops
                        // here and nothing is updated.
                        ConfiguracionImpresoras impresora = UsuarioLoginCache.impresoras.Where(i => i.elementoImpresion.Equals("impresoraTraspaso")).FirstOrDefault();

                        if (impresora == null)
                        {
                            MessageBox.Show("No se encontró impresora configurada para los traspasos favor de validar", Text);
                            return;
                        }

                        modo.Append("02-Asignar impresora - ");
                        rpt.PrintOptions.PrinterName = impresora.nombreImpresora;

                        // Each distinct page group is printed as a one-page range with the
                        // configured number of copies, collated.
                        foreach (int pagina in traspasoAImprimir.productosTraspaso.Select(x => x.agrupadorPagina).Distinct())
                        {
                            modo.Append($"03-Impresion hoja {pagina} - ");
                            rpt.PrintToPrinter((int)impresora.numeroCopias, true, pagina, pagina);
                        }

                        // The in-memory print count goes up before the server update, and is not
                        // rolled back if that update throws.
                        traspaso.numeroImpresion += 1;

                        modo.Append("04-actualizarNumeroImpresion - ");
                        traspasoModelo.actualizarNumeroImpresion(traspaso.idTraspaso, impresora.nombreImpresora, estatusFlujo, numeroViaje);
                    }
                    catch (Exception ex)
                    {
                        // modo records the last step reached, so the error message shows where
                        // printing failed.
                        MessageBox.Show("Error al Imprimir el pedido: \n" + ex + " " + modo.ToString(), Text);
                    }
                }
            }
        }

        /// <summary>
        /// Fills the product grid from the products already saved for the selected trip. ENVIAR
        /// shows this trip's quantity and C. Rest. shows the line quantity minus the sum over all
        /// trips; the trip weight and the total are recomputed.
        /// </summary>
        private void poblarProductosSeleccionados(List<ProductoEnvio> productosViaje, string estatus)
        {
            dgvProductos.Rows.Clear();

            if (dgvFlujos.SelectedRows.Count > 0)
            {
                double pesoTotal = 0;
                double cantidadEnviar = 0;
                double cantidadARestar = 0;
                double precio = 0;
                bool montosCeros = datosViajeDTO != null ? datosViajeDTO.vieneDeEnvio && datosViajeDTO.envio != null ? datosViajeDTO.envio.montosCeros : false : false;

                List<ProductoEnvio> productosCompleto = remisionModelo.productosEnvioTotales(idElemento, 0);

                foreach (ProductoEnvio productoRemision in productosViaje)
                {
                    precio = montosCeros ? 0 : productoRemision.precio;

                    if (productosCompleto != null && productosCompleto.Count() > 0)
                    {
                        // Worked example: a line of 10 with 4 on this trip and 10 across all trips
                        // gives ENVIAR 4, C. Rest. 0, a locked row and a MediumSeaGreen ENVIAR
                        // cell.
                        cantidadEnviar = productosCompleto.Where(x => x.idProducto == productoRemision.idProducto && x.idProductoRemision == productoRemision.idProductoRemision).Sum(x => x.cantidadEnviar);
                    }

                    dgvProductos.Rows.Add(productoRemision.idProducto, productoRemision.codigoInterno, productoRemision.cantidad, productoRemision.cantidadEnviar
                                                            , productoRemision.descripcion, precio.ToString("N"), productoRemision.iva, productoRemision.total.ToString("N"),
                                                            productoRemision.productoReferencia, productoRemision.cantidadVenta, 0, 0,
                                                            productoRemision.descuento.ToString("N"), "", 0, productoRemision.precioCompra.ToString("N"),
                                                            productoRemision.idProductoRemision, productoRemision.cantidad - cantidadEnviar, productoRemision.cantidadEnviar * productoRemision.peso);

                    pesoTotal += (productoRemision.cantidadEnviar * productoRemision.peso);

                    // Every row of a COMPLETA trip is locked, as are fully sent lines on any trip.
                    if (estatus.Equals("COMPLETA") || (cantidadEnviar == productoRemision.cantidad))
                    {
                        dgvProductos.Rows[dgvProductos.Rows.Count - 1].ReadOnly = true;

                        if (cantidadEnviar == productoRemision.cantidad)
                        {
                            dgvProductos.Rows[dgvProductos.Rows.Count - 1].Cells["colCantidadEnviar"].Style.BackColor = Color.MediumSeaGreen;
                        }
                    }
                }

                if (dgvProductos.Rows.Count > 0)
                {
                    // Stores the trip weight in the hidden colPesoViaje cell of the current trip
                    // row; imprimir reads that cell later.
                    dgvFlujos.CurrentRow.Cells["colPesoViaje"].Value = pesoTotal.ToString("N2");
                }

                Utils.calcularTotales(dgvProductos, 7, null, null, txtTotal);

                if (dgvFlujos.Rows.Count == 1 && dgvProductos.Rows.Count > 0)
                {
                    btnEliminarTodo.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Runs after each rebind. It restores the count controls, paints each status cell, sets
        /// whether the paid checkbox can be edited, shows the INCOMPLETA or COMPLETA banner and
        /// decides whether more trips can be added.
        /// </summary>
        private void dgvFlujos_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            txtNumeroViajes.Enabled = true;
            btnGuardar.Enabled = true;

            foreach (DataGridViewRow rowElemento in dgvFlujos.Rows)
            {
                if (rowElemento.Cells["colConfiguracion"].Value.ToString().Equals("COMPLETA"))
                {
                    rowElemento.Cells["colConfiguracion"].Style.BackColor = Color.MediumSeaGreen;
                }
                else
                {
                    rowElemento.Cells["colConfiguracion"].Style.BackColor = Color.IndianRed;
                }

                // The paid cell can be edited only when the dialog is not read-only and the
                // logged-in user holds the VEN_REM_PAG_VIAJES permission.
                rowElemento.Cells["colPagado"].ReadOnly = true;

                if (!datosViajeDTO.soloLectura && UsuarioLoginCache.permisos.Contains("VEN_REM_PAG_VIAJES"))
                {
                    rowElemento.Cells["colPagado"].ReadOnly = false;
                }
            }

            dgvFlujos.ClearSelection();
            // The banner defaults to INCOMPLETA and becomes COMPLETA only when the active trip
            // list is non-empty and no trip in it is INCOMPLETA.
            Mensajes.mostrarOcultarMensaje(true, lblEstatusViajes, "INCOMPLETA", Color.IndianRed);

            if (tipoElemento == TipoElemento.Remision)
            {
                if (datosViajeDTO.vieneDeEnvio)
                {
                    if (listadoViajesFrentes != null && listadoViajesFrentes.Count() > 0 && listadoViajesFrentes.Where(x => x.viajeCompleto.Equals("INCOMPLETA")).Count().Equals(0))
                    {
                        Mensajes.mostrarOcultarMensaje(true, lblEstatusViajes, "COMPLETA", Color.MediumSeaGreen);
                    }
                }
                else
                {
                    if (listadoViajesRemision != null && listadoViajesRemision.Count() > 0 && listadoViajesRemision.Where(x => x.viajeCompleto.Equals("INCOMPLETA")).Count().Equals(0))
                    {
                        Mensajes.mostrarOcultarMensaje(true, lblEstatusViajes, "COMPLETA", Color.MediumSeaGreen);
                    }
                }
            }
            else
            {
                if (listadoViajesTraspaso != null && listadoViajesTraspaso.Count() > 0 && listadoViajesTraspaso.Where(x => x.viajeCompleto.Equals("INCOMPLETA")).Count().Equals(0))
                {
                    Mensajes.mostrarOcultarMensaje(true, lblEstatusViajes, "COMPLETA", Color.MediumSeaGreen);
                }
            }

            // Once all trips are complete, no more trips can be added unless they are faltante
            // trips.
            if (lblEstatusViajes.Text.Equals("COMPLETA") && !datosViajeDTO.esFaltante)
            {
                txtNumeroViajes.Enabled = false;
                btnGuardar.Enabled = false;
            }

            btnEliminarTodo.Enabled = false;

            if (dgvFlujos.Rows.Count > 1)
            {
                btnEliminarTodo.Enabled = true;
            }
        }

        /// <summary>
        /// Keeps the value from before the edit in the cell's Tag, so CellEndEdit can restore it.
        /// </summary>
        private void dgvProductos_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            dgvProductos.CurrentCell.Tag = dgvProductos.CurrentCell.Value;
        }

        /// <summary>
        /// Validates an edited ENVIAR cell. The upper limit is C. Rest. (column 17), or the full
        /// line quantity on a FALTANTE trip, and the trip total is then recomputed.
        /// </summary>
        private void dgvProductos_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            object cellValue = dgvProductos.CurrentCell.Value;
            double cantidad = double.Parse(dgvProductos.CurrentRow.Cells[17].Value.ToString());

            if (dgvFlujos.CurrentRow.Cells["colTipoViaje"].Value.ToString().Equals("FALTANTE"))
            {
                cantidad = double.Parse(dgvProductos.CurrentRow.Cells["colCantidad"].Value.ToString());
            }

            if (cellValue != null)
            {
                double cellValueDouble = 0;
                bool entero = double.TryParse(cellValue.ToString().Trim(), out cellValueDouble);

                // Worked example with a limit of 6: typing 8 stores 6 and recalculates, typing 4
                // keeps 4 and recalculates, and typing "abc" fails the parse with 0 and brings
                // back the previous value from Tag.
                if (entero && cellValueDouble > cantidad)
                {

                    dgvProductos.CurrentCell.Value = cantidad;
                    Common.Utils.Utils.cambiarImporte(dgvProductos.CurrentRow, 3, 5, 6, 7);
                }
                else
                {
                    if (!entero && cellValueDouble == 0)
                    {
                        dgvProductos.CurrentCell.Value = dgvProductos.CurrentCell.Tag;
                    }
                    else
                    {
                        Common.Utils.Utils.cambiarImporte(dgvProductos.CurrentRow, 3, 5, 6, 7);
                    }
                }
            }
            else
            {
                // A cleared cell also returns to its value from before the edit.
                dgvProductos.CurrentCell.Value = dgvProductos.CurrentCell.Tag;
            }

            // Recomputes txtTotal from the importe column (7) with the quantity column (3).
            Common.Utils.Utils.calcularTotalesDivision(dgvProductos, 7, null, null, txtTotal, null, -1, 3);
        }

        /// <summary>
        /// Keeps the red or green ENVIAR colour visible on the selected product row.
        /// </summary>
        private void dgvProductos_SelectionChanged(object sender, EventArgs e)
        {
            DataGridViewRow rowProducto = dgvProductos.CurrentRow;

            if (rowProducto != null)
            {
                rowProducto.Cells["colCantidadEnviar"].Style.SelectionBackColor = rowProducto.Cells["colCantidadEnviar"].Style.BackColor;
            }
        }

        /// <summary>
        /// Deletes the selected trip. A COMPLETA trip, trip 1 and any trip other than the
        /// highest-numbered one are refused before the confirmation is shown.
        /// </summary>
        private void btnEliminar_Click(object sender, EventArgs e)
        {
            DataGridViewRow rowElemento = dgvFlujos.CurrentRow;
            // This local idElemento hides the field of the same name and is filled from the
            // remission or transfer before the delete call.
            long idElemento = 0;

            if (rowElemento != null)
            {
                int numeroViajeMaximo = 0;

                if (tipoElemento == TipoElemento.Remision)
                {
                    idElemento = remision.idRemision;

                    if (datosViajeDTO.vieneDeEnvio)
                    {
                        numeroViajeMaximo = listadoViajesFrentes.Max(x => x.numeroViaje);
                    }
                    else
                    {
                        numeroViajeMaximo = listadoViajesRemision.Max(x => x.numeroViaje);
                    }
                }
                else
                {
                    idElemento = traspaso.idTraspaso;
                    numeroViajeMaximo = listadoViajesTraspaso.Max(x => x.numeroViaje);
                }

                if (rowElemento.Cells["colConfiguracion"].Value.ToString().Equals("COMPLETA"))
                {
                    Mensajes.alert("El flujo seleccionado esta completo ya no se puede eliminar.", Text);
                    return;
                }

                if (int.Parse(rowElemento.Cells["colNumeroViaje"].Value.ToString()) == 1)
                {
                    Mensajes.alert("El viaje 1 no se puede eliminar.", Text);
                    return;
                }

                if (!(int.Parse(rowElemento.Cells["colNumeroViaje"].Value.ToString()) == numeroViajeMaximo))
                {
                    Mensajes.alert("Solo se puede eliminar el ultimo viaje.", Text);
                    return;
                }

                if (MessageBox.Show("¿Confirma que desea eliminar el viaje seleccionado?.", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    return;
                }

                // Uses the POS connection unless the dialog came from an envío; the trip list is
                // reloaded only when the delete reports success.
                remisionModelo.tipoConexion = TipoConexion.POS;

                if (datosViajeDTO.vieneDeEnvio)
                {
                    remisionModelo.tipoConexion = TipoConexion.ECommerce;
                }

                int resultado = remisionModelo.eliminarFlujoEnvio(idElemento, int.Parse(rowElemento.Cells["colNumeroViaje"].Value.ToString()), tipoElemento);

                if (resultado > 0)
                {
                    Mensajes.alert("Envio eliminado correctamente.", Text);
                    cargarNumeroViajes();
                }
                else
                {
                    Mensajes.alert("El envio seleccionado no se pudo eliminar.", Text);
                }
            }
        }

        /// <summary>
        /// Remissions print through imprimirViaje with their normal amounts and transfers through
        /// their own report; the Ceros button always takes the remission route.
        /// </summary>
        private void btnImprimir_Click(object sender, EventArgs e)
        {
            if (tipoElemento == TipoElemento.Remision)
            {
                imprimirViaje(false);
            }
            else
            {
                imprimirViajeTraspaso();
            }
        }

        private void btnImprimeCeros_Click(object sender, EventArgs e)
        {
            imprimirViaje(true);
        }

        /// <summary>
        /// Prints the selected remission trip. An INCOMPLETA trip is refused, and the trip total is
        /// the highest trip number of the active list.
        /// </summary>
        private void imprimirViaje(bool ceros)
        {
            DataGridViewRow rowElemento = dgvFlujos.CurrentRow;
            int totalViajes = 0;

            if (rowElemento != null)
            {
                if (datosViajeDTO.vieneDeEnvio)
                {
                    totalViajes = listadoViajesFrentes.Max(x => x.numeroViaje);
                }
                else
                {
                    totalViajes = listadoViajesRemision.Max(x => x.numeroViaje);
                }

                if (rowElemento.Cells["colConfiguracion"].Value.ToString().Equals("INCOMPLETA"))
                {
                    Mensajes.alert("La configuración del envío es 'INCOMPLETA', no se puede continuar con la impresión.", Text);
                    return;
                }

                imprimir(ceros, int.Parse(rowElemento.Cells["colNumeroViaje"].Value.ToString()), totalViajes);
            }
        }

        /// <summary>
        /// Builds a copy of the remission holding the product grid rows and the trip total,
        /// prepares the report data and prints each page group on the printer configured for
        /// remissions. Each failure path lowers remision.numeroImpresion by one, and the method
        /// returns an empty string in every case.
        /// </summary>
        private string imprimir(bool montosCeros, int viajeActual, int totalViajes)
        {
            string impresoraElegida = "";
            var modo = new StringBuilder("");
            CancelacionDTO datos = new CancelacionDTO();
            Common.Entities.Remision remisionAImprimir = (Common.Entities.Remision)remision.Clone();
            remisionAImprimir.productosRemision = null;
            List<ProductoRemision> productos = new List<ProductoRemision>();
            int paginaAgrupador = 1;
            int filasAgrupador = 1;
            foreach (DataGridViewRow row in dgvProductos.Rows)
            {
                // Same page grouping as the transfer print: each group holds one row fewer than
                // numeroFilasPorPagina.
                if (Mensajes.numeroFilasPorPagina - filasAgrupador == 0)
                {
                    filasAgrupador = 1;
                    paginaAgrupador++;
                }

                productos.Add(new ProductoRemision()
                {
                    idProductoRemision = 0,
                    idRemisionEnvio = remisionAImprimir.idRemision,
                    idProducto = long.Parse(row.Cells["colIdProducto"].Value.ToString()),
                    cantidad = double.Parse(row.Cells["colCantidadEnviar"].Value.ToString()),
                    precio = double.Parse(row.Cells["colPrecio"].Value.ToString()),
                    importe = double.Parse(row.Cells["colImporte"].Value.ToString()),
                    iva = 0,
                    subtotal = 0,
                    descuento = 0,
                    total = double.Parse(row.Cells["colImporte"].Value.ToString()),
                    idSucursal = remisionAImprimir.sucursal.idSucursal,
                    descripcion = row.Cells["colDescripcion"].Value.ToString(),
                    codigoInterno = row.Cells["colCodigo"].Value.ToString(),
                    agrupadorPagina = paginaAgrupador,
                    productoReferencia = 0,
                    cantidadVenta = 0,
                    peso = double.Parse(row.Cells["colPeso"].Value.ToString())
                });

                filasAgrupador++;
            }

            if (productos.Count() > 0)
            {
                remisionAImprimir.productosRemision = productos;
                // The printed total is the one shown in txtTotal for this trip, not the
                // remission's full total.
                remisionAImprimir.total = double.Parse(txtTotal.Text.Trim());
            }
            else
            {
                Mensajes.alert("No existen productos para imprimir.", Text);
                return "";
            }

            Cursor.Current = Cursors.WaitCursor;

            modo.Append("03-Impresión sucursal");

            ImpresionSucursal impresionSucursal = UsuarioLoginCache.impresionSucursal;

            // For an envío the branch print data comes from the envío's origin branch, and the
            // envío is reloaded by the id in the selected trip row.
            if (datosViajeDTO.vieneDeEnvio)
            {
                modo.Append("04-Impresión sucursal");
                ImpresionSucursalModelo impreSNModelo = new ImpresionSucursalModelo();
                impresionSucursal = impreSNModelo.datosImpresionSucursal(datosViajeDTO.envio.sucursalOrigen.idSucursal);

                datosViajeDTO.envio = envioModelo.obtenerInformacionEnvio(long.Parse(dgvFlujos.CurrentRow.Cells["colIdEnvio"].Value.ToString()), false);
            }

            modo.Append("05-Información remisión");
            datosViajeDTO.leyendaModoEnvio = leyendaModoEnvio;

            // A FALTANTE trip always prints with the "Faltante" legend and zero amounts, whatever
            // was requested.
            if (dgvFlujos.CurrentRow != null && dgvFlujos.CurrentRow.Cells["colTipoViaje"].Value.ToString().Equals("FALTANTE"))
            {
                datosViajeDTO.leyendaModoEnvio = "Faltante";
                montosCeros = true;
            }

            string pesoViaje = $"{dgvFlujos.CurrentRow.Cells["colPesoViaje"].Value} kg";

            DataSet ds = Impresiones.informacionRemision(remisionAImprimir, datosViajeDTO.tipoRemision, datosViajeDTO.cliente, datosViajeDTO.direccion,
                datosViajeDTO.entrecalles, datosViajeDTO.referencias, datosViajeDTO.vieneDeEnvio, datosViajeDTO.leyendaModoEnvio, montosCeros, datosViajeDTO.envio,
                impresionSucursal, datosViajeDTO.domicilio, true, $"Viaje {viajeActual} de {totalViajes}", remisionAImprimir.equipoDeSeguridad, totalViajes, lblPeso.Text.Trim(), ((int)remision.canal).ToString());

            modo.Append("06-Información remisión");
            if (ds == null)
            {
                Cursor.Current = Cursors.Default;
                Mensajes.alert("No se pudo obtener la información para imprimir la Remisión, favor de intentarlo nuevamente.", Text);
                remision.numeroImpresion--;
            }
            else
            {
                try
                {
                    CrystalDecisions.Shared.PrintLayoutSettings plSettings = new CrystalDecisions.Shared.PrintLayoutSettings();
                    PrinterSettings printerSettings = new PrinterSettings();
                    ImpresionRemision rpt = new ImpresionRemision();
                    rpt.SetDataSource(ds);

                    PageSettings pageSettings = new PageSettings(printerSettings);
                    pageSettings.PaperSize = new PaperSize("Letter", 850, 1100);
                    pageSettings.Margins.Left = 1; //0.01 inch
                    pageSettings.Margins.Top = 0;
                    pageSettings.Margins.Right = 1;
                    pageSettings.Margins.Bottom = 1;

                    CrystalDecisions.Shared.PageMargins margins = new CrystalDecisions.Shared.PageMargins(1, 0, 1, 1);

                    rpt.PrintOptions.ApplyPageMargins(margins);
                    string nombreImpresora = "impresoraRemision";

                    ConfiguracionImpresoras impresora = UsuarioLoginCache.impresoras.Where(i => i.elementoImpresion.Equals(nombreImpresora)).FirstOrDefault();

                    if (impresora == null)
                    {
                        Mensajes.alert("No se encontró impresora configurada para las remisiones. Favor de validar", Text);
                        Cursor.Current = Cursors.Default;
                        remision.numeroImpresion--;
                        return "";
                    }
                    impresoraElegida = impresora.nombreImpresora;

                    modo.Append("07-Validación de estatus");

                    // When the printer status check fails, an audit entry records the failed print
                    // with the consecutive, the quotation number and any zero-amount mark, and
                    // nothing is printed.
                    if (!Utils.validarEstatusImpresora(impresora.nombreImpresora))
                    {
                        auditoriaModelo.guardar(datos, $"Impresión Fallida de Remisión:{remision.consecutivo}, Cotización:{remision.numeroCotizacion} {(montosCeros ? " MONTOS CEROS" : "")}", impresora.nombreImpresora);
                        remision.numeroImpresion--;
                        return "";
                    }

                    modo.Append("10-Asignación de Impresora");
                    rpt.PrintOptions.PrinterName = impresora.nombreImpresora;

                    modo.Append("11-Agrupador de pagina");
                    foreach (int pagina in remisionAImprimir.productosRemision.Select(x => x.agrupadorPagina).Distinct())
                    {
                        modo.Append($"12-Impresión {pagina} de {impresora.numeroCopias}");
                        rpt.PrintToPrinter((int)impresora.numeroCopias, true, pagina, pagina);
                    }

                    // The print count is updated on the server only for remissions with a
                    // consecutive above 0, with -1 passed as the trip number.
                    if (remisionAImprimir.consecutivo > 0)
                    {
                        modo.Append("15-Actualizar número de impresión");
                        remisionModelo.actualizarNumeroImpresion(remision.idRemision, impresora.nombreImpresora, remision.estatus, -1);

                        // On the first print the remission's flujo is marked Impreso in memory,
                        // first creating a flujo for trip 1 in Creado state when it has none.
                        if (remision.numeroImpresion == 1)
                        {
                            modo.Append("16-Actualizar estatus");

                            if (remision.flujo == null)
                            {
                                remision.flujo = new FlujoRemision()
                                {
                                    numeroViaje = 1,
                                    estatus = FlujoPedido.Creado
                                };
                            }

                            remision.flujo.estatus = FlujoPedido.Impreso;
                            remision.impreso = true;

                            modo.Append("17-Pintar estatus");

                            modo.Append("18-Cargar estatus");
                        }
                    }

                    modo.Append("19-Validar Folio Rojo");
                }
                catch (Exception ex)
                {
                    // Adds the chosen printer name to the error text only when one was already
                    // picked.
                    if (impresoraElegida.Trim().Length > 0)
                    {
                        impresoraElegida = "\nImpresora:" + impresoraElegida;
                    }

                    Mensajes.alert("Error al Imprimir el pedido: \n" + ex + "\n" + modo.ToString() + impresoraElegida, Text);
                    remision.numeroImpresion--;
                }

                Cursor.Current = Cursors.Default;
            }
            return "";
        }

        private void btnRefrescar_Click(object sender, EventArgs e)
        {
            cargarNumeroViajes();
        }

        /// <summary>
        /// Puts back the current count when the text is not an integer. It also overwrites regreso,
        /// so the value returned by inicializar follows the last text left in this box even if it
        /// was never saved.
        /// </summary>
        private void txtNumeroViajes_Leave(object sender, EventArgs e)
        {
            if (!int.TryParse(txtNumeroViajes.Text, out regreso))
            {
                txtNumeroViajes.Text = lblViajesActuales.Text;
            }
        }

        /// <summary>
        /// Filters keystrokes through Utils.soloNumeros.
        /// </summary>
        private void txtNumeroViajes_KeyPress(object sender, KeyPressEventArgs e)
        {
            Utils.soloNumeros(sender, e);
        }

        /// <summary>
        /// Sets the selected trip back to incomplete. Only the highest-numbered trip is accepted,
        /// and the button is enabled only for COMPLETA trips.
        /// </summary>
        private void btnRegresarEnvio_Click(object sender, EventArgs e)
        {
            DataGridViewRow rowElemento = dgvFlujos.CurrentRow;
            long idElemento = 0;

            if (rowElemento != null)
            {
                int numeroViajeMaximo = 0;

                if (tipoElemento == TipoElemento.Remision)
                {
                    idElemento = remision.idRemision;

                    if (datosViajeDTO.vieneDeEnvio)
                    {
                        numeroViajeMaximo = listadoViajesFrentes.Max(x => x.numeroViaje);
                    }
                    else
                    {
                        numeroViajeMaximo = listadoViajesRemision.Max(x => x.numeroViaje);
                    }
                }
                else
                {
                    idElemento = traspaso.idTraspaso;
                    numeroViajeMaximo = listadoViajesTraspaso.Max(x => x.numeroViaje);
                }

                if (!(int.Parse(rowElemento.Cells["colNumeroViaje"].Value.ToString()) == numeroViajeMaximo))
                {
                    Mensajes.alert("Solo se puede marcar como incompleto el ultimo viaje.", Text);
                    return;
                }

                if (MessageBox.Show("¿Confirma que desea marcar como incompleto el viaje seleccionado?.", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    return;
                }

                // Same connection choice as deleting: POS, or ECommerce when the dialog came from
                // an envío.
                remisionModelo.tipoConexion = TipoConexion.POS;

                if (datosViajeDTO.vieneDeEnvio)
                {
                    remisionModelo.tipoConexion = TipoConexion.ECommerce;
                }

                int resultado = remisionModelo.marcarIncompletoFlujoEnvio(idElemento, int.Parse(rowElemento.Cells["colNumeroViaje"].Value.ToString()), tipoElemento);

                if (resultado > 0)
                {
                    Mensajes.alert("Envio marcado como incompleto correctamente.", Text);
                    cargarNumeroViajes();
                }
                else
                {
                    Mensajes.alert("El envio seleccionado no se pudo marcar como incompleto.", Text);
                }
            }
        }

        /// <summary>
        /// Asks for confirmation and shows the wait cursor while the whole trip setup is removed.
        /// </summary>
        private void btnEliminarTodo_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("¿Confirma que desea eliminar toda la configuracion y dejar el pedido original?.", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
            {
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            eliminarTodo();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Deletes every trip of the element through the model. On success it reloads the grid and
        /// then writes an audit entry with the element's consecutive.
        /// </summary>
        private void eliminarTodo()
        {
            int consecutivo = 0;

            if (tipoElemento == TipoElemento.Remision)
            {
                // Writes the field idElemento again with the id of the current element type.
                idElemento = remision.idRemision;
                consecutivo = remision.consecutivo;
            }
            else
            {
                idElemento = traspaso.idTraspaso;
                consecutivo = traspaso.consecutivo;
            }

            remisionModelo.tipoConexion = TipoConexion.POS;

            if (datosViajeDTO.vieneDeEnvio)
            {
                remisionModelo.tipoConexion = TipoConexion.ECommerce;
            }

            int resultado = remisionModelo.eliminarTodoFlujoEnvio(idElemento, tipoElemento);

            if (resultado > 0)
            {
                Mensajes.alert("Proceso realizado correctamente.", Text);
                cargarNumeroViajes();
                auditoriaModelo.guardar(null, $"Numero de Viajes - borrado totalmente {tipoElemento}:{consecutivo}", "");
            }
            else
            {
                Mensajes.alert("Ocurrió un error en el proceso, favor de intentar nuevamente.", Text);
            }
        }

        /// <summary>
        /// Runs after Load and the first binding. A read-only dialog disables the whole button bar
        /// and the product grid, overriding the button state set during binding.
        /// </summary>
        private void frmNumeroViajes_Shown(object sender, EventArgs e)
        {
            if (datosViajeDTO != null && datosViajeDTO.soloLectura)
            {
                layoutBotones.Enabled = false;
                dgvProductos.ReadOnly = true;
            }
        }

        /// <summary>
        /// Handles clicks on the paid checkbox. CommitEdit pushes the toggled value into the cell
        /// before it is read, so the model gets the new state with the element id from
        /// colIdElemento and the trip number.
        /// </summary>
        private void dgvFlujos_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow rowElemento = dgvFlujos.CurrentRow;

            if (rowElemento != null && e.RowIndex >= 0 && e.ColumnIndex == dgvFlujos.Columns["colPagado"].Index && !dgvFlujos.Columns["colPagado"].ReadOnly)
            {
                dgvFlujos.CommitEdit(DataGridViewDataErrorContexts.Commit);

                bool estatus = Convert.ToBoolean(rowElemento.Cells["colPagado"].Value);

                remisionModelo.pagarNoPagarViaje(long.Parse(rowElemento.Cells["colIdElemento"].Value.ToString()), int.Parse(rowElemento.Cells["colNumeroViaje"].Value.ToString()), tipoElemento, estatus);
            }
        }
    }
}
