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
        Frente,
        Traspaso,
        VENTAS,
        ENVIOS,
        PEDIDO,
        PEDIDOS_FRENTES,
        FOLIO,
        Remision = REMISION,
        REMISIONES = Remisiones,
        TRASPASOS = Traspasos,
        FRENTE = Frente,
        TODOS = todos,
        TRASPASO = Traspaso,
    }
}
