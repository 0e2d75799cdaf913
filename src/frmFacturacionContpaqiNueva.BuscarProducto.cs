/*
 * Adds products to the invoice grid by internal code, removes grid rows in section mode, and
 * handles the error, save, status-text and element-type controls of the form. The public
 * buscarProducto passes its call to the private overload, which looks up the product, appends a
 * row, puts focus on its quantity cell and recalculates totals into txtTotal. For free invoices it
 * then rebuilds the sections of documento from that total. Several handlers branch on the shared
 * tipoElemento field, and the row-based handlers all work on dgvProductos.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Common.Cache;
using Common.Contpaqi;
using Common.Contracts;
using Common.Delegados;
using Common.Utils;
using Common.ValueObjects;
using Common.Views;
using Domain.Models;

namespace Presentation.Formularios
{
    public partial class frmFacturacionContpaqiNueva : Form, IOpenerRegresoProducto, IOpenerFacturas
    {
        private void buscarProducto(string codigoInterno, bool vieneDeCodigo, bool vieneDeRegreso)
        {
            // A null result means the code is unknown and leads to the else branch, which leaves
            // the grid untouched.
            ProductoVenta producto = productoModelo.productoVenta(codigoInterno);

            if (producto != null)
            {
                txtCodigo.Text = "";

                // Column positions matter: column 2 holds the quantity, column 6 holds the line
                // total and column 13 is read by calcularTotales; for example a price of 25.5 and
                // quantity 2 gives "51.00", formatted with "N" under the current culture.
                dgvProductos.Rows.Add(new object[]
                                            {
                                                producto.idProducto,
                                                producto.codigoInterno,
                                                producto.cantidad,
                                                producto.descripcion,
                                                producto.precioVenta.ToString("N"),
                                                producto.iva,
                                                (producto.precioVenta * producto.cantidad).ToString("N"),
                                                producto.productoReferencia,
                                                producto.cantidadVenta,
                                                producto.precioVenta.ToString("N"), //precio capturado
                                                (producto.precioVenta * producto.cantidad).ToString("N"), //total capturado
                                                producto.consecutivoPromocion,
                                                producto.idIncidenciaCliente,
                                                "1",
                                                "0"
                                            });

                // The quantity cell of the new row is made editable, current and selected, so the
                // user can type a quantity straight away.
                dgvProductos.Rows[dgvProductos.Rows.Count - 1].Cells[2].ReadOnly = false;
                dgvProductos.CurrentCell = dgvProductos.Rows[dgvProductos.Rows.Count - 1].Cells[2];
                dgvProductos.Rows[dgvProductos.Rows.Count - 1].Cells[2].Selected = true;

                // Editing starts only for a quantity of 1 outside the return path; BeginEdit(true)
                // selects the cell's contents so typing replaces them.
                if (producto.cantidad == 1 && !vieneDeRegreso)
                {
                    dgvProductos.BeginEdit(true);
                }

                // Every row is added to the section and totals are recalculated right away, as an
                // ended quantity edit does, since that edit may never follow or end.
                agregarProductosSeccion();
                Utils.calcularTotales(dgvProductos, 6, null, null, txtTotal, null, 13, null);
                if (tipoElemento == TipoElemento.FACTURALIBRE)
                {
                    procesarProductosLibre();
                    // The total just written to txtTotal is parsed back as the amount the sections
                    // are rebuilt from.
                    cargarSecciones(documento, double.Parse(txtTotal.Text), true);
                }
            }
            else
            {
                Mensajes.mostrarOcultarMensaje(true, lblMensaje, "El código no fue encontrado.", System.Drawing.Color.DarkRed);
                // Selecting the unknown code lets the next entry overwrite it.
                txtCodigo.SelectAll();
            }
        }

        private void dgvProductos_KeyDown(object sender, KeyEventArgs e)
        {
            // Rows can be deleted with the Delete key only while the element type is SECCION.
            if (tipoElemento == TipoElemento.SECCION)
            {
                if (e.KeyData == Keys.Delete && dgvProductos.CurrentRow != null)
                {
                    dgvProductos.Rows.Remove(dgvProductos.CurrentRow);
                    // Totals are recalculated after the removal so that they no longer count the
                    // deleted row, and section totals follow them.
                    calcularTotales(false);
                    calcularTotalSecciones();
                }
            }
        }

        public void buscarProducto(string codigoInterno, bool vieneDeRegreso)
        {
            // This overload always passes true for vieneDeCodigo.
            buscarProducto(codigoInterno, true, vieneDeRegreso);
        }

        private void btnError_Click(object sender, EventArgs e)
        {
            // The alert appears only when the document carries a non-blank message, and a retry
            // hint is appended to it.
            if (documento != null && documento.mensaje != null && documento.mensaje.Trim().Length > 0)
                Mensajes.alert(documento.mensaje + ".\nFavor de intentarlo nuevamente.", encabezadoEmpresa);
        }

        public void modificarControl(bool habilitar)
        {
            
        }

        public void cambiarTextoEstatus(string texto, Color colorFondo)
        {
            dFacturas.modificarControles(7, lblMensaje, true, texto, colorFondo, null);
        }

        private void btnGuardarInformacion_Click(object sender, EventArgs e)
        {
            procesarFacturacion(true);
        }
                
        private void cboElementoFacturar_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The date field is disabled first and re-enabled only for COTIZACION, so every other
            // element type leaves it disabled; the cast requires the combo items to be
            // TipoElemento values.
            txtFechaElemento.Enabled = false;

            if ((TipoElemento)cboElementoFacturar.SelectedItem == TipoElemento.COTIZACION)
            {
                txtFechaElemento.Enabled = true;
            }
        }

        /// <summary>
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer components container is released here, and only when disposing is
            // true; the base class is disposed in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
