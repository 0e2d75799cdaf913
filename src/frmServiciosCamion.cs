/*
 * Manages the maintenance services of one truck and the spare parts linked to each service.
 * inicializar loads the truck, fills the upper grid with its services and opens the form modally;
 * clicking a service row loads its parts into the lower grid, and double-clicking it puts the
 * service into the text boxes for editing. The field camionServicio decides whether Guardar
 * inserts a new service (null) or updates the loaded one. Parts are added through a picker form,
 * removed with Delete, and their quantity is edited in place in the grid.
 */
using Common.Cache;
using Common.Entities;
using Common.Utils;
using Domain.Models;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmServiciosCamion : Form
    {
        #region Variables globales
        private CamionModelo camionModelo = new CamionModelo();
        private RefaccionModelo refaccionModelo = new RefaccionModelo();
        /// <summary>
        /// Set once by inicializar; every later method reads its idCamion without a null check, so
        /// inicializar must run before the form is shown.
        /// </summary>
        private Camion camion = null;
        /// <summary>
        /// Null means the next save creates a new service; non-null means the double-clicked
        /// service is being edited.
        /// </summary>
        private CamionServicio camionServicio = null;        
        /// <summary>
        /// Shared scratch value: validaciones parses the period into it, and btnGuardar parses it
        /// again before saving.
        /// </summary>
        private int validacionEntera = 0;
        #endregion

        public frmServiciosCamion()
        {
            InitializeComponent();
            // Without this, binding a list would add a column for every property; only the
            // designer columns, matched by DataPropertyName, are kept.
            this.dgvServicios.AutoGenerateColumns = false;
            this.dgvRefacciones.AutoGenerateColumns = false;
        }

        public void inicializar(long idCamion, IWin32Window owner)
        {
            // The form shows itself from here: if the truck exists its code and description are
            // appended to the title and its services loaded before ShowDialog; otherwise the user
            // is alerted and the method returns without ever showing the form.
            camion = camionModelo.camionPorId(idCamion);
            if(camion != null)
            {
                this.Text = this.Text + " " + camion.codigoInterno + "-" + camion.descripcion;
                cargarServicios();
            }
            else
            {
                Mensajes.alert("No se encontró el camión, no se puede proceder.", Text);
                this.Close();
                return;
            }
            this.ShowDialog(owner);
        }

        private void cargarServicios()
        {
            Cursor.Current = Cursors.WaitCursor;
            List<CamionServicio> servicios = camionModelo.serviciosCamion(camion.idCamion);
            dgvServicios.DataSource = servicios;
            Cursor.Current = Cursors.Default;
        }

        private void btnPartes_Click(object sender, EventArgs e)
        {
            if(dgvServicios.CurrentRow != null)
            {
                asignarRefacciones();
            }
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            if(validaciones())
            {
                // A new service gets its creation user, date and truck only here; an edited one
                // keeps the values loaded by the double-click.
                if(camionServicio == null)
                {
                    camionServicio = new CamionServicio();
                    camionServicio.usuarioCreacion = UsuarioLoginCache.username;
                    camionServicio.fechaCreacion = DateTime.Now;
                    camionServicio.idCamion = camion.idCamion;
                }
                Int32.TryParse(txtPeriodicidad.Text.Trim(), out validacionEntera);
                camionServicio.descripcion = txtDescripcion.Text.Trim().ToUpper();
                camionServicio.periodicidad = validacionEntera;
                camionServicio.usuarioModificacion = UsuarioLoginCache.username;
                camionServicio.fechaModificacion = DateTime.Now;

                // A result above zero counts as success: the fields are cleared, which also ends
                // edit mode, and the grid is reloaded.
                long respuesta = camionModelo.guardarServicioCamion(camionServicio);
                if (respuesta > 0)
                {
                    limpiarCampos();
                    cargarServicios();
                }
                else
                {
                    Mensajes.alert("No se pudo guardar el registro.\nFavor de intentarlo nuevamente.", Text);
                }
            }
        }

        /// <summary>
        /// Funcion que valida los campos antes de realizar una acción
        /// </summary>
        /// <returns>Sí al final, todo es correcto, retorna verdadero</returns>
        private bool validaciones()
        {
            bool respuesta = true;
            StringBuilder validaciones = new StringBuilder();

            // All problems are collected first so one message lists them together; an empty
            // description and a period of "abc" produce both lines.
            if (txtDescripcion.Text.Trim().Length == 0)
            {
                validaciones.Append("==>La descripción del servicio\n");
            }
            if(!Int32.TryParse(txtPeriodicidad.Text.Trim(), out validacionEntera))
            {
                validaciones.Append("==>Una periodicidad válida\n");
            }

            if (validaciones.ToString().Trim().Length > 0)
            {
                MessageBox.Show("Favor de especificar lo siguiente:\n\n" + validaciones.ToString(), Text);
                respuesta = false;
            }
            return respuesta;
        }

        private void limpiarCampos()
        {
            // Resets edit mode as limpiarServicio does, but also zeroes validacionEntera and puts
            // focus back on the description for the next entry.
            camionServicio = null;
            txtDescripcion.Text = "";
            validacionEntera = 0;
            txtPeriodicidad.Text = "";
            dgvRefacciones.DataSource = null;
            txtDescripcion.Focus();
        }

        private void txtPeriodicidad_KeyPress(object sender, KeyPressEventArgs e)
        {
            Utils.soloNumeros(sender, e);
        }

        private void btnRefrescar_Click(object sender, EventArgs e)
        {
            limpiarServicio();
            cargarServicios();
        }

        private void frmServiciosCamion_KeyDown(object sender, KeyEventArgs e)
        {
            if (dgvServicios.CurrentRow != null)
            {
                // KeyPreview on the form lets F9 reach here even while a grid or text box has
                // focus, giving the same action as the Partes button.
                if (e.KeyData == Keys.F9) asignarRefacciones();
            }
        }

        private void asignarRefacciones()
        {
            frmRefacciones frm = new frmRefacciones();
            // The picker returns the chosen part id; zero or less is taken to mean nothing was
            // chosen, and nothing is saved.
            long idRefaccion = frm.inicializar(this);
            if (idRefaccion > 0)
            {
                RefaccionServicio refaccionServicio = new RefaccionServicio()
                {
                    idRefaccion = idRefaccion,
                    cantidad = 1,
                    idServicioCamion = long.Parse(dgvServicios.CurrentRow.Cells["colIdServicioCamion"].Value.ToString())
                };

                // A true result means the part is already linked to this service, so the duplicate
                // is refused.
                if (refaccionModelo.validarRefaccionServicio(refaccionServicio))
                {
                    Mensajes.alert("La refacción ya está ligada al camión. No se puede continuar con el agregado", Text);
                }
                else
                {
                    long respuesta = refaccionModelo.guardarRefaccionServicio(refaccionServicio);
                    if(respuesta > 0) cargarRefaccionesServicio(refaccionServicio.idServicioCamion);
                }
            }            
        }

        private void dgvServicios_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvServicios.CurrentRow == null) return;
            Cursor.Current = Cursors.WaitCursor;
            // Selecting another row leaves edit mode, so a save after a single click creates a new
            // service instead of changing the previous one.
            limpiarServicio();
            cargarRefaccionesServicio(long.Parse(dgvServicios.CurrentRow.Cells[0].Value.ToString()));            
            Cursor.Current = Cursors.Default;
        }

        private void cargarRefaccionesServicio(long idServicioCamion)
        {
            dgvRefacciones.DataSource = refaccionModelo.refaccionesServicio(idServicioCamion);
        }

        private void dgvRefacciones_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Delete)
            {
                eliminarRefaccionServicio();
            }
        }

        private void eliminarRefaccionServicio()
        {
            DataGridViewRow row = dgvRefacciones.CurrentRow;
            if (row != null)
            {
                // Columns 0 to 2 of the parts grid are the hidden ids, in the order set by the
                // designer; on success the grid is reloaded for the same service.
                int respuesta = refaccionModelo.eliminarServicioRefaccion(new RefaccionServicio()
                {
                    idRefaccionServicio = int.Parse(row.Cells[0].Value.ToString()),
                    idServicioCamion = long.Parse(row.Cells[1].Value.ToString()),
                    idRefaccion = long.Parse(row.Cells[2].Value.ToString())                    
                });
                if(respuesta > 0) cargarRefaccionesServicio(long.Parse(row.Cells[1].Value.ToString()));
            }
        }

        private void dgvRefacciones_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // The value before editing is kept in the cell's Tag so CellEndEdit can put it back
            // when the new entry is rejected.
            dgvRefacciones.CurrentCell.Tag = dgvRefacciones.CurrentCell.Value;
        }

        private void dgvRefacciones_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Object tmpCantidad = dgvRefacciones.CurrentCell.Value;
            double cantidad = double.Parse(dgvRefacciones.CurrentRow.Cells[2].Value.ToString());
            if (tmpCantidad != null)
            {
                double numCantidad = 0;
                Boolean checkCantidad = double.TryParse(tmpCantidad.ToString().Trim(), out numCantidad);
                // Only Cantidad (column 5) is editable. TryParse leaves numCantidad at 0 on
                // failure, so the second clause catches text that does not parse: "0" or "-1"
                // revert, "abc" or an empty entry revert, and "2.5" is saved.
                if ((checkCantidad && numCantidad <= 0 && dgvRefacciones.CurrentCell.ColumnIndex == 5) || 
                    (!checkCantidad && numCantidad == 0))
                {
                    dgvRefacciones.CurrentCell.Value = dgvRefacciones.CurrentCell.Tag;
                }
                else
                {
                    actualizarCantidadRefacciones(numCantidad);
                }
            }
            else
            {
                dgvRefacciones.CurrentCell.Value = dgvRefacciones.CurrentCell.Tag;
            }
        }

        private void actualizarCantidadRefacciones(double tmpCantidad)
        {
            DataGridViewRow row = dgvRefacciones.CurrentRow;            
            // The grid is not reloaded after this update, so the typed value stays shown as
            // entered.
            refaccionModelo.actualizarCantidadServicioRefaccion(new RefaccionServicio()
            {
                idRefaccionServicio = int.Parse(row.Cells[0].Value.ToString()),
                idServicioCamion = long.Parse(row.Cells[1].Value.ToString()),
                idRefaccion = long.Parse(row.Cells[2].Value.ToString()),
                cantidad = tmpCantidad
            });
        }

        private void dgvRefacciones_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid reuses one editing TextBox for every cell, so the handler is removed first;
            // otherwise each edit would add another copy, and the filter would stay on while
            // editing other columns.
            e.Control.KeyPress -= new KeyPressEventHandler(Utils.soloNumerosDecimal);
            if (dgvRefacciones.CurrentCell.ColumnIndex == 5)
            {
                TextBox tb = e.Control as TextBox;
                if (tb != null)
                {
                    tb.KeyPress += new KeyPressEventHandler(Utils.soloNumerosDecimal);
                }
            }
        }

        private void dgvServicios_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            limpiarServicio();
            if (dgvServicios.CurrentRow != null)
            {
                // Loads the full service by the id in the hidden first column and keeps it in
                // camionServicio, so the next Guardar updates this record.
                camionServicio = camionModelo.obtenerServicioCamion(long.Parse(dgvServicios.CurrentRow.Cells[0].Value.ToString()));
                if(camionServicio != null)
                {
                    txtDescripcion.Text = camionServicio.descripcion;
                    txtPeriodicidad.Text = camionServicio.periodicidad.ToString();
                }
            }
        }

        /// <summary>
        /// Leaves edit mode and empties the parts grid and both text boxes, without moving focus.
        /// </summary>
        private void limpiarServicio()
        {
            camionServicio = null;
            dgvRefacciones.DataSource = null;
            txtDescripcion.Text = "";
            txtPeriodicidad.Text = "";
        }
    }
}
