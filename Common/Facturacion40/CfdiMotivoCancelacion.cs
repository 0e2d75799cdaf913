/*
 * A cancellation reason: its claveMotivo and description text.
 */
namespace Common.Facturacion40
{
    public class CfdiMotivoCancelacion
    {
        public string claveMotivo { get; set; }
        public string descripcion { get; set; }
    }
}
