/*
 * Issuer name, RFC and tax regime for a comprobante, plus a local int idEmisor.
 */
namespace Common.Facturacion40
{
    public class ComprobanteEmisor40
    {
        public int idEmisor { get; set; }
        public string Nombre { get; set; }
        public string RegimenFiscal { get; set; }
        public string Rfc { get; set; }
    }
}
