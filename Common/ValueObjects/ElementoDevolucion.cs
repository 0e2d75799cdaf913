/*
 * Implicit values 0 to 4; lowercase remision aliases REMISION, value 3.
 */
namespace Common.ValueObjects
{
    public enum ElementoDevolucion
    {
        PRODUCTO_EXTERNO,
        TICKET,
        FRENTE,
        REMISION,
        NONE,
        remision = REMISION,
    }
}
