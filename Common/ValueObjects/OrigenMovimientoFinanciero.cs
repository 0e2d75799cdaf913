/*
 * Fourteen implicit values from NS at 0 to VENTAADELANTO at 13; inserting a member renumbers every
 * later one.
 */
namespace Common.ValueObjects
{
    public enum OrigenMovimientoFinanciero
    {
        NS,
        REMISION,
        TICKET,
        REMISIONSUCURSAL,
        RETORDESC,
        Inventario,
        PAGO_CONSOLIDADO,
        ENVIO,
        NINGUNO,
        SUCURSAL,
        LIBRE,
        CUENTA,
        VENTA,
        VENTAADELANTO,
    }
}
