/*
 * Lists cities joined to their states for selectors, optionally with a placeholder first row.
 */
using System.Collections.Generic;
using System.Linq;
using Common.Entities;
using Dapper;

namespace Domain.Models
{
    public class CiudadModelo
    {
        /// <summary>
        /// Cities of a state (0: of every state), each with its state; with seleccione a first row with id -1.
        /// </summary>
        public IEnumerable<Ciudad> catalogo(int idEstado, bool seleccione)
        {
            using (var conexion = Conexion.abrir())
            {
                // splitOn idestado makes Dapper start the Estado object at e.idestado, so the
                // first descripcion goes to the city and the second to the state. The lambda then
                // attaches each state to its city.
                List<Ciudad> ciudades = conexion.Query<Ciudad, Estado, Ciudad>(
                    @"select c.idciudad, c.descripcion, e.idestado, e.descripcion
                      from ciudad c join estado e on e.idestado = c.idestado
                      where (@idEstado = 0 or c.idestado = @idEstado) order by c.descripcion",
                    (ciudad, estado) => { ciudad.estado = estado; return ciudad; },
                    new { idEstado }, splitOn: "idestado").ToList();
                if (seleccione)
                {
                    // The placeholder carries the requested state id, so a screen filtered by
                    // state still sees that state while nothing is chosen.
                    ciudades.Insert(0, new Ciudad { idCiudad = -1, descripcion = "SELECCIONE", estado = new Estado { idEstado = idEstado } });
                }
                return ciudades;
            }
        }
    }
}
