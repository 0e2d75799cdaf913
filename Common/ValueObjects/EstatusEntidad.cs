namespace Common.ValueObjects
{
    public enum EstatusEntidad
    {
        Activo,
        Inactivo,
        AC,
        ACTIVO = Activo,
        INACTIVO = Inactivo,
    }
}
