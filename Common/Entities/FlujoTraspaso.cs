/*
 * Has the same shape as FlujoRemision without esFaltante, idSucursalFrente and the
 * fechaClienteLleva, fechaFrente and fechaNoEntregado dates. It keeps a FlujoPedido estatus with
 * fechaEstatus, original amounts, a pagado flag and the List of ProductoEnvio for one numeroViaje,
 * and links to other records only through idEnvio and idRemision.
 */
using System;
using System.Collections.Generic;
using Common.ValueObjects;

namespace Common.Entities
{
    public class FlujoTraspaso
    {
        public double abonoOriginal { get; set; }
        public FlujoPedido estatus { get; set; }
        public double faltanteOriginal { get; set; }
        public DateTime fechaEstatus { get; set; }
        public long idEnvio { get; set; }
        public long idRemision { get; set; }
        public double montoOriginal { get; set; }
        public int numeroViaje { get; set; }
        public bool pagado { get; set; }
        public List<ProductoEnvio> productosViaje { get; set; }
        public string tipoViaje { get; set; }
        public string viajeCompleto { get; set; }
    }
}
