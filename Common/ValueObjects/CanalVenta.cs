/*
 * Three channel values; NA aliases Nada, so both are 0, the default.
 */
namespace Common.ValueObjects
{
    public enum CanalVenta
    {
        Nada = 0,
        MOSTRADOR = 1,
        Interfranquicia = 2,
        NA = Nada,
    }
}
