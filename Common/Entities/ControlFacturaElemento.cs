using System;

namespace Common.Entities
{
    public class ControlFacturaElemento
    {
        public string codigoFacturacion { get; set; }
        public object esPrincipal { get; set; }
        public DateTime fechaElemento { get; set; }
        public string folio { get; set; }
        public long idControlFactura { get; set; }
        public object idControlFacturaElemento { get; set; }
        public object idElemento { get; set; }
        public object monto { get; set; }
        public object tipoElemento { get; set; }
    }
}
