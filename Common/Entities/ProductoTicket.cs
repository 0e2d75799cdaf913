/*
 * Holds one line tied to its owner by idTicket, with cantidad, cantidadVenta, precio, iva, importe
 * and total as independent doubles, an atipica flag and a consecutivoPromocion int. Nothing here
 * derives the amounts from one another.
 */
namespace Common.Entities
{
    public class ProductoTicket
    {
        public bool atipica { get; set; }
        public double cantidad { get; set; }
        public double cantidadVenta { get; set; }
        public string codigoInterno { get; set; }
        public int consecutivoPromocion { get; set; }
        public string descripcion { get; set; }
        public long idProducto { get; set; }
        public long idTicket { get; set; }
        public double importe { get; set; }
        public double iva { get; set; }
        public double precio { get; set; }
        public long productoReferencia { get; set; }
        public double total { get; set; }
    }
}
