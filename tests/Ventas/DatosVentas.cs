/*
 * Shared helpers for the sales tests: unique numbers, one-shot SQL through Dapper on a new Npgsql
 * connection per call, and builders for branch and customer rows. The static constructor runs
 * once, before the first member of the class is used, so the catalogue tables exist before any
 * helper writes to them.
 */
using System;
using System.Configuration;
using System.Threading;
using Dapper;
using Npgsql;

namespace Tests.Ventas
{
    /// <summary>
    /// Rows the sales tests make. The catalogue tables the sales models read are created here when the database
    /// lacks them (this part's database alone), with the columns the models use.
    /// </summary>
    internal static class DatosVentas
    {
        /// <summary>
        /// Seed taken from the clock: the ticks modulo 1e9, times 100, so runs started at different
        /// times begin far apart. For example, ticks ending in 123456789 give 12345678900.
        /// </summary>
        private static long ultimo = DateTime.Now.Ticks % 1000000000L * 100;

        static DatosVentas()
        {
            // "if not exists" makes this harmless when the tables are already present.
            ejecutar(@"create table if not exists tipoPersona (idTipoPersona serial primary key, tipoPersona char(1) not null);
                create table if not exists persona (idPersona bigserial primary key, nombre text not null default '', apellidoPaterno text not null default '', apellidoMaterno text not null default '',
                    idTipoPersona int not null default 1);
                create table if not exists sucursal (idSucursal bigserial primary key, descripcion text not null, abreviatura text not null default '');
                create table if not exists cliente (idCliente bigserial primary key, idPersona bigint not null, creditoMaximo double precision not null default 0);
                create table if not exists domicilio (idDomicilio bigserial primary key, idPersona bigint not null, calle text not null default '');
                create table if not exists formaPago (idFormaPago int primary key, descripcion text not null);
                create table if not exists usuario (idUsuario bigserial primary key, username text not null unique, password text not null, clavePersonal text not null default '');");
        }

        /// <summary>A number no other test uses (branch ids, folios, codes).</summary>
        public static long unico()
        {
            // Atomic increment, so callers on parallel threads each get a different number.
            return Interlocked.Increment(ref ultimo);
        }

        public static void ejecutar(string sql, object valores = null)
        {
            // Dapper opens the closed connection for the call, and using disposes it afterwards.
            using (var conexion = abrir())
                conexion.Execute(sql, valores);
        }

        public static T escalar<T>(string sql, object valores = null)
        {
            // Returns the first column of the first row, converted to T.
            using (var conexion = abrir())
                return conexion.ExecuteScalar<T>(sql, valores);
        }

        /// <summary>A branch named after a fresh number.</summary>
        public static long sucursal()
        {
            // The number makes the description and the "S"-prefixed abbreviation unique to this
            // branch.
            long n = unico();
            return escalar<long>("insert into sucursal (descripcion, abreviatura) values (@descripcion, @abreviatura) returning idSucursal",
                new { descripcion = "SUCURSAL " + n, abreviatura = "S" + n });
        }

        /// <summary>A customer whose person is called by the name given.</summary>
        public static long cliente(string nombre, double creditoMaximo = 0)
        {
            // Creates the person first; its id links the customer row, and idCliente is returned.
            long idPersona = escalar<long>("insert into persona (nombre) values (@nombre) returning idPersona", new { nombre });
            return escalar<long>("insert into cliente (idPersona, creditoMaximo) values (@idPersona, @creditoMaximo) returning idCliente", new { idPersona, creditoMaximo });
        }

        private static NpgsqlConnection abrir()
        {
            // The same "conexion" connection string the other test classes read.
            return new NpgsqlConnection(ConfigurationManager.ConnectionStrings["conexion"].ConnectionString);
        }
    }
}
