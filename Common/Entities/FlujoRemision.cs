using System.Collections.Generic;
using Common.ValueObjects;

namespace Common.Entities
{
    public class FlujoRemision
    {
        public object abonoOriginal { get; set; }
        public bool esFaltante { get; set; }
        public FlujoPedido estatus { get; set; }
        public object faltanteOriginal { get; set; }
        public object fechaClienteLleva { get; set; }
        public object fechaEstatus { get; set; }
        public object fechaFrente { get; set; }
        public object fechaNoEntregado { get; set; }
        public object idEnvio { get; set; }
        public object idRemision { get; set; }
        public object idSucursalFrente { get; set; }
        public object montoOriginal { get; set; }
        public int numeroViaje { get; set; }
        public bool pagado { get; set; }
        public List<ProductoEnvio> productosViaje { get; set; }
        public object tipoViaje { get; set; }
        public string viajeCompleto { get; set; }
    }
}
