/*
 * Exercises the program's models and WinForms catalog screens against the prepared database: each
 * test makes its own rows, through a model's guardar or straight SQL with DatosPantallas.valor,
 * and then reads them back through the model or the screen. Names, codes, RFCs and phones come
 * from DatosPantallas.unico, so a Single lookup finds only the row this run made even when earlier
 * runs left theirs. Screens are opened with Show, their controls are found by name with
 * Controls.Find, and their private handlers are called by reflection. Tests also set static
 * UsuarioLoginCache fields (permisos, parametrosActivos, sistema), and those stay set for whatever
 * test runs next.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Common.Cache;
using Common.Entities;
using Common.ValueObjects;
using Domain.Models;
using Presentation.Formularios;
using Xunit;

namespace Tests.CatalogosPantallas
{
    public class CatalogosPantallasTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts with branch 1 and user
        /// ADMIN; the other cache fields are not reset here.
        /// </summary>
        public CatalogosPantallasTests()
        {
            UsuarioLoginCache.sucursalActual = new Sucursal { idSucursal = 1 };
            UsuarioLoginCache.username = "ADMIN";
        }

        [Fact]
        public void ElCatalogoDeMunicipiosMuestraElMunicipioQueGuardaSuDialogo()
        {
            string nombre = DatosPantallas.unico("MUN");
            int id = new MunicipioModelo().guardar(new Municipio { descripcion = nombre, estado = new Estado { idEstado = 14 }, estatus = EstatusEntidad.Activo });

            using (var catalogo = new frmMunicipios())
            {
                catalogo.Show();
                var grid = catalogo.Controls.Find("dgvMunicipios", true).OfType<DataGridView>().Single();
                // Cells are read by position: 0 is the id, 1 the description, 3 the state's name
                // shown for idEstado 14, and 4 the status.
                DataGridViewRow fila = grid.Rows.Cast<DataGridViewRow>().Single(f => f.Cells[1].Value.ToString() == nombre);
                Assert.Equal(id, Convert.ToInt32(fila.Cells[0].Value));
                Assert.Equal("JALISCO", fila.Cells[3].Value);
                Assert.Equal(EstatusEntidad.Activo, (EstatusEntidad)fila.Cells[4].Value);
                catalogo.Close();
            }
        }

        [Fact]
        public void UnCodigoDeProductoRepetidoNoSeGuardaYLosComentariosMarcanElProducto()
        {
            var modelo = new ProductoModelo();
            string codigo = DatosPantallas.unico("P");
            long id = modelo.guardar(new Producto { codigoInterno = codigo, descripcion = "VARILLA", precioVenta = 10, estatus = EstatusEntidad.Activo });

            Assert.True(id > 0);
            // A second product with the same codigoInterno and no id is refused, and guardar
            // returns 0.
            Assert.Equal(0, modelo.guardar(new Producto { codigoInterno = codigo, descripcion = "OTRA", estatus = EstatusEntidad.Activo }));
            // The same code is accepted when the id is the product's own: guardar updates that
            // product and returns its id.
            Assert.Equal(id, modelo.guardar(new Producto { idProducto = id, codigoInterno = codigo, descripcion = "VARILLA 3/8", estatus = EstatusEntidad.Activo }));
            // tieneComentarios is an empty string until guardarComentarios stores text, and then
            // it reads "SI".
            Assert.Equal("", modelo.catalogo(false).Single(p => p.idProducto == id.ToString()).tieneComentarios);

            modelo.guardarComentarios(id, "SE VENDE POR TRAMO");
            Assert.Equal("SI", modelo.catalogo(false).Single(p => p.idProducto == id.ToString()).tieneComentarios);
            Assert.Equal("VARILLA 3/8", modelo.productoPorId(id, 1).descripcion);
        }

        [Fact]
        public void ElDialogoDeProductoMuestraYGuardaElPesoConSusDecimales()
        {
            long id = new ProductoModelo().guardar(new Producto { codigoInterno = DatosPantallas.unico("P"), descripcion = "TUBO", peso = 4.75, estatus = EstatusEntidad.Activo });
            string mostrado = null;
            // The same args object is passed to the handler, so its Handled flag can be checked
            // afterwards: false means the point was let through.
            var punto = new KeyPressEventArgs('.');
            // The dialog shows the stored weight; 1.5 is typed over it (its point let through) and saved.
            var respuesta = new Timer { Interval = 100 };
            // inicializar shows the dialog modally and blocks, but a WinForms Timer still ticks
            // inside the modal message loop, so this handler can find and drive the open dialog.
            respuesta.Tick += (s, e) =>
            {
                var dialogo = Application.OpenForms.OfType<frmAgregarEditarProducto>().FirstOrDefault(f => f.Modal);
                // The first ticks may come before the dialog is shown; returning keeps the timer
                // polling.
                if (dialogo == null)
                    return;
                // Stopped before the dialog is touched, so no later tick acts on it a second time.
                respuesta.Stop();
                var peso = dialogo.Controls.Find("txtPeso", true).OfType<TextBox>().Single();
                mostrado = peso.Text;
                // The point is tested against "1", text that has no point yet.
                peso.Text = "1";
                dialogo.GetType().GetMethod("txtPeso_KeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialogo, new object[] { peso, punto });
                peso.Text = "1.5";
                dialogo.Controls.Find("btnGuardar", true).OfType<Button>().Single().PerformClick();
            };
            respuesta.Start();

            // inicializar returns only after btnGuardar closes the dialog; true is expected once
            // the save succeeded.
            Assert.True(new frmAgregarEditarProducto().inicializar(id, "TUBO", null));
            Assert.Equal("4.75", mostrado);
            Assert.False(punto.Handled);
            Assert.Equal(1.5, new ProductoModelo().productoPorId(id, 1).peso);
        }

        [Fact]
        public void UnPrecioCambiadoEnLaRejillaDeProductosSeGuardaConSuFechaYSuAuditoria()
        {
            string codigo = DatosPantallas.unico("P");
            long id = new ProductoModelo().guardar(new Producto { codigoInterno = codigo, descripcion = "ARENA " + codigo, precioVenta = 200, precioCompra = 150, estatus = EstatusEntidad.Activo });
            UsuarioLoginCache.permisos = new List<string> { "VEN_PROD_EDITAR_GRID" };
            UsuarioLoginCache.parametrosActivos = new List<string>();

            using (var catalogo = new frmProductos())
            {
                catalogo.Show();
                var grid = catalogo.Controls.Find("dgvProductos", true).OfType<DataGridView>().Single();
                // Column 5 of the row with this code is the sale price, as the later check of
                // precioVenta shows.
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(f => f.Cells[1].Value.ToString() == codigo).Cells[5];
                // The handlers are called with a null sender and null args, so what they act on
                // comes from grid.CurrentCell.
                Action<string> evento = nombre => catalogo.GetType().GetMethod(nombre, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(catalogo, new object[] { null, null });
                // Begin-edit runs before the value changes and end-edit after it, the order of a
                // real edit in the grid.
                evento("dgvProductos_CellBeginEdit");
                grid.CurrentCell.Value = 250d;
                evento("dgvProductos_CellEndEdit");

                Assert.Equal(DateTime.Today.ToString("dd/MM/yyyy"), grid.CurrentRow.Cells["colFechaModificacion"].Value);
                catalogo.Close();
            }
            Assert.Equal(250, new ProductoModelo().productoPorId(id, 1).precioVenta);
            // Exactly one audit row must carry both the product code and "Valor nuevo: 250" in its
            // description.
            Assert.Equal(1, DatosPantallas.valor<int>("select count(*)::int from auditoria where descripcion like @texto", new { texto = "%" + codigo + "%Valor nuevo: 250%" }));
        }

        [Fact]
        public void ElPesoDeLaRejillaSeVeConElPermisoDeVerYSeEditaSoloConElDeEditar()
        {
            UsuarioLoginCache.parametrosActivos = new List<string>();
            // With only VER_PESO the weight column is visible but read-only; adding EDITAR_PESO
            // makes it editable.
            foreach (bool editar in new[] { false, true })
            {
                UsuarioLoginCache.permisos = editar ? new List<string> { "VEN_PROD_VER_PESO", "VEN_PROD_EDITAR_PESO" } : new List<string> { "VEN_PROD_VER_PESO" };
                using (var catalogo = new frmProductos())
                {
                    catalogo.Show();
                    DataGridViewColumn peso = catalogo.Controls.Find("dgvProductos", true).OfType<DataGridView>().Single().Columns["colPeso"];
                    Assert.True(peso.Visible);
                    Assert.Equal(!editar, peso.ReadOnly);
                    catalogo.Close();
                }
            }
        }

        [Fact]
        public void ElClienteSeEditaSobreSuPersonaYSusTelefonosSeHallanEnOtrosClientes()
        {
            var modelo = new ClienteModelo();
            // unico gives "33" plus 10 characters; the first 10 are kept, for example
            // "33A1B2C3D4", so the phone has 10 characters.
            string telefono = DatosPantallas.unico("33").Substring(0, 10);
            long id = modelo.guardar(new Cliente { persona = new Persona { nombre = "JUAN", apellidoPaterno = "PEREZ" }, telefono = telefono });
            Cliente cliente = modelo.clientePorId(id);
            cliente.persona.apellidoMaterno = "LOPEZ";
            // Saving a client that was read back updates it and returns the same id.
            Assert.Equal(id, modelo.guardar(cliente));

            Assert.Equal("LOPEZ", modelo.clientePorId(id).persona.apellidoMaterno);
            // The edit went to the existing persona: exactly one cliente row points at it.
            Assert.Equal(1, DatosPantallas.valor<int>("select count(*) from cliente where idpersona = @idPersona", new { cliente.persona.idPersona }));
            // Passing the client's own id leaves that client out of the matches; with 0 it is
            // found, and its name is joined as "JUAN PEREZ LOPEZ".
            Assert.Empty(modelo.telefonosExistentes(telefono, id).Rows.Cast<DataRow>());
            Assert.Equal("JUAN PEREZ LOPEZ", modelo.telefonosExistentes(telefono, 0).Rows[0]["cliente"]);
        }

        [Fact]
        public void ElClienteSeEncuentraPorTodasLasPalabrasDeSuDomicilio()
        {
            var modelo = new ClienteModelo();
            string calle = DatosPantallas.unico("CALLE");
            long id = modelo.guardar(new Cliente { persona = new Persona { nombre = "MARIA", apellidoPaterno = "DIAZ" } });
            long idPersona = modelo.clientePorId(id).persona.idPersona;
            DatosPantallas.valor<long>("insert into domicilio (idpersona, calle, numero) values (@idPersona, @calle, '120') returning iddomicilio", new { idPersona, calle });

            // The search is lower-cased and split into words: the street plus "120" finds the
            // client, and the same street with "999" finds none.
            Assert.Equal("MARIA DIAZ", modelo.clientesPorDomicilio(calle.ToLower() + " 120").Rows[0]["cliente"]);
            Assert.Empty(modelo.clientesPorDomicilio(calle + " 999").Rows.Cast<DataRow>());
        }

        [Fact]
        public void LosProductosPedidosPorElClienteDejanFueraLasRemisionesCanceladas()
        {
            long id = new ClienteModelo().guardar(new Cliente { persona = new Persona { nombre = DatosPantallas.unico("C") } });
            // Three remisiones of 2 units of C1 each; only the third is cancelled.
            foreach (var cancelada in new[] { false, false, true })
            {
                long idRemision = DatosPantallas.valor<long>(@"insert into remision (consecutivo, idcliente, fechacancelacion) values (1, @id, @fecha) returning idremision",
                    new { id, fecha = cancelada ? (DateTime?)DateTime.Now : null });
                DatosPantallas.valor<int>("insert into productoremision (idremision, codigointerno, descripcion, cantidad, importe) values (@idRemision, 'C1', 'CEMENTO', 2, 300) returning 1",
                    new { idRemision });
            }

            // The two remisiones that are not cancelled sum into one product row: 2 + 2 = 4 units
            // over 2 orders, while pedidosCliente still lists all 3.
            DataRow fila = new ClienteModelo().productosPedidosCliente(id, DateTime.Today, DateTime.Today).Rows.Cast<DataRow>().Single();
            Assert.Equal(4d, Convert.ToDouble(fila["cantidad"]));
            Assert.Equal(2L, Convert.ToInt64(fila["pedidos"]));
            Assert.Equal(3, new ClienteModelo().pedidosCliente(id, DateTime.Today, DateTime.Today).Rows.Count);
        }

        [Fact]
        public void UnPedidoDelClienteEstaEntregadoSoloCuandoSuFlujoLlegaAEntregado()
        {
            long id = new ClienteModelo().guardar(new Cliente { persona = new Persona { nombre = DatosPantallas.unico("C") } });
            // The CTE inserts the remision and its flujoremision row in one statement, with the
            // flow status cast to its numeric value.
            foreach (var (consecutivo, flujo) in new[] { (1, FlujoPedido.CREADO), (2, FlujoPedido.ENTREGADO) })
                DatosPantallas.valor<int>(@"with r as (insert into remision (consecutivo, idcliente, entrega) values (@consecutivo, @id, now()) returning idremision)
                    insert into flujoremision (tipoelemento, idremision, estatus) select @tipo, idremision, @estatus from r returning 1",
                    new { consecutivo, id, tipo = (int)TipoElemento.REMISION, estatus = (int)flujo });

            var estatus = new ClienteModelo().pedidosCliente(id, DateTime.Today, DateTime.Today).Rows.Cast<DataRow>().ToDictionary(f => (int)f["consecutivo"], f => f["estatus"]);
            // A remision whose flow is only CREADO shows as PENDIENTE; one whose flow reached
            // ENTREGADO shows as ENTREGADA.
            Assert.Equal("PENDIENTE", estatus[1]);
            Assert.Equal("ENTREGADA", estatus[2]);
        }

        [Fact]
        public void ElSaldoAFavorDisponibleEsSuMontoMenosSusMovimientos()
        {
            long idCliente = new ClienteModelo().guardar(new Cliente { persona = new Persona { nombre = DatosPantallas.unico("C") } });
            var modelo = new SaldoFavorModelo();
            long idSaldo = modelo.guardarSaldoFavor(idCliente, 500);
            DatosPantallas.valor<int>("insert into movimientosSaldoFavor (idSaldoFavor, monto) values (@idSaldo, 120), (@idSaldo, 80) returning 1", new { idSaldo });

            // Movements of 120 and 80 make 200 applied against the 500 balance, leaving 300
            // available.
            DataRow saldo = modelo.saldosCliente(idCliente).Rows.Cast<DataRow>().Single();
            Assert.Equal(200d, Convert.ToDouble(saldo["aplicado"]));
            Assert.Equal(300d, Convert.ToDouble(saldo["disponible"]));
        }

        [Fact]
        public void UnProveedorYaLigadoAlProductoSoloCambiaDePrecio()
        {
            long idProducto = new ProductoModelo().guardar(new Producto { codigoInterno = DatosPantallas.unico("P"), descripcion = "ARENA", estatus = EstatusEntidad.Activo });
            long idPersona = DatosPantallas.valor<long>("insert into persona (nombre) values ('MATERIALES SA') returning idpersona");
            long idProveedor = DatosPantallas.valor<long>("insert into proveedor (idpersona) values (@idPersona) returning idproveedor", new { idPersona });
            var modelo = new ProveedorProductoModelo();

            long id = modelo.guardar(new ProveedorProducto { idProveedor = idProveedor, idProducto = idProducto, precioCompra = 10 });
            // Saving the same provider and product pair again returns the first link's id and only
            // updates its price to 12.
            Assert.Equal(id, modelo.guardar(new ProveedorProducto { idProveedor = idProveedor, idProducto = idProducto, precioCompra = 12 }));

            DataRow fila = modelo.proveedoresProducto(idProducto).Rows.Cast<DataRow>().Single();
            Assert.Equal(12d, Convert.ToDouble(fila["precioCompra"]));
            Assert.Equal("MATERIALES SA", fila["proveedor"]);
            modelo.eliminar(id);
            Assert.Empty(modelo.proveedoresProducto(idProducto).Rows.Cast<DataRow>());
        }

        [Fact]
        public void LaHojaDeClientesGuardaSusDatosFiscalesYLosRegistraEnContpaq()
        {
            UsuarioLoginCache.sistema = "PV";
            string rfc = DatosPantallas.unico("HI");
            var hoja = new DataTable();
            // The column names are in the same order as the values of the row added below.
            foreach (string columna in "mensaje,razonsocial,crfc,idEstado,idCiudad,idMunicipio,codigopostal,idColonia,calle,numexterior,numinterior,ctelefono1,correo1,correo2,correo3,usocfdi,regimenfiscal".Split(','))
                hoja.Columns.Add(columna);
            // The colony id is looked up for postal code 44100 so that it matches the row's
            // codigopostal.
            long idColonia = new CatalogosFacturacionModelo().catalogoColoniasCodigoPostal(false, "44100").First().idCodigoPostal;
            hoja.Rows.Add("", "CLIENTE HOJA SA", rfc, "14", "1", "1", "44100", idColonia, "JUAREZ", "10", "", "3312345678", "a@b.mx", "", "", "G03", "601");
            // The rows are processed in the background; under a debugger WinForms refuses a control touched off its own thread.
            bool verificar = Control.CheckForIllegalCrossThreadCalls;
            Control.CheckForIllegalCrossThreadCalls = true;
            using (var carga = new frmCargarClientesContpaq())
            {
                carga.Show();
                carga.Controls.Find("dgvProductos", true).OfType<DataGridView>().Single().DataSource = hoja;
                Control panel = carga.Controls.Find("panelControles", true).Single();
                carga.GetType().GetMethod("btnProcesar_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(carga, new object[] { null, EventArgs.Empty });
                // Messages are pumped for up to 30 seconds until panelControles is enabled again,
                // which marks the end of processing.
                for (DateTime limite = DateTime.Now.AddSeconds(30); !panel.Enabled && DateTime.Now < limite; Application.DoEvents()) { }
                // The previous setting is restored before the assertions, so a failure does not
                // leave it changed.
                Control.CheckForIllegalCrossThreadCalls = verificar;
                // The status text must report one correct row, followed by 0 for the next count.
                Assert.StartsWith("1 registro(s) correcto(s), 0", carga.Controls.Find("lblEstatus", true).Single().Text);
                carga.Close();
            }
            // The client with this RFC now exists; 0 excludes no client id from the check.
            Assert.True(new ClienteModelo().validarRfcExistente(rfc, 0));
        }
    }
}
