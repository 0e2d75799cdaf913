using System.Configuration;
using System.Data;
using Npgsql;

namespace Domain.Models
{
    /// <summary>
    /// Opens the program's database. One PostgreSQL database (connection string "conexion" in App.config)
    /// serves every TipoConexion the models name.
    /// </summary>
    internal static class Conexion
    {
        public static IDbConnection abrir()
        {
            return new NpgsqlConnection(ConfigurationManager.ConnectionStrings["conexion"].ConnectionString);
        }
    }
}
