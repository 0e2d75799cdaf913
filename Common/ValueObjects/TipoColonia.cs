/*
 * Four implicit values 0 to 3; Residencial is the default.
 */
namespace Common.ValueObjects
{
    public enum TipoColonia
    {
        Residencial,
        Tradicional,
        PROTEGIDA_CODIGO_QR,
        PRIVADA,
    }
}
