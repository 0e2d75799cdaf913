/*
 * Flat row holding a company id, its name and a ruta text.
 */
namespace Common.Catalogs
{
    public class CatalogoEmpresasContpaq
    {
        public string empresa { get; set; }
        public long idEmpresa { get; set; }
        public string ruta { get; set; }
    }
}
