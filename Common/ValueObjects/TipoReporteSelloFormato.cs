/*
 * Two sello report format parts: ENCABEZADO is zero and DETALLE is one.
 */
namespace Common.ValueObjects
{
    public enum TipoReporteSelloFormato
    {
        ENCABEZADO,
        DETALLE,
    }
}
