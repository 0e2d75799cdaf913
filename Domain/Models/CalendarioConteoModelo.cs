/*
 * Keeps count dates in calendarioConteo, one active row (estatus 1) per key and branch, each call
 * opening its own connection. To set a new date, actualizar first retires the key's active rows at
 * the branch, then guardar inserts the new one. After that, listadoCalendario reads that newest
 * active row back.
 */
using System.Linq;
using Common.Entities;
using Dapper;

namespace Domain.Models
{
    public class CalendarioConteoModelo
    {
        /// <summary>The active count date of a zone/product key at the branch; null when there is none.</summary>
        public CalendarioConteo listadoCalendario(CalendarioConteo calendarioConteo)
        {
            // The trailing c.idSucursal is where splitOn starts the Sucursal, so the mapped branch
            // carries only its id; ordering by id descending makes FirstOrDefault pick the newest
            // active row if several remain.
            using (var conexion = Conexion.abrir())
                return conexion.Query<CalendarioConteo, Sucursal, CalendarioConteo>(@"select c.*, c.idSucursal from calendarioConteo c
                    where c.clave = @clave and c.idSucursal = @idSucursal and c.estatus = 1 order by c.idCalendarioConteo desc",
                    (c, s) => { c.sucursal = s; return c; }, new { calendarioConteo.clave, calendarioConteo.sucursal.idSucursal }, splitOn: "idSucursal").FirstOrDefault();
        }

        /// <summary>Retires the active count date of the key at the branch, before another replaces it; returns the rows retired.</summary>
        public long actualizar(CalendarioConteo calendarioConteo)
        {
            // Returns 0 when the key had no active date at the branch.
            using (var conexion = Conexion.abrir())
                return conexion.Execute("update calendarioConteo set estatus = 0 where clave = @clave and idSucursal = @idSucursal and estatus = 1",
                    new { calendarioConteo.clave, calendarioConteo.sucursal.idSucursal });
        }

        /// <summary>
        /// Inserts the row as given and returns its new id; c.sucursal must not be null.
        /// </summary>
        public long guardar(CalendarioConteo c)
        {
            // estatus is stored unchanged, so only a row saved with estatus 1 is found by
            // listadoCalendario and retired by actualizar.
            using (var conexion = Conexion.abrir())
                return conexion.ExecuteScalar<long>(@"insert into calendarioConteo (clave, idSucursal, descripcion, fecha, fechaConteo, fechaRegistro, parametro, estatus)
                    values (@clave, @idSucursal, @descripcion, @fecha, @fechaConteo, @fechaRegistro, @parametro, @estatus) returning idCalendarioConteo",
                    new { c.clave, c.sucursal.idSucursal, c.descripcion, c.fecha, c.fechaConteo, c.fechaRegistro, c.parametro, c.estatus });
        }
    }
}
