/*
 * Exercises CatalogosFacturacionModelo against the database: the invoicing catalogs with and
 * without a leading placeholder row, the postal-code colony catalog and the per-branch issuer.
 * Each test keys its rows with codes and ids from Datos.
 */
using System.Data;
using System.Linq;
using Common.FacturacionCommon;
using Domain.Models;
using Xunit;

namespace Tests.Facturacion
{
    public class CatalogosFacturacionTests
    {
        private readonly CatalogosFacturacionModelo modelo = new CatalogosFacturacionModelo();

        [Fact]
        public void ConSeleccioneElPrimerRenglonEsLaClaveQueLasPantallasTomanPorNadaElegido()
        {
            // Passing true prepends one placeholder row whose key is the value screens treat as
            // nothing chosen, such as "00" or "---", so that catalog has exactly one more row than
            // without it.
            DataTable regimenes = modelo.catalogoRegimenFiscal(true);
            Assert.Equal("00", regimenes.Rows[0]["regimenFiscal"]);
            Assert.Equal("---", modelo.catalogoUsoCfdi(true).Rows[0]["usoCfdi"]);
            Assert.Equal("00", modelo.catalogoMotivoCancelacion(true).Rows[0]["claveMotivo"]);
            Assert.Equal(regimenes.Rows.Count - 1, modelo.catalogoRegimenFiscal().Rows.Count);
            Assert.Contains(modelo.catalogoFormaPago().Rows.Cast<DataRow>(), r => (string)r["formaPago"] == "01" && r["descripcion"].ToString().Length > 0);
        }

        [Fact]
        public void UnaColoniaGuardadaSeListaSoloConSuCodigoPostal()
        {
            string codigoPostal = Datos.texto(5);
            var colonia = new CfdiCodigoPostal { codigoPostal = codigoPostal, descripcion = "LA PRUEBA", claveColonia = "0001", estatus = 1 };
            // guardarColoniaContpaqi returns the new row id, which codigoPostalPorId later reads
            // back.
            long id = modelo.guardarColoniaContpaqi(colonia);

            Assert.True(id > 0);
            Assert.Equal("LA PRUEBA", modelo.catalogoColoniasCodigoPostal(false, codigoPostal).Single().descripcion);
            // With true the colony list starts with a SELECCIONE... entry before the saved colony.
            Assert.Equal(new[] { "SELECCIONE...", "LA PRUEBA" }, modelo.catalogoColoniasCodigoPostal(true, codigoPostal).Select(c => c.descripcion));
            Assert.Equal(codigoPostal, modelo.codigoPostalPorId(id).codigoPostal);
        }

        [Fact]
        public void CadaSucursalTieneUnSoloEmisorQueSeActualizaAlGuardar()
        {
            var comprobantes = new CFDIComprobanteModelo();
            long idSucursal = Datos.id();
            var emisor = new CfdiEmisor { idSucursal = idSucursal, rfc = "AAA010101AAA", nombre = "PRIMERO", regimen = "601", urlServicio = "http://127.0.0.1:8071" };
            int id = comprobantes.guardarCfdiEmisor(emisor);
            emisor.nombre = "SEGUNDO";

            Assert.True(id > 0);
            // Saving again for the same branch returns the same id and overwrites the name, so a
            // branch keeps a single issuer row; a branch with no issuer reads back as null.
            Assert.Equal(id, comprobantes.guardarCfdiEmisor(emisor));
            CfdiEmisor guardado = modelo.emisorCfdi(idSucursal);
            Assert.Equal("SEGUNDO", guardado.nombre);
            Assert.Equal("http://127.0.0.1:8071", guardado.urlServicio);
            Assert.Null(modelo.emisorCfdi(Datos.id()));
        }
    }
}
