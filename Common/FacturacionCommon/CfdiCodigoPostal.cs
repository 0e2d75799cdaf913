using Common.Entities;

namespace Common.FacturacionCommon
{
    public class CfdiCodigoPostal
    {
        public string claveColonia { get; set; }
        public string CODIGO_MODELO { get; set; }
        public string codigoPostal { get; set; }
        public string descripcion { get; set; }
        public int estatus { get; set; }
        public long idCodigoPostal { get; set; }
        public MovimientoSucursal movimientoSucursal { get; set; }
    }
}
