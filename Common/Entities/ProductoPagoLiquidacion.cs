namespace Common.Entities
{
    public class ProductoPagoLiquidacion
    {
        public object cantidad { get; set; }
        public object cantidadVenta { get; set; }
        public string codigoInterno { get; set; }
        public string descripcion { get; set; }
        public object idProducto { get; set; }
        public int idProductoPagoLiquidacion { get; set; }
        public object importe { get; set; }
        public object precio { get; set; }
        public object productoReferencia { get; set; }
    }
}
