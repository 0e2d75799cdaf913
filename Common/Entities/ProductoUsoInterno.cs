/*
 * Holds a codigoInterno and descripcion with cantidad, precio and importe doubles; importe is not
 * computed from the other two.
 */
namespace Common.Entities
{
    public class ProductoUsoInterno
    {
        public double cantidad { get; set; }
        public string codigoInterno { get; set; }
        public string descripcion { get; set; }
        public double importe { get; set; }
        public double precio { get; set; }
    }
}
