/*
 * Records a FlujoPedido estatus with its fechaEstatus, original amounts, a pagado flag and the
 * products of one numeroViaje. It links to other records only by long ids (idEnvio, idRemision,
 * idSucursalFrente), not by object references. The product list is a concrete List of
 * ProductoEnvio and starts null.
 */
using System;
using System.Collections.Generic;
using Common.ValueObjects;

namespace Common.Entities
{
    public class FlujoRemision
    {
        public double abonoOriginal { get; set; }
        public bool esFaltante { get; set; }
        public FlujoPedido estatus { get; set; }
        public double faltanteOriginal { get; set; }
        public DateTime fechaClienteLleva { get; set; }
        public DateTime fechaEstatus { get; set; }
        public DateTime fechaFrente { get; set; }
        public DateTime fechaNoEntregado { get; set; }
        public long idEnvio { get; set; }
        public long idRemision { get; set; }
        public long idSucursalFrente { get; set; }
        public double montoOriginal { get; set; }
        public int numeroViaje { get; set; }
        public bool pagado { get; set; }
        public List<ProductoEnvio> productosViaje { get; set; }
        public string tipoViaje { get; set; }
        /// <summary>
        /// viajeCompleto is a string here, while Envio declares a bool of the same name, so values
        /// have to be converted when they move between the two.
        /// </summary>
        public string viajeCompleto { get; set; }
    }
}
