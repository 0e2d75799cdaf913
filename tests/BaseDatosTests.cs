/*
 * Opens the database named by the "conexion" connection string in the app config and checks that
 * the server reports that same database as current, so the other tests run against it.
 */
using System.Configuration;
using Npgsql;
using Xunit;

namespace Tests
{
    public class BaseDatosTests
    {
        [Fact]
        public void LaCadenaDeConexionDeAppConfigAbreLaBaseDePreparada()
        {
            var cadena = ConfigurationManager.ConnectionStrings["conexion"].ConnectionString;
            using (var conexion = new NpgsqlConnection(cadena))
            {
                conexion.Open();
                using (var comando = new NpgsqlCommand("select current_database()", conexion))
                    Assert.Equal(new NpgsqlConnectionStringBuilder(cadena).Database, comando.ExecuteScalar());
            }
        }
    }
}
