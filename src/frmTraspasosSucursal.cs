/*
 * Shows a grid of branch transfers for a chosen date, fetched by a background delegate call and
 * optionally narrowed by a consecutive number, with per-origin counts for four named branches in
 * the bottom strip. Loading the form, the refresh button, Enter in the date or consecutive boxes,
 * and ejecutarActualizacion all go through busquedaInformacion, which sets the shared consecutive
 * filter and starts buscarRemisiones asynchronously. Typing in the filter box narrows the last
 * fetched list in memory without fetching again. Double-clicking a row opens a totals window, a
 * transfer window or a remision window, depending on the column and the row's ids, and passes this
 * form along.
 */
using System.Linq;
using Common.Entities;
using Common.ValueObjects;
using Common.Utils;
using Common.Objetos;
using Common.Cache;
using System;
using Domain.Models;
using Common.Delegados;
using Common.Contracts;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmTraspasosSucursal : Form, IOpenerActualizaciones
    {
        public frmTraspasosSucursal()
        {
            InitializeComponent();
        }

        #region Variables
        /// <summary>
        /// Full result of the latest fetch. It stays null until the first background search assigns
        /// it, and filtrarCatalogo always starts from it.
        /// </summary>
        private IEnumerable<TraspasoSucursal> traspasos;
        private MovimientoSucursalModelo movimientoSucursalModelo = new MovimientoSucursalModelo();
        /// <summary>
        /// Current filtered view of traspasos. Each filter token replaces it with a narrower array.
        /// </summary>
        private IEnumerable<TraspasoSucursal> tmpList = new List<TraspasoSucursal>();
        private DRemisionesSucursal dRemisiones = new DRemisionesSucursal();
        private RemisionDTO remisionDTO = null;
        private RemisionModelo remisionModelo = new RemisionModelo();
        /// <summary>
        /// Consecutive number passed to the fetch. busquedaInformacion resets it to 0 unless the
        /// search came from the consecutive box, and txtConsecutivo_KeyDown writes it through
        /// TryParse.
        /// </summary>
        private int validacionConsecutivo = 0;
        private bool vieneDeConsecutivo = false;
        #endregion

        #region Eventos de Controles
        private void frmRemisionesSucursal_Load(object sender, EventArgs e)
        {
            busquedaInformacion();
        }

        /// <summary>
        /// When vieneConsecutivo is true, the typed consecutive and its parsed value are kept.
        /// Every other caller clears both, so the next fetch runs with 0.
        /// </summary>
        private void busquedaInformacion(bool vieneConsecutivo = false)
        {
            vieneDeConsecutivo = vieneConsecutivo;
            if (!vieneConsecutivo)
            {
                txtConsecutivo.Text = "";
                validacionConsecutivo = 0;
            }
            dgvPedidos.AutoGenerateColumns = false;
            // The delegate is rebuilt on every call and started with BeginInvoke, so
            // buscarRemisiones runs off the UI thread. Because buscarRemisiones catches its own
            // exceptions, the callback runs after every search.
            dRemisiones.llamadaBuscarRemisionesSucursal = new DRemisionesSucursal.LlamadaBuscarRemisionesSucursal(buscarRemisiones);
            dRemisiones.asyncrona = dRemisiones.llamadaBuscarRemisionesSucursal.BeginInvoke(new AsyncCallback((res) =>
            {
                // Once the search ends, the callback repeats the control calls made at the start
                // of buscarRemisiones, in the same modes, on the button, the date box, the filter
                // box and the loading image.
                dRemisiones.modificarControles(0, btnRefrescar, null, null, "", dgvPedidos, traspasos);
                dRemisiones.modificarControles(0, txtFechaInicio, null, null, "", dgvPedidos, traspasos);
                dRemisiones.modificarControles(0, txtFiltro, null, null, "", dgvPedidos, traspasos);
                dRemisiones.modificarControles(1, imgCargar, null, null, "", dgvPedidos, traspasos);
                // ClearSelection is queued through the grid's BeginInvoke so that it runs on the
                // UI thread and not on the worker thread that runs this callback.
                dgvPedidos.BeginInvoke(new MethodInvoker(dgvPedidos.ClearSelection));
            }), null);
        }

        /// <summary>
        /// Runs on the worker thread started by busquedaInformacion. Grid and label updates go
        /// through dRemisiones.modificarControles, while the date, the filter text and the row
        /// count are read directly.
        /// </summary>
        private void buscarRemisiones()
        {
            try
            {
                dRemisiones.modificarControles(0, btnRefrescar, null, null, "", dgvPedidos, traspasos);
                dRemisiones.modificarControles(0, txtFechaInicio, null, null, "", dgvPedidos, traspasos);
                dRemisiones.modificarControles(0, txtFiltro, null, null, "", dgvPedidos, traspasos);
                dRemisiones.modificarControles(1, imgCargar, null, null, "", dgvPedidos, traspasos);
                dRemisiones.modificarControles(4, imgCargar, null, lblCuantosMA, "0", dgvPedidos, traspasos);
                limpiarTotales();
                // Fetches over the remote connection using the picker's date and the consecutive
                // filter, and replaces the previous list.
                traspasos = movimientoSucursalModelo.traspasoSucursal(txtFechaInicio.Value, validacionConsecutivo, TipoConexion.REMOTA);
                // If there is filter text, the grid gets the filtered subset. Otherwise the full
                // list is passed in mode 4.
                if (txtFiltro.Text.Trim().Length > 0)
                {
                    filtrarCatalogo(txtFiltro.Text.Trim().ToUpper());
                }
                else
                {
                    dRemisiones.modificarControles(4, imgCargar, null, lblCuantosMA, "0", dgvPedidos, traspasos);
                }
                // The counts here come from the full fetched list. They run after any filter call
                // has set the counts from the subset.
                calcularTotales(traspasos);
                dRemisiones.modificarControles(3, imgCargar, null, lblNumeroRegistros, dgvPedidos.Rows.Count.ToString(), dgvPedidos, traspasos);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sets all four branch counters to "0", so a branch missing from the next calcularTotales
        /// still shows zero. calcularTotales writes nothing for an empty list.
        /// </summary>
        private void limpiarTotales()
        {
            dRemisiones.modificarControles(3, imgCargar, null, lblCuantosMA, "0", dgvPedidos, traspasos);
            dRemisiones.modificarControles(3, imgCargar, null, lblCuantosHN, "0", dgvPedidos, traspasos);
            dRemisiones.modificarControles(3, imgCargar, null, lblCuantosTR, "0", dgvPedidos, traspasos);
            dRemisiones.modificarControles(3, imgCargar, null, lblCuantosSC, "0", dgvPedidos, traspasos);
        }

        private void btnRefrescar_Click(object sender, EventArgs e)
        {
            busquedaInformacion();
        }

        private void txtFiltro_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Down)
            {
                dgvPedidos.Focus();
            }
        }

        /// <summary>
        /// Every space-separated token must appear in the item's filtro text, so tokens combine
        /// with AND. For example, "HUI 12" keeps only items whose filtro contains both "HUI" and
        /// "12". Empty tokens from repeated spaces are skipped, and a blank filter leaves the full
        /// list. Contains is case-sensitive, and callers upper-case the input.
        /// </summary>
        private void filtrarCatalogo(string tmpFiltro)
        {
            limpiarTotales();
            tmpList = traspasos;
            foreach (string likeVal in tmpFiltro.Split(' '))
            {
                if (likeVal.Trim().Length > 0)
                {
                    // ToArray materializes each step, so the next token filters a fixed array
                    // instead of stacking lazy queries.
                    tmpList = tmpList.Where(i => (i.filtro.ToString().Contains(likeVal))).ToArray();
                }
            }
            dRemisiones.modificarControles(4, imgCargar, null, lblCuantosMA, "0", dgvPedidos, tmpList);
            dRemisiones.modificarControles(3, imgCargar, null, lblNumeroRegistros, dgvPedidos.Rows.Count.ToString(), dgvPedidos, traspasos);
            calcularTotales(tmpList);
        }

        private void txtFiltro_TextChanged(object sender, EventArgs e)
        {
            filtrarCatalogo(txtFiltro.Text.Trim().ToUpper());
        }

        /// <summary>
        /// Groups by origin branch name in lower case and looks up four fixed names; a name with no
        /// group shows "0". For example, three rows from "Huinala" and one from "El Triunfo" give
        /// HN "3", TR "1", and MA and SC "0". Rows from other branches are grouped but not shown.
        /// </summary>
        private void calcularTotales(IEnumerable<TraspasoSucursal> catalogoTraspasos)
        {
            if (catalogoTraspasos.Count() > 0)
            {
                // The grouping uses the original name, so "Huinala" and "HUINALA" form two groups
                // that both lower-case to "huinala". FirstOrDefault then shows only the first
                // group's count.
                var groupTipoPedido = from r in catalogoTraspasos
                                      group r by r.sucursalOrigen into n
                                      select new { sucursal = n.Key.ToLower(), cuantos = n.Count() };
                string totalMA = groupTipoPedido.Where(x => x.sucursal == "miguel aleman").Count() > 0 ?
                        groupTipoPedido.Where(x => x.sucursal == "miguel aleman").FirstOrDefault().cuantos.ToString() : "0";
                dRemisiones.modificarControles(3, imgCargar, null, lblCuantosMA, totalMA, dgvPedidos, traspasos);
                string totalHN = groupTipoPedido.Where(x => x.sucursal == "huinala").Count() > 0 ?
                        groupTipoPedido.Where(x => x.sucursal == "huinala").FirstOrDefault().cuantos.ToString() : "0";
                dRemisiones.modificarControles(3, imgCargar, null, lblCuantosHN, totalHN, dgvPedidos, traspasos);
                string totalTR = groupTipoPedido.Where(x => x.sucursal == "el triunfo").Count() > 0 ?
                        groupTipoPedido.Where(x => x.sucursal == "el triunfo").FirstOrDefault().cuantos.ToString() : "0";
                dRemisiones.modificarControles(3, imgCargar, null, lblCuantosTR, totalTR, dgvPedidos, traspasos);
                string totalSC = groupTipoPedido.Where(x => x.sucursal == "super cedis").Count() > 0 ?
                        groupTipoPedido.Where(x => x.sucursal == "super cedis").FirstOrDefault().cuantos.ToString() : "0";
                dRemisiones.modificarControles(3, imgCargar, null, lblCuantosSC, totalSC, dgvPedidos, traspasos);
            }
        }

        /// <summary>
        /// A row whose origin branch id equals the logged-in user's branch opens an editable
        /// frmRemision. Any other row goes to cargarPedidoLectura.
        /// </summary>
        private void cargarPedidolocal()
        {
            if (dgvPedidos.CurrentRow != null)
            {
                if (long.Parse(dgvPedidos.CurrentRow.Cells["colIdSucursalOrigen"].Value.ToString()) == UsuarioLoginCache.sucursalActual.idSucursal)
                {
                    int tmpConsecutivo = int.Parse(dgvPedidos.CurrentRow.Cells[0].Value.ToString());
                    // A value of zero or less opens nothing.
                    if (tmpConsecutivo > 0)
                    {
                        frmRemision frmRemision = new frmRemision();
                        frmRemision.vieneDePresupuestos = true;
                        // The parsed flow decides which box gets the number: COTIZACIÓN goes to
                        // the quote box, and any other flow goes to the consecutive box.
                        if (Common.Utils.Utils.ParseEnum<FlujoPedido>(dgvPedidos.CurrentRow.Cells[6].Value.ToString()) == FlujoPedido.COTIZACIÓN)
                        {
                            frmRemision.txtCotizacion.Text = tmpConsecutivo.ToString();
                        }
                        else
                        {
                            frmRemision.txtConsecutivo.Text = tmpConsecutivo.ToString();
                        }
                        frmRemision.Show();
                    }
                }
                else
                {
                    cargarPedidoLectura(
                        Common.Utils.Utils.ParseEnum<FlujoPedido>(dgvPedidos.CurrentRow.Cells["colEstatus"].Value.ToString()),
                        long.Parse(dgvPedidos.CurrentRow.Cells[8].Value.ToString()),
                        int.Parse(dgvPedidos.CurrentRow.Cells[0].Value.ToString()),
                        dgvPedidos.CurrentRow.Cells["colSucursalOrigen"].Value.ToString().ToUpper());
                }
            }
        }

        /// <summary>
        /// The number is sent as either a consecutive or a quote number, never both. With
        /// COTIZACIÓN and 15, the DTO gets consecutivo 0 and numeroCotizacion 15; any other flow
        /// gives consecutivo 15 and numeroCotizacion 0.
        /// </summary>
        private void cargarPedidoLectura(FlujoPedido flujoPedido, long idRemision, int consecutivo, string sucursalRemision)
        {
            int numeroCotizacion = consecutivo;
            if (flujoPedido == FlujoPedido.COTIZACIÓN)
            {
                consecutivo = 0;
            }
            else
            {
                numeroCotizacion = 0;
            }
            remisionDTO = new RemisionDTO
            {
                idRemision = idRemision,
                consecutivo = consecutivo,
                numeroCotizacion = numeroCotizacion,
                soloLectura = true
            };
            Remision remision = remisionModelo.buscar(remisionDTO);
            // A null search result opens nothing and shows no message.
            if (remision != null)
            {
                frmRemision frmRemisionDesgloseLectura = new frmRemision();
                frmRemisionDesgloseLectura.inicializarRemisionLectura(remision, sucursalRemision, this);
            }
        }
        #endregion

        private void dgvPedidos_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (dgvPedidos.CurrentRow != null)
            {
                // Indices 7, 8 and 9 are the total, products and pages columns, the same ones
                // CellFormatting paints green. Double-clicking them opens the totals breakdown
                // instead of the transfer.
                if (Common.Utils.Utils.inList(dgvPedidos.CurrentCell.ColumnIndex, new int[] { 7, 8, 9 }))
                {
                    frmTotalesTraspaso frmTotalesTraspaso = new frmTotalesTraspaso();
                    frmTotalesTraspaso.inicializar(long.Parse(dgvPedidos.CurrentRow.Cells["colIdTraspaso"].Value.ToString()),
                        long.Parse(dgvPedidos.CurrentRow.Cells["colIdSucursalOrigen"].Value.ToString()),
                        dgvPedidos.CurrentRow.Cells["colSucursalOrigen"].Value.ToString(), this);
                }
                else
                {
                    cargarTraspaso();
                }
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// A row with a positive transfer id opens frmTraspaso for that id and origin branch.
        /// Otherwise the row is passed to cargarPedidolocal.
        /// </summary>
        private void cargarTraspaso()
        {
            if (dgvPedidos.CurrentRow != null)
            {
                if (long.Parse(dgvPedidos.CurrentRow.Cells["colIdTraspaso"].Value.ToString()) > 0)
                {
                    frmTraspaso frmTraspaso = new frmTraspaso();
                    frmTraspaso.inicializar(long.Parse(dgvPedidos.CurrentRow.Cells["colIdTraspaso"].Value.ToString()),
                        long.Parse(dgvPedidos.CurrentRow.Cells["colIdSucursalOrigen"].Value.ToString()), this);
                }
                else
                {
                    cargarPedidolocal();
                }
            }
        }

        private void txtFechaInicio_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                busquedaInformacion();
            }
        }

        /// <summary>
        /// Entry point for IOpenerActualizaciones. Like the refresh button, it repeats the search
        /// and resets the consecutive filter.
        /// </summary>
        public void ejecutarActualizacion()
        {
            busquedaInformacion();
        }

        private void txtConsecutivo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                // TryParse fills validacionConsecutivo before the search. "42" gives 42 and true,
                // so the box keeps its text. Blank or non-numeric input gives 0 and false, and
                // busquedaInformacion then clears the box.
                busquedaInformacion(int.TryParse(txtConsecutivo.Text.Trim(), out validacionConsecutivo));
            }
        }

        private void txtConsecutivo_KeyPress(object sender, KeyPressEventArgs e)
        {
            Utils.soloNumeros(sender, e);
        }

        /// <summary>
        /// Column 9 holds the page count. More than one page turns the cell red and bold, over the
        /// green used for columns 7 to 9.
        /// </summary>
        private void dgvPedidos_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (Utils.inList(e.ColumnIndex, new int[] { 7, 8, 9 }))
            {
                e.CellStyle.BackColor = System.Drawing.Color.DarkSeaGreen;
            }

            if (e.ColumnIndex == 9)
            {
                if (int.Parse(e.Value.ToString()) > 1)
                {
                    e.CellStyle.BackColor = System.Drawing.Color.IndianRed;
                    e.CellStyle.Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                }
            }
        }

        /// <summary>
        /// Selected cells paint with SelectionBackColor, not BackColor, so the CellFormatting
        /// colours are hidden on the current row. This handler reapplies the green, and the red
        /// when the page count is over one.
        /// </summary>
        private void dgvPedidos_SelectionChanged(object sender, EventArgs e)
        {
            if (dgvPedidos.CurrentRow == null)
            {
                return;
            }
            dgvPedidos.CurrentRow.Cells["colTotal"].Style.SelectionBackColor = Color.DarkSeaGreen;
            dgvPedidos.CurrentRow.Cells["colProductos"].Style.SelectionBackColor = Color.DarkSeaGreen;
            dgvPedidos.CurrentRow.Cells["colHojas"].Style.SelectionBackColor = Color.DarkSeaGreen;
            if (dgvPedidos.CurrentRow != null && int.Parse(dgvPedidos.CurrentRow.Cells["colHojas"].Value.ToString()) > 1)
            {
                dgvPedidos.CurrentRow.Cells["colHojas"].Style.SelectionBackColor = Color.IndianRed;
            }
        }
    }
}
