namespace Common.Entities
{
    public class ProductoDevolucion
    {
        public double cantidad { get; set; }
        public double cantidadDevolver { get; set; }
        public object cantidadVenta { get; set; }
        public string codigoInterno { get; set; }
        public string descripcion { get; set; }
        public int descuento { get; set; }
        public object idProducto { get; set; }
        public double importe { get; set; }
        public object iva { get; set; }
        public double precio { get; set; }
        public object productoReferencia { get; set; }
        public double subtotal { get; set; }
        public double total { get; set; }
    }
}
