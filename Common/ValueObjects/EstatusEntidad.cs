/*
 * Two values; ACTIVO and AC alias Activo (0), INACTIVO aliases Inactivo (1).
 */
namespace Common.ValueObjects
{
    public enum EstatusEntidad
    {
        Activo = 0,
        Inactivo = 1,
        ACTIVO = Activo,
        AC = Activo,
        INACTIVO = Inactivo,
    }
}
