namespace Common.ValueObjects
{
    public enum EstatusOrden
    {
        Todos,
        Pendiente,
        Surtida,
        Cancelada,
    }
}
