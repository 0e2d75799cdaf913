/*
 * Gives the personnel tests unique numbers and raw SQL access, through Dapper over Npgsql, to the
 * PostgreSQL database named by the conexion connection string. The static constructor runs once,
 * before the first helper call, and creates any missing table the models read. Because it uses
 * create table if not exists, a table that already exists is left as it is. Every call opens its
 * own connection and disposes it at the end.
 */
using System;
using System.Configuration;
using System.Threading;
using Common.ValueObjects;
using Dapper;
using Npgsql;

namespace Tests.Personal
{
    /// <summary>
    /// Rows the personnel tests make. The tables of other parts that the models read are created here when
    /// the database lacks them (this part's database alone), with the columns the models use.
    /// </summary>
    internal static class DatosPersonal
    {
        /// <summary>
        /// Seeded from the clock so separate runs start at different numbers; taking the ticks
        /// modulo 100000000000 keeps the seed to at most 11 digits.
        /// </summary>
        private static long ultimo = DateTime.Now.Ticks % 100000000000L;

        static DatosPersonal()
        {
            ejecutar(@"create table if not exists persona (idPersona bigserial primary key, nombre text not null default '', apellidoPaterno text not null default '', apellidoMaterno text not null default '');
                create table if not exists sucursal (idSucursal bigserial primary key, descripcion text not null, abreviatura text not null default '');
                create table if not exists cliente (idCliente bigserial primary key, idPersona bigint, idEmpleado bigint);
                create table if not exists productoSucursal (idProducto bigint not null, idSucursal bigint not null, existencia double precision not null default 0);
                create table if not exists area (idArea serial primary key, descripcion text not null);
                create table if not exists producto (idProducto bigserial primary key, codigoInterno text not null, descripcion text not null default '');
                create table if not exists usuario (idUsuario bigserial primary key, username text not null unique, password text not null, idEmpleado bigint, clavePersonal text not null default '');
                create table if not exists remision (idRemision bigserial primary key, consecutivo int not null default 0, idSucursal bigint, fechaCreacion timestamp not null default now());
                create table if not exists productoRemision (idProductoRemision serial primary key, idRemision bigint not null, idProducto bigint, codigoInterno text, descripcion text,
                    cantidad double precision not null default 0, precio double precision not null default 0);");
        }

        /// <summary>A number no other test uses (branch ids, folios, codes).</summary>
        public static long unico()
        {
            // Interlocked.Increment keeps values distinct when tests call it from parallel
            // threads; each call returns the seed plus the number of calls so far.
            return Interlocked.Increment(ref ultimo);
        }

        /// <summary>
        /// Dapper maps the anonymous object's properties to the @ parameters of the SQL.
        /// </summary>
        public static void ejecutar(string sql, object valores = null)
        {
            using (var conexion = abrir())
                conexion.Execute(sql, valores);
        }

        public static T escalar<T>(string sql, object valores = null)
        {
            using (var conexion = abrir())
                return conexion.ExecuteScalar<T>(sql, valores);
        }

        /// <summary>An employee of the branch, with a person named after the code.</summary>
        public static long empleado(long idSucursal, int idPuesto = 0, EstatusEmpleado estatus = EstatusEmpleado.AC)
        {
            long idPersona = escalar<long>("insert into persona (nombre, apellidoPaterno, apellidoMaterno) values ('JUAN', 'PEREZ', @codigo) returning idPersona", new { codigo = "E" + unico() });
            // The person and the employee each take a fresh number, so their codes differ; the
            // status enum is stored as its integer value.
            return escalar<long>("insert into empleado (codigo, idPersona, idSucursal, idPuesto, estatus) values (@codigo, @idPersona, @idSucursal, @idPuesto, @estatus) returning idEmpleado",
                new { codigo = "E" + unico(), idPersona, idSucursal, idPuesto, estatus = (int)estatus });
        }

        private static NpgsqlConnection abrir()
        {
            // The connection is returned unopened; Dapper opens a closed connection for the call
            // and closes it again.
            return new NpgsqlConnection(ConfigurationManager.ConnectionStrings["conexion"].ConnectionString);
        }
    }
}
