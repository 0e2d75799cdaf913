/*
 * Reads and saves postal addresses. domicilioPorId rebuilds one address with its country, state,
 * municipality and person, then loads the colonia through ColoniaModelo in a second step.
 * domiciliosPersonaCatalogo flattens a person's addresses into grid rows that carry the colonia's
 * prices. guardar inserts or updates, and on insert it makes a person's first address the
 * principal one.
 */
using System.Collections.Generic;
using System.Linq;
using Common.Catalogs;
using Common.Entities;
using Common.ValueObjects;
using Dapper;

namespace Domain.Models
{
    public class DomicilioModelo
    {
        public TipoConexion tipoConexion { get; set; }

        /// <summary>
        /// The address with its country, state, municipality, person and its whole colonia, or null.
        /// </summary>
        public Domicilio domicilioPorId(long idDomicilio)
        {
            using (var conexion = Conexion.abrir())
            {
                // The columns named in splitOn start the Pais, Estado, Municipio and Persona
                // parts, so the person holds only its id. The left joins keep the address even
                // when it has no country, state or municipality.
                Domicilio domicilio = conexion.Query<Domicilio, Pais, Estado, Municipio, Persona, Domicilio>(
                    @"select d.iddomicilio, d.calle, d.numero, d.entrecalles, d.referencias, d.comentarios, d.tipodomicilio, d.origendomicilio,
                      d.esprincipal, d.activa, d.esempresa, d.cliente, d.telefono, d.celular, d.recibe, d.urlmaps, d.usuariocreacion,
                      d.fechacreacion, d.usuariomodificacion, d.fechamodificacion, p.idpais, p.descripcion, e.idestado, e.descripcion,
                      m.idmunicipio, m.descripcion, d.idpersona
                      from domicilio d left join pais p on p.idpais = d.idpais left join estado e on e.idestado = d.idestado
                      left join municipio m on m.idmunicipio = d.idmunicipio where d.iddomicilio = @idDomicilio",
                    (d, p, e, m, persona) => { d.pais = p; d.estado = e; d.municipio = m; d.persona = persona; return d; },
                    new { idDomicilio }, splitOn: "idpais,idestado,idmunicipio,idpersona").FirstOrDefault();
                if (domicilio != null)
                {
                    // idcolonia is read separately and becomes 0 when it is not set. That value is
                    // passed as is to coloniaPorId.
                    long idColonia = conexion.ExecuteScalar<long>("select coalesce(idcolonia, 0) from domicilio where iddomicilio = @idDomicilio", new { idDomicilio });
                    domicilio.colonia = new ColoniaModelo().coloniaPorId(idColonia);
                }
                return domicilio;
            }
        }

        /// <summary>
        /// The addresses of a person with their colonia's prices, for the client's grid.
        /// </summary>
        public IEnumerable<CatalogoDomicilio> domiciliosPersonaCatalogo(long idPersona)
        {
            using (var conexion = Conexion.abrir())
            {
                // Prices are 0 when the address has no colonia. The principal address comes first,
                // then the rest by id. ToList reads every row before the connection closes.
                return conexion.Query<CatalogoDomicilio>(
                    @"select d.iddomicilio, trim(d.calle || ' ' || d.numero || ', ' || coalesce(c.descripcion, '') || ', ' || coalesce(m.descripcion, '')) as direccion,
                      coalesce(c.parametro, 0) as parametro, coalesce(c.flete, 0) as flete, coalesce(c.fletedomingo, 0) as fletedomingo,
                      d.esprincipal, d.esempresa, d.fechacreacion, d.urlmaps, d.usuariocreacion
                      from domicilio d left join colonia c on c.idcolonia = d.idcolonia left join municipio m on m.idmunicipio = d.idmunicipio
                      where d.idpersona = @idPersona order by d.esprincipal desc, d.iddomicilio",
                    new { idPersona }).ToList();
            }
        }

        /// <summary>
        /// Inserts (id 0) or updates the address; returns its id. A person's first address is its principal one.
        /// </summary>
        public long guardar(Domicilio domicilio)
        {
            // Null texts are stored as empty strings. A missing person becomes 0 and a missing
            // country becomes 1, while a missing state, municipality or colonia stays null.
            var valores = new
            {
                domicilio.idDomicilio, idPersona = domicilio.persona?.idPersona ?? 0, calle = domicilio.calle ?? "", numero = domicilio.numero ?? "",
                idPais = domicilio.pais?.idPais ?? 1, idEstado = domicilio.estado?.idEstado, idMunicipio = domicilio.municipio?.idMunicipio,
                idColonia = domicilio.colonia?.idColonia, entrecalles = domicilio.entrecalles ?? "", referencias = domicilio.referencias ?? "",
                comentarios = domicilio.comentarios ?? "", domicilio.tipoDomicilio, domicilio.origenDomicilio, domicilio.esPrincipal,
                domicilio.activa, domicilio.esEmpresa, cliente = domicilio.cliente ?? "", telefono = domicilio.telefono ?? "",
                celular = domicilio.celular ?? "", recibe = domicilio.recibe ?? "", urlMaps = domicilio.urlMaps ?? "",
                domicilio.usuarioCreacion, domicilio.fechaCreacion, domicilio.usuarioModificacion, domicilio.fechaModificacion
            };
            using (var conexion = Conexion.abrir())
            {
                // The update never changes the person, the origin or the creation fields, and it
                // yields 0 when no row has that id.
                return domicilio.idDomicilio > 0
                    ? conexion.ExecuteScalar<long>(
                        @"update domicilio set calle = @calle, numero = @numero, idpais = @idPais, idestado = @idEstado, idmunicipio = @idMunicipio,
                          idcolonia = @idColonia, entrecalles = @entrecalles, referencias = @referencias, comentarios = @comentarios,
                          tipodomicilio = @tipoDomicilio, esprincipal = @esPrincipal, activa = @activa, esempresa = @esEmpresa,
                          cliente = @cliente, telefono = @telefono, celular = @celular, recibe = @recibe, urlmaps = @urlMaps,
                          usuariomodificacion = @usuarioModificacion, fechamodificacion = @fechaModificacion
                          where iddomicilio = @idDomicilio returning iddomicilio", valores)
                    : conexion.ExecuteScalar<long>(
                        @"insert into domicilio (idpersona, calle, numero, idpais, idestado, idmunicipio, idcolonia, entrecalles, referencias,
                          comentarios, tipodomicilio, origendomicilio, esprincipal, activa, esempresa, cliente, telefono, celular, recibe,
                          urlmaps, usuariocreacion, fechacreacion, usuariomodificacion, fechamodificacion)
                          values (@idPersona, @calle, @numero, @idPais, @idEstado, @idMunicipio, @idColonia, @entrecalles, @referencias,
                          @comentarios, @tipoDomicilio, @origenDomicilio,
                          case when exists (select 1 from domicilio where idpersona = @idPersona) then @esPrincipal else 1 end, @activa, @esEmpresa, @cliente, @telefono, @celular,
                          @recibe, @urlMaps, @usuarioCreacion, @fechaCreacion, @usuarioModificacion, @fechaModificacion)
                          returning iddomicilio", valores);
            }
        }

        public void guardaMigradoDescargado(Domicilio domicilio, TipoMovimiento tipoMovimiento)
        {
            // Passes the table name, key column, id and movement type to Replica.guardar.
            Replica.guardar("domicilio", "iddomicilio", domicilio.idDomicilio, tipoMovimiento);
        }
    }
}
