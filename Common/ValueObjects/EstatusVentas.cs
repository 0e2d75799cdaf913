/*
 * Statuses 0 to 7, followed by alias names that reuse those values.
 */
namespace Common.ValueObjects
{
    public enum EstatusVentas
    {
        CREADO = 0,
        PAGADO = 1,
        PARCIAL = 2,
        CANCELADO = 3,
        COTIZACION = 4,
        PENDIENTE = 5,
        COBRADO = 6,
        MARCADOELIMINACION = 7,
        /// <summary>
        /// NORMAL equals CREADO (0), CANCELADA and Cancelado equal 3, EL equals 7; ToString returns
        /// only one name per value.
        /// </summary>
        NORMAL = CREADO,
        Procesado = PAGADO,
        PagoParcial = PARCIAL,
        Cancelado = CANCELADO,
        CANCELADA = CANCELADO,
        Cotizacion = COTIZACION,
        ACTIVO_COTIZACION = COTIZACION,
        Pendiente = PENDIENTE,
        EL = MARCADOELIMINACION,
    }
}
