/*
 * Holds one line with cantidad and a separate cantidadDevolver, plus precio, descuento, subtotal,
 * iva, importe and total as independent doubles. Nothing here derives any of these amounts or
 * checks cantidadDevolver against cantidad.
 */
namespace Common.Entities
{
    public class ProductoDevolucion
    {
        public double cantidad { get; set; }
        public double cantidadDevolver { get; set; }
        public double cantidadVenta { get; set; }
        public string codigoInterno { get; set; }
        public string descripcion { get; set; }
        public double descuento { get; set; }
        public long idProducto { get; set; }
        public double importe { get; set; }
        public double iva { get; set; }
        public double precio { get; set; }
        public long productoReferencia { get; set; }
        public double subtotal { get; set; }
        public double total { get; set; }
    }
}
