/*
 * Loads a person by id together with its type and addresses, and passes replication of a saved
 * person to Replica.guardar. Both reads in personaPorId use one connection, and the second runs
 * only after the first has found the person.
 */
using System.Linq;
using Common.Entities;
using Common.ValueObjects;
using Dapper;

namespace Domain.Models
{
    public class PersonaModelo
    {
        public TipoConexion tipoConexion { get; set; }

        /// <summary>
        /// The person with its type (F physical, M moral) and its addresses, the main one first.
        /// </summary>
        public Persona personaPorId(long idPersona)
        {
            using (var conexion = Conexion.abrir())
            {
                // The mapping lambda attaches the columns from tipopersona onward as the
                // TipoPersona. FirstOrDefault yields null when no person has the id.
                Persona persona = conexion.Query<Persona, TipoPersona, Persona>(
                    @"select p.idpersona, p.nombre, p.apellidopaterno, p.apellidomaterno, t.tipopersona
                      from persona p left join tipopersona t on t.idtipopersona = p.idtipopersona where p.idpersona = @idPersona",
                    (p, t) => { p.tipoPersona = t; return p; }, new { idPersona }, splitOn: "tipopersona").FirstOrDefault();
                if (persona != null)
                {
                    // Addresses that tie on esprincipal are ordered by iddomicilio, so the order
                    // is the same on every read.
                    persona.domicilios = conexion.Query<Domicilio>(
                        "select iddomicilio, calle, numero from domicilio where idpersona = @idPersona order by esprincipal desc, iddomicilio",
                        new { idPersona }).ToList();
                }
                return persona;
            }
        }

        public void guardaMigradoDescargado(Persona persona, TipoMovimiento tipoMovimiento)
        {
            Replica.guardar("persona", "idpersona", persona.idPersona, tipoMovimiento);
        }
    }
}
