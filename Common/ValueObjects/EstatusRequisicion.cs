/*
 * SELECCIONAR is -1, so default 0 is GENERADA; Cancelada aliases CANCELADA (3).
 */
namespace Common.ValueObjects
{
    public enum EstatusRequisicion
    {
        SELECCIONAR = -1,
        GENERADA = 0,
        SURTIDA = 1,
        RECHAZADA = 2,
        CANCELADA = 3,
        Cancelada = CANCELADA,
    }
}
