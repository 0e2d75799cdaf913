/*
 * Groups an int consecutivo with EstatusOrden, MetodoSurtido and TipoOrden values and references
 * to a Proveedor and a Sucursal, both null until set.
 */
using Common.ValueObjects;

namespace Common.Entities
{
    public class Orden
    {
        public int consecutivo { get; set; }
        public EstatusOrden estatus { get; set; }
        public MetodoSurtido metodoSurtido { get; set; }
        public Proveedor proveedor { get; set; }
        public Sucursal sucursal { get; set; }
        public TipoOrden tipoOrden { get; set; }
    }
}
