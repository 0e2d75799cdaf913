using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common.Cache;
using Common.Contracts;
using Common.Entities;
using Common.Objetos;
using Common.ValueObjects;
using Domain.Models;
using Presentation.MensajesToast;

namespace Presentation.Formularios
{
    public partial class frmRemision : Form, IOpenerRegreso, IOpenerRegresoProducto, IOpenerImagenes, IOpenerFacturas
    {
        private void frmRemision_KeyDown(object sender, KeyEventArgs e)
        {
            Common.Cache.Mensajes.mostrarOcultarMensaje(false, lblMensaje, "", Color.DarkRed);

            if (e.KeyData == Keys.F7 && !vieneDeAdquisicion)
            {
                obtenerClientes();
            }
            if (e.KeyData == Keys.F9)
            {
                obtenerProductos();
            }
            if (e.KeyData == Keys.F2)
            {
                txtConsecutivo.Focus();
                txtConsecutivo.SelectAll();
            }
            if (e.Control && e.Alt && e.KeyCode == Keys.M)
            {
                btnEncuestaServicio_Click(null, null);
            }
            if (e.Modifiers == Keys.Control && e.KeyCode == Keys.P && !vieneDeAdquisicion)
            {
                if (remision != null && remision.numeroCotizacion > 0 && remision.estatus == EstatusVentas.COTIZACION)
                {
                    // Imprimir cotización como ticket
                    if (MessageBox.Show("¿Confirma que desea imprimir la COTIZACIÓN como un ticket?.", Text, MessageBoxButtons.YesNo,
                            MessageBoxIcon.Warning) == DialogResult.No) return;

                    bool conDatosCliente = false;
                    if (MessageBox.Show("¿Desea imprimir la cotización con datos del cliente?.", Text, MessageBoxButtons.YesNo,
                            MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        conDatosCliente = true;
                    }

                    var impresora = UsuarioLoginCache.impresoras
                        .Where(i => i.elementoImpresion.Equals("impresoraTicket"))
                        .FirstOrDefault();
                    if (impresora == null)
                    {
                        Common.Cache.Mensajes.alert("No se encontró impresora configurada para imprimir cotizaciones en formato ticket. Favor de validar ['impresoraTicket']", Text);
                        Cursor.Current = Cursors.Default;
                        return;
                    }
                    Informes.ImpresionTicket.impresionCotizacionTicket(impresora, remision, conDatosCliente, txtCliente.Text, txtDireccion.Text);
                }
            }
            if (e.Modifiers == (Keys.Shift | Keys.Control) && e.KeyCode == Keys.M &&
                remision != null && remision.consecutivo > 0 &&
                Common.Utils.Listas.superUsuarios().Contains(UsuarioLoginCache.username) &&
                !vieneDeEnvio)
            {
                frmCambioDatos frmCambioDatos = new frmCambioDatos();
                bool rc = frmCambioDatos.inicializar(remision.consecutivo, this);
                if (rc)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    busquedaRemision();
                    Cursor.Current = Cursors.Default;
                }
            }
            if (e.Modifiers == (Keys.Shift | Keys.Control) && e.KeyCode == Keys.F &&
                remision != null && remision.consecutivo > 0 &&
                (UsuarioLoginCache.permisos.Contains("VEN_REM_CAMBIA_FECHA")))
            {
                frmCambioDatos frmCambioDatos = new frmCambioDatos();
                bool rc = frmCambioDatos.inicializar(remision.consecutivo, this, false, true, vieneDeEnvio, envio);
                if (rc)
                {
                    string fechaEntregaAnterior = remision.entrega.ToString("dd/MM/yyyy");
                    if (vieneDeEnvio)
                    {
                        envioModelo.tipoConexion = TipoConexion.ONLINE;
                        envio = envioModelo.obtenerInformacionEnvio(envio.idEnvio, true);
                        if (envio != null)
                        {
                            envio.remision.productosRemision = envio.productosEnvio.Where(i => i.cantidad != 0);
                            remision = envio.remision;
                            txtFechaEntrega.Value = remision.entrega;
                            var idComentario = remisionModelo.guardarComentarios(new ComentarioRemision
                            {
                                idRemision = remision.idRemision,
                                comentarios = String.Format("REM - {0} - [REPROGRAMACIÓN] - {1} -> {2}", 
                                    remision.consecutivo, fechaEntregaAnterior, remision.entrega.ToString("dd/MM/yyyy")),
                                usuarioCreacion = UsuarioLoginCache.username,
                                fechaCreacion = DateTime.Now,
                                elemento = Elemento.REMISION,
                                esCodigoQR = true,
                                tieneEnvio = true
                            });
                            Close();
                        }
                    }
                    else
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        busquedaRemision();
                        var idComentario = remisionModelo.guardarComentarios(new ComentarioRemision
                        {
                            idRemision = remision.idRemision,
                            comentarios = String.Format("REM - {0} - [REPROGRAMACIÓN] - {1} -> {2}",
                                remision.consecutivo, fechaEntregaAnterior, remision.entrega.ToString("dd/MM/yyyy")),
                            usuarioCreacion = UsuarioLoginCache.username,
                            fechaCreacion = DateTime.Now,
                            elemento = Elemento.REMISION,
                            esCodigoQR = false,
                            tieneEnvio = false
                        });
                        Cursor.Current = Cursors.Default;
                    }
                }
            }

            if (remision != null && remision.consecutivo > 0 && (e.Modifiers == (Keys.Shift | Keys.Control) && e.KeyCode == Keys.V))
            {
                //Imprimir con montos ceros
                bool tieneMontosCeros = false;
                if (MessageBox.Show("¿Montos Ceros?.", Text, MessageBoxButtons.YesNo,
                        MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    tieneMontosCeros = true;
                }

                imprimir(false, tieneMontosCeros, false, msjCodigoQR: true);
            }
        }

        private void obtenerProductos()
        {
            if (vieneDeEnvio) return;
            abrirFormulario<frmProductos>(permiteRegreso: true);
        }

        private void obtenerClientes()
        {
            if (vieneDeEnvio) return;

            abrirFormulario<frmClientes>(permiteRegreso: true, aplicaCredito: int.Parse(cboTipoRemision.SelectedValue.ToString()) == 2 && 
                                                              remision == null);
        }

        private void abrirFormulario<MyForm>(bool permiteRegreso = false, bool aplicaCredito = false) where MyForm : Form, new()
        {
            Form formulario = OwnedForms.OfType<MyForm>().FirstOrDefault();

            if (formulario == null)
            {
                formulario = new MyForm();
            }
            else
            {
                if (formulario.WindowState != FormWindowState.Normal)
                {
                    formulario.WindowState = FormWindowState.Normal;
                }

                formulario.Location = new Point(
                    (Screen.PrimaryScreen.WorkingArea.Width - formulario.Width) / 2,
                    (Screen.PrimaryScreen.WorkingArea.Height - formulario.Height) / 2);
            }

            if (permiteRegreso)
            {
                if (formulario.Name.Equals("frmClientes"))
                {
                    (formulario as frmClientes).btnRegresar.Visible = permiteRegreso;
                    (formulario as frmClientes).aplicaCredito = aplicaCredito;
                    (formulario as frmClientes).modificandoCotizacion = modificandoCotizacion;
                    (formulario as frmClientes).idClienteRemision = cliente != null ? cliente.idCliente : 0;
                    (formulario as frmClientes).filtroActual = pbClienteAlternativo.Visible ? nombrePrincipalCliente : txtCliente.Text;
                    (formulario as frmClientes).opener = this;
                    (formulario as frmClientes).mostrarColumnaPedidos = true;
                }
                if (formulario.Name.Equals("frmProductos"))
                {
                    (formulario as frmProductos).btnRegresar.Visible = txtCodigo.Enabled;
                    (formulario as frmProductos).lblCantidad.Visible = txtCodigo.Enabled;
                    (formulario as frmProductos).txtCantidad.Visible = txtCodigo.Enabled;
                    (formulario as frmProductos).iOpenerRegresoProducto = this;
                }
            }
            if (!formulario.Visible)
            {
                formulario.Show(this);
            }

            formulario.WindowState = FormWindowState.Normal;
            formulario.BringToFront();
        }

        public void regresarCliente(Cliente cliente, Domicilio domicilio, bool nuevaRemision)
        {
            this.cliente = null;

            pbClienteAlternativo.Visible = false;
            pbComentarioDomicilio.Visible = false;

            if (nuevaRemision && !modificandoCotizacion)
            {
                nueva("", "", true, remision != null);
                if (dgvProductos.Rows.Count > 0)
                {
                    activarControles();
                }
            }

            this.domicilio = domicilio;

            if (domicilio.colonia.zona != null)
            {
                lblZona.Text = domicilio.colonia.zona.zona.ToUpper();
            }
            this.domicilio.estrellita = domicilio != null && domicilio.colonia != null 
                && domicilio.colonia.kilometros > 0 && domicilio.colonia.kilometros <= 10 && UsuarioLoginCache.parametrosActivos.Contains(Parametros.IMPRIMIR_ESTRELLITA);

            if (this.domicilio.colonia != null && this.domicilio.colonia.estatus == EstatusEntidad.INACTIVO && remision == null)
            {
                Common.Cache.Mensajes.alert("La colonia " + this.domicilio.colonia.descripcion + " del domicilio seleccionado está INACTIVA.\nFavor de validar.", Text);
                return;
            }

            if (cliente != null)
            {
                cliente.cotizaciones = new RemisionModelo().buscarCotizacionesVigentes(cliente.idCliente);

                this.cliente = cliente;

                procesarTiposRemision();

                txtTelefono.Text = cliente.telefono;
                if (cliente.persona.tipoPersona.tipoPersona.Equals("F"))
                {
                    txtCliente.Text = $"{cliente.persona.nombre} {cliente.persona.apellidoPaterno} {cliente.persona.apellidoMaterno}";
                }
                else
                {
                    txtCliente.Text = $"{cliente.persona.nombre}";
                }
                txtCliente.Tag = cliente.idCliente.ToString();
                txtDireccion.Tag = domicilio.idDomicilio;

                if (this.domicilio.colonia != null && this.domicilio.colonia.tipo == TipoColonia.COLONIA_RESTRINGIDA)
                {
                    if (remision == null || (remision != null && remision.consecutivo == 0))
                    {
                        accesoColonia.Append("\nFavor de solicitarlo al final del pedido.");
                    }
                    ToastManager.Show("Código QR necesario", accesoColonia.ToString(), ToastType.Info, this, true, "REMISIONES", false, false, null, true);
                }

                txtCelular.Text = cliente.celular;
                txtDireccion.Text = $"{domicilio.calle} #{domicilio.numero}, {domicilio.colonia.descripcion}, {domicilio.municipio.descripcion}, {domicilio.colonia.codigoPostal}";
                txtEntrecalles.Text = domicilio.entrecalles;
                txtReferencias.Text = domicilio.referencias;
                txtRecibe.Text = cliente.recibe;
                txtRecibe.ReadOnly = false;
                chkAplicaCredito.Checked = cliente.aplicaCredito;

                if (!vieneDeEnvio)
                {
                    txtParametro.Text = domicilio.colonia.parametro.ToString("N");

                    if (remision != null && remision.consecutivo > 0)
                    {
                        txtParametro.Text = remision.parametro.ToString("N");
                        txtEnvio.Text = remision.envio.ToString("N");
                        if (remision.fleteDomingo)
                        {
                            txtEnvio.Text = remision.envioDomingo.ToString("N");
                        }
                    }
                    else
                    {
                        if (remision == null)
                        {
                            txtComentarios.ReadOnly = false;
                        }

                        if (esDomingoFestivo)
                        {
                            txtEnvio.Text = this.domicilio.colonia.fleteDomingo.ToString("N");
                        }
                        else
                        {
                            txtEnvio.Text = this.domicilio.colonia.flete.ToString("N");
                        }
                    }

                    bool mostrarAlerta = false;
                    if (cliente.tieneIncidencia && remision == null)
                    {
                        mostrarAlerta = true;
                        btnIncidencias.Visible = true;
                    }
                    if (cliente.saldoFavor != 0 && remision == null)
                    {
                        mostrarAlerta = true;
                        btnSaldoFavor.Visible = true;
                    }

                    if (mostrarAlerta)
                    {
                        Common.Cache.Mensajes.mostrarOcultarMensaje(true, lblMensaje, "Validar Botones de Incidencia/Saldo a Favor.", Color.DarkRed);
                    }
                }

                if (nuevaRemision)
                {
                    if (vieneTransformado)
                    {
                        //Para garantizar que se carguen los productos al seleccionar cliente desde la cotización transformada

                        activarControles();
                        Common.Utils.Utils.calcularTotales(dgvProductos, 6, txtIva, txtSubtotal, txtTotal, txtDescuento, 13, lblPeso);
                        validarEnvios(false);
                    }

                    txtCodigo.Enabled = true;
                    txtAtiende.Enabled = true;

                    txtCodigo.Focus();
                }

                if (this.domicilio.esEmpresa && (remision == null || (remision != null && remision.consecutivo == 0)))
                {
                    frmAlerta frmAlerta = new frmAlerta();
                    frmAlerta.inicializar("Domicilio con envío de Empresa.", "¡¡¡ALERTA ENVÍOS!!!", this);
                }

                try
                {
                    nombrePrincipalCliente = txtCliente.Text.Trim();
                    pbClienteAlternativo.Visible = false;
                    if (this.domicilio.esPrincipal == 0)
                    {
                        //Hay información alternativa. Asignar y mostrar alerta
                        if (this.domicilio.cliente.Trim().Length > 0)
                        {
                            txtCliente.Text = this.domicilio.cliente;
                            nombreAlternativoCliente = txtCliente.Text.Trim();
                            pbClienteAlternativo.Visible = true;
                            tip.SetToolTip(pbClienteAlternativo, "Cliente Original: " + nombrePrincipalCliente + "\nCliente Domicilio: " + nombreAlternativoCliente);
                        }
                        if (this.domicilio.telefono.Trim().Length > 0)
                        {
                            txtTelefono.Text = this.domicilio.telefono;                            
                        }
                        if (this.domicilio.celular.Trim().Length > 0)
                        {
                            txtCelular.Text = this.domicilio.celular;
                        }
                        if (this.domicilio.recibe.Trim().Length > 0)
                        {
                            txtRecibe.Text = this.domicilio.recibe;
                        }
                    }
                }
                catch { }

                panelMaps.Visible = domicilio != null && this.domicilio.urlMaps.Trim().Length > 0 
                                    && Common.Utils.Utils.validarUrl(this.domicilio.urlMaps.Trim());
                remisionesSucursalPorCliente(cliente.idCliente);
                pbComentarioDomicilio.Visible = domicilio != null && this.domicilio.comentarios.Trim().Length > 0;
                procesarAnuncios();
            }
        }

        private void procesarAnuncios(bool limpiar = false)
        {
            /**
             * Hace las siguientes alertas
             * [Tiempo estimado de entrega solo cuando es con estrellita, de lo contrario, es mismo día]
             */
            if (limpiar)
            {
                procesarAvisos(true, ""); 
            }
            else
            {
                if (domicilio != null)
                {
                    string texto = domicilio.estrellita ? "Tiempo estimado de entrega: 1 a 6 horas" : "Tiempo estimado de entrega: Transcurso del día";
                    procesarAvisos(false, "tiempoEntrega", texto, domicilio.estrellita);
                }

                if (cliente != null && cliente.cotizaciones != null && cliente.cotizaciones.Count() > 0)
                {
                    String cotizacion = cliente.cotizaciones.Count() > 1 ? "cotizaciones vigentes" : "cotización vigente";
                    cotizacion = $"Cliente con {cliente.cotizaciones.Count()} {cotizacion} - [7 días]";
                    procesarAvisos(false, "cotizaciones", cotizacion);
                }

                if (remision != null && remision.numeroDeViajes > 1)
                {
                    String alerta = $"Remisión con {remision.numeroDeViajes} viajes" + remision.viajesEntregados;
                    procesarAvisos(false, "numeroViajes", alerta);

                    if (remision.numeroDeViajes > 1)
                    {
                        cboNumeroViajes.DataSource = Enumerable.Range(0, remision.numeroDeViajes + 1).ToList();
                        cargarFlujo(FlujoPedido.FINALIZAR_HOME);
                    }
                }
                else if (remision != null && remision.numeroDeViajes == 1)
                {
                    cboNumeroViajes.DataSource = Enumerable.Range(1, remision.numeroDeViajes).ToList();
                }
                else if (remision != null && vieneDeEnvio && envio != null)
                {
                    if (envio.numeroDeViajes > 1)
                    {
                        if (envio.viajesMultiples)
                        {
                            cboNumeroViajes.DataSource = Enumerable.Range(envio.numeroViaje, 1).ToList();
                        }
                        else
                        {
                            String alerta = $"Frente con {envio.numeroDeViajes} viajes" + envio.viajesEntregados;
                            procesarAvisos(false, "numeroViajes", alerta);
                            cboNumeroViajes.DataSource = Enumerable.Range(0, envio.numeroDeViajes + 1).ToList();
                        }
                    }
                    else
                    {
                        cboNumeroViajes.DataSource = Enumerable.Range(1, 1).ToList();
                    }
                }
            }
        }

        private bool agregarProductoExistente(String codigoInterno)
        {
            bool agregar = true;
            int existentes = 0;

            string codigo = codigoInterno.Replace("x", "X");
            if (codigo.Contains("X"))
            {
                codigo = codigo.Split('X').Last();
            }

            foreach (DataGridViewRow dgvrRow in dgvProductos.Rows)
            {
                if (dgvrRow.Cells[1].Value.ToString().Trim().Equals(codigo))
                {
                    existentes++;
                }
            }
            if (existentes > 0)
            {
                if (MessageBox.Show("El codigo " + codigo + " ya se encuentra en la lista de productos.\n¿Desea continuar agregándolo?.", "Productos",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return false;
                }
            }

            return agregar;
        }

        public bool buscarProducto(String codigoInterno, bool vieneDeCodigo, bool vieneDeRegreso, IncidenciaCliente incidenciaCliente)
        {
            Common.Cache.Mensajes.mostrarOcultarMensaje(false, lblMensaje, "", Color.DarkRed);

            if (codigoInterno.Equals("001") || codigoInterno.Equals("002"))
            {
                //ASIGNACIONES (ANTICIPOS DE CLIENTES)
                var autorizado = autorizar("VEN_REM_001_002", false, false, false);
                if (!autorizado.autorizado)
                {
                    //Procesar sólo si está autorizado.
                    return false;
                }
            }

            if (!agregarProductoExistente(codigoInterno))
            {
                return false;
            }

            Common.Views.ProductoVenta producto = productoModelo.productoVenta(codigoInterno);
            if (producto != null)
            {
                if (vieneDeCodigo && Common.Utils.Listas.productosEnvio().Contains(producto.codigoInterno))
                {
                    //Procesar sólo si NO es envío.
                    Common.Cache.Mensajes.mostrarOcultarMensaje(true, lblMensaje, "El código no está permitido para venta.", Color.DarkRed);
                    txtCodigo.SelectAll();
                    return false;
                }

                if (Common.Utils.Listas.productosEnvio().Contains(producto.codigoInterno))
                {
                    contieneEnvio = true;
                    //Es código de envío, asignar monto de envío al precio.
                    producto.precioVenta = double.Parse(txtEnvio.Text);
                }

                bool tieneIncidencia = false;
                if (incidenciaCliente != null)
                {
                    producto.precioVenta = (incidenciaCliente.tipo == TipoIncidenciaCliente.NOTA_CREDITO_EMPRESA ?
                            incidenciaCliente.monto * -1.00 : incidenciaCliente.monto);
                    producto.idIncidenciaCliente = incidenciaCliente.idIncidenciaCliente;
                    producto.descripcion = producto.descripcion + (incidenciaCliente.tipo == TipoIncidenciaCliente.NOTA_CREDITO_EMPRESA ? " - [A FAVOR]" : "");
                    incidenciaCliente = null;
                    tieneIncidencia = true;

                }

                txtCodigo.Text = "";
                dgvProductos.Rows.Add(producto.idProducto, //Columna 0
                                        producto.codigoInterno, //Columna 1
                                        producto.cantidad, //Columna 2
                                        producto.descripcion, //Columna 3
                                        chkMontosCeros.Checked ? "0.00" : producto.precioVenta.ToString("N"), //Columna 4
                                        producto.iva, //Columna 5
                                        chkMontosCeros.Checked ? "0.00" : (producto.precioVenta * producto.cantidad).ToString("N"), //Columna 6
                                        producto.productoReferencia, //Columna 7
                                        producto.cantidadVenta, //Columna 8
                                        producto.precioVenta.ToString("N"), //Columna 9
                                        (producto.precioVenta * producto.cantidad).ToString("N"), //Columna 10
                                        producto.cuantasPromociones, //Columna 11
                                        producto.idIncidenciaCliente, //Columna 12
                                        "0.00", //Columna 13
                                        producto.cuantasPromociones > 0 ? "a" : "", //Columna 14
                                        "0", //Columna 15
                                        "0", //Columna 16
                                        "0", //Columna 17
                                        producto.precioCompra, //Columna 18
                                        producto.peso.ToString("N"), //Columna 19
                                        (producto.cantidad * producto.peso).ToString("N") //Columna 20
                                        );

                dgvProductos.Rows[dgvProductos.Rows.Count - 1].Cells["colCodigo"].ReadOnly = true;
                if (producto.existencia < 1)
                {
                    dgvProductos.Rows[dgvProductos.Rows.Count - 1].Cells["colCodigo"].ToolTipText = producto.existencia.ToString("N");
                    dgvProductos.Rows[dgvProductos.Rows.Count - 1].Cells["colCodigo"].Style.BackColor = Color.PaleVioletRed;
                }

                if (dgvProductos.Rows.Count == 1)
                {
                    activarControles();
                }

                dgvProductos.Rows[dgvProductos.Rows.Count - 1].Cells[14].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvProductos.Rows[dgvProductos.Rows.Count - 1].Cells[14].Style.Font = new Font("Webdings", 25f);

                if (codigoInterno.Equals("001") || codigoInterno.Equals("002"))
                {
                    dgvProductos.Rows[dgvProductos.Rows.Count - 1].Cells[4].ReadOnly = false;
                    dgvProductos.Rows[dgvProductos.Rows.Count - 1].Cells[2].ReadOnly = true;
                    dgvProductos.Rows[dgvProductos.Rows.Count - 1].Cells[4].Selected = true;
                }
                else
                {
                    if (tieneIncidencia)
                    {
                        dgvProductos.Rows[dgvProductos.Rows.Count - 1].ReadOnly = true;
                    }
                    else
                    {
                        dgvProductos.Rows[dgvProductos.Rows.Count - 1].Cells[2].ReadOnly = false;
                        dgvProductos.Rows[dgvProductos.Rows.Count - 1].Cells[2].Selected = true;
                    }
                }

                if (producto.cantidad == 1 && !vieneDeRegreso)
                {
                    dgvProductos.BeginEdit(true);
                }
                else
                {
                    Common.Utils.Utils.calcularTotales(dgvProductos, 6, txtIva, txtSubtotal, txtTotal, txtDescuento, 13, lblPeso);
                    if (!contieneEnvio)
                    {
                        validarEnvios(false);
                    }
                }

                if (codigoInterno.Equals("987654"))
                {
                    //ENVÍO
                    dgvProductos.Rows[dgvProductos.Rows.Count - 1].ReadOnly = true;
                    txtCodigo.Focus();
                }

                if (producto.cuantasPromociones > 0)
                {
                    String cuantas = producto.cuantasPromociones == 1 ? String.Format("{0} promoción activa", producto.cuantasPromociones) :
                                        String.Format("{0} promociones activas", producto.cuantasPromociones);
                    Common.Cache.Mensajes.mostrarOcultarMensaje(true, lblMensaje, "El producto " + codigoInterno + " cuenta con " + cuantas, 
                                                                    Color.MediumSeaGreen);
                }
                if (producto.cuantasPromociones > 0 & vieneDeRegreso)
                {
                    if (UsuarioLoginCache.parametrosActivos.Contains(Parametros.CARGAR_PROMOCIONES_DESDE_PRODUCTOS))
                    {
                        double cantidad = 1;
                        string cantidadPedida = codigoInterno.ToUpper().Split('X').First();
                        double.TryParse(cantidadPedida, out cantidad);
                        DataGridViewRow data = dgvProductos.Rows[dgvProductos.Rows.Count - 1];
                        if (data != null)
                        {
                            data.Cells[3].Value = data.Cells[3].Value.ToString().Replace(textoPromocion, "");
                            data.Cells[13].Value = "0.00";
                            data.Cells[15].Value = "0"; //TipoPromocion, para indicar precio normal                                   
                            data.Cells[14].Style.BackColor = data.Cells[15].Style.BackColor;
                            data.Cells[4].Value = data.Cells[9].Value;
                            data.Cells[6].Value = (cantidad * double.Parse(data.Cells[4].Value.ToString())).ToString("N2");

                            int promocion = procesarPromociones(long.Parse(data.Cells[0].Value.ToString()), cantidad);

                            Common.Utils.Utils.calcularTotales(dgvProductos, 6, txtIva, txtSubtotal, txtTotal, txtDescuento, 13, lblPeso);
                            validarEnvios(false);
                        }
                    }
                }

                DataGridViewRow dgvrRow = dgvProductos.Rows[dgvProductos.Rows.Count - 1];
                dgvrRow.Cells["colDescripcion"].ReadOnly = true;
                if (Common.Utils.Utils.inList(dgvrRow.Cells["colCodigo"].Value.ToString(), new String[] { "001", "002", "003" })
                    && UsuarioLoginCache.permisos.Contains("VEN_PROD_MOD_0123"))
                {
                    dgvrRow.Cells["colDescripcion"].Tag = producto.descripcion;
                    dgvrRow.Cells["colDescripcion"].ReadOnly = false;
                }
            }
            else
            {
                Common.Cache.Mensajes.mostrarOcultarMensaje(true, lblMensaje, "El código no fue encontrado.", Color.DarkRed);
                txtCodigo.SelectAll();
                return false;
            }

            return true;
        }

        private void validarEnvios(bool calcularTotales)
        {
            aplicarFlete = false;
            if (calcularTotales)
            {
                Common.Utils.Utils.calcularTotales(dgvProductos, 6, txtIva, txtSubtotal, txtTotal, txtDescuento, 13, lblPeso);
            }
            if (vieneDeEnvio) return;

            if (chkMontosCeros.Checked) return;

            if (cboTipoRemision.SelectedValue.ToString().Equals("-1") || cboTipoRemision.SelectedValue.ToString().Equals("3")
                || cboTipoRemision.SelectedValue.ToString().Equals("4")) return; //ORDEN URGENTE, MRP

            if (remision != null && remision.consecutivo > 0)
            {
                txtParametro.Text = remision.parametro.ToString("N");
                txtEnvio.Text = remision.envio.ToString("N");
                if (remision.fleteDomingo)
                {
                    txtEnvio.Text = remision.envioDomingo.ToString("N");
                }
            }
            else
            { 
                if ((double.Parse(txtTotal.Text) < double.Parse(txtParametro.Text) || esDomingoFestivo || chkEnvioCredito.Checked || vieneDeCheckExpress) && domicilio != null)
                {
                    if (esDomingoFestivo)
                    {
                        txtEnvio.Text = domicilio.colonia.fleteDomingo.ToString("N");
                    }
                    else
                    {
                        txtEnvio.Text = domicilio.colonia.flete.ToString("N");
                    }

                    if (chkEnvioExpress.Checked)
                    {
                        var hayexpress = false;
                        foreach (DataGridViewRow dgvrRow in dgvProductos.Rows)
                        {
                            if (dgvrRow.Cells[1].Value.ToString().Equals("99999999"))
                            {
                                hayexpress = true;
                                break;
                            }
                        }

                        if (!hayexpress)
                        {
                            txtEnvio.Text = (double.Parse(txtEnvio.Text) * 3).ToString("N");
                        }
                    }

                    if (cboTipoRemision.SelectedValue.ToString().Equals("2") && !chkEnvioCredito.Checked && !chkEnvioDomingo.Checked && !chkEnvioExpress.Checked)
                        return;

                    bool remisionTieneEnvio = Common.Utils.Utils.remisionTieneEnvio(dgvProductos);
                    if ((double.Parse(txtTotal.Text) < double.Parse(txtParametro.Text) || esDomingoFestivo || chkEnvioCredito.Checked || chkEnvioExpress.Checked) && !remisionTieneEnvio)
                    {
                        aplicarFlete = true;
                        txtTotal.Text = (double.Parse(txtTotal.Text) + double.Parse(txtEnvio.Text)).ToString("N2");
                    }
                }
            }
        }

        private void activarControles()
        {
            btnGenerarRemision.Visible = UsuarioLoginCache.permisos.Contains("VEN_REM_GEN_REM");
            btnCotizar.Visible = UsuarioLoginCache.permisos.Contains("VEN_REM_COTIZA");

            dgvProductos.Columns[1].ReadOnly = false;
            dgvProductos.Columns[3].ReadOnly = true;
            dgvProductos.Columns[4].ReadOnly = !(UsuarioLoginCache.permisos.Contains("VEN_REM_MODIF_PRECIO")
                && remision == null) || (!UsuarioLoginCache.permisos.Contains("VEN_REM_MODIF_PREC_N")
                || remision != null);
            dgvProductos.Columns[6].ReadOnly = true;
            dgvProductos.Columns[13].ReadOnly = true;
        }
    }
}
