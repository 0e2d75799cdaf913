/*
 * Flat row holding a fiscal-data id with nombreRazonSocial and rfc text.
 */
namespace Common.Catalogs
{
    public class CatalogoDatosFiscales
    {
        public long idDatosFiscales { get; set; }
        public string nombreRazonSocial { get; set; }
        public string rfc { get; set; }
    }
}
