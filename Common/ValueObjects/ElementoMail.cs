/*
 * Three implicit values numbered 0 to 2 in declaration order.
 */
namespace Common.ValueObjects
{
    public enum ElementoMail
    {
        FacturaContpaqi,
        Consolidado,
        COBRO_ELEMENTO,
    }
}
