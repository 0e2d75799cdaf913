using System;
using System.Configuration;
using Dapper;
using Npgsql;

namespace Tests.CatalogosPantallas
{
    /// <summary>
    /// Unique values and rows the screen tests make for themselves in the prepared database.
    /// </summary>
    internal static class DatosPantallas
    {
        public static string unico(string prefijo) => prefijo + Guid.NewGuid().ToString("N").Substring(0, 10).ToUpper();

        public static T valor<T>(string sql, object parametros = null)
        {
            using (var conexion = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["conexion"].ConnectionString))
            {
                return conexion.ExecuteScalar<T>(sql, parametros);
            }
        }
    }
}
