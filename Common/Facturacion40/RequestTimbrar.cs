/*
 * Stamping request: an apikey and the CFDI XML as one string.
 */
namespace Common.Facturacion40
{
    public class RequestTimbrar
    {
        public string apikey { get; set; }
        public string xmlCFDI { get; set; }
    }
}
