namespace Common.Entities
{
    public class ProductoVale
    {
        public double cantidad { get; set; }
        public object cantidadVenta { get; set; }
        public string codigoInterno { get; set; }
        public string descripcion { get; set; }
        public object idProducto { get; set; }
        public int idVale { get; set; }
        public double importe { get; set; }
        public double precio { get; set; }
        public object productoReferencia { get; set; }
    }
}
