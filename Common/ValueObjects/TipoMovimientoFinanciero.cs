/*
 * Four implicit values: CARGO 0, ABONO 1, INGRESO 2, EGRESO 3.
 */
namespace Common.ValueObjects
{
    public enum TipoMovimientoFinanciero
    {
        CARGO,
        ABONO,
        INGRESO,
        EGRESO,
    }
}
