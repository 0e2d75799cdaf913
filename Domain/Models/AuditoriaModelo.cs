/*
 * Writes one auditoria row for each recorded action and reads the rows back as a display table for
 * a date range. guardar takes the user and the branch from UsuarioLoginCache, so it records
 * whoever is logged in at the moment of the call.
 */
using System;
using System.Data;
using Common.Cache;
using Common.Objetos;
using Dapper;

namespace Domain.Models
{
    public class AuditoriaModelo
    {
        /// <summary>
        /// Records what the session's user did, with the authorization (who and why) when one was given.
        /// </summary>
        public void guardar(CancelacionDTO autorizacion, string descripcion, string detalle = "")
        {
            using (var conexion = Conexion.abrir())
            {
                // With no authorization, motivo and autorizo are stored as empty text; with no
                // branch chosen yet, idsucursal is stored as null.
                conexion.Execute(
                    @"insert into auditoria (descripcion, motivo, autorizo, idsucursal, detalle, usuariocreacion)
                      values (@descripcion, @motivo, @autorizo, @idSucursal, @detalle, @usuario)",
                    new
                    {
                        descripcion, motivo = autorizacion?.motivo ?? "", autorizo = autorizacion?.usuario?.ToString() ?? "",
                        idSucursal = UsuarioLoginCache.sucursalActual?.idSucursal, detalle = detalle ?? "", usuario = UsuarioLoginCache.username
                    });
            }
        }

        /// <summary>What was recorded between the two days, both included, newest first.</summary>
        public DataTable consultar(DateTime desde, DateTime hasta)
        {
            using (var conexion = Conexion.abrir())
            {
                var tabla = new DataTable();
                // The end day moves to the next midnight and is compared with <, so every time on
                // it counts; the quoted aliases become the table's column headers.
                tabla.Load(conexion.ExecuteReader(@"select fechacreacion as ""Fecha"", usuariocreacion as ""Usuario"", descripcion as ""Descripción"",
                    motivo as ""Motivo"", autorizo as ""Autorizó"", detalle as ""Detalle"" from auditoria
                    where fechacreacion >= @desde and fechacreacion < @hasta order by fechacreacion desc",
                    new { desde = desde.Date, hasta = hasta.Date.AddDays(1) }));
                return tabla;
            }
        }
    }
}
