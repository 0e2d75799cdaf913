namespace Common.ValueObjects
{
    public enum EstatusRequisicion
    {
        Cancelada,
        CANCELADA = Cancelada,
        RECHAZADA,
        GENERADA,
        SURTIDA,
        SELECCIONAR,
    }
}
