using Common.ValueObjects;

namespace Common.Entities
{
    public class Promocion
    {
        public double cantidadBase { get; set; }
        public double cantidadProductoBase { get; set; }
        public object cantidadProductoPromocion { get; set; }
        public object consecutivo { get; set; }
        public object idPromocion { get; set; }
        public MovimientoSucursal movimientoSucursal { get; set; }
        public double procentajePromocion { get; set; }
        public object productoBase { get; set; }
        public object productoPromocion { get; set; }
        public TipoPromocion tipoPromocion { get; set; }
    }
}
