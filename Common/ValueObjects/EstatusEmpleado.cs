namespace Common.ValueObjects
{
    public enum EstatusEmpleado
    {
        Intervalo,
        AC,
        ACTIVO,
        BAJA,
        BAJAIMSS,
    }
}
