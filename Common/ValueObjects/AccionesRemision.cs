namespace Common.ValueObjects
{
    public enum AccionesRemision
    {
        porUltimoCobro,
        REFERENCIA_PAGO,
        listadoFolioRojo,
        AltaRemision,
        ModificacionRemision,
        Guardar,
        Cotizar,
        CERRAR_TAB,
        BuscarXCotizacion,
        Buscar,
        VENTA,
        SIN_DETERMINAR,
        COTIZACION,
        CONSECUTIVO,
    }
}
