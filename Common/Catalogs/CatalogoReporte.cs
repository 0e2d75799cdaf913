/*
 * Enumeration of report catalogs with a single member, CLIENTES, whose value is 0.
 */
namespace Common.Catalogs
{
    public enum CatalogoReporte
    {
        CLIENTES,
    }
}
