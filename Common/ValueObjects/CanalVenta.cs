namespace Common.ValueObjects
{
    public enum CanalVenta
    {
        Interfranquicia,
        Nada,
        NA,
        MOSTRADOR,
    }
}
