/*
 * Reads and writes the spare-part catalogue and the parts linked to a truck service. Each method
 * opens its own connection through Conexion.abrir and releases it on return, so calls share no
 * state. Catalogue rows map straight onto Refaccion through Dapper. Service links live in
 * refaccionServicio and are read back joined with the catalogue into a DataTable. Call
 * validarRefaccionServicio before guardarRefaccionServicio, because the insert does not look for a
 * duplicate. The quantity and delete methods address a link by its own idRefaccionServicio, not by
 * the part.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Common.Entities;
using Dapper;

namespace Domain.Models
{
    public class RefaccionModelo
    {
        /// <summary>
        /// Returns null when no row has that id, because FirstOrDefault gives the default for an
        /// empty result.
        /// </summary>
        public Refaccion refaccionPorId(long idRefaccion)
        {
            using (var conexion = Conexion.abrir())
                return conexion.Query<Refaccion>("select * from refaccion where idRefaccion = @idRefaccion", new { idRefaccion }).FirstOrDefault();
        }

        /// <summary>Every part, by code.</summary>
        public List<Refaccion> catalogo()
        {
            using (var conexion = Conexion.abrir())
                return conexion.Query<Refaccion>("select * from refaccion order by codigo").ToList();
        }

        /// <summary>Inserts a new part (id 0) or updates it; returns its id.</summary>
        public long guardar(Refaccion refaccion)
        {
            using (var conexion = Conexion.abrir())
            {
                // An id of 0 or below means the part is not stored yet. An update that matches no
                // row still returns the id passed in.
                if (refaccion.idRefaccion > 0)
                {
                    conexion.Execute("update refaccion set codigo = @codigo, descripcion = @descripcion where idRefaccion = @idRefaccion", refaccion);
                    return refaccion.idRefaccion;
                }
                // The returning clause hands back the key the database assigned, so no second
                // query is needed to learn it.
                return conexion.ExecuteScalar<long>("insert into refaccion (codigo, descripcion) values (@codigo, @descripcion) returning idRefaccion", refaccion);
            }
        }

        /// <summary>The parts of a truck service, as the grid shows them.</summary>
        public DataTable refaccionesServicio(long idServicioCamion)
        {
            using (var conexion = Conexion.abrir())
            {
                var tabla = new DataTable();
                // The quoted aliases keep the mixed-case column names the grid reads; unquoted
                // names would reach the DataTable in lower case. Load reads the whole result
                // before the connection is disposed at the end of the using block.
                tabla.Load(conexion.ExecuteReader(@"select rs.idRefaccionServicio as ""idRefaccionServicio"", rs.idServicioCamion as ""idServicioCamion"",
                    rs.idRefaccion as ""idRefaccion"", r.codigo, r.descripcion, rs.cantidad
                    from refaccionServicio rs join refaccion r on r.idRefaccion = rs.idRefaccion
                    where rs.idServicioCamion = @idServicioCamion order by rs.idRefaccionServicio", new { idServicioCamion }));
                return tabla;
            }
        }

        /// <summary>True when the part is already linked to the service.</summary>
        public bool validarRefaccionServicio(RefaccionServicio refaccionServicio)
        {
            // count(*) > 0 is worked out in SQL, so the scalar arrives as a boolean. It stays true
            // if the same pair has been linked more than once.
            using (var conexion = Conexion.abrir())
                return conexion.ExecuteScalar<bool>("select count(*) > 0 from refaccionServicio where idServicioCamion = @idServicioCamion and idRefaccion = @idRefaccion",
                    new { refaccionServicio.idServicioCamion, refaccionServicio.idRefaccion });
        }

        /// <summary>
        /// Writes the new key back into the object it was given as well as returning it, so a
        /// caller holding that object sees the id. The insert runs whether or not the part is
        /// already linked.
        /// </summary>
        public long guardarRefaccionServicio(RefaccionServicio refaccionServicio)
        {
            using (var conexion = Conexion.abrir())
                return refaccionServicio.idRefaccionServicio = conexion.ExecuteScalar<int>(@"insert into refaccionServicio (idServicioCamion, idRefaccion, cantidad)
                    values (@idServicioCamion, @idRefaccion, @cantidad) returning idRefaccionServicio",
                    new { refaccionServicio.idServicioCamion, refaccionServicio.idRefaccion, refaccionServicio.cantidad });
        }

        /// <summary>
        /// Only cantidad changes. A link id that matches no row changes nothing and gives no error.
        /// </summary>
        public void actualizarCantidadServicioRefaccion(RefaccionServicio refaccionServicio)
        {
            using (var conexion = Conexion.abrir())
                conexion.Execute("update refaccionServicio set cantidad = @cantidad where idRefaccionServicio = @idRefaccionServicio",
                    new { refaccionServicio.cantidad, refaccionServicio.idRefaccionServicio });
        }

        /// <summary>Unlinks the part from the service; returns the rows removed.</summary>
        public int eliminarServicioRefaccion(RefaccionServicio refaccionServicio)
        {
            // Deletes by the link's own key, so other links of the same part or service stay.
            using (var conexion = Conexion.abrir())
                return conexion.Execute("delete from refaccionServicio where idRefaccionServicio = @idRefaccionServicio", new { refaccionServicio.idRefaccionServicio });
        }
    }
}
