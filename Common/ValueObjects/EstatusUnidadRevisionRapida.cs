/*
 * Two implicit values: OPERATIVA is 0 and A_TALLER is 1.
 */
namespace Common.ValueObjects
{
    public enum EstatusUnidadRevisionRapida
    {
        OPERATIVA,
        A_TALLER,
    }
}
