/*
 * Single value APLICADA, 0, which is also the default.
 */
namespace Common.ValueObjects
{
    public enum EstatusSolicitudCancelacion
    {
        APLICADA,
    }
}
