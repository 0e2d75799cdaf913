namespace Common.Entities
{
    public class ProductoConsumo
    {
        public double cantidad { get; set; }
        public object cantidadVenta { get; set; }
        public string codigoConcepto { get; set; }
        public string codigoInterno { get; set; }
        public string codigoProducto { get; set; }
        public string descripcion { get; set; }
        public int idConsumo { get; set; }
        public object idProducto { get; set; }
        public double importe { get; set; }
        public object precio { get; set; }
        public object productoReferencia { get; set; }
    }
}
