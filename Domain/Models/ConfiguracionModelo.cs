using System;
using System.Collections.Generic;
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

        /// <summary>The uses a machine can be configured for (BATCH, CAJA, …), by id.</summary>
        public List<CatalogoTipoEquipo> catalogoTipoEquipo()
        {
            using (var conexion = Conexion.abrir())
            {
                return conexion.Query<CatalogoTipoEquipo>("select idtipo, descripcion from tipoequipo order by idtipo").ToList();
            }
        }

        /// <summary>Sets the use of the machine with this name, replacing the one it had.</summary>
        public void guardarTipoEquipo(string nombreEquipo, int idTipo)
        {
            using (var conexion = Conexion.abrir())
            {
                conexion.Execute(@"insert into configuracionequipo (nombreequipo, idtipo) values (@nombreEquipo, @idTipo)
                    on conflict (nombreequipo) do update set idtipo = excluded.idtipo", new { nombreEquipo, idTipo });
            }
        }
    }
}
