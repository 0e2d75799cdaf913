/*
 * Reverses the payments made on a remisión or a ticket. btnBuscar_Click resolves the typed folio
 * to an element id and lists its payments with their total, and only a successful search enables
 * the save button. btnGuardar_Click needs that id plus a reason and a confirmation, then asks
 * PagoModelo to despagar and prints the result. The fields idElemento and consecutivoElemento
 * carry the found element from the search to the save. limpiar resets them, together with the grid
 * and button, whenever the element type changes or a new search starts.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Common.Cache;
using Common.Entities;
using Common.Objetos;
using Common.Utils;
using Common.ValueObjects;
using Domain.Models;

namespace Presentation.Formularios
{
    /// <summary>
    /// Takes back the payments of a remisión or of a ticket (tickets are numbered per day): finds the element, shows its
    /// payments and, with a reason, stores and prints the despago.
    /// </summary>
    public partial class frmDespago : Form
    {
        private PagoModelo pagoModelo = new PagoModelo();
        /// <summary>
        /// 0 means no element is found; btnGuardar_Click refuses to proceed on 0.
        /// </summary>
        private long idElemento = 0;
        /// <summary>
        /// The folio of the last search, reused in the confirmation text and in the stored Despago.
        /// </summary>
        private int consecutivoElemento = 0;

        public frmDespago()
        {
            InitializeComponent();
        }

        private void frmDespago_Load(object sender, EventArgs e)
        {
            Text += " - [" + UsuarioLoginCache.username + "]";
            cboElemento.DataSource = new[] { Elemento.REMISION, Elemento.TICKET };
            // Changing the element type clears the result, so an id found as a remisión can't be
            // despagado as a ticket.
            cboElemento.SelectedIndexChanged += (s, a) => limpiar();
            txtConsecutivo.KeyPress += Utils.soloNumeros;
            btnGuardar.Enabled = false;
        }

        private void limpiar()
        {
            idElemento = 0;
            dgvPagos.DataSource = null;
            lblTotal.Text = "0";
            btnGuardar.Enabled = false;
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            limpiar();
            // Text that doesn't parse leaves the folio at 0, which is then searched like any other
            // number.
            int.TryParse(txtConsecutivo.Text, out consecutivoElemento);
            if ((Elemento)cboElemento.SelectedItem == Elemento.TICKET)
            {
                // Ticket folios repeat per day, so the lookup also uses the current branch and the
                // picker date as a six-digit yyMMdd number.
                Ticket ticket = new TicketModelo().buscarTicket(new Ticket
                {
                    idSucursal = UsuarioLoginCache.sucursalActual.idSucursal,
                    identificador = int.Parse(txtFecha.Value.ToString("yyMMdd")),
                    consecutivo = consecutivoElemento
                });
                idElemento = ticket?.idTicket ?? 0;
            }
            else
            {
                idElemento = new RemisionModelo().buscar(new RemisionDTO { consecutivo = consecutivoElemento })?.idRemision ?? 0;
            }
            // A missing element and one with no payments both end as "no rows", so one message
            // covers both.
            DataTable pagos = idElemento > 0 ? pagoModelo.pagosElemento(idElemento) : null;
            if (pagos == null || pagos.Rows.Count == 0)
            {
                Mensajes.alert("No se encontraron pagos del folio capturado.", Text);
                return;
            }
            dgvPagos.DataSource = pagos;
            // Sums the monto column of every row, e.g. payments of 100 and 50.5 show "Total
            // pagado: 150.50".
            lblTotal.Text = "Total pagado: " + pagos.Rows.Cast<DataRow>().Sum(f => Convert.ToDouble(f["monto"])).ToString("N2");
            btnGuardar.Enabled = true;
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            if (idElemento <= 0 || txtMotivo.Text.Trim().Length == 0)
            {
                Mensajes.alert("Busque el folio y capture el motivo del despago.", Text);
                return;
            }
            if (MessageBox.Show(this, "¿Desea despagar " + cboElemento.Text + " " + consecutivoElemento + "?", Text, MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            // The returned Despago, not the one built here, is the one that gets printed.
            Despago despago = pagoModelo.despagar(new Despago
            {
                elemento = (Elemento)cboElemento.SelectedItem,
                consecutivoElemento = consecutivoElemento,
                motivo = txtMotivo.Text.Trim(),
                usuarioCreacion = UsuarioLoginCache.username
            }, idElemento);
            // Clearing before printing disables the button, so a failed print can't lead to a
            // second despago of the same element.
            limpiar();
            txtMotivo.Clear();
            imprimirDespago(despago);
        }

        private void imprimirDespago(Despago despago)
        {
            try
            {
                // Uses the printer the user has configured under "impresoraVales"; with none, only
                // a warning is shown.
                ConfiguracionImpresoras impresora = UsuarioLoginCache.impresoras?.FirstOrDefault(i => i.elementoImpresion.Equals("impresoraVales"));
                if (impresora != null)
                {
                    Informes.ImpresionTicket.impresionDespado(impresora, despago, false);
                }
                else
                {
                    Mensajes.alert("No se ha configurado una impresora para los Despagos, favor de validar.", "Despagos");
                }
            }
            catch (Exception ex)
            {
                // Print errors are only reported; the despago has already been stored at this
                // point.
                Mensajes.alert("Error al imprimir el Despago. Favor de validar.\n" + ex.Message, "Impresión de despagos");
            }
        }

        private void frmDespago_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }
    }
}
