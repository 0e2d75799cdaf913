/*
 * Single value INCAPACIDADES, 0, which is also the default.
 */
namespace Common.ValueObjects
{
    public enum ModoVacacionesIncapacidad
    {
        INCAPACIDADES,
    }
}
