/*
 * Element kinds numbered -1 to 17, then aliases that share those numbers.
 */
namespace Common.ValueObjects
{
    public enum Elemento
    {
        todos = -1,
        /// <summary>
        /// NULO is 0, so it is the default value.
        /// </summary>
        NULO = 0,
        REMISION = 1,
        TICKET = 2,
        TRASPASO = 3,
        Frente = 4,
        Factura = 5,
        ENVIO = 6,
        PAQUETERIA = 7,
        PAGO_CONSOLIDADO = 8,
        RENTAS = 9,
        Andamios = 10,
        PAQUETE = 11,
        NINGUNO = 12,
        HISTORICO = 13,
        VENTAS = 14,
        PEDIDO = 15,
        PEDIDOS_FRENTES = 16,
        FOLIO = 17,
        TODOS = todos,
        /// <summary>
        /// Remision, Remisiones and REMISIONES all equal 1, and Enum.Parse accepts each.
        /// </summary>
        Remision = REMISION,
        Remisiones = REMISION,
        REMISIONES = REMISION,
        Traspaso = TRASPASO,
        Traspasos = TRASPASO,
        TRASPASOS = TRASPASO,
        FRENTE = Frente,
        ENVIOS = ENVIO,
    }
}
