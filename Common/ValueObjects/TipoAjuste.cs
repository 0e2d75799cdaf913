/*
 * Stock adjustment directions; NO_APLICA_TIPO_MOVIMIENTO is an alias of NINGUNO, so both equal 0.
 */
namespace Common.ValueObjects
{
    public enum TipoAjuste
    {
        TODOS = -1,
        NINGUNO = 0,
        ENTRADA = 1,
        SALIDA = 2,
        NO_APLICA_TIPO_MOVIMIENTO = NINGUNO,
    }
}
