namespace Common.Entities
{
    public class ProveedorProducto
    {
        public long idProveedorProducto { get; set; }
        public MovimientoSucursal movimientoSucursal { get; set; }
    }
}
