/*
 * Six statuses numbered 0 to 5 by position; POR_COBRAR is the default.
 */
namespace Common.ValueObjects
{
    public enum EstatusMovimientoFinanciero
    {
        POR_COBRAR,
        PENDIENTE,
        EMITIDO,
        PAGADO,
        CANCELADO,
        APLICADO,
    }
}
