namespace Common.Facturacion40
{
    public class ComprobanteImpuestosTraslado40
    {
        public int Base { get; set; }
        public int Importe { get; set; }
        public string Impuesto { get; set; }
        public object TasaOCuota { get; set; }
        public string TipoFactor { get; set; }
    }
}
