/*
 * Two implicit values: SELECCIONAR is 0 and ALMACEN is 1.
 */
namespace Common.ValueObjects
{
    public enum OrigenRequisicion
    {
        SELECCIONAR,
        ALMACEN,
    }
}
