/*
 * Holds only a MovimientoSucursal; no amount or owner is stored here.
 */
namespace Common.Entities
{
    public class SaldoFavor
    {
        public MovimientoSucursal movimientoSucursal { get; set; }
    }
}
