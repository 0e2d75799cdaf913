namespace Common.ValueObjects
{
    public enum TipoUsoInterno
    {
        Ninguna,
        Produccion,
        Sin_Uso,
        OficinaLocal,
        COMANDA,
        USO_INTERNO,
    }
}
