/*
 * Cancellation reply reduced to a code and a message string.
 */
namespace Common.Facturacion40
{
    public class ResponseCancelar
    {
        public string code { get; set; }
        public string message { get; set; }
    }
}
