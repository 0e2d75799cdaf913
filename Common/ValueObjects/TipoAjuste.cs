namespace Common.ValueObjects
{
    public enum TipoAjuste
    {
        NO_APLICA_TIPO_MOVIMIENTO,
        NINGUNO,
        ENTRADA,
        TODOS,
    }
}
