/*
 * Drives frmRemision end to end against the database. Each test creates its own customer, address
 * and products with SQL, feeds them through the screen's public callbacks, and presses generate by
 * reflection while a timer answers every modal question; the stored rows are then checked.
 * remisionGenerada is the shared sequence, with hooks before the customer, with no lines, on the
 * filled screen and after generating. enColonia moves the customer to a colony of a given kind,
 * threshold and freight. The last test opens a saved remisión by its number.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Common.Cache;
using Common.Catalogs;
using Common.Entities;
using Common.Objetos;
using Common.ValueObjects;
using Dapper;
using Domain.Models;
using Npgsql;
using Presentation.Formularios;
using Xunit;

namespace Tests.Remisiones
{
    /// <summary>
    /// The sales-order job through frmRemision itself: a customer and a product are filled through the callbacks the
    /// customer and product screens use (the product search hands back "cantidad x código"), and the generate button is pressed
    /// once with every confirmation answered yes; then the boards' way of opening a remisión by its number.
    /// </summary>
    public class RemisionFormularioTests
    {
        /// <summary>
        /// Runs one statement with Dapper and returns its first value; inserts ending in returning
        /// hand back the new id.
        /// </summary>
        private static T valor<T>(string sql, object parametros = null)
        {
            using (var conexion = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["conexion"].ConnectionString))
                return conexion.ExecuteScalar<T>(sql, parametros);
        }

        /// <summary>
        /// Reads a field of any visibility, so both private designer controls and public fields are
        /// reached.
        /// </summary>
        private static object campo(Form form, string nombre) =>
            form.GetType().GetField(nombre, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);

        [Fact]
        public void GenerarRemisionGuardaElPedidoDelClienteYLeDaSuConsecutivo()
        {
            // Ten hex characters of a new Guid, used as the person's name, the colony's name and
            // the product code.
            string codigo = "REM" + Guid.NewGuid().ToString("N").Substring(0, 10).ToUpper();
            long idPersona = valor<long>("insert into persona (nombre, apellidopaterno, idtipopersona) values (@codigo, 'PRUEBA', 1) returning idpersona", new { codigo });
            long idCliente = valor<long>("insert into cliente (idpersona, telefono) values (@idPersona, '3300000000') returning idcliente", new { idPersona });
            // The address's colony has threshold 0 and freight 50.
            long idColonia = valor<long>("insert into colonia (descripcion, idestado, idmunicipio, parametro, flete) values (@codigo, 14, 1, 0, 50) returning idcolonia", new { codigo });
            long idDomicilio = valor<long>(@"insert into domicilio (idpersona, calle, numero, idestado, idmunicipio, idcolonia, esprincipal, recibe)
                values (@idPersona, 'AV. PRUEBA', '10', 14, 1, @idColonia, 1, 'ANA') returning iddomicilio", new { idPersona, idColonia });
            // Price 116 with tax 0.16, and below, ten units in stock at branch 1, the session's
            // branch.
            long idProducto = valor<long>("insert into producto (codigointerno, descripcion, precioventa, iva) values (@codigo, 'ANDAMIO DE PRUEBA', 116, 0.16) returning idproducto", new { codigo });
            valor<int>("insert into productosucursal (idproducto, idsucursal, existencia) values (@idProducto, 1, 10)", new { idProducto });
            // A second product, typed last with quantity 1: its quantity edit starts and never ends, and the total still counts it.
            long idTabla = valor<long>("insert into producto (codigointerno, descripcion, precioventa, iva) values (@codigo, 'TABLA DE PRUEBA', 58, 0.16) returning idproducto", new { codigo = codigo + "B" });
            valor<int>("insert into productosucursal (idproducto, idsucursal, existencia) values (@idTabla, 1, 10)", new { idTabla });

            // Branch 1 with user and seller PRUEBA, no active parameters, and the permissions to
            // generate, quote and print.
            UsuarioLoginCache.sucursalActual = new Sucursal { idSucursal = 1, abreviatura = "MAT", descripcion = "MATRIZ" };
            UsuarioLoginCache.username = "PRUEBA";
            UsuarioLoginCache.atiende = "PRUEBA";
            UsuarioLoginCache.parametrosActivos = new List<string>();
            UsuarioLoginCache.permisos = new List<string> { "VEN_REM_GEN_REM", "VEN_REM_COTIZA", "VEN_REM_IMPRIMIR" };

            // The screen exists before the timer, so the timer can tell it apart from the dialogs
            // it opens.
            var form = new frmRemision();
            // Every question the save asks (MessageBox or frmAlerta) is answered yes as soon as it shows.
            var respuesta = new Timer { Interval = 100 };
            respuesta.Tick += (s, e) =>
            {
                foreach (Form abierta in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (abierta != form && abierta.Modal)
                    {
                        // Setting DialogResult on a modal window closes it with that answer.
                        abierta.DialogResult = DialogResult.Yes;
                    }
                }
            };
            try
            {
                form.Show();
                // regresarCliente is the callback the customer search hands its choice to.
                form.regresarCliente(new ClienteModelo().clientePorId(idCliente), new DomicilioModelo().domicilioPorId(idDomicilio), true);
                // "3x" + code asks for 3 units of the first product.
                form.buscarProducto("3x" + codigo, false);
                ((ComboBox)campo(form, "cboTipoRemision")).SelectedValue = 1;
                ((TextBox)campo(form, "txtAtiende")).Text = "PRUEBA";
                ((ComboBox)campo(form, "cboCanal")).SelectedItem = CanalVenta.MOSTRADOR;
                DateTime entrega = DateTime.Today.AddDays(1).AddHours(12);
                // Delivery is the next day at noon, moved to Monday when that day is a Sunday.
                if (entrega.DayOfWeek == DayOfWeek.Sunday) entrega = entrega.AddDays(1);
                ((DateTimePicker)campo(form, "txtFechaEntrega")).Value = entrega;
                form.buscarProducto(codigo + "B", true, false);

                // Started only now, so only the generate call's questions are answered.
                respuesta.Start();
                // One press stores the order with its consecutivo.
                form.GetType().GetMethod("btnGenerarRemision_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
            }
            finally
            {
                respuesta.Stop();
                // Closed in finally, so a failing generation doesn't leave the screen open for
                // later tests.
                form.Close();
            }

            // The newest remisión of the new customer; 0 means none was stored.
            long idRemision = valor<long>("select coalesce(max(idremision), 0) from remision where idcliente = @idCliente", new { idCliente });
            Assert.True(idRemision > 0);
            Assert.Equal(idDomicilio, valor<long>("select iddomicilio from remision where idremision = @idRemision", new { idRemision }));
            // 3 × 116 + 1 × 58 = 348 + 58 = 406.
            Assert.Equal(406.0, valor<double>("select total from remision where idremision = @idRemision", new { idRemision }));
            Assert.Equal("PRUEBA", valor<string>("select atiende from remision where idremision = @idRemision", new { idRemision }));
            // A consecutivo above 0 shows the order was numbered when it was stored.
            Assert.True(valor<int>("select consecutivo from remision where idremision = @idRemision", new { idRemision }) > 0);
            Assert.Equal((int)EstatusVentas.NORMAL, valor<int>("select estatus from remision where idremision = @idRemision", new { idRemision }));
            Assert.Equal(3.0, valor<double>("select cantidad from productoremision where idremision = @idRemision and idproducto = @idProducto", new { idRemision, idProducto }));
            // Its first trip is stored with it, so the boards and the print see the remisión.
            Assert.Equal(1L, valor<long>("select count(*) from flujoremision where idremision = @idRemision and tipoelemento = @tipo and numeroviaje = 1 and estatus = @creado",
                new { idRemision, tipo = (int)TipoElemento.REMISION, creado = (int)FlujoPedido.CREADO }));
        }

        /// <summary>Moves the client's address (remisionGenerada's datos) to a new colony of this type, threshold and freight.</summary>
        private static Action<long> enColonia(TipoColonia tipo, double parametro, double flete) =>
            cliente => valor<int>(@"with c as (insert into colonia (descripcion, idestado, idmunicipio, tipo, parametro, flete)
                values ('COLONIA', 14, 1, @tipo, @parametro, @flete) returning idcolonia)
                update domicilio set idcolonia = (select idcolonia from c) where idpersona = (select idpersona from cliente where idcliente = @cliente)",
                new { tipo = (int)tipo, parametro, flete, cliente });

        /// <summary>
        /// Calls a private instance method by name; event handlers get a null sender and their
        /// event arguments.
        /// </summary>
        private static void invocar(object form, string metodo, params object[] argumentos) =>
            form.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, argumentos);

        /// <summary>
        /// A new client's remisión of one product at 116: datos gets the client before it is chosen, sinLineas works on the screen with
        /// the client and no line yet, antes on the filled screen, Generar stores the note and despues follows. Every question is
        /// answered yes; in the incident and saldo a favor screens that the remisión opens the first row is double-clicked. Returns the client.
        /// </summary>
        private static long remisionGenerada(Action<long> datos, Action<frmRemision> antes, Action<frmRemision> despues, Action<frmRemision> sinLineas = null)
        {
            // Prefix RI plus ten hex characters, used as this run's person name and product code.
            string codigo = "RI" + Guid.NewGuid().ToString("N").Substring(0, 10).ToUpper();
            long idPersona = valor<long>("insert into persona (nombre, idtipopersona) values (@codigo, 1) returning idpersona", new { codigo });
            long idCliente = valor<long>("insert into cliente (idpersona) values (@idPersona) returning idcliente", new { idPersona });
            // The address takes the lowest-numbered colony until datos moves it.
            long idDomicilio = valor<long>(@"insert into domicilio (idpersona, calle, numero, idestado, idmunicipio, idcolonia, esprincipal)
                values (@idPersona, 'AV. PRUEBA', '1', 14, 1, (select min(idcolonia) from colonia), 1) returning iddomicilio", new { idPersona });
            valor<long>("insert into producto (codigointerno, descripcion, precioventa) values (@codigo, 'ANDAMIO', 116) returning idproducto", new { codigo });
            // Runs before the screen exists, so what it adds (incidents, balance, colony) is
            // already in place when the customer is chosen.
            datos?.Invoke(idCliente);
            UsuarioLoginCache.sucursalActual = new Sucursal { idSucursal = 1, abreviatura = "MAT", descripcion = "MATRIZ" };
            UsuarioLoginCache.username = UsuarioLoginCache.atiende = "PRUEBA";
            UsuarioLoginCache.permisos = new List<string> { "VEN_REM_GEN_REM", "VEN_REM_IMPRIMIR" };

            var form = new frmRemision();
            // Screens already handled: each incident or balance screen gets its double-click once,
            // though the timer sees it on many ticks.
            var atendidas = new HashSet<Form>();
            var respuesta = new Timer { Interval = 100 };
            respuesta.Tick += (s, e) =>
            {
                foreach (Form abierta in Application.OpenForms.Cast<Form>().Where(f => f != form && f.Modal).ToList())
                {
                    if (abierta is frmIncidenciaCliente || abierta is frmSaldoFavor)
                    {
                        // Once its rows are bound; posted, so that the question its row may raise is answered by a later tick; the screen closes either way.
                        string grid = abierta is frmSaldoFavor ? "dgvSaldos" : "dgvIncidencias";
                        // Rows.Count waits for the rows to be bound, and Add returns false for a
                        // screen that was handled before.
                        if (((DataGridView)campo(abierta, grid)).Rows.Count > 0 && atendidas.Add(abierta))
                            abierta.BeginInvoke((Action)(() =>
                            {
                                try { invocar(abierta, grid + "_CellDoubleClick", null, new DataGridViewCellEventArgs(0, 0)); }
                                finally { abierta.DialogResult = DialogResult.Cancel; }
                            }));
                    }
                    else
                        abierta.DialogResult = DialogResult.Yes;
                }
            };
            // Started before the screen shows, so dialogs raised while choosing the customer are
            // answered too.
            respuesta.Start();
            try
            {
                form.Show();
                form.regresarCliente(new ClienteModelo().clientePorId(idCliente), new DomicilioModelo().domicilioPorId(idDomicilio), true);
                sinLineas?.Invoke(form);
                // One unit of the product at 116.
                form.buscarProducto(codigo, false, true);
                ((ComboBox)campo(form, "cboTipoRemision")).SelectedValue = 1;
                ((TextBox)campo(form, "txtAtiende")).Text = "PRUEBA";
                ((ComboBox)campo(form, "cboCanal")).SelectedItem = CanalVenta.MOSTRADOR;
                ((DateTimePicker)campo(form, "txtFechaEntrega")).Value = DateTime.Today.AddDays(DateTime.Today.DayOfWeek == DayOfWeek.Saturday ? 2 : 1).AddHours(12);
                antes?.Invoke(form);
                // Generate is pressed once, and despues then works on the same screen holding the
                // stored remisión.
                invocar(form, "btnGenerarRemision_Click", null, EventArgs.Empty);
                despues?.Invoke(form);
            }
            finally
            {
                respuesta.Stop();
                form.Close();
            }
            return idCliente;
        }

        [Fact]
        public void UnaIncidenciaDeCargoYUnSaldoAFavorEntranALaRemisionYQuedanAplicados()
        {
            UsuarioLoginCache.parametrosActivos = new List<string>();
            long idCliente = remisionGenerada(cliente =>
            {
                // A charge of 50 and a balance of 30 exist before the customer is chosen.
                new ClienteModelo().guardarIncidencia(cliente, new IncidenciaCliente { tipo = TipoIncidenciaCliente.CARGO, monto = 50 });
                new SaldoFavorModelo().guardarSaldoFavor(cliente, 30);
            }, form =>
            {
                // Both screens are opened from the filled remisión, and the timer double-clicks
                // their first row.
                invocar(form, "btnIncidencias_Click", null, EventArgs.Empty);
                invocar(form, "btnSaldoFavor_Click", null, EventArgs.Empty);
            }, null);

            // 116 + 50 charge − 30 balance = 136.
            Assert.Equal(136.0, valor<double>("select total from remision where idcliente = @idCliente and consecutivo > 0", new { idCliente }));
            // The customer has two rows with estatus 1 in incidenciacliente.
            Assert.Equal(2L, valor<long>("select count(*) from incidenciacliente where idcliente = @idCliente and estatus = 1", new { idCliente }));
            // Nothing is left pending, so the next remisión shows neither button and is not blocked.
            Cliente siguiente = new ClienteModelo().clientePorId(idCliente);
            Assert.False(siguiente.tieneIncidencia);
            Assert.Equal(0.0, siguiente.saldoFavor);
        }

        [Fact]
        public void UnaRemisionGeneradaParaUnaColoniaPrivadaGuardaSuAccesoQrYUnaTradicionalNo()
        {
            UsuarioLoginCache.parametrosActivos = new List<string>();
            // remisionGenerada runs once for each colony kind, each time with a fresh customer: a
            // private colony stores one QR access and a traditional one none.
            foreach (var (tipo, accesos) in new[] { (TipoColonia.PRIVADA, 1L), (TipoColonia.Tradicional, 0L) })
            {
                long idCliente = remisionGenerada(enColonia(tipo, 0, 0), null, null);

                Assert.Equal(accesos, valor<long>("select count(*) from accesoqr a join remision r on r.idremision = a.idremision where r.idcliente = @idCliente",
                    new { idCliente }));
            }
        }

        [Fact]
        public void UnaRemisionBajoElParametroDeSuColoniaSeGeneraConElProductoDeEnvioDeLosDatosIniciales()
        {
            UsuarioLoginCache.parametrosActivos = new List<string>();
            // The client's address moves to a colony whose threshold (1000) the 116 of the note doesn't reach.
            long idCliente = remisionGenerada(enColonia(TipoColonia.Residencial, 1000, 150), null, null);

            // 116 + 150 freight = 266.
            Assert.Equal(266.0, valor<double>("select total from remision where idcliente = @idCliente and consecutivo > 0", new { idCliente }));
            // The freight is stored as a line of product '999999' at the colony's 150.
            Assert.Equal(150.0, valor<double>(@"select pr.precio from productoremision pr join remision r using (idremision) join producto p on p.idproducto = pr.idproducto
                where r.idcliente = @idCliente and p.codigointerno = '999999'", new { idCliente }));
        }

        [Fact]
        public void ExpressSeMarcaEnUnaRemisionNuevaYCobraElTripleDelFleteAunSobreElParametro()
        {
            UsuarioLoginCache.parametrosActivos = new List<string>();
            var mostrados = new List<string>();
            // The 116 of the note is above the colony's threshold (100); Express, ticked before the line, keeps 3 x 150 in the total
            // through the line, the type and the date; unticked takes it off, ticked again puts it back at once.
            long idCliente = remisionGenerada(enColonia(TipoColonia.Residencial, 100, 150), form =>
            {
                // These options must be enabled on a screen with a customer and a line.
                Assert.All(new[] { "chkEnvioExpress", "chkTransferencia", "chkEquipoDeSeguridad", "chkMejoravit", "chkMontosCeros" },
                    caja => Assert.True(((CheckBox)campo(form, caja)).Enabled, caja));
                var express = (CheckBox)campo(form, "chkEnvioExpress");
                // Freight and total are recorded in each state: ticked, unticked, then ticked
                // again.
                foreach (bool marcado in new[] { true, false, true })
                {
                    express.Checked = marcado;
                    mostrados.Add(((TextBox)campo(form, "txtEnvio")).Text + " " + ((TextBox)campo(form, "txtTotal")).Text);
                }
            }, null, form => ((CheckBox)campo(form, "chkEnvioExpress")).Checked = true);

            // Ticked, freight is 3 × 150 = 450 and the total 116 + 450 = 566. Unticked, the
            // freight box shows 150 but 116 is above the threshold of 100, so the total stays 116.
            Assert.Equal(new[] { "450.00 566.00", "150.00 116.00", "450.00 566.00" }, mostrados);
            Assert.True(valor<bool>("select envioexpress from remision where idcliente = @idCliente and consecutivo > 0", new { idCliente }));
            // The stored line of product '99999999' carries the 450.
            Assert.Equal(450.0, valor<double>(@"select pr.precio from productoremision pr join remision r using (idremision) join producto p on p.idproducto = pr.idproducto
                where r.idcliente = @idCliente and p.codigointerno = '99999999'", new { idCliente }));
        }

        [Fact]
        public void NuevaDejaLosComentariosVaciosYLasOpcionesSinMarcarYLaSiguienteRemisionLlevaUnaSolaNotaDeEntrega()
        {
            UsuarioLoginCache.parametrosActivos = new List<string>();
            string trasNueva = null, siguiente = null;
            CheckBox equipo = null;
            // antes ticks Eq. Seg. before generating and keeps the box, so it can be checked after
            // Nueva.
            long idCliente = remisionGenerada(null, form => (equipo = (CheckBox)campo(form, "chkEquipoDeSeguridad")).Checked = true, form =>
            {
                // Customer and address are kept before Nueva clears the screen.
                var (cliente, domicilio) = ((Cliente)campo(form, "cliente"), (Domicilio)campo(form, "domicilio"));
                invocar(form, "btnNueva_Click", null, EventArgs.Empty);
                // Read right after Nueva; it has to be empty.
                trasNueva = ((TextBox)campo(form, "txtComentarios")).Text;
                // The stored remisión's Eq. Seg. doesn't pass on to the next one.
                Assert.False(equipo.Checked);
                Assert.True(equipo.Enabled);
                // The next one chooses its type before its client, whose reset keeps the type.
                ((ComboBox)campo(form, "cboTipoRemision")).SelectedValue = 1;
                // Choosing the customer again fills the comments for the next remisión.
                form.regresarCliente(cliente, domicilio, true);
                siguiente = ((TextBox)campo(form, "txtComentarios")).Text;
            });

            string guardados = valor<string>("select comentarios from remision where idcliente = @idCliente and consecutivo > 0", new { idCliente });
            Assert.StartsWith("ENTREGA ", guardados);
            // Splitting on "ENTREGA" gives one more piece than there are occurrences, so one
            // occurrence gives two pieces.
            Assert.Equal(1, guardados.Split(new[] { "ENTREGA" }, StringSplitOptions.None).Length - 1);
            Assert.Equal("", trasNueva);
            Assert.Equal(1, siguiente.Split(new[] { "ENTREGA" }, StringSplitOptions.None).Length - 1);
        }

        [Fact]
        public void LaPrimeraImpresionDeUnaRemisionRegistraSuHojaDeFolioRojo()
        {
            // The red folio parameter is the only active one, and remisiones print to a printer
            // named "PDF" with one copy.
            UsuarioLoginCache.parametrosActivos = new List<string> { Parametros.FOLIO_ROJO_REMISIONES };
            UsuarioLoginCache.impresionSucursal = new ImpresionSucursal { abreviatura = "MAT" };
            UsuarioLoginCache.impresoras = new List<ConfiguracionImpresoras>
            {
                new ConfiguracionImpresoras { elementoImpresion = "impresoraRemision", nombreImpresora = "PDF", numeroCopias = (NumeroCopias)1 }
            };
            // Printing right after generating is the note's first print.
            long idCliente = remisionGenerada(null, null, form => invocar(form, "btnImprimir_Click", null, EventArgs.Empty));

            // One folioRojo row for the customer's remisión, tagged as REMISIONES.
            Assert.Equal(1L, valor<long>(@"select count(*) from folioRojo f join remision r on r.idRemision = f.idElemento
                where r.idCliente = @idCliente and f.elemento = @elemento", new { idCliente, elemento = (int)Elemento.REMISIONES }));
        }

        [Fact]
        public void UnPdfAntesDeLaPrimeraImpresionNoLaVuelveReimpresion()
        {
            UsuarioLoginCache.parametrosActivos = new List<string>();
            UsuarioLoginCache.impresoras = new List<ConfiguracionImpresoras>
            {
                new ConfiguracionImpresoras { elementoImpresion = "impresoraRemision", nombreImpresora = "PDF", numeroCopias = (NumeroCopias)1 }
            };
            var estatus = new List<string>();
            long idCliente = remisionGenerada(null, null, form =>
            {
                // The PDF comes first and the print second; the status label is read after the
                // print.
                invocar(form, "btnPdf_Click", null, EventArgs.Empty);
                invocar(form, "btnImprimir_Click", null, EventArgs.Empty);
                estatus.Add(((Label)campo(form, "lblEstatus")).Text);
            });

            // The PDF counts no print: the print that follows is the first, asks no reprint authorization and marks the note printed.
            Assert.Equal(1, valor<int>("select numeroImpresion from remision where idCliente = @idCliente and consecutivo > 0", new { idCliente }));
            Assert.Equal("NORMAL - IMPRESO", Assert.Single(estatus));
        }

        [Fact]
        public void UnaRemisionSeAbrePorSuNumeroComoLaAbrenLosTablerosYLasListas()
        {
            long idPersona = valor<long>("insert into persona (nombre) values ('TABLERO') returning idpersona");
            long idCliente = valor<long>("insert into cliente (idpersona) values (@idPersona) returning idcliente", new { idPersona });
            long idDomicilio = valor<long>(@"insert into domicilio (idpersona, calle, numero, idestado, idmunicipio, idcolonia)
                values (@idPersona, 'AV. TABLERO', '1', 14, 1, (select min(idcolonia) from colonia)) returning iddomicilio", new { idPersona });
            // Saved through the model as a normal remisión with one line of A1 at 116 and its
            // first trip.
            var remision = new Remision
            {
                accion = AccionesRemision.Guardar, estatus = EstatusVentas.NORMAL, usuarioCreacion = "PRUEBA", fechaEntrega = DateTime.Today, entrega = DateTime.Today,
                cliente = new Cliente { idCliente = idCliente }, domicilio = new Domicilio { idDomicilio = idDomicilio }, sucursal = new Sucursal { idSucursal = 1 },
                tipo = new CatalogoTipoRemision { idTipo = 1 }, total = 116, flujo = new FlujoRemision { numeroViaje = 1 },
                productosRemision = new List<ProductoRemision> { new ProductoRemision { idProducto = 1, codigoInterno = "A1", descripcion = "ANDAMIO", cantidad = 1, precio = 116, importe = 116, total = 116 } }
            };
            // guardar returns the remisión with its consecutivo, the number the boards pass in.
            int consecutivo = new RemisionModelo().guardar(remision).consecutivo;
            UsuarioLoginCache.sucursalActual = new Sucursal { idSucursal = 1, abreviatura = "MAT", descripcion = "MATRIZ" };
            UsuarioLoginCache.parametrosActivos = new List<string>();
            UsuarioLoginCache.permisos = new List<string>();

            // The flag is set and the number typed before Show, so showing the screen loads that
            // remisión.
            var form = new frmRemision { vieneDePresupuestos = true };
            form.txtConsecutivo.Text = consecutivo.ToString();
            // A message on the way (such as "numero de Cotización válido") is noted and closed.
            var mensajes = new List<string>();
            var respuesta = new Timer { Interval = 100 };
            respuesta.Tick += (s, e) =>
            {
                foreach (Form abierta in Application.OpenForms.Cast<Form>().Where(f => f != form && f.Modal).ToList())
                {
                    // A dialog with a private msgbox_text field is noted by that text and any
                    // other by its title; OK then closes it.
                    mensajes.Add(abierta.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(abierta) as string ?? abierta.Text);
                    abierta.DialogResult = DialogResult.OK;
                }
            };
            respuesta.Start();
            try
            {
                form.Show();
                // Loading by number must raise no message.
                Assert.Empty(mensajes);
                Assert.Equal("A1", ((DataGridView)campo(form, "dgvProductos")).Rows[0].Cells["colCodigo"].Value);
                // The loaded remisión is the saved one, with its product code in the first grid
                // row.
                Assert.Equal(remision.idRemision, ((Remision)campo(form, "remision")).idRemision);
            }
            finally
            {
                respuesta.Stop();
                form.Close();
            }
        }
    }
}
