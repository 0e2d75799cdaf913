/*
 * Runs CFDIComprobanteModelo against the database with a 4.0 income comprobante built by one
 * helper, each test first saving its own issuer for a new branch. The tests follow a comprobante
 * from saving, through folio numbering and UUID stamping, to cancellation, reading it back each
 * time by remision and status or by id.
 */
using Common.Facturacion40;
using Common.FacturacionCommon;
using Common.ValueObjects;
using Domain.Models;
using Xunit;

namespace Tests.Facturacion
{
    public class ComprobanteCfdiTests
    {
        private readonly CFDIComprobanteModelo modelo = new CFDIComprobanteModelo();

        /// <summary>
        /// Returns the id assigned by guardarCfdiEmisor; the comprobante links to the issuer only
        /// through this id, and the issuer's RFC comes back on read.
        /// </summary>
        private int emisor()
        {
            return modelo.guardarCfdiEmisor(new CfdiEmisor { idSucursal = Datos.id(), rfc = "EKU9003173C9", nombre = "EMISOR", regimen = "601" });
        }

        private static Comprobante40 comprobante(long idRemision, int idEmisor, string serie, string folio) => new Comprobante40
        {
            idRemision = idRemision, Version = "4.0", Serie = serie, Folio = folio, Fecha = "2026-12-14T10:00:00", FormaPago = "01", MetodoPago = "PUE",
            Moneda = "MXN", SubTotal = 100m, Total = 116m, TipoDeComprobante = "I", Exportacion = "01", LugarExpedicion = "64000",
            estatus = EstatusCfdi.NOGENERADO,
            Emisor = new ComprobanteEmisor40 { idEmisor = idEmisor },
            Receptor = new ComprobanteReceptor40 { Rfc = "XAXX010101000", Nombre = "PUBLICO", UsoCFDI = "S01", RegimenFiscalReceptor = "616", DomicilioFiscalReceptor = "64000" },
            Conceptos = new[] { new ComprobanteConcepto40 { consecutivo = 1, ClaveProdServ = "01010101", Cantidad = 1, ClaveUnidad = "H87", Descripcion = "ANDAMIO", ValorUnitario = 100, Importe = 100, ObjetoImp = "02" } }
        };

        [Fact]
        public void GuardarDaElIdAlComprobanteYSeRecuperaPorRemisionYEstatus()
        {
            long idRemision = Datos.id();
            Comprobante40 nuevo = comprobante(idRemision, emisor(), "F", "1");
            // guardar returns the new id and also writes it into the object's idComprobante.
            long id = modelo.guardar(nuevo);

            Assert.True(id > 0);
            Assert.Equal(id, System.Convert.ToInt64(nuevo.idComprobante));
            Comprobante40 guardado = modelo.obtenerComprobante(idRemision, EstatusCfdi.NOGENERADO);
            Assert.Equal("S01", guardado.Receptor.UsoCFDI);
            Assert.Equal("EKU9003173C9", guardado.Emisor.Rfc);
            Assert.Equal(116m, guardado.Total);
            // obtenerComprobante also filters by status, so the same remision under another status
            // reads as null.
            Assert.Null(modelo.obtenerComprobante(idRemision, EstatusCfdi.GENERADO_CON_ERROR));
        }

        [Fact]
        public void ElFolioFiscalSigueAlMayorDeLaSerieDelEmisor()
        {
            int idEmisor = emisor();
            string serie = "S" + Datos.texto(4);
            // The next folio is one past the highest saved for that series and issuer: none gives
            // 1, folio 7 gives 8, and another issuer with the same series still starts at 1.
            Assert.Equal(1, modelo.obtenerFolioFiscal(serie, idEmisor));
            modelo.guardar(comprobante(Datos.id(), idEmisor, serie, "7"));
            Assert.Equal(8, modelo.obtenerFolioFiscal(serie, idEmisor));
            Assert.Equal(1, modelo.obtenerFolioFiscal(serie, emisor()));
        }

        [Fact]
        public void ElUuidTimbraYLaCancelacionGuardaSuMotivo()
        {
            Comprobante40 nuevo = comprobante(Datos.id(), emisor(), "F", "2");
            long id = modelo.guardar(nuevo);

            // Setting the UUID affects one row and moves the status to TIMBRADO; the UUID is read
            // back through TimbreFiscalDigital.
            Assert.Equal(1, modelo.actualizarUuidComprobante(nuevo.idComprobante, "UUID-" + id));
            Comprobante40 timbrado = modelo.obtenerComprobantePorId(id);
            Assert.Equal(EstatusCfdi.TIMBRADO, timbrado.estatus);
            Assert.Equal("UUID-" + id, timbrado.TimbreFiscalDigital.UUID);

            timbrado.estatus = EstatusCfdi.CANCELADO;
            // cancelarComprobante writes the status set on the object, while guardarCancelacion
            // stores the reason code, comments and user in a record that
            // obtenerComprobanteCancelacion reads.
            Assert.Equal(1, modelo.cancelarComprobante(timbrado));
            Assert.Equal(1, modelo.guardarCancelacion(new CfdiComprobanteCancelacion { idComprobante = id, motivoCancelacion = new CfdiMotivoCancelacion { claveMotivo = "02" }, comentariosCancelacion = "ERROR EN RFC", usuarioCancelacion = "admin" }));
            Assert.Equal(EstatusCfdi.CANCELADO, modelo.obtenerComprobantePorId(id).estatus);
            Assert.Equal("02", modelo.obtenerComprobanteCancelacion(id).motivoCancelacion.claveMotivo);
        }

        [Fact]
        public void ActualizarUnComprobanteQueNoExisteDevuelveCero()
        {
            Comprobante40 inexistente = comprobante(Datos.id(), emisor(), "F", "3");
            inexistente.idComprobante = Datos.id();
            // actualizar reports affected rows, so an id with no row gives 0 instead of throwing.
            Assert.Equal(0, modelo.actualizar(inexistente));
        }
    }
}
