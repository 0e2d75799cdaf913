using System;
using System.Configuration;
using Dapper;
using Npgsql;

namespace Tests.Catalogos
{
    /// <summary>
    /// Rows the tests make for themselves, straight in the prepared database, and unique values for them.
    /// </summary>
    internal static class Datos
    {
        private static readonly Random azar = new Random();

        public static string unico(string prefijo) => prefijo + Guid.NewGuid().ToString("N").Substring(0, 10).ToUpper();

        public static long idUnico() { lock (azar) return 1_000_000 + azar.Next(1, int.MaxValue); }

        public static T valor<T>(string sql, object parametros = null)
        {
            using (var conexion = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["conexion"].ConnectionString))
            {
                return conexion.ExecuteScalar<T>(sql, parametros);
            }
        }
    }
}
