/*
 * Receiver of a comprobante: RFC, name, DomicilioFiscalReceptor, tax regime and CFDI use, all as
 * strings.
 */
namespace Common.Facturacion40
{
    public class ComprobanteReceptor40
    {
        public string DomicilioFiscalReceptor { get; set; }
        public string Nombre { get; set; }
        public string RegimenFiscalReceptor { get; set; }
        public string Rfc { get; set; }
        public string UsoCFDI { get; set; }
    }
}
