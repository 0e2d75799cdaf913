/*
 * Each loader returns null for a null id. When the id has no row, it returns an object holding
 * only that id, so callers can still read the id. cliente always comes back with a persona object,
 * which may be empty.
 */
using System.Data;
using Common.Entities;
using Dapper;

namespace Domain.Models
{
    /// <summary>
    /// Loads the catalogue entities that sales rows hold by id (branch, customer with its person, address),
    /// so that a sale is returned with the nested objects its screens read.
    /// </summary>
    internal static class Relaciones
    {
        internal static Sucursal sucursal(IDbConnection conexion, long? idSucursal)
        {
            if (idSucursal == null) return null;
            return conexion.QueryFirstOrDefault<Sucursal>("select * from sucursal where idSucursal = @idSucursal", new { idSucursal })
                ?? new Sucursal { idSucursal = idSucursal.Value };
        }

        internal static Cliente cliente(IDbConnection conexion, long? idCliente)
        {
            if (idCliente == null) return null;
            Cliente cliente = conexion.QueryFirstOrDefault<Cliente>("select * from cliente where idCliente = @idCliente", new { idCliente })
                ?? new Cliente { idCliente = idCliente.Value };
            // The persona is found through a join on cliente. An empty Persona is used when there
            // is none, so the next statement can read its idPersona without a null check.
            cliente.persona = conexion.QueryFirstOrDefault<Persona>(@"select p.* from persona p join cliente c on c.idPersona = p.idPersona
                where c.idCliente = @idCliente", new { idCliente }) ?? new Persona();
            // tipoPersona is null when the persona has no type or when the empty Persona is used.
            // Only the tipoPersona column is selected, so the object's other members keep their
            // defaults.
            cliente.persona.tipoPersona = conexion.QueryFirstOrDefault<TipoPersona>(@"select t.tipoPersona from tipoPersona t join persona p on p.idTipoPersona = t.idTipoPersona
                where p.idPersona = @idPersona", new { cliente.persona.idPersona });
            return cliente;
        }

        internal static Domicilio domicilio(IDbConnection conexion, long? idDomicilio)
        {
            if (idDomicilio == null) return null;
            return conexion.QueryFirstOrDefault<Domicilio>("select * from domicilio where idDomicilio = @idDomicilio", new { idDomicilio })
                ?? new Domicilio { idDomicilio = idDomicilio.Value };
        }
    }
}
