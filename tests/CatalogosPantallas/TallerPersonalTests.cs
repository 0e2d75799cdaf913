/*
 * Tests for workshop faults, payroll movements, uniform transfers and employee loans. Most of them
 * seed rows with DatosPantallas.valor and check the models. The loan test also drives the
 * frmAmortizacion screen with two timers, because its inicializar blocks while the modal screen is
 * open: one timer answers the confirmation dialogs, the other presses the screen's buttons through
 * reflection.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Common.Entities;
using Domain.Models;
using Presentation.Formularios;
using Xunit;

namespace Tests.CatalogosPantallas
{
    public class TallerPersonalTests
    {
        [Fact]
        public void LaFallaSeGuardaBajoSuFallaGeneralYNuncaBajoSiMisma()
        {
            var modelo = new OrdenTallerModelo();
            string general = DatosPantallas.unico("G");
            string falla = DatosPantallas.unico("F");
            modelo.guardarFalla(new FallaGeneralTaller { codigoFalla = general, descripcion = "MOTOR" }, "");
            // The first fault is saved with an empty parent code and becomes a general fault. The
            // second is saved under that general code and is the only fault listed by
            // fallasTaller(general).
            int id = modelo.guardarFalla(new FallaGeneralTaller { codigoFalla = falla, descripcion = "NO ARRANCA" }, general);

            Assert.Contains(modelo.fallasTaller(), f => f.codigoFalla == general);
            // Saving an existing fault code under the same general fault updates its description
            // and status and returns the same id.
            Assert.Equal(id, modelo.guardarFalla(new FallaGeneralTaller { codigoFalla = falla, descripcion = "NO ENCIENDE", estatus = 1 }, general));
            FallaGeneralTaller guardada = modelo.fallasTaller(general).Single();
            Assert.Equal("NO ENCIENDE", guardada.descripcion);
            Assert.Equal(1, guardada.estatus);
            // Saving the general fault under its own code is refused and returns 0.
            Assert.Equal(0, modelo.guardarFalla(new FallaGeneralTaller { codigoFalla = general, descripcion = "MOTOR" }, general));
        }

        [Fact]
        public void LosMovimientosDeNominaRestanLasDeduccionesYNombranAlEmpleado()
        {
            long idPersona = DatosPantallas.valor<long>("insert into persona (nombre, apellidoPaterno) values ('PEDRO', 'RUIZ') returning idPersona");
            long idEmpleado = DatosPantallas.valor<long>("insert into empleado (codigo, idPersona) values (@codigo, @idPersona) returning idEmpleado",
                new { codigo = DatosPantallas.unico("E"), idPersona });
            long idNomina = DatosPantallas.valor<long>(@"insert into nomina (fechaBase, idSucursal, fechaInicio, fechaFin, identificador, estatus)
                values (now(), 1, now(), now(), 202650, 0) returning idNomina");
            DatosPantallas.valor<int>(@"insert into movimientoNomina (idNomina, idEmpleado, descripcionConcepto, modo, monto, origen, idEntidad)
                values (@idNomina, @idEmpleado, 'DIA EXTRA', 2, 300, 'DIA_EXTRA', 1), (@idNomina, @idEmpleado, 'AHORRO', 3, 100, 'AHORRO', 1) returning 1",
                new { idNomina, idEmpleado });

            DataRow[] filas = new NominaModelo().movimientosNomina(idNomina).Rows.Cast<DataRow>().ToArray();
            Assert.All(filas, f => Assert.Equal("PEDRO RUIZ", f["empleado"]));
            // Mode 2 comes back as INGRESO and mode 3 as EGRESO. The deduction is returned
            // negative, so 300 and 100 add up to 200.
            Assert.Equal(new[] { "INGRESO", "EGRESO" }, filas.Select(f => f["modo"].ToString()));
            Assert.Equal(200d, filas.Sum(f => Convert.ToDouble(f["monto"])));
        }

        [Fact]
        public void ElTraspasoPasaExistenciaDelProductoAlUniformeSoloSiAlcanza()
        {
            long idProducto = DatosPantallas.valor<long>("insert into producto (codigoInterno, descripcion) values (@codigo, 'PLAYERA') returning idProducto",
                new { codigo = DatosPantallas.unico("P") });
            DatosPantallas.valor<int>("insert into productoSucursal (idProducto, idSucursal, existencia) values (@idProducto, 1, 10) returning 1", new { idProducto });
            var modelo = new UniformeModelo();
            long idUniforme = modelo.guardar(new Uniforme { codigo = DatosPantallas.unico("U"), descripcion = "PLAYERA", idProducto = idProducto, existencia = 2 });

            // The product has 10 units in branch 1. Moving 11 fails; moving 4 succeeds, raising
            // the uniform from 2 to 6 and lowering the product from 10 to 6.
            Assert.False(modelo.traspasar(idUniforme, 11, 1));
            Assert.True(modelo.traspasar(idUniforme, 4, 1));
            Assert.Equal(6d, modelo.uniformePorId(idUniforme).existencia);
            Assert.Equal(6d, DatosPantallas.valor<double>("select existencia from productoSucursal where idProducto = @idProducto and idSucursal = 1", new { idProducto }));
        }

        [Fact]
        public void ElPrestamoSePagaEnAbonosSemanalesQueLaNominaDescuenta()
        {
            var inicio = new DateTime(2026, 3, 2);
            // A loan of 1000 paid at 300 per instalment gives 300, 300, 300 and a last 100, with
            // nothing left owing. Each instalment covers one week, so the fourth starts on day 21
            // and ends on day 27.
            var pagos = PrestamoModelo.calcularAmortizacion(1000, 300, inicio, "ADMIN");
            Assert.Equal(new[] { 300d, 300d, 300d, 100d }, pagos.Select(p => p.montoCobrar));
            Assert.Equal(0d, pagos.Last().montoFinal);
            Assert.Equal(inicio.AddDays(21), pagos.Last().fechaInicial);
            Assert.Equal(inicio.AddDays(27), pagos.Last().fechaFinal);

            // A random large branch id is used for the employee, the loan and the payroll, so the
            // payroll run below works on this test's data.
            long idSucursal = DatosPantallas.valor<long>("select 1000000 + (random() * 1000000000)::bigint");
            long idEmpleado = DatosPantallas.valor<long>("insert into empleado (codigo, idSucursal) values (@codigo, @idSucursal) returning idEmpleado",
                new { codigo = DatosPantallas.unico("E"), idSucursal });
            var modelo = new PrestamoModelo();
            long idPrestamo = modelo.guardar(new Prestamo { idEmpleado = idEmpleado, monto = 1000, fechaPrestamo = inicio, movimientos = pagos }, idSucursal, "ADMIN");
            var nomina = new Nomina { fechaInicio = inicio.AddDays(7), fechaFin = inicio.AddDays(13), sucursal = new Sucursal { idSucursal = idSucursal } };
            nomina.idNomina = DatosPantallas.valor<long>(@"insert into nomina (fechaBase, idSucursal, fechaInicio, fechaFin, identificador, estatus)
                values (@fechaInicio, @idSucursal, @fechaInicio, @fechaFin, 202610, 0) returning idNomina", new { nomina.fechaInicio, idSucursal, nomina.fechaFin });

            // The payroll covers days 7 to 13, the second instalment's week, and procesarNomina
            // returns 1. The loan then shows 300 paid and 700 owing, and the payroll holds a
            // movement of -300.
            Assert.Equal(1, new NominaModelo().procesarNomina(nomina, 0));
            DataRow prestamo = modelo.prestamosEmpleado(idEmpleado).Rows.Cast<DataRow>().Single();
            Assert.Equal(300d, Convert.ToDouble(prestamo["pagado"]));
            Assert.Equal(700d, Convert.ToDouble(prestamo["saldo"]));
            Assert.Equal(-300d, Convert.ToDouble(new NominaModelo().movimientosNomina(nomina.idNomina).Rows[0]["monto"]));

            // Amortización: "Omitir" on the charged instalment, then "Guardar" (each question answered yes), shifts it and all after it a week.
            var responder = new Timer { Interval = 100 };
            // Every 100 ms this sets Yes on any other open modal form, answering the questions the
            // buttons ask.
            responder.Tick += (s, e) =>
            {
                foreach (Form abierta in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !(f is frmAmortizacion)).ToList())
                    abierta.DialogResult = DialogResult.Yes;
            };
            var pasos = new Timer { Interval = 300 };
            // Runs once after 300 ms. It selects row 1, the instalment already charged, calls the
            // omit and save handlers, and closes the screen if it is still open.
            pasos.Tick += (s, e) =>
            {
                pasos.Stop();
                var pantalla = Application.OpenForms.OfType<frmAmortizacion>().Single();
                var grid = (DataGridView)pantalla.Controls.Find("dgvMovimientos", true).Single();
                grid.CurrentCell = grid.Rows[1].Cells["colDescripcion"];
                foreach (string boton in new[] { "btnOmitir_Click", "btnGuardar_Click" })
                    pantalla.GetType().GetMethod(boton, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(pantalla, new object[] { null, EventArgs.Empty });
                if (!pantalla.IsDisposed)
                    pantalla.Close();
            };
            responder.Start();
            pasos.Start();
            // inicializar blocks until the screen closes, so the timers have to do the work while
            // it waits.
            new frmAmortizacion().inicializar(modelo.movimientosPrestamo(idPrestamo), null);
            responder.Stop();
            // After omitting and saving, the schedule holds five weekly entries starting on days
            // 0, 7, 14, 21 and 28.
            Assert.Equal(new[] { 0, 7, 14, 21, 28 }, modelo.movimientosPrestamo(idPrestamo).Select(m => (int)(m.fechaInicial - inicio).TotalDays));
        }
    }
}
