/*
 * Values 1 to 3 with no zero member, so default matches none.
 */
namespace Common.ValueObjects
{
    public enum LeyendaModoEnvio
    {
        Normal = 1,
        Devolucion = 2,
        Guiado = 3,
    }
}
