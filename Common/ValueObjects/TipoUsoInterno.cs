/*
 * Internal-use kinds with fixed values; Sin_Uso is an alias of Ninguna, so both are zero.
 */
namespace Common.ValueObjects
{
    public enum TipoUsoInterno
    {
        Ninguna = 0,
        OficinaLocal = 1,
        Produccion = 2,
        COMANDA = 3,
        USO_INTERNO = 4,
        Sin_Uso = Ninguna,
    }
}
