/*
 * Holds one product line of a sale and has no logic: every member is a public auto-property that
 * can be set and read freely. Quantities, prices, tax and discount are doubles and ids are longs.
 * The promotion ids, consecutivoPromocion and promoAplicada tie the line to a promotion.
 */
namespace Common.Views
{
    public class ProductoVenta
    {
        public double cantidad { get; set; }
        public double cantidadVenta { get; set; }
        public string codigoInterno { get; set; }
        public int consecutivoPromocion { get; set; }
        public int cuantasPromociones { get; set; }
        public string descripcion { get; set; }
        public double descuento { get; set; }
        public double existencia { get; set; }
        public long idIncidenciaCliente { get; set; }
        public long idProducto { get; set; }
        public long idProductoPromocion { get; set; }
        public long idPromocion { get; set; }
        public double importe { get; set; }
        public double iva { get; set; }
        public double peso { get; set; }
        public double precioCompra { get; set; }
        public double precioVenta { get; set; }
        public double precioVentaBase { get; set; }
        public long productoReferencia { get; set; }
        public bool promoAplicada { get; set; }
    }
}
