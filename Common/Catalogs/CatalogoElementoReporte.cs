/*
 * Flat row pairing a description with an int document id.
 */
namespace Common.Catalogs
{
    public class CatalogoElementoReporte
    {
        public string descripcion { get; set; }
        public int idDocumento { get; set; }
    }
}
