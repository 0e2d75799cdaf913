/*
 * Two implicit values: SUCURSAL is 0 and RUTA is 1.
 */
namespace Common.ValueObjects
{
    public enum LugarRevision
    {
        SUCURSAL,
        RUTA,
    }
}
