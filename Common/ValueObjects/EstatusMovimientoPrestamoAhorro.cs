/*
 * Four implicit values 0 to 3; AC is the last, value 3.
 */
namespace Common.ValueObjects
{
    public enum EstatusMovimientoPrestamoAhorro
    {
        PROCESADO,
        PENDIENTE,
        OMITIDO,
        AC,
    }
}
