/*
 * Tests the configuration models against the live database. It covers printer assignment per
 * machine and element, per-branch settings that also reach SucursalModelo, general parameters
 * filtered by their active flag, and holidays looked up by date, by id and by year. Each test
 * inserts its own rows and asserts only on those.
 */
using System;
using System.Linq;
using Common.Entities;
using Common.ValueObjects;
using Domain.Models;
using Xunit;

namespace Tests.Catalogos
{
    public class ConfiguracionTests
    {
        [Fact]
        public void AsignarOtraImpresoraAlMismoElementoReemplazaLaAnterior()
        {
            var modelo = new ConfiguracionImpresorasModelo();
            string equipo = Datos.unico("EQ");
            var configuracion = new ConfiguracionImpresoras
            {
                nombreEquipo = equipo, elementoImpresion = "impresoraTicket", nombreImpresora = "PDF", esTermica = true, numeroCopias = (NumeroCopias)1
            };
            // The first save returns 1. The second save, with the same machine and element,
            // replaces the printer instead of adding a row, so Single finds exactly one.
            Assert.Equal(1, modelo.guardar(configuracion));
            configuracion.nombreImpresora = "OTRA";
            configuracion.esTermica = false;
            modelo.guardar(configuracion);

            ConfiguracionImpresoras guardada = modelo.impresorasEquipo(equipo).Single();
            Assert.Equal("OTRA", guardada.nombreImpresora);
            // esTermicaTexto renders the false flag as NO.
            Assert.Equal("NO", guardada.esTermicaTexto);
            // Deleting by the saved id and element returns true and leaves the machine with no
            // printers.
            Assert.True(modelo.eliminiarImpresora(Convert.ToInt32(guardada.idConfiguracion), "impresoraTicket"));
            Assert.Empty(modelo.impresorasEquipo(equipo));
        }

        [Fact]
        public void LaConfiguracionDeSucursalSeCreaSeActualizaYLlegaALaSucursal()
        {
            var modelo = new ConfiguracionSucursalModelo();
            long idSucursal = Datos.valor<long>("insert into sucursal (descripcion, abreviatura) values ('PRUEBA', 'PRU') returning idsucursal");
            var sucursal = new Sucursal { idSucursal = idSucursal };
            // A branch just inserted has no setting 00001, so null comes back rather than an empty
            // setting.
            Assert.Null(modelo.obtenerConfiguracionPorId("00001", idSucursal));

            modelo.guardar(new ConfiguracionSucursal { sucursal = sucursal, codigo = "00001", descripcion = "Monto para retiros", valor = "1500" });
            ConfiguracionSucursal creada = modelo.obtenerConfiguracionPorId("00001", idSucursal);
            creada.sucursal = sucursal;
            creada.valor = "2000";
            // The same guardar that created the setting updates it, and it returns 1 for the
            // changed row.
            Assert.Equal(1, modelo.guardar(creada));

            Assert.Equal("2000", modelo.obtenerConfiguracionPorId("00001", idSucursal).valor);
            // The new value also shows in the branch's valoresConfiguracion dictionary, keyed by
            // the code.
            Assert.Equal("2000", new SucursalModelo().sucursalPorId(idSucursal).configuracion.valoresConfiguracion["00001"]);
        }

        [Fact]
        public void SoloLosParametrosEncendidosEstanActivos()
        {
            string encendido = Datos.unico("P"), apagado = Datos.unico("P");
            // One insert adds an active and an inactive parameter; only the codes of active ones
            // should be listed.
            Datos.valor<int>("insert into parametrogeneral (codigo, activo) values (@encendido, true), (@apagado, false)", new { encendido, apagado });

            var activos = new ParametroGeneralModelo().parametrosActivos();
            Assert.Contains(encendido, activos);
            Assert.DoesNotContain(apagado, activos);
        }

        [Fact]
        public void UnDiaFestivoSeBuscaPorFechaOPorIdYSeListaPorAnio()
        {
            var modelo = new DiaFestivoModelo();
            // The year is 2100 plus idUnico modulo 800. For example, 1245 % 800 = 445 gives 2545,
            // so the date always lies between 2100 and 2899.
            var fecha = new DateTime(2100 + (int)(Datos.idUnico() % 800), 5, 1);
            long id = modelo.guardar(new DiaFestivo
            {
                fecha = fecha, descripcion = "DIA DEL TRABAJO", estatus = EstatusEntidad.ACTIVO, fechaCreacion = DateTime.Now, fechaModificacion = DateTime.Now
            });

            // The lookup by date ignores the time of day: ten in the morning of the holiday still
            // finds it, while the next day gives null.
            Assert.Equal(id, modelo.diaFestivo(0, fecha.AddHours(10), true).idDiaFestivo);
            // With the flag false the id is used, and the date argument is not matched.
            Assert.Equal(fecha, modelo.diaFestivo(id, DateTime.Now, false).fecha);
            Assert.Null(modelo.diaFestivo(0, fecha.AddDays(1), true));
            Assert.Contains(modelo.diasFestivos(fecha.Year), d => d.idDiaFestivo == id);
            Assert.DoesNotContain(modelo.diasFestivos(fecha.Year + 1), d => d.idDiaFestivo == id);
        }
    }
}
