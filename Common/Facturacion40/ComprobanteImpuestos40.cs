/*
 * Comprobante-level taxes: the traslados array and their stored total.
 */
namespace Common.Facturacion40
{
    public class ComprobanteImpuestos40
    {
        public decimal TotalImpuestosTrasladados { get; set; }
        public ComprobanteImpuestosTraslado40[] Traslados { get; set; }
    }
}
