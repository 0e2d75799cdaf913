/*
 * Plain data holder with no logic. Every sucursal and envio id is a long except idSucursalPago,
 * which is a string, and estatus takes a FlujoPedido value rather than EstatusVentas.
 */
using Common.ValueObjects;

namespace Common.Objetos
{
    public class EnvioDTO
    {
        public int consecutivo { get; set; }
        public FlujoPedido estatus { get; set; }
        public bool existe { get; set; }
        public long idEnvio { get; set; }
        public long idRemision { get; set; }
        public long idSucursalDestino { get; set; }
        public long idSucursalOrigen { get; set; }
        public string idSucursalPago { get; set; }
        public string leyendaModoEnvio { get; set; }
        public bool pagado { get; set; }
        public TipoEnvio tipo { get; set; }
    }
}
