/*
 * Three implicit values 0 to 2; EnProceso is 0, the default.
 */
namespace Common.ValueObjects
{
    public enum EstatusMoSucursal
    {
        EnProceso,
        Descargado,
        Ejecutado,
    }
}
