/*
 * Plain data holder for one promotion, pairing a base product and its quantities with a promoted
 * product, its quantity and a percentage, classified by TipoPromocion. It carries no logic or
 * validation.
 */
using Common.ValueObjects;

namespace Common.Entities
{
    public class Promocion
    {
        public double cantidadBase { get; set; }
        public double cantidadProductoBase { get; set; }
        public double cantidadProductoPromocion { get; set; }
        public int consecutivo { get; set; }
        public long idPromocion { get; set; }
        public MovimientoSucursal movimientoSucursal { get; set; }
        public double procentajePromocion { get; set; }
        public Producto productoBase { get; set; }
        public Producto productoPromocion { get; set; }
        public TipoPromocion tipoPromocion { get; set; }
    }
}
