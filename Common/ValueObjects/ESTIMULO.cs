namespace Common.ValueObjects
{
    public enum ESTIMULO
    {
        MOSTRAR,
        TEXTO,
        FILA,
        DESHABILITAR,
        COLOR,
    }
}
