/*
 * Three implicit values: ACTIVO 0, PARCIAL 1, NORMAL 2.
 */
namespace Common.ValueObjects
{
    public enum EstatusPago
    {
        ACTIVO,
        PARCIAL,
        NORMAL,
    }
}
