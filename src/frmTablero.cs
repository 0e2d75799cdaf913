/*
 * Loads order report rows for a start date and shows each one as a card in a flowing panel, capped
 * at 150 visible cards. buscarPedidos is the single rebuild path: form load, the refresh button
 * and Enter in the date picker all call it, and it disposes the previous cards, queries
 * reporteModelo, and fills pedidosLocales. Typing in the filter box only calls filtrarCatalogo,
 * which re-selects among the cards already built and does not query again. Card width comes from
 * largoRegistro on every rebuild or filter, so resizing the panel takes effect only then.
 * Double-clicking a card's status image opens a transfer or remision form using the data packed
 * into the image tag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Presentation.CustomControls;
using Domain.Models;
using Common.Objetos;
using Common.ValueObjects;
using Common.Cache;
using Presentation.Properties;
using Common.Contracts;

namespace Presentation.Formularios
{
    public partial class frmTablero : Form, IOpenerActualizaciones
    {
        public frmTablero()
        {
            // InitializeComponent wires the Load handler, so the first query runs when the form
            // loads, not when it is constructed.
            InitializeComponent();
        }

        #region Variables globales
        /// <summary>
        /// Objeto que contiene la estructura grafica de los elementos de la lista de pedidos
        /// </summary>
        ListElement listElement = new ListElement();

        /// <summary>
        /// Owns every card built by the last query, including ones hidden by the filter or the 150
        /// cap; they are disposed only at the start of the next buscarPedidos.
        /// </summary>
        List<ListElement> pedidosLocales = new List<ListElement>();
        ReporteModelo reporteModelo = new ReporteModelo();
        #endregion

        #region Eventos del formulario
        /// <summary>
        /// Evento de carga del formulario
        /// </summary>
        /// <param name="sender">Objeto que recibe el evento</param>
        /// <param name="e">Argumentos de la clase</param>
        private void frmTablero_Load(object sender, EventArgs e)
        {
            buscarPedidos();
        }

        #region Metodos privados
        /// <summary>
        /// Metodo que define el tamaño de las tarjetitas de remisiones
        /// </summary>
        /// <returns>Entero con el tamaño de las tarjetas</returns>
        int largoRegistro()
        {
            // Cards are 356 pixels wide at minimum; this counts how many fit per row.
            int cuantasPorFila = flpPedidos.Width / 356;
            int residuo = flpPedidos.Width % 356;
            int largoBase = 356;

            // When the panel is narrower than 356 (zero per row) or divides evenly, the base width
            // of 356 is kept.
            if (residuo > 0 && cuantasPorFila > 0)
            {
                // Leftover width is shared among the cards in a row, less 12 for margins; e.g.
                // width 1246 gives 3 per row, remainder 178, 178/3 = 59, so 356 + 59 - 12 = 403.
                largoBase = largoBase + (residuo / cuantasPorFila) - 12;
            }

            return largoBase;
        }

        /// <summary>
        /// METODO QUE BUSCA LOS PEDIDOS DE VENTAS
        /// </summary>
        void buscarPedidos()
        {
            int tmpLargoRegistro = largoRegistro();
            // The old cards are removed from the panel and disposed.
            flpPedidos.Controls.Clear();
            foreach (ListElement pedidoAnterior in pedidosLocales)
            {
                pedidoAnterior.Dispose();
            }
            pedidosLocales.Clear();

            // The flag is true when the logged-in user's permission list holds that menu key; it
            // is passed to the report query together with the picked start date.
            ReporteDTO respuesta = reporteModelo.reportePedidosTablero(new ReporteDTO
            {
                fechaInicio = txtFechaInicio.Value,
                soloTraspasos = UsuarioLoginCache.permisos.Contains("MNU_VENT_TABLERO_TRA")
            });

            FlujoPedido estatus = (FlujoPedido)(-1);

            // On a null response, a missing table or zero rows, the panel stays empty and the
            // count label keeps its previous text.
            if (respuesta != null && respuesta.reporte != null && respuesta.reporte.Rows.Count > 0 )
            {
                foreach (DataRow row in respuesta.reporte.Rows)
                {
                    // Assumes the flujoPedido column holds an integer; int.Parse throws otherwise.
                    estatus = (FlujoPedido)int.Parse(row["flujoPedido"].ToString());
                    // With the checkbox ticked, cancelled, delivered and validated orders get no
                    // card at all, so the filter cannot bring them back until the next rebuild.
                    if (chkOcultarTerminados.Checked && ( estatus == FlujoPedido.CANCELADO || estatus == FlujoPedido.ENTREGADO || estatus == FlujoPedido.VALIDADO))
                        continue;


                    Image imageEstatus = null;
                    Color colorElemento = System.Drawing.Color.Lavender;
                    Color colorTextoElemento = System.Drawing.Color.Thistle;

                    // Rows whose type contains "T-" swap the two lavender/thistle colors.
                    if (row["tipo"].ToString().Contains("T-"))
                    {
                        colorTextoElemento = System.Drawing.Color.Lavender;
                        colorElemento = System.Drawing.Color.Thistle;
                    }

                    switch (estatus)
                    {
                        case FlujoPedido.GUARDADO:
                            imageEstatus = Resources.AnimadoGuardado50x50;
                            break;
                        case FlujoPedido.IMPRESA:
                            imageEstatus = Resources.AnimadoImpreso50x50;
                            break;
                        case FlujoPedido.ENPROCESO:
                            imageEstatus = Resources.AnimadoProceso50x50;
                            break;
                        case FlujoPedido.CARGADO:
                            imageEstatus = Resources.AnimadoCargando2_50x50;
                            break;
                        case FlujoPedido.ENRUTA:
                            imageEstatus = Resources.AnimadoEnRuta50x50;
                            break;
                        case FlujoPedido.ENTREGADO:
                            imageEstatus = Resources.AnimadoEntregado4_50x50;
                            break;
                        case FlujoPedido.CANCELADO:
                            imageEstatus = Resources.AnimadoCancelado50x50;
                            break;
                        case FlujoPedido.RECOGIDOPORCLIENTE:
                            imageEstatus = Resources.AnimadoCliente_50x50;
                            break;
                        case FlujoPedido.VALIDADO:
                            imageEstatus = Resources.AnimadoFrente_50x50;
                            break;
                        case FlujoPedido.NOENTREGADO:
                            imageEstatus = Resources.AnimadoNoEntregado50x50;
                            break;
                        // Statuses not listed leave the card without a status image.
                        default:

                            break;

                    }



                    // Only a type equal to "T-" pads the consecutive to five digits; every other
                    // type pads to six.
                    string formatoConsecutivo = row["tipo"].ToString().Equals("T-") ? "00000" : "000000";

                    listElement = new ListElement {
                        Name = row["idRemision"].ToString()+"_"+ row["consecutivo"].ToString(),
                        Consecutivo = row["tipo"].ToString() + int.Parse(row["consecutivo"].ToString()).ToString(formatoConsecutivo) + (row["numeroViaje"].ToString().Equals("1") ? "" : ("-" +  row["numeroViaje"].ToString())) ,
                        Cliente = row["cliente"].ToString(),
                        FechaCreacion = row["fechaCreacion"].ToString(),
                        FechaEntrega = row["fechaEntrega"].ToString(),
                        Comentarios = row["direccion"].ToString(),
                        TextoFiltro = String.Format("{0} {1} {2}",
                                                                int.Parse(row["consecutivo"].ToString()).ToString(formatoConsecutivo),
                                                                row["cliente"].ToString(),
                                                                row["direccion"].ToString() ).ToUpper(),
                        TagImagen = row["consecutivo"].ToString() + "#" + row["numeroViaje"].ToString() + "#" + row["tipo"].ToString(),
                        Imagen = imageEstatus,
                        Size = new Size(tmpLargoRegistro, 100),
                        Usuario = "[" + row["usuario"].ToString() + "]",
                        FondoDatosPedido = colorElemento,
                        FondoElemento = colorTextoElemento
                    };

                    listElement.ImagenEstatus.DoubleClick += ImagenEstatus_DoubleClick;
                    pedidosLocales.Add(listElement);
                }

                // An existing filter text is reapplied so a refresh keeps the user's search.
                if ( txtFiltro.Text.Trim().Length > 0 )
                {
                    filtrarCatalogo(txtFiltro.Text.Trim().ToUpper());
                }
                else
                {
                    flpPedidos.Controls.AddRange(pedidosLocales.Take(150).ToArray());
                }

                lblNumeroRegistros.Text = this.flpPedidos.Controls.Count.ToString();


            }
        }
        #endregion

        /// <summary>
        /// Metodo que se ejecuta al presionar dos veces el icono de estatus de remisión
        /// </summary>
        /// <param name="sender">Objeto que recibe el evento</param>
        /// <param name="e">Argumentos de la clase</param>
        private void ImagenEstatus_DoubleClick(object sender, EventArgs e)
        {
            // Reads back the tag written in buscarPedidos; the sender is the status PictureBox of
            // the card that was double-clicked.
            string[] arrayTagImagen = ((PictureBox)sender).Tag.ToString().Split('#');

            int consecutivo = int.Parse(arrayTagImagen[0]);
            int viaje = int.Parse(arrayTagImagen[1]);
            string tipo = arrayTagImagen[2];

            // Here the type must equal "T-" exactly; the transfer form opens modeless with the
            // consecutive and trip preset.
            if (tipo.Equals("T-"))
            {
                frmTraspaso form = new frmTraspaso();
                form.vieneDeReporte = true;
                form.tmpConsecutivoReporte = consecutivo.ToString();
                form.numeroViaje = viaje;
                form.Show();
            }
            else
            {
                // Other types open the remision form modally, owned by this board, and only for a
                // positive consecutive.
                if (consecutivo > 0)
                {
                    frmRemision formRemision = new frmRemision();
                    formRemision.vieneDePresupuestos = true;
                    formRemision.vieneDeTablero = true;
                    formRemision.txtConsecutivo.Text = consecutivo.ToString();
                    formRemision.numeroViaje = viaje;
                    formRemision.ShowDialog(this);
                }
            }



        }

        /// <summary>
        /// Metodo que filtra el contenido de las remisiones
        /// </summary>
        /// <param name="sender">Objeto que recibe el evento</param>
        /// <param name="e">Argumentos de la clase</param>
        private void txtFiltro_TextChanged(object sender, EventArgs e)
        {
            filtrarCatalogo(txtFiltro.Text.Trim().ToUpper());
        }

        /// <summary>
        /// Matching is a substring test on the uppercase TextoFiltro, so an empty filter matches
        /// every card; each match is resized to the current panel width, and at most 150 are shown,
        /// counted on the label.
        /// </summary>
        void filtrarCatalogo(string tmpFiltro)
        {
            int largoBase = largoRegistro();
            flpPedidos.Controls.Clear();


            flpPedidos.Controls.AddRange(pedidosLocales.Where(i => i.TextoFiltro.Contains(tmpFiltro)).Select(i =>
            {
                i.Size = new Size(largoBase, 100);
                return i;
            }).Take(150).ToArray());

            lblNumeroRegistros.Text = this.flpPedidos.Controls.Count.ToString();

        }

        /// <summary>
        /// Boton que actualiza el tablero.
        /// </summary>
        /// <param name="sender">Objeto que recibe el evento</param>
        /// <param name="e">Argumentos de la clase</param>
        private void btnRefrescar_Click(object sender, EventArgs e)
        {
            buscarPedidos();
        }

        private void txtFechaInicio_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the date picker rebuilds the board for the newly chosen start date.
            if (e.KeyData == Keys.Return)
            {
                buscarPedidos();
            }
        }
        #endregion

        #region Metodos publicos

        /// <summary>
        /// Satisfies IOpenerActualizaciones; when called it only shows an alert and does not
        /// rebuild the board.
        /// </summary>
        public void ejecutarActualizacion()
        {
            Mensajes.alert("Actualización de tablero desde principal", "Alertas");
        }

        #endregion
    }
}
