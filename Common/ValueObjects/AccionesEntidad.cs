/*
 * Single-member enum whose only value, Guardar, is 0.
 */
namespace Common.ValueObjects
{
    public enum AccionesEntidad
    {
        Guardar,
    }
}
