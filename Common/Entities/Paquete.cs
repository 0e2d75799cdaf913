/*
 * Pairs a MovimientoSucursal with a List of ProductoPaquete; both start null.
 */
using System.Collections.Generic;

namespace Common.Entities
{
    public class Paquete
    {
        public MovimientoSucursal movimientoSucursal { get; set; }
        public List<ProductoPaquete> productosPaquete { get; set; }
    }
}
