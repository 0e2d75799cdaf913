/*
 * Two implicit values: CHOFER is 0 and CHECADOR is 1.
 */
namespace Common.ValueObjects
{
    public enum InformacionGrafica
    {
        CHOFER,
        CHECADOR,
    }
}
