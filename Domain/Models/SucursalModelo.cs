using System.Collections.Generic;
using System.Linq;
using Common.Entities;
using Dapper;

namespace Domain.Models
{
    public class SucursalModelo
    {
        /// <summary>
        /// Branches by name; with soloActivas the inactive ones are left out.
        /// </summary>
        public IEnumerable<Sucursal> catalogo(bool soloActivas)
        {
            using (var conexion = Conexion.abrir())
            {
                return conexion.Query<Sucursal>(
                    "select idsucursal, descripcion, abreviatura, idcatalogogenerico from sucursal where (not @soloActivas or estatus = 0) order by descripcion",
                    new { soloActivas }).ToList();
            }
        }

        /// <summary>
        /// The branch with its state and its configuration values (codigo → valor), or null.
        /// </summary>
        public Sucursal sucursalPorId(long idSucursal)
        {
            using (var conexion = Conexion.abrir())
            {
                Sucursal sucursal = conexion.Query<Sucursal, Estado, Sucursal>(
                    @"select s.idsucursal, s.descripcion, s.abreviatura, s.idcatalogogenerico, e.idestado, e.descripcion
                      from sucursal s left join estado e on e.idestado = s.idestado where s.idsucursal = @idSucursal",
                    (s, e) => { s.estado = e; return s; }, new { idSucursal }, splitOn: "idestado").FirstOrDefault();
                if (sucursal != null)
                {
                    sucursal.configuracion = new ConfiguracionSucursalModelo().configuracion(idSucursal);
                }
                return sucursal;
            }
        }
    }
}
