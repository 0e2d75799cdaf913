namespace Common.ValueObjects
{
    public enum EstatusEntidad
    {
        Activo,
        Inactivo,
        ACTIVO = Activo,
        INACTIVO = Inactivo,
        AC,
    }
}
