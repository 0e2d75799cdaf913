using System.Collections.Generic;

namespace Common.Entities
{
    public class FlujoTraspaso
    {
        public object abonoOriginal { get; set; }
        public object estatus { get; set; }
        public object faltanteOriginal { get; set; }
        public object fechaEstatus { get; set; }
        public object idEnvio { get; set; }
        public object idRemision { get; set; }
        public object montoOriginal { get; set; }
        public object numeroViaje { get; set; }
        public object pagado { get; set; }
        public List<ProductoEnvio> productosViaje { get; set; }
        public object tipoViaje { get; set; }
        public string viajeCompleto { get; set; }
    }
}
