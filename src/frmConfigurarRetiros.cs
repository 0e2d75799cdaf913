/*
 * Loads two per-branch settings, code "00001" (an amount) and code "00002" (a reminder count),
 * into paired read-only "current" and editable "new" boxes, and saves back only the ones the user
 * changed. Loading also hides the save button unless the cached user permissions contain
 * "VEN_CONF_GUARDAR". The record ids and codes needed for saving are passed from loading to saving
 * through hidden labels and the text boxes' Tag properties. The Leave handlers replace text that
 * does not parse as a number with zero.
 */
using System;
using System.Windows.Forms;
using Domain.Models;
using Common.Entities;
using Common.Cache;
using Common.Utils;

namespace Presentation.Formularios
{
    public partial class frmConfigurarRetiros : Form
    {
        ImpresionSucursalModelo impresionSucursalModelo = new ImpresionSucursalModelo();
        ImpresionSucursal impresionSucursal;
        ConfiguracionSucursalModelo configuracionSucursalModelo = new ConfiguracionSucursalModelo();
        /// <summary>
        /// Out target for the TryParse checks in the Leave handlers.
        /// </summary>
        double validaCantidad;

        public frmConfigurarRetiros()
        {
            InitializeComponent();
        }

        private void frmConfiguracion_Load(object sender, EventArgs e)
        {
            cargarConfiguraciones();
            this.btnGuardar.Visible = UsuarioLoginCache.permisos.Contains("VEN_CONF_GUARDAR");
        }

        private void cargarConfiguraciones()
        {
            // The stored amount is text; it is shown with the "N" format, so "1500" appears as
            // "1,500.00" under an en-US culture. If no record is found, the boxes keep "0.00", the
            // id label stays empty and lblCodigo keeps its "00001" default.
            ConfiguracionSucursal configuracionSucursal = configuracionSucursalModelo.obtenerConfiguracionPorId("00001", UsuarioLoginCache.sucursalActual.idSucursal);
            if (configuracionSucursal != null)
            {
                this.txtValorAnterior.Text = double.Parse(configuracionSucursal.valor).ToString("N");
                this.txtValorNuevo.Text = double.Parse(configuracionSucursal.valor).ToString("N");
                this.lblIdConfiguracionSucursal.Text = configuracionSucursal.idConfiguracionSucursal.ToString();
                this.lblCodigo.Text = configuracionSucursal.codigo;
            }
            // For the reminder, the record id goes into txtRecordatorioActual.Tag and the code
            // into txtRecordatorioNuevo.Tag, which replace their designer defaults "0" and
            // "00002".
            configuracionSucursal = configuracionSucursalModelo.obtenerConfiguracionPorId("00002", UsuarioLoginCache.sucursalActual.idSucursal);
            if (configuracionSucursal != null)
            {
                this.txtRecordatorioActual.Text = configuracionSucursal.valor;
                this.txtRecordatorioActual.Tag = configuracionSucursal.idConfiguracionSucursal;
                this.txtRecordatorioNuevo.Text = configuracionSucursal.valor;
                this.txtRecordatorioNuevo.Tag = configuracionSucursal.codigo;
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            guardar();
            Cursor.Current = Cursors.Default;
        }

        private void guardar()
        {
            bool GuardadoConExito = false;
            // The texts are compared as parsed numbers. double.Parse accepts group separators, so
            // "1,500.00" and "1500" count as equal and nothing is saved.
            if (double.Parse(txtValorAnterior.Text.Trim()) != double.Parse(txtValorNuevo.Text.Trim()) )
            {
                GuardadoConExito = false;
                ConfiguracionSucursal configuracionSucursal = new ConfiguracionSucursal();
                configuracionSucursal.sucursal = UsuarioLoginCache.sucursalActual;
                // An empty label means no amount record was loaded, so the id keeps its default
                // value.
                if (lblIdConfiguracionSucursal.Text.Trim().Length > 0)
                {
                    configuracionSucursal.idConfiguracionSucursal = int.Parse(lblIdConfiguracionSucursal.Text);
                }
                configuracionSucursal.codigo = lblCodigo.Text;
                configuracionSucursal.descripcion = "Monto para retiros";
                // The amount is stored without grouping: "1,500.00" is written as "1500".
                configuracionSucursal.valor = double.Parse(txtValorNuevo.Text).ToString();
                var retorno = configuracionSucursalModelo.guardar(configuracionSucursal);

                // Only a positive return from the model counts as success.
                if (retorno > 0)
                {
                    GuardadoConExito = true;
                }
                else
                {
                    Mensajes.alert("Error al actualizar el monto de los retiros.", "Configuración");
                }
            }

            // The reminder is saved only when it changed and the new value is above zero. For
            // example, changing 3 to 0 writes nothing.
            if (int.Parse(txtRecordatorioActual.Text.Trim()) != int.Parse(txtRecordatorioNuevo.Text.Trim())
                && int.Parse(txtRecordatorioNuevo.Text.Trim()) > 0)
            {
                // The flag is reset here. If the amount saved but the reminder failed, the flag
                // ends false and the form stays open.
                GuardadoConExito = false;
                ConfiguracionSucursal configuracionSucursal = new ConfiguracionSucursal();
                configuracionSucursal.sucursal = UsuarioLoginCache.sucursalActual;
                // The id comes from the Tag set while loading, or the designer's "0" if nothing
                // was loaded.
                configuracionSucursal.idConfiguracionSucursal = int.Parse(txtRecordatorioActual.Tag.ToString());
                configuracionSucursal.codigo = txtRecordatorioNuevo.Tag.ToString();
                configuracionSucursal.descripcion = "Recordatorio para Retiros";
                configuracionSucursal.valor = txtRecordatorioNuevo.Text;
                var retorno = configuracionSucursalModelo.guardar(configuracionSucursal);

                if (retorno > 0)
                {
                    GuardadoConExito = true;
                }
                else
                {
                    Mensajes.alert("Error al actualizar el número de recordatorios de retiros.", "Configuración");
                }
            }
            // The change is audited and the form closed only after a successful save. When nothing
            // changed, the form stays open and shows no message.
            if (GuardadoConExito)
            {
                // The audit text pairs old and new values as "amount_reminder".
                new AuditoriaModelo().guardar((Common.Objetos.CancelacionDTO)null, "Guardado de configuración de retiro Anterior:" + txtValorAnterior.Text + "_" + txtRecordatorioActual.Text + " Nuevo:" + txtValorNuevo.Text + "_" + txtRecordatorioNuevo.Text + ".", "");
                this.Close();
            }
        }

        private void txtValorAnterior_KeyPress(object sender, KeyPressEventArgs e)
        {
            Utils.soloNumerosDecimal(sender, e);
        }

        private void txtValorNuevo_KeyPress(object sender, KeyPressEventArgs e)
        {
            Utils.soloNumerosDecimal(sender, e);
        }

        private void txtValorAnterior_Leave(object sender, EventArgs e)
        {
            // Unparseable text becomes "0.00". Otherwise the value is reformatted with "N", so
            // "1234.5" becomes "1,234.50".
            if (!double.TryParse(txtValorAnterior.Text.Trim(), out validaCantidad))
            {
                this.txtValorAnterior.Text = "0.00";
            }
            else
            {
                this.txtValorAnterior.Text = double.Parse(txtValorAnterior.Text).ToString("N");
            }

        }

        private void txtValorNuevo_Leave(object sender, EventArgs e)
        {
            // Same reset and "N" reformatting as the current-amount box.
            if (!double.TryParse(txtValorNuevo.Text.Trim(), out validaCantidad))
            {
                this.txtValorNuevo.Text = "0.00";
            }
            else
            {
                this.txtValorNuevo.Text = double.Parse(txtValorNuevo.Text).ToString("N");
            }
        }

        private void txtRecordatorioRetiros_KeyPress(object sender, KeyPressEventArgs e)
        {
            Utils.soloNumeros(sender, e);
        }

        private void txtRecordatorioRetiros_Leave(object sender, EventArgs e)
        {
            // Unparseable reminder text becomes "0". Parseable text is left exactly as typed.
            if (!double.TryParse(txtRecordatorioActual.Text.Trim(), out validaCantidad))
            {
                this.txtRecordatorioActual.Text = "0";
            }
        }
        private void txtRecordatorioNuevo_KeyPress(object sender, KeyPressEventArgs e)
        {
            Utils.soloNumeros(sender, e);
        }
        private void txtRecordatorioNuevo_Leave(object sender, EventArgs e)
        {
            // Same as the current-reminder box: unparseable text becomes "0", so the save check
            // then skips the reminder.
            if (!double.TryParse(txtRecordatorioNuevo.Text.Trim(), out validaCantidad))
            {
                this.txtRecordatorioNuevo.Text = "0";
            }
        }
    }
}
