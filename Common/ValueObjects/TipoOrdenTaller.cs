namespace Common.ValueObjects
{
    public enum TipoOrdenTaller
    {
        INVALIDO = -1,
        SERVICIO_RAPIDO = 1,
    }
}
