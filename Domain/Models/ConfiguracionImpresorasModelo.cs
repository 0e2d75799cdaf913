/*
 * Keeps per-machine printer assignments in configuracionimpresoras, one row per machine and
 * printed element. impresorasEquipo lists a machine's rows, guardar adds or replaces one, and
 * eliminiarImpresora removes one.
 */
using System.Collections.Generic;
using System.Linq;
using Common.Entities;
using Dapper;

namespace Domain.Models
{
    public class ConfiguracionImpresorasModelo
    {
        /// <summary>
        /// The printers assigned on that machine, one per printed element.
        /// </summary>
        public List<ConfiguracionImpresoras> impresorasEquipo(string nombreEquipo)
        {
            using (var conexion = Conexion.abrir())
            {
                // esTermicaTexto turns the boolean into SI or NO for display; the quoted alias
                // keeps its mixed case in the result column name.
                return conexion.Query<ConfiguracionImpresoras>(
                    @"select idconfiguracion, nombreequipo, elementoimpresion, nombreimpresora, estermica,
                      case when estermica then 'SI' else 'NO' end as ""esTermicaTexto"", numerocopias
                      from configuracionimpresoras where nombreequipo = @nombreEquipo order by elementoimpresion",
                    new { nombreEquipo }).ToList();
            }
        }

        /// <summary>
        /// Assigns the printer to the machine's element, replacing an earlier assignment; returns the rows stored.
        /// </summary>
        public int guardar(ConfiguracionImpresoras configuracion)
        {
            using (var conexion = Conexion.abrir())
            {
                // The conflict on (nombreequipo, elementoimpresion) turns a second assignment of
                // the same element into an update of printer, thermal flag and copies. Each
                // machine therefore has at most one printer per element, and either path reports
                // one row.
                return conexion.Execute(
                    @"insert into configuracionimpresoras (nombreequipo, elementoimpresion, nombreimpresora, estermica, numerocopias)
                      values (@nombreEquipo, @elementoImpresion, @nombreImpresora, @esTermica, @numeroCopias)
                      on conflict (nombreequipo, elementoimpresion) do update set nombreimpresora = excluded.nombreimpresora,
                      estermica = excluded.estermica, numerocopias = excluded.numerocopias",
                    new
                    {
                        configuracion.nombreEquipo, configuracion.elementoImpresion, configuracion.nombreImpresora,
                        configuracion.esTermica, numeroCopias = (int)configuracion.numeroCopias
                    });
            }
        }

        /// <summary>
        /// Removes the assignment with that id and element; true when it existed.
        /// </summary>
        public bool eliminiarImpresora(int idConfiguracion, string elementoImpresion)
        {
            using (var conexion = Conexion.abrir())
            {
                // Both the id and the element must match, so a wrong element deletes nothing and
                // yields false.
                return conexion.Execute("delete from configuracionimpresoras where idconfiguracion = @idConfiguracion and elementoimpresion = @elementoImpresion",
                    new { idConfiguracion, elementoImpresion }) > 0;
            }
        }
    }
}
