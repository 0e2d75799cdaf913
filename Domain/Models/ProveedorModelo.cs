/*
 * Loads a supplier with its person, lists active suppliers by name, and records replication of a
 * saved supplier through Replica.guardar. proveedorPorId reads the supplier first and only then
 * fetches its person through PersonaModelo, which opens its own connection.
 */
using System.Data;
using System.Linq;
using Common.Entities;
using Common.ValueObjects;
using Dapper;

namespace Domain.Models
{
    public class ProveedorModelo
    {
        public TipoConexion tipoConexion { get; set; }

        /// <summary>
        /// The supplier with its person, or null.
        /// </summary>
        public Proveedor proveedorPorId(long idProveedor)
        {
            using (var conexion = Conexion.abrir())
            {
                // Only idproveedor is selected, so the returned object carries just its id and
                // person. The result is null when no supplier has the id.
                Proveedor proveedor = conexion.QueryFirstOrDefault<Proveedor>("select idproveedor from proveedor where idproveedor = @idProveedor", new { idProveedor });
                if (proveedor != null)
                {
                    proveedor.persona = new PersonaModelo().personaPorId(conexion.ExecuteScalar<long>("select idpersona from proveedor where idproveedor = @idProveedor", new { idProveedor }));
                }
                return proveedor;
            }
        }

        /// <summary>
        /// Every active supplier as idProveedor / proveedor (the person's full name).
        /// </summary>
        public DataTable catalogo()
        {
            using (var conexion = Conexion.abrir())
            {
                var tabla = new DataTable();
                // Only suppliers with estatus 0 are listed. order by 2 sorts by the joined name,
                // trimmed of the blanks the concatenation leaves.
                tabla.Load(conexion.ExecuteReader(@"select pr.idproveedor as ""idProveedor"", trim(p.nombre || ' ' || p.apellidopaterno || ' ' || p.apellidomaterno) as proveedor
                    from proveedor pr join persona p on p.idpersona = pr.idpersona where pr.estatus = 0 order by 2"));
                return tabla;
            }
        }

        public void guardaMigradoDescargado(Proveedor proveedor, TipoMovimiento tipoMovimiento)
        {
            Replica.guardar("proveedor", "idproveedor", proveedor.idProveedor, tipoMovimiento);
        }
    }
}
