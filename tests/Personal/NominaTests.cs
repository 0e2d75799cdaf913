/*
 * Exercises the payroll-period model NominaModelo against the database and the frmRegistrarNomina
 * screen. Most tests build their rows through the modelo field and the nuevaNomina helper, which
 * saves a seven-day period and returns it with its new id. The tests then check lookups by date,
 * id and year, status changes, deduction processing, the download of migrated periods and concept
 * filtering. The screen tests set UsuarioLoginCache before opening the form and reach its private
 * field and handlers by reflection. Assertions that expect a single or empty result rely on no
 * other rows sharing the branch id used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Common.Cache;
using Common.Entities;
using Common.ValueObjects;
using Domain.Models;
using Xunit;

namespace Tests.Personal
{
    public class NominaTests
    {
        /// <summary>
        /// xUnit builds a new class instance for each test, so every test gets its own
        /// NominaModelo.
        /// </summary>
        private readonly NominaModelo modelo = new NominaModelo();

        /// <summary>
        /// The period runs from inicio to inicio+6, so it covers seven days, and identificador is
        /// year*100+10 (2026 gives 202610). Every period made here in the same year therefore
        /// shares one identificador. The caller reads idNomina from the returned object after
        /// guardar has run.
        /// </summary>
        private Nomina nuevaNomina(long idSucursal, DateTime inicio, EstatusNomina estatus = EstatusNomina.NOMINA_NUEVA)
        {
            var nomina = new Nomina
            {
                fechaBase = inicio, fechaInicio = inicio, fechaFin = inicio.AddDays(6), semana = "Semana 10", identificador = inicio.Year * 100 + 10,
                sucursal = new Sucursal { idSucursal = idSucursal }, estatus = estatus, fechaCreacion = DateTime.Now, fechaModificacion = DateTime.Now
            };
            modelo.guardar(nomina);
            return nomina;
        }

        [Fact]
        public void UnPeriodoGuardadoSeEncuentraPorUnDiaDeSusFechasYSuEstatusCambia()
        {
            long idSucursal = DatosPersonal.unico();
            var nomina = nuevaNomina(idSucursal, new DateTime(2026, 3, 1));

            // guardar must have filled idNomina on the object it was given.
            Assert.True(nomina.idNomina > 0);
            // March 4 falls inside March 1–7, so the date lookup finds the period.
            Assert.Equal(nomina.idNomina, modelo.nominaPorFecha(new DateTime(2026, 3, 4), idSucursal).idNomina);
            // March 8 is one day past fechaFin, so no period of the branch covers it.
            Assert.Null(modelo.nominaPorFecha(new DateTime(2026, 3, 8), idSucursal));
            // The last argument filters by year: the 2026 period is listed and nothing is listed
            // for 2025.
            Assert.Single(modelo.listaNomina(idSucursal, false, -1, 2026));
            Assert.Empty(modelo.listaNomina(idSucursal, false, -1, 2025));

            nomina.estatus = EstatusNomina.NOMINA_CERRADA;
            // Saving an existing period returns the same id, so guardar updates it rather than
            // inserting a copy.
            Assert.Equal(nomina.idNomina, modelo.guardar(nomina));
            Assert.Equal(EstatusNomina.NOMINA_CERRADA, modelo.nominaPorId(nomina.idNomina).estatus);
        }

        [Fact]
        public void RegistrarNominaConSeleccioneElegidaListaLosPeriodosAlAbrirYAlRefrescar()
        {
            // Branch 1 and today's date may already have other periods, so only Contains is
            // checked, not a count.
            var nomina = nuevaNomina(1, DateTime.Today);
            // The cache is filled before the form is built and shown, so whatever the form reads
            // from it sees these values.
            UsuarioLoginCache.permisos = new List<string> { "VEN_NOMI_VER_SUCURSA" };
            UsuarioLoginCache.parametrosActivos = new List<string>();
            using (var registro = new Presentation.Formularios.frmRegistrarNomina())
            {
                // listadoNominas is private and is read by reflection only after Show has run the
                // form's load.
                var listado = typeof(Presentation.Formularios.frmRegistrarNomina).GetField("listadoNominas", BindingFlags.NonPublic | BindingFlags.Instance);
                registro.Show();
                Assert.Contains((List<Nomina>)listado.GetValue(registro), n => n.idNomina == nomina.idNomina);

                // The handler is called with a null sender and EventArgs.Empty; the period must
                // still be listed after the refresh.
                typeof(Presentation.Formularios.frmRegistrarNomina).GetMethod("btnRefrescar_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(registro, new object[] { null, EventArgs.Empty });
                Assert.Contains((List<Nomina>)listado.GetValue(registro), n => n.idNomina == nomina.idNomina);
            }
        }

        [Fact]
        public void CancelarTrasElegirOtraFilaNoCancelaElPeriodoDelDobleClic()
        {
            // The branch is a real sucursal row, and its generated id keys both periods below.
            long idSucursal = DatosPersonal.escalar<long>("insert into sucursal (descripcion) values ('NOMINAS') returning idSucursal");
            // January 4 and January 11 give two back-to-back weeks that share the identificador
            // built by nuevaNomina.
            var cargada = nuevaNomina(idSucursal, new DateTime(DateTime.Today.Year, 1, 4));
            var elegida = nuevaNomina(idSucursal, new DateTime(DateTime.Today.Year, 1, 11));
            UsuarioLoginCache.permisos = new List<string> { "VEN_NOMI_VER_SUCURSA" };
            UsuarioLoginCache.parametrosActivos = new List<string>();
            var tipo = typeof(Presentation.Formularios.frmRegistrarNomina);
            // Every question and message is answered yes as soon as it shows.
            var respuesta = new Timer { Interval = 100 };
            // The modal forms are copied to a list before their DialogResult is set, because
            // setting it closes them and changes OpenForms.
            respuesta.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => f.DialogResult = DialogResult.Yes);
            respuesta.Start();
            try
            {
                using (var registro = new Presentation.Formularios.frmRegistrarNomina())
                {
                    registro.Show();
                    ((ComboBox)registro.Controls.Find("cboSemana", true).Single()).SelectedValue = cargada.identificador;
                    var grid = (DataGridView)registro.Controls.Find("dgvNominas", true).Single();
                    // Finds the row whose first cell holds the period id; Single throws if the row
                    // is missing or repeated.
                    Func<Nomina, DataGridViewCell> celda = n => grid.Rows.Cast<DataGridViewRow>().Single(r => (long)r.Cells[0].Value == n.idNomina).Cells["colSemana"];
                    // The order matters: the double-click loads the current row, then the
                    // selection moves to the other row before Cancelar runs.
                    grid.CurrentCell = celda(cargada);
                    tipo.GetMethod("dgvNominas_CellMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(registro, new object[] { null, null });
                    grid.CurrentCell = celda(elegida);
                    tipo.GetMethod("btnCancelar_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(registro, new object[] { null, EventArgs.Empty });
                }
            }
            finally
            {
                // The timer is stopped even if the form throws, so it does not keep closing
                // dialogs of later tests.
                respuesta.Stop();
            }
            // Every prompt was answered yes, yet neither the loaded period nor the newly selected
            // one may leave NOMINA_NUEVA.
            Assert.Equal(EstatusNomina.NOMINA_NUEVA, modelo.nominaPorId(cargada.idNomina).estatus);
            Assert.Equal(EstatusNomina.NOMINA_NUEVA, modelo.nominaPorId(elegida.idNomina).estatus);
        }

        [Fact]
        public void LasSucursalesQueOfreceElRegistroDeNominaExistenEnLaBase()
        {
            // Entries with id -1 are skipped; every other offered id must resolve through
            // SucursalModelo.sucursalPorId.
            foreach (var sucursal in Common.Utils.Listas.catalogoSucursales(false).Where(s => s.idCatalogoGenerico != -1))
                Assert.NotNull(new SucursalModelo().sucursalPorId(sucursal.idCatalogoGenerico));
        }

        [Fact]
        public void ProcesarCobraLosAbonosDelPeriodoYLosAhorrosSinDuplicarAlRepetirse()
        {
            long idSucursal = DatosPersonal.unico();
            long idEmpleado = DatosPersonal.empleado(idSucursal);
            var inicio = new DateTime(2026, 4, 5);
            // Three weekly installments of 100 from April 5: 300→200 (Apr 5–11), 200→100 (Apr
            // 12–18) and 100→0 (Apr 19–25). Only the first falls inside the period.
            var consumo = new Consumo
            {
                empleado = new Empleado { idEmpleado = idEmpleado }, sucursal = new Sucursal { idSucursal = idSucursal }, codigoConcepto = "010",
                monto = 300, montoDescuento = 100, estatus = EstatusPrestamo.AP, fechaInicio = inicio, fechaFin = inicio.AddDays(20),
                movimientos = Enumerable.Range(0, 3).Select(i => new MovimientoConsumo
                {
                    montoInicial = 300 - 100 * i, montoCobrar = 100, montoFinal = 200 - 100 * i, fechaInicial = inicio.AddDays(7 * i),
                    fechaFinal = inicio.AddDays(7 * i + 6), estatus = EstatusMovimientoPrestamoAhorro.AC
                }).ToList()
            };
            new ConsumoModelo().guardar(consumo);
            var ahorro = modelo.guardaAhorro(new Ahorro
            {
                empleado = new Empleado { idEmpleado = idEmpleado }, sucursal = new Sucursal { idSucursal = idSucursal }, montoAhorro = 50, estatus = EstatusAhorro.APROBADO
            });
            var nomina = nuevaNomina(idSucursal, inicio);

            // The first run charges the deductions; the second must return 2 without adding
            // charges again.
            modelo.procesarNomina(nomina, 0);
            Assert.Equal(2, modelo.procesarNomina(nomina, 0));

            var movimientos = modelo.nominaPorId(nomina.idNomina).movimientos;
            // Exactly one 100 installment and one 50 savings charge remain, so the repeated run
            // wrote no duplicates.
            Assert.Equal(new[] { 100.0, 50.0 }, movimientos.Select(x => x.monto).OrderByDescending(x => x));
            Assert.All(movimientos, x => Assert.Equal(TipoMovimientoFinanciero.EGRESO, x.modo));
            // montoAhorrado stays 50 and montoRestante stays at 300−100 = 200, so each was charged
            // once.
            Assert.Equal(50, modelo.obtenerAhorro(ahorro.idAhorro).montoAhorrado);
            Assert.Equal(200.0, new ConsumoModelo().consumoPorId(consumo.idConsumo).montoRestante);
        }

        [Fact]
        public void ElAhorroTraeElSueldoYLaSucursalDeSuEmpleadoYSusCobrosComoDetalles()
        {
            long idSucursal = DatosPersonal.unico();
            long idEmpleado = DatosPersonal.empleado(idSucursal);
            // sueldo 2000 and ajuste 150 add up to the 2150 checked below.
            DatosPersonal.ejecutar("update empleado set sueldo = 2000, ajuste = 150 where idEmpleado = @idEmpleado", new { idEmpleado });
            modelo.guardaAhorro(new Ahorro
            {
                empleado = new Empleado { idEmpleado = idEmpleado }, sucursal = new Sucursal { idSucursal = idSucursal }, montoAhorro = 50, estatus = EstatusAhorro.APROBADO
            });
            // The period runs June 7–13, and processing it charges the 50 that shows up in
            // detalles.
            modelo.procesarNomina(nuevaNomina(idSucursal, new DateTime(2026, 6, 7)), 0);

            // frmAhorro checks the amount against sueldo + ajuste and lists the plans of the employee's branch.
            Ahorro ahorro = modelo.buscarAhorros(idEmpleado, idSucursal).Single();
            Assert.Equal(2150, ahorro.empleado.sueldo + ahorro.empleado.ajuste);
            Assert.Equal(idSucursal, ahorro.empleado.sucursal.idSucursal);
            // Each charge is listed as its period in dd/MM/yyyy, then the amount with two
            // decimals.
            Assert.Equal("07/06/2026 - 13/06/2026: 50.00", ahorro.detalles);
            // Opening the screen and Refrescar list every plan of the branch (employee 0).
            Assert.Equal(ahorro.idAhorro, modelo.buscarAhorros(0, idSucursal).Single().idAhorro);
        }

        [Fact]
        public void DescargarLaSemanaMarcaComoDescargadosLosPeriodosMigradosDeLaSucursal()
        {
            long idSucursal = DatosPersonal.unico();
            var nomina = nuevaNomina(idSucursal, new DateTime(2026, 5, 3), EstatusNomina.NOMINA_MIGRAR);

            // A NOMINA_MIGRAR period of the branch with this identificador is found, so the call
            // returns true and marks it downloaded.
            Assert.True(modelo.migrarDescargarMovimientosNomina(null, idSucursal, ModoMovimiento.Recibir, nomina.identificador));
            Assert.Equal(EstatusNomina.NOMINA_DESCARGADA, modelo.nominaPorId(nomina.idNomina).estatus);
            // No period carries identificador+1, so the call returns false.
            Assert.False(modelo.migrarDescargarMovimientosNomina(null, idSucursal, ModoMovimiento.Recibir, nomina.identificador + 1));
        }

        [Fact]
        public void SinVerPercepcionesSoloSeListanLosConceptosDelUsuarioYElVacio()
        {
            string usuario = "U" + DatosPersonal.unico();
            // The user is allowed only concept 007.
            DatosPersonal.ejecutar("insert into usuarioConcepto (username, codigoConcepto) values (@usuario, '007')", new { usuario });
            var conceptosUsuario = modelo.conceptosUsuario(usuario);

            // With both flags true, only the empty concept 000 and the user's 007 are listed, in
            // that order.
            Assert.Equal(new[] { "000", "007" }, modelo.listaConceptosNomina(true, true, conceptosUsuario).Select(x => x.codigoConcepto));
            // With the second flag false, the list is not limited to the user's concepts, but 030
            // is still kept out of the payroll list.
            Assert.True(modelo.listaConceptosNomina(true, false, conceptosUsuario).Count > 2);
            Assert.DoesNotContain(modelo.listaConceptosNomina(true, false, conceptosUsuario), x => x.codigoConcepto == "030");
            // Concept 030 is listed among the vacation concepts instead.
            Assert.Contains(modelo.listaConceptosVacaciones(), x => x.codigoConcepto == "030");
        }

        [Fact]
        public void CambiarSoloElEstatusDeUnAhorroConservaSusMontos()
        {
            long idSucursal = DatosPersonal.unico();
            var ahorro = modelo.guardaAhorro(new Ahorro
            {
                empleado = new Empleado { idEmpleado = DatosPersonal.empleado(idSucursal) }, sucursal = new Sucursal { idSucursal = idSucursal },
                montoAhorro = 100, montoAhorrado = 300, estatus = EstatusAhorro.AHORRO
            });
            // With actualizarSoloEstatus set, only estatus is written, so the 0 assigned to
            // montoAhorrado below is ignored.
            ahorro.actualizarSoloEstatus = true;
            ahorro.estatus = EstatusAhorro.CANCELADO;
            ahorro.montoAhorrado = 0;

            var guardado = modelo.guardaAhorro(ahorro);

            Assert.Equal(EstatusAhorro.CANCELADO, guardado.estatus);
            // The returned Ahorro carries the stored 300, not the 0 set on the object passed in.
            Assert.Equal(300, guardado.montoAhorrado);
            Assert.Equal(ahorro.idAhorro, modelo.buscarAhorros(ahorro.empleado.idEmpleado, idSucursal).First().idAhorro);
        }
    }
}
