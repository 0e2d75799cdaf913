/*
 * Kinds of order, with Ninguna first so that it holds the default zero.
 */
namespace Common.ValueObjects
{
    public enum TipoOrden
    {
        Ninguna,
        Ordenes,
        Taller,
        Traspaso,
        OrdenServicio,
        Compra,
        Donacion,
    }
}
