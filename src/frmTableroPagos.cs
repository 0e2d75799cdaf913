/*
 * Shows a borderless board of unpaid items, one ListElementPagar control per report row, and lets
 * the user pay them or open their detail forms. cargarElementosSinPagar rebuilds the master list
 * elementosPendientes from the report and fills the flow panel from it, either directly or through
 * filtrarCatalogo. The form load, the refresh button, a successful payment and a double-click on a
 * consecutive label all run that rebuild again. The click handlers get their data only from
 * '#'-joined strings in control tags, which they split and parse by position.
 */
using Common.Utils;
using Common.Objetos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Presentation.CustomControls;
using Domain.Models;
using System.Drawing;
using Presentation.DataSets;
using Presentation.Properties;
using Presentation.Reportes;
using Common.Cache;
using Common.Enums;
using Timer = System.Windows.Forms.Timer;
using Domain.Services.Communication;
using Microsoft.AspNetCore.SignalR.Client;
using System.Net.NetworkInformation;
using System.Threading;
using Common.Utils.Webcam;

namespace Presentation.Formularios
{
    public partial class frmTableroPagos : Form
    {
        /// <summary>
        /// Used with SC_MOVE_CAPTION in moverVentana, because the designer sets the form to have no
        /// border or title bar.
        /// </summary>
        private const int WM_SYSCOMMAND = 0x112;
        private const int SC_MOVE_CAPTION = 0xF012;

        /// <summary>
        /// Master list of every control built from the last report, whether or not the current
        /// filter shows it. filtrarCatalogo always reads from this list, not from the panel.
        /// </summary>
        private List<ListElementPagar> elementosPendientes = new List<ListElementPagar>();
        private ReporteModelo reporteModelo = new ReporteModelo();

        public frmTableroPagos()
        {
            InitializeComponent();
        }

        private void btnCerrar_Click_1(object sender, EventArgs e)
        {
            this.Close();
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
        /// Releasing the mouse capture and then sending the system move command makes Windows run
        /// its own drag loop, as if the user had grabbed a title bar.
        /// </summary>
        private void moverVentana()
        {
            Common.Utils.Utils.ReleaseCapture();
            Common.Utils.Utils.SendMessage(Handle, WM_SYSCOMMAND, SC_MOVE_CAPTION, 0);
        }
        private void frmTablero_Load(object sender, EventArgs e)
        {
            cargarElementosSinPagar();
        }
        /// <summary>
        /// Clearing the panel does not dispose the controls it held, so the previous elements are
        /// disposed explicitly before the list is emptied and rebuilt. If the report is null or has
        /// no rows, nothing is added and the panel stays empty.
        /// </summary>
        private void cargarElementosSinPagar()
        {
            flpElementosPendientes.Controls.Clear();
            foreach (ListElementPagar elementoAnterior in elementosPendientes)
            {
                elementoAnterior.Dispose();
            }
            elementosPendientes.Clear();
            // A fresh ReporteDTO carries no criteria, so the query returns the whole pending list.
            ReporteDTO tmpReporte = reporteModelo.reportePedidosTableroPagos(new ReporteDTO());
            int numeroRegistros = 0;
            if (tmpReporte != null && tmpReporte.reporte != null && tmpReporte.reporte.Rows.Count > 0)
            {
                Image tmpImagen = null;

                foreach (DataRow row in tmpReporte.reporte.Rows)
                {
                    numeroRegistros++;
                    // The numeric column "tipo" selects the letter icon; int.Parse throws if the
                    // value is not an integer.
                    switch (int.Parse(row["tipo"].ToString()))
                    {
                        case 0:
                            tmpImagen = Properties.Resources.letraT32x32;
                            break;
                        case 1:
                            tmpImagen = Properties.Resources.letraR32x32;
                            break;
                        case 2:
                            tmpImagen = Properties.Resources.letraC32x32;
                            break;
                        case 3:
                            tmpImagen = Properties.Resources.letraN32x32;
                            break;
                        case 4:
                            tmpImagen = Properties.Resources.letraL32x32;
                            break;
                        case 5:
                            tmpImagen = Properties.Resources.letraA32x32;
                            break;
                        default:
                            break;
                    }
                    // The listElement field only keeps the most recent control. "C2" formats the
                    // amount as currency with two decimals under the current culture, so 1234.5
                    // becomes "$1,234.50" in a culture that uses $ and comma grouping.
                    listElement = new ListElementPagar
                    {
                        Consecutivo = row["Folio"].ToString(),
                        Monto = double.Parse(row["Monto"].ToString()).ToString("C2"),
                        Imagen = tmpImagen,
                        TagImagen = row["referencia"].ToString() + "#" + row["fecha"].ToString() + "#" + row["Monto"].ToString() + "#" + row["impreso"].ToString() + "#" + row["tipo"].ToString() + "#" + row["idElemento"].ToString(),
                        TagConsecutivo = row["tipo"].ToString() + "#" + row["Folio"].ToString(),
                        Imprimir = !(row["impreso"].ToString().Equals("0") || row["tipo"].ToString().Equals("0")) || row["tipo"].ToString().Equals("0"),
                        Parcial = (row["estatus"].ToString() == "4"),
                        FechaElemento = row["fecha"].ToString(),
                    };
                    listElement.Name = listElement.TagImagen.ToString();
                    listElement.ImagenEstatus.MouseDoubleClick += new MouseEventHandler(abrirVentanaPagos);

                    // Only rows whose tipo is not 0 get a clickable consecutive label that opens a
                    // detail form.
                    if (int.Parse(row["tipo"].ToString()) != 0)
                    {
                        listElement.lblConsecutivo.MouseDoubleClick += new MouseEventHandler(LblConsecutivo_MouseDoubleClick);
                        listElement.lblConsecutivo.Cursor = Cursors.Hand;
                    }
                    elementosPendientes.Add(listElement);
                }
                // Both paths check the filter text in the same trimmed, uppercase form. Without a
                // filter, every element is added, with no 150-item cap.
                if (this.txtFiltro.Text.Trim().Length > 0)
                {
                    filtrarCatalogo(this.txtFiltro.Text.Trim().ToUpper());
                }
                else
                {
                    this.flpElementosPendientes.Controls.AddRange(elementosPendientes.ToArray());
                }
                this.lblNumeroRegistros.Text = numeroRegistros.ToString();

            }
        }

        /// <summary>
        /// The label tag is read as "type#number". Types 1, 2 and 3 open frmRemision, type 5 opens
        /// frmAndamios, and other types open nothing. A number of 0 or less skips the form as well.
        /// </summary>
        private void LblConsecutivo_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            string[] tag = ((Label)sender).Tag.ToString().Split('#');

            int consecutivo = 0;
            bool esNumero = int.TryParse(tag[1], out consecutivo);

            if (esNumero)
            {
                switch (tag[0])
                {
                    case "1":
                    case "2":
                    case "3":
                        {
                            if (consecutivo > 0)
                            {
                                frmRemision frmRemision = new frmRemision();
                                frmRemision.vieneDePresupuestos = true;
                                frmRemision.txtConsecutivo.Text = consecutivo.ToString();
                                frmRemision.ShowDialog(this);
                            }
                        }
                        break;
                    case "5":
                        {

                            if (consecutivo > 0)
                            {
                                frmAndamios andamio = new frmAndamios();
                                andamio.vieneDePresupuestos = true;
                                andamio.txtConsecutivo.Text = consecutivo.ToString();
                                andamio.ShowDialog(this);
                            }
                        }
                        break;
                    default:
                        break;
                }

                // The board reloads after any tag whose number parses, even when no form was
                // shown, so changes made in the dialog appear on the board.
                cargarElementosSinPagar();
            }
        }

        /// <summary>
        /// Payment is refused unless the cached device type is TiposEquipo.CAJA or MOSTRADOR.
        /// </summary>
        private void abrirVentanaPagos(object sender, MouseEventArgs e)
        {
            if (UsuarioLoginCache.tipoEquipo.tipoEquipo.idTipo != (int)TiposEquipo.CAJA && UsuarioLoginCache.tipoEquipo.tipoEquipo.idTipo != (int)TiposEquipo.MOSTRADOR)
            {
                Mensajes.alert("El equipo no está configurado para realizar pagos. Favor de validar.", "Pago de Tickets");
                return;
            }

            // The tag is read by position: 0 is a letter code, 1 the consecutive number, 2 the
            // date, 3 the total, 4 the printed flag, 5 the remission type and 6 the element id.
            // All of these are parsed before the check on the number, and only the number uses
            // TryParse, so the other fields must be well formed.
            string[] tag = ((PictureBox)sender).Tag.ToString().Split('#');
            string tmpTag = ((PictureBox)sender).Tag.ToString();
            int consecutivo = 0;
            bool esNumero = int.TryParse(tag[1], out consecutivo);
            DateTime tmpFecha = Convert.ToDateTime(tag[2]);
            double tmpTotal = double.Parse(tag[3]);
            string tmpImpresa = tag[4];
            string tmpTipoRemision = tag[5];
            long tmpIdElemento = long.Parse(tag[6]);
            bool res = false;
            if (esNumero)
            {
                frmPagar frmPagar = new frmPagar();
                Common.Entities.Ticket tmpTicket;
                Common.Entities.Renta tmpRenta;
                switch (tag[0])
                {
                    // A ticket is paid with the current branch from the cache, and the bool
                    // returned by pagar decides whether the board reloads.
                    case "T":
                        tmpTicket = new Common.Entities.Ticket()
                        {
                            idTicket = tmpIdElemento,
                            fechaCreacion = tmpFecha,
                            monto = tmpTotal,
                            consecutivo = consecutivo,
                            idSucursal = UsuarioLoginCache.sucursalActual.idSucursal
                        };
                        res = frmPagar.pagar(tmpTicket,this);
                        break;
                    case "A":
                        // The rental is looked up by consecutive number only. Its id, date and
                        // total are then replaced with the values from the tag before it is paid.
                        tmpRenta = new RentaModelo().buscar(new RentaDTO { idRenta = 0, consecutivo = consecutivo });
                        tmpRenta.idRenta = tmpIdElemento;
                        tmpRenta.fechaCreacion = tmpFecha;
                        tmpRenta.total = tmpTotal;
                        res = frmPagar.pagar(tmpRenta, null, this).pagado;
                        break;
                    default:
                        // Any other code is treated as a remission, which must have been printed
                        // first. A "0" printed flag stops the payment here, before frmPagar is
                        // involved.
                        if (tmpImpresa.Equals("0"))
                        {
                            MessageBox.Show("Favor de imprimir la remisión antes de pagarla.", "Pagos");
                            return;
                        }

                        Common.Entities.Remision tmpRemision = new Common.Entities.Remision()
                        {
                            idRemision = tmpIdElemento,
                            fechaCreacion = tmpFecha,
                            total = tmpTotal,
                            consecutivo = consecutivo, 
                            tipo = new Common.Catalogs.CatalogoTipoRemision() { idTipo = int.Parse(tmpTipoRemision) },
                            sucursal = UsuarioLoginCache.sucursalActual
                        };
                        res = frmPagar.pagarTablero(tmpRemision, null, this);
                        break;
                }
                // The board reloads only after a payment is reported as done.
                if (res)
                {
                    cargarElementosSinPagar();
                }
            }
        }

        private void btnRefrescar_Click(object sender, EventArgs e)
        {
            cargarElementosSinPagar();
        }

        /// <summary>
        /// The filter runs again on every keystroke.
        /// </summary>
        private void txtFiltro_TextChanged(object sender, EventArgs e)
        {
            filtrarCatalogo(this.txtFiltro.Text.Trim().ToUpper());
        }

        private void filtrarCatalogo(string tmpFiltro)
        {
            this.flpElementosPendientes.Controls.Clear();
            // Contains is case-sensitive and the filter is uppercase, so folios are matched
            // exactly as stored. For example, "12" matches "120" and "3124". An empty filter
            // matches everything, and at most 150 elements are shown.
            var tmpElementosFiltrados = elementosPendientes.Where(i => i.Consecutivo.Contains(tmpFiltro)).Take(150).ToArray();
            this.flpElementosPendientes.Controls.AddRange(tmpElementosFiltrados);
            this.lblNumeroRegistros.Text = this.flpElementosPendientes.Controls.Count.ToString();
        }
    }
}
