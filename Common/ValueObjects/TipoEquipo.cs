/*
 * Values 2 and 3 only; 0 and 1 have no member.
 */
namespace Common.ValueObjects
{
    public enum TipoEquipo
    {
        ENVIO = 2,
        ENVIO_JEFE = 3,
    }
}
