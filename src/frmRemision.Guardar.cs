/*
 * Saves a sales remission or a quotation from the form, and looks up the shipments already
 * recorded for it. guardar runs the flow in order: field validation, delivery-date and
 * confirmation prompts, and the freight check. It then copies the form and grid into remision,
 * persists it through RemisionModelo.guardar, and locks the form, showing buttons according to the
 * user's permissions. validarEnvioExistente and obtenerInformacionEnvio query EnvioModelo with the
 * current remision and copy the selected shipment into the shared envioDTO field, so remision and
 * its sucursal must be set before either is called.
 */
using Common.Cache;
using Common.Catalogs;
using Common.Contracts;
using Common.Entities;
using Common.Enums.Propiedades;
using Common.ImprimePDF;
using Common.ImprimePDF.ImpresionRemision;
using Common.Objetos;
using Common.Utils;
using Common.ValueObjects;
using Common.Windows.Forms;
using Domain.Models;
using FontAwesome.Sharp;
using Newtonsoft.Json.Linq;
using Presentation.Formularios.Controles;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Presentation.Properties;

namespace Presentation.Formularios
{
    public partial class frmRemision : Form, IOpenerRegreso, IOpenerRegresoProducto, IOpenerImagenes, IOpenerFacturas
    {
        /// <summary>
        /// Returns the selected shipment's existe flag, its own pagado, its estatus text, its
        /// destination branch and its payment branch. With esCancelar it checks both Frente and
        /// Cobro and adds a message line for each one that is not cancelled. Otherwise it selects
        /// by tipoEnvio. envioDTO.pagado receives the list-wide paid flag computed below, while the
        /// tuple's second item is the selected shipment's own pagado value.
        /// </summary>
        private (bool, bool, string, long, string) validarEnvioExistente(bool mostrarMensaje, TipoEnvio tipoEnvio = TipoEnvio.NINGUNO, bool esCancelar = false)
        {
            // Search criteria are taken from the current remision, and the requested tipoEnvio is
            // passed along with them.
            EnvioDTO envioBusqueda = new EnvioDTO
            {
                idRemision = remision.idRemision,
                consecutivo = remision.consecutivo,
                idSucursalOrigen = remision.sucursal.idSucursal,
                tipo = tipoEnvio
            };

            // Default result when nothing is found: existe false and estatus Nada, so callers see
            // "no shipment".
            InformacionEnvioDTO envioActual = new InformacionEnvioDTO
            {
                existe = false,
                estatus = FlujoPedido.Nada
            };

            // The model is opened with a read-only connection, since this method only queries.
            var modelo = new EnvioModelo
            {
                tipoConexion = TipoConexion.Soloconsulta
            };
            var listaEnvios = modelo.buscarEnvioExistente(envioBusqueda);
            StringBuilder mensaje = new StringBuilder("");
            bool pagado = false;
            // A null or empty result skips all selection, leaving the default envioActual in
            // place.
            if (listaEnvios != null && listaEnvios.Count() > 0)
            {
                // True when any non-cancelled shipment of any type is paid. For example, a
                // cancelled paid Frente plus an unpaid Cobro gives false.
                pagado = listaEnvios.Where(x => x.pagado == true && x.estatus != FlujoPedido.Cancelada).Count() > 0;
                if (esCancelar)
                {
                    // In the cancel path envioActual is overwritten twice, so after this block it
                    // holds the Cobro shipment or null. The null case is handled further down.
                    envioActual = listaEnvios.Where(x => x.tipo == TipoEnvio.Frente).FirstOrDefault();
                    if (envioActual != null)
                    {
                        if (envioActual.estatus != FlujoPedido.Cancelada)
                        {
                            // obtenerInicialesSucursal returns an empty string for unlisted branch
                            // ids, so the destination may show blank in the message.
                            mensaje.Append(string.Format(">Un frente a {0} con estatus {1}.\n", obtenerInicialesSucursal(envioActual.idSucursalDestino), envioActual.estatus));
                        }
                    }

                    envioActual = listaEnvios.Where(x => x.tipo == TipoEnvio.Cobro).FirstOrDefault();
                    if (envioActual != null)
                    {
                        if (envioActual.estatus != FlujoPedido.Cancelada)
                        {
                            mensaje.Append(string.Format(">Un envio para cobro a {0} con estatus {1}.", obtenerInicialesSucursal(envioActual.idSucursalDestino), envioActual.estatus));
                        }
                    }
                }
                else
                {
                    if (tipoEnvio == TipoEnvio.Frente)
                    {
                        // Cancelled Frente shipments are skipped, so a branch with only a
                        // cancelled Frente is treated as having none.
                        envioActual = listaEnvios.Where(x => x.tipo == TipoEnvio.Frente && x.estatus != FlujoPedido.Cancelada).FirstOrDefault();
                        if (envioActual != null)
                        {

                            mensaje.Append(string.Format(">Un frente a {0} con estatus {1}.\n", obtenerInicialesSucursal(envioActual.idSucursalDestino), envioActual.estatus));
                        }
                    }
                    else if (tipoEnvio == TipoEnvio.Cobro)
                    {
                        // Unlike the Frente branch, cancelled Cobro shipments are not filtered out
                        // here. A cancelled Cobro can be selected, but it adds no
                        // message line.
                        envioActual = listaEnvios.Where(x => x.tipo == TipoEnvio.Cobro).FirstOrDefault();
                        if (envioActual != null && envioActual.estatus != FlujoPedido.Cancelada)
                        {

                            mensaje.Append(string.Format(">Un envio para cobro a {0} con estatus {1}.", obtenerInicialesSucursal(envioActual.idSucursalDestino), envioActual.estatus));
                        }
                    }
                    else
                    {
                        // For NINGUNO or any other type, the first shipment of any kind is taken
                        // and no message is added.
                        envioActual = listaEnvios.FirstOrDefault();
                    }

                    // A missing match becomes a DTO with existe false, so the field copy below
                    // never dereferences null.
                    if (envioActual == null)
                    {
                        envioActual = new InformacionEnvioDTO()
                        {
                            existe = false
                        };
                    }

                    // envioDTO is a form field that this method fills but does not create, so it
                    // must already be assigned.
                    envioDTO.idEnvio = envioActual.idEnvio;
                    envioDTO.estatus = envioActual.estatus;
                    envioDTO.existe = envioActual.existe;
                    envioDTO.pagado = pagado;
                    envioDTO.idSucursalDestino = envioActual.idSucursalDestino;
                    envioDTO.idSucursalPago = envioActual.idSucursalPago;
                    envioDTO.tipo = envioActual.tipo;
                }
            }


            // Reached on every path, including the cancel path, where the Cobro lookup may have
            // produced null.
            if (envioActual == null)
            {
                envioActual = new InformacionEnvioDTO()
                {
                    existe = false
                };
            }

            envioDTO.idEnvio = envioActual.idEnvio;
            envioDTO.estatus = envioActual.estatus;
            envioDTO.existe = envioActual.existe;
            envioDTO.pagado = pagado;
            envioDTO.idSucursalDestino = envioActual.idSucursalDestino;
            envioDTO.idSucursalPago = envioActual.idSucursalPago;
            envioDTO.tipo = envioActual.tipo;

            // The alert appears only when at least one message line was built and the caller asked
            // for messages.
            if (mensaje.ToString().Trim().Length > 0 & mostrarMensaje)
            {
                Mensajes.alert("La Remisión actual contiene\n " + mensaje.ToString() + "\n\nFavor de solicitar la cancelación para poder continuar.", this.Text);
            }

            return (envioActual.existe, envioActual.pagado, envioActual.estatus.ToString(), envioActual.idSucursalDestino, envioActual.idSucursalPago);
        }

        /// <summary>
        /// Replaces envioDTO with a fresh instance and fills it from the matching shipment, falling
        /// back to the first shipment. It also refreshes the lblCintaVacia banner from
        /// remision.flujo, and returns the same object it stored in the field.
        /// </summary>
        private EnvioDTO obtenerInformacionEnvio(TipoEnvio tipoEnvio)
        {
            envioDTO = new EnvioDTO
            {
                idRemision = remision.idRemision,
                consecutivo = remision.consecutivo,
                idSucursalOrigen = remision.sucursal.idSucursal,
                tipo = tipoEnvio
            };

            InformacionEnvioDTO envioActual = new InformacionEnvioDTO
            {
                existe = false,
                estatus = FlujoPedido.Nada
            };

            var modelo = new EnvioModelo(TipoConexion.Soloconsulta);
            var listaEnvios = modelo.buscarEnvioExistente(envioDTO);
            // Copying happens only when at least one shipment came back. Otherwise envioDTO keeps
            // just the search criteria.
            if (listaEnvios.Count() > 0)
            {
                envioActual = listaEnvios.Where(x => x.tipo == tipoEnvio).FirstOrDefault();
                if (envioActual == null || tipoEnvio == TipoEnvio.Todos)
                {
                    envioActual = listaEnvios.FirstOrDefault();
                }
                envioDTO.idEnvio = envioActual.idEnvio;
                envioDTO.estatus = envioActual.estatus;
                envioDTO.existe = envioActual.existe;
                envioDTO.pagado = envioActual.pagado;
                envioDTO.idSucursalDestino = envioActual.idSucursalDestino;
                envioDTO.idSucursalPago = envioActual.idSucursalPago;
                envioDTO.tipo = envioActual.tipo;
            }
            // The banner is set only when a flow exists and its front branch is found. The
            // shipment status is appended only when the selected shipment exists.
            if (remision.flujo != null)
            {
                var sucursal = new SucursalModelo().sucursalPorId(remision.flujo.idSucursalFrente);
                if (sucursal != null)
                {
                    if (envioActual != null && envioActual.existe)
                    {
                        lblCintaVacia.Text = $"Frente - [{sucursal.descripcion}] - [{remision.flujo.fechaFrente.ToString()}] - [{envioActual.estatus.ToString()}] ";
                    }
                    else
                    {
                        lblCintaVacia.Text = $"Frente - [{sucursal.descripcion }] - [{remision.flujo.fechaFrente.ToString()}]";
                    }
                }
            }
            return envioDTO;
        }

        /// <summary>
        /// Maps five fixed branch ids to two-letter codes for the shipment messages. Any other id
        /// yields an empty string.
        /// </summary>
        private string obtenerInicialesSucursal(long idSucursal)
        {
            string abreviatura = "";
            switch (idSucursal)
            {
                case 100010:
                    abreviatura = "MA";
                    break;
                case 100020:
                    abreviatura = "HN";
                    break;
                case 100030:
                    abreviatura = "TR";
                    break;
                case 100040:
                    abreviatura = "SC";
                    break;
                case 100050:
                    abreviatura = "TU";
                    break;
                default:
                    break;
            }

            return abreviatura;
        }

        /// <summary>
        /// Prefills the confirmation dialog with the reason from any cancellation request stored
        /// for this remission. It then runs frmConfirmarAccion with the given permission and flags.
        /// When remision is null or no request exists, motivo is empty and solicitudCancelacion
        /// stays null.
        /// </summary>
        private CancelacionDTO autorizar(string permisoValidar, bool requiereComentarios, bool requiereUsuarioSolicita = false, bool esCancelacionRemision = false)
        {
            SolicitudCancelacion solicitudCancelacion = null;
            string motivo = "";
            if (remision != null)
            {
                solicitudCancelacion = notificacionModelo.obtenerSolicitudCancelacion(Elemento.Remision, remision.idRemision);
                if (solicitudCancelacion != null)
                {
                    motivo = solicitudCancelacion.motivo;
                }
            }

            frmConfirmarAccion frm = new frmConfirmarAccion
            {
                motivo = motivo
            };
            CancelacionDTO cancelacionDTO = frm.confirmarAccion(permisoValidar, requiereComentarios, this, requiereUsuarioSolicita, esCancelacionRemision);
            // The request, possibly null, travels with the result so callers can act on it after
            // authorization.
            cancelacionDTO.solicitudCancelacion = solicitudCancelacion;

            return cancelacionDTO;
        }

        /// <summary>
        /// The main save button always stores a remission with Pendiente status rather than a
        /// quotation.
        /// </summary>
        private void btnGuardar_Click(object sender, EventArgs e)
        {
            guardar(AccionesRemision.Guardar, EstatusVentas.Pendiente);
        }

        /// <summary>
        /// Collects every missing or invalid item into one alert instead of stopping at the first.
        /// Later checks overwrite controlEnFoco, except txtAtiende when empty, which takes focus
        /// only if nothing else claimed it. Returns false whenever any message was added.
        /// </summary>
        private bool validaciones(AccionesRemision accionesRemision)
        {
            // Cleared on each run so a key found by a previous attempt cannot flow into
            // remision.atiende.
            clavePersonal = null;
            bool valido = true;
            StringBuilder mensaje = new StringBuilder();
            Control controlEnFoco = null;
            // The value -1 counts as no type selected.
            if (cboTipoRemision.SelectedValue.ToString().Equals("-1"))
            {
                mensaje.Append("==>El tipo de Remisión\n");
                controlEnFoco = cboTipoRemision;
            }

            if ((CanalVenta)cboCanal.SelectedItem == CanalVenta.Nada)
            {
                mensaje.Append("==>El Canal de Venta\n");
                controlEnFoco = cboCanal;
            }

            // Type value 2 is rejected unless chkAplicaCredito is checked.
            if (cboTipoRemision.SelectedValue.ToString().Equals("2"))
            {
                if (!chkAplicaCredito.Checked)
                {
                    mensaje.Append("==>El cliente seleccionado no permite la generación de créditos\n");
                }
            }
            if (txtCliente.Tag == null)
            {
                mensaje.Append("==>El Cliente\n");
            }
            if (dgvProductos.Rows.Count == 0)
            {
                mensaje.Append("==>Al menos un producto\n");
            }
            if (txtAtiende.Text.Trim().Length == 0)
            {
                mensaje.Append("==>La persona que atendió\n");
                if (controlEnFoco == null)
                {
                    controlEnFoco = txtAtiende;
                }
            }
            else
            {
                // The personal-key lookup runs only when the parameter is active and the field is
                // still editable. After a save txtAtiende is disabled, so the lookup is skipped.
                if (UsuarioLoginCache.parametrosActivos.Contains(Parametros.USO_CLAVE_PERSONAL))
                {
                    if (txtAtiende.Enabled)
                    {
                        clavePersonal = validacionClave.obtenerBuscarClavePersonal(txtAtiende.Text.Trim());
                        if (clavePersonal == null)
                        {
                            mensaje.Append("==>Clave personal no encontrada\n");
                            controlEnFoco = txtAtiende;
                        }
                    }
                }
            }
            // Only the Cotizar action is blocked by Montos Ceros. A remission may still be saved
            // with it.
            if (accionesRemision == AccionesRemision.Cotizar)
            {
                if (chkMontosCeros.Checked)
                {
                    mensaje.Append("==>Una cotización no puede ser guardada con Montos Ceros\n");
                }
            }
            // Dates are compared as yyyyMMdd integers, so only whole days count and a delivery
            // earlier today still passes.
            if (int.Parse(txtFechaEntrega.Value.ToString("yyyyMMdd")) < int.Parse(DateTime.Now.ToString("yyyyMMdd")))
            {
                mensaje.Append("==>La fecha de entrega no puede ser menor al día de hoy\n");
            }
            if (mensaje.ToString().Trim().Length > 0)
            {
                if (mensaje.ToString().Trim().Length > 0)
                {
                    // The header is added only around a non-empty list, before the alert shows it.
                    mensaje.Insert(0, "***********Información  de la Remisión***********\n");
                    mensaje.Append("\n");
                }

                Mensajes.alert("Favor de especificar lo siguiente:\n\n" + mensaje.ToString(), "Remisiones");
                valido = false;
                if (controlEnFoco != null)
                {
                    controlEnFoco.Focus();
                }
            }

            return valido;
        }

        /// <summary>
        /// When freight applies and the remission type is not 3, a freight product is looked up by
        /// a fixed key. The express key takes precedence over the Sunday/holiday choice, and
        /// buscarProducto's result becomes the return value. In every other case the method returns
        /// true.
        /// </summary>
        private bool validarCobroEnvio()
        {
            bool validado = true;
            if (aplicarFlete && !cboTipoRemision.SelectedValue.ToString().Equals("3"))
            {
                string clave = esDomingoFestivo ? "9999999" : "999999";
                if (chkEnvioExpress.Checked)
                {
                    clave = "99999999";
                }
                validado = buscarProducto(clave, false, true);
            }

            return validado;
        }

        /// <summary>
        /// Each gate below returns early without saving: validation, delivery date, incidences, the
        /// confirmation prompt, the company-address warning, client and product confirmation,
        /// freight, and the credit check. Quotations skip the delivery-date and client checks, and
        /// only Pendiente runs the credit check.
        /// </summary>
        private void guardar(AccionesRemision accionesRemision, EstatusVentas estatusVentas)
        {
            if (!validaciones(accionesRemision))
            {
                return;
            }

            if (estatusVentas != EstatusVentas.Cotizacion)
            {
                if (!validarFechaEntrega(false))
                {
                    return;
                }
            }


            // Picks the verb for the confirmation prompt. A quotation that already has an id is
            // reported as an update.
            string clickBoton = "generar la Remisión";
            if (estatusVentas == EstatusVentas.Cotizacion)
            {
                clickBoton = "Generar la cotización";
                if (remision != null)
                {
                    if (remision.idRemision > 0)
                    {
                        clickBoton = "Actualizar la cotización";
                    }
                }
            }

            // Applies only to the Guardar action when an incidence button is visible and none have
            // been applied yet.
            if ((btnIncidencias.Visible || btnSaldoFavor.Visible) && !existenIncidencias() && accionesRemision == AccionesRemision.Guardar)
            {
                if (validarIncidenciasAplicables())
                {
                    MessageBox.Show("Existen incidencias no aplicadas. Favor de validar.", "Validación de incidencias", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            if (MessageBox.Show($"¿Confirma que desea {clickBoton}?.", "Confirmación de pedidos", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
            {
                return;
            }

            //Si el envio se debe realizar a una empresa se avisa sino solo se tolera
            if (domicilio != null)
            {
                // The company-address warning applies only when saving a remission of type 3.
                if (domicilio.esEmpresa && accionesRemision == AccionesRemision.Guardar)
                {
                    if (cboTipoRemision.SelectedValue.ToString().Equals("3"))
                    {
                        if (MessageBox.Show("El domicilio seleccionado está marcado con envío para empresa.\n\nPresionar:\n\nSi: Si desea generar la remisión con los productos actuales.\nNo: Si desea realizar alguna modificación.", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                        {
                            return;
                        }
                    }
                }
            }

            if (estatusVentas != EstatusVentas.Cotizacion)
            {
                if (!confirmacionCliente(false))
                {
                    return;
                }
            }

            if (!confirmacionProductos())
            {
                return;
            }

            // Runs after all confirmations, so a freight failure aborts after the user has already
            // said yes.
            bool validacionEnvio = validarCobroEnvio();
            if (!validacionEnvio)
            {
                Mensajes.alert("No se pudo agregar el envio a la remisión.\nFavor de validar.", this.Text);
                return;
            }

            // A fresh model is created for each save attempt.
            remisionModelo = new RemisionModelo();

            // A new Remision is built only the first time. An existing one, such as a loaded
            // quotation, keeps its ids, creation data, client and address, and only the fields
            // below are refreshed.
            if (remision == null)
            {
                remision = new Remision();
                remision.estatus = estatusVentas;
                remision.usuarioCreacion = UsuarioLoginCache.username;
                remision.fechaCreacion = DateTime.Now;
                remision.pagado = false;
                remision.numeroCotizacion = 0;
                remision.consecutivo = 0;
                remision.numeroImpresion = 0;
                remision.impreso = false;
                remision.cliente = new Cliente()
                {
                    idCliente = long.Parse(txtCliente.Tag.ToString()),
                    telefono = txtTelefono.Text,
                    celular = txtCelular.Text
                };
                remision.domicilio = new Domicilio()
                {
                    idDomicilio = long.Parse(txtDireccion.Tag.ToString())
                };
                remision.sucursal = new Sucursal()
                {
                    idSucursal = UsuarioLoginCache.sucursalActual.idSucursal,
                    abreviatura = UsuarioLoginCache.sucursalActual.abreviatura
                };
                remision.recibe = txtRecibe.Text.Trim();
                remision.entrega = txtFechaEntrega.Value;
                remision.esFrente = false;
                remision.flujo = new FlujoRemision
                {
                    numeroViaje = 1
                };
                remision.usuarioPago = "";
                // For a new record with consecutivo 0, this resets fechaEntrega and fechaCreacion
                // when the chosen delivery is not in the past.
                ajustarFechaEntrega(true);
            }
            remision.canal = (CanalVenta)cboCanal.SelectedItem;
            if (remision != null)
            {
                if (remision.idRemision > 0 && remision.numeroCotizacion > 0 && remision.consecutivo == 0)//Se modifica la cotización existente con cambio de dirección
                {
                    remision.domicilio.idDomicilio = long.Parse(txtDireccion.Tag.ToString());
                }
            }
            // The type is rebuilt from the combo on every save, so a changed selection replaces
            // the stored type.
            remision.tipo = new CatalogoTipoRemision()
            {
                idTipo = int.Parse(cboTipoRemision.SelectedValue.ToString()),
                descripcion = cboTipoRemision.Text
            };

            remision.fechaEntrega = txtFechaEntrega.Value;
            remision.fleteDomingo = chkEnvioDomingo.Checked;
            remision.envioExpress = chkEnvioExpress.Checked;
            remision.mejoravit = chkMejoravit.Checked;
            remision.envioCredito = chkEnvioCredito.Checked;
            remision.montosCeros = chkMontosCeros.Checked;
            remision.esTransferencia = chkTransferencia.Checked;
            remision.equipoDeSeguridad = chkEquipoDeSeguridad.Checked;
            remision.descuento = 0.0;
            // Totals are parsed from the text boxes with the current culture, so non-numeric text
            // throws FormatException.
            remision.iva = double.Parse(txtIva.Text);
            remision.monto = double.Parse(txtSubtotal.Text);
            remision.parametro = double.Parse(txtParametro.Text);
            // Freight lands in exactly one field. Example: txtEnvio 150 with fleteDomingo checked
            // gives envio 0 and envioDomingo 150.
            remision.envio = remision.fleteDomingo ? 0 : double.Parse(txtEnvio.Text);
            remision.envioDomingo = remision.fleteDomingo ? double.Parse(txtEnvio.Text) : 0;
            remision.total = double.Parse(txtTotal.Text);
            remision.comentarios = txtComentarios.Text;
            // The key resolved by validaciones takes precedence over the typed text.
            remision.atiende = (clavePersonal != null ? clavePersonal : txtAtiende.Text.Trim());

            List<ProductoRemision> productos = new List<ProductoRemision>();
            string codigo = "";
            string descripcion = "";
            // Cells are read mostly by index, so the column order of dgvProductos must stay fixed
            // for these indexes to match.
            foreach (DataGridViewRow row in dgvProductos.Rows)
            {
                descripcion = row.Cells["colDescripcion"].Value.ToString().ToUpper();
                codigo = "";
                // For rows with codes 001, 002 or 003, text that differs from the description
                // stored in the cell Tag is kept as descripcionAlternativa. Otherwise it stays
                // empty.
                if (row.Cells["colCodigo"].Value.ToString().inList(new string[] { "001", "002", "003" }))
                {
                    if (row.Cells["colDescripcion"].Tag != null)
                    {
                        if (!row.Cells["colDescripcion"].Tag.ToString().Equals(descripcion))
                        {
                            codigo = descripcion;
                        }
                    }
                }

                // subtotal is importe minus iva, and total works out to importe again. Example:
                // importe 116 with iva 16 gives subtotal 100 and total 116. agrupadorPagina uses
                // the count before this row is added, so with 21 rows per page, rows 0 to 19 get
                // page 1 and row 20 gets page 2.
                productos.Add(new ProductoRemision
                {
                    idProducto = long.Parse(row.Cells[0].Value.ToString()),
                    codigoInterno = row.Cells[1].Value.ToString(),
                    cantidad = double.Parse(row.Cells[2].Value.ToString()),
                    descripcion = row.Cells["colDescripcion"].Value.ToString().ToUpper(),
                    precio = double.Parse(row.Cells[4].Value.ToString()),
                    iva = double.Parse(row.Cells[5].Value.ToString()),
                    importe = double.Parse(row.Cells[6].Value.ToString()),
                    subtotal = double.Parse(row.Cells[6].Value.ToString()) - double.Parse(row.Cells[5].Value.ToString()),//es el importe menos el iva
                    descuento = double.Parse(row.Cells[13].Value.ToString()),
                    total = (double.Parse(row.Cells[5].Value.ToString())) + (double.Parse(row.Cells[6].Value.ToString()) - double.Parse(row.Cells[5].Value.ToString())) - 0 - 0,
                    idSucursal = remision.sucursal.idSucursal,
                    productoReferencia = long.Parse(row.Cells[7].Value.ToString()),
                    cantidadVenta = double.Parse(row.Cells[8].Value.ToString()),
                    atipica = false,
                    consecutivoPromocion = int.Parse(row.Cells[15].Value.ToString()),
                    idIncidenciaCliente = long.Parse(row.Cells[12].Value.ToString()),
                    precioCompra = double.Parse(row.Cells[18].Value.ToString()),
                    idProductoPromocion = long.Parse (row.Cells["colIdProductoPromocion"].Value.ToString()),
                    peso = double.Parse(row.Cells["colPeso"].Value.ToString()),
                    descripcionAlternativa = codigo,
                    // Each page of the slip holds numeroFilasPorPagina - 1 lines, as in frmTraspaso.
                    agrupadorPagina = productos.Count / (Mensajes.numeroFilasPorPagina - 1) + 1
                });
            }
            remision.productosRemision = productos;
            remision.accion = accionesRemision;

            // The credit check runs after remision has been filled, so a failure leaves the object
            // updated in memory but unsaved.
            if (estatusVentas == EstatusVentas.Pendiente)
            {
                if (!validarCredito())
                {
                    return;
                }
            }

            // The ids returned by the model are copied back, and idRemision above zero is what
            // marks the save as successful.
            remisionDTO = remisionModelo.guardar(remision);
            remision.idRemision = remisionDTO.idRemision;
            remision.consecutivo = remisionDTO.consecutivo;
            remision.numeroCotizacion = remisionDTO.numeroCotizacion;

            // When the save returns no id, none of the locking or button changes below happen and
            // the form stays editable.
            if (remision.idRemision > 0)
            {
                if (UsuarioLoginCache.parametrosActivos.Contains(Parametros.USO_CLAVE_PERSONAL))
                {
                    // Shows the resolved personal key in place of what was typed.
                    txtAtiende.Text = remision.atiende;
                }

                auditoriaModelo.guardar(null, $"Generación de Remisión:{remision.consecutivo}, Cotización:{ remision.numeroCotizacion}", "");
                if (remision.accion == AccionesRemision.Guardar)
                {
                    txtConsecutivo.Text = remision.consecutivo.ToString();
                    Common.Utils.Utils.pintarEstatus(remision.estatus, lblEstatus, remision.impreso);
                    btnIncidencias.Visible = false;
                    btnSaldoFavor.Visible = false;
                }
                if (remision.accion == AccionesRemision.Cotizar)
                {
                    txtCotizacion.Text = remision.numeroCotizacion.ToString();
                    Common.Utils.Utils.pintarEstatus(remision.estatus, lblEstatus, remision.impreso);
                }

                btnGenerarRemision.Visible = false;

                if (remision.consecutivo == 0)//Si es una cotización se manda llamar el usuario, se pensó en el mismo usuario al validar el codigo sabia que era cotizacion
                {
                    btnGenerarRemision.Visible = UsuarioLoginCache.permisos.Contains("VEN_REM_GEN_REM");
                    btnModificar.Visible = UsuarioLoginCache.permisos.Contains("VEN_REM_COTIZA");
                }
                else//Si es una remisión
                {
                    btnImpresionAlternativa.Enabled = UsuarioLoginCache.permisos.Contains("VEN_REM_IMPRIMIR") & UsuarioLoginCache.permisos.Contains("VEN_REM_IMPR_ALTER");
                    btnImpresionAlternativa.Visible = btnImpresionAlternativa.Enabled;
                    btnComentarios.Visible = UsuarioLoginCache.permisos.Contains("VEN_REM_COMENTARIOS");
                    btnCambiarDatos.Visible = estatusVentas == EstatusVentas.Pendiente && !remision.impreso && UsuarioLoginCache.permisos.Contains("VEN_REM_MODIF_DATOS");
                    // domicilio is dereferenced here, so it must be set whenever a numbered
                    // remission is saved. Private-colony addresses get an access-QR record.
                    if (domicilio.colonia.tipo == TipoColonia.PRIVADA)
                    {
                        accesoQrModelo.guardar(remision);
                    }
                }

                btnCotizar.Visible = false;
                btnImprimir.Visible = UsuarioLoginCache.permisos.Contains("VEN_REM_IMPRIMIR");
                btnImprimeCeros.Visible = UsuarioLoginCache.permisos.Contains("VEN_REM_IMPRIMIR_CER") && remision.consecutivo > 0;

                // After a successful save the editing inputs are locked, so a second save cannot
                // change the products or type.
                txtCodigo.Enabled = false;
                txtAtiende.Enabled = false;
                dgvProductos.ReadOnly = true;
                btnPdf.Visible = UsuarioLoginCache.permisos.Contains("VEN_REM_PDF");
                cboTipoRemision.Enabled = false;
                cboCanal.Enabled = false;
                txtFechaEntrega.Enabled = false;
                chkEnvioCredito.Enabled = false;
                chkEnvioExpress.Enabled = false;
                chkTransferencia.Enabled = false;
                chkEquipoDeSeguridad.Enabled = false;
                chkMejoravit.Enabled = false;
                chkMontosCeros.Enabled = false;
                txtComentarios.ReadOnly = true;
                modificandoCotizacion = false;
                txtRecibe.ReadOnly = true;

                // Pay is offered only for a numbered remission whose type is CLIENTE_SE_LO_LLEVA.
                if (remision.accion == AccionesRemision.Guardar && remision.consecutivo > 0 && remision.tipo.idTipo == TipoRemision.CLIENTE_SE_LO_LLEVA)
                {
                    btnPagar.Visible = UsuarioLoginCache.permisos.Contains("VEN_REM_PAGAR");
                }

                if (verBotonCerrar)
                {
                    // The tab title uses the remission number for Guardar and the quotation number
                    // otherwise.
                    iOpenerPrincipalRemision.setTabName(this.Tag.ToString(), accionesRemision, accionesRemision == AccionesRemision.Guardar ? txtConsecutivo.Text : txtCotizacion.Text);
                }

                if (!btnComentarios.Visible)
                {
                    btnComentarios.Visible = UsuarioLoginCache.permisos.Contains("VEN_REM_COMENTARIOS");
                }

                // The survey button needs an invoice code different from its default value plus
                // the survey permission.
                btnEncuestaServicio.Visible = (remision.codigoFactura != default) && UsuarioLoginCache.permisos.Contains("VEN_REM_ENC_SERV");
            }

        }

        /// <summary>
        /// Asks for confirmation when delivery is more than two days ahead. cantidadDias truncates
        /// and adds one: 36 hours ahead gives 1 + 1 = 2 with no prompt, while 60 hours gives 2 + 1
        /// = 3 and a prompt. For same-day delivery on a type other than 4, the frmAlerta answer is
        /// returned directly and ajustarFechaEntrega is skipped.
        /// </summary>
        private bool validarFechaEntrega(bool registroExistente)
        {
            int cantidadDias = (int)(txtFechaEntrega.Value - DateTime.Now).TotalDays + 1;
            if (cantidadDias > 2)
            {
                if (MessageBox.Show($"La fecha de entrega es dentro de [{cantidadDias}] día(s).\n¿Desea continuar?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    return false;
                }
            }

            // The short-date text comparison uses the current culture format and ignores the time
            // of day.
            if (DateTime.Now.ToShortDateString().Equals(txtFechaEntrega.Value.ToShortDateString()))
            {
                if (!cboTipoRemision.SelectedValue.ToString().Equals("4"))//Sin valor en el momento de la entrega
                {
                    string DiasHorario = Common.Utils.Utils.diaDeLaSemanaNumeroValidacionEntregaRemision(System.DateTime.Now);
                    // An empty schedule string skips the same-day question and falls through to
                    // the date adjustment.
                    if (DiasHorario.Trim().Length > 0)
                    {
                        return new frmAlerta().inicializar("Confirmación de pedido", "Confirmación de tiempo de Entrega", "¿El pedido se entregará hoy en el transcurso de" + DiasHorario + "?", this);
                    }
                }
            }
            ajustarFechaEntrega(registroExistente);
            return true;
        }

        /// <summary>
        /// Compares to the minute, so the adjustment happens only when delivery is now or later,
        /// actualizarFecha is set, remision exists, and it has no consecutivo yet. In that case the
        /// picker value becomes fechaEntrega and creation time is reset to now.
        /// </summary>
        private void ajustarFechaEntrega(bool actualizarFecha)
        {
            if (long.Parse(txtFechaEntrega.Value.ToString("yyyyMMddHHmm")) >= long.Parse(DateTime.Now.ToString("yyyyMMddHHmm")))
            {
                if (actualizarFecha && remision != null)
                {
                    if (remision.consecutivo == 0)
                    {
                        remision.fechaEntrega = txtFechaEntrega.Value;
                        remision.fechaCreacion = DateTime.Now;
                    }
                }
            }
        }

    }
}
