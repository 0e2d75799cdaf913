/*
 * Checks several personnel models against rows that each test creates through DatosPersonal or the
 * model's own save method. The areas covered are employees by position, personal keys, extra days,
 * vacations, daily cash withdrawals, consumptions and loan installments. Each test keys its rows
 * by a fresh branch, employee, position or key, so counts and Single or Empty checks see only its
 * own data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Entities;
using Common.ValueObjects;
using Domain.Models;
using Xunit;

namespace Tests.Personal
{
    public class PersonalTests
    {
        [Fact]
        public void ElCatalogoDeUnPuestoDejaFueraALosEmpleadosDadosDeBaja()
        {
            // Takes the last six digits and adds 1000 so the value fits an int and is at least
            // 1000; for example 123456789 gives 456789+1000 = 457789.
            int idPuesto = (int)(DatosPersonal.unico() % 1000000) + 1000;
            long activo = DatosPersonal.empleado(1, idPuesto);
            // Same branch and position as the employee above, but with BAJA status.
            long baja = DatosPersonal.empleado(1, idPuesto, EstatusEmpleado.BAJA);

            // With true, the catalog leaves out the BAJA employee; with false, both are counted.
            var choferes = new EmpleadoModelo().catalogoEmpleadosPorPuesto(new Puesto { idPuesto = idPuesto }, true).ToList();

            Assert.Equal(new object[] { activo }, choferes.Select(x => (object)x.idEmpleado));
            // The chofer text begins with the name that DatosPersonal.empleado gives.
            Assert.StartsWith("JUAN PEREZ", choferes[0].chofer.ToString());
            Assert.Equal(2, new EmpleadoModelo().catalogoEmpleadosPorPuesto(new Puesto { idPuesto = idPuesto }, false).Count());
        }

        [Fact]
        public void LaClavePersonalSoloAutorizaAlUsuarioDeUnEmpleado()
        {
            long idEmpleado = DatosPersonal.empleado(1);
            string clave = "C" + DatosPersonal.unico();
            // The same value serves as username and clavePersonal, and the user is linked to the
            // employee.
            DatosPersonal.ejecutar("insert into usuario (username, password, idEmpleado, clavePersonal) values (@clave, 'x', @idEmpleado, @clave)", new { clave, idEmpleado });
            var modelo = new EmpleadoModelo();

            // A known key returns the linked employee's codigo; one extra character makes it
            // unknown, so the result is null.
            Assert.Equal(modelo.empleadoPorId(idEmpleado).codigo, modelo.obtenerBuscarClavePersonal(clave));
            Assert.Null(modelo.obtenerBuscarClavePersonal(clave + "X"));
        }

        [Fact]
        public void UnDiaExtraPorEmpleadoYFechaSeListaPorFechaDelDiaExtra()
        {
            long idSucursal = DatosPersonal.unico();
            long idEmpleado = DatosPersonal.empleado(idSucursal);
            var dia = new DateTime(2026, 6, 10);
            var modelo = new DiaExtraModelo();
            long id = modelo.guardar(new DiaExtra
            {
                empleado = new Empleado { idEmpleado = idEmpleado }, sucursal = new Sucursal { idSucursal = idSucursal }, fechaDiaExtra = dia, monto = 250,
                estatus = EstatusDiaExtra.SOLICITUD, comentarios = "CUBRE", fechaCreacion = DateTime.Now, fechaModificacion = DateTime.Now
            });

            // 3 p.m. on the same day still matches, so the check compares dates; the next day does
            // not match.
            Assert.True(modelo.validaDiaExtraExistente(idEmpleado, dia.AddHours(15)));
            Assert.False(modelo.validaDiaExtraExistente(idEmpleado, dia.AddDays(1)));
            // Only the fourth argument differs between these two calls: false lists the SOLICITUD
            // row and true leaves it out.
            Assert.Contains(modelo.listadoDiasExtra(dia, dia, EstatusDiaExtra.CORTE, false, true, false), x => x.idDiaExtra == id);
            Assert.DoesNotContain(modelo.listadoDiasExtra(dia, dia, EstatusDiaExtra.CORTE, true, true, false), x => x.idDiaExtra == id);
            Assert.Equal(250, modelo.diaExtraPorId(id).monto);
        }

        [Fact]
        public void LasVacacionesPorFechaSonLasQueAbarcanEseDia()
        {
            long idSucursal = DatosPersonal.unico();
            long idEmpleado = DatosPersonal.empleado(idSucursal);
            var modelo = new VacacionesIncapacidadModelo();
            long id = modelo.guardar(new VacacionesIncapacidad
            {
                empleado = new Empleado { idEmpleado = idEmpleado }, sucursal = new Sucursal { idSucursal = idSucursal }, codigoConcepto = "030",
                fechaInicio = new DateTime(2026, 7, 1), fechaFin = new DateTime(2026, 7, 10), estatus = EstatusVacacionesIncapacidades.CAPTURA
            });

            // July 5 lies inside July 1–10; July 11 is one day past fechaFin, so the next call
            // finds nothing.
            Assert.Single(modelo.listadoVacacionesIncapacidad(idEmpleado, idSucursal, new DateTime(2026, 7, 5), true, null));
            Assert.Empty(modelo.listadoVacacionesIncapacidad(idEmpleado, idSucursal, new DateTime(2026, 7, 11), true, null));
            // Employee 0 with the fourth argument false returns the branch's row, and it is the
            // only row of that fresh branch.
            Assert.Single(modelo.listadoVacacionesIncapacidad(0, idSucursal, DateTime.Now, false, null));
            // Concept code 030 is stored, and its description is resolved when the row is read
            // back.
            Assert.Equal("VACACIONES", modelo.vacacionesIncapacidadPorId(id).concepto);
        }

        [Fact]
        public void ElRetiroDiarioAcumulaLoCobradoPorUsuarioYDia()
        {
            var retiro = new RetiroDiario { identificador = 261214, sucursal = new Sucursal { idSucursal = DatosPersonal.unico() }, usuarioReportar = "cajero", montoAumentar = 420 };
            var modelo = new RetiroModelo();

            // Saving twice with 420 then 80 accumulates 500 in the same row instead of creating a
            // second one.
            modelo.guardarRetiroDiario(retiro);
            retiro.montoAumentar = 80;
            var guardado = modelo.guardarRetiroDiario(retiro);

            Assert.Equal(500, guardado.montoActual);
            // The lookup with "CAJERO" finds the row saved as "cajero", so the user match does not
            // depend on letter case.
            Assert.Equal(500, modelo.buscarRetiroDiario(new RetiroDiario { identificador = 261214, sucursal = retiro.sucursal, usuarioReportar = "CAJERO" }).montoActual);
            // The next identificador has no row, so the lookup returns null.
            Assert.Null(modelo.buscarRetiroDiario(new RetiroDiario { identificador = 261215, sucursal = retiro.sucursal, usuarioReportar = "CAJERO" }));
        }

        [Fact]
        public void UnConsumoSeGuardaConSuCalendarioYSeListaSoloEnLosConceptosDelUsuario()
        {
            long idSucursal = DatosPersonal.unico();
            long idEmpleado = DatosPersonal.empleado(idSucursal);
            var modelo = new ConsumoModelo();
            var consumo = new Consumo
            {
                empleado = new Empleado { idEmpleado = idEmpleado }, sucursal = new Sucursal { idSucursal = idSucursal }, codigoConcepto = "014",
                monto = 200, estatus = EstatusPrestamo.AC,
                productos = new List<ProductoConsumo> { new ProductoConsumo { codigoInterno = "U1", cantidad = 2, precio = 100.0, importe = 200 } },
                movimientos = new List<MovimientoConsumo> { new MovimientoConsumo { montoCobrar = 200, estatus = EstatusMovimientoPrestamoAhorro.AC } }
            };

            // The first save inserts the consumption and fills consecutivo, which is used for the
            // lookup below.
            long id = modelo.guardar(consumo);
            consumo.movimientos = new List<MovimientoConsumo> { new MovimientoConsumo { montoCobrar = 100 }, new MovimientoConsumo { montoCobrar = 100 } };
            // The second save replaces the single installment with two; the count of 2 shows they
            // were not appended to the old one.
            modelo.guardar(consumo);

            var guardado = modelo.consumoPorConsecutivo((int)consumo.consecutivo);
            Assert.Equal(id, guardado.idConsumo);
            Assert.Equal(2, guardado.movimientos.Count);
            Assert.Equal("U1", guardado.productos.Single().codigoInterno);
            Assert.Equal("UNIFORMES", guardado.conceptoStr);
            var permitidos = new List<UsuarioConcepto> { new UsuarioConcepto { codigoConcepto = "007" } };
            // Only concept 007 is allowed, so with the fourth argument true the concept 014
            // consumption is filtered out; with false it is listed.
            Assert.Empty(modelo.listadoConsumos(idEmpleado, idSucursal, null, true, permitidos));
            Assert.Single(modelo.listadoConsumos(idEmpleado, idSucursal, null, false, permitidos));
        }

        [Fact]
        public void GuardarMovimientosDeUnPrestamoActualizaLosExistentesYAgregaLosNuevos()
        {
            long idPrestamo = DatosPersonal.unico();
            var movimiento = new MovimientoPrestamo { idPrestamo = idPrestamo, montoCobrar = 100, estatus = EstatusMovimientoPrestamoAhorro.AC };
            var modelo = new PrestamoModelo();
            // The first save inserts the installment and sets its idMovimientoPrestamo, which is
            // checked at the end.
            modelo.guardarMovimientos(new Prestamo { idPrestamo = idPrestamo, movimientos = new List<MovimientoPrestamo> { movimiento } });

            movimiento.estatus = EstatusMovimientoPrestamoAhorro.OMITIDO;
            // The existing installment now has status OMITIDO and a new one is added; the count of
            // 2 shows an update plus one insert, not two inserts.
            Assert.True(modelo.guardarMovimientos(new Prestamo { idPrestamo = idPrestamo, movimientos = new List<MovimientoPrestamo> { movimiento, new MovimientoPrestamo { montoCobrar = 100 } } }));

            Assert.Equal(2, DatosPersonal.escalar<int>("select count(*) from movimientoPrestamo where idPrestamo = @idPrestamo", new { idPrestamo }));
            Assert.Equal((int)EstatusMovimientoPrestamoAhorro.OMITIDO, DatosPersonal.escalar<int>("select estatus from movimientoPrestamo where idMovimientoPrestamo = @id", new { id = movimiento.idMovimientoPrestamo }));
        }
    }
}
