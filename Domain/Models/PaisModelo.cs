using System.Collections.Generic;
using System.Linq;
using Common.Entities;
using Dapper;

namespace Domain.Models
{
    public class PaisModelo
    {
        /// <summary>
        /// Countries by name; with seleccione the first row (id -1) carries the given text.
        /// </summary>
        public IEnumerable<Pais> catalogo(bool seleccione, string texto)
        {
            using (var conexion = Conexion.abrir())
            {
                List<Pais> paises = conexion.Query<Pais>("select idpais, descripcion from pais where estatus = 0 order by descripcion").ToList();
                if (seleccione)
                {
                    paises.Insert(0, new Pais { idPais = -1, descripcion = texto });
                }
                return paises;
            }
        }
    }
}
