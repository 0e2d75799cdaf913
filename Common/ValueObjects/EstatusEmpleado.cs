/*
 * Values 0 to 3; AC aliases ACTIVO, so both are 0.
 */
namespace Common.ValueObjects
{
    public enum EstatusEmpleado
    {
        ACTIVO = 0,
        BAJA = 1,
        BAJAIMSS = 2,
        Intervalo = 3,
        AC = ACTIVO,
    }
}
