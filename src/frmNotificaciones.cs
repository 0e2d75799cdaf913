/*
 * Shows a list of notification records in a modal grid, colours each row by its tipo value, and
 * lets the user filter by element and tipo. The caller uses inicilizar, which stores the list,
 * sets up the combo and grid, and then blocks in ShowDialog. Every filter step rebuilds the grid
 * from the stored notificaciones field through filtrar, which also recomputes the counter labels.
 * btnRefrescar_Click reloads that field from reporteModelo and applies the misPendientes
 * restriction again before filtering. Double-clicking a row opens a detail form chosen by the
 * row's element.
 */
using Common.Cache;
using Common.Objetos;
using Common.Utils;
using Common.ValueObjects;
using Domain.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmNotificaciones : Form
    {
        /// <summary>
        /// Used only by btnRefrescar_Click to reload the notifications.
        /// </summary>
        ReporteModelo reporteModelo = new ReporteModelo();
        

        public frmNotificaciones()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Holds the unfiltered source list. filtrar always filters from this field, never from the
        /// grid's current contents.
        /// </summary>
        IEnumerable<NotificacionDTO> notificaciones = new List<NotificacionDTO>();
        /// <summary>
        /// Kept so that a refresh applies the same creator-and-tipo restriction as the first load.
        /// </summary>
        bool misPendientes = false;

        /// <summary>
        /// The method ends in ShowDialog, so it blocks until the form closes. soloFoliosRojos
        /// changes only the header area and title, not the rows.
        /// </summary>
        public void inicilizar(List <NotificacionDTO> notificaciones, bool misPendientes, bool soloFoliosRojos, IWin32Window owner)
        {
            this.misPendientes = misPendientes;
            // The field is set before the combo is bound because binding and selecting in the
            // combo can raise SelectedIndexChanged, which runs filtrar and reads this field.
            this.notificaciones = notificaciones;
            

            // Distinct collapses enum members that share a value. The combo keeps only the member
            // with value -1, Remisiones and Traspasos, in numeric order.
            cboElementoNotificacion.DataSource = Enum.GetValues(typeof(Elemento)).OfType<Elemento>().Distinct().OrderBy(x => (int)x).Where(x => (int)x == -1 ||
                x == Elemento.Remisiones || x == Elemento.Traspasos).ToList();
            cboElementoNotificacion.SelectedItem = Elemento.todos;

            // The designer columns must stay in their fixed order, because cells are later read by
            // index: 0 is the folio, 11 the element and 12 the tipo.
            dgvNotificaciones.AutoGenerateColumns = false;

            if (this.misPendientes)
            {
                // ocultamos los elementos de tipo, ya que son para gerencia
                panelControles.Visible = false;

                // filtramos las notificaciones por aquellas que el usuario en sesion a creado, y que sean tipo 0 y 1
                dgvNotificaciones.DataSource = this.notificaciones.Where(x => (x.tipo == 0 || x.tipo == 1) && x.usuarioCreacion == UsuarioLoginCache.username).ToList();
            }
            else
            {
                dgvNotificaciones.DataSource = this.notificaciones;
            }

            if (soloFoliosRojos)
            {
                // The width is derived from the flow panel so the banner spans the header row. For
                // example, a 1203-pixel-wide layoutBotones gives a 1183-pixel banner.
                panelFoliosRojos.Size = new Size(layoutBotones.Width - 20, 39);
                panelControles.Visible = false;
                panelRefrescar.Visible = false;
                panelFoliosRojos.Visible = true;

                lblFoliosRojos.Text = "Favor de proporcionar el folio rojo de los siguientes elementos";
                this.Text = "Notificación de folios rojos";
            }
            

            ShowDialog(owner);
        }

        /// <summary>
        /// This runs after every DataSource change, so the colours are reapplied each time filtrar
        /// rebinds. The colours match the counter labels: tipo 0 gets the lilac of No Impresas, 1
        /// the IndianRed of Express, and 2 the DarkSeaGreen of Folios Rojos. Rows with any other
        /// tipo keep the default style.
        /// </summary>
        private void dgvNotificaciones_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // colores
            // 0 - no impresos
            // 1 - express
            // 2 - folio rojo

            foreach (DataGridViewRow r in dgvNotificaciones.Rows)
            {
                if (r.Cells[12].Value.ToString().Equals("0"))
                {
                    r.DefaultCellStyle.BackColor = Color.FromArgb(192, 192, 255);
                }

                if (r.Cells[12].Value.ToString().Equals("1"))
                {
                    r.DefaultCellStyle.BackColor = Color.IndianRed;
                }

                if (r.Cells[12].Value.ToString().Equals("2"))
                {
                    r.DefaultCellStyle.BackColor = Color.DarkSeaGreen;
                }

            }
            // Stops the grid from highlighting the first row after binding.
            dgvNotificaciones.ClearSelection();
        }

        private void dgvNotificaciones_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if(dgvNotificaciones.CurrentRow != null)
            {
                if(dgvNotificaciones.Rows.Count > 0)
                {
                    int consecutivo = int.Parse(dgvNotificaciones.CurrentRow.Cells[0].Value.ToString());

                    // Las columnas son diferentes dependiento el elemento
                    // El elemento está en la columna 11
                    if(Utils.ParseEnum<Elemento>(dgvNotificaciones.CurrentRow.Cells[11].Value.ToString()) == Elemento.Remisiones)
                    {
                        if(consecutivo == 0)
                        {
                            return;
                        }

                        // ShowDialog blocks, so the default cursor is restored only after the
                        // detail form closes.
                        Cursor.Current = Cursors.WaitCursor;
                        frmRemision frmRemisiones = new frmRemision();
                        frmRemisiones.vieneDePresupuestos = true;
                        frmRemisiones.txtConsecutivo.Text = consecutivo.ToString();
                        frmRemisiones.ShowDialog(this);
                        Cursor.Current = Cursors.Default;

                    }
                    else if (Utils.ParseEnum<Elemento>(dgvNotificaciones.CurrentRow.Cells[11].Value.ToString()) == Elemento.Andamios)
                    {
                        if (consecutivo == 0)
                        {
                            return;
                        }

                        Cursor.Current = Cursors.WaitCursor;
                        frmAndamios frmAndamios = new frmAndamios();
                        frmAndamios.vieneDePresupuestos = true;
                        frmAndamios.txtConsecutivo.Text = consecutivo.ToString();
                        frmAndamios.ShowDialog(this);
                        Cursor.Current = Cursors.Default;

                    }
                    else
                    {
                        frmTraspaso frmTraspaso = new frmTraspaso();
                        frmTraspaso.vieneDeReporte = true;
                        frmTraspaso.tmpConsecutivoReporte = consecutivo.ToString();
                        frmTraspaso.ShowDialog(this);
                    }

                }
            }
        }

        private void cboElementoNotificacion_SelectedIndexChanged(object sender, EventArgs e)
        {
            filtrar(-1);
        }

        /// <summary>
        /// A tipo of -1 applies no tipo filter, and 0, 1 or 2 restrict the rows. For example,
        /// choosing Remisiones and then calling filtrar(1) binds only the rows whose element is
        /// Remisiones and whose tipo is 1.
        /// </summary>
        private void filtrar(int tipo)
        {
            Elemento elementoSeleccionado = (Elemento)cboElementoNotificacion.SelectedItem;

            if ((int)elementoSeleccionado == -1)
            {
                dgvNotificaciones.DataSource = notificaciones;
            }
            else
            {
                dgvNotificaciones.DataSource = notificaciones.Where(x => x.elemento == elementoSeleccionado).ToList();
            }

            if(tipo >= 0)
            {
                if ((int)elementoSeleccionado == -1)
                {
                    dgvNotificaciones.DataSource = notificaciones.Where(x => x.tipo == tipo).ToList();
                }
                else
                {
                    dgvNotificaciones.DataSource = notificaciones.Where(x => x.tipo == tipo && x.elemento == elementoSeleccionado).ToList();
                }
            }
            
            lblNumeroRegistros.Text = dgvNotificaciones.Rows.Count.ToString();

            // The counters are computed from the bound list, not the full source. After
            // filtrar(1), the No Impresas and Folios Rojos counters therefore show 0. If the bound
            // source is not a List<NotificacionDTO>, every counter shows 0.
            List<NotificacionDTO> tmpLista = dgvNotificaciones.DataSource as List<NotificacionDTO>;
            if(tmpLista == null)
            {
                tmpLista = new List<NotificacionDTO>();
            }


            lblNumeroNoImpresas.Text = tmpLista.Count(x => x.tipo == 0).ToString();
            lblNumeroPedidosExpress.Text = tmpLista.Count(x => x.tipo == 1).ToString();
            lblNumeroFoliosRojos.Text = tmpLista.Count(x => x.tipo == 2).ToString();

        }

        /// <summary>
        /// Each counter label works as a filter button for its own tipo. This one resets the filter
        /// to all tipos.
        /// </summary>
        private void lblNumeroRegistros_Click(object sender, EventArgs e)
        {
            filtrar(-1);
        }

        private void lblNumeroNoImpresas_Click(object sender, EventArgs e)
        {
            filtrar(0);
        }

        private void lblNumeroPedidosExpress_Click(object sender, EventArgs e)
        {
            filtrar(1);
        }

        private void lblNumeroFoliosRojos_Click(object sender, EventArgs e)
        {
            filtrar(2);
        }

        private void btnRefrescar_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            // The two permission checks are passed as flags to the report query.
            notificaciones = reporteModelo.reporteNotificaciones(UsuarioLoginCache.permisos.Contains("VEN_REM_F_ROJO"),
                UsuarioLoginCache.permisos.Contains("VEN_TRAS_F_ROJO"));
            
            if(misPendientes)
            {
                notificaciones = notificaciones.Where(x => (x.tipo == 0 || x.tipo == 1) && x.usuarioCreacion == UsuarioLoginCache.username).ToList();
            }

            // The current element selection is kept, but any tipo filter chosen through a counter
            // is dropped.
            filtrar(-1);

            Cursor.Current = Cursors.Default;
        }

        private void dgvNotificaciones_Leave(object sender, EventArgs e)
        {
            dgvNotificaciones.ClearSelection();
        }

        private void frmNotificaciones_KeyDown(object sender, KeyEventArgs e)
        {
            // The designer sets KeyPreview, so Escape closes the form even while the grid has
            // focus.
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }
    }
}
