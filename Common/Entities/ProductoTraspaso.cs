namespace Common.Entities
{
    public class ProductoTraspaso
    {
        public int agrupadorPagina { get; set; }
        public double cantidad { get; set; }
        public int cantidadVenta { get; set; }
        public string codigoInterno { get; set; }
        public string descripcion { get; set; }
        public int descuento { get; set; }
        public long idProducto { get; set; }
        public int idProductoTraspaso { get; set; }
        public long idSucursal { get; set; }
        public double importe { get; set; }
        public int iva { get; set; }
        public double peso { get; set; }
        public double precio { get; set; }
        public int productoReferencia { get; set; }
        public int subtotal { get; set; }
        public double total { get; set; }
    }
}
