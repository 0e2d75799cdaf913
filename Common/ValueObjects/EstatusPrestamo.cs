/*
 * Values 0 to 3; AUTORIZADA aliases AP, so both equal 1.
 */
namespace Common.ValueObjects
{
    public enum EstatusPrestamo
    {
        AC = 0,
        AP = 1,
        BA = 2,
        EL = 3,
        AUTORIZADA = AP,
    }
}
