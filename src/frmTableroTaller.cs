/*
 * Shows open workshop orders as cards in a flow panel, one ControlOrdenTaller per order, with a
 * text box that narrows the cards without querying again. cargarOrdenes runs on load and on
 * refresh, fetches the orders from OrdenTallerModelo, keeps them in listaOrdenes and builds each
 * card through mostrarOrdenTrabajo. filtrarCatalogo rebuilds the cards from that cached list.
 * Double-clicking a card's status image reads the order id stored in the image's Tag and opens
 * frmOrdenTrabajo. The board reloads when that form returns a positive id.
 */
using Common.Cache;
using Common.Catalogs;
using Common.Contracts;
using Common.Delegados;
using Common.Entities;
using Common.ValueObjects;
using Domain.Models;
using Presentation.CustomControls;
using Presentation.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmTableroTaller : Form, IOpenerExtensiones
    {

        #region atributos
        private ComponentResourceManager resources = new ComponentResourceManager(typeof(frmTableroTaller));
        private ExtensionModelo extensionModelo = new ExtensionModelo();
        private DActualizaciones dActualizaciones = new DActualizaciones();
        OrdenTallerModelo ordenTallerModelo = new OrdenTallerModelo();
        /// <summary>
        /// Result of the last cargarOrdenes call; the text filter works on this list in memory, and
        /// it stays null until the first load.
        /// </summary>
        List<OrdenTaller> listaOrdenes = null;
        #endregion

        public frmTableroTaller()
        {
            InitializeComponent();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Picks layout values from the card count, testing the when guards from top to bottom: 60
        /// matches only the first case (8, 8, font 8); 45 the second (8, 7, font 8); 35 the third
        /// (8, 5, font 11); 25 the fourth (6, 5, font 11, 64x64 images); 20 or fewer keeps the
        /// defaults 5, 4, font 11 with 64x64 images.
        /// </summary>
        private (int altoglobalOrden, int altoFotoTiempo, float fuenteDatos,
            System.Drawing.Image imagenTelefono, System.Drawing.Image imagenComida) calcularTamanio(int cuantos)
        {
            int altoglobalOrden = 5;
            int altoFotoTiempo = 4;
            float fuenteDatos = 11;
            var imagenTelefono = Resources.telefonoVerde32x32;
            var imagenComida = Resources.comida32x32;

            switch (cuantos)
            {
                case var n when n > 55:
                    altoglobalOrden = 8;
                    altoFotoTiempo = 8;
                    fuenteDatos = 8;
                    break;

                case var n when n > 40:
                    altoglobalOrden = 8;
                    altoFotoTiempo = 7;
                    fuenteDatos = 8;
                    break;
                case var n when n > 30:
                    altoglobalOrden = 8;
                    altoFotoTiempo = 5;
                    break;
                case var n when n > 20:
                    altoglobalOrden = 6;
                    altoFotoTiempo = 5;
                    imagenTelefono = Resources.telefonoVerde64x64;
                    imagenComida = Resources.comida64x64;
                    break;
                default:
                    imagenTelefono = Resources.telefonoVerde64x64;
                    imagenComida = Resources.comida64x64;
                    break;
            }
            return (altoglobalOrden, altoFotoTiempo, fuenteDatos, imagenTelefono, imagenComida);
        }

        public void ejecutarActualizacion()
        {
            
        }

        private void frmTableroTaller_Load(object sender, EventArgs e)
        {
            cargarOrdenes();
        }

        private void cargarOrdenes()
        {
            Cursor.Current = Cursors.WaitCursor;
            // The controls are copied to a list first because disposing a control removes it from
            // flpOrdenes.Controls, which would change the collection during the loop.
            foreach (Control tmpControl in flpOrdenes.Controls.Cast<Control>().ToList()) tmpControl.Dispose();
            flpOrdenes.Controls.Clear();
            lblNumeroRegistros.Text = "0";
            //idcliente, fechaOrden inicial, fechaordenFinal, mostrarCerradas, mostrarCanceladas y tipo de orden
            listaOrdenes = ordenTallerModelo.ordenes(0, DateTime.Now, DateTime.Now, true, false, (TipoOrdenTaller)(-1));
            if (listaOrdenes != null && listaOrdenes.Count() > 0)
            {
                lblNumeroRegistros.Text = listaOrdenes.Count().ToString();
                foreach (OrdenTaller tmpOrden in listaOrdenes)
                {
                    mostrarOrdenTrabajo(tmpOrden);
                }

            }
            Cursor.Current = Cursors.Default;
        }

        private void mostrarOrdenTrabajo(OrdenTaller orden)
        {

            ControlOrdenTaller controlOrdenTaller = new ControlOrdenTaller();
            // The "00000" format pads to five digits, so 42 shows as 00042.
            controlOrdenTaller.Consecutivo.Text = orden.consecutivo.ToString("00000");

            controlOrdenTaller.Informacion.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            controlOrdenTaller.Informacion.Rows.Clear();
            // The grid is cleared and given exactly three rows; their header cells name the date,
            // the unit and the damage type, and each value goes into column 0.
            controlOrdenTaller.Informacion.Rows.Add(3);
            controlOrdenTaller.Informacion.Rows[0].HeaderCell.Value = "Fecha de reporte";
            controlOrdenTaller.Informacion.Rows[1].HeaderCell.Value = "Unidad";
            controlOrdenTaller.Informacion.Rows[2].HeaderCell.Value = "Tipo de Daño";
            controlOrdenTaller.Informacion.Rows[0].Cells[0].Value = orden.fechaCreacion.ToString();
            controlOrdenTaller.Informacion.Rows[1].Cells[0].Value = orden.camion.codigoInterno;
            controlOrdenTaller.Informacion.Rows[2].Cells[0].Value = orden.tipoOrden.ToString();
            controlOrdenTaller.ImagenEstatus.Image = obtenerImagenEstatus(orden.estatus);
            // The id is kept as text in Tag so the double-click handler can parse it back from the
            // sender.
            controlOrdenTaller.ImagenEstatus.Tag = orden.idOrdenTaller.ToString();
            controlOrdenTaller.ImagenEstatus.MouseDoubleClick += ImagenEstatus_MouseDoubleClick;
            flpOrdenes.Controls.Add(controlOrdenTaller);
        }

        private void ImagenEstatus_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            long idOrdenTaller = 0;
            // A Tag that does not parse as a long shows an alert, while one that parses to zero or
            // less is ignored with no message.
            if (long.TryParse(((PictureBox)sender).Tag.ToString(), out idOrdenTaller))
            {
                if (idOrdenTaller > 0)
                {
                    abrirOrden(idOrdenTaller);
                }
            }
            else
            {
                Mensajes.alert("No se pudo encontrar el identificador de la orden.\nFavor de validar", "Ordenes de taller");
            }
        }

        private void abrirOrden(long idOrdenTaller)
        {
            frmOrdenTrabajo frmOrden = new frmOrdenTrabajo();
            // inicializar receives this form as opener plus two zero arguments, and only a
            // positive return triggers a full reload.
            long idOrden = frmOrden.inicializar(idOrdenTaller, this, 0, 0);
            if (idOrden > 0)
            {
                cargarOrdenes();
            }
        }

        /// <summary>
        /// Maps each of the six listed statuses to its transparent image; any other value returns
        /// null, so the card has no status image.
        /// </summary>
        private System.Drawing.Image obtenerImagenEstatus(EstatusOrdenTaller estatus)
        {
            System.Drawing.Image imgEstatus = null;
            switch (estatus)
            {
                    case EstatusOrdenTaller.inicial:
                    imgEstatus = Resources.estatusTallerInicialTransparente;
                    break;
                    case EstatusOrdenTaller.reportado:
                    imgEstatus = Resources.estatusTallerReportadoTransparente;
                    break;
                    case EstatusOrdenTaller.revision:
                    imgEstatus = Resources.estatusTallerRevisionTransparente;
                    break;
                    case EstatusOrdenTaller.entaller:
                    imgEstatus = Resources.estatusTallerEnTallerTransparente;
                    break;
                    case EstatusOrdenTaller.finalizado:
                    imgEstatus = Resources.estatusTallerFinalizadoTransparente;
                    break;
                    case EstatusOrdenTaller.entregado:
                    imgEstatus = Resources.estatusTallerEntregadoTransparente;
                    break;
            }
            return imgEstatus;
        }

        private void btnRefrescar_Click(object sender, EventArgs e)
        {
            cargarOrdenes();
        }

        private void txtFiltro_TextChanged(object sender, EventArgs e)
        {
            // Filtering is skipped until orders have been loaded; the input is trimmed and
            // upper-cased first.
            if(listaOrdenes != null && listaOrdenes.Count() > 0)
            {
                filtrarCatalogo(txtFiltro.Text.Trim().ToUpper());
            }
        }

        private void filtrarCatalogo(string tmpFiltro)
        {
            
            // Starts from the full cached list, so an empty filter shows every order again.
            List<OrdenTaller> tmpLista = this.listaOrdenes;
            foreach (Control tmpControl in flpOrdenes.Controls.Cast<Control>().ToList()) tmpControl.Dispose();
            flpOrdenes.Controls.Clear();
            if (tmpFiltro.Trim().Length > 0)
            {
                // Matching is an ordinal substring test of each order's filtro against the
                // upper-cased input, so "ABC" matches a filtro of "XABCY" but not one of "xabcy".
                tmpLista = this.listaOrdenes.Where(x => x.filtro.Contains(tmpFiltro.ToUpper())).ToList();
            }
            foreach (OrdenTaller tmpOrden in tmpLista)
            {
                mostrarOrdenTrabajo(tmpOrden);
            }
        }
    }
}
