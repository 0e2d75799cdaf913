/*
 * Three implicit values 0 to 2; NINGUNO is 0 and the default.
 */
namespace Common.ValueObjects
{
    public enum MetodoSurtido
    {
        NINGUNO,
        ENTREGA_PROVEEDOR,
        RECOLECCION,
    }
}
