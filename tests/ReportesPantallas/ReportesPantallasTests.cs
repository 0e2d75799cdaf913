using System;
using System.Data;
using System.Linq;
using Common.Entities;
using Common.Objetos;
using Common.ValueObjects;
using Domain.Models;
using Tests.Personal;
using Tests.Ventas;
using Xunit;

namespace Tests.ReportesPantallas
{
    /// <summary>The report queries the report screens add: each takes its branch, date range and flags.</summary>
    public class ReportesPantallasTests
    {
        private readonly ReporteModelo modelo = new ReporteModelo();
        private static readonly DateTime antes = DateTime.Now.AddDays(-10);

        private static ReporteDTO filtro(long idSucursal) => new ReporteDTO
        {
            sucursal = new Sucursal { idSucursal = idSucursal }, fechaInicio = DateTime.Today.AddDays(-1), fechaFin = DateTime.Today
        };

        private static string[] columna(DataTable tabla, string nombre) => tabla.Rows.Cast<DataRow>().Select(r => r[nombre].ToString()).ToArray();

        [Fact]
        public void LosReportesDePersonalTomanLaSucursalYElRango()
        {
            long idSucursal = DatosVentas.sucursal(), otra = DatosVentas.sucursal();
            long idEmpleado = DatosPersonal.empleado(idSucursal);
            foreach (var (sucursal, fecha, consecutivo) in new[] { (idSucursal, DateTime.Now, 1), (idSucursal, antes, 2), (otra, DateTime.Now, 3) })
            {
                DatosVentas.ejecutar(@"insert into adquisicion (consecutivo, idSucursal, idEmpleado, descripcionConcepto, monto, periodos, fechaCreacion)
                    values (@consecutivo, @sucursal, @idEmpleado, 'BOTAS', 300, 3, @fecha)", new { consecutivo, sucursal, idEmpleado, fecha });
                long idNomina = DatosVentas.escalar<long>(@"insert into nomina (fechaBase, idSucursal, fechaInicio, fechaFin, semana, identificador, estatus)
                    values (@fecha, @sucursal, @fecha, @fecha, @semana, 1, 0) returning idNomina", new { fecha, sucursal, semana = "S" + consecutivo });
                DatosVentas.ejecutar(@"insert into movimientoNomina (idNomina, idEmpleado, codigoConcepto, descripcionConcepto, modo, monto, origen, idEntidad)
                    values (@idNomina, @idEmpleado, 'P01', 'SUELDO', 0, 1000, 'NOMINA', 0), (@idNomina, @idEmpleado, 'D01', 'PRESTAMO', 1, 50, 'PRESTAMO', 0)", new { idNomina, idEmpleado });
            }
            string camion = "C" + DatosVentas.unico();
            long idCamion = DatosVentas.escalar<long>("insert into camion (codigoInterno) values (@camion) returning idCamion", new { camion });
            DatosVentas.ejecutar(@"insert into reporteLogisticaTaller (idCamion, idChofer, fallaGeneral, estatus, fechaCreacion)
                values (@idCamion, @idEmpleado, 'LLANTAS', @finalizado, now()), (@idCamion, @idEmpleado, 'FRENOS', 0, @antes)",
                new { idCamion, idEmpleado, finalizado = (int)EstatusReporteLogistica.FINALIZADO, antes });

            DataTable adquisiciones = modelo.reporteAdquisiciones(filtro(idSucursal)).reporte;
            Assert.Equal(new[] { "1" }, columna(adquisiciones, "consecutivo"));
            Assert.Contains("PEREZ", adquisiciones.Rows[0]["empleado"].ToString());
            DataTable nomina = modelo.reporteMovimientosNomina(filtro(idSucursal)).reporte;
            Assert.Equal(new[] { "S1", "S1" }, columna(nomina, "semana"));
            Assert.Equal(new[] { "DEDUCCION", "PERCEPCION" }, columna(nomina, "modo").OrderBy(m => m).ToArray());
            DataRow logistica = Assert.Single(modelo.reporteTallerLogistica(filtro(idSucursal)).reporte.Rows.Cast<DataRow>(), r => r["camion"].Equals(camion));
            Assert.Equal("LLANTAS", logistica["falla"]);
            Assert.Equal("FINALIZADO", logistica["estatus"]);
        }
    }
}
