/*
 * Plain data holder that pairs a string folio with a bool consolidado flag and a long id.
 */
namespace Common.Objetos
{
    public class ElementoFacturaDTO
    {
        public bool consolidado { get; set; }
        public string folio { get; set; }
        public long idElementoConsolidado { get; set; }
    }
}
