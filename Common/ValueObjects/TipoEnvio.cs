namespace Common.ValueObjects
{
    public enum TipoEnvio
    {
        NULO,
        CobroIndividual,
        Todos,
        Pedido,
        Normal,
        DOMICILIO,
        REMISION,
        Externo,
        Futuro,
        VIAJE,
        ENVIO,
        Frente,
        Cobro,
        NINGUNO,
        RESURTIMIENTO,
        NORMAL = Normal,
        COBRO = Cobro,
        TODOS = Todos,
    }
}
