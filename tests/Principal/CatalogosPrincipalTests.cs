/*
 * Round-trips the area, location, equipment-use and audit catalogs through their model classes
 * against the database named by the "conexion" connection string. Each test saves a record under a
 * value from Catalogos.Datos.unico, saves it again changed, and reads it back, through the model's
 * own listing or straight from the table.
 */
using System;
using System.Configuration;
using System.Linq;
using Common.Catalogs;
using Domain.Models;
using Npgsql;
using Xunit;

namespace Tests.Principal
{
    public class CatalogosPrincipalTests
    {
        [Fact]
        public void UnAreaNuevaSeAgregaYAlGuardarlaOtraVezSeRenombra()
        {
            var modelo = new AreaModelo();
            string nombre = Catalogos.Datos.unico("A");
            // guardar returns the new id; passing that id back as idArea makes the second call
            // rename the same area, and that call must return the same id.
            long id = modelo.guardar(new CatalogoArea { descripcion = nombre });
            Assert.Equal(id, modelo.guardar(new CatalogoArea { idArea = id, descripcion = nombre + "X" }));

            Assert.Equal(nombre + "X", modelo.catalogo(false).Single(a => a.idArea == id).descripcion);
        }

        [Fact]
        public void UnaUbicacionNuevaSeAgregaYSeCambiaSuClave()
        {
            var modelo = new UbicacionModelo();
            string clave = Catalogos.Datos.unico("U");
            // An id of 0 adds a location; passing the returned id on the next call changes that
            // location instead of adding another.
            long id = modelo.guardar(0, clave, "PASILLO");
            modelo.guardar(id, clave + "X", "RACK");

            // textMostrar joins key and description with " - ", so key "U1" saved again as "U1X"
            // with "RACK" shows "U1X - RACK".
            Assert.Equal(clave + "X - RACK", modelo.catalogo().Single(u => u.idUbicacion == id).textMostrar);
        }

        [Fact]
        public void ElUsoDelEquipoSeReemplazaAlGuardarloOtraVez()
        {
            var modelo = new ConfiguracionModelo();
            string equipo = Catalogos.Datos.unico("E");
            modelo.guardarTipoEquipo(equipo, 1);
            modelo.guardarTipoEquipo(equipo, 3);

            // The type list must still offer type 3, and the table is read directly to see that
            // the second save replaced the first value for this equipment name.
            Assert.Contains(modelo.catalogoTipoEquipo(), t => t.idTipo == 3);
            using (var conexion = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["conexion"].ConnectionString))
            using (var comando = new NpgsqlCommand("select idtipo from configuracionequipo where nombreequipo = @equipo", conexion))
            {
                conexion.Open();
                comando.Parameters.AddWithValue("equipo", equipo);
                Assert.Equal(3, comando.ExecuteScalar());
            }
        }

        [Fact]
        public void LaAuditoriaListaSoloLoDeLosDiasPedidos()
        {
            string descripcion = Catalogos.Datos.unico("AUD");
            new AuditoriaModelo().guardar(null, descripcion);

            // consultar(dia, dia) covers a single day; its rows are filtered through Select by the
            // generated description, which sits quoted inside the filter, and counted.
            Func<DateTime, int> cuantas = dia => new AuditoriaModelo().consultar(dia, dia).Select($"[Descripción] = '{descripcion}'").Length;
            Assert.Equal(1, cuantas(DateTime.Today));
            Assert.Equal(0, cuantas(DateTime.Today.AddDays(-1)));
        }
    }
}
