/*
 * Reads branches: the active ones for selection lists, and a single branch with its state and its
 * configuration values. sucursalPorId loads the configuration through ConfiguracionSucursalModelo
 * once the branch has been found.
 */
using System.Collections.Generic;
using System.Linq;
using Common.Entities;
using Dapper;

namespace Domain.Models
{
    public class SucursalModelo
    {
        /// <summary>
        /// The active branches by name; with seleccione first the "SELECCIONE" (-1) item that the screens select.
        /// </summary>
        public IEnumerable<Sucursal> catalogo(bool seleccione)
        {
            using (var conexion = Conexion.abrir())
            {
                // estatus 0 selects the branches that are listed; names set the order.
                List<Sucursal> sucursales = conexion.Query<Sucursal>(
                    "select idsucursal, descripcion, abreviatura, idcatalogogenerico from sucursal where estatus = 0 order by descripcion").ToList();
                if (seleccione)
                {
                    // The placeholder exists only in memory, and its id of -1 lets a screen see
                    // that nothing was chosen.
                    sucursales.Insert(0, new Sucursal { idSucursal = -1, descripcion = "SELECCIONE" });
                }
                return sucursales;
            }
        }

        /// <summary>
        /// The branch with its state and its configuration values (codigo → valor), or null.
        /// </summary>
        public Sucursal sucursalPorId(long idSucursal)
        {
            using (var conexion = Conexion.abrir())
            {
                // The split at idestado passes the state's id and description to Estado, and the
                // left join keeps branches that have no state.
                Sucursal sucursal = conexion.Query<Sucursal, Estado, Sucursal>(
                    @"select s.idsucursal, s.descripcion, s.abreviatura, s.idcatalogogenerico, e.idestado, e.descripcion
                      from sucursal s left join estado e on e.idestado = s.idestado where s.idsucursal = @idSucursal",
                    (s, e) => { s.estado = e; return s; }, new { idSucursal }, splitOn: "idestado").FirstOrDefault();
                // Configuration is loaded only for a found branch; an unknown id returns null with
                // no further query.
                if (sucursal != null)
                {
                    sucursal.configuracion = new ConfiguracionSucursalModelo().configuracion(idSucursal);
                }
                return sucursal;
            }
        }
    }
}
