/*
 * Reads and saves holidays, one row per date, through an explicit column list. diaFestivo looks
 * one up either by date or by id, diasFestivos lists a calendar year, and guardar inserts when the
 * id is 0 and updates otherwise. Every date is trimmed to its day before it reaches the database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Entities;
using Dapper;

namespace Domain.Models
{
    public class DiaFestivoModelo
    {
        private const string COLUMNAS = "iddiafestivo, fecha, descripcion, estatus, usuariocreacion, fechacreacion, usuariomodificacion, fechamodificacion";

        /// <summary>
        /// The holiday on that date (porFecha) or with that id, or null.
        /// </summary>
        public DiaFestivo diaFestivo(long idDiaFestivo, DateTime fecha, bool porFecha)
        {
            using (var conexion = Conexion.abrir())
            {
                // The porFecha flag picks which condition applies. The time of day is dropped from
                // fecha, and if several holidays share a date, the lowest id is returned.
                return conexion.QueryFirstOrDefault<DiaFestivo>(
                    $"select {COLUMNAS} from diafestivo where case when @porFecha then fecha = @fecha else iddiafestivo = @idDiaFestivo end order by iddiafestivo limit 1",
                    new { idDiaFestivo, fecha = fecha.Date, porFecha });
            }
        }

        /// <summary>
        /// The holidays of a year, by date.
        /// </summary>
        public List<DiaFestivo> diasFestivos(int anio)
        {
            using (var conexion = Conexion.abrir())
            {
                // Rows are filtered on the year part of the date and sorted by date.
                return conexion.Query<DiaFestivo>($"select {COLUMNAS} from diafestivo where extract(year from fecha) = @anio order by fecha", new { anio }).ToList();
            }
        }

        /// <summary>
        /// Inserts (id 0) or updates the holiday; returns its id.
        /// </summary>
        public long guardar(DiaFestivo diaFestivo)
        {
            var valores = new
            {
                diaFestivo.idDiaFestivo, fecha = diaFestivo.fecha.Date, descripcion = diaFestivo.descripcion ?? "", estatus = (int)diaFestivo.estatus,
                diaFestivo.usuarioCreacion, diaFestivo.fechaCreacion, diaFestivo.usuarioModificacion, diaFestivo.fechaModificacion
            };
            using (var conexion = Conexion.abrir())
            {
                // ExecuteScalar gives 0 when no row has the given id, because update ... returning
                // then yields nothing. The insert ignores idDiaFestivo and returns the new id.
                return diaFestivo.idDiaFestivo > 0
                    ? conexion.ExecuteScalar<long>(
                        @"update diafestivo set fecha = @fecha, descripcion = @descripcion, estatus = @estatus, usuariomodificacion = @usuarioModificacion,
                          fechamodificacion = @fechaModificacion where iddiafestivo = @idDiaFestivo returning iddiafestivo", valores)
                    : conexion.ExecuteScalar<long>(
                        @"insert into diafestivo (fecha, descripcion, estatus, usuariocreacion, fechacreacion, usuariomodificacion, fechamodificacion)
                          values (@fecha, @descripcion, @estatus, @usuarioCreacion, @fechaCreacion, @usuarioModificacion, @fechaModificacion)
                          returning iddiafestivo", valores);
            }
        }
    }
}
