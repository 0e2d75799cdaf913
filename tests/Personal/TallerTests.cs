/*
 * Covers the workshop models: linking spare parts to truck services, work orders with faults and
 * revisions, the fault catalog and logistics reports. The camion helper inserts a truck with a
 * distinct codigoInterno and reads it back through CamionModelo, so each test works on its own
 * truck. Several checks compare counts or Single results on rows tied to that truck or service.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Common.Entities;
using Common.ValueObjects;
using Domain.Models;
using Xunit;

namespace Tests.Personal
{
    public class TallerTests
    {
        private static Camion camion()
        {
            // The code is "C" plus a fresh value, so no two trucks share codigoInterno.
            long idCamion = DatosPersonal.escalar<long>("insert into camion (codigoInterno, descripcion) values (@codigo, 'TORTON') returning idCamion", new { codigo = "C" + DatosPersonal.unico() });
            return new CamionModelo().camionPorId(idCamion);
        }

        [Fact]
        public void UnaRefaccionSeLigaUnaVezAlServicioDelCamionYSeDesliga()
        {
            var camionModelo = new CamionModelo();
            var modelo = new RefaccionModelo();
            var unidad = camion();
            long idServicio = camionModelo.guardarServicioCamion(new CamionServicio { idCamion = unidad.idCamion, descripcion = "AFINACION", periodicidad = 90 });
            long idRefaccion = DatosPersonal.escalar<long>("insert into refaccion (codigo, descripcion) values ('FA1', 'FILTRO DE AIRE') returning idRefaccion");
            var liga = new RefaccionServicio { idServicioCamion = idServicio, idRefaccion = idRefaccion, cantidad = 1 };

            // The check reports whether the part is already linked to the service: false before
            // saving and true after.
            Assert.False(modelo.validarRefaccionServicio(liga));
            modelo.guardarRefaccionServicio(liga);
            Assert.True(modelo.validarRefaccionServicio(liga));
            liga.cantidad = 3;
            // Changes the quantity of the existing link from 1 to 3 without adding a second row.
            modelo.actualizarCantidadServicioRefaccion(liga);

            DataRow fila = modelo.refaccionesServicio(idServicio).Rows.Cast<DataRow>().Single();
            Assert.Equal("FILTRO DE AIRE", fila["descripcion"]);
            // The service still has one row, and its quantity is read back as the double 3.0.
            Assert.Equal(3.0, fila["cantidad"]);
            Assert.Equal(90, camionModelo.serviciosCamion(unidad.idCamion).Single().periodicidad);
            // Removing the link affects one row, and the service then lists none.
            Assert.Equal(1, modelo.eliminarServicioRefaccion(liga));
            Assert.Equal(0, modelo.refaccionesServicio(idServicio).Rows.Count);
        }

        [Fact]
        public void LaOrdenRecibeFolioYGuardaSusFallasHastaQueYaNoSeAgregan()
        {
            var modelo = new OrdenTallerModelo();
            var orden = new OrdenTaller
            {
                camion = camion(), fechaOrden = DateTime.Now, estatus = EstatusOrdenTaller.SERVICIO_RAPIDO_REVISION, tipoOrden = TipoOrdenTaller.SERVICIO_RAPIDO,
                fallas = new List<FallaGeneralTaller> { modelo.fallaPorCodigo("F0101") }, observaciones = "no arranca"
            };

            // Saving returns the new id and fills consecutivo on the order.
            long id = modelo.guardar(orden);
            Assert.True(orden.consecutivo > 0);
            orden.fallas = new List<FallaGeneralTaller>();
            // With noAgregarFallas set and an empty fault list, the second save keeps the F0101
            // fault already stored.
            orden.noAgregarFallas = true;
            orden.estatus = EstatusOrdenTaller.SERVICIO_RAPIDO_TERMINADO;
            modelo.guardar(orden);
            modelo.guardarTallerRevision(new OrdenTallerRevision { idOrdenTaller = id, trabajoRealizar = "ARRANQUE" });
            // The order gets two revisions, and the listing below carries the later one with its
            // id and text.
            int idRevision = modelo.guardarTallerRevision(new OrdenTallerRevision { idOrdenTaller = id, trabajoRealizar = "MARCHA NUEVA" });

            var guardada = modelo.ordenes(id, DateTime.Now, DateTime.Now, false, true, TipoOrdenTaller.INVALIDO).Single();
            Assert.Equal("F0101", guardada.fallas.Single().codigoFalla);
            Assert.Equal(idRevision, guardada.ordenTallerRevision.idOrdenTallerRevision);
            Assert.Equal("MARCHA NUEVA", guardada.ordenTallerRevision.trabajoRealizar);
            Assert.Contains(guardada.camion.codigoInterno, guardada.filtro.ToString());
            // Only the fourth argument differs between these two listings: false leaves out this
            // finished order and true includes it.
            Assert.DoesNotContain(modelo.ordenes(0, DateTime.Now, DateTime.Now, false, false, (TipoOrdenTaller)(-1)), x => x.idOrdenTaller == id);
            Assert.Contains(modelo.ordenes(0, DateTime.Now, DateTime.Now, true, false, (TipoOrdenTaller)(-1)), x => x.idOrdenTaller == id);
        }

        [Fact]
        public void LasFallasGeneralesTienenDebajoSusPosiblesFallas()
        {
            var modelo = new OrdenTallerModelo();

            Assert.Contains(modelo.fallasTaller(), x => x.codigoFalla == "F01");
            // An empty filter excludes the child fault F0101, while the parameterless call lists
            // the general fault F01.
            Assert.DoesNotContain(modelo.fallasTaller(new string[] { }), x => x.codigoFalla == "F0101");
            // The child faults of F01 come back in code order: F0101, then F0102.
            Assert.Equal(new[] { "F0101", "F0102" }, modelo.fallasTaller("F01").Select(x => x.codigoFalla));
            Assert.All(modelo.fallasTaller(new[] { "F01" }), x => Assert.Contains("-", x.descripcion));
        }

        [Fact]
        public void ElReporteDeLogisticaRecibeFolioYAlAsignarleOrdenCambiaDeEstatus()
        {
            var modelo = new OrdenTallerModelo();
            var unidad = camion();
            var reporte = modelo.guardarReporteLogisticaTaller(new ReporteLogisticaTaller { idCamion = unidad.idCamion, lugar = 1, estatus = EstatusReporteLogistica.Pendiente, usuarioCreacion = "LOGISTICA" });

            // The report gets a folio and takes codigoInternoCamion from its truck.
            Assert.True(reporte.consecutivo > 0);
            Assert.Equal(unidad.codigoInterno, reporte.codigoInternoCamion);
            // Assigning order 7 changes one row, and the report is read back as ENPROCESO.
            Assert.Equal(1, modelo.asignarOrdenTaller(7, new ReporteLogisticaTaller { idReporteLogisticaTaller = reporte.idReporteLogisticaTaller, estatus = EstatusReporteLogistica.ENPROCESO }));
            Assert.Equal(EstatusReporteLogistica.ENPROCESO, modelo.obtenerReporteLogisticaTaller(reporte.idReporteLogisticaTaller).estatus);
        }
    }
}
