/*
 * Extra CFDI values held as plain strings: receptor address, payment form and method, currency,
 * emisor tax regime, comprobante type and CFDI use. No catalog checks happen here.
 */
namespace Common.Facturacion40
{
    public class CfdiDatosExtras
    {
        public string domicilioReceptor { get; set; }
        public string formaPagoComprobante { get; set; }
        public string metodoPagoComprobante { get; set; }
        public string moneda { get; set; }
        public string regimenFiscalEmisor { get; set; }
        public string tipoComprobante { get; set; }
        public string usoCfdiReceptor { get; set; }
    }
}
