/*
 * Body of a cancellation request: apikey, the cerCSD, keyCSD and passCSD strings, both RFCs, the
 * uuid to cancel, its total as a double and the motivo.
 */
namespace Common.Facturacion40
{
    public class RequestCancelar
    {
        public string apikey { get; set; }
        public string cerCSD { get; set; }
        public string keyCSD { get; set; }
        public string motivo { get; set; }
        public string passCSD { get; set; }
        public string rfcEmisor { get; set; }
        public string rfcReceptor { get; set; }
        public double total { get; set; }
        public string uuid { get; set; }
    }
}
