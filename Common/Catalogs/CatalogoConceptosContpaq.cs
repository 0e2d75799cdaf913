/*
 * Flat row pairing a concept code with its description text.
 */
namespace Common.Catalogs
{
    public class CatalogoConceptosContpaq
    {
        public string codigoConcepto { get; set; }
        public string descripcionConcepto { get; set; }
    }
}
