/*
 * Two configuration kinds: WS is zero and LOCAL is one.
 */
namespace Common.ValueObjects
{
    public enum TiposConfiguracion
    {
        WS,
        LOCAL,
    }
}
