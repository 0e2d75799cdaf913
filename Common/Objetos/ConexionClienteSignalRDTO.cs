/*
 * Names a connected client and the ProcesoControlFactura it belongs to.
 */
using Common.ValueObjects;

namespace Common.Objetos
{
    public class ConexionClienteSignalRDTO
    {
        public string nombreCliente { get; set; }
        public ProcesoControlFactura proceso { get; set; }
    }
}
