/*
 * Six statuses numbered 0 to 5 by position; AHORRO is the default.
 */
namespace Common.ValueObjects
{
    public enum EstatusAhorro
    {
        AHORRO,
        OMITIR,
        PENDIENTE,
        APROBADO,
        CANCELADO,
        FINALIZADO,
    }
}
