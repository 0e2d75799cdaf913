/*
 * Lists the current branch's withdrawals for the day, keyed by an integer built from today's date,
 * and lets the signed-in user take an amount out of a user's cash. buscarRetiros reloads the user
 * combo (RetiroDiario rows carrying current cash) and the withdrawals grid, then updates the total
 * and cash labels. It runs on load, after each save, from the refresh button and on F5. Saving
 * checks the amount against the selected user's cash, stores it through RetiroModelo, reloads, and
 * only then prints.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Common.Cache;
using Common.Entities;
using Common.Utils;
using Domain.Models;

namespace Presentation.Formularios
{
    /// <summary>
    /// Cash withdrawals of the day at the branch: the signed-in user takes an amount out of a user's cash, and the slip
    /// is printed on the vouchers printer.
    /// </summary>
    public partial class frmRetiro : Form
    {
        private RetiroModelo retiroModelo = new RetiroModelo();
        private List<Retiro> listadoRetiros = null;

        public frmRetiro()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Two-digit year, month and day run together as yyMMdd, so the value stays within int
        /// range; it is recomputed on every read and changes at midnight.
        /// </summary>
        private int identificador => int.Parse(DateTime.Now.ToString("yyMMdd"));

        private void frmRetiro_Load(object sender, EventArgs e)
        {
            Text += " - [" + UsuarioLoginCache.username + "]";
            cboUsuario.DisplayMember = "usuarioReportar";
            // Hooked up before the first load, so that binding the combo's data source also
            // refreshes the cash label.
            cboUsuario.SelectedIndexChanged += (s, a) => mostrarEfectivo();
            txtMonto.KeyPress += Utils.soloNumerosDecimal;
            buscarRetiros();
        }

        private void buscarRetiros()
        {
            cboUsuario.DataSource = retiroModelo.retirosDiarios(identificador, UsuarioLoginCache.sucursalActual.idSucursal);
            listadoRetiros = retiroModelo.retiros(identificador, UsuarioLoginCache.sucursalActual.idSucursal);
            dgvRetiros.DataSource = listadoRetiros;
            lblTotalRetirado.Text = "Total Retirado: " + listadoRetiros.Sum(r => r.montoRetirado).ToString("N2");
            // Called explicitly as well, because rebinding may leave the selection index unchanged
            // and then the event does not fire.
            mostrarEfectivo();
        }

        private void mostrarEfectivo()
        {
            // With no selected user, the label shows 0.00.
            lblEfectivo.Text = "Efectivo: " + ((cboUsuario.SelectedItem as RetiroDiario)?.montoActual ?? 0).ToString("N2");
        }

        /// <summary>The amount must be above zero and no more than the user's cash; the withdrawal is then stored and printed.</summary>
        private void btnGuardar_Click(object sender, EventArgs e)
        {
            RetiroDiario retiroDiario = cboUsuario.SelectedItem as RetiroDiario;
            // An amount equal to the user's whole cash passes; text that does not parse, zero or a
            // negative amount is rejected.
            if (retiroDiario == null || !double.TryParse(txtMonto.Text, out double monto) || monto <= 0 || monto > retiroDiario.montoActual)
            {
                Mensajes.alert("Seleccione el usuario y capture un monto mayor a cero que no exceda su efectivo.", "Retiros");
                return;
            }
            retiroDiario.sucursal = UsuarioLoginCache.sucursalActual;
            Retiro retiro = retiroModelo.guardarRetiro(new Retiro
            {
                montoRetirado = monto,
                usuarioAutoriza = UsuarioLoginCache.username,
                usuarioCreacion = retiroDiario.usuarioReportar
            }, retiroDiario);
            txtMonto.Clear();
            // Reloaded before printing, so the cash shown is current even if printing then fails.
            buscarRetiros();
            imprimirRetiro(retiro);
        }

        private void imprimirRetiro(Retiro retiro)
        {
            try
            {
                // The first configuration whose element is "impresoraVales" is used; a null
                // printer list counts as not configured.
                ConfiguracionImpresoras impresora = UsuarioLoginCache.impresoras?.FirstOrDefault(i => i.elementoImpresion.Equals("impresoraVales"));
                if (impresora != null)
                {
                    Informes.ImpresionTicket.impresionRetiro(impresora, retiro, "");
                }
                else
                {
                    Mensajes.alert("No se ha configurado una impresora para los Retiros, favor de validar.", "Retiros");
                }
            }
            catch (Exception ex)
            {
                // The withdrawal is already saved at this point, so a printing error only produces
                // a message.
                Mensajes.alert("Error al imprimir el Retiro. Favor de validar.\n" + ex.Message, "Impresión de retiros");
            }
        }

        private void btnRefrescar_Click(object sender, EventArgs e)
        {
            buscarRetiros();
        }

        private void frmRetiro_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.F5)
            {
                buscarRetiros();
            }
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }
    }
}
