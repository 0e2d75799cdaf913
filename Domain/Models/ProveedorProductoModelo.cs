/*
 * Keeps the links between suppliers and products with their purchase price. It reads one link,
 * lists a product's suppliers, saves a link as an insert or a price update, deletes a link and
 * records its replication. guardar looks up the pair first, so through it a supplier and product
 * keep a single link.
 */
using System.Data;
using Common.Entities;
using Common.ValueObjects;
using Dapper;

namespace Domain.Models
{
    public class ProveedorProductoModelo
    {
        public TipoConexion tipoConexion { get; set; }

        public ProveedorProducto proveedorProductoPorId(long idProveedorProducto)
        {
            using (var conexion = Conexion.abrir())
            {
                // Only the id is selected, so the returned object carries nothing else. The result
                // is null when no link has the id.
                return conexion.QueryFirstOrDefault<ProveedorProducto>(
                    "select idproveedorproducto from proveedorproducto where idproveedorproducto = @idProveedorProducto", new { idProveedorProducto });
            }
        }

        /// <summary>
        /// The suppliers of a product with their purchase price, as idProveedorProducto / idProveedor / proveedor / precioCompra.
        /// </summary>
        public DataTable proveedoresProducto(long idProducto)
        {
            using (var conexion = Conexion.abrir())
            {
                var tabla = new DataTable();
                // The inner joins leave out links whose supplier or person no longer exists; order
                // by 3 sorts by supplier name.
                tabla.Load(conexion.ExecuteReader(@"select pp.idproveedorproducto as ""idProveedorProducto"", pp.idproveedor as ""idProveedor"",
                    trim(p.nombre || ' ' || p.apellidopaterno || ' ' || p.apellidomaterno) as proveedor, pp.preciocompra as ""precioCompra""
                    from proveedorproducto pp join proveedor pr on pr.idproveedor = pp.idproveedor join persona p on p.idpersona = pr.idpersona
                    where pp.idproducto = @idProducto order by 3", new { idProducto }));
                return tabla;
            }
        }

        /// <summary>
        /// Links the supplier to the product with its purchase price; a supplier already linked gets the new price. Returns the link's id.
        /// </summary>
        public long guardar(ProveedorProducto proveedorProducto)
        {
            using (var conexion = Conexion.abrir())
            {
                // The entity itself is the parameter object, so its idProveedor, idProducto and
                // precioCompra properties feed the queries. A missing pair gives null, which
                // becomes 0 and leads to the insert; an existing link keeps its id and only its
                // price changes.
                long id = conexion.ExecuteScalar<long?>("select idproveedorproducto from proveedorproducto where idproveedor = @idProveedor and idproducto = @idProducto",
                    proveedorProducto) ?? 0;
                if (id > 0)
                {
                    conexion.Execute("update proveedorproducto set preciocompra = @precioCompra where idproveedorproducto = @id", new { id, proveedorProducto.precioCompra });
                    return id;
                }
                return conexion.ExecuteScalar<long>(@"insert into proveedorproducto (idproveedor, idproducto, preciocompra) values (@idProveedor, @idProducto, @precioCompra)
                    returning idproveedorproducto", proveedorProducto);
            }
        }

        public int eliminar(long idProveedorProducto)
        {
            using (var conexion = Conexion.abrir())
            {
                // Returns the number of rows deleted, or 0 when the id is not found.
                return conexion.Execute("delete from proveedorproducto where idproveedorproducto = @idProveedorProducto", new { idProveedorProducto });
            }
        }

        public void guardaMigradoDescargado(ProveedorProducto proveedorProducto, TipoMovimiento tipoMovimiento)
        {
            // Records the movement for the proveedorproducto table, keyed by idproveedorproducto.
            Replica.guardar("proveedorproducto", "idproveedorproducto", proveedorProducto.idProveedorProducto, tipoMovimiento);
        }
    }
}
