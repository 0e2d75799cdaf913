/*
 * Reads and writes trucks and their periodic services. Every method opens and disposes its own
 * connection, so calls share no state and can come in any order. catalogo feeds pickers, and
 * camionPorId and serviciosCamion load one truck and its services. guardarServicioCamion inserts
 * or updates, depending on whether the service already has a positive id.
 */
using System.Collections.Generic;
using System.Linq;
using Common.Catalogs;
using Common.Entities;
using Common.ValueObjects;
using Dapper;

namespace Domain.Models
{
    public class CamionModelo
    {
        public TipoConexion tipoConexion { get; set; }

        /// <summary>
        /// When soloActivos is false, the where clause is true for every row; when it is true, only
        /// rows with activo set are kept.
        /// </summary>
        public IEnumerable<CatalogoCamion> catalogo(bool soloActivos)
        {
            using (var conexion = Conexion.abrir())
                return conexion.Query<CatalogoCamion>("select idCamion, codigoInterno, costoViaje from camion where not @soloActivos or activo order by codigoInterno",
                    new { soloActivos }).ToList();
        }

        /// <summary>
        /// Null when no truck has the id.
        /// </summary>
        public Camion camionPorId(long idCamion)
        {
            using (var conexion = Conexion.abrir())
                return conexion.Query<Camion>("select * from camion where idCamion = @idCamion", new { idCamion }).FirstOrDefault();
        }

        /// <summary>Writes the truck, as read from the other connection, under its own id.</summary>
        public void guardaMigradoDescargado(Camion camion, TipoMovimiento tipoMovimiento)
        {
            // This is an upsert on idCamion. A second write with the same id overwrites
            // codigoInterno, descripcion and costoViaje instead of raising a key error.
            using (var conexion = Conexion.abrir())
                conexion.Execute(@"insert into camion (idCamion, codigoInterno, descripcion, costoViaje) values (@idCamion, @codigoInterno, @descripcion, @costoViaje)
                    on conflict (idCamion) do update set codigoInterno = excluded.codigoInterno, descripcion = excluded.descripcion, costoViaje = excluded.costoViaje",
                    new { camion.idCamion, camion.codigoInterno, camion.descripcion, camion.costoViaje });
        }

        public List<CamionServicio> serviciosCamion(long idCamion)
        {
            using (var conexion = Conexion.abrir())
                return conexion.Query<CamionServicio>("select * from camionServicio where idCamion = @idCamion order by idServicioCamion", new { idCamion }).ToList();
        }

        public CamionServicio obtenerServicioCamion(long idServicioCamion)
        {
            using (var conexion = Conexion.abrir())
                return conexion.Query<CamionServicio>("select * from camionServicio where idServicioCamion = @idServicioCamion", new { idServicioCamion }).FirstOrDefault();
        }

        /// <summary>Stores a new service of a truck or the changes to one; returns its id.</summary>
        public long guardarServicioCamion(CamionServicio camionServicio)
        {
            // The anonymous object fixes the parameter names both statements bind. Its
            // idServicioCamion is a snapshot taken before any insert.
            var valores = new
            {
                camionServicio.idServicioCamion, camionServicio.idCamion, camionServicio.descripcion, camionServicio.periodicidad,
                camionServicio.usuarioCreacion, camionServicio.fechaCreacion, camionServicio.usuarioModificacion, camionServicio.fechaModificacion
            };
            using (var conexion = Conexion.abrir())
            {
                // A positive id means the row already exists. Only the description, periodicity
                // and modification fields change; idCamion and the creation fields stay as stored.
                if (valores.idServicioCamion > 0)
                {
                    conexion.Execute(@"update camionServicio set descripcion = @descripcion, periodicidad = @periodicidad, usuarioModificacion = @usuarioModificacion,
                        fechaModificacion = @fechaModificacion where idServicioCamion = @idServicioCamion", valores);
                    return valores.idServicioCamion;
                }
                // The returning clause hands back the key the database generated, so no second
                // query is needed.
                long id = conexion.ExecuteScalar<long>(@"insert into camionServicio (idCamion, descripcion, periodicidad, usuarioCreacion, fechaCreacion,
                    usuarioModificacion, fechaModificacion) values (@idCamion, @descripcion, @periodicidad, @usuarioCreacion, @fechaCreacion,
                    @usuarioModificacion, @fechaModificacion) returning idServicioCamion", valores);
                // Writing the new id back makes a later save of the same object take the update
                // branch.
                camionServicio.idServicioCamion = id;
                return id;
            }
        }
    }
}
