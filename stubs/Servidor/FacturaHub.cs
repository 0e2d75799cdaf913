// Stand-in for the invoicing service's SignalR hub "facturahub": clients only listen on it; the
// server sends ConfirmacionConexionClienteSignalR and RespuestaControlFactura (see Program.cs).
using Microsoft.AspNetCore.SignalR;

namespace Servidor;

public class FacturaHub : Hub
{
}
