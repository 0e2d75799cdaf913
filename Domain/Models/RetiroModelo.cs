using System.Linq;
using Common.Entities;
using Dapper;

namespace Domain.Models
{
    public class RetiroModelo
    {
        private const string selectRetiro = "select r.*, r.idSucursal from retiroDiario r";

        /// <summary>The cash a user holds at a branch on one day (identificador yyMMdd); null when none.</summary>
        public RetiroDiario buscarRetiroDiario(RetiroDiario retiroDiario)
        {
            using (var conexion = Conexion.abrir())
                return conexion.Query<RetiroDiario, Sucursal, RetiroDiario>(selectRetiro + @" where r.identificador = @identificador and r.idSucursal = @idSucursal
                    and upper(r.usuarioReportar) = upper(@usuarioReportar)", (r, s) => { r.sucursal = s; return r; },
                    new { retiroDiario.identificador, retiroDiario.sucursal.idSucursal, retiroDiario.usuarioReportar }, splitOn: "idSucursal").FirstOrDefault();
        }

        /// <summary>Adds montoAumentar to the user's cash of the day (starting it when there is none); returns the stored row.</summary>
        public RetiroDiario guardarRetiroDiario(RetiroDiario retiroDiario)
        {
            using (var conexion = Conexion.abrir())
                conexion.Execute(@"insert into retiroDiario (identificador, idSucursal, usuarioReportar, montoActual, descripcion, usuarioCreacion, fechaCreacion,
                    usuarioModificacion, fechaModificacion) values (@identificador, @idSucursal, upper(@usuarioReportar), @montoAumentar, @descripcion,
                    @usuarioCreacion, @fechaCreacion, @usuarioModificacion, @fechaModificacion)
                    on conflict (identificador, idSucursal, usuarioReportar) do update set montoActual = retiroDiario.montoActual + excluded.montoActual,
                    descripcion = excluded.descripcion, usuarioModificacion = excluded.usuarioModificacion, fechaModificacion = excluded.fechaModificacion",
                    new { retiroDiario.identificador, retiroDiario.sucursal.idSucursal, retiroDiario.usuarioReportar, retiroDiario.montoAumentar, retiroDiario.descripcion,
                        usuarioCreacion = retiroDiario.usuarioCreacion?.ToString(), retiroDiario.fechaCreacion,
                        usuarioModificacion = retiroDiario.usuarioModificacion?.ToString(), retiroDiario.fechaModificacion });
            var guardado = buscarRetiroDiario(retiroDiario);
            if (guardado != null)
                guardado.montoAumentar = retiroDiario.montoAumentar;
            return guardado;
        }
    }
}
