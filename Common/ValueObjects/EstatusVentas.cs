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
        PagoParcial,
        PARCIAL,
        Cotizacion,
        ACTIVO_COTIZACION,
        CREADO,
        COBRADO,
        NORMAL,
        CANCELADA,
        Cancelado = CANCELADO,
        Pendiente = PENDIENTE,
        COTIZACION = Cotizacion,
    }
}
