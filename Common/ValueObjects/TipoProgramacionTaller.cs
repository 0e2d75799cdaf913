/*
 * An enum with a single member; POR_LLEGAR is zero, the default value.
 */
namespace Common.ValueObjects
{
    public enum TipoProgramacionTaller
    {
        POR_LLEGAR,
    }
}
