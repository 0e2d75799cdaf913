/*
 * Reads and writes colonias with Dapper, and each method opens and disposes its own connection
 * from Conexion.abrir. catalogo fills selection lists. coloniaPorId builds a colonia with its
 * country, state, municipality and the zone of the session's branch. guardar writes the colonia
 * row and then its zone row, keyed by the id the write returns. parametrosColonia finds the
 * distance band whose rates apply, and guardaMigradoDescargado passes the colonia's id on to
 * Replica.guardar.
 */
using System.Collections.Generic;
using System.Linq;
using Common.Cache;
using Common.Catalogs;
using Common.Entities;
using Common.ValueObjects;
using Dapper;

namespace Domain.Models
{
    public class ColoniaModelo
    {
        public TipoConexion tipoConexion { get; set; }

        /// <summary>
        /// Colonias of a municipality (0: of every one); with seleccione a first row with id -1.
        /// </summary>
        public IEnumerable<CatalogoColonia> catalogo(int idMunicipio, bool seleccione)
        {
            using (var conexion = Conexion.abrir())
            {
                // Passing 0 makes the first half of the where clause true, so every colonia is
                // returned; any other value keeps only that municipality's rows.
                List<CatalogoColonia> colonias = conexion.Query<CatalogoColonia>(
                    "select idcolonia, descripcion, estatus from colonia where (@idMunicipio = 0 or idmunicipio = @idMunicipio) order by descripcion",
                    new { idMunicipio }).ToList();
                if (seleccione)
                {
                    // The placeholder is inserted after the SQL ordering, so it stays at index 0
                    // however SELECCIONE would sort among the names.
                    colonias.Insert(0, new CatalogoColonia { idColonia = -1, descripcion = "SELECCIONE", estatus = EstatusEntidad.Activo });
                }
                return colonias;
            }
        }

        /// <summary>
        /// The colonia with its country, state, municipality and the zone the session's branch gives it.
        /// </summary>
        public Colonia coloniaPorId(long idColonia)
        {
            using (var conexion = Conexion.abrir())
            {
                // Dapper splits each row at idpais, idestado and idmunicipio into four objects,
                // and the lambda hangs the last three on the colonia. With left joins, a missing
                // country, state or municipality comes back with a null split column, so Dapper
                // maps that property to null.
                Colonia colonia = conexion.Query<Colonia, Pais, Estado, Municipio, Colonia>(
                    @"select c.idcolonia, c.descripcion, c.codigopostal, c.parametro, c.flete, c.fletedomingo, c.kilometros, c.costokm,
                      c.tipo, c.estatus, c.usuariocreacion, c.fechacreacion, c.usuariomodificacion, c.fechamodificacion, p.idpais, p.descripcion, e.idestado, e.descripcion, m.idmunicipio, m.descripcion
                      from colonia c left join pais p on p.idpais = c.idpais left join estado e on e.idestado = c.idestado
                      left join municipio m on m.idmunicipio = c.idmunicipio where c.idcolonia = @idColonia",
                    (c, p, e, m) => { c.pais = p; c.estado = e; c.municipio = m; return c; },
                    new { idColonia }, splitOn: "idpais,idestado,idmunicipio").FirstOrDefault();
                if (colonia != null)
                {
                    // Only the zone row of the current session branch is read, and id 0 is used
                    // when there is no current branch; when no row matches, zona stays null.
                    colonia.zona = conexion.QueryFirstOrDefault<ZonaColonia>(
                        "select idcolonia, idsucursal, zona from zonacolonia where idcolonia = @idColonia and idsucursal = @idSucursal",
                        new { idColonia, idSucursal = UsuarioLoginCache.sucursalActual?.idSucursal ?? 0 });
                }
                return colonia;
            }
        }

        /// <summary>
        /// Inserts (id 0) or updates the colonia and its zone; returns its id.
        /// </summary>
        public long guardar(Colonia colonia)
        {
            using (var conexion = Conexion.abrir())
            {
                var valores = new
                {
                    colonia.idColonia, colonia.descripcion, colonia.codigoPostal, idPais = colonia.pais?.idPais ?? 1,
                    idEstado = colonia.estado?.idEstado ?? 0, idMunicipio = colonia.municipio?.idMunicipio ?? 0,
                    colonia.parametro, colonia.flete, colonia.fleteDomingo, colonia.kilometros, colonia.costoKm,
                    tipo = (int)colonia.tipo, estatus = (int)colonia.estatus, colonia.usuarioCreacion, colonia.fechaCreacion,
                    colonia.usuarioModificacion, colonia.fechaModificacion
                };
                // An idColonia above 0 chooses update, otherwise insert; missing relations are
                // sent as country 1, state 0 and municipality 0. The update leaves the creation
                // user and date untouched, and an update that matches no row returns nothing, so
                // ExecuteScalar gives 0.
                long id = colonia.idColonia > 0
                    ? conexion.ExecuteScalar<long>(
                        @"update colonia set descripcion = @descripcion, codigopostal = @codigoPostal, idpais = @idPais, idestado = @idEstado,
                          idmunicipio = @idMunicipio, parametro = @parametro, flete = @flete, fletedomingo = @fleteDomingo,
                          kilometros = @kilometros, costokm = @costoKm, tipo = @tipo, estatus = @estatus,
                          usuariomodificacion = @usuarioModificacion, fechamodificacion = @fechaModificacion
                          where idcolonia = @idColonia returning idcolonia", valores)
                    : conexion.ExecuteScalar<long>(
                        @"insert into colonia (descripcion, codigopostal, idpais, idestado, idmunicipio, parametro, flete, fletedomingo,
                          kilometros, costokm, tipo, estatus, usuariocreacion, fechacreacion, usuariomodificacion, fechamodificacion)
                          values (@descripcion, @codigoPostal, @idPais, @idEstado, @idMunicipio, @parametro, @flete, @fleteDomingo,
                          @kilometros, @costoKm, @tipo, @estatus, @usuarioCreacion, @fechaCreacion, @usuarioModificacion, @fechaModificacion)
                          returning idcolonia", valores);
                // The zone is written only once a key exists, and with the returned id, so a new
                // colonia's zone links to the row just inserted. The conflict clause keeps one
                // zone per colonia and zona.idSucursal, and a second save overwrites the earlier
                // zone.
                if (id > 0 && colonia.zona != null)
                {
                    conexion.Execute(
                        @"insert into zonacolonia (idcolonia, idsucursal, zona) values (@id, @idSucursal, @zona)
                          on conflict (idcolonia, idsucursal) do update set zona = excluded.zona",
                        new { id, colonia.zona.idSucursal, colonia.zona.zona });
                }
                // The new id is returned but not written back to colonia.idColonia.
                return id;
            }
        }

        /// <summary>
        /// The rates configured for the range that holds the given distance, or null.
        /// </summary>
        public ParametroColonia parametrosColonia(double kilometros)
        {
            using (var conexion = Conexion.abrir())
            {
                // Both bounds are inclusive, so a distance on a shared edge fits two bands;
                // ordering by kilometrosinicio with limit 1 picks the lower one, so 5 km with
                // bands 0–5 and 5–10 gets the 0–5 rates.
                return conexion.QueryFirstOrDefault<ParametroColonia>(
                    @"select parametro, envio, enviodomingofestivo, costokm from parametrocolonia
                      where @kilometros >= kilometrosinicio and @kilometros <= kilometrosfin order by kilometrosinicio limit 1",
                    new { kilometros });
            }
        }

        public void guardaMigradoDescargado(Colonia colonia, TipoMovimiento tipoMovimiento)
        {
            // Only the table name, key column, colonia id and movement type are passed on.
            Replica.guardar("colonia", "idcolonia", colonia.idColonia, tipoMovimiento);
        }
    }
}
