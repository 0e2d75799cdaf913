/*
 * Twenty tab values numbered 0 to 19 by position; Ninguna is 0, the default.
 */
namespace Common.ValueObjects
{
    public enum PestaniaAbierta
    {
        Ninguna,
        PedidosPendientes,
        TableroPedidos,
        Frentes,
        Pagos,
        Terminados,
        GraficaCorrugado,
        OrdenCompra,
        TableroOrdenes,
        InvertarioSucursal,
        PrecioSucursal,
        TableroPendientes,
        Tickets,
        /// <summary>
        /// Sin_pestania is 13, a separate value from Ninguna; inserting above it renumbers later
        /// tabs.
        /// </summary>
        Sin_pestania,
        Remisiones,
        Dashboard,
        DashboardCompacto,
        PedidosVencidos,
        PedidosQuemados,
        PedidosQuemadosSucursal,
    }
}
