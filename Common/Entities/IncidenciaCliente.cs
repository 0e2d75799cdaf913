/*
 * Holds a long key, a double monto, a TipoIncidenciaCliente tipo and a MovimientoSucursal
 * reference that starts null.
 */
using Common.ValueObjects;

namespace Common.Entities
{
    public class IncidenciaCliente
    {
        public long idIncidenciaCliente { get; set; }
        public double monto { get; set; }
        public MovimientoSucursal movimientoSucursal { get; set; }
        public TipoIncidenciaCliente tipo { get; set; }
    }
}
