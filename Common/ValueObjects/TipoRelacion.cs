/*
 * A relation kind with one member, Rep_Ven, whose value is zero.
 */
namespace Common.ValueObjects
{
    public enum TipoRelacion
    {
        Rep_Ven,
    }
}
