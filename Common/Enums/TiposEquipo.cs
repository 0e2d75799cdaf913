/*
 * Equipment types with explicit values 2 and 3; no member has value 0, so default(TiposEquipo)
 * matches no name.
 */
namespace Common.Enums
{
    public enum TiposEquipo
    {
        CAJA = 2,
        MOSTRADOR = 3,
    }
}
