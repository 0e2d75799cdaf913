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
                return conexion.QueryFirstOrDefault<ProveedorProducto>(
                    "select idproveedorproducto from proveedorproducto where idproveedorproducto = @idProveedorProducto", new { idProveedorProducto });
            }
        }

        public void guardaMigradoDescargado(ProveedorProducto proveedorProducto, TipoMovimiento tipoMovimiento)
        {
            Replica.guardar("proveedorproducto", "idproveedorproducto", proveedorProducto.idProveedorProducto, tipoMovimiento);
        }
    }
}
