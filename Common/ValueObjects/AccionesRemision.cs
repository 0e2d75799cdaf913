/*
 * Numbered actions with a gap (5 to 7 have no member), plus alias names that reuse existing
 * values.
 */
namespace Common.ValueObjects
{
    public enum AccionesRemision
    {
        SIN_DETERMINAR = 0,
        Guardar = 1,
        Cotizar = 2,
        Buscar = 3,
        BuscarXCotizacion = 4,
        CERRAR_TAB = 8,
        listadoFolioRojo = 9,
        porUltimoCobro = 10,
        REFERENCIA_PAGO = 11,
        /// <summary>
        /// These aliases share values, for example VENTA and AltaRemision both equal 1, so one
        /// switch cannot case both.
        /// </summary>
        CONSECUTIVO = BuscarXCotizacion,
        COTIZACION = Buscar,
        VENTA = Guardar,
        AltaRemision = Guardar,
        ModificacionRemision = Buscar,
    }
}
