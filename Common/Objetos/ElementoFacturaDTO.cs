namespace Common.Objetos
{
    public class ElementoFacturaDTO
    {
        public bool consolidado { get; set; }
        public int folio { get; set; }
        public long idElementoConsolidado { get; set; }
    }
}
