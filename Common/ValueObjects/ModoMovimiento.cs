namespace Common.ValueObjects
{
    public enum ModoMovimiento
    {
        manual,
        Envio,
        Explicito,
        CEDIS,
        NORMAL,
        SUBIDA,
        DESCARGA,
        LOCAL,
        AC,
        Registrado,
        UPDATE,
        Unico,
        CREACION,
        GENERAL,
        Master,
        Enviar,
        Recibir,
        WebService,
        MANUAL = manual,
    }
}
