/*
 * Workshop order kinds with fixed values; INVALIDO is -1, apart from both real kinds.
 */
namespace Common.ValueObjects
{
    public enum TipoOrdenTaller
    {
        INVALIDO = -1,
        ORDEN_TRABAJO = 0,
        SERVICIO_RAPIDO = 1,
    }
}
