/*
 * Flat row for a remision type, holding its default client and default address ids.
 */
namespace Common.Catalogs
{
    public class CatalogoTipoRemision
    {
        public string descripcion { get; set; }
        public long idClienteDefault { get; set; }
        public long idDomicilioDefault { get; set; }
        public int idTipo { get; set; }
    }
}
