using System;
using System.Linq;
using Common.Catalogs;
using Common.Entities;
using Dapper;

namespace Domain.Models
{
    public class ConfiguracionModelo
    {
        /// <summary>
        /// The mail server settings stored under that code, or null.
        /// </summary>
        public ConfiguracionCorreo configuracionCorreo(string codigo)
        {
            using (var conexion = Conexion.abrir())
            {
                return conexion.QueryFirstOrDefault<ConfiguracionCorreo>("select * from configuracioncorreo where codigo = @codigo", new { codigo });
            }
        }

        /// <summary>
        /// The use configured for this machine (by its name), or null when none is.
        /// </summary>
        public ConfiguracionEquipo obtenerTipoEquipo()
        {
            using (var conexion = Conexion.abrir())
            {
                return conexion.Query<ConfiguracionEquipo, CatalogoTipoEquipo, ConfiguracionEquipo>(
                    @"select c.nombreequipo, t.idtipo, t.descripcion from configuracionequipo c join tipoequipo t on t.idtipo = c.idtipo
                      where c.nombreequipo = @nombreEquipo",
                    (c, t) => { c.tipoEquipo = t; return c; }, new { nombreEquipo = Environment.MachineName }, splitOn: "idtipo").FirstOrDefault();
            }
        }
    }
}
