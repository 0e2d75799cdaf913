namespace Common.Entities
{
    public class ProductoTicket
    {
        public object atipica { get; set; }
        public double cantidad { get; set; }
        public object cantidadVenta { get; set; }
        public string codigoInterno { get; set; }
        public object consecutivoPromocion { get; set; }
        public string descripcion { get; set; }
        public object idProducto { get; set; }
        public long idTicket { get; set; }
        public double importe { get; set; }
        public object iva { get; set; }
        public double precio { get; set; }
        public object productoReferencia { get; set; }
        public double total { get; set; }
    }
}
