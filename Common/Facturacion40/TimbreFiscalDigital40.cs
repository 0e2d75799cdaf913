/*
 * Keeps only the UUID of the fiscal stamp.
 */
namespace Common.Facturacion40
{
    public class TimbreFiscalDigital40
    {
        public string UUID { get; set; }
    }
}
