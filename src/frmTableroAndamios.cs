/*
 * Builds a board of order cards from a date-based report and lets the user filter and open them.
 * Loading the form, the refresh button and Enter in the date picker all call buscarPedidos, which
 * queries the report for the picked date and keeps one card per row in pedidosLocales. The cards
 * then go into flpPedidos, either directly or through filtrarCatalogo. Filtering never re-queries;
 * it only re-adds matching cards from pedidosLocales. At most 150 cards are placed at a time.
 */
using Common.Objetos;
using Common.ValueObjects;
using Domain.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmTableroAndamios : Form, Common.Contracts.IOpenerActualizaciones
    {
        /// <summary>
        /// Holds the card built last in buscarPedidos; each row replaces it.
        /// </summary>
        private CustomControls.ListElement listElement = new CustomControls.ListElement();
        /// <summary>
        /// Every card from the last query, shown or not; filtering draws from here, and only
        /// buscarPedidos disposes these cards.
        /// </summary>
        private List<CustomControls.ListElement> pedidosLocales = new List<CustomControls.ListElement>();
        ReporteModelo reporteModelo = new ReporteModelo();

        public frmTableroAndamios()
        {
            InitializeComponent();
        }

        private void frmTablero_Load(object sender, EventArgs e)
        {
            buscarPedidos();
        }

        #region Metodos
        /// <summary>
        /// El largo por registro se calcula de forma dinamica según el ancho disponible en el FlowLayout
        /// </summary>
        private int largoRegistro()
        {
            // Fits as many 356-pixel columns as the width allows, then spreads the leftover width
            // over them. For a width of 1246: 3 columns, 178 left over, 178/3 = 59, so 356 + 59 -
            // 12 = 403. A width under 356 gives 0 columns and returns 356.
            int columnas = flpPedidos.Width / 356;
            int largoReal = flpPedidos.Width % 356;
            int largoBase = 356;

            if (largoReal > 0 && columnas > 0)
            {
                largoBase = largoBase + (largoReal / columnas) - 12;
            }

            return largoBase;
        }

        private void buscarPedidos()
        {
            int largoBase = largoRegistro();

            // Controls.Clear only detaches the cards, so the old cards are disposed here before
            // the list is emptied.
            flpPedidos.Controls.Clear();
            foreach (var pedido in pedidosLocales)
            {
                pedido.Dispose();
            }
            pedidosLocales.Clear();

            var tmpPedido = reporteModelo.reporteAndamiosTablero(new ReporteDTO { fechaInicio = txtFechaInicio.Value });
            FlujoPedido flujoPedido = (FlujoPedido)(-1);
            // When the report has no rows, the panel stays empty and lblNumeroRegistros keeps its
            // previous text.
            if (tmpPedido != null && tmpPedido.reporte != null && tmpPedido.reporte.Rows.Count > 0)
            {
                foreach (DataRow row in tmpPedido.reporte.Rows)
                {
                    // Int32.Parse throws if flujoPedido is not numeric; a value outside the cases
                    // below leaves imageEstatus null.
                    flujoPedido = ((FlujoPedido)Int32.Parse(row["flujoPedido"].ToString()));
                    Image imageEstatus = null;

                    var backColor = Color.Lavender; var foreColor = Color.Thistle;
                    // Any tipo containing "T-" gets the two colours swapped.
                    if (row["tipo"].ToString().Contains("T-"))
                    {
                        backColor = Color.Thistle; foreColor = Color.Lavender;
                    }

                    switch (flujoPedido)
                    {
                        case FlujoPedido.CAPTURADO:
                            imageEstatus = Properties.Resources.save32x32;
                            break;
                        case FlujoPedido.LOGISTICA:
                            imageEstatus = Properties.Resources.imprimir32x32;
                            break;
                        case FlujoPedido.EMPACADO:
                            imageEstatus = Properties.Resources.proceso32x32;
                            break;
                        case FlujoPedido.CARGA:
                            imageEstatus = Properties.Resources.cargando32x32;
                            break;
                        case FlujoPedido.ENRUTA:
                            imageEstatus = Properties.Resources.enRuta32x32;
                            break;
                        case FlujoPedido.ENTREGADO:
                            imageEstatus = Properties.Resources.entregado32x32;
                            break;
                        case FlujoPedido.CANCELADO:
                            imageEstatus = Properties.Resources.cancelado32x32;
                            break;
                        case FlujoPedido.CAPTURANDO:
                            imageEstatus = Properties.Resources.cliente32x32;
                            break;
                        case FlujoPedido.ENOBRA:
                            imageEstatus = Properties.Resources.frente32x32;
                            break;
                        case FlujoPedido.NOENTREGADO:
                            imageEstatus = Properties.Resources.noEntregado32x32;
                            break;
                    }

                    // Only a tipo exactly equal to "T-" pads the consecutivo to 5 digits; every
                    // other tipo pads it to 6.
                    string strikethrough = row["tipo"].ToString().Equals("T-") ? "00000":"000000";

                    // With tipo "T-", consecutivo 42 and numeroViaje 2, Consecutivo reads
                    // "T-00042-2"; numeroViaje "1" adds no suffix. TextoFiltro leaves out the tipo
                    // and is upper-cased, so filtrarCatalogo must upper-case its text too.
                    // TagImagen joins consecutivo, viaje and tipo with '#' in the order
                    // ImagenEstatus_DoubleClick splits them.
                    listElement = new CustomControls.ListElement
                    {
                        Name = row["idRenta"].ToString() + "_" + row["consecutivo"].ToString(),
                        Consecutivo = row["tipo"].ToString() + Int32.Parse(row["consecutivo"].ToString()).ToString(strikethrough) + 
                        (row["numeroViaje"].ToString().Equals("1") ? "" : "-" + row["numeroViaje"].ToString()),
                        Cliente = row["cliente"].ToString(),
                        FechaCreacion = row["fechaCreacion"].ToString(),
                        FechaEntrega = row["fechaEntrega"].ToString(),
                        Comentarios = row["direccion"].ToString(),
                        TextoFiltro = String.Format("{0} {1} {2}", Int32.Parse(row["consecutivo"].ToString()).ToString(strikethrough), row["cliente"].ToString(),
                                                    row["direccion"].ToString()).ToUpper(),
                        TagImagen = row["consecutivo"].ToString() + "#" + row["numeroViaje"].ToString() + "#" + row["tipo"].ToString(),
                        Imagen = imageEstatus,
                        Size = new Size(largoBase, 100),
                        Usuario = "[" + row["usuario"].ToString() + "]",
                        FondoDatosPedido = foreColor,
                        FondoElemento = backColor
                    };

                    listElement.ImagenEstatus.DoubleClick += ImagenEstatus_DoubleClick;

                    pedidosLocales.Add(listElement);
                }

                // Reapplies any filter already typed, so a refresh keeps the current filter.
                if (txtFiltro.Text.Trim().Length > 0)
                {
                    filtrarCatalogo(txtFiltro.Text.Trim().ToUpper());
                }
                else
                {
                    flpPedidos.Controls.AddRange(pedidosLocales.Take(150).ToArray());
                }

                // Shows how many cards are on screen, never more than 150, not how many rows came
                // back.
                lblNumeroRegistros.Text = flpPedidos.Controls.Count.ToString();
            }
        }

        private void ImagenEstatus_DoubleClick(object sender, EventArgs e)
        {
            // Expects the PictureBox Tag in the consecutivo#viaje#tipo form built for TagImagen; a
            // short or non-numeric tag throws here.
            string[] parametros = ((PictureBox)sender).Tag.ToString().Split('#');

            int consecutivo = Int32.Parse(parametros[0]);
            int viaje = Int32.Parse(parametros[1]);
            string tipo = parametros[2];
            // Opens frmAndamios modally only for a positive consecutivo, passing it through
            // txtConsecutivo.
            if (consecutivo > 0)
            {
                Formularios.frmAndamios frmAndamios = new Formularios.frmAndamios();
                frmAndamios.vieneDePresupuestos = true;
                frmAndamios.txtConsecutivo.Text = consecutivo.ToString();
                frmAndamios.ShowDialog(this);
            }
        }

        /// <summary>
        /// Runs on every keystroke; an empty filter matches every card, so the first 150 return.
        /// </summary>
        private void txtFiltro_TextChanged(object sender, EventArgs e)
        {
            filtrarCatalogo(txtFiltro.Text.Trim().ToUpper());
        }

        private void filtrarCatalogo(string tmpFiltro)
        {
            // Width is recomputed because the panel may have been resized since the cards were
            // built.
            int largoBase = largoRegistro();

            flpPedidos.Controls.Clear();
            // Select is lazy and Take stops after 150 matches, so only the cards actually placed
            // get their size updated.
            flpPedidos.Controls.AddRange(pedidosLocales.Where(i => i.TextoFiltro.Contains(tmpFiltro)).Select(i =>
            {
                i.Size = new Size(largoBase, 100);
                return i;
            }).Take(150).ToArray());

            lblNumeroRegistros.Text = flpPedidos.Controls.Count.ToString();
        }

        private void btnRefrescar_Click(object sender, EventArgs e)
        {
            buscarPedidos();
        }

        private void txtFechaInicio_KeyDown(object sender, KeyEventArgs e)
        {
            // Changing the date alone does not reload; the user must press Enter or click refresh.
            if (e.KeyData == Keys.Enter)
            {
                buscarPedidos();
            }
        }
        #endregion

        /// <summary>
        /// Called through IOpenerActualizaciones; it only shows an alert and does not reload the
        /// board.
        /// </summary>
        public void ejecutarActualizacion()
        {
            Common.Cache.Mensajes.alert("Actualización de tablero desde principal", "Alertas");
        }
    }
}
