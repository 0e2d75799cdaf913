using System.Collections.Generic;
using Common.Contpaqi;
using Common.ValueObjects;

namespace Common.Entities
{
    public class ControlFactura
    {
        public string codigoFacturacion { get; set; }
        public ConfiguracionContpaqi configuracion { get; set; }
        public ProcesoControlFactura proceso { get; set; }
        public List<SeccionFactura> secciones { get; set; }
    }
}
