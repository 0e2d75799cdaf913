/*
 * Reusable flat row of a long id and a description text.
 */
namespace Common.Catalogs
{
    public class CatalogoGenerico
    {
        public string descripcion { get; set; }
        public long idCatalogoGenerico { get; set; }
    }
}
