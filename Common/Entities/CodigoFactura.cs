/*
 * Pairs an element id with its invoicing code text.
 */
namespace Common.Entities
{
    public class CodigoFactura
    {
        public string codigoFacturacion { get; set; }
        public long idElemento { get; set; }
    }
}
