/*
 * A Windows Forms screen that creates, views and updates merchandise requisitions, each built from
 * an origin document chosen by origin type, source branch and folio. Typing a folio in the origin
 * box and pressing Enter asks RequisicionModelo for that document and fills the product grid,
 * where the user sets the requested quantity per row before saving. Typing a requisition number
 * instead, or opening the form through inicializar, loads a saved requisition read-only, with
 * printing, driver assignment, status rollback and cancellation offered by permission. The flags
 * cargando, vieneDeInicializar and esRequisicionRecibida, together with the shared requisicion
 * field, decide which controls are filled, locked or enabled at each step.
 */
using Common.Cache;
using Common.Catalogs;
using Common.Entities;
using Common.Objetos;
using Common.Utils;
using Common.ValueObjects;
using Domain.Models;
using Presentation.Informes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmRequisicion : Form
    {
        /// <summary>
        /// Full area catalogue loaded by cargarAreas, kept so the destination list can be filtered
        /// again each time the origin area changes.
        /// </summary>
        IEnumerable<CatalogoArea> catalogoAreas;
        AreaModelo areaModelo = new AreaModelo();
        /// <summary>
        /// Requisition currently shown; null while a new one is being prepared from an origin, so
        /// guardar knows to create a fresh one.
        /// </summary>
        Requisicion requisicion = null;
        /// <summary>
        /// Status passed in by inicializar; Load uses it to decide whether the received requisition
        /// can still change status and whether the rollback button is shown.
        /// </summary>
        EstatusRequisicion estatusRequisicion;

        /// <summary>
        /// True only while procesarBusqueda loads a saved requisition, so cargarAreas uses the full
        /// catalogue for origin and the origin-area handler leaves the destination list alone.
        /// </summary>
        bool cargando = false;
        /// <summary>
        /// Set only for the lifetime of the dialog opened by inicializar; keeps the preset number
        /// through limpiar and closes the form after a successful save.
        /// </summary>
        bool vieneDeInicializar = false;
        /// <summary>
        /// When true, guardar only writes status fields and validacion refuses a GENERADA status.
        /// </summary>
        bool esRequisicionRecibida = false;
        RequisicionModelo requisicionModelo = new RequisicionModelo();
        /// <summary>
        /// Areas of the logged-in employee, loaded once in Load; offered as origin areas for new
        /// requisitions and excluded from the destination list.
        /// </summary>
        IEnumerable<CatalogoArea> catalogoAreasEmpleado;
        /// <summary>
        /// Toggle state for the double-click on the requested-quantity header; reset by limpiar so
        /// the next toggle always fills quantities first.
        /// </summary>
        bool todosSeleccionados = false;
        ImageToPrintDocument2 impresiones = new ImageToPrintDocument2();
        public frmRequisicion()
        {
            InitializeComponent();
        }

        private void btnCerrar_Click_1(object sender, EventArgs e)
        {
            Close();
        }

        private void btnMinimizar_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        private void panelControlBox_MouseMove(object sender, MouseEventArgs e)
        {
            moverVentana();
        }

        private void lblBarraTitulo_MouseMove(object sender, MouseEventArgs e)
        {
            moverVentana();
        }
        /// <summary>
        /// Releases the mouse capture and sends WM_SYSCOMMAND (0x112) to the form's own handle so
        /// the user can drag the window by the control that called this.
        /// </summary>
        void moverVentana()
        {
            Utils.ReleaseCapture();
            Utils.SendMessage(this.Handle, 0x112, 0xf012, 0);
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            // Relies on requisicion being loaded; the button is enabled only by buscarRequisicion,
            // which sets it.
            imprimir(requisicion.estatus.ToString(), false);
        }

        private void btnNueva_Click(object sender, EventArgs e)
        {            
            // limpiar(false) drops the current requisition and unlocks the header; cargarAreas
            // then restores the employee-only origin list that a prior lookup may have replaced
            // with the full catalogue.
            limpiar(false);
            cargarAreas();
        }
        
        private void btnGuardar_Click(object sender, EventArgs e)
        {
            if (!validacion())
                return;
            // The wait cursor covers validation-free saving only, since validacion shows its own
            // message box before this point.
            Cursor.Current = Cursors.WaitCursor;
            guardar();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Copies the form into requisicion and saves it through RequisicionModelo. A new object is
        /// created when requisicion is null, which is always the case after buscarOrigen. For a
        /// received requisition only status and status comments are written; otherwise the whole
        /// header and the product rows are copied. On a positive id the number is shown and the
        /// form locks.
        /// </summary>
        private void guardar()
        {
            if (requisicion == null)
            {
                requisicion = new Requisicion();
                requisicion.usuarioCreacion = UsuarioLoginCache.username;
                requisicion.fechaCreacion = DateTime.Now;
                requisicion.sucursal = UsuarioLoginCache.sucursalActual;
            }
            requisicion.estatus = (EstatusRequisicion)cboEstatus.SelectedValue;
            requisicion.comentariosEstatus = txtComentariosEstatus.Text.Trim();

            if (!esRequisicionRecibida)
            {
                // The Tag holds the origin document id stored by buscarOrigen as a string, or "0"
                // after limpiar.
                requisicion.idOrigen = long.Parse(txtConsecutivoOrigen.Tag.ToString());
                requisicion.origen = (OrigenRequisicion)cboOrigen.SelectedValue;
                requisicion.consecutivoOrigen = int.Parse(txtConsecutivoOrigen.Text);
                // Reads back the short date that buscarOrigen wrote, so it parses with the same
                // culture format.
                requisicion.fechaOrigen = Convert.ToDateTime(txtFechaOrigen.Text);
                requisicion.sucursalOrigen = new Sucursal() { idSucursal = long.Parse(cboSucursal.SelectedValue.ToString()) };
                requisicion.sucursalDestino = UsuarioLoginCache.sucursalActual;

                requisicion.areaOrigen = new Area() { idArea = long.Parse(cboAreaOrigen.SelectedValue.ToString()) };
                requisicion.areaDestino = new Area() { idArea = long.Parse(cboAreaDestino.SelectedValue.ToString()) };
                requisicion.solicita = txtSolicita.Text.Trim();
                requisicion.fechaRequerida = txtFechaRequerida.Value;
                requisicion.comentarios = txtComentarios.Text.Trim();

                // Only rows with a requested quantity above zero are saved, numbered again from 1;
                // for rows asking 0, 2, 0 and 4 the saved lines get renglon 1 and 2.
                List<ProductoRequisicion> productosRequisicion = new List<ProductoRequisicion>();
                int renglon = 0;
                foreach (DataGridViewRow item in dgvProductos.Rows)
                {
                    if (double.Parse(item.Cells[colCantidadEnviar.Index].Value.ToString()) > 0)
                    {
                        renglon++;
                        productosRequisicion.Add(new ProductoRequisicion()
                        {
                            idProducto = long.Parse(item.Cells[colIdProducto.Index].Value.ToString())
                            ,
                            precio = double.Parse(item.Cells[colPrecio.Index].Value.ToString())
                            ,
                            cantidadOrigen = double.Parse(item.Cells[colCantidad.Index].Value.ToString())
                            ,
                            cantidadRequisicion = double.Parse(item.Cells[colCantidadEnviar.Index].Value.ToString())
                            ,
                            renglon = renglon
                            ,
                            codigoInterno = item.Cells[colCodigo.Index].Value.ToString()
                            ,
                            descripcion = item.Cells[colDescripcion.Index].Value.ToString()
                        });
                    }
                }
                requisicion.productosRequisicion = productosRequisicion;
            }
            // A positive id means the save succeeded; any other value leaves the form editable so
            // the user can retry.
            int idRequi = requisicionModelo.guardar(requisicion);
            if (idRequi > 0)
            {
                this.txtConsecutivo.Text = idRequi.ToString();
                // Locks the requested-quantity column and all header inputs so the saved data
                // cannot be edited further in this session.
                dgvProductos.Columns[colCantidadEnviar.Index].ReadOnly = true;
                
                bloquearDesbloquearControles(false);
                cboEstatus.Enabled = false;
                btnGuardar.Enabled = false;

                // When opened through inicializar, the caller's ShowDialog returns as soon as the
                // save finishes.
                if (vieneDeInicializar)
                {
                    Close();
                }
            }
        }
        /// <summary>
        /// Prints the loaded requisition on the printer configured as "impresoraRequisicion". A
        /// CANCELADA status asks for confirmation first and RECHAZADA prints one copy labelled
        /// DEVOLUCION, while every other status prints an ALMACEN and a FERRETERIA copy. The
        /// IMPRESION_EN_IMAGEN parameter chooses image printing over ticket printing. The reprint
        /// flag is numeroImpresion &gt; 0, so a first print at 0 is an original, and the
        /// incremented count is then saved.
        /// </summary>
        void imprimir(string textoEstatus, bool reimpresion)
        {
            if (Utils.ParseEnum<EstatusRequisicion>(textoEstatus).Equals(EstatusRequisicion.CANCELADA))
            {
                if (MessageBox.Show("¿Confirma que desea imprimir la requisición con estatus CANCELADA?."
                     , this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    return;
            }

            ConfiguracionImpresoras impresora = UsuarioLoginCache.impresoras
                .Where(i => i.elementoImpresion.Equals("impresoraRequisicion"))
                .FirstOrDefault();
            if (impresora != null)
            {
                // The lookup may not fill these descriptions, so the visible combo texts are
                // copied into the object before printing.
                requisicion.areaOrigen.descripcion = cboAreaOrigen.Text;
                requisicion.areaDestino.descripcion = cboAreaDestino.Text;
                requisicion.sucursalOrigen.descripcion = cboSucursal.Text;

                // An audit entry is written before printing, with no authorization attached.
                new AuditoriaModelo().guardar(null, string.Format("Impresión de requisición - {0}, estatus:{1}", requisicion.consecutivo, textoEstatus), "");

                if (Utils.ParseEnum<EstatusRequisicion>(textoEstatus).Equals(EstatusRequisicion.RECHAZADA))
                {
                    if (UsuarioLoginCache.parametrosActivos.Contains(Common.Objetos.Parametros.IMPRESION_EN_IMAGEN))
                        impresiones.ImprimirRequisiciones(impresora, requisicion, "DEVOLUCION", requisicion.numeroImpresion > 0);
                    else
                        ImpresionTicket.impresionRequisicion(impresora, requisicion, "DEVOLUCION", requisicion.numeroImpresion > 0);
                }
                else
                {
                    if (UsuarioLoginCache.parametrosActivos.Contains(Common.Objetos.Parametros.IMPRESION_EN_IMAGEN))
                    {
                        impresiones.ImprimirRequisiciones(impresora, requisicion, "ALMACEN", requisicion.numeroImpresion > 0);
                        impresiones.ImprimirRequisiciones(impresora, requisicion, "FERRETERIA", requisicion.numeroImpresion > 0);
                    }
                    else
                    {
                        ImpresionTicket.impresionRequisicion(impresora, requisicion, "ALMACEN", requisicion.numeroImpresion > 0);
                        ImpresionTicket.impresionRequisicion(impresora, requisicion, "FERRETERIA", requisicion.numeroImpresion > 0);
                    }
                }
                // The count is raised and saved only when a printer exists; with none, the alert
                // below shows and nothing is counted.
                requisicion.numeroImpresion++;
                requisicionModelo.actualizarNumeroImpresion(requisicion);
            }
            else
            {
                Mensajes.alert("No se ha configurado una impresora para las requisiciones, favor de validar.", this.Text);
            }
        }
        /// <summary>
        /// Turns the header inputs on or off together; status combo, save button and grid column
        /// are handled by the callers.
        /// </summary>
        void bloquearDesbloquearControles(bool activar)
        {
            cboOrigen.Enabled = activar;
            cboSucursal.Enabled = activar;
            txtConsecutivoOrigen.Enabled = activar;
            cboAreaOrigen.Enabled = activar;
            cboAreaDestino.Enabled = activar;
            txtSolicita.Enabled = activar;
            txtFechaRequerida.Enabled = activar;
            txtComentarios.Enabled = activar;

            txtComentariosEstatus.Enabled = activar;
        }
        /// <summary>
        /// Gathers every missing item into one message so the user sees all problems at once;
        /// returns false when any was found. The product check runs only for unsaved requisitions,
        /// and status comments are required only once the requisition has an id.
        /// </summary>
        bool validacion()
        {
            bool paso = true;

            System.Text.StringBuilder msj = new System.Text.StringBuilder("");

            if ((OrigenRequisicion)cboOrigen.SelectedValue == OrigenRequisicion.SELECCIONAR)
            {
                msj.Append("==>Especificar un Origen\n");
            }
            if (cboSucursal.SelectedValue.ToString().Equals("-1"))
            {
                msj.Append("==>Especificar una Sucursal Origen\n");
            }            
            if (cboAreaOrigen.SelectedValue.ToString().Equals("-1"))
            {
                msj.Append("==>Especificar un Área origen\n");
            }
            if (cboAreaDestino.SelectedValue.ToString().Equals("-1"))
            {
                msj.Append("==>Especificar un Área destino\n");
            }
            if (txtSolicita.Text.Trim().Length == 0)
            {
                msj.Append("==>Quien solicita\n");
            }
            if (txtComentarios.Text.Trim().Length == 0)
            {
                msj.Append("==>Los comentarios de la solicitud\n");
            }
            if (this.esRequisicionRecibida)
            {
                if ((EstatusRequisicion)cboEstatus.SelectedItem == EstatusRequisicion.GENERADA)
                    msj.Append("==>Seleccionar un estatus distinto a GENERADA\n");
            }
            if (requisicion != null && requisicion.idRequisicion > 0)
            {
                if (txtComentariosEstatus.Text.Trim().Length == 0)
                    msj.Append("==>Los comentarios del estatus de la solicitud\n");
            }
            // A grid with no rows, or all quantities at zero, fails this check; the loop stops at
            // the first positive quantity.
            if (requisicion== null || (requisicion != null && requisicion.idRequisicion == 0))
            {
                int seleccionados = 0;
                foreach (DataGridViewRow item in dgvProductos.Rows)
                {
                    if (double.Parse(item.Cells[colCantidadEnviar.Index].Value.ToString().Trim()) > 0)
                    {
                        seleccionados++;
                        break;
                    }
                }
                if (seleccionados == 0)
                    msj.Append("==>Se requiere al menos un producto para la Requisición\n");
            }

            if (msj.ToString().Trim().Length > 0)
            {
                MessageBox.Show("Favor de especificar lo siguiente:\n\n" + msj.ToString(), this.Text);
                paso = false;
            }
            return paso;
        }        
        
        /// <summary>
        /// Loads the employee areas before cargarAreas because that method reads them when not
        /// loading. When opened through inicializar it looks up the preset number, blocks creating
        /// or searching another, and enables status editing for a received requisition that is
        /// neither SURTIDA nor CANCELADA.
        /// </summary>
        private void frmRequisicion_Load(object sender, EventArgs e)
        {
            catalogoAreasEmpleado = areaModelo.empleadoAreas(UsuarioLoginCache.idEmpleado, true, true);

            cargarAreas();            
            cargarSucursales();
            cargarOrigenesEstatus();

            if (vieneDeInicializar)
            {
                procesarBusqueda(txtConsecutivo.Text);
                
                btnNueva.Enabled = false;
                txtConsecutivo.Enabled = false;

                if (esRequisicionRecibida)
                {
                    if(estatusRequisicion != EstatusRequisicion.SURTIDA && estatusRequisicion != EstatusRequisicion.CANCELADA)
                    {
                        btnGuardar.Enabled = esRequisicionRecibida;
                        cboEstatus.Enabled = esRequisicionRecibida;
                        txtComentariosEstatus.Enabled = esRequisicionRecibida;
                    }
                }
            }
            if (this.estatusRequisicion != EstatusRequisicion.GENERADA && this.estatusRequisicion != EstatusRequisicion.SELECCIONAR)
            {
                btnRegresar.Visible = true;
            }
        }

        void cargarOrigenesEstatus()
        {
            // Fills the origin list from the enum in numeric order, leaving out the member with
            // value -2.
            cboOrigen.DataSource = Enum.GetValues(typeof(OrigenRequisicion))
                .OfType<OrigenRequisicion>()
                .OrderBy(x => (int)x)
                .Where(x => (int)x != -2)
                .ToList();

            Utils.mostrarNombresEnum(cboEstatus);
            // Fills the status list in numeric order, leaving out the member with value -1.
            cboEstatus.DataSource = Enum.GetValues(typeof(EstatusRequisicion))
                .OfType<EstatusRequisicion>().Distinct()
                .OrderBy(x => (int)x)
                .Where(x=> (int)x != -1)
                .ToList();
        }

        void cargarSucursales()
        {
            // The model is asked for the branch catalogue with true, and validacion expects a "-1"
            // value when no real branch is chosen.
            var sucursales = new SucursalModelo().catalogo(true);
            cboSucursal.DisplayMember = "descripcion";
            cboSucursal.ValueMember = "idSucursal";
            cboSucursal.DataSource = sucursales;
        }
        /// <summary>
        /// Binds both area combos. The destination always starts with the full catalogue. The
        /// origin gets only the employee's areas for new requisitions, but the full catalogue while
        /// cargando so a saved requisition's origin area can be selected even if the employee does
        /// not belong to it.
        /// </summary>
        void cargarAreas()
        {
            cboAreaOrigen.DisplayMember = "descripcion";
            cboAreaOrigen.ValueMember = "idArea";

            cboAreaDestino.DisplayMember = "descripcion";
            cboAreaDestino.ValueMember = "idArea";
            catalogoAreas = areaModelo.catalogo(true);
            cboAreaDestino.DataSource = catalogoAreas;

            if (!this.cargando)
            {
                cboAreaOrigen.DataSource = catalogoAreasEmpleado.ToList();
            }
            else
            {
                cboAreaOrigen.DataSource = areaModelo.catalogo(true);
            }
        }

        /// <summary>
        /// After a real origin area is picked, destination areas are narrowed to those the employee
        /// does not belong to; entries with id -1 are never removed. With employee areas -1, 3 and
        /// 5 and catalogue -1, 3, 5 and 7, the destination list becomes -1 and 7.
        /// </summary>
        private void cboAreaOrigen_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.cargando && cboAreaOrigen.SelectedValue != null && long.Parse(cboAreaOrigen.SelectedValue.ToString()) != -1)
                cboAreaDestino.DataSource = catalogoAreas.Where(p => !catalogoAreasEmpleado.Any(p2 => p2.idArea == p.idArea && p2.idArea != -1)).ToList();
        }
        /// <summary>
        /// Looks up the origin document by type, source branch and folio, aimed at the current
        /// branch. It rejects an origin that already has a requisition not CANCELADA, or any
        /// validation message returned by the model. Otherwise it fills the grid with rows whose
        /// origin quantity is above zero and opens the requested-quantity column for editing.
        /// </summary>
        void buscarOrigen()
        {
            if(!validarBusqueda())
                return;
            // limpiar(true) keeps origin, branch and folio but clears the grid and header, so rows
            // from an earlier lookup are not mixed in.
            limpiar(true);

            requisicion = new Requisicion();
            requisicion.origen = (OrigenRequisicion)cboOrigen.SelectedValue;
            requisicion.sucursalOrigen = new Sucursal() { idSucursal = long.Parse(cboSucursal.SelectedValue.ToString()) };
            
            requisicion.consecutivoOrigen = int.Parse(txtConsecutivoOrigen.Text.Trim());
            requisicion.sucursalDestino = UsuarioLoginCache.sucursalActual;

            // The model returns a new object or null, replacing the query object built above.
            requisicion = requisicionModelo.buscarOrigen(requisicion);

            if (requisicion != null)
            {
                Requisicion reqSurtida = requisicionModelo.buscarPorIdOrigen(requisicion.idOrigen);
                if (reqSurtida != null && reqSurtida.estatus != EstatusRequisicion.CANCELADA)
                    requisicion.mensajeValidacion = string.Format("El origen especificado ya contiene la requisición {0} con estatus {1}", reqSurtida.consecutivo, reqSurtida.estatus);

                if (requisicion.mensajeValidacion != null && requisicion.mensajeValidacion.Trim().Length > 0)
                {
                    Mensajes.alert(requisicion.mensajeValidacion, this.Text);
                }
                else
                {
                    txtFechaOrigen.Text = requisicion.fechaOrigen.ToShortDateString();
                    foreach (ProductoRequisicion item in requisicion.productosRequisicion)
                    {
                        if (item.cantidadOrigen > 0)
                        {
                            // Cells are passed in column order: id, code, origin quantity,
                            // requested quantity, description, price, amount shown as "0.00" and
                            // line number.
                            dgvProductos.Rows.Add(item.idProducto,
                               item.codigoInterno,
                               item.cantidadOrigen,
                               item.cantidadRequisicion,
                               item.descripcion,
                               item.precio,
                               "0.00",
                               item.renglon
                            );
                        }
                    }
                    dgvProductos.Columns[colCantidadEnviar.Index].ReadOnly = false;
                    btnGuardar.Enabled = true;

                    // Saved as a string for guardar to parse back into idOrigen.
                    this.txtConsecutivoOrigen.Tag = requisicion.idOrigen.ToString();

                    if ((OrigenRequisicion)cboOrigen.SelectedValue == OrigenRequisicion.ALMACEN)
                    {
                        cboSucursal.Enabled = false;
                    }
                }
            }
            else
            {
                Mensajes.alert("No se encontró información con el consecutivo especificado, favor de validar.", this.Text);
            }

            // Cleared in every case so the next guardar builds a new requisition from the controls
            // rather than reusing the looked-up object.
            requisicion = null;
        }

        /// <summary>
        /// Checks only what the origin lookup needs: an origin type, a source branch and a folio
        /// that parses to a positive-or-nonzero integer; shows all missing items together.
        /// </summary>
        bool validarBusqueda()
        {
            bool paso = true;           
            int valor = 0;
            bool valido = int.TryParse(txtConsecutivoOrigen.Text.Trim(), out valor);
            System.Text.StringBuilder msj = new System.Text.StringBuilder("");
            if ((OrigenRequisicion)cboOrigen.SelectedValue == OrigenRequisicion.SELECCIONAR)
            {
                msj.Append("==>Especificar un Origen\n");
            }

            if (cboSucursal.SelectedValue.ToString().Equals("-1"))
            {
                msj.Append("==>Especificar una Sucursal Origen\n");
            }            
            // A folio that is empty, does not parse or parses to zero is reported here.
            if (!valido || valor == 0)
            {
                msj.Append("==>Un Folio mayor a cero\n");
            }

            if (msj.ToString().Trim().Length > 0)
            {
                MessageBox.Show("Favor de especificar lo siguiente:\n\n" + msj.ToString(), this.Text);
                paso = false;
            }
            return paso;
        }

        private void txtConsecutivoOrigen_KeyPress(object sender, KeyPressEventArgs e)
        {
            Utils.soloNumeros(txtConsecutivoOrigen, e);            
        }

        /// <summary>
        /// Resets the form. With buscando true the origin type, branch and folio stay so a lookup
        /// can run on them; with false everything resets and the current requisition is dropped.
        /// Setting the folio text here can raise TextChanged, which calls this method again with
        /// true.
        /// </summary>
        void limpiar(bool buscando)
        {
            todosSeleccionados = false;
            dgvProductos.Columns[colCantidadEnviar.Index].ReadOnly = true;
            if (!buscando)
            {
                this.cboOrigen.SelectedItem = OrigenRequisicion.SELECCIONAR;
                this.cboSucursal.SelectedValue = -1L;
                this.txtConsecutivoOrigen.Text = "";

                requisicion = null;
            }
            txtFechaOrigen.Text = "";
            cboAreaOrigen.SelectedValue = -1L;
            cboAreaDestino.SelectedValue = -1L;
            txtSolicita.Text = "";
            txtFechaRequerida.Value = DateTime.Now;
            cboEstatus.SelectedItem = EstatusRequisicion.GENERADA;
            // Keeps the number set by inicializar so Load can still look it up.
            if (!this.vieneDeInicializar)
            {
                txtConsecutivo.Text = "";
            }
            txtComentarios.Text = "";
            txtComentariosEstatus.Text = "";
            dgvProductos.Rows.Clear();
            btnGuardar.Enabled = false;
            btnImprimir.Enabled = false;
            cboSucursal.Enabled = true;
            btnAgregarChofer.Enabled = false;
            // Clears the stored origin id so a later save cannot pick up one from a previous
            // lookup.
            txtConsecutivoOrigen.Tag = "0";
            
            btnCancelar.Visible = false;
            bloquearDesbloquearControles(true);
        }

        /// <summary>
        /// Any edit to the folio discards loaded rows so a save can never pair a new folio with
        /// products from the old one.
        /// </summary>
        private void txtConsecutivoOrigen_TextChanged(object sender, EventArgs e)
        {
            limpiar(true);
        }

        private void cboOrigen_SelectedIndexChanged(object sender, EventArgs e)
        {
            limpiar(true);
            // An ALMACEN origin is fixed to the user's current branch, so the branch combo is set
            // and locked and focus moves to the folio.
            if ((OrigenRequisicion)cboOrigen.SelectedValue == OrigenRequisicion.ALMACEN)
            {
                cboSucursal.SelectedValue = UsuarioLoginCache.sucursalActual.idSucursal;
                cboSucursal.Enabled = false;
                txtConsecutivoOrigen.Focus();
            }
            else
            {
                cboSucursal.Enabled = true;
                cboSucursal.SelectedValue = -1L;
            }
        }

        private void cboSucursal_SelectedIndexChanged(object sender, EventArgs e)
        {
            limpiar(true);
        }
        
        /// <summary>
        /// Keeps the value before editing in the cell's Tag so CellEndEdit can restore it.
        /// </summary>
        private void dgvProductos_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            dgvProductos.CurrentCell.Tag = dgvProductos.CurrentCell.Value;
        }

        /// <summary>
        /// Limits a requested quantity to the row's origin quantity and restores the previous value
        /// for input that is not numeric or empty. With an origin of 5, typing 8 stores 5, typing 3
        /// keeps 3, and typing text brings back the value held in Tag.
        /// </summary>
        private void dgvProductos_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            object value = dgvProductos.CurrentCell.Value;
            double max = double.Parse(dgvProductos.CurrentRow.Cells[colCantidad.Index].Value.ToString());
            if (value != null)
            {
                double valuecell = 0;
                bool esnumerico = double.TryParse(value.ToString().Trim(), out valuecell);

                if (esnumerico && valuecell > max)
                {
                    dgvProductos.CurrentCell.Value = max;

                }
                else if (!esnumerico && valuecell == 0)
                {
                    dgvProductos.CurrentCell.Value = dgvProductos.CurrentCell.Tag;
                }
            }
            else
            {
                dgvProductos.CurrentCell.Value = dgvProductos.CurrentCell.Tag;
            }
        }

        private void dgvProductos_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid reuses its editing TextBox across cells, so the numeric filter is removed
            // first to avoid stacking handlers and to leave other columns unfiltered.
            e.Control.KeyPress -= new KeyPressEventHandler(Utils.soloNumerosDecimal);

            if (dgvProductos.CurrentCell.ColumnIndex == colCantidadEnviar.Index)
            {
                TextBox txt = e.Control as TextBox;
                if (txt != null)
                    txt.KeyPress += new KeyPressEventHandler(Utils.soloNumerosDecimal);
            }
        }

        private void txtConsecutivo_KeyPress(object sender, KeyPressEventArgs e)
        {
            Utils.soloNumeros(txtConsecutivo, e);
        }

        private void txtConsecutivo_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter with a non-empty number starts the lookup; other keys pass through.
            if (e.KeyData != Keys.Enter || txtConsecutivo.Text.Trim().Length == 0)
                return;

            procesarBusqueda(txtConsecutivo.Text);
        }

        /// <summary>
        /// Clears the form, then loads with cargando set so the origin combo has the full catalogue
        /// and selecting the stored origin area does not refilter destinations. The flag must be
        /// reset afterwards or new requisitions would keep the full origin list.
        /// </summary>
        private void procesarBusqueda(string consecutivo)
        {
            limpiar(false);
            cargando = true;
            cargarAreas();
            buscarRequisicion(consecutivo);
            cargando = false;
        }
        /// <summary>
        /// Looks up a saved requisition by number within the current branch and copies every field
        /// into the controls, including all product rows. It then locks the header, enables
        /// printing and shows driver and cancel actions according to the user's permissions,
        /// disabling all three for a CANCELADA requisition.
        /// </summary>
        void buscarRequisicion(string consecutivo)
        {            
            requisicion = new Requisicion();
            // Expects digits only, which txtConsecutivo_KeyPress and the Enter check enforce for
            // typed input.
            requisicion.consecutivo = int.Parse(consecutivo);
            requisicion.sucursal = UsuarioLoginCache.sucursalActual;

            requisicion = requisicionModelo.buscarRequisicion(requisicion);
            if (requisicion != null)
            {
                cboOrigen.SelectedItem = requisicion.origen;
                cboSucursal.SelectedValue = requisicion.sucursalOrigen.idSucursal;
                txtConsecutivoOrigen.Text = requisicion.consecutivoOrigen.ToString();
                txtFechaOrigen.Text = requisicion.fechaOrigen.ToShortDateString();
               
                cboAreaOrigen.SelectedValue = requisicion.areaOrigen.idArea;
                cboAreaDestino.SelectedValue = requisicion.areaDestino.idArea;
                txtSolicita.Text = requisicion.solicita;
                txtFechaRequerida.Value = requisicion.fechaRequerida;
                cboEstatus.SelectedItem = requisicion.estatus;
                txtConsecutivo.Text = requisicion.consecutivo.ToString();
                txtComentarios.Text = requisicion.comentarios;
                txtComentariosEstatus.Text = requisicion.comentariosEstatus;

                if (requisicion.productosRequisicion != null)
                {
                    foreach (ProductoRequisicion item in requisicion.productosRequisicion)
                    {
                        dgvProductos.Rows.Add(item.idProducto,
                           item.codigoInterno,
                           item.cantidadOrigen,
                           item.cantidadRequisicion,
                           item.descripcion,
                           item.precio,
                           "0.00",
                           item.renglon
                        );
                    }
                }
                bloquearDesbloquearControles(false);
                btnImprimir.Enabled = true;

                btnAgregarChofer.Enabled = UsuarioLoginCache.permisos.Contains("VEN_REQUI_CHOFER");
                btnCancelar.Visible = UsuarioLoginCache.permisos.Contains("VEN_REQUI_CANCELAR");
                if (this.requisicion.estatus == EstatusRequisicion.CANCELADA)
                {
                    btnImprimir.Enabled = false;
                    btnAgregarChofer.Enabled = false;
                    btnCancelar.Visible = false;
                }
            }
            else
            {
                Mensajes.alert("Folio no encontrado, favor de validar", this.Text);
            }
        }

        /// <summary>
        /// Enter runs the origin lookup under a wait cursor; other keys are ignored.
        /// </summary>
        private void txtConsecutivoOrigen_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData != Keys.Enter)
                return;
            Cursor.Current = Cursors.WaitCursor;
            buscarOrigen();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Opens the form modally on a given requisition number. The flags are set before
        /// ShowDialog because Load reads them, and vieneDeInicializar is cleared only after the
        /// dialog closes.
        /// </summary>
        public void inicializar(string consecutivo, bool esRequisicionRecibida, EstatusRequisicion estatusRequisicion, IWin32Window owner)
        {
            this.vieneDeInicializar = true;
            this.esRequisicionRecibida = esRequisicionRecibida;
            this.estatusRequisicion = estatusRequisicion;
            txtConsecutivo.Text = consecutivo;
            ShowDialog(owner);
            this.vieneDeInicializar = false;
        }

        /// <summary>
        /// Shows the driver dialog with the current requisition and saves the assignment when an
        /// employee with a positive id comes back. Afterwards the in-memory requisition gets its
        /// previous driver back, whatever the dialog returned.
        /// </summary>
        private void btnAgregarChofer_Click(object sender, EventArgs e)
        {
            var empleadoAnterior = this.requisicion.chofer;

            frmAsignarChofer frmAsignarChofer = new frmAsignarChofer();
            this.requisicion = frmAsignarChofer.inicializar(this.requisicion, this);
            if (this.requisicion.chofer != null && this.requisicion.chofer.idEmpleado > 0)
            {
                int idRequi = requisicionModelo.asignarChofer(this.requisicion);
                if (idRequi > 0)
                {
                    Mensajes.alert("El chofer se asignó correctamente", this.Text);
                }
            }

            this.requisicion.chofer = empleadoAnterior;
        }

        /// <summary>
        /// Double-clicking the requested-quantity header alternates between copying each row's
        /// origin quantity into it and setting it to "0". Rows whose code is in
        /// Listas.productosEnvio() keep their value either way.
        /// </summary>
        private void dgvProductos_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == colCantidadEnviar.Index)
            {
                todosSeleccionados = !todosSeleccionados;
                foreach (DataGridViewRow row in dgvProductos.Rows)
                {
                    if (Listas.productosEnvio().Contains(row.Cells[colCodigo.Index].Value.ToString())) continue;

                    if (todosSeleccionados)
                        row.Cells[colCantidadEnviar.Index].Value = row.Cells[colCantidad.Index].Value;
                    else
                        row.Cells[colCantidadEnviar.Index].Value = "0";
                }
            }
        }

        private void frmRequisicion_Shown(object sender, EventArgs e)
        {
            // Forces a layout pass when the form appears with an empty grid.
            if (dgvProductos.Rows.Count == 0)
                dgvProductos.PerformLayout();
        }

        /// <summary>
        /// Asks for confirmation, then for an authorization with the VEN_REQUI_REGRESAR permission
        /// and comments; either refusal stops without changes.
        /// </summary>
        private void btnRegresar_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("¿Confirma que desea regresar el estatus de la requisición actual?."
                  , this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                return;

            var autorizacion = autorizar("VEN_REQUI_REGRESAR", true);
            if (!autorizacion.autorizado)
                return;

            Cursor.Current = Cursors.WaitCursor;
            regresarEstatus(autorizacion);
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Shows the confirmation dialog for the given permission and returns its result; callers
        /// read autorizado and, for cancellation, motivo.
        /// </summary>
        CancelacionDTO autorizar(string permisoValidar, bool requiereComentarios)
        {
            frmConfirmarAccion frmConfirmarAccion = new frmConfirmarAccion();
            CancelacionDTO resultadoAutorizacion = frmConfirmarAccion
                .confirmarAccion(permisoValidar, requiereComentarios, this, false, false);

            return resultadoAutorizacion;
        }
        /// <summary>
        /// Saves the rollback and, on a positive id, writes an audit entry with the authorization
        /// and closes the form.
        /// </summary>
        void regresarEstatus(CancelacionDTO autorizacion)
        {
            int idRequi = requisicionModelo.regresarEstatus(this.requisicion);
            if (idRequi > 0)
            {
                new AuditoriaModelo().guardar(autorizacion, string.Format("Requisición - Regreso estatus {0}, Motivo:", this.requisicion.consecutivo), "");
                Close();
            }
            else
            {
                Mensajes.alert("No se pudo regresar el estatus. Favor de intentarlo nuevamente.", this.Text);
            }
        }

        /// <summary>
        /// Requires authorization with VEN_REQUI_CAN_AUTORI, stores the given reason as the status
        /// comment, cancels the requisition, audits it and closes the form when the model returns a
        /// positive id.
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            var autorizacion = autorizar("VEN_REQUI_CAN_AUTORI", true);
            if (!autorizacion.autorizado)
                return;

            this.requisicion.comentariosEstatus = autorizacion.motivo;

            int idRequi = requisicionModelo.cancelarRequisicion(this.requisicion);
            if (idRequi > 0)
            {
                new AuditoriaModelo().guardar(autorizacion, string.Format("Requisición - CANCELACION {0}, Motivo:", this.requisicion.consecutivo), "");
                Close();
            }
            else
            {
                Mensajes.alert("No se pudo regresar el estatus. Favor de intentarlo nuevamente.", this.Text);
            }
        }


    }
}
