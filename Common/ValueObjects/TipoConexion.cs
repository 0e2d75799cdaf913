namespace Common.ValueObjects
{
    public enum TipoConexion
    {
        cloud,
        LOCAL,
        WEB,
        CFDI,
        nube,
        FRENTE,
        Local = LOCAL,
        Remota,
        WebApi,
        Milabex,
        ECommerce,
        POS,
        LOCALHOST,
        Nativo,
        Global,
        Soloconsulta,
        REMOTA = Remota,
        IMPRESION_ENVIO,
        URL,
        local = LOCAL,
        SoloServidor,
        SIMPLE,
    }
}
