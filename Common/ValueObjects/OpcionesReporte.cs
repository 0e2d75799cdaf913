/*
 * Single value CalculadorCompra, 0, which is also the default.
 */
namespace Common.ValueObjects
{
    public enum OpcionesReporte
    {
        CalculadorCompra,
    }
}
