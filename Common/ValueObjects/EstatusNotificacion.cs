/*
 * Single value PENDIENTE, 0, which is also the default.
 */
namespace Common.ValueObjects
{
    public enum EstatusNotificacion
    {
        PENDIENTE,
    }
}
