namespace Common.ValueObjects
{
    public enum ModoEnvio
    {
        ENVIO_NOCTURNO,
        ENVIO_MATUTINO,
        ENVIO_EXPRESS,
    }
}
