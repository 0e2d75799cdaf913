/*
 * Transfer kinds; Ninguna is zero, the default value of the enum.
 */
namespace Common.ValueObjects
{
    public enum TipoTraspaso
    {
        Ninguna,
        Taller,
        BatchToBatch,
        TraspasoEnviado,
    }
}
