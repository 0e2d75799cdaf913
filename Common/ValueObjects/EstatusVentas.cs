namespace Common.ValueObjects
{
    public enum EstatusVentas
    {
        EL,
        MARCADOELIMINACION,
        PAGADO,
        CANCELADO,
        PENDIENTE,
        Procesado,
        Cancelado = CANCELADO,
        PagoParcial,
        PARCIAL,
        Pendiente = PENDIENTE,
        Cotizacion,
        COTIZACION = Cotizacion,
        ACTIVO_COTIZACION,
        CREADO,
        COBRADO,
        NORMAL,
        CANCELADA,
    }
}
