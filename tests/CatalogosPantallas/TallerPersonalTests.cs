using System.Linq;
using Common.Entities;
using Domain.Models;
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
            int id = modelo.guardarFalla(new FallaGeneralTaller { codigoFalla = falla, descripcion = "NO ARRANCA" }, general);

            Assert.Contains(modelo.fallasTaller(), f => f.codigoFalla == general);
            Assert.Equal(id, modelo.guardarFalla(new FallaGeneralTaller { codigoFalla = falla, descripcion = "NO ENCIENDE", estatus = 1 }, general));
            FallaGeneralTaller guardada = modelo.fallasTaller(general).Single();
            Assert.Equal("NO ENCIENDE", guardada.descripcion);
            Assert.Equal(1, guardada.estatus);
            Assert.Equal(0, modelo.guardarFalla(new FallaGeneralTaller { codigoFalla = general, descripcion = "MOTOR" }, general));
        }
    }
}
