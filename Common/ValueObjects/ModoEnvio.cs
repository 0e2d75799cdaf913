/*
 * Values 1 to 3; no member is 0, so default matches none.
 */
namespace Common.ValueObjects
{
    public enum ModoEnvio
    {
        ENVIO_NOCTURNO = 1,
        ENVIO_MATUTINO = 2,
        ENVIO_EXPRESS = 3,
    }
}
