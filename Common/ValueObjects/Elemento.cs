namespace Common.ValueObjects
{
    public enum Elemento
    {
        NULO,
        HISTORICO,
        REMISION,
        Factura,
        Remisiones,
        Traspasos,
        todos,
        Andamios,
        TICKET,
        PAGO_CONSOLIDADO,
        PAQUETERIA,
        ENVIO,
        RENTAS,
        PAQUETE,
        NINGUNO,
        Remision = REMISION,
        Frente,
        Traspaso,
        VENTAS,
        ENVIOS,
        REMISIONES = Remisiones,
        TRASPASOS = Traspasos,
        PEDIDO,
        FRENTE = Frente,
        TODOS = todos,
        TRASPASO = Traspaso,
        PEDIDOS_FRENTES,
        FOLIO,
    }
}
