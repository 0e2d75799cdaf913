/*
 * One transferred tax on a concept: base, rate or quota, factor type, tax code and amount, plus a
 * local consecutivo; Importe is stored, not computed.
 */
namespace Common.Facturacion40
{
    public class ComprobanteConceptoImpuestosTraslado40
    {
        public decimal Base { get; set; }
        public int consecutivo { get; set; }
        public decimal Importe { get; set; }
        public string Impuesto { get; set; }
        public decimal TasaOCuota { get; set; }
        public string TipoFactor { get; set; }
    }
}
