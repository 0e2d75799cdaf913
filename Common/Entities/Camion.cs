/*
 * Truck entity with a code, per-trip cost and description. It also carries a MovimientoSucursal,
 * as Cliente, Colonia and others do.
 */
namespace Common.Entities
{
    public class Camion
    {
        public string codigoInterno { get; set; }
        public double costoViaje { get; set; }
        public string descripcion { get; set; }
        public long idCamion { get; set; }
        public MovimientoSucursal movimientoSucursal { get; set; }
    }
}
