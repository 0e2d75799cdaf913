/*
 * Shipment types -1 to 9, followed by aliases that reuse those values.
 */
namespace Common.ValueObjects
{
    public enum TipoEnvio
    {
        Todos = -1,
        NINGUNO = 0,
        Normal = 1,
        Pedido = 2,
        Frente = 3,
        Cobro = 4,
        VIAJE = 5,
        Externo = 6,
        Futuro = 7,
        RESURTIMIENTO = 8,
        REMISION = 9,
        TODOS = Todos,
        /// <summary>
        /// NULO is 0; NORMAL, ENVIO and DOMICILIO all equal 1; COBRO and CobroIndividual equal 4.
        /// </summary>
        NULO = NINGUNO,
        NORMAL = Normal,
        ENVIO = Normal,
        DOMICILIO = Normal,
        COBRO = Cobro,
        CobroIndividual = Cobro,
    }
}
