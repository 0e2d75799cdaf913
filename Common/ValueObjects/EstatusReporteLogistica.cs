/*
 * Three implicit values: Pendiente is 0, FINALIZADO 1, ENPROCESO 2.
 */
namespace Common.ValueObjects
{
    public enum EstatusReporteLogistica
    {
        Pendiente,
        FINALIZADO,
        ENPROCESO,
    }
}
