/*
 * Three implicit values: FAVOR 0, CARGO 1, SALDO_FAVOR 2.
 */
namespace Common.ValueObjects
{
    public enum TipoIncidenciaCliente
    {
        FAVOR,
        CARGO,
        SALDO_FAVOR,
    }
}
