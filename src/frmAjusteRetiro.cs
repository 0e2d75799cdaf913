/*
 * Records a signed cash adjustment for one user at the current branch and day. The list from
 * retirosDiarios is keyed by the day stamp and the logged-in branch, and it is bound to both the
 * user combo and the grid. Saving takes the user from the selected row, writes a new RetiroDiario
 * and reloads the list, as F5 and the refresh button also do.
 */
using System;
using System.Windows.Forms;
using Common.Cache;
using Common.Entities;
using Common.Utils;
using Domain.Models;

namespace Presentation.Formularios
{
    /// <summary>Adjusts the cash a user holds today at the branch by an amount (negative to lower it), with its reason.</summary>
    public partial class frmAjusteRetiro : Form
    {
        private RetiroModelo retiroModelo = new RetiroModelo();

        public frmAjusteRetiro()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Today's date as six digits (two-digit year, then month, then day), parsed to an int and
        /// recomputed on every read, so a save made after midnight uses the new day even if the
        /// list was loaded the day before.
        /// </summary>
        private int identificador => int.Parse(DateTime.Now.ToString("yyMMdd"));

        private void frmAjusteRetiro_Load(object sender, EventArgs e)
        {
            // Set before the data source is bound so the combo shows each row's usuarioReportar
            // instead of the item's ToString text.
            cboUsuario.DisplayMember = "usuarioReportar";
            cargarEfectivo();
        }

        private void cargarEfectivo()
        {
            var efectivo = retiroModelo.retirosDiarios(identificador, UsuarioLoginCache.sucursalActual.idSucursal);
            cboUsuario.DataSource = efectivo;
            dgvRetiros.DataSource = efectivo;
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            RetiroDiario retiroDiario = cboUsuario.SelectedItem as RetiroDiario;
            // Rejects a missing selection, text that does not parse as a number in the current
            // culture, a zero amount or a blank reason; a negative amount passes and lowers the
            // cash.
            if (retiroDiario == null || !double.TryParse(txtMonto.Text, out double monto) || monto == 0 || txtDescripcion.Text.Trim().Length == 0)
            {
                Mensajes.alert("Seleccione el usuario, capture el ajuste y su motivo.", Text);
                return;
            }
            retiroModelo.guardarRetiroDiario(new RetiroDiario
            {
                identificador = identificador,
                sucursal = UsuarioLoginCache.sucursalActual,
                usuarioReportar = retiroDiario.usuarioReportar,
                montoAumentar = monto,
                descripcion = txtDescripcion.Text.Trim(),
                usuarioCreacion = UsuarioLoginCache.username,
                fechaCreacion = DateTime.Now,
                usuarioModificacion = UsuarioLoginCache.username,
                fechaModificacion = DateTime.Now
            });
            txtMonto.Clear();
            txtDescripcion.Clear();
            // Reloads so both bound controls, which share one list, show the saved adjustment.
            cargarEfectivo();
        }

        private void btnRefrescar_Click(object sender, EventArgs e)
        {
            cargarEfectivo();
        }

        private void frmAjusteRetiro_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.F5)
            {
                cargarEfectivo();
            }
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }
    }
}
