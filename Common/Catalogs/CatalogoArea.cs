/*
 * Flat record pairing an area's long id with its description text.
 */
namespace Common.Catalogs
{
    public class CatalogoArea
    {
        public string descripcion { get; set; }
        public long idArea { get; set; }
    }
}
