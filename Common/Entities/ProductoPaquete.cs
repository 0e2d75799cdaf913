/*
 * Pairs a product codigo string with a double cantidad.
 */
namespace Common.Entities
{
    public class ProductoPaquete
    {
        public double cantidad { get; set; }
        public string codigo { get; set; }
    }
}
