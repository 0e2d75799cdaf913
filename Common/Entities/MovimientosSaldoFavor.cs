/*
 * Wraps a single MovimientoSucursal reference, null until assigned.
 */
namespace Common.Entities
{
    public class MovimientosSaldoFavor
    {
        public MovimientoSucursal movimientoSucursal { get; set; }
    }
}
