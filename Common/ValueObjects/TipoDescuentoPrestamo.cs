/*
 * Four implicit values 0 to 3; CANTIDADMAXIMA is the default.
 */
namespace Common.ValueObjects
{
    public enum TipoDescuentoPrestamo
    {
        CANTIDADMAXIMA,
        PE,
        MO,
        DIARIOIMPORTE,
    }
}
