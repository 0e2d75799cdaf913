/*
 * Ten implicit values 0 to 9; the lowercase group starts at inicial, 4, so reordering renumbers
 * them.
 */
namespace Common.ValueObjects
{
    public enum EstatusOrdenTaller
    {
        SERVICIO_RAPIDO_VACIO,
        SERVICIO_RAPIDO_REVISION,
        SERVICIO_RAPIDO_AJUSTE,
        SERVICIO_RAPIDO_TERMINADO,
        inicial,
        reportado,
        revision,
        entaller,
        finalizado,
        entregado,
    }
}
