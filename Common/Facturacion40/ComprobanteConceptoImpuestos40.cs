/*
 * Groups the transferred tax lines of one concept in an array that is null until set.
 */
namespace Common.Facturacion40
{
    public class ComprobanteConceptoImpuestos40
    {
        public ComprobanteConceptoImpuestosTraslado40[] Traslados { get; set; }
    }
}
