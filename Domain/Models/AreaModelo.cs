using System.Collections.Generic;
using System.Linq;
using Common.Catalogs;
using Dapper;

namespace Domain.Models
{
    public class AreaModelo
    {
        /// <summary>
        /// The active areas; with seleccione a first row with id -1.
        /// </summary>
        public IEnumerable<CatalogoArea> catalogo(bool seleccione)
        {
            return consultar("select idarea, descripcion from area where estatus = 0 order by descripcion", null, seleccione);
        }

        /// <summary>
        /// The areas the employee belongs to; with seleccione a first row with id -1, with soloActivas
        /// only active areas.
        /// </summary>
        public IEnumerable<CatalogoArea> empleadoAreas(long idEmpleado, bool seleccione, bool soloActivas)
        {
            return consultar(
                @"select a.idarea, a.descripcion from area a join empleadoarea ea on ea.idarea = a.idarea
                  where ea.idempleado = @idEmpleado and (not @soloActivas or a.estatus = 0) order by a.descripcion",
                new { idEmpleado, soloActivas }, seleccione);
        }

        private IEnumerable<CatalogoArea> consultar(string sql, object parametros, bool seleccione)
        {
            using (var conexion = Conexion.abrir())
            {
                List<CatalogoArea> areas = conexion.Query<CatalogoArea>(sql, parametros).ToList();
                if (seleccione)
                {
                    areas.Insert(0, new CatalogoArea { idArea = -1, descripcion = "SELECCIONE" });
                }
                return areas;
            }
        }
    }
}
