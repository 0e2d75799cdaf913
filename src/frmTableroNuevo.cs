/*
 * Shows a board of pedidos from ReporteModelo.reportePedidosQuemados in one list, split into an
 * express group and a normal group, with a background colour per row. Loading the form, the
 * refresh button and ejecutarActualizacion all run buscarPedidos. buscarPedidos rebuilds the list
 * and the count label through DActualizaciones.modificarControles. The load handler sets the first
 * column to zero width, and the width-changing handler keeps it there. A double-click opens the
 * selected row's folio in frmRemision as a modal dialog.
 */
using Common.Cache;
using Common.Catalogs;
using Common.Contracts;
using Common.Delegados;
using Common.Utilities;
using Domain.Models;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
namespace Presentation.Formularios
{
    public partial class frmTableroNuevo : Form, IOpenerActualizaciones
    {

        #region atributos
        ReporteModelo reporteModelo = new ReporteModelo();
        /// <summary>
        /// Both groups are created once and reused on every reload, and each row joins one of them
        /// according to its envioExpress flag.
        /// </summary>
        ListViewGroup grupoExpress = new ListViewGroup("PEDIDOS EXPRESS", HorizontalAlignment.Center);
        ListViewGroup grupoNormales = new ListViewGroup("PEDIDOS NORMALES", HorizontalAlignment.Center);
        DActualizaciones actualizaciones = new DActualizaciones();
        #endregion
        public frmTableroNuevo()
        {
            InitializeComponent();
        }

        private void frmTablero_Load(object sender, EventArgs e)
        {
            // Width 0 hides the id column, and listaQuemados_ColumnWidthChanging stops the user
            // from widening it again; the groups are added before buscarPedidos so the new rows
            // can be placed in them.
            listaQuemados.Columns[0].Width = 0;
            listaQuemados.Groups.Add(grupoExpress);
            listaQuemados.Groups.Add(grupoNormales);
            buscarPedidos();
        }

        private void buscarPedidos()
        {
            actualizaciones.modificarControles(0, listaQuemados, null);
            actualizaciones.modificarControles(0, lblNumeroRegistros, "0");
            Cursor.Current = Cursors.WaitCursor;
            // The report is requested with the current time, and a null or empty result skips
            // building rows.
            List<CatalogoPedidosQuemados> tiempos = reporteModelo.reportePedidosQuemados(DateTime.Now);
            if (tiempos != null && tiempos.Count() > 0)
            {
                // Each record becomes one row whose subitems follow the column order, with image
                // index 1, black text, the record's own background colour and a bold Arial 10
                // font.
                ListViewItem[] renglones = tiempos.Select(c => new ListViewItem(new string[]
                {
                    c.idRemision.ToString(), c.consecutivo, c.fechaCreacion.ToString(),c.fechaEntrega.ToString(),
                    c.atiende,c.tipo,c.comentarios,c.estatus.ToString(),c.tiempoTranscurrido,
                }, 1, Color.Black, c.colorFondo, new Font("Arial", 10, FontStyle.Bold), c.envioExpress ? grupoExpress : grupoNormales)).ToArray();
                actualizaciones.modificarControles(1, listaQuemados, renglones);
            }
            // Code 2 is applied to every column index except 0, the hidden id, and 6, the comments
            // column.
            actualizaciones.modificarControles(2, listaQuemados, null, 1);
            actualizaciones.modificarControles(2, listaQuemados, null, 2);
            actualizaciones.modificarControles(2, listaQuemados, null, 3);
            actualizaciones.modificarControles(2, listaQuemados, null, 4);
            actualizaciones.modificarControles(2, listaQuemados, null, 5);
            actualizaciones.modificarControles(2, listaQuemados, null, 7);
            actualizaciones.modificarControles(2, listaQuemados, null, 8);
            actualizaciones.modificarControles(0, lblNumeroRegistros, listaQuemados.Items.Count.ToString());
            Cursor.Current = Cursors.Default;
        }

        private void btnRefrescar_Click(object sender, EventArgs e)
        {
            buscarPedidos();
        }

        /// <summary>
        /// IOpenerActualizaciones member; it reloads the board the same way the refresh button
        /// does.
        /// </summary>
        public void ejecutarActualizacion()
        {
            buscarPedidos();
        }

        private void listaQuemados_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            if (e.ColumnIndex == 0)
            {
                //decimos que la columna del ID no se va a poder acomodar, y le forzamos su ancho en 0 que ni siquiera se puede agrandar
                e.Cancel = true;
                e.NewWidth = listaQuemados.Columns[e.ColumnIndex].Width;
            }
        }

        private void listaQuemados_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (listaQuemados.SelectedItems.Count > 0)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    ListViewItem renglon = listaQuemados.SelectedItems[0];
                    // The folio column text is cut at the first '-' and parsed, so "1520-B" gives
                    // 1520; a folio that is not numeric throws, and the catch below reports it.
                    long idRemision = long.Parse(renglon.SubItems[1].Text.Trim().Split('-')[0].Trim());
                    frmRemision pedido = new frmRemision();
                    pedido.vieneDePresupuestos = true;
                    pedido.txtConsecutivo.Text = idRemision.ToString();
                    pedido.ShowDialog(this);
                    Cursor.Current = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Mensajes.alert("Ocurrió un error al cargar la remisión. Favor de intentarlo nuevamente.\n\n" + ex.Message, this.Text);
            }
        }
    }
}
