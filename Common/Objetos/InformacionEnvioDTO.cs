using Common.ValueObjects;

namespace Common.Objetos
{
    public class InformacionEnvioDTO
    {
        public object abonoOriginal { get; set; }
        public FlujoPedido estatus { get; set; }
        public bool existe { get; set; }
        public object faltanteOriginal { get; set; }
        public object fechaEstatus { get; set; }
        public long idEnvio { get; set; }
        public object idRemision { get; set; }
        public long idSucursalDestino { get; set; }
        public object idSucursalPago { get; set; }
        public object montoOriginal { get; set; }
        public object numeroViaje { get; set; }
        public bool pagado { get; set; }
        public TipoEnvio tipo { get; set; }
        public object tipoViaje { get; set; }
        public string viajeCompleto { get; set; }
    }
}
