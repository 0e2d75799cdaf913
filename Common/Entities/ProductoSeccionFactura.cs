/*
 * Holds one line placed by numeroSeccion and idSeccionFactura, tied to another record by
 * idRemisionTicket and to an incidencia by idIncidenciaCliente. considerar is a string, not a
 * bool, and its allowed values are not defined here. The line has only iva and total, with no
 * importe or subtotal field.
 */
namespace Common.Entities
{
    public class ProductoSeccionFactura
    {
        public double cantidad { get; set; }
        public double cantidadVenta { get; set; }
        public string codigoInterno { get; set; }
        public int consecutivoPromocion { get; set; }
        public string considerar { get; set; }
        public string descripcion { get; set; }
        public long idIncidenciaCliente { get; set; }
        public long idProducto { get; set; }
        public long idRemisionTicket { get; set; }
        public long idSeccionFactura { get; set; }
        public double iva { get; set; }
        public int numeroSeccion { get; set; }
        public double precio { get; set; }
        public long productoReferencia { get; set; }
        public double total { get; set; }
    }
}
