namespace Common.ValueObjects
{
    public enum TipoOrdenTaller
    {
        INVALIDO,
        SERVICIO_RAPIDO,
    }
}
