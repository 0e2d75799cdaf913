/*
 * Shows branch remissions from a chosen start date in a grid, with a word filter and per-branch
 * counts for four named origin branches. A search runs buscarRemisiones on a background thread
 * through the DRemisionesSucursal delegate. That method reads the date and filter from the UI
 * thread with Invoke and sends its control updates through dRemisiones.modificarControles. The
 * loaded list is kept in remisiones; both the search and the filter box's TextChanged handler
 * narrow it into tmpList before calcularTotales counts rows per branch. Double-clicking a row can
 * open the linked shipment, an editable remission for the current branch's own rows, or a
 * read-only remission for other branches' rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Common.Cache;
using Common.Constants;
using Common.Contracts;
using Common.Entities;
using Common.ValueObjects;
using Common.Delegados;
using Common.Objetos;
using Common.Utils;
using Domain.Models;

namespace Presentation.Formularios
{
    public partial class frmRemisionesSucursal : Form, IOpenerActualizaciones
    {
        /// <summary>
        /// Source of the remission list; every search asks it for rows from the chosen date over
        /// the LOCAL connection.
        /// </summary>
        private MovimientoSucursalModelo         movimientoSucursalModelo   = new MovimientoSucursalModelo();
        /// <summary>
        /// Last unfiltered search result, written by the background search and read by the filter
        /// handler on the UI thread; null until the first search finishes.
        /// </summary>
        IEnumerable<RemisionSucursal>            remisiones;
        /// <summary>
        /// Subset left after the last filter pass, rebuilt from remisiones on each filter run.
        /// </summary>
        IEnumerable<RemisionSucursal>            tmpList                     = new List<RemisionSucursal>();
        /// <summary>
        /// Holds the search delegate and the IAsyncResult of the running search, and applies each
        /// control change requested by this form.
        /// </summary>
        DRemisionesSucursal                      dRemisiones                  = new DRemisionesSucursal();
        /// <summary>
        /// Request reused for each read-only lookup; cargarPedidoLectura replaces it on every call.
        /// </summary>
        RemisionDTO remisionDTO = null;
        RemisionModelo remisionModelo = new RemisionModelo();

        public frmRemisionesSucursal()
        {
            InitializeComponent();
        }
        #region "Carga principal del Formulario"
        private void frmRemisionesSucursal_Load(object sender, EventArgs e)
        {
            // The first load uses the same asynchronous search as refresh.
            busquedaInformacion();
        }

        private void busquedaInformacion()
        {
            // Columns are not generated automatically, so only the designer columns appear, each
            // bound through its DataPropertyName.
            dgvPedidos.AutoGenerateColumns             = false;

            dRemisiones.llamadaBuscarRemisionesSucursal = new DRemisionesSucursal.LlamadaBuscarRemisionesSucursal(buscarRemisiones);
            // BeginInvoke runs buscarRemisiones on a worker thread and returns at once; the
            // callback runs after the search ends, even if it failed, and repeats the same four
            // control calls for the refresh button, date picker, filter box and loading image.
            dRemisiones.asyncrona                      = dRemisiones.llamadaBuscarRemisionesSucursal.BeginInvoke(new AsyncCallback((res) => {
                        dRemisiones.modificarControles(DRemisionesSucursal.ENABLED, btnRefrescar, null, null, "", dgvPedidos, remisiones);
                        dRemisiones.modificarControles(DRemisionesSucursal.ENABLED, txtFechaInicio, null, null, "", dgvPedidos, remisiones);
                        dRemisiones.modificarControles(DRemisionesSucursal.ENABLED, txtFiltro, null, null, "", dgvPedidos, remisiones);
                        dRemisiones.modificarControles(DRemisionesSucursal.VISIBLE, imgCargar, null, null, "", dgvPedidos, remisiones);
                    }), null);
        }
        /// <summary>
        /// Runs off the UI thread, so controls are read only through Invoke and changed only
        /// through modificarControles; any exception is caught and shown instead of ending the
        /// worker.
        /// </summary>
        private void buscarRemisiones()
        {
            try
            {
                dRemisiones.modificarControles(DRemisionesSucursal.ENABLED, btnRefrescar, null, null, "", dgvPedidos, remisiones);
                dRemisiones.modificarControles(DRemisionesSucursal.ENABLED, txtFechaInicio, null, null, "", dgvPedidos, remisiones);
                dRemisiones.modificarControles(DRemisionesSucursal.ENABLED, txtFiltro,null, null, "", dgvPedidos, remisiones);
                dRemisiones.modificarControles(DRemisionesSucursal.VISIBLE, imgCargar, null, null,"", dgvPedidos, remisiones);
                dRemisiones.modificarControles(DRemisionesSucursal.LABELCOUNTER, imgCargar, null, lblCuantosMA, "0", dgvPedidos, remisiones);
                // Counts are reset before the query, so a failed query leaves all four branch
                // labels at 0.
                limpiarTotales();
                // Invoke waits for the UI thread to return the picker value, because the worker
                // thread cannot read the control directly.
                DateTime fechaInicio = (DateTime)Invoke(new Func<DateTime>(() => txtFechaInicio.Value));
                // The filter is trimmed and uppercased here, in the same way the TextChanged
                // handler prepares it.
                String filtro = (String)Invoke(new Func<String>(() => txtFiltro.Text.Trim().ToUpper()));
                remisiones = movimientoSucursalModelo.remisionesSucursal(fechaInicio, TipoConexion.LOCAL);
                // When text is already in the filter box, the new result is narrowed straight away
                // instead of showing every row.
                if (filtro.Length > 0)
                {
                    filtrarCatalogo(filtro);
                }
                else
                {
                    dRemisiones.modificarControles(DRemisionesSucursal.LABELCOUNTER, imgCargar, null, lblCuantosMA, "0", dgvPedidos, remisiones);
                    // Branch totals count the list the grid shows: filtrarCatalogo counts the
                    // filtered subset, otherwise the full result is counted here.
                    calcularTotales(remisiones);
                }

                // The record count is taken from the grid's row count at this point, not from the
                // list length.
                dRemisiones.modificarControles(DRemisionesSucursal.TEXTLABEL, imgCargar, null, lblNumeroRegistros, dgvPedidos.Rows.Count.ToString(), dgvPedidos, remisiones);
            }
            catch (Exception ex)
            {
                // The message box is queued onto the UI thread with this form as owner, and the
                // worker does not wait for it to close.
                BeginInvoke(new Action(() => MessageBox.Show(this, ex.Message)));
            }
        }

        /// <summary>
        /// Sets all four branch counters to 0; calcularTotales then overwrites only the labels it
        /// can compute.
        /// </summary>
        private void limpiarTotales() {
            dRemisiones.modificarControles(DRemisionesSucursal.TEXTLABEL, imgCargar, null, lblCuantosMA, "0", dgvPedidos, remisiones);
            dRemisiones.modificarControles(DRemisionesSucursal.TEXTLABEL, imgCargar, null, lblCuantosHN, "0", dgvPedidos, remisiones);
            dRemisiones.modificarControles(DRemisionesSucursal.TEXTLABEL, imgCargar, null, lblCuantosTR, "0", dgvPedidos, remisiones);
            dRemisiones.modificarControles(DRemisionesSucursal.TEXTLABEL, imgCargar, null, lblCuantosSC, "0", dgvPedidos, remisiones);
        }

        private void btnRefrescar_Click(object sender, EventArgs e)
        {
            busquedaInformacion();
        }

        private void txtFiltro_KeyDown(object sender, KeyEventArgs e)
        {
            // The Down arrow moves focus from the filter box into the grid.
            if (e.KeyData == Keys.Down)
            {
                dgvPedidos.Focus();
            }
        }
        /// <summary>
        /// Each space-separated word must occur in a row's filtro text, so the words combine with
        /// AND. For example, "HUINALA 15" keeps only the rows that contain both HUINALA and 15.
        /// </summary>
        private void filtrarCatalogo(String tmpFiltro)
        {
            limpiarTotales();
            // The null fallback covers typing before the first search has finished, which would
            // otherwise throw inside Where.
            tmpList                     = remisiones ?? new List<RemisionSucursal>();
            string[] words              = tmpFiltro.Split(' ');
            foreach (string likeVal in words)
            {
                // Empty pieces left by repeated spaces are skipped, so "A  B" filters the same as
                // "A B".
                if (likeVal.Trim().Length > 0)
                {
                    // ToArray fixes the result after each word, so the next word narrows an
                    // already filtered set.
                    tmpList = tmpList.Where(i => i.filtro.ToString().Contains(likeVal)).ToArray();
                }
            }
            dRemisiones.modificarControles(DRemisionesSucursal.LABELCOUNTER, imgCargar, null, lblCuantosMA, "0", dgvPedidos, tmpList);
            dRemisiones.modificarControles(DRemisionesSucursal.TEXTLABEL, imgCargar, null, lblNumeroRegistros, dgvPedidos.Rows.Count.ToString(), dgvPedidos, remisiones);
            calcularTotales(tmpList);
        }

        private void txtFiltro_TextChanged(object sender, EventArgs e)
        {
            // Runs on every keystroke and filters only the list already in memory, without a new
            // query.
            filtrarCatalogo(txtFiltro.Text.Trim().ToUpper());
        }

        /// <summary>
        /// Groups rows by sucursalOrigen in lower case and looks up four fixed branch names. For
        /// example, three "Huinala" rows and one "El Triunfo" row give HN 3, TR 1, MA 0 and SC 0.
        /// Other branch names are not counted, and an empty list changes no label.
        /// </summary>
        private void calcularTotales(IEnumerable<RemisionSucursal> catalogoPedidos){
            if (catalogoPedidos.Count() > 0)
            {
                var sucursales = catalogoPedidos
                     .GroupBy(r => r.sucursalOrigen)
                     .Select(x => new
                     {
                         sucursal = x.Key.ToLower(),
                         cuantos = x.Count()
                     });

                // The lookup is case-insensitive only on the data side, because each group key is
                // lowercased before it is compared with these lowercase literals.
                String cantidadMA = sucursales.Where(x => x.sucursal == "miguel aleman").Count() > 0
                              ? sucursales.Where(x => x.sucursal == "miguel aleman").FirstOrDefault().cuantos.ToString() : "0";
                dRemisiones.modificarControles(DRemisionesSucursal.TEXTLABEL, imgCargar, null, lblCuantosMA, cantidadMA, dgvPedidos, remisiones);

                String cantidadHN = sucursales.Where(x => x.sucursal == "huinala").Count() > 0
                                  ? sucursales.Where(x => x.sucursal == "huinala").FirstOrDefault().cuantos.ToString() : "0";
                dRemisiones.modificarControles(DRemisionesSucursal.TEXTLABEL, imgCargar, null, lblCuantosHN, cantidadHN, dgvPedidos, remisiones);

                String cantidadTR = sucursales.Where(x => x.sucursal == "el triunfo").Count() > 0
                                  ? sucursales.Where(x => x.sucursal == "el triunfo").FirstOrDefault().cuantos.ToString() : "0";
                dRemisiones.modificarControles(DRemisionesSucursal.TEXTLABEL, imgCargar, null, lblCuantosTR, cantidadTR, dgvPedidos, remisiones);

                String cantidadSC = sucursales.Where(x => x.sucursal == "super cedis").Count() > 0
                                  ? sucursales.Where(x => x.sucursal == "super cedis").FirstOrDefault().cuantos.ToString() : "0";
                dRemisiones.modificarControles(DRemisionesSucursal.TEXTLABEL, imgCargar, null, lblCuantosSC, cantidadSC, dgvPedidos, remisiones);
            }
        }
        #endregion
        #region "Consulta Datos Remisión"
        private void cargarPedidolocal() {
            if (dgvPedidos.CurrentRow != null)
            {
                // Rows whose origin is the logged-in branch open in the editable remission form,
                // and rows from any other branch open read-only.
                if (long.Parse(dgvPedidos.CurrentRow.Cells["colIdSucursalOrigen"].Value.ToString()) == UsuarioLoginCache.sucursalActual.idSucursal)
                {
                    int consecutivo = int.Parse(dgvPedidos.CurrentRow.Cells["colConsecutivo"].Value.ToString());
                    // A consecutive number of 0 or less opens nothing.
                    if (consecutivo > 0)
                    {
                        frmRemision frm = new frmRemision();
                        frm.vieneDePresupuestos = true;
                        // The status text is parsed into FlujoPedido; a budget number goes into
                        // the quotation box and any other status uses the consecutive box.
                        if (Utils.ParseEnum<FlujoPedido>(dgvPedidos.CurrentRow.Cells["colEstatus"].Value.ToString()) == FlujoPedido.PRESUPUESTO)
                        {
                            frm.txtCotizacion.Text = consecutivo.ToString();
                        }
                        else
                        {
                            frm.txtConsecutivo.Text = consecutivo.ToString();
                        }
                        frm.Show();
                    }
                }
                else
                {
                    cargarPedidoLectura(Utils.ParseEnum <FlujoPedido>(dgvPedidos.CurrentRow.Cells["colEstatus"].Value.ToString()),
                                        long.Parse(dgvPedidos.CurrentRow.Cells["colIdRemision"].Value.ToString()),
                                        int.Parse(dgvPedidos.CurrentRow.Cells["colConsecutivo"].Value.ToString()),
                                        dgvPedidos.CurrentRow.Cells["colSucursalOrigen"].Value.ToString().ToUpper());
                }
            }
        }
        /// <summary>
        /// The row's number is sent either as the quotation or as the consecutive, never as both.
        /// For example, 125 with PRESUPUESTO gives consecutivo 0 and numeroCotizacion 125, and any
        /// other status gives consecutivo 125 and numeroCotizacion 0.
        /// </summary>
        private void cargarPedidoLectura(FlujoPedido flujoPedido, long idRemision,  int consecutivo, String sucursalRemision)
        {
            int tmpConsecutivo = consecutivo;
            if (flujoPedido == FlujoPedido.PRESUPUESTO)
            {
                consecutivo = 0;
            }
            else
            {
                tmpConsecutivo = 0;
            }
            remisionDTO = new RemisionDTO
            {
                idRemision = idRemision,
                consecutivo = consecutivo,
                numeroCotizacion = tmpConsecutivo,
                soloLectura = true
            };
            Remision remision = remisionModelo.buscar(remisionDTO);
            // When no remission is found, nothing opens and the user sees no message.
            if (remision != null)
            {
                frmRemision tmpFrm = new frmRemision();
                // This form is passed as the opener so the read-only form can call
                // ejecutarActualizacion on it.
                tmpFrm.inicializarRemisionLectura(remision, sucursalRemision, this);
            }
        }

        #endregion

        private void dgvPedidos_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // The wait cursor is shown only for the duration of the lookup and form opening.
            Cursor.Current = Cursors.WaitCursor;
            cargarInformacionRemision();
            Cursor.Current = Cursors.Default;
        }

        private void cargarInformacionRemision()
        {
            if (dgvPedidos.CurrentRow == null)
            {
                return;
            }
            // A positive destination id sends the row to the shipment lookup; zero or less falls
            // through to opening the order itself.
            if (int.Parse(dgvPedidos.CurrentRow.Cells["colIdSucursalDestino"].Value.ToString()) > 0)
            {
                EnvioDTO envioDto = new EnvioDTO
                {
                    idRemision = long.Parse(dgvPedidos.CurrentRow.Cells["colIdRemision"].Value.ToString()),
                    consecutivo = int.Parse(dgvPedidos.CurrentRow.Cells["colConsecutivo"].Value.ToString()),
                    idSucursalOrigen = long.Parse(dgvPedidos.CurrentRow.Cells["colIdSucursalOrigen"].Value.ToString()),
                    tipo = TipoEnvio.Pedido
                };
                EnvioModelo envioModelo = new EnvioModelo();
                envioModelo.tipoConexion = TipoConexion.LOCAL;
                List<InformacionEnvioDTO> envios = envioModelo.buscarEnvioExistente(envioDto);

                // With no shipment found, the double-click does nothing.
                if (envios == null || (envios != null && envios.Count() == 0))
                {
                    return;
                }
                // The shipment as the origin saved it (Normal) or as the destination advanced it
                // (Pedido) is opened; any other results are ignored, and the method simply returns
                // if none is found.
                InformacionEnvioDTO envioRemision = envios.Where(x => x.tipo == TipoEnvio.Pedido || x.tipo == TipoEnvio.Normal).FirstOrDefault();

                if (envioRemision == null)
                {
                    return;
                }
                // The shipment form receives only the chosen idEnvio and this form as opener.
                frmEnvios frm = new frmEnvios();
                frm.cargarEnvio(new EnvioDTO
                {
                    idEnvio = envioRemision.idEnvio
                }, 
                this);
            }
            else
            {
                cargarPedidolocal();
            }
        }

        private void txtFechaInicio_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the date picker reruns the search with the new date.
            if (e.KeyData == Keys.Return)
            {
                busquedaInformacion();
            }
        }

        /// <summary>
        /// Called by forms opened from here with this form as opener; it reloads the list and
        /// totals through the same asynchronous search.
        /// </summary>
        public void ejecutarActualizacion()
        {
            busquedaInformacion();
        }
    }
}
