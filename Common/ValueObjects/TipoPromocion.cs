/*
 * Promotion kinds, numbered zero to four in declaration order.
 */
namespace Common.ValueObjects
{
    public enum TipoPromocion
    {
        DESCUENTO_POR_CANTIDAD,
        DESCUENTO_POR_PRODUCTO,
        COMBO,
        REGALO,
        WEB,
    }
}
