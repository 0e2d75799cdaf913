/*
 * Plain record linking a supplier id to its Persona and its MovimientoSucursal stamp.
 */
namespace Common.Entities
{
    public class Proveedor
    {
        public long idProveedor { get; set; }
        public MovimientoSucursal movimientoSucursal { get; set; }
        public Persona persona { get; set; }
    }
}
