/*
 * Stamping reply: code, message, a correcto flag and a data string.
 */
namespace Common.Facturacion40
{
    public class ResponseTimbrar
    {
        public string code { get; set; }
        public bool correcto { get; set; }
        public string data { get; set; }
        public string message { get; set; }
    }
}
