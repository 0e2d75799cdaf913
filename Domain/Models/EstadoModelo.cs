/*
 * Loads the state catalog sorted by name for selection lists, optionally topped by a placeholder
 * row.
 */
using System.Collections.Generic;
using System.Linq;
using Common.Catalogs;
using Dapper;

namespace Domain.Models
{
    public class EstadoModelo
    {
        /// <summary>
        /// States of a country (0: of every country); with seleccione a first row with id -1.
        /// </summary>
        public IEnumerable<CatalogoEstado> catalogo(int idPais, bool seleccione)
        {
            using (var conexion = Conexion.abrir())
            {
                List<CatalogoEstado> estados = conexion.Query<CatalogoEstado>(
                    "select idestado, descripcion from estado where (@idPais = 0 or idpais = @idPais) order by descripcion",
                    new { idPais }).ToList();
                if (seleccione)
                {
                    // Inserted after sorting, so the placeholder stays first; callers test for -1
                    // to see that nothing was chosen.
                    estados.Insert(0, new CatalogoEstado { idEstado = -1, descripcion = "SELECCIONE" });
                }
                return estados;
            }
        }
    }
}
