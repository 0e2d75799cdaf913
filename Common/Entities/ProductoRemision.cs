/*
 * Holds one line with the quantities cantidad, cantidadEnviar and cantidadVenta, the prices
 * precio, precioCompra and tmpPrecioVenta, and the amounts descuento, subtotal, iva, importe and
 * total. It links to a promotion, an incidencia and an envio by long id. Envio keeps a sequence of
 * these objects in productosEnvio.
 */
namespace Common.Entities
{
    public class ProductoRemision
    {
        public int agrupadorPagina { get; set; }
        public bool atipica { get; set; }
        public double cantidad { get; set; }
        /// <summary>
        /// Nothing here checks cantidadEnviar against cantidad.
        /// </summary>
        public double cantidadEnviar { get; set; }
        public double cantidadVenta { get; set; }
        public string codigoInterno { get; set; }
        public int consecutivoPromocion { get; set; }
        public string descripcion { get; set; }
        public string descripcionAlternativa { get; set; }
        public double descuento { get; set; }
        public long idIncidenciaCliente { get; set; }
        public long idProducto { get; set; }
        public long idProductoPromocion { get; set; }
        public long idProductoRemision { get; set; }
        public long idRemisionEnvio { get; set; }
        public long idSucursal { get; set; }
        public double importe { get; set; }
        public double iva { get; set; }
        public double peso { get; set; }
        public double precio { get; set; }
        public double precioCompra { get; set; }
        public long productoReferencia { get; set; }
        public double subtotal { get; set; }
        /// <summary>
        /// tmpPrecioVenta is a separate double, and nothing here copies it into precio.
        /// </summary>
        public double tmpPrecioVenta { get; set; }
        public double total { get; set; }
    }
}
