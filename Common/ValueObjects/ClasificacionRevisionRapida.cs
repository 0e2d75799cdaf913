/*
 * Two implicit values: PREVENTIVA is 0 and the default, CORRECTIVA is 1.
 */
namespace Common.ValueObjects
{
    public enum ClasificacionRevisionRapida
    {
        PREVENTIVA,
        CORRECTIVA,
    }
}
