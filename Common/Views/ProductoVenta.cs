namespace Common.Views
{
    public class ProductoVenta
    {
        public double cantidad { get; set; }
        public object cantidadVenta { get; set; }
        public string codigoInterno { get; set; }
        public object consecutivoPromocion { get; set; }
        public object cuantasPromociones { get; set; }
        public string descripcion { get; set; }
        public double descuento { get; set; }
        public int existencia { get; set; }
        public object idIncidenciaCliente { get; set; }
        public object idProducto { get; set; }
        public object idProductoPromocion { get; set; }
        public object idPromocion { get; set; }
        public double importe { get; set; }
        public object iva { get; set; }
        public double peso { get; set; }
        public double precioCompra { get; set; }
        public double precioVenta { get; set; }
        public double precioVentaBase { get; set; }
        public object productoReferencia { get; set; }
        public bool promoAplicada { get; set; }
    }
}
