namespace Common.ValueObjects
{
    public enum EstatusRequisicion
    {
        Cancelada,
        RECHAZADA,
        GENERADA,
        SURTIDA,
        SELECCIONAR,
        CANCELADA = Cancelada,
    }
}
