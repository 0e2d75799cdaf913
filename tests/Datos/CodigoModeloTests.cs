using System;
using System.Linq;
using Common.Entities;
using Common.FacturacionCommon;
using Common.ValueObjects;
using Xunit;

namespace Tests.Datos
{
    public class CodigoModeloTests
    {
        // The forms pass CODIGO_MODELO through int.Parse into MovimientoSucursal.codigoModelo and the
        // batch routes each movement by (int)CodigoModelo: every entity must give its own defined code.
        [Fact]
        public void CadaEntidadDaUnCodigoModeloNumericoPropioYDefinido()
        {
            var codigos = new[]
            {
                new Cliente().CODIGO_MODELO, new Colonia().CODIGO_MODELO, new DatosFiscales().CODIGO_MODELO,
                new DiaFestivo().CODIGO_MODELO, new Domicilio().CODIGO_MODELO, new Persona().CODIGO_MODELO,
                new Uniforme().CODIGO_MODELO, new Usuario().CODIGO_MODELO, new Vale().CODIGO_MODELO,
                new CfdiCodigoPostal().CODIGO_MODELO,
            }.Select(int.Parse).ToList();

            Assert.All(codigos, c => Assert.True(Enum.IsDefined(typeof(CodigoModelo), c)));
            Assert.Equal(codigos.Count, codigos.Distinct().Count());
            Assert.Equal((int)CodigoModelo.COLONIA, int.Parse(new Colonia().CODIGO_MODELO));
        }
    }
}
