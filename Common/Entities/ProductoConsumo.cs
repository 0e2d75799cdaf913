/*
 * Holds one line with cantidad, precio and importe as independent doubles, a codigoConcepto, and
 * the product by id and codes. idConsumo is an int here, while MovimientoConsumo declares
 * idConsumo as a long, so values outside int range cannot be carried over.
 */
namespace Common.Entities
{
    public class ProductoConsumo
    {
        public double cantidad { get; set; }
        public double cantidadVenta { get; set; }
        public string codigoConcepto { get; set; }
        public string codigoInterno { get; set; }
        public string codigoProducto { get; set; }
        public string descripcion { get; set; }
        public int idConsumo { get; set; }
        public long idProducto { get; set; }
        public double importe { get; set; }
        public double precio { get; set; }
        public long productoReferencia { get; set; }
    }
}
