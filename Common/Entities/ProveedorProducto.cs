/*
 * Links a supplier to a product through raw ids and stores the purchase price; nothing here checks
 * that either id exists.
 */
namespace Common.Entities
{
    public class ProveedorProducto
    {
        public long idProducto { get; set; }
        public long idProveedor { get; set; }
        public long idProveedorProducto { get; set; }
        public MovimientoSucursal movimientoSucursal { get; set; }
        public double precioCompra { get; set; }
    }
}
