/*
 * Reads and writes per-branch settings stored as codigo/valor rows in configuracionsucursal. It
 * can fetch one setting by code, insert or update one, or gather all of a branch's settings into a
 * dictionary.
 */
using System.Linq;
using Common.Entities;
using Dapper;

namespace Domain.Models
{
    public class ConfiguracionSucursalModelo
    {
        /// <summary>
        /// The branch's setting with that code, or null.
        /// </summary>
        public ConfiguracionSucursal obtenerConfiguracionPorId(string codigo, long idSucursal)
        {
            using (var conexion = Conexion.abrir())
            {
                // The lookup is by code and branch, not by the row's id.
                ConfiguracionSucursal configuracion = conexion.QueryFirstOrDefault<ConfiguracionSucursal>(
                    "select idconfiguracionsucursal, codigo, descripcion, valor from configuracionsucursal where codigo = @codigo and idsucursal = @idSucursal",
                    new { codigo, idSucursal });
                if (configuracion != null)
                {
                    // The attached branch carries only its id, none of the branch's other data.
                    configuracion.sucursal = new Sucursal { idSucursal = idSucursal };
                }
                return configuracion;
            }
        }

        /// <summary>
        /// Updates the branch's setting (id > 0) or creates it; returns the rows stored.
        /// </summary>
        public int guardar(ConfiguracionSucursal configuracion)
        {
            // configuracion.sucursal must be set, because its id is read before any query runs; a
            // null descripcion or valor is stored as an empty string.
            var valores = new
            {
                configuracion.idConfiguracionSucursal, idSucursal = configuracion.sucursal.idSucursal, configuracion.codigo,
                descripcion = configuracion.descripcion ?? "", valor = configuracion.valor ?? ""
            };
            using (var conexion = Conexion.abrir())
            {
                // The update changes only valor and descripcion, so the code and branch of an
                // existing row stay as they were.
                return configuracion.idConfiguracionSucursal > 0
                    ? conexion.Execute("update configuracionsucursal set valor = @valor, descripcion = @descripcion where idconfiguracionsucursal = @idConfiguracionSucursal", valores)
                    : conexion.Execute("insert into configuracionsucursal (idsucursal, codigo, descripcion, valor) values (@idSucursal, @codigo, @descripcion, @valor)", valores);
            }
        }

        /// <summary>
        /// Every setting of the branch as codigo → valor, the dictionary the print and ticket code reads.
        /// </summary>
        internal ConfiguracionSucursal configuracion(long idSucursal)
        {
            using (var conexion = Conexion.abrir())
            {
                // ToDictionary throws if the branch has two rows with the same code, and a branch
                // without settings gives an empty dictionary. Only valoresConfiguracion is filled
                // on the returned object.
                return new ConfiguracionSucursal
                {
                    valoresConfiguracion = conexion.Query<(string codigo, string valor)>("select codigo, valor from configuracionsucursal where idsucursal = @idSucursal",
                        new { idSucursal }).ToDictionary(f => f.codigo, f => f.valor)
                };
            }
        }
    }
}
