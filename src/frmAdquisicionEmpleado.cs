/*
 * Gathers an employee, a payroll concept, products and a number of weeks, then saves them as a
 * consumo with a weekly discount schedule. The employee comes from frmEmpleados, the concepts are
 * limited to three codes, and the products come from frmMercanciaAdquisicion. Guardar checks that
 * every input is present, works out the per-week amount and the amortization movements, saves
 * through ConsumoModelo and builds the ticket data from the saved consumo. The handlers share
 * empleado, productos and adquisicion. imprimir needs adquisicion, so printing is possible only
 * after a successful save, and Nueva clears all three.
 */
using Common.Cache;
using Common.Entities;
using Common.Utils;
using Common.ValueObjects;
using Domain.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// An employee's acquisition of products (frmMercanciaAdquisicion picks them) under a payroll
    /// concept, paid in equal weekly instalments. It is stored as the employee's consumo, which
    /// frmConsumosEmpleado approves and the payroll deducts, and printed as an acquisition ticket.
    /// </summary>
    public partial class frmAdquisicionEmpleado : Form
    {
        /// <summary>
        /// Null until an employee is picked; Guardar refuses to save while it is null.
        /// </summary>
        Empleado empleado;
        /// <summary>
        /// Never null: a null result from the product picker is replaced by an empty list.
        /// </summary>
        List<ProductoConsumo> productos = new List<ProductoConsumo>();
        /// <summary>
        /// Set only after a successful save and read by imprimir.
        /// </summary>
        AdquisicionEmpleado adquisicion;

        public frmAdquisicionEmpleado()
        {
            InitializeComponent();
            // Only the designed columns show, each bound by its DataPropertyName.
            dgvProductos.AutoGenerateColumns = false;
        }

        private void frmAdquisicionEmpleado_Load(object sender, EventArgs e)
        {
            cboConcepto.DisplayMember = "descripcion";
            // Set before DataSource so that SelectedValue yields the concept code, which both the
            // product picker and the consumo use.
            cboConcepto.ValueMember = "codigoConcepto";
            // Only the concepts whose codes frmMercanciaAdquisicion takes: products (008) and uniforms (014, 026).
            cboConcepto.DataSource = new NominaModelo().listaConceptosNomina(true, false, null)
                .Where(c => new[] { "008", "014", "026" }.Contains(c.codigoConcepto)).ToList();
        }

        private void btnSeleccionarEmpleado_Click(object sender, EventArgs e)
        {
            string idEmpleado = new frmEmpleados().seleccionarEmpleado(true, this);
            // An empty id means no employee was chosen, and the current one is kept.
            if (idEmpleado.Trim().Length > 0)
            {
                empleado = new EmpleadoModelo().empleadoPorId(long.Parse(idEmpleado));
                // A null lookup leaves the label empty and empleado null, which Guardar rejects.
                lblEmpleado.Text = empleado == null ? "" : (empleado.persona.nombre + " " + empleado.persona.apellidoPaterno + " " + empleado.persona.apellidoMaterno).Trim();
            }
        }

        private void btnAgregarProductos_Click(object sender, EventArgs e)
        {
            // The current list and the selected concept code go to the picker, and a null result
            // becomes an empty list.
            productos = new frmMercanciaAdquisicion().agregarProductos(productos, cboConcepto.SelectedValue.ToString(), this) ?? new List<ProductoConsumo>();
            // Clearing DataSource first forces a rebind, since setting the same list instance
            // again would not refresh the grid.
            dgvProductos.DataSource = null;
            dgvProductos.DataSource = productos;
            // Two products of 150.00 and 99.50 show "Total: 249.50".
            lblTotal.Text = "Total: " + productos.Sum(p => p.importe).ToString("N2");
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            // Text that fails to parse leaves periodos at 0, which the check below rejects.
            int.TryParse(txtPeriodos.Text.Trim(), out int periodos);
            if (empleado == null || cboConcepto.SelectedValue == null || productos.Count == 0 || periodos <= 0)
            {
                Mensajes.alert("Favor de seleccionar el empleado, el concepto, los productos y las semanas de pago.", Text);
                return;
            }
            double monto = productos.Sum(p => p.importe);
            string codigoConcepto = cboConcepto.SelectedValue.ToString();
            // For 3 weeks from a Monday, fechaFin is 20 days later, on the third Sunday. A monto
            // of 1000 gives a montoDescuento of 333.33. The schedule from calcularAmortizacion
            // uses the same rounded amount, and each movement is copied into a MovimientoConsumo
            // with the concept code added.
            Consumo consumo = new Consumo
            {
                empleado = empleado,
                codigoConcepto = codigoConcepto,
                fechaConsumo = DateTime.Now,
                fechaInicio = DateTime.Today,
                fechaFin = DateTime.Today.AddDays(7 * periodos - 1),
                monto = monto,
                montoDescuento = Math.Round(monto / periodos, 2),
                tipoDescuento = TipoDescuentoPrestamo.PE,
                periodoSemanas = (PeriodoSemanas)periodos,
                sucursal = UsuarioLoginCache.sucursalActual,
                comentarios = txtComentarios.Text.Trim(),
                estatus = EstatusPrestamo.AC,
                usuarioCreacion = UsuarioLoginCache.username,
                fechaCreacion = DateTime.Now,
                usuarioModificacion = UsuarioLoginCache.username,
                fechaModificacion = DateTime.Now,
                productos = productos,
                movimientos = PrestamoModelo.calcularAmortizacion(monto, Math.Round(monto / periodos, 2), DateTime.Today, UsuarioLoginCache.username)
                    .Select(m => new MovimientoConsumo
                    {
                        codigoConcepto = codigoConcepto, descripcion = m.descripcion, estatus = m.estatus, montoInicial = m.montoInicial, montoCobrar = m.montoCobrar,
                        montoFinal = m.montoFinal, periodoInicial = m.periodoInicial, periodoFinal = m.periodoFinal, fechaInicial = m.fechaInicial,
                        fechaFinal = m.fechaFinal, usuarioCreacion = m.usuarioCreacion, fechaCreacion = m.fechaCreacion,
                        usuarioModificacion = m.usuarioModificacion, fechaModificacion = m.fechaModificacion
                    }).ToList()
            };
            // A result of zero or less stops here and leaves the form editable, so the user can
            // save again.
            if (new ConsumoModelo().guardar(consumo) <= 0)
            {
                return;
            }
            // consecutivo is read from consumo after guardar. The employee and concept text come
            // from the screen, and the products are copied into ProductoAdquisicion items.
            adquisicion = new AdquisicionEmpleado
            {
                consecutivo = consumo.consecutivo,
                descripcionConcepto = cboConcepto.Text,
                descripcionEmpleado = lblEmpleado.Text,
                fechaCreacion = consumo.fechaCreacion,
                monto = monto,
                periodos = periodos,
                productosAdquisicion = productos.Select(p => new ProductoAdquisicion
                {
                    idProducto = p.idProducto, codigoInterno = p.codigoInterno, codigoProducto = p.codigoProducto, descripcion = p.descripcion,
                    cantidad = p.cantidad, cantidadVenta = p.cantidadVenta, precio = p.precio, importe = p.importe, productoReferencia = p.productoReferencia
                }).ToList(),
                sucursal = UsuarioLoginCache.sucursalActual,
                usuarioCreacion = UsuarioLoginCache.username,
                comentarios = consumo.comentarios
            };
            lblFolio.Text = "Folio: " + consumo.consecutivo;
            // Blocks a second save of the same acquisition; Imprimir can still reprint it.
            btnGuardar.Enabled = false;
            btnImprimir.Enabled = true;
            imprimir();
        }

        /// <summary>
        /// Prints the ORIGINAL and the COPIA on the printer configured as impresoraNomina.
        /// </summary>
        private void imprimir()
        {
            // A null result means no printer is configured under elementoImpresion
            // "impresoraNomina".
            ConfiguracionImpresoras impresora = UsuarioLoginCache.impresoras.Where(i => i.elementoImpresion.Equals("impresoraNomina")).FirstOrDefault();
            if (impresora == null)
            {
                Mensajes.alert("No se ha configurado una impresora para las Adquisiciones de Empleados. Favor de validar.", Text);
                return;
            }
            // Prints the ORIGINAL first, then the COPIA.
            Informes.ImpresionTicket.impresionAdquisicion(impresora, adquisicion, "ORIGINAL");
            Informes.ImpresionTicket.impresionAdquisicion(impresora, adquisicion, "COPIA");
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            imprimir();
        }

        private void btnNueva_Click(object sender, EventArgs e)
        {
            // The concept selection is kept, while everything else returns to its starting values.
            empleado = null;
            adquisicion = null;
            productos = new List<ProductoConsumo>();
            lblEmpleado.Text = lblFolio.Text = "";
            txtPeriodos.Text = "1";
            txtComentarios.Clear();
            dgvProductos.DataSource = null;
            lblTotal.Text = "Total: 0.00";
            btnGuardar.Enabled = true;
            btnImprimir.Enabled = false;
        }

        private void txtPeriodos_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Keys are filtered by Utils.soloNumeros, and btnGuardar still rejects a value of zero
            // or one that doesn't parse.
            Utils.soloNumeros(sender, e);
        }

        private void frmAdquisicionEmpleado_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is true, so Escape closes the form even when a child control has focus.
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }
    }
}
