/*
 * Single value TALLER, 0, which is also the default.
 */
namespace Common.ValueObjects
{
    public enum OrigenFallaOrdenTaller
    {
        TALLER,
    }
}
